/*
 * Tests the Ixtario map controls, the IPDNS address box, the one-byte text coding and a unit's
 * refresh from a data row, mostly by drawing controls into bitmaps and reading single pixels. A
 * class fixture points the process-wide default web proxy at a local tile server, so map downloads
 * stay on this machine. xUnit builds a new test instance per test, so each test gets its own temp
 * folder, whose "map" subfolder is the map cache, and loses it on Dispose. TileOf and CachedTile
 * work out, apart from the library, which cache file a point lands in. That lets one test seed a
 * tile and another wait for a downloaded one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Ixtario.Controls;
using Ixtario.Monitoring;
using MapServer;
using Xunit;

namespace IxtarioControls.Tests
{
    /// <summary>
    /// The map controls' web requests go to the local map-server stand-in for the whole class.
    /// </summary>
    public class MapServerFixture : IDisposable
    {
        /// <summary>
        /// Built with an empty name-to-point dictionary; one server is shared by every test of the
        /// class through IClassFixture and disposed once after the last of them.
        /// </summary>
        public readonly TileServer Server = new TileServer(new Dictionary<string, PointF>());

        public MapServerFixture()
        {
            // Requests that use the default proxy now go to the tile server. This holds for the
            // whole process, not just this class.
            WebRequest.DefaultWebProxy = Server.Proxy;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// One fixture per class, one instance of this class per test: the server is shared, the cache
    /// folder and synchronization context are not.
    /// </summary>
    public class ControlsTests : IClassFixture<MapServerFixture>, IDisposable
    {
        /// <summary>
        /// X is longitude and Y latitude, the order TileOf and the map's PointF coordinates use.
        /// </summary>
        private static readonly PointF Moscow = new PointF(37.6208f, 55.7539f);
        /// <summary>
        /// A GUID in "N" form (32 hex digits, no dashes) gives each test a cache folder no other
        /// run shares.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ixtario-test-" + Guid.NewGuid().ToString("N"));

        public ControlsTests()
        {
            // Replies of the map's WebClients are handled on this thread, by DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // CreateDirectory also makes the missing parent, so dir and dir\map both exist before
            // any test runs.
            Directory.CreateDirectory(Path.Combine(dir, "map"));
        }

        public void Dispose()
        {
            // The recursive delete also removes tiles the map wrote into the cache.
            Directory.Delete(dir, true);
        }

        // Slippy-map tile of a point, computed here independently of the library.
        private static Point TileOf(PointF p, int z)
        {
            // n = 2^z tiles per axis; x grows linearly with longitude, y with ln(tan φ + sec φ).
            // For Moscow at z = 12, n = 4096, x = 217.6208 / 360 × 4096 ≈ 2476.04 → 2476, y = (1 −
            // 1.17740 / π) / 2 × 4096 ≈ 1280.45 → 1280.
            double n = Math.Pow(2, z), lat = p.Y * Math.PI / 180;
            return new Point((int)((p.X + 180) / 360 * n),
                (int)((1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * n));
        }

        // Cache file of a GoogleMap tile, as the library names it (with '\' separators).
        private string CachedTile(int z, Point t)
        {
            // At zoom 10 or less both folder indices stay 0. Above it, d spreads the 2^z tiles
            // over 2^level − 1 folders. For z = 12 and tile (2476, 1280): level 2, d = 4095 / 3 =
            // 1365, x = 1, y = 0, giving z12\1\x2476\0\y1280.png.
            int level = z - 10, x = 0, y = 0;
            if (level > 0)
            {
                double d = (Math.Pow(2, z) - 1) / (Math.Pow(2, level) - 1);
                x = (int)(t.X / d);
                y = (int)(t.Y / d);
            }
            // Only the root goes through Path.Combine; the rest is joined as text, so the
            // separators match the cache path character for character.
            return Path.Combine(dir, "map") + "\\Cache\\GoogleMap\\z" + z + "\\" + x + "\\x" + t.X + "\\" + y + "\\y" + t.Y + ".png";
        }

        private static T OnMap<T>(T map) where T : Maps
        {
            // A 600×400 control has its centre at pixel (300, 200), which the pixel checks take as
            // the point passed to SetCentr.
            map.Size = new Size(600, 400);
            return map;
        }

        private static Bitmap Paint(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            // DrawToBitmap paints the control without it being shown in a window.
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        [Fact]
        public void PointAndZoomPaintTheirCachedTile()
        {
            // A plain red 256×256 tile is saved where the map looks for Moscow's zoom-12 tile. A
            // red centre pixel then shows the tile came from disk and was placed under the centre.
            Point t = TileOf(Moscow, 12);
            using (Bitmap red = new Bitmap(256, 256))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                red.Save(CachedTile(12, t));
            }
            using (Maps map = OnMap(new Maps()))
            {
                map.PathCache = Path.Combine(dir, "map");
                map.MapType = TypeMap.GoogleMap;
                map.SetCentr(Moscow, 12);
                using (Bitmap shot = Paint(map))
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(300, 200).ToArgb());
            }
        }

        [Fact]
        public void DistanceAndGeographicCoordinates()
        {
            // Only calc2PointDistance and GetGeographicCoordinats are used here, so no cache path
            // or map type is set.
            Maps map = OnMap(new Maps());
            // One degree along a meridian at 55.5 N is about 111.3 km, one degree of the equator 111.3 km.
            Assert.InRange(map.calc2PointDistance(new LatLong(55, 37), new LatLong(56, 37)), 110800, 111800);
            // The range allows ±500 m around 111.3 km.
            Assert.InRange(map.calc2PointDistance(new LatLong(0, 10), new LatLong(0, 11)), 110800, 111800);

            map.SetCentr(Moscow, 15);
            LatLong c = map.GetGeographicCoordinats(new Point(300, 200), 15);
            Assert.Equal(Moscow.Y, c.Latitude, 4);
            Assert.Equal(Moscow.X, c.Longitude, 4);
            // 256 px right of the centre is one tile width. At zoom 15 that is 360 / 32768 ≈
            // 0.010986° of longitude, checked to 6 decimal places.
            LatLong east = map.GetGeographicCoordinats(new Point(556, 200), 15);
            Assert.Equal(360.0 / Math.Pow(2, 15), east.Longitude - c.Longitude, 6);
        }

        private static GuardUnit Unit(int id, PointF where)
        {
            // Both constructor arguments get the same id. The statuses are set to existing,
            // active, connected and normal, so each test changes only the status it looks at.
            GuardUnit gu = new GuardUnit(id, id);
            gu.StExist = enumStatusExist.Yes;
            gu.StAction = enumStatusAction.Activ;
            gu.StConnect = enumStatusConnect.Normal;
            gu.StDevice = enumStatusDevice.Normal;
            gu.GeographCoordinat = where;
            return gu;
        }

        [Fact]
        public void AlarmReachesColourAndShowFilter()
        {
            using (MapsUC map = OnMap(new MapsUC()))
            {
                map.PathCache = Path.Combine(dir, "map");
                map.MapType = TypeMap.GoogleMap;
                map.SetCentr(Moscow, 15);
                GuardUnit alarm = Unit(1, Moscow);
                // 0.004° east at zoom 15 is 0.004 × 32768 × 256 / 360 ≈ 93.2 px, so normalAt is
                // (393, 200).
                GuardUnit normal = Unit(2, new PointF(Moscow.X + 0.004f, Moscow.Y));
                map.ListGU.Add(alarm);
                map.ListGU.Add(normal);
                Point normalAt = new Point(300 + (int)(0.004 * Math.Pow(2, 15) * 256 / 360), 200);

                // Under the Alarm filter the alarmed unit at the centre is drawn in Tomato and the
                // normal unit is not drawn in LimeGreen. Under All, the normal unit shows in
                // LimeGreen.
                alarm.StExpression = enumStatusExpression.Alarm;
                map.FiltrShow = new ValueFiltr { IDServer = -1, filtr = enumFiltrGU.Alarm };
                using (Bitmap shot = Paint(map))
                {
                    Assert.Equal(Color.Tomato.ToArgb(), shot.GetPixel(300, 200).ToArgb());
                    Assert.NotEqual(Color.LimeGreen.ToArgb(), shot.GetPixel(normalAt.X, normalAt.Y).ToArgb());
                }
                map.FiltrShow = new ValueFiltr { IDServer = -1, filtr = enumFiltrGU.All };
                using (Bitmap shot = Paint(map))
                    Assert.Equal(Color.LimeGreen.ToArgb(), shot.GetPixel(normalAt.X, normalAt.Y).ToArgb());
            }
        }

        // Gives the map the keys and mouse presses of a user.
        private class UserMap : MapsUC
        {
            /// <summary>
            /// OnKeyDown, OnMouseDown and OnMouseUp are protected, so a subclass calls them
            /// directly, as a user's key and left click would, with no window.
            /// </summary>
            public void Key(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
            public void Down(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            public void Up(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        private class DragList : ListView
        {
            /// <summary>
            /// OnItemDrag is protected too; calling it raises the list's ItemDrag event for the
            /// item, as a mouse drag would.
            /// </summary>
            public void Drag(ListViewItem item) { OnItemDrag(new ItemDragEventArgs(MouseButtons.Left, item)); }
        }

        [Fact]
        public void EditModeDeleteLeavesNothingToPickUp()
        {
            using (UserMap map = OnMap(new UserMap()))
            using (DragList list = new DragList())
            {
                map.PathCache = Path.Combine(dir, "map");
                map.MapType = TypeMap.GoogleMap;
                map.SetCentr(Moscow, 15);
                GuardUnit gu = Unit(1, Moscow);
                map.ListGU.Add(gu);
                map.ListViewGU = list;
                map.EditMode = true;
                Paint(map).Dispose();
                map.SelectedGU = gu;
                map.Key(Keys.Delete);
                // In edit mode Delete takes the selected unit off the map, which leaves its
                // coordinate empty; a click where it stood then selects nothing.
                Assert.True(gu.GeographCoordinat.IsEmpty);
                map.Down(300, 200);
                Assert.Null(map.SelectedGU);
                // Dropped back from the list, it is drawn once, so Delete again leaves no copy.
                list.Drag(gu.LVItem);
                map.Up(300, 200);
                Paint(map).Dispose();
                map.Key(Keys.Delete);
                map.Down(300, 200);
                Assert.Null(map.SelectedGU);
            }
        }

        [Fact]
        public void UnitListFollowsItsFilterWhenAUnitGoesIntoAlarm()
        {
            // No size is set: this test only reads the ListView that the map fills.
            using (MapsUC map = new MapsUC())
            using (ListView list = new ListView())
            {
                GuardUnit goes = Unit(1, Moscow), stays = Unit(2, Moscow);
                map.ListGU.Add(goes);
                map.ListGU.Add(stays);
                map.ListViewGU = list;
                // Units are read back from each item's Tag and sorted by NumObj, so the order of
                // the list items does not matter.
                Func<GuardUnit[]> listed = () => list.Items.Cast<ListViewItem>().Select(i => (GuardUnit)i.Tag).OrderBy(g => g.NumObj).ToArray();

                // The ObjectFilter overload with only alarm set lists nothing here, because both
                // units are normal.
                map.ListGUToListView(new ObjectFilter(alarm: true));
                Assert.Empty(listed());
                // Under All, status changes keep both units listed.
                map.ListGUToListView(enumFiltrGU.All);
                Assert.Equal(new[] { goes, stays }, listed());
                goes.StExpression = enumStatusExpression.Alarm;
                stays.StAction = enumStatusAction.Activ;
                Assert.Equal(new[] { goes, stays }, listed());

                goes.StExpression = enumStatusExpression.Normal;
                map.ListGUToListView(enumFiltrGU.Alarm);
                Assert.Empty(listed());
                // Under the Alarm filter the list takes in the unit that turns to Alarm without
                // another ListGUToListView call. Setting stays to the Activ it already has adds
                // nothing.
                goes.StExpression = enumStatusExpression.Alarm;
                stays.StAction = enumStatusAction.Activ;
                Assert.Equal(new[] { goes }, listed());
                // New colours refill the list under the enum filter it holds.
                map.ColorsGU = map.ColorsGU;
                Assert.Equal(new[] { goes }, listed());
            }
        }

        [Fact]
        public void IpdnsAcceptsAddressAndHostAndRefusesBadAddress()
        {
            using (IPDNS box = new IPDNS())
            {
                box.Text = "192.168.1.10";
                Assert.True(box.Valid);
                Assert.Equal("192.168.1.10", box.Text);
                // Unicast only: a first octet above 223 is refused.
                box.Text = "230.1.1.10";
                Assert.False(box.Valid);
                // Home on it leaves the caret at the start and the address as shown.
                MaskedTextBox field = box.Controls.OfType<MaskedTextBox>().Single();
                // Control's On* methods are protected, so they are found by reflection and invoked
                // on the inner MaskedTextBox.
                Action<string, EventArgs> raise = (on, a) => typeof(Control).GetMethod(on,
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(field, new object[] { a });
                raise("OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Home));
                raise("OnKeyUp", new KeyEventArgs(Keys.Home));
                Assert.Equal("230.1.1.10", box.Text);
                // Each leaves the field empty, which is no address.
                foreach (string bad in new[] { "", "abc", "300.1.1.1" })
                {
                    // A valid address goes in first, so each bad value has to replace a filled box
                    // rather than find it already empty.
                    box.Text = "192.168.1.10";
                    box.Text = bad;
                    Assert.False(box.Valid, bad);
                }
                box.SetView(enumViewIpDns.DNS);
                box.Text = "server-01.local";
                Assert.True(box.Valid);
                Assert.Equal("server-01.local", box.Text);
                box.Text = "300.1.1.1";
                box.SetView(enumViewIpDns.IP);
                Assert.False(box.Valid);
            }
        }

        [Fact]
        public void RussianTextWithSymbolsSurvivesTheOneByteCoding()
        {
            string text = "Зона «Склад» ±5°";
            // The text mixes Cyrillic letters, guillemets, a plus-minus and a degree sign; each
            // must come back unchanged after the round trip.
            Assert.Equal(text, Ixtario.GL.AsciiArrayToString(Ixtario.GL.ToAsciiArray(text)));
        }

        [Fact]
        public void UnitRefreshedFromDataRow()
        {
            using (MapsUC map = new MapsUC())
            {
                // Starting from PointF.Empty makes the row's Longitude and Latitude the only
                // source of the coordinate checked below.
                GuardUnit gu = Unit(5, PointF.Empty);
                map.ListGU.Add(gu);
                List<enumMoveOnAlarm> changes = new List<enumMoveOnAlarm>();
                gu.StatusChange += (s, a) => changes.Add(a);

                DataTable t = new DataTable();
                t.Columns.Add("State");
                t.Columns.Add("Name");
                t.Columns.Add("Longitude", typeof(double));
                t.Columns.Add("Latitude", typeof(double));
                // The State text is parsed by the unit into its statuses; the asserts below fix
                // what this value yields.
                t.Rows.Add("2120230", "Bank", 37.62, 55.75);
                gu.Refresh(t.Rows[0]);

                // Index 5 is the unit's id, not a position, since the list holds one unit; the
                // refresh is checked through the map's own list.
                GuardUnit inMap = map.ListGU[5];
                Assert.Equal(enumStatusExpression.Alarm, inMap.StExpression);
                Assert.Equal(enumStatusConnect.Disconnect, inMap.StConnect);
                Assert.Equal(enumStatusProcessing.NewAlarm, inMap.StProcessing);
                Assert.Equal("Bank", inMap.Text);
                Assert.Equal(37.62f, inMap.GeographCoordinat.X, 4);
                // The first refresh raises StatusChange once; the same row again raises nothing,
                // as the statuses do not change.
                Assert.Single(changes);
                gu.Refresh(t.Rows[0]);
                Assert.Single(changes);
            }
        }

        [Fact]
        public void TilesComeThroughTheStandInIntoTheCache()
        {
            using (Form form = new Form())
            using (Maps map = OnMap(new Maps()))
            {
                // Unlike the other tests, the map sits on a shown form, so it paints and asks for
                // its tiles by itself.
                form.ClientSize = map.Size;
                form.Controls.Add(map);
                form.Show();
                map.PathCache = Path.Combine(dir, "map");
                map.MapType = TypeMap.GoogleMap;
                map.SetCentr(Moscow, 12);

                string file = CachedTile(12, TileOf(Moscow, 12));
                Stopwatch sw = Stopwatch.StartNew();
                // The loop polls for up to 60 s. DoEvents runs the WebClient replies that were
                // posted to this thread's WindowsFormsSynchronizationContext, and those replies
                // write the tile file.
                while (!File.Exists(file) && sw.Elapsed < TimeSpan.FromSeconds(60))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(File.Exists(file), file);
                // GDI+ keeps the file locked while the Bitmap lives, so it is disposed before
                // Dispose deletes the folder.
                using (Bitmap tile = new Bitmap(file))
                    Assert.Equal(new Size(256, 256), tile.Size);
                form.Close();
            }
        }
    }
}
