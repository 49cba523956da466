/*
 * Shows a caption-only menu row: one bold label on a 265 by 32 control. The control is highlighted
 * with the active caption color while the pointer is over the control or the label, and set to
 * Transparent on leave. Label clicks are raised again as the control's Click.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public class ButtonText : UserControl
    {
        private IContainer components;
        private Label labName;

        public string _textButton
        {
            set { labName.Text = value; }
            get { return labName.Text; }
        }
        public ButtonText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Despite the name, this handler is attached to this control's own MouseEnter in
        /// InitializeComponent.
        /// </summary>
        private void ButtonMenu_MouseEnter(object sender, EventArgs e)
        {
            (sender as UserControl).BackColor = SystemColors.ActiveCaption;
        }

        private void ButtonMenu_MouseLeave(object sender, EventArgs e)
        {
            (sender as UserControl).BackColor = Color.Transparent;
        }

        /// <summary>
        /// Entering the label fires the control's MouseLeave, so the label sets its parent's color
        /// again to keep the highlight.
        /// </summary>
        private void labName_MouseEnter(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            lab.Parent.BackColor = SystemColors.ActiveCaption;
        }

        private void labName_MouseLeave(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            lab.Parent.BackColor = Color.Transparent;
        }

        private void labName_Click(object sender, EventArgs e)
        {
            OnClick(new EventArgs());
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
            labName = new Label();
            SuspendLayout();
            labName.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
            labName.Location = new Point(7, 6);
            labName.Name = "labName";
            labName.Size = new Size(148, 19);
            labName.TabIndex = 18;
            labName.Text = "Название";
            labName.TextAlign = ContentAlignment.MiddleLeft;
            labName.Click += labName_Click;
            labName.MouseEnter += labName_MouseEnter;
            labName.MouseLeave += labName_MouseLeave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(labName);
            Name = "ButtonText";
            Size = new Size(265, 32);
            MouseEnter += ButtonMenu_MouseEnter;
            MouseLeave += ButtonMenu_MouseLeave;
            ResumeLayout(false);
        }
    }
}
