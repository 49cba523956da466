using System.Windows.Forms;
using UsbHidSYRETIA;
using libObjects;
namespace PelreNor
{
    partial class Form1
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

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelContent = new System.Windows.Forms.Panel();
            this.labPercentDisplay = new System.Windows.Forms.Label();
            this.labSerNumber = new System.Windows.Forms.Label();
            this.labIndicatorConnect = new System.Windows.Forms.Label();
            this.panelIndicatorConnect = new System.Windows.Forms.Panel();
            this.btRead = new System.Windows.Forms.Button();
            this.btWrite = new System.Windows.Forms.Button();
            this.panelForm = new System.Windows.Forms.Panel();
            this.rButton = new PelreNor.UserControls.Button.RadioButtonSYRETIA();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.llState = new System.Windows.Forms.LinkLabel();
            this.labNamePribor = new System.Windows.Forms.Label();
            this.btListBackStep = new System.Windows.Forms.Button();
            this.btBackStep = new System.Windows.Forms.Button();
            this.btReadFromFile = new System.Windows.Forms.Button();
            this.btStatePribor = new System.Windows.Forms.Button();
            this.btWriteFromFile = new System.Windows.Forms.Button();
            this.btJournalPribor = new System.Windows.Forms.Button();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelContent.SuspendLayout();
            this.panelForm.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar2
            // 
            this.progressBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar2.Location = new System.Drawing.Point(0, 0);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(1491, 10);
            this.progressBar2.TabIndex = 25;
            this.progressBar2.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 754);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1491, 10);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 24;
            this.progressBar1.Visible = false;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.Transparent;
            this.panelContent.Controls.Add(this.labPercentDisplay);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1491, 704);
            this.panelContent.TabIndex = 5;
            // 
            // labPercentDisplay
            // 
            this.labPercentDisplay.BackColor = System.Drawing.Color.Transparent;
            this.labPercentDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPercentDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 100F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labPercentDisplay.ForeColor = System.Drawing.Color.DarkGreen;
            this.labPercentDisplay.Location = new System.Drawing.Point(372, 0);
            this.labPercentDisplay.Name = "labPercentDisplay";
            this.labPercentDisplay.Size = new System.Drawing.Size(411, 155);
            this.labPercentDisplay.TabIndex = 26;
            this.labPercentDisplay.Text = "100%";
            this.labPercentDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labPercentDisplay.Visible = false;
            // 
            // labSerNumber
            // 
            this.labSerNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labSerNumber.Location = new System.Drawing.Point(420, 44);
            this.labSerNumber.Name = "labSerNumber";
            this.labSerNumber.Size = new System.Drawing.Size(162, 23);
            this.labSerNumber.TabIndex = 26;
            this.labSerNumber.Click += new System.EventHandler(this.labSerNumber_Click);

            // 
            // labIndicatorConnect
            // 
            this.labIndicatorConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labIndicatorConnect.AutoSize = true;
            this.labIndicatorConnect.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labIndicatorConnect.Location = new System.Drawing.Point(37, 15);
            this.labIndicatorConnect.Name = "labIndicatorConnect";
            this.labIndicatorConnect.Size = new System.Drawing.Size(116, 19);
            this.labIndicatorConnect.TabIndex = 0;
            this.labIndicatorConnect.Text = "Поиск прибора";
            // 
            // panelIndicatorConnect
            // 
            this.panelIndicatorConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelIndicatorConnect.BackgroundImage = global::PelreNor.Properties.Resources.Disconnect;
            this.panelIndicatorConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelIndicatorConnect.Location = new System.Drawing.Point(3, 13);
            this.panelIndicatorConnect.Name = "panelIndicatorConnect";
            this.panelIndicatorConnect.Size = new System.Drawing.Size(25, 25);
            this.panelIndicatorConnect.TabIndex = 21;
            // 
            // btRead
            // 
            this.btRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRead.Enabled = false;
            this.btRead.Location = new System.Drawing.Point(197, 15);
            this.btRead.Name = "btRead";
            this.btRead.Size = new System.Drawing.Size(137, 23);
            this.btRead.TabIndex = 0;
            this.btRead.Text = "Считать конфигурацию";
            this.btRead.UseVisualStyleBackColor = true;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            // 
            // btWrite
            // 
            this.btWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWrite.Enabled = false;
            this.btWrite.Location = new System.Drawing.Point(340, 15);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(144, 23);
            this.btWrite.TabIndex = 1;
            this.btWrite.Text = "Записать конфигурацию";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.progressBar2);
            this.panelForm.Controls.Add(this.rButton);
            this.panelForm.Controls.Add(this.panelContent);
            this.panelForm.Controls.Add(this.panelBottom);
            this.panelForm.Controls.Add(this.progressBar1);
            this.panelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForm.Location = new System.Drawing.Point(0, 0);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(1491, 764);
            this.panelForm.TabIndex = 31;
            // 
            // rButton
            // 
            this.rButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rButton.Buttons = null;
            this.rButton.ButtonSize = new System.Drawing.Size(150, 30);
            this.rButton.ListNameButton = null;
            this.rButton.Location = new System.Drawing.Point(790, -1);
            this.rButton.Name = "rButton";
            this.rButton.Size = new System.Drawing.Size(694, 10);
            this.rButton.TabIndex = 28;
            this.rButton.Visible = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.llState);
            this.panelBottom.Controls.Add(this.labNamePribor);
            this.panelBottom.Controls.Add(this.panelIndicatorConnect);
            this.panelBottom.Controls.Add(this.btListBackStep);
            this.panelBottom.Controls.Add(this.labIndicatorConnect);
            this.panelBottom.Controls.Add(this.btBackStep);
            this.panelBottom.Controls.Add(this.labSerNumber);
            this.panelBottom.Controls.Add(this.btReadFromFile);
            this.panelBottom.Controls.Add(this.btRead);
            this.panelBottom.Controls.Add(this.btStatePribor);
            this.panelBottom.Controls.Add(this.btWrite);
            this.panelBottom.Controls.Add(this.btWriteFromFile);
            this.panelBottom.Controls.Add(this.btJournalPribor);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 704);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1491, 50);
            this.panelBottom.TabIndex = 39;
            // 
            // llState
            // 
            this.llState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llState.AutoSize = true;
            this.llState.Location = new System.Drawing.Point(39, 34);
            this.llState.Name = "llState";
            this.llState.Size = new System.Drawing.Size(106, 13);
            this.llState.TabIndex = 40;
            this.llState.TabStop = true;
            this.llState.Text = "Состояние прибора";
            this.llState.Visible = false;
            this.llState.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labNamePribor
            // 
            this.labNamePribor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labNamePribor.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNamePribor.Location = new System.Drawing.Point(1138, 0);
            this.labNamePribor.Name = "labNamePribor";
            this.labNamePribor.Size = new System.Drawing.Size(353, 50);
            this.labNamePribor.TabIndex = 39;
            this.labNamePribor.Text = "ВС-ПК ВЕКТОР-С   ";
            this.labNamePribor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btListBackStep
            // 
            this.btListBackStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btListBackStep.Location = new System.Drawing.Point(1257, 44);
            this.btListBackStep.Name = "btListBackStep";
            this.btListBackStep.Size = new System.Drawing.Size(19, 23);
            this.btListBackStep.TabIndex = 37;
            this.btListBackStep.Text = "^";
            this.btListBackStep.UseVisualStyleBackColor = true;
            this.btListBackStep.Visible = false;
            this.btListBackStep.Click += new System.EventHandler(this.btListBackStep_Click);
            // 
            // btBackStep
            // 
            this.btBackStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btBackStep.Location = new System.Drawing.Point(1176, 44);
            this.btBackStep.Name = "btBackStep";
            this.btBackStep.Size = new System.Drawing.Size(75, 23);
            this.btBackStep.TabIndex = 38;
            this.btBackStep.Text = "Назад";
            this.btBackStep.UseVisualStyleBackColor = true;
            this.btBackStep.Visible = false;
            this.btBackStep.Click += new System.EventHandler(this.btBackStep_Click);
            // 
            // btReadFromFile
            // 
            this.btReadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btReadFromFile.Location = new System.Drawing.Point(526, 15);
            this.btReadFromFile.Name = "btReadFromFile";
            this.btReadFromFile.Size = new System.Drawing.Size(205, 23);
            this.btReadFromFile.TabIndex = 2;
            this.btReadFromFile.Text = "Загрузить конфигурацию из файла";
            this.btReadFromFile.UseVisualStyleBackColor = true;
            this.btReadFromFile.Click += new System.EventHandler(this.btReadFromFile_Click);
            // 
            // btStatePribor
            // 
            this.btStatePribor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btStatePribor.Location = new System.Drawing.Point(1054, 14);
            this.btStatePribor.Name = "btStatePribor";
            this.btStatePribor.Size = new System.Drawing.Size(78, 23);
            this.btStatePribor.TabIndex = 32;
            this.btStatePribor.Text = "Состояние";
            this.btStatePribor.UseVisualStyleBackColor = true;
            this.btStatePribor.Visible = false;
            this.btStatePribor.Click += new System.EventHandler(this.btStatePribor_Click);
            // 
            // btWriteFromFile
            // 
            this.btWriteFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWriteFromFile.Location = new System.Drawing.Point(737, 15);
            this.btWriteFromFile.Name = "btWriteFromFile";
            this.btWriteFromFile.Size = new System.Drawing.Size(201, 23);
            this.btWriteFromFile.TabIndex = 3;
            this.btWriteFromFile.Text = "Сохранить конфигурацию в файл";
            this.btWriteFromFile.UseVisualStyleBackColor = true;
            this.btWriteFromFile.Click += new System.EventHandler(this.btWriteFromFile_Click);
            // 
            // btJournalPribor
            // 
            this.btJournalPribor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btJournalPribor.Enabled = false;
            this.btJournalPribor.Location = new System.Drawing.Point(974, 14);
            this.btJournalPribor.Name = "btJournalPribor";
            this.btJournalPribor.Size = new System.Drawing.Size(74, 23);
            this.btJournalPribor.TabIndex = 4;
            this.btJournalPribor.Text = "Журнал";
            this.btJournalPribor.UseVisualStyleBackColor = true;
            this.btJournalPribor.Click += new System.EventHandler(this.btJournalPribor_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProgress.Location = new System.Drawing.Point(0, 0);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(1491, 764);
            this.panelProgress.TabIndex = 32;
            this.panelProgress.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1491, 764);
            this.Controls.Add(this.panelForm);
            this.Controls.Add(this.panelProgress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1200, 748);
            this.Name = "Form1";
            this.Text = "Галактика New";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panelContent.ResumeLayout(false);
            this.panelForm.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Label labIndicatorConnect;
        private Panel panelIndicatorConnect;
        private ProgressBar progressBar1;
        private ProgressBar progressBar2;
        private Label labPercentDisplay;
        private Label labSerNumber;
        private UserControls.Button.RadioButtonSYRETIA rButton;
        private Button btRead;
        private Button btWrite;
        private Panel panelForm;
        private Panel panelProgress;
        private Panel panelContent;
        private Button btStatePribor;
        private Button btJournalPribor;
        private Button btReadFromFile;
        private Button btWriteFromFile;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Button btListBackStep;
        private Button btBackStep;
        private Panel panelBottom;
        private Label labNamePribor;
        private LinkLabel llState;
    }
}
