/*
 * Shows a help message with an OK button labelled for deletion and a cancel button, and passes
 * button clicks on to the OkButton and CancelButton events. Hiding the control also raises
 * CancelButton, so closing it counts as cancelling. SetTypeButton switches between a yes/no
 * confirmation and an exit-only mode, hiding OK and relabelling cancel.
 */
using System;
using System.Windows.Forms;

namespace PelreNor.UserControls.KeyF.KeyFNoMask
{
    public partial class ItemKeyNoMaskAdd : UserControl
    {
        public string TextHelp{get { return labInfo.Text; } set { labInfo.Text = value; }}

        public ItemKeyNoMaskAdd()
        {
            InitializeComponent();
        }
        public delegate void OkButtonD();
        public delegate void CancelButtonD();

        public event OkButtonD OkButton;
        public event CancelButtonD CancelButton;

        private void btOk_Click(object sender, EventArgs e)
        {
            if (OkButton != null)
            {
                OkButton.Invoke();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            if (CancelButton != null)
            {
                CancelButton.Invoke();
            }
        }

        private void ItemKeyNoMaskAdd_VisibleChanged(object sender, EventArgs e)
        {
            // Only a change to hidden raises CancelButton; becoming visible raises nothing.
            if (!((UserControl)sender).Visible) //если окно выключили
            {
                if (CancelButton != null)
                {
                    CancelButton.Invoke();
                }
            }
        }
        public enum TypeButtonMessage
        {
            YesNo = 1, 
            OutProgramming = 2,
        }
        /// <summary>
        /// Values other than the two listed leave the buttons unchanged.
        /// </summary>
        public void SetTypeButton(TypeButtonMessage type)
        {
            switch (type)
            {
                case TypeButtonMessage.YesNo:
                    btOk.Visible = true;
                    btCancel.Text = "Отмена";
                    break;
                case TypeButtonMessage.OutProgramming:
                    btOk.Visible = false;
                    btCancel.Text = "Выход из режима";
                    break;
            }
        }
    }
}
