namespace PelreNor.UserControls.MaskZoneView
{
    partial class MaskZoneView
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
            this.SuspendLayout();
            // 
            // MaskZoneView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaskZoneView";
            this.Size = new System.Drawing.Size(314, 26);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MaskZoneView_Paint);
            this.ResumeLayout(false);
        }
    }
}
