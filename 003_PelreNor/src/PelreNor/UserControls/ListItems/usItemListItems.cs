/*
 * Shows one menu entry as an image panel and a name label, and reports clicks with the entry it
 * holds. DrawForm stores the entry and copies its name, image and Enabled flag; UpdateItem copies
 * them again from the same object, so later changes to it show up. Clicks and hovering on the row,
 * the panel or the label all use the same handlers.
 */
using System;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls.ListItems
{
    /// <summary>
    /// Отрисовка movel Item
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class usItemListItems : UserControl
    {
        public delegate void ClickItemD(ItemForMenu item);
        public event ClickItemD ClickItem;

        /// <summary>
        /// A default entry, so a click before DrawForm still passes a non-null item.
        /// </summary>
        private ItemForMenu CurrentItem = new ItemForMenu();

        public usItemListItems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the form.
        /// </summary>
        /// <param name="item">The item.</param>
        public void DrawForm(ItemForMenu item)
        {
            CurrentItem = item;
            labNameItem.Text = CurrentItem.NameItem;
            panelImageItem.BackgroundImage = CurrentItem.ImageItem;
            Enabled = CurrentItem.Enabled;
        }

        public void UpdateItem()
        {
            labNameItem.Text = CurrentItem.NameItem;
            panelImageItem.BackgroundImage = CurrentItem.ImageItem;
            Enabled = CurrentItem.Enabled;
        }

        /// <summary>
        /// Сработать на клик
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ClickItem_Click(object sender, EventArgs e)
        {
            ClickItem?.Invoke(CurrentItem);
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            // Hover switches to the caption colour; leaving restores the block colour, which is
            // also the list background set in usListItems.
            BackColor = StaticData.ColorEnableCaption;
        }
        private void Items_MouseLeave(object sender, EventArgs e)
        {
            BackColor = StaticData.ColorEnableBlock;
        }
    }
}
