/*
 * Shows one item as a light-blue label whose text is the item's name and keeps its integer value
 * as IdItem. A delete button starts hidden in the top-right corner and passes its clicks on as
 * ClickDelete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibrarySYRETIA.Classes.ExtensionClassis;

namespace PelreNor.FormIntegrated {
    public class usItem : Label {
        private System.ComponentModel.IContainer components = null;
        private Button btDelete;

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does nothing.
        /// </summary>
        public event EventHandler ClickDelete = (b, e) => { };

        public string NameItem {
            get { return Text; }
            set { Text = value; }
        }

        public int IdItem { get; set; }

        public usItem(NV<int> item) {
            InitializeComponent();
            BackColor = Color.LightBlue;
            BorderStyle = BorderStyle.Fixed3D;
            NameItem = item.Name;
            IdItem = item.Value;
        }

        private void btDelete_Click(object sender, EventArgs e) {
            // Passes this label as sender, so a subscriber can tell which item asked to be
            // deleted.
            ClickDelete?.Invoke(this, new EventArgs());
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            btDelete = new Button();
            SuspendLayout();
            btDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btDelete.BackgroundImage = Properties.Resources.del;
            btDelete.BackgroundImageLayout = ImageLayout.Zoom;
            btDelete.Location = new Point(148, -1);
            btDelete.Name = "btDelete";
            btDelete.Size = new Size(30, 15);
            btDelete.TabIndex = 1;
            btDelete.UseVisualStyleBackColor = true;
            btDelete.Visible = false;
            btDelete.Click += new EventHandler(this.btDelete_Click);
            Controls.Add(btDelete);
            Size = new Size(177, 28);
            ResumeLayout(false);
        }
    }

}
