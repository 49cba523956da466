/*
 * Shows an image box and a bold caption as one clickable menu row. Entering the row or either
 * child paints the row's background with the active caption color, and leaving sets it to
 * Transparent. Clicks on either child are raised again as the row's own Click, so one Click
 * handler on the row covers its whole surface. The background starts as SystemColors.Control and
 * turns Transparent only after the first mouse leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public class ButtonMenu : UserControl
    {
        private IContainer components;
        private PictureBox imgPanel;
        private Label labName;

        public string _textButton
        {
            set { labName.Text = value; }
            get { return labName.Text; }
        }
        public Image _imgButton
        {
            set { imgPanel.BackgroundImage = value; }
            get { return imgPanel.BackgroundImage; }
        }
        public ButtonMenu()
        {
            InitializeComponent();
        }

        private void ButtonMenu_MouseEnter(object sender, EventArgs e)
        {
            (sender as UserControl).BackColor = SystemColors.ActiveCaption;
        }

        private void ButtonMenu_MouseLeave(object sender, EventArgs e)
        {
            (sender as UserControl).BackColor = Color.Transparent;
        }

        /// <summary>
        /// Moving the pointer from the row onto a child fires the row's MouseLeave first, so the
        /// child paints its parent (this row) again to keep the highlight.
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

        private void imgPanel_MouseEnter(object sender, EventArgs e)
        {
            PictureBox img = sender as PictureBox;
            img.Parent.BackColor = SystemColors.ActiveCaption;
        }

        private void imgPanel_MouseLeave(object sender, EventArgs e)
        {
            PictureBox img = sender as PictureBox;
            img.Parent.BackColor = Color.Transparent;
        }

        private void imgPanel_Click(object sender, EventArgs e)
        {
            // A click on a child does not reach the row's Click subscribers by itself; this passes
            // it on as the row's own Click.
            OnClick(new EventArgs());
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
            imgPanel = new PictureBox();
            ((ISupportInitialize)imgPanel).BeginInit();
            SuspendLayout();
            labName.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
            labName.Location = new Point(56, 5);
            labName.Name = "labName";
            labName.Size = new Size(148, 19);
            labName.TabIndex = 18;
            labName.Text = "Название";
            labName.TextAlign = ContentAlignment.MiddleLeft;
            labName.Click += labName_Click;
            labName.MouseEnter += labName_MouseEnter;
            labName.MouseLeave += labName_MouseLeave;
            imgPanel.BackgroundImageLayout = ImageLayout.Zoom;
            imgPanel.Location = new Point(3, 3);
            imgPanel.Name = "imgPanel";
            imgPanel.Size = new Size(47, 24);
            imgPanel.SizeMode = PictureBoxSizeMode.Zoom;
            imgPanel.TabIndex = 19;
            imgPanel.TabStop = false;
            imgPanel.Click += imgPanel_Click;
            imgPanel.MouseEnter += imgPanel_MouseEnter;
            imgPanel.MouseLeave += imgPanel_MouseLeave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(imgPanel);
            Controls.Add(labName);
            Name = "ButtonMenu";
            Size = new Size(265, 30);
            MouseEnter += ButtonMenu_MouseEnter;
            MouseLeave += ButtonMenu_MouseLeave;
            ((ISupportInitialize)imgPanel).EndInit();
            ResumeLayout(false);
        }
    }
}
