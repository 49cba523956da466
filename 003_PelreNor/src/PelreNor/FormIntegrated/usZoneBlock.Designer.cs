namespace PelreNor.FormIntegrated
{
    partial class usZoneBlock
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный в конструкторе компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelZone = new System.Windows.Forms.Panel();
            this.chNotmFire = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbDelSet96 = new System.Windows.Forms.RadioButton();
            this.rbDelSet64 = new System.Windows.Forms.RadioButton();
            this.chNotmSecury = new System.Windows.Forms.CheckBox();
            this.rbDelSet32 = new System.Windows.Forms.RadioButton();
            this.chDelIzv = new System.Windows.Forms.CheckBox();
            this.rbDelSet3 = new System.Windows.Forms.RadioButton();
            this.chDelSir = new System.Windows.Forms.CheckBox();
            this.panelListItems = new System.Windows.Forms.Panel();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labNumber = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelZone.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel1.Controls.Add(this.panelZone);
            this.panel1.Controls.Add(this.panelListItems);
            this.panel1.Controls.Add(this.panelTop);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 236);
            this.panel1.TabIndex = 0;
            // 
            // panelZone
            // 
            this.panelZone.Controls.Add(this.chNotmFire);
            this.panelZone.Controls.Add(this.label1);
            this.panelZone.Controls.Add(this.rbDelSet96);
            this.panelZone.Controls.Add(this.rbDelSet64);
            this.panelZone.Controls.Add(this.chNotmSecury);
            this.panelZone.Controls.Add(this.rbDelSet32);
            this.panelZone.Controls.Add(this.chDelIzv);
            this.panelZone.Controls.Add(this.rbDelSet3);
            this.panelZone.Controls.Add(this.chDelSir);
            this.panelZone.Location = new System.Drawing.Point(15, 125);
            this.panelZone.Name = "panelZone";
            this.panelZone.Size = new System.Drawing.Size(214, 178);
            this.panelZone.TabIndex = 12;
            // 
            // chNotmFire
            // 
            this.chNotmFire.AutoSize = true;
            this.chNotmFire.Location = new System.Drawing.Point(9, 28);
            this.chNotmFire.Name = "chNotmFire";
            this.chNotmFire.Size = new System.Drawing.Size(190, 17);
            this.chNotmFire.TabIndex = 2;
            this.chNotmFire.Text = "Круглосуточность пожарные РУ";
            this.chNotmFire.UseVisualStyleBackColor = true;
            this.chNotmFire.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Задержка";
            // 
            // rbDelSet96
            // 
            this.rbDelSet96.AutoSize = true;
            this.rbDelSet96.Location = new System.Drawing.Point(173, 3);
            this.rbDelSet96.Name = "rbDelSet96";
            this.rbDelSet96.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet96.TabIndex = 96;
            this.rbDelSet96.TabStop = true;
            this.rbDelSet96.Text = "96";
            this.rbDelSet96.UseVisualStyleBackColor = true;
            this.rbDelSet96.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // rbDelSet64
            // 
            this.rbDelSet64.AutoSize = true;
            this.rbDelSet64.Location = new System.Drawing.Point(134, 3);
            this.rbDelSet64.Name = "rbDelSet64";
            this.rbDelSet64.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet64.TabIndex = 5;
            this.rbDelSet64.TabStop = true;
            this.rbDelSet64.Text = "64";
            this.rbDelSet64.UseVisualStyleBackColor = true;
            this.rbDelSet64.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chNotmSecury
            // 
            this.chNotmSecury.AutoSize = true;
            this.chNotmSecury.Location = new System.Drawing.Point(9, 51);
            this.chNotmSecury.Name = "chNotmSecury";
            this.chNotmSecury.Size = new System.Drawing.Size(187, 17);
            this.chNotmSecury.TabIndex = 8;
            this.chNotmSecury.Text = "Круглосуточность охранные РУ";
            this.chNotmSecury.UseVisualStyleBackColor = true;
            this.chNotmSecury.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // rbDelSet32
            // 
            this.rbDelSet32.AutoSize = true;
            this.rbDelSet32.Location = new System.Drawing.Point(94, 3);
            this.rbDelSet32.Name = "rbDelSet32";
            this.rbDelSet32.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet32.TabIndex = 4;
            this.rbDelSet32.TabStop = true;
            this.rbDelSet32.Text = "32";
            this.rbDelSet32.UseVisualStyleBackColor = true;
            this.rbDelSet32.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chDelIzv
            // 
            this.chDelIzv.AutoSize = true;
            this.chDelIzv.Location = new System.Drawing.Point(9, 89);
            this.chDelIzv.Name = "chDelIzv";
            this.chDelIzv.Size = new System.Drawing.Size(213, 17);
            this.chDelIzv.TabIndex = 10;
            this.chDelIzv.Text = "Тревогу при снятии не формировать";
            this.chDelIzv.UseVisualStyleBackColor = true;
            this.chDelIzv.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // rbDelSet3
            // 
            this.rbDelSet3.AutoSize = true;
            this.rbDelSet3.Location = new System.Drawing.Point(61, 3);
            this.rbDelSet3.Name = "rbDelSet3";
            this.rbDelSet3.Size = new System.Drawing.Size(31, 17);
            this.rbDelSet3.TabIndex = 3;
            this.rbDelSet3.TabStop = true;
            this.rbDelSet3.Text = "3";
            this.rbDelSet3.UseVisualStyleBackColor = true;
            this.rbDelSet3.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chDelSir
            // 
            this.chDelSir.AutoSize = true;
            this.chDelSir.Location = new System.Drawing.Point(9, 70);
            this.chDelSir.Name = "chDelSir";
            this.chDelSir.Size = new System.Drawing.Size(168, 17);
            this.chDelSir.TabIndex = 9;
            this.chDelSir.Text = "Сирена на вход при тревоге";
            this.chDelSir.UseVisualStyleBackColor = true;
            this.chDelSir.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // panelListItems
            // 
            this.panelListItems.AllowDrop = true;
            this.panelListItems.AutoScroll = true;
            this.panelListItems.Location = new System.Drawing.Point(107, 109);
            this.panelListItems.Name = "panelListItems";
            this.panelListItems.Size = new System.Drawing.Size(214, 178);
            this.panelListItems.TabIndex = 13;
            this.panelListItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelListItems_DragDrop);
            this.panelListItems.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelDevice_DragEnter);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(51, 4);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(163, 20);
            this.tbName.TabIndex = 15;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.tbName);
            this.panelTop.Controls.Add(this.labNumber);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(220, 28);
            this.panelTop.TabIndex = 17;
            // 
            // labNumber
            // 
            this.labNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNumber.Location = new System.Drawing.Point(1, 2);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(44, 24);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "№11";
            // 
            // usZoneBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "usZoneBlock";
            this.Size = new System.Drawing.Size(226, 243);
            this.panel1.ResumeLayout(false);
            this.panelZone.ResumeLayout(false);
            this.panelZone.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chDelIzv;
        private System.Windows.Forms.CheckBox chDelSir;
        private System.Windows.Forms.CheckBox chNotmSecury;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbDelSet96;
        private System.Windows.Forms.RadioButton rbDelSet64;
        private System.Windows.Forms.RadioButton rbDelSet32;
        private System.Windows.Forms.RadioButton rbDelSet3;
        private System.Windows.Forms.CheckBox chNotmFire;
        private System.Windows.Forms.Label labNumber;
        public System.Windows.Forms.Panel panelListItems;
        private System.Windows.Forms.Panel panelZone;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Panel panelTop;
    }
}
