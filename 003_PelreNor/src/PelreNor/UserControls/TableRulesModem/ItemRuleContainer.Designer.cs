namespace PelreNor.UserControls.TableRulesModem
{
    partial class ItemRuleContainer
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
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BackColor = System.Drawing.SystemColors.Control;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(506, 152);
            this.panelContent.TabIndex = 0;
            // 
            // ItemRuleContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelContent);
            this.Name = "ItemRuleContainer";
            this.Size = new System.Drawing.Size(506, 152);
            this.Load += new System.EventHandler(this.ItemRuleContainer_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelContent;
    }
}
