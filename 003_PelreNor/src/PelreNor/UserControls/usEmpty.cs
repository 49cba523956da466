/*
 * Creates a blank, transparent 528 by 515 control with no children, properties or event handling;
 * it adds nothing beyond the base UserControl behavior.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public class usEmpty : UserControl
    {
        private IContainer components;

        public usEmpty()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Name = "usEmpty";
            Size = new Size(528, 515);
            ResumeLayout(false);
        }
    }
}
