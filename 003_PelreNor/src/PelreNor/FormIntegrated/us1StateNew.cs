/*
 * A WinForms user control that shows the state of the device held in StaticData.Pribor. DrawForm
 * looks up where the state-data block sits in the shared settings buffer, copies it out and
 * decodes it into a StatePribor. It then shows the battery voltage, the jumper mask, the fault
 * flags and the zone block from that data. After each draw that finds the block, it queues another
 * read of the state block. LoadDataStatePriboe queues reads of both the state and extended-state
 * blocks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using PelreNor.FormIntegrated;

namespace PelreNor.FormIntegrated
{
    public class us1StateNew : UserControl
    {
        /// <summary>
        /// Stays true until a DrawForm call finds the state block, so the child controls stay
        /// hidden until real data has been drawn once.
        /// </summary>
        Boolean isLoad = true;
        /// <summary>
        /// Replaced on every successful draw. The BeginInvoke lambdas read this field when they
        /// run, not when they are posted, so a later draw can change what they see.
        /// </summary>
        StatePribor statePribor;

        public us1StateNew()
        {
            InitializeComponent();
        }

        void LoadDataStatePriboe()
        {
            // Requests are queued in this order: state block first, then extended state.
            StaticData.Pribor.fillQueueReadEntity(UsbHidSYRETIA.EnTypeBlock.enStateData);
            StaticData.Pribor.fillQueueReadEntity(UsbHidSYRETIA.EnTypeBlock.enExStateData);
        }

        public void DrawForm()
        {
            if (isLoad)
            {
                labAB.Visible = false;
                jampers1.Visible = false;
                panelFaultPribor.Visible = false;
                blockZones.Visible = false;
            }
            // Supplies the Address and Length of the state block in DataPriborSett. If there is no
            // such descriptor, nothing is drawn and isLoad stays true.
            var v = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == UsbHidSYRETIA.EnTypeBlock.enStateData);
            if (v != null)
            {
                Byte[] buff1 = new Byte[v.Length];
                // Array.Copy throws if Address plus Length runs past the end of DataPriborSett.
                Array.Copy(StaticData.Pribor.DataPriborSett, v.Address, buff1, 0, v.Length);
                statePribor = new StatePribor(buff1);

                // Voltage is treated as tenths of a volt, and a comma is inserted before the last
                // digit: 5 gives "0,5", 57 gives "5,7", 124 gives "12,4". Strings of four or more
                // characters are left without a comma.
                String voltage = statePribor.Voltage.ToString();
                if (voltage.Length == 0)
                {
                    voltage = "";
                }
                if (voltage.Length == 1)
                {
                    voltage = "0," + voltage;
                }
                else if(voltage.Length == 2)
                {
                    voltage = voltage[0] + "," + voltage[1];
                }
                else if (voltage.Length == 3)
                {
                    voltage = voltage[0] + "" + voltage[1] + "," + voltage[2];
                }
                // When FaultAB is set, the label shows the no-battery text instead of a voltage.
                labAB.Text = (!statePribor.faultPribor.FaultAB)?("АБ: " + voltage + "В."):("АБ: Нет");

                // BeginInvoke posts the redraw to this control's message loop, so it runs after
                // DrawForm returns. The control handle must already exist.
                BeginInvoke(new Action(() =>
                {
                    jampers1.DrawForm(statePribor.MaskJamper);
                }));

                //Отобразить состояния флагов
                DrawItemState();

                //Отобразить состояние бонов, связанных с этим прибором - зоны, шлейфы, 250Пы и т.д
                BeginInvoke(new Action(() =>
                {
                    blockZones.DrawForm(statePribor);
                }));

                // Children are revealed only once, after the first decoded state has been written
                // into them.
                if (isLoad)
                {
                    labAB.Visible = true;
                    jampers1.Visible = true;
                    panelFaultPribor.Visible = true;
                    blockZones.Visible = true;
                }
                isLoad = false;
                // Queues the next state read, so calling DrawForm again after that read completes
                // keeps the display current.
                StaticData.Pribor.fillQueueReadEntity(UsbHidSYRETIA.EnTypeBlock.enStateData);
            }
        }

        /// <summary>
        /// Must run only after statePribor is set, which DrawForm does. Each ValueItem is the
        /// negation of the matching faultPribor flag, including IsConnectRS485.
        /// </summary>
        void DrawItemState()
        {
            siNo220.NameItem = "Cеть 220В.";
            siFaultAB.NameItem = "Неисправность АБ";
            siFaultOutput12V.NameItem = "Неисправность выхода 12В.";
            siBodyOpen.NameItem = "Корпус";
            siIsConnectRS485.NameItem = "Связь (RS-485)";
            siFaultModem.NameItem = "Неисправность модема";
            siFaultRR.NameItem = "Неисправность радиоканала";
            siFaultTM.NameItem = "Неисправность линии ТМ";
            siFaultRip.NameItem = "Неисправность РИП";
            siFaultWareLineLamp.NameItem = "Неисправность линии пров. свет. оповещателя";
            siFaultWareLineCir.NameItem = "Неисправность линии пров. звук. оповещателя";

            siNo220.ValueItem = !statePribor.faultPribor.No220;
            siFaultAB.ValueItem = !statePribor.faultPribor.FaultAB;
            siFaultOutput12V.ValueItem = !statePribor.faultPribor.FaultOutput12V;
            siBodyOpen.ValueItem = !statePribor.faultPribor.BodyOpen;
            siIsConnectRS485.ValueItem = !statePribor.faultPribor.IsConnectRS485;

            siFaultModem.ValueItem = !statePribor.faultPribor.FaultModem;
            siFaultRR.ValueItem = !statePribor.faultPribor.FaultRR;
            siFaultTM.ValueItem = !statePribor.faultPribor.FaultTM;
            siFaultRip.ValueItem = !statePribor.faultPribor.FaultRip;
            siFaultWareLineLamp.ValueItem = !statePribor.faultPribor.FaultWareLineLamp;
            siFaultWareLineCir.ValueItem = !statePribor.faultPribor.FaultWareLineCir;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch only runs if it
            // is set elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labAB = new System.Windows.Forms.Label();
            this.jampers1 = new PelreNor.UserControls.Jampers();
            this.blockZones = new PelreNor.UserControls.StateBlockZone();
            this.siFaultOutput12V = new PelreNor.UserControls.StateItem();
            this.siFaultWareLineCir = new PelreNor.UserControls.StateItem();
            this.siFaultWareLineLamp = new PelreNor.UserControls.StateItem();
            this.siFaultRip = new PelreNor.UserControls.StateItem();
            this.siFaultTM = new PelreNor.UserControls.StateItem();
            this.siFaultRR = new PelreNor.UserControls.StateItem();
            this.siFaultModem = new PelreNor.UserControls.StateItem();
            this.siIsConnectRS485 = new PelreNor.UserControls.StateItem();
            this.siBodyOpen = new PelreNor.UserControls.StateItem();
            this.siFaultAB = new PelreNor.UserControls.StateItem();
            this.siNo220 = new PelreNor.UserControls.StateItem();
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.panelFaultPribor = new System.Windows.Forms.Panel();
            this.panelFaultPribor.SuspendLayout();
            this.SuspendLayout();
            // 
            // labAB
            // 
            this.labAB.AutoSize = true;
            this.labAB.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labAB.Location = new System.Drawing.Point(296, 1);
            this.labAB.Name = "labAB";
            this.labAB.Size = new System.Drawing.Size(40, 25);
            this.labAB.TabIndex = 18;
            this.labAB.Text = "АБ";
            this.labAB.Visible = false;
            // 
            // jampers1
            // 
            this.jampers1.Location = new System.Drawing.Point(418, 0);
            this.jampers1.Name = "jampers1";
            this.jampers1.Size = new System.Drawing.Size(502, 42);
            this.jampers1.TabIndex = 19;
            this.jampers1.Visible = false;
            // 
            // blockZones
            // 
            this.blockZones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.blockZones.Location = new System.Drawing.Point(9, 187);
            this.blockZones.Name = "blockZones";
            this.blockZones.Size = new System.Drawing.Size(1945, 393);
            this.blockZones.TabIndex = 17;
            this.blockZones.Visible = false;
            // 
            // siFaultOutput12V
            // 
            this.siFaultOutput12V.Location = new System.Drawing.Point(15, 69);
            this.siFaultOutput12V.Name = "siFaultOutput12V";
            this.siFaultOutput12V.Size = new System.Drawing.Size(284, 23);
            this.siFaultOutput12V.TabIndex = 16;
            // 
            // siFaultWareLineCir
            // 
            this.siFaultWareLineCir.Location = new System.Drawing.Point(659, 69);
            this.siFaultWareLineCir.Name = "siFaultWareLineCir";
            this.siFaultWareLineCir.Size = new System.Drawing.Size(284, 23);
            this.siFaultWareLineCir.TabIndex = 10;
            // 
            // siFaultWareLineLamp
            // 
            this.siFaultWareLineLamp.Location = new System.Drawing.Point(659, 41);
            this.siFaultWareLineLamp.Name = "siFaultWareLineLamp";
            this.siFaultWareLineLamp.Size = new System.Drawing.Size(284, 22);
            this.siFaultWareLineLamp.TabIndex = 9;
            // 
            // siFaultRip
            // 
            this.siFaultRip.Location = new System.Drawing.Point(659, 12);
            this.siFaultRip.Name = "siFaultRip";
            this.siFaultRip.Size = new System.Drawing.Size(284, 23);
            this.siFaultRip.TabIndex = 8;
            // 
            // siFaultTM
            // 
            this.siFaultTM.Location = new System.Drawing.Point(331, 98);
            this.siFaultTM.Name = "siFaultTM";
            this.siFaultTM.Size = new System.Drawing.Size(284, 23);
            this.siFaultTM.TabIndex = 7;
            // 
            // siFaultRR
            // 
            this.siFaultRR.Location = new System.Drawing.Point(331, 69);
            this.siFaultRR.Name = "siFaultRR";
            this.siFaultRR.Size = new System.Drawing.Size(284, 23);
            this.siFaultRR.TabIndex = 6;
            // 
            // siFaultModem
            // 
            this.siFaultModem.Location = new System.Drawing.Point(331, 41);
            this.siFaultModem.Name = "siFaultModem";
            this.siFaultModem.Size = new System.Drawing.Size(284, 22);
            this.siFaultModem.TabIndex = 5;
            // 
            // siIsConnectRS485
            // 
            this.siIsConnectRS485.Location = new System.Drawing.Point(331, 12);
            this.siIsConnectRS485.Name = "siIsConnectRS485";
            this.siIsConnectRS485.Size = new System.Drawing.Size(284, 23);
            this.siIsConnectRS485.TabIndex = 4;
            // 
            // siBodyOpen
            // 
            this.siBodyOpen.Location = new System.Drawing.Point(15, 98);
            this.siBodyOpen.Name = "siBodyOpen";
            this.siBodyOpen.Size = new System.Drawing.Size(284, 23);
            this.siBodyOpen.TabIndex = 3;
            // 
            // siFaultAB
            // 
            this.siFaultAB.Location = new System.Drawing.Point(15, 40);
            this.siFaultAB.Name = "siFaultAB";
            this.siFaultAB.Size = new System.Drawing.Size(284, 23);
            this.siFaultAB.TabIndex = 2;
            // 
            // siNo220
            // 
            this.siNo220.Location = new System.Drawing.Point(15, 12);
            this.siNo220.Name = "siNo220";
            this.siNo220.Size = new System.Drawing.Size(284, 22);
            this.siNo220.TabIndex = 1;
            // 
            // namePage1
            // 
            this.namePage1._name = "СОСТОЯНИЕ";
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(276, 42);
            this.namePage1.TabIndex = 0;
            // 
            // panelFaultPribor
            // 
            this.panelFaultPribor.Controls.Add(this.siNo220);
            this.panelFaultPribor.Controls.Add(this.siFaultAB);
            this.panelFaultPribor.Controls.Add(this.siBodyOpen);
            this.panelFaultPribor.Controls.Add(this.siIsConnectRS485);
            this.panelFaultPribor.Controls.Add(this.siFaultOutput12V);
            this.panelFaultPribor.Controls.Add(this.siFaultModem);
            this.panelFaultPribor.Controls.Add(this.siFaultWareLineCir);
            this.panelFaultPribor.Controls.Add(this.siFaultRR);
            this.panelFaultPribor.Controls.Add(this.siFaultWareLineLamp);
            this.panelFaultPribor.Controls.Add(this.siFaultTM);
            this.panelFaultPribor.Controls.Add(this.siFaultRip);
            this.panelFaultPribor.Location = new System.Drawing.Point(9, 48);
            this.panelFaultPribor.Name = "panelFaultPribor";
            this.panelFaultPribor.Size = new System.Drawing.Size(976, 133);
            this.panelFaultPribor.TabIndex = 20;
            this.panelFaultPribor.Visible = false;
            // 
            // us1State
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFaultPribor);
            this.Controls.Add(this.jampers1);
            this.Controls.Add(this.labAB);
            this.Controls.Add(this.blockZones);
            this.Controls.Add(this.namePage1);
            this.Name = "us1State";
            this.Size = new System.Drawing.Size(1954, 580);
            this.panelFaultPribor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent creates these controls. panelFaultPribor holds the eleven StateItem
        /// rows that DrawItemState fills.
        /// </summary>
        private UserControls.namePage namePage1;
        private UserControls.StateItem siNo220;
        private UserControls.StateItem siFaultAB;
        private UserControls.StateItem siBodyOpen;
        private UserControls.StateItem siIsConnectRS485;
        private UserControls.StateItem siFaultRip;
        private UserControls.StateItem siFaultTM;
        private UserControls.StateItem siFaultRR;
        private UserControls.StateItem siFaultModem;
        private UserControls.StateItem siFaultOutput12V;
        private UserControls.StateItem siFaultWareLineCir;
        private UserControls.StateItem siFaultWareLineLamp;
        private UserControls.StateBlockZone blockZones;
        private Label labAB;
        private UserControls.Jampers jampers1;
        private Panel panelFaultPribor;

        #endregion
    }
}
