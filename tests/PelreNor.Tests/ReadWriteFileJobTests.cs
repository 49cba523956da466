using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using PelreNor.UserControls.DeviceList;
using PelreNor.UserControls.KeyList;
using UsbHidSYRETIA;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>
    /// Reading and writing the configuration over the link, saving it to a .vec file and loading
    /// one, all from the main window's bottom bar.
    /// </summary>
    public class ReadWriteFileJobTests
    {
        /// <summary>
        /// A slot's position in this array plus one is its zone, so slots 0, 1 and 5 go to zones 1,
        /// 2 and 3.
        /// </summary>
        private static readonly int[] DeviceSlots = { 0, 1, 5 };
        private static readonly int[] KeySlots = { 0, 3 };

        /// <summary>Three devices in zones 1-3 and two keys, their serials and ids told by tag.</summary>
        private static void PutDevicesAndKeys(Pribor p, byte tag)
        {
            foreach (int i in DeviceSlots)
            {
                var d = p.Devices[i];
                d.KodeDevice = 8;
                d.TypeDevice = 2;
                // The serial is tag, slot, 0x30, 0x00; for example, tag 0x22 at slot 5 gives 22 05
                // 30 00.
                d.SerNumber = new byte[] { tag, (byte)i, 0x30, 0x00 };
                d.SetZoneToDevice(Array.IndexOf(DeviceSlots, i) + 1, true);
            }
            foreach (int i in KeySlots)
            {
                var k = p.Keys[i];
                k.TypeIdentifikator = Key.EnTypeIdentifikator.TM;
                k.TypeKey = Key.EnTypeKey.SecuryPS;
                // A 14-digit hex id: tag 0x22 at slot 3 gives "012203A1B2C300".
                k.Identificator = "01" + tag.ToString("X2") + i.ToString("X2") + "A1B2C300";
                k.MaskZone = new byte[] { 0x03, 0, 0, 0, 0, 0, 0, 0 };
                k.Name = "Owner" + i;
            }
        }

        private static void Forget(Pribor p)
        {
            // Only the model is cleared; the panel and any saved file keep their devices and keys.
            p.Devices.ForEach(d => d.Delete());
            p.Keys.ForEach(k => k.Delete());
        }

        private static Control Screen(ProgramUnderTest app)
        {
            return app.Ui(() => ProgramUnderTest.Find<Control>(app.Main, "usSettingsGeneral"));
        }

        /// <summary>Serials of the device cards and ids of the key cards the screen shows.</summary>
        private static string Shown(ProgramUnderTest app)
        {
            // Only visible cards count, and both lists are sorted, so the order the screen draws
            // them in does not matter.
            return app.Ui(() =>
            {
                var screen = ProgramUnderTest.Find<Control>(app.Main, "usSettingsGeneral");
                var devices = screen.Controls.Find("usDeviceList1", true)[0].Controls.OfType<UsItemDeviceList>()
                    .Where(c => c.Visible).Select(c => c.CurrentDevice.DisplayHexstring() + "@" + c.CurrentDevice.NumberZone()).OrderBy(s => s);
                var keys = screen.Controls.Find("usKeyList1", true)[0].Controls.OfType<UsItemKeyList>()
                    .Where(c => c.Visible).Select(c => c.CurrentKey.Identificator).OrderBy(s => s);
                return string.Join(" ", devices) + " | " + string.Join(" ", keys);
            });
        }

        private static string Expected(byte tag)
        {
            // Built on a fresh Pribor with the same helper, so the expected text follows whatever
            // DisplayHexstring and NumberZone produce.
            var p = new Pribor();
            PutDevicesAndKeys(p, tag);
            return string.Join(" ", DeviceSlots.Select(i => p.Devices[i].DisplayHexstring() + "@" + p.Devices[i].NumberZone()).OrderBy(s => s))
                + " | " + string.Join(" ", KeySlots.Select(i => p.Keys[i].Identificator).OrderBy(s => s));
        }

        private static void Read(ProgramUnderTest app)
        {
            // A read replaces the settings screen with a new control. The wait therefore ends when
            // the screen found is a different object and btRead is enabled again.
            var old = Screen(app);
            app.Click("btRead");
            Assert.True(ProgramUnderTest.Until(() => { var s = Screen(app); return s != null && s != old && app.Ui(() => ProgramUnderTest.Find<Button>(app.Main, "btRead").Enabled); }),
                "the read did not end");
        }

        private static void Write(ProgramUnderTest app)
        {
            app.Click("btWrite");
            // Answer waits for the message box, so Write returns only after the program has
            // reported the write's result.
            Assert.Equal("Конфигурация успешно загружена в прибор.", app.Answer(DialogResult.OK));
        }

        /// <summary>Relay block of the screen put in edit mode by its own "Изменить" button.</summary>
        private static Control EditRelays(ProgramUnderTest app)
        {
            var block = app.Ui(() => ProgramUnderTest.Find<Control>(Screen(app), "contentBlockRele"));
            // btMoveDevice is the block's edit button. The wait after it ends once the relay combo
            // boxes become enabled.
            app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(block, "btMoveDevice")));
            var relays = app.Ui(() => ProgramUnderTest.Find<Control>(Screen(app), "usRele1"));
            Assert.True(ProgramUnderTest.Until(() => app.Ui(() => ProgramUnderTest.Find<ComboBox>(relays, "cbRele1").Enabled)), "relays not editable");
            return relays;
        }

        [Fact]
        public void ReadShowsTheDevicesKeysAndRelaysThePanelHolds()
        {
            using (var app = new ProgramUnderTest())
            {
                // the panel gets a configuration by the program's Write, which the program then forgets
                app.Ui(() => { PutDevicesAndKeys(StaticData.Pribor, 0x11); StaticData.Pribor.Pcn2mode = 4; });
                Write(app);
                // Clearing the model after the write means only the read can restore the devices,
                // keys and relay mode.
                app.Ui(() => { Forget(StaticData.Pribor); StaticData.Pribor.Pcn2mode = 0; });

                Read(app);

                Assert.True(ProgramUnderTest.Until(() => Shown(app) == Expected(0x11)), Shown(app));
                // The Pcn2mode 4 written earlier appears on the second relay's combo box as this
                // text.
                Assert.Equal("Включить при тревоге", app.Ui(() => ProgramUnderTest.Find<ComboBox>(Screen(app), "cbRele2").Text));
                Assert.Equal("Owner3", StaticData.Pribor.Keys[3].Name);
            }
        }

        [Fact]
        public void SettingsScreenIsMadeOnTheWindowThreadSoItsButtonsTakeClicks()
        {
            using (var app = new ProgramUnderTest())
            {
                // the blocks are drawn by tasks the screen starts as it loads
                var edit = app.Ui(() => new[] { "contentBlockTaktic", "contentBlockRele", "contentBlockModem", "contentBlockDevice", "contentBlockKey" }
                    .Select(b => ProgramUnderTest.Find<Button>(ProgramUnderTest.Find<Control>(Screen(app), b), "btMoveDevice")).ToArray());
                // The edit buttons of all five blocks must be visible before the control tree is
                // inspected.
                Assert.True(ProgramUnderTest.Until(() => app.Ui(() => edit.All(b => b.Visible))), "the blocks were not drawn");
                // under Mono a window made on another thread gets no mouse input
                var foreign = app.Ui(() =>
                {
                    // Recursive walk over every descendant of a control.
                    Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
                    all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                    // Because this runs on the window thread, InvokeRequired is true only for
                    // controls whose handle belongs to another thread; no such control may exist.
                    return all(Screen(app)).Where(c => c.IsHandleCreated && c.InvokeRequired).Select(c => c.Name).ToList();
                });
                Assert.Empty(foreign);
            }
        }

        [Fact]
        public void WriteTakesTheRelaysSetOnTheScreenIntoThePanel()
        {
            using (var app = new ProgramUnderTest())
            {
                var relays = EditRelays(app);
                app.Ui(() =>
                {
                    // These choices reach the model as Pcn1mode 3, Pcn3 8 and Fault220 1, as the
                    // assert after the read shows.
                    ProgramUnderTest.Find<ComboBox>(relays, "cbRele1").SelectedIndex = 3;
                    ProgramUnderTest.Find<ComboBox>(relays, "cbRele3").SelectedIndex = 8;
                    ProgramUnderTest.Find<CheckBox>(relays, "chbFault220").Checked = true;
                });
                // The relay block's OK takes the edits. The write then sends them, and the model
                // is zeroed so that only the read can restore them.
                app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(ProgramUnderTest.Find<Control>(Screen(app), "contentBlockRele"), "btOk")));
                Write(app);
                app.Ui(() => { StaticData.Pribor.Pcn1mode = StaticData.Pribor.Pcn3 = StaticData.Pribor.Fault220 = 0; });

                Read(app);

                Assert.Equal(new[] { 3, 8, 1 }, new[] { StaticData.Pribor.Pcn1mode, StaticData.Pribor.Pcn3, StaticData.Pribor.Fault220 });
                // Mode 3 on the first relay is shown as this text.
                Assert.Equal("Включить при пожаре", app.Ui(() => ProgramUnderTest.Find<ComboBox>(Screen(app), "cbRele1").Text));
            }
        }

        [Fact]
        public void WriteAppliesAnEditLeftOpenOnTheScreen()
        {
            using (var app = new ProgramUnderTest())
            {
                var relays = EditRelays(app);
                // Index 5 on the second relay must reach the panel as Pcn2mode 5 even though the
                // block is still in edit mode.
                app.Ui(() => { ProgramUnderTest.Find<ComboBox>(relays, "cbRele2").SelectedIndex = 5; });
                Write(app); // without pressing the block's OK
                app.Ui(() => { StaticData.Pribor.Pcn2mode = 0; });

                Read(app);

                Assert.Equal(5, StaticData.Pribor.Pcn2mode);
            }
        }

        private static string TempDir()
        {
            // A GUID in the name gives each test its own empty folder.
            string dir = Path.Combine(Path.GetTempPath(), "vec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>"Сохранить конфигурацию в файл": the folder and name typed into SelectTypeFile.</summary>
        private static void Save(ProgramUnderTest app, string dir, string name)
        {
            // btWriteFromFile is the save button; it opens SelectTypeFile.
            app.Click("btWriteFromFile");
            var f = app.WaitForm("SelectTypeFile");
            app.Ui(() =>
            {
                ProgramUnderTest.Find<TextBox>(f, "tbPath").Text = dir;
                ProgramUnderTest.Find<TextBox>(f, "tbName").Text = name;
            });
            app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(f, "btOk")));
            Assert.Equal("Конфигурация успешно сохранена в файл.", app.Answer(DialogResult.OK));
        }

        /// <summary>"Загрузить конфигурацию из файла": the file named in the open dialog, or Cancel.</summary>
        private static void Load(ProgramUnderTest app, string path, string message = "Конфигурация успешно загружена.")
        {
            app.Click("btReadFromFile");
            var dlg = app.WaitForm("DialogForm");
            if (path == null)
            {
                // The dialog's CancelButton closes it without loading anything.
                app.Click(app.Ui(() => (Button)dlg.CancelButton));
                Assert.True(ProgramUnderTest.Until(() => app.Ui(() => !dlg.Visible)), "the open dialog stayed");
                return;
            }
            ComboBox name = app.Ui(() =>
            {
                Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                // The file-name field is taken to be the first control whose type is exactly
                // ComboBox (subclasses excluded) with an editable drop-down.
                return all(dlg).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            });
            // first into the file's folder (the dialog may start in a folder since removed), then the file
            app.Ui(() => name.Text = Path.GetDirectoryName(path));
            app.Click(app.Ui(() => (Button)dlg.AcceptButton));
            // The dialog clears the field once it has moved into the folder, which is the cue to
            // type the file name.
            Assert.True(ProgramUnderTest.Until(() => app.Ui(() => name.Text == "")), "the open dialog did not go to the folder");
            app.Ui(() => name.Text = Path.GetFileName(path));
            app.Click(app.Ui(() => (Button)dlg.AcceptButton));
            Assert.Equal(message, app.Answer(DialogResult.OK));
        }

        [Fact]
        public void SaveWritesTheTableAndSettingsIntoTheChosenFolder()
        {
            string dir = TempDir();
            try
            {
                using (var app = new ProgramUnderTest())
                {
                    app.Ui(() => PutDevicesAndKeys(StaticData.Pribor, 0x22));
                    app.Click("btWriteFromFile");
                    var f = app.WaitForm("SelectTypeFile");
                    app.Ui(() => ProgramUnderTest.Find<TextBox>(f, "tbPath").Text = dir);
                    app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(f, "btOk")));
                    // With a folder but no name the save is refused and SelectTypeFile stays open,
                    // so the same window takes the second try.
                    Assert.Equal("Укажите имя файла.", app.Answer(DialogResult.OK)); // no name yet
                    app.Ui(() => ProgramUnderTest.Find<TextBox>(f, "tbName").Text = "first");
                    app.Click(app.Ui(() => ProgramUnderTest.Find<Button>(f, "btOk")));
                    Assert.Equal("Конфигурация успешно сохранена в файл.", app.Answer(DialogResult.OK));

                    byte[] all = File.ReadAllBytes(Path.Combine(dir, "first.vec"));
                    var p = StaticData.Pribor;
                    // The file starts with one byte giving the table size, 72 (18 entries of 4
                    // bytes), then the table itself. The whole memory image follows from offset
                    // 73.
                    Assert.Equal(72, all[0]);
                    Assert.Equal(p.NullTable, all.Skip(1).Take(72));
                    var pim = p.ListBlocksSetting.First(b => b.TypeBlock == EnTypeBlock.Pim);
                    var keys = p.ListBlocksSetting.First(b => b.TypeBlock == EnTypeBlock.DevKey);
                    // Device slot 5 lies 9 · 5 = 45 bytes into the devices block, and its first
                    // byte is the KodeDevice 8.
                    Assert.Equal(8, all[73 + pim.Address + 9 * 5]);
                    // From the entry's third byte come the serial 22 05 30 00, then 2.
                    Assert.Equal(new byte[] { 0x22, 5, 0x30, 0, 2 }, all.Skip(73 + pim.Address + 9 * 5 + 2).Take(5));
                    // Key slot 3 lies 16 · 3 = 48 bytes into the key block. Its entry begins with
                    // the seven bytes of the id "012203A1B2C300", followed by 0x01 and 0x03.
                    Assert.Equal(new byte[] { 0x01, 0x22, 0x03, 0xA1, 0xB2, 0xC3, 0x00, 0x01, 0x03 }, all.Skip(73 + keys.Address + 16 * 3).Take(9));
                    // The file length is 1 + 72 + DataPriborSett.Length.
                    Assert.Equal(1 + 72 + p.DataPriborSett.Length, all.Length);
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void LoadBringsBackWhatWasSavedFileAfterFile()
        {
            string dir = TempDir();
            try
            {
                using (var app = new ProgramUnderTest())
                {
                    app.Ui(() => PutDevicesAndKeys(StaticData.Pribor, 0x33));
                    Save(app, dir, "a");
                    app.Ui(() => { Forget(StaticData.Pribor); PutDevicesAndKeys(StaticData.Pribor, 0x44); });
                    Save(app, dir, "b");
                    app.Ui(() => Forget(StaticData.Pribor));

                    // After the cancel the devices must still be deleted, as Forget left them.
                    Load(app, null); // the dialog cancelled: nothing loaded
                    Assert.All(StaticData.Pribor.Devices, d => Assert.True(d.IsDelete()));
                    Load(app, Path.Combine(dir, "a.vec"));
                    Assert.True(ProgramUnderTest.Until(() => Shown(app) == Expected(0x33)), Shown(app));
                    Load(app, Path.Combine(dir, "b.vec"));
                    // Loading b after a must leave the screen showing only b's tags.
                    Assert.True(ProgramUnderTest.Until(() => Shown(app) == Expected(0x44)), Shown(app));
                    Assert.Equal("Owner0", StaticData.Pribor.Keys[0].Name);
                    File.WriteAllBytes(Path.Combine(dir, "empty.vec"), new byte[0]); // a file that is no configuration
                    // An empty file brings the failure message, and the screen keeps b's content.
                    Load(app, Path.Combine(dir, "empty.vec"), "Конфигурация не загружена. Попробуйте выбрать другой файл.");
                    Assert.Equal(Expected(0x44), Shown(app));
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void FileFromAPanelWithAnotherBlockTableIsReadAtItsOwnAddresses()
        {
            string dir = TempDir();
            try
            {
                using (var app = new ProgramUnderTest())
                {
                    app.Ui(() => PutDevicesAndKeys(StaticData.Pribor, 0x55));
                    Save(app, dir, "here");
                    // the same configuration as another panel keeps it: its devices block lies elsewhere
                    byte[] all = File.ReadAllBytes(Path.Combine(dir, "here.vec"));
                    // entry is the file offset of the Pim table entry's address, since the table
                    // starts at byte 1. from is the block's place in the file, and to is the new
                    // address.
                    int entry = 1 + 4 * (int)EnTypeBlock.Pim, from = 73 + BitConverter.ToUInt16(all, entry), to = 0x1C80;
                    // The 576 bytes of the Pim block move to the new address, and their old place
                    // is filled with 0xFF.
                    Array.Copy(all, from, all, 73 + to, 576);
                    for (int i = 0; i < 576; i++) all[from + i] = 0xFF;
                    // The new address is stored low byte first, as the table holds it.
                    all[entry] = (byte)to;
                    all[entry + 1] = (byte)(to >> 8);
                    File.WriteAllBytes(Path.Combine(dir, "other.vec"), all);
                    app.Ui(() => Forget(StaticData.Pribor));

                    Load(app, Path.Combine(dir, "other.vec"));

                    // The old place now holds 0xFF, so the devices come back only if the load
                    // follows the file's own table.
                    Assert.True(ProgramUnderTest.Until(() => Shown(app) == Expected(0x55)), Shown(app));
                    // Loading takes the file's addresses, but the block list still has 18 entries.
                    Assert.Equal(18, StaticData.Pribor.ListBlocksSetting.Count);
                }
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
