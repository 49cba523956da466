using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls.MaskPanel
{
    /// <summary>
    /// элемент в объекте управления
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class MaskPanelItem : UserControl
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; } = "";

        /// <summary>
        /// Gets or sets the ширина item.
        /// </summary>
        /// <value>
        /// The ширина item.
        /// </value>
        public int WidthItems { get; set; }
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public int value { get; set; }

        /// <summary>
        /// When false, clicks are ignored. ChangeState can still set the value from code.
        /// </summary>
        public bool AllowSelect { get; set; }
        /// <summary>
        /// Passes the new value together with the tile itself, so the parent can tell which tile
        /// changed.
        /// </summary>
        public delegate void ClickItemD(int value, MaskPanelItem item);
        public event ClickItemD ClickItem;


        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MaskPanelItem"/>.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="widthItem">Ширина item.</param>
        public MaskPanelItem(string text, int widthItem = 50)
        {
            InitializeComponent();

            AllowSelect = true;
            Text = text;
            WidthItems = widthItem;
            Width = WidthItems;
            Height = WidthItems;
            Click += MaskPanelItem_Click;
        }

        public void ChangeState (bool state)
        {
            // true becomes 1 and false becomes 0. Unlike a click, this does not raise ClickItem.
            value = Convert.ToInt32(state);
            Invalidate();
        }
        /// <summary>
        /// Maskпоппанелиитем. the клик.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MaskPanelItem_Click(object sender, EventArgs e)
        {
            if (!AllowSelect)
            {
                return;
            }
            // Any value other than 0 toggles to 0, and 0 toggles to 1.
            value = value == 0 ? 1 : 0;
            // The event fires before the repaint, so handlers see the new value and may overwrite
            // it through ChangeState.
            ClickItem?.Invoke(value, this);

            Invalidate();
        }

        /// <summary>
        /// Maskпоппанелиитем. прорисовка.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void MaskPanelItem_Paint(object sender, PaintEventArgs e)
        {
            var fontItem = new Font(Font.FontFamily, 20);
            // Centers the text on the tile. With a width of 50 and a text width of 20, x is 25 -
            // 10 = 15.
            var MeasureWidth = Width / 2 - (int)e.Graphics.MeasureString(Text, fontItem).Width / 2;
            var MeasureHeight = Height / 2 - (int)e.Graphics.MeasureString(Text, fontItem).Height / 2;

            var backColors = Color.LightGray;
            // Only a value of 1 is drawn green. Any other value is drawn light gray.
            switch (value)
            {
                case 1:
                    backColors = Color.Green;
                    break;
            }
            e.Graphics.FillRectangle(new SolidBrush(backColors), new Rectangle(0, 0, Width, Height));
            e.Graphics.DrawString(Text, fontItem, new SolidBrush(Color.Black), new Point(MeasureWidth, MeasureHeight));
        }
    }
}
