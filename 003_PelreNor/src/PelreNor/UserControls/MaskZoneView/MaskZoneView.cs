/*
 * Draws a row of gray numbered squares, one for each set bit in a zone mask, packing them left to
 * right so that unset zones leave no gap. DrawForm stores the mask, item count and font and fixes
 * the square size at 20. The drawing happens in the Paint handler; until DrawForm is called,
 * countItems is 0 and nothing is drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls.MaskZoneView
{
    public partial class MaskZoneView : UserControl
    {
        private byte[] mask;

        private Color colorRectangle = Color.Gray;
        private Color colorText = Color.Black;
        private int countItems;
        private Font fontText;
        private float widthItem;

        public MaskZoneView()
        {
            InitializeComponent();
        }

        public void DrawForm(byte[] _mask, int _countItems, Font _fontText = null)
        {
            mask = _mask;
            countItems = _countItems;
            widthItem = 20;
            if (_fontText == null)
            {
                // Without a font argument, the control's own font family and size are used.
                fontText = new Font(Font.FontFamily, Font.Size);
            }
            else
            {
                fontText = _fontText;
            }
        }

        private void MaskZoneView_Paint(object sender, PaintEventArgs e)
        {
            int currentIndex = 0;
            for (int i = 0; i < countItems; i++)
            {
                MaskPanel.ByteBite byteBite = CalculateByte(i);
                // Bit i of the mask stands for zone i + 1, so the mask needs at least (countItems
                // + 7) / 8 bytes; bit 4 of byte 1 is i = 12 and gets the label 13.
                if (getIntFromByte(mask[byteBite.Byte], byteBite.Bite, 1) == 0) continue;

                // currentIndex counts only drawn squares, so x runs 5, 26, 47, ...: squares 20
                // wide with 1 pixel between them.
                float x = (currentIndex * widthItem) + (currentIndex + 5);
                float y = 0;
                string text = (i + 1).ToString();
                SizeF sizeText = e.Graphics.MeasureString(text, fontText);

                e.Graphics.FillRectangle(new SolidBrush(colorRectangle), new RectangleF(x, y, widthItem, widthItem));
                e.Graphics.DrawString(text, fontText, new SolidBrush(colorText), new PointF(x + widthItem / 6, y + 2));
                currentIndex++;
            }
        }


        /// <summary>
        /// Returns the field selected by mask after shifting b right by shiftCountBit; with mask 1
        /// this is a single bit, e.g. b = 0x10 and shift 4 give 1.
        /// </summary>
        public static int getIntFromByte(int b, int shiftCountBit, int mask)
        {
            return ((b >> shiftCountBit) & mask);
        }

        /// <summary>
        /// Splits a bit counter into a byte index and a bit within that byte: 12 gives Byte 1, Bite
        /// 4.
        /// </summary>
        private MaskPanel.ByteBite CalculateByte(int counter)
        {
            const int bitInByte = 8;
            int byte1 = counter / bitInByte;
            int bite = counter - (byte1 * bitInByte);

            return new MaskPanel.ByteBite
            {
                Byte = byte1,
                Bite = bite
            };
        }
    }
}
