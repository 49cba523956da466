/*
 * Shows five tab buttons, each wired in InitializeComponent to button_Click. A click becomes a
 * ButtonClick event that carries the clicked button's control name, for example "btZone", so the
 * host can pick the page to open.
 */
using PelreNor.Properties;
using System;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class us1Sett : UserControl
    {
        #region Конструктор

        public us1Sett()
        {
            InitializeComponent();
        }

        #endregion

        #region Делегат

        /// <summary>Нажатие на кнопку</summary>
        public event DelegateButtonClick ButtonClick = null;
        public delegate void DelegateButtonClick(string nameForm);

        #endregion

        #region Обработка событий кнопок

        private void button_Click(object sender, EventArgs e)
        {
            // Without this check, a click with no subscriber would invoke a null delegate and
            // throw.
            if (ButtonClick != null)
                ButtonClick(((PelreNor.UserControls.ButtonTab)sender).Name);
        }
        #endregion

        /// <summary>Отрисовка формы</summary>
        public void DrawForm()
        {
        }
    }
}
