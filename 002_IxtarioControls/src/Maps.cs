/*
 * Implements a Windows Forms map control that shows a grid of 256-pixel tiles from one of several
 * web tile services, lets the user pan, zoom and measure distances with the mouse, and saves its
 * view to an INI file. PathCache must be set first: until it names an existing directory,
 * LoadVisibleBits and OnPaint return at once. The view is topLeftCorner, a pixel offset in the
 * world bitmap of the current zoom. Every pan or zoom moves it and calls LoadVisibleBits, which
 * requests tiles not yet cached and invalidates. Base tiles go to a disk cache, traffic tiles to
 * memory, and OnPaint draws from both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;




namespace Ixtario.Controls
{
    public partial class Maps: UserControl
    {
        #region members
        /// <summary>
        /// Pixel size of one tile. Every MapType case resets it to 256×256. GetVisibleBits, tile
        /// placement in DrawLayerFromCache and DrawTraffic, and the failure placeholder all divide
        /// or multiply by it.
        /// </summary>
        private Size TileSize = new Size(256, 256);
        /// <summary>
        /// Limit on the number of URLs held in sendUrl. Above it, LoadUrlFromInternet refuses new
        /// requests, LoadVisibleBits trims the table down to 50 entries and tmrRefresh_Tick clears
        /// it.
        /// </summary>
        private const int maxCacheLength = 200;

        /// <summary>
        /// Tile cache directory, always ending in "Cache" once PathCache has accepted a directory.
        /// An empty value makes LoadVisibleBits and OnPaint do nothing. The fallback .txt dump path
        /// is built by replacing "Cache" in it.
        /// </summary>
        protected string pathCache;
        /// <summary>
        /// INI file path next to the cache. It stays null when PathCache was never given an
        /// existing directory, and then OnHandleDestroyed writes nothing.
        /// </summary>
        private string fileINI;

        /// <summary>
        /// URLs requested and not yet completed successfully. The int value is always 0; only the
        /// keys matter. It keeps the same URL from being requested twice while its download is
        /// under way.
        /// </summary>
        private Dictionary<string, int> sendUrl = new Dictionary<string, int>();
        /// <summary>
        /// Decoded traffic tiles keyed by MapPoint.ToString(). That key holds X, Y, zoom and layer
        /// but not the URL's time stamp, so a tile stays cached across time windows until
        /// RefreshTraffic or the traffic timer clears this dictionary.
        /// </summary>
        private Dictionary<string, Image> trafficByURL = new Dictionary<string, Image>();
        /// <summary>
        /// Downloads started and not yet completed. When it falls back to 0, the completion handler
        /// clears sendUrl and DrawMap restores the default cursor.
        /// </summary>
        private int countRequests = 0;

        /// <summary>
        /// Pixel position, in the world bitmap of the current zoom, that appears at the control's
        /// top-left. At zoom z the world is LevelSize[z] = 256·2^z pixels wide, and tile (x, y) is
        /// drawn at x·256 − X. For Yandex map types Y is in the ellipsoidal Yandex pixel space; for
        /// the others it is in the spherical one.
        /// </summary>
        protected Point topLeftCorner;
        /// <summary>
        /// Corner saved on a left press. OnMouseClick compares it with the current corner to tell a
        /// plain click from a drag.
        /// </summary>
        protected Point oldTopLeftCorner;
        /// <summary>
        /// Last mouse position. It serves for dragging and as the fixed corner of the right-button
        /// zoom frame.
        /// </summary>
        protected Point oldMousePosition;
        /// <summary>
        /// Screen rectangle dragged with the right button. DrawMap draws it while drawRectFrame is
        /// set, and OnMouseUp uses it to pick the new zoom and centre.
        /// </summary>
        private Rectangle rectFrame = new Rectangle();
        private bool drawRectFrame = false;

        private TypeMap mapType;
        private List<MapLayer> mapLayers;
        /// <summary>
        /// Lazy sequence from GetVisibleBits. It is evaluated on each enumeration, so ClientSize
        /// and TileSize are read when it is enumerated, not when it is assigned.
        /// </summary>
        private IEnumerable<Point> VisibleBits;

        protected int zoom;
        /// <summary>
        /// Zoom bounds set by the MapType setter, 3 and 17 for every handled type. IncreaseZoom,
        /// DecreaseZoom, the mouse wheel and double click check them before changing zoom.
        /// </summary>
        protected int maxzoom;
        protected int minzoom;
        /// <summary>
        /// Points clicked in measure mode, in order. OnPaint draws a polyline through them with
        /// cumulative distance labels, and Escape removes the last one.
        /// </summary>
        private List<LatLong> measurePoints;
        /// <summary>
        /// Width in pixels of the whole world at zoom levels 0 to 19, filled in the constructor.
        /// The Google* conversion methods index it, so a Level outside 0..19 throws.
        /// </summary>
        private double[] LevelSize = new double[20];
        protected LatLong currentMousePoint;
        private Timer tmrRefresh;
        private Timer tmrRefreshTraffic;
        /// <summary>
        /// Counts traffic timer ticks and goes back to 0 on the fifth.
        /// </summary>
        private int fiveMinits = 0;
        private bool measureDistance = false;
        private bool allLabel = false;
        private bool gibrid = false;
        private bool traffic = false;
        private bool showObtane = false;
        
        /// <summary>
        /// Version query parts in the form "v=...". The MapType setter hands them to MapLayer when
        /// it creates a layer, so a later change takes effect only on the next map type switch.
        /// </summary>
        private string verYandexMap;
        private string verYandexSat;
        private string verGoogleSat;

        /// <summary>
        /// Search form currently open, if any. Each ShowSearchDialog call closes the previous one
        /// before creating a new one.
        /// </summary>
        private WebRequestAdress fSearch = null;
        private DelegatOfObtainCoordinates obtainCoordinates;
        private DelegatOfChangeZoom changeZoom;

        protected MultiLineToolTip toolTip1;

        /// <summary>
        /// Pool of 49 User-Agent strings. LoadUrlFromInternet sets one of them, chosen at random,
        /// on each request.
        /// </summary>
        private string[] strUserAgent = new string[49];
        /// <summary>
        /// Set by SetMapVersion. Once true, PathCache no longer overwrites the three version fields
        /// with defaults or INI values.
        /// </summary>
        private bool MapVersionHasBeenSet = false;



        #endregion members

        #region Constructors
        
        /// <summary>
        /// Контроль представления географической карты,
        /// </summary>
        public Maps()
        {
            InitializeComponent();
            
            // With these four styles every repaint goes through OnPaint into a double buffer, and
            // the whole control is repainted on resize. This avoids flicker while tiles are drawn
            // one by one.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // An empty cache path keeps LoadVisibleBits and OnPaint idle until PathCache is set.
            // The LoadVisibleBits call inside the MapType assignment below therefore requests
            // nothing yet.
            pathCache = "";

            // Fills LevelSize with 256·2^i: index 0 is 256, index 5 is 8192 and index 19 is
            // 134217728.
            double level = 256;
            for (int i = 0; i < 20; i++)
            {
                LevelSize[i] = level;
                level *= 2;
            }

            // The array is filled in full here. Its length, 49, is the range LoadUrlFromInternet
            // draws its random index from.
            strUserAgent[0] = "Mozilla/5.0 (Linux; U; Android 1.6; en-us; eeepc Build/Donut) AppleWebKit/528.5+ (KHTML, like Gecko) Version/3.1.2 Mobile Safari/525.20.1";
            strUserAgent[1] = "Mozilla/5.0 (Linux; U; Android 2.1-update1; ru-ru; GT-I9000 Build/ECLAIR) AppleWebKit/530.17 (KHTML, like Gecko) Version/4.0 Mobile Safari/530.17";
            strUserAgent[2] = "Mozilla/5.0 (Linux; U; Android 2.2; ru-ru; GT-I9000 Build/FROYO) AppleWebKit/533.1 (KHTML, like Gecko) Version/4.0 Mobile Safari/533.1";
            strUserAgent[3] = "Mozilla/5.0 (Linux; U; Android 3.1; en-us; GT-P7510 Build/HMJ37) AppleWebKit/534.13 (KHTML, like Gecko) Version/4.0 Safari/534.13";
            strUserAgent[4] = "amaya/9.53 libwww/5.4.0";
            strUserAgent[5] = "Mozilla/4.0 (compatible; MSIE 6.0; America Online Browser 1.1; rev1.5; Windows NT 5.1;)";
            strUserAgent[6] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; Avant Browser [avantbrowser.com]; iOpus-I-M; QXW03416; .NET CLR 1.1.4322)";
            strUserAgent[7] = "Mozilla/5.0 (Macintosh; U; PPC Max OS X Mach-O; en-US; rv:1.8.0.7) Gecko/200609211 Camino/1.0.3";
            strUserAgent[8] = "ELinks (0.4pre5; Linux 2.4.27 i686; 80x25)";
            strUserAgent[9] = "Mozilla/5.0 (X11; U; Linux i686; en-US; rv:1.8.0.7) Gecko/20060928 (Debian|Debian-1.8.0.7-1) Epiphany/2.14";
            strUserAgent[10] = "Mozilla/5.0 (X11; U; Linux i686; en-US; rv:1.8.0.7) Gecko/20061031 Firefox/1.5.0.7 Flock/0.7.7";
            strUserAgent[11] = "Mozilla/5.0 (Macintosh; U; Intel Mac OS X 10_6_7; en-US) AppleWebKit/534.16 (KHTML, like Gecko) Chrome/10.0.648.205 Safari/534.16";
            strUserAgent[12] = "Mozilla/5.0 (X11; U; Linux i686 (x86_64); en-US; rv:1.8.1.6) Gecko/20070817 IceWeasel/2.0.0.6-g2";
            strUserAgent[13] = "Mozilla/5.0 (X11; U; Linux i686 (x86_64); en-US; rv:1.8.1.11) Gecko/20071203 IceCat/2.0.0.11-g1";

            strUserAgent[14] = "Mozilla/5.0 (Macintosh; U; Intel Mac OS X 10_6_7; ru-ru) AppleWebKit/533.21.1 (KHTML, like Gecko) iCab/4.8 Safari/533.16";

            strUserAgent[15] = "Mozilla/5.0 (X11; U; Linux i686 (x86_64); en-US; rv:1.8.1.6) Gecko/2007072300 Iceweasel/2.0.0.6 (Debian-2.0.0.6-0etch1+lenny1)";
            
            strUserAgent[16] = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)";
            
            

            strUserAgent[17] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows CE; IEMobile m.n) where «m.n» is just a major.minor version number. Full specifics at the IE Mobile Team Blog";
            
            strUserAgent[18] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows CE; Motorola VIP12xx)";
            strUserAgent[19] = "Mozilla/5.0 (Windows; U; WinNT4.0; en-US; rv:1.8.0.5) Gecko/20060706 K-Meleon/1.0";
            strUserAgent[20] = "Mozilla/5.0 (compatible; Konqueror/4.3; Linux) KHTML/4.3.5 (like Gecko)";
            strUserAgent[21] = "Links (2.2; GNU/kFreeBSD 6.3-1-486 i686; 80x25)";
            strUserAgent[22] = "Lynx/2.8.6rel.4 libwww-FM/2.14 SSL-MM/1.4.1 OpenSSL/0.9.8g";
            strUserAgent[23] = "Mozilla/5.0 (Windows; U; Windows CE 4.21; rv:1.8b4) Gecko/20050720 Minimo/0.007";

            strUserAgent[24] = "Mozilla/5.0 (X11; U; Linux i686; cs-CZ; rv:1.7.12) Gecko/20050929";

            strUserAgent[25] = "Mozilla/5.0 (Windows; I; Windows NT 5.1; ru; rv:1.9.2.13) Gecko/20100101 Firefox/4.0";
            strUserAgent[26] = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7.5) Gecko/20060127 Netscape/8.1";
            strUserAgent[27] = "Mozilla/4.8 [en] (Windows NT 5.0; U)";
            strUserAgent[28] = "Mozilla/4.76 [en] (PalmOS; U; WebPro/3.0.1a; Palm-Arz1)";
            strUserAgent[29] = "Mozilla/4.7 (compatible; OffByOne; Windows 2000)";
            strUserAgent[30] = "Mozilla/5.0 (Macintosh; U; PPC Mac OS X; en-US) AppleWebKit/125.4 (KHTML, like Gecko, Safari) OmniWeb/v563.57";
            strUserAgent[31] = "OPWV-SDK/62 UP.Browser/6.2.2.1.208 (GUI) MMP/2.0";

            strUserAgent[32] = "Opera/9.80 (Windows NT 6.1; U; ru) Presto/2.8.131 Version/11.10";
            strUserAgent[33] = "Opera/9.80 (Macintosh; Intel Mac OS X 10.6.7; U; ru) Presto/2.8.131 Version/11.10";
            strUserAgent[34] = "Opera/9.80 (S60; SymbOS; Opera Mobi/499; U; ru) Presto/2.4.18 Version/10.00";
            strUserAgent[35] = "Opera/9.60 (J2ME/MIDP; Opera Mini/4.2.14912/812; U; ru) Presto/2.4.15";


            strUserAgent[36] = "Mozilla/5.0 (PLAYSTATION 3; 1.00)";
            strUserAgent[37] = "Mozilla/4.0 (PSP (PlayStation Portable); 2.00)";


            
            strUserAgent[38] = "Mozilla/5.0 (Macintosh; I; Intel Mac OS X 10_6_7; ru-ru) AppleWebKit/534.31+ (KHTML, like Gecko) Version/5.0.5 Safari/533.21.1";

            strUserAgent[39] = "Mozilla/5.0 (X11; U; Linux i686; en-US; rv:1.9.1.9) Gecko/20100318 Mandriva/2.0.4-69.1mib2010.0 SeaMonkey/2.0.4";
            strUserAgent[40] = "Mozilla/5.0 (X11; U; Linux i686; ru-RU; rv:1.9.0.4) Gecko/2008102920 Firefox/3.0.4 (Splashtop-v1.4.-1.-1)";
            strUserAgent[41] = "Mozilla/5.0 (Macintosh; U; PPC Mac OS X; de-de) AppleWebKit/418 (KHTML, like Gecko) Shiira/1.2.2 Safari/125";
            strUserAgent[42] = "Mozilla/5.0 (x11; u; linux i686; en;rv:1.2.3.4) gecko/";
            strUserAgent[43] = "w3m/0.5.1";
            strUserAgent[44] = "Mozilla/5.0 (SymbianOS/9.1; U; en-us) AppleWebKit/413 (KHTML, like Gecko) Safari/413";
            strUserAgent[45] = "Mozilla/5.0 (SymbianOS/9.2; U; Series60/3.1 NokiaN95_8GB/31.0.015; Profile/MIDP-2.0 Configuration/CLDC-1.1 ) AppleWebKit/413 (KHTML, like Gecko) Safari/413";
            strUserAgent[46] = "IBM-WebExplorer-DLL/v1.1h";
            strUserAgent[47] = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1)";
            strUserAgent[48] = "Opera/9.80 (Windows NT 6.1; U; ru) Presto/2.10.229 Version/11.60";

            

            // Layers are drawn bottom to top in list order. The list also serves as the lock
            // object whenever it is iterated.
            mapLayers = new List<MapLayer>();

            // LoadUrlFromInternet disables and re-enables this timer on every send, so it fires 30
            // seconds after the most recent request; see tmrRefresh_Tick.
            tmrRefresh = new Timer();
            tmrRefresh.Interval = 30000;
            tmrRefresh.Enabled = false;
            tmrRefresh.Tick += new EventHandler(tmrRefresh_Tick);

            tmrRefreshTraffic = new Timer();
            tmrRefreshTraffic.Interval = 15000;
            tmrRefreshTraffic.Enabled = false;
            tmrRefreshTraffic.Tick += new EventHandler(tmrRefreshTraffic_Tick);

            measurePoints = new List<LatLong>();

            // Start view at zoom 5: the corner is (17·256, 8·256) = (4352, 2048) in an
            // 8192-pixel-wide world.
            topLeftCorner = new Point(17 * TileSize.Width, 8 * TileSize.Height);

            // Уровень увеличения
            zoom = 5;

            MapType = TypeMap.GoogleMap;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Путь к кешу
        /// </summary>
        public string PathCache
        {
            get { return pathCache; }
            set
            {
                // Resets the view to the start position and zoom 5 before restoring any saved
                // values. ChangeZoom then fires only if the resulting zoom differs from the zoom
                // held before the call.
                int oldZoom = zoom;

                topLeftCorner = new Point(17 * TileSize.Width, 8 * TileSize.Height);
                // Уровень увеличения
                zoom = 5;

                // Defaults come first; the INI values below replace them only when the file
                // exists.
                if (!MapVersionHasBeenSet)
                {
                    verYandexMap = "v=2.20.0";
                    verYandexSat = "v=1.26.0";
                    verGoogleSat = "v=190";
                }

                // A directory that does not exist leaves pathCache and fileINI unchanged and only
                // switches to the Yandex map. For an existing one, "C:\Data" and "C:\Data\" both
                // give the cache "C:\Data\Cache" and the INI "C:\Data\GlgMap.ini".
                if (Directory.Exists(value))
                {
                    // "c:\\Docum...\\Cache"
                    pathCache = value.Substring(value.Length-1, 1) == "\\" ? value+"Cache" : value+"\\Cache";
                    // INI файл "c:\\Docum...\\GlgMap.ini"
                    fileINI = value.Substring(value.Length - 1, 1) == "\\" ? value + "GlgMap.ini" : value + "\\GlgMap.ini";

                    // Saved X and Y are in spherical pixel space, because OnHandleDestroyed
                    // converts a Yandex Y before writing. Assigning a Yandex MapType afterwards
                    // converts Y back, since the constructor left the type at GoogleMap. A saved
                    // value that is not a number throws from Convert.ToInt32.
                    if (File.Exists(fileINI))
                    {
                        IniFile ini = new IniFile(fileINI);

                        // Сохраненные координаты
                        topLeftCorner = new Point(Convert.ToInt32(ini.IniReadValue("General", "X")),
                            Convert.ToInt32(ini.IniReadValue("General", "Y")));
                        // Сохраненное значение зума
                        zoom = Convert.ToInt32(ini.IniReadValue("General", "Zoom"));

                        if (!MapVersionHasBeenSet)
                        {
                            // Versions are stored without the prefix, so 2.20.0 becomes
                            // "v=2.20.0". An empty entry falls back to the default.
                            verYandexMap = ini.IniReadValue("General", "verYandexMap") != "" ? "v=" + ini.IniReadValue("General", "verYandexMap") : "v=2.20.0";
                            verYandexSat = ini.IniReadValue("General", "verYandexSat") != "" ? "v=" + ini.IniReadValue("General", "verYandexSat") : "v=1.26.0";
                            verGoogleSat = ini.IniReadValue("General", "verGoogleSat") != "" ? "v=" + ini.IniReadValue("General", "verGoogleSat") : "v=171";
                        }
                        
                        // Сохраненный MapType
                        MapType = (TypeMap)Convert.ToInt32(ini.IniReadValue("General", "MapType"));
                    }
                    else
                        MapType = TypeMap.YandexMap;
                }
                else
                    MapType = TypeMap.YandexMap;
                
                // ChangeZoom is raised only after the view and the map type have both been
                // restored.
                if (changeZoom != null)
                    if (oldZoom != zoom)
                        changeZoom(this);

            }
        }

        /// <summary>
        /// Уровень увеличения
        /// </summary>
        public int Zoom
        {
            get { return zoom; }
            set
            {
                // Stores the value first, then raises ChangeZoom, and only afterwards moves
                // topLeftCorner so the screen centre stays on the same place. When the new value
                // lies outside minzoom..maxzoom, the corner is not moved and no tiles are loaded.
                int oldZoom = zoom;

                zoom = value;

                if (oldZoom != zoom)
                {
                    if (changeZoom != null)
                    changeZoom(this);

                    // cf is the scale factor between the two levels; a change of two levels gives
                    // 4.
                    int cf = Convert.ToInt32(Math.Pow(2, Math.Abs(oldZoom - zoom)));
                    if (oldZoom < zoom)
                    {
                        if (!(zoom > maxzoom))
                        {
                            // Zooming in by cf keeps the centre: the old centre X+W/2 becomes
                            // cf·X+cf·W/2, and subtracting W/2 gives cf·X+W/2·(cf−1). Example for
                            // one level with X=1000 and W=800: 2·1000+400=2400, whose centre 2800
                            // is 2·1400.
                            topLeftCorner = new Point(topLeftCorner.X * cf + this.ClientRectangle.Width / 2 * (cf - 1), topLeftCorner.Y * cf + this.ClientRectangle.Height / 2 * (cf - 1));
                            LoadVisibleBits();
                        }
                    }
                    else if (oldZoom > zoom)
                    {
                        if (!(zoom < minzoom))
                        {
                            // For a one-level change the divisor is (2·2/1)=4, so X becomes X/2 −
                            // W/4, the inverse of the zoom-in formula. Example: X=2400 and W=800
                            // give 1200−200=1000.
                            topLeftCorner = new Point(topLeftCorner.X / cf - this.ClientRectangle.Width / ((oldZoom - zoom + 1) * 2 / (oldZoom - zoom)), topLeftCorner.Y / cf - this.ClientRectangle.Height / ((oldZoom - zoom + 1) * 2 / (oldZoom - zoom)));
                            LoadVisibleBits();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Минимальный уровень увеличения
        /// </summary>
        public int MinZoom
        {
            get { return minzoom; }
        }

        /// <summary>
        /// Максимальный уровень увеличения
        /// </summary>
        public int MaxZoom
        {
            get { return maxzoom; }
        }
        /// <summary>
        /// Тип запрашиваемой карты
        /// </summary>
        public TypeMap MapType
        {
            get
            {
                return mapType;
            }
            set
            {
                // Assigning the current type does nothing, not even a reload.
                if (mapType == value)
                    return;

                TypeMap old = mapType;
                mapType = value;
                
                // All layers are replaced, including any hybrid or traffic layer, and gibrid is
                // reset. The zoom bounds and tile size are then set again by the chosen case.
                lock (mapLayers)
                {
                    mapLayers.Clear();

                    gibrid = false;
                    switch (mapType)
                    {
                        case TypeMap.YandexPeoplsMap:
                            mapLayers.Add(new MapLayer(TypeLayer.YandexPeoplsMap, "http://01.pvec.maps.yandex.net/?l=pmap&x=", "", ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);


                            // Yandex tiles use an ellipsoidal Mercator Y and the other services a
                            // spherical one. Coming from a non-Yandex type, the corner's Y is
                            // turned into a latitude with the spherical formula and back into
                            // pixels with the ellipsoidal one, so the same place stays at the top
                            // edge. X needs no change because both spaces share the longitude
                            // scale.
                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap || old == 0)
                            { }
                            else
                                topLeftCorner.Y = Convert.ToInt32(YandexLat2BmpPix(GoogleBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            break;

                        case TypeMap.MailSat:
                            // MailSat is not applied: the previous value is put back and the
                            // setter returns.
                            mapType = old;
                            return;
                        case TypeMap.YandexMap:
                            mapLayers.Add(new MapLayer(TypeLayer.YandexMap, "http://vec03.maps.yandex.net/tiles?l=map&v=2.17.1&x=", verYandexMap, ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap || old == 0)
                            { }
                            else
                                topLeftCorner.Y = Convert.ToInt32(YandexLat2BmpPix(GoogleBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                                
                            break;
                        case TypeMap.YandexSat:
                            mapLayers.Add(new MapLayer(TypeLayer.YandexSat, "http://sat03.maps.yandex.net/tiles?l=sat&v=1.22.0&x=", verYandexSat, ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap || old == 0)
                            { }
                            else
                                topLeftCorner.Y = Convert.ToInt32(YandexLat2BmpPix(GoogleBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));

                            break;
                        
                        case TypeMap.Navitel:
                            mapLayers.Add(new MapLayer(TypeLayer.Navitel, "http://maps.navitel.su/navitms.fcgi?t=", "", ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            // This is the reverse of the Yandex-case conversion. Coming from a
                            // Yandex type, the ellipsoidal Y is mapped into spherical space; from
                            // any other type Y is already spherical.
                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap)
                                topLeftCorner.Y = Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            else
                            { }

                            break;
                        case TypeMap.GoogleMap:
                            mapLayers.Add(new MapLayer(TypeLayer.GoogleMap, "http://mt0.google.com/vt/lyrs=m@145&hl=ru", "", ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap)
                                topLeftCorner.Y = Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            else
                            { }

                            break;
                        case TypeMap.GoogleSat:
                            // GetURL replaces the "v=83" part of this template with the layer's
                            // Param1 version string.
                            mapLayers.Add(new MapLayer(TypeLayer.GoogleSat, "https://khms0.google.com/kh/v=83&src=app", verGoogleSat, ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap)
                                topLeftCorner.Y = Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            else
                            { }

                            break;
                        case TypeMap.OpenStreetMap:
                            mapLayers.Add(new MapLayer(TypeLayer.OpenStreetMap, "http://otile4.mqcdn.com/tiles/1.0.0/osm", "", ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap)
                                topLeftCorner.Y = Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            else
                            { }

                            break;
                        case TypeMap.OpenStreetMapnik:
                            mapLayers.Add(new MapLayer(TypeLayer.OpenStreetMapnik, "http://a.tile.openstreetmap.org", "", ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap)
                                topLeftCorner.Y = Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            else
                            { }

                            break;
                        case TypeMap.DGis:
                            mapLayers.Add(new MapLayer(TypeLayer.DGis, "http://tile3.maps.2gis.ru/tiles", "", ""));
                            minzoom = 3;
                            maxzoom = 17;
                            TileSize = new Size(256, 256);

                            if (old == TypeMap.YandexMap || old == TypeMap.YandexSat || old == TypeMap.YandexPeoplsMap)
                                topLeftCorner.Y = Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom),
                                    zoom));
                            else
                            { }

                            break;
                    }

                    // Pending URLs belong to the old type, so they are forgotten before the
                    // visible tiles of the new type are requested.
                    lock (sendUrl)
                    {
                        sendUrl.Clear();
                    }

                    LoadVisibleBits();
                }
            }
        }

        /// <summary>
        /// Режим измерения
        /// </summary>
        public bool MeasureDistance
        {
            get { return measureDistance; }
            set
            {
                // Turning measure mode off drops every point. Turning it on leaves the list empty
                // until clicks add points.
                if (!value)
                {
                    measurePoints.Clear();
                }
                measureDistance = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Показать все метки квадрата
        /// </summary>
        public bool AllLabel
        {
            get { return allLabel; }
            set
            {
                allLabel = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Гибридный режим
        /// </summary>
        public bool Gibrid
        {
            get { return gibrid; }
            set
            {
                gibrid = value;

                // The hybrid overlay applies only to the two satellite types; for any other type
                // only the flag changes. It is inserted at index 1, directly above the satellite
                // base at index 0, so it draws over the base while a traffic layer stays last.
                if (gibrid)
                {
                    if (mapType == TypeMap.YandexSat || mapType == TypeMap.GoogleSat)
                    {
                        for (int i = 0; i < mapLayers.Count; i++)
                        {
                            // A hybrid layer that is already present means there is nothing to
                            // add.
                            if (mapLayers[i].Type == TypeLayer.YandexHibrid || mapLayers[i].Type == TypeLayer.GoogleHibrid)
                                return;
                        }

                        if (mapType == TypeMap.YandexSat)
                            mapLayers.Insert(1, new MapLayer(TypeLayer.YandexHibrid, "http://vec03.maps.yandex.net/tiles?l=skl&v=2.17.1&x=", "v=2.20.0", ""));
                        else if (mapType == TypeMap.GoogleSat)
                            mapLayers.Insert(1, new MapLayer(TypeLayer.GoogleHibrid, "http://mt0.google.com/vt/lyrs=h@145&hl=ru", "", ""));

                        LoadVisibleBits();
                    }
                }
                else
                {
                    if (mapType == TypeMap.YandexSat || mapType == TypeMap.GoogleSat)
                    {
                        for (int i = 0; i < mapLayers.Count; i++)
                        {
                            // Removes the overlay and reloads the visible tiles; the loop keeps
                            // scanning after a removal.
                            if (mapLayers[i].Type == TypeLayer.YandexHibrid || mapLayers[i].Type == TypeLayer.GoogleHibrid)
                            {
                                mapLayers.RemoveAt(i);
                                LoadVisibleBits();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Пробки
        /// </summary>
        public bool Traffic
        {
            get { return traffic; }
            set
            {
                traffic = value;

                // The traffic layer is always appended last, which is where LoadVisibleBits looks
                // for it. Adding it also starts the 15-second traffic timer.
                if (traffic)
                {
                    for (int i = 0; i < mapLayers.Count; i++)
                    {
                        if (mapLayers[i].Type == TypeLayer.Traffic)
                            return;
                    }

                    // The Yandex traffic service is used for every map type. LoadVisibleBits and
                    // DrawTraffic convert the view into Yandex pixel space when the base map is
                    // not a Yandex one.
                    mapLayers.Add(new MapLayer(TypeLayer.Traffic, "http://jgo.maps.yandex.net/tiles?l=trf&lang=ru-RU&x=", "", ""));
                    LoadVisibleBits();
                    tmrRefreshTraffic.Enabled = true;
                }
                else
                {
                    for (int i = 0; i < mapLayers.Count; i++)
                    {
                        if (mapLayers[i].Type == TypeLayer.Traffic)
                        {
                            // Removing the layer also stops the traffic timer, so its ticks no
                            // longer clear the traffic cache.
                            tmrRefreshTraffic.Enabled = false;
                            mapLayers.RemoveAt(i);
                            LoadVisibleBits();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Показать координаты на карте
        /// </summary>
        public bool ShowObtane
        {
            get { return showObtane; }
            set
            {
                showObtane = value;
            }
        }

        /// <summary>
        /// Форма поиска по адресу
        /// </summary>
        public WebRequestAdress FormSearch
        {
            get { return fSearch; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Установить текущий зум, точка центра карты
        /// </summary>
        /// <param name="pf"></param>
        /// <param name="z"></param>
        public void SetCentr(PointF pf, int z)
        {
            // Храним старый zoom
            int oldZoom = zoom;
            // Уровень увеличения
            zoom = z;
            if (changeZoom != null)
                if (oldZoom != zoom)
                    changeZoom(this);

            // Устанавливаем центр по координатам
            Point p = PixelCoordinats(pf, zoom);
            // PixelCoordinats converts longitude (pf.X) and latitude (pf.Y) to world pixels at the
            // new zoom with the current type's projection. Subtracting half the client size puts
            // that point at the centre. Example: longitude 0 at zoom 5 gives X 4096, and with
            // width 800 the corner X is 3696.
            topLeftCorner = new Point(p.X - this.ClientRectangle.Width / 2, p.Y - this.ClientRectangle.Height / 2);

            LoadVisibleBits();
        }

        /// <summary>
        /// Уменьшить текущий зум
        /// </summary>
        public void DecreaseZoom()
        {
            if (zoom > minzoom)
            {
                int oldZoom = zoom;

                zoom--;
                
                if (changeZoom != null)
                    if (oldZoom != zoom)
                        changeZoom(this);

                // Halves the corner and subtracts a quarter of the client size, so the screen
                // centre stays fixed. Example: X=2400 and W=800 give 1200−200=1000.
                topLeftCorner = new Point(topLeftCorner.X / 2 - this.ClientRectangle.Width / 4,
                    topLeftCorner.Y / 2 - this.ClientRectangle.Height / 4);
                LoadVisibleBits();
            }
        }

        /// <summary>
        /// Увеличить текущий зум
        /// </summary>
        public void IncreaseZoom()
        {
            if (zoom < maxzoom)
            {
                int oldZoom = zoom;

                zoom++;
                
                if (changeZoom != null)
                    if (oldZoom != zoom)
                        changeZoom(this);
               
                // Inverse of DecreaseZoom: X=1000 and W=800 give 2000+400=2400.
                topLeftCorner = new Point(topLeftCorner.X * 2 + this.ClientRectangle.Width / 2,
                    topLeftCorner.Y * 2 + this.ClientRectangle.Height / 2);
                
                LoadVisibleBits();
            }
        }

        /// <summary>
        /// Перерисовать пробки
        /// </summary>
        public void RefreshTraffic()
        {
            // The timer is stopped while the cache is emptied and tiles are requested again, then
            // restarted. Restarting also makes its next tick come a full interval later.
            tmrRefreshTraffic.Enabled = false;
            lock (trafficByURL)
            {
                trafficByURL.Clear();
            }
            LoadVisibleBits();
            tmrRefreshTraffic.Enabled = true;
        }

        /// <summary>
        /// Показать форму поиска по ключевым словам, %D0%9C%D0%BE%D1%81%D0%BA%D0%B2%D0%B0
        /// </summary>
        public void ShowSearchDialog(string adress)
        {
            // Only one search form exists at a time. The form is owned by ParentForm, so the
            // control must already sit on a form. Coordinates the form reports reach
            // ObtainCoordinates subscribers through f_ObtainCoordinates.
            if (fSearch != null)
                fSearch.Close();

            fSearch = new WebRequestAdress(this, pathCache, showObtane, adress, "");
            fSearch.Top = this.ParentForm.Top;
            fSearch.Left = this.ParentForm.Left;
            fSearch.StartPosition = FormStartPosition.CenterParent;
            fSearch.ObtainCoordinates += new WebRequestAdress.DelegatOfObtainCoordinates(f_ObtainCoordinates);
            fSearch.Text += " " + adress;
            fSearch.Show(this.ParentForm);
            fSearch.TopMost = true;
        }

        /// <summary>
        /// Показать форму поиска по ключевым словам, Москва %D0%9C%D0%BE%D1%81%D0%BA%D0%B2%D0%B0
        /// </summary>
        public void ShowSearchDialog(string adress, string sity)
        {
            // Works like the one-argument overload, but also passes the city to the form.
            if (fSearch != null)
                fSearch.Close();

            fSearch = new WebRequestAdress(this, pathCache, showObtane, adress, sity);
            fSearch.Top = this.ParentForm.Top;
            fSearch.Left = this.ParentForm.Left;
            fSearch.StartPosition = FormStartPosition.CenterParent;
            fSearch.ObtainCoordinates += new WebRequestAdress.DelegatOfObtainCoordinates(f_ObtainCoordinates);
            fSearch.Text += " " + adress;
            fSearch.Show(this.ParentForm);
            fSearch.TopMost = true;
        }

        /// <summary>
        /// Отобразить форму поиска
        /// </summary>
        public void ShowSearchDialog(string adress, string sity, string title, int top, int left)
        {
            // Places the form at the given screen position instead of centring it, and replaces
            // its title rather than appending to it.
            if (fSearch != null)
                fSearch.Close();

            fSearch = new WebRequestAdress(this, pathCache, showObtane, adress, sity);

            fSearch.StartPosition = FormStartPosition.Manual;

            fSearch.ObtainCoordinates += new WebRequestAdress.DelegatOfObtainCoordinates(f_ObtainCoordinates);

            fSearch.Text = "Поиск " + title;
            fSearch.Top = top;
            fSearch.Left = left;

            fSearch.Show(this.ParentForm);

            fSearch.TopMost = true;
        }

        /// <summary>
        /// Отобразить форму поиска в панеле
        /// </summary>
        public void ShowSearchDialog(Panel panel, string adress, string sity, string title)
        {

            // Embeds the form inside the panel as a borderless, docked, non-top-level child, so it
            // fills the panel. Closing the form hides the panel.
            if (fSearch != null)
                fSearch.Close();

            fSearch = new WebRequestAdress(this, pathCache, showObtane, adress, sity);

            fSearch.StartPosition = FormStartPosition.Manual;

            fSearch.ObtainCoordinates += new WebRequestAdress.DelegatOfObtainCoordinates(f_ObtainCoordinates);

            fSearch.Text = "Поиск " + title;
            fSearch.Top = 0;
            fSearch.Left = 0;
            fSearch.Dock = DockStyle.Fill;
            fSearch.FormBorderStyle = FormBorderStyle.None;
            fSearch.TopLevel = false;
            panel.Controls.Add(fSearch);
            fSearch.Show();

            fSearch.FormClosed += delegate
            {
                if (panel != null)
                    panel.Visible = false;
            };

            fSearch.TopMost = true;

        }

        /// <summary>
        /// Получить координаты, использзовать после обработки события ObtainCoordinates
        /// </summary>
        /// <param name="source"></param>
        /// <param name="coordinates"></param>
        private void f_ObtainCoordinates(object source, PointF coordinates)
        {
            // Re-raises the form's result as this control's ObtainCoordinates, with the control as
            // source. With no subscribers it does nothing.
            if (obtainCoordinates != null)
                obtainCoordinates(this, coordinates);
        }

        /// <summary>
        /// Обработка таймера
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Runs once, 30 seconds after the last request was sent, and stops itself. The request
            // counter is reset to 0, and any URL still in sendUrl is treated as stalled: the table
            // is emptied and the visible tiles are requested again, which restarts the timer.
            tmrRefresh.Enabled = false;
            lock (sendUrl)
            {
                if (sendUrl.Count > maxCacheLength)
                    sendUrl.Clear();

                countRequests = 0;
                if (sendUrl.Count != countRequests)
                {
                    sendUrl.Clear();
                    LoadVisibleBits();
                }
            }

            // Отключаем курсор wait
            if (this.Cursor == Cursors.WaitCursor)
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// With the 15-second interval, every fifth tick (every 75 seconds) empties the traffic
        /// cache and reloads. The traffic images are then requested again with the current time
        /// stamp.
        /// </summary>
        private void tmrRefreshTraffic_Tick(object sender, EventArgs e)
        {
            fiveMinits++;

            if (fiveMinits == 5)
            {
                fiveMinits = 0;
                lock (trafficByURL)
                {
                    trafficByURL.Clear();
                }
                LoadVisibleBits();
            }
        }

        /// <summary>
        /// Загрузить карту
        /// </summary>
        private void LoadVisibleBits()
        {
            // Shared refresh step after every change of view. It invalidates first so cached tiles
            // are redrawn at once, then queues downloads for tiles not yet on disk.
            if (mapLayers == null)
                return;

            if (pathCache == "")
                return;

            this.Invalidate();

            // Stored for DrawLayerFromCache, which enumerates the same sequence later.
            VisibleBits = GetVisibleBits(topLeftCorner);

            // Очищаем кэш по URL
            lock (sendUrl)
            {
                // Trims a table that grew past 200 entries down to 50 by removing from the front
                // of the dictionary's enumeration; 201 entries lose 151.
                if (sendUrl.Count > maxCacheLength)
                {
                    int count = sendUrl.Count;
                    for (int i = 0; i < count-50; i++)
                    {
                        sendUrl.Remove(sendUrl.ElementAt(0).Key);
                    }
                }
            }
            
            foreach (Point p in VisibleBits)
            {
                lock (mapLayers)
                {
                    // Every non-traffic layer is requested for every visible tile.
                    // LoadUrlFromInternet skips tiles already on disk or already pending.
                    foreach (MapLayer ml in mapLayers)
                    {
                        if (ml.Type != TypeLayer.Traffic)
                            LoadUrlFromInternet(GetURL(ml, p.X, p.Y));
                    }  
                }
            }

            // Загружаем карту пробок
            if (mapLayers.Count > 0 && mapLayers[mapLayers.Count-1].Type == TypeLayer.Traffic)
            {
                // Traffic tiles use the Yandex grid. For a non-Yandex map the corner's Y is
                // converted from spherical to Yandex pixels before the visible tiles are listed; X
                // is shared. Tiles already in trafficByURL are not requested again.
                IEnumerable<Point> vb;
                if (mapType == TypeMap.YandexMap || mapType == TypeMap.YandexSat || mapType == TypeMap.YandexPeoplsMap)
                    vb = VisibleBits;
                else
                {
                    Point p = new Point(topLeftCorner.X, Convert.ToInt32(YandexLat2BmpPix(GoogleBmpPix2Lat(topLeftCorner.Y, zoom), zoom)));
                    vb = GetVisibleBits(p);
                }

                foreach (Point p in vb)
                {
                    lock (mapLayers)
                    {
                        string url = GetURL(mapLayers[mapLayers.Count - 1], p.X, p.Y);
                        if (!trafficByURL.ContainsKey(SplitUrl(url).ToString()))
                            LoadUrlFromInternet(url);
                    }
                }
            }
        }

        /// <summary>
        /// Загружаем изображения из интернет
        /// </summary>
        /// <param name="url"></param>
        private void LoadUrlFromInternet(string url)
        {
            // Проверяем, чтоб URL был не пустой
            if (url == "")
                return;

            // GetURL returns an empty string for tiles outside the world, and SplitUrl leaves
            // LayerType at 0 for hosts it does not know; both are dropped. The following checks
            // skip a tile already on disk, a URL already in flight and any request while the table
            // is over its limit.
            MapPoint mp = SplitUrl(url);
            
            // Проверяем, чтоб тип слоя был не 0
            if (mp.LayerType == 0)
                return;

            // Проверяем, вдруг этот тайл уже был загружен
            if (mp.LayerType != TypeLayer.Traffic)
                if (File.Exists(GetPathToImage(mp) + "\\y" + mp.Y.ToString() + ".png"))
                    return;

            // Проверяем, вдруг этот URL уже был отправлен
            if (sendUrl.ContainsKey(url))
                return;

            // Проверяем, вдруг нет кэша для запросов
            if (sendUrl.Count > maxCacheLength)
                return;

            // Отправляем
            lock (sendUrl)
            {
                // The URL is recorded before sending, so a LoadVisibleBits call during the
                // download does not request it again.
                sendUrl.Add(url, 0);
            }

            // Each request gets its own WebClient, which is disposed at the end of its completion
            // handler.
            WebClient client = new WebClient();
            // The Random is seeded with the current millisecond, so requests made within the same
            // millisecond get the same User-Agent.
            Random rnd = new Random(DateTime.Now.Millisecond);
            client.Headers["User-Agent"] = strUserAgent[rnd.Next(strUserAgent.Length)];
            client.Headers["Accept"] = "image/png, image/jpeg, image/gif";

            // Counted before sending, and decremented by the completion handler. Sending also sets
            // the wait cursor and restarts tmrRefresh, so its tick comes 30 seconds after the
            // latest send.
            countRequests++;

            // Загрузка
            client.DownloadDataCompleted += (o, e) =>
            {
                // Проверяем, что форма еще существует
                if (this.ParentForm == null)
                    return;
                // The callback can arrive after the window is gone. A missing, disposed or
                // disposing parent form ends it before anything is stored or drawn.
                if (this.ParentForm.IsDisposed || this.ParentForm.Disposing)
                    return;

                if (countRequests > 0)
                    countRequests--;
                
                // UserState carries the URL passed to DownloadDataAsync, so the tile is recovered
                // by parsing it.
                MapPoint tilePoint = SplitUrl((string)e.UserState);
                
                // Проверяем ошибки
                if (e.Error == null)
                {
                    lock (sendUrl)
                    {
                        // Only a successful download removes its URL here. A failed URL stays
                        // until the table is cleared, and LoadUrlFromInternet skips that URL in
                        // the meantime.
                        sendUrl.Remove((string)e.UserState);
                    }

                    // Traffic images are kept in memory only. Other tiles are written to the disk
                    // cache unless a file appeared while the download ran.
                    if (tilePoint.LayerType == TypeLayer.Traffic)
                        SaveTileInMemory(tilePoint, e.Result);
                    else if (tilePoint.LayerType != 0)
                    {
                        if (!File.Exists(GetPathToImage(tilePoint) + "\\y" + tilePoint.Y.ToString() + ".png"))
                            SaveTileInFile(tilePoint, e.Result);
                    }
                }
                else
                {
                    // On failure a placeholder is drawn straight onto the control, but only when
                    // the tile still belongs to the current zoom and map type and is still
                    // visible. The type test divides the layer's enum value by two and compares
                    // the result with the map type's value.
                    if (tilePoint.Zoom == zoom && (int)tilePoint.LayerType / 2 == (int)mapType)
                    {
                        Point Pg = new Point((int)tilePoint.X, (int)tilePoint.Y);
                        if (GetVisibleBits(topLeftCorner).Contains(Pg))
                        {
                            // Screen rectangle of the tile: its index times 256 minus the corner.
                            // For example, tile 17 with corner X 4352 lands at 0.
                            Rectangle r = new Rectangle(-topLeftCorner.X + Pg.X * TileSize.Width,
                                                  -topLeftCorner.Y + Pg.Y * TileSize.Height,
                                                  TileSize.Width, TileSize.Height);
                            Bitmap txt = TextureText("  Нет изображения для тайла  ", r.Height, r.Width);
                            this.CreateGraphics().DrawImage(txt, r, 0, 0, txt.Width, txt.Height, GraphicsUnit.Pixel);
                            this.CreateGraphics().DrawRectangle(new Pen(Color.Red, 0.5f), r);
                        }
                    }
                }

                // Проверяем количество запросов, для перерисовки изображения
                if (countRequests == 0)
                {
                    // Очищаем кэш по URL
                    lock (sendUrl)
                    {
                        // When the last outstanding download finishes, the whole pending table is
                        // emptied, including URLs of failed downloads.
                        sendUrl.Clear();
                    }
                }

                // Repaints so the newly stored tile is drawn from the disk cache or from memory.
                this.Invalidate();

                WebClient wcClient = (WebClient)o;
                if (o != null)
                {
                    wcClient.Dispose();
                }
            };

            // Выключаем таймер
            tmrRefresh.Enabled = false;
            // Отправка на сервер
            client.DownloadDataAsync(new Uri(url), url);

            // Устанавливаем курсор
            this.Cursor = Cursors.WaitCursor;

            // Включаем таймер
            tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// Builds the placeholder for a tile that failed to load. A 128×128 square with an 80-alpha
        /// light background and the text centred in silver italic is repeated with mirrored tiling
        /// across a w×h bitmap. The caller owns the returned bitmap.
        /// </summary>
        private static Bitmap TextureText(string txt, int h, int w)
        {
            SolidBrush blackBrush = new SolidBrush(Color.FromArgb(80, Color.WhiteSmoke.R, Color.WhiteSmoke.G, Color.WhiteSmoke.B));
            Bitmap image = new Bitmap(128, 128);
            Graphics g = Graphics.FromImage(image);
            g.FillRectangle(blackBrush, new Rectangle(0, 0, 128, 128));
            blackBrush.Color = Color.Silver;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            g.DrawString(txt, new Font("Arial", 9, FontStyle.Italic), blackBrush, new Rectangle(0, 0, 128, 128), stringFormat);
            TextureBrush textureBrush = new TextureBrush(image);
            textureBrush.WrapMode = WrapMode.TileFlipXY;
            Bitmap image2 = new Bitmap(w, h);
            Graphics g2 = Graphics.FromImage(image2);
            g2.FillRectangle(textureBrush, new RectangleF(0, 0, w, h));
            g.Dispose();
            g2.Dispose();
            blackBrush.Dispose();
            textureBrush.Dispose();
            
            return image2;
        }



        /// <summary>
        /// Какие плитки видны
        /// </summary>
        /// <param name="TLPoint"></param>
        /// <returns></returns>
        private IEnumerable<Point> GetVisibleBits(Point TLPoint)
        {
            // Lists tile indices starting from the tile under TLPoint. It covers the tiles that
            // fit whole plus one more column and row, so partly shown tiles at both edges are
            // included. Example: an 800×600 client gives 800/256=3, so columns 0..4, and
            // 600/256=2, so rows 0..3, for 20 tiles. Indices are not clipped; GetURL rejects those
            // outside the world.
            int firstBitNoX = TLPoint.X / TileSize.Width;
            int firstBitNoY = TLPoint.Y / TileSize.Height;
            for (int i = 0; i <= 1 + ClientSize.Width / TileSize.Width; i++)
                for (int j = 0; j <= 1 + ClientSize.Height / TileSize.Height; j++)
                    yield return new Point(firstBitNoX + i, firstBitNoY + j);
        }

        /// <summary>
        /// Получить URL
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private string GetURL(MapLayer layer, int x, int y)
        {
            // Builds the download URL of tile (x, y) at the current zoom, in the layer's service
            // format. It returns an empty string for x outside 0..2^zoom or y outside 0..2^zoom−1,
            // and callers treat that as no tile. SplitUrl must be able to parse every form
            // produced here.
            string fin = "";
            if ((x >= 0 && x <= Math.Pow(2, zoom)) && (y >= 0 && y < Math.Pow(2, zoom)))
            {
                switch (layer.Type)
                {
                    case TypeLayer.YandexPeoplsMap:
                        fin = layer.TmpURL + "&x=" + Convert.ToString((x - Convert.ToInt32(Math.Pow(2, Zoom) / 2))) + "&y=" + Convert.ToString((Convert.ToInt32(Math.Pow(2, Zoom) / 2) - 1) - y) + "&z=" + Zoom.ToString();
                        // Appends plain x, y and zoom to the template, which already ends in "x=".
                        fin = layer.TmpURL + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom);
                        break;
                    case TypeLayer.YandexMap:
                        Random rnd1 = new Random(DateTime.Now.Millisecond);
                        // The g parameter is a prefix of the fixed word, 0 to 7 characters long;
                        // for example, rnd 3 gives "Gag". SplitUrl ignores it, but it makes the
                        // URL text, and so the sendUrl key, vary between calls for the same tile.
                        fin = layer.TmpURL + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&g=" + "Gagarin".Substring(0, rnd1.Next(8));
                        break;
                    case TypeLayer.YandexSat:
                        Random rnd2 = new Random(DateTime.Now.Millisecond);
                        fin = layer.TmpURL + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&g=" + "Gagarin".Substring(0, rnd2.Next(8));
                        break;
                    case TypeLayer.YandexHibrid:
                        Random rnd3 = new Random(DateTime.Now.Millisecond);
                        fin = layer.TmpURL + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&g=" + "Gagarin".Substring(0, rnd3.Next(8));
                        break;
                    case TypeLayer.Navitel:
                        string xPos = Convert.ToString(x);
                        // Navitel counts rows from the bottom: at zoom 5, y=4 becomes 32−4−1=27.
                        // x, y and zoom are then zero-padded to 8, 8 and 2 digits, as in
                        // "00000018,00000027,05"; SplitUrl reverses the row flip.
                        string yPos = Convert.ToString(Convert.ToInt32(Math.Pow(2, zoom) - y) - 1);
                        string zPos = Convert.ToString(zoom);
                        for (; xPos.Length < 8; xPos = "0" + xPos) { }
                        for (; yPos.Length < 8; yPos = "0" + yPos) { }
                        for (; zPos.Length < 2; zPos = "0" + zPos) { }

                        fin = layer.TmpURL + xPos + "," + yPos + "," + zPos;
                        break;
                    case TypeLayer.GoogleMap:
                        //mt0.google.com/vt/lyrs=h@145&src=api&hl=ru&x=159&y=79&z=8&s=Galile
                        Random rnd4 = new Random(DateTime.Now.Millisecond);
                        fin = layer.TmpURL + "&x=" + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&g=" + "Galileo".Substring(0, rnd4.Next(8));
                        break;
                    case TypeLayer.GoogleSat:
                        Random rnd5 = new Random(DateTime.Now.Millisecond);
                        // Подставляем версию тайлов вместо "v=83"
                        string url = layer.TmpURL.Replace("v=83", layer.Param1);
                        if (url.Contains("khms0"))
                            url = url.Replace("khms0", "khms1");
                        if (url.Contains("khms1"))
                            url = url.Replace("khms1", "khms0");
                        
                        fin = url + "&x=" + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&g=" + "Galileo".Substring(0, rnd5.Next(8));
                        break;
                    case TypeLayer.GoogleHibrid:
                        Random rnd6 = new Random(DateTime.Now.Millisecond);
                        fin = layer.TmpURL + "&x=" + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&g=" + "Galileo".Substring(0, rnd6.Next(8));
                        break;
                    case TypeLayer.OpenStreetMap:
                        // http://otile4.mqcdn.com/tiles/1.0.0/osm/2/2/5
                        fin = layer.TmpURL + "/" + Convert.ToString(zoom) + "/" + Convert.ToString(x) + "/" + Convert.ToString(y) + ".png";
                        break;
                    case TypeLayer.OpenStreetMapnik:
                        // http://a.tile.openstreetmap.org/2/2/5.png
                        fin = layer.TmpURL + "/" + Convert.ToString(zoom) + "/" + Convert.ToString(x) + "/" + Convert.ToString(y) + ".png";
                        break;
                    //http://tile4.maps.2gis.com/tiles?&x=1230&y=2456&z=16
                    case TypeLayer.DGis:
                        fin = layer.TmpURL + "?&x=" + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom);
                        break;
                    case TypeLayer.Traffic:
                        // Yandex
                        //http://jgo.maps.yandex.net/tiles?l=trf&lang=ru-RU&x=301&y=156&z=8&tm=1411664100
                        Int64 time = (Int64)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds / 1);
                        String tm = ((time / 300) * 300).ToString();
                        fin = layer.TmpURL + Convert.ToString(x) + "&y=" + Convert.ToString(y) + "&z=" + Convert.ToString(zoom) + "&tm=" + tm;
                        break;


                }
            }
            return fin;
        }

        /// <summary>
        /// Сохраняем в память только Traffic
        /// </summary>
        /// <param name="mp">Координаты тайла</param>
        /// <param name="image">Массив байтов изображения</param>
        private void SaveTileInMemory(MapPoint mp, byte[] image)
        {
            // Decodes the bytes and stores the image under the tile's MapPoint text, replacing any
            // earlier image. Bytes that do not decode are written instead to a file beside the
            // cache named after the layer type, such as "C:\Data\Traffic.txt" for the cache
            // "C:\Data\Cache". That file is overwritten on each failure.
            try
            {
                lock (trafficByURL)
                {
                    trafficByURL[mp.ToString()] = Image.FromStream(new MemoryStream(image));
                }
            }
            catch
            {
                FileStream fst = new FileStream(pathCache.Replace(@"Cache", mp.LayerType.ToString() + ".txt"), FileMode.Create);
                fst.Write(image, 0, image.Length);
                fst.Flush();
                fst.Close();
            }
        }

        /// <summary>
        /// Получить MapPoint из Url
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private MapPoint SplitUrl(string url)
        {
            string urlS = url.Replace("http://", "");

            MapPoint mp = new MapPoint();
            string[] arr;
            string[] Items;



            // Splits the Yandex query at "?", "&" and "=". For example, "l=sat&x=6825&y=3094&z=5"
            // gives YandexSat, 6825, 3094 and 5. The l value picks the layer type.
            if (urlS.Contains("maps.yandex.net"))
            {
                // "01.pvec.maps.yandex.net/?l=pmap&x=6825&y=3094&z=5"
                arr = urlS.Split(Convert.ToChar("?"));
                // "l=pmap&x=6825&y=3094&z=5"
                string[] Items2 = arr[arr.Length - 1].Split(Convert.ToChar("&"));
                foreach (string item2 in Items2)
                {
                    Items = item2.Split(Convert.ToChar("="));
                    if (Items.Length == 2)
                    {
                        if (Items[0] == "x") mp.X = Convert.ToDouble(Items[1]);
                        if (Items[0] == "y") mp.Y = Convert.ToDouble(Items[1]);
                        if (Items[0] == "z") mp.Zoom = Convert.ToInt32(Items[1]);

                        if (Items[0] == "l" && Items[1] == "map") mp.LayerType = TypeLayer.YandexMap;
                        if (Items[0] == "l" && Items[1] == "sat") mp.LayerType = TypeLayer.YandexSat;
                        if (Items[0] == "l" && Items[1] == "skl") mp.LayerType = TypeLayer.YandexHibrid;
                        if (Items[0] == "l" && Items[1] == "trf") mp.LayerType = TypeLayer.Traffic;
                        if (Items[0] == "l" && Items[1] == "pmap") mp.LayerType = TypeLayer.YandexPeoplsMap;
                    }
                }
            }
            else if (urlS.Contains("maps.navitel.su"))
            {
                //http://maps.navitel.su/navitms.fcgi?t=00000018,00000004,06
                arr = urlS.Split(Convert.ToChar(@"?"));
                string[] str1 = arr[arr.Length - 1].Split(Convert.ToChar(@"="));
                string[] str2 = str1[str1.Length - 1].Split(Convert.ToChar(@","));
                mp.LayerType = TypeLayer.Navitel;
                mp.X = Convert.ToDouble(str2[0]);
                mp.Y = Convert.ToDouble(str2[1]);
                mp.Zoom = Convert.ToInt32(str2[2]);
                // Undoes the bottom-up row flip from GetURL, using the zoom parsed from the URL.
                mp.Y = Convert.ToInt32(Math.Pow(2, mp.Zoom) - (mp.Y)) - 1;
            }
            else if (urlS.Contains("google.com"))
            {
                // Satellite is recognised by "khm" in the host, map and hybrid by the lyrs value.
                if (urlS.Contains("khm")) mp.LayerType = TypeLayer.GoogleSat;
                //http://khms0.google.com/kh/v=82&src=app&x=634&y=316&z=9&s=Gali
                arr = urlS.Split(Convert.ToChar(@"/"));

                string[] arr1 = arr[arr.Length - 1].Split(Convert.ToChar(@"&"));
                foreach (string item2 in arr1)
                {
                    Items = item2.Split(Convert.ToChar(@"="));
                    if (Items.Length == 2)
                    {
                        if (Items[0] == "x") mp.X = Convert.ToDouble(Items[1]);
                        if (Items[0] == "y") mp.Y = Convert.ToDouble(Items[1]);
                        if (Items[0] == "z") mp.Zoom = Convert.ToInt32(Items[1]);

                        if (Items[0] == "lyrs" && Items[1] == "m@145") mp.LayerType = TypeLayer.GoogleMap;
                        if (Items[0] == "lyrs" && Items[1] == "h@145") mp.LayerType = TypeLayer.GoogleHibrid;
                    }
                }
            }
            else if (urlS.Contains("openstreetmap.org"))
            {
                urlS = urlS.Replace(".png", "");
                // Example: http://a.tile.openstreetmap.org/13/4916/2626.png
                arr = urlS.Split(Convert.ToChar(@"/"));
                // The host decides between the two OpenStreetMap types. The last three path parts
                // are zoom, x and y, after ".png" has been removed.
                if (arr[0] == "b.tah.openstreetmap.org")
                    mp.LayerType = TypeLayer.OpenStreetMap;
                else if (arr[0] == "a.tile.openstreetmap.org")
                    mp.LayerType = TypeLayer.OpenStreetMapnik;
                mp.X = Convert.ToDouble(arr[arr.Length - 2]);
                mp.Y = Convert.ToDouble(arr[arr.Length - 1]);
                mp.Zoom = Convert.ToInt32(arr[arr.Length - 3]);
            }
            else if (urlS.Contains("otile4.mqcdn.com"))
            {
                urlS = urlS.Replace(".png", "");
                // http://otile4.mqcdn.com/tiles/1.0.0/osm/13/4916/2626
                arr = urlS.Split(Convert.ToChar(@"/"));
                mp.LayerType = TypeLayer.OpenStreetMap;
                mp.X = Convert.ToDouble(arr[arr.Length - 2]);
                mp.Y = Convert.ToDouble(arr[arr.Length - 1]);
                mp.Zoom = Convert.ToInt32(arr[arr.Length - 3]);
            }
            // http://tile4.maps.2gis.com/tiles?&x=1230&y=2456&z=16
            else if (urlS.Contains("maps.2gis.ru"))
            {
                arr = urlS.Split(Convert.ToChar(@"?"));
                string[] str1 = arr[arr.Length - 1].Split(Convert.ToChar(@"&"));
                foreach (string item2 in str1)
                {
                    Items = item2.Split(Convert.ToChar(@"="));
                    if (Items.Length == 2)
                    {
                        if (Items[0] == "x") mp.X = Convert.ToDouble(Items[1]);
                        if (Items[0] == "y") mp.Y = Convert.ToDouble(Items[1]);
                        if (Items[0] == "z") mp.Zoom = Convert.ToInt32(Items[1]);
                    }
                }
                // The layer type is set for this host whatever the query holds.
                mp.LayerType = TypeLayer.DGis;
            }

            return mp;
        }

        /// <summary>
        /// Сохраняем в файл
        /// </summary>
        /// <param name="mp">Координаты тайла</param>
        /// <param name="image">Массив байтов изображения</param>
        private void SaveTileInFile(MapPoint mp, byte[] image)
        {
            // Writes the decoded tile to the "y<Y>.png" file under the folder from GetPathToImage,
            // which also creates the folders. An existing file is left alone. Bytes that do not
            // decode go to the same fallback text file as in SaveTileInMemory.
            string Y = GetPathToImage(mp) + "\\y" + mp.Y.ToString() + ".png";
            if (!File.Exists(Y))
            {
                try
                {
                    Image.FromStream(new MemoryStream(image)).Save(Y);
                }
                catch
                {
                    FileStream fst = new FileStream(pathCache.Replace(@"Cache", mp.LayerType.ToString() + ".txt"), FileMode.Create);
                    fst.Write(image, 0, image.Length);
                    fst.Flush();
                    fst.Close();
                }
            }
        }

        /// <summary>
        /// Получить путь к картинке
        /// </summary>
        /// <param name="mp"></param>
        /// <returns></returns>
        private string GetPathToImage(MapPoint mp)
        {
            //Уровень детализации до которого считаем
            int zoomLevel = mp.Zoom > 10 ? mp.Zoom - 10 : 0;
            
            // Above zoom 10, tiles are spread over extra folder levels. zoomLevel is zoom−10, and
            // the x and y buckets are the index divided by (2^zoom−1)/(2^zoomLevel−1). Example:
            // zoom 12 gives zoomLevel 2 and divisor 4095/3=1365, so X 3000 falls in bucket 2. At
            // zoom 10 and below both buckets are 0.
            int x = 0;
            int y = 0;
            if (zoomLevel > 0)
            {
                x = (int)(mp.X / ((Math.Pow(2, mp.Zoom) - 1) / (Math.Pow(2, zoomLevel) - 1)));
                y = (int)(mp.Y / ((Math.Pow(2, mp.Zoom) - 1) / (Math.Pow(2, zoomLevel) - 1)));
            }

            //директория в которую будут сохраняться файлы
            string str = pathCache + "\\" + mp.LayerType.ToString() + "\\z" + mp.Zoom.ToString() + "\\" + x.ToString() + "\\x" + mp.X.ToString() + "\\" + y.ToString();
            
            // Проверяем есть ли директория, если нету, то создаем
            if ((!Directory.Exists(str)) && pathCache != "")
                Directory.CreateDirectory(str);

            // DrawLayerFromCache calls this for every visible tile, so painting alone creates
            // folders for tiles not yet downloaded.
            return str;
        }
        
        /// <summary>
        /// Отрисовка
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws the map layers first, then the measure path and labels on top.
            if (mapLayers == null)
                return;

            if (pathCache == "")
                return;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Рисуем карту
            DrawMap(e.Graphics);

            // Рисуем линии
            if (measurePoints.Count > 0)
            {
                // Each point is projected with the current type's projection and shifted by the
                // corner into client coordinates. A 5×5 circle marks the point, and a line joins
                // it to the previous one.
                GraphicsPath gp = new GraphicsPath();
                Point prev;
                double dist = 0;
                for (int i = 0; i < measurePoints.Count; i++)
                {
                    prev = PixelCoordinats(measurePoints[i].Pf, zoom);
                    prev.X = prev.X - topLeftCorner.X;
                    prev.Y = prev.Y - topLeftCorner.Y;
                    Rectangle r = new Rectangle(prev.X - 2, prev.Y - 2, 5, 5);
                    gp.AddEllipse(r);


                    if (i > 0)
                    {
                        Point next = PixelCoordinats(measurePoints[i - 1].Pf, zoom);
                        next.X = next.X - topLeftCorner.X;
                        next.Y = next.Y - topLeftCorner.Y;

                        gp.AddLine(prev, next);
                    }
                }
                gp.FillMode = FillMode.Winding;
                // Draws the path in translucent blue (alpha 100), 2 pixels wide.
                e.Graphics.DrawPath(new Pen(Color.FromArgb(100, Color.Blue.R, Color.Blue.G, Color.Blue.B), 2), gp);

                // Рисуем растояние
                for (int i = 0; i < measurePoints.Count; i++)
                {
                    prev = PixelCoordinats(measurePoints[i].Pf, zoom);
                    prev.X = prev.X - topLeftCorner.X;
                    prev.Y = prev.Y - topLeftCorner.Y;
                    // The label box is 60×18, centred horizontally on the point and ending 6
                    // pixels above it.
                    Rectangle r = new Rectangle(prev.X - 30, prev.Y - 24, 60, 18);

                    // Расчитываем расстояние
                    if (i > 0) dist += calc2PointDistance(measurePoints[i], measurePoints[i - 1]);

                    // dist is cumulative along the path, so each label shows the total from the
                    // first point, and the first one reads 0 м. Only the first and last labels are
                    // drawn unless AllLabel is on. Below 1000 metres the value is rounded to whole
                    // metres, otherwise to kilometres with two decimals: 1534.6 gives 1.53 км,
                    // with the current culture's decimal separator.
                    if (allLabel || i == 0 || i == measurePoints.Count - 1)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, Color.LightCyan.R, Color.LightCyan.G, Color.LightCyan.B)), r);
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        string str;
                        if (dist < 1000)
                            str = Math.Round(dist).ToString() + " м";
                        else
                            str = Math.Round(dist / 1000, 2).ToString() + " км";

                        e.Graphics.DrawString(str, this.Font, new SolidBrush(Color.MidnightBlue), r, format);
                        e.Graphics.DrawRectangle(new Pen(Color.BlueViolet, 1.0f), r);
                    }
                }
            }
        }

        /// <summary>
        /// Отрисовка карты
        /// </summary>
        /// <param name="g"></param>
        private void DrawMap(Graphics g)
        {
            // VisibleBits is refreshed here because OnPaint can run without a preceding
            // LoadVisibleBits, for example on a repaint requested by Windows. Layers are drawn in
            // list order, so later layers cover earlier ones.
            VisibleBits = GetVisibleBits(topLeftCorner);
            lock (mapLayers)
            {
                foreach (MapLayer mapLayer in mapLayers)
                {
                    if (mapLayer.Type != TypeLayer.Traffic)
                        DrawLayerFromCache(g, mapLayer);
                    else
                        DrawTraffic(g, mapLayer);
                }
            }
            // Отключаем курсор wait
            if (this.Cursor == Cursors.WaitCursor && countRequests == 0)
                this.Cursor = Cursors.Default;

            // Прямоугольник
            if (drawRectFrame && !rectFrame.IsEmpty)
            {
                // The right-button zoom frame is drawn with a black outline and a light
                // translucent blue fill.
                g.DrawRectangle(new Pen(Color.Black, 1.0f), rectFrame);
                g.FillRectangle(new SolidBrush(Color.FromArgb(30, 0, 100, 255)), rectFrame);
            }
        }

        /// <summary>
        /// Отрисовка слоя из кэша
        /// </summary>
        /// <param name="g"></param>
        /// <param name="layer"></param>
        private void DrawLayerFromCache(Graphics g, MapLayer layer)
        {
            // Builds each visible tile's URL and parses it back to find the cache file. Only files
            // already on disk are drawn, so tiles still downloading leave gaps until the
            // completion handler invalidates. Each bitmap is opened from disk and disposed on
            // every paint.
            MapPoint mp;
            foreach (Point p in VisibleBits)
            {
                mp = SplitUrl(GetURL(layer, p.X, p.Y));
                if (mp.LayerType != 0 && mp.LayerType != TypeLayer.Traffic)
                {
                    string src = GetPathToImage(mp) + "\\y" + mp.Y.ToString() + ".png";
                    if (File.Exists(src))
                    {
                        Image newImage = new Bitmap(src);
                        if (newImage != null)
                            g.DrawImage(newImage, -topLeftCorner.X + p.X * TileSize.Width, -topLeftCorner.Y + p.Y * TileSize.Height, TileSize.Width, TileSize.Height);
                        newImage.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Отрисовка пробок
        /// </summary>
        /// <param name="g"></param>
        /// <param name="layer"></param>
        private void DrawTraffic(Graphics g, MapLayer layer)
        {
            // Traffic tiles sit on the Yandex grid. For other map types the corner's Y is
            // converted into Yandex pixel space, and that converted corner both lists the tiles
            // and offsets their screen position, so the overlay lines up with the spherical base
            // map.
            Point c = new Point();

            IEnumerable<Point> vb;
            if (mapType == TypeMap.YandexMap || mapType == TypeMap.YandexSat || mapType == TypeMap.YandexPeoplsMap)
            {
                vb = VisibleBits;
                c = topLeftCorner;
            }
            else
            {
                c = new Point(topLeftCorner.X, Convert.ToInt32(YandexLat2BmpPix(GoogleBmpPix2Lat(topLeftCorner.Y, zoom), zoom)));
                vb = GetVisibleBits(c);
            }

            string url;
            foreach (Point p in vb)
            {
                // This key matches the one SaveTileInMemory used, since both come from SplitUrl
                // and MapPoint.ToString.
                url = SplitUrl(GetURL(layer, p.X, p.Y)).ToString();
                lock (trafficByURL)
                {
                    if (trafficByURL.ContainsKey(url))
                    {
                        Image newImage = trafficByURL[url];
                        if (newImage != null)
                            g.DrawImage(trafficByURL[url], -c.X + p.X * TileSize.Width, -c.Y + p.Y * TileSize.Height, TileSize.Width, TileSize.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Сохранение координат в INI файл
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saves the view when the window handle is destroyed. Both timers stop first so no
            // tick runs against a closing control. Without an INI path nothing is written.
            tmrRefresh.Enabled = false;
            tmrRefreshTraffic.Enabled = false;
            
            if (fileINI == null)
            {
                base.OnHandleDestroyed(e);
                return;
            }
            IniFile ini = new IniFile(fileINI);
            
            // Запись координат в файл
            ini.IniWriteValue("General", "X", topLeftCorner.X.ToString());

            // Y is always stored in spherical pixel space, so a Yandex corner is converted before
            // writing. PathCache relies on this when it reads the value back.
            if(mapType == TypeMap.YandexMap || mapType == TypeMap.YandexSat || mapType == TypeMap.YandexPeoplsMap)
                ini.IniWriteValue("General", "Y", Convert.ToInt32(GoogleLat2BmpPix(YandexBmpPix2Lat(topLeftCorner.Y, zoom), zoom)).ToString());
            else
                ini.IniWriteValue("General", "Y", topLeftCorner.Y.ToString());

            // Запись текущего зума
            ini.IniWriteValue("General", "Zoom", zoom.ToString());
            // Запись текущего MapType
            ini.IniWriteValue("General", "MapType", ((int)mapType).ToString());

            
            // Запись версии тайлов
            ini.IniWriteValue("General", "verYandexMap", verYandexMap.Replace("v=", ""));
            // Versions are written without the "v=" prefix, which PathCache adds back when
            // reading.
            ini.IniWriteValue("General", "verYandexSat", verYandexSat.Replace("v=", ""));
            ini.IniWriteValue("General", "verGoogleSat", verGoogleSat.Replace("v=", ""));

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Нажатие мыши
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A left press starts a drag; the press point and the corner are remembered for
            // OnMouseMove, OnMouseUp and OnMouseClick.
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                oldMousePosition = e.Location;
                oldTopLeftCorner = new Point(topLeftCorner.X, topLeftCorner.Y); 
                this.Cursor = Cursors.SizeAll;
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right press anchors the zoom frame at the press point with zero size.
                oldMousePosition = e.Location;

                rectFrame.X = Math.Min(e.X, oldMousePosition.X);
                rectFrame.Y = Math.Min(e.Y, oldMousePosition.Y);
                rectFrame.Width = Math.Abs(e.X - oldMousePosition.X);
                rectFrame.Height = Math.Abs(e.Y - oldMousePosition.Y);
                drawRectFrame = true;
            }
        }

        /// <summary>
        /// Перемещение мыши
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Left)
            {
                this.Cursor = Cursors.SizeAll;
                // Shifts the corner opposite to the mouse movement so the map follows the cursor;
                // moving right by 10 pixels lowers X by 10.
                topLeftCorner.Offset(-e.Location.X + oldMousePosition.X, -e.Location.Y + oldMousePosition.Y);
                oldMousePosition = e.Location;

                LoadVisibleBits();
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The frame spans from the press point to the cursor, whichever direction the
                // cursor has moved.
                rectFrame.X = Math.Min(e.X, oldMousePosition.X);
                rectFrame.Y = Math.Min(e.Y, oldMousePosition.Y);
                rectFrame.Width = Math.Abs(e.X - oldMousePosition.X);
                rectFrame.Height = Math.Abs(e.Y - oldMousePosition.Y);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Уход мыши с элемента
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Clears currentMousePoint when the cursor leaves the control.
            currentMousePoint = null;
        }

        /// <summary>
        /// Поднятие кнопки мыши
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                // Ends a drag only when the SizeAll cursor marks one. OnMouseMove has already
                // applied each movement and updated oldMousePosition, so the shift here covers
                // only the last few pixels, and only when both axes moved more than 3.
                if (this.Cursor != Cursors.SizeAll)
                    return;

                if (Math.Abs(-e.Location.X + oldMousePosition.X) > 3 && Math.Abs(-e.Location.Y + oldMousePosition.Y) > 3)
                {
                    topLeftCorner.Offset(-e.Location.X + oldMousePosition.X, -e.Location.Y + oldMousePosition.Y);
                    oldMousePosition = e.Location;
                    LoadVisibleBits();
                }
                
                this.Cursor = Cursors.Default;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.Cursor = Cursors.Default;

                // Frames smaller than 7 pixels on either side are discarded without zooming.
                if (rectFrame.Width > 6 && rectFrame.Height > 6)
                {
                    int oldZoom = zoom;

                    // level is the largest number of doublings that keeps the frame inside the
                    // client on both axes. Example: a 100×80 frame in 800×600 fits at 200×160 and
                    // 400×320 but not at 800, so the loop stops at 3 and level becomes 2. level is
                    // then capped so zoom does not pass maxzoom.
                    int level = 0;
                    while (rectFrame.Width * Math.Pow(2, level) < ClientRectangle.Width && rectFrame.Height * Math.Pow(2, level) < ClientRectangle.Height)
                        level++;
                    level--;

                    if (zoom + level > maxzoom)
                        level = maxzoom - zoom;

                    // The corner first moves so the frame's centre sits at the client centre. The
                    // centre-keeping zoom-in formula from Zoom is then applied with cf=2^level,
                    // for example 4 for level 2.
                    Point p = new Point(rectFrame.X + rectFrame.Width / 2, rectFrame.Y + rectFrame.Height / 2);

                    int x = ClientRectangle.Width / 2 - p.X;
                    int y = ClientRectangle.Height / 2 - p.Y;

                    topLeftCorner = new Point(topLeftCorner.X-x, topLeftCorner.Y-y);

                    int cf = Convert.ToInt32(Math.Pow(2, level));
                    topLeftCorner = new Point(topLeftCorner.X * cf + ClientRectangle.Width / 2 * (cf - 1),
                    topLeftCorner.Y * cf + this.ClientRectangle.Height / 2 * (cf - 1));

                    zoom = zoom + level;

                    
                    if (changeZoom != null)
                        if (oldZoom != zoom)
                            changeZoom(this);

                    drawRectFrame = false;

                    LoadVisibleBits();
                }
                else
                {
                    drawRectFrame = false;
                    this.Invalidate();
                }
                
            }
        }

        /// <summary>
        /// Нажатие на кнопку мыши
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (measureDistance)
            {
                // In measure mode, a left click that did not pan the map (corner unchanged since
                // OnMouseDown) adds the clicked point as latitude and longitude. A point whose
                // distance to the previous one is NaN, as when it repeats the same position, is
                // not added.
                if (e.Button == MouseButtons.Left && topLeftCorner == oldTopLeftCorner)
                {
                    LatLong p = new LatLong(GeographicCoordinats(new Point(topLeftCorner.X + e.X, topLeftCorner.Y + e.Y), zoom));
                    if (measurePoints.Count > 0)
                    {
                        if (!double.IsNaN(calc2PointDistance(measurePoints[measurePoints.Count - 1], p)))
                        {
                            measurePoints.Add(p);
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        measurePoints.Add(p);
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Двойное нажатие на кнопку мыши
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (e.Button == MouseButtons.Left)
            {
                if (zoom < maxzoom)
                {
                    // Zooms in one level and keeps the point under the cursor fixed. New X = 2·X +
                    // W/2 − (W/2 − e.X) = 2·X + e.X, so the world point X+e.X, now at 2·X+2·e.X,
                    // is again e.X from the left edge.
                    zoom++;

                    if (changeZoom != null)
                        changeZoom(this);

                    int x = ClientRectangle.Width / 2 - e.X;
                    int y = ClientRectangle.Height / 2 - e.Y;

                    topLeftCorner = new Point(topLeftCorner.X * 2 + ClientRectangle.Width / 2 - x,
                    topLeftCorner.Y * 2 + ClientRectangle.Height / 2 - y);

                    LoadVisibleBits();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (zoom > minzoom)
                {
                    // Zooms out one level and keeps the point under the cursor: X/2 − W/4 + (W/2 −
                    // e.X)/2 equals X/2 − e.X/2, up to integer rounding.
                    zoom--;

                    if (changeZoom != null)
                        changeZoom(this);

                    int x = ClientRectangle.Width / 2 - e.X;
                    int y = ClientRectangle.Height / 2 - e.Y;

                    topLeftCorner = new Point(topLeftCorner.X / 2 - ClientRectangle.Width / 4 + x / 2,
                        topLeftCorner.Y / 2 - ClientRectangle.Height / 4 + y / 2);

                    LoadVisibleBits();
                }
            }
        }

        /// <summary>
        /// Вращение колеса мыши
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            int oldZoom = zoom;

            // Any positive delta zooms in one level and any negative one zooms out, with the same
            // cursor-anchored formulas as the double click. The size of the delta does not matter.
            if (e.Delta > 0)
            {
                if (zoom < maxzoom)
                {
                    zoom++;

                    if (changeZoom != null)
                        if (oldZoom != zoom)
                            changeZoom(this);

                    int x = ClientRectangle.Width / 2 - e.X;
                    int y = ClientRectangle.Height / 2 - e.Y;

                    topLeftCorner = new Point(topLeftCorner.X * 2 + ClientRectangle.Width / 2 - x,
                     topLeftCorner.Y * 2 + ClientRectangle.Height / 2 - y);

                    LoadVisibleBits();
                }
            }
            if (e.Delta < 0)
            {
                if (zoom > minzoom)
                {
                    zoom--;

                    if (changeZoom != null)
                        if (oldZoom != zoom)
                            changeZoom(this);

                    int x = ClientRectangle.Width / 2 - e.X;
                    int y = ClientRectangle.Height / 2 - e.Y;

                    topLeftCorner = new Point(topLeftCorner.X / 2 - ClientRectangle.Width / 4 + x / 2,
                        topLeftCorner.Y / 2 - ClientRectangle.Height / 4 + y / 2);

                    LoadVisibleBits();
                }
            }
        }

        /// <summary>
        /// Нажатие на кнопку с клавиатуры
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (MeasureDistance)
            {
                // In measure mode, Escape removes the last measure point; every key is then passed
                // to the base handler.
                if (e.KeyCode == Keys.Escape && measurePoints.Count > 0)
                {
                    measurePoints.RemoveAt(measurePoints.Count - 1);
                    this.Invalidate();
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// При изменении размера контрола
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A larger client shows more tiles, so the visible set is recomputed and tiles not yet
            // cached are requested.
            LoadVisibleBits();
        }

        /// <summary>
        /// Преобразовать координаты
        /// </summary>
        /// <param name="Lon"></param>
        /// <param name="Level"></param>
        /// <returns></returns>
        public double GoogleLon2BmpPix(double Lon, int Level)
        {
            // Linear longitude scale shared by all map types: −180° maps to 0, 0° to half the
            // world and +180° to the full width. At level 5 (8192 px), longitude 37.6 gives 4096 +
            // 37.6·8192/360 ≈ 4951.6.
            return (LevelSize[Level] / 2) + (Lon * (LevelSize[Level] / 360));
        }
        /// <summary>
        /// Inverse of GoogleLon2BmpPix; pixel 4096 at level 5 gives 0°.
        /// </summary>
        public double GoogleBmpPix2Lon(double x, int Level)
        {
            return (x - (LevelSize[Level] / 2)) / (LevelSize[Level] / 360);
        }
        /// <summary>
        /// Spherical Mercator latitude: y = size/2 − ln((1+sinφ)/(1−sinφ))/2 · size/(2π). The
        /// equator lands at size/2 and northern latitudes above it; at ±90° the logarithm becomes
        /// infinite.
        /// </summary>
        public double GoogleLat2BmpPix(double Lat, int Level)
        {
            double siny = Math.Sin(Lat * Math.PI / 180);
            return (LevelSize[Level] / 2) - (0.5 * Math.Log((1 + siny) / (1 - siny)) * LevelSize[Level] / (2 * Math.PI));
        }
        /// <summary>
        /// Ellipsoidal Mercator used for Yandex tiles, with semi-major axis 6378137 and
        /// eccentricity e. The northing a·ln(tan(π/4+φ/2)/tan(π/4+asin(e·sinφ)/2)^e) is subtracted
        /// from a constant and scaled by 2^(Level−23), so pixel Y grows southward as in the
        /// spherical version.
        /// </summary>
        public double YandexLat2BmpPix(double Lat, int Level)
        {
            double phi = Lat * Math.PI / 180;
            double a = 6378137;
            double e = 0.0818191908426;
            double uu1 = Math.Tan(Math.PI / 4 + phi / 2) / Math.Pow(Math.Tan(Math.PI / 4 + Math.Asin(e * Math.Sin(phi)) / 2), e);
            return (20037508.342789 - a * Math.Log(uu1)) * 53.5865938 / Math.Pow(2, 23 - Level);
        }
        /// <summary>
        /// Inverse of GoogleLat2BmpPix through φ = 2·atan(e^u) − π/2, where u is the pixel's scaled
        /// distance above the centre; y = size/2 gives 0°.
        /// </summary>
        public double GoogleBmpPix2Lat(double y, int Level)
        {
            double uu2 = (y - (LevelSize[Level] / 2)) / -(LevelSize[Level] / (2 * Math.PI));
            return ((2 * Math.Atan(Math.Exp(uu2)) - (Math.PI / 2)) * 180 / Math.PI);
        }
        /// <summary>
        /// Inverse of YandexLat2BmpPix. It turns the pixel into a northing, gets the spherical
        /// latitude from it, then corrects that for the ellipsoid with a four-term series in sin 2u
        /// to sin 8u. Paired with GoogleBmpPix2Lat, it moves a Y value between the two pixel
        /// spaces.
        /// </summary>
        public double YandexBmpPix2Lat(double y, int Level)
        {
            double a = 6378137,
           k1 = 0.00335655146887969,
           k2 = 0.00000657187271079536,
           k3 = 0.00000001764564338702,
           k4 = 0.00000000005328478445,
           uua, uui, phi;
            double uu1 = 20037508.342789 - y * Math.Pow(2, 23 - Level) / 53.5865938;
            uua = 1.57079632679489661923 - 2 * Math.Atan(1 / Math.Exp(uu1 / a));
            uui = uua + k1 * Math.Sin(2 * uua) + k2 * Math.Sin(4 * uua) + k3 * Math.Sin(6 * uua) + k4 * Math.Sin(8 * uua);
            phi = uui * 180 / Math.PI;
            return phi;
        }
        /// <summary>
        /// Longitude reached after moving Diff pixels east at Level.
        /// </summary>
        public double GoogleLonPixDiff(double Lon, int Level, int Diff)
        {
            return GoogleBmpPix2Lon(GoogleLon2BmpPix(Lon, Level) + Diff, Level);
        }
        /// <summary>
        /// Latitude reached after moving Diff pixels down at Level; a positive Diff goes south.
        /// </summary>
        public double GoogleLatPixDiff(double Lat, int Level, int Diff)
        {
            return GoogleBmpPix2Lat(GoogleLat2BmpPix(Lat, Level) + Diff, Level);
        }
        /// <summary>
        /// Converts a world pixel to a geographic point with X as longitude and Y as latitude.
        /// Latitude uses the Yandex or spherical formula to match the current map type.
        /// </summary>
        protected PointF GeographicCoordinats(Point p, int Level)
        {
            PointF pf = new PointF();
            pf.X = (float)GoogleBmpPix2Lon(Convert.ToDouble(p.X), Level);
            if (mapType == TypeMap.YandexMap || mapType == TypeMap.YandexSat || mapType == TypeMap.YandexPeoplsMap)
                pf.Y = (float)YandexBmpPix2Lat(Convert.ToDouble(p.Y), Level);
            else
                pf.Y = (float)GoogleBmpPix2Lat(Convert.ToDouble(p.Y), Level);
            return pf;
        }
        /// <summary>
        /// Reverse of GeographicCoordinats; the results are truncated to whole pixels.
        /// </summary>
        protected Point PixelCoordinats(PointF p, int Level)
        {
            Point pf = new Point();
            pf.X = (int)GoogleLon2BmpPix(Convert.ToDouble(p.X), Level);
            if (mapType == TypeMap.YandexMap || mapType == TypeMap.YandexSat || mapType == TypeMap.YandexPeoplsMap)
                pf.Y = (int)YandexLat2BmpPix(Convert.ToDouble(p.Y), Level);
            else
                pf.Y = (int)GoogleLat2BmpPix(Convert.ToDouble(p.Y), Level);
            return pf;
        }
        /// <summary>
        /// Same conversion as GeographicCoordinats, returned as a LatLong built from latitude first
        /// and longitude second.
        /// </summary>
        protected LatLong GetLatLong(Point p, int Level)
        {
            PointF pf = new PointF();
            pf.X = (float)GoogleBmpPix2Lon(Convert.ToDouble(p.X), Level);
            if (mapType == TypeMap.YandexMap || mapType == TypeMap.YandexSat || mapType == TypeMap.YandexPeoplsMap)
                pf.Y = (float)YandexBmpPix2Lat(Convert.ToDouble(p.Y), Level);
            else
                pf.Y = (float)GoogleBmpPix2Lat(Convert.ToDouble(p.Y), Level);

            LatLong pf3 = new LatLong(pf.Y, pf.X);

            return pf3;
        }

        /// <summary>
        /// Расситать дистанцию между двумя точками, в системе WGS-84
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public double calc2PointDistance(LatLong start, LatLong end)
        {
            // Returns the distance in metres on the ellipsoid. The haversine central angle is
            // multiplied by the radius of curvature along the azimuth β, computed from the
            // meridian radius M and prime-vertical radius N at the mean latitude as M·N/(M·sin²β +
            // N·cos²β). For two identical points the angle is 0, the azimuth becomes 0/0 and the
            // result is NaN, which OnMouseClick uses to reject repeated points.
            double dECEFLat1 = start.Latitude;
            double dECEFLong1 = start.Longitude;
            double dECEFLat2 = end.Latitude;
            double dECEFLong2 = end.Longitude;

            //переводим все градусы в радианы
            double toRadCoeff = Math.PI / 180;
            double dFi, dL, dFim, dMerHor, dPrimVert, dAlpha, dBeta, dProm, dDlinnaGeod;
            double dA = 6378137; //полуось Земли -Large radius of Earth ellipsoid in m
            // Used as the squared eccentricity in both curvature radii below.
            double dAlpSqr = 0.006739496742337; //эксцентриситет

            //метод Крассовского (Геодезическая задача на плоскости)
            dL = (dECEFLong1 - dECEFLong2) * toRadCoeff;
            dFi = (dECEFLat1 - dECEFLat2) * toRadCoeff;
            dFim = (dECEFLat1 + dECEFLat2) / 2 * toRadCoeff;

            //Расчитываем радиус кривизны первого вертикала
            dProm = 1 - dAlpSqr * Math.Pow(Math.Sin(dFim), 2);
            //Расчитываем радиус кривизны меридиана
            dMerHor = dA * (1 - dAlpSqr) / Math.Pow(dProm, 1.5);
            dPrimVert = dA / Math.Sqrt(1 - dAlpSqr * Math.Sin(dFim) * Math.Sin(dFim));
            dAlpha = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(dFi / 2), 2) + Math.Cos(dECEFLat2 * toRadCoeff) * Math.Cos(dECEFLat1 * toRadCoeff) * Math.Pow(Math.Sin(dL / 2), 2)));
            dBeta = Math.Asin(Math.Cos(dECEFLat2 * toRadCoeff) * Math.Sin(dL) / Math.Sin(dAlpha));
            dProm = (dMerHor * dPrimVert) / (dMerHor * Math.Pow(Math.Sin(dBeta), 2) + dPrimVert * Math.Pow(Math.Cos(dBeta), 2));
            dDlinnaGeod = dAlpha * dProm;

            return dDlinnaGeod;
        }

        /// <summary>
        /// Получить географические координаты точки контрола
        /// </summary>
        /// <param name="p"></param>
        /// <param name="Level"></param>
        /// <returns></returns>
        public LatLong GetGeographicCoordinats(Point p, int Level)
        {
            // Adds the corner to a point in control coordinates to get world pixels, then converts
            // at Level. The corner belongs to the current zoom, so the result matches the screen
            // only when Level equals Zoom.
            return new LatLong(GeographicCoordinats(new Point(topLeftCorner.X + p.X, topLeftCorner.Y + p.Y), Level));
        }

        /// <summary>
        /// Установить версии тайлов
        /// </summary>
        public void SetMapVersion(string _verYandexMap, string _verYandexSat, string _verGoogleSat)
        {
            // Accepts values with or without the "v=" prefix: "2.20.0" and "v=2.20.0" both store
            // "v=2.20.0". Once called, PathCache keeps these values. Layers already built keep the
            // version they were created with until the map type changes.
            verYandexMap = _verYandexMap.Contains("v=") ? _verYandexMap : "v=" + _verYandexMap;
            verYandexSat = _verYandexSat.Contains("v=") ? _verYandexSat : "v=" + _verYandexSat;
            verGoogleSat = _verGoogleSat.Contains("v=") ? _verGoogleSat : "v=" + _verGoogleSat;
            MapVersionHasBeenSet = true;
        }
        #endregion Methods

        #region Events
        /// <summary>
        /// Raised with this control as source when the search form reports coordinates.
        /// </summary>
        public delegate void DelegatOfObtainCoordinates(object source, PointF coordinates);

        public event DelegatOfObtainCoordinates ObtainCoordinates
        {
            add { obtainCoordinates += value; }
            remove { obtainCoordinates -= value; }
        }

        public delegate void DelegatOfChangeZoom(object source);

        /// <summary>
        /// Raised when zoom changes through the Zoom property, SetCentr, the zoom methods, the
        /// mouse or PathCache; handlers read the new value from Zoom. In the Zoom setter it fires
        /// before the view moves.
        /// </summary>
        public event DelegatOfChangeZoom ChangeZoom
        {
            add { changeZoom += value; }
            remove { changeZoom -= value; }
        }
        #endregion Events
        

        /// <summary>
        /// MapPoint
        /// </summary>
        private class MapPoint
        {
            /// <summary>
            /// Tile identity parsed from a URL, where X and Y are tile indices, not pixels. Its
            /// ToString is the key of trafficByURL, so all four fields take part in that identity.
            /// </summary>
            public double X;
            public double Y;
            public int Zoom;
            public TypeLayer LayerType;

            public override string ToString()
            {
                // Produces text such as "X=301 Y=156 Zoom=8 MapType=Traffic".
                return "X=" + X + " Y=" + Y + " Zoom=" + Zoom + " MapType=" + LayerType.ToString();
            }
        }
    }
}
