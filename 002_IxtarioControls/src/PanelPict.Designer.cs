
namespace Ixtario.Controls
{
    partial class PanelPict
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new MultiLineToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 400;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PanelPict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "PanelPict";
            this.Size = new System.Drawing.Size(831, 541);
            this.toolTip1.SetToolTip(this, " ");
            this.BackColorChanged += new System.EventHandler(this.PanelPict_BackColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelPict_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanelPict_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PanelPict_MouseDoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelPict_MouseMove);
            this.Resize += new System.EventHandler(this.PanelPict_Resize);
            this.ResumeLayout(false);
        }

        private MultiLineToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
    }
}
