/*
 * Holds one phone or channel entry: a phone code, city code, number, port, index, label text, a
 * check flag and a modem interface type.
 */
namespace libObjects
{
    public class itemPhone
    {
        int kodPhone;
        public int _kodPhone
        {
            get { return kodPhone; }
            set { kodPhone = value; }
        }
        public string _kodCity { get; set; }
        public string _nummPhone { get; set; }
        public int _port { get; set; }
        public int _indexPhone { get; set; }
        public string _textPhone { get; set; }
        public bool _isCheck { get; set; }
        public typeInterficeModem _typeInterfice { get; set; }

        public itemPhone() { }
        /// <summary>
        /// _isCheck and _typeInterfice are not parameters, so they keep their defaults. port and
        /// kodCity default to 0 and an empty string when omitted.
        /// </summary>
        public itemPhone(int kodPhone, int indexPhone, string nummPhone, string textPhone, int port = 0, string kodCity = "")
        {
            this._kodCity = kodCity;
            this._kodPhone = kodPhone;
            this._nummPhone = nummPhone;
            this._port = port;
            this._textPhone = textPhone;
            this._indexPhone = indexPhone;
        }
    }
}
