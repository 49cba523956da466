using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ixtario.Controls;
using Ixtario.Monitoring;
using MapServer;

namespace IxtarioControlsExample
{
    /// <summary>
    /// A map of guard units (one in alarm, one disconnected, one mobile with its track), a panel
    /// mirroring them, an IP/DNS box and a multi-line tooltip. Tiles and address search come from
    /// the local map-server stand-in.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Dictionary<string, PointF> places = new Dictionary<string, PointF>();
            places.Add("Москва, Красная площадь", new PointF(37.6208f, 55.7539f));
            places.Add("Москва, Парк Горького", new PointF(37.6014f, 55.7312f));
            places.Add("Москва, Останкинская башня", new PointF(37.6117f, 55.8197f));

            using (TileServer server = new TileServer(places))
            {
                // Every WebClient of the controls goes to the stand-in; their addresses stay as they are.
                WebRequest.DefaultWebProxy = server.Proxy;

                // Under Mono on Linux the cache files are named "map\Cache\..." inside the folder
                // above the cache folder, so both live in a folder of their own.
                string cache = Path.Combine(Path.Combine(Path.GetTempPath(), "IxtarioControlsExample"), "map");
                Directory.CreateDirectory(cache);

                Application.EnableVisualStyles();
                Application.Run(new MainForm(cache));
            }
        }
    }

    class MainForm : Form
    {
        private MapsUC map = new MapsUC();
        private PanelPict panel = new PanelPict();
        private IPDNS ipdns = new IPDNS();
        private MultiLineToolTip tip = new MultiLineToolTip();
        private Label status = new Label();
        private string cache;

        public MainForm(string cache)
        {
            this.cache = cache;
            Text = "IxtarioControls";
            ClientSize = new Size(1000, 680);

            Panel side = new Panel();
            side.Dock = DockStyle.Right;
            side.Width = 260;

            panel.SetBounds(5, 5, 250, 220);
            panel.IDCentralMonitoring = 1;
            panel.TextShow = true;
            panel.FiltrBlink = enumFiltrGU.Warning | enumFiltrGU.Device | enumFiltrGU.Connect;

            Label ipLabel = new Label();
            ipLabel.Text = "Адрес сервера:";
            ipLabel.SetBounds(5, 235, 250, 18);
            ipdns.SetBounds(5, 255, 200, 24);
            ipdns.Text = "127.0.0.1";

            Button search = new Button();
            search.Text = "Поиск: Москва";
            search.SetBounds(5, 290, 150, 26);
            search.Click += delegate { map.ShowSearchDialog("Красная площадь", "Москва"); };

            status.SetBounds(5, 325, 250, 120);

            side.Controls.Add(panel);
            side.Controls.Add(ipLabel);
            side.Controls.Add(ipdns);
            side.Controls.Add(search);
            side.Controls.Add(status);

            map.Dock = DockStyle.Fill;
            Controls.Add(map);
            Controls.Add(side);

            tip.SetToolTip(ipdns, "IPv4 адрес или имя узла;\nкнопка справа переключает вид", "IPDNS");
            tip.SetToolTip(search, "Ищет адрес через геокодер\nи переносит карту к найденному месту", "Поиск");

            map.ObtainCoordinates += (s, p) => map.SetCentr(p, map.Zoom);
            // The text changes before its validity is checked, so the label follows both.
            ipdns.IPDNSChanged += delegate { ShowStatus(); };
            ipdns.ChangedValid += delegate { ShowStatus(); };
            map.ChangeZoom += delegate { ShowStatus(); };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The cache folder first (without a saved view it selects YandexMap), then the map type.
            map.PathCache = cache;
            map.MapType = TypeMap.GoogleMap;
            map.FiltrBlink = enumFiltrGU.Alarm | enumFiltrGU.Malfunction | enumFiltrGU.Disconnect;
            map.SetCentr(new PointF(37.615f, 55.752f), 14);
            panel.Map = map;

            map.ListGU.Add(Unit(1, 101, "Склад", 37.600f, 55.758f, enumStatusExpression.None, enumStatusConnect.Normal));
            GuardUnit alarm = Unit(2, 102, "Банк", 37.625f, 55.760f, enumStatusExpression.Alarm, enumStatusConnect.Normal);
            alarm.StProcessing = enumStatusProcessing.NewAlarm;
            map.ListGU.Add(alarm);
            map.ListGU.Add(Unit(3, 103, "Офис", 37.640f, 55.745f, enumStatusExpression.None, enumStatusConnect.Disconnect));

            // A mobile group: each new position keeps the previous one in its track.
            GuardUnit car = new GuardUnit(4, 104, "");
            car.StExist = enumStatusExist.Yes;
            car.StAction = enumStatusAction.Activ;
            car.StConnect = enumStatusConnect.Normal;
            car.StDevice = enumStatusDevice.Normal;
            car.Text = "ГБР-4";
            car.IDCentralMonitoring = 1;
            car.GeographCoordinat = new PointF(37.585f, 55.740f);
            car.GeographCoordinat = new PointF(37.595f, 55.746f);
            car.GeographCoordinat = new PointF(37.605f, 55.744f);
            car.GeographCoordinat = new PointF(37.612f, 55.750f);
            map.ListGU.Add(car);
            map.UnitShowTrack = car;
            ShowStatus();
        }

        private static GuardUnit Unit(int id, int num, string name, float lon, float lat,
            enumStatusExpression expression, enumStatusConnect connect)
        {
            GuardUnit gu = new GuardUnit(id, num);
            gu.StExist = enumStatusExist.Yes;
            gu.StAction = enumStatusAction.Activ;
            gu.StDevice = enumStatusDevice.Normal;
            gu.StConnect = connect;
            gu.StExpression = expression;
            gu.Text = name;
            gu.IDCentralMonitoring = 1;
            gu.GeographCoordinat = new PointF(lon, lat);
            return gu;
        }

        private void ShowStatus()
        {
            status.Text = "Объектов: " + map.ListGU.Count + ", зум " + map.Zoom + Environment.NewLine +
                "IPDNS: " + ipdns.Text + (ipdns.Valid ? " (верно)" : " (неверно)");
        }
    }
}
