/*
 * Helpers for the device's byte formats: length-prefixed text and byte fields, and IP addresses as
 * four bytes. It also covers bit fields inside a byte, the frame checksum, a single-byte Cyrillic
 * text mapping, signed temperature bytes, and small array and string conversions. The methods keep
 * no state and do not depend on each other's order. UsbPacket.GetPacket uses calcCheckSumm to
 * close its frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO.Ports;
using LibrarySYRETIA.Classes;

namespace libObjects
{
    public static class Func
    {
        
        /// <summary>
        /// Codes 0-7 map to interface names; any other code gives an empty string.
        /// </summary>
        public static string getNameInterfice(int type)
        {
            string result = "";
            switch (type)
            {
                case 0: result = "csd sim1"; break;
                case 1: result = "csd sim2"; break;
                case 2: result = "gprs sim1"; break;
                case 3: result = "gprs sim2"; break;
                case 4: result = "wi-fi"; break;
                case 5: result = "ethernet"; break;
                case 6: result = "sms sim1"; break;
                case 7: result = "sms sim2"; break;
            }

            return result;
        }
        
        /// <summary>
        /// Reads a field whose first byte L counts the text plus a trailing zero. Chars come from
        /// pos+1 to pos+L-1, one byte each with no Cyrillic mapping, and pos advances by L+1. Bytes
        /// 04 61 62 63 00 at pos 0 give "abc" and pos 5. An out-of-range field returns "" without
        /// moving pos; the empty marker 01 00 returns "" and moves pos by 2.
        /// </summary>
        public static string getTextVarLen(byte[] b, ref int pos)
        {
            if (pos >= b.Length) return "";
            string result = "";
            int i = 0;
            int l = b[pos];
            if (pos + l >= b.Length) return "";
            if (b[pos] == 1 && b[pos + 1] == 0)
            {
                pos += 2;
                return "";
            }

             for (i = pos + 1; i < pos + l; i++)
                result = result + Convert.ToChar(b[i]);
            
            pos += (l + 1);
            return result;
        }


        /// <summary>
        /// Writes the layout getTextVarLen reads: length byte txt.Length+1, the low 8 bits of each
        /// char, then a zero; it returns the next position. Empty text writes 01 00. b needs
        /// txt.Length + 2 bytes from pos, and text over 254 chars wraps the length byte.
        /// </summary>
        public static int WriteTextToArrayA(byte[] b, string txt, int pos)
        {
            int newPos = 0;
            if (txt.Length == 0)
            {
                b[pos] = 1; b[pos + 1] = 0;
                newPos = pos + 2;
            }
            else
            {
                txt = txt.Replace("\0", "");
                b[pos] = (byte)(txt.Length + 1);
                for (int i = 0; i < txt.Length; i++)
                    b[pos + 1 + i] = (byte)Convert.ToInt32(txt[i]);

                b[pos + txt.Length + 1] = 0;
                newPos = pos + txt.Length + 2;
            }

              return newPos;
        }

        /// <summary>
        /// Same field layout for raw bytes; null or empty input writes 01 00.
        /// </summary>
        public static int WriteByteToArrayA(byte[] b, byte[] bData, int pos)
        {
            int newPos = 0;
            if (bData == null || bData.Length == 0)
            {
                b[pos] = 1; b[pos + 1] = 0;
                newPos = pos + 2;
            }
            else
            {
                b[pos] = (byte)(bData.Length + 1);
                Array.Copy(bData, 0, b, pos + 1, bData.Length);
                b[pos + bData.Length + 1] = 0;
                newPos = pos + bData.Length + 2;
            }

            return newPos;
        }

        // проверка является ли строка фона ip адресом
        public static bool IsIPAddress(string phone)
        {
            // True when IPAddress.Parse accepts the string, which includes IPv6 and short forms
            // such as "1".
            bool res = false;
            try
            {
                IPAddress ip = IPAddress.Parse(phone);
                res = true;
            }
            catch { }

            return res;
        }
        /// <summary>
        /// Returns true or throws from Convert.ToByte; ipa gets one byte per dot-separated part,
        /// however many there are.
        /// </summary>
        public static bool IPStringSeparate(string phone, ref byte[] ipa)
        {
            string[] ipArray = phone.Split('.');
            ipa= ipArray.Select(x => Convert.ToByte(x)).ToArray();
            return true;
        }

        /// <summary>
        /// Shift right, then mask: 0b1010 with shift 1 gives 1, and 0b1100 with shift 2 and mask 3
        /// gives 3.
        /// </summary>
        public static int getIntFromByte(int b, int shiftCountBit, int mask = 1)
        {
            int resByte = b >> shiftCountBit;
            return (resByte&mask);
        }
        public static byte[] convertIPStrintToArrByte(string ip, char sepLiteral = '.')
        {

            string[] arrStr;
            byte[] arrB = new byte[4];
            // The split is limited to four parts, and anything other than exactly four leaves
            // 0.0.0.0. Blank parts stay 0, spaces inside a part are removed, and the byte cast
            // keeps the low 8 bits, so 256 becomes 0.
            arrStr = ip.Split(new char[] { sepLiteral }, 4);
            if (arrStr.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (arrStr[i].Trim() != "")
                    {
                        arrB[i] = (byte)int.Parse(arrStr[i].Replace(" ", ""));
                    }
                }
            }
            return arrB;
        }
        /// <summary>
        /// Reads ip[0..3] only, so at least four bytes are needed.
        /// </summary>
        public static string convertIPArrByteToStrint(byte[] ip)
        {
            string res = "";
            for (int i = 0; i < 4;i++ )
            {
                if (i != 0) res += ".";
                res += ip[i].ToString();
              
            }
            return res;
        }
        
        /// <summary>
        /// Clears the bits of countBit &lt;&lt; pos, then ORs in numm &lt;&lt; pos, so countBit
        /// acts as a bit pattern: b=0xFF, numm=0, pos=3 gives 0xF7. A negative numm becomes 0, and
        /// numm itself is not masked.
        /// </summary>
        public static byte setByteToInt(int b, int numm, int pos, int countBit = 1)
        {
            if (numm < 0) numm = 0;
            int i = 255 - (countBit << pos);
            b = (b & (i));
            int n = numm << pos;
            b |= n;
            return (byte)b;
        }

        /// <summary>
        /// Same update as setByteToInt without the byte cast; the 255-based mask also clears any
        /// bits of b above bit 7, so 0x1FF at pos 0 with numm 0 gives 0xFE.
        /// </summary>
        public static int getIntFromInt(int b, int numm, int pos, int countBit)
        {
            if (numm < 0) numm = 0;
            int i = 255 - (countBit << pos);
            b = (b & (i));
            int n = numm << pos;
            b |= n;
            return b;
        }
        
        //преобразование битой последовательности в int
        public static int getIntFromBitArray(BitArray bitArray)
        {

            // At most 32 bits so they fit one int; bit 0 of the BitArray becomes the lowest bit.
            if (bitArray.Length > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");

            int[] array = new int[1];
            bitArray.CopyTo(array, 0);
            return array[0];
        }

        //расчет контрольной суммы
        public static int calcCheckSumm(byte[] bt)
        {
            // Sums every byte except the last, which is the checksum slot, and returns 255 minus
            // the low byte of the sum. An IdentGet frame with zero address and length sums to
            // 0x146, giving 0xB9. Every byte of the frame, checksum included, then adds to 0xFF
            // modulo 256.
            int sum = 0;
            for (int i = 0; i < bt.Length - 1; i++)
            {
                sum += bt[i];
            }
            return (255 - (sum & 0xff));
        }

        //сравнение массивов
        public static bool comparArr(byte[] b1, byte[] b2)
        {
            // True only for equal lengths and equal bytes; two empty arrays compare equal.
            bool res = true;
            int i = 0;
            if (b1.Length == b2.Length)
            {
                foreach (byte b in b1)
                {
                    if (b != b2[i]) res = false;
                    i++;
                }
            }
            else res = false;
            return res;
        }
        /// <summary>
        /// Compares only the first min(length) bytes, so {1,2} matches {1,2,3} in either order, and
        /// an empty array matches anything.
        /// </summary>
        public static bool comparArrNoLong(byte[] b1, byte[] b2)
        {
            bool res = true;
            int i = 0;
            if (b1.Length == b2.Length || b1.Length < b2.Length)
            {
                foreach (byte b in b1)
                {
                    if (b != b2[i]) res = false;
                    i++;
                }
            }
            else
            {
                if (b1.Length > b2.Length)
                {
                    foreach (byte b in b2)
                    {
                        if (b != b1[i]) res = false;
                        i++;
                    }
                }
            }

            return res;
        }

        public static string AsciiArrayToString(byte[] ascii)
        {
            string str = "";
            int convert = 0;
            for (int i = 0; i < ascii.Length; i++)
            {
                // Bytes C0-FF shift up by 0x350 into А..я; this mirrors the −0x350 step in
                // ToAsciiArray. Lower bytes are symbols such as » or ± and stay as they are.
                if (ascii[i] >= 0xC0 && ascii[i]<=0xFF)
                    convert = ascii[i] + 0x350;
                else 
                convert = ascii[i];

                str += char.ConvertFromUtf32(convert);
            }
            return str;
        }

        /// <summary>
        /// Same mapping, but stops at the first 0x00 or 0xFF byte; C0 C1 00 41 gives "АБ".
        /// </summary>
        public static string AsciiArrayToStringNo255And0(byte[] ascii)
        {
            string str = "";
            int convert = 0;
            for (int i = 0; i < ascii.Length; i++)
            {
                if (ascii[i] == 0 || ascii[i] == 255)
                    break;
                if (ascii[i] >= 0xC0 && ascii[i] <= 0xFF)
                    convert = ascii[i] + 0x350;
                else
                    convert = ascii[i];

                str += char.ConvertFromUtf32(convert);
            }
            return str;
        }       

        public static byte[] ToAsciiArray(string str)
        {
          
            // Null gives an empty array.
            if (str == null) str = "";

            // One byte per UTF-16 char; every char is then rewritten.
            byte[] ascii = new byte[str.Length];

            // Ё (U+0401) and ё (U+0451) lie outside the mapped range and would keep only their low
            // byte, so they become Е and е first.
            str = str.Replace("Ё", "Е");
            str = str.Replace("ё", "е");

         
            
           for (int i = 0; ((i < str.Length));i++ )
           {                
                // Each char is read on its own, so a surrogate pair gives two bytes.
                int codA = str[i];

                // А (U+0410) minus 0x350 gives 0xC0, and я (U+044F) gives 0xFF; other chars keep
                // their low 8 bits.
                if (codA >= 0x0410 && codA <= 0x44F)
                    ascii[i] = (byte)(codA - 0x350);
                else
                    ascii[i] = (byte)codA;              
           }
           
            return ascii;
        }

       public static byte convertTemperatureInByte(int t)
        {
            // Two's complement: -5 becomes 0xFB, and values outside -128..127 wrap, so 200 becomes
            // 0xC8 and reads back as -56.
            return (byte)(sbyte)t;            
        }

       public static int convertByteInTemperature(byte b)
       {
           return (sbyte)b;
       }

       public static int countIndexArr(int[] b, int value)
       {
           int res = 0;
           foreach (int c in b)
           {
               if (c == value)
                   res++;
           }
           return res;
       }

       
       public static byte[] fillArrayByte(byte[] b,int value = 0)
       {
           for (int i = 0; i < b.Length; i++)
               b[i] = (byte)value;

           return b;
       }
      
        public static string cropExtraSimbol(string text)
        {
            // Removes NULs and every 'я' anywhere in the text, then trims. In AsciiArrayToString
            // output, byte 0xFF appears as 'я'.
            return text.Replace("\0", "").Replace("я","").Trim();
        }

        public static string convertArrByteToString(byte[] arrB, string split = "")
        {
            // Decimal bytes joined by split, so {1,20} with "," gives "1,20" once the trailing
            // separator is cut. An empty array makes Substring throw when split is not empty.
            string str = "";
            foreach (byte b in arrB)
            {
                str += b.ToString() + split;
            }
            str = str.Substring(0, str.Length - split.Length);
            return str;
        }
        /// <summary>
        /// Конвертор массива байтов в строку вида зафиксированных  с разделителем "," , например - : 1,2,3,4,6,9...
        /// режим работы True - зафиксирован; False - снят
        /// </summary>
        public static string ConvertMaskBitToString(byte[] data, int countByte)
        {
            // Numbers bits from 1, low bit first in each byte, and lists the set ones up to
            // countByte. data {0x05, 0x01} with countByte 16 gives "1,3,9". Bits past countByte
            // are ignored, and no set bits gives "".
            string res = "";
            int line = 1; // счетчик последовательности датчика
            foreach (byte d in data)
            {
                for (int j = 0; j <= 7; j++)
                {
                    if (line <= countByte && getIntFromByte(d, j, 1) == 1) // если будет больше количества датчиков(если в зоне будет меньше датчиков заполняемых данными) - будет выход за размер массива
                    {
                        res += line + ",";

                    }
                    line++;
                }
            }
            if (res.Length == 0) return "";
            
            return (res.Remove(res.Length - 1, 1));
        }

        public static string ConvertArrayToHexString(byte[] array)
        {
            // Hex pairs joined by dashes, such as 0A-FF; null gives "".
            if (array == null)
                return "";

            return BitConverter.ToString(array);
        }
    }
    class ListObj
    {
        public ListObj()
        {
 
        }
    }
}
