/*
 * Arranges zone tiles (UsPanelZoneItem) in a centered grid whose shape depends on
 * StaticData.CountZone, and turns the last list entry into a wide notification tile. Selection
 * lives on the tiles and is read or set by line number, as a list or as a bit mask in which line n
 * is bit (n - 1) % 8 of byte (n - 1) / 8. Most bulk selection changes raise ChangeCountItems
 * afterwards. Dropping anything on a tile makes it the only selected tile and reports the new mask
 * through DragDropOk. A resize rebuilds every tile and restores the selection from a mask taken
 * before the rebuild.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls.PanelZone
{
    public partial class UsPanelZone : UserControl
    {
        public delegate void ChangeCountItemD();

        public delegate void ClickFonD();
        public delegate void ClickItemD(UsPanelZoneItem item);
        public delegate void DragDropOkD(byte[] mask);
        private UsPanelZoneItem currentItemMouseClick;
        /// <summary>
        /// Tile side and gap in pixels, used by the grid arithmetic in DrawForm.
        /// </summary>
        private int widthItem = 50;
        private int shiftBlock = 2;

        public UsPanelZone()
        {
            InitializeComponent();
        }

        public bool IsEdit { get; set; }
        public List<Zone> ListZone { get; set; }

        public event ChangeCountItemD ChangeCountItems;

        public event ClickFonD ClickFon;

        public event ClickItemD ClickItem;

        public event DragDropOkD DragDropOk;

        public bool MultySelect { get; set; }

        private void PanelZone_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke();
        }

        private void PanelZone_Resize(object sender, EventArgs e)
        {

            // DrawForm replaces every tile with a new, unselected one, so the selection is read as
            // a mask first and reapplied afterwards.
            var maskSel = GetSelectMaskZone();
            DrawForm(ListZone);
            ActivationItemMask(maskSel);
        }

        private void Item_ClickItem(object sender)
        {
        }

        public void DrawForm(List<Zone> listZone)
        {

            ActivationControl();

            ListZone = listZone;
            // A null list leaves the current tiles in place.
            if (ListZone == null)
                return;
            // Old tiles are disposed before Controls.Clear detaches them.
            foreach (UsPanelZoneItem oldItem in Controls.OfType<UsPanelZoneItem>().ToList())
                oldItem.Dispose();
            Controls.Clear();
            // CountZone 50 gives a grid of 10 by 5; any other value gives 6 by 4.
            int itemInRow = StaticData.CountZone == 50 ? 10 : 6;
            int countRow = StaticData.CountZone == 50 ? 5 : 4;
            // Centers the grid: for CountZone 20 and the designer size 509 by 305, startX = (509 -
            // 310) / 2 = 99 and startY = (305 - 206) / 2 = 49.
            int startX = (Width - (widthItem * itemInRow + shiftBlock * (itemInRow - 1))) / 2;
            int startY = (Height - (widthItem * countRow + shiftBlock * (countRow - 1))) / 2;

            int currentY = startY;
            int currentX = startX;
            Controls.Clear();
            for (int i = 0; i < ListZone.Count; i++)
            {
                // These list entries get no tile: the third- and second-to-last when there are 50
                // zones, the second-to-last when there are 20. A skipped entry does not advance
                // currentX, but row breaks still follow the list index i.
                if (StaticData.CountZone == 50 && (i == ListZone.Count - 3 || i == ListZone.Count - 2))
                    continue;
                if (StaticData.CountZone == 20 && i == ListZone.Count - 2)
                    continue;
                if (i % itemInRow == 0 && i != 0)
                {
                    currentX = startX;
                    currentY += widthItem + shiftBlock;
                }
                else if (i == 0)
                {
                    currentX = startX;
                    currentY = startY;
                }
                else
                {
                    currentX += widthItem + shiftBlock;
                }
                UsPanelZoneItem countControl = new UsPanelZoneItem(ListZone[i]);
                countControl.AllowDrop = true;
                countControl.Location = new Point(currentX, currentY);
                countControl.MouseClick += Item_MouseClick;
                countControl.DragDrop += Item_DragDrop;
                countControl.DragEnter += Item_DragEnter;
                // The last list entry becomes the notification tile, three tiles wide plus two
                // gaps: 3 * 50 + 2 * 2 = 154 pixels.
                if (i == ListZone.Count - 1)
                {
                    countControl.Location = new Point(currentX, currentY);
                    countControl.IsNotification = true;
                    countControl.Width = widthItem * 3 + shiftBlock * 2;
                }

                countControl.ClickItem += Item_ClickItem;
                Controls.Add(countControl);
            }


        }

        /// <summary>
        /// In single-select mode every tile is cleared first, which raises ChangeCountItems. This
        /// handler does not select the clicked tile; that is left to ClickItem subscribers.
        /// </summary>
        private void Item_MouseClick(object sender, MouseEventArgs e)
        {
            if (!MultySelect)
                DeActivationAll();

            currentItemMouseClick = (UsPanelZoneItem)sender;
            ClickItem?.Invoke(sender as UsPanelZoneItem);
        }

        /// <summary>
        /// Эффект перетаскивания
        /// </summary>
        private void Item_DragEnter(object sender, DragEventArgs e)
        {
            // Setting an effect other than None lets the tile accept the drop and raise DragDrop;
            // the dragged data is not inspected.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// При окончании перетаскивания
        /// </summary>
        private void Item_DragDrop(object sender, DragEventArgs e)
        {
            // The drop target becomes the only selected tile, and the resulting mask is reported
            // through DragDropOk.
            DeActivationAll();
            UsPanelZoneItem activeObject = (UsPanelZoneItem)sender;

            ActivationItemNumber(activeObject.CurrentZone.NummLine);

            DragDropOk?.Invoke(GetSelectMaskZone());

        }

        /// <summary>
        /// Выделить одну зону
        /// </summary>
        /// <param name="numberZone"></param>
        public void SetSelectZone(int numberZone)
        {
            // Every tile with that line number is selected and all others are cleared; an unknown
            // number leaves nothing selected.
            List<UsPanelZoneItem> items = Controls.OfType<UsPanelZoneItem>().ToList<UsPanelZoneItem>();
            foreach (UsPanelZoneItem item in items)
            {
                if (item.CurrentZone.NummLine == numberZone)
                {
                    item.ActivationItem();
                }
                else
                {
                    item.DeActivationItem();
                }
            }
            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Получить выделенную зону
        /// </summary>
        /// <returns></returns>
        public UsPanelZoneItem GetSelectZone()
        {
            // Returns the first selected tile in Controls order, or null when none is selected.
            List<UsPanelZoneItem> items = Controls.OfType<UsPanelZoneItem>().ToList<UsPanelZoneItem>();
            foreach (UsPanelZoneItem item in items)
            {
                if (item.Select)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Получить список выбранных зон
        /// </summary>
        /// <returns></returns>
        public byte[] GetSelectMaskZone()
        {
            List<UsPanelZoneItem> items = Controls.OfType<UsPanelZoneItem>().ToList();
            byte[] maskZone = new byte[items.Count];

            foreach (UsPanelZoneItem item in items)
            {
                int value = item.Select ? 1 : 0;

                int index = (item.CurrentZone.NummLine - 1) / 8;
                int index1 = item.CurrentZone.NummLine - 1 - index * 8;
                maskZone[index] = BitOperation.SetValueToByte(maskZone[index], value, index1);

            }

            return maskZone;
        }

        /// <summary>
        /// Активность
        /// </summary>
        public void ActivationControl()
        {
        }

        /// <summary>
        /// Деактивность
        /// </summary>
        public void DeActivationControl()
        {

        }

        /// <summary>
        /// Список выбранных зон
        /// </summary>
        /// <returns></returns>
        public List<Zone> GetSelectListZone()
        {
            // Zones come back in the order of the tiles in Controls.
            return Controls.OfType<UsPanelZoneItem>().Where(x => x.Select).Select(x => x.CurrentZone).ToList();
        }

        /// <summary>
        /// Выбрать все зоны
        /// </summary>
        public void ActivationAll()
        {
            // Selects every tile, then raises ChangeCountItems once for the whole loop rather than
            // once per tile.
            foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>())
            {
                item.ActivationItem();

            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Снять выбор со всех зон
        /// </summary>
        public void DeActivationAll()
        {
            foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>())
            {
                item.DeActivationItem();
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Активность элемента зоны
        /// </summary>
        /// <param name="numberZone"></param>
        public void ActivationItemNumber(int numberZone)
        {
            {
                // Only the first tile with that line is selected, and unlike
                // DeActivationItemNumber this raises no ChangeCountItems.
                UsPanelZoneItem itemBlockA = Controls.OfType<UsPanelZoneItem>().FirstOrDefault(x => x.CurrentZone.NummLine == numberZone);
                itemBlockA?.ActivationItem();
            }

        }

        /// <summary>
        /// Деактивность элемента зоны
        /// </summary>
        /// <param name="numberZone"></param>
        public void DeActivationItemNumber(int numberZone)
        {
            UsPanelZoneItem itemBlockA = Controls.OfType<UsPanelZoneItem>().FirstOrDefault(x => x.CurrentZone.NummLine == numberZone);
            itemBlockA?.DeActivationItem();
            ChangeCountItems?.Invoke();
        }


        /// <summary>
        /// Активность элемента зоны
        /// </summary>
        /// <param name="mask"></param>
        public void ActivationItemMask(byte[] mask)
        {
            List<UsPanelZoneItem> itemBlockA = Controls.OfType<UsPanelZoneItem>().ToList();
            foreach (UsPanelZoneItem item in itemBlockA)
            {
                // Uses the same line-to-bit mapping as GetSelectMaskZone and only adds selections:
                // tiles whose bit is 0, or whose byte lies beyond the mask, keep their current
                // state.
                int index = (item.CurrentZone.NummLine - 1) / 8;
                int index1 = item.CurrentZone.NummLine - 1 - index * 8;

                if (mask.Length > index && BitOperation.GetValueFromByte(mask[index], index1, 1) == 1)
                    item.ActivationItem();
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Деактивность элемента зоны
        /// </summary>
        /// <param name="mask"></param>
        public void DeActivationItemMask(byte[] mask)
        {

            List<UsPanelZoneItem> itemBlockA = Controls.OfType<UsPanelZoneItem>().ToList();
            foreach (UsPanelZoneItem item in itemBlockA)
            {
                // Clears only the tiles whose bit is set and leaves the rest unchanged.
                int index = (item.CurrentZone.NummLine - 1) / 8;
                int index1 = item.CurrentZone.NummLine - 1 - index * 8;
                if (mask.Length > index && BitOperation.GetValueFromByte(mask[index], index1, 1) == 1)
                    item.DeActivationItem();
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Активируем первую зону
        /// </summary>
        public void ActivationFirstSelect()
        {
            // Keeps the first selected tile in Controls order and clears every tile after it; the
            // tiles before it were already unselected. With 3, 5 and 9 selected, only 3 stays.
            int maskLinenum = -1;
            foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>())
            {
                if (maskLinenum == -1)
                {
                    if (item.Select)
                        maskLinenum = item.CurrentZone.NummLine;
                }
                else
                {
                    item.DeActivationItem();
                }
            }
            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Сменить режим редактирования зон
        /// </summary>
        public void ChangeItemsModeEdit()
        {
            // Copies IsEdit to every tile and repaints it, so set IsEdit before calling; the tiles
            // use it for their fill color.
            foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>())
            {
                item.IsEdit = IsEdit;
                item.Invalidate();
            }
        }
    }
}
