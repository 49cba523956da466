namespace PelreNor.UserControls
{
    partial class StateBlockZone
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
            this.panelBody = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.AutoScroll = true;
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(913, 454);
            this.panelBody.TabIndex = 1;
            this.panelBody.Resize += new System.EventHandler(this.panelBody_Resize);
            // 
            // StateBlockZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBody);
            this.Name = "StateBlockZone";
            this.Size = new System.Drawing.Size(913, 454);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBody;
    }
}
