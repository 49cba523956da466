namespace PelreNor.UserControls.Journal
{
    partial class JournalItemUs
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
            this.labTextEvent = new System.Windows.Forms.Label();
            this.labDate = new System.Windows.Forms.Label();
            this.panelBase = new System.Windows.Forms.Panel();
            this.panelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTextEvent
            // 
            this.labTextEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labTextEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labTextEvent.Location = new System.Drawing.Point(156, 6);
            this.labTextEvent.Name = "labTextEvent";
            this.labTextEvent.Size = new System.Drawing.Size(511, 22);
            this.labTextEvent.TabIndex = 2;
            this.labTextEvent.Text = "label2";
            // 
            // labDate
            // 
            this.labDate.AutoSize = true;
            this.labDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labDate.Location = new System.Drawing.Point(6, 10);
            this.labDate.Name = "labDate";
            this.labDate.Size = new System.Drawing.Size(35, 13);
            this.labDate.TabIndex = 3;
            this.labDate.Text = "label1";
            // 
            // panelBase
            // 
            this.panelBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBase.Controls.Add(this.labDate);
            this.panelBase.Controls.Add(this.labTextEvent);
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(668, 35);
            this.panelBase.TabIndex = 4;
            // 
            // JournalItemUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.DoubleBuffered = true;
            this.Name = "JournalItemUs";
            this.Size = new System.Drawing.Size(668, 33);
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labTextEvent;
        private System.Windows.Forms.Label labDate;
        private System.Windows.Forms.Panel panelBase;
    }
}
