/*
 * A drop-down menu control that animates between a collapsed 100×30 size, where only the button
 * panel fits, and an expanded 300×450 size that reveals the item list. A click on the button panel
 * calls ClickButtonMenu, which picks a direction from the current height and starts timerMenu.
 * Each tick then grows or shrinks the control until both dimensions reach their limits. Items come
 * in through DrawForm, and clicks in the embedded list are re-raised as ClickItem.
 */
using PelreNor.Properties;
using LibrarySYRETIA.Classes;
using libObjects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vektor201.MyControls.Menu
{
    public partial class usMenu : UserControl
    {
        /// <summary>
        /// Raised with the item chosen in the embedded list; if nothing subscribes, the click is
        /// dropped.
        /// </summary>
        public event ClickItemD ClickItem;
        public delegate void ClickItemD(ItemForMenu item);

        /// <summary>
        /// Collapsed height. ClickButtonMenu treats the menu as closed only when Height equals this
        /// value exactly, and the tick's clamp guarantees that after a full close.
        /// </summary>
        private int heightMenuButtomMin = 30;
        private int heightMenuButtomMax = 450;

        private int widthMenuButtomMin = 100;
        private int widthMenuButtomMax = 300;

        /// <summary>
        /// Records the direction of the current or most recent animation rather than the measured
        /// size. It starts as Open whatever size the control is created at.
        /// </summary>
        private EnOpenClose flagMenuAction = EnOpenClose.Open;
        /// <summary>
        /// Each flag is set once its dimension reaches the limit, and the timer stops only when
        /// both are set.
        /// </summary>
        private bool flagStopAnimationMenuHeight = false;
        private bool flagStopAnimationMenuWidth = false;

        public usMenu()
        {
            InitializeComponent();
            BackColor = StaticData.ColorEnableBlock;
            usMenuListItems.ClickItem += UsMenuListItems_ClickItem;
        }

        public void DrawForm(List<ItemForMenu> listValue)
        {
            usMenuListItems.DrawForm(listValue);
        }

        private void UsMenuListItems_ClickItem(ItemForMenu item)
        {
            ClickItem?.Invoke(item);
        }

        private void panelButtonMenu_Click(object sender, EventArgs e)
        {
            Focus();
            ClickButtonMenu();
        }

        /// <summary>
        /// Runs every 10 ms, the designer's interval, and moves the height by 40 px and the width
        /// by 30 px per tick, clamping at the limits. Opening from 100×30, the width reaches 300 on
        /// tick 7 (100+210=310, clamped) and the height reaches 450 on tick 11 (30+440=470,
        /// clamped), so the timer runs 11 ticks. After tick 7 the width is pushed past 300 and
        /// clamped back on each tick. Closing from 300×450 also takes 7 and 11 ticks (90 clamped to
        /// 100, 10 clamped to 30).
        /// </summary>
        private void timerMenu_Tick(object sender, EventArgs e)
        {
            if (flagMenuAction == EnOpenClose.Open)
            {
                this.Height += 40;
                if (this.Height >= heightMenuButtomMax)
                {
                    this.Height = heightMenuButtomMax;
                    flagStopAnimationMenuHeight = true;
                }
                this.Width += 30;
                if (this.Width >= widthMenuButtomMax)
                {
                    this.Width = widthMenuButtomMax;
                    flagStopAnimationMenuWidth = true;
                }
            }
            else
            {
                this.Height -= 40;
                if (this.Height <= heightMenuButtomMin)
                {
                    this.Height = heightMenuButtomMin;
                    flagStopAnimationMenuHeight = true;
                }
                this.Width -= 30;
                if (this.Width <= widthMenuButtomMin)
                {
                    this.Width = widthMenuButtomMin;
                    flagStopAnimationMenuWidth = true;
                }
            }

            // Both flags are cleared before stopping, so the next animation starts with neither
            // dimension counted as finished.
            if (flagStopAnimationMenuHeight && flagStopAnimationMenuWidth)
            {
                flagStopAnimationMenuHeight = false;
                flagStopAnimationMenuWidth = false;
                timerMenu.Stop();
            }
        }

        /// <summary>
        /// Toggles the menu: only a height of exactly 30 opens it, so any other height, including
        /// one mid-animation, reverses into a close. UpdateItems is called on the list before the
        /// direction is chosen.
        /// </summary>
        public void ClickButtonMenu()
        {
            usMenuListItems.UpdateItems();
            if (this.Height == heightMenuButtomMin)
            {
                flagMenuAction = EnOpenClose.Open;
            }
            else
            {
                flagMenuAction = EnOpenClose.Close;
            }

            // Reset here so that a flag left true by an interrupted animation in the other
            // direction cannot end the new one before both dimensions reach their new limits.
            flagStopAnimationMenuHeight = false;
            flagStopAnimationMenuWidth = false;
            timerMenu.Start();
        }

        /// <summary>
        /// Forces a close from any state. If the menu is already 100×30, the first tick clamps both
        /// dimensions back and stops the timer.
        /// </summary>
        public void HideMenuPanel()
        {
            flagMenuAction = EnOpenClose.Close;
            flagStopAnimationMenuHeight = false;
            flagStopAnimationMenuWidth = false;
            timerMenu.Start();
        }

        /// <summary>
        /// Returns flagMenuAction, so it reports Close as soon as a close starts, before the
        /// control has shrunk.
        /// </summary>
        public EnOpenClose CheckOpenMenu()
        {
            return flagMenuAction;
        }

        /// <summary>
        /// Builds a new list on every call with seven items, one per listed EnTypeItemsMenu value.
        /// Each item is named by Extended.GetDescription of its value, and all share the
        /// Resources.events image.
        /// </summary>
        public List<ItemForMenu> GetListItemsForMenu()
        {
            return new List<ItemForMenu>()
            {
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.ReadConfig),ValueItem = EnTypeItemsMenu.ReadConfig, ImageItem = Resources.events},
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.WriteConfig),ValueItem = EnTypeItemsMenu.WriteConfig, ImageItem = Resources.events},
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.LoadConfig),ValueItem = EnTypeItemsMenu.LoadConfig, ImageItem = Resources.events},
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.SaveConfig),ValueItem = EnTypeItemsMenu.SaveConfig, ImageItem = Resources.events},
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.SetDateTime),ValueItem = EnTypeItemsMenu.SetDateTime, ImageItem = Resources.events},
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.Journal),ValueItem = EnTypeItemsMenu.Journal, ImageItem = Resources.events},
                new ItemForMenu(){NameItem = Extended.GetDescription(EnTypeItemsMenu.State),ValueItem = EnTypeItemsMenu.State, ImageItem = Resources.events},
            };
        }

        private void panelButtonMenu_Paint(object sender, PaintEventArgs e)
        {

        }

        private void usMenu_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }
    }
}
