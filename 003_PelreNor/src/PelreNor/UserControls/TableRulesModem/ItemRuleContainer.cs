/*
 * Shows one ItemRule row per Link in the caller's list, stacked at fixed row height in a scrolling
 * panel, plus a trailing empty row with an Add button when DrawForm gets fewer than 20 links. When
 * an empty row's Add is clicked, its ApplyLink event makes the container call LiveAllItems and
 * append a new empty row. Mask changes are pushed to every row.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelreNor.Properties;
using libObjects;

#endregion

namespace PelreNor.UserControls.TableRulesModem
{
    public partial class ItemRuleContainer : UserControl
    {
        public List<Link> Links
        {
            // Returns the list object given to DrawForm, not a copy.
            get { return listLink; }
        }

        /// <summary>
        /// Starts at 32 and is overwritten in AddItem with each new row's Height.
        /// </summary>
        private int heightControl = 32;
        private List<Link> listLink = new List<Link>();

        private bool[] maskInterfice = new bool[4];

        public ItemRuleContainer()
        {
            InitializeComponent();
        }

        public void DrawForm(List<Link> list, bool[] _maskInterfice)
        {
            // The mask is not checked here. Each row indexes it from 0 to 3, so it needs at least
            // four entries.
            if (list == null) throw new Exception("List<Link> не может быть null");

            listLink = list;
            maskInterfice = _maskInterfice;
            panelContent.Controls.Clear();
            foreach (var link in listLink) AddItem(link);

            if (listLink.Count < 20) AddItem(null);
        }

        private void AddItem(Link link)
        {
            var n = new ItemRule();
            heightControl = n.Height;
            // AutoScrollPosition.Y is zero or negative, so rows are placed relative to the
            // scrolled content. For example, the third row with no scroll gets Y = 0 + 2 × 32 =
            // 64.
            n.Location = new Point(0, panelContent.AutoScrollPosition.Y + panelContent.Controls.Count * heightControl);
            n.Size = new Size(panelContent.Width, n.Height);
            n.ApplyLink += Item_ApplyLink;
            n.isValid += Item_isValid;
            n.DeleteItem += Item_DeleteItem;
            n.DrawForm(link, maskInterfice);
            panelContent.Controls.Add(n);
            SetHeightPanelContent();
            panelContent.Invalidate();
        }

        public void ChangeMaskInterfice(bool[] maskInterfice)
        {
            this.maskInterfice = maskInterfice;
            foreach (Control control in panelContent.Controls)
                if (control is ItemRule) (control as ItemRule).ChangeMaskInterfice(maskInterfice);
        }

        public void LiveAllItems()
        {
            foreach (Control control in panelContent.Controls)
                if (control is ItemRule) (control as ItemRule).LiveLike();
        }

        public void SetEnableAddItems(bool flag)
        {
            foreach (Control control in panelContent.Controls)
                if (control is ItemRule) (control as ItemRule).SetEnableAdd(flag);
        }

        private void SetHeightPanelContent()
        {
            var maxHeight = Controls.Count * heightControl;
            panelContent.Height = maxHeight + 30;
        }

        #region Обработка событий

        private void Item_DeleteItem(Control item)
        {
            panelContent.Controls.Remove(item);
            var i = 0;
            foreach (Control control in panelContent.Controls)
            {
                // Restacks the remaining rows in their current order, so deleting a row leaves no
                // gap.
                control.Location = new Point(0, (panelContent.AutoScrollPosition.Y + (i * heightControl)));
                i++;
            }

            panelContent.Invalidate();
        }

        private void Item_ApplyLink(object sender, EventArgs e)
        {
            // LiveLike changes only rows whose link is null, so this must run before AddItem.
            // Otherwise the new empty row would also become an editing row.
            LiveAllItems();
            AddItem(null);
        }

        private void Item_isValid(bool valid)
        {
        }

        #endregion

        private void ItemRuleContainer_Load(object sender, EventArgs e)
        {
            panelContent.Height = Height;
        }
    }
}
