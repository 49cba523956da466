using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

using System.Xml.XPath;
using System.Resources;

namespace Ixtario
{
    public class GL
    {
        // метод загружает курсор из файла
        [DllImport("User32.dll", EntryPoint = "LoadCursorFromFile")]
        private static extern IntPtr LoadCursorFromFile(String str);
        // метод загружает курсор из встроенных ресурсов
        [DllImport("user32.dll", EntryPoint = "CreateIconFromResourceEx")]
        static extern IntPtr CreateIconFromResourceEx(byte[] pbIconBits, UInt32 cbIconBits, Boolean fIcon, UInt32 dwVersion, Int32 cxDesired, Int32 cyDesired, UInt32 uFlags);
        // метод расчета угла в градусах от вертикали с учётом направления часовой стрелки
        public static float CalcAngle(Rectangle r, Point p, bool flULCorner)
        {
            double a, angle;
            angle = 0;
            a = 0;
            // вычисляем центр прямоугольника
            int cx = r.X + (r.Width / 2);
            int cy = r.Y + (r.Height / 2);
            // смещение координаты курсора относительно центра прямоугольника
            int x = p.X - cx;
            int y = p.Y - cy;
            // если проверяем угол относительно верхнего левого угла, для этого уменьшаем угол на величину равную углу верхнего левого угла
            if (flULCorner)
                a = 360 - Math.Atan((double)(Math.Abs(r.X - cx)) / (double)(Math.Abs(r.Y - cy))) * 180 / System.Math.PI;
            //	&Tan(a)=opposite/adjacent===equ=>>a=atn(opposite/adjacent)	
            if (x > 0 && y > 0)//I				// вычисление угла для случая находчения курсора в координатах x > 0 и y > 0
            {
                x = Math.Abs(x);
                y = Math.Abs(y);
                // Below and to the right: 90 plus the angle under the horizontal, e.g. (10, 10)
                // gives 135.
                angle = 90 + Math.Atan((double)y / (double)x) * 180 / Math.PI;
            }
            else if (x < 0 && y > 0)//II			// вычисление угла для случая находчения курсора в координатах x < 0 и y > 0
            {
                x = Math.Abs(x);
                y = Math.Abs(y);
                angle = 270 - Math.Atan((double)y / (double)x) * 180 / Math.PI;
            }
            else if (x < 0 && y < 0)//III			// вычисление угла для случая находчения курсора в координатах x < 0 и y < 0
            {
                x = Math.Abs(x);
                y = Math.Abs(y);
                // Above and to the left: measured back from 360, e.g. (-10, -10) gives 315.
                angle = 360 - Math.Atan((double)x / (double)y) * 180 / Math.PI;
            }
            else if (x > 0 && y < 0)//IV			// вычисление угла для случая находчения курсора в координатах x > 0 и y < 0
            {
                x = Math.Abs(x);
                y = Math.Abs(y);
                angle = Math.Atan((double)x / (double)y) * 180 / Math.PI;
            }
            else if (x > 0 && y == 0)// (90,0)	// вычисление угла для случая находчения курсора в координатах x > 0 и y == 0
            {
                angle = 90;
            }
            else if (x < 0 && y == 0)// (270,0)	// вычисление угла для случая находчения курсора в координатах x < 0 и y == 0
            {
                angle = 270;
            }
            else if (x == 0 && y > 0)// (180,0)	// вычисление угла для случая находчения курсора в координатах x == 0 и y > 0
            {
                angle = 180;
            }
            else if (x == 0 && y < 0)// (0,0)		// вычисление угла для случая находчения курсора в координатах x == 0 и y < 0
            {
                angle = 0;
            }
            else if (x == 0 && y == 0)//			// вычисление угла для случая находчения курсора в координатах x == 0 и y == 0
            {
                angle = 0;
            }
            // Adding 360 before the modulo keeps the result in [0, 360) even when a exceeds angle;
            // e.g. angle 0 with a 315 gives 45.
            float angleout = (float)(((angle - a) + 360) % 360);
            return angleout;
        }

        // метод преобразует координаты в прямоугольник
        public static Rectangle CalcRectangle(int x1, int y1, int x2, int y2)
        {
            int drawX, drawY, width, height;
            // вычисляем необходимые параметры
            if (x2 - x1 > 0)
            {
                drawX = x1;
                width = x2 - x1;
            }
            else if (x2 - x1 < 0)
            {
                drawX = x2;
                width = x1 - x2;
            }
            else
            {
                drawX = x1;
                // Equal coordinates give width 1 rather than 0; the 10-pixel minimum below widens
                // it further.
                width = 1;
            }
            if (y2 - y1 > 0)
            {
                drawY = y1;
                height = y2 - y1;
            }
            else if (y2 - y1 < 0)
            {
                drawY = y2;
                height = y1 - y2;
            }
            else
            {
                drawY = y1;
                height = 1;
            }
            // минимальный размер прямоугольника идентификации 10 на 10
            if (width < 10)
                width = 10;
            if (height < 10)
                height = 10;
            // формируем прямоугольник
            Rectangle aRectangle = new Rectangle(drawX, drawY, width, height);
            return aRectangle;
        }

        // метод перекодирует строку в ASCII встроенными методами .NET
        public static Byte[] ToAsciiArray(string str)
        {
            // The byte array is sized from the original string, so the loop below writes exactly
            // one byte per UTF-16 char.
            Byte[] bytes = new Byte[str.Length];
            // предварительная обработка символа Е
            str = str.Replace("Ё", "Е");
            str = str.Replace("ё", "е");
            for (int i = 0; i < str.Length; i++)
            {

                // Each UTF-16 char is read on its own, so a surrogate pair gives two bytes.
                int bb = str[i];
                // Russian letters А..я (0x0410..0x044F) minus 0x350 land in 0xC0..0xFF; 0x0410 (А)
                // becomes 0xC0. Lower bytes stay free for Latin-1 symbols such as » or ±.
                if (bb >= 0x0410 && bb <= 0x044F)
                {
                    // подставляем ASCII код
                    bytes[i] = (byte)(bb - 0x0350);
                }

                else
                {
                    // Other characters keep only their low byte.
                    bytes[i] = (byte)bb;
                }

            }
            return bytes;
        }

        // метод преобразует ASCII код в строку
        public static string FromAsciiArray(byte[] ascii)
        {
            string b = "";
            // Each byte becomes an escape of the form \'XX with two upper-case hex digits, e.g.
            // 0xC0 gives \'C0.
            for (int i = 0; i < ascii.Length; i++)
            {
                b += "\\'" + System.BitConverter.ToString(ascii, i, 1);
            }
            return b;
        }

        // метод преобразует ASCII строку в дест-ичную
        public static String AsciiArrayToString(byte[] ascii)
        {
            string str1 = "";

            for (int i = 0; i < ascii.Length; i++)
            {

                int bb;
                // Reverses the offset in ToAsciiArray: only 0xC0..0xFF are Russian letters.
                if (ascii[i] >= 0xC0 && ascii[i] <= 0xFF)
                    bb = ascii[i] + 0x0350;
                else
                    bb = ascii[i];
                str1 += Char.ConvertFromUtf32(bb);
            }
            return str1;
        }

        // метод загрузки курсора мыши из файла
        public static Cursor AdvancedCursors(string filename)
        {
            // LoadCursorFromFile returns a zero handle on failure, which turns into the default
            // cursor rather than an exception.
            IntPtr ptr = LoadCursorFromFile(filename);
            IntPtr ptr1 = IntPtr.Zero;
            if (!ptr1.Equals(ptr)) return new Cursor(ptr);
            else return System.Windows.Forms.Cursors.Default;
        }

        // метод загрузки курсора мыши из встроенных ресурсов
        public static Cursor AdvancedCursorsFromEmbededResources(byte[] resource)
        {
            // 0x00030000 is the resource format version CreateIconFromResourceEx expects; false
            // asks for a cursor, and zero sizes use the size stored in the data.
            IntPtr ptr = CreateIconFromResourceEx(resource, (UInt32)resource.Length,
                                                  false, 0x00030000, 0, 0, 0);
            IntPtr ptr1 = IntPtr.Zero;
            if (!ptr1.Equals(ptr)) return new Cursor(ptr);
            else return Cursors.Default;
        }

        // метод преобразования Bitmap в минимальный массив Byte
        public static byte[] BMPtoMinArr(System.Drawing.Bitmap bm)
        {
            // The bitmap is encoded three ways and the shortest byte stream is kept; ties favour
            // JPEG, then PNG. JPEG is lossy, so the result may not match the source pixels.
            MemoryStream[] fa = new MemoryStream[3];
            fa[0] = new MemoryStream();
            bm.Save(fa[0], ImageFormat.Jpeg);
            fa[1] = new MemoryStream();
            bm.Save(fa[1], ImageFormat.Png);
            fa[2] = new MemoryStream();
            bm.Save(fa[2], ImageFormat.Gif);
            int minind = 0;
            if (fa[0].Length <= fa[1].Length && fa[0].Length <= fa[2].Length) minind = 0;
            else if (fa[1].Length <= fa[0].Length && fa[1].Length <= fa[2].Length) minind = 1;
            else if (fa[2].Length <= fa[0].Length && fa[2].Length <= fa[1].Length) minind = 2;
            // This allocation is replaced at once by ToArray.
            byte[] ab = new byte[fa[minind].Length];
            ab = fa[minind].ToArray();
            fa[0].Dispose(); fa[1].Dispose(); fa[2].Dispose();
            return ab;
        }

    }
}
