namespace PelreNor.UserControls.Rele
{
    partial class usRele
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
            this.chbFault220 = new System.Windows.Forms.CheckBox();
            this.cbRele3 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbRele1 = new System.Windows.Forms.ComboBox();
            this.cbRele2 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbRele4 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chbFault220
            // 
            this.chbFault220.AutoSize = true;
            this.chbFault220.Location = new System.Drawing.Point(3, 3);
            this.chbFault220.Name = "chbFault220";
            this.chbFault220.Size = new System.Drawing.Size(267, 17);
            this.chbFault220.TabIndex = 39;
            this.chbFault220.Text = "Отсут.220 передать на реле НЕИСПРАВНОСТЬ";
            this.chbFault220.UseVisualStyleBackColor = true;
            // 
            // cbRele3
            // 
            this.cbRele3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRele3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele3.FormattingEnabled = true;
            this.cbRele3.Location = new System.Drawing.Point(98, 69);
            this.cbRele3.Name = "cbRele3";
            this.cbRele3.Size = new System.Drawing.Size(385, 21);
            this.cbRele3.TabIndex = 42;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 13);
            this.label21.TabIndex = 45;
            this.label21.Text = "Режим реле №3";
            // 
            // cbRele1
            // 
            this.cbRele1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRele1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele1.FormattingEnabled = true;
            this.cbRele1.Location = new System.Drawing.Point(98, 23);
            this.cbRele1.Name = "cbRele1";
            this.cbRele1.Size = new System.Drawing.Size(385, 21);
            this.cbRele1.TabIndex = 40;
            // 
            // cbRele2
            // 
            this.cbRele2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRele2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele2.FormattingEnabled = true;
            this.cbRele2.Location = new System.Drawing.Point(98, 46);
            this.cbRele2.Name = "cbRele2";
            this.cbRele2.Size = new System.Drawing.Size(385, 21);
            this.cbRele2.TabIndex = 41;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 13);
            this.label23.TabIndex = 43;
            this.label23.Text = "Режим реле №1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 49);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 13);
            this.label22.TabIndex = 44;
            this.label22.Text = "Режим реле №2";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 13);
            this.label20.TabIndex = 47;
            this.label20.Text = "Режим реле №4";
            // 
            // cbRele4
            // 
            this.cbRele4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRele4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele4.FormattingEnabled = true;
            this.cbRele4.Location = new System.Drawing.Point(98, 92);
            this.cbRele4.Name = "cbRele4";
            this.cbRele4.Size = new System.Drawing.Size(385, 21);
            this.cbRele4.TabIndex = 46;
            // 
            // usRele
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cbRele4);
            this.Controls.Add(this.chbFault220);
            this.Controls.Add(this.cbRele3);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cbRele1);
            this.Controls.Add(this.cbRele2);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Name = "usRele";
            this.Size = new System.Drawing.Size(486, 129);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chbFault220;
        private System.Windows.Forms.ComboBox cbRele3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbRele1;
        private System.Windows.Forms.ComboBox cbRele2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbRele4;
    }
}
