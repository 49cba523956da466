/*
 * Drives the configuration screen of a running program through its own controls and checks what
 * reaches the shared model StaticData.Pribor. Helpers find controls by name below the general
 * settings control, click them, answer the message boxes the clicks raise and, for the dial table,
 * reach the dialog's private cell editors by reflection. Most tests open a block with
 * btMoveDevice, change it, confirm with btOk, then call WriteThenRead, which writes, blanks the
 * fields under test in the model and reads again, so the asserted values must have come back from
 * the panel. The extra settings tests go through ExtraSettings, which opens the dialog and closes
 * it even when a check fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using libObjects;
using PelreNor.UserControls.PanelZone;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>
    /// Jobs of the configuration screen: zone tactics, relays, the communicator and its extra
    /// settings, the help texts. Each change is made with the screen's own controls, kept by OK and
    /// checked after a write and a fresh read through the program.
    /// </summary>
    public class SettingsJobTests
    {
        static Control Usg(ProgramUnderTest app)
        {
            // Not cached: WriteThenRead waits for the control found here to differ from the one
            // found before the read.
            return app.Ui(() => ProgramUnderTest.Find<Control>(app.Main, "usSettingsGeneral"));
        }

        static T Get<T>(ProgramUnderTest app, string block, string name) where T : Control
        {
            // Two-level lookup, first the block below the general settings control, then the named
            // control inside it, so the same button names serve every block.
            return app.Ui(() => ProgramUnderTest.Find<T>(ProgramUnderTest.Find<Control>(Usg(app), block), name));
        }

        static void Press(ProgramUnderTest app, string block, string button)
        {
            app.Click(Get<Button>(app, block, button));
            app.Ui(() => { }); // the click has run
        }

        // A mouse click at a point of a control, as the window system reports it.
        static void MouseClick(ProgramUnderTest app, Control c, Point at)
        {
            app.Ui(() =>
            {
                // Only OnMouseClick gets the position; a click count of 1 and a wheel delta of 0
                // describe a single left click.
                var args = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
                // The protected handlers are fetched from Control and invoked by reflection, which
                // dispatches to overrides in the control's own class, so Click handlers run first
                // and then MouseClick handlers, with no real input.
                foreach (var m in new[] { "OnClick", "OnMouseClick" })
                    typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(c, new object[] { m == "OnClick" ? EventArgs.Empty : args });
            });
        }

        static void ClickZone(ProgramUnderTest app, int number)
        {
            // First throws when no tile shows a zone whose NummLine equals number, so a wrong
            // number fails here instead of clicking another tile.
            var tile = app.Ui(() => ProgramUnderTest.Find<Control>(Usg(app), "UsPanelZone1").Controls.OfType<UsPanelZoneItem>()
                .First(t => t.CurrentZone.NummLine == number));
            MouseClick(app, tile, new Point(5, 5));
        }

        /// <summary>
        /// Writes the configuration, lets the model lose the job's values, reads it back. Each of
        /// the two moves all blocks, so a loaded box gets two minutes for it.
        /// </summary>
        static void WriteThenRead(ProgramUnderTest app, Action forget)
        {
            // The text Answer returns after closing the box with OK must contain the expected
            // result; a failed write stops the test before anything is read.
            app.Click("btWrite");
            Assert.Contains("успешно", app.Answer(DialogResult.OK, 120000));
            var old = Usg(app);
            // Runs only after the write, so the panel already holds the values this clears.
            app.Ui(forget);
            app.Click("btRead");
            // Until polls for up to 120000 ms; the test fails if no new, present screen with
            // btRead usable again appears in that time.
            Assert.True(ProgramUnderTest.Until(() => Usg(app) != old && Usg(app) != null && app.Ui(() => ProgramUnderTest.Find<Button>(app.Main, "btRead").Enabled), 120000),
                "the configuration was not read again");
        }

        static void Check(ProgramUnderTest app, string block, string name, bool on)
        {
            var c = Get<CheckBox>(app, block, name);
            // Clicks only when the box differs from the wanted state, so asking for the current
            // state does nothing, and a real click lets the screen's click handlers react.
            if (app.Ui(() => c.Checked) != on) app.Click(c);
            Assert.Equal(on, app.Ui(() => c.Checked));
        }

        [Fact]
        public void ZoneTacticsEditedForTwoZonesReachThePanel()
        {
            using (var app = new ProgramUnderTest())
            {
                const string t = "UsTakticaPanel1";
                // Zone numbers are the NummLine values on the tiles; zone 1 is expected in
                // Zones[0] and zone 2 in Zones[1].
                ClickZone(app, 1);
                Press(app, "contentBlockTaktic", "btMoveDevice");
                Check(app, t, "chDelSet", true);
                // The read-back expects rbDelSet64 to store DelSet 2 and rbDelAlarm45 to store
                // DelAlarm 2.
                app.Click(Get<RadioButton>(app, t, "rbDelSet64"));
                Check(app, t, "chDelSir", true);
                app.Click(Get<RadioButton>(app, t, "rbDelAlarm45"));
                Press(app, "contentBlockTaktic", "btOk");

                ClickZone(app, 2);
                Press(app, "contentBlockTaktic", "btMoveDevice");
                Check(app, t, "chDelSir", true);
                app.Click(Get<RadioButton>(app, t, "rbDelAlarm60"));
                Check(app, t, "chSilent", true);
                Press(app, "contentBlockTaktic", "btOk");

                // Cancel drops a change
                Press(app, "contentBlockTaktic", "btMoveDevice");
                // The block still shows zone 2, so the dropped tick is checked against Zones[1]:
                // the model keeps 0 and the box is redrawn unticked.
                Check(app, t, "chNotmSecury", true);
                Press(app, "contentBlockTaktic", "btCancel");
                Assert.Equal(0, StaticData.Pribor.Zones[1].NotmSecury);
                Assert.False(app.Ui(() => Get<CheckBox>(app, t, "chNotmSecury").Checked));

                // All four tactic fields of all zones go to 0, so any value that did not reach the
                // panel reads back as 0 and fails.
                WriteThenRead(app, () => { foreach (var z in StaticData.Pribor.Zones) { z.DelSet = z.DelSir = z.DelAlarm = z.Silent = 0; } });
                Zone z1 = StaticData.Pribor.Zones[0], z2 = StaticData.Pribor.Zones[1];
                // Zone 1: DelSet 2 from rbDelSet64, DelSir 1 from chDelSir, DelAlarm 2 from
                // rbDelAlarm45, Silent 0 as never ticked.
                Assert.Equal(new[] { 2, 1, 2, 0 }, new[] { z1.DelSet, z1.DelSir, z1.DelAlarm, z1.Silent });
                // Zone 2: DelSet 0 as chDelSet was left alone, DelSir 1, DelAlarm 3 from
                // rbDelAlarm60, Silent 1 from chSilent.
                Assert.Equal(new[] { 0, 1, 3, 1 }, new[] { z2.DelSet, z2.DelSir, z2.DelAlarm, z2.Silent });
            }
        }

        [Fact]
        public void RelayModesEditedReachThePanel()
        {
            using (var app = new ProgramUnderTest())
            {
                const string r = "usRele1";
                Press(app, "contentBlockRele", "btMoveDevice");
                // Index 7 must not survive the Cancel that follows, neither in Pcn1mode nor on the
                // redrawn combo box.
                app.Ui(() => Get<ComboBox>(app, r, "cbRele1").SelectedIndex = 7);
                Press(app, "contentBlockRele", "btCancel");
                Assert.Equal(0, StaticData.Pribor.Pcn1mode);
                Assert.Equal(0, app.Ui(() => Get<ComboBox>(app, r, "cbRele1").SelectedIndex));

                Press(app, "contentBlockRele", "btMoveDevice");
                Check(app, r, "chbFault220", true);
                var modes = new[] { 3, 5, 8, 9 };
                // Combo boxes cbRele1 to cbRele4 get indexes 3, 5, 8 and 9; the read-back expects
                // each index stored as is in Pcn1mode, Pcn2mode, Pcn3 and OPV, in that order.
                app.Ui(() => { for (int i = 0; i < 4; i++) Get<ComboBox>(app, r, "cbRele" + (i + 1)).SelectedIndex = modes[i]; });
                Press(app, "contentBlockRele", "btOk");

                WriteThenRead(app, () =>
                {
                    var p = StaticData.Pribor;
                    p.Fault220 = p.Pcn1mode = p.Pcn2mode = p.Pcn3 = p.OPV = 0;
                });
                var pr = StaticData.Pribor;
                // Fault220 reads back as 1 because chbFault220 was ticked.
                Assert.Equal(new[] { 1, 3, 5, 8, 9 }, new[] { pr.Fault220, pr.Pcn1mode, pr.Pcn2mode, pr.Pcn3, pr.OPV });
                // The redrawn combo boxes must show the same indexes, so values come back onto the
                // screen as well as into the model.
                Assert.Equal(modes, app.Ui(() => Enumerable.Range(1, 4).Select(i => Get<ComboBox>(app, r, "cbRele" + i).SelectedIndex).ToArray()));
            }
        }

        // Opens the communicator block for editing and returns a setter for its controls.
        static void Modem(ProgramUnderTest app, Action<Func<string, Control>> edit)
        {
            // Runs the caller's action in one Ui call with a lookup by name inside usModem1; the
            // caller casts each result, and a wrong cast throws inside that call.
            app.Ui(() => edit(n => ProgramUnderTest.Find<Control>(ProgramUnderTest.Find<Control>(Usg(app), "usModem1"), n)));
        }

        [Fact]
        public void CommunicatorSettingsWithTwoNumbersReachThePanel()
        {
            using (var app = new ProgramUnderTest())
            {
                Press(app, "contentBlockModem", "btMoveDevice");
                Modem(app, c => c("tbNumber2").Text = "+70000000000");
                Press(app, "contentBlockModem", "btCancel");
                // A null Phone becomes an empty string, so both null and empty count as unchanged;
                // entry 1 belongs to tbNumber2.
                Assert.Equal("", ((ModemV6Lav)StaticData.Pribor.Modems[0]).ListSMSCall[1].Phone ?? "");

                Press(app, "contentBlockModem", "btMoveDevice");
                Modem(app, c =>
                {
                    ((ComboBox)c("cbTypePCN")).SelectedIndex = 1; // "Лавина"
                    c("tbPCN").Text = "pult.local";
                    ((NumericUpDown)c("nudPortChannel")).Value = 1300;
                    ((NumericUpDown)c("nudIntervalReverse")).Value = 15;
                    ((NumericUpDown)c("nudPortReverse")).Value = 10005;
                    ((NumericUpDown)c("nudSIDPribor")).Value = 1234;
                    ((ComboBox)c("cbIWork")).SelectedIndex = 1;
                    // tbNumber1 to tbNumber3 map to ListSMSCall entries 0 to 2, as the checks
                    // after the read show.
                    c("tbNumber1").Text = "112";
                    c("tbNumber2").Text = "+79001112233";
                    c("tbNumber3").Text = "+79004445566";
                    ((CheckBox)c("chbSim2Fire")).Checked = ((CheckBox)c("chbSim2Post")).Checked = true;
                    ((CheckBox)c("chbSim3Fault")).Checked = ((CheckBox)c("chbSim3Call")).Checked = true;
                    ((CheckBox)c("chbSim1")).Checked = ((CheckBox)c("chbWiFi")).Checked = true;
                    c("tbSSID").Text = "HomeNet";
                    c("tbWIFIPassword").Text = "secret123";
                });
                Press(app, "contentBlockModem", "btOk");

                WriteThenRead(app, () =>
                {
                    // A fresh ModemV6Lav(0), empty PCN addresses and IWork 0 make every value
                    // asserted below depend on the read.
                    StaticData.Pribor.Modems[0] = new ModemV6Lav(0);
                    StaticData.Pribor.PCNs.ForEach(p => p.Address = "");
                    StaticData.Pribor.IWork = 0;
                });
                var m = (ModemV6Lav)StaticData.Pribor.Modems[0];
                Assert.Equal(libObjects.Modem.EnTypeSettingModem.SurgardRaldador, m.TypeSettingModem);
                // tbPCN and nudPortChannel land in the first PCN entry, the reverse interval,
                // reverse port and device id in the modem, and cbIWork index 1 in IWork.
                Assert.Equal(new object[] { "pult.local", 1300, 15, 10005, 1234, 1 },
                    new object[] { StaticData.Pribor.PCNs[0].Address, StaticData.Pribor.PCNs[0].Port, m.IntervalReverse, m.PortReverse, m.SIdPribor, StaticData.Pribor.IWork });
                var s = m.ListSMSCall;
                Assert.Equal(new[] { "112", "+79001112233", "+79004445566" }, new[] { s[0].Phone, s[1].Phone, s[2].Phone });
                // Entry 1 is in use with Fire and Post from chbSim2Fire and chbSim2Post and
                // nothing else; entry 2 mirrors it with Fault and Call.
                Assert.True(s[1].IsUse && s[1].Fire && s[1].Post && !s[1].Fault && !s[1].Call);
                Assert.True(s[2].IsUse && s[2].Fault && s[2].Call && !s[2].Fire && !s[2].Post);
                // Ethernet, never ticked here, stays off while SIM1 and Wi-Fi come back on.
                Assert.True(m.Sim1.Enabled && m.WiFi.Enabled && !m.Ethernet.Enabled);
                Assert.Equal(new[] { "HomeNet", "secret123" }, new[] { m.AccessPointNameWiFi, m.PassPointNameWiFi });
            }
        }

        [Fact]
        public void CommunicatorModeTheScreenDoesNotOfferIsSavedAsAutonomous()
        {
            using (var app = new ProgramUnderTest())
            {
                // the panel is given a monitoring protocol the screen has no item for; the screen
                // drawn after the write warns that it resets it
                app.Ui(() => ((ModemV6Lav)StaticData.Pribor.Modems[0]).TypeSettingModem = libObjects.Modem.EnTypeSettingModem.SurgardGorisont);
                // Written with the unlisted mode still in the model; the first box reports the
                // write, the second is the warning from the redrawn screen, answered in that
                // order.
                app.Click("btWrite");
                Assert.Contains("успешно", app.Answer(DialogResult.OK, 120000));
                Assert.Contains("сброшены на автономный режим", app.Answer(DialogResult.OK));

                Press(app, "contentBlockModem", "btMoveDevice");
                // Edit and OK with no change store what the screen shows, which is the autonomous
                // mode.
                Press(app, "contentBlockModem", "btOk");
                Assert.Equal(libObjects.Modem.EnTypeSettingModem.NoPulu, ((ModemV6Lav)StaticData.Pribor.Modems[0]).TypeSettingModem);
                var mode = Get<ComboBox>(app, "usModem1", "cbTypePCN");
                // The mode box shows the text of the item that matches NoPulu.
                Assert.Equal("Только автономная работа", app.Ui(() => mode.Text));
            }
        }

        // The extra settings dialog, opened from the communicator block in edit mode: its button
        // shows with a monitoring station mode; that change and the channels ticked are saved first.
        // A dialog a failed check leaves open is closed, so the program can close.
        static void ExtraSettings(ProgramUnderTest app, Action<Form, ListView> use, params string[] channels)
        {
            Press(app, "contentBlockModem", "btMoveDevice");
            // The caller's channel boxes are ticked here, so the dialog opens with those channels
            // on.
            Modem(app, c =>
            {
                ((ComboBox)c("cbTypePCN")).SelectedIndex = 1;
                foreach (var ch in channels) ((CheckBox)c(ch)).Checked = true;
            });
            app.Click(Get<Button>(app, "usModem1", "btSettModem"));
            // Answering OK saves the mode and channel changes; any other box fails the text check.
            Assert.Contains("Сохранить изменения?", app.Answer(DialogResult.OK));
            var d = app.WaitForm("OptionalSettModemGE");
            try
            {
                use(d, app.Ui(() => ProgramUnderTest.Find<ListView>(d, "lvRules")));
            }
            finally
            {
                app.Post(() => { if (!d.IsDisposed) d.Close(); });
                // The result of Until is not asserted, so cleanup after a failed check adds no
                // second failure over the first.
                ProgramUnderTest.Until(() => app.Ui(() => d.IsDisposed));
            }
        }

        static T Editor<T>(Form dialog, string field)
        {
            // GetField returns null for an unknown name, which fails here with a
            // NullReferenceException; a field of another type fails the cast.
            return (T)dialog.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        // Clicks cell (row, column) of the dial table; returns the table's rows as text.
        static void ClickCell(ProgramUnderTest app, ListView lv, int row, int column)
        {
            var at = app.Ui(() =>
            {
                lv.Items[row].Selected = true;
                var b = lv.Items[row].SubItems[column].Bounds;
                // Centre of the cell in the list view's own coordinates: a cell with Left 100,
                // Width 60, Top 20, Height 16 is clicked at (130, 28). Column 0 is the item text,
                // later columns the further sub-items.
                return new Point(b.Left + b.Width / 2, b.Top + b.Height / 2);
            });
            MouseClick(app, lv, at);
        }

        static string[] Rows(ProgramUnderTest app, ListView lv)
        {
            return app.Ui(() => lv.Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(x => x.Text))).ToArray());
        }

        static void Close(ProgramUnderTest app, Form dialog, string button)
        {
            app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(dialog, button)));
            // Fails unless the dialog is disposed within Until's default wait.
            Assert.True(ProgramUnderTest.Until(() => app.Ui(() => dialog.IsDisposed)), "the dialog stayed open");
        }

        [Fact]
        public void ExtraCommunicatorSettingsAndTwoDialRowsReachTheModel()
        {
            using (var app = new ProgramUnderTest())
            {
                ExtraSettings(app, (d, lv) =>
                {
                    app.Ui(() =>
                    {
                        ((CheckBox)ProgramUnderTest.Find<Control>(d, "chbSim1")).Checked = true;
                        ((CheckBox)ProgramUnderTest.Find<Control>(d, "chkGPRSSIM1")).Checked = true;
                        var text = new Dictionary<string, string>
                        {
                            { "txtNumberSIM1", "+7900555" }, { "txtTestSIM1", "10" }, { "txtUSSDBalanceSIM1", "*100#" },
                            { "txtAPNSIM1", "internet" }, { "txtUserSIM1", "user1" }, { "txtPasswordSIM1", "pass1" },
                        };
                        foreach (var kv in text) ProgramUnderTest.Find<Control>(d, kv.Key).Text = kv.Value;
                        ((CheckBox)ProgramUnderTest.Find<Control>(d, "chbEthernet")).Checked = true;
                        ProgramUnderTest.Find<Control>(d, "txtPortEthernet").Text = "5000";
                        ProgramUnderTest.Find<Control>(d, "txtTestIntervalEthernet").Text = "20";
                    });
                    // Both channels were switched on just above, so the type editor offers both.
                    var types = new[] { Link.LinkType.Ethernet, Link.LinkType.GPRSSim1 };
                    for (int row = 0; row < 2; row++)
                    {
                        // The table ends with exactly these two rows, so each added row lands at
                        // the index the loop edits next.
                        app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(d, "btAddLink")));
                        ClickCell(app, lv, row, 1);
                        var cb = Editor<ComboBox>(d, "cbRule");
                        int type = (int)types[row];
                        // The editor lists NV items; the index is the one whose Value equals the
                        // link type as an int, and FindIndex gives -1 if that type is not offered.
                        app.Ui(() => cb.SelectedIndex = cb.Items.Cast<LibrarySYRETIA.Classes.ExtensionClassis.NV>().ToList().FindIndex(n => n.Value == type));
                        ClickCell(app, lv, row, 2);
                        app.Ui(() => Editor<TextBox>(d, "tbRule").Text = row == 0 ? "10.0.0.5" : "pult.local");
                        ClickCell(app, lv, row, 3);
                        app.Ui(() => Editor<NumericUpDown>(d, "nudRule").Value = 1300 + row);
                    }
                    // The table shows display names such as 'GPRS SIM1', while the stored links
                    // later report the enum name GPRSSim1.
                    Assert.Equal(new[] { "Ethernet|10.0.0.5|1300|", "GPRS SIM1|pult.local|1301|" }, Rows(app, lv));
                    Close(app, d, "btApply");
                });
                // the block shows what the dialog changed, so its OK keeps it
                Assert.True(app.Ui(() => ((CheckBox)ProgramUnderTest.Find<Control>(Get<Control>(app, "usModem1", "panelModemESS"), "chbEthernet")).Checked));
                // OK keeps the dialog's changes, which the check above saw in chbEthernet of
                // panelModemESS.
                Press(app, "contentBlockModem", "btOk");

                WriteThenRead(app, () => StaticData.Pribor.Modems[0] = new ModemV6Lav(0));
                var m = (ModemV6Lav)StaticData.Pribor.Modems[0];
                Assert.True(m.Sim1.Enabled && m.Ethernet.Enabled);
                Assert.Equal(new[] { "+7900555", "*100#", "internet", "user1", "pass1" },
                    new[] { m.Sim1.NumberPhone, m.Sim1.USSDQueryBalansSim, m.Sim1.AccessPointName, m.Sim1.UserNameSIM, m.Sim1.PasswordSIM });
                Assert.Equal(5000, m.Ethernet._UDPPort);
                // txtTestSIM1 and txtTestIntervalEthernet come back as the test intervals 10 and
                // 20; txtPortEthernet became UDP port 5000.
                Assert.Equal(new[] { 10, 20 }, new[] { m.Sim1.IntervalTest, m.Ethernet.IntervalTest });
                // Links come back in table order, each as interface, address and port.
                Assert.Equal(new[] { "Ethernet 10.0.0.5 1300", "GPRSSim1 pult.local 1301" },
                    StaticData.Pribor.Links.Select(l => l.Interfice + " " + l.Pcn.Address + " " + l.Pcn.Port));
            }
        }

        // In the extra settings dialog only Ethernet is left switched on.
        static void OnlyEthernet(ProgramUnderTest app, Form d)
        {
            app.Ui(() =>
            {
                foreach (var ch in new[] { "chbSim1", "chbSim2", "chbWiFi" }) ((CheckBox)ProgramUnderTest.Find<Control>(d, ch)).Checked = false;
                ((CheckBox)ProgramUnderTest.Find<Control>(d, "chbEthernet")).Checked = true;
            });
        }

        [Fact]
        public void DialRowChannelTypesAreOnlyThoseSwitchedOn()
        {
            using (var app = new ProgramUnderTest())
                ExtraSettings(app, (d, lv) =>
                {
                    OnlyEthernet(app, d);
                    app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(d, "btAddLink")));
                    // The last row is the one just added, whatever the table held before.
                    ClickCell(app, lv, app.Ui(() => lv.Items.Count) - 1, 1);
                    var cb = Editor<ComboBox>(d, "cbRule");
                    // GetItemText gives each item as the box shows it; with only Ethernet on it is
                    // the single entry.
                    Assert.Equal(new[] { "Ethernet" }, app.Ui(() => cb.Items.Cast<object>().Select(cb.GetItemText).ToArray()));
                });
        }

        [Fact]
        public void LettersInThePortAreRefusedWithAMessage()
        {
            using (var app = new ProgramUnderTest())
                ExtraSettings(app, (d, lv) =>
                {
                    OnlyEthernet(app, d);
                    app.Ui(() =>
                    {
                        // The interval gets a number, so the port is the one field holding
                        // letters.
                        ProgramUnderTest.Find<Control>(d, "txtTestIntervalEthernet").Text = "20";
                        ProgramUnderTest.Find<Control>(d, "txtPortEthernet").Text = "abc";
                    });
                    app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(d, "btApply")));
                    Assert.Contains("'Локальный порт'", app.Answer(DialogResult.OK, 10000));
                    // Refused input keeps the dialog open; ExtraSettings closes it afterwards.
                    Assert.False(app.Ui(() => d.IsDisposed));
                });
        }

        [Fact]
        public void HelpInDeviceAndKeyEditModesShowsTheirTexts()
        {
            using (var app = new ProgramUnderTest())
            {
                foreach (var block in new[] { "contentBlockDevice", "contentBlockKey" })
                {
                    Press(app, block, "btAddDevice");
                    app.Click(Get<Button>(app, block, "btQuery"));
                    // btQuery in add mode must show that block's help constant in full; Cancel
                    // then leaves add mode before the next block.
                    Assert.Equal(block == "contentBlockDevice" ? StaticText.DeviceAddText : StaticText.KeyAddText, app.Answer(DialogResult.OK));
                    Press(app, block, "btCancel");
                }
            }
        }

        [Fact]
        public void RedrawingAZoneAfterOneWithoutEntryDelayKeepsItsDelay()
        {
            using (var app = new ProgramUnderTest())
            {
                // DelSir 1 and DelAlarm 2, the pair the first test maps to a ticked chDelSir and
                // rbDelAlarm45.
                app.Ui(() => { StaticData.Pribor.Zones[0].DelSir = 1; StaticData.Pribor.Zones[0].DelAlarm = 2; });
                ClickZone(app, 2);
                ClickZone(app, 1);
                // Drawing zone 2 in between must not leave its settings on zone 1.
                Assert.True(app.Ui(() => Get<RadioButton>(app, "UsTakticaPanel1", "rbDelAlarm45").Checked));
                Press(app, "contentBlockTaktic", "btMoveDevice");
                Press(app, "contentBlockTaktic", "btOk");
                // Edit and OK without change keep DelAlarm at 2.
                Assert.Equal(2, StaticData.Pribor.Zones[0].DelAlarm);
            }
        }

        [Fact]
        public void DialCellEditorsWriteTheirOwnCellAndCloseLeavesTheLinks()
        {
            using (var app = new ProgramUnderTest())
            {
                // Set in the model before the dialog builds its table from the links.
                StaticData.Pribor.Links[0].Pcn.Address = "a.b";
                ExtraSettings(app, (d, lv) =>
                {
                    ClickCell(app, lv, 0, 2);
                    var tb = Editor<TextBox>(d, "tbRule");
                    // the editor lies in front of the table, over the cell clicked
                    Assert.Same(tb, app.Ui(() =>
                    {
                        var cell = lv.Items[0].SubItems[2].Bounds;
                        // The cell point goes from list view to screen to parent coordinates,
                        // where GetChildAtPoint, skipping invisible children, finds the top
                        // visible control there.
                        var at = lv.Parent.PointToClient(lv.PointToScreen(new Point(cell.Left + 2, cell.Top + 2)));
                        return lv.Parent.GetChildAtPoint(at, GetChildAtPointSkip.Invisible);
                    }));
                    ClickCell(app, lv, 0, 2);
                    app.Ui(() => tb.Text = "c.d");
                    // Clicking column 4 writes the editor's text into cell 2 and leaves the other
                    // cells as they were.
                    ClickCell(app, lv, 0, 4);
                    Assert.Equal(new[] { "Wi-Fi|c.d|1235|0" }, Rows(app, lv));
                    Assert.Equal("0", app.Ui(() => lv.Items[0].Text));
                    // btClose ends the dialog without applying, so the model keeps 'a.b'; Single
                    // also checks exactly one link is left.
                    Close(app, d, "btClose");
                }, "chbWiFi");
                Assert.Equal("a.b", StaticData.Pribor.Links.Single().Pcn.Address);
            }
        }

        [Fact]
        public void SwitchingAChannelOffRemovesAllItsDialRows()
        {
            using (var app = new ProgramUnderTest())
            {
                // Three Wi-Fi links and one Ethernet link, placed before the dialog opens;
                // ExtraSettings ticks both channels.
                StaticData.Pribor.Links = new[] { Link.LinkType.WiFi, Link.LinkType.WiFi, Link.LinkType.Ethernet, Link.LinkType.WiFi }
                    .Select(x => new Link { Interfice = x }).ToList();
                ExtraSettings(app, (d, lv) =>
                {
                    Assert.Equal(4, Rows(app, lv).Length);
                    app.Click(app.Ui(() => ProgramUnderTest.Find<Control>(d, "chbWiFi")));
                    // Unticking Wi-Fi removes all three Wi-Fi rows, leaving the Ethernet row with
                    // its empty address.
                    Assert.Equal(new[] { "Ethernet||1235|0" }, Rows(app, lv));
                }, "chbWiFi", "chbEthernet");
            }
        }
    }
}
