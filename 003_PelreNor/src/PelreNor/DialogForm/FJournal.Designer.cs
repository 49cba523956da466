namespace PelreNor.DialogForm
{
    partial class FJournal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FJournal));
            this.panelContent = new System.Windows.Forms.Panel();
            this.journalBlock1 = new PelreNor.UserControls.Journal.JournalBlock();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btMoreDownload = new System.Windows.Forms.Button();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbListDevice = new System.Windows.Forms.GroupBox();
            this.cbGroupDevice = new System.Windows.Forms.CheckBox();
            this.llExpandedDevice = new System.Windows.Forms.LinkLabel();
            this.llCollapsedDevice = new System.Windows.Forms.LinkLabel();
            this.lvDevices = new System.Windows.Forms.ListView();
            this.col = new System.Windows.Forms.ColumnHeader();
            this.gbListZone = new System.Windows.Forms.GroupBox();
            this.llExpandedZone = new System.Windows.Forms.LinkLabel();
            this.llCollapsedZone = new System.Windows.Forms.LinkLabel();
            this.cbGroupZone = new System.Windows.Forms.CheckBox();
            this.lvZone = new System.Windows.Forms.ListView();
            this.col1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbFire = new System.Windows.Forms.CheckBox();
            this.chbNeutral = new System.Windows.Forms.CheckBox();
            this.chbAction = new System.Windows.Forms.CheckBox();
            this.chbAlarm = new System.Windows.Forms.CheckBox();
            this.chbFault = new System.Windows.Forms.CheckBox();
            this.chbNorma = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpRight = new System.Windows.Forms.DateTimePicker();
            this.dtpLeft = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btFindInterval = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btLast50 = new System.Windows.Forms.Button();
            this.btLast100 = new System.Windows.Forms.Button();
            this.btLast200 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btSaveToFile = new System.Windows.Forms.Button();
            this.btGetTimeInPribor = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labDateTime = new System.Windows.Forms.Label();
            this.btSetTimeToPribor = new System.Windows.Forms.Button();
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.btClearJournal = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbListDevice.SuspendLayout();
            this.gbListZone.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.journalBlock1);
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.panelFilter);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 58);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1204, 751);
            this.panelContent.TabIndex = 10;
            // 
            // journalBlock1
            // 
            this.journalBlock1.AutoScroll = true;
            this.journalBlock1.AutoSize = true;
            this.journalBlock1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalBlock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.journalBlock1.IsLoadState = false;
            this.journalBlock1.Location = new System.Drawing.Point(0, 0);
            this.journalBlock1.Name = "journalBlock1";
            this.journalBlock1.Size = new System.Drawing.Size(1015, 718);
            this.journalBlock1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btMoreDownload);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 718);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1015, 33);
            this.panel1.TabIndex = 8;
            // 
            // btMoreDownload
            // 
            this.btMoreDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btMoreDownload.Location = new System.Drawing.Point(0, 0);
            this.btMoreDownload.Name = "btMoreDownload";
            this.btMoreDownload.Size = new System.Drawing.Size(1015, 33);
            this.btMoreDownload.TabIndex = 7;
            this.btMoreDownload.UseVisualStyleBackColor = true;
            this.btMoreDownload.Click += new System.EventHandler(this.btMoreDownload_Click);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.panel2);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFilter.Location = new System.Drawing.Point(1015, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(189, 751);
            this.panelFilter.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbListDevice);
            this.panel2.Controls.Add(this.gbListZone);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(189, 751);
            this.panel2.TabIndex = 23;
            // 
            // gbListDevice
            // 
            this.gbListDevice.Controls.Add(this.cbGroupDevice);
            this.gbListDevice.Controls.Add(this.llExpandedDevice);
            this.gbListDevice.Controls.Add(this.llCollapsedDevice);
            this.gbListDevice.Controls.Add(this.lvDevices);
            this.gbListDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbListDevice.Location = new System.Drawing.Point(0, 530);
            this.gbListDevice.Name = "gbListDevice";
            this.gbListDevice.Size = new System.Drawing.Size(189, 177);
            this.gbListDevice.TabIndex = 20;
            this.gbListDevice.TabStop = false;
            this.gbListDevice.Text = "По номеру радиоустройства";
            this.gbListDevice.Visible = false;
            // 
            // cbGroupDevice
            // 
            this.cbGroupDevice.AutoSize = true;
            this.cbGroupDevice.Location = new System.Drawing.Point(6, 0);
            this.cbGroupDevice.Name = "cbGroupDevice";
            this.cbGroupDevice.Size = new System.Drawing.Size(170, 17);
            this.cbGroupDevice.TabIndex = 25;
            this.cbGroupDevice.Text = "По номеру радиоустройства";
            this.cbGroupDevice.UseVisualStyleBackColor = true;
            this.cbGroupDevice.Visible = false;
            this.cbGroupDevice.Click += new System.EventHandler(this.cbGroup_CheckedChanged);
            // 
            // llExpandedDevice
            // 
            this.llExpandedDevice.AutoSize = true;
            this.llExpandedDevice.Location = new System.Drawing.Point(90, 16);
            this.llExpandedDevice.Name = "llExpandedDevice";
            this.llExpandedDevice.Size = new System.Drawing.Size(82, 13);
            this.llExpandedDevice.TabIndex = 24;
            this.llExpandedDevice.TabStop = true;
            this.llExpandedDevice.Text = "Поставить все";
            this.llExpandedDevice.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // llCollapsedDevice
            // 
            this.llCollapsedDevice.AutoSize = true;
            this.llCollapsedDevice.Location = new System.Drawing.Point(29, 16);
            this.llCollapsedDevice.Name = "llCollapsedDevice";
            this.llCollapsedDevice.Size = new System.Drawing.Size(58, 13);
            this.llCollapsedDevice.TabIndex = 23;
            this.llCollapsedDevice.TabStop = true;
            this.llCollapsedDevice.Text = "Снять все";
            this.llCollapsedDevice.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // lvDevices
            // 
            this.lvDevices.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDevices.CheckBoxes = true;
            this.lvDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col});
            this.lvDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDevices.HoverSelection = true;
            this.lvDevices.Location = new System.Drawing.Point(6, 32);
            this.lvDevices.MultiSelect = false;
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.Size = new System.Drawing.Size(177, 139);
            this.lvDevices.TabIndex = 19;
            this.lvDevices.UseCompatibleStateImageBehavior = false;
            this.lvDevices.View = System.Windows.Forms.View.Details;
            this.lvDevices.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDevices_ItemChecked);
            // 
            // col
            // 
            this.col.Text = "№";
            this.col.Width = 160;
            // 
            // gbListZone
            // 
            this.gbListZone.Controls.Add(this.llExpandedZone);
            this.gbListZone.Controls.Add(this.llCollapsedZone);
            this.gbListZone.Controls.Add(this.cbGroupZone);
            this.gbListZone.Controls.Add(this.lvZone);
            this.gbListZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbListZone.Location = new System.Drawing.Point(0, 358);
            this.gbListZone.Name = "gbListZone";
            this.gbListZone.Size = new System.Drawing.Size(189, 172);
            this.gbListZone.TabIndex = 17;
            this.gbListZone.TabStop = false;
            this.gbListZone.Text = "По номеру зоны";
            this.gbListZone.Visible = false;
            // 
            // llExpandedZone
            // 
            this.llExpandedZone.AutoSize = true;
            this.llExpandedZone.Location = new System.Drawing.Point(91, 16);
            this.llExpandedZone.Name = "llExpandedZone";
            this.llExpandedZone.Size = new System.Drawing.Size(82, 13);
            this.llExpandedZone.TabIndex = 22;
            this.llExpandedZone.TabStop = true;
            this.llExpandedZone.Text = "Поставить все";
            this.llExpandedZone.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // llCollapsedZone
            // 
            this.llCollapsedZone.AutoSize = true;
            this.llCollapsedZone.Location = new System.Drawing.Point(30, 16);
            this.llCollapsedZone.Name = "llCollapsedZone";
            this.llCollapsedZone.Size = new System.Drawing.Size(58, 13);
            this.llCollapsedZone.TabIndex = 21;
            this.llCollapsedZone.TabStop = true;
            this.llCollapsedZone.Text = "Снять все";
            this.llCollapsedZone.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // cbGroupZone
            // 
            this.cbGroupZone.AutoSize = true;
            this.cbGroupZone.Location = new System.Drawing.Point(9, 0);
            this.cbGroupZone.Name = "cbGroupZone";
            this.cbGroupZone.Size = new System.Drawing.Size(109, 17);
            this.cbGroupZone.TabIndex = 23;
            this.cbGroupZone.Text = "По номеру зоны";
            this.cbGroupZone.UseVisualStyleBackColor = true;
            this.cbGroupZone.Visible = false;
            this.cbGroupZone.Click += new System.EventHandler(this.cbGroup_CheckedChanged);
            // 
            // lvZone
            // 
            this.lvZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvZone.CheckBoxes = true;
            this.lvZone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col1});
            this.lvZone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvZone.Location = new System.Drawing.Point(6, 32);
            this.lvZone.MultiSelect = false;
            this.lvZone.Name = "lvZone";
            this.lvZone.Size = new System.Drawing.Size(177, 134);
            this.lvZone.TabIndex = 20;
            this.lvZone.UseCompatibleStateImageBehavior = false;
            this.lvZone.View = System.Windows.Forms.View.Details;
            this.lvZone.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvZone_ItemChecked);
            // 
            // col1
            // 
            this.col1.Text = "№";
            this.col1.Width = 160;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chbFire);
            this.groupBox3.Controls.Add(this.chbNeutral);
            this.groupBox3.Controls.Add(this.chbAction);
            this.groupBox3.Controls.Add(this.chbAlarm);
            this.groupBox3.Controls.Add(this.chbFault);
            this.groupBox3.Controls.Add(this.chbNorma);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 205);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(189, 153);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "По типу события";
            // 
            // chbFire
            // 
            this.chbFire.AutoSize = true;
            this.chbFire.Checked = true;
            this.chbFire.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFire.Location = new System.Drawing.Point(12, 80);
            this.chbFire.Name = "chbFire";
            this.chbFire.Size = new System.Drawing.Size(60, 17);
            this.chbFire.TabIndex = 6;
            this.chbFire.Text = "Пожар";
            this.chbFire.UseVisualStyleBackColor = true;
            this.chbFire.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbNeutral
            // 
            this.chbNeutral.AutoSize = true;
            this.chbNeutral.Checked = true;
            this.chbNeutral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNeutral.Location = new System.Drawing.Point(12, 120);
            this.chbNeutral.Name = "chbNeutral";
            this.chbNeutral.Size = new System.Drawing.Size(95, 17);
            this.chbNeutral.TabIndex = 5;
            this.chbNeutral.Text = "Нейтральные";
            this.chbNeutral.UseVisualStyleBackColor = true;
            this.chbNeutral.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbAction
            // 
            this.chbAction.AutoSize = true;
            this.chbAction.Checked = true;
            this.chbAction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAction.Location = new System.Drawing.Point(12, 100);
            this.chbAction.Name = "chbAction";
            this.chbAction.Size = new System.Drawing.Size(76, 17);
            this.chbAction.TabIndex = 4;
            this.chbAction.Text = "Действия";
            this.chbAction.UseVisualStyleBackColor = true;
            this.chbAction.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbAlarm
            // 
            this.chbAlarm.AutoSize = true;
            this.chbAlarm.Checked = true;
            this.chbAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAlarm.Location = new System.Drawing.Point(12, 60);
            this.chbAlarm.Name = "chbAlarm";
            this.chbAlarm.Size = new System.Drawing.Size(85, 17);
            this.chbAlarm.TabIndex = 3;
            this.chbAlarm.Text = "Тревожные";
            this.chbAlarm.UseVisualStyleBackColor = true;
            this.chbAlarm.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbFault
            // 
            this.chbFault.AutoSize = true;
            this.chbFault.Checked = true;
            this.chbFault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFault.Location = new System.Drawing.Point(12, 40);
            this.chbFault.Name = "chbFault";
            this.chbFault.Size = new System.Drawing.Size(105, 17);
            this.chbFault.TabIndex = 2;
            this.chbFault.Text = "Неисправности";
            this.chbFault.UseVisualStyleBackColor = true;
            this.chbFault.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbNorma
            // 
            this.chbNorma.AutoSize = true;
            this.chbNorma.Checked = true;
            this.chbNorma.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNorma.Location = new System.Drawing.Point(12, 20);
            this.chbNorma.Name = "chbNorma";
            this.chbNorma.Size = new System.Drawing.Size(60, 17);
            this.chbNorma.TabIndex = 0;
            this.chbNorma.Text = "Норма";
            this.chbNorma.UseVisualStyleBackColor = true;
            this.chbNorma.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtpRight);
            this.groupBox2.Controls.Add(this.dtpLeft);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btFindInterval);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(189, 125);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Интервал";
            // 
            // dtpRight
            // 
            this.dtpRight.Location = new System.Drawing.Point(25, 60);
            this.dtpRight.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpRight.Name = "dtpRight";
            this.dtpRight.Size = new System.Drawing.Size(146, 20);
            this.dtpRight.TabIndex = 10;
            this.dtpRight.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
            // 
            // dtpLeft
            // 
            this.dtpLeft.Location = new System.Drawing.Point(25, 28);
            this.dtpLeft.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpLeft.Name = "dtpLeft";
            this.dtpLeft.Size = new System.Drawing.Size(146, 20);
            this.dtpLeft.TabIndex = 7;
            this.dtpLeft.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "с";
            // 
            // btFindInterval
            // 
            this.btFindInterval.Location = new System.Drawing.Point(25, 86);
            this.btFindInterval.Name = "btFindInterval";
            this.btFindInterval.Size = new System.Drawing.Size(146, 23);
            this.btFindInterval.TabIndex = 12;
            this.btFindInterval.Tag = "0";
            this.btFindInterval.Text = "Показать";
            this.btFindInterval.UseVisualStyleBackColor = true;
            this.btFindInterval.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "по";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btLast50);
            this.groupBox1.Controls.Add(this.btLast100);
            this.groupBox1.Controls.Add(this.btLast200);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 56);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Последние";
            // 
            // btLast50
            // 
            this.btLast50.Location = new System.Drawing.Point(19, 19);
            this.btLast50.Name = "btLast50";
            this.btLast50.Size = new System.Drawing.Size(40, 23);
            this.btLast50.TabIndex = 0;
            this.btLast50.Tag = "50";
            this.btLast50.Text = "50";
            this.btLast50.UseVisualStyleBackColor = true;
            this.btLast50.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLast100
            // 
            this.btLast100.Location = new System.Drawing.Point(71, 19);
            this.btLast100.Name = "btLast100";
            this.btLast100.Size = new System.Drawing.Size(40, 23);
            this.btLast100.TabIndex = 1;
            this.btLast100.Tag = "100";
            this.btLast100.Text = "100";
            this.btLast100.UseVisualStyleBackColor = true;
            this.btLast100.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLast200
            // 
            this.btLast200.Location = new System.Drawing.Point(120, 19);
            this.btLast200.Name = "btLast200";
            this.btLast200.Size = new System.Drawing.Size(40, 23);
            this.btLast200.TabIndex = 2;
            this.btLast200.Tag = "250";
            this.btLast200.Text = "250";
            this.btLast200.UseVisualStyleBackColor = true;
            this.btLast200.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 24);
            this.label4.TabIndex = 13;
            this.label4.Text = "Фильтр";
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.btSaveToFile);
            this.panelHeader.Controls.Add(this.btGetTimeInPribor);
            this.panelHeader.Controls.Add(this.groupBox4);
            this.panelHeader.Controls.Add(this.namePage1);
            this.panelHeader.Controls.Add(this.btClearJournal);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1204, 58);
            this.panelHeader.TabIndex = 9;
            // 
            // btSaveToFile
            // 
            this.btSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSaveToFile.Location = new System.Drawing.Point(1079, 20);
            this.btSaveToFile.Name = "btSaveToFile";
            this.btSaveToFile.Size = new System.Drawing.Size(113, 23);
            this.btSaveToFile.TabIndex = 6;
            this.btSaveToFile.Text = "Сохранить в файл";
            this.btSaveToFile.UseVisualStyleBackColor = true;
            this.btSaveToFile.Click += new System.EventHandler(this.btSaveToFile_Click);
            // 
            // btGetTimeInPribor
            // 
            this.btGetTimeInPribor.Location = new System.Drawing.Point(771, 20);
            this.btGetTimeInPribor.Name = "btGetTimeInPribor";
            this.btGetTimeInPribor.Size = new System.Drawing.Size(87, 23);
            this.btGetTimeInPribor.TabIndex = 4;
            this.btGetTimeInPribor.Text = "Прочитать";
            this.btGetTimeInPribor.UseVisualStyleBackColor = true;
            this.btGetTimeInPribor.Visible = false;
            this.btGetTimeInPribor.Click += new System.EventHandler(this.btGetTimeInPribor_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labDateTime);
            this.groupBox4.Controls.Add(this.btSetTimeToPribor);
            this.groupBox4.Location = new System.Drawing.Point(373, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(356, 44);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Дата и время в приборе";
            // 
            // labDateTime
            // 
            this.labDateTime.AutoSize = true;
            this.labDateTime.Location = new System.Drawing.Point(6, 19);
            this.labDateTime.Name = "labDateTime";
            this.labDateTime.Size = new System.Drawing.Size(76, 13);
            this.labDateTime.TabIndex = 3;
            this.labDateTime.Text = "Не прочитано";
            // 
            // btSetTimeToPribor
            // 
            this.btSetTimeToPribor.Location = new System.Drawing.Point(206, 14);
            this.btSetTimeToPribor.Name = "btSetTimeToPribor";
            this.btSetTimeToPribor.Size = new System.Drawing.Size(144, 23);
            this.btSetTimeToPribor.TabIndex = 1;
            this.btSetTimeToPribor.Text = "Установить время";
            this.btSetTimeToPribor.UseVisualStyleBackColor = true;
            this.btSetTimeToPribor.Click += new System.EventHandler(this.btSetTimeToPribor_Click);
            // 
            // namePage1
            // 
            this.namePage1._name = "ПРОСМОТР СОБЫТИЙ";
            this.namePage1.Location = new System.Drawing.Point(6, 3);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(361, 42);
            this.namePage1.TabIndex = 0;
            // 
            // btClearJournal
            // 
            this.btClearJournal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClearJournal.Location = new System.Drawing.Point(891, 0);
            this.btClearJournal.Name = "btClearJournal";
            this.btClearJournal.Size = new System.Drawing.Size(113, 23);
            this.btClearJournal.TabIndex = 2;
            this.btClearJournal.Text = "Отчистить журнал";
            this.btClearJournal.UseVisualStyleBackColor = true;
            this.btClearJournal.Visible = false;
            this.btClearJournal.Click += new System.EventHandler(this.btClearJournal_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 809);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "FJournal";
            this.Text = "Журнал событий";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FJournal_FormClosing);
            this.Load += new System.EventHandler(this.FJournal_Load);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbListDevice.ResumeLayout(false);
            this.gbListDevice.PerformLayout();
            this.gbListZone.ResumeLayout(false);
            this.gbListZone.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelContent;
        private PelreNor.UserControls.Journal.JournalBlock journalBlock1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btMoreDownload;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbListDevice;
        private System.Windows.Forms.CheckBox cbGroupDevice;
        private System.Windows.Forms.LinkLabel llExpandedDevice;
        private System.Windows.Forms.LinkLabel llCollapsedDevice;
        private System.Windows.Forms.ListView lvDevices;
        private System.Windows.Forms.ColumnHeader col;
        private System.Windows.Forms.GroupBox gbListZone;
        private System.Windows.Forms.LinkLabel llExpandedZone;
        private System.Windows.Forms.LinkLabel llCollapsedZone;
        private System.Windows.Forms.CheckBox cbGroupZone;
        private System.Windows.Forms.ListView lvZone;
        private System.Windows.Forms.ColumnHeader col1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbNeutral;
        private System.Windows.Forms.CheckBox chbAction;
        private System.Windows.Forms.CheckBox chbAlarm;
        private System.Windows.Forms.CheckBox chbFault;
        private System.Windows.Forms.CheckBox chbNorma;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dtpRight;
        private System.Windows.Forms.DateTimePicker dtpLeft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btFindInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btLast50;
        private System.Windows.Forms.Button btLast100;
        private System.Windows.Forms.Button btLast200;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button btSaveToFile;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labDateTime;
        private System.Windows.Forms.Button btGetTimeInPribor;
        private System.Windows.Forms.Button btSetTimeToPribor;
        private PelreNor.UserControls.namePage namePage1;
        private System.Windows.Forms.Button btClearJournal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chbFire;
    }
}
