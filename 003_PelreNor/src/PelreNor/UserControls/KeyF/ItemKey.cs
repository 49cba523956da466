/*
 * Shows one Key as a card: a collapsed header row with the number, the identifier with its type
 * and the selected zones, and, when the key's State is Select, an expanded area to edit the name
 * and a 12-zone mask. btEdit switches between Activation and DeActivation, which set State and
 * call DrawForm to resize, and then raises ClickItem. User edits reveal the Apply button, which
 * writes the name and mask back into CurrentKey and raises ApplyItem. The isLoad flag marks
 * changes made by code, so that filling controls does not reveal Apply. ItemKey_Paint draws a
 * border whose colour depends on State.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelreNor.UserControls.MaskPanel;
using libObjects;

namespace PelreNor.UserControls.KeyF
{
    public partial class ItemKey : UserControl
    {
        /// <summary>
        /// True while code is filling tbName or the mask panel, so that tbName_TextChanged and
        /// maskPanel1_ClickItem ignore those changes.
        /// </summary>
        bool isLoad;
        int heightLoad;
        public Key CurrentKey {get;set;}
        public ItemKey(Key key)
        {
            isLoad = true;
            CurrentKey = key;
            InitializeComponent();
            isLoad = false;
        }
        private void ItemKey_Load(object sender, EventArgs e)
        {
            isLoad = true;
            heightLoad = Height;
            tbName.Text = CurrentKey.Name;
            maskPanel1.DrawItems(CurrentKey.MaskZone, 12, true);
            // The mask panel's click handler is attached here rather than in the designer.
            maskPanel1.ClickItem += maskPanel1_ClickItem;
            BackColor = SystemColors.Control;
            isLoad = false;
        }

        /// <summary>
        /// Взвести форму в требуемое состояние
        /// </summary>
        /// <param name="height">Высота формы при закрытии</param>
        public void DrawForm(int height = 40)
        {
            // The content panel stays hidden while it is rebuilt and is shown again only at the
            // end of the method.
            panelContent.Visible = false;
            // Expanded height is the delete button's y plus 50; with the designer layout this
            // gives 264 + 50 = 314 px.
            heightShowForm = btDeleteNoDevice.Location.Y+50;
            btApply.Visible = false;

            isLoad = true;
            // Select expands the card and shows the expanded icon; any other state collapses it to
            // the height argument.
            if (CurrentKey.State == Key.EnStateItemKeyDisplay.Select)
            {
                btEdit.BackgroundImage = global::PelreNor.Properties.Resources.section_expanded;
                heightLoad = heightShowForm;
                Height = heightShowForm;
            }
            else
            {
                btEdit.BackgroundImage = global::PelreNor.Properties.Resources.section_collapsed;
                heightLoad = height;
                Height = height;
            }
            labNumber.Text = "№" + CurrentKey.NumberKey; 
            labIdent.Text = "  " + CurrentKey.Identificator + " (" + GetDisplayTypeIdentificator(CurrentKey.TypeIdentifikator) + ")";
            tbName.Text = CurrentKey.Name;
            labMaskZone.Text = " [" + Func.ConvertMaskBitToString(CurrentKey.MaskZone, 12) + "]";
            // An empty mask string from the converter is replaced by a placeholder text.
            if (labMaskZone.Text == " []") labMaskZone.Text = " [ Зоны не выбраны ]";
            maskPanel1.DrawItems(CurrentKey.MaskZone, 12, true);
            isLoad = false;
            panelContent.Visible = true;
        }

        /// <summary>
        /// None and any unlisted value both give an empty string, so the header then ends with
        /// "()".
        /// </summary>
        private string GetDisplayTypeIdentificator(Key.EnTypeIdentifikator type)
        {
            switch (type)
            {
                case Key.EnTypeIdentifikator.None:
                    return "";
                case Key.EnTypeIdentifikator.Pass:
                    return "Пароль";
                case Key.EnTypeIdentifikator.RB:
                    return "Брелок";
                case Key.EnTypeIdentifikator.TM:
                    return "ТМ";
                default: return "";
            }
        }

        public void Activation()
        {
            CurrentKey.State = Key.EnStateItemKeyDisplay.Select;
            DrawForm(40);
            Invalidate();
        }
        public void DeActivation()
        {
            CurrentKey.State = Key.EnStateItemKeyDisplay.NoSelect;
            DrawForm(40);
            Invalidate();
        }
        /// <summary>
        /// Sets only the state and repaints without resizing; ItemKey_Paint draws Find in the
        /// Control colour, the same as NoSelect.
        /// </summary>
        public void Blink()
        {
            CurrentKey.State = Key.EnStateItemKeyDisplay.Find;
            Invalidate();
        }
        public delegate void ClickItemD(Key key);
        public delegate void EditItemD(Key key);
        public delegate void ApplyItemD(Key key);
        public delegate void DelNoKeyItemD(Key key);

        public event ClickItemD ClickItem;
        public event EditItemD EditItem;
        public event ApplyItemD ApplyItem;
        public event DelNoKeyItemD DelNoKeyItem; 

        private int heightShowForm = 300;

        /// <summary>
        /// Toggles the background between two system colours on each tick, at the designer's 700 ms
        /// interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (BackColor != SystemColors.ActiveCaption)
            {
                BackColor = SystemColors.ActiveCaption;
            }else{
                BackColor = SystemColors.Control;
            }
        }

        private void labIdentificator_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the name and mask from the key before toggling, which drops unsaved edits; the
        /// DrawForm run by Activation or DeActivation hides Apply again after the reload has shown
        /// it.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            tbName.Text = CurrentKey.Name;
            maskPanel1.DrawItems(CurrentKey.MaskZone, 12, true);
            if (CurrentKey.State != Key.EnStateItemKeyDisplay.Select)
            {
                Activation();
            }
            else
            {
                DeActivation();
            }
            // Raised after the state change, so handlers already see the new State.
            if (ClickItem != null)
            {
                ClickItem.Invoke(CurrentKey);
            }
        }

        private void lbExpanded_Click(object sender, EventArgs e)
        {
            // Passes a 4-byte array filled through Func.fillArrayByte with 255, and the panel
            // shows 12 items.
            maskPanel1.DrawItems(Func.fillArrayByte(new byte[4], 255), 12, true);
        }

        private void lbCollapsed_Click(object sender, EventArgs e)
        {
            // A new 4-byte array is all zeros, so no zone stays selected.
            maskPanel1.DrawItems(new byte[4], 12, true);
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            CurrentKey.Name = tbName.Text;
            // Copies into the key's existing MaskZone array, keeping the same array object, and
            // copies only as many bytes as MaskZone holds.
            Array.Copy(maskPanel1.GetMask(), 0, CurrentKey.MaskZone, 0, CurrentKey.MaskZone.Length);
            DeActivation();
            btApply.Visible = false;
            if (ApplyItem != null)
            {
                ApplyItem.Invoke(CurrentKey);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            DeActivation();
        }

        private void ItemKey_Paint(object sender, PaintEventArgs e)
        {
            Color myColor = SystemColors.Control; 
            switch (CurrentKey.State)
            {
                case Key.EnStateItemKeyDisplay.NoSelect:
                    myColor = SystemColors.Control;
                    break;
                case Key.EnStateItemKeyDisplay.Select:
                    myColor = Color.Black;
                    break;
                case Key.EnStateItemKeyDisplay.Find:
                    break;
            }
            // The 2 px pen is centred on the control's edges, so only its inner half falls inside
            // the control.
            e.Graphics.DrawRectangle(new Pen(myColor, 2), new Rectangle(0, 0, Width, Height));
        }


        private void btDeleteNoDevice_Click(object sender, EventArgs e)
        {
            if (DelNoKeyItem != null)
            {
                DelNoKeyItem.Invoke(CurrentKey);
            }
        }

        /// <summary>
        /// Only edits made outside isLoad reveal the Apply button.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                btApply.Visible = true;
            }
            
        }
        void maskPanel1_ClickItem(int value)
        {
            if (!isLoad)
            {
                btApply.Visible = true;
            }
            
        }
    }
}
