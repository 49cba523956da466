/*
 * Builds a vertical menu with one usItemListItems row per ItemForMenu entry and forwards each
 * row's click through its own ClickItem.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls.ListItems
{
    /// <summary>
    /// Список пунктов меню
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class usListItems : UserControl
    {
        public delegate void ClickItemD(ItemForMenu item);
        public event ClickItemD ClickItem;
        public usListItems()
        {
            InitializeComponent();
            BackColor = StaticData.ColorEnableBlock;
        }

        /// <summary>
        /// Отрисовка формы
        /// </summary>
        /// <param name="listValue">The list value.</param>
        public void DrawForm(List<ItemForMenu> listValue)
        {
            // Added in reverse because the control added last docks at the top: for entries A, B,
            // C the order added is C, B, A, so A shows first.
            for (int i = listValue.Count - 1; i >= 0 ; i--)
            {
                var lm = new usItemListItems();
                lm.DrawForm(listValue[i]);
                lm.Dock = DockStyle.Top;
                lm.Height = 50;
                lm.Padding = new Padding(10, 3, 3, 3);
                lm.ClickItem += Item_ClickItem;
                Controls.Add(lm);
            } 
        }

        /// <summary>
        /// Only refreshes the rows that exist. DrawForm keeps the existing rows, so calling it
        /// again adds a second set.
        /// </summary>
        public void UpdateItems ()
        {
            foreach (var item in Controls.OfType<usItemListItems>())
            {
                item.UpdateItem();
            }
        }
        /// <summary>
        /// Items the click item.
        /// </summary>
        /// <param name="item">The item.</param>
        private void Item_ClickItem(ItemForMenu item)
        {
            ClickItem?.Invoke(item);
        }
    }
}
