/*
 * Builds a tile button: a background panel that holds an icon panel and a large bold caption, with
 * the images and caption set through the three properties. Hovering any part paints the control's
 * own background with the active caption color, and leaving sets it to Transparent. Clicks on any
 * of the three parts are raised again as the control's Click. The background panel is 308 by 104,
 * larger than the 300 by 95 control, so its edges are clipped.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public class ButtonTab : UserControl
    {
        private IContainer components;
        private Panel imgPanel;
        private Label labName;
        private Panel panelIcon;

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
        public Image _iconButton
        {
            set { panelIcon.BackgroundImage = value; }
            get { return panelIcon.BackgroundImage; }
        }
        public ButtonTab()
        {
            InitializeComponent();
        }

        private void imgPanel_MouseEnter(object sender, EventArgs e)
        {
            BackColor = SystemColors.ActiveCaption;
        }

        private void imgPanel_MouseLeave(object sender, EventArgs e)
        {
            BackColor = Color.Transparent;
        }

        private void labName_MouseEnter(object sender, EventArgs e)
        {
            BackColor = SystemColors.ActiveCaption;
        }

        private void labName_MouseLeave(object sender, EventArgs e)
        {
            BackColor = Color.Transparent;
        }

        private void labName_Click(object sender, EventArgs e)
        {
            OnClick(new EventArgs());
        }

        private void imgPanel_Click(object sender, EventArgs e)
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

        /// <summary>
        /// The icon panel reuses the background panel's handlers, so hovering over or clicking the
        /// icon behaves like the rest of the tile. Setting _imgButton replaces the FonPlitka
        /// resource set here as the default background.
        /// </summary>
        private void InitializeComponent()
        {
            imgPanel = new Panel();
            panelIcon = new Panel();
            labName = new Label();
            imgPanel.SuspendLayout();
            SuspendLayout();
            imgPanel.BackgroundImage = PelreNor.Properties.Resources.FonPlitka;
            imgPanel.BackgroundImageLayout = ImageLayout.Zoom;
            imgPanel.Controls.Add(panelIcon);
            imgPanel.Controls.Add(labName);
            imgPanel.Location = new Point(0, 0);
            imgPanel.Name = "imgPanel";
            imgPanel.Size = new Size(308, 104);
            imgPanel.TabIndex = 1;
            imgPanel.Click += imgPanel_Click;
            imgPanel.MouseEnter += imgPanel_MouseEnter;
            imgPanel.MouseLeave += imgPanel_MouseLeave;
            panelIcon.BackColor = Color.Transparent;
            panelIcon.BackgroundImageLayout = ImageLayout.Zoom;
            panelIcon.Location = new Point(13, 22);
            panelIcon.Name = "panelIcon";
            panelIcon.Size = new Size(50, 50);
            panelIcon.TabIndex = 1;
            panelIcon.Click += imgPanel_Click;
            panelIcon.MouseEnter += imgPanel_MouseEnter;
            panelIcon.MouseLeave += imgPanel_MouseLeave;
            labName.AutoSize = true;
            labName.BackColor = SystemColors.ButtonFace;
            labName.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            labName.Location = new Point(81, 36);
            labName.Name = "labName";
            labName.Size = new Size(101, 24);
            labName.TabIndex = 0;
            labName.Text = "Название";
            labName.Click += labName_Click;
            labName.MouseEnter += labName_MouseEnter;
            labName.MouseLeave += labName_MouseLeave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(imgPanel);
            Name = "ButtonTab";
            Size = new Size(300, 95);
            imgPanel.ResumeLayout(false);
            imgPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
