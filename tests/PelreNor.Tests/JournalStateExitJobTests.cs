/*
 * Runs the whole program through ProgramUnderTest against the panel class: reading, filtering,
 * searching and saving the journal, setting the panel's clock, clearing the journal, polling in
 * the state dialog, and exiting. Each test makes its own program in a using block. The helpers
 * click buttons, wait for named forms and answer message boxes, and every read of a control goes
 * through app.Ui. A fresh panel's journal holds one power-up record and each Write adds one
 * record, newest shown first. So after one Write the rows are 2, 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using libObjects;
using PelreNor.UserControls;
using JournalBlock = PelreNor.UserControls.Journal.JournalBlock;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>
    /// The journal, the panel-state dialog and the exit, run from the main window against the
    /// stand-in panel, whose journal holds what happened to it: its power-up (event 22) and the
    /// start of each write (event 20), stamped by its own clock.
    /// </summary>
    public class JournalStateExitJobTests
    {
        // a panel whose clock was left three days back (midday, so no record crosses midnight)
        static readonly DateTime Behind = DateTime.Today.AddDays(-3).AddHours(12);

        /// <summary>
        /// Each call adds one event-20 record to the panel's journal; the tests count rows by the
        /// number of calls.
        /// </summary>
        static void Write(ProgramUnderTest app)
        {
            // The settings control is captured before the write so it can be compared by reference
            // afterwards.
            var before = app.Ui(() => ProgramUnderTest.Find<Control>(app.Main, "usSettingsGeneral"));
            app.Click("btWrite");
            Assert.Equal("Конфигурация успешно загружена в прибор.", app.Answer(DialogResult.OK));
            // the settings screen is made anew after a write
            ProgramUnderTest.Until(() => app.Ui(() => ProgramUnderTest.Find<Control>(app.Main, "usSettingsGeneral") is Control s && s != before));
        }

        static Form OpenJournal(ProgramUnderTest app)
        {
            app.Click("btJournalPribor");
            return app.WaitForm("FJournal");
        }

        static void Close(ProgramUnderTest app, Form f)
        {
            app.Ui(() => f.Close());
            // Until's result is asserted, so a form that stays visible fails the test instead of
            // hanging it.
            Assert.True(ProgramUnderTest.Until(() => app.Ui(() => !f.Visible)));
        }

        static T Get<T>(Form f, string name) where T : Control
        {
            return ProgramUnderTest.Find<T>(f, name);
        }

        // the rows the journal shows: none while it reads
        static JournalItem[] Rows(ProgramUnderTest app, Form f)
        {
            var jb = Get<JournalBlock>(f, "journalBlock1");
            // An empty array while the block is loading keeps WaitRows from matching a half-read
            // list.
            return app.Ui(() => jb.IsLoadState ? new JournalItem[0] : jb.GetItemsVisible().ToArray());
        }

        static void WaitRows(ProgramUnderTest app, Form f, params int[] numbers)
        {
            // Until's result is ignored here; the Assert.Equal after it reports the actual numbers
            // when the wait times out.
            ProgramUnderTest.Until(() => Rows(app, f).Select(x => x.Number).SequenceEqual(numbers));
            Assert.Equal(numbers, Rows(app, f).Select(x => x.Number));
        }

        static void Search(ProgramUnderTest app, Form f, DateTime from, DateTime to)
        {
            app.Ui(() =>
            {
                Get<DateTimePicker>(f, "dtpRight").Value = to;
                Get<DateTimePicker>(f, "dtpLeft").Value = from;
            });
            // Click takes the Button object here rather than a name, since the button belongs to
            // the journal form, not the main window.
            app.Click(Get<Button>(f, "btFindInterval"));
        }

        [Fact]
        public void JournalShowsTheLastEventsOfEveryDayFiltersAndSavesTheShownOnes()
        {
            using (var app = new ProgramUnderTest(panelClock: Behind))
            {
                Write(app);
                var f = OpenJournal(app);
                // all the panel has, though none is of today (the pickers' default)
                WaitRows(app, f, 2, 1);
                var rows = Rows(app, f);
                Assert.Equal(new[] { 20, 22 }, rows.Select(x => x.Event));
                Assert.All(rows, x => Assert.Equal(Behind.Date, x.getDateTime().Date));
                // The label shows the panel's clock, so its date is Behind's date as well.
                Assert.Equal(Behind.Date, DateTime.Parse(app.Ui(() => Get<Label>(f, "labDateTime").Text)).Date);

                // "Действия" off hides the power-up
                app.Click(Get<CheckBox>(f, "chbAction"));
                // Only the write record is left.
                WaitRows(app, f, 2);

                // saved as text: the shown rows
                string dir = Path.Combine(Path.GetTempPath(), "journal" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    app.Click(Get<Button>(f, "btSaveToFile"));
                    var sel = app.WaitForm("SelectTypeFile");
                    // The dialog's fields are filled and OK is pressed in one delegate run on the
                    // dialog's thread.
                    sel.Invoke(new Action(() =>
                    {
                        ProgramUnderTest.Find<TextBox>(sel, "tbPath").Text = dir;
                        ProgramUnderTest.Find<TextBox>(sel, "tbName").Text = "j";
                        ProgramUnderTest.Find<RadioButton>(sel, "rbTXT").Checked = true;
                        ProgramUnderTest.Find<Button>(sel, "btOk").PerformClick();
                    }));
                    Assert.Equal("Журнал успешно сохранен.", app.Answer(DialogResult.OK));
                    // inside the chosen folder
                    var r = rows[0];
                    // rows[0] was taken before the filter and is record 2, the one row still
                    // shown, so the file holds exactly one line.
                    Assert.Equal(new[] { r.Number + "\t" + r.GetDisplayTime() + "\t" + r.GetDisplayEvent() }, File.ReadAllLines(Path.Combine(dir, "j.txt")));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
                Close(app, f);
            }
        }

        [Fact]
        public void ClockSetInThePanelDatesItsNextEventsAndDateRangesShowOnlyTheirDays()
        {
            using (var app = new ProgramUnderTest(panelClock: Behind))
            {
                Write(app);
                var f = OpenJournal(app);
                WaitRows(app, f, 2, 1);
                // a range after the panel's last event
                Search(app, f, DateTime.Today, DateTime.Today);
                // The panel's last event is three days back, so a search for today is refused with
                // a message instead of a list.
                Assert.Equal("Последнее событие прибора произошло раньше выбранной левой границы интервала.", app.Answer(DialogResult.OK));

                // Setting the time asks for confirmation and then reports success; the next Write
                // then makes record 3, dated today.
                app.Click(Get<Button>(f, "btSetTimeToPribor"));
                Assert.Equal("Вы действительно хотите изменить дату и время в приборе?", app.Answer(DialogResult.OK));
                Assert.Equal(StaticText.SetTimeToPriborOk, app.Answer(DialogResult.OK));
                Close(app, f);
                Write(app);

                f = OpenJournal(app);
                WaitRows(app, f, 3, 2, 1);
                Assert.Equal(DateTime.Today, Rows(app, f)[0].getDateTime().Date);
                Assert.Equal(DateTime.Today, DateTime.Parse(app.Ui(() => Get<Label>(f, "labDateTime").Text)).Date);

                Search(app, f, DateTime.Today, DateTime.Today);
                WaitRows(app, f, 3);
                // Today's range holds only record 3; Behind's day holds records 2 and 1.
                Search(app, f, Behind.Date, Behind.Date);
                WaitRows(app, f, 2, 1);
                Close(app, f);
            }
            // records of three days, the last one met by the search for the range's end
            using (var app = new ProgramUnderTest(panelClock: Behind))
            {
                Write(app);
                // clockOffset is a static field, so it outlives this program instance and is set
                // back to zero after one write.
                var clock = typeof(StandInPanel.Panel).GetField("clockOffset", BindingFlags.NonPublic | BindingFlags.Static);
                // The offset is yesterday noon minus now; at 15:00 today it is −27 h. The next
                // Write therefore makes record 3, dated yesterday.
                clock.SetValue(null, DateTime.Today.AddDays(-1).AddHours(12) - DateTime.Now);
                Write(app);
                clock.SetValue(null, TimeSpan.Zero);
                Write(app);
                Write(app);
                Write(app);
                var f = OpenJournal(app);
                WaitRows(app, f, 6, 5, 4, 3, 2, 1);
                // Records 1–2 are from Behind and 3 from yesterday; 4–6 come after the offset is
                // cleared. Yesterday's range shows only record 3.
                Search(app, f, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
                WaitRows(app, f, 3);
                Close(app, f);
            }
        }

        [Fact]
        public void RangeFromTheFirstRecordEndsAtTheRecordThePanelLacks()
        {
            // The default panel clock dates both records today, so the search range starts at the
            // first record.
            using (var app = new ProgramUnderTest())
            {
                Write(app);
                var f = OpenJournal(app);
                WaitRows(app, f, 2, 1);
                // nothing before the range: the list is asked down to record 0, which the panel
                // answers with Error
                Search(app, f, DateTime.Today, DateTime.Today);
                WaitRows(app, f, 2, 1);
                Close(app, f);
            }
        }

        [Fact]
        public void ClearingTheJournalLeavesOnlyLaterEvents()
        {
            using (var app = new ProgramUnderTest())
            {
                try
                {
                    // Logging is a shared static; it is set back to false in finally so other
                    // tests start from the default.
                    StaticData.Logging = true;
                    var f = OpenJournal(app);
                    // A fresh panel holds only its power-up record.
                    WaitRows(app, f, 1);
                    Assert.True(app.Ui(() => Get<Button>(f, "btClearJournal").Visible));
                    app.Click(Get<Button>(f, "btClearJournal"));
                    Assert.Equal(StaticText.ClearJournalOk, app.Answer(DialogResult.OK));
                    Close(app, f);
                    Write(app);
                    f = OpenJournal(app);
                    WaitRows(app, f, 1);
                    // After clearing, the one write gives record 1 again, now with event 20:
                    // numbering restarts and the power-up record is gone.
                    Assert.Equal(20, Rows(app, f)[0].Event);
                    Close(app, f);
                }
                finally
                {
                    StaticData.Logging = false;
                }
            }
        }

        [Fact]
        public void StateDialogShowsThePanelStateKeepsPollingAndLeavesThePanelOnClose()
        {
            using (var app = new ProgramUnderTest())
            {
                var link = app.Ui(() => ProgramUnderTest.Find<LinkLabel>(app.Main, "llState"));
                // OnLinkClicked is protected, so it is invoked by reflection with the label's
                // first link, posted to the UI thread as a click would be.
                app.Post(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                var f = app.WaitForm("FState");
                Func<Control, Control[]> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x))).ToArray();
                // The state counts as drawn when the battery label reads 13,5 V and 13 zone items
                // are visible.
                Func<bool> drawn = () => app.Ui(() => Get<Label>(f, "labAB").Visible && Get<Label>(f, "labAB").Text == "АБ: 13,5В."
                    && all(f).OfType<StateItemZone>().Count(z => z.Visible) == 13);
                Assert.True(ProgramUnderTest.Until(drawn), "the panel state was not drawn");

                // each round ends with a new marker {36 02}
                Func<bool> marker = () => StaticData.Usb.LastSendPacket.Data.SequenceEqual(new byte[] { 0x36, 0x02 });
                // Two full rounds are awaited. Each needs a new LastSendPacket object, not just
                // the same marker seen again.
                for (int i = 0; i < 2; i++)
                {
                    var last = StaticData.Usb.LastSendPacket;
                    Assert.True(ProgramUnderTest.Until(() => StaticData.Usb.LastSendPacket != last && marker()), "polling stopped");
                }

                // closing sends {43} {36 63} in place of the next round
                Close(app, f);
                // After closing, the send queue must empty and the last packet sent must end in
                // 0x43 or 0x63.
                Assert.True(ProgramUnderTest.Until(() => StaticData.Usb.CountPacketToList() == 0
                    && new[] { 0x43, 0x63 }.Contains(StaticData.Usb.LastSendPacket.Data.Last())), "polling went on");
            }
        }

        [Fact]
        public void ExitAsksCancelKeepsTheProgramOkClosesItAndStopsTheUsbThread()
        {
            using (var app = new ProgramUnderTest())
            {
                // The private USB thread is read by reflection before closing, so its state can
                // still be checked after the form is disposed.
                var usb = (Thread)typeof(Form1).GetField("threadFind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Main);
                app.Post(() => app.Main.Close());
                Assert.Equal("Вы действительно хотите закрыть программу?", app.Answer(DialogResult.Cancel));
                // Cancel keeps the main window visible and its USB thread running.
                Assert.True(app.Ui(() => app.Main.Visible) && usb.IsAlive);

                app.Post(() => app.Main.Close());
                app.Answer(DialogResult.OK);
                // After OK, both the form's disposal and the thread's end are awaited.
                Assert.True(ProgramUnderTest.Until(() => app.Main.IsDisposed && !usb.IsAlive), "the program or its USB thread still runs");
            }
        }
    }
}
