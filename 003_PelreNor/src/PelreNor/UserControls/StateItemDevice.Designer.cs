namespace PelreNor.UserControls
{
    partial class StateItemDevice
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
            this.labNumber = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.labType = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.btCollapsed = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.panelContent.SuspendLayout();
            this.panelBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // labNumber
            // 
            this.labNumber.BackColor = System.Drawing.SystemColors.Control;
            this.labNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNumber.Location = new System.Drawing.Point(3, 2);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(50, 26);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "№15";
            this.labNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labInfo
            // 
            this.labInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labInfo.BackColor = System.Drawing.SystemColors.Control;
            this.labInfo.Location = new System.Drawing.Point(4, 46);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(334, 15);
            this.labInfo.TabIndex = 1;
            this.labInfo.Text = "Тревога, взлом";
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labType
            // 
            this.labType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labType.BackColor = System.Drawing.SystemColors.Control;
            this.labType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labType.Location = new System.Drawing.Point(59, 2);
            this.labType.Name = "labType";
            this.labType.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labType.Size = new System.Drawing.Size(247, 26);
            this.labType.TabIndex = 2;
            this.labType.Text = "Дип";
            this.labType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labName
            // 
            this.labName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labName.BackColor = System.Drawing.SystemColors.Control;
            this.labName.Location = new System.Drawing.Point(4, 29);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(334, 15);
            this.labName.TabIndex = 4;
            this.labName.Text = "Название:";
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCollapsed
            // 
            this.btCollapsed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCollapsed.Location = new System.Drawing.Point(311, 2);
            this.btCollapsed.Name = "btCollapsed";
            this.btCollapsed.Size = new System.Drawing.Size(26, 26);
            this.btCollapsed.TabIndex = 3;
            this.btCollapsed.Text = "...";
            this.btCollapsed.UseVisualStyleBackColor = true;
            this.btCollapsed.Click += new System.EventHandler(this.btCollapsed_Click);
            // 
            // panelContent
            // 
            this.panelContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelContent.BackColor = System.Drawing.SystemColors.Control;
            this.panelContent.Controls.Add(this.btCollapsed);
            this.panelContent.Controls.Add(this.labName);
            this.panelContent.Controls.Add(this.labInfo);
            this.panelContent.Controls.Add(this.labType);
            this.panelContent.Controls.Add(this.labNumber);
            this.panelContent.Location = new System.Drawing.Point(2, 2);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(342, 67);
            this.panelContent.TabIndex = 5;
            // 
            // panelBorder
            // 
            this.panelBorder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelBorder.BackColor = System.Drawing.Color.DarkRed;
            this.panelBorder.Controls.Add(this.panelContent);
            this.panelBorder.Location = new System.Drawing.Point(2, 2);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(346, 71);
            this.panelBorder.TabIndex = 6;
            // 
            // StateItemDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.panelBorder);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "StateItemDevice";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(350, 75);
            this.panelContent.ResumeLayout(false);
            this.panelBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Button btCollapsed;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelBorder;
    }
}
