namespace PelreNor.UserControls
{
    partial class StateItem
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
            this.panelImage = new System.Windows.Forms.Panel();
            this.labName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panelImage
            // 
            this.panelImage.BackgroundImage = PelreNor.Properties.Resources.Connect;
            this.panelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelImage.Location = new System.Drawing.Point(14, 1);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(18, 18);
            this.panelImage.TabIndex = 0;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(50, 3);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(35, 13);
            this.labName.TabIndex = 1;
            this.labName.Text = "label1";
            // 
            // StateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labName);
            this.Controls.Add(this.panelImage);
            this.Name = "StateItem";
            this.Size = new System.Drawing.Size(359, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.Label labName;
    }
}
