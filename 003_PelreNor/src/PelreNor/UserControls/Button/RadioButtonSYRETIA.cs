using LibrarySYRETIA.Classes.ExtensionClassis;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls.Button
{
    /// <summary>
    /// A row of toggle buttons, left to right, one per item given to DrawForm. A click raises
    /// ClickItem with the item's Value; the owner marks the pressed button with UncheckAll.
    /// </summary>
    public class RadioButtonSYRETIA : UserControl
    {
        private IContainer components;

        public delegate void ClickItemD(int id);
        public event ClickItemD ClickItem;

        /// <summary>
        /// The buttons of the last DrawForm, in the order of ListNameButton.
        /// </summary>
        public List<CheckBox> Buttons { get; set; }
        public List<NV> ListNameButton { get; set; }
        public Size ButtonSize { get; set; } = new Size(150, 30);

        public RadioButtonSYRETIA()
        {
            InitializeComponent();
        }

        public void DrawForm(List<NV> listName)
        {
            ListNameButton = listName;
            Buttons = new List<CheckBox>();
            Controls.Clear();

            for (int i = 0; i < listName.Count; i++)
            {
                CheckBox bt = new CheckBox();
                bt.Appearance = Appearance.Button;
                bt.AutoCheck = false;
                bt.TextAlign = ContentAlignment.MiddleCenter;
                bt.Text = listName[i].Name;
                bt.Tag = listName[i].Value;
                bt.Size = ButtonSize;
                bt.Location = new Point(i * ButtonSize.Width, 0);
                bt.Click += Button_Click;
                Buttons.Add(bt);
                Controls.Add(bt);
            }
        }

        /// <summary>
        /// Leaves checked only the button whose item Value is id.
        /// </summary>
        public void UncheckAll(int id)
        {
            foreach (Control item in Controls)
            {
                if (item is CheckBox)
                {
                    ((CheckBox)item).Checked = (int)item.Tag == id;
                }
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (ClickItem != null)
            {
                ClickItem((int)((CheckBox)sender).Tag);
            }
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
            Name = "RadioButtonSYRETIA";
            Size = new Size(450, 30);
            ResumeLayout(false);
        }
    }
}
