using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    partial class us1Sett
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(us1Sett));
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.btCB = new PelreNor.UserControls.ButtonTab();
            this.btKey = new PelreNor.UserControls.ButtonTab();
            this.btPart = new PelreNor.UserControls.ButtonTab();
            this.btModem = new PelreNor.UserControls.ButtonTab();
            this.btZone = new PelreNor.UserControls.ButtonTab();
            this.SuspendLayout();
            // 
            // namePage1
            // 
            this.namePage1._name = "НАСТРОЙКИ";
            this.namePage1.BackColor = System.Drawing.Color.Transparent;
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(224, 42);
            this.namePage1.TabIndex = 20;
            // 
            // btCB
            // 
            this.btCB._iconButton = global::PelreNor.Properties.Resources.CBTab;
            this.btCB._imgButton = ((System.Drawing.Image)(resources.GetObject("btCB._imgButton")));
            this.btCB._textButton = "ЦБ";
            this.btCB.Location = new System.Drawing.Point(466, 346);
            this.btCB.Name = "btCB";
            this.btCB.Size = new System.Drawing.Size(300, 95);
            this.btCB.TabIndex = 19;
            this.btCB.Click += new System.EventHandler(this.button_Click);
            // 
            // btKey
            // 
            this.btKey._iconButton = global::PelreNor.Properties.Resources.keyTab;
            this.btKey._imgButton = ((System.Drawing.Image)(resources.GetObject("btKey._imgButton")));
            this.btKey._textButton = "Ключи";
            this.btKey.Location = new System.Drawing.Point(71, 222);
            this.btKey.Name = "btKey";
            this.btKey.Size = new System.Drawing.Size(300, 95);
            this.btKey.TabIndex = 18;
            this.btKey.Click += new System.EventHandler(this.button_Click);
            // 
            // btPart
            // 
            this.btPart._iconButton = global::PelreNor.Properties.Resources.partTab;
            this.btPart._imgButton = ((System.Drawing.Image)(resources.GetObject("btPart._imgButton")));
            this.btPart._textButton = "Разделы";
            this.btPart.Location = new System.Drawing.Point(71, 346);
            this.btPart.Name = "btPart";
            this.btPart.Size = new System.Drawing.Size(300, 95);
            this.btPart.TabIndex = 17;
            this.btPart.Click += new System.EventHandler(this.button_Click);
            // 
            // btModem
            // 
            this.btModem._iconButton = global::PelreNor.Properties.Resources.modemTab;
            this.btModem._imgButton = ((System.Drawing.Image)(resources.GetObject("btModem._imgButton")));
            this.btModem._textButton = "Коммуникатор";
            this.btModem.Location = new System.Drawing.Point(466, 222);
            this.btModem.Name = "btModem";
            this.btModem.Size = new System.Drawing.Size(300, 95);
            this.btModem.TabIndex = 16;
            this.btModem.Click += new System.EventHandler(this.button_Click);
            // 
            // btZone
            // 
            this.btZone._iconButton = global::PelreNor.Properties.Resources.zoneTab;
            this.btZone._imgButton = ((System.Drawing.Image)(resources.GetObject("btZone._imgButton")));
            this.btZone._textButton = "Зоны";
            this.btZone.Location = new System.Drawing.Point(71, 90);
            this.btZone.Name = "btZone";
            this.btZone.Size = new System.Drawing.Size(300, 95);
            this.btZone.TabIndex = 15;
            this.btZone.Click += new System.EventHandler(this.button_Click);
            // 
            // us1Sett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.namePage1);
            this.Controls.Add(this.btCB);
            this.Controls.Add(this.btKey);
            this.Controls.Add(this.btPart);
            this.Controls.Add(this.btModem);
            this.Controls.Add(this.btZone);
            this.Name = "us1Sett";
            this.Size = new System.Drawing.Size(939, 586);
            this.ResumeLayout(false);

        }

        #endregion

        private PelreNor.UserControls.namePage namePage1;
        private PelreNor.UserControls.ButtonTab btCB;
        private PelreNor.UserControls.ButtonTab btKey;
        private PelreNor.UserControls.ButtonTab btPart;
        private PelreNor.UserControls.ButtonTab btModem;
        private PelreNor.UserControls.ButtonTab btZone;
    }
}
