/*
 * Tile for one Zone that keeps its own Select flag and paints itself from it. ActivationItem and
 * DeActivationItem change Select and repaint only when the state actually changes, while
 * ChangeStatus always toggles. The fill and border colors come from the Zone, given Select and,
 * for the fill, IsEdit. A click raises ClickItem with this tile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls.PanelZone
{
    public partial class UsPanelZoneItem : UserControl
    {
        public bool IsEdit { get; set; }
        public Zone CurrentZone { get; set; }
        public bool IsNotification { get; set; }
        /// <summary>
        /// Selection is kept on the tile rather than on the Zone; the parent reads it to build
        /// masks and lists.
        /// </summary>
        public bool Select { get; set; }

        public delegate void ClickItemD(object sender);

        public event ClickItemD ClickItem;
        private void PanelZoneItem_Click(object sender, EventArgs e)
        {
            ClickItem?.Invoke(this);
        }
        public UsPanelZoneItem(Zone zone)
        {
            CurrentZone = zone;
            InitializeComponent();
        }

        /// <summary>
        /// No repaint happens when the tile is already selected.
        /// </summary>
        public void ActivationItem()
        {
            if (!Select)
            {
                Select = true;
                Invalidate();
            }
        }

        public void DeActivationItem()
        {
            if (Select)
            {
                Select = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Изменить состояние 
        /// </summary>
        public void ChangeStatus()
        {
            Select = !Select;
            Invalidate();
        }

        private void PanelZoneItem_Paint(object sender, PaintEventArgs e)
        {
            string textСell = CurrentZone.NummLine.ToString();
            textСell = CurrentZone.NummLine == 13 ? "Оповещения" : CurrentZone.NummLine.ToString();



            Font font = new Font(Font.FontFamily, 15);
            // The caption is centered from its measured size in a 15-point font.
            int x = this.Width / 2 - (int)e.Graphics.MeasureString(textСell, font).Width / 2;
            int y = this.Height / 2 - (int)e.Graphics.MeasureString(textСell, font).Height / 2;

            List<RDevice> devs = StaticData.Pribor.Devices.FindAll(d => d.NumberZone() == CurrentZone.NummLine).ToList();
          
            // The fill depends on both selection and edit mode, so a change to IsEdit shows only
            // after a repaint.
            e.Graphics.FillRectangle(new SolidBrush(CurrentZone.GetColorFont(Select, IsEdit)),
                new Rectangle(0, 0, this.Width, this.Height));

            e.Graphics.DrawRectangle(new Pen(CurrentZone.GetColorBorder(Select), 4),
                new Rectangle(0, 0, this.Width, this.Height));

            e.Graphics.DrawString(textСell, font, new SolidBrush(Color.Black), new Point(x, y));
        }
    }
}
