/*
 * A black control with a light-gray panel inset 2 px on every side, which forms a thin black frame
 * around centred bold text. BlinkText starts a 500 ms timer whose ticks swap the text colour.
 * NoBlinkText stops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    /// <summary>
    /// Overlay shown over the main window while the panel waits for a key at its reader. While
    /// BlinkText runs, the request text flashes red and black every 500 ms.
    /// </summary>
    public class InputKey : UserControl
    {
        private IContainer components;
        private Panel panel1;
        private Label labText;
        private Timer timerBlink;

        public InputKey()
        {
            InitializeComponent();
        }

        public void BlinkText()
        {
            timerBlink.Start();
        }

        public void NoBlinkText()
        {
            timerBlink.Stop();
            // Stopping between ticks could leave the text red, so it is reset to black.
            labText.ForeColor = Color.Black;
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            // Any colour other than red becomes red, so the first tick after black shows red.
            labText.ForeColor = labText.ForeColor == Color.Red ? Color.Black : Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            labText = new Label();
            timerBlink = new Timer(components);
            panel1.SuspendLayout();
            SuspendLayout();
            labText.Dock = DockStyle.Fill;
            labText.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, 204);
            labText.Name = "labText";
            labText.TabIndex = 0;
            labText.Text = "Приложите ключ к считывателю прибора";
            labText.TextAlign = ContentAlignment.MiddleCenter;
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.LightGray;
            panel1.Controls.Add(labText);
            panel1.Location = new Point(2, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(416, 116);
            panel1.TabIndex = 0;
            timerBlink.Interval = 500;
            timerBlink.Tick += timerBlink_Tick;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            Controls.Add(panel1);
            Name = "InputKey";
            Size = new Size(420, 120);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
