using PelreNor.UserControls;

namespace PelreNor.FormIntegrated
{
    partial class us2CB
    {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.modePcn1RemoteManagement = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.modePcn1ClosedAlarm = new System.Windows.Forms.RadioButton();
            this.modePcn1OpenedAlarm = new System.Windows.Forms.RadioButton();
            this.modePcn1ClosedNormal = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.modePcn3RemoteManagement = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.modePcn3ClosedPost = new System.Windows.Forms.RadioButton();
            this.modePcn3ClosedFire = new System.Windows.Forms.RadioButton();
            this.modePcn3AlwaysOpened = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.modePcn2RemoteManagement = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.modePcn2ClosedAlarm = new System.Windows.Forms.RadioButton();
            this.modePcn2OpenedAlarm = new System.Windows.Forms.RadioButton();
            this.modePcn2ClosedNormal = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.modeOPVRemoteManagement = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.modeOPVPost = new System.Windows.Forms.RadioButton();
            this.modeOPVStart = new System.Windows.Forms.RadioButton();
            this.modeOPVAlwaysOff = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.fire1ToPCN1No = new System.Windows.Forms.RadioButton();
            this.fire1ToPCN1Yes = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.no220ToRelePCN4NoSend = new System.Windows.Forms.RadioButton();
            this.no220ToRelePCN4Send = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.UDPNo = new System.Windows.Forms.RadioButton();
            this.UDPYes = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.controlTMNo = new System.Windows.Forms.RadioButton();
            this.controlTMYes = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonControlNo = new System.Windows.Forms.RadioButton();
            this.buttonControlYes = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.startFire2 = new System.Windows.Forms.RadioButton();
            this.startFire1 = new System.Windows.Forms.RadioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.fixFaultNo = new System.Windows.Forms.RadioButton();
            this.fixFaultYes = new System.Windows.Forms.RadioButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.autoReturnNo = new System.Windows.Forms.RadioButton();
            this.autoReturnYes = new System.Windows.Forms.RadioButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.verifSoundNo = new System.Windows.Forms.RadioButton();
            this.verifSoundYes = new System.Windows.Forms.RadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.limitTimeSoundFireNo = new System.Windows.Forms.RadioButton();
            this.limitTimeSoundFireYes = new System.Windows.Forms.RadioButton();
            this.panel15 = new System.Windows.Forms.Panel();
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.modePcn1RemoteManagement);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.modePcn1ClosedAlarm);
            this.panel1.Controls.Add(this.modePcn1OpenedAlarm);
            this.panel1.Controls.Add(this.modePcn1ClosedNormal);
            this.panel1.Location = new System.Drawing.Point(31, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(358, 77);
            this.panel1.TabIndex = 0;
            // 
            // modePcn1RemoteManagement
            // 
            this.modePcn1RemoteManagement.AutoSize = true;
            this.modePcn1RemoteManagement.Location = new System.Drawing.Point(179, 58);
            this.modePcn1RemoteManagement.Name = "modePcn1RemoteManagement";
            this.modePcn1RemoteManagement.Size = new System.Drawing.Size(143, 17);
            this.modePcn1RemoteManagement.TabIndex = 4;
            this.modePcn1RemoteManagement.Text = "Удаленное управление";
            this.modePcn1RemoteManagement.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Режим работы реле ПЦН1";
            // 
            // modePcn1ClosedAlarm
            // 
            this.modePcn1ClosedAlarm.AutoSize = true;
            this.modePcn1ClosedAlarm.Location = new System.Drawing.Point(179, 39);
            this.modePcn1ClosedAlarm.Name = "modePcn1ClosedAlarm";
            this.modePcn1ClosedAlarm.Size = new System.Drawing.Size(141, 17);
            this.modePcn1ClosedAlarm.TabIndex = 2;
            this.modePcn1ClosedAlarm.Text = "Замкнут, если тревога";
            this.modePcn1ClosedAlarm.UseVisualStyleBackColor = true;
            // 
            // modePcn1OpenedAlarm
            // 
            this.modePcn1OpenedAlarm.AutoSize = true;
            this.modePcn1OpenedAlarm.Location = new System.Drawing.Point(179, 21);
            this.modePcn1OpenedAlarm.Name = "modePcn1OpenedAlarm";
            this.modePcn1OpenedAlarm.Size = new System.Drawing.Size(150, 17);
            this.modePcn1OpenedAlarm.TabIndex = 1;
            this.modePcn1OpenedAlarm.Text = "Разомкнут если тревога";
            this.modePcn1OpenedAlarm.UseVisualStyleBackColor = true;
            // 
            // modePcn1ClosedNormal
            // 
            this.modePcn1ClosedNormal.AutoSize = true;
            this.modePcn1ClosedNormal.Checked = true;
            this.modePcn1ClosedNormal.Location = new System.Drawing.Point(179, 3);
            this.modePcn1ClosedNormal.Name = "modePcn1ClosedNormal";
            this.modePcn1ClosedNormal.Size = new System.Drawing.Size(163, 17);
            this.modePcn1ClosedNormal.TabIndex = 0;
            this.modePcn1ClosedNormal.TabStop = true;
            this.modePcn1ClosedNormal.Text = "Замкнут, если все в норме";
            this.modePcn1ClosedNormal.UseVisualStyleBackColor = true;
            this.modePcn1ClosedNormal.CheckedChanged += new System.EventHandler(this.clickCheck);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.modePcn3RemoteManagement);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.modePcn3ClosedPost);
            this.panel3.Controls.Add(this.modePcn3ClosedFire);
            this.panel3.Controls.Add(this.modePcn3AlwaysOpened);
            this.panel3.Location = new System.Drawing.Point(31, 225);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(358, 77);
            this.panel3.TabIndex = 2;
            // 
            // modePcn3RemoteManagement
            // 
            this.modePcn3RemoteManagement.AutoSize = true;
            this.modePcn3RemoteManagement.Location = new System.Drawing.Point(179, 57);
            this.modePcn3RemoteManagement.Name = "modePcn3RemoteManagement";
            this.modePcn3RemoteManagement.Size = new System.Drawing.Size(143, 17);
            this.modePcn3RemoteManagement.TabIndex = 4;
            this.modePcn3RemoteManagement.Text = "Удаленное управление";
            this.modePcn3RemoteManagement.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Режим работы реле ПЦН3";
            // 
            // modePcn3ClosedPost
            // 
            this.modePcn3ClosedPost.AutoSize = true;
            this.modePcn3ClosedPost.Location = new System.Drawing.Point(179, 39);
            this.modePcn3ClosedPost.Name = "modePcn3ClosedPost";
            this.modePcn3ClosedPost.Size = new System.Drawing.Size(127, 17);
            this.modePcn3ClosedPost.TabIndex = 2;
            this.modePcn3ClosedPost.Text = "Замкнут при взятии";
            this.modePcn3ClosedPost.UseVisualStyleBackColor = true;
            // 
            // modePcn3ClosedFire
            // 
            this.modePcn3ClosedFire.AutoSize = true;
            this.modePcn3ClosedFire.Location = new System.Drawing.Point(179, 21);
            this.modePcn3ClosedFire.Name = "modePcn3ClosedFire";
            this.modePcn3ClosedFire.Size = new System.Drawing.Size(130, 17);
            this.modePcn3ClosedFire.TabIndex = 1;
            this.modePcn3ClosedFire.Text = "Замкнут при пожаре";
            this.modePcn3ClosedFire.UseVisualStyleBackColor = true;
            // 
            // modePcn3AlwaysOpened
            // 
            this.modePcn3AlwaysOpened.AutoSize = true;
            this.modePcn3AlwaysOpened.Checked = true;
            this.modePcn3AlwaysOpened.Location = new System.Drawing.Point(179, 3);
            this.modePcn3AlwaysOpened.Name = "modePcn3AlwaysOpened";
            this.modePcn3AlwaysOpened.Size = new System.Drawing.Size(118, 17);
            this.modePcn3AlwaysOpened.TabIndex = 0;
            this.modePcn3AlwaysOpened.TabStop = true;
            this.modePcn3AlwaysOpened.Text = "Всегда разомкнут";
            this.modePcn3AlwaysOpened.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.modePcn2RemoteManagement);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.modePcn2ClosedAlarm);
            this.panel2.Controls.Add(this.modePcn2OpenedAlarm);
            this.panel2.Controls.Add(this.modePcn2ClosedNormal);
            this.panel2.Location = new System.Drawing.Point(31, 141);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(358, 77);
            this.panel2.TabIndex = 3;
            // 
            // modePcn2RemoteManagement
            // 
            this.modePcn2RemoteManagement.AutoSize = true;
            this.modePcn2RemoteManagement.Location = new System.Drawing.Point(179, 58);
            this.modePcn2RemoteManagement.Name = "modePcn2RemoteManagement";
            this.modePcn2RemoteManagement.Size = new System.Drawing.Size(143, 17);
            this.modePcn2RemoteManagement.TabIndex = 4;
            this.modePcn2RemoteManagement.Text = "Удаленное управление";
            this.modePcn2RemoteManagement.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Режим работы реле ПЦН2";
            // 
            // modePcn2ClosedAlarm
            // 
            this.modePcn2ClosedAlarm.AutoSize = true;
            this.modePcn2ClosedAlarm.Location = new System.Drawing.Point(179, 39);
            this.modePcn2ClosedAlarm.Name = "modePcn2ClosedAlarm";
            this.modePcn2ClosedAlarm.Size = new System.Drawing.Size(141, 17);
            this.modePcn2ClosedAlarm.TabIndex = 2;
            this.modePcn2ClosedAlarm.Text = "Замкнут, если тревога";
            this.modePcn2ClosedAlarm.UseVisualStyleBackColor = true;
            // 
            // modePcn2OpenedAlarm
            // 
            this.modePcn2OpenedAlarm.AutoSize = true;
            this.modePcn2OpenedAlarm.Location = new System.Drawing.Point(179, 21);
            this.modePcn2OpenedAlarm.Name = "modePcn2OpenedAlarm";
            this.modePcn2OpenedAlarm.Size = new System.Drawing.Size(150, 17);
            this.modePcn2OpenedAlarm.TabIndex = 1;
            this.modePcn2OpenedAlarm.Text = "Разомкнут если тревога";
            this.modePcn2OpenedAlarm.UseVisualStyleBackColor = true;
            // 
            // modePcn2ClosedNormal
            // 
            this.modePcn2ClosedNormal.AutoSize = true;
            this.modePcn2ClosedNormal.Checked = true;
            this.modePcn2ClosedNormal.Location = new System.Drawing.Point(179, 3);
            this.modePcn2ClosedNormal.Name = "modePcn2ClosedNormal";
            this.modePcn2ClosedNormal.Size = new System.Drawing.Size(163, 17);
            this.modePcn2ClosedNormal.TabIndex = 0;
            this.modePcn2ClosedNormal.TabStop = true;
            this.modePcn2ClosedNormal.Text = "Замкнут, если все в норме";
            this.modePcn2ClosedNormal.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.modeOPVRemoteManagement);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.modeOPVPost);
            this.panel4.Controls.Add(this.modeOPVStart);
            this.panel4.Controls.Add(this.modeOPVAlwaysOff);
            this.panel4.Location = new System.Drawing.Point(31, 309);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(358, 77);
            this.panel4.TabIndex = 4;
            // 
            // modeOPVRemoteManagement
            // 
            this.modeOPVRemoteManagement.AutoSize = true;
            this.modeOPVRemoteManagement.Location = new System.Drawing.Point(179, 58);
            this.modeOPVRemoteManagement.Name = "modeOPVRemoteManagement";
            this.modeOPVRemoteManagement.Size = new System.Drawing.Size(143, 17);
            this.modeOPVRemoteManagement.TabIndex = 4;
            this.modeOPVRemoteManagement.Text = "Удаленное управление";
            this.modeOPVRemoteManagement.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(148, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Режим работы выхода ОПВ";
            // 
            // modeOPVPost
            // 
            this.modeOPVPost.AutoSize = true;
            this.modeOPVPost.Location = new System.Drawing.Point(179, 39);
            this.modeOPVPost.Name = "modeOPVPost";
            this.modeOPVPost.Size = new System.Drawing.Size(83, 17);
            this.modeOPVPost.TabIndex = 2;
            this.modeOPVPost.Text = "При взятии";
            this.modeOPVPost.UseVisualStyleBackColor = true;
            // 
            // modeOPVStart
            // 
            this.modeOPVStart.AutoSize = true;
            this.modeOPVStart.Location = new System.Drawing.Point(179, 21);
            this.modeOPVStart.Name = "modeOPVStart";
            this.modeOPVStart.Size = new System.Drawing.Size(77, 17);
            this.modeOPVStart.TabIndex = 1;
            this.modeOPVStart.Text = "При пуске";
            this.modeOPVStart.UseVisualStyleBackColor = true;
            // 
            // modeOPVAlwaysOff
            // 
            this.modeOPVAlwaysOff.AutoSize = true;
            this.modeOPVAlwaysOff.Checked = true;
            this.modeOPVAlwaysOff.Location = new System.Drawing.Point(179, 3);
            this.modeOPVAlwaysOff.Name = "modeOPVAlwaysOff";
            this.modeOPVAlwaysOff.Size = new System.Drawing.Size(115, 17);
            this.modeOPVAlwaysOff.TabIndex = 0;
            this.modeOPVAlwaysOff.TabStop = true;
            this.modeOPVAlwaysOff.Text = "Всегда выключен";
            this.modeOPVAlwaysOff.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.fire1ToPCN1No);
            this.panel5.Controls.Add(this.fire1ToPCN1Yes);
            this.panel5.Location = new System.Drawing.Point(31, 394);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(358, 40);
            this.panel5.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 31);
            this.label5.TabIndex = 3;
            this.label5.Text = "Разрешить выдачу сигнала \'Пожар1\' на ПЦН";
            // 
            // fire1ToPCN1No
            // 
            this.fire1ToPCN1No.AutoSize = true;
            this.fire1ToPCN1No.Location = new System.Drawing.Point(179, 21);
            this.fire1ToPCN1No.Name = "fire1ToPCN1No";
            this.fire1ToPCN1No.Size = new System.Drawing.Size(83, 17);
            this.fire1ToPCN1No.TabIndex = 1;
            this.fire1ToPCN1No.Text = "Запрещено";
            this.fire1ToPCN1No.UseVisualStyleBackColor = true;
            // 
            // fire1ToPCN1Yes
            // 
            this.fire1ToPCN1Yes.AutoSize = true;
            this.fire1ToPCN1Yes.Checked = true;
            this.fire1ToPCN1Yes.Location = new System.Drawing.Point(179, 3);
            this.fire1ToPCN1Yes.Name = "fire1ToPCN1Yes";
            this.fire1ToPCN1Yes.Size = new System.Drawing.Size(82, 17);
            this.fire1ToPCN1Yes.TabIndex = 0;
            this.fire1ToPCN1Yes.TabStop = true;
            this.fire1ToPCN1Yes.Text = "Разрешено";
            this.fire1ToPCN1Yes.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.no220ToRelePCN4NoSend);
            this.panel6.Controls.Add(this.no220ToRelePCN4Send);
            this.panel6.Location = new System.Drawing.Point(31, 442);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(358, 40);
            this.panel6.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 31);
            this.label6.TabIndex = 3;
            this.label6.Text = "Извещение об отсутствии 220В на реле ПЦН4";
            // 
            // no220ToRelePCN4NoSend
            // 
            this.no220ToRelePCN4NoSend.AutoSize = true;
            this.no220ToRelePCN4NoSend.Location = new System.Drawing.Point(179, 21);
            this.no220ToRelePCN4NoSend.Name = "no220ToRelePCN4NoSend";
            this.no220ToRelePCN4NoSend.Size = new System.Drawing.Size(100, 17);
            this.no220ToRelePCN4NoSend.TabIndex = 1;
            this.no220ToRelePCN4NoSend.Text = "Не отправлять";
            this.no220ToRelePCN4NoSend.UseVisualStyleBackColor = true;
            // 
            // no220ToRelePCN4Send
            // 
            this.no220ToRelePCN4Send.AutoSize = true;
            this.no220ToRelePCN4Send.Checked = true;
            this.no220ToRelePCN4Send.Location = new System.Drawing.Point(179, 3);
            this.no220ToRelePCN4Send.Name = "no220ToRelePCN4Send";
            this.no220ToRelePCN4Send.Size = new System.Drawing.Size(85, 17);
            this.no220ToRelePCN4Send.TabIndex = 0;
            this.no220ToRelePCN4Send.TabStop = true;
            this.no220ToRelePCN4Send.Text = "Отправлять";
            this.no220ToRelePCN4Send.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.UDPNo);
            this.panel7.Controls.Add(this.UDPYes);
            this.panel7.Location = new System.Drawing.Point(470, 57);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(358, 40);
            this.panel7.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(191, 31);
            this.label7.TabIndex = 3;
            this.label7.Text = "Работа УДП";
            // 
            // UDPNo
            // 
            this.UDPNo.AutoSize = true;
            this.UDPNo.Location = new System.Drawing.Point(211, 21);
            this.UDPNo.Name = "UDPNo";
            this.UDPNo.Size = new System.Drawing.Size(78, 17);
            this.UDPNo.TabIndex = 1;
            this.UDPNo.Text = "Запретить";
            this.UDPNo.UseVisualStyleBackColor = true;
            // 
            // UDPYes
            // 
            this.UDPYes.AutoSize = true;
            this.UDPYes.Checked = true;
            this.UDPYes.Location = new System.Drawing.Point(211, 3);
            this.UDPYes.Name = "UDPYes";
            this.UDPYes.Size = new System.Drawing.Size(81, 17);
            this.UDPYes.TabIndex = 0;
            this.UDPYes.TabStop = true;
            this.UDPYes.Text = "Разрешить";
            this.UDPYes.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.Controls.Add(this.label8);
            this.panel8.Controls.Add(this.controlTMNo);
            this.panel8.Controls.Add(this.controlTMYes);
            this.panel8.Location = new System.Drawing.Point(470, 103);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(358, 40);
            this.panel8.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(191, 31);
            this.label8.TabIndex = 3;
            this.label8.Text = "Контроль линии ТМ";
            // 
            // controlTMNo
            // 
            this.controlTMNo.AutoSize = true;
            this.controlTMNo.Location = new System.Drawing.Point(211, 21);
            this.controlTMNo.Name = "controlTMNo";
            this.controlTMNo.Size = new System.Drawing.Size(78, 17);
            this.controlTMNo.TabIndex = 1;
            this.controlTMNo.Text = "Запретить";
            this.controlTMNo.UseVisualStyleBackColor = true;
            // 
            // controlTMYes
            // 
            this.controlTMYes.AutoSize = true;
            this.controlTMYes.Checked = true;
            this.controlTMYes.Location = new System.Drawing.Point(211, 3);
            this.controlTMYes.Name = "controlTMYes";
            this.controlTMYes.Size = new System.Drawing.Size(81, 17);
            this.controlTMYes.TabIndex = 0;
            this.controlTMYes.TabStop = true;
            this.controlTMYes.Text = "Разрешить";
            this.controlTMYes.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.Control;
            this.panel9.Controls.Add(this.label9);
            this.panel9.Controls.Add(this.buttonControlNo);
            this.panel9.Controls.Add(this.buttonControlYes);
            this.panel9.Location = new System.Drawing.Point(470, 149);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(358, 40);
            this.panel9.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(191, 31);
            this.label9.TabIndex = 3;
            this.label9.Text = "Кнопка \'Управление\'";
            // 
            // buttonControlNo
            // 
            this.buttonControlNo.AutoSize = true;
            this.buttonControlNo.Location = new System.Drawing.Point(211, 21);
            this.buttonControlNo.Name = "buttonControlNo";
            this.buttonControlNo.Size = new System.Drawing.Size(78, 17);
            this.buttonControlNo.TabIndex = 1;
            this.buttonControlNo.Text = "Запретить";
            this.buttonControlNo.UseVisualStyleBackColor = true;
            // 
            // buttonControlYes
            // 
            this.buttonControlYes.AutoSize = true;
            this.buttonControlYes.Checked = true;
            this.buttonControlYes.Location = new System.Drawing.Point(211, 3);
            this.buttonControlYes.Name = "buttonControlYes";
            this.buttonControlYes.Size = new System.Drawing.Size(81, 17);
            this.buttonControlYes.TabIndex = 0;
            this.buttonControlYes.TabStop = true;
            this.buttonControlYes.Text = "Разрешить";
            this.buttonControlYes.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.Control;
            this.panel10.Controls.Add(this.label10);
            this.panel10.Controls.Add(this.startFire2);
            this.panel10.Controls.Add(this.startFire1);
            this.panel10.Location = new System.Drawing.Point(470, 195);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(358, 40);
            this.panel10.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(3, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(191, 31);
            this.label10.TabIndex = 3;
            this.label10.Text = "Пуск по Пожар2/Пожар1";
            // 
            // startFire2
            // 
            this.startFire2.AutoSize = true;
            this.startFire2.Location = new System.Drawing.Point(211, 21);
            this.startFire2.Name = "startFire2";
            this.startFire2.Size = new System.Drawing.Size(80, 17);
            this.startFire2.TabIndex = 1;
            this.startFire2.Text = "по Пожар2";
            this.startFire2.UseVisualStyleBackColor = true;
            // 
            // startFire1
            // 
            this.startFire1.AutoSize = true;
            this.startFire1.Checked = true;
            this.startFire1.Location = new System.Drawing.Point(211, 3);
            this.startFire1.Name = "startFire1";
            this.startFire1.Size = new System.Drawing.Size(80, 17);
            this.startFire1.TabIndex = 0;
            this.startFire1.TabStop = true;
            this.startFire1.Text = "по Пожар1";
            this.startFire1.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.Controls.Add(this.label11);
            this.panel11.Controls.Add(this.fixFaultNo);
            this.panel11.Controls.Add(this.fixFaultYes);
            this.panel11.Location = new System.Drawing.Point(470, 241);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(358, 40);
            this.panel11.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(3, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(191, 31);
            this.label11.TabIndex = 3;
            this.label11.Text = "Фиксация неисправностей до сброса";
            // 
            // fixFaultNo
            // 
            this.fixFaultNo.AutoSize = true;
            this.fixFaultNo.Location = new System.Drawing.Point(211, 21);
            this.fixFaultNo.Name = "fixFaultNo";
            this.fixFaultNo.Size = new System.Drawing.Size(109, 17);
            this.fixFaultNo.TabIndex = 1;
            this.fixFaultNo.Text = "Не фиксировать";
            this.fixFaultNo.UseVisualStyleBackColor = true;
            // 
            // fixFaultYes
            // 
            this.fixFaultYes.AutoSize = true;
            this.fixFaultYes.Checked = true;
            this.fixFaultYes.Location = new System.Drawing.Point(211, 3);
            this.fixFaultYes.Name = "fixFaultYes";
            this.fixFaultYes.Size = new System.Drawing.Size(95, 17);
            this.fixFaultYes.TabIndex = 0;
            this.fixFaultYes.TabStop = true;
            this.fixFaultYes.Text = "Фиксировать";
            this.fixFaultYes.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.Control;
            this.panel12.Controls.Add(this.label12);
            this.panel12.Controls.Add(this.autoReturnNo);
            this.panel12.Controls.Add(this.autoReturnYes);
            this.panel12.Location = new System.Drawing.Point(470, 287);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(358, 40);
            this.panel12.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(191, 31);
            this.label12.TabIndex = 3;
            this.label12.Text = "Автовозврат для охранных зон";
            // 
            // autoReturnNo
            // 
            this.autoReturnNo.AutoSize = true;
            this.autoReturnNo.Location = new System.Drawing.Point(211, 21);
            this.autoReturnNo.Name = "autoReturnNo";
            this.autoReturnNo.Size = new System.Drawing.Size(82, 17);
            this.autoReturnNo.TabIndex = 1;
            this.autoReturnNo.Text = "Выключить";
            this.autoReturnNo.UseVisualStyleBackColor = true;
            // 
            // autoReturnYes
            // 
            this.autoReturnYes.AutoSize = true;
            this.autoReturnYes.Checked = true;
            this.autoReturnYes.Location = new System.Drawing.Point(211, 3);
            this.autoReturnYes.Name = "autoReturnYes";
            this.autoReturnYes.Size = new System.Drawing.Size(74, 17);
            this.autoReturnYes.TabIndex = 0;
            this.autoReturnYes.TabStop = true;
            this.autoReturnYes.Text = "Включить";
            this.autoReturnYes.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.SystemColors.Control;
            this.panel13.Controls.Add(this.label13);
            this.panel13.Controls.Add(this.verifSoundNo);
            this.panel13.Controls.Add(this.verifSoundYes);
            this.panel13.Location = new System.Drawing.Point(470, 333);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(358, 40);
            this.panel13.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(191, 31);
            this.label13.TabIndex = 3;
            this.label13.Text = "Подтверждение звуком постановки/снятия ключом";
            // 
            // verifSoundNo
            // 
            this.verifSoundNo.AutoSize = true;
            this.verifSoundNo.Location = new System.Drawing.Point(211, 21);
            this.verifSoundNo.Name = "verifSoundNo";
            this.verifSoundNo.Size = new System.Drawing.Size(82, 17);
            this.verifSoundNo.TabIndex = 1;
            this.verifSoundNo.Text = "Выключить";
            this.verifSoundNo.UseVisualStyleBackColor = true;
            // 
            // verifSoundYes
            // 
            this.verifSoundYes.AutoSize = true;
            this.verifSoundYes.Checked = true;
            this.verifSoundYes.Location = new System.Drawing.Point(211, 3);
            this.verifSoundYes.Name = "verifSoundYes";
            this.verifSoundYes.Size = new System.Drawing.Size(74, 17);
            this.verifSoundYes.TabIndex = 0;
            this.verifSoundYes.TabStop = true;
            this.verifSoundYes.Text = "Включить";
            this.verifSoundYes.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.SystemColors.Control;
            this.panel14.Controls.Add(this.label14);
            this.panel14.Controls.Add(this.limitTimeSoundFireNo);
            this.panel14.Controls.Add(this.limitTimeSoundFireYes);
            this.panel14.Location = new System.Drawing.Point(470, 379);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(358, 40);
            this.panel14.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(3, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(191, 31);
            this.label14.TabIndex = 3;
            this.label14.Text = "Ограничение времени звучания сирены при \'Пожаре\'";
            // 
            // limitTimeSoundFireNo
            // 
            this.limitTimeSoundFireNo.AutoSize = true;
            this.limitTimeSoundFireNo.Location = new System.Drawing.Point(211, 21);
            this.limitTimeSoundFireNo.Name = "limitTimeSoundFireNo";
            this.limitTimeSoundFireNo.Size = new System.Drawing.Size(82, 17);
            this.limitTimeSoundFireNo.TabIndex = 1;
            this.limitTimeSoundFireNo.Text = "Выключить";
            this.limitTimeSoundFireNo.UseVisualStyleBackColor = true;
            // 
            // limitTimeSoundFireYes
            // 
            this.limitTimeSoundFireYes.AutoSize = true;
            this.limitTimeSoundFireYes.Checked = true;
            this.limitTimeSoundFireYes.Location = new System.Drawing.Point(211, 3);
            this.limitTimeSoundFireYes.Name = "limitTimeSoundFireYes";
            this.limitTimeSoundFireYes.Size = new System.Drawing.Size(74, 17);
            this.limitTimeSoundFireYes.TabIndex = 0;
            this.limitTimeSoundFireYes.TabStop = true;
            this.limitTimeSoundFireYes.Text = "Включить";
            this.limitTimeSoundFireYes.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel15.Location = new System.Drawing.Point(427, 57);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(3, 426);
            this.panel15.TabIndex = 15;
            // 
            // namePage1
            // 
            this.namePage1._name = "ЦЕНТРАЛЬНЫЙ БЛОК";
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(404, 42);
            this.namePage1.TabIndex = 16;
            // 
            // us2CB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.namePage1);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "us2CB";
            this.Size = new System.Drawing.Size(1097, 582);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton modePcn1ClosedAlarm;
        private System.Windows.Forms.RadioButton modePcn1OpenedAlarm;
        private System.Windows.Forms.RadioButton modePcn1ClosedNormal;
        private System.Windows.Forms.RadioButton modePcn1RemoteManagement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton modePcn3RemoteManagement;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton modePcn3ClosedPost;
        private System.Windows.Forms.RadioButton modePcn3ClosedFire;
        private System.Windows.Forms.RadioButton modePcn3AlwaysOpened;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton modePcn2RemoteManagement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton modePcn2ClosedAlarm;
        private System.Windows.Forms.RadioButton modePcn2OpenedAlarm;
        private System.Windows.Forms.RadioButton modePcn2ClosedNormal;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton modeOPVRemoteManagement;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton modeOPVPost;
        private System.Windows.Forms.RadioButton modeOPVStart;
        private System.Windows.Forms.RadioButton modeOPVAlwaysOff;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton fire1ToPCN1No;
        private System.Windows.Forms.RadioButton fire1ToPCN1Yes;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton no220ToRelePCN4NoSend;
        private System.Windows.Forms.RadioButton no220ToRelePCN4Send;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton UDPNo;
        private System.Windows.Forms.RadioButton UDPYes;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton controlTMNo;
        private System.Windows.Forms.RadioButton controlTMYes;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton buttonControlNo;
        private System.Windows.Forms.RadioButton buttonControlYes;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton startFire2;
        private System.Windows.Forms.RadioButton startFire1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton fixFaultNo;
        private System.Windows.Forms.RadioButton fixFaultYes;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton autoReturnNo;
        private System.Windows.Forms.RadioButton autoReturnYes;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton verifSoundNo;
        private System.Windows.Forms.RadioButton verifSoundYes;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton limitTimeSoundFireNo;
        private System.Windows.Forms.RadioButton limitTimeSoundFireYes;
        private System.Windows.Forms.Panel panel15;
        private namePage namePage1;
    }
}
