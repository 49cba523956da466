namespace PelreNor.FormIntegrated {
    partial class us2Zone {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.SuspendLayout();
            // 
            // namePage1
            // 
            this.namePage1._name = "ЗОНЫ";
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(224, 42);
            this.namePage1.TabIndex = 0;
            // 
            // us2Zone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.namePage1);
            this.Name = "us2Zone";
            this.Size = new System.Drawing.Size(1032, 554);
            this.ResumeLayout(false);

        }

        #endregion

        private PelreNor.UserControls.namePage namePage1;



    }
}
