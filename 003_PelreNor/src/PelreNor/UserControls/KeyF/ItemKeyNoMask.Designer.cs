namespace PelreNor.UserControls.KeyF
{
    
     partial class ItemKeyNoMask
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tbName = new System.Windows.Forms.TextBox();
            this.panelContent = new System.Windows.Forms.Panel();
            this.cbTypeKey = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labMaskZone = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.llDelete = new System.Windows.Forms.LinkLabel();
            this.labType = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 700;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(250, 28);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(227, 20);
            this.tbName.TabIndex = 19;
            this.tbName.Click += new System.EventHandler(this.labClick_Click);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.BackColor = System.Drawing.Color.LightGray;
            this.panelContent.Controls.Add(this.cbTypeKey);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.labMaskZone);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.llDelete);
            this.panelContent.Controls.Add(this.labType);
            this.panelContent.Controls.Add(this.tbName);
            this.panelContent.Location = new System.Drawing.Point(3, 3);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(480, 50);
            this.panelContent.TabIndex = 27;
            this.panelContent.Click += new System.EventHandler(this.panelContent_Click);
            // 
            // cbTypeKey
            // 
            this.cbTypeKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeKey.FormattingEnabled = true;
            this.cbTypeKey.Location = new System.Drawing.Point(58, 28);
            this.cbTypeKey.Name = "cbTypeKey";
            this.cbTypeKey.Size = new System.Drawing.Size(124, 21);
            this.cbTypeKey.TabIndex = 35;
            this.cbTypeKey.SelectedIndexChanged += new System.EventHandler(this.cbTypeKey_SelectedIndexChanged);
            this.cbTypeKey.Click += new System.EventHandler(this.cbTypeKey_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Тактика";
            // 
            // labMaskZone
            // 
            this.labMaskZone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labMaskZone.Location = new System.Drawing.Point(132, 7);
            this.labMaskZone.Name = "labMaskZone";
            this.labMaskZone.Size = new System.Drawing.Size(292, 13);
            this.labMaskZone.TabIndex = 33;
            this.labMaskZone.Text = "label2";
            this.labMaskZone.Click += new System.EventHandler(this.labClick_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Владелец";
            this.label1.Click += new System.EventHandler(this.labClick_Click);
            // 
            // llDelete
            // 
            this.llDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llDelete.AutoSize = true;
            this.llDelete.Location = new System.Drawing.Point(427, 7);
            this.llDelete.Name = "llDelete";
            this.llDelete.Size = new System.Drawing.Size(50, 13);
            this.llDelete.TabIndex = 30;
            this.llDelete.TabStop = true;
            this.llDelete.Text = "Удалить";
            this.llDelete.Click += new System.EventHandler(this.llDelete_Click);
            // 
            // labType
            // 
            this.labType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labType.Location = new System.Drawing.Point(3, 0);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(123, 25);
            this.labType.TabIndex = 29;
            this.labType.Text = "label1";
            this.labType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labType.Click += new System.EventHandler(this.labClick_Click);
            // 
            // ItemKeyNoMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelContent);
            this.DoubleBuffered = true;
            this.Name = "ItemKeyNoMask";
            this.Size = new System.Drawing.Size(486, 56);
            this.Load += new System.EventHandler(this.ItemKey_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ItemKey_Paint);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.LinkLabel llDelete;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labMaskZone;
        private System.Windows.Forms.ComboBox cbTypeKey;
        private System.Windows.Forms.Label label2;
    }
    
}
