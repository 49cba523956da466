using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace LibrarySYRETIA.Classes
{
    /// <summary>
    /// The program's log: each line goes to the console and to the log file of 004 (writeLogFile).
    /// </summary>
    public static class WriteLog
    {
        public static void ConsoleWriteLine(string text, bool isDebug)
        {
            Console.WriteLine(text);
            writeLogFile.writeLogFile.write(text, isDebug);
        }

        public static void ConsoleWriteLineAlways(string text)
        {
            Console.WriteLine(text);
            writeLogFile.writeLogFile.write(text);
        }

        public static void WriteText(string text)
        {
            Console.WriteLine(text);
            writeLogFile.writeLogFile.write(text);
        }
    }

    public static class ArrayOperation
    {
        /// <summary>True when both arrays have the same length and the same bytes.</summary>
        public static bool CompareTwoArray(byte[] first, byte[] second)
        {
            if (first == null || second == null) return first == second;
            return first.SequenceEqual(second);
        }

        /// <summary>The bytes in hex, joined by the separator.</summary>
        public static string ConvertArrayToString(byte[] data, string separator)
        {
            if (data == null) return "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 0) sb.Append(separator);
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>Sets every byte of the array to the value; returns the same array.</summary>
        public static byte[] FillByteArrayValue(byte[] data, int value)
        {
            if (data == null) return null;
            for (int i = 0; i < data.Length; i++) data[i] = (byte)value;
            return data;
        }
    }

    public static class BitOperation
    {
        /// <summary>The bits of b from bitPos on, under the mask.</summary>
        public static int GetValueFromByte(byte b, int bitPos, int mask)
        {
            return (b >> bitPos) & mask;
        }

        /// <summary>b with the bit at bitPos set (value non-zero) or cleared (value zero).</summary>
        public static byte SetValueToByte(byte b, int value, int bitPos)
        {
            return value != 0 ? (byte)(b | (1 << bitPos)) : (byte)(b & ~(1 << bitPos));
        }
    }

    public static class Debugging
    {
        /// <summary>Milliseconds passed since the given time.</summary>
        public static double TimeIntreval(DateTime since)
        {
            return (DateTime.Now - since).TotalMilliseconds;
        }
    }

    public static class Extended
    {
        /// <summary>The text of the member's [Description] attribute, else the member's name.</summary>
        public static string GetDescription(this Enum value)
        {
            string name = value.ToString();
            var field = value.GetType().GetField(name);
            if (field == null) return name;
            var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr == null ? name : attr.Description;
        }
    }
}
