namespace PelreNor.UserControls.TakticaPanel
{
    partial class UsTakticaPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSecure = new System.Windows.Forms.Panel();
            this.panelDelSir = new System.Windows.Forms.Panel();
            this.rbDelAlarm15 = new System.Windows.Forms.RadioButton();
            this.rbDelAlarm30 = new System.Windows.Forms.RadioButton();
            this.rbDelAlarm60 = new System.Windows.Forms.RadioButton();
            this.rbDelAlarm45 = new System.Windows.Forms.RadioButton();
            this.chDelSet = new System.Windows.Forms.CheckBox();
            this.chDelSir = new System.Windows.Forms.CheckBox();
            this.chNotmSecury = new System.Windows.Forms.CheckBox();
            this.panelDelSet = new System.Windows.Forms.Panel();
            this.rbDelSet32 = new System.Windows.Forms.RadioButton();
            this.rbDelSet64 = new System.Windows.Forms.RadioButton();
            this.rbDelSet96 = new System.Windows.Forms.RadioButton();
            this.chSilent = new System.Windows.Forms.CheckBox();
            this.panelFire = new System.Windows.Forms.Panel();
            this.chNotmFire = new System.Windows.Forms.CheckBox();
            this.panelSecure.SuspendLayout();
            this.panelDelSir.SuspendLayout();
            this.panelDelSet.SuspendLayout();
            this.panelFire.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSecure
            // 
            this.panelSecure.Controls.Add(this.panelDelSir);
            this.panelSecure.Controls.Add(this.chDelSet);
            this.panelSecure.Controls.Add(this.chDelSir);
            this.panelSecure.Controls.Add(this.chNotmSecury);
            this.panelSecure.Controls.Add(this.panelDelSet);
            this.panelSecure.Controls.Add(this.chSilent);
            this.panelSecure.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSecure.Location = new System.Drawing.Point(0, 0);
            this.panelSecure.Name = "panelSecure";
            this.panelSecure.Size = new System.Drawing.Size(226, 151);
            this.panelSecure.TabIndex = 104;
            // 
            // panelDelSir
            // 
            this.panelDelSir.Controls.Add(this.rbDelAlarm15);
            this.panelDelSir.Controls.Add(this.rbDelAlarm30);
            this.panelDelSir.Controls.Add(this.rbDelAlarm60);
            this.panelDelSir.Controls.Add(this.rbDelAlarm45);
            this.panelDelSir.Location = new System.Drawing.Point(19, 75);
            this.panelDelSir.Name = "panelDelSir";
            this.panelDelSir.Size = new System.Drawing.Size(165, 21);
            this.panelDelSir.TabIndex = 101;
            // 
            // rbDelAlarm15
            // 
            this.rbDelAlarm15.AutoSize = true;
            this.rbDelAlarm15.Location = new System.Drawing.Point(3, 1);
            this.rbDelAlarm15.Name = "rbDelAlarm15";
            this.rbDelAlarm15.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm15.TabIndex = 102;
            this.rbDelAlarm15.TabStop = true;
            this.rbDelAlarm15.Text = "15";
            this.rbDelAlarm15.UseVisualStyleBackColor = true;
            // 
            // rbDelAlarm30
            // 
            this.rbDelAlarm30.AutoSize = true;
            this.rbDelAlarm30.Location = new System.Drawing.Point(43, 1);
            this.rbDelAlarm30.Name = "rbDelAlarm30";
            this.rbDelAlarm30.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm30.TabIndex = 99;
            this.rbDelAlarm30.TabStop = true;
            this.rbDelAlarm30.Text = "30";
            this.rbDelAlarm30.UseVisualStyleBackColor = true;
            // 
            // rbDelAlarm60
            // 
            this.rbDelAlarm60.AutoSize = true;
            this.rbDelAlarm60.Location = new System.Drawing.Point(122, 1);
            this.rbDelAlarm60.Name = "rbDelAlarm60";
            this.rbDelAlarm60.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm60.TabIndex = 101;
            this.rbDelAlarm60.TabStop = true;
            this.rbDelAlarm60.Text = "60";
            this.rbDelAlarm60.UseVisualStyleBackColor = true;
            // 
            // rbDelAlarm45
            // 
            this.rbDelAlarm45.AutoSize = true;
            this.rbDelAlarm45.Location = new System.Drawing.Point(83, 1);
            this.rbDelAlarm45.Name = "rbDelAlarm45";
            this.rbDelAlarm45.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm45.TabIndex = 100;
            this.rbDelAlarm45.TabStop = true;
            this.rbDelAlarm45.Text = "45";
            this.rbDelAlarm45.UseVisualStyleBackColor = true;
            // 
            // chDelSet
            // 
            this.chDelSet.AutoSize = true;
            this.chDelSet.Location = new System.Drawing.Point(3, 20);
            this.chDelSet.Name = "chDelSet";
            this.chDelSet.Size = new System.Drawing.Size(218, 17);
            this.chDelSet.TabIndex = 97;
            this.chDelSet.Text = "Задержка постановки на охрану (сек)";
            this.chDelSet.UseVisualStyleBackColor = true;
            this.chDelSet.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chDelSir
            // 
            this.chDelSir.AutoSize = true;
            this.chDelSir.Location = new System.Drawing.Point(3, 59);
            this.chDelSir.Name = "chDelSir";
            this.chDelSir.Size = new System.Drawing.Size(207, 17);
            this.chDelSir.TabIndex = 9;
            this.chDelSir.Text = "Задержка на вход для охр. РУ (сек)";
            this.chDelSir.UseVisualStyleBackColor = true;
            this.chDelSir.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chNotmSecury
            // 
            this.chNotmSecury.AutoSize = true;
            this.chNotmSecury.Location = new System.Drawing.Point(3, 2);
            this.chNotmSecury.Name = "chNotmSecury";
            this.chNotmSecury.Size = new System.Drawing.Size(169, 17);
            this.chNotmSecury.TabIndex = 8;
            this.chNotmSecury.Text = "Круглосуточность охранные";
            this.chNotmSecury.UseVisualStyleBackColor = true;
            // 
            // panelDelSet
            // 
            this.panelDelSet.Controls.Add(this.rbDelSet32);
            this.panelDelSet.Controls.Add(this.rbDelSet64);
            this.panelDelSet.Controls.Add(this.rbDelSet96);
            this.panelDelSet.Location = new System.Drawing.Point(19, 38);
            this.panelDelSet.Name = "panelDelSet";
            this.panelDelSet.Size = new System.Drawing.Size(133, 20);
            this.panelDelSet.TabIndex = 98;
            // 
            // rbDelSet32
            // 
            this.rbDelSet32.AutoSize = true;
            this.rbDelSet32.Location = new System.Drawing.Point(5, -1);
            this.rbDelSet32.Name = "rbDelSet32";
            this.rbDelSet32.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet32.TabIndex = 4;
            this.rbDelSet32.TabStop = true;
            this.rbDelSet32.Text = "32";
            this.rbDelSet32.UseVisualStyleBackColor = true;
            // 
            // rbDelSet64
            // 
            this.rbDelSet64.AutoSize = true;
            this.rbDelSet64.Location = new System.Drawing.Point(45, -1);
            this.rbDelSet64.Name = "rbDelSet64";
            this.rbDelSet64.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet64.TabIndex = 5;
            this.rbDelSet64.TabStop = true;
            this.rbDelSet64.Text = "64";
            this.rbDelSet64.UseVisualStyleBackColor = true;
            // 
            // rbDelSet96
            // 
            this.rbDelSet96.AutoSize = true;
            this.rbDelSet96.Location = new System.Drawing.Point(84, -1);
            this.rbDelSet96.Name = "rbDelSet96";
            this.rbDelSet96.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet96.TabIndex = 96;
            this.rbDelSet96.TabStop = true;
            this.rbDelSet96.Text = "96";
            this.rbDelSet96.UseVisualStyleBackColor = true;
            // 
            // chSilent
            // 
            this.chSilent.AutoSize = true;
            this.chSilent.Location = new System.Drawing.Point(3, 95);
            this.chSilent.Name = "chSilent";
            this.chSilent.Size = new System.Drawing.Size(99, 17);
            this.chSilent.TabIndex = 97;
            this.chSilent.Text = "Тихая тревога";
            this.chSilent.UseVisualStyleBackColor = true;
            // 
            // panelFire
            // 
            this.panelFire.Controls.Add(this.chNotmFire);
            this.panelFire.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelFire.Location = new System.Drawing.Point(226, 0);
            this.panelFire.Name = "panelFire";
            this.panelFire.Size = new System.Drawing.Size(189, 151);
            this.panelFire.TabIndex = 103;
            // 
            // chNotmFire
            // 
            this.chNotmFire.AutoSize = true;
            this.chNotmFire.Location = new System.Drawing.Point(3, 3);
            this.chNotmFire.Name = "chNotmFire";
            this.chNotmFire.Size = new System.Drawing.Size(172, 17);
            this.chNotmFire.TabIndex = 2;
            this.chNotmFire.Text = "Круглосуточность пожарные";
            this.chNotmFire.UseVisualStyleBackColor = true;
            // 
            // UsTakticaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFire);
            this.Controls.Add(this.panelSecure);
            this.Name = "UsTakticaPanel";
            this.Size = new System.Drawing.Size(452, 151);
            this.Load += new System.EventHandler(this.UsTakticaPanel_Load);
            this.Click += new System.EventHandler(this.UsTakticaPanel_Click);
            this.panelSecure.ResumeLayout(false);
            this.panelSecure.PerformLayout();
            this.panelDelSir.ResumeLayout(false);
            this.panelDelSir.PerformLayout();
            this.panelDelSet.ResumeLayout(false);
            this.panelDelSet.PerformLayout();
            this.panelFire.ResumeLayout(false);
            this.panelFire.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelSecure;
        private System.Windows.Forms.Panel panelDelSir;
        private System.Windows.Forms.RadioButton rbDelAlarm15;
        private System.Windows.Forms.RadioButton rbDelAlarm30;
        private System.Windows.Forms.RadioButton rbDelAlarm60;
        private System.Windows.Forms.RadioButton rbDelAlarm45;
        private System.Windows.Forms.CheckBox chDelSet;
        private System.Windows.Forms.CheckBox chDelSir;
        private System.Windows.Forms.CheckBox chNotmSecury;
        private System.Windows.Forms.Panel panelDelSet;
        private System.Windows.Forms.RadioButton rbDelSet32;
        private System.Windows.Forms.RadioButton rbDelSet64;
        private System.Windows.Forms.RadioButton rbDelSet96;
        private System.Windows.Forms.CheckBox chSilent;
        private System.Windows.Forms.Panel panelFire;
        private System.Windows.Forms.CheckBox chNotmFire;
    }
}
