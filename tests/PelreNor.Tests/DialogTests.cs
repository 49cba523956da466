using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using libObjects;
using PelreNor.DialogForm;
using UsbHidSYRETIA;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>
    /// The journal's save and the panel-state dialog. Both use the program's shared StaticData,
    /// as the other tests that queue packets do.
    /// </summary>
    [Collection("Panel")]
    public class DialogTests
    {
        // Runs the window messages until the condition holds.
        static bool Until(Func<bool> done, int timeoutMs = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
            }
            return true;
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        // A journal record as the panel sends it (0x92 reply)
        static byte[] Record(int number, byte ev, byte zone)
        {
            var r = new byte[24];
            r[0] = 0x92;
            BitConverter.GetBytes(number).CopyTo(r, 1);
            var t = DateTime.Now; // the journal's opening view keeps to today's records
            new[] { 5, 4, 3, t.Day, t.Month, t.Year % 100 }.Select(x => (byte)x).ToArray().CopyTo(r, 5);
            r[11] = ev;
            r[12] = zone;
            r[14] = 0xFC; // the panel itself
            return r;
        }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        [Fact]
        public void JournalSavedAsCsvAndTxtHoldsTheShownRecords()
        {
            var recs = new[] { Record(3, 0x48, 0), Record(2, 0x03, 2), Record(1, 0x34, 5) };
            string dir = Path.Combine(Path.GetTempPath(), "journal" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // the files land inside the chosen folder
            string csv = Path.Combine(dir, "j.csv"), txt = Path.Combine(dir, "j.txt");
            var j = new FJournal();
            // The "done" message boxes are closed as they come up.
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != j && f.Modal).ToList()) f.Close();
            };
            try
            {
                j.Show();
                // The panel's replies as Form1 hands them over: its time, the last record, then each row
                j.SetTime(DateTime.Now, false);
                j.InvokLastPacket(recs[0]);
                foreach (var r in recs) j.InvokePacket(r, true);

                // "Тревожные" off: the alarm record is no longer shown
                var alarm = (CheckBox)j.Controls.Find("chbAlarm", true)[0];
                alarm.Checked = false;
                Call(j, "chbTypeEvent_CheckedChanged", alarm, EventArgs.Empty);

                closer.Start();
                Call(j, "SaveCSV", dir, "j");
                Call(j, "SaveTxt", dir, "j");
                closer.Stop();

                var shown = new[] { recs[0], recs[2] }.Select(r => new JournalItem(r)).ToList();
                var csvLines = File.ReadAllLines(csv, Encoding.UTF8);
                Assert.Equal(new[] { "Number;Time;Event" }.Concat(shown.Select(x => x.Number + ";" + x.GetDisplayTime() + ";" + x.GetDisplayEvent())), csvLines);
                Assert.Equal(shown.Select(x => x.Number + "\t" + x.GetDisplayTime() + "\t" + x.GetDisplayEvent()), File.ReadAllLines(txt));
                Assert.Contains("Вход", csvLines[2]);
            }
            finally
            {
                closer.Dispose();
                j.Dispose();
                foreach (var f in new[] { csv, txt }) File.Delete(f);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StateDialogDrawsZonesAndFaultsOfThePanelStateBlock()
        {
            // The state block as the panel keeps it: battery missing and no mains,
            // zone 1 armed, zone 2 disarmed with an alarm, a device in each.
            var st = new byte[354];
            st[16] = 0x60;           // fault bits 5 (no 220 V) and 6 (battery)
            st[23] = 125;
            st[26] = 128;            // keys, then 16 mask bytes
            st[43] = 13;             // zones from 44, 4 bytes each
            st[44] = 0x02;           // zone 1: armed
            st[49] = 0x10;           // zone 2: alarm (bit 12)
            st[96] = 64;             // devices from 97
            st[97 + 2] = 1 << 2; st[97 + 3] = 0x28;      // device 1 in zone 1
            st[101 + 2] = 2 << 2; st[101 + 3] = 0x28;    // device 2 in zone 2

            var p = StaticData.Pribor;
            var table = new byte[72];
            BitConverter.GetBytes((ushort)0x1900).CopyTo(table, 7 * 4);
            BitConverter.GetBytes((ushort)st.Length).CopyTo(table, 7 * 4 + 2);
            p.ListBlocksSetting.Clear();
            for (int i = 0; i < 18; i++)
                p.ListBlocksSetting.Add(new BlockSetting(i, table.Skip(i * 4).Take(4).ToArray()));
            st.CopyTo(p.DataPriborSett, 0x1900);

            var f = new FState();
            try
            {
                f.Show();
                // Form1 calls this on the panel's {37 02} reply
                f.DrawForm();
                Func<int, Label> info = n => (Label)All(f).OfType<PelreNor.UserControls.StateItemZone>()
                    .FirstOrDefault(z => z.Number == n)?.Controls.Find("labInfo", true)[0];
                Assert.True(Until(() => info(2) != null && info(13) != null), "zones not drawn");
                Assert.Equal("Поставлен на охрану", info(1).Text);
                Assert.Equal("Снят с охраны, Тревога", info(2).Text);
                Assert.Equal("АБ: Нет", All(f).OfType<Label>().Single(l => l.Name == "labAB").Text);

                // the battery back, at 9.5 V: two digits
                st[16] = 0x20;
                st[23] = 95;
                st.CopyTo(p.DataPriborSett, 0x1900);
                f.DrawForm();
                Assert.Equal("АБ: 9,5В.", All(f).OfType<Label>().Single(l => l.Name == "labAB").Text);
            }
            finally
            {
                f.Close();
                f.Dispose();
                p.ListBlocksSetting.Clear();
                StaticData.Usb.ClearQueue();
            }
        }
    }
}

