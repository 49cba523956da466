/*
 * A caption followed by a row of bordered cells. DrawForm adds or removes cells until their count
 * equals the mask length, then sets each cell's colours and places them. OnResize places them
 * again, so the cell height follows the control's height.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    /// <summary>
    /// Положение перемычек прибора: one cell per jumper, «П1», «П2», …, green while the jumper is
    /// set and light gray while it is removed.
    /// </summary>
    public class Jampers : UserControl
    {
        private Label labCaption;
        private List<Label> cells = new List<Label>();

        public Jampers()
        {
            labCaption = new Label();
            labCaption.AutoSize = true;
            labCaption.Location = new Point(0, 1);
            labCaption.Name = "labCaption";
            labCaption.Text = "Перемычки:";
            Controls.Add(labCaption);
        }

        /// <summary>
        /// Item i of the list is jumper i+1.
        /// </summary>
        public void DrawForm(List<bool> maskJamper)
        {
            while (cells.Count < maskJamper.Count)
            {
                Label cell = new Label();
                cell.BorderStyle = BorderStyle.FixedSingle;
                cell.TextAlign = ContentAlignment.MiddleCenter;
                // The count is taken before Add, so the first cell is П1 and the fifth is П5.
                cell.Text = "П" + (cells.Count + 1);
                cells.Add(cell);
                Controls.Add(cell);
            }
            // Cells are removed from the end and disposed. The cells that stay keep their labels,
            // which match their positions.
            while (cells.Count > maskJamper.Count)
            {
                Controls.Remove(cells[cells.Count - 1]);
                cells[cells.Count - 1].Dispose();
                cells.RemoveAt(cells.Count - 1);
            }
            for (int i = 0; i < cells.Count; i++)
            {
                cells[i].BackColor = maskJamper[i] ? Color.Green : Color.LightGray;
                cells[i].ForeColor = maskJamper[i] ? Color.White : Color.Gray;
            }
            LayoutCells();
        }

        private void LayoutCells()
        {
            // Height is capped at 20, so a control 15 high gives cells 15 high.
            int height = Height < 20 ? Height : 20;
            int left = labCaption.Right + 4;
            foreach (Label cell in cells)
            {
                // Cells are 30 wide on a 32 step, leaving 2 px gaps. Cell three starts at caption
                // right + 4 + 64.
                cell.Bounds = new Rectangle(left, 0, 30, height);
                left += 32;
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            // Base first, so Resize handlers run before the cells move.
            base.OnResize(e);
            LayoutCells();
        }
    }
}
