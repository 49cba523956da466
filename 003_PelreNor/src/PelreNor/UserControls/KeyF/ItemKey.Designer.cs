namespace PelreNor.UserControls.KeyF
{
    partial class ItemKey
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labNumber = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labIdent = new System.Windows.Forms.Label();
            this.labMaskZone = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDeleteNoDevice = new System.Windows.Forms.Button();
            this.lbCollapsed = new System.Windows.Forms.LinkLabel();
            this.lbExpanded = new System.Windows.Forms.LinkLabel();
            this.btApply = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.maskPanel1 = new PelreNor.UserControls.MaskPanel.MaskPanel();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // labNumber
            // 
            this.labNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNumber.Location = new System.Drawing.Point(1, 1);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(50, 29);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "n";
            this.labNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labNumber.Click += new System.EventHandler(this.labIdentificator_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 700;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labIdent
            // 
            this.labIdent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labIdent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labIdent.Location = new System.Drawing.Point(57, 1);
            this.labIdent.Name = "labIdent";
            this.labIdent.Size = new System.Drawing.Size(78, 29);
            this.labIdent.TabIndex = 1;
            this.labIdent.Text = "label1";
            this.labIdent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labIdent.Click += new System.EventHandler(this.labIdentificator_Click);
            // 
            // labMaskZone
            // 
            this.labMaskZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labMaskZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labMaskZone.Location = new System.Drawing.Point(141, 1);
            this.labMaskZone.Name = "labMaskZone";
            this.labMaskZone.Size = new System.Drawing.Size(165, 29);
            this.labMaskZone.TabIndex = 2;
            this.labMaskZone.Text = "label2";
            this.labMaskZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMaskZone.Click += new System.EventHandler(this.labIdentificator_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdit.BackgroundImage = global::PelreNor.Properties.Resources.section_expanded;
            this.btEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btEdit.Location = new System.Drawing.Point(311, 2);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(27, 27);
            this.btEdit.TabIndex = 3;
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDeleteNoDevice
            // 
            this.btDeleteNoDevice.Location = new System.Drawing.Point(17, 264);
            this.btDeleteNoDevice.Name = "btDeleteNoDevice";
            this.btDeleteNoDevice.Size = new System.Drawing.Size(108, 23);
            this.btDeleteNoDevice.TabIndex = 26;
            this.btDeleteNoDevice.Text = "Удалить";
            this.btDeleteNoDevice.UseVisualStyleBackColor = true;
            this.btDeleteNoDevice.Click += new System.EventHandler(this.btDeleteNoDevice_Click);
            // 
            // lbCollapsed
            // 
            this.lbCollapsed.AutoSize = true;
            this.lbCollapsed.Location = new System.Drawing.Point(274, 87);
            this.lbCollapsed.Name = "lbCollapsed";
            this.lbCollapsed.Size = new System.Drawing.Size(58, 13);
            this.lbCollapsed.TabIndex = 25;
            this.lbCollapsed.TabStop = true;
            this.lbCollapsed.Text = "Снять все";
            this.lbCollapsed.Visible = false;
            this.lbCollapsed.Click += new System.EventHandler(this.lbCollapsed_Click);
            // 
            // lbExpanded
            // 
            this.lbExpanded.AutoSize = true;
            this.lbExpanded.Location = new System.Drawing.Point(185, 87);
            this.lbExpanded.Name = "lbExpanded";
            this.lbExpanded.Size = new System.Drawing.Size(72, 13);
            this.lbExpanded.TabIndex = 24;
            this.lbExpanded.TabStop = true;
            this.lbExpanded.Text = "Выбрать все";
            this.lbExpanded.Visible = false;
            this.lbExpanded.Click += new System.EventHandler(this.lbExpanded_Click);
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btApply.Location = new System.Drawing.Point(224, 264);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(108, 23);
            this.btApply.TabIndex = 22;
            this.btApply.Text = "Применить";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Visible = false;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Выбор зон";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(17, 51);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(315, 20);
            this.tbName.TabIndex = 19;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Название";
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.BackColor = System.Drawing.Color.LightGray;
            this.panelContent.Controls.Add(this.btDeleteNoDevice);
            this.panelContent.Controls.Add(this.lbCollapsed);
            this.panelContent.Controls.Add(this.lbExpanded);
            this.panelContent.Controls.Add(this.btApply);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.maskPanel1);
            this.panelContent.Controls.Add(this.tbName);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.labMaskZone);
            this.panelContent.Controls.Add(this.btEdit);
            this.panelContent.Controls.Add(this.labIdent);
            this.panelContent.Controls.Add(this.labNumber);
            this.panelContent.Location = new System.Drawing.Point(3, 3);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(341, 301);
            this.panelContent.TabIndex = 27;
            // 
            // maskPanel1
            // 
            this.maskPanel1.Conditions = true;
            this.maskPanel1.CountItems = 12;
            this.maskPanel1.FontItem = null;
            this.maskPanel1.IsNotification = false;
            this.maskPanel1.Location = new System.Drawing.Point(17, 103);
            this.maskPanel1.Mask = null;
            this.maskPanel1.MultiSelect = false;
            this.maskPanel1.Name = "maskPanel1";
            this.maskPanel1.NotificationVasible = false;
            this.maskPanel1.Size = new System.Drawing.Size(317, 155);
            this.maskPanel1.TabIndex = 20;
            this.maskPanel1.WidthItems = 50;
            // 
            // ItemKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelContent);
            this.DoubleBuffered = true;
            this.Name = "ItemKey";
            this.Size = new System.Drawing.Size(347, 307);
            this.Load += new System.EventHandler(this.ItemKey_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ItemKey_Paint);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labIdent;
        private System.Windows.Forms.Label labMaskZone;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btDeleteNoDevice;
        private System.Windows.Forms.LinkLabel lbCollapsed;
        private System.Windows.Forms.LinkLabel lbExpanded;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Label label2;
        private MaskPanel.MaskPanel maskPanel1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelContent;
    }
}
