/*
 * Draws one key as a list row and lets its tactic and owner be edited in place. The constructor
 * stores the Key, Load copies its description into the text box and fills the tactic combo, and
 * Paint draws the key number, identifier type, tactic, zones for security tactics, and the owner
 * line. ActivateItem/DeActivateItem and ApplyItem/DeApplyItem set the Select and Apply flags that
 * choose the background and border, then repaint. EditControl shows the edit panel and blocks row
 * clicks until NoEditControl. SaveData writes the panel's values back into CurrentKey. Every paint
 * path sets flagLoad.flag when flagLoad is given, including when the row hides itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using libObjects;
using LibrarySYRETIA.Classes;

namespace PelreNor.UserControls.KeyList
{
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class UsItemKeyList : UserControl
    {
        /// <summary>
        /// Флаг загрузки данных
        /// </summary>
        /// <value>
        ///   <c>true</c> if [flag load]; otherwise, <c>false</c>.
        /// </value>
        public MyBool flagLoad { get; set; }
        /// <summary>
        /// применен пункт
        /// </summary>
        public bool Apply { get; set; }
        /// <summary>
        /// Gets or sets the current item.
        /// </summary>
        /// <value>
        /// The current item.
        /// </value>
        public Key CurrentKey { get; set; }
        /// <summary>
        /// Select outranks Apply: a selected row gets the selection background and a 2 px black
        /// border whatever Apply is.
        /// </summary>
        public bool Select { get; set; }
        /// <summary>
        /// Y offsets in pixels of the two painted text lines: the summary line at 10 and the owner
        /// line at 30.
        /// </summary>
        private int shiftZone = 10;
        private int shiftDescription = 30;
        /// <summary>
        /// True while the edit panel is open, so clicks on the row, the panel or its label raise no
        /// ClickItem.
        /// </summary>
        private bool IgnoreClick = false;
        /// <summary>
        /// When true, the next paint hides the control instead of drawing it.
        /// </summary>
        public bool VisibleHide { get; set; }

        /// <summary>
        /// The row passes itself, so a container handling many rows can tell which one was clicked.
        /// </summary>
        public delegate void ClickItemD(UsItemKeyList sender);
        public event ClickItemD ClickItem;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="UsItemKeyList"/>.
        /// </summary>
        /// <param name="key">CardKey.</param>
        public UsItemKeyList(Key key)
        {
            InitializeComponent();
            // The key must not be null: Load, FillControls and Paint read it without checks.
            CurrentKey = key;
        }

        /// <summary>
        /// Loads the form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UsItemKeyList_Load(object sender, EventArgs e)
        {
            tbDescription.Text = CurrentKey.Description;
            panelEdit.BackColor = Color.Transparent;
            panelEdit.Visible = false;
            FillControls();
        }

        public void FillControls()
        {
            // Cleared first because this runs on Load and again on every EditControl; without it
            // the tactics would be listed twice.
            cbTypeKey.Items.Clear();
            var tmp = Enum.GetValues(typeof(Key.EnTypeKey)).OfType<Key.EnTypeKey>().ToList();
            // RB and RBPass identifiers are offered only the SecuryPS tactic.
            if (CurrentKey.TypeIdentifikator == Key.EnTypeIdentifikator.RB || 
                CurrentKey.TypeIdentifikator == Key.EnTypeIdentifikator.RBPass)
            {
                var value = tmp.Find(x => x == Key.EnTypeKey.SecuryPS);
                cbTypeKey.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV<Key.EnTypeKey>(Extended.GetDescription(value), value));
            }
            else
            {
                // Other identifiers get every tactic except None.
                foreach (Key.EnTypeKey value in tmp)
                {
                    if (value != Key.EnTypeKey.None)
                        cbTypeKey.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV<Key.EnTypeKey>(Extended.GetDescription(value), value));
                }
            }

            // Selects the entry whose value equals the key's tactic. If none matches, for example
            // an RB key whose tactic is not SecuryPS, nothing is selected and a later SaveData
            // stores None.
            for (int i = 0; i < cbTypeKey.Items.Count; i++)
            {
                if (((LibrarySYRETIA.Classes.ExtensionClassis.NV<Key.EnTypeKey>)cbTypeKey.Items[i]).Value == CurrentKey.TypeKey)
                {
                    cbTypeKey.SelectedIndex = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Активировать пункт
        /// </summary>
        public void ActivateItem()
        {
            // The text box gets the key's description again here and is emptied on deactivation.
            // SaveData reads the text box, so it has to run before DeActivateItem or the
            // description is saved empty.
            Select = true;
            tbDescription.Text = CurrentKey.Description;
            Invalidate();
        }

        /// <summary>
        /// Деактивировать пункт
        /// </summary>
        public void DeActivateItem()
        {
            Select = false;
            tbDescription.Text = "";
            Invalidate();
        }

        public void ApplyItem()
        {
            // Apply only colours the background, and only when the row is not selected.
            Apply = true;
            Invalidate();
        }

        public void DeApplyItem()
        {
            Apply = false;
            Invalidate();
        }
        /// <summary>
        /// Пунктклик. the клик.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UsItemKeyList_Click(object sender, EventArgs e)
        {
            if (IgnoreClick) return;
            ClickItem?.Invoke(this);
        }

        /// <summary>
        /// Gets the color fon.
        /// </summary>
        /// <returns></returns>
        private Color GetColorFon ()
        {
            // Background order: the fixed selection colour, then the shared applied-block colour,
            // otherwise transparent.
            if (Select)
            {
                return Color.FromArgb(255, 244, 204, 204);
            }
            if (Apply)
            {
                return StaticData.ColorEnableBlock;
            }
            return Color.Transparent;
        }
        /// <summary>
        /// Gets the color border.
        /// </summary>
        /// <returns></returns>
        private Pen GetColorBorder()
        {
            if (Select)
            {
                return new Pen(Color.Black, 2);
            }
            return new Pen(Color.Gray, 1);
        }

        /// <summary>
        /// The combo is refilled so it shows the key's current tactic. The panel sits over the
        /// owner line, so Paint skips that line while the panel is visible.
        /// </summary>
        public void EditControl()
        {
            FillControls();
            panelEdit.Visible = true;
            IgnoreClick = true;
        }

        public void NoEditControl()
        {
            // Closing the panel keeps nothing by itself; edits reach CurrentKey only through
            // SaveData.
            panelEdit.Visible = false;
            IgnoreClick = false;
        }

        public void ReDrawItem()
        {
            // Runs the paint handler at once on a Graphics from CreateGraphics instead of waiting
            // for Invalidate. A hidden control gets no Paint events, so this is how a hidden row
            // can show itself again.
            var e = new PaintEventArgs(this.CreateGraphics(), new Rectangle());
            UsItemKeyList_Paint(this, e);
        }
        /// <summary>
        /// Пунктклик. the paint.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void UsItemKeyList_Paint(object sender, PaintEventArgs e)
        {
            // A hidden or deleted row still sets flagLoad before leaving, as a drawn row does.
            if (VisibleHide)
            {
                FlagLoadTrue();
                Hide();
                return;
            }
            if (CurrentKey.IsDelete())
            {
                FlagLoadTrue();
                Hide();
                return;
            }
            // Undoes a Hide from an earlier paint once the key is visible and not deleted.
            Show();

            // Builds the summary line: for key 3 with a SecuryP tactic it reads "3. «identifier»
            // [tactic] Зоны: zones"; other tactics leave out the zone part.
            var SelectString = CurrentKey.NumberKey.ToString() + ". ";
            var ZoneToName = "";
            if (CurrentKey.TypeKey == Key.EnTypeKey.SecuryPS ||
                CurrentKey.TypeKey == Key.EnTypeKey.SecuryP ||
                CurrentKey.TypeKey == Key.EnTypeKey.SecuryS)
            {
                ZoneToName = " Зоны: " + CurrentKey.GetMaskZoneToDisplay();
            }

            SelectString += $"«{ CurrentKey.GetDisplayTypeIdentificator() }» [{ CurrentKey.TypeKey.GetDescription() }]{ ZoneToName }";

            var fontItem = new Font(Font.FontFamily, 10);
            var MeasureWidth = Height / 2;
            var MeasureHeight = (int)e.Graphics.MeasureString(SelectString, fontItem).Height / 2;

            // Fills the whole area, then draws the border 1 px in and 2 px smaller so the 2 px
            // selection pen stays inside the control.
            e.Graphics.FillRectangle(new SolidBrush(GetColorFon()), new Rectangle(0, 0, Width, Height));
            e.Graphics.DrawRectangle(GetColorBorder(), new Rectangle(1, 1, Width - 2, Height - 2));
            e.Graphics.DrawString(SelectString, fontItem, new SolidBrush(Color.Black), new Point(10, shiftZone));
            if (!panelEdit.Visible)
            {
                e.Graphics.DrawString("Владелец: " + CurrentKey.Description, fontItem, new SolidBrush(Color.Black),
                    new Point(10, shiftDescription));
            }
            FlagLoadTrue();
        }
        /// <summary>
        /// Flags the load true.
        /// </summary>
        private void FlagLoadTrue ()
        {
            if (flagLoad != null)
                flagLoad.flag = true;
        }
        /// <summary>
        /// Saves the data.
        /// </summary>
        public void SaveData()
        {
            CurrentKey.Description = tbDescription.Text;
            // With no tactic selected the key gets None.
            if (cbTypeKey.SelectedIndex == -1)
            {
                CurrentKey.TypeKey = Key.EnTypeKey.None;
            }
            else
            {
                CurrentKey.TypeKey = ((LibrarySYRETIA.Classes.ExtensionClassis.NV<Key.EnTypeKey>)cbTypeKey.Items[cbTypeKey.SelectedIndex]).Value;
            }

            // Alarm and Control keys lose their zone mask; Paint shows zones only for the security
            // tactics.
            if (CurrentKey.TypeKey == Key.EnTypeKey.Alarm ||
                CurrentKey.TypeKey == Key.EnTypeKey.Control)
            {
                CurrentKey.ClearMask();
            }
        }

        /// <summary>
        /// Textbboxзначениеизменен. the text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TbDescription_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Пунктклик. the размер changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UsItemKeyList_Resize(object sender, EventArgs e)
        {
            // Repaints on resize so the full-width background and border match the new size.
            Invalidate();
        }
    }
}
