/*
 * Edits the first modem of StaticData.Pribor and the device's list of server links in one dialog.
 * DrawForm fills the SIM1, SIM2, Ethernet and Wi-Fi panels from the modem and builds one list row
 * per link, each row carrying a copied Link in its Tag. Clicking a cell places a combo box, text
 * box or numeric editor over it, and their change handlers write both the cell text and that Link,
 * guarded by isMouseClicked while the editor is being set up. Apply runs CheckCompletion, then
 * ApplyCommunicationSettings writes changed panels into the modem and replaces Pribor.Links with
 * the rows' links; closing otherwise leaves both untouched.
 */
using PelreNor.Properties;
using LibrarySYRETIA.Classes;
using LibrarySYRETIA.Controls;
using libObjects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NV = LibrarySYRETIA.Classes.ExtensionClassis.NV;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// Форма для программирования параметров модема
    /// </summary>
    public class OptionalSettModemGE : Form
    {
        private int IDCommunicator;
        private bool needprogramming = false;
        private bool IsLoading = false;
        /// <summary>
        /// Column of the cell the editors were last placed over, used by the combo and text
        /// handlers as the subitem to write: 1 is the channel type, 2 the address, 3 the port and 4
        /// the call time.
        /// </summary>
        private int Index;

        /// <summary>
        /// True from the start of a list click until the chosen editor is about to be filled; while
        /// it is true the combo and text handlers ignore changes, so clearing the editors cannot
        /// overwrite a row. It stays true after a click on no editable cell or after a middle
        /// click.
        /// </summary>
        private bool isMouseClicked;
        /// <summary>
        /// Replaced in the constructor by the modem object held in StaticData.Pribor, so
        /// ApplyCommunicationSettings changes that shared object in place.
        /// </summary>
        private ModemV6Lav modem = new ModemV6Lav(0);
             
        /// <summary>
        /// Cell editors shared by every row; lvRules_MouseClick moves, resizes, fills and shows one
        /// of them at a time. cbRule serves both the channel type and the interval columns, told
        /// apart by its Tag.
        /// </summary>
        TextBox tbRule= new TextBox();
        ComboBox cbRule = new ComboBox();
        NumericUpDown nudRule = new NumericUpDown();

        #region Конструктор
        /// <summary>
        /// Конструктор
        /// </summary>     
        public OptionalSettModemGE()
        {
            // Must run first: lvRules and its parent group box exist only after it, and the lines
            // below add the editors to that parent.
            InitializeComponent();
            cbRule.SelectedIndexChanged += CbRule_SelectedIndexChanged;
            tbRule.TextChanged += TbRule_TextChanged;
            nudRule.ValueChanged += NudRule_ValueChanged;

            // The editors lie over the ListView in its parent, in front of it: Mono draws a
            // ListView's own children under its rows. Their Location is the subitem bounds
            // carried over to the parent.
            lvRules.Parent.Controls.Add(cbRule);
            lvRules.Parent.Controls.Add(tbRule);
            lvRules.Parent.Controls.Add(nudRule);
            cbRule.BringToFront();
            tbRule.BringToFront();
            nudRule.BringToFront();

            // Set before any Value is assigned: NumericUpDown throws on a Value outside Minimum to
            // Maximum, so a Link port must lie in 0 to 65535 when it is loaded into this editor.
            nudRule.Minimum = 0;
            nudRule.Maximum = 65535;

            // The editors stay hidden until a cell click shows one; nudRule's Visible flag also
            // tells its handler whether a change comes from the user.
            cbRule.Visible = false;
            tbRule.Visible = false;
            nudRule.Visible = false;

            // The cast requires the first modem to be a ModemV6Lav; the object from the field
            // initializer is replaced here.
            modem = (ModemV6Lav)StaticData.Pribor.Modems[0];
        }
        #endregion

        #region Методы
        /// <summary>
        /// Отображение параметров модема
        /// </summary>
        public void DrawForm()
        {
            IsLoading = true;
            // Setting each channel checkbox raises its CheckedChanged handler, which enables the
            // panel; these run before any row exists, so the row-removing branch of those handlers
            // finds nothing yet. Field values are loaded only for enabled channels, and a disabled
            // channel's fields keep what they held.
            chbSim1.Checked = Convert.ToBoolean(modem.Sim1.Enabled);
            if (chbSim1.Checked)
            {                
                txtNumberSIM1.Text = modem.Sim1.NumberPhone;
                txtTestSIM1.Text = modem.Sim1.IntervalTest.ToString();
                txtUSSDBalanceSIM1.Text = modem.Sim1.USSDQueryBalansSim;
                chkGPRSSIM1.Checked = Convert.ToBoolean(modem.Sim1.GPRSEnabled);
                // APN, user name and password are read only when mobile internet is on; otherwise
                // the fields stay as they were and their group stays disabled until the checkbox
                // is ticked.
                if (modem.Sim1.GPRSEnabled)
                {
                    txtAPNSIM1.Text = modem.Sim1.AccessPointName;
                    txtUserSIM1.Text = modem.Sim1.UserNameSIM;
                    txtPasswordSIM1.Text = modem.Sim1.PasswordSIM;
                }
            }
            
            chbSim2.Checked = Convert.ToBoolean(modem.Sim2.Enabled);
            if (chbSim2.Checked)
            {
                txtNumberSIM2.Text = modem.Sim2.NumberPhone;
                txtTestSIM2.Text = modem.Sim2.IntervalTest.ToString();
                txtUSSDBalanceSIM2.Text = modem.Sim2.USSDQueryBalansSim;
                chkGPRSSIM2.Checked = Convert.ToBoolean(modem.Sim2.GPRSEnabled);
                if (modem.Sim2.GPRSEnabled)
                {
                    txtAPNSIM2.Text = modem.Sim2.AccessPointName;
                    txtUserSIM2.Text = modem.Sim2.UserNameSIM;
                    txtPasswordSIM2.Text = modem.Sim2.PasswordSIM;
                }
            }

            chbEthernet.Checked = Convert.ToBoolean(modem.Ethernet.Enabled);
            if (chbEthernet.Checked)
            {
                // A null stored address, or one that Func.comparArr matches to four zero bytes,
                // selects DHCP; any other selects manual mode. ApplyCommunicationSettings stores
                // DHCP as four zero bytes.
                if (modem.Ethernet.IPAddressLAN != null && !Func.comparArr(modem.Ethernet.IPAddressLAN, new byte[4]))
                    optIPManual.Checked = true;
                else
                    optIPDHCP.Checked = true;

                if (optIPManual.Checked)
                {
                    txtIPEthernet.Text = Func.convertIPArrByteToStrint(modem.Ethernet.IPAddressLAN);
                    txtMaskEthernet.Text = Func.convertIPArrByteToStrint(modem.Ethernet.MaskNet);
                    txtGWEthernet.Text = Func.convertIPArrByteToStrint(modem.Ethernet.Gateway);
                }
                // Port and test interval are shown for both addressing modes.
                txtPortEthernet.Text = modem.Ethernet._UDPPort.ToString();
                txtTestIntervalEthernet.Text = modem.Ethernet.IntervalTest.ToString();
            }
            else
            {
                // A disabled Ethernet channel still shows DHCP, so its manual address group stays
                // disabled if the channel is switched on later.
                optIPDHCP.Checked = true;
            }

            chbWiFi.Checked = Convert.ToBoolean(modem.WiFi.Enabled);
            if (chbWiFi.Checked)
            {
                if (modem.WiFi.IPAddressLAN != null && !Func.comparArr(modem.WiFi.IPAddressLAN, new byte[4]))
                    optWiFiManual.Checked = true;
                else
                    optWiFiDHCP.Checked = true;

                if (optWiFiManual.Checked)
                {
                    txtIPWiFi.Text = Func.convertIPArrByteToStrint(modem.WiFi.IPAddressLAN);
                    txtMaskWiFi.Text = Func.convertIPArrByteToStrint(modem.WiFi.MaskNet);
                    txtGWWiFi.Text = Func.convertIPArrByteToStrint(modem.WiFi.Gateway);
                }

                txtPortWiFi.Text = modem.WiFi._UDPPort.ToString();
                txtTestIntervalWiFi.Text = modem.WiFi.IntervalTest.ToString();
                // Wi-Fi also loads the network name and password, which are kept on the modem
                // itself rather than on modem.WiFi.
                txtWIFIPassword.Text = modem.PassPointNameWiFi;
                txtSSID.Text = modem.AccessPointNameWiFi;
            }

            // Indexes follow the designer's AddRange order, not the header field names: 0 number,
            // 1 channel type, 2 address, 3 port, 4 call time, the same order as each row's
            // subitems. These widths replace the designer's.
            lvRules.Columns[0].Width = 50;
            lvRules.Columns[3].Width = 120;
            lvRules.Columns[1].Width = 180;
            lvRules.Columns[2].Width = 90;
            lvRules.Columns[4].Width = 120;


            // Only links whose channel is enabled on the modem get a row, and a type not named in
            // the switch gets none. Because ApplyCommunicationSettings replaces Pribor.Links with
            // the rows' links, such links are not kept after saving.
            foreach (Link item in StaticData.Pribor.Links)
            {
                // Each row edits a copy of its Link, so closing without saving leaves
                // Pribor.Links as it was; Save puts the rows' links in its place.
                Link copy = new Link { Interfice = item.Interfice, IntervalTime = item.IntervalTime, Pcn = new itemPCN { Number = item.Pcn.Number, IsIp = item.Pcn.IsIp, Address = item.Pcn.Address, Port = item.Pcn.Port, Protocol = item.Pcn.Protocol } };
                ListViewItem<Link> lvi = new ListViewItem<Link>(copy);
                lvi.Tag = copy;
                // The number column starts as the stored Pcn.Number; ReNumerateRules later
                // rewrites only this text, never the Link's number. Subitems are added in column
                // order so their indexes match the editors' Index.
                lvi.Text = item.Pcn.Number.ToString();
                lvi.SubItems.Add(item.Interfice.GetDescription());
                lvi.SubItems.Add(item.Pcn.Address);
                lvi.SubItems.Add(item.Pcn.Port.ToString());
                lvi.SubItems.Add(item.IntervalTime.ToString());
                switch (item.Interfice)
                {
                    // GPRS link rows need both the SIM and its mobile internet on, while CSD and
                    // SMS rows need only the SIM.
                    case Link.LinkType.GPRSSim1:
                        if (modem.Sim1.Enabled && modem.Sim1.GPRSEnabled)
                            lvRules.Items.Add(lvi);
                        break;
                    case Link.LinkType.CSDSim1:
                    case Link.LinkType.SMSSim1:
                        if (modem.Sim1.Enabled)
                            lvRules.Items.Add(lvi);
                        break;
                    case Link.LinkType.GPRSSim2:
                        if (modem.Sim2.Enabled && modem.Sim2.GPRSEnabled)
                            lvRules.Items.Add(lvi);
                        break;
                    case Link.LinkType.CSDSim2:
                    case Link.LinkType.SMSSim2:
                        if (modem.Sim2.Enabled)
                            lvRules.Items.Add(lvi);
                        break;
                    case Link.LinkType.Ethernet:
                        if (modem.Ethernet.Enabled)
                            lvRules.Items.Add(lvi);
                        break;
                    case Link.LinkType.WiFi:
                        if (modem.WiFi.Enabled)
                            lvRules.Items.Add(lvi);
                        break;
                }
            }
            // Adding stops at six rows: the add button is disabled at six or more.
            btAddLink.Enabled = lvRules.Items.Count >= 6 ? false : true;

            IsLoading = false;
            // Filling the fields above raised txtField_TextChanged and the other handlers, which
            // call SetButtons() and switch the close caption; calling SetButtons(true) last
            // restores the caption for an unchanged form.
            SetButtons(true);
        }
        #endregion        

        #region Классы событий
        /// <summary>
        /// Обработчик события Click для Button bApply
        /// </summary>
        /// <param name="sender">Объект события</param>
        /// <param name="e">Параметры события</param>
        private void btApply_Click(object sender, EventArgs e)
        {
            // Validation must pass before saving: the HasChanges methods and
            // ApplyCommunicationSettings convert interval and port text with Convert.ToByte and
            // Convert.ToUInt16, which throw on text CheckCompletion rejects. With true, the first
            // failing field is reported in a message box.
            if (!CheckCompletion(true))
                return;

            // The form stays open when Save returns false, which happens only when
            // StaticData.Pribor is null; no message is shown then.
            if (Save())
            {
                Close();
            }
        }

        /// <summary>
        /// Обработчик события Click для Button bClose
        /// </summary>
        /// <param name="sender">Объект события</param>
        /// <param name="e">Параметры события</param>
        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CbRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the changes raised while the editor is cleared and refilled, and any change
            // with no item chosen or no row selected.
            if (!isMouseClicked && cbRule.SelectedItem != null && lvRules.SelectedItems.Count > 0)
            {
                // The cell shows the combo's display text for the item; the Link gets the item's
                // Value below.
                lvRules.SelectedItems[0].SubItems[Index].Text = cbRule.GetItemText(cbRule.SelectedItem);

                // The row's Tag holds the Link the row edits; writing it changes that Link object,
                // which Save later collects.
                Link link = (Link)lvRules.SelectedItems[0].Tag;
                // cbRule.Tag, set in lvRules_MouseClick, tells whether the combo is editing the
                // channel type or the interval.
                switch (cbRule.Tag.ToString())
                {

                    case "Interfice":
                       var nv0 = (NV)cbRule.SelectedItem;
                        // Value is cast back to Link.LinkType; the items for this column are built
                        // in lvRules_MouseClick from LinkType members, with the member's int as
                        // second argument.
                        link.Interfice = (Link.LinkType)(nv0.Value);
                       
                        break;
                    case "Interval":
                        var nv1 = (NV)cbRule.SelectedItem;
                        // The interval items are built with their interval number, 5 to 254, as
                        // second argument.
                        link.IntervalTime = nv1.Value;
                        break;
                    default:
                        break;
                }
            }
        }

        private void TbRule_TextChanged(object sender, EventArgs e)
        {
            // Clearing the editor while it is placed over another cell would write the empty
            // text into that row and its Link; as with cbRule, those changes are ignored.
            if (isMouseClicked) return;
            // The cell shows the text as typed; only the address column is stored into the Link
            // below.
            lvRules.SelectedItems[0].SubItems[Index].Text = tbRule.Text;
            Link link = (Link)lvRules.SelectedItems[0].Tag;
            switch (tbRule.Tag.ToString())
            {
                case "Address":
                    link.Pcn.Address = tbRule.Text;
                    break;
                case "Port":
                    // The port is stored by NudRule_ValueChanged, so the text box never edits it.
                    break;
                default:
                    break;
            }
        }

        private void NudRule_ValueChanged(object sender, EventArgs e)
        {
            // The port editor is made visible only after it has been filled from the Link.
            if (!nudRule.Visible || lvRules.SelectedItems.Count == 0) return;
            // Writes column 3, the port column, directly rather than through Index.
            lvRules.SelectedItems[0].SubItems[3].Text = nudRule.Value.ToString();
            ((Link)lvRules.SelectedItems[0].Tag).Pcn.Port = (int)nudRule.Value;
        }
        #endregion

        #region Методы

        /// <summary>
        /// Установка состояния кнопок
        /// </summary>
        /// <param name="reset">Сбросить параметки</param>
        private void SetButtons(bool reset = false)
        {
            // reset is passed only from DrawForm: it sets the close caption and leaves btApply as
            // it is.
            if (reset)
            {
                btClose.Text = "Закрыть";
                return;
            }

            // Every edit handler calls this without arguments: saving is enabled and the caption
            // changes to the cancel text.
            btApply.Enabled =  true;
            btClose.Text = "Отменить";
        }

        /// <summary>
        /// Проверка ввода информации во все поля
        /// </summary>
        /// <param name="finalchecking">Финальная проверка</param>
        /// <returns>Возвращает true, если проверка пройдена</returns>
        private bool CheckCompletion(bool finalchecking = false)
        {
            // SIM1
            if (chbSim1.Checked)
            {
                // Checks run in a fixed order, SIM1, SIM2, Ethernet, Wi-Fi, then the table, and
                // stop at the first failure, so at most one message is shown per call. Only
                // enabled channels are checked, and GPRS fields only when mobile internet is
                // ticked. Text is trimmed, so a field of spaces counts as empty.
                if (txtNumberSIM1.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Номер телефона' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (txtTestSIM1.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    // Text that is not a whole number from 0 to 255 is rejected here because
                    // ApplyCommunicationSettings converts it with Convert.ToByte.
                    if (!byte.TryParse(txtTestSIM1.Text.Trim(), out _))
                    {
                        if (finalchecking)
                            MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }

                if (txtUSSDBalanceSIM1.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'USSD запрос баланса' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (chkGPRSSIM1.Checked)
                {
                    if (txtAPNSIM1.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Точка доступа (APN)' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtUserSIM1.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Имя пользователя' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtPasswordSIM1.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Пароль' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }

            // SIM2
            if (chbSim2.Checked)
            {
                if (txtNumberSIM2.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Номер телефона' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (txtTestSIM2.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    if (!byte.TryParse(txtTestSIM2.Text.Trim(), out _))
                    {
                        if (finalchecking)
                            MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }

                if (txtUSSDBalanceSIM2.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'USSD запрос баланса' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (chkGPRSSIM2.Checked)
                {
                    if (txtAPNSIM2.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Точка доступа (APN)' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtUserSIM2.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Имя пользователя' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtPasswordSIM2.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Пароль' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }

            // Ethernet
            if (chbEthernet.Checked)
            {
                if (txtTestIntervalEthernet.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    if (!byte.TryParse(txtTestIntervalEthernet.Text.Trim(), out _))
                    {
                        if (finalchecking)
                            MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }

                if (txtPortEthernet.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Локальный порт' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    // Text that is not a whole number from 0 to 65535 is rejected, which keeps the
                    // later Convert.ToUInt16 in range.
                    if (!ushort.TryParse(txtPortEthernet.Text.Trim(), out _))
                    {
                        if (finalchecking)
                            MessageBox.Show("Значение параметра 'Локальный порт' не должно быть больше 65535! Укажите корректное значение параметра 'Локальный порт' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }

                if (optIPManual.Checked)
                {
                    // With manual addressing, an address, mask or gateway whose IPAddress.Address
                    // is 0 counts as not entered.
                    if (txtIPEthernet.IPAddress.Address == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'IP-адрес' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtMaskEthernet.IPAddress.Address == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Маска подсети' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtGWEthernet.IPAddress.Address == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Основной шлюз' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }

            // Wi-Fi
            if (chbWiFi.Checked)
            {
                if (txtTestIntervalWiFi.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    if (!byte.TryParse(txtTestIntervalWiFi.Text.Trim(), out _))
                    {
                        if (finalchecking)
                            MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }

                if (txtPortWiFi.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Локальный порт' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    if (!ushort.TryParse(txtPortWiFi.Text.Trim(), out _))
                    {
                        if (finalchecking)
                            MessageBox.Show("Значение параметра 'Локальный порт' не должно быть больше 65535! Укажите корректное значение параметра 'Локальный порт' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }

                if (txtSSID.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Имя сети (SSID)' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (txtWIFIPassword.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Пароль' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (optWiFiManual.Checked)
                {
                    if (txtIPWiFi.IPAddress.Address == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'IP-адрес' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtMaskWiFi.IPAddress.Address == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Маска подсети' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    if (txtGWWiFi.IPAddress.Address == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Основной шлюз' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }

            // At least one table row is required whatever channels are on; only the row count is
            // checked here.
            if (lvRules.Items.Count == 0)
            {
                if (finalchecking)
                    MessageBox.Show("Не выбран ни один канал сервера!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Сохранить изменения
        /// </summary>
        /// <returns>Возвращает true, если все изменения сохранились</returns>
        private bool Save()
        {
            // Nothing is written when there is no device; btApply_Click then keeps the form open.
            if (StaticData.Pribor == null)
                return false;

            ApplyCommunicationSettings();

            return true;
        }

        /// <summary>
        /// Перенести изменения в настройки модема
        /// </summary>
        private void ApplyCommunicationSettings()
        {
            // SIM1
            if (chbSim1.Checked)
            {
                // HasChangesSIM1 runs before Enabled is assigned below, so a SIM that was off and
                // is now ticked always counts as changed and all its fields are written. Example:
                // stored Enabled false and box ticked make the first comparison true.
                if (HasChangesSIM1())
                {
                    modem.Sim1.NumberPhone = txtNumberSIM1.Text.Trim();
                    modem.Sim1.IntervalTest = Convert.ToByte(txtTestSIM1.Text.Trim());
                    modem.Sim1.USSDQueryBalansSim = txtUSSDBalanceSIM1.Text.Trim();
                    // With mobile internet unticked, the flag is cleared but the stored APN, user
                    // and password stay as they were.
                    modem.Sim1.GPRSEnabled = chkGPRSSIM1.Checked;
                    if (modem.Sim1.GPRSEnabled)
                    {
                        modem.Sim1.AccessPointName = txtAPNSIM1.Text.Trim();
                        modem.Sim1.UserNameSIM = txtUserSIM1.Text.Trim();
                        modem.Sim1.PasswordSIM = txtPasswordSIM1.Text.Trim();
                    }
                }
            }
            else
            {
                // Unticking a SIM also turns off its mobile internet; its number, interval and
                // USSD text are kept.
                if (modem.Sim1.GPRSEnabled)
                    modem.Sim1.GPRSEnabled = false;
            }
            // Assigned after the change check; moving it before would hide a newly enabled SIM
            // from HasChangesSIM1 whenever nothing else differs.
            modem.Sim1.Enabled = chbSim1.Checked;

            // SIM2
            if (chbSim2.Checked)
            {
                if (HasChangesSIM2())
                {
                    modem.Sim2.NumberPhone = txtNumberSIM2.Text.Trim();
                    modem.Sim2.IntervalTest = Convert.ToByte(txtTestSIM2.Text.Trim());
                    modem.Sim2.USSDQueryBalansSim = txtUSSDBalanceSIM2.Text.Trim();
                    modem.Sim2.GPRSEnabled = chkGPRSSIM2.Checked;
                    if (modem.Sim2.GPRSEnabled)
                    {
                        modem.Sim2.AccessPointName = txtAPNSIM2.Text.Trim();
                        modem.Sim2.UserNameSIM = txtUserSIM2.Text.Trim();
                        modem.Sim2.PasswordSIM = txtPasswordSIM2.Text.Trim();
                    }
                }
            }
            else
            {
                if (modem.Sim2.GPRSEnabled)
                    modem.Sim2.GPRSEnabled = false;
            }
            modem.Sim2.Enabled = chbSim2.Checked;

            // Ethernet
            if (chbEthernet.Checked)
            {
                if (HasChangesEthernet())
                {
                    // Manual mode stores the three addresses parsed from the controls' dotted
                    // text.
                    if (optIPManual.Checked)
                    {
                        modem.Ethernet.IPAddressLAN = Func.convertIPStrintToArrByte(txtIPEthernet.Text.Trim(), '.');
                        modem.Ethernet.Gateway = Func.convertIPStrintToArrByte(txtGWEthernet.Text.Trim(), '.');
                        modem.Ethernet.MaskNet = Func.convertIPStrintToArrByte(txtMaskEthernet.Text.Trim(), '.');
                    }
                    else
                    {
                        // DHCP is stored as all-zero address, gateway and mask. DrawForm reads
                        // exactly this back as DHCP.
                        modem.Ethernet.IPAddressLAN = new byte[4];
                        modem.Ethernet.Gateway = new byte[4];
                        modem.Ethernet.MaskNet = new byte[4];
                    }
                    // Port and interval are written for both modes; CheckCompletion has confirmed
                    // they fit ushort and byte.
                    modem.Ethernet._UDPPort = Convert.ToUInt16(txtPortEthernet.Text.Trim());
                    modem.Ethernet.IntervalTest = Convert.ToByte(txtTestIntervalEthernet.Text.Trim());
                }
            }
            // Disabling Ethernet keeps the stored addresses, port and interval; only the flag
            // changes. DrawForm shows a disabled channel as DHCP regardless.
            modem.Ethernet.Enabled = chbEthernet.Checked;

            // Wi-Fi
            if (chbWiFi.Checked)
            {
                if (HasChangesWiFi())
                {
                    if (optWiFiManual.Checked)
                    {
                        modem.WiFi.IPAddressLAN = Func.convertIPStrintToArrByte(txtIPWiFi.Text.Trim(), '.');
                        modem.WiFi.Gateway = Func.convertIPStrintToArrByte(txtGWWiFi.Text.Trim(), '.');
                        modem.WiFi.MaskNet = Func.convertIPStrintToArrByte(txtMaskWiFi.Text.Trim(), '.');
                    }
                    else
                    {
                        modem.WiFi.IPAddressLAN = new byte[4];
                        modem.WiFi.Gateway = new byte[4];
                        modem.WiFi.MaskNet = new byte[4];
                    }
                    modem.WiFi._UDPPort = Convert.ToUInt16(txtPortWiFi.Text.Trim());
                    modem.WiFi.IntervalTest = Convert.ToByte(txtTestIntervalWiFi.Text.Trim());
                    // The network name and password are saved only when HasChangesWiFi finds some
                    // difference, and these two fields are among those it compares.
                    modem.AccessPointNameWiFi = txtSSID.Text.Trim();
                    modem.PassPointNameWiFi= txtWIFIPassword.Text.Trim();
                }
            }
            modem.WiFi.Enabled = chbWiFi.Checked;
            // The list order becomes the link order. Every row contributes its Tag, including rows
            // added with btAddLink, which carry a new Link filled only through the cell editors.
            StaticData.Pribor.Links = lvRules.Items.Cast<ListViewItem>().Select(x => (Link)x.Tag).ToList();
        }

        /// <summary>
        /// Были ли в SIM1 сделаны изменения
        /// </summary>
        /// <returns>Возвращает true, если изменения были сделаны</returns>
        private bool HasChangesSIM1()
        {
            // True when any stored SIM1 value differs from its control. APN, user and password are
            // compared even when mobile internet is unticked, so editing them alone still counts
            // as a change. The interval goes through Convert.ToByte, which relies on
            // CheckCompletion having accepted the text.
            return modem.Sim1.Enabled != chbSim1.Checked ||
                   modem.Sim1.GPRSEnabled != chkGPRSSIM1.Checked ||
                   modem.Sim1.NumberPhone != txtNumberSIM1.Text.Trim() ||
                   modem.Sim1.IntervalTest != Convert.ToByte(txtTestSIM1.Text.Trim()) ||
                   modem.Sim1.USSDQueryBalansSim != txtUSSDBalanceSIM1.Text.Trim() ||
                   (modem.Sim1.GPRSEnabled != chkGPRSSIM1.Checked ||
                   modem.Sim1.AccessPointName != txtAPNSIM1.Text.Trim() ||
                   modem.Sim1.UserNameSIM != txtUserSIM1.Text.Trim() ||
                   modem.Sim1.PasswordSIM != txtPasswordSIM1.Text.Trim());
        }

        /// <summary>
        /// Были ли в SIM2 сделаны изменения
        /// </summary>
        /// <returns>Возвращает true, если изменения были сделаны</returns>
        private bool HasChangesSIM2()
        {
            return modem.Sim2.Enabled != chbSim2.Checked ||
                   modem.Sim2.GPRSEnabled != chkGPRSSIM2.Checked ||
                   modem.Sim2.NumberPhone != txtNumberSIM2.Text.Trim() ||
                   modem.Sim2.IntervalTest != Convert.ToByte(txtTestSIM2.Text.Trim()) ||
                   modem.Sim2.USSDQueryBalansSim != txtUSSDBalanceSIM2.Text.Trim() ||
                   (modem.Sim2.GPRSEnabled != chkGPRSSIM2.Checked ||
                   modem.Sim2.AccessPointName != txtAPNSIM2.Text.Trim() ||
                   modem.Sim2.UserNameSIM != txtUserSIM2.Text.Trim() ||
                   modem.Sim2.PasswordSIM != txtPasswordSIM2.Text.Trim());
        }

        /// <summary>
        /// Были ли в Ethernet сделаны изменения
        /// </summary>
        /// <returns>Возвращает true, если изменения были сделаны</returns>
        private bool HasChangesEthernet()
        {
            return modem.Ethernet.Enabled != chbEthernet.Checked ||
                   !Func.comparArr(modem.Ethernet.IPAddressLAN, Func.convertIPStrintToArrByte(txtIPEthernet.Text.Trim(), '.')) ||
                   !Func.comparArr(modem.Ethernet.MaskNet, Func.convertIPStrintToArrByte(txtMaskEthernet.Text.Trim(), '.')) ||
                   !Func.comparArr(modem.Ethernet.Gateway, Func.convertIPStrintToArrByte(txtGWEthernet.Text.Trim(), '.')) ||
                   modem.Ethernet._UDPPort != Convert.ToUInt16(txtPortEthernet.Text.Trim()) ||
                   modem.Ethernet.IntervalTest != Convert.ToByte(txtTestIntervalEthernet.Text.Trim());
        }

        /// <summary>
        /// Были ли в Wi-Fi сделаны изменения
        /// </summary>
        /// <returns>Возвращает true, если изменения были сделаны</returns>
        private bool HasChangesWiFi()
        {
            // Same comparison as for Ethernet, plus the network name and password kept on the
            // modem.
            return modem.WiFi.Enabled != chbWiFi.Checked ||
                   !Func.comparArr(modem.WiFi.IPAddressLAN, Func.convertIPStrintToArrByte(txtIPWiFi.Text.Trim(), '.')) ||
                   !Func.comparArr(modem.WiFi.MaskNet, Func.convertIPStrintToArrByte(txtMaskWiFi.Text.Trim(), '.')) ||
                   !Func.comparArr(modem.WiFi.Gateway, Func.convertIPStrintToArrByte(txtGWWiFi.Text.Trim(), '.')) ||
                   modem.WiFi._UDPPort != Convert.ToUInt16(txtPortWiFi.Text.Trim()) ||
                   modem.WiFi.IntervalTest != Convert.ToByte(txtTestIntervalWiFi.Text.Trim())||
                   modem.AccessPointNameWiFi != txtSSID.Text.Trim() ||
                   modem.PassPointNameWiFi != txtWIFIPassword.Text.Trim();
        }

        #endregion

        #region Обработчики событий
        private void chbSim1_CheckedChanged(object sender, EventArgs e)
        {
            // The channel checkboxes sit on the form, not inside their group boxes, so disabling a
            // group never disables the box that re-enables it.
            gbSim1.Enabled = chbSim1.Checked;
            if (!chbSim1.Checked)
            {
                foreach (ListViewItem item in lvRules.Items.Cast<ListViewItem>().ToList())
                {
                    // Rows are matched by the lower-cased text of subitem 1, the channel type,
                    // containing the channel name. A copy of the rows is walked, as rows are
                    // removed on the way.
                    if (item.SubItems[1].Text.ToLower().Contains("sim1"))
                        lvRules.Items.Remove(item);
                    
                }
                // Remaining rows are numbered 1, 2 and so on again after removal.
                ReNumerateRules();
            }
            SetButtons();
           
        }

        /// <summary>
        /// The GPRS group follows the checkbox; table rows with GPRS links are not removed when it
        /// is unticked.
        /// </summary>
        private void chkGPRSSIM1_CheckedChanged(object sender, EventArgs e)
        {
            groupGPRSSIM1.Enabled = chkGPRSSIM1.Checked;
            SetButtons();
        }

        private void chbSim2_CheckedChanged(object sender, EventArgs e)
        {
            gbSim2.Enabled = chbSim2.Checked;
            if (!chbSim2.Checked)
            {
                foreach (ListViewItem item in lvRules.Items.Cast<ListViewItem>().ToList())
                {
                    if (item.SubItems[1].Text.ToLower().Contains("sim2"))
                        lvRules.Items.Remove(item);

                }
                ReNumerateRules();
            }
            SetButtons();
        }

        private void chkGPRSSIM2_CheckedChanged(object sender, EventArgs e)
        {
            groupGPRSSIM2.Enabled = chkGPRSSIM2.Checked;
            SetButtons();
        }

        private void chbEthernet_CheckedChanged(object sender, EventArgs e)
        {
            gbEthernet.Enabled = chbEthernet.Checked;
            if (!chbEthernet.Checked)
            {
                foreach (ListViewItem item in lvRules.Items.Cast<ListViewItem>().ToList())
                {
                    if (item.SubItems[1].Text.ToLower().Contains("ethernet"))
                        lvRules.Items.Remove(item);

                }
                ReNumerateRules();
            }
            SetButtons();
        }

        /// <summary>
        /// Manual mode enables the address group; the addresses themselves are not cleared when
        /// switching.
        /// </summary>
        private void optIPManual_CheckedChanged(object sender, EventArgs e)
        {
            groupIPEthernet.Enabled = optIPManual.Checked;
            SetButtons();
        }

        private void chbWiFi_CheckedChanged(object sender, EventArgs e)
        {
            gbWiFi.Enabled = chbWiFi.Checked;
            if (!chbWiFi.Checked)
            {
                foreach (ListViewItem item in lvRules.Items.Cast<ListViewItem>().ToList())
                {
                    // Matches the text "wi-fi" with its hyphen in the lower-cased channel
                    // description.
                    if (item.SubItems[1].Text.ToLower().Contains("wi-fi"))
                        lvRules.Items.Remove(item);

                }
                ReNumerateRules();
            }
            SetButtons();
        }

        /// <summary>
        /// Shared TextChanged handler that the designer wires to every text field and address
        /// control.
        /// </summary>
        private void txtField_TextChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        private void optWiFiManual_CheckedChanged(object sender, EventArgs e)
        {
            groupIPWiFi.Enabled = optWiFiManual.Checked;
            SetButtons();
        }

        private void optIPDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (optIPDHCP.Checked)
            {
                txtIPEthernet.Text = "0.0.0.0";
                txtGWEthernet.Text = "0.0.0.0";
                txtMaskEthernet.Text = "0.0.0.0";
            }
        }

        private void optWiFiDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (optWiFiDHCP.Checked)
            {
                txtIPWiFi.Text = "0.0.0.0";
                txtGWWiFi.Text = "0.0.0.0";
                txtMaskWiFi.Text = "0.0.0.0";
            }
        }

        private void btDelLink_Click(object sender, EventArgs e)
        {
            if (lvRules.SelectedItems.Count > 0)
            {
                // The editors are hidden before the row goes so neither stays over a cell that
                // moves or vanishes.
                cbRule.Visible = false;
                tbRule.Visible = false;

                lvRules.Items.Remove(lvRules.SelectedItems[0]);
                ReNumerateRules();
            }

            // Deleting can bring the count below six and re-enable the add button.
            btAddLink.Enabled = lvRules.Items.Count >= 6 ? false : true;
            SetButtons();
        }

        private void ReNumerateRules()
        {
            // Numbers follow display order from 1: after deleting row 2 of rows 1, 2, 3 the rest
            // read 1 and 2.
            var i = 1;
            foreach (ListViewItem item in lvRules.Items)
            {
                item.Text = i.ToString();
                i++;
            }
        }

        private void lvRules_MouseClick(object sender, MouseEventArgs e)
        {
            // Set before anything else so the clearing and repositioning below cause no writes
            // through the combo and text handlers.
            isMouseClicked = true;

            if (e.Button == MouseButtons.Left)
            {
                if (lvRules.SelectedItems.Count > 0)
                {
                    // Each column whose subitem bounds contain the click's x position repositions
                    // and resets all three editors, so when bounds overlap the last matching
                    // column decides which editor shows.
                    for (int i = 0; i < lvRules.Columns.Count; i++)
                    {
                        var item = lvRules.SelectedItems[0];
                        Link link = (Link)item.Tag;
                        ListViewItem.ListViewSubItem sub = item.SubItems[i];
                        if (e.X > sub.Bounds.Left)
                        {
                            if (e.X < sub.Bounds.Left + sub.Bounds.Width)
                            {
                                // Subitem bounds are in lvRules client coordinates; they are
                                // converted through screen coordinates to the parent's, where the
                                // editors live.
                                Point at = lvRules.Parent.PointToClient(lvRules.PointToScreen(sub.Bounds.Location));
                                cbRule.Location = at;
                                cbRule.Size = new Size(sub.Bounds.Width, sub.Bounds.Height);
                                cbRule.Visible = false;

                                tbRule.Location = at;
                                tbRule.Size = new Size(sub.Bounds.Width, sub.Bounds.Height);
                                tbRule.Visible = false;

                                nudRule.Location = at;
                                nudRule.Size = new Size(sub.Bounds.Width, sub.Bounds.Height);
                                nudRule.Visible = false;

                                // Index records which subitem the visible editor belongs to. The
                                // TextChanged and SelectedIndexChanged handlers write into
                                // SubItems[Index] as the editor is filled below, so it is set
                                // first.
                                Index = i;

                                // Emptying all three editors raises their change events, but
                                // isMouseClicked and nudRule's hidden state make each handler
                                // ignore them.
                                cbRule.Items.Clear();
                                tbRule.Text = "";
                                nudRule.Value = 0;
                                switch (i)
                                {
                                    case 1:
                                        cbRule.Tag = "Interfice";
                                        Type interfaceType = typeof(Link.LinkType);
                                        string[] Interfice = Enum.GetNames(interfaceType);
                                        // Channel types of unticked channels are left out, so a
                                        // row can only be given a type whose channel is on. Names
                                        // are filtered as strings, then parsed back to LinkType
                                        // below.
                                        if (!chbSim1.Checked)
                                            Interfice = Interfice.Where(x => x != Link.LinkType.CSDSim1.ToString() && x != Link.LinkType.GPRSSim1.ToString() && x != Link.LinkType.SMSSim1.ToString()).ToArray();
                                        if (!chbSim2.Checked)
                                            Interfice = Interfice.Where(x => x != Link.LinkType.CSDSim2.ToString() && x != Link.LinkType.GPRSSim2.ToString() && x != Link.LinkType.SMSSim2.ToString()).ToArray();
                                        if (!chbEthernet.Checked)
                                            Interfice = Interfice.Where(x => x != Link.LinkType.Ethernet.ToString()).ToArray();
                                        if (!chbWiFi.Checked)
                                            Interfice = Interfice.Where(x => x != Link.LinkType.WiFi.ToString()).ToArray();
                                        

                                        // From here on combo selection changes are written to the
                                        // row, so the selection made below updates the cell and
                                        // the Link.
                                        isMouseClicked = false;
                                        foreach (Link.LinkType item2 in Interfice.Select(x => Enum.Parse(interfaceType, x)))
                                        {
                                          
                                            cbRule.Items.Add(new NV(item2.GetDescription(),(int)item2, 0));
                                        }
                                        // Resetting to -1 makes the next assignment a change, so
                                        // SelectedIndexChanged writes the found item into the cell
                                        // and the Link; FindString returning -1 writes nothing.
                                        cbRule.SelectedIndex = -1;
                                        cbRule.SelectedIndex = cbRule.FindString(sub.Text);
                                        cbRule.Visible = true;
                                        break;
                                    case 2:
                                        isMouseClicked = false;
                                        tbRule.Tag = "Address";
                                        // isMouseClicked is already false, so this assignment
                                        // passes through TbRule_TextChanged and writes the same
                                        // address back.
                                        tbRule.Text = link.Pcn.Address;
                                        tbRule.Visible = true;
                                        break;
                                    case 3:
                                        isMouseClicked = false;
                                        nudRule.Tag = "Port";
                                        // Assigned while nudRule is still hidden, so
                                        // NudRule_ValueChanged ignores it and the port is not
                                        // rewritten.
                                        nudRule.Value = link.Pcn.Port;
                                        nudRule.Visible = true;
                                        break;
                                    case 4:
                                        cbRule.Tag = "Interval";
                                        isMouseClicked = false;
                                        // Interval choices run from 5 to 254, 250 entries in
                                        // ascending order; a stored interval outside that range
                                        // has no entry of its own.
                                        for (int interval = 5; interval < 255; interval++)
                                            cbRule.Items.Add(new NV(interval.ToString(), interval, 0));

                                        cbRule.SelectedIndex = -1;
                                        cbRule.SelectedIndex = cbRule.FindString(sub.Text);
                                        cbRule.Visible = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                // A middle click hides the combo and text box; edits already made stay in the row
                // and its Link.
                cbRule.Visible = false;
                tbRule.Visible = false;

            }
        }

        private void btAddLink_Click(object sender, EventArgs e)
        {
            // The editors are hidden so neither stays over a cell of the previously selected row.
            cbRule.Visible = false;
            tbRule.Visible = false;
            // The new row is numbered one past the current count and gets a fresh Link in its Tag,
            // the one Save will collect.
            ListViewItem item = new ListViewItem((lvRules.Items.Count + 1).ToString());
            item.Tag = new Link();
            item.Name = "-1";
            // Four empty subitems give the row the same five columns as loaded rows, so the
            // editors can address SubItems[1] to SubItems[4].
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            lvRules.Items.Add(item);
            // Selecting the new row lets the next cell click open an editor on it.
            item.Selected = true;
            item.EnsureVisible();

            btAddLink.Enabled = lvRules.Items.Count >= 6 ? false : true;
            SetButtons();
        }

        private void cmbParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the combo's current item into the cell at Index under the same guard as
            // CbRule_SelectedIndexChanged, without touching the Link; it is wired to cmbParam,
            // which the designer hides.
            if (!isMouseClicked && cbRule.SelectedItem != null && lvRules.SelectedItems.Count > 0)
            {
                lvRules.SelectedItems[0].SubItems[Index].Text = cbRule.GetItemText(cbRule.SelectedItem);

            }
        }
        private void lvRules_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on a disposing call and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the four channel panels, the buttons and the link table. Each channel panel and
        /// each GPRS or manual-address group starts disabled and is enabled by its checkbox or
        /// option handler. Field length limits are set here: three characters for test intervals,
        /// five for ports, ten for phone numbers and USSD text, 255 for names and passwords.
        /// </summary>
        private void InitializeComponent()
        {
            gbSim1 = new GroupBox();
            label13 = new Label();
            chkGPRSSIM1 = new CheckBox();
            groupGPRSSIM1 = new GroupBox();
            txtPasswordSIM1 = new TextBox();
            label4 = new Label();
            txtUserSIM1 = new TextBox();
            label5 = new Label();
            txtAPNSIM1 = new TextBox();
            label6 = new Label();
            txtUSSDBalanceSIM1 = new TextBox();
            label3 = new Label();
            txtTestSIM1 = new TextBox();
            label2 = new Label();
            txtNumberSIM1 = new TextBox();
            label1 = new Label();
            chbSim1 = new CheckBox();
            gbSim2 = new GroupBox();
            label14 = new Label();
            chkGPRSSIM2 = new CheckBox();
            txtUSSDBalanceSIM2 = new TextBox();
            label7 = new Label();
            txtTestSIM2 = new TextBox();
            label8 = new Label();
            txtNumberSIM2 = new TextBox();
            label9 = new Label();
            groupGPRSSIM2 = new GroupBox();
            txtPasswordSIM2 = new TextBox();
            label12 = new Label();
            txtUserSIM2 = new TextBox();
            label10 = new Label();
            txtAPNSIM2 = new TextBox();
            label11 = new Label();
            chbSim2 = new CheckBox();
            gbEthernet = new GroupBox();
            label19 = new Label();
            txtTestIntervalEthernet = new TextBox();
            label20 = new Label();
            txtPortEthernet = new TextBox();
            label18 = new Label();
            optIPManual = new RadioButton();
            groupIPEthernet = new GroupBox();
            txtGWEthernet = new IPAddressControlLib.IPAddressControl();
            txtMaskEthernet = new IPAddressControlLib.IPAddressControl();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            txtIPEthernet = new IPAddressControlLib.IPAddressControl();
            optIPDHCP = new RadioButton();
            chbEthernet = new CheckBox();
            gbWiFi = new GroupBox();
            txtWIFIPassword = new TextBox();
            label27 = new Label();
            txtSSID = new TextBox();
            label28 = new Label();
            label21 = new Label();
            txtTestIntervalWiFi = new TextBox();
            label22 = new Label();
            txtPortWiFi = new TextBox();
            label23 = new Label();
            optWiFiManual = new RadioButton();
            groupIPWiFi = new GroupBox();
            txtGWWiFi = new IPAddressControlLib.IPAddressControl();
            txtMaskWiFi = new IPAddressControlLib.IPAddressControl();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            txtIPWiFi = new IPAddressControlLib.IPAddressControl();
            optWiFiDHCP = new RadioButton();
            chbWiFi = new CheckBox();
            btClose = new Button();
            btApply = new Button();
            groupBox1 = new GroupBox();
            btAddLink = new Button();
            btDelLink = new Button();
            lvRules = new System.Windows.Forms.ListView();
            columnHeader2 = new ColumnHeader();
            columnHeader1 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            cmbParam = new ComboBox();
            gbSim1.SuspendLayout();
            groupGPRSSIM1.SuspendLayout();
            gbSim2.SuspendLayout();
            groupGPRSSIM2.SuspendLayout();
            gbEthernet.SuspendLayout();
            groupIPEthernet.SuspendLayout();
            gbWiFi.SuspendLayout();
            groupIPWiFi.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // gbSim1
            // 
            gbSim1.Controls.Add(label13);
            gbSim1.Controls.Add(chkGPRSSIM1);
            gbSim1.Controls.Add(groupGPRSSIM1);
            gbSim1.Controls.Add(txtUSSDBalanceSIM1);
            gbSim1.Controls.Add(label3);
            gbSim1.Controls.Add(txtTestSIM1);
            gbSim1.Controls.Add(label2);
            gbSim1.Controls.Add(txtNumberSIM1);
            gbSim1.Controls.Add(label1);
            gbSim1.Enabled = false;
            gbSim1.Location = new Point(12, 12);
            gbSim1.Name = "gbSim1";
            gbSim1.Size = new Size(319, 225);
            gbSim1.TabIndex = 0;
            gbSim1.TabStop = false;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(252, 52);
            label13.Name = "label13";
            label13.Size = new Size(37, 13);
            label13.TabIndex = 9;
            label13.Text = "минут";
            // 
            // chkGPRSSIM1
            // 
            chkGPRSSIM1.AutoSize = true;
            chkGPRSSIM1.Location = new Point(25, 105);
            chkGPRSSIM1.Name = "chkGPRSSIM1";
            chkGPRSSIM1.Size = new Size(134, 17);
            chkGPRSSIM1.TabIndex = 4;
            chkGPRSSIM1.Text = "Мобильный интернет";
            chkGPRSSIM1.UseVisualStyleBackColor = true;
            chkGPRSSIM1.CheckedChanged += chkGPRSSIM1_CheckedChanged;
            // 
            // groupGPRSSIM1
            // 
            groupGPRSSIM1.Controls.Add(txtPasswordSIM1);
            groupGPRSSIM1.Controls.Add(label4);
            groupGPRSSIM1.Controls.Add(txtUserSIM1);
            groupGPRSSIM1.Controls.Add(label5);
            groupGPRSSIM1.Controls.Add(txtAPNSIM1);
            groupGPRSSIM1.Controls.Add(label6);
            groupGPRSSIM1.Enabled = false;
            groupGPRSSIM1.Location = new Point(15, 105);
            groupGPRSSIM1.Name = "groupGPRSSIM1";
            groupGPRSSIM1.Size = new Size(287, 113);
            groupGPRSSIM1.TabIndex = 7;
            groupGPRSSIM1.TabStop = false;
            // 
            // txtPasswordSIM1
            // 
            txtPasswordSIM1.Location = new Point(127, 81);
            txtPasswordSIM1.MaxLength = 255;
            txtPasswordSIM1.Name = "txtPasswordSIM1";
            txtPasswordSIM1.Size = new Size(100, 20);
            txtPasswordSIM1.TabIndex = 7;
            txtPasswordSIM1.TextChanged += txtField_TextChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 84);
            label4.Name = "label4";
            label4.Size = new Size(45, 13);
            label4.TabIndex = 13;
            label4.Text = "Пароль";
            // 
            // txtUserSIM1
            // 
            txtUserSIM1.Location = new Point(127, 54);
            txtUserSIM1.MaxLength = 255;
            txtUserSIM1.Name = "txtUserSIM1";
            txtUserSIM1.Size = new Size(100, 20);
            txtUserSIM1.TabIndex = 6;
            txtUserSIM1.TextChanged += txtField_TextChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 57);
            label5.Name = "label5";
            label5.Size = new Size(103, 13);
            label5.TabIndex = 11;
            label5.Text = "Имя пользователя";
            // 
            // txtAPNSIM1
            // 
            txtAPNSIM1.Location = new Point(127, 27);
            txtAPNSIM1.MaxLength = 255;
            txtAPNSIM1.Name = "txtAPNSIM1";
            txtAPNSIM1.Size = new Size(100, 20);
            txtAPNSIM1.TabIndex = 5;
            txtAPNSIM1.TextChanged += txtField_TextChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(6, 30);
            label6.Name = "label6";
            label6.Size = new Size(111, 13);
            label6.TabIndex = 9;
            label6.Text = "Точка доступа (APN)";
            // 
            // txtUSSDBalanceSIM1
            // 
            txtUSSDBalanceSIM1.Location = new Point(142, 74);
            txtUSSDBalanceSIM1.MaxLength = 10;
            txtUSSDBalanceSIM1.Name = "txtUSSDBalanceSIM1";
            txtUSSDBalanceSIM1.Size = new Size(100, 20);
            txtUSSDBalanceSIM1.TabIndex = 3;
            txtUSSDBalanceSIM1.TextChanged += txtField_TextChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(15, 77);
            label3.Name = "label3";
            label3.Size = new Size(121, 13);
            label3.TabIndex = 5;
            label3.Text = "USSD запрос баланса";
            // 
            // txtTestSIM1
            // 
            txtTestSIM1.Location = new Point(142, 48);
            txtTestSIM1.MaxLength = 3;
            txtTestSIM1.Name = "txtTestSIM1";
            txtTestSIM1.Size = new Size(100, 20);
            txtTestSIM1.TabIndex = 2;
            txtTestSIM1.TextChanged += txtField_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(15, 51);
            label2.Name = "label2";
            label2.Size = new Size(115, 13);
            label2.TabIndex = 3;
            label2.Text = "Период теста канала";
            // 
            // txtNumberSIM1
            // 
            txtNumberSIM1.Location = new Point(142, 22);
            txtNumberSIM1.MaxLength = 10;
            txtNumberSIM1.Name = "txtNumberSIM1";
            txtNumberSIM1.Size = new Size(100, 20);
            txtNumberSIM1.TabIndex = 1;
            txtNumberSIM1.TextChanged += txtField_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(15, 25);
            label1.Name = "label1";
            label1.Size = new Size(93, 13);
            label1.TabIndex = 1;
            label1.Text = "Номер телефона";
            // 
            // chbSim1
            // 
            chbSim1.AutoSize = true;
            chbSim1.Location = new Point(25, 12);
            chbSim1.Name = "chbSim1";
            chbSim1.Size = new Size(49, 17);
            chbSim1.TabIndex = 0;
            chbSim1.Text = "Sim1";
            chbSim1.UseVisualStyleBackColor = true;
            chbSim1.CheckedChanged += chbSim1_CheckedChanged;
            // 
            // gbSim2
            // 
            gbSim2.Controls.Add(label14);
            gbSim2.Controls.Add(chkGPRSSIM2);
            gbSim2.Controls.Add(txtUSSDBalanceSIM2);
            gbSim2.Controls.Add(label7);
            gbSim2.Controls.Add(txtTestSIM2);
            gbSim2.Controls.Add(label8);
            gbSim2.Controls.Add(txtNumberSIM2);
            gbSim2.Controls.Add(label9);
            gbSim2.Controls.Add(groupGPRSSIM2);
            gbSim2.Enabled = false;
            gbSim2.Location = new Point(346, 12);
            gbSim2.Name = "gbSim2";
            gbSim2.Size = new Size(319, 225);
            gbSim2.TabIndex = 1;
            gbSim2.TabStop = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(254, 51);
            label14.Name = "label14";
            label14.Size = new Size(36, 13);
            label14.TabIndex = 17;
            label14.Text = "часов";
            // 
            // chkGPRSSIM2
            // 
            chkGPRSSIM2.AutoSize = true;
            chkGPRSSIM2.Location = new Point(24, 105);
            chkGPRSSIM2.Name = "chkGPRSSIM2";
            chkGPRSSIM2.Size = new Size(134, 17);
            chkGPRSSIM2.TabIndex = 12;
            chkGPRSSIM2.Text = "Мобильный интернет";
            chkGPRSSIM2.UseVisualStyleBackColor = true;
            chkGPRSSIM2.CheckedChanged += chkGPRSSIM2_CheckedChanged;
            // 
            // txtUSSDBalanceSIM2
            // 
            txtUSSDBalanceSIM2.Location = new Point(143, 74);
            txtUSSDBalanceSIM2.MaxLength = 10;
            txtUSSDBalanceSIM2.Name = "txtUSSDBalanceSIM2";
            txtUSSDBalanceSIM2.Size = new Size(100, 20);
            txtUSSDBalanceSIM2.TabIndex = 11;
            txtUSSDBalanceSIM2.TextChanged += txtField_TextChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(15, 77);
            label7.Name = "label7";
            label7.Size = new Size(121, 13);
            label7.TabIndex = 13;
            label7.Text = "USSD запрос баланса";
            // 
            // txtTestSIM2
            // 
            txtTestSIM2.Location = new Point(143, 48);
            txtTestSIM2.MaxLength = 3;
            txtTestSIM2.Name = "txtTestSIM2";
            txtTestSIM2.Size = new Size(100, 20);
            txtTestSIM2.TabIndex = 10;
            txtTestSIM2.TextChanged += txtField_TextChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(15, 51);
            label8.Name = "label8";
            label8.Size = new Size(115, 13);
            label8.TabIndex = 11;
            label8.Text = "Период теста канала";
            // 
            // txtNumberSIM2
            // 
            txtNumberSIM2.Location = new Point(143, 22);
            txtNumberSIM2.MaxLength = 10;
            txtNumberSIM2.Name = "txtNumberSIM2";
            txtNumberSIM2.Size = new Size(100, 20);
            txtNumberSIM2.TabIndex = 9;
            txtNumberSIM2.TextChanged += txtField_TextChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(15, 25);
            label9.Name = "label9";
            label9.Size = new Size(93, 13);
            label9.TabIndex = 9;
            label9.Text = "Номер телефона";
            // 
            // groupGPRSSIM2
            // 
            groupGPRSSIM2.Controls.Add(txtPasswordSIM2);
            groupGPRSSIM2.Controls.Add(label12);
            groupGPRSSIM2.Controls.Add(txtUserSIM2);
            groupGPRSSIM2.Controls.Add(label10);
            groupGPRSSIM2.Controls.Add(txtAPNSIM2);
            groupGPRSSIM2.Controls.Add(label11);
            groupGPRSSIM2.Enabled = false;
            groupGPRSSIM2.Location = new Point(14, 105);
            groupGPRSSIM2.Name = "groupGPRSSIM2";
            groupGPRSSIM2.Size = new Size(287, 113);
            groupGPRSSIM2.TabIndex = 15;
            groupGPRSSIM2.TabStop = false;
            // 
            // txtPasswordSIM2
            // 
            txtPasswordSIM2.Location = new Point(128, 81);
            txtPasswordSIM2.MaxLength = 255;
            txtPasswordSIM2.Name = "txtPasswordSIM2";
            txtPasswordSIM2.Size = new Size(100, 20);
            txtPasswordSIM2.TabIndex = 15;
            txtPasswordSIM2.TextChanged += txtField_TextChanged;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(15, 84);
            label12.Name = "label12";
            label12.Size = new Size(45, 13);
            label12.TabIndex = 13;
            label12.Text = "Пароль";
            // 
            // txtUserSIM2
            // 
            txtUserSIM2.Location = new Point(128, 56);
            txtUserSIM2.MaxLength = 255;
            txtUserSIM2.Name = "txtUserSIM2";
            txtUserSIM2.Size = new Size(100, 20);
            txtUserSIM2.TabIndex = 14;
            txtUserSIM2.TextChanged += txtField_TextChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(15, 59);
            label10.Name = "label10";
            label10.Size = new Size(103, 13);
            label10.TabIndex = 11;
            label10.Text = "Имя пользователя";
            // 
            // txtAPNSIM2
            // 
            txtAPNSIM2.Location = new Point(129, 31);
            txtAPNSIM2.MaxLength = 255;
            txtAPNSIM2.Name = "txtAPNSIM2";
            txtAPNSIM2.Size = new Size(100, 20);
            txtAPNSIM2.TabIndex = 13;
            txtAPNSIM2.TextChanged += txtField_TextChanged;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(15, 34);
            label11.Name = "label11";
            label11.Size = new Size(111, 13);
            label11.TabIndex = 9;
            label11.Text = "Точка доступа (APN)";
            // 
            // chbSim2
            // 
            chbSim2.AutoSize = true;
            chbSim2.Location = new Point(360, 12);
            chbSim2.Name = "chbSim2";
            chbSim2.Size = new Size(49, 17);
            chbSim2.TabIndex = 8;
            chbSim2.Text = "Sim2";
            chbSim2.UseVisualStyleBackColor = true;
            chbSim2.CheckedChanged += chbSim2_CheckedChanged;
            // 
            // gbEthernet
            // 
            gbEthernet.Controls.Add(label19);
            gbEthernet.Controls.Add(txtTestIntervalEthernet);
            gbEthernet.Controls.Add(label20);
            gbEthernet.Controls.Add(txtPortEthernet);
            gbEthernet.Controls.Add(label18);
            gbEthernet.Controls.Add(optIPManual);
            gbEthernet.Controls.Add(groupIPEthernet);
            gbEthernet.Controls.Add(optIPDHCP);
            gbEthernet.Enabled = false;
            gbEthernet.Location = new Point(12, 245);
            gbEthernet.Name = "gbEthernet";
            gbEthernet.Size = new Size(653, 166);
            gbEthernet.TabIndex = 2;
            gbEthernet.TabStop = false;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(584, 59);
            label19.Name = "label19";
            label19.Size = new Size(37, 13);
            label19.TabIndex = 17;
            label19.Text = "минут";
            // 
            // txtTestIntervalEthernet
            // 
            txtTestIntervalEthernet.Location = new Point(474, 55);
            txtTestIntervalEthernet.MaxLength = 3;
            txtTestIntervalEthernet.Name = "txtTestIntervalEthernet";
            txtTestIntervalEthernet.Size = new Size(100, 20);
            txtTestIntervalEthernet.TabIndex = 23;
            txtTestIntervalEthernet.TextChanged += txtField_TextChanged;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(347, 58);
            label20.Name = "label20";
            label20.Size = new Size(115, 13);
            label20.TabIndex = 15;
            label20.Text = "Период теста канала";
            // 
            // txtPortEthernet
            // 
            txtPortEthernet.Location = new Point(475, 23);
            txtPortEthernet.MaxLength = 5;
            txtPortEthernet.Name = "txtPortEthernet";
            txtPortEthernet.Size = new Size(100, 20);
            txtPortEthernet.TabIndex = 22;
            txtPortEthernet.TextChanged += txtField_TextChanged;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(347, 26);
            label18.Name = "label18";
            label18.Size = new Size(91, 13);
            label18.TabIndex = 13;
            label18.Text = "Локальный порт";
            // 
            // optIPManual
            // 
            optIPManual.AutoSize = true;
            optIPManual.Location = new Point(27, 43);
            optIPManual.Name = "optIPManual";
            optIPManual.Size = new Size(205, 17);
            optIPManual.TabIndex = 18;
            optIPManual.TabStop = true;
            optIPManual.Text = "Использовать следующий IP-адрес";
            optIPManual.UseVisualStyleBackColor = true;
            optIPManual.CheckedChanged += optIPManual_CheckedChanged;
            // 
            // groupIPEthernet
            // 
            groupIPEthernet.Controls.Add(txtGWEthernet);
            groupIPEthernet.Controls.Add(txtMaskEthernet);
            groupIPEthernet.Controls.Add(label15);
            groupIPEthernet.Controls.Add(label16);
            groupIPEthernet.Controls.Add(label17);
            groupIPEthernet.Controls.Add(txtIPEthernet);
            groupIPEthernet.Enabled = false;
            groupIPEthernet.Location = new Point(13, 45);
            groupIPEthernet.Name = "groupIPEthernet";
            groupIPEthernet.Size = new Size(289, 111);
            groupIPEthernet.TabIndex = 6;
            groupIPEthernet.TabStop = false;
            // 
            // txtGWEthernet
            // 
            txtGWEthernet.AllowInternalTab = false;
            txtGWEthernet.AutoHeight = true;
            txtGWEthernet.BackColor = SystemColors.Window;
            txtGWEthernet.BorderStyle = BorderStyle.Fixed3D;
            txtGWEthernet.Cursor = Cursors.IBeam;
            txtGWEthernet.Location = new Point(120, 83);
            txtGWEthernet.MinimumSize = new Size(87, 20);
            txtGWEthernet.Name = "txtGWEthernet";
            txtGWEthernet.ReadOnly = false;
            txtGWEthernet.Size = new Size(137, 20);
            txtGWEthernet.TabIndex = 21;
            txtGWEthernet.Text = "...";
            txtGWEthernet.TextChanged += txtField_TextChanged;
            // 
            // txtMaskEthernet
            // 
            txtMaskEthernet.AllowInternalTab = false;
            txtMaskEthernet.AutoHeight = true;
            txtMaskEthernet.BackColor = SystemColors.Window;
            txtMaskEthernet.BorderStyle = BorderStyle.Fixed3D;
            txtMaskEthernet.Cursor = Cursors.IBeam;
            txtMaskEthernet.Location = new Point(120, 53);
            txtMaskEthernet.MinimumSize = new Size(87, 20);
            txtMaskEthernet.Name = "txtMaskEthernet";
            txtMaskEthernet.ReadOnly = false;
            txtMaskEthernet.Size = new Size(137, 20);
            txtMaskEthernet.TabIndex = 20;
            txtMaskEthernet.Text = "...";
            txtMaskEthernet.TextChanged += txtField_TextChanged;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(12, 86);
            label15.Name = "label15";
            label15.Size = new Size(88, 13);
            label15.TabIndex = 19;
            label15.Text = "Основной шлюз";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(12, 56);
            label16.Name = "label16";
            label16.Size = new Size(84, 13);
            label16.TabIndex = 18;
            label16.Text = "Маска подсети";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(12, 26);
            label17.Name = "label17";
            label17.Size = new Size(50, 13);
            label17.TabIndex = 17;
            label17.Text = "IP-адрес";
            // 
            // txtIPEthernet
            // 
            txtIPEthernet.AllowInternalTab = false;
            txtIPEthernet.AutoHeight = true;
            txtIPEthernet.BackColor = SystemColors.Window;
            txtIPEthernet.BorderStyle = BorderStyle.Fixed3D;
            txtIPEthernet.Cursor = Cursors.IBeam;
            txtIPEthernet.Location = new Point(120, 23);
            txtIPEthernet.MinimumSize = new Size(87, 20);
            txtIPEthernet.Name = "txtIPEthernet";
            txtIPEthernet.ReadOnly = false;
            txtIPEthernet.Size = new Size(137, 20);
            txtIPEthernet.TabIndex = 19;
            txtIPEthernet.Text = "...";
            txtIPEthernet.TextChanged += txtField_TextChanged;
            // 
            // optIPDHCP
            // 
            optIPDHCP.AutoSize = true;
            optIPDHCP.Location = new Point(27, 22);
            optIPDHCP.Name = "optIPDHCP";
            optIPDHCP.Size = new Size(198, 17);
            optIPDHCP.TabIndex = 17;
            optIPDHCP.TabStop = true;
            optIPDHCP.Text = "Получить IP-адрес автоматически";
            optIPDHCP.UseVisualStyleBackColor = true;
            optIPDHCP.CheckedChanged += optIPDHCP_CheckedChanged;
            // 
            // chbEthernet
            // 
            chbEthernet.AutoSize = true;
            chbEthernet.Location = new Point(25, 244);
            chbEthernet.Name = "chbEthernet";
            chbEthernet.Size = new Size(66, 17);
            chbEthernet.TabIndex = 16;
            chbEthernet.Text = "Ethernet";
            chbEthernet.UseVisualStyleBackColor = true;
            chbEthernet.CheckedChanged += chbEthernet_CheckedChanged;
            // 
            // gbWiFi
            // 
            gbWiFi.Controls.Add(txtWIFIPassword);
            gbWiFi.Controls.Add(label27);
            gbWiFi.Controls.Add(txtSSID);
            gbWiFi.Controls.Add(label28);
            gbWiFi.Controls.Add(label21);
            gbWiFi.Controls.Add(txtTestIntervalWiFi);
            gbWiFi.Controls.Add(label22);
            gbWiFi.Controls.Add(txtPortWiFi);
            gbWiFi.Controls.Add(label23);
            gbWiFi.Controls.Add(optWiFiManual);
            gbWiFi.Controls.Add(groupIPWiFi);
            gbWiFi.Controls.Add(optWiFiDHCP);
            gbWiFi.Enabled = false;
            gbWiFi.Location = new Point(12, 420);
            gbWiFi.Name = "gbWiFi";
            gbWiFi.Size = new Size(653, 167);
            gbWiFi.TabIndex = 3;
            gbWiFi.TabStop = false;
            // 
            // txtWIFIPassword
            // 
            txtWIFIPassword.Location = new Point(487, 134);
            txtWIFIPassword.MaxLength = 255;
            txtWIFIPassword.Name = "txtWIFIPassword";
            txtWIFIPassword.Size = new Size(100, 20);
            txtWIFIPassword.TabIndex = 33;
            txtWIFIPassword.TextChanged += txtField_TextChanged;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(347, 135);
            label27.Name = "label27";
            label27.Size = new Size(45, 13);
            label27.TabIndex = 28;
            label27.Text = "Пароль";
            // 
            // txtSSID
            // 
            txtSSID.Location = new Point(487, 97);
            txtSSID.MaxLength = 255;
            txtSSID.Name = "txtSSID";
            txtSSID.Size = new Size(100, 20);
            txtSSID.TabIndex = 32;
            txtSSID.TextChanged += txtField_TextChanged;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new Point(346, 98);
            label28.Name = "label28";
            label28.Size = new Size(89, 13);
            label28.TabIndex = 26;
            label28.Text = "Имя сети (SSID)";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(597, 63);
            label21.Name = "label21";
            label21.Size = new Size(37, 13);
            label21.TabIndex = 25;
            label21.Text = "минут";
            // 
            // txtTestIntervalWiFi
            // 
            txtTestIntervalWiFi.Location = new Point(487, 60);
            txtTestIntervalWiFi.MaxLength = 3;
            txtTestIntervalWiFi.Name = "txtTestIntervalWiFi";
            txtTestIntervalWiFi.Size = new Size(100, 20);
            txtTestIntervalWiFi.TabIndex = 31;
            txtTestIntervalWiFi.TextChanged += txtField_TextChanged;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(346, 61);
            label22.Name = "label22";
            label22.Size = new Size(115, 13);
            label22.TabIndex = 23;
            label22.Text = "Период теста канала";
            // 
            // txtPortWiFi
            // 
            txtPortWiFi.Location = new Point(488, 23);
            txtPortWiFi.MaxLength = 5;
            txtPortWiFi.Name = "txtPortWiFi";
            txtPortWiFi.Size = new Size(100, 20);
            txtPortWiFi.TabIndex = 30;
            txtPortWiFi.TextChanged += txtField_TextChanged;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(346, 24);
            label23.Name = "label23";
            label23.Size = new Size(91, 13);
            label23.TabIndex = 21;
            label23.Text = "Локальный порт";
            // 
            // optWiFiManual
            // 
            optWiFiManual.AutoSize = true;
            optWiFiManual.Location = new Point(25, 43);
            optWiFiManual.Name = "optWiFiManual";
            optWiFiManual.Size = new Size(205, 17);
            optWiFiManual.TabIndex = 26;
            optWiFiManual.TabStop = true;
            optWiFiManual.Text = "Использовать следующий IP-адрес";
            optWiFiManual.UseVisualStyleBackColor = true;
            optWiFiManual.CheckedChanged += optWiFiManual_CheckedChanged;
            // 
            // groupIPWiFi
            // 
            groupIPWiFi.Controls.Add(txtGWWiFi);
            groupIPWiFi.Controls.Add(txtMaskWiFi);
            groupIPWiFi.Controls.Add(label24);
            groupIPWiFi.Controls.Add(label25);
            groupIPWiFi.Controls.Add(label26);
            groupIPWiFi.Controls.Add(txtIPWiFi);
            groupIPWiFi.Enabled = false;
            groupIPWiFi.Location = new Point(11, 45);
            groupIPWiFi.Name = "groupIPWiFi";
            groupIPWiFi.Size = new Size(291, 111);
            groupIPWiFi.TabIndex = 20;
            groupIPWiFi.TabStop = false;
            // 
            // txtGWWiFi
            // 
            txtGWWiFi.AllowInternalTab = false;
            txtGWWiFi.AutoHeight = true;
            txtGWWiFi.BackColor = SystemColors.Window;
            txtGWWiFi.BorderStyle = BorderStyle.Fixed3D;
            txtGWWiFi.Cursor = Cursors.IBeam;
            txtGWWiFi.Location = new Point(120, 83);
            txtGWWiFi.MinimumSize = new Size(87, 20);
            txtGWWiFi.Name = "txtGWWiFi";
            txtGWWiFi.ReadOnly = false;
            txtGWWiFi.Size = new Size(137, 20);
            txtGWWiFi.TabIndex = 29;
            txtGWWiFi.Text = "...";
            txtGWWiFi.TextChanged += txtField_TextChanged;
            // 
            // txtMaskWiFi
            // 
            txtMaskWiFi.AllowInternalTab = false;
            txtMaskWiFi.AutoHeight = true;
            txtMaskWiFi.BackColor = SystemColors.Window;
            txtMaskWiFi.BorderStyle = BorderStyle.Fixed3D;
            txtMaskWiFi.Cursor = Cursors.IBeam;
            txtMaskWiFi.Location = new Point(120, 53);
            txtMaskWiFi.MinimumSize = new Size(87, 20);
            txtMaskWiFi.Name = "txtMaskWiFi";
            txtMaskWiFi.ReadOnly = false;
            txtMaskWiFi.Size = new Size(137, 20);
            txtMaskWiFi.TabIndex = 28;
            txtMaskWiFi.Text = "...";
            txtMaskWiFi.TextChanged += txtField_TextChanged;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(12, 86);
            label24.Name = "label24";
            label24.Size = new Size(88, 13);
            label24.TabIndex = 19;
            label24.Text = "Основной шлюз";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(12, 56);
            label25.Name = "label25";
            label25.Size = new Size(84, 13);
            label25.TabIndex = 18;
            label25.Text = "Маска подсети";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(12, 26);
            label26.Name = "label26";
            label26.Size = new Size(50, 13);
            label26.TabIndex = 17;
            label26.Text = "IP-адрес";
            // 
            // txtIPWiFi
            // 
            txtIPWiFi.AllowInternalTab = false;
            txtIPWiFi.AutoHeight = true;
            txtIPWiFi.BackColor = SystemColors.Window;
            txtIPWiFi.BorderStyle = BorderStyle.Fixed3D;
            txtIPWiFi.Cursor = Cursors.IBeam;
            txtIPWiFi.Location = new Point(120, 23);
            txtIPWiFi.MinimumSize = new Size(87, 20);
            txtIPWiFi.Name = "txtIPWiFi";
            txtIPWiFi.ReadOnly = false;
            txtIPWiFi.Size = new Size(137, 20);
            txtIPWiFi.TabIndex = 27;
            txtIPWiFi.Text = "...";
            txtIPWiFi.TextChanged += txtField_TextChanged;
            // 
            // optWiFiDHCP
            // 
            optWiFiDHCP.AutoSize = true;
            optWiFiDHCP.Location = new Point(25, 22);
            optWiFiDHCP.Name = "optWiFiDHCP";
            optWiFiDHCP.Size = new Size(198, 17);
            optWiFiDHCP.TabIndex = 25;
            optWiFiDHCP.TabStop = true;
            optWiFiDHCP.Text = "Получить IP-адрес автоматически";
            optWiFiDHCP.UseVisualStyleBackColor = true;
            optWiFiDHCP.CheckedChanged += optWiFiDHCP_CheckedChanged;
            // 
            // chbWiFi
            // 
            chbWiFi.AutoSize = true;
            chbWiFi.Location = new Point(25, 420);
            chbWiFi.Name = "chbWiFi";
            chbWiFi.Size = new Size(50, 17);
            chbWiFi.TabIndex = 24;
            chbWiFi.Text = "Wi-Fi";
            chbWiFi.UseVisualStyleBackColor = true;
            chbWiFi.CheckedChanged += chbWiFi_CheckedChanged;
            // 
            // btClose
            // 
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.Location = new Point(556, 761);
            btClose.MinimumSize = new Size(0, 21);
            btClose.Name = "btClose";
            btClose.Size = new Size(109, 23);
            btClose.TabIndex = 35;
            btClose.Text = "Отмена";
            btClose.UseVisualStyleBackColor = true;
            btClose.Click += bClose_Click;
            // 
            // btApply
            // 
            btApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btApply.Location = new Point(441, 761);
            btApply.MinimumSize = new Size(0, 21);
            btApply.Name = "btApply";
            btApply.Size = new Size(109, 23);
            btApply.TabIndex = 34;
            btApply.Text = "Сохранить";
            btApply.UseVisualStyleBackColor = true;
            btApply.Click += btApply_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cmbParam);
            groupBox1.Controls.Add(btAddLink);
            groupBox1.Controls.Add(btDelLink);
            groupBox1.Controls.Add(lvRules);
            groupBox1.Location = new Point(12, 603);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(651, 152);
            groupBox1.TabIndex = 36;
            groupBox1.TabStop = false;
            groupBox1.Text = "Таблица дозвона";
            // 
            // btAddLink
            // 
            btAddLink.BackgroundImage = Resources.Add;
            btAddLink.BackgroundImageLayout = ImageLayout.Zoom;
            btAddLink.Location = new Point(11, 23);
            btAddLink.Name = "btAddLink";
            btAddLink.Size = new Size(25, 25);
            btAddLink.TabIndex = 62;
            btAddLink.UseVisualStyleBackColor = true;
            btAddLink.Click += btAddLink_Click;
            // 
            // btDelLink
            // 
            btDelLink.BackgroundImage = Resources.del;
            btDelLink.BackgroundImageLayout = ImageLayout.Zoom;
            btDelLink.Location = new Point(42, 23);
            btDelLink.Name = "btDelLink";
            btDelLink.Size = new Size(25, 25);
            btDelLink.TabIndex = 63;
            btDelLink.UseVisualStyleBackColor = true;
            btDelLink.Click += btDelLink_Click;
            // 
            // lvRules
            // 
            lvRules.Columns.AddRange(new ColumnHeader[] { columnHeader2, columnHeader4, columnHeader1, columnHeader5, columnHeader3 });
            lvRules.FullRowSelect = true;
            lvRules.Location = new Point(11, 54);
            lvRules.MultiSelect = false;
            lvRules.Name = "lvRules";
            lvRules.ShowGroups = false;
            lvRules.Size = new Size(624, 89);
            lvRules.TabIndex = 0;
            lvRules.UseCompatibleStateImageBehavior = false;
            lvRules.View = System.Windows.Forms.View.Details;
            lvRules.SelectedIndexChanged += lvRules_SelectedIndexChanged;
            lvRules.MouseClick += lvRules_MouseClick;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Номер";
            columnHeader2.Width = 50;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Канал пульта";
            columnHeader1.Width = 250;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Порт";
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Тип канала";
            columnHeader4.Width = 155;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Время дозвона, сек";
            columnHeader3.Width = 135;
            // 
            // cmbParam
            // 
            cmbParam.FormattingEnabled = true;
            cmbParam.Location = new Point(265, 66);
            cmbParam.Name = "cmbParam";
            cmbParam.Size = new Size(121, 21);
            cmbParam.TabIndex = 67;
            cmbParam.Visible = false;
            cmbParam.SelectedIndexChanged += cmbParam_SelectedIndexChanged;
            // 
            // FModemGE
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(675, 796);
            Controls.Add(groupBox1);
            Controls.Add(chbWiFi);
            Controls.Add(chbEthernet);
            Controls.Add(chbSim2);
            Controls.Add(chbSim1);
            Controls.Add(btClose);
            Controls.Add(btApply);
            Controls.Add(gbWiFi);
            Controls.Add(gbEthernet);
            Controls.Add(gbSim2);
            Controls.Add(gbSim1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FModemGE";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Настройки коммуникаторов";
            gbSim1.ResumeLayout(false);
            gbSim1.PerformLayout();
            groupGPRSSIM1.ResumeLayout(false);
            groupGPRSSIM1.PerformLayout();
            gbSim2.ResumeLayout(false);
            gbSim2.PerformLayout();
            groupGPRSSIM2.ResumeLayout(false);
            groupGPRSSIM2.PerformLayout();
            gbEthernet.ResumeLayout(false);
            gbEthernet.PerformLayout();
            groupIPEthernet.ResumeLayout(false);
            groupIPEthernet.PerformLayout();
            gbWiFi.ResumeLayout(false);
            gbWiFi.PerformLayout();
            groupIPWiFi.ResumeLayout(false);
            groupIPWiFi.PerformLayout();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private IContainer components;
        private GroupBox gbSim1;
        private CheckBox chbSim1;
        private GroupBox gbSim2;
        private CheckBox chbSim2;
        private GroupBox gbEthernet;
        private CheckBox chbEthernet;
        private GroupBox gbWiFi;
        private CheckBox chbWiFi;
        private Button btClose;
        private TextBox txtNumberSIM1;
        private Label label1;
        private TextBox txtUSSDBalanceSIM1;
        private Label label3;
        private TextBox txtTestSIM1;
        private Label label2;
        private GroupBox groupGPRSSIM1;
        private CheckBox chkGPRSSIM1;
        private TextBox txtPasswordSIM1;
        private Label label4;
        private TextBox txtUserSIM1;
        private Label label5;
        private TextBox txtAPNSIM1;
        private Label label6;
        private CheckBox chkGPRSSIM2;
        private TextBox txtUSSDBalanceSIM2;
        private Label label7;
        private TextBox txtTestSIM2;
        private Label label8;
        private TextBox txtNumberSIM2;
        private Label label9;
        private GroupBox groupGPRSSIM2;
        private TextBox txtPasswordSIM2;
        private Label label12;
        private TextBox txtUserSIM2;
        private Label label10;
        private TextBox txtAPNSIM2;
        private Label label11;
        private Label label13;
        private Label label14;
        private RadioButton optIPManual;
        private RadioButton optIPDHCP;
        private GroupBox groupIPEthernet;
        /// <summary>
        /// Address controls from IPAddressControlLib; CheckCompletion reads their IPAddress, and
        /// the save path parses their Text.
        /// </summary>
        private IPAddressControlLib.IPAddressControl txtIPEthernet;
        private Label label15;
        private Label label16;
        private Label label17;
        private IPAddressControlLib.IPAddressControl txtGWEthernet;
        private IPAddressControlLib.IPAddressControl txtMaskEthernet;
        private TextBox txtPortEthernet;
        private Label label18;
        private Label label19;
        private TextBox txtTestIntervalEthernet;
        private Label label20;
        private Label label21;
        private TextBox txtTestIntervalWiFi;
        private Label label22;
        private TextBox txtPortWiFi;
        private Label label23;
        private RadioButton optWiFiManual;
        private GroupBox groupIPWiFi;
        private IPAddressControlLib.IPAddressControl txtGWWiFi;
        private IPAddressControlLib.IPAddressControl txtMaskWiFi;
        private Label label24;
        private Label label25;
        private Label label26;
        private IPAddressControlLib.IPAddressControl txtIPWiFi;
        private RadioButton optWiFiDHCP;
        private TextBox txtWIFIPassword;
        private Label label27;
        private TextBox txtSSID;
        private Label label28;
        private Button btApply;
        private GroupBox groupBox1;
        /// <summary>
        /// Five columns in the order number, channel type, address, port, call time; single
        /// selection with full-row select, so SelectedItems[0] is the only selected row.
        /// </summary>
        private System.Windows.Forms.ListView lvRules;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button btAddLink;
        private Button btDelLink;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader5;
        /// <summary>
        /// Hidden designer combo; cell editing uses the cbRule created in code.
        /// </summary>
        private ComboBox cmbParam;
    }
}
