/*
 * Keeps one device identifier in three forms that are set together: an int, its four bytes and a
 * hyphenated hex string such as "0A-0B-0C-0D". The byte-array and decimal-string overloads of
 * setIdentif fill all three, and getLast5Simbol reads the string form.
 */
using System;
using System.Text;

namespace libObjects
{
    public class IdentificatorPribor
    {
        public int identifPriborInt;
        public byte[] identifPriborByte = new byte[4];
        public string identifPriborString = "";

        public IdentificatorPribor()
        {
        }

        public void setIdentif(byte[] ident)
        {
            // The caller's array is stored by reference rather than copied, and it needs at least
            // four bytes. The int and string forms use the machine byte order.
            identifPriborByte = ident;
            identifPriborInt = BitConverter.ToInt32(ident, 0);
            identifPriborString = BitConverter.ToString(ident, 0, 4);
        }

        public void setIdentif(int ident)
        {
        }

        public void setIdentif(string ident)
        {
            // Convert.ToInt32 throws on text that is not a whole number in int range.
            identifPriborByte = BitConverter.GetBytes(Convert.ToInt32(ident));
            identifPriborInt = BitConverter.ToInt32(identifPriborByte, 0);
            identifPriborString = BitConverter.ToString(identifPriborByte, 0, 4);
        }

        /// <summary>
        /// Получить серийный номер без "-", последние 5 символов
        /// </summary>
        /// <returns></returns>
        public string getLast5Simbol()
        {
            if (identifPriborString != "")
            {
                string temp = identifPriborString.Replace("-", "");
                // Example: "0A-0B-0C-0D" becomes "0A0B0C0D", and the result is "B0C0D".
                return temp.Substring(temp.Length - 5, 5);
            }

            return "";
        }
    }
}
