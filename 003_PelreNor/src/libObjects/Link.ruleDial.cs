/*
 * Describes connection settings. Link joins an itemPCN target with a channel type from LinkType
 * and an interval. ruleDial carries channel, phone, city and port values as plain properties
 * filled by its constructors.
 */
using System.ComponentModel;

namespace libObjects
{
    public class Link
    {
        public itemPCN Pcn { get; set; } = new itemPCN(); //типа самого ПЦН к которому подключается ПРИБОР
        public Link.LinkType Interfice { get; set; } = LinkType.WiFi;
        public int IntervalTime { get; set; } //маркиратор передачи ручной на канале 

        /// <summary>
        /// Each member has an explicit numeric code, and its Description attribute supplies the
        /// display text. Each SIM2 code is the matching SIM1 code plus 16 (65→81, 66→82, 67→83).
        /// </summary>
        public enum LinkType
        {
            [Description("Wi-Fi")] WiFi = 4,
            [Description("CSD SIM1")] CSDSim1 = 65,
            [Description("SMS SIM1")] SMSSim1 = 66,
            [Description("GPRS SIM1")] GPRSSim1 = 67,
            [Description("Ethernet")] Ethernet = 69,


            [Description("CSD SIM2")] CSDSim2 = 81,
            [Description("SMS SIM2")] SMSSim2 = 82,
            [Description("GPRS SIM2")] GPRSSim2 = 83,
        }
    }

    public class ruleDial
    {
        public string _textChannel { get; set; }
        public int _idPhonePcn { get; set; }
        public int _typeInterfice { get; set; }
        public int _timeSet { get; set; }
        public int _kodPhone { get; set; }
        public int _kodInterfice { get; set; }
        public string _city { get; set; }
        public string _nummPhone { get; set; }
        public int _Port { get; set; }

        public ruleDial()
        {

        }
        /// <summary>
        /// Only the three int values are assigned here. _city and every other property keep their
        /// defaults, null or 0.
        /// </summary>
        public ruleDial(int idPhonePcn, int typeInterfice, int timeSet, string city)
        {
            this._idPhonePcn = idPhonePcn;
            this._typeInterfice = typeInterfice;
            this._timeSet = timeSet;
        }

        /// <summary>
        /// Copies every argument into its property. _Port is not a parameter, so it stays 0.
        /// </summary>
        public ruleDial(string textChannel, int idPhonePcn, int typeInterfice, int timeSet, int kodPhone, int kodInterfice, string city, string nummPhone)
        {
            this._textChannel = textChannel;
            this._idPhonePcn = idPhonePcn;
            this._typeInterfice = typeInterfice;
            this._timeSet = timeSet;
            this._kodPhone = kodPhone;
            this._kodInterfice = kodInterfice;
            this._city = city;
            this._nummPhone = nummPhone;
        }
    }
}
