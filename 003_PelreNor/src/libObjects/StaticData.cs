/*
 * Holds program-wide values in public static members that any code may read and reassign, from
 * flags and counters to colours and the program name. The objects created in field initialisers
 * (Usb, Pribor, CurrentKey, Eventlist, IdentificatorPribor) come into being when the class is
 * first used.
 */
using System.Windows.Forms;
using System.Drawing;

namespace libObjects
{
    public static class StaticData
    {
        public static int verDB = 0;
        public static bool isRR;
        /// <summary>
        /// Has no initialiser, so it stays null until assigned, and a call through it before then
        /// throws NullReferenceException.
        /// </summary>
        public static ClassEvent Events { get; set; }
        public static bool _isReadConf = false;
        /// <summary>
        /// A property over the public _isReadConf field, so writing either one changes the same
        /// value. isReadConfig below is a separate field and does not follow it.
        /// </summary>
        public static bool isReadConf
        {
            get { return _isReadConf; }
            set { _isReadConf = value; }
        }
        /// <summary>
        /// Returns whatever the Pribor field holds at the time of the call, so a later reassignment
        /// of Pribor shows up on the next call.
        /// </summary>
        public static Pribor getPribor()
        {
            return Pribor;
        }
        public static PelreNor.UserControls.DeviceList.UsItemDeviceList OldClickDevice = null;
        public static PelreNor.UserControls.KeyList.UsItemKeyList OldClickKey = null;
        public static bool isReadConfig = false;
        /// <summary>
        /// ColorEnableBlock is the background usMenu applies to itself. The disable colours are a
        /// named colour and a system colour.
        /// </summary>
        public static Color ColorEnableCaption = Color.FromArgb(245, 176, 108);
        public static Color ColorDisableCaption = Color.LightGray;
        public static Color ColorEnableBlock = Color.FromArgb(247, 222, 198);
        public static Color ColorDisableBlock = System.Drawing.SystemColors.Control;
        public static bool Logging = false;

        /// <summary>
        /// Used as the caption of each message box shown through StaticProcedures.MessageBoxShow.
        /// </summary>
        public static string NameProgramm = "Конфигуратор ВС-ПК ВЕКТОР-С 2.0.2";
        public static string NamePribor = "ВС-ПК ВЕКТОР-С";
        public static string VersProgramm = "";
        public static UsbHidSYRETIA.UsbObject Usb = new UsbHidSYRETIA.UsbObject();
                
        public static Pribor Pribor = new Pribor();
        public static KeyObject CurrentKey = new KeyObject();
        public static EventList Eventlist = new EventList();
        public static IdentificatorPribor IdentificatorPribor = new IdentificatorPribor();

        public static int CountByteDataMax = 56;
        public static int CountDevice = 64;
        public static int CountZone = 13;
        public static int CounterKey = 128;
        public static int CountCMDforPercent = 0;

        public static string dirAppData = "";
        public static string ApplicationStartupPath = "";
        public static string dirWriteSoft = "";

        public static string versFW = "";
        public static string versHW = "";
        public static int versHW1 = 0;
        public static int versHW2 = 0;
        public static int versProtokolModem = 0;

        public static bool isNewObj = false;
        public static bool isDBRaldador = false;
        public static bool isDefConf = false;
        public static bool isConnect = false;
        public static bool newConfig = true;
        public static string dir = "";
        public static string identif = "";
        public static int cmdTypePr = 0;

        public static string nummObj = "";
        public static string action = "";
        public static string nodeTag = "";
        public static string passUsb = "";
        public static int passPanel = 0;
        public static bool equalIdentifPriborAndCMD = false;
        public static string namePriborDisplay = "";

        public static class LoadFormFlags
        {
            public static bool isLoadForm;
        }
        public static modeWorkPribor modePribor = modeWorkPribor.NULL;
        public static bool isGetKey = true;
        public static int maskJampers = 3;

        public static bool isGetDeviceEvent = false;
        public static bool isGetKeyEvent = false;

        /// <summary>
        /// None is -1, so implicit numbering gives Zone 0, Device 1 and Key 2.
        /// </summary>
        public enum EnTypeDataPanel
        {
            None = -1,
            Zone,
            Device,
            Key
        }
    }
}
