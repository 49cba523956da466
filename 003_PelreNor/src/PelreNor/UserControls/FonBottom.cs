/*
 * Draws the FonBottom image resource as the background of a transparent 237 by 275 control that
 * has no children, properties or event handling.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace PelreNor.UserControls
{
    public class FonBottom : UserControl
    {
        private IContainer components;

        public FonBottom()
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
            BackgroundImage = PelreNor.Properties.Resources.FonBottom;
            Name = "FonBottom";
            Size = new Size(237, 275);
            ResumeLayout(false);
        }
    }
}
