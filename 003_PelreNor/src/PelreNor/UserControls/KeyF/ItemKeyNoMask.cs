/*
 * Shows and edits one key as a row: number and identifier type, zones for the SecuryPS tactic,
 * owner name, a tactic combobox and a delete link. Edits go straight into CurrentKey: the name on
 * each text change and TypeKey on each combobox change. Selection lives in CurrentKey.State, which
 * the Paint handler draws as colours, and DrawForm refills the controls when it changes. The
 * isLoad flag marks filling from code so the combobox handler does not take it for a user click.
 * Clicks, applies and deletions are passed upward as events.
 */
using LibrarySYRETIA.Classes;
using LibrarySYRETIA.Classes.ExtensionClassis;
using libObjects;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.UserControls.KeyF
{
     public partial class ItemKeyNoMask : UserControl
    {
        int heightShowForm = 150;
        /// <summary>
        /// True while controls are filled from code; cbTypeKey_SelectedIndexChanged skips
        /// SelectItem while it is set.
        /// </summary>
        bool isLoad;//Флаг разрешения загрузки
        int heightLoad;//параметр начальной высоты компонента

        /// <summary>
        /// Текущий идентификатор
        /// </summary>
        public Key CurrentKey { get; set; }
        /// <summary>
        /// Состояние разрешающее редактирование ключей
        /// </summary>
        public bool EnableControl { get; set; }
        public delegate void ClickItemD(Key key);
        /// <summary>
        /// Клик по блоку ключа
        /// </summary>
        public event ClickItemD ClickItem;
        public delegate void ClickItemAllD(Key key);
        /// <summary>
        /// Клик по строке статического поля
        /// </summary>
        public event ClickItemAllD ClickItemAll;
        public delegate void EditItemD(Key key);
        /// <summary>
        /// Клик по кнопке редактирования ключа
        /// </summary>
        public event EditItemD EditItem;
        public delegate void ApplyItemD(Key key);
        /// <summary>
        /// Клик по кнопке выхода из режима редактирования
        /// </summary>
        public event ApplyItemD ApplyItem;

        public delegate void DelNoKeyItemD(Key key);
        /// <summary>
        /// Клик по кнопке удаления несуществующего идентификатора
        /// </summary>
        public event DelNoKeyItemD DelNoKeyItem;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="key"></param>
        public ItemKeyNoMask(Key key)
        {
            // The flag is raised around InitializeComponent so any handler fired during setup sees
            // a load in progress.
            isLoad = true;
            CurrentKey = key;
            InitializeComponent();

            isLoad = false;
        }
        /// <summary>
        /// Событие загрузки формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemKey_Load(object sender, EventArgs e)
        {
            isLoad = true;
            heightLoad = Height;
            
            tbName.Text = CurrentKey.Name;
            BackColor = SystemColors.Control;
            
            isLoad = false;
        }

        /// <summary>
        /// Hides the panel while the tactic list is refilled and every field resynced, then shows
        /// it again.
        /// </summary>
        public void DrawForm(int height = 40)
        {
            panelContent.Visible = false;
            isLoad = true;
            
            cbTypeKey.Items.Clear();
            var types = Enum.GetValues(typeof(Key.EnTypeKey)).OfType<Key.EnTypeKey>().ToList();
            // A key with identifier type RB gets a one-item list holding only SecuryPS; other
            // types get every EnTypeKey value except None. If TypeKey is not listed, UpdateContent
            // selects nothing and the index stays -1 after the Clear.
            if (CurrentKey.TypeIdentifikator== Key.EnTypeIdentifikator.RB)
            {
                var remove = types.Find(x => x == Key.EnTypeKey.SecuryPS);
                // Each item carries its enum value, read back through .Value in UpdateContent and
                // in the selection handler.
                cbTypeKey.Items.Add(new NV<Key.EnTypeKey>(remove.GetDescription(), remove));
            }
            else
            {
                foreach (var value in types)
                {
                    if (value!= Key.EnTypeKey.None)
                    {
                        cbTypeKey.Items.Add(new NV<Key.EnTypeKey>(value.GetDescription(), value));
                    }
                }
            }
            UpdateContent();

            isLoad = false;
            panelContent.Visible = true;
        }
        void UpdateContent()
        {
            // Example: NumberKey 3 with type TM gives "3. Touch Memory".
            labType.Text = $"{CurrentKey.NumberKey}. {GetDisplayTypeIdentificator(CurrentKey.TypeIdentifikator)}";
            if (CurrentKey.TypeKey==Key.EnTypeKey.SecuryPS)
            {
                labMaskZone.Text = $"Зоны: {Func.ConvertMaskBitToString(CurrentKey.MaskZone, 12)}";
            }
            else
            {
                // Any tactic other than SecuryPS erases the zone mask in the key itself by
                // replacing it with a zero-filled array of the same length. Switching away from
                // SecuryPS and back does not restore the old zones.
                CurrentKey.MaskZone = new byte[CurrentKey.MaskZone.Length];
                labMaskZone.Text = "";
            }
            
            tbName.Text = CurrentKey.Name;

            // Assigning SelectedIndex raises cbTypeKey_SelectedIndexChanged, which writes the same
            // TypeKey back and runs this method again. Outside isLoad, as when called from
            // ShowThis, a changed index also toggles selection.
            for (int i = 0; i < cbTypeKey.Items.Count; i++)
            {
                NV<Key.EnTypeKey> nV = (NV<Key.EnTypeKey>)cbTypeKey.Items[i];
                if (CurrentKey.TypeKey == nV.Value)
                {
                    cbTypeKey.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        /// None and any value without a case give an empty label.
        /// </summary>
        private string GetDisplayTypeIdentificator(Key.EnTypeIdentifikator type)
        {
            switch (type)
            {
                case Key.EnTypeIdentifikator.None:
                  
                    return "";
                case Key.EnTypeIdentifikator.Pass:

                    return "Пароль \"Портал\"";
                case Key.EnTypeIdentifikator.RB:

                    return "Брелок";
                case Key.EnTypeIdentifikator.TM:

                    return "Touch Memory";
                case Key.EnTypeIdentifikator.RBPass:

                    return "Пароль \"Портал-Р\"";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Спрятать форму
        /// </summary>
        public void HideThis()
        {
            Hide();
        }
        /// <summary>
        /// Показать форму
        /// </summary>
        public void ShowThis()
        {
            // Deleted keys stay hidden; others are resynced before being shown.
            if (!CurrentKey.IsDelete())
            {
                UpdateContent();

                Show();
            }
            else
            {
                Hide();
            }
        }
        /// <summary>
        /// Метод активации. 
        /// Переводит идентификатор в состояние "найден" и вызывает перерисовку компонента.
        /// </summary>
        public void ActivationFind()
        {
            // Only the state and the repaint change; unlike ActivationSelect, the controls are not
            // rebuilt.
            CurrentKey.State = Key.EnStateItemKeyDisplay.Find;
            Invalidate();
        }
        /// <summary>
        /// Метод активации. 
        /// Переводит идентификатор в состояние "выбран" и вызывает перерисовку компонента.
        /// </summary>
        public void ActivationSelect()
        {
            CurrentKey.State = Key.EnStateItemKeyDisplay.Select;
            DrawForm();
            Invalidate();
        }
        /// <summary>
        /// Метод деактивации. 
        /// Переводит идентификатор в состояние "невыбран" и вызывает перерисовку компонента.
        /// </summary>
        public void DeActivation()
        {
            CurrentKey.State = Key.EnStateItemKeyDisplay.NoSelect;
            DrawForm();
            Invalidate();
        }
        /// <summary>
        /// Метод Выбора. 
        /// Событие вызывается при клике по объекту. Метод обрабатывает клик объекта.
        /// </summary>
        void SelectItem()
        {
            // Toggles between Select and NoSelect; Find counts as not selected, so a found row
            // becomes selected. ClickItem is raised after the change, so handlers see the new
            // State.
            if (CurrentKey.State!= Key.EnStateItemKeyDisplay.Select)
            {
                ActivationSelect();
            }
            else
            {
                DeActivation();
            }
            ClickItem?.Invoke(CurrentKey);
        }
        /// <summary>
        /// Метод мигания. 
        /// </summary>
        public void Blink()
        {
            // Same effect as ActivationFind: the Find state paints a black border over a light
            // blue panel.
            CurrentKey.State = Key.EnStateItemKeyDisplay.Find;
            Invalidate();
        }
        /// <summary>
        /// Метод обновления. 
        /// </summary>
        public void UpdateItem(Key key)
        {
            // Searches this control's own children for ItemKeyNoMask rows holding the given key by
            // ==, copies EnableControl down to them and redraws them.
            foreach (Control control in Controls)
            {
                if (control is ItemKeyNoMask cst)
                {
                    if (cst.CurrentKey==key)
                    {
                        cst.EnableControl = EnableControl;
                        cst.DrawForm();
                    }
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Клик по строке статики.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labIdentificator_Click(object sender, EventArgs e)
        {
            ClickItemAll?.Invoke(CurrentKey);
        }
        /// <summary>
        /// Клик по панели статики.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelContent_Click(object sender, EventArgs e)
        {
            // A click on the bare panel does not toggle selection the way the labels and textbox
            // do; it only raises ClickItemAll.
            ClickItemAll?.Invoke(CurrentKey);
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            tbName.Text = CurrentKey.Name;
            if (CurrentKey.State != Key.EnStateItemKeyDisplay.Select)
            {
                ActivationSelect();
            }
            else
            {
                DeActivation();
            }
            ClickItem?.Invoke(CurrentKey);
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            // Commits the textbox text and deselects, and only then raises ApplyItem, so handlers
            // see a NoSelect key with the new name.
            CurrentKey.Name = tbName.Text;
            DeActivation();
            ApplyItem?.Invoke(CurrentKey);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            DeActivation();
        }
        private void ItemKey_Paint(object sender, PaintEventArgs e)
        {
            Color color = SystemColors.Control;
            Color colorPnlEdit = Color.LightGray;
            // Colours by state: NoSelect uses StaticData's enabled or disabled block colour by
            // EnableControl, with a light gray panel. Select gives a black border on light gray,
            // and Find a black border on light blue. Any other state keeps SystemColors.Control.
            switch (CurrentKey.State)
            {
                case Key.EnStateItemKeyDisplay.NoSelect:
                    if (EnableControl)
                    {
                        color = StaticData.ColorEnableBlock;
                    }
                    else
                    {
                        color = StaticData.ColorDisableBlock;
                    }
                    colorPnlEdit = Color.LightGray; 
                    break;
                case Key.EnStateItemKeyDisplay.Select:
                    color = Color.Black;
                    colorPnlEdit = Color.LightGray;
                    break;
                case Key.EnStateItemKeyDisplay.Find:
                    color = Color.Black;
                    colorPnlEdit = Color.LightBlue;
                    break;
                default:
                    break;
            }
            e.Graphics.DrawRectangle(new Pen(color, 4), new Rectangle(0, 0, Width, Height));

            panelContent.BackColor = colorPnlEdit; 
        }
        
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and also when code sets Text in Load or UpdateContent, so
            // CurrentKey.Name follows the box.
            CurrentKey.Name = tbName.Text;
        }

        private void MaskPanel1_ClickItem(int value)
        {

        }

        private void llDelete_Click(object sender, EventArgs e)
        {
            // Only reports the request; confirmation and removal are up to the subscriber.
            DelNoKeyItem?.Invoke(CurrentKey);
        }

        /// <summary>
        /// Клик по статическому полю
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labClick_Click(object sender, EventArgs e)
        {
            // Shared by labType, labMaskZone, label1 and tbName, so clicking into the name box
            // also toggles the row's selection.
            SelectItem();
        }

        
        private void cbTypeKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the chosen tactic into the key before UpdateContent, which may clear the zone
            // mask. A user change then toggles selection: an unselected row becomes selected and a
            // selected one is deselected.
            CurrentKey.TypeKey= ((NV<Key.EnTypeKey>)cbTypeKey.Items[cbTypeKey.SelectedIndex]).Value;
            
            UpdateContent();

            if (!isLoad)
            {
                SelectItem();
            }
        }

        private void cbTypeKey_Click(object sender, EventArgs e)
        {

        }
    }
}
