namespace PelreNor.UserControls
{
    partial class StateItemZone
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
            this.labNummberZone = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelNotification = new System.Windows.Forms.Panel();
            this.labelNotification = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.panelZone = new System.Windows.Forms.Panel();
            this.panelNotification.SuspendLayout();
            this.panelZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // labNummberZone
            // 
            this.labNummberZone.AutoSize = true;
            this.labNummberZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNummberZone.Location = new System.Drawing.Point(4, 2);
            this.labNummberZone.Name = "labNummberZone";
            this.labNummberZone.Size = new System.Drawing.Size(33, 25);
            this.labNummberZone.TabIndex = 8;
            this.labNummberZone.Text = "№";
            this.labNummberZone.Click += new System.EventHandler(this.StateItemZone_Click);
            // 
            // labInfo
            // 
            this.labInfo.BackColor = System.Drawing.Color.Transparent;
            this.labInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labInfo.Location = new System.Drawing.Point(18, 54);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(184, 106);
            this.labInfo.TabIndex = 10;
            this.labInfo.Click += new System.EventHandler(this.StateItemZone_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 700;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelNotification
            // 
            this.panelNotification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelNotification.Controls.Add(this.labelNotification);
            this.panelNotification.Location = new System.Drawing.Point(3, 3);
            this.panelNotification.Name = "panelNotification";
            this.panelNotification.Size = new System.Drawing.Size(220, 213);
            this.panelNotification.TabIndex = 11;
            this.panelNotification.Visible = false;
            this.panelNotification.Click += new System.EventHandler(this.StateItemZone_Click);
            // 
            // labelNotification
            // 
            this.labelNotification.AutoSize = true;
            this.labelNotification.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelNotification.Location = new System.Drawing.Point(16, 3);
            this.labelNotification.Name = "labelNotification";
            this.labelNotification.Size = new System.Drawing.Size(190, 25);
            this.labelNotification.TabIndex = 1;
            this.labelNotification.Text = "Зона оповещения";
            this.labelNotification.Click += new System.EventHandler(this.StateItemZone_Click);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labName.Location = new System.Drawing.Point(6, 27);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(51, 16);
            this.labName.TabIndex = 12;
            this.labName.Text = "label1";
            // 
            // panelZone
            // 
            this.panelZone.Controls.Add(this.labNummberZone);
            this.panelZone.Controls.Add(this.labName);
            this.panelZone.Controls.Add(this.labInfo);
            this.panelZone.Location = new System.Drawing.Point(3, 3);
            this.panelZone.Name = "panelZone";
            this.panelZone.Size = new System.Drawing.Size(220, 213);
            this.panelZone.TabIndex = 13;
            // 
            // StateItemZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelZone);
            this.Controls.Add(this.panelNotification);
            this.Name = "StateItemZone";
            this.Size = new System.Drawing.Size(226, 219);
            this.Click += new System.EventHandler(this.StateItemZone_Click);
            this.panelNotification.ResumeLayout(false);
            this.panelNotification.PerformLayout();
            this.panelZone.ResumeLayout(false);
            this.panelZone.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labNummberZone;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelNotification;
        private System.Windows.Forms.Label labelNotification;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Panel panelZone;
    }
}
