namespace PelreNor.UserControls
{
    partial class usZone
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labType = new System.Windows.Forms.Label();
            this.labDesc = new System.Windows.Forms.Label();
            this.labPart = new System.Windows.Forms.Label();
            this.labMode = new System.Windows.Forms.Label();
            this.labPCN = new System.Windows.Forms.Label();
            this.labDelSir = new System.Windows.Forms.Label();
            this.labSilent = new System.Windows.Forms.Label();
            this.labAtribut = new System.Windows.Forms.Label();
            this.labDelSirZv = new System.Windows.Forms.Label();
            this.labNotm = new System.Windows.Forms.Label();
            this.panelNotm = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSilent = new System.Windows.Forms.Panel();
            this.panelSir = new System.Windows.Forms.Panel();
            this.panelSirZv = new System.Windows.Forms.Panel();
            this.cb = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labType
            // 
            this.labType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labType.Location = new System.Drawing.Point(71, 9);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(83, 23);
            this.labType.TabIndex = 1;
            this.labType.Text = "label1";
            this.labType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labType.Click += new System.EventHandler(this.labParamm_Click);
            // 
            // labDesc
            // 
            this.labDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDesc.Location = new System.Drawing.Point(160, 9);
            this.labDesc.Name = "labDesc";
            this.labDesc.Size = new System.Drawing.Size(86, 23);
            this.labDesc.TabIndex = 2;
            this.labDesc.Text = "label2";
            this.labDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPart
            // 
            this.labPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPart.Location = new System.Drawing.Point(252, 9);
            this.labPart.Name = "labPart";
            this.labPart.Size = new System.Drawing.Size(111, 23);
            this.labPart.TabIndex = 3;
            this.labPart.Text = "label3";
            this.labPart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labPart.Click += new System.EventHandler(this.labParamm_Click);
            // 
            // labMode
            // 
            this.labMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labMode.Location = new System.Drawing.Point(605, 9);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(85, 23);
            this.labMode.TabIndex = 6;
            this.labMode.Text = "label4";
            this.labMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMode.Click += new System.EventHandler(this.labParamm_Click);
            // 
            // labPCN
            // 
            this.labPCN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPCN.Location = new System.Drawing.Point(465, 9);
            this.labPCN.Name = "labPCN";
            this.labPCN.Size = new System.Drawing.Size(134, 23);
            this.labPCN.TabIndex = 5;
            this.labPCN.Text = "label5";
            this.labPCN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labPCN.Click += new System.EventHandler(this.labParamm_Click);
            // 
            // labDelSir
            // 
            this.labDelSir.AutoSize = true;
            this.labDelSir.Location = new System.Drawing.Point(810, 50);
            this.labDelSir.Name = "labDelSir";
            this.labDelSir.Size = new System.Drawing.Size(35, 13);
            this.labDelSir.TabIndex = 9;
            this.labDelSir.Text = "label7";
            // 
            // labSilent
            // 
            this.labSilent.AutoSize = true;
            this.labSilent.Location = new System.Drawing.Point(718, 50);
            this.labSilent.Name = "labSilent";
            this.labSilent.Size = new System.Drawing.Size(35, 13);
            this.labSilent.TabIndex = 8;
            this.labSilent.Text = "label8";
            // 
            // labAtribut
            // 
            this.labAtribut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAtribut.Location = new System.Drawing.Point(696, 9);
            this.labAtribut.Name = "labAtribut";
            this.labAtribut.Size = new System.Drawing.Size(86, 23);
            this.labAtribut.TabIndex = 7;
            this.labAtribut.Text = "label9";
            this.labAtribut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAtribut.Click += new System.EventHandler(this.labParamm_Click);
            // 
            // labDelSirZv
            // 
            this.labDelSirZv.AutoSize = true;
            this.labDelSirZv.Location = new System.Drawing.Point(896, 50);
            this.labDelSirZv.Name = "labDelSirZv";
            this.labDelSirZv.Size = new System.Drawing.Size(41, 13);
            this.labDelSirZv.TabIndex = 10;
            this.labDelSirZv.Text = "label10";
            // 
            // labNotm
            // 
            this.labNotm.AutoSize = true;
            this.labNotm.Location = new System.Drawing.Point(325, 50);
            this.labNotm.Name = "labNotm";
            this.labNotm.Size = new System.Drawing.Size(35, 13);
            this.labNotm.TabIndex = 4;
            this.labNotm.Text = "label6";
            // 
            // panelNotm
            // 
            this.panelNotm.BackgroundImage = global::PelreNor.Properties.Resources.cbNo;
            this.panelNotm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelNotm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNotm.Location = new System.Drawing.Point(404, 9);
            this.panelNotm.Name = "panelNotm";
            this.panelNotm.Size = new System.Drawing.Size(23, 23);
            this.panelNotm.TabIndex = 11;
            this.panelNotm.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::PelreNor.Properties.Resources.pog;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(32, 29);
            this.panel1.TabIndex = 0;
            // 
            // panelSilent
            // 
            this.panelSilent.BackgroundImage = global::PelreNor.Properties.Resources.cbNo;
            this.panelSilent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelSilent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSilent.Location = new System.Drawing.Point(815, 9);
            this.panelSilent.Name = "panelSilent";
            this.panelSilent.Size = new System.Drawing.Size(23, 23);
            this.panelSilent.TabIndex = 12;
            this.panelSilent.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panelSir
            // 
            this.panelSir.BackgroundImage = global::PelreNor.Properties.Resources.cbNo;
            this.panelSir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelSir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSir.Location = new System.Drawing.Point(928, 9);
            this.panelSir.Name = "panelSir";
            this.panelSir.Size = new System.Drawing.Size(23, 23);
            this.panelSir.TabIndex = 13;
            this.panelSir.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panelSirZv
            // 
            this.panelSirZv.BackgroundImage = global::PelreNor.Properties.Resources.cbNo;
            this.panelSirZv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelSirZv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSirZv.Location = new System.Drawing.Point(1027, 9);
            this.panelSirZv.Name = "panelSirZv";
            this.panelSirZv.Size = new System.Drawing.Size(23, 23);
            this.panelSirZv.TabIndex = 14;
            this.panelSirZv.Click += new System.EventHandler(this.panel2_Click);
            // 
            // cb
            // 
            this.cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb.FormattingEnabled = true;
            this.cb.Location = new System.Drawing.Point(71, 47);
            this.cb.Name = "cb";
            this.cb.Size = new System.Drawing.Size(121, 23);
            this.cb.TabIndex = 15;
            this.cb.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // usZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb);
            this.Controls.Add(this.panelSirZv);
            this.Controls.Add(this.panelSir);
            this.Controls.Add(this.panelSilent);
            this.Controls.Add(this.panelNotm);
            this.Controls.Add(this.labDelSirZv);
            this.Controls.Add(this.labDelSir);
            this.Controls.Add(this.labSilent);
            this.Controls.Add(this.labAtribut);
            this.Controls.Add(this.labMode);
            this.Controls.Add(this.labPCN);
            this.Controls.Add(this.labNotm);
            this.Controls.Add(this.labPart);
            this.Controls.Add(this.labDesc);
            this.Controls.Add(this.labType);
            this.Controls.Add(this.panel1);
            this.Name = "usZone";
            this.Size = new System.Drawing.Size(1063, 43);
            this.Click += new System.EventHandler(this.usZone_Click);
            this.MouseLeave += new System.EventHandler(this.usZone_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label labDesc;
        private System.Windows.Forms.Label labPart;
        private System.Windows.Forms.Label labMode;
        private System.Windows.Forms.Label labPCN;
        private System.Windows.Forms.Label labNotm;
        private System.Windows.Forms.Label labDelSir;
        private System.Windows.Forms.Label labSilent;
        private System.Windows.Forms.Label labAtribut;
        private System.Windows.Forms.Label labDelSirZv;
        private System.Windows.Forms.Panel panelNotm;
        private System.Windows.Forms.Panel panelSilent;
        private System.Windows.Forms.Panel panelSir;
        private System.Windows.Forms.Panel panelSirZv;
        private System.Windows.Forms.ComboBox cb;
    }
}
