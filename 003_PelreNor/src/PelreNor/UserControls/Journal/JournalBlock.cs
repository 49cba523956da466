/*
 * Draws a journal of event items directly onto the inner panel in its paint handler rather than
 * creating one child control per item. DrawForm replaces the item list, MoreDownload appends to it
 * and UpdateForm only swaps the filter; each of them invalidates the panel so panel1_Paint
 * redraws. An item gets a row only if it is visible and passes the current filter, and
 * GetItemsVisible returns that same selection. After drawing, the panel is resized to the total
 * row height so the control's AutoScroll can scroll it. While IsLoadState is true, only a loading
 * message is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LibrarySYRETIA.Classes;
using libObjects;

namespace PelreNor.UserControls.Journal
{
    public partial class JournalBlock : UserControl
    {
        /// <summary>
        /// Vertical pitch of one row: the frame is shiftBlock - 2 = 25 px high and the next row
        /// starts 27 px lower.
        /// </summary>
        private int shiftBlock = 27;
        /// <summary>
        /// Running y of the next row; reset to 0 at the start of each paint and used afterwards as
        /// the panel height.
        /// </summary>
        private int shiftY = 0;
        private int shiftX = 0;
        private Font dataFont;
        private Font textFont;
        private List<JournalItem> ListItems = new List<JournalItem>();

        private JournalItem.TransportFilter TFilter;

        public bool IsLoadState { get; set; }

        private string textLoad = "Чтение событий из прибора ...";
        public JournalBlock()
        {
            // These fonts are created before InitializeComponent applies the designer font;
            // DrawForm creates them again from the font family in effect at that point.
            dataFont = new Font(Font.FontFamily, 10);
            textFont = new Font(Font.FontFamily, 14);
            InitializeComponent();
            panel1.Focus();
        }

        public void DrawForm(List<JournalItem> listItems, JournalItem.TransportFilter tFilter)
        {
            shiftY = 0;
            dataFont = new Font(Font.FontFamily, 10);
            textFont = new Font(Font.FontFamily, 14);
            // The caller's list is kept by reference, so MoreDownload appends into that same list
            // object.
            ListItems = listItems;
            TFilter = tFilter;
            panel1.Invalidate();
            panel1.Focus();
        }

        public List<JournalItem> GetItemsVisible()
        {
            List<JournalItem> result = new List<JournalItem>();
            for (int i = 0; i < ListItems.Count; i++)
            {
                if (ListItems[i].VisibleItem)
                {
                    // Uses the same two tests as panel1_Paint, so the result matches the rows
                    // drawn when not in the loading state.
                    if (ListItems[i].Filter(TFilter)) result.Add(ListItems[i]);
                }
            }
            return result;
        }
        public void MoreDownload(List<JournalItem> listItems, JournalItem.TransportFilter tFilter)
        {
            TFilter = tFilter;
            foreach (JournalItem ji in listItems)
            {
                ListItems.Add(ji);
            }
            panel1.Invalidate();
        }
        public void UpdateForm(JournalItem.TransportFilter tFilter)
        {
            TFilter = tFilter;
            panel1.Invalidate();
            panel1.Focus();
        }

        private void AddItem(JournalItem ji, JournalItem.TransportFilter tFilter)
        {
            TFilter = tFilter;
            JournalItemUs jiUs = new JournalItemUs();
            jiUs.DrawForm(ji);
            jiUs.UpdateForm(tFilter);
            jiUs.Dock = DockStyle.Top;
            Controls.Add(jiUs);
        }
        private void JournalBlock_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // A null list, for example one passed to DrawForm, draws nothing and leaves the panel
            // size unchanged.
            if (ListItems == null)
            {
                WriteLog.ConsoleWriteLine("ListItems == null", true);
                return;
            }
            shiftY = 0;
            Graphics g = e.Graphics;
            // The loading state draws one framed row at y = 15 with the text centred: (Width -
            // text width) / 2.
            if (IsLoadState)
            {
                g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(0, 15, Width-10, shiftBlock - 2));
                SizeF sz = g.MeasureString(textLoad, dataFont);
                g.DrawString(textLoad, dataFont, new SolidBrush(Color.Black), new PointF((Width - sz.Width) / 2, 20));
            }
            else
            {
                for (int i = 0; i < ListItems.Count; i++)
                {
                    if (ListItems[i].VisibleItem)
                    {
                        // Each row starts 5 px from the left edge.
                        shiftX = 5;
                        if (ListItems[i].Filter(TFilter))
                        {
                            g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(0, shiftY, Width-10, shiftBlock - 2));
                            // With logging on, the item number comes first and moves everything
                            // after it 50 px right.
                            if (StaticData.Logging)
                            {
                                g.DrawString("№" + ListItems[i].Number, dataFont, new SolidBrush(Color.Black), new PointF(shiftX, shiftY + 3));
                                shiftX += 50;
                            }
                            SizeF szTime = g.MeasureString(ListItems[i].GetDisplayTime(), dataFont);
                            g.DrawString(ListItems[i].GetDisplayTime(), dataFont, new SolidBrush(Color.Black), new PointF(shiftX, shiftY + 3));
                            // Example: shiftX 5 with a time text 120 px wide gives 130 for the
                            // circle, then 170 for the event text; with logging on these become
                            // 180 and 220.
                            shiftX += 5 + (int)szTime.Width;
                            Color myColor = Color.LightGray;
                            // Any TypeEvent not listed stays light gray; Alarm and Action share
                            // blue.
                            switch (ListItems[i].TypeEvent)
                            {
                                case JournalItem.EnTypeEvent.Norma:
                                    myColor = Color.Green;
                                    break;
                                case JournalItem.EnTypeEvent.Fault:
                                    myColor = Color.Yellow;
                                    break;
                                case JournalItem.EnTypeEvent.Alarm:
                                    myColor = Color.Blue;
                                    break;
                                case JournalItem.EnTypeEvent.Fire:
                                    myColor = Color.Red;
                                    break;
                                case JournalItem.EnTypeEvent.Action:
                                    myColor = Color.Blue;
                                    break;
                                case JournalItem.EnTypeEvent.Neutral:
                                    myColor = Color.Gray;
                                    break;
                            }
                            g.FillEllipse(new SolidBrush(myColor), new Rectangle(shiftX, shiftY + 2, 20, 20));
                            shiftX += 40;
                            SizeF szEvent = g.MeasureString(ListItems[i].GetDisplayEvent(), dataFont);
                            g.DrawString(ListItems[i].GetDisplayEvent(), dataFont, new SolidBrush(Color.Black), new PointF(shiftX, shiftY + 3));

                            shiftY += shiftBlock;
                        }
                    }
                    
                }
            }
            // If no row was drawn, including the loading state, the panel takes the control's
            // height; otherwise it takes rows × 27, e.g. 10 rows give 270 px, which can exceed the
            // control and bring up scrolling.
            shiftY = shiftY == 0 ? Height : shiftY;
            panel1.Size = new Size(Width, shiftY);
            panel1.MinimumSize = new Size(Width, shiftY);
        }
    }
}
