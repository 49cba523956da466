/*
 * Models a modem block: its settings sit in plain properties, and a list of four SMS/call
 * recipients is filled with defaults by the constructor. Phone numbers convert between text and a
 * ten-byte array holding one digit per byte. SMSCall packs each recipient into a flag byte, an
 * ASCII phone and a zero terminator, and reads the same layout back. The ObjBlock overrides here
 * read nothing and write a blank 2048-byte block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using libObjects;

namespace libObjects
{
    public class Modem : ObjBlock
    {
        public enum EnTypeSettingModem { SurgardRaldador = 0, Surgard = 1, SurgardGorisont = 2, NoPulu = 3 } 
        private int typeModem;
        public int _typeModem { get { return typeModem; } set { typeModem = value; } }
        public int _identParol { get; set; }
        public int _identifKomm { get; set; }
        /// <summary>
        /// The constructor adds four entries. The first is an emergency channel with fire reporting
        /// and the other three are text recipients, the same flags SetDefault(true) and
        /// SetDefault(false) set.
        /// </summary>
        public List<SMSCall> ListSMSCall = new List<SMSCall>();
        public bool _isRead { get; set; }
        public int _city { get; set; }

        private int countSIMq = 0;
        public int _countSIM { get { return countSIMq; } set { countSIMq = value; } }
        public int _GPRSSIM1 { get; set; }
        public int _GPRSSIM2 { get; set; }
        public int _numModem { get; set; }

        public Modem(int typeModem)
        {
            this.typeModem = typeModem;
            _isRead = false;
            ListSMSCall.Add(new SMSCall() {EmergencyChannel = true, TextView = false, Fire = true, Fault = false, Post = false, Other = false, Call = false });
            ListSMSCall.Add(new SMSCall() { EmergencyChannel = false, TextView = true, Fire = false, Fault = false, Post = false, Other = false, Call = false });
            ListSMSCall.Add(new SMSCall() { EmergencyChannel = false, TextView = true, Fire = false, Fault = false, Post = false, Other = false, Call = false });
            ListSMSCall.Add(new SMSCall() { EmergencyChannel = false, TextView = true, Fire = false, Fault = false, Post = false, Other = false, Call = false });
        }

        //преобразование строки в массив телефонного номера
        public virtual byte[] convertStringPhoneToArr(string str)
        {
            // The result is always ten bytes, and each character becomes one digit byte at the
            // same index. A 'я' leaves a zero there, so "12я4" gives 1,2,0,4 followed by six
            // zeros. A string longer than ten characters, or one holding any other non-digit,
            // throws.
            byte[] b = new byte[10];
            if (str != "")
            {
                for (int i = 0; i < str.Length; i++) 
                {
                    if (str[i] != 'я')
                    {
                        b[i] = Byte.Parse(str[i].ToString());
                    }
                }
            }
            return b;
        }
        //преобразование массива телефонного номера в строку
        public virtual string convertArrPhoneToString(byte[] b)
        {
            string outstr = "";
            // An empty array, or one whose first byte is 0 or 0xff, gives an empty string.
            // Otherwise every byte is written in decimal and trailing zeros stay, so 1,2,0,4 and
            // six zeros give "1204000000".
            if (b.Length!=0 && b[0]!=0&& b[0]!=0xff)
            {
                for (int i=0;i<b.Length;i++)
                {
                    outstr = outstr + b[i].ToString();
                }
            }
            return outstr;
        }

        /// <summary>
        /// Reads nothing, so the modem's properties keep their current values.
        /// </summary>
        public override void FillObject(byte[] b, Pribor pribor){}

        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            // Returns 2048 zero bytes whatever is passed in.
            return new byte[2 * 1024];
        }
    }

    public class SMSCall
    {
        public bool IsUse { get; set; }
        public string Phone { get; set; } = "";
        public bool EmergencyChannel { get; set; }
        public bool TextView { get; set; }
        public bool Fire { get; set; }
        public bool Fault { get; set; }
        public bool Post { get; set; }
        public bool Other { get; set; }
        public bool Call { get; set; }

        public void SetDefault(bool emergency = false)
        {
            IsUse = false;
            if (emergency)
            {
                EmergencyChannel = true;
                TextView = false;
                Fire = true;
            }
            else
            {
                EmergencyChannel = false;
                TextView = true;
                Fire = false;
            }
            Fault = false;
            Post = false;
            Other = false;
            Call = false;
            Phone = "";
        }

        public void FillObject(byte[] data)
        {
            // The pair 0x01, 0x00 at the start marks an unused entry. Only IsUse changes and every
            // other property keeps its value. The data must hold at least two bytes.
            if (data[0] == 0x01 && data[1] == 0x00)
            {
                IsUse = false;
                return;
            }

            IsUse = true;
            // The flags come from positions 0 through 6 of the first byte, in the same order
            // GetBytes writes them.
            EmergencyChannel = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 0, 1));
            TextView = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 1, 1));
            Fire = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 2, 1));
            Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 3, 1));
            Post = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 4, 1));
            Other = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 5, 1));
            Call = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[0], 6, 1));
            // The phone is every byte between the flag byte and the last byte, which is taken as
            // the terminator. For 0x03,'1','2',0x00 both EmergencyChannel and TextView are set and
            // Phone is "12".
            byte[] b = new byte[data.Length - 2];
            Array.Copy(data, 1, b, 0, b.Length);
            ASCIIEncoding buff = new ASCIIEncoding();
            Phone = buff.GetString(b);
        }

        public byte[] GetBytes()
        {
            if (IsUse)
            {
                // The size is one flag byte, the phone and a zero terminator. ASCII gives one byte
                // per character, so the phone bytes fill the middle exactly.
                byte[] b = new byte[1 + Phone.Length + 1];
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], EmergencyChannel ? 1 : 0, 0);
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], TextView ? 1 : 0, 1);
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], Fire ?  1 : 0, 2);
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], Fault?  1 : 0, 3);
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], Post?   1 : 0, 4);
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], Other?  1 : 0, 5);
                b[0] = LibrarySYRETIA.Classes.BitOperation.SetValueToByte(b[0], Call?   1 : 0, 6);
                ASCIIEncoding buff = new ASCIIEncoding();
                byte[] bPhone = buff.GetBytes(Phone);
                Array.Copy(bPhone, 0, b, 1, bPhone.Length);
                b[b.Length - 1] = 0x00;
                return b;
            }
            else
            {
                // An unused entry is written as a single zero byte.
                return new byte[1];
            }
        }
    }
}
