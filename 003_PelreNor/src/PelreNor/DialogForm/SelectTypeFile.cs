/*
 * A modal dialog that asks for an existing folder, a non-empty file name and, optionally, a CSV or
 * TXT type. The constructor fills the folder box with My Documents. The folder can be typed or
 * picked with btPath. Only btOk_Click closes the form with OK, after both checks pass, and the
 * caller then reads Path, NameFile and TypeFile. Cancel closes the form through its own
 * DialogResult, with no checks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// None is returned only while the type panel is hidden.
    /// </summary>
    public enum EnTypeFile
    {
        None,
        CSV,
        TXT
    }

    /// <summary>
    /// Выбор папки и имени файла для сохранения, и, если показана панель типа, типа файла.
    /// The caller adds the extension itself.
    /// </summary>
    public class SelectTypeFile : Form
    {
        /// <summary>
        /// True matches the designer layout, in which gbType is visible and the form is 172 high.
        /// </summary>
        private bool isTypePanel = true;

        public SelectTypeFile()
        {
            InitializeComponent();
            tbPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        /// <summary>
        /// Shows the file type choice; without it TypeFile is None.
        /// </summary>
        public bool IsTypePanel
        {
            get { return isTypePanel; }
            set
            {
                isTypePanel = value;
                gbType.Visible = value;
                // Hiding the panel shrinks the form by 60. The bottom-anchored OK and Cancel
                // buttons move from y 137 to 77, just under tbName, which ends at 44 + 20 = 64.
                ClientSize = new System.Drawing.Size(ClientSize.Width, value ? 172 : 112);
            }
        }

        public string Path
        {
            // Trimmed, so a box holding only spaces gives an empty string.
            get { return tbPath.Text.Trim(); }
        }

        public string NameFile
        {
            get { return tbName.Text.Trim(); }
        }

        public EnTypeFile TypeFile
        {
            get
            {
                if (!isTypePanel) return EnTypeFile.None;
                // The group has two radio buttons, with CSV checked at start. Anything not CSV
                // counts as TXT.
                return rbCSV.Checked ? EnTypeFile.CSV : EnTypeFile.TXT;
            }
        }

        private void btPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The browser opens at the typed folder. Cancelling it leaves the text as it was.
                fbd.SelectedPath = tbPath.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    tbPath.Text = fbd.SelectedPath;
                }
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Directory.Exists is false for an empty or malformed path, so a blank folder box is
            // refused too.
            if (!Directory.Exists(Path))
            {
                MessageBox.Show("Выберите существующую папку.", StaticData.NameProgramm);
                return;
            }
            if (NameFile.Length == 0)
            {
                MessageBox.Show("Укажите имя файла.", StaticData.NameProgramm);
                return;
            }
            // btOk has no DialogResult of its own, so Enter, which goes through AcceptButton, is
            // checked here too. Returning early keeps the dialog open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labPath = new Label();
            this.tbPath = new TextBox();
            this.btPath = new System.Windows.Forms.Button();
            this.labName = new Label();
            this.tbName = new TextBox();
            this.gbType = new GroupBox();
            this.rbCSV = new RadioButton();
            this.rbTXT = new RadioButton();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPath
            // 
            this.labPath.AutoSize = true;
            this.labPath.Location = new System.Drawing.Point(12, 15);
            this.labPath.Name = "labPath";
            this.labPath.Text = "Папка:";
            // 
            // tbPath
            // 
            this.tbPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbPath.Location = new System.Drawing.Point(90, 12);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(274, 20);
            this.tbPath.TabIndex = 0;
            // 
            // btPath
            // 
            this.btPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btPath.Location = new System.Drawing.Point(370, 10);
            this.btPath.Name = "btPath";
            this.btPath.Size = new System.Drawing.Size(30, 23);
            this.btPath.TabIndex = 1;
            this.btPath.Text = "...";
            this.btPath.UseVisualStyleBackColor = true;
            this.btPath.Click += new EventHandler(this.btPath_Click);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(12, 47);
            this.labName.Name = "labName";
            this.labName.Text = "Имя файла:";
            // 
            // tbName
            // 
            this.tbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbName.Location = new System.Drawing.Point(90, 44);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(310, 20);
            this.tbName.TabIndex = 2;
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.rbCSV);
            this.gbType.Controls.Add(this.rbTXT);
            this.gbType.Location = new System.Drawing.Point(12, 74);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(388, 50);
            this.gbType.TabIndex = 3;
            this.gbType.TabStop = false;
            this.gbType.Text = "Тип файла";
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Checked = true;
            this.rbCSV.Location = new System.Drawing.Point(15, 20);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.TabIndex = 0;
            this.rbCSV.TabStop = true;
            this.rbCSV.Text = "Таблица Excel (*.csv)";
            // 
            // rbTXT
            // 
            this.rbTXT.AutoSize = true;
            this.rbTXT.Location = new System.Drawing.Point(200, 20);
            this.rbTXT.Name = "rbTXT";
            this.rbTXT.TabIndex = 1;
            this.rbTXT.Text = "Текстовый файл (*.txt)";
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Location = new System.Drawing.Point(244, 137);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Сохранить";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(325, 137);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // SelectTypeFile
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 172);
            this.Controls.Add(this.labPath);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.btPath);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SelectTypeFile";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Сохранить в файл";
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labPath;
        private TextBox tbPath;
        private System.Windows.Forms.Button btPath;
        private Label labName;
        private TextBox tbName;
        private GroupBox gbType;
        private RadioButton rbCSV;
        private RadioButton rbTXT;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
