/*
 * Lays out one StateItemZone per zone of a StatePribor in a grid inside the scrolling panelBody,
 * and re-raises each tile's click through its own ClickItem event. The first DrawForm builds the
 * tiles and sets IsDraw. Later DrawForm calls only refresh the existing tiles through UpdateForm,
 * which matches them by zone number. The column count is panel width divided by block width. When
 * a resize changes that count, panelBody_Resize clears IsDraw and rebuilds from the stored
 * statePribor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls
{
    public partial class StateBlockZone : UserControl
    {
        /// <summary>
        /// When true, tiles already exist for the current layout, so DrawForm only updates them in
        /// place.
        /// </summary>
        public bool IsDraw { get; set; }

        public delegate void ClickItemD(StateZone zoneState);
        public event ClickItemD ClickItem;

        /// <summary>
        /// The last StatePribor passed in, kept so a resize can rebuild. While it is null, resizes
        /// never rebuild.
        /// </summary>
        private StatePribor statePribor;
        /// <summary>
        /// Column count used for the last build; panelBody_Resize compares the fresh count against
        /// it.
        /// </summary>
        private int countBlocksRow;
        /// <summary>
        /// Zero until the first tile is measured, then kept for every later rebuild.
        /// </summary>
        private int widthBlock;
        private int heightBlock;
        /// <summary>
        /// Minimum block size; a smaller first tile is still laid out on a 226×219 grid.
        /// </summary>
        private int widthBlockMin = 226;
        private int heightBlockMin = 219;

        public StateBlockZone()
        {
            InitializeComponent();
        }

        private void Zb_ClickItem(StateZone zoneState)
        {
            if (ClickItem != null) ClickItem(zoneState);
        }

        public void DrawForm(StatePribor _statePribor)
        {
            if (IsDraw)
            {
                UpdateForm(_statePribor);
                return;
            }

            statePribor = _statePribor;

            int top = 25;
            int column = 0;

            // On the first build widthBlock is still 0, so this divides by widthBlockMin: with the
            // 913-pixel panel that gives 913 / 226 = 4 columns.
            countBlocksRow = CalculateBlocksInRow();

            panelBody.Controls.Clear();

            for (int i = 0; i < statePribor.StatesZones.Count; i++)
            {
                var item = new StateItemZone();
                item.DrawForm(statePribor.StatesZones[i], statePribor.StatesDevices);

                // Only the first tile sets the block size; every other tile is assumed to be the
                // same size.
                if (widthBlock == 0)
                {
                    widthBlock = item.Width < widthBlockMin ? widthBlockMin : item.Width;
                }
                if (heightBlock == 0)
                {
                    heightBlock = item.Height < heightBlockMin ? heightBlockMin : item.Height;
                }

                // x = column * widthBlock + column + 5, a 5-pixel left margin plus a 1-pixel gap
                // per column; with a width of 226, column 2 sits at 452 + 7 = 459.
                item.Location = new Point(column * widthBlock + (column + 5), top);
                item.ClickItem += Zb_ClickItem;
                panelBody.Controls.Add(item);

                column++;
                // If countBlocksRow is 0 (the panel is narrower than one block), column 1 >= 0
                // holds at once, so every tile gets its own row.
                if (column >= countBlocksRow)
                {
                    column = 0;
                    top += heightBlock + 1;
                }
            }

            IsDraw = true;
        }

        public void UpdateForm(StatePribor _statePribor)
        {
            statePribor = _statePribor;

            // Zones with no matching tile are skipped, so a new zone only appears after a full
            // rebuild.
            for (int i = statePribor.StatesZones.Count - 1; i >= 0; i--)
            {
                var item = GetStateItemZoneByNumber(statePribor.StatesZones[i].Number);
                if (item != null)
                {
                    item.DrawForm(statePribor.StatesZones[i], _statePribor.StatesDevices);
                }
            }
        }

        private StateItemZone GetStateItemZoneByNumber(int number)
        {
            foreach (Control control in panelBody.Controls)
            {
                var item = control as StateItemZone;
                if (item != null && item.Number == number)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Integer division, so the result is 0 when the panel is narrower than one block.
        /// </summary>
        private int CalculateBlocksInRow()
        {
            if (widthBlock == 0)
            {
                return panelBody.Width / widthBlockMin;
            }
            return panelBody.Width / widthBlock;
        }

        private void panelBody_Resize(object sender, EventArgs e)
        {
            // Only a change in column count triggers a rebuild; resizes that keep the same count
            // leave the tiles where they are.
            if (countBlocksRow != CalculateBlocksInRow() && statePribor != null)
            {
                IsDraw = false;
                DrawForm(statePribor);
            }
        }
    }
}
