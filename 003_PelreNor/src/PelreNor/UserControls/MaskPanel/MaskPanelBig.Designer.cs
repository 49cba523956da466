namespace PelreNor.UserControls.MaskPanel
{
    partial class MaskPanelBig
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
            // MaskPanelBig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = libObjects.StaticData.ColorEnableBlock;
            this.Name = "MaskPanelBig";
            this.Size = new System.Drawing.Size(428, 99);
            this.Click += new System.EventHandler(this.MaskPanelBig_Click);
            this.Resize += new System.EventHandler(this.MaskPanel_Resize);
            this.ResumeLayout(false);
        }
    }
}
