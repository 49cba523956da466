/*
 * Square tile that shows one Zone, toggles the zone's Select flag on click and paints itself with
 * colors that the Zone computes. A click toggles Select only when AllowSelect is true, then raises
 * ClickItem with the new state and this tile; ChangeState sets Select from outside without raising
 * the event.
 */
using libObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls.MaskPanel
{
    public partial class MaskPanelItemBig : UserControl
    {
        public int WidthItems { get; set; }
        public bool AllowSelect { get; set; }
        public Zone ItemObject { get; set; }
        public Zone.EnTypeZone TypeZone { get; set; }
        public delegate void ClickItemD(bool value, MaskPanelItemBig item);

        public event ClickItemD ClickItem;

        /// <summary>
        /// Width and height both start at widthItem, which makes the tile square; a parent may
        /// widen it afterwards.
        /// </summary>
        public MaskPanelItemBig(Zone itemObject, int widthItem = 50)
        {
            InitializeComponent();

            AllowSelect = true;
            ItemObject = itemObject;
            WidthItems = widthItem;
            Width = WidthItems;
            Height = WidthItems;
            Click += MaskPanelItem_Click;
        }


        public void ChangeState(bool state)
        {
            ItemObject.Select = state;
            Invalidate();
        }

        private void MaskPanelItem_Click(object sender, EventArgs e)
        {
            if (AllowSelect)
            {
                ItemObject.Select = !ItemObject.Select;
                ClickItem?.Invoke(ItemObject.Select, this);
                Invalidate();
            }

        }


        private void MaskPanelItem_Paint(object sender, PaintEventArgs e)
        {

            string textСell = ItemObject.NummLine == 13 ? "Оповещения" : ItemObject.NummLine.ToString();
            Font font = new Font(Font.FontFamily, 15);
            // Centers the caption: for Width 50 and a caption 20 pixels wide, x = 25 - 10 = 15.
            int x = this.Width / 2 - (int)e.Graphics.MeasureString(textСell, font).Width / 2;
            int y = this.Height / 2 - (int)e.Graphics.MeasureString(textСell, font).Height / 2;

            // Devices whose NumberZone matches this zone's line are taken from
            // StaticData.Pribor.Devices and passed to GetColorFont, which picks the fill color.
            List<RDevice> devs = StaticData.Pribor.Devices.FindAll(d => d.NumberZone() == ItemObject.NummLine);

            e.Graphics.FillRectangle(new SolidBrush(ItemObject.GetColorFont(devs)),
                new Rectangle(0, 0, this.Width, this.Height));

            e.Graphics.DrawRectangle(new Pen(ItemObject.GetColorBorder(), 4),
                new Rectangle(0, 0, this.Width, this.Height));

            e.Graphics.DrawString(textСell, font, new SolidBrush(Color.Black), new Point(x, y));
        }
    }
}
