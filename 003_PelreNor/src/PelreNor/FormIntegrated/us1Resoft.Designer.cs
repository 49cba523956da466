using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    partial class us1Resoft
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
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.SuspendLayout();
            // 
            // namePage1
            // 
            this.namePage1._name = "ПРОШИВКА ПРИБОРА";
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(426, 42);
            this.namePage1.TabIndex = 0;
            // 
            // us1Resoft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.namePage1);
            this.Name = "us1Resoft";
            this.Size = new System.Drawing.Size(610, 465);
            this.ResumeLayout(false);

        }

        #endregion

        private PelreNor.UserControls.namePage namePage1;
    }
}
