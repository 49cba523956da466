/*
 * Drives the running program's settings screen and checks the radio devices and keys it keeps in
 * StaticData.Pribor. Every control lookup and data read goes through app.Ui, so it runs on the
 * program's UI thread, and every wait polls through ProgramUnderTest.Until. The enrol helpers
 * choose a zone, press add, wait on the counts of new items the panel has presented, then press OK
 * and wait until no new item is left. WriteAndReadBack waits for a fresh settings screen after
 * both Write and Read, so later checks see what the panel sent back. Each test owns its own
 * ProgramUnderTest inside a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using PelreNor.UserControls.DeviceList;
using PelreNor.UserControls.KeyList;
using PelreNor.UserControls.PanelZone;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>
    /// The settings screen's radio devices and keys: zones as a filter, enrolment through the
    /// panel's add mode, edits and deletes, each kept by OK, dropped by Cancel and written by
    /// Write (read back from the panel through the program).
    /// </summary>
    public class DeviceKeyJobTests
    {
        /// <summary>
        /// Both blocks hold buttons with the same names (btAddDevice, btOk, btCancel and so on), so
        /// each button lookup starts from one of these blocks.
        /// </summary>
        const string Devices = "contentBlockDevice", Keys = "contentBlockKey";

        /// <summary>Waits for a settings screen other than <paramref name="before"/> with its lists drawn.</summary>
        static UserControl Screen(ProgramUnderTest app, UserControl before = null)
        {
            // Assigned inside the polled lambda, so after the wait it holds the last screen that
            // was found.
            UserControl s = null;
            Assert.True(ProgramUnderTest.Until(() => app.Ui(() =>
            {
                // Write and Read replace the screen, so a caller passes the old one as before and
                // the wait skips it until the new instance shows.
                s = ProgramUnderTest.Find<UserControl>(app.Main, "usSettingsGeneral");
                // Both add buttons being visible is taken as the sign that the two lists are
                // drawn.
                return s != null && s != before && Button(s, Devices, "btAddDevice")?.Visible == true && Button(s, Keys, "btAddDevice")?.Visible == true;
            })), "the settings screen did not show");
            return s;
        }

        /// <summary>
        /// Returns null when the block is missing, so the caller's ?.Visible gives false instead of
        /// throwing while the screen is still building.
        /// </summary>
        static Button Button(Control s, string block, string name)
        {
            var b = ProgramUnderTest.Find<Control>(s, block);
            return b == null ? null : ProgramUnderTest.Find<Button>(b, name);
        }

        static void Press(ProgramUnderTest app, Control s, string block, string name)
        {
            app.Click(app.Ui(() => Button(s, block, name)));
        }

        static void Zone(ProgramUnderTest app, Control s, int number)
        {
            // The tile is picked by its NummLine, and First throws if no tile has that number.
            app.MouseClick(() => s.Controls.Find("UsPanelZone1", true)[0].Controls.OfType<UsPanelZoneItem>().First(z => z.CurrentZone.NummLine == number));
        }

        static UsItemDeviceList DeviceCard(ProgramUnderTest app, Control s, int zone)
        {
            // Deleted devices can still have cards, so only a card whose device is not deleted and
            // is in the given zone is taken.
            return app.Ui(() => s.Controls.Find("usDeviceList1", true)[0].Controls.OfType<UsItemDeviceList>().First(c => !c.CurrentDevice.IsDelete() && c.CurrentDevice.NumberZone() == zone));
        }

        static UsItemKeyList KeyCard(ProgramUnderTest app, Control s, int slot)
        {
            // Key cards are matched by slot number, and the tests use slots 0 and 1 for the first
            // two keys.
            return app.Ui(() => s.Controls.Find("usKeyList1", true)[0].Controls.OfType<UsItemKeyList>().First(c => c.CurrentKey.NumberKey == slot));
        }

        static List<RDevice> Enrolled(ProgramUnderTest app)
        {
            // Leaves out devices marked deleted, so a delete kept by OK lowers this count.
            return app.Ui(() => StaticData.Pribor.Devices.Where(d => !d.IsDelete()).ToList());
        }

        static List<Key> EnrolledKeys(ProgramUnderTest app)
        {
            return app.Ui(() => StaticData.Pribor.Keys.Where(k => !k.IsDelete()).ToList());
        }

        static void WaitNew(ProgramUnderTest app, int devices, int keys)
        {
            // Counts must match exactly. For example, after the second zone click in EnrolDevices
            // it waits for 2 new devices and 0 new keys.
            Assert.True(ProgramUnderTest.Until(() => app.Ui(() =>
                StaticData.Pribor.Devices.Count(d => d.isNew) == devices && StaticData.Pribor.Keys.Count(k => k.IsNew) == keys)),
                "the panel did not present what was expected");
        }

        /// <summary>Add in the given zones, one zone click per further device, then OK.</summary>
        static void EnrolDevices(ProgramUnderTest app, Control s, params int[] zones)
        {
            // The zone is chosen before add, so the first device presented goes to zones[0].
            Zone(app, s, zones[0]);
            Press(app, s, Devices, "btAddDevice");
            WaitNew(app, 1, 0);
            // Each further zone click while add mode is on brings one more device, so step i waits
            // for i + 1 new ones.
            for (int i = 1; i < zones.Length; i++)
            {
                Zone(app, s, zones[i]);
                WaitNew(app, i + 1, 0);
            }
            Press(app, s, Devices, "btOk");
            // Waiting for zero new items shows that OK has turned them into enrolled ones.
            WaitNew(app, 0, 0);
        }

        /// <summary>Key add with the given zone chosen, zone 2 added for a second key, then OK.</summary>
        static void EnrolTwoKeys(ProgramUnderTest app, Control s, int zone = 1)
        {
            Zone(app, s, zone);
            Press(app, s, Keys, "btAddDevice");
            WaitNew(app, 0, 1);
            // Clicking zone 2 adds it to the chosen zones, so the second key takes both. With zone
            // 1 the masks are "1" and "1,2".
            Zone(app, s, 2);
            WaitNew(app, 0, 2);
            Press(app, s, Keys, "btOk");
            WaitNew(app, 0, 0);
        }

        /// <summary>Write, its message, then Read: the screen then shows what the panel holds.</summary>
        static UserControl WriteAndReadBack(ProgramUnderTest app, UserControl s)
        {
            app.Click("btWrite");
            Assert.Equal("Конфигурация успешно загружена в прибор.", app.Answer(DialogResult.OK));
            // Waits for the screen shown after Write before pressing Read.
            s = Screen(app, s);
            app.Click("btRead");
            return Screen(app, s);
        }

        static string Mask(Key k)
        {
            // Lists zones 1 to 12 that the key is tied to, for example "1,2,3".
            return string.Join(",", Enumerable.Range(1, 12).Where(z => k.IsZoneToKey(z)));
        }

        [Fact]
        public void ZoneTileFiltersTheDeviceAndKeyListsAndShowAllShowsAll()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                EnrolDevices(app, s, 3, 4);
                EnrolTwoKeys(app, s, 3); // in zones 3 and 2, 3

                // Choosing zone 4 filters both lists, and the device block's title then ends with
                // that zone.
                Zone(app, s, 4);
                Assert.True(ProgramUnderTest.Until(() => app.Ui(() => ProgramUnderTest.Find<Label>(ProgramUnderTest.Find<Control>(s, Devices), "labName").Text.EndsWith("зоны №4"))));
                var zone3 = DeviceCard(app, s, 3);
                var zone4 = DeviceCard(app, s, 4);
                Assert.True(app.Ui(() => !zone3.Visible && zone4.Visible));
                // Neither key, in slot 0 or slot 1, is tied to zone 4, so both are hidden.
                Assert.False(app.Ui(() => KeyCard(app, s, 0).Visible || KeyCard(app, s, 1).Visible));

                var link = app.Ui(() => ProgramUnderTest.Find<LinkLabel>(ProgramUnderTest.Find<Control>(s, Devices), "llShowAllDevice"));
                Assert.Equal("Показать все", app.Ui(() => link.Text));
                app.MouseClick(link);
                // After the click, the link toggles its text and both device cards show again.
                Assert.True(ProgramUnderTest.Until(() => app.Ui(() => zone3.Visible && zone4.Visible && link.Text == "Показать в зоне")));
            }
        }

        [Fact]
        public void EnrolledDevicesAreKeptByOkDroppedByCancelAndWritten()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                EnrolDevices(app, s, 3, 4);
                Assert.Equal(new[] { 3, 4 }, Enrolled(app).Select(d => d.NumberZone()));
                // After OK the panel mode is back to General.
                Assert.Equal(Pribor.EnModePribor.General, app.Ui(() => StaticData.Pribor.ModePribor));

                Press(app, s, Devices, "btAddDevice");
                WaitNew(app, 1, 0);
                // Cancel drops the device presented in add mode, leaving the two enrolled before.
                Press(app, s, Devices, "btCancel");
                Assert.True(ProgramUnderTest.Until(() => Enrolled(app).Count == 2));

                WriteAndReadBack(app, s);
                // The zones survive the write to the panel and the read back.
                Assert.Equal(new[] { 3, 4 }, Enrolled(app).Select(d => d.NumberZone()));
            }
        }

        [Fact]
        public void DeviceZoneAndDescriptionChangedByOkNotByCancelAndWritten()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                EnrolDevices(app, s, 3);

                app.MouseClick(DeviceCard(app, s, 3));
                Press(app, s, Devices, "btMoveDevice");
                Zone(app, s, 7);
                // The card is still found under zone 3 here, so the device keeps zone 3 until OK.
                app.Ui(() => ProgramUnderTest.Find<TextBox>(DeviceCard(app, s, 3), "tbDescription").Text = "Кухня");
                Press(app, s, Devices, "btOk");
                Assert.True(ProgramUnderTest.Until(() => Enrolled(app).Single().NumberZone() == 7));
                Assert.Equal("Кухня", Enrolled(app).Single().Description);

                app.MouseClick(DeviceCard(app, s, 7));
                Press(app, s, Devices, "btMoveDevice");
                Zone(app, s, 9);
                Press(app, s, Devices, "btCancel");
                // A hidden Cancel button shows that the move mode has ended before the zone is
                // checked.
                Assert.True(ProgramUnderTest.Until(() => app.Ui(() => !Button(s, Devices, "btCancel").Visible)));
                Assert.Equal(7, Enrolled(app).Single().NumberZone());

                WriteAndReadBack(app, s);
                Assert.Equal(7, Enrolled(app).Single().NumberZone());
            }
        }

        [Fact]
        public void DeviceAndKeyDeletedByOkNotByCancelAndWritten()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                EnrolDevices(app, s, 3, 4);
                EnrolTwoKeys(app, s);

                foreach (var block in new[] { Devices, Keys })
                {
                    // Lambdas are used so the same steps serve both blocks and cards are looked up
                    // again after each change. The key card used is slot 0.
                    Func<Control> card = () => block == Devices ? (Control)DeviceCard(app, s, 3) : KeyCard(app, s, 0);
                    Func<int> count = () => block == Devices ? Enrolled(app).Count : EnrolledKeys(app).Count;
                    app.MouseClick(card());
                    Press(app, s, block, "btDelDevice");
                    Press(app, s, block, "btCancel");
                    Assert.True(ProgramUnderTest.Until(() => app.Ui(() => !Button(s, block, "btCancel").Visible)));
                    // Delete then Cancel leaves both items in place.
                    Assert.Equal(2, count());

                    app.MouseClick(card());
                    Press(app, s, block, "btDelDevice");
                    Press(app, s, block, "btOk");
                    // Delete then OK removes one item.
                    Assert.True(ProgramUnderTest.Until(() => count() == 1));
                }

                WriteAndReadBack(app, s);
                // The device left is the one in zone 4, and the key left is the one in slot 1.
                Assert.Equal(4, Enrolled(app).Single().NumberZone());
                Assert.Equal(1, EnrolledKeys(app).Single().NumberKey);
            }
        }

        [Fact]
        public void EnrolledKeysTakeTheChosenZonesAndAreWritten()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                EnrolTwoKeys(app, s);
                // Slot 0 took zone 1, and slot 1 took zones 1 and 2.
                Assert.Equal(new[] { "1", "1,2" }, EnrolledKeys(app).Select(Mask));

                WriteAndReadBack(app, s);
                Assert.Equal(new[] { "1", "1,2" }, EnrolledKeys(app).Select(Mask));
            }
        }

        [Fact]
        public void KeyZonesOwnerAndKindChangedByOkAndWritten()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                EnrolTwoKeys(app, s);

                app.MouseClick(KeyCard(app, s, 1));
                Press(app, s, Keys, "btMoveDevice");
                // In move mode, a zone click adds zone 3 to the selected key, so "1,2" becomes
                // "1,2,3".
                Zone(app, s, 3);
                app.Ui(() =>
                {
                    ProgramUnderTest.Find<TextBox>(KeyCard(app, s, 1), "tbDescription").Text = "Иванов";
                    // Index 1 of the kind list is expected to give Key.EnTypeKey.SecuryS.
                    ProgramUnderTest.Find<ComboBox>(KeyCard(app, s, 1), "cbTypeKey").SelectedIndex = 1;
                });
                Press(app, s, Keys, "btOk");
                Assert.True(ProgramUnderTest.Until(() => Mask(EnrolledKeys(app)[1]) == "1,2,3"));
                var key = EnrolledKeys(app)[1];
                Assert.Equal("Иванов", key.Description);
                Assert.Equal(Key.EnTypeKey.SecuryS, key.TypeKey);
                // the key worked on stays the one chosen
                Assert.Equal(new[] { 1 }, app.Ui(() => s.Controls.Find("usKeyList1", true)[0].Controls.OfType<UsItemKeyList>().Where(c => c.Select).Select(c => c.CurrentKey.NumberKey).ToArray()));

                WriteAndReadBack(app, s);
                key = EnrolledKeys(app)[1];
                Assert.Equal("1,2,3", Mask(key));
                Assert.Equal(Key.EnTypeKey.SecuryS, key.TypeKey);
            }
        }

        [Fact]
        public void KeyPresentedWithNoZoneIsRefused()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                Zone(app, s, 1);
                Press(app, s, Keys, "btAddDevice");
                WaitNew(app, 0, 1);
                Zone(app, s, 1); // zone 1 off: the panel is asked again with no zone
                Assert.Equal("Необходимо выбрать одну или более зон.", app.Answer(DialogResult.OK));
                // The refused request adds no key, and the first key keeps zone 1.
                Assert.Equal(new[] { "1" }, EnrolledKeys(app).Select(Mask));
            }
        }

        [Fact]
        public void DeviceAddedWithEverySlotTakenIsRefused()
        {
            using (var app = new ProgramUnderTest())
            {
                var s = Screen(app);
                // every slot taken, as a configuration read from a full panel or a file leaves it
                app.Ui(() =>
                {
                    // Each device slot is filled from a record. The check below shows that all of
                    // them then count as in zone 1 and not new.
                    foreach (var d in StaticData.Pribor.Devices)
                        d.FillObject(new byte[] { 8, 1, (byte)d.Number, 0x10, 0xB0, 0, 2, (byte)(d.Number + 1), 0 }, StaticData.Pribor);
                });
                Press(app, s, Devices, "btAddDevice");
                // The message comes up instead of add mode, and the 64 slots stay as they were.
                Assert.Equal("Достигнуто максимальное количество радиоустройств", app.Answer(DialogResult.OK));
                Assert.Equal(64, Enrolled(app).Count(d => d.NumberZone() == 1 && !d.isNew));
            }
        }
    }
}
