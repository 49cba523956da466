/*
 * Edits the modem settings of the device held in StaticData.Pribor: the delivery mode, the station
 * address and ports, the keep-alive interval, the delivery channels and four SMS rows. DrawForm
 * fills the controls from the first modem and the first station entry and must run before
 * SaveData, which copies the controls back. While DrawForm fills the controls the loadModemForm
 * flag is set, so the handlers it fires do not record edits. After loading, the handlers set
 * isChange, which btSettModem_Click checks before opening the extra settings dialog. Choosing a
 * delivery mode shows or hides panels and recomputes the control's height.
 */
using PelreNor.DialogForm;
using LibrarySYRETIA.Classes.ExtensionClassis;
using libObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public class usModem : UserControl
    {
        /// <summary>
        /// True while DrawForm is filling the controls. The handlers check it so that loading does
        /// not count as a user edit, and the SMS and address handlers return at once.
        /// </summary>
        private bool loadModemForm;
        /// <summary>
        /// Set by a handler once a watched control changes outside loading. Only the mode combo,
        /// the radio buttons, the interface boxes and the SMS rows are watched, so edits to the
        /// numeric boxes and the keep-alive list do not set it.
        /// </summary>
        private bool isChange;
        private IContainer components;
        private Panel panelModemAutonomus;
        private GroupBox groupBox1;
        private CheckBox chbIsUseSim4;
        private CheckBox chbIsUseSim3;
        private CheckBox chbIsUseSim2;
        private CheckBox chbSim4Call;
        private CheckBox chbSim3Call;
        private CheckBox chbSim2Call;
        private CheckBox chbSim4Other;
        private CheckBox chbSim3Other;
        private CheckBox chbSim2Other;
        private CheckBox chbSim4Post;
        private CheckBox chbSim3Post;
        private CheckBox chbSim2Post;
        private CheckBox chbSim4Fault;
        private CheckBox chbSim3Fault;
        private CheckBox chbSim2Fault;
        private CheckBox chbSim4Fire;
        private CheckBox chbSim3Fire;
        private CheckBox chbSim2Fire;
        private TextBox tbNumber4;
        private TextBox tbNumber3;
        private TextBox tbNumber2;
        private Label label4;
        private Label label31;
        private Label label10;
        private Label label29;
        private Label label11;
        private Label label12;
        private Label label3;
        private ComboBox cbTypePCN;
        private Panel panelModemPult;
        private Panel panelModemESS;
        private CheckBox chbSim2;
        private CheckBox chbEthernet;
        private CheckBox chbSim1;
        private Panel panelModemWiFi;
        private TextBox tbWIFIPassword;
        private CheckBox chbWiFi;
        private Label label28;
        private Label label27;
        private TextBox tbSSID;
        private Label label13;
        private Panel panelModemTop;
        private TextBox tbNumber1;
        private CheckBox chbIsUseSim1;
        private System.Windows.Forms.Button btSettModem;
        private Label label2;
        private IPAddressControlLib.IPAddressControl ipAddressControl1;
        private ComboBox cbIWork;
        private Label label5;
        private RadioButton rbIP;
        private IPAddressControlLib.IPAddressControl ipAddressPCN;
        private Label label30;
        private TextBox tbPCN;
        private Panel panel2;
        private RadioButton rbDNS;
        private NumericUpDown nudSIDPribor;
        private Label label6;
        private Panel panelDopPort;
        private Label label9;
        private NumericUpDown nudPortReverse;
        private NumericUpDown nudIntervalReverse;
        private Label label7;
        private Label label8;
        private NumericUpDown nudPortChannel;
        private Panel panelModemTaktik;
        private Label label1;
        /// <summary>
        /// Replaced in DrawForm by the device's first modem. The SMS handlers and SaveData read and
        /// write this reference.
        /// </summary>
        private ModemV6Lav Modem = new ModemV6Lav(0);

        public usModem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the control height to the sum of the panels visible for the mode plus a 30 pixel
        /// margin. With the designer sizes, a mode that shows the station panel gives 71 + 137 +
        /// 276 + 30 = 514, and NoPulu gives 71 + 137 + 30 = 238. The panels' current heights are
        /// used, not fixed numbers. Any mode not listed leaves the height unchanged.
        /// </summary>
        private void ResizeHeightThisType(libObjects.Modem.EnTypeSettingModem type)
        {
            switch (type)
            {
                case libObjects.Modem.EnTypeSettingModem.SurgardRaldador:
                    this.Height = this.panelModemTaktik.Height + this.panelModemAutonomus.Height + this.panelModemPult.Height + 30;
                    break;
                // These two modes share one layout.
                case libObjects.Modem.EnTypeSettingModem.Surgard:
                case libObjects.Modem.EnTypeSettingModem.SurgardGorisont:
                    this.Height = this.panelModemTaktik.Height + this.panelModemAutonomus.Height + this.panelModemPult.Height + 30;
                    break;
                case libObjects.Modem.EnTypeSettingModem.NoPulu:
                    this.Height = this.panelModemTaktik.Height + this.panelModemAutonomus.Height + 30;
                    break;
            }
        }

        /// <summary>
        /// Reads the chosen item's Value as the mode and shows the matching panels. Only
        /// SurgardRaldador shows the command port and polling interval row.
        /// </summary>
        private void cbTypePCN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loadModemForm)
                this.isChange = true;
            // The items are NV entries built in DrawForm, and their Value is cast to the mode
            // enum, so a selection must exist when this runs.
            NV itemNV = this.cbTypePCN.Items[this.cbTypePCN.SelectedIndex] as NV;
            switch ((libObjects.Modem.EnTypeSettingModem)itemNV.Value)
            {
                case libObjects.Modem.EnTypeSettingModem.SurgardRaldador:
                    this.panelDopPort.Visible = true;
                    this.panelModemPult.Visible = true;
                    this.panelModemAutonomus.Visible = true;
                    this.ResizeHeightThisType((libObjects.Modem.EnTypeSettingModem)itemNV.Value);
                    break;
                case libObjects.Modem.EnTypeSettingModem.Surgard:
                case libObjects.Modem.EnTypeSettingModem.SurgardGorisont:
                    this.panelDopPort.Visible = false;
                    this.panelModemPult.Visible = true;
                    this.panelModemAutonomus.Visible = true;
                    this.ResizeHeightThisType((libObjects.Modem.EnTypeSettingModem)itemNV.Value);
                    break;
                // The command-port row is not touched here because it sits inside the station
                // panel that this case hides.
                case libObjects.Modem.EnTypeSettingModem.NoPulu:
                    this.panelModemPult.Visible = false;
                    this.panelModemAutonomus.Visible = true;
                    this.ResizeHeightThisType((libObjects.Modem.EnTypeSettingModem)itemNV.Value);
                    break;
            }
            // Returns focus to the combo after the layout change.
            this.cbTypePCN.Select();
        }

        /// <summary>
        /// Wired to both rbIP and rbDNS, so one switch raises it once per button. It reads the
        /// buttons' state rather than the sender, so both calls apply the same result.
        /// </summary>
        private void rbTypeAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.loadModemForm)
                this.isChange = true;
            // During loading, DrawForm sets the visibility and text itself, so nothing more is
            // done here.
            if (this.loadModemForm)
                return;
            if (this.rbIP.Checked)
            {
                this.ipAddressControl1.Visible = true;
                this.tbPCN.Visible = false;
                // Switching reloads the stored address into the newly shown box, which drops any
                // text typed in the other box. IsIp is written to the stored data at once rather
                // than waiting for SaveData.
                this.ipAddressControl1.Text = StaticData.Pribor.PCNs[0].Address;
                StaticData.Pribor.PCNs[0].IsIp = true;
            }
            else
            {
                if (!this.rbDNS.Checked)
                    return;
                this.ipAddressControl1.Visible = false;
                this.tbPCN.Visible = true;
                this.tbPCN.Text = StaticData.Pribor.PCNs[0].Address;
                StaticData.Pribor.PCNs[0].IsIp = false;
            }
        }

        /// <summary>
        /// Only the Wi-Fi box changes the layout: a height of 54 shows the SSID and password row
        /// under it, and 23 leaves only the check box. The SIM and Ethernet boxes share this
        /// handler just to record an edit.
        /// </summary>
        private void chbInterfice_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.loadModemForm)
                this.isChange = true;
            CheckBox checkBox = (CheckBox)sender;
            // Tag is matched as a string, so a box with no Tag or a different Tag matches no case.
            switch (checkBox.Tag)
            {
                case "WiFi":
                    this.panelModemWiFi.Height = checkBox.Checked ? 54 : 23;
                    break;
            }
        }

        /// <summary>
        /// Ticking or unticking a row's use box enables or disables that row's inputs. For rows 2
        /// to 4, the five notice boxes are first reset from the stored ListSMSCall entry, so
        /// unsaved ticks in that row are replaced. ListSMSCall must hold at least four entries.
        /// </summary>
        private void ChbSMSCall_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loadModemForm)
                return;
            if (!this.loadModemForm)
                this.isChange = true;
            CheckBox checkBox = (CheckBox)sender;
            switch (checkBox.Name)
            {
                // The first row has only a number box, and its notice flags are not shown in this
                // panel.
                case "chbIsUseSim1":
                    this.tbNumber1.Enabled = checkBox.Checked;
                    break;
                // chbIsUseSim2 is the row captioned 1 and maps to ListSMSCall[1]; the next two
                // rows follow the same offset.
                case "chbIsUseSim2":
                    this.chbSim2Fire.Checked = this.Modem.ListSMSCall[1].Fire;
                    this.chbSim2Fault.Checked = this.Modem.ListSMSCall[1].Fault;
                    this.chbSim2Post.Checked = this.Modem.ListSMSCall[1].Post;
                    this.chbSim2Other.Checked = this.Modem.ListSMSCall[1].Other;
                    this.chbSim2Call.Checked = this.Modem.ListSMSCall[1].Call;
                    this.tbNumber2.Enabled = checkBox.Checked;
                    this.chbSim2Fire.Enabled = checkBox.Checked;
                    this.chbSim2Fault.Enabled = checkBox.Checked;
                    this.chbSim2Post.Enabled = checkBox.Checked;
                    this.chbSim2Other.Enabled = checkBox.Checked;
                    this.chbSim2Call.Enabled = checkBox.Checked;
                    break;
                case "chbIsUseSim3":
                    this.chbSim3Fire.Checked = this.Modem.ListSMSCall[2].Fire;
                    this.chbSim3Fault.Checked = this.Modem.ListSMSCall[2].Fault;
                    this.chbSim3Post.Checked = this.Modem.ListSMSCall[2].Post;
                    this.chbSim3Other.Checked = this.Modem.ListSMSCall[2].Other;
                    this.chbSim3Call.Checked = this.Modem.ListSMSCall[2].Call;
                    this.tbNumber3.Enabled = checkBox.Checked;
                    this.chbSim3Fire.Enabled = checkBox.Checked;
                    this.chbSim3Fault.Enabled = checkBox.Checked;
                    this.chbSim3Post.Enabled = checkBox.Checked;
                    this.chbSim3Other.Enabled = checkBox.Checked;
                    this.chbSim3Call.Enabled = checkBox.Checked;
                    break;
                case "chbIsUseSim4":
                    this.chbSim4Fire.Checked = this.Modem.ListSMSCall[3].Fire;
                    this.chbSim4Fault.Checked = this.Modem.ListSMSCall[3].Fault;
                    this.chbSim4Post.Checked = this.Modem.ListSMSCall[3].Post;
                    this.chbSim4Other.Checked = this.Modem.ListSMSCall[3].Other;
                    this.chbSim4Call.Checked = this.Modem.ListSMSCall[3].Call;
                    this.tbNumber4.Enabled = checkBox.Checked;
                    this.chbSim4Fire.Enabled = checkBox.Checked;
                    this.chbSim4Fault.Enabled = checkBox.Checked;
                    this.chbSim4Post.Enabled = checkBox.Checked;
                    this.chbSim4Other.Enabled = checkBox.Checked;
                    this.chbSim4Call.Enabled = checkBox.Checked;
                    break;
            }
        }

        /// <summary>
        /// Ticks a row's use box when its number holds any non-blank text, and unticks it when the
        /// text is empty or only spaces. That change runs ChbSMSCall_CheckedChanged, which enables
        /// or disables the row. Erasing all the text therefore disables this same text box until
        /// the use box is ticked again.
        /// </summary>
        private void tbNumberPhoneSMS_TextChanged(object sender, EventArgs e)
        {
            if (this.loadModemForm)
                return;
            if (!this.loadModemForm)
                this.isChange = true;
            TextBox textBox = (TextBox)sender;
            // Example: " 123 " gives true, and "   " gives false.
            bool flag = textBox.Text.Trim().Length != 0;
            switch (textBox.Name)
            {
                case "tbNumber1":
                    this.chbIsUseSim1.Checked = flag;
                    break;
                case "tbNumber2":
                    this.chbIsUseSim2.Checked = flag;
                    break;
                case "tbNumber3":
                    this.chbIsUseSim3.Checked = flag;
                    break;
                case "tbNumber4":
                    this.chbIsUseSim4.Checked = flag;
                    break;
            }
        }

        /// <summary>
        /// The extra settings dialog is drawn from the stored data, so unsaved edits are saved
        /// first when the user confirms. Cancelling redraws this panel from the stored data and
        /// drops the edits. After the dialog this panel is drawn again, as the dialog may change
        /// the channels and the Wi-Fi network shown here, which SaveData would otherwise put back.
        /// </summary>
        private void btSettModem_Click(object sender, EventArgs e)
        {
            if (this.isChange)
            {
                if (MessageBox.Show("Настройки модема были изменены. Для корректного отображения дополнительных настроек модема необходимо сохранить изменения. Сохранить изменения?", StaticData.NameProgramm, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    this.SaveData();
                    using (OptionalSettModemGE optionalSettModemGe = new OptionalSettModemGE())
                    {
                        // The dialog is filled by its own DrawForm before it is shown modally, and
                        // the using block disposes it when it closes.
                        optionalSettModemGe.DrawForm();
                        optionalSettModemGe.ShowDialog();
                    }
                }
            }
            else
            {
                using (OptionalSettModemGE optionalSettModemGe = new OptionalSettModemGE())
                {
                    optionalSettModemGe.DrawForm();
                    optionalSettModemGe.ShowDialog();
                }
            }
            this.DrawForm();
        }

        /// <summary>
        /// Passing true disables the whole panel and so every child control; passing false enables
        /// it again.
        /// </summary>
        public void BlockedControls(bool flag)
        {
            this.Enabled = !flag;
        }

        /// <summary>
        /// Fills every control from StaticData.Pribor: the first modem, the first station entry and
        /// IWork. Each write here fires the control's handler, but with loadModemForm set no
        /// handler marks an edit. The SMS and address handlers also change nothing during loading.
        /// </summary>
        public void DrawForm()
        {
            this.loadModemForm = true;
            // The explicit cast throws InvalidCastException if the first modem is not a
            // ModemV6Lav.
            this.Modem = (ModemV6Lav)StaticData.Pribor.Modems[0];
            this.loadModemForm = true;
            this.cbTypePCN.Items.Clear();
            // The item values are 3, 0 and 1. The loop below picks the item whose value equals the
            // stored mode cast to int, so an item's list position and its value differ.
            this.cbTypePCN.Items.Add((object)new NV("Только автономная работа", 3, 0));
            this.cbTypePCN.Items.Add((object)new NV("Передавать извещения на пульт Лавина", 0, 0));
            this.cbTypePCN.Items.Add((object)new NV("Передавать извещения на пульт, принимающий в формате Surgard (TCP/IP) ", 1, 0));
            for (int index = 0; index < this.cbTypePCN.Items.Count; ++index)
            {
                if ((this.cbTypePCN.Items[index] as NV).Value == (int)this.Modem.TypeSettingModem)
                    this.cbTypePCN.SelectedIndex = index;
            }
            // The height is set from the stored mode before the fallback below. Setting
            // SelectedIndex also runs the combo's handler, which sizes the control again.
            this.ResizeHeightThisType(this.Modem.TypeSettingModem);
            // No item matched the stored mode, so the modem is reset by SetSettingAutonomus and
            // the first item, the autonomous-only entry, is selected.
            if (this.cbTypePCN.SelectedIndex == -1)
            {
                MessageBox.Show("Настройки модема в приборе не поддерживаются данным конфигуратором. Настройки будут сброшены на автономный режим работы.");
                this.Modem.SetSettingAutonomus();
                this.cbTypePCN.SelectedIndex = 0;
            }
            this.chbSim1.Checked = Convert.ToBoolean(this.Modem.Sim1.Enabled);
            this.chbSim2.Checked = Convert.ToBoolean(this.Modem.Sim2.Enabled);
            this.chbEthernet.Checked = Convert.ToBoolean(this.Modem.Ethernet.Enabled);
            this.chbWiFi.Checked = Convert.ToBoolean(this.Modem.WiFi.Enabled);
            this.panelModemWiFi.Height = this.chbWiFi.Checked ? 85 : 23;
            // When Wi-Fi is off, the SSID and password boxes keep whatever text they held, and
            // SaveData stores that text anyway.
            if (this.chbWiFi.Checked)
            {
                this.tbWIFIPassword.Text = this.Modem.PassPointNameWiFi;
                this.tbSSID.Text = this.Modem.AccessPointNameWiFi;
            }
            this.cbIWork.Items.Clear();
            // Builds 241 entries so that each entry's list position equals its Value and the
            // stored IWork code. Code 0 means none is sent, 1 is labelled 30 seconds, and a code n
            // from 2 to 240 means n × 6 minutes.
            this.cbIWork.Items.Add((object)new NV("Не отправлять", 0, StaticData.Pribor.IWork));
            this.cbIWork.Items.Add((object)new NV("30сек.", 1, StaticData.Pribor.IWork));
            for (int index = 2; index <= 240; ++index)
            {
                // Example: n = 2 gives 12, shown as "12мин."; n = 10 gives 60, shown as "1ч.
                // 0мин."; n = 25 gives 150, shown as "2ч. 30мин.".
                int num2 = index * 6;
                string str2;
                if (num2 / 60 == 0)
                {
                    str2 = (num2 % 60).ToString() + "мин.";
                }
                else
                {
                    string str3 = (num2 / 60).ToString() + "ч. ";
                    int num3 = num2 % 60;
                    str2 = str3 + num3.ToString() + "мин.";
                }
                // The last code, 240 × 6 = 1440 minutes, is shown as one day.
                if (index == 240)
                    str2 = "Сутки";
                this.cbIWork.Items.Add((object)new NV(str2, index, StaticData.Pribor.IWork));
            }
            // Because position equals code, IWork selects an entry directly. A value above 240
            // leaves nothing selected after the Clear above, and SaveData would then store -1.
            if (StaticData.Pribor.IWork <= 240)
                this.cbIWork.SelectedIndex = StaticData.Pribor.IWork;
            // The ports and the interval have a range of 0 to 65535 and the device ID 0 to 9999.
            // NumericUpDown throws ArgumentOutOfRangeException when given a value outside its
            // range.
            this.nudIntervalReverse.Value = (Decimal)this.Modem.IntervalReverse;
            this.nudPortReverse.Value = (Decimal)this.Modem.PortReverse;
            this.nudSIDPribor.Value = (Decimal)this.Modem.SIdPribor;
            // The IP control and the text box sit at almost the same spot, so the one in use is
            // shown and brought to the front.
            if (StaticData.Pribor.PCNs[0].IsIp)
            {
                this.rbIP.Checked = true;
                this.ipAddressControl1.Visible = true;
                this.tbPCN.Visible = false;
                this.ipAddressControl1.Text = StaticData.Pribor.PCNs[0].Address;
                this.ipAddressControl1.BringToFront();
            }
            else
            {
                this.rbDNS.Checked = true;
                this.ipAddressControl1.Visible = false;
                this.tbPCN.Visible = true;
                this.tbPCN.Text = StaticData.Pribor.PCNs[0].Address;
                this.tbPCN.BringToFront();
            }
            this.nudPortChannel.Value = (Decimal)StaticData.Pribor.PCNs[0].Port;
            this.rbTypeAddress_CheckedChanged((object)this.rbIP, new EventArgs());
            // Row 1 loads only its use flag and number, while rows 2 to 4 also load five notice
            // flags each.
            this.chbIsUseSim1.Checked = this.Modem.ListSMSCall[0].IsUse;
            this.tbNumber1.Text = this.Modem.ListSMSCall[0].Phone;
            this.tbNumber1.Enabled = this.chbIsUseSim1.Checked;
            
            // During loading, setting the use box makes ChbSMSCall_CheckedChanged return early, so
            // the notice boxes and their enabled state are set here by hand. The number text does
            // not re-tick the use box either, so a row can load as in use with an empty number.
            this.chbIsUseSim2.Checked = this.Modem.ListSMSCall[1].IsUse;
            this.tbNumber2.Text = this.Modem.ListSMSCall[1].Phone;
            this.chbSim2Fire.Checked = this.Modem.ListSMSCall[1].Fire;
            this.chbSim2Fault.Checked = this.Modem.ListSMSCall[1].Fault;
            this.chbSim2Post.Checked = this.Modem.ListSMSCall[1].Post;
            this.chbSim2Other.Checked = this.Modem.ListSMSCall[1].Other;
            this.chbSim2Call.Checked = this.Modem.ListSMSCall[1].Call;
            this.tbNumber2.Enabled = this.chbIsUseSim2.Checked;
            this.chbSim2Fire.Enabled = this.chbIsUseSim2.Checked;
            this.chbSim2Fault.Enabled = this.chbIsUseSim2.Checked;
            this.chbSim2Post.Enabled = this.chbIsUseSim2.Checked;
            this.chbSim2Other.Enabled = this.chbIsUseSim2.Checked;
            this.chbSim2Call.Enabled = this.chbIsUseSim2.Checked;
            this.chbIsUseSim3.Checked = this.Modem.ListSMSCall[2].IsUse;
            this.tbNumber3.Text = this.Modem.ListSMSCall[2].Phone;
            this.chbSim3Fire.Checked = this.Modem.ListSMSCall[2].Fire;
            this.chbSim3Fault.Checked = this.Modem.ListSMSCall[2].Fault;
            this.chbSim3Post.Checked = this.Modem.ListSMSCall[2].Post;
            this.chbSim3Other.Checked = this.Modem.ListSMSCall[2].Other;
            this.chbSim3Call.Checked = this.Modem.ListSMSCall[2].Call;
            this.tbNumber3.Enabled = this.chbIsUseSim3.Checked;
            this.chbSim3Fire.Enabled = this.chbIsUseSim3.Checked;
            this.chbSim3Fault.Enabled = this.chbIsUseSim3.Checked;
            this.chbSim3Post.Enabled = this.chbIsUseSim3.Checked;
            this.chbSim3Other.Enabled = this.chbIsUseSim3.Checked;
            this.chbSim3Call.Enabled = this.chbIsUseSim3.Checked;
            this.chbIsUseSim4.Checked = this.Modem.ListSMSCall[3].IsUse;
            this.tbNumber4.Text = this.Modem.ListSMSCall[3].Phone;
            this.chbSim4Fire.Checked = this.Modem.ListSMSCall[3].Fire;
            this.chbSim4Fault.Checked = this.Modem.ListSMSCall[3].Fault;
            this.chbSim4Post.Checked = this.Modem.ListSMSCall[3].Post;
            this.chbSim4Other.Checked = this.Modem.ListSMSCall[3].Other;
            this.chbSim4Call.Checked = this.Modem.ListSMSCall[3].Call;
            this.tbNumber4.Enabled = this.chbIsUseSim4.Checked;
            this.chbSim4Fire.Enabled = this.chbIsUseSim4.Checked;
            this.chbSim4Fault.Enabled = this.chbIsUseSim4.Checked;
            this.chbSim4Post.Enabled = this.chbIsUseSim4.Checked;
            this.chbSim4Other.Enabled = this.chbIsUseSim4.Checked;
            this.chbSim4Call.Enabled = this.chbIsUseSim4.Checked;
            // Loading ends here, and from now on any handler run counts as a user edit.
            this.loadModemForm = false;
        }

        /// <summary>
        /// Copies the controls back into the Modem field, the first station entry and IWork. It
        /// reads the selected item of cbTypePCN, so DrawForm must have run first; with no
        /// selection, the Items indexer throws.
        /// </summary>
        public void SaveData()
        {
            NV itemNV = this.cbTypePCN.Items[this.cbTypePCN.SelectedIndex] as NV;
            this.Modem.TypeSettingModem = (libObjects.Modem.EnTypeSettingModem)itemNV.Value;
            this.Modem.WiFi.Enabled = this.chbWiFi.Checked;
            // Also brings the Wi-Fi panel height in line with its check box.
            this.panelModemWiFi.Height = this.chbWiFi.Checked ? 54 : 23;
            this.Modem.Ethernet.Enabled = this.chbEthernet.Checked;
            this.Modem.Sim1.Enabled = this.chbSim1.Checked;
            this.Modem.Sim2.Enabled = this.chbSim2.Checked;
            // IsIp follows rbIP, and the address is read from whichever input belongs to the
            // checked radio button.
            StaticData.Pribor.PCNs[0].IsIp = this.rbIP.Checked;
            if (this.rbDNS.Checked)
                StaticData.Pribor.PCNs[0].Address = this.tbPCN.Text;
            else if (this.rbIP.Checked)
                StaticData.Pribor.PCNs[0].Address = this.ipAddressControl1.Text;
            // The decimal values are cast to int. The controls' ranges keep them between 0 and
            // 65535, or between 0 and 9999 for the ID.
            StaticData.Pribor.PCNs[0].Port = (int)this.nudPortChannel.Value;
            this.Modem.PortReverse = (int)this.nudPortReverse.Value;
            this.Modem.IntervalReverse = (int)this.nudIntervalReverse.Value;
            this.Modem.SIdPribor = (int)this.nudSIDPribor.Value;
            // Stores the list position, which equals the code built in DrawForm.
            StaticData.Pribor.IWork = this.cbIWork.SelectedIndex;
            // Row 1 saves only its use flag and number; the notice flags are saved only for rows 2
            // to 4.
            this.Modem.ListSMSCall[0].IsUse = this.chbIsUseSim1.Checked;
            this.Modem.ListSMSCall[1].IsUse = this.chbIsUseSim2.Checked;
            this.Modem.ListSMSCall[2].IsUse = this.chbIsUseSim3.Checked;
            this.Modem.ListSMSCall[3].IsUse = this.chbIsUseSim4.Checked;
            this.Modem.ListSMSCall[1].Fire = this.chbSim2Fire.Checked;
            this.Modem.ListSMSCall[1].Fault = this.chbSim2Fault.Checked;
            this.Modem.ListSMSCall[1].Post = this.chbSim2Post.Checked;
            this.Modem.ListSMSCall[1].Other = this.chbSim2Other.Checked;
            this.Modem.ListSMSCall[1].Call = this.chbSim2Call.Checked;
            this.Modem.ListSMSCall[2].Fire = this.chbSim3Fire.Checked;
            this.Modem.ListSMSCall[2].Fault = this.chbSim3Fault.Checked;
            this.Modem.ListSMSCall[2].Post = this.chbSim3Post.Checked;
            this.Modem.ListSMSCall[2].Other = this.chbSim3Other.Checked;
            this.Modem.ListSMSCall[2].Call = this.chbSim3Call.Checked;
            this.Modem.ListSMSCall[3].Fire = this.chbSim4Fire.Checked;
            this.Modem.ListSMSCall[3].Fault = this.chbSim4Fault.Checked;
            this.Modem.ListSMSCall[3].Post = this.chbSim4Post.Checked;
            this.Modem.ListSMSCall[3].Other = this.chbSim4Other.Checked;
            this.Modem.ListSMSCall[3].Call = this.chbSim4Call.Checked;
            this.Modem.ListSMSCall[0].Phone = this.tbNumber1.Text;
            this.Modem.ListSMSCall[1].Phone = this.tbNumber2.Text;
            this.Modem.ListSMSCall[2].Phone = this.tbNumber3.Text;
            this.Modem.ListSMSCall[3].Phone = this.tbNumber4.Text;
            this.Modem.WiFi.Enabled = this.chbWiFi.Checked;
            this.Modem.Ethernet.Enabled = this.chbEthernet.Checked;
            this.Modem.Sim1.Enabled = this.chbSim1.Checked;
            this.Modem.Sim2.Enabled = this.chbSim2.Checked;
            // The SSID and password are saved whether or not Wi-Fi is ticked.
            this.Modem.AccessPointNameWiFi = this.tbSSID.Text;
            this.Modem.PassPointNameWiFi = this.tbWIFIPassword.Text;
        }

        /// <summary>
        /// When disposing, frees the designer container first and then the base control along with
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The three top-level panels dock to the top and
        /// are added in reverse order, so the mode panel ends up at the top, then the SMS panel,
        /// then the station panel. Handlers are attached only to the mode combo, the two address
        /// buttons, the four interface boxes, the four SMS use boxes and the four number boxes. The
        /// numeric defaults set here are overwritten by DrawForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelModemAutonomus = new Panel();
            this.groupBox1 = new GroupBox();
            this.chbIsUseSim4 = new CheckBox();
            this.chbIsUseSim3 = new CheckBox();
            this.chbIsUseSim2 = new CheckBox();
            this.chbSim4Call = new CheckBox();
            this.chbSim3Call = new CheckBox();
            this.chbSim2Call = new CheckBox();
            this.chbSim4Other = new CheckBox();
            this.chbSim3Other = new CheckBox();
            this.chbSim2Other = new CheckBox();
            this.chbSim4Post = new CheckBox();
            this.chbSim3Post = new CheckBox();
            this.chbSim2Post = new CheckBox();
            this.chbSim4Fault = new CheckBox();
            this.chbSim3Fault = new CheckBox();
            this.chbSim2Fault = new CheckBox();
            this.chbSim4Fire = new CheckBox();
            this.chbSim3Fire = new CheckBox();
            this.chbSim2Fire = new CheckBox();
            this.tbNumber4 = new TextBox();
            this.tbNumber3 = new TextBox();
            this.tbNumber2 = new TextBox();
            this.label4 = new Label();
            this.label31 = new Label();
            this.label10 = new Label();
            this.label29 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label3 = new Label();
            this.cbTypePCN = new ComboBox();
            this.panelModemPult = new Panel();
            this.panelModemESS = new Panel();
            this.chbSim2 = new CheckBox();
            this.chbEthernet = new CheckBox();
            this.chbSim1 = new CheckBox();
            this.panelModemWiFi = new Panel();
            this.tbWIFIPassword = new TextBox();
            this.chbWiFi = new CheckBox();
            this.label28 = new Label();
            this.label27 = new Label();
            this.tbSSID = new TextBox();
            this.label13 = new Label();
            this.panelModemTop = new Panel();
            this.tbNumber1 = new TextBox();
            this.chbIsUseSim1 = new CheckBox();
            this.btSettModem = new System.Windows.Forms.Button();
            this.label2 = new Label();
            this.ipAddressControl1 = new IPAddressControlLib.IPAddressControl();
            this.cbIWork = new ComboBox();
            this.label5 = new Label();
            this.rbIP = new RadioButton();
            this.ipAddressPCN = new IPAddressControlLib.IPAddressControl();
            this.label30 = new Label();
            this.tbPCN = new TextBox();
            this.panel2 = new Panel();
            this.rbDNS = new RadioButton();
            this.nudSIDPribor = new NumericUpDown();
            this.label6 = new Label();
            this.panelDopPort = new Panel();
            this.label9 = new Label();
            this.nudPortReverse = new NumericUpDown();
            this.nudIntervalReverse = new NumericUpDown();
            this.label7 = new Label();
            this.label8 = new Label();
            this.nudPortChannel = new NumericUpDown();
            this.panelModemTaktik = new Panel();
            this.label1 = new Label();
            this.panelModemAutonomus.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelModemPult.SuspendLayout();
            this.panelModemESS.SuspendLayout();
            this.panelModemWiFi.SuspendLayout();
            this.panelModemTop.SuspendLayout();
            this.nudSIDPribor.BeginInit();
            this.panelDopPort.SuspendLayout();
            this.nudPortReverse.BeginInit();
            this.nudIntervalReverse.BeginInit();
            this.nudPortChannel.BeginInit();
            this.panelModemTaktik.SuspendLayout();
            this.SuspendLayout();
            this.panelModemAutonomus.Controls.Add((Control)this.groupBox1);
            this.panelModemAutonomus.Controls.Add((Control)this.label3);
            this.panelModemAutonomus.Dock = DockStyle.Top;
            this.panelModemAutonomus.Location = new System.Drawing.Point(0, 71);
            this.panelModemAutonomus.Name = "panelModemAutonomus";
            this.panelModemAutonomus.Size = new System.Drawing.Size(564, 137);
            this.panelModemAutonomus.TabIndex = 11;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add((Control)this.chbIsUseSim4);
            this.groupBox1.Controls.Add((Control)this.chbIsUseSim3);
            this.groupBox1.Controls.Add((Control)this.chbIsUseSim2);
            this.groupBox1.Controls.Add((Control)this.chbSim4Call);
            this.groupBox1.Controls.Add((Control)this.chbSim3Call);
            this.groupBox1.Controls.Add((Control)this.chbSim2Call);
            this.groupBox1.Controls.Add((Control)this.chbSim4Other);
            this.groupBox1.Controls.Add((Control)this.chbSim3Other);
            this.groupBox1.Controls.Add((Control)this.chbSim2Other);
            this.groupBox1.Controls.Add((Control)this.chbSim4Post);
            this.groupBox1.Controls.Add((Control)this.chbSim3Post);
            this.groupBox1.Controls.Add((Control)this.chbSim2Post);
            this.groupBox1.Controls.Add((Control)this.chbSim4Fault);
            this.groupBox1.Controls.Add((Control)this.chbSim3Fault);
            this.groupBox1.Controls.Add((Control)this.chbSim2Fault);
            this.groupBox1.Controls.Add((Control)this.chbSim4Fire);
            this.groupBox1.Controls.Add((Control)this.chbSim3Fire);
            this.groupBox1.Controls.Add((Control)this.chbSim2Fire);
            this.groupBox1.Controls.Add((Control)this.tbNumber4);
            this.groupBox1.Controls.Add((Control)this.tbNumber3);
            this.groupBox1.Controls.Add((Control)this.tbNumber2);
            this.groupBox1.Controls.Add((Control)this.label4);
            this.groupBox1.Controls.Add((Control)this.label31);
            this.groupBox1.Controls.Add((Control)this.label10);
            this.groupBox1.Controls.Add((Control)this.label29);
            this.groupBox1.Controls.Add((Control)this.label11);
            this.groupBox1.Controls.Add((Control)this.label12);
            this.groupBox1.Location = new System.Drawing.Point(3, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(558, 108);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Номера для SMS рассылки";
            this.chbIsUseSim4.AutoSize = true;
            this.chbIsUseSim4.Location = new System.Drawing.Point(3, 84);
            this.chbIsUseSim4.Name = "chbIsUseSim4";
            this.chbIsUseSim4.Size = new System.Drawing.Size(32, 17);
            this.chbIsUseSim4.TabIndex = 37;
            this.chbIsUseSim4.Text = "3";
            this.chbIsUseSim4.UseVisualStyleBackColor = true;
            this.chbIsUseSim4.CheckedChanged += new EventHandler(this.ChbSMSCall_CheckedChanged);
            this.chbIsUseSim3.AutoSize = true;
            this.chbIsUseSim3.Location = new System.Drawing.Point(3, 61);
            this.chbIsUseSim3.Name = "chbIsUseSim3";
            this.chbIsUseSim3.Size = new System.Drawing.Size(32, 17);
            this.chbIsUseSim3.TabIndex = 36;
            this.chbIsUseSim3.Text = "2";
            this.chbIsUseSim3.UseVisualStyleBackColor = true;
            this.chbIsUseSim3.CheckedChanged += new EventHandler(this.ChbSMSCall_CheckedChanged);
            this.chbIsUseSim2.AutoSize = true;
            this.chbIsUseSim2.Location = new System.Drawing.Point(3, 36);
            this.chbIsUseSim2.Name = "chbIsUseSim2";
            this.chbIsUseSim2.Size = new System.Drawing.Size(32, 17);
            this.chbIsUseSim2.TabIndex = 35;
            this.chbIsUseSim2.Text = "1";
            this.chbIsUseSim2.UseVisualStyleBackColor = true;
            this.chbIsUseSim2.CheckedChanged += new EventHandler(this.ChbSMSCall_CheckedChanged);
            this.chbSim4Call.AutoSize = true;
            this.chbSim4Call.Location = new System.Drawing.Point(519, 85);
            this.chbSim4Call.Name = "chbSim4Call";
            this.chbSim4Call.Size = new System.Drawing.Size(15, 14);
            this.chbSim4Call.TabIndex = 33;
            this.chbSim4Call.UseVisualStyleBackColor = true;
            this.chbSim3Call.AutoSize = true;
            this.chbSim3Call.Location = new System.Drawing.Point(519, 62);
            this.chbSim3Call.Name = "chbSim3Call";
            this.chbSim3Call.Size = new System.Drawing.Size(15, 14);
            this.chbSim3Call.TabIndex = 32;
            this.chbSim3Call.UseVisualStyleBackColor = true;
            this.chbSim2Call.AutoSize = true;
            this.chbSim2Call.Location = new System.Drawing.Point(519, 37);
            this.chbSim2Call.Name = "chbSim2Call";
            this.chbSim2Call.Size = new System.Drawing.Size(15, 14);
            this.chbSim2Call.TabIndex = 31;
            this.chbSim2Call.UseVisualStyleBackColor = true;
            this.chbSim4Other.AutoSize = true;
            this.chbSim4Other.Location = new System.Drawing.Point(403, 85);
            this.chbSim4Other.Name = "chbSim4Other";
            this.chbSim4Other.Size = new System.Drawing.Size(15, 14);
            this.chbSim4Other.TabIndex = 29;
            this.chbSim4Other.UseVisualStyleBackColor = true;
            this.chbSim3Other.AutoSize = true;
            this.chbSim3Other.Location = new System.Drawing.Point(403, 62);
            this.chbSim3Other.Name = "chbSim3Other";
            this.chbSim3Other.Size = new System.Drawing.Size(15, 14);
            this.chbSim3Other.TabIndex = 28;
            this.chbSim3Other.UseVisualStyleBackColor = true;
            this.chbSim2Other.AutoSize = true;
            this.chbSim2Other.Location = new System.Drawing.Point(403, 37);
            this.chbSim2Other.Name = "chbSim2Other";
            this.chbSim2Other.Size = new System.Drawing.Size(15, 14);
            this.chbSim2Other.TabIndex = 27;
            this.chbSim2Other.UseVisualStyleBackColor = true;
            this.chbSim4Post.AutoSize = true;
            this.chbSim4Post.Location = new System.Drawing.Point(297, 85);
            this.chbSim4Post.Name = "chbSim4Post";
            this.chbSim4Post.Size = new System.Drawing.Size(15, 14);
            this.chbSim4Post.TabIndex = 25;
            this.chbSim4Post.UseVisualStyleBackColor = true;
            this.chbSim3Post.AutoSize = true;
            this.chbSim3Post.Location = new System.Drawing.Point(297, 62);
            this.chbSim3Post.Name = "chbSim3Post";
            this.chbSim3Post.Size = new System.Drawing.Size(15, 14);
            this.chbSim3Post.TabIndex = 24;
            this.chbSim3Post.UseVisualStyleBackColor = true;
            this.chbSim2Post.AutoSize = true;
            this.chbSim2Post.Location = new System.Drawing.Point(297, 37);
            this.chbSim2Post.Name = "chbSim2Post";
            this.chbSim2Post.Size = new System.Drawing.Size(15, 14);
            this.chbSim2Post.TabIndex = 23;
            this.chbSim2Post.UseVisualStyleBackColor = true;
            this.chbSim4Fault.AutoSize = true;
            this.chbSim4Fault.Location = new System.Drawing.Point(203, 85);
            this.chbSim4Fault.Name = "chbSim4Fault";
            this.chbSim4Fault.Size = new System.Drawing.Size(15, 14);
            this.chbSim4Fault.TabIndex = 21;
            this.chbSim4Fault.UseVisualStyleBackColor = true;
            this.chbSim3Fault.AutoSize = true;
            this.chbSim3Fault.Location = new System.Drawing.Point(203, 62);
            this.chbSim3Fault.Name = "chbSim3Fault";
            this.chbSim3Fault.Size = new System.Drawing.Size(15, 14);
            this.chbSim3Fault.TabIndex = 20;
            this.chbSim3Fault.UseVisualStyleBackColor = true;
            this.chbSim2Fault.AutoSize = true;
            this.chbSim2Fault.Location = new System.Drawing.Point(203, 37);
            this.chbSim2Fault.Name = "chbSim2Fault";
            this.chbSim2Fault.Size = new System.Drawing.Size(15, 14);
            this.chbSim2Fault.TabIndex = 19;
            this.chbSim2Fault.UseVisualStyleBackColor = true;
            this.chbSim4Fire.AutoSize = true;
            this.chbSim4Fire.Location = new System.Drawing.Point(145, 85);
            this.chbSim4Fire.Name = "chbSim4Fire";
            this.chbSim4Fire.Size = new System.Drawing.Size(15, 14);
            this.chbSim4Fire.TabIndex = 17;
            this.chbSim4Fire.UseVisualStyleBackColor = true;
            this.chbSim3Fire.AutoSize = true;
            this.chbSim3Fire.Location = new System.Drawing.Point(145, 62);
            this.chbSim3Fire.Name = "chbSim3Fire";
            this.chbSim3Fire.Size = new System.Drawing.Size(15, 14);
            this.chbSim3Fire.TabIndex = 16;
            this.chbSim3Fire.UseVisualStyleBackColor = true;
            this.chbSim2Fire.AutoSize = true;
            this.chbSim2Fire.Location = new System.Drawing.Point(145, 37);
            this.chbSim2Fire.Name = "chbSim2Fire";
            this.chbSim2Fire.Size = new System.Drawing.Size(15, 14);
            this.chbSim2Fire.TabIndex = 15;
            this.chbSim2Fire.UseVisualStyleBackColor = true;
            this.tbNumber4.Location = new System.Drawing.Point(37, 81);
            this.tbNumber4.MaxLength = 15;
            this.tbNumber4.Name = "tbNumber4";
            this.tbNumber4.Size = new System.Drawing.Size(84, 20);
            this.tbNumber4.TabIndex = 13;
            this.tbNumber4.TextChanged += new EventHandler(this.tbNumberPhoneSMS_TextChanged);
            this.tbNumber3.Location = new System.Drawing.Point(37, 57);
            this.tbNumber3.MaxLength = 15;
            this.tbNumber3.Name = "tbNumber3";
            this.tbNumber3.Size = new System.Drawing.Size(84, 20);
            this.tbNumber3.TabIndex = 12;
            this.tbNumber3.TextChanged += new EventHandler(this.tbNumberPhoneSMS_TextChanged);
            this.tbNumber2.Location = new System.Drawing.Point(37, 33);
            this.tbNumber2.MaxLength = 15;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(84, 20);
            this.tbNumber2.TabIndex = 11;
            this.tbNumber2.TextChanged += new EventHandler(this.tbNumberPhoneSMS_TextChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(466, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Осуществить дозвон";
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(363, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(104, 13);
            this.label31.TabIndex = 4;
            this.label31.Text = "Прочие извещения";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(256, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Постановки/снятия";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(171, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "Неисправности";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(125, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Тревоги";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(32, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Номер телефона";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(222, 16);
            this.label3.TabIndex = 44;
            this.label3.Text = "SMS рассылка и оповещение";
            this.cbTypePCN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbTypePCN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTypePCN.FormattingEnabled = true;
            this.cbTypePCN.Location = new System.Drawing.Point(7, 36);
            this.cbTypePCN.Name = "cbTypePCN";
            this.cbTypePCN.Size = new System.Drawing.Size(544, 21);
            this.cbTypePCN.TabIndex = 34;
            this.cbTypePCN.SelectedIndexChanged += new EventHandler(this.cbTypePCN_SelectedIndexChanged);
            this.panelModemPult.AutoSize = true;
            this.panelModemPult.Controls.Add((Control)this.panelModemESS);
            this.panelModemPult.Controls.Add((Control)this.panelModemWiFi);
            this.panelModemPult.Controls.Add((Control)this.label13);
            this.panelModemPult.Controls.Add((Control)this.panelModemTop);
            this.panelModemPult.Dock = DockStyle.Top;
            this.panelModemPult.Location = new System.Drawing.Point(0, 208);
            this.panelModemPult.Name = "panelModemPult";
            this.panelModemPult.Size = new System.Drawing.Size(564, 276);
            this.panelModemPult.TabIndex = 10;
            this.panelModemESS.BackColor = System.Drawing.Color.Transparent;
            this.panelModemESS.Controls.Add((Control)this.chbSim2);
            this.panelModemESS.Controls.Add((Control)this.chbEthernet);
            this.panelModemESS.Controls.Add((Control)this.chbSim1);
            this.panelModemESS.Dock = DockStyle.Top;
            this.panelModemESS.Location = new System.Drawing.Point(0, 209);
            this.panelModemESS.Name = "panelModemESS";
            this.panelModemESS.Size = new System.Drawing.Size(564, 67);
            this.panelModemESS.TabIndex = 43;
            this.chbSim2.AutoSize = true;
            this.chbSim2.Location = new System.Drawing.Point(7, 46);
            this.chbSim2.Name = "chbSim2";
            this.chbSim2.Size = new System.Drawing.Size(332, 17);
            this.chbSim2.TabIndex = 12;
            this.chbSim2.Tag = (object)"Sim2";
            this.chbSim2.Text = "Использовать мобильный интернет через SIM2 (резервная)";
            this.chbSim2.UseVisualStyleBackColor = true;
            this.chbSim2.CheckedChanged += new EventHandler(this.chbInterfice_CheckedChanged);
            this.chbEthernet.AutoSize = true;
            this.chbEthernet.Location = new System.Drawing.Point(7, 0);
            this.chbEthernet.Name = "chbEthernet";
            this.chbEthernet.Size = new System.Drawing.Size(226, 17);
            this.chbEthernet.TabIndex = 18;
            this.chbEthernet.Tag = (object)"Ethernet";
            this.chbEthernet.Text = "Использовать проводную сеть Ethernet";
            this.chbEthernet.UseVisualStyleBackColor = true;
            this.chbEthernet.CheckedChanged += new EventHandler(this.chbInterfice_CheckedChanged);
            this.chbSim1.AutoSize = true;
            this.chbSim1.Location = new System.Drawing.Point(7, 23);
            this.chbSim1.Name = "chbSim1";
            this.chbSim1.Size = new System.Drawing.Size(326, 17);
            this.chbSim1.TabIndex = 9;
            this.chbSim1.Tag = (object)"Sim1";
            this.chbSim1.Text = "Использовать мобильный интернет через SIM1 (основная)";
            this.chbSim1.UseVisualStyleBackColor = true;
            this.chbSim1.CheckedChanged += new EventHandler(this.chbInterfice_CheckedChanged);
            this.panelModemWiFi.BackColor = System.Drawing.Color.Transparent;
            this.panelModemWiFi.Controls.Add((Control)this.tbWIFIPassword);
            this.panelModemWiFi.Controls.Add((Control)this.chbWiFi);
            this.panelModemWiFi.Controls.Add((Control)this.label28);
            this.panelModemWiFi.Controls.Add((Control)this.label27);
            this.panelModemWiFi.Controls.Add((Control)this.tbSSID);
            this.panelModemWiFi.Dock = DockStyle.Top;
            this.panelModemWiFi.Location = new System.Drawing.Point(0, 155);
            this.panelModemWiFi.Name = "panelModemWiFi";
            this.panelModemWiFi.Size = new System.Drawing.Size(564, 54);
            this.panelModemWiFi.TabIndex = 44;
            this.tbWIFIPassword.Location = new System.Drawing.Point(308, 30);
            this.tbWIFIPassword.MaxLength = 20;
            this.tbWIFIPassword.Name = "tbWIFIPassword";
            this.tbWIFIPassword.Size = new System.Drawing.Size(134, 20);
            this.tbWIFIPassword.TabIndex = 46;
            this.chbWiFi.AutoSize = true;
            this.chbWiFi.Location = new System.Drawing.Point(7, 5);
            this.chbWiFi.Name = "chbWiFi";
            this.chbWiFi.Size = new System.Drawing.Size(126, 17);
            this.chbWiFi.TabIndex = 26;
            this.chbWiFi.Tag = (object)"WiFi";
            this.chbWiFi.Text = "Использовать Wi-Fi";
            this.chbWiFi.UseVisualStyleBackColor = true;
            this.chbWiFi.CheckedChanged += new EventHandler(this.chbInterfice_CheckedChanged);
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 33);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(89, 13);
            this.label28.TabIndex = 43;
            this.label28.Text = "Имя сети (SSID)";
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(257, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 13);
            this.label27.TabIndex = 44;
            this.label27.Text = "Пароль";
            this.tbSSID.Location = new System.Drawing.Point(121, 31);
            this.tbSSID.MaxLength = 20;
            this.tbSSID.Name = "tbSSID";
            this.tbSSID.Size = new System.Drawing.Size(130, 20);
            this.tbSSID.TabIndex = 45;
            this.label13.AutoSize = true;
            this.label13.Dock = DockStyle.Top;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
            this.label13.Location = new System.Drawing.Point(0, 139);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(222, 16);
            this.label13.TabIndex = 45;
            this.label13.Text = "Каналы доставки извещений";
            this.panelModemTop.BackColor = System.Drawing.Color.Transparent;
            this.panelModemTop.Controls.Add((Control)this.tbNumber1);
            this.panelModemTop.Controls.Add((Control)this.chbIsUseSim1);
            this.panelModemTop.Controls.Add((Control)this.btSettModem);
            this.panelModemTop.Controls.Add((Control)this.label2);
            this.panelModemTop.Controls.Add((Control)this.ipAddressControl1);
            this.panelModemTop.Controls.Add((Control)this.cbIWork);
            this.panelModemTop.Controls.Add((Control)this.label5);
            this.panelModemTop.Controls.Add((Control)this.rbIP);
            this.panelModemTop.Controls.Add((Control)this.ipAddressPCN);
            this.panelModemTop.Controls.Add((Control)this.label30);
            this.panelModemTop.Controls.Add((Control)this.tbPCN);
            this.panelModemTop.Controls.Add((Control)this.panel2);
            this.panelModemTop.Controls.Add((Control)this.rbDNS);
            this.panelModemTop.Controls.Add((Control)this.nudSIDPribor);
            this.panelModemTop.Controls.Add((Control)this.label6);
            this.panelModemTop.Controls.Add((Control)this.panelDopPort);
            this.panelModemTop.Controls.Add((Control)this.label8);
            this.panelModemTop.Controls.Add((Control)this.nudPortChannel);
            this.panelModemTop.Dock = DockStyle.Top;
            this.panelModemTop.Location = new System.Drawing.Point(0, 0);
            this.panelModemTop.Name = "panelModemTop";
            this.panelModemTop.Size = new System.Drawing.Size(564, 139);
            this.panelModemTop.TabIndex = 32;
            this.tbNumber1.Location = new System.Drawing.Point(267, 117);
            this.tbNumber1.MaxLength = 15;
            this.tbNumber1.Name = "tbNumber1";
            this.tbNumber1.Size = new System.Drawing.Size(175, 20);
            this.tbNumber1.TabIndex = 45;
            this.tbNumber1.TextChanged += new EventHandler(this.tbNumberPhoneSMS_TextChanged);
            this.chbIsUseSim1.AutoSize = true;
            this.chbIsUseSim1.Location = new System.Drawing.Point(7, 119);
            this.chbIsUseSim1.Name = "chbIsUseSim1";
            this.chbIsUseSim1.Size = new System.Drawing.Size(251, 17);
            this.chbIsUseSim1.TabIndex = 44;
            this.chbIsUseSim1.Text = "Отправлять аварийные извещения на пульт";
            this.chbIsUseSim1.UseVisualStyleBackColor = true;
            this.chbIsUseSim1.CheckedChanged += new EventHandler(this.ChbSMSCall_CheckedChanged);
            this.btSettModem.BackgroundImageLayout = ImageLayout.Zoom;
            this.btSettModem.Location = new System.Drawing.Point(256, 4);
            this.btSettModem.Name = "btSettModem";
            this.btSettModem.Size = new System.Drawing.Size(186, 22);
            this.btSettModem.TabIndex = 32;
            this.btSettModem.Text = "Дополнительные настройки";
            this.btSettModem.UseVisualStyleBackColor = true;
            this.btSettModem.Click += new EventHandler(this.btSettModem_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 16);
            this.label2.TabIndex = 43;
            this.label2.Text = "Настройки для пульта охраны";
            this.ipAddressControl1.AllowInternalTab = false;
            this.ipAddressControl1.AutoHeight = true;
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.BorderStyle = BorderStyle.Fixed3D;
            this.ipAddressControl1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl1.Location = new System.Drawing.Point(172, 35);
            this.ipAddressControl1.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new System.Drawing.Size(141, 20);
            this.ipAddressControl1.TabIndex = 10;
            this.ipAddressControl1.Text = "...";
            this.cbIWork.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbIWork.FormattingEnabled = true;
            this.cbIWork.Location = new System.Drawing.Point(357, 93);
            this.cbIWork.Name = "cbIWork";
            this.cbIWork.Size = new System.Drawing.Size(85, 21);
            this.cbIWork.TabIndex = 42;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Адрес пульта";
            this.rbIP.AutoSize = true;
            this.rbIP.Checked = true;
            this.rbIP.Location = new System.Drawing.Point(86, 37);
            this.rbIP.Name = "rbIP";
            this.rbIP.Size = new System.Drawing.Size(35, 17);
            this.rbIP.TabIndex = 30;
            this.rbIP.TabStop = true;
            this.rbIP.Text = "IP";
            this.rbIP.UseVisualStyleBackColor = true;
            this.rbIP.CheckedChanged += new EventHandler(this.rbTypeAddress_CheckedChanged);
            this.ipAddressPCN.AllowInternalTab = false;
            this.ipAddressPCN.AutoHeight = true;
            this.ipAddressPCN.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressPCN.BorderStyle = BorderStyle.Fixed3D;
            this.ipAddressPCN.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressPCN.Location = new System.Drawing.Point(460, 68);
            this.ipAddressPCN.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressPCN.Name = "ipAddressPCN";
            this.ipAddressPCN.ReadOnly = false;
            this.ipAddressPCN.Size = new System.Drawing.Size(143, 20);
            this.ipAddressPCN.TabIndex = 28;
            this.ipAddressPCN.Text = "...";
            this.ipAddressPCN.Visible = false;
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(158, 96);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(194, 13);
            this.label30.TabIndex = 41;
            this.label30.Text = "Интервал извещений <Я жив> (мин.)";
            this.tbPCN.Location = new System.Drawing.Point(171, 36);
            this.tbPCN.MaxLength = 50;
            this.tbPCN.Name = "tbPCN";
            this.tbPCN.Size = new System.Drawing.Size(143, 20);
            this.tbPCN.TabIndex = 3;
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(574, 2);
            this.panel2.TabIndex = 40;
            this.rbDNS.AutoSize = true;
            this.rbDNS.Location = new System.Drawing.Point(121, 37);
            this.rbDNS.Name = "rbDNS";
            this.rbDNS.Size = new System.Drawing.Size(48, 17);
            this.rbDNS.TabIndex = 31;
            this.rbDNS.Text = "DNS";
            this.rbDNS.UseVisualStyleBackColor = true;
            this.rbDNS.CheckedChanged += new EventHandler(this.rbTypeAddress_CheckedChanged);
            this.nudSIDPribor.Location = new System.Drawing.Point(77, 94);
            this.nudSIDPribor.Maximum = new Decimal(new int[4]
            {
        9999,
        0,
        0,
        0
            });
            this.nudSIDPribor.Name = "nudSIDPribor";
            this.nudSIDPribor.Size = new System.Drawing.Size(64, 20);
            this.nudSIDPribor.TabIndex = 6;
            this.nudSIDPribor.Tag = (object)"";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(319, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Порт";
            this.panelDopPort.Controls.Add((Control)this.label9);
            this.panelDopPort.Controls.Add((Control)this.nudPortReverse);
            this.panelDopPort.Controls.Add((Control)this.nudIntervalReverse);
            this.panelDopPort.Controls.Add((Control)this.label7);
            this.panelDopPort.Location = new System.Drawing.Point(6, 62);
            this.panelDopPort.Name = "panelDopPort";
            this.panelDopPort.Size = new System.Drawing.Size(436, 26);
            this.panelDopPort.TabIndex = 39;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(161, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "Период запроса команд (сек.)";
            this.nudPortReverse.Location = new System.Drawing.Point(352, 2);
            this.nudPortReverse.Maximum = new Decimal(new int[4]
            {
        65535,
        0,
        0,
        0
            });
            this.nudPortReverse.Name = "nudPortReverse";
            this.nudPortReverse.Size = new System.Drawing.Size(84, 20);
            this.nudPortReverse.TabIndex = 36;
            this.nudPortReverse.Value = new Decimal(new int[4]
            {
        10004,
        0,
        0,
        0
            });
            this.nudIntervalReverse.Location = new System.Drawing.Point(165, 2);
            this.nudIntervalReverse.Maximum = new Decimal(new int[4]
            {
        65535,
        0,
        0,
        0
            });
            this.nudIntervalReverse.Name = "nudIntervalReverse";
            this.nudIntervalReverse.Size = new System.Drawing.Size(62, 20);
            this.nudIntervalReverse.TabIndex = 38;
            this.nudIntervalReverse.Value = new Decimal(new int[4]
            {
        20,
        0,
        0,
        0
            });
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(251, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Порт для команд";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "ID прибора";
            this.nudPortChannel.Location = new System.Drawing.Point(357, 36);
            this.nudPortChannel.Maximum = new Decimal(new int[4]
            {
        65535,
        0,
        0,
        0
            });
            this.nudPortChannel.Name = "nudPortChannel";
            this.nudPortChannel.Size = new System.Drawing.Size(85, 20);
            this.nudPortChannel.TabIndex = 32;
            this.nudPortChannel.Value = new Decimal(new int[4]
            {
        10003,
        0,
        0,
        0
            });
            this.panelModemTaktik.Controls.Add((Control)this.cbTypePCN);
            this.panelModemTaktik.Controls.Add((Control)this.label1);
            this.panelModemTaktik.Dock = DockStyle.Top;
            this.panelModemTaktik.Location = new System.Drawing.Point(0, 0);
            this.panelModemTaktik.Name = "panelModemTaktik";
            this.panelModemTaktik.Size = new System.Drawing.Size(564, 71);
            this.panelModemTaktik.TabIndex = 46;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 16);
            this.label1.TabIndex = 45;
            this.label1.Text = "Тактика работы модема";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.panelModemPult);
            this.Controls.Add((Control)this.panelModemAutonomus);
            this.Controls.Add((Control)this.panelModemTaktik);
            this.Name = "usModem";
            this.Size = new System.Drawing.Size(564, 733);
            this.panelModemAutonomus.ResumeLayout(false);
            this.panelModemAutonomus.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelModemPult.ResumeLayout(false);
            this.panelModemPult.PerformLayout();
            this.panelModemESS.ResumeLayout(false);
            this.panelModemESS.PerformLayout();
            this.panelModemWiFi.ResumeLayout(false);
            this.panelModemWiFi.PerformLayout();
            this.panelModemTop.ResumeLayout(false);
            this.panelModemTop.PerformLayout();
            this.nudSIDPribor.EndInit();
            this.panelDopPort.ResumeLayout(false);
            this.panelDopPort.PerformLayout();
            this.nudPortReverse.EndInit();
            this.nudIntervalReverse.EndInit();
            this.nudPortChannel.EndInit();
            this.panelModemTaktik.ResumeLayout(false);
            this.panelModemTaktik.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
