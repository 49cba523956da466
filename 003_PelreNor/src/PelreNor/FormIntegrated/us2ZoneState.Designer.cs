namespace PelreNor.FormIntegrated
{
    partial class us2ZoneState
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBlocks = new System.Windows.Forms.Panel();
            this.panelModemGE = new System.Windows.Forms.Panel();
            this.panelModemESS = new System.Windows.Forms.Panel();
            this.chbSim2 = new System.Windows.Forms.CheckBox();
            this.chbEthernet = new System.Windows.Forms.CheckBox();
            this.chbSim1 = new System.Windows.Forms.CheckBox();
            this.panelModemWiFi = new System.Windows.Forms.Panel();
            this.tbWIFIPassword = new System.Windows.Forms.TextBox();
            this.chbWiFi = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbSSID = new System.Windows.Forms.TextBox();
            this.panelModemTop = new System.Windows.Forms.Panel();
            this.cbTypePCN = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbIP = new System.Windows.Forms.RadioButton();
            this.nudIWork = new System.Windows.Forms.NumericUpDown();
            this.ipAddressPCN = new IPAddressControlLib.IPAddressControl();
            this.label30 = new System.Windows.Forms.Label();
            this.tbPCN = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbDNS = new System.Windows.Forms.RadioButton();
            this.nudSIDPribor = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.panelDopPort = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.nudPortReverse = new System.Windows.Forms.NumericUpDown();
            this.nudIntervalReverse = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nudPortChannel = new System.Windows.Forms.NumericUpDown();
            this.panelSurgard = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btSettModem = new System.Windows.Forms.Button();
            this.panelReleContent = new System.Windows.Forms.Panel();
            this.panelRele = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbRele4 = new System.Windows.Forms.ComboBox();
            this.cbRele3 = new System.Windows.Forms.ComboBox();
            this.cbRele2 = new System.Windows.Forms.ComboBox();
            this.cbRele1 = new System.Windows.Forms.ComboBox();
            this.chbFault220 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panelListKey = new System.Windows.Forms.Panel();
            this.panelModeKey = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labInfoKeyAddFind = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btCancelKey = new System.Windows.Forms.Button();
            this.panelButtonBottomKey = new System.Windows.Forms.Panel();
            this.btWriteKeyToPribor = new System.Windows.Forms.Button();
            this.panelButtonKey = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.btDelKey = new System.Windows.Forms.Button();
            this.btAddKey = new System.Windows.Forms.Button();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpModem = new System.Windows.Forms.TabPage();
            this.tpDevices = new System.Windows.Forms.TabPage();
            this.panelListDevice = new System.Windows.Forms.Panel();
            this.panelModeDevice = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.labInfoDeviceAddFind = new System.Windows.Forms.Label();
            this.btCancelDevice = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelButtonBottomDevice = new System.Windows.Forms.Panel();
            this.btWriteDeviceToPribor = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btAddDevice = new System.Windows.Forms.Button();
            this.btDelDevice = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.tpKeys = new System.Windows.Forms.TabPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.maskPanelDevice = new PelreNor.UserControls.MaskPanel.MaskPanel();
            this.containerItemDevice1 = new PelreNor.UserControls.DeviceF.ContainerItemDevice();
            this.maskPanelKey = new PelreNor.UserControls.MaskPanel.MaskPanel();
            this.containerItemKey1 = new PelreNor.UserControls.KeyF.ContainerItemKey();
            this.panelModemGE.SuspendLayout();
            this.panelModemESS.SuspendLayout();
            this.panelModemWiFi.SuspendLayout();
            this.panelModemTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSIDPribor)).BeginInit();
            this.panelDopPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortReverse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalReverse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortChannel)).BeginInit();
            this.panelSurgard.SuspendLayout();
            this.label1.SuspendLayout();
            this.panelReleContent.SuspendLayout();
            this.panelRele.SuspendLayout();
            this.panelListKey.SuspendLayout();
            this.panelModeKey.SuspendLayout();
            this.panelButtonBottomKey.SuspendLayout();
            this.panelButtonKey.SuspendLayout();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpModem.SuspendLayout();
            this.tpDevices.SuspendLayout();
            this.panelListDevice.SuspendLayout();
            this.panelModeDevice.SuspendLayout();
            this.panelButtonBottomDevice.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tpKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBlocks
            // 
            this.panelBlocks.AutoScroll = true;
            this.panelBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBlocks.Location = new System.Drawing.Point(0, 0);
            this.panelBlocks.Name = "panelBlocks";
            this.panelBlocks.Size = new System.Drawing.Size(744, 955);
            this.panelBlocks.TabIndex = 36;
            this.panelBlocks.Resize += new System.EventHandler(this.panelBlocks_Resize);
            // 
            // panelModemGE
            // 
            this.panelModemGE.Controls.Add(this.panelModemESS);
            this.panelModemGE.Controls.Add(this.panelModemWiFi);
            this.panelModemGE.Controls.Add(this.panelModemTop);
            this.panelModemGE.Controls.Add(this.panelSurgard);
            this.panelModemGE.Controls.Add(this.label1);
            this.panelModemGE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModemGE.Location = new System.Drawing.Point(3, 160);
            this.panelModemGE.Name = "panelModemGE";
            this.panelModemGE.Size = new System.Drawing.Size(724, 766);
            this.panelModemGE.TabIndex = 0;
            // 
            // panelModemESS
            // 
            this.panelModemESS.Controls.Add(this.chbSim2);
            this.panelModemESS.Controls.Add(this.chbEthernet);
            this.panelModemESS.Controls.Add(this.chbSim1);
            this.panelModemESS.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModemESS.Location = new System.Drawing.Point(0, 285);
            this.panelModemESS.Name = "panelModemESS";
            this.panelModemESS.Size = new System.Drawing.Size(724, 84);
            this.panelModemESS.TabIndex = 43;
            // 
            // chbSim2
            // 
            this.chbSim2.AutoSize = true;
            this.chbSim2.Location = new System.Drawing.Point(7, 46);
            this.chbSim2.Name = "chbSim2";
            this.chbSim2.Size = new System.Drawing.Size(332, 17);
            this.chbSim2.TabIndex = 12;
            this.chbSim2.Tag = "Sim2";
            this.chbSim2.Text = "Использовать мобильный интернет через SIM2 (резервная)";
            this.chbSim2.UseVisualStyleBackColor = true;
            this.chbSim2.CheckedChanged += new System.EventHandler(this.chbInterfice_CheckedChanged);
            // 
            // chbEthernet
            // 
            this.chbEthernet.AutoSize = true;
            this.chbEthernet.Location = new System.Drawing.Point(7, 0);
            this.chbEthernet.Name = "chbEthernet";
            this.chbEthernet.Size = new System.Drawing.Size(226, 17);
            this.chbEthernet.TabIndex = 18;
            this.chbEthernet.Tag = "Ethernet";
            this.chbEthernet.Text = "Использовать проводную сеть Ethernet";
            this.chbEthernet.UseVisualStyleBackColor = true;
            this.chbEthernet.CheckedChanged += new System.EventHandler(this.chbInterfice_CheckedChanged);
            // 
            // chbSim1
            // 
            this.chbSim1.AutoSize = true;
            this.chbSim1.Location = new System.Drawing.Point(7, 23);
            this.chbSim1.Name = "chbSim1";
            this.chbSim1.Size = new System.Drawing.Size(326, 17);
            this.chbSim1.TabIndex = 9;
            this.chbSim1.Tag = "Sim1";
            this.chbSim1.Text = "Использовать мобильный интернет через SIM1 (основная)";
            this.chbSim1.UseVisualStyleBackColor = true;
            this.chbSim1.CheckedChanged += new System.EventHandler(this.chbInterfice_CheckedChanged);
            // 
            // panelModemWiFi
            // 
            this.panelModemWiFi.Controls.Add(this.tbWIFIPassword);
            this.panelModemWiFi.Controls.Add(this.chbWiFi);
            this.panelModemWiFi.Controls.Add(this.label28);
            this.panelModemWiFi.Controls.Add(this.label27);
            this.panelModemWiFi.Controls.Add(this.tbSSID);
            this.panelModemWiFi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModemWiFi.Location = new System.Drawing.Point(0, 185);
            this.panelModemWiFi.Name = "panelModemWiFi";
            this.panelModemWiFi.Size = new System.Drawing.Size(724, 100);
            this.panelModemWiFi.TabIndex = 44;
            // 
            // tbWIFIPassword
            // 
            this.tbWIFIPassword.Location = new System.Drawing.Point(121, 52);
            this.tbWIFIPassword.MaxLength = 20;
            this.tbWIFIPassword.Name = "tbWIFIPassword";
            this.tbWIFIPassword.Size = new System.Drawing.Size(100, 20);
            this.tbWIFIPassword.TabIndex = 46;
            this.tbWIFIPassword.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // chbWiFi
            // 
            this.chbWiFi.AutoSize = true;
            this.chbWiFi.Location = new System.Drawing.Point(7, 0);
            this.chbWiFi.Name = "chbWiFi";
            this.chbWiFi.Size = new System.Drawing.Size(126, 17);
            this.chbWiFi.TabIndex = 26;
            this.chbWiFi.Tag = "WiFi";
            this.chbWiFi.Text = "Использовать Wi-Fi";
            this.chbWiFi.UseVisualStyleBackColor = true;
            this.chbWiFi.CheckedChanged += new System.EventHandler(this.chbInterfice_CheckedChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 28);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(89, 13);
            this.label28.TabIndex = 43;
            this.label28.Text = "Имя сети (SSID)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 52);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 13);
            this.label27.TabIndex = 44;
            this.label27.Text = "Пароль";
            // 
            // tbSSID
            // 
            this.tbSSID.Location = new System.Drawing.Point(121, 26);
            this.tbSSID.MaxLength = 20;
            this.tbSSID.Name = "tbSSID";
            this.tbSSID.Size = new System.Drawing.Size(100, 20);
            this.tbSSID.TabIndex = 45;
            this.tbSSID.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // panelModemTop
            // 
            this.panelModemTop.Controls.Add(this.cbTypePCN);
            this.panelModemTop.Controls.Add(this.label2);
            this.panelModemTop.Controls.Add(this.rbIP);
            this.panelModemTop.Controls.Add(this.nudIWork);
            this.panelModemTop.Controls.Add(this.ipAddressPCN);
            this.panelModemTop.Controls.Add(this.label30);
            this.panelModemTop.Controls.Add(this.tbPCN);
            this.panelModemTop.Controls.Add(this.panel1);
            this.panelModemTop.Controls.Add(this.rbDNS);
            this.panelModemTop.Controls.Add(this.nudSIDPribor);
            this.panelModemTop.Controls.Add(this.label3);
            this.panelModemTop.Controls.Add(this.panelDopPort);
            this.panelModemTop.Controls.Add(this.label8);
            this.panelModemTop.Controls.Add(this.nudPortChannel);
            this.panelModemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModemTop.Location = new System.Drawing.Point(0, 34);
            this.panelModemTop.Name = "panelModemTop";
            this.panelModemTop.Size = new System.Drawing.Size(724, 151);
            this.panelModemTop.TabIndex = 32;
            // 
            // cbTypePCN
            // 
            this.cbTypePCN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTypePCN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypePCN.FormattingEnabled = true;
            this.cbTypePCN.Location = new System.Drawing.Point(10, 3);
            this.cbTypePCN.Name = "cbTypePCN";
            this.cbTypePCN.Size = new System.Drawing.Size(700, 21);
            this.cbTypePCN.TabIndex = 33;
            this.cbTypePCN.SelectedIndexChanged += new System.EventHandler(this.cbTypePCN_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Адрес ";
            // 
            // rbIP
            // 
            this.rbIP.AutoSize = true;
            this.rbIP.Checked = true;
            this.rbIP.Location = new System.Drawing.Point(51, 34);
            this.rbIP.Name = "rbIP";
            this.rbIP.Size = new System.Drawing.Size(35, 17);
            this.rbIP.TabIndex = 30;
            this.rbIP.TabStop = true;
            this.rbIP.Text = "IP";
            this.rbIP.UseVisualStyleBackColor = true;
            this.rbIP.CheckedChanged += new System.EventHandler(this.rbTypeAddress_CheckedChanged);
            // 
            // nudIWork
            // 
            this.nudIWork.Location = new System.Drawing.Point(358, 120);
            this.nudIWork.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudIWork.Name = "nudIWork";
            this.nudIWork.Size = new System.Drawing.Size(59, 20);
            this.nudIWork.TabIndex = 42;
            this.nudIWork.Tag = "";
            this.nudIWork.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // ipAddressPCN
            // 
            this.ipAddressPCN.AllowInternalTab = false;
            this.ipAddressPCN.AutoHeight = true;
            this.ipAddressPCN.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressPCN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressPCN.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressPCN.Location = new System.Drawing.Point(54, 57);
            this.ipAddressPCN.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressPCN.Name = "ipAddressPCN";
            this.ipAddressPCN.ReadOnly = false;
            this.ipAddressPCN.Size = new System.Drawing.Size(178, 20);
            this.ipAddressPCN.TabIndex = 28;
            this.ipAddressPCN.Text = "...";
            this.ipAddressPCN.TextChanged += new System.EventHandler(this.ipAddress_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(158, 122);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(194, 13);
            this.label30.TabIndex = 41;
            this.label30.Text = "Интервал извещений <Я жив> (мин.)";
            // 
            // tbPCN
            // 
            this.tbPCN.Location = new System.Drawing.Point(54, 57);
            this.tbPCN.MaxLength = 50;
            this.tbPCN.Name = "tbPCN";
            this.tbPCN.Size = new System.Drawing.Size(254, 20);
            this.tbPCN.TabIndex = 3;
            this.tbPCN.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Location = new System.Drawing.Point(3, 111);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(734, 2);
            this.panel1.TabIndex = 40;
            // 
            // rbDNS
            // 
            this.rbDNS.AutoSize = true;
            this.rbDNS.Location = new System.Drawing.Point(87, 34);
            this.rbDNS.Name = "rbDNS";
            this.rbDNS.Size = new System.Drawing.Size(48, 17);
            this.rbDNS.TabIndex = 31;
            this.rbDNS.Text = "DNS";
            this.rbDNS.UseVisualStyleBackColor = true;
            this.rbDNS.CheckedChanged += new System.EventHandler(this.rbTypeAddress_CheckedChanged);
            // 
            // nudSIDPribor
            // 
            this.nudSIDPribor.Location = new System.Drawing.Point(77, 120);
            this.nudSIDPribor.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudSIDPribor.Name = "nudSIDPribor";
            this.nudSIDPribor.Size = new System.Drawing.Size(64, 20);
            this.nudSIDPribor.TabIndex = 6;
            this.nudSIDPribor.Tag = "";
            this.toolTip1.SetToolTip(this.nudSIDPribor, "5011 18[AAAA]QXYZGGCCC");
            this.nudSIDPribor.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(319, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Порт";
            // 
            // panelDopPort
            // 
            this.panelDopPort.Controls.Add(this.label9);
            this.panelDopPort.Controls.Add(this.nudPortReverse);
            this.panelDopPort.Controls.Add(this.nudIntervalReverse);
            this.panelDopPort.Controls.Add(this.label5);
            this.panelDopPort.Location = new System.Drawing.Point(6, 83);
            this.panelDopPort.Name = "panelDopPort";
            this.panelDopPort.Size = new System.Drawing.Size(420, 26);
            this.panelDopPort.TabIndex = 39;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(161, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "Период запроса команд (сек.)";
            this.toolTip1.SetToolTip(this.label9, "Период, с которым прибор будет опрашивать на пульте порт для команд.\r\nВ ответ пульт отправляет команду прибору, если она инициализирована оператором.");
            // 
            // nudPortReverse
            // 
            this.nudPortReverse.Location = new System.Drawing.Point(352, 2);
            this.nudPortReverse.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortReverse.Name = "nudPortReverse";
            this.nudPortReverse.Size = new System.Drawing.Size(60, 20);
            this.nudPortReverse.TabIndex = 36;
            this.toolTip1.SetToolTip(this.nudPortReverse, "Порт на пульте Лавина, который будет опрашиваться прибором с заданной периодичностью.\r\nВ ответ пульт отправляет команду прибору, если она инициализирована оператором.");
            this.nudPortReverse.Value = new decimal(new int[] { 10004, 0, 0, 0 });
            this.nudPortReverse.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // nudIntervalReverse
            // 
            this.nudIntervalReverse.Location = new System.Drawing.Point(165, 2);
            this.nudIntervalReverse.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudIntervalReverse.Name = "nudIntervalReverse";
            this.nudIntervalReverse.Size = new System.Drawing.Size(62, 20);
            this.nudIntervalReverse.TabIndex = 38;
            this.toolTip1.SetToolTip(this.nudIntervalReverse, "Период, с которым прибор будет опрашивать на пульте порт для команд.\r\nВ ответ пульт отправляет команду прибору, если она инициализирована оператором.");
            this.nudIntervalReverse.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudIntervalReverse.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(251, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Порт для команд";
            this.toolTip1.SetToolTip(this.label5, "Порт на пульте Лавина, который будет опрашиваться прибором с заданной периодичностью.\r\nВ ответ пульт отправляет команду прибору, если она инициализирована оператором.");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 122);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "ID прибора";
            // 
            // nudPortChannel
            // 
            this.nudPortChannel.Location = new System.Drawing.Point(357, 57);
            this.nudPortChannel.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortChannel.Name = "nudPortChannel";
            this.nudPortChannel.Size = new System.Drawing.Size(60, 20);
            this.nudPortChannel.TabIndex = 32;
            this.nudPortChannel.Value = new decimal(new int[] { 10003, 0, 0, 0 });
            this.nudPortChannel.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // panelSurgard
            // 
            this.panelSurgard.Controls.Add(this.panel6);
            this.panelSurgard.Location = new System.Drawing.Point(10, 826);
            this.panelSurgard.Name = "panelSurgard";
            this.panelSurgard.Size = new System.Drawing.Size(724, 47);
            this.panelSurgard.TabIndex = 31;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel6.Location = new System.Drawing.Point(6, 38);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(688, 3);
            this.panel6.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.Controls.Add(this.btSettModem);
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(724, 34);
            this.label1.TabIndex = 3;
            this.label1.Text = "Оповещение (ContactID)";
            // 
            // btSettModem
            // 
            this.btSettModem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSettModem.BackgroundImage = global::PelreNor.Properties.Resources.sett;
            this.btSettModem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btSettModem.Location = new System.Drawing.Point(689, 3);
            this.btSettModem.Name = "btSettModem";
            this.btSettModem.Size = new System.Drawing.Size(30, 30);
            this.btSettModem.TabIndex = 32;
            this.toolTip1.SetToolTip(this.btSettModem, "Дополнительные настройки оповещения");
            this.btSettModem.UseVisualStyleBackColor = true;
            this.btSettModem.Click += new System.EventHandler(this.btSettModem_Click);
            // 
            // panelReleContent
            // 
            this.panelReleContent.Controls.Add(this.panelRele);
            this.panelReleContent.Controls.Add(this.label19);
            this.panelReleContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReleContent.Location = new System.Drawing.Point(3, 3);
            this.panelReleContent.Name = "panelReleContent";
            this.panelReleContent.Size = new System.Drawing.Size(724, 157);
            this.panelReleContent.TabIndex = 33;
            // 
            // panelRele
            // 
            this.panelRele.Controls.Add(this.label20);
            this.panelRele.Controls.Add(this.label21);
            this.panelRele.Controls.Add(this.label22);
            this.panelRele.Controls.Add(this.label23);
            this.panelRele.Controls.Add(this.cbRele4);
            this.panelRele.Controls.Add(this.cbRele3);
            this.panelRele.Controls.Add(this.cbRele2);
            this.panelRele.Controls.Add(this.cbRele1);
            this.panelRele.Controls.Add(this.chbFault220);
            this.panelRele.Location = new System.Drawing.Point(0, 34);
            this.panelRele.Name = "panelRele";
            this.panelRele.Size = new System.Drawing.Size(724, 123);
            this.panelRele.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 13);
            this.label20.TabIndex = 30;
            this.label20.Text = "Режим реле №4";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 13);
            this.label21.TabIndex = 29;
            this.label21.Text = "Режим реле №3";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(4, 49);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "Режим реле №2";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(4, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 13);
            this.label23.TabIndex = 27;
            this.label23.Text = "Режим реле №1";
            // 
            // cbRele4
            // 
            this.cbRele4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele4.FormattingEnabled = true;
            this.cbRele4.Location = new System.Drawing.Point(99, 92);
            this.cbRele4.Name = "cbRele4";
            this.cbRele4.Size = new System.Drawing.Size(325, 21);
            this.cbRele4.TabIndex = 26;
            this.cbRele4.SelectedIndexChanged += new System.EventHandler(this.cbRele_SelectedIndexChanged);
            // 
            // cbRele3
            // 
            this.cbRele3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele3.FormattingEnabled = true;
            this.cbRele3.Location = new System.Drawing.Point(99, 69);
            this.cbRele3.Name = "cbRele3";
            this.cbRele3.Size = new System.Drawing.Size(325, 21);
            this.cbRele3.TabIndex = 25;
            this.cbRele3.SelectedIndexChanged += new System.EventHandler(this.cbRele_SelectedIndexChanged);
            // 
            // cbRele2
            // 
            this.cbRele2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele2.FormattingEnabled = true;
            this.cbRele2.Location = new System.Drawing.Point(99, 46);
            this.cbRele2.Name = "cbRele2";
            this.cbRele2.Size = new System.Drawing.Size(325, 21);
            this.cbRele2.TabIndex = 24;
            this.cbRele2.SelectedIndexChanged += new System.EventHandler(this.cbRele_SelectedIndexChanged);
            // 
            // cbRele1
            // 
            this.cbRele1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRele1.FormattingEnabled = true;
            this.cbRele1.Location = new System.Drawing.Point(99, 23);
            this.cbRele1.Name = "cbRele1";
            this.cbRele1.Size = new System.Drawing.Size(325, 21);
            this.cbRele1.TabIndex = 23;
            this.cbRele1.SelectedIndexChanged += new System.EventHandler(this.cbRele_SelectedIndexChanged);
            // 
            // chbFault220
            // 
            this.chbFault220.AutoSize = true;
            this.chbFault220.Location = new System.Drawing.Point(4, 3);
            this.chbFault220.Name = "chbFault220";
            this.chbFault220.Size = new System.Drawing.Size(267, 17);
            this.chbFault220.TabIndex = 22;
            this.chbFault220.Text = "Отсут.220 передать на реле НЕИСПРАВНОСТЬ";
            this.chbFault220.UseVisualStyleBackColor = true;
            this.chbFault220.CheckedChanged += new System.EventHandler(this.chbFault220_CheckedChanged);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Silver;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(724, 34);
            this.label19.TabIndex = 4;
            this.label19.Text = "Выходы";
            // 
            // panelListKey
            // 
            this.panelListKey.Controls.Add(this.panelModeKey);
            this.panelListKey.Controls.Add(this.containerItemKey1);
            this.panelListKey.Controls.Add(this.panelButtonBottomKey);
            this.panelListKey.Controls.Add(this.panelButtonKey);
            this.panelListKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListKey.Location = new System.Drawing.Point(0, 0);
            this.panelListKey.Name = "panelListKey";
            this.panelListKey.Size = new System.Drawing.Size(730, 929);
            this.panelListKey.TabIndex = 37;
            // 
            // panelModeKey
            // 
            this.panelModeKey.Controls.Add(this.label13);
            this.panelModeKey.Controls.Add(this.maskPanelKey);
            this.panelModeKey.Controls.Add(this.label10);
            this.panelModeKey.Controls.Add(this.labInfoKeyAddFind);
            this.panelModeKey.Controls.Add(this.label4);
            this.panelModeKey.Controls.Add(this.btCancelKey);
            this.panelModeKey.Location = new System.Drawing.Point(4, 100);
            this.panelModeKey.Name = "panelModeKey";
            this.panelModeKey.Size = new System.Drawing.Size(723, 479);
            this.panelModeKey.TabIndex = 3;
            this.panelModeKey.Visible = false;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label13.Location = new System.Drawing.Point(14, 396);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(691, 20);
            this.label13.TabIndex = 9;
            this.label13.Text = "3. Когда все устройства добавлены, нажать кнопку \"Завершить\".";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label10.Location = new System.Drawing.Point(14, 339);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(691, 40);
            this.label10.TabIndex = 7;
            this.label10.Text = "2. Если Вы добавляете ключ брелок, то зажать одновременно две кнопки.\r\n    Если Вы добавляете ключ ТМ, то прикаснуться ключем к скважине ТМ.";
            // 
            // labInfoKeyAddFind
            // 
            this.labInfoKeyAddFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labInfoKeyAddFind.Location = new System.Drawing.Point(65, 14);
            this.labInfoKeyAddFind.Name = "labInfoKeyAddFind";
            this.labInfoKeyAddFind.Size = new System.Drawing.Size(594, 29);
            this.labInfoKeyAddFind.TabIndex = 6;
            this.labInfoKeyAddFind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(14, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(691, 61);
            this.label4.TabIndex = 4;
            this.label4.Text = "Для добавления ключа в систему, необходимо:\r\n\r\n1. Выбрать зоны.\r\n";
            // 
            // btCancelKey
            // 
            this.btCancelKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btCancelKey.Location = new System.Drawing.Point(35, 429);
            this.btCancelKey.Name = "btCancelKey";
            this.btCancelKey.Size = new System.Drawing.Size(105, 31);
            this.btCancelKey.TabIndex = 3;
            this.btCancelKey.Text = "Завершить";
            this.btCancelKey.UseVisualStyleBackColor = true;
            this.btCancelKey.Click += new System.EventHandler(this.btCancelKey_Click);
            // 
            // panelButtonBottomKey
            // 
            this.panelButtonBottomKey.Controls.Add(this.btWriteKeyToPribor);
            this.panelButtonBottomKey.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonBottomKey.Location = new System.Drawing.Point(0, 890);
            this.panelButtonBottomKey.Name = "panelButtonBottomKey";
            this.panelButtonBottomKey.Size = new System.Drawing.Size(730, 39);
            this.panelButtonBottomKey.TabIndex = 2;
            this.panelButtonBottomKey.Visible = false;
            // 
            // btWriteKeyToPribor
            // 
            this.btWriteKeyToPribor.Location = new System.Drawing.Point(26, 8);
            this.btWriteKeyToPribor.Name = "btWriteKeyToPribor";
            this.btWriteKeyToPribor.Size = new System.Drawing.Size(171, 23);
            this.btWriteKeyToPribor.TabIndex = 0;
            this.btWriteKeyToPribor.Text = "Записать ключи в прибор";
            this.btWriteKeyToPribor.UseVisualStyleBackColor = true;
            this.btWriteKeyToPribor.Click += new System.EventHandler(this.btWriteKeyToPribor_Click);
            // 
            // panelButtonKey
            // 
            this.panelButtonKey.BackColor = System.Drawing.Color.Silver;
            this.panelButtonKey.Controls.Add(this.label29);
            this.panelButtonKey.Controls.Add(this.btDelKey);
            this.panelButtonKey.Controls.Add(this.btAddKey);
            this.panelButtonKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonKey.Location = new System.Drawing.Point(0, 0);
            this.panelButtonKey.Name = "panelButtonKey";
            this.panelButtonKey.Size = new System.Drawing.Size(730, 32);
            this.panelButtonKey.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.label29.Location = new System.Drawing.Point(3, 3);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(145, 24);
            this.label29.TabIndex = 3;
            this.label29.Text = "Список ключей";
            // 
            // btDelKey
            // 
            this.btDelKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelKey.Image = global::PelreNor.Properties.Resources.del;
            this.btDelKey.Location = new System.Drawing.Point(604, 1);
            this.btDelKey.Name = "btDelKey";
            this.btDelKey.Size = new System.Drawing.Size(109, 28);
            this.btDelKey.TabIndex = 1;
            this.btDelKey.Text = "Удалить все";
            this.btDelKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelKey.UseVisualStyleBackColor = true;
            this.btDelKey.Click += new System.EventHandler(this.btDelKey_Click);
            // 
            // btAddKey
            // 
            this.btAddKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btAddKey.Image = global::PelreNor.Properties.Resources.Add;
            this.btAddKey.Location = new System.Drawing.Point(504, 1);
            this.btAddKey.Name = "btAddKey";
            this.btAddKey.Size = new System.Drawing.Size(94, 28);
            this.btAddKey.TabIndex = 0;
            this.btAddKey.Text = "Добавить";
            this.btAddKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btAddKey, "Добавить ключ");
            this.btAddKey.UseVisualStyleBackColor = true;
            this.btAddKey.Click += new System.EventHandler(this.btAddKey_Click);
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.Controls.Add(this.splitContainer1);
            this.panelContainer.Location = new System.Drawing.Point(3, 42);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(1486, 955);
            this.panelContainer.TabIndex = 37;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.panelBlocks);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1486, 955);
            this.splitContainer1.SplitterDistance = 744;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpModem);
            this.tabControl1.Controls.Add(this.tpDevices);
            this.tabControl1.Controls.Add(this.tpKeys);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(738, 955);
            this.tabControl1.TabIndex = 39;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // tpModem
            // 
            this.tpModem.BackColor = System.Drawing.SystemColors.Control;
            this.tpModem.Controls.Add(this.panelModemGE);
            this.tpModem.Controls.Add(this.panelReleContent);
            this.tpModem.Location = new System.Drawing.Point(4, 22);
            this.tpModem.Name = "tpModem";
            this.tpModem.Padding = new System.Windows.Forms.Padding(3);
            this.tpModem.Size = new System.Drawing.Size(730, 929);
            this.tpModem.TabIndex = 0;
            this.tpModem.Text = "Выходы и Оповещение";
            // 
            // tpDevices
            // 
            this.tpDevices.BackColor = System.Drawing.SystemColors.Control;
            this.tpDevices.Controls.Add(this.panelListDevice);
            this.tpDevices.Location = new System.Drawing.Point(4, 22);
            this.tpDevices.Name = "tpDevices";
            this.tpDevices.Size = new System.Drawing.Size(730, 929);
            this.tpDevices.TabIndex = 1;
            this.tpDevices.Text = "Радиоустройства";
            // 
            // panelListDevice
            // 
            this.panelListDevice.Controls.Add(this.panelModeDevice);
            this.panelListDevice.Controls.Add(this.containerItemDevice1);
            this.panelListDevice.Controls.Add(this.panelButtonBottomDevice);
            this.panelListDevice.Controls.Add(this.panel8);
            this.panelListDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListDevice.Location = new System.Drawing.Point(0, 0);
            this.panelListDevice.Name = "panelListDevice";
            this.panelListDevice.Size = new System.Drawing.Size(730, 929);
            this.panelListDevice.TabIndex = 38;
            // 
            // panelModeDevice
            // 
            this.panelModeDevice.Controls.Add(this.label18);
            this.panelModeDevice.Controls.Add(this.labInfoDeviceAddFind);
            this.panelModeDevice.Controls.Add(this.maskPanelDevice);
            this.panelModeDevice.Controls.Add(this.btCancelDevice);
            this.panelModeDevice.Controls.Add(this.label14);
            this.panelModeDevice.Controls.Add(this.label11);
            this.panelModeDevice.Location = new System.Drawing.Point(3, 82);
            this.panelModeDevice.Name = "panelModeDevice";
            this.panelModeDevice.Size = new System.Drawing.Size(705, 531);
            this.panelModeDevice.TabIndex = 8;
            this.panelModeDevice.Visible = false;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label18.Location = new System.Drawing.Point(26, 390);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(668, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "3. Когда все устройства добавлены, нажать кнопку \"Завершить\".";
            // 
            // labInfoDeviceAddFind
            // 
            this.labInfoDeviceAddFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labInfoDeviceAddFind.BackColor = System.Drawing.SystemColors.Control;
            this.labInfoDeviceAddFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labInfoDeviceAddFind.Location = new System.Drawing.Point(10, 10);
            this.labInfoDeviceAddFind.Name = "labInfoDeviceAddFind";
            this.labInfoDeviceAddFind.Size = new System.Drawing.Size(684, 29);
            this.labInfoDeviceAddFind.TabIndex = 6;
            this.labInfoDeviceAddFind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCancelDevice
            // 
            this.btCancelDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btCancelDevice.Location = new System.Drawing.Point(30, 431);
            this.btCancelDevice.Name = "btCancelDevice";
            this.btCancelDevice.Size = new System.Drawing.Size(105, 31);
            this.btCancelDevice.TabIndex = 3;
            this.btCancelDevice.Text = "Завершить";
            this.btCancelDevice.UseVisualStyleBackColor = true;
            this.btCancelDevice.Click += new System.EventHandler(this.btCancelDevice_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label14.Location = new System.Drawing.Point(26, 342);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(668, 20);
            this.label14.TabIndex = 7;
            this.label14.Text = "2. Перевести датчик в режим СРВ  и два раза кликнуть по кнопке.";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(10, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(684, 69);
            this.label11.TabIndex = 4;
            this.label11.Text = "Для добавления радиоустройства в систему, необходимо:\r\n\r\n1. Выбрать зону.";
            // 
            // panelButtonBottomDevice
            // 
            this.panelButtonBottomDevice.Controls.Add(this.btWriteDeviceToPribor);
            this.panelButtonBottomDevice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonBottomDevice.Location = new System.Drawing.Point(0, 890);
            this.panelButtonBottomDevice.Name = "panelButtonBottomDevice";
            this.panelButtonBottomDevice.Size = new System.Drawing.Size(730, 39);
            this.panelButtonBottomDevice.TabIndex = 7;
            this.panelButtonBottomDevice.Visible = false;
            // 
            // btWriteDeviceToPribor
            // 
            this.btWriteDeviceToPribor.Location = new System.Drawing.Point(26, 8);
            this.btWriteDeviceToPribor.Name = "btWriteDeviceToPribor";
            this.btWriteDeviceToPribor.Size = new System.Drawing.Size(171, 23);
            this.btWriteDeviceToPribor.TabIndex = 0;
            this.btWriteDeviceToPribor.Text = "Записать ключи в прибор";
            this.btWriteDeviceToPribor.UseVisualStyleBackColor = true;
            this.btWriteDeviceToPribor.Click += new System.EventHandler(this.btWriteDeviceToPribor_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Silver;
            this.panel8.Controls.Add(this.btAddDevice);
            this.panel8.Controls.Add(this.btDelDevice);
            this.panel8.Controls.Add(this.label12);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(730, 32);
            this.panel8.TabIndex = 4;
            // 
            // btAddDevice
            // 
            this.btAddDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAddDevice.Image = global::PelreNor.Properties.Resources.Add;
            this.btAddDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAddDevice.Location = new System.Drawing.Point(510, 1);
            this.btAddDevice.Name = "btAddDevice";
            this.btAddDevice.Size = new System.Drawing.Size(94, 28);
            this.btAddDevice.TabIndex = 0;
            this.btAddDevice.Text = "Добавить";
            this.btAddDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btAddDevice, "Добавить радиоустройство");
            this.btAddDevice.UseVisualStyleBackColor = true;
            this.btAddDevice.Click += new System.EventHandler(this.btAddDevice_Click);
            // 
            // btDelDevice
            // 
            this.btDelDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelDevice.Image = global::PelreNor.Properties.Resources.del;
            this.btDelDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDelDevice.Location = new System.Drawing.Point(610, 1);
            this.btDelDevice.Name = "btDelDevice";
            this.btDelDevice.Size = new System.Drawing.Size(109, 28);
            this.btDelDevice.TabIndex = 1;
            this.btDelDevice.Text = "Удалить все";
            this.btDelDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelDevice.UseVisualStyleBackColor = true;
            this.btDelDevice.Click += new System.EventHandler(this.btDelDevice_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.label12.Location = new System.Drawing.Point(3, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(228, 24);
            this.label12.TabIndex = 2;
            this.label12.Text = "Список радиоустройств";
            // 
            // tpKeys
            // 
            this.tpKeys.BackColor = System.Drawing.SystemColors.Control;
            this.tpKeys.Controls.Add(this.panelListKey);
            this.tpKeys.Location = new System.Drawing.Point(4, 22);
            this.tpKeys.Name = "tpKeys";
            this.tpKeys.Size = new System.Drawing.Size(730, 929);
            this.tpKeys.TabIndex = 2;
            this.tpKeys.Text = "Ключи";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // namePage1
            // 
            this.namePage1._name = "КОНФИГУРАЦИЯ";
            this.namePage1.Location = new System.Drawing.Point(3, 3);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(361, 40);
            this.namePage1.TabIndex = 38;
            // 
            // maskPanelDevice
            // 
            this.maskPanelDevice.Conditions = true;
            this.maskPanelDevice.CountItems = 12;
            this.maskPanelDevice.FontItem = null;
            this.maskPanelDevice.IsNotification = false;
            this.maskPanelDevice.Location = new System.Drawing.Point(30, 140);
            this.maskPanelDevice.Mask = null;
            this.maskPanelDevice.MultiSelect = false;
            this.maskPanelDevice.Name = "maskPanelDevice";
            this.maskPanelDevice.NotificationVasible = true;
            this.maskPanelDevice.Size = new System.Drawing.Size(310, 177);
            this.maskPanelDevice.TabIndex = 8;
            this.maskPanelDevice.WidthItems = 50;
            this.maskPanelDevice.ClickItem += new PelreNor.UserControls.MaskPanel.MaskPanel.ClickItemD(this.maskPanelDevice_ClickItem);
            // 
            // containerItemDevice1
            // 
            this.containerItemDevice1.AutoScroll = true;
            this.containerItemDevice1.BackColor = System.Drawing.SystemColors.Control;
            this.containerItemDevice1.Location = new System.Drawing.Point(0, 57);
            this.containerItemDevice1.Name = "containerItemDevice1";
            this.containerItemDevice1.Size = new System.Drawing.Size(724, 223);
            this.containerItemDevice1.TabIndex = 6;
            this.containerItemDevice1.ClickItem += new PelreNor.UserControls.DeviceF.ContainerItemDevice.ClickItemD(this.containerItemDevice1_ClickItem);
            // 
            // maskPanelKey
            // 
            this.maskPanelKey.Conditions = true;
            this.maskPanelKey.CountItems = 12;
            this.maskPanelKey.FontItem = null;
            this.maskPanelKey.IsNotification = false;
            this.maskPanelKey.Location = new System.Drawing.Point(34, 137);
            this.maskPanelKey.Mask = null;
            this.maskPanelKey.MultiSelect = false;
            this.maskPanelKey.Name = "maskPanelKey";
            this.maskPanelKey.NotificationVasible = false;
            this.maskPanelKey.Size = new System.Drawing.Size(310, 187);
            this.maskPanelKey.TabIndex = 8;
            this.maskPanelKey.WidthItems = 50;
            this.maskPanelKey.ClickItem += new PelreNor.UserControls.MaskPanel.MaskPanel.ClickItemD(this.maskPanelKey_ClickItem);
            // 
            // containerItemKey1
            // 
            this.containerItemKey1.AutoScroll = true;
            this.containerItemKey1.BackColor = System.Drawing.SystemColors.Control;
            this.containerItemKey1.Location = new System.Drawing.Point(0, 60);
            this.containerItemKey1.Name = "containerItemKey1";
            this.containerItemKey1.Size = new System.Drawing.Size(730, 825);
            this.containerItemKey1.TabIndex = 0;
            this.containerItemKey1.ClickItem += new PelreNor.UserControls.KeyF.ContainerItemKey.ClickItemD(this.containerItemKey1_ClickItem);
            // 
            // us2ZoneState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.namePage1);
            this.Controls.Add(this.panelContainer);
            this.Name = "us2ZoneState";
            this.Size = new System.Drawing.Size(1492, 1000);
            this.Load += new System.EventHandler(this.us2ZoneState_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.us2ZoneState_MouseMove);
            this.Resize += new System.EventHandler(this.us2ZoneState_Resize);
            this.panelModemGE.ResumeLayout(false);
            this.panelModemESS.ResumeLayout(false);
            this.panelModemESS.PerformLayout();
            this.panelModemWiFi.ResumeLayout(false);
            this.panelModemWiFi.PerformLayout();
            this.panelModemTop.ResumeLayout(false);
            this.panelModemTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSIDPribor)).EndInit();
            this.panelDopPort.ResumeLayout(false);
            this.panelDopPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortReverse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalReverse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortChannel)).EndInit();
            this.panelSurgard.ResumeLayout(false);
            this.label1.ResumeLayout(false);
            this.panelReleContent.ResumeLayout(false);
            this.panelRele.ResumeLayout(false);
            this.panelRele.PerformLayout();
            this.panelListKey.ResumeLayout(false);
            this.panelModeKey.ResumeLayout(false);
            this.panelButtonBottomKey.ResumeLayout(false);
            this.panelButtonKey.ResumeLayout(false);
            this.panelButtonKey.PerformLayout();
            this.panelContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpModem.ResumeLayout(false);
            this.tpDevices.ResumeLayout(false);
            this.panelListDevice.ResumeLayout(false);
            this.panelModeDevice.ResumeLayout(false);
            this.panelButtonBottomDevice.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tpKeys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBlocks;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelModemGE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbWiFi;
        private System.Windows.Forms.CheckBox chbEthernet;
        private System.Windows.Forms.CheckBox chbSim2;
        private System.Windows.Forms.CheckBox chbSim1;
        private System.Windows.Forms.Panel panelSurgard;
        private IPAddressControlLib.IPAddressControl ipAddressPCN;
        private System.Windows.Forms.TextBox tbPCN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelModemTop;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btSettModem;
        private System.Windows.Forms.RadioButton rbDNS;
        private System.Windows.Forms.RadioButton rbIP;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown nudSIDPribor;
        private System.Windows.Forms.NumericUpDown nudPortChannel;
        private System.Windows.Forms.ComboBox cbTypePCN;
        private System.Windows.Forms.NumericUpDown nudIntervalReverse;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudPortReverse;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelDopPort;
        private System.Windows.Forms.Panel panelListDevice;
        private System.Windows.Forms.Panel panelListKey;
        private PelreNor.UserControls.KeyF.ContainerItemKey containerItemKey1;
        private System.Windows.Forms.Panel panelButtonKey;
        private System.Windows.Forms.Button btDelKey;
        private System.Windows.Forms.Button btAddKey;
        private System.Windows.Forms.Button btCancelKey;
        private System.Windows.Forms.Panel panelButtonBottomKey;
        private System.Windows.Forms.Button btWriteKeyToPribor;
        private System.Windows.Forms.Panel panelModeKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labInfoKeyAddFind;
        private System.Windows.Forms.Label labInfoDeviceAddFind;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btCancelDevice;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btDelDevice;
        private System.Windows.Forms.Button btAddDevice;
        private System.Windows.Forms.Panel panelButtonBottomDevice;
        private System.Windows.Forms.Button btWriteDeviceToPribor;
        private PelreNor.UserControls.DeviceF.ContainerItemDevice containerItemDevice1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpModem;
        private System.Windows.Forms.TabPage tpDevices;
        private System.Windows.Forms.TabPage tpKeys;
        private System.Windows.Forms.Label label13;
        private PelreNor.UserControls.MaskPanel.MaskPanel maskPanelKey;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label18;
        private PelreNor.UserControls.MaskPanel.MaskPanel maskPanelDevice;
        private System.Windows.Forms.Label label14;
        private PelreNor.UserControls.namePage namePage1;
        private System.Windows.Forms.Panel panelReleContent;
        private System.Windows.Forms.Panel panelRele;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbRele4;
        private System.Windows.Forms.ComboBox cbRele3;
        private System.Windows.Forms.ComboBox cbRele2;
        private System.Windows.Forms.ComboBox cbRele1;
        private System.Windows.Forms.CheckBox chbFault220;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.NumericUpDown nudIWork;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panelModemWiFi;
        private System.Windows.Forms.TextBox tbWIFIPassword;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbSSID;
        private System.Windows.Forms.Panel panelModemESS;
        private System.Windows.Forms.Panel panelModeDevice;
    }
}
