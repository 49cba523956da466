namespace PelreNor.UserControls.DeviceF
{
    partial class ItemDeviceNoMask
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labType = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.llDelete = new System.Windows.Forms.LinkLabel();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 700;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labType
            // 
            this.labType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labType.Location = new System.Drawing.Point(4, 0);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(278, 25);
            this.labType.TabIndex = 1;
            this.labType.Text = "label1";
            this.labType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labType.Click += new System.EventHandler(this.labIdentificator_Click);
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.BackColor = System.Drawing.Color.LightGray;
            this.panelContent.Controls.Add(this.llDelete);
            this.panelContent.Controls.Add(this.labType);
            this.panelContent.Location = new System.Drawing.Point(3, 3);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(341, 27);
            this.panelContent.TabIndex = 27;
            this.panelContent.Click += new System.EventHandler(this.panelContent_Click);
            // 
            // llDelete
            // 
            this.llDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llDelete.AutoSize = true;
            this.llDelete.Location = new System.Drawing.Point(288, 7);
            this.llDelete.Name = "llDelete";
            this.llDelete.Size = new System.Drawing.Size(50, 13);
            this.llDelete.TabIndex = 28;
            this.llDelete.TabStop = true;
            this.llDelete.Text = "Удалить";
            this.llDelete.Click += new System.EventHandler(this.llDelete_Click);
            // 
            // ItemDeviceNoMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelContent);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemDeviceNoMask";
            this.Size = new System.Drawing.Size(347, 33);
            this.Load += new System.EventHandler(this.ItemKey_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ItemKey_Paint);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.LinkLabel llDelete;
    }
}
