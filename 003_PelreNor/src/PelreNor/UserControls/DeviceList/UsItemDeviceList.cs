/*
 * Draws one device row by hand in its Paint handler and keeps the row's selection, approval and
 * hide state as plain flags that the owning list sets. Each state change calls Invalidate, while
 * ReDrawItem runs the same paint path at once. That paint path hides the control when VisibleHide
 * is set or the device reports itself deleted, and shows it otherwise. In edit mode a description
 * text box is shown and clicks stop raising ClickItem. SaveData writes the box text back to the
 * device.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using libObjects;

#endregion

namespace PelreNor.UserControls.DeviceList
{
    public partial class UsItemDeviceList: UserControl
    {

        // событие - клик
        public event ClickItemD ClickItem;

        /// <summary>
        /// When set, the flag of this object is set to true at the end of every paint, whether the
        /// row is drawn or hidden; left null, painting ignores it.
        /// </summary>
        public MyBool flagLoad { get; set; }
        public delegate void ClickItemD(UsItemDeviceList sender);

        /// <summary>
        /// True while the edit panel is shown; it makes the click handler return without raising
        /// ClickItem.
        /// </summary>
        private bool IgnoreClick;
        public RDevice CurrentDevice { get; set; }

        // выбран ли этот элемент да\нет
        public bool Select { get; set; }
        // одобренное устройство или нет
        public bool Apply { get; set; }
        // видимость новых устройств
        public bool VisibleHide { get; set; }

        /// <summary>
        /// Y offsets in pixels of the title line and the description line drawn in the Paint
        /// handler.
        /// </summary>
        private int shiftZone = 10;
        private int shiftDescription = 30;
        private int HeightLoad = 30;

        public UsItemDeviceList(RDevice device) {
            InitializeComponent();

            HeightLoad = this.Height;

            CurrentDevice = device;

            // описание
            tbDescription.Text = CurrentDevice.Description;
            // Transparent only until the first paint, which sets the panel to the row background
            // color so it matches selected or approved rows.
            panelEditDescription.BackColor = Color.Transparent;
            panelEditDescription.Visible = false;
        }

        // работа с выбором ------------------------------------------------

        public void ActivateItem() {
            Select = true;
            // Selecting reloads the edit box from the device and deselecting empties it, so the
            // box carries a description only for selected rows.
            tbDescription.Text = CurrentDevice.Description;
            this.Invalidate();
        }
        public void DeActivateItem() {
            Select = false;
            tbDescription.Text = "";
            this.Invalidate();
        }
        public void ApplyItem() {
            Apply = true;
            this.Invalidate();
        }
        public void DeApplyItem() {
            Apply = false;
            this.Invalidate();
        }

        // ------------------------------------------------------------------

        // клик по контролу
        private void UsItemDeviceList_Click(object sender, EventArgs e) {
            // Set by EditControl, so that clicking the row, the panel or its label while editing
            // doesn't raise ClickItem.
            if(IgnoreClick)
                return;
            // вызываем событие: клик на устройстве
            ClickItem?.Invoke(this);
        }
        // определяем цвет фона
        private Color GetColorFon() {
            // определяем цвет
            // если выбранно - оранж
            if(Select)
                return Color.FromArgb(244, 204, 204);
            // если одобренное - зеленый
            if(Apply)
                return StaticData.ColorEnableBlock;
            // обычное - прозрачный
            return Color.Transparent;
        }
        private Pen GetColorBorder() {
            // Selected rows get a 2-pixel black frame, others a 1-pixel gray one; a new Pen is
            // created on each call.
            if(Select)
                return new Pen(Color.Black, 2);
            return new Pen(Color.Gray, 1);
        }
        public void EditControl() {
            panelEditDescription.Visible = true;
            IgnoreClick = true;
        }
        public void NoEditControl() {
            panelEditDescription.Visible = false;
            IgnoreClick = false;
        }
        public void ReDrawItem() {
            // Paints at once with a Graphics from CreateGraphics instead of waiting for a repaint,
            // so the show/hide checks at the top of the Paint handler take effect immediately; the
            // handler never reads the empty clip rectangle.
            PaintEventArgs pea = new PaintEventArgs(this.CreateGraphics(), new System.Drawing.Rectangle());
            UsItemDeviceList_Paint(this, pea);
        }

        // отрисовка элемента UsItemDeviceList
        private void UsItemDeviceList_Paint(object sender, PaintEventArgs e) {
            // проверка видимости
            if (VisibleHide) {
                // Hidden rows still set flagLoad before returning, as the drawn path does.
                FlagLoadTrue();
                this.Hide();
                return;
            }

            // проверка на удаленность устройства
            if(CurrentDevice.IsDelete()) {
                FlagLoadTrue();
                this.Hide();
                return;
            }
            // если сработали обе проверки - значит контрола видимым
            this.Show();

            // отображение информации об устройстве
            string text = CurrentDevice.Number + ".  " + RDevice.StaticDevice.ConvertTypeToName((RDevice.EnTypeDevice)CurrentDevice.KodeDevice);
            // Zone 13 is written as the word Оповещения and any other zone as its number; for
            // example, device 5 in zone 2 reads "5.  <type name>   Зона: 2".
            text += "   Зона: " + (CurrentDevice.NumberZone() == 13? "Оповещения": CurrentDevice.NumberZone().ToString());
            Font ft = new Font(this.Font.FontFamily, 10);

            int heightTitle = (this.Height / 2);
            int heightText = (int)e.Graphics.MeasureString(text, ft).Height / 2;

            // очищаем фон
            e.Graphics.FillRectangle(new SolidBrush(GetColorFon()), new Rectangle(0, 0, this.Width, this.Height));
            // Uses the same color as the filled background; Select is checked before Apply, so a
            // row that is both selected and approved shows the selected color.
            panelEditDescription.BackColor = GetColorFon();
            // очищаем границы
            e.Graphics.DrawRectangle(GetColorBorder(), new Rectangle(1, 1, this.Width - 2, this.Height - 2));
            // отображу номер
            e.Graphics.DrawString(text, ft, new SolidBrush(Color.Black), new Point(10, shiftZone));
            // отображу описание если включен режим редактирования - не отображу
            if(!panelEditDescription.Visible)
                e.Graphics.DrawString("Описание: " + CurrentDevice.Description, ft, new SolidBrush(Color.Black), new Point(10, shiftDescription));

            FlagLoadTrue();
        }

        private void FlagLoadTrue() {
            if(flagLoad != null)
                flagLoad.flag = true;
        }
        /// <summary>
        /// Copies the edit box into the device description; on a row deselected since its last
        /// ActivateItem the box holds an empty string.
        /// </summary>
        public void SaveData() {
            this.CurrentDevice.Description = tbDescription.Text;
        }

        private void TbDescription_TextChanged(object sender, EventArgs e) {
        }

        private void UsItemDeviceList_Resize(object sender, EventArgs e) {
            // Repaints so that the background and frame, which are drawn to Width and Height,
            // follow the new size.
            this.Invalidate();
        }
    }
}
