namespace PelreNor.DialogForm
{
    partial class FModemGE_US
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

        private void InitializeComponent()
        {
            this.gbSim1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkGPRSSIM1 = new System.Windows.Forms.CheckBox();
            this.groupGPRSSIM1 = new System.Windows.Forms.GroupBox();
            this.txtPasswordSIM1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserSIM1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAPNSIM1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUSSDBalanceSIM1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTestSIM1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNumberSIM1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbSim1 = new System.Windows.Forms.CheckBox();
            this.gbSim2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkGPRSSIM2 = new System.Windows.Forms.CheckBox();
            this.txtUSSDBalanceSIM2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTestSIM2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNumberSIM2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupGPRSSIM2 = new System.Windows.Forms.GroupBox();
            this.txtPasswordSIM2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUserSIM2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAPNSIM2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chbSim2 = new System.Windows.Forms.CheckBox();
            this.gbEthernet = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTestIntervalEthernet = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPortEthernet = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.optIPManual = new System.Windows.Forms.RadioButton();
            this.groupIPEthernet = new System.Windows.Forms.GroupBox();
            this.txtGWEthernet = new IPAddressControlLib.IPAddressControl();
            this.txtMaskEthernet = new IPAddressControlLib.IPAddressControl();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtIPEthernet = new IPAddressControlLib.IPAddressControl();
            this.optIPDHCP = new System.Windows.Forms.RadioButton();
            this.chbEthernet = new System.Windows.Forms.CheckBox();
            this.gbWiFi = new System.Windows.Forms.GroupBox();
            this.txtWIFIPassword = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTestIntervalWiFi = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPortWiFi = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.optWiFiManual = new System.Windows.Forms.RadioButton();
            this.groupIPWiFi = new System.Windows.Forms.GroupBox();
            this.txtGWWiFi = new IPAddressControlLib.IPAddressControl();
            this.txtMaskWiFi = new IPAddressControlLib.IPAddressControl();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtIPWiFi = new IPAddressControlLib.IPAddressControl();
            this.optWiFiDHCP = new System.Windows.Forms.RadioButton();
            this.chbWiFi = new System.Windows.Forms.CheckBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.containerItems = new PelreNor.UserControls.TableRulesModem.ItemRuleContainer();
            this.gbSim1.SuspendLayout();
            this.groupGPRSSIM1.SuspendLayout();
            this.gbSim2.SuspendLayout();
            this.groupGPRSSIM2.SuspendLayout();
            this.gbEthernet.SuspendLayout();
            this.groupIPEthernet.SuspendLayout();
            this.gbWiFi.SuspendLayout();
            this.groupIPWiFi.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSim1
            // 
            this.gbSim1.Controls.Add(this.label13);
            this.gbSim1.Controls.Add(this.chkGPRSSIM1);
            this.gbSim1.Controls.Add(this.groupGPRSSIM1);
            this.gbSim1.Controls.Add(this.txtUSSDBalanceSIM1);
            this.gbSim1.Controls.Add(this.label3);
            this.gbSim1.Controls.Add(this.txtTestSIM1);
            this.gbSim1.Controls.Add(this.label2);
            this.gbSim1.Controls.Add(this.txtNumberSIM1);
            this.gbSim1.Controls.Add(this.label1);
            this.gbSim1.Enabled = false;
            this.gbSim1.Location = new System.Drawing.Point(12, 12);
            this.gbSim1.Name = "gbSim1";
            this.gbSim1.Size = new System.Drawing.Size(319, 225);
            this.gbSim1.TabIndex = 0;
            this.gbSim1.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(252, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "минут";
            // 
            // chkGPRSSIM1
            // 
            this.chkGPRSSIM1.AutoSize = true;
            this.chkGPRSSIM1.Location = new System.Drawing.Point(25, 105);
            this.chkGPRSSIM1.Name = "chkGPRSSIM1";
            this.chkGPRSSIM1.Size = new System.Drawing.Size(134, 17);
            this.chkGPRSSIM1.TabIndex = 4;
            this.chkGPRSSIM1.Text = "Мобильный интернет";
            this.chkGPRSSIM1.UseVisualStyleBackColor = true;
            this.chkGPRSSIM1.CheckedChanged += new System.EventHandler(this.chkGPRSSIM1_CheckedChanged);
            // 
            // groupGPRSSIM1
            // 
            this.groupGPRSSIM1.Controls.Add(this.txtPasswordSIM1);
            this.groupGPRSSIM1.Controls.Add(this.label4);
            this.groupGPRSSIM1.Controls.Add(this.txtUserSIM1);
            this.groupGPRSSIM1.Controls.Add(this.label5);
            this.groupGPRSSIM1.Controls.Add(this.txtAPNSIM1);
            this.groupGPRSSIM1.Controls.Add(this.label6);
            this.groupGPRSSIM1.Enabled = false;
            this.groupGPRSSIM1.Location = new System.Drawing.Point(15, 105);
            this.groupGPRSSIM1.Name = "groupGPRSSIM1";
            this.groupGPRSSIM1.Size = new System.Drawing.Size(287, 113);
            this.groupGPRSSIM1.TabIndex = 7;
            this.groupGPRSSIM1.TabStop = false;
            // 
            // txtPasswordSIM1
            // 
            this.txtPasswordSIM1.Location = new System.Drawing.Point(127, 81);
            this.txtPasswordSIM1.MaxLength = 255;
            this.txtPasswordSIM1.Name = "txtPasswordSIM1";
            this.txtPasswordSIM1.Size = new System.Drawing.Size(100, 20);
            this.txtPasswordSIM1.TabIndex = 7;
            this.txtPasswordSIM1.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Пароль";
            // 
            // txtUserSIM1
            // 
            this.txtUserSIM1.Location = new System.Drawing.Point(127, 54);
            this.txtUserSIM1.MaxLength = 255;
            this.txtUserSIM1.Name = "txtUserSIM1";
            this.txtUserSIM1.Size = new System.Drawing.Size(100, 20);
            this.txtUserSIM1.TabIndex = 6;
            this.txtUserSIM1.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Имя пользователя";
            // 
            // txtAPNSIM1
            // 
            this.txtAPNSIM1.Location = new System.Drawing.Point(127, 27);
            this.txtAPNSIM1.MaxLength = 255;
            this.txtAPNSIM1.Name = "txtAPNSIM1";
            this.txtAPNSIM1.Size = new System.Drawing.Size(100, 20);
            this.txtAPNSIM1.TabIndex = 5;
            this.txtAPNSIM1.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Точка доступа (APN)";
            // 
            // txtUSSDBalanceSIM1
            // 
            this.txtUSSDBalanceSIM1.Location = new System.Drawing.Point(142, 74);
            this.txtUSSDBalanceSIM1.MaxLength = 10;
            this.txtUSSDBalanceSIM1.Name = "txtUSSDBalanceSIM1";
            this.txtUSSDBalanceSIM1.Size = new System.Drawing.Size(100, 20);
            this.txtUSSDBalanceSIM1.TabIndex = 3;
            this.txtUSSDBalanceSIM1.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "USSD запрос баланса";
            // 
            // txtTestSIM1
            // 
            this.txtTestSIM1.Location = new System.Drawing.Point(142, 48);
            this.txtTestSIM1.MaxLength = 3;
            this.txtTestSIM1.Name = "txtTestSIM1";
            this.txtTestSIM1.Size = new System.Drawing.Size(100, 20);
            this.txtTestSIM1.TabIndex = 2;
            this.txtTestSIM1.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Период теста канала";
            // 
            // txtNumberSIM1
            // 
            this.txtNumberSIM1.Location = new System.Drawing.Point(142, 22);
            this.txtNumberSIM1.MaxLength = 10;
            this.txtNumberSIM1.Name = "txtNumberSIM1";
            this.txtNumberSIM1.Size = new System.Drawing.Size(100, 20);
            this.txtNumberSIM1.TabIndex = 1;
            this.txtNumberSIM1.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Номер телефона";
            // 
            // chbSim1
            // 
            this.chbSim1.AutoSize = true;
            this.chbSim1.Location = new System.Drawing.Point(25, 12);
            this.chbSim1.Name = "chbSim1";
            this.chbSim1.Size = new System.Drawing.Size(49, 17);
            this.chbSim1.TabIndex = 0;
            this.chbSim1.Text = "Sim1";
            this.chbSim1.UseVisualStyleBackColor = true;
            this.chbSim1.CheckedChanged += new System.EventHandler(this.chbSim1_CheckedChanged);
            // 
            // gbSim2
            // 
            this.gbSim2.Controls.Add(this.label14);
            this.gbSim2.Controls.Add(this.chkGPRSSIM2);
            this.gbSim2.Controls.Add(this.txtUSSDBalanceSIM2);
            this.gbSim2.Controls.Add(this.label7);
            this.gbSim2.Controls.Add(this.txtTestSIM2);
            this.gbSim2.Controls.Add(this.label8);
            this.gbSim2.Controls.Add(this.txtNumberSIM2);
            this.gbSim2.Controls.Add(this.label9);
            this.gbSim2.Controls.Add(this.groupGPRSSIM2);
            this.gbSim2.Enabled = false;
            this.gbSim2.Location = new System.Drawing.Point(346, 12);
            this.gbSim2.Name = "gbSim2";
            this.gbSim2.Size = new System.Drawing.Size(319, 225);
            this.gbSim2.TabIndex = 1;
            this.gbSim2.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(254, 51);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "часов";
            // 
            // chkGPRSSIM2
            // 
            this.chkGPRSSIM2.AutoSize = true;
            this.chkGPRSSIM2.Location = new System.Drawing.Point(24, 105);
            this.chkGPRSSIM2.Name = "chkGPRSSIM2";
            this.chkGPRSSIM2.Size = new System.Drawing.Size(134, 17);
            this.chkGPRSSIM2.TabIndex = 12;
            this.chkGPRSSIM2.Text = "Мобильный интернет";
            this.chkGPRSSIM2.UseVisualStyleBackColor = true;
            this.chkGPRSSIM2.CheckedChanged += new System.EventHandler(this.chkGPRSSIM2_CheckedChanged);
            // 
            // txtUSSDBalanceSIM2
            // 
            this.txtUSSDBalanceSIM2.Location = new System.Drawing.Point(143, 74);
            this.txtUSSDBalanceSIM2.MaxLength = 10;
            this.txtUSSDBalanceSIM2.Name = "txtUSSDBalanceSIM2";
            this.txtUSSDBalanceSIM2.Size = new System.Drawing.Size(100, 20);
            this.txtUSSDBalanceSIM2.TabIndex = 11;
            this.txtUSSDBalanceSIM2.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(121, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "USSD запрос баланса";
            // 
            // txtTestSIM2
            // 
            this.txtTestSIM2.Location = new System.Drawing.Point(143, 48);
            this.txtTestSIM2.MaxLength = 3;
            this.txtTestSIM2.Name = "txtTestSIM2";
            this.txtTestSIM2.Size = new System.Drawing.Size(100, 20);
            this.txtTestSIM2.TabIndex = 10;
            this.txtTestSIM2.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Период теста канала";
            // 
            // txtNumberSIM2
            // 
            this.txtNumberSIM2.Location = new System.Drawing.Point(143, 22);
            this.txtNumberSIM2.MaxLength = 10;
            this.txtNumberSIM2.Name = "txtNumberSIM2";
            this.txtNumberSIM2.Size = new System.Drawing.Size(100, 20);
            this.txtNumberSIM2.TabIndex = 9;
            this.txtNumberSIM2.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Номер телефона";
            // 
            // groupGPRSSIM2
            // 
            this.groupGPRSSIM2.Controls.Add(this.txtPasswordSIM2);
            this.groupGPRSSIM2.Controls.Add(this.label12);
            this.groupGPRSSIM2.Controls.Add(this.txtUserSIM2);
            this.groupGPRSSIM2.Controls.Add(this.label10);
            this.groupGPRSSIM2.Controls.Add(this.txtAPNSIM2);
            this.groupGPRSSIM2.Controls.Add(this.label11);
            this.groupGPRSSIM2.Enabled = false;
            this.groupGPRSSIM2.Location = new System.Drawing.Point(14, 105);
            this.groupGPRSSIM2.Name = "groupGPRSSIM2";
            this.groupGPRSSIM2.Size = new System.Drawing.Size(287, 113);
            this.groupGPRSSIM2.TabIndex = 15;
            this.groupGPRSSIM2.TabStop = false;
            // 
            // txtPasswordSIM2
            // 
            this.txtPasswordSIM2.Location = new System.Drawing.Point(128, 81);
            this.txtPasswordSIM2.MaxLength = 255;
            this.txtPasswordSIM2.Name = "txtPasswordSIM2";
            this.txtPasswordSIM2.Size = new System.Drawing.Size(100, 20);
            this.txtPasswordSIM2.TabIndex = 15;
            this.txtPasswordSIM2.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Пароль";
            // 
            // txtUserSIM2
            // 
            this.txtUserSIM2.Location = new System.Drawing.Point(128, 56);
            this.txtUserSIM2.MaxLength = 255;
            this.txtUserSIM2.Name = "txtUserSIM2";
            this.txtUserSIM2.Size = new System.Drawing.Size(100, 20);
            this.txtUserSIM2.TabIndex = 14;
            this.txtUserSIM2.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Имя пользователя";
            // 
            // txtAPNSIM2
            // 
            this.txtAPNSIM2.Location = new System.Drawing.Point(129, 31);
            this.txtAPNSIM2.MaxLength = 255;
            this.txtAPNSIM2.Name = "txtAPNSIM2";
            this.txtAPNSIM2.Size = new System.Drawing.Size(100, 20);
            this.txtAPNSIM2.TabIndex = 13;
            this.txtAPNSIM2.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Точка доступа (APN)";
            // 
            // chbSim2
            // 
            this.chbSim2.AutoSize = true;
            this.chbSim2.Location = new System.Drawing.Point(360, 12);
            this.chbSim2.Name = "chbSim2";
            this.chbSim2.Size = new System.Drawing.Size(49, 17);
            this.chbSim2.TabIndex = 8;
            this.chbSim2.Text = "Sim2";
            this.chbSim2.UseVisualStyleBackColor = true;
            this.chbSim2.CheckedChanged += new System.EventHandler(this.chbSim2_CheckedChanged);
            // 
            // gbEthernet
            // 
            this.gbEthernet.Controls.Add(this.label19);
            this.gbEthernet.Controls.Add(this.txtTestIntervalEthernet);
            this.gbEthernet.Controls.Add(this.label20);
            this.gbEthernet.Controls.Add(this.txtPortEthernet);
            this.gbEthernet.Controls.Add(this.label18);
            this.gbEthernet.Controls.Add(this.optIPManual);
            this.gbEthernet.Controls.Add(this.groupIPEthernet);
            this.gbEthernet.Controls.Add(this.optIPDHCP);
            this.gbEthernet.Enabled = false;
            this.gbEthernet.Location = new System.Drawing.Point(12, 245);
            this.gbEthernet.Name = "gbEthernet";
            this.gbEthernet.Size = new System.Drawing.Size(653, 166);
            this.gbEthernet.TabIndex = 2;
            this.gbEthernet.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(584, 59);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "минут";
            // 
            // txtTestIntervalEthernet
            // 
            this.txtTestIntervalEthernet.Location = new System.Drawing.Point(474, 55);
            this.txtTestIntervalEthernet.MaxLength = 3;
            this.txtTestIntervalEthernet.Name = "txtTestIntervalEthernet";
            this.txtTestIntervalEthernet.Size = new System.Drawing.Size(100, 20);
            this.txtTestIntervalEthernet.TabIndex = 23;
            this.txtTestIntervalEthernet.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(347, 58);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(115, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "Период теста канала";
            // 
            // txtPortEthernet
            // 
            this.txtPortEthernet.Location = new System.Drawing.Point(475, 23);
            this.txtPortEthernet.MaxLength = 5;
            this.txtPortEthernet.Name = "txtPortEthernet";
            this.txtPortEthernet.Size = new System.Drawing.Size(100, 20);
            this.txtPortEthernet.TabIndex = 22;
            this.txtPortEthernet.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(347, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Локальный порт";
            // 
            // optIPManual
            // 
            this.optIPManual.AutoSize = true;
            this.optIPManual.Location = new System.Drawing.Point(27, 43);
            this.optIPManual.Name = "optIPManual";
            this.optIPManual.Size = new System.Drawing.Size(205, 17);
            this.optIPManual.TabIndex = 18;
            this.optIPManual.TabStop = true;
            this.optIPManual.Text = "Использовать следующий IP-адрес";
            this.optIPManual.UseVisualStyleBackColor = true;
            this.optIPManual.CheckedChanged += new System.EventHandler(this.optIPManual_CheckedChanged);
            // 
            // groupIPEthernet
            // 
            this.groupIPEthernet.Controls.Add(this.txtGWEthernet);
            this.groupIPEthernet.Controls.Add(this.txtMaskEthernet);
            this.groupIPEthernet.Controls.Add(this.label15);
            this.groupIPEthernet.Controls.Add(this.label16);
            this.groupIPEthernet.Controls.Add(this.label17);
            this.groupIPEthernet.Controls.Add(this.txtIPEthernet);
            this.groupIPEthernet.Enabled = false;
            this.groupIPEthernet.Location = new System.Drawing.Point(13, 45);
            this.groupIPEthernet.Name = "groupIPEthernet";
            this.groupIPEthernet.Size = new System.Drawing.Size(289, 111);
            this.groupIPEthernet.TabIndex = 6;
            this.groupIPEthernet.TabStop = false;
            // 
            // txtGWEthernet
            // 
            this.txtGWEthernet.AllowInternalTab = false;
            this.txtGWEthernet.AutoHeight = true;
            this.txtGWEthernet.BackColor = System.Drawing.SystemColors.Window;
            this.txtGWEthernet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGWEthernet.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGWEthernet.Location = new System.Drawing.Point(120, 83);
            this.txtGWEthernet.MinimumSize = new System.Drawing.Size(87, 20);
            this.txtGWEthernet.Name = "txtGWEthernet";
            this.txtGWEthernet.ReadOnly = false;
            this.txtGWEthernet.Size = new System.Drawing.Size(137, 20);
            this.txtGWEthernet.TabIndex = 21;
            this.txtGWEthernet.Text = "...";
            this.txtGWEthernet.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // txtMaskEthernet
            // 
            this.txtMaskEthernet.AllowInternalTab = false;
            this.txtMaskEthernet.AutoHeight = true;
            this.txtMaskEthernet.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaskEthernet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMaskEthernet.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMaskEthernet.Location = new System.Drawing.Point(120, 53);
            this.txtMaskEthernet.MinimumSize = new System.Drawing.Size(87, 20);
            this.txtMaskEthernet.Name = "txtMaskEthernet";
            this.txtMaskEthernet.ReadOnly = false;
            this.txtMaskEthernet.Size = new System.Drawing.Size(137, 20);
            this.txtMaskEthernet.TabIndex = 20;
            this.txtMaskEthernet.Text = "...";
            this.txtMaskEthernet.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Основной шлюз";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "Маска подсети";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "IP-адрес";
            // 
            // txtIPEthernet
            // 
            this.txtIPEthernet.AllowInternalTab = false;
            this.txtIPEthernet.AutoHeight = true;
            this.txtIPEthernet.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPEthernet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtIPEthernet.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIPEthernet.Location = new System.Drawing.Point(120, 23);
            this.txtIPEthernet.MinimumSize = new System.Drawing.Size(87, 20);
            this.txtIPEthernet.Name = "txtIPEthernet";
            this.txtIPEthernet.ReadOnly = false;
            this.txtIPEthernet.Size = new System.Drawing.Size(137, 20);
            this.txtIPEthernet.TabIndex = 19;
            this.txtIPEthernet.Text = "...";
            this.txtIPEthernet.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // optIPDHCP
            // 
            this.optIPDHCP.AutoSize = true;
            this.optIPDHCP.Location = new System.Drawing.Point(27, 22);
            this.optIPDHCP.Name = "optIPDHCP";
            this.optIPDHCP.Size = new System.Drawing.Size(198, 17);
            this.optIPDHCP.TabIndex = 17;
            this.optIPDHCP.TabStop = true;
            this.optIPDHCP.Text = "Получить IP-адрес автоматически";
            this.optIPDHCP.UseVisualStyleBackColor = true;
            this.optIPDHCP.CheckedChanged += new System.EventHandler(this.optIPDHCP_CheckedChanged);
            // 
            // chbEthernet
            // 
            this.chbEthernet.AutoSize = true;
            this.chbEthernet.Location = new System.Drawing.Point(25, 244);
            this.chbEthernet.Name = "chbEthernet";
            this.chbEthernet.Size = new System.Drawing.Size(66, 17);
            this.chbEthernet.TabIndex = 16;
            this.chbEthernet.Text = "Ethernet";
            this.chbEthernet.UseVisualStyleBackColor = true;
            this.chbEthernet.CheckedChanged += new System.EventHandler(this.chbEthernet_CheckedChanged);
            // 
            // gbWiFi
            // 
            this.gbWiFi.Controls.Add(this.txtWIFIPassword);
            this.gbWiFi.Controls.Add(this.label27);
            this.gbWiFi.Controls.Add(this.txtSSID);
            this.gbWiFi.Controls.Add(this.label28);
            this.gbWiFi.Controls.Add(this.label21);
            this.gbWiFi.Controls.Add(this.txtTestIntervalWiFi);
            this.gbWiFi.Controls.Add(this.label22);
            this.gbWiFi.Controls.Add(this.txtPortWiFi);
            this.gbWiFi.Controls.Add(this.label23);
            this.gbWiFi.Controls.Add(this.optWiFiManual);
            this.gbWiFi.Controls.Add(this.groupIPWiFi);
            this.gbWiFi.Controls.Add(this.optWiFiDHCP);
            this.gbWiFi.Enabled = false;
            this.gbWiFi.Location = new System.Drawing.Point(12, 420);
            this.gbWiFi.Name = "gbWiFi";
            this.gbWiFi.Size = new System.Drawing.Size(653, 167);
            this.gbWiFi.TabIndex = 3;
            this.gbWiFi.TabStop = false;
            // 
            // txtWIFIPassword
            // 
            this.txtWIFIPassword.Location = new System.Drawing.Point(487, 134);
            this.txtWIFIPassword.MaxLength = 255;
            this.txtWIFIPassword.Name = "txtWIFIPassword";
            this.txtWIFIPassword.Size = new System.Drawing.Size(100, 20);
            this.txtWIFIPassword.TabIndex = 33;
            this.txtWIFIPassword.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(347, 135);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 13);
            this.label27.TabIndex = 28;
            this.label27.Text = "Пароль";
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(487, 97);
            this.txtSSID.MaxLength = 255;
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(100, 20);
            this.txtSSID.TabIndex = 32;
            this.txtSSID.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(346, 98);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(89, 13);
            this.label28.TabIndex = 26;
            this.label28.Text = "Имя сети (SSID)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(597, 63);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 25;
            this.label21.Text = "минут";
            // 
            // txtTestIntervalWiFi
            // 
            this.txtTestIntervalWiFi.Location = new System.Drawing.Point(487, 60);
            this.txtTestIntervalWiFi.MaxLength = 3;
            this.txtTestIntervalWiFi.Name = "txtTestIntervalWiFi";
            this.txtTestIntervalWiFi.Size = new System.Drawing.Size(100, 20);
            this.txtTestIntervalWiFi.TabIndex = 31;
            this.txtTestIntervalWiFi.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(346, 61);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(115, 13);
            this.label22.TabIndex = 23;
            this.label22.Text = "Период теста канала";
            // 
            // txtPortWiFi
            // 
            this.txtPortWiFi.Location = new System.Drawing.Point(488, 23);
            this.txtPortWiFi.MaxLength = 5;
            this.txtPortWiFi.Name = "txtPortWiFi";
            this.txtPortWiFi.Size = new System.Drawing.Size(100, 20);
            this.txtPortWiFi.TabIndex = 30;
            this.txtPortWiFi.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(346, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(91, 13);
            this.label23.TabIndex = 21;
            this.label23.Text = "Локальный порт";
            // 
            // optWiFiManual
            // 
            this.optWiFiManual.AutoSize = true;
            this.optWiFiManual.Location = new System.Drawing.Point(25, 43);
            this.optWiFiManual.Name = "optWiFiManual";
            this.optWiFiManual.Size = new System.Drawing.Size(205, 17);
            this.optWiFiManual.TabIndex = 26;
            this.optWiFiManual.TabStop = true;
            this.optWiFiManual.Text = "Использовать следующий IP-адрес";
            this.optWiFiManual.UseVisualStyleBackColor = true;
            this.optWiFiManual.CheckedChanged += new System.EventHandler(this.optWiFiManual_CheckedChanged);
            // 
            // groupIPWiFi
            // 
            this.groupIPWiFi.Controls.Add(this.txtGWWiFi);
            this.groupIPWiFi.Controls.Add(this.txtMaskWiFi);
            this.groupIPWiFi.Controls.Add(this.label24);
            this.groupIPWiFi.Controls.Add(this.label25);
            this.groupIPWiFi.Controls.Add(this.label26);
            this.groupIPWiFi.Controls.Add(this.txtIPWiFi);
            this.groupIPWiFi.Enabled = false;
            this.groupIPWiFi.Location = new System.Drawing.Point(11, 45);
            this.groupIPWiFi.Name = "groupIPWiFi";
            this.groupIPWiFi.Size = new System.Drawing.Size(291, 111);
            this.groupIPWiFi.TabIndex = 20;
            this.groupIPWiFi.TabStop = false;
            // 
            // txtGWWiFi
            // 
            this.txtGWWiFi.AllowInternalTab = false;
            this.txtGWWiFi.AutoHeight = true;
            this.txtGWWiFi.BackColor = System.Drawing.SystemColors.Window;
            this.txtGWWiFi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGWWiFi.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGWWiFi.Location = new System.Drawing.Point(120, 83);
            this.txtGWWiFi.MinimumSize = new System.Drawing.Size(87, 20);
            this.txtGWWiFi.Name = "txtGWWiFi";
            this.txtGWWiFi.ReadOnly = false;
            this.txtGWWiFi.Size = new System.Drawing.Size(137, 20);
            this.txtGWWiFi.TabIndex = 29;
            this.txtGWWiFi.Text = "...";
            this.txtGWWiFi.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // txtMaskWiFi
            // 
            this.txtMaskWiFi.AllowInternalTab = false;
            this.txtMaskWiFi.AutoHeight = true;
            this.txtMaskWiFi.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaskWiFi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMaskWiFi.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMaskWiFi.Location = new System.Drawing.Point(120, 53);
            this.txtMaskWiFi.MinimumSize = new System.Drawing.Size(87, 20);
            this.txtMaskWiFi.Name = "txtMaskWiFi";
            this.txtMaskWiFi.ReadOnly = false;
            this.txtMaskWiFi.Size = new System.Drawing.Size(137, 20);
            this.txtMaskWiFi.TabIndex = 28;
            this.txtMaskWiFi.Text = "...";
            this.txtMaskWiFi.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 86);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(88, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "Основной шлюз";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(84, 13);
            this.label25.TabIndex = 18;
            this.label25.Text = "Маска подсети";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 26);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(50, 13);
            this.label26.TabIndex = 17;
            this.label26.Text = "IP-адрес";
            // 
            // txtIPWiFi
            // 
            this.txtIPWiFi.AllowInternalTab = false;
            this.txtIPWiFi.AutoHeight = true;
            this.txtIPWiFi.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPWiFi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtIPWiFi.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIPWiFi.Location = new System.Drawing.Point(120, 23);
            this.txtIPWiFi.MinimumSize = new System.Drawing.Size(87, 20);
            this.txtIPWiFi.Name = "txtIPWiFi";
            this.txtIPWiFi.ReadOnly = false;
            this.txtIPWiFi.Size = new System.Drawing.Size(137, 20);
            this.txtIPWiFi.TabIndex = 27;
            this.txtIPWiFi.Text = "...";
            this.txtIPWiFi.TextChanged += new System.EventHandler(this.txtField_TextChanged);
            // 
            // optWiFiDHCP
            // 
            this.optWiFiDHCP.AutoSize = true;
            this.optWiFiDHCP.Location = new System.Drawing.Point(25, 22);
            this.optWiFiDHCP.Name = "optWiFiDHCP";
            this.optWiFiDHCP.Size = new System.Drawing.Size(198, 17);
            this.optWiFiDHCP.TabIndex = 25;
            this.optWiFiDHCP.TabStop = true;
            this.optWiFiDHCP.Text = "Получить IP-адрес автоматически";
            this.optWiFiDHCP.UseVisualStyleBackColor = true;
            this.optWiFiDHCP.CheckedChanged += new System.EventHandler(this.optWiFiDHCP_CheckedChanged);
            // 
            // chbWiFi
            // 
            this.chbWiFi.AutoSize = true;
            this.chbWiFi.Location = new System.Drawing.Point(25, 420);
            this.chbWiFi.Name = "chbWiFi";
            this.chbWiFi.Size = new System.Drawing.Size(50, 17);
            this.chbWiFi.TabIndex = 24;
            this.chbWiFi.Text = "Wi-Fi";
            this.chbWiFi.UseVisualStyleBackColor = true;
            this.chbWiFi.CheckedChanged += new System.EventHandler(this.chbWiFi_CheckedChanged);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(556, 757);
            this.btClose.MinimumSize = new System.Drawing.Size(0, 21);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(109, 23);
            this.btClose.TabIndex = 35;
            this.btClose.Text = "Отмена";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btApply.Location = new System.Drawing.Point(441, 757);
            this.btApply.MinimumSize = new System.Drawing.Size(0, 21);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(109, 23);
            this.btApply.TabIndex = 34;
            this.btApply.Text = "Сохранить";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.containerItems);
            this.groupBox1.Location = new System.Drawing.Point(12, 603);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(651, 148);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Таблица дозвона";
            // 
            // containerItems
            // 
            this.containerItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerItems.Location = new System.Drawing.Point(6, 16);
            this.containerItems.Name = "containerItems";
            this.containerItems.Size = new System.Drawing.Size(639, 126);
            this.containerItems.TabIndex = 0;
            // 
            // FModemGE_US
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 792);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbWiFi);
            this.Controls.Add(this.chbEthernet);
            this.Controls.Add(this.chbSim2);
            this.Controls.Add(this.chbSim1);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.gbWiFi);
            this.Controls.Add(this.gbEthernet);
            this.Controls.Add(this.gbSim2);
            this.Controls.Add(this.gbSim1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FModemGE_US";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки коммуникаторов";
            this.gbSim1.ResumeLayout(false);
            this.gbSim1.PerformLayout();
            this.groupGPRSSIM1.ResumeLayout(false);
            this.groupGPRSSIM1.PerformLayout();
            this.gbSim2.ResumeLayout(false);
            this.gbSim2.PerformLayout();
            this.groupGPRSSIM2.ResumeLayout(false);
            this.groupGPRSSIM2.PerformLayout();
            this.gbEthernet.ResumeLayout(false);
            this.gbEthernet.PerformLayout();
            this.groupIPEthernet.ResumeLayout(false);
            this.groupIPEthernet.PerformLayout();
            this.gbWiFi.ResumeLayout(false);
            this.gbWiFi.PerformLayout();
            this.groupIPWiFi.ResumeLayout(false);
            this.groupIPWiFi.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gbSim1;
        private System.Windows.Forms.CheckBox chbSim1;
        private System.Windows.Forms.GroupBox gbSim2;
        private System.Windows.Forms.CheckBox chbSim2;
        private System.Windows.Forms.GroupBox gbEthernet;
        private System.Windows.Forms.CheckBox chbEthernet;
        private System.Windows.Forms.GroupBox gbWiFi;
        private System.Windows.Forms.CheckBox chbWiFi;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.TextBox txtNumberSIM1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUSSDBalanceSIM1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTestSIM1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupGPRSSIM1;
        private System.Windows.Forms.CheckBox chkGPRSSIM1;
        private System.Windows.Forms.TextBox txtPasswordSIM1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUserSIM1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAPNSIM1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkGPRSSIM2;
        private System.Windows.Forms.TextBox txtUSSDBalanceSIM2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTestSIM2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNumberSIM2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupGPRSSIM2;
        private System.Windows.Forms.TextBox txtPasswordSIM2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtUserSIM2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAPNSIM2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton optIPManual;
        private System.Windows.Forms.RadioButton optIPDHCP;
        private System.Windows.Forms.GroupBox groupIPEthernet;
        private IPAddressControlLib.IPAddressControl txtIPEthernet;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private IPAddressControlLib.IPAddressControl txtGWEthernet;
        private IPAddressControlLib.IPAddressControl txtMaskEthernet;
        private System.Windows.Forms.TextBox txtPortEthernet;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTestIntervalEthernet;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtTestIntervalWiFi;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtPortWiFi;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton optWiFiManual;
        private System.Windows.Forms.GroupBox groupIPWiFi;
        private IPAddressControlLib.IPAddressControl txtGWWiFi;
        private IPAddressControlLib.IPAddressControl txtMaskWiFi;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private IPAddressControlLib.IPAddressControl txtIPWiFi;
        private System.Windows.Forms.RadioButton optWiFiDHCP;
        private System.Windows.Forms.TextBox txtWIFIPassword;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.GroupBox groupBox1;
        private PelreNor.UserControls.TableRulesModem.ItemRuleContainer containerItems;
    }
}
