/*
 * A confirmation dialog built in code. DrawForm sets the question; Да returns OK, and Нет or
 * Escape returns Cancel. The checkbox's state is read through IsNoVisible once the dialog closes.
 */
using System.Windows.Forms;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// Запрос подтверждения с флажком «Больше не показывать». OK confirms; IsNoVisible tells the
    /// caller whether to skip this question from now on.
    /// </summary>
    public class MessageBoxPermission : Form
    {
        public MessageBoxPermission()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read after ShowDialog returns, while the form object still exists.
        /// </summary>
        public bool IsNoVisible
        {
            get { return chbNoVisible.Checked; }
        }

        public void DrawForm(string text)
        {
            labMessage.Text = text;
        }

        private void InitializeComponent()
        {
            this.labMessage = new Label();
            this.chbNoVisible = new CheckBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labMessage.Location = new System.Drawing.Point(12, 12);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(456, 150);
            this.labMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbNoVisible
            // 
            this.chbNoVisible.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chbNoVisible.AutoSize = true;
            this.chbNoVisible.Location = new System.Drawing.Point(12, 176);
            this.chbNoVisible.Name = "chbNoVisible";
            this.chbNoVisible.TabIndex = 2;
            this.chbNoVisible.Text = "Больше не показывать";
            this.chbNoVisible.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(312, 172);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "Да";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(393, 172);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Нет";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // MessageBoxPermission
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 207);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.chbNoVisible);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "MessageBoxPermission";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Подтверждение";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labMessage;
        private CheckBox chbNoVisible;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
