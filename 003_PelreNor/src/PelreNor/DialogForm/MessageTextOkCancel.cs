/*
 * A fixed-size message dialog built in code. TextMessage shows centred text; OK returns
 * DialogResult.OK, and Отмена or Escape returns Cancel.
 */
using System.Windows.Forms;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// Окно сообщения с кнопками OK и Отмена. The owner keeps one instance: it sets TextMessage
    /// and Text, shows it modally and may close it by hiding it.
    /// </summary>
    public class MessageTextOkCancel : Form
    {
        public MessageTextOkCancel()
        {
            InitializeComponent();
        }

        public string TextMessage
        {
            get { return labMessage.Text; }
            set { labMessage.Text = value; }
        }

        /// <summary>
        /// No caption is set here, so the caller's Text gives the window its title.
        /// </summary>
        private void InitializeComponent()
        {
            this.labMessage = new Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labMessage.Location = new System.Drawing.Point(12, 12);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(376, 72);
            this.labMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(232, 94);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(313, 94);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // MessageTextOkCancel
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 129);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "MessageTextOkCancel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private Label labMessage;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
