/*
 * Places ten fixed caption labels in a single row across a 1063 by 27 light blue strip, with no
 * public members or event handling.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public class HeaderTableZone : UserControl
    {
        private IContainer components;
        private Label labDelSirZv;
        private Label labDelSir;
        private Label labSilent;
        private Label labAtribut;
        private Label labMode;
        private Label labPCN;
        private Label labNotm;
        private Label labPart;
        private Label labDesc;
        private Label labType;

        public HeaderTableZone()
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

        /// <summary>
        /// Each label has AutoSize on, so the sizes listed here are recalculated from the text, and
        /// PerformLayout after ResumeLayout(false) applies that layout once.
        /// </summary>
        private void InitializeComponent()
        {
            labDelSirZv = new Label();
            labDelSir = new Label();
            labSilent = new Label();
            labAtribut = new Label();
            labMode = new Label();
            labPCN = new Label();
            labNotm = new Label();
            labPart = new Label();
            labDesc = new Label();
            labType = new Label();
            SuspendLayout();
            labDelSirZv.AutoSize = true;
            labDelSirZv.Location = new Point(934, 6);
            labDelSirZv.Name = "labDelSirZv";
            labDelSirZv.Size = new Size(118, 13);
            labDelSirZv.TabIndex = 20;
            labDelSirZv.Text = "Задержка извещения";
            labDelSir.AutoSize = true;
            labDelSir.Location = new Point(812, 6);
            labDelSir.Name = "labDelSir";
            labDelSir.Size = new Size(99, 13);
            labDelSir.TabIndex = 19;
            labDelSir.Text = "Задержка на вход";
            labSilent.AutoSize = true;
            labSilent.Location = new Point(720, 6);
            labSilent.Name = "labSilent";
            labSilent.Size = new Size(80, 13);
            labSilent.TabIndex = 18;
            labSilent.Text = "Тихая тревога";
            labAtribut.AutoSize = true;
            labAtribut.Location = new Point(630, 6);
            labAtribut.Name = "labAtribut";
            labAtribut.Size = new Size(47, 13);
            labAtribut.TabIndex = 17;
            labAtribut.Text = "Атрибут";
            labMode.AutoSize = true;
            labMode.Location = new Point(548, 6);
            labMode.Name = "labMode";
            labMode.Size = new Size(42, 13);
            labMode.TabIndex = 16;
            labMode.Text = "Режим";
            labPCN.AutoSize = true;
            labPCN.Location = new Point(479, 6);
            labPCN.Name = "labPCN";
            labPCN.Size = new Size(31, 13);
            labPCN.TabIndex = 15;
            labPCN.Text = "ПЦН";
            labNotm.AutoSize = true;
            labNotm.Location = new Point(358, 6);
            labNotm.Name = "labNotm";
            labNotm.Size = new Size(98, 13);
            labNotm.TabIndex = 14;
            labNotm.Text = "Круглосуточность";
            labPart.AutoSize = true;
            labPart.Location = new Point(276, 6);
            labPart.Name = "labPart";
            labPart.Size = new Size(44, 13);
            labPart.TabIndex = 13;
            labPart.Text = "Раздел";
            labDesc.AutoSize = true;
            labDesc.Location = new Point(173, 6);
            labDesc.Name = "labDesc";
            labDesc.Size = new Size(57, 13);
            labDesc.TabIndex = 12;
            labDesc.Text = "Описание";
            labType.AutoSize = true;
            labType.Location = new Point(83, 6);
            labType.Name = "labType";
            labType.Size = new Size(55, 13);
            labType.TabIndex = 11;
            labType.Text = "Тип зоны";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(158, 216, 247);
            Controls.Add(labDelSirZv);
            Controls.Add(labDelSir);
            Controls.Add(labSilent);
            Controls.Add(labAtribut);
            Controls.Add(labMode);
            Controls.Add(labPCN);
            Controls.Add(labNotm);
            Controls.Add(labPart);
            Controls.Add(labDesc);
            Controls.Add(labType);
            Name = "HeaderTableZone";
            Size = new Size(1063, 27);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
