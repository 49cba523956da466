/*
 * Loads the communicator settings of the first modem in StaticData.Pribor.Modems into a dialog
 * with four sections (SIM1, SIM2, Ethernet, Wi-Fi), lets the user edit them, and writes them back
 * on save. DrawTable must be called after construction to fill the controls and the dial-rule
 * container. Its checkbox and radio assignments fire the same CheckedChanged handlers a user click
 * does, and those handlers enable or disable the matching group boxes. On Apply, CheckCompletion
 * validates every ticked section. ApplyCommunicationSettings then asks the HasChanges methods
 * whether each ticked section differs from the modem, and copies values only if it does. Edit
 * handlers call SetButtons(false), which switches the close button caption to "Отменить".
 */
using System;
using System.Net;
using System.Windows.Forms;
using libObjects;
using PelreNor.UserControls;
using PelreNor.UserControls.TableRulesModem;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// Форма настроек коммуникатора устройств на Vector-S
    /// </summary>
    public partial class FModemGE_US: Form
    {
        /// <summary>
        /// Если это настройка связи через МТМ, то именно устройства нужно идентифицировать
        /// </summary>
        int IDCommunicator;

        /// <summary>
        /// The constructor replaces this with the first entry of StaticData.Pribor.Modems, so this
        /// new instance only exists until the constructor body runs. DrawTable reads from the
        /// replacing object and ApplyCommunicationSettings writes to it.
        /// </summary>
        ModemV6Lav modem = new ModemV6Lav(0);
        bool needprogramming = false;
        /// <summary>
        /// Set to true for the whole of DrawTable while the controls are filled from the modem, and
        /// back to false just before SetButtons(true).
        /// </summary>
        bool IsLoading;
        int Index;
        /// <summary>
        /// Конструктор
        /// </summary>
        public FModemGE_US()
        {
            // InitializeComponent has to run first so the controls exist. StaticData.Pribor must
            // already be set because it is dereferenced here. The explicit cast throws
            // InvalidCastException if the first modem is not a ModemV6Lav.
            InitializeComponent();
            modem = (ModemV6Lav)StaticData.Pribor.Modems[0];
        }

        /// <summary>
        /// Инициализация формы значениями
        /// </summary>
        public void DrawTable()
        {
            // Marks the start of loading; every assignment below fires the controls' change
            // handlers just as user input would.
            IsLoading = true;
            // If the value changes, assigning Checked fires chbSim1_CheckedChanged, which enables
            // gbSim1. The SIM1 fields are loaded only when the SIM is enabled, so a disabled SIM
            // leaves its text boxes empty on a freshly built form.
            chbSim1.Checked = Convert.ToBoolean(this.modem.Sim1.Enabled);
            if (chbSim1.Checked)
            {
                this.txtNumberSIM1.Text = this.modem.Sim1.NumberPhone;
                this.txtTestSIM1.Text = this.modem.Sim1.IntervalTest.ToString();
                this.txtUSSDBalanceSIM1.Text = this.modem.Sim1.USSDQueryBalansSim;
                // This assignment enables groupGPRSSIM1 through chkGPRSSIM1_CheckedChanged. The
                // APN, user name and password are loaded only when GPRS is on.
                this.chkGPRSSIM1.Checked = Convert.ToBoolean(this.modem.Sim1.GPRSEnabled);
                if (this.modem.Sim1.GPRSEnabled)
                {
                    this.txtAPNSIM1.Text = this.modem.Sim1.AccessPointName;
                    this.txtUserSIM1.Text = this.modem.Sim1.UserNameSIM;
                    this.txtPasswordSIM1.Text = this.modem.Sim1.PasswordSIM;
                }
            }

            // Same loading pattern as SIM1, with SIM2's own controls and groups.
            chbSim2.Checked = Convert.ToBoolean(this.modem.Sim2.Enabled);
            if (chbSim2.Checked)
            {
                this.txtNumberSIM2.Text = this.modem.Sim2.NumberPhone;
                this.txtTestSIM2.Text = this.modem.Sim2.IntervalTest.ToString();
                this.txtUSSDBalanceSIM2.Text = this.modem.Sim2.USSDQueryBalansSim;
                this.chkGPRSSIM2.Checked = Convert.ToBoolean(this.modem.Sim2.GPRSEnabled);
                if (this.modem.Sim2.GPRSEnabled)
                {
                    this.txtAPNSIM2.Text = this.modem.Sim2.AccessPointName;
                    this.txtUserSIM2.Text = this.modem.Sim2.UserNameSIM;
                    this.txtPasswordSIM2.Text = this.modem.Sim2.PasswordSIM;
                }
            }

            chbEthernet.Checked = Convert.ToBoolean(this.modem.Ethernet.Enabled);
            if (chbEthernet.Checked)
            {
                if ((modem.Ethernet.IPAddressLAN != null) && (!Func.comparArr(modem.Ethernet.IPAddressLAN, new byte[4])))
                {
                    optIPManual.Checked = true;
                }
                else
                {
                    optIPDHCP.Checked = true;
                }
                // Both radio buttons sit in gbEthernet, so checking one unchecks the other and
                // this test follows the branch just taken. The address, mask and gateway are
                // copied into the controls only for a manual address.
                if (optIPManual.Checked)
                {
                    txtIPEthernet.Text = Func.convertIPArrByteToStrint(modem.Ethernet.IPAddressLAN);
                    txtMaskEthernet.Text = Func.convertIPArrByteToStrint(modem.Ethernet.MaskNet);
                    txtGWEthernet.Text = Func.convertIPArrByteToStrint(modem.Ethernet.Gateway);
                }
                // The port and test interval are loaded whatever the IP mode is.
                txtPortEthernet.Text = modem.Ethernet._UDPPort.ToString();
                txtTestIntervalEthernet.Text = modem.Ethernet.IntervalTest.ToString();
            }
            else
                this.optIPDHCP.Checked = true;


            // Same DHCP or manual detection as Ethernet, here using modem.WiFi's address.
            chbWiFi.Checked = Convert.ToBoolean(this.modem.WiFi.Enabled);
            if (chbWiFi.Checked)
            {
                if ((modem.WiFi.IPAddressLAN != null) && (!Func.comparArr(modem.WiFi.IPAddressLAN, new byte[4])))
                {
                    optWiFiManual.Checked = true;
                }
                else
                {
                    optWiFiDHCP.Checked = true;
                }
                if (optWiFiManual.Checked)
                {
                    txtIPWiFi.Text = Func.convertIPArrByteToStrint(modem.WiFi.IPAddressLAN);
                    txtMaskWiFi.Text = Func.convertIPArrByteToStrint(modem.WiFi.MaskNet);
                    txtGWWiFi.Text = Func.convertIPArrByteToStrint(modem.WiFi.Gateway);
                }
                txtPortWiFi.Text = modem.WiFi._UDPPort.ToString();
                txtTestIntervalWiFi.Text = modem.WiFi.IntervalTest.ToString();
                // The SSID and Wi-Fi password are stored on the modem object itself, not on
                // modem.WiFi. They are loaded only when Wi-Fi is enabled.
                txtWIFIPassword.Text = modem.PassOwnPointNameWiFi;
                txtSSID.Text = modem.AccessPointNameWiFi;
            }
            // The dial table receives the device links together with an interface mask taken from
            // the four checkboxes as they stand after the loading above.
            containerItems.DrawForm(StaticData.Pribor.Links, this.GetMaskInterfice());
            IsLoading = false;
            // The loading above fired handlers that called SetButtons(false). This call puts the
            // close caption back to "Закрыть", so an untouched form offers to close rather than to
            // cancel.
            SetButtons(true);
        }

        /// <summary>
        /// Определение маски доступных интерфейсов для возможности создания правил дозвона
        /// </summary>
        /// <returns></returns>
        bool[] GetMaskInterfice()
        {
            // The order is fixed: index 0 is SIM1, 1 is SIM2, 2 is Ethernet and 3 is Wi-Fi. For
            // example, with only SIM2 and Wi-Fi ticked the mask is {false, true, false, true}.
            return new bool[] { chbSim1.Checked, chbSim2.Checked, chbEthernet.Checked, chbWiFi.Checked };
        }

        /// <summary>
        /// Обработка кнопки "Принять"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btApply_Click(object sender, EventArgs e)
        {
            // Validation runs with messages on and stops at the first problem. The form closes
            // only when validation and Save both succeed, so on failure the user's edits stay on
            // screen.
            if (CheckCompletion(true))
            {
                if (Save())
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Обработка кнопки "Закрыть"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bClose_Click(object sender, EventArgs e)
        {
            // Closes without saving. The modem is written only in ApplyCommunicationSettings, so
            // whatever is in the controls is discarded.
            Close();
        }
        /// <summary>
        /// Установка состояния кнопок в зависимости от обновленного состояния
        /// </summary>
        /// <param name="reset"></param> если True, то сброс в исходное состояние
        private void SetButtons(bool reset = false)
        {
            // With reset true, only the close caption changes and btApply is left as it is. With
            // reset false, the form is marked as edited: btApply is enabled and the close button
            // reads "Отменить".
            if (reset == true)
            {
                btClose.Text = "Закрыть";
            }
            else
            {
                btApply.Enabled = true;
                btClose.Text = "Отменить";
            }
        }

        /// <summary>
        /// Проверка на заполнение всех полей на форме
        /// </summary>
        /// <param name="finalchecking"></param>Вывод сообщения, если нужно
        /// <returns></returns>
        bool CheckCompletion(bool finalchecking = false)
        {
            // Sections are checked in the order SIM1, SIM2, Ethernet, Wi-Fi, and fields within
            // each section in screen order. The first empty or out-of-range field returns false,
            // with a message box only when finalchecking is true. Unticked sections are skipped
            // completely.
            if (chbSim1.Checked)
            {
                if (this.txtNumberSIM1.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Номер телефона' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.txtTestSIM1.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // This limit matches the byte that Convert.ToByte produces later in
                // ApplyCommunicationSettings. MaxLength 3 allows values up to 999, so "300" is
                // rejected here and "255" accepted. Convert.ToInt64 throws FormatException when
                // the trimmed text is not a number.
                if (Convert.ToInt64(this.txtTestSIM1.Text.Trim()) > 255)
                {
                    if (finalchecking)
                        MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.txtUSSDBalanceSIM1.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'USSD запрос баланса' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The APN, user name and password are required only when mobile internet is
                // ticked, and each must be non-blank after trimming.
                if (this.chkGPRSSIM1.Checked == true)
                {
                    if (this.txtAPNSIM1.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Точка доступа (APN)' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (this.txtUserSIM1.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Имя пользователя' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (this.txtPasswordSIM1.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Пароль' для SIM1!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // SIM2 gets the same checks and the same 255 bound as SIM1.
            if (chbSim2.Checked)
            {
                if (this.txtNumberSIM2.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Номер телефона' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.txtTestSIM2.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (Convert.ToInt64(this.txtTestSIM2.Text.Trim()) > 255)
                {
                    if (finalchecking)
                        MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.txtUSSDBalanceSIM2.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'USSD запрос баланса' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.chkGPRSSIM2.Checked == true)
                {
                    if (this.txtAPNSIM2.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Точка доступа (APN)' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (this.txtUserSIM2.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Имя пользователя' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (this.txtPasswordSIM2.Text.Trim().Length == 0)
                    {
                        if (finalchecking)
                            MessageBox.Show("Укажите параметр 'Пароль' для SIM2!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // Ethernet checks the interval first, then the port, then the addresses in manual mode
            // only.
            if (chbEthernet.Checked)
            {
                if (this.txtTestIntervalEthernet.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (Convert.ToInt64(this.txtTestIntervalEthernet.Text.Trim()) > 255)
                {
                    if (finalchecking)
                        MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtPortEthernet.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Локальный порт' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The port limit matches Convert.ToUInt16 in the save path. MaxLength 5 allows
                // 99999, so "70000" fails here while "65535" passes.
                if (Convert.ToInt64(this.txtPortEthernet.Text.Trim()) > 65535)
                {
                    if (finalchecking)
                        MessageBox.Show("Значение параметра 'Локальный порт' не должно быть больше 65535! Укажите корректное значение параметра 'Локальный порт' для Ethernet!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (optIPManual.Checked)
                {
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
            // Wi-Fi uses the same interval and port bounds as Ethernet.
            if (chbWiFi.Checked)
            {
                if (this.txtTestIntervalWiFi.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Период теста канала' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (Convert.ToInt64(this.txtTestIntervalWiFi.Text.Trim()) > 255)
                {
                    if (finalchecking)
                        MessageBox.Show("Значение параметра 'Период теста канала' не должно быть больше 255! Укажите корректное значение параметра 'Период теста канала' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtPortWiFi.Text.Trim().Length == 0)
                {
                    if (finalchecking)
                        MessageBox.Show("Укажите параметр 'Локальный порт' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (Convert.ToInt64(this.txtPortWiFi.Text.Trim()) > 65535)
                {
                    if (finalchecking)
                        MessageBox.Show("Значение параметра 'Локальный порт' не должно быть больше 65535! Укажите корректное значение параметра 'Локальный порт' для Wi-Fi!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The SSID and password are required whether the address is manual or DHCP.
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
            // Every ticked section passed. The result is also true when no interface is ticked at
            // all.
            return true;
        }

        /// <summary>
        /// Запись данных
        /// </summary>
        /// <returns></returns>
        bool Save()
        {
            // Returns false without writing anything when no device is loaded, which keeps
            // btApply_Click from closing the form.
            if (StaticData.Pribor == null) return false;
            ApplyCommunicationSettings();
            return true;
        }

        /// <summary>
        /// Сохранение параметров движения информации 
        /// </summary>
        void ApplyCommunicationSettings()
        {
            // Values are copied only for ticked sections where a difference is detected. Each
            // Enabled flag is written afterwards in every case.
            if (chbSim1.Checked)
            {
                // HasChangesSIM1 compares modem.Sim1.Enabled with the checkbox, and Enabled is
                // assigned only after this test. Ticking a previously disabled SIM therefore
                // always counts as a change, and its fields get copied.
                if (HasChangesSIM1())
                {
                    modem.Sim1.NumberPhone = txtNumberSIM1.Text.Trim();
                    // CheckCompletion has already capped the text at 255, so the byte conversion
                    // fits for non-negative input.
                    modem.Sim1.IntervalTest = Convert.ToByte(txtTestSIM1.Text.Trim());
                    modem.Sim1.USSDQueryBalansSim = this.txtUSSDBalanceSIM1.Text.Trim();
                    modem.Sim1.GPRSEnabled = this.chkGPRSSIM1.Checked;
                    // When GPRS is off, the stored APN, user name and password are kept as they
                    // were, not cleared.
                    if (modem.Sim1.GPRSEnabled)
                    {
                        modem.Sim1.AccessPointName = this.txtAPNSIM1.Text.Trim();
                        modem.Sim1.UserNameSIM = this.txtUserSIM1.Text.Trim();
                        modem.Sim1.PasswordSIM = this.txtPasswordSIM1.Text.Trim();
                    }
                }
            }
            else
            {
                // An unticked SIM loses its GPRS flag, but its number, interval and USSD request
                // stay in the modem.
                if (modem.Sim1.GPRSEnabled == true)
                    modem.Sim1.GPRSEnabled = false;
            }
            modem.Sim1.Enabled = chbSim1.Checked;

            // Same copy rules as SIM1, applied to Sim2.
            if (chbSim2.Checked)
            {
                if (HasChangesSIM2())
                {
                    modem.Sim2.NumberPhone = txtNumberSIM2.Text.Trim();
                    modem.Sim2.IntervalTest = Convert.ToByte(txtTestSIM2.Text.Trim());
                    modem.Sim2.USSDQueryBalansSim = this.txtUSSDBalanceSIM2.Text.Trim();
                    modem.Sim2.GPRSEnabled = this.chkGPRSSIM2.Checked;
                    if (modem.Sim2.GPRSEnabled)
                    {
                        modem.Sim2.AccessPointName = this.txtAPNSIM2.Text.Trim();
                        modem.Sim2.UserNameSIM = this.txtUserSIM2.Text.Trim();
                        modem.Sim2.PasswordSIM = this.txtPasswordSIM2.Text.Trim();
                    }
                }
            }
            else
            {
                if (modem.Sim2.GPRSEnabled == true)
                    modem.Sim2.GPRSEnabled = false;
            }
            modem.Sim2.Enabled = chbSim2.Checked;

            if (chbEthernet.Checked)
            {
                if (HasChangesEthernet())
                {
                    // Manual mode stores the three addresses parsed with '.' as the separator.
                    // DHCP mode stores new four-byte zero arrays, which DrawTable reads back as
                    // DHCP: save with DHCP, reopen the form, and optIPDHCP is selected again.
                    if (optIPManual.Checked)
                    {
                        modem.Ethernet.IPAddressLAN = Func.convertIPStrintToArrByte(txtIPEthernet.Text.Trim(), '.');
                        modem.Ethernet.Gateway = Func.convertIPStrintToArrByte(txtGWEthernet.Text.Trim(), '.');
                        modem.Ethernet.MaskNet = Func.convertIPStrintToArrByte(txtMaskEthernet.Text.Trim(), '.');
                    }
                    else
                    {
                        modem.Ethernet.IPAddressLAN = new byte[4];
                        modem.Ethernet.Gateway = new byte[4];
                        modem.Ethernet.MaskNet = new byte[4];
                    }
                    // The earlier range checks keep these conversions within UInt16 and byte for
                    // non-negative input.
                    modem.Ethernet._UDPPort = Convert.ToUInt16(txtPortEthernet.Text.Trim());
                    modem.Ethernet.IntervalTest = Convert.ToByte(this.txtTestIntervalEthernet.Text.Trim());
                }
            };
            // Written even when the section is unticked. Unlike the SIMs, no other Ethernet or
            // Wi-Fi field is touched in that case.
            modem.Ethernet.Enabled = chbEthernet.Checked;

            if (chbWiFi.Checked)
            {
                if (HasChangesWiFi())
                {
                    // Same address handling as Ethernet, applied to modem.WiFi.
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
                    modem.WiFi.IntervalTest = Convert.ToByte(this.txtTestIntervalWiFi.Text.Trim());

                    // The SSID and password are written only when HasChangesWiFi reports a
                    // difference, together with the other Wi-Fi values.
                    modem.AccessPointNameWiFi = txtSSID.Text.Trim();
                    modem.PassOwnPointNameWiFi = txtWIFIPassword.Text.Trim();
                }
            };
            modem.WiFi.Enabled = chbWiFi.Checked;
        }

        /// <summary>
        /// Проверка на изменения
        /// </summary>
        /// <returns></returns>
        bool HasChangesSIM1()
        {
            // Returns true at the first differing value: the enabled and GPRS flags, then the
            // trimmed texts and the parsed interval. The APN, user name and password are compared
            // even when GPRS is off. Convert.ToByte on the interval text relies on CheckCompletion
            // having passed first.
            return modem.Sim1.Enabled != chbSim1.Checked ||
                modem.Sim1.GPRSEnabled != chkGPRSSIM1.Checked ||
                modem.Sim1.NumberPhone != txtNumberSIM1.Text.Trim() ||
                modem.Sim1.IntervalTest != Convert.ToByte(txtTestSIM1.Text.Trim()) ||
                modem.Sim1.USSDQueryBalansSim != this.txtUSSDBalanceSIM1.Text.Trim() ||
                modem.Sim1.GPRSEnabled != this.chkGPRSSIM1.Checked ||
                modem.Sim1.AccessPointName != this.txtAPNSIM1.Text.Trim() ||
                modem.Sim1.UserNameSIM != this.txtUserSIM1.Text.Trim() ||
                modem.Sim1.PasswordSIM != this.txtPasswordSIM1.Text.Trim();
        }

        /// <summary>
        /// Проверка на изменения
        /// </summary>
        /// <returns></returns>
        bool HasChangesSIM2()
        {
            // Same comparison as HasChangesSIM1, for Sim2 and its controls.
            return modem.Sim2.Enabled != chbSim2.Checked ||
                modem.Sim2.GPRSEnabled != chkGPRSSIM2.Checked ||
                modem.Sim2.NumberPhone != txtNumberSIM2.Text.Trim() ||
                modem.Sim2.IntervalTest != Convert.ToByte(txtTestSIM2.Text.Trim()) ||
                modem.Sim2.USSDQueryBalansSim != this.txtUSSDBalanceSIM2.Text.Trim() ||
                modem.Sim2.GPRSEnabled != this.chkGPRSSIM2.Checked ||
                modem.Sim2.AccessPointName != this.txtAPNSIM2.Text.Trim() ||
                modem.Sim2.UserNameSIM != this.txtUserSIM2.Text.Trim() ||
                modem.Sim2.PasswordSIM != this.txtPasswordSIM2.Text.Trim();
        }

        /// <summary>
        /// Проверка на изменения
        /// </summary>
        /// <returns></returns>
        bool HasChangesEthernet()
        {
            return modem.Ethernet.Enabled != chbEthernet.Checked ||
                !Func.comparArr(modem.Ethernet.IPAddressLAN, Func.convertIPStrintToArrByte(txtIPEthernet.Text.Trim(),'.')) ||
                !Func.comparArr(modem.Ethernet.MaskNet, Func.convertIPStrintToArrByte(txtMaskEthernet.Text.Trim(),'.')) ||
                !Func.comparArr(modem.Ethernet.Gateway, Func.convertIPStrintToArrByte(txtGWEthernet.Text.Trim(),'.')) ||
                modem.Ethernet._UDPPort != Convert.ToUInt16(txtPortEthernet.Text.Trim()) ||
                modem.Ethernet.IntervalTest != Convert.ToByte(txtTestIntervalEthernet.Text.Trim());
        }

        /// <summary>
        /// Проверка на изменения
        /// </summary>
        /// <returns></returns>
        bool HasChangesWiFi()
        {
            // Same as the Ethernet check, plus the SSID and password stored on the modem itself.
            return modem.WiFi.Enabled != chbWiFi.Checked ||
                !Func.comparArr(modem.WiFi.IPAddressLAN, Func.convertIPStrintToArrByte(txtIPWiFi.Text.Trim(), '.')) ||
                !Func.comparArr(modem.WiFi.MaskNet, Func.convertIPStrintToArrByte(txtMaskWiFi.Text.Trim(), '.')) ||
                !Func.comparArr(modem.WiFi.Gateway, Func.convertIPStrintToArrByte(txtGWWiFi.Text.Trim(), '.')) ||
                modem.WiFi._UDPPort != Convert.ToUInt16(txtPortWiFi.Text.Trim()) ||
                modem.WiFi.IntervalTest != Convert.ToByte(txtTestIntervalWiFi.Text.Trim()) ||
                modem.AccessPointNameWiFi != txtSSID.Text.Trim() ||
                modem.PassOwnPointNameWiFi != txtWIFIPassword.Text.Trim();
        }

        /// <summary>
        /// Ticking the box enables the whole SIM1 section. Unticking only disables it and leaves
        /// its text in place. Either way the form is marked as edited.
        /// </summary>
        private void chbSim1_CheckedChanged(object sender, EventArgs e)
        {
            gbSim1.Enabled = chbSim1.Checked;
            SetButtons(false);
        }

        /// <summary>
        /// Enables or disables the APN, user and password group to follow the checkbox.
        /// </summary>
        private void chkGPRSSIM1_CheckedChanged(object sender, EventArgs e)
        {
            groupGPRSSIM1.Enabled = chkGPRSSIM1.Checked;
            SetButtons(false);
        }

        private void chbSim2_CheckedChanged(object sender, EventArgs e)
        {
            gbSim2.Enabled = chbSim2.Checked;
            SetButtons(false);
        }

        private void chkGPRSSIM2_CheckedChanged(object sender, EventArgs e)
        {
            groupGPRSSIM2.Enabled = chkGPRSSIM2.Checked;
            SetButtons(false);
        }

        private void chbEthernet_CheckedChanged(object sender, EventArgs e)
        {
            gbEthernet.Enabled = chbEthernet.Checked;
            SetButtons(false);
        }

        /// <summary>
        /// Runs both when this button is checked and when selecting optIPDHCP unchecks it. That is
        /// how the address group gets disabled on switching to DHCP.
        /// </summary>
        private void optIPManual_CheckedChanged(object sender, EventArgs e)
        {
            groupIPEthernet.Enabled = optIPManual.Checked;
            SetButtons(false);
        }

        private void chbWiFi_CheckedChanged(object sender, EventArgs e)
        {
            gbWiFi.Enabled = chbWiFi.Checked;
            SetButtons(false);
        }


        /// <summary>
        /// Shared TextChanged handler for every text and address field the designer wires to it.
        /// Any change, including those DrawTable makes, marks the form as edited.
        /// </summary>
        private void txtField_TextChanged(object sender, EventArgs e)
        {
            SetButtons(false);
        }

        private void optWiFiManual_CheckedChanged(object sender, EventArgs e)
        {
            groupIPWiFi.Enabled = optWiFiManual.Checked;
            SetButtons(false);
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

        /// <summary>
        /// Wi-Fi counterpart of optIPDHCP_CheckedChanged, feeding HasChangesWiFi the same zero
        /// addresses.
        /// </summary>
        private void optWiFiDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (optWiFiDHCP.Checked)
            {
                txtIPWiFi.Text = "0.0.0.0";
                txtGWWiFi.Text = "0.0.0.0";
                txtMaskWiFi.Text = "0.0.0.0";
            }
        }

        /// <summary>
        /// Marks the form as edited after a dial link is removed.
        /// </summary>
        private void btDelLink_Click(object sender, EventArgs e)
        {
            SetButtons(false);
        }

        /// <summary>
        /// Marks the form as edited after a dial link is added.
        /// </summary>
        private void btAddLink_Click(object sender, EventArgs e)
        {
            SetButtons(false);
        }
        
    }
}
