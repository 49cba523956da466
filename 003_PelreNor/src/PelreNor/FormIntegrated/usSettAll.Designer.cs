using LibrarySYRETIA.Classes.ExtensionClassis;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated {
    partial class usSettAll {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UserControls.namePage namePage1;
        private Panel panelPartition;

        private Panel panelRele;
        private Label labRele;
        private PictureBox pbAccordionRele;
        private Panel panelZone;
        private Label labZone;
        private PictureBox pbAccordionZone;
        private Panel panelCanal;
        private Label labCommunication;
        private PictureBox pbAccordionCommunication;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.panelPartition = new System.Windows.Forms.Panel();
            this.panelRele = new System.Windows.Forms.Panel();
            this.labRele = new System.Windows.Forms.Label();
            this.panelZone = new System.Windows.Forms.Panel();
            this.labZone = new System.Windows.Forms.Label();
            this.panelCanal = new System.Windows.Forms.Panel();
            this.labCommunication = new System.Windows.Forms.Label();
            this.pbAccordionRele = new System.Windows.Forms.PictureBox();
            this.pbAccordionZone = new System.Windows.Forms.PictureBox();
            this.pbAccordionCommunication = new System.Windows.Forms.PictureBox();
            this.panelPartition.SuspendLayout();
            this.labRele.SuspendLayout();
            this.labZone.SuspendLayout();
            this.labCommunication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccordionRele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccordionZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccordionCommunication)).BeginInit();
            this.SuspendLayout();
            // 
            // namePage1
            // 
            this.namePage1._name = "НАСТРОЙКИ";
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(224, 42);
            this.namePage1.TabIndex = 21;
            // 
            // panelPartition
            // 
            this.panelPartition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPartition.Controls.Add(this.panelRele);
            this.panelPartition.Controls.Add(this.labRele);
            this.panelPartition.Controls.Add(this.panelZone);
            this.panelPartition.Controls.Add(this.labZone);
            this.panelPartition.Controls.Add(this.panelCanal);
            this.panelPartition.Controls.Add(this.labCommunication);
            this.panelPartition.Location = new System.Drawing.Point(3, 48);
            this.panelPartition.Name = "panelPartition";
            this.panelPartition.Size = new System.Drawing.Size(1064, 538);
            this.panelPartition.TabIndex = 22;
            // 
            // panelRele
            // 
            this.panelRele.AutoScroll = true;
            this.panelRele.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRele.Location = new System.Drawing.Point(0, 438);
            this.panelRele.Name = "panelRele";
            this.panelRele.Padding = new System.Windows.Forms.Padding(39, 10, 0, 0);
            this.panelRele.Size = new System.Drawing.Size(1064, 98);
            this.panelRele.TabIndex = 19;
            // 
            // labRele
            // 
            this.labRele.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labRele.Controls.Add(this.pbAccordionRele);
            this.labRele.Dock = System.Windows.Forms.DockStyle.Top;
            this.labRele.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labRele.Location = new System.Drawing.Point(0, 406);
            this.labRele.Name = "labRele";
            this.labRele.Size = new System.Drawing.Size(1064, 32);
            this.labRele.TabIndex = 20;
            this.labRele.Text = "Реле";
            this.labRele.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelZone
            // 
            this.panelZone.AutoScroll = true;
            this.panelZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelZone.Location = new System.Drawing.Point(0, 254);
            this.panelZone.Name = "panelZone";
            this.panelZone.Size = new System.Drawing.Size(1064, 152);
            this.panelZone.TabIndex = 17;
            // 
            // labZone
            // 
            this.labZone.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labZone.Controls.Add(this.pbAccordionZone);
            this.labZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.labZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labZone.Location = new System.Drawing.Point(0, 222);
            this.labZone.Name = "labZone";
            this.labZone.Size = new System.Drawing.Size(1064, 32);
            this.labZone.TabIndex = 18;
            this.labZone.Text = "Радиоустройства";
            this.labZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCanal
            // 
            this.panelCanal.AutoScroll = true;
            this.panelCanal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCanal.Location = new System.Drawing.Point(0, 32);
            this.panelCanal.Name = "panelCanal";
            this.panelCanal.Size = new System.Drawing.Size(1064, 190);
            this.panelCanal.TabIndex = 16;
            // 
            // labCommunication
            // 
            this.labCommunication.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labCommunication.Controls.Add(this.pbAccordionCommunication);
            this.labCommunication.Dock = System.Windows.Forms.DockStyle.Top;
            this.labCommunication.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labCommunication.Location = new System.Drawing.Point(0, 0);
            this.labCommunication.Name = "labCommunication";
            this.labCommunication.Size = new System.Drawing.Size(1064, 32);
            this.labCommunication.TabIndex = 15;
            this.labCommunication.Text = "Номера оповещения";
            this.labCommunication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbAccordionRele
            // 
            this.pbAccordionRele.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbAccordionRele.Location = new System.Drawing.Point(1024, 6);
            this.pbAccordionRele.Name = "pbAccordionRele";
            this.pbAccordionRele.Size = new System.Drawing.Size(20, 20);
            this.pbAccordionRele.TabIndex = 17;
            this.pbAccordionRele.TabStop = false;
            // 
            // pbAccordionZone
            // 
            this.pbAccordionZone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbAccordionZone.Location = new System.Drawing.Point(1024, 6);
            this.pbAccordionZone.Name = "pbAccordionZone";
            this.pbAccordionZone.Size = new System.Drawing.Size(20, 20);
            this.pbAccordionZone.TabIndex = 16;
            this.pbAccordionZone.TabStop = false;
            // 
            // pbAccordionCommunication
            // 
            this.pbAccordionCommunication.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbAccordionCommunication.Location = new System.Drawing.Point(1024, 6);
            this.pbAccordionCommunication.Name = "pbAccordionCommunication";
            this.pbAccordionCommunication.Size = new System.Drawing.Size(20, 20);
            this.pbAccordionCommunication.TabIndex = 15;
            this.pbAccordionCommunication.TabStop = false;
            // 
            // usSettAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelPartition);
            this.Controls.Add(this.namePage1);
            this.Name = "usSettAll";
            this.Size = new System.Drawing.Size(1070, 589);
            this.panelPartition.ResumeLayout(false);
            this.labRele.ResumeLayout(false);
            this.labZone.ResumeLayout(false);
            this.labCommunication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAccordionRele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccordionZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccordionCommunication)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
