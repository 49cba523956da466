using System;
using System.Windows.Forms;
using libObjects;
using PelreNor.FormIntegrated;
using UsbHidSYRETIA;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// Окно состояния прибора. While it is shown it keeps asking the panel for the state blocks,
    /// each round ending with the marker {36 02}; the panel's {37 02} reply makes Form1 call
    /// DrawForm, which draws the page and asks again.
    /// </summary>
    public class FState : Form
    {
        private us1StateNew stateNew;

        public FState()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the state block last read into Pribor.DataPriborSett and queues the next round.
        /// A marker reply that arrives after the window has closed is ignored, so polling stops.
        /// </summary>
        public void DrawForm()
        {
            if (!Visible) return;
            stateNew.DrawForm();
            // The page itself re-queues the main state block once it has drawn it.
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.enExStateData);
            SendMarker();
        }

        private void SendMarker()
        {
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x02 });
        }

        private void FState_Shown(object sender, EventArgs e)
        {
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.enStateData);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.enExStateData);
            SendMarker();
        }

        private void FState_FormClosing(object sender, FormClosingEventArgs e)
        {
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x43 });
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x63 });
        }

        private void InitializeComponent()
        {
            this.stateNew = new us1StateNew();
            this.SuspendLayout();
            // 
            // stateNew
            // 
            this.stateNew.AutoScroll = true;
            this.stateNew.Dock = DockStyle.Fill;
            this.stateNew.Name = "stateNew";
            this.stateNew.TabIndex = 0;
            // 
            // FState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 700);
            this.Controls.Add(this.stateNew);
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "FState";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Состояние прибора";
            this.Shown += new EventHandler(this.FState_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FState_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
