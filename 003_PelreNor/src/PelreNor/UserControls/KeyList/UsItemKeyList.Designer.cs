namespace PelreNor.UserControls.KeyList
{
    partial class UsItemKeyList
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
            this.panelEdit = new System.Windows.Forms.Panel();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTypeKey = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            this.panelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEdit.Controls.Add(this.cbTypeKey);
            this.panelEdit.Controls.Add(this.label2);
            this.panelEdit.Controls.Add(this.tbDescription);
            this.panelEdit.Controls.Add(this.label1);
            this.panelEdit.Location = new System.Drawing.Point(3, 30);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(393, 28);
            this.panelEdit.TabIndex = 0;
            this.panelEdit.Visible = false;
            this.panelEdit.Click += new System.EventHandler(this.UsItemKeyList_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.Location = new System.Drawing.Point(234, 3);
            this.tbDescription.MaxLength = 10;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(156, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.TextChanged += new System.EventHandler(this.TbDescription_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(167, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Владелец: ";
            this.label1.Click += new System.EventHandler(this.UsItemKeyList_Click);
            // 
            // cbTypeKey
            // 
            this.cbTypeKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeKey.FormattingEnabled = true;
            this.cbTypeKey.Location = new System.Drawing.Point(58, 3);
            this.cbTypeKey.Name = "cbTypeKey";
            this.cbTypeKey.Size = new System.Drawing.Size(103, 21);
            this.cbTypeKey.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Тактика";
            // 
            // UsItemKeyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEdit);
            this.Name = "UsItemKeyList";
            this.Size = new System.Drawing.Size(399, 61);
            this.Load += new System.EventHandler(this.UsItemKeyList_Load);
            this.Click += new System.EventHandler(this.UsItemKeyList_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UsItemKeyList_Paint);
            this.Resize += new System.EventHandler(this.UsItemKeyList_Resize);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTypeKey;
        private System.Windows.Forms.Label label2;
    }
}
