using libObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.UserControls.MaskPanel
{
    public partial class MaskPanelBig : UserControl
    {
        public delegate void ClickFonD();
        public delegate void ClickItemD(bool value, int numberLine);
        /// <summary>
        /// Side of each square tile in pixels; it is also the row height in the layout and the
        /// divisor in GetCountItemsRow.
        /// </summary>
        public int WidthItems { get; set; } = 50;

        public bool IsZoneClicked { get; set; } = true;
        public System.Drawing.Font FontItem { get; set; }
        private bool multiSelect;
        /// <summary>
        /// Grid cursor shared by DrawItems and SetHeightThisControl: after DrawItems, rowIndex
        /// holds the last row used, and that row decides the control height.
        /// </summary>
        private int rowIndex;
        private int columnIndex;
        private int countItemsRow;
        /// <summary>
        /// Starts with Conditions true and IsNotificationClicked false, so a notification tile is
        /// not selectable until IsNotificationClicked is set.
        /// </summary>
        public MaskPanelBig()
        {
            InitializeComponent();
            ListkItems = new List<Zone>();
            Conditions = true;
            IsNotificationClicked = false;
        }
        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; }
        }

        public bool NotificationVasible { get; set; }
        public bool Conditions { get; set; }
        public bool IsNotificationClicked { get; set; }

        //блокировать все зоны
        public bool IsZoneClickedFullBlocked { get; set; }

        public List<Zone> ListkItems { get; set; }

        public event ClickItemD ClickItem;

        public event ClickFonD ClickFon;

        private void MaskPanel_Resize(object sender, EventArgs e)
        {
            UpdateLocationItems();
        }

        /// <summary>
        /// Number of whole tiles that fit across the width; with the designer width 428 and
        /// WidthItems 50 this is 8.
        /// </summary>
        private int GetCountItemsRow()
        {
            int count = Width / WidthItems;
            return count;
        }

        private ByteBite CalculateByte(int counter)
        {
            const int bitInByte = 8;
            int byte1 = counter / bitInByte;
            int bite = counter - (byte1 * bitInByte);

            return new ByteBite { Byte = byte1, Bite = bite };
        }


        /// <summary>
        /// Получить маску, выбранных зон
        /// </summary>
        /// <returns></returns>
        public byte[] GetMask()
        {
            // Four bytes give 32 bit positions; DrawItems adds at most 13 tiles, so i / 8 stays
            // within 0..1.
            byte[] mask = new byte[4];
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is MaskPanelItemBig panelItem)
                {
                    // The bit position comes from the tile's index in Controls, not from its line
                    // number: index 10 writes byte 10 / 8 = 1 at position 10 - 8 = 2, with Select
                    // converted to 0 or 1. Controls follow the order of the list passed to
                    // DrawItems.
                    mask[i / 8] = Func.setByteToInt(mask[i / 8], Convert.ToInt32(panelItem.ItemObject.Select), (i - (i / 8) * 8), 1);
                }
            }

            return mask;
        }

        /// <summary>
        /// Нарисовать объекты
        /// </summary>
        /// <param name="listItems"></param>
        /// <param name="multiSelect"></param>
        public void DrawItems(List<Zone> listItems, bool multiSelect = true)
        {
            // Expects listItems to hold at least 13 entries, since the loop reads indexes 0 to 12
            // without checking the count.
            ListkItems = listItems;
            MultiSelect = multiSelect;
            // Previous tiles are removed so that GetMask and the layout see only the new set.
            Controls.Clear();

            FontItem = new Font(Font.FontFamily, 20);
            countItemsRow = GetCountItemsRow();
            // Left edge that centers a block of four tiles: with Width 428 and WidthItems 50, (428
            // - 216) / 2 = 106.
            int startX = (Width - (WidthItems * 4 + 16)) / 2;
            rowIndex = 0;
            columnIndex = 0;
           
            for (int i = 0; i < 13; i++)
            {
                if (listItems[i].NummLine != 13)
                {
                    MaskPanelItemBig itemMaskPanel = new MaskPanelItemBig(listItems[i], WidthItems)
                    {
                        Tag = listItems[i].NummLine,
                        AllowSelect = !IsZoneClickedFullBlocked && IsZoneClicked,
                        Location = new Point((startX) + columnIndex * WidthItems + columnIndex * 4,
                                                (rowIndex * WidthItems + rowIndex * 4))
                    };
                    itemMaskPanel.ClickItem += Item_ClickItem;
                    Controls.Add(itemMaskPanel);
                    // After the fourth column the cursor wraps; after the twelfth numbered tile,
                    // columnIndex is 0 and rowIndex is 3, which is the row the notification tile
                    // takes.
                    if ((columnIndex + 1) % 4 == 0)
                    {
                        columnIndex = 0;
                        rowIndex++;
                    }
                    else
                    {
                        columnIndex++;
                    }
                }

                // The notification tile is added only when NotificationVasible is set. Its Tag is
                // -1 and it spans 4 * WidthItems + 16 pixels. It is selectable when not fully
                // blocked and, while Conditions is true, only if IsNotificationClicked is also
                // true.
                if (NotificationVasible && (listItems[i].NummLine == 13))
                {
                    columnIndex = 0;
                    MaskPanelItemBig itemMaskPanel = new MaskPanelItemBig(listItems[i], WidthItems)
                    {
                        Tag = -1,
                        AllowSelect = !IsZoneClickedFullBlocked && (Conditions ? IsNotificationClicked : true),
                        Location = new Point(startX, (rowIndex * WidthItems + rowIndex * 4)),
                        Size = new Size(4 * WidthItems + 16, WidthItems)
                    };
                    itemMaskPanel.ClickItem += Item_ClickItem;
                    Controls.Add(itemMaskPanel);
                    itemMaskPanel.Invalidate();
                }
            }
            // The height follows the final rowIndex, so it is set after the loop ends.
            SetHeightThisControl();
        }

        public void UpdateLocationItems()
        {
            // Only X changes; Y keeps the row that DrawItems chose.
            int startX = (Width - (WidthItems * 4 + 16)) / 2;
            foreach (Control item in Controls)
            {
                if (item is MaskPanelItemBig)
                {
                    Zone zone = ((MaskPanelItemBig)item).ItemObject;
                    if (zone.NummLine == 13)
                    {
                        item.Location = new Point(startX, item.Location.Y);
                    }
                    else
                    {
                        item.Location = new Point(startX + (((zone.NummLine - 1) % 4) * WidthItems + ((zone.NummLine - 1) % 4) * 4), item.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same AllowSelect rules as DrawItems to the existing tiles and repaints them,
        /// so the flags can change without a rebuild.
        /// </summary>
        public void UpdateItems()
        {
            foreach (Control item in Controls)
            {
                if (item is MaskPanelItemBig)
                {
                    MaskPanelItemBig item1 = (MaskPanelItemBig)item;
                    if (item1.ItemObject.NummLine == 13)
                    {
                        item1.AllowSelect = !IsZoneClickedFullBlocked && (Conditions ? IsNotificationClicked : true);
                    }
                    else
                    {
                        item1.AllowSelect = !IsZoneClickedFullBlocked && IsZoneClicked;
                    }
                    item1.Invalidate();
                }
            }
        }

        private void ResizeFormMoveItems()
        {
            rowIndex = 0;
            columnIndex = 0;
            foreach (Control item in Controls)
            {
                if (item is MaskPanelItemBig)
                {
                    MaskPanelItemBig panelItem = (MaskPanelItemBig)item;
                    if ((int)panelItem.Tag != -1)
                    {
                        panelItem.Location = new Point(
                             columnIndex * WidthItems + columnIndex * 2,
                             (rowIndex * WidthItems + rowIndex * 2));
                    }
                    else
                    {
                        rowIndex++;
                        panelItem.Location = new Point(0, (rowIndex * WidthItems + rowIndex * 2));
                        int width = countItemsRow * WidthItems;
                        int width1 = Controls.Count * WidthItems;
                        if (width > width1)
                            width = width1;
                        panelItem.Size = new Size(width, WidthItems);
                        panelItem.Invalidate();
                    }

                    if (columnIndex + 1 >= countItemsRow && countItemsRow != Controls.Count)
                    {
                        columnIndex = 0;
                        rowIndex++;
                    }
                    else
                    {
                        columnIndex++;
                    }
                }
            }
            SetHeightThisControl();
        }

        /// <summary>
        /// Устанавливаем размер контрола в зависимости от кол-ва строк
        /// </summary>
        private void SetHeightThisControl()
        {
            // Rows times tile size plus 45 pixels: rowIndex 3 with WidthItems 50 gives 4 * 50 + 45
            // = 245.
            Height = ((rowIndex + 1) * WidthItems) + 25 + 20;
        }

        /// <summary>
        /// Sets every tile to flag except item, which gets the opposite; called with false and the
        /// clicked tile, this leaves only that tile selected. ChangeState raises no ClickItem, so
        /// this does not re-enter Item_ClickItem.
        /// </summary>
        private void ChangeStateAllItems(bool flag, MaskPanelItemBig item = null)
        {
            foreach (MaskPanelItemBig tLineItem in this.Controls)
            {
                if (tLineItem != null)
                {
                    if (item != null && item == tLineItem)
                    {
                        tLineItem.ChangeState(!flag);
                    }
                    else
                        tLineItem.ChangeState(flag);
                }
            }
        }

        /// <summary>
        /// The clicked tile has already toggled its own Select before this runs. With MultiSelect
        /// off, the other tiles are cleared and the clicked tile is forced to selected, while the
        /// value passed on is still the one the tile reported.
        /// </summary>
        private void Item_ClickItem(bool value, MaskPanelItemBig sender)
        {
            if (!MultiSelect)
            {
                ChangeStateAllItems(false, sender);
            }

            ClickItem?.Invoke(value, sender.ItemObject.NummLine);
            Invalidate();
        }

        /// <summary>
        /// A click on the panel itself, outside any tile, raises ClickFon.
        /// </summary>
        private void MaskPanelBig_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke();


        }
    }
}
