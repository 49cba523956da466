using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls.MaskPanel
{
    /// <summary>
    /// панел-контрол со списком чекбоксов. переделано для маленького размера
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class MaskPanel : UserControl
    {
        /// <summary>
        /// Delegat ClickItemD
        /// </summary>
        /// <param name="value"></param>
        public delegate void ClickItemD(int value);
        /// <summary>
        /// Occurs when [click item].
        /// </summary>
        public event ClickItemD ClickItem;

        /// <summary>
        /// Ширина чекбокса, ПО УМОЛЧАНИЮ - 50
        /// </summary>
        /// <value>
        /// The width items.
        /// </value>
        public int WidthItems { get; set; } = 50;
        /// <summary>
        /// количество чекбоксов, ПО УМОЛЧАНИЮ - 12
        /// </summary>
        /// <value>
        /// The count items.
        /// </value>
        public int CountItems { get; set; } = 12;
        /// <summary>
        /// Gets the mask.
        /// </summary>
        /// <value>
        /// The mask.
        /// </value>
        public byte[] Mask { get; set; }
        /// <summary>
        /// Gets the font item.
        /// </summary>
        /// <value>
        /// The font item.
        /// </value>
        public Font FontItem { get; set; }

        private int rowIndex;
        private int columnIndex;
        private int countItemsRow = 0;

        /// <summary>
        /// Gets or sets a value indicating whether [multi select].
        /// </summary>
        /// <value>
        /// <c>true</c> if [multi select]; otherwise, <c>false</c>.
        /// </value>
        public bool MultiSelect { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [notification vasible].
        /// </summary>
        /// <value>
        /// <c>true</c> if [notification vasible]; otherwise, <c>false</c>.
        /// </value>
        public bool NotificationVasible { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [conditions].
        /// 
        /// </summary>
        /// <value>
        ///   <c>true</c> if [conditions]; otherwise, <c>false</c>.
        ///   <para>true - одновременный выбор чекбоксов</para>
        ///   <para>false - раздельный</para>
        /// </value>
        public bool Conditions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is notification.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is notification; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotification { get; set; }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MaskPanel"/>.
        /// </summary>
        public MaskPanel()
        {
            InitializeComponent();
            Conditions = true;
            IsNotification = false;

        }

        /// <summary>
        /// события изменения ширины чекбокса
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MaskPanel_Resize(object sender, EventArgs e)
        {
            countItemsRow = GetCountItemsRow();
        }

        /// <summary>
        /// Получить Количество чекбоксов в строке
        /// </summary>
        /// <returns></returns>
        private int GetCountItemsRow()
        {
            // Tiles per row is the integer quotient, so with a Width of 428 and a WidthItems of 50
            // it gives 8. A control narrower than one tile gives 0, and WidthItems set to 0
            // throws.
            return Width / WidthItems;
        }

        /// <summary>
        /// Расчитать байт
        /// </summary>
        /// <param name="counter"></param>
        /// <returns></returns>
        private ByteBite CalculateByte(int counter)
        {
            // Splits a flat tile index into a byte index and a bit index within that byte. For
            // example, counter 12 gives Byte 1 and Bite 4.
            var b = counter / 8;
            var e = counter - (b * 8);
            return new ByteBite { Byte = b, Bite = e };
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns></returns>
        public byte[] GetMask()
        {
            // The array is passed through fillArrayByte and then rewritten bit by bit from the
            // tiles.
            Mask = libObjects.Func.fillArrayByte(Mask);

            for (var i = 0; i < Controls.Count; i++)
            {
                // The bit position comes from the control's index in Controls, so tile i maps to
                // byte i / 8 and bit i % 8. This holds only while DrawItems adds the tiles in
                // order with nothing else in between.
                if (!(Controls[i] is MaskPanelItem)) continue;
                var item = Controls[i] as MaskPanelItem;
                Mask[i / 8] = libObjects.Func.setByteToInt(Mask[i / 8], item.value, 
                    i - ((i / 8) * 8));
            }

            return Mask;
        }

        /// <summary>
        /// Draws the items.
        /// </summary>
        /// <param name="mask">The иаск маски.</param>
        /// <param name="countItems">The count items.</param>
        /// <param name="multiSelect">if set to <c>true</c> [multi select].</param>
        public void DrawItems(byte[] mask, int countItems, bool multiSelect = true)
        {
            MultiSelect = multiSelect;
            // Old tiles are removed before a redraw, so the index-to-bit mapping always starts
            // again at 0.
            Controls.Clear();

            FontItem = new Font(Font.FontFamily, 20);
            Mask = mask;
            CountItems = countItems;
            countItemsRow = GetCountItemsRow();
            rowIndex = 0;
            columnIndex = 0;
            
            for (var i = 0; i < CountItems; i++)
            {
                var alisString = (i + 1).ToString();
                ByteBite By = CalculateByte(i);
                // Mask must hold at least CountItems / 8 + 1 bytes, otherwise indexing it throws.
                var value = libObjects.Func.getIntFromByte(Mask[By.Byte], By.Bite);
                var item = new MaskPanelItem(alisString, WidthItems);
                item.value = value;
                // When Conditions is true, the numbered tiles and the alert-zone tile are editable
                // in opposite cases, chosen by IsNotification. When Conditions is false, both
                // kinds are editable.
                item.AllowSelect = Conditions ? !IsNotification : true;
                item.Location = new Point(columnIndex * WidthItems, 
                    rowIndex * WidthItems);
                item.ClickItem += Item_ClickItem;
                Controls.Add(item);
                // This wraps to the next row once a row holds countItemsRow tiles. If
                // countItemsRow is 0 or 1, every tile is put on its own row.
                if (columnIndex + 1 >= countItemsRow)
                {
                    columnIndex = 0;
                    rowIndex++;
                    continue;
                }
                columnIndex++;
            }

            if (NotificationVasible)
            {
                // The alert tile goes on the row after the last one in use. If the last row is
                // exactly full, the loop has already moved rowIndex forward, so no extra step is
                // taken. A countItemsRow of 0 throws here.
                rowIndex = CountItems % countItemsRow == 0 ? 
                    rowIndex :
                    rowIndex + 1;

                columnIndex = 0;

                // The alert-zone state is read from flat bit CountItems, the same bit that
                // GetMask writes it to.
                ByteBite By = CalculateByte(CountItems);
                var value = libObjects.Func.getIntFromByte(Mask[By.Byte], By.Bite);

                var item = new MaskPanelItem("Зона оповещения", WidthItems);
                item.value = value;
                item.AllowSelect = Conditions ? IsNotification : true;
                item.Location = new Point(0, rowIndex * WidthItems);
                // The alert tile spans the full width of a row instead of being one square tile.
                item.Size = new Size(countItemsRow * WidthItems, WidthItems);
                item.ClickItem += Item_ClickItem;
                Controls.Add(item);
            }
            
        }

        private void ChangeStateAllItems(bool flag, MaskPanelItem item = null)
        {
            // The cast in foreach assumes every child control is a MaskPanelItem.
            foreach (MaskPanelItem Item in Controls)
            {
                if (Item == null) continue;
                // item is dereferenced here without a null check, so calling this with no item
                // throws.
                if (item.Equals(Item))
                {
                    // The clicked tile is set to the opposite of flag, and every other tile is set
                    // to flag.
                    Item.ChangeState(!flag);
                    continue;
                }
                Item.ChangeState(flag);
            }
        }
        /// <summary>
        /// Items the click item.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="sender">The sender.</param>
        private void Item_ClickItem(int value, MaskPanelItem sender)
        {
            if (!MultiSelect)
            {
                // In single-select mode, a click turns the clicked tile on and all the others off,
                // whatever its toggled value was.
                ChangeStateAllItems(false, sender);
            }
            ClickItem?.Invoke(value);
        }
    }
}
