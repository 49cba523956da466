namespace PelreNor.FormIntegrated
{
	partial class usSettingsGeneral
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panelContainerDevice = new System.Windows.Forms.Panel();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.panelContainerCenter = new System.Windows.Forms.Panel();
			this.panelContainerRele = new System.Windows.Forms.Panel();
			this.panelContainerModem = new System.Windows.Forms.Panel();
			this.panelContainerZone = new System.Windows.Forms.Panel();
			this.panelContainerTaktics = new System.Windows.Forms.Panel();
			this.panelContainerKey = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.usDeviceList1 = new PelreNor.UserControls.DeviceList.UsDeviceList();
			this.contentBlockDevice = new PelreNor.UserControls.ContentBlock();
			this.usRele1 = new PelreNor.UserControls.Rele.usRele();
			this.contentBlockRele = new PelreNor.UserControls.ContentBlock();
			this.usModem1 = new PelreNor.UserControls.usModem();
			this.contentBlockModem = new PelreNor.UserControls.ContentBlock();
			this.UsPanelZone1 = new PelreNor.UserControls.PanelZone.UsPanelZone();
			this.contentBlockZone = new PelreNor.UserControls.ContentBlock();
			this.UsTakticaPanel1 = new PelreNor.UserControls.TakticaPanel.UsTakticaPanel();
			this.contentBlockTaktic = new PelreNor.UserControls.ContentBlock();
			this.usKeyList1 = new PelreNor.UserControls.KeyList.UsKeyList();
			this.contentBlockKey = new PelreNor.UserControls.ContentBlock();
			this.panelContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelContainerDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panelContainerCenter.SuspendLayout();
			this.panelContainerRele.SuspendLayout();
			this.panelContainerModem.SuspendLayout();
			this.panelContainerZone.SuspendLayout();
			this.panelContainerTaktics.SuspendLayout();
			this.panelContainerKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContainer
			// 
			this.panelContainer.Controls.Add(this.splitContainer1);
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(1352, 1124);
			this.panelContainer.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panelContainerDevice);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1352, 1124);
			this.splitContainer1.SplitterDistance = 413;
			this.splitContainer1.TabIndex = 5;
			// 
			// panelContainerDevice
			// 
			this.panelContainerDevice.Controls.Add(this.usDeviceList1);
			this.panelContainerDevice.Controls.Add(this.contentBlockDevice);
			this.panelContainerDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainerDevice.Location = new System.Drawing.Point(0, 0);
			this.panelContainerDevice.Name = "panelContainerDevice";
			this.panelContainerDevice.Size = new System.Drawing.Size(413, 1124);
			this.panelContainerDevice.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.panelContainerCenter);
			this.splitContainer2.Panel1MinSize = 450;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.panelContainerKey);
			this.splitContainer2.Size = new System.Drawing.Size(935, 1124);
			this.splitContainer2.SplitterDistance = 588;
			this.splitContainer2.TabIndex = 0;
			// 
			// panelContainerCenter
			// 
			this.panelContainerCenter.AutoScroll = true;
			this.panelContainerCenter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelContainerCenter.BackColor = System.Drawing.SystemColors.Control;
			this.panelContainerCenter.Controls.Add(this.panelContainerRele);
			this.panelContainerCenter.Controls.Add(this.panelContainerModem);
			this.panelContainerCenter.Controls.Add(this.panelContainerZone);
			this.panelContainerCenter.Controls.Add(this.panelContainerTaktics);
			this.panelContainerCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainerCenter.Location = new System.Drawing.Point(0, 0);
			this.panelContainerCenter.Name = "panelContainerCenter";
			this.panelContainerCenter.Size = new System.Drawing.Size(588, 1124);
			this.panelContainerCenter.TabIndex = 2;
			this.panelContainerCenter.Resize += new System.EventHandler(this.panelContainerCenter_Resize);
			// 
			// panelContainerRele
			// 
			this.panelContainerRele.Controls.Add(this.usRele1);
			this.panelContainerRele.Controls.Add(this.contentBlockRele);
			this.panelContainerRele.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainerRele.Location = new System.Drawing.Point(0, 1048);
			this.panelContainerRele.Name = "panelContainerRele";
			this.panelContainerRele.Size = new System.Drawing.Size(571, 190);
			this.panelContainerRele.TabIndex = 1;
			// 
			// panelContainerModem
			// 
			this.panelContainerModem.Controls.Add(this.usModem1);
			this.panelContainerModem.Controls.Add(this.contentBlockModem);
			this.panelContainerModem.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainerModem.Location = new System.Drawing.Point(0, 501);
			this.panelContainerModem.Name = "panelContainerModem";
			this.panelContainerModem.Size = new System.Drawing.Size(571, 547);
			this.panelContainerModem.TabIndex = 3;
			// 
			// panelContainerZone
			// 
			this.panelContainerZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(176)))), ((int)(((byte)(108)))));
			this.panelContainerZone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelContainerZone.Controls.Add(this.UsPanelZone1);
			this.panelContainerZone.Controls.Add(this.contentBlockZone);
			this.panelContainerZone.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainerZone.Location = new System.Drawing.Point(0, 203);
			this.panelContainerZone.Name = "panelContainerZone";
			this.panelContainerZone.Size = new System.Drawing.Size(571, 298);
			this.panelContainerZone.TabIndex = 2;
			this.panelContainerZone.Resize += new System.EventHandler(this.panelContainerZone_Resize);
			// 
			// panelContainerTaktics
			// 
			this.panelContainerTaktics.Controls.Add(this.UsTakticaPanel1);
			this.panelContainerTaktics.Controls.Add(this.contentBlockTaktic);
			this.panelContainerTaktics.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainerTaktics.Location = new System.Drawing.Point(0, 0);
			this.panelContainerTaktics.Name = "panelContainerTaktics";
			this.panelContainerTaktics.Size = new System.Drawing.Size(571, 203);
			this.panelContainerTaktics.TabIndex = 0;
			// 
			// panelContainerKey
			// 
			this.panelContainerKey.Controls.Add(this.usKeyList1);
			this.panelContainerKey.Controls.Add(this.contentBlockKey);
			this.panelContainerKey.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainerKey.Location = new System.Drawing.Point(0, 0);
			this.panelContainerKey.Name = "panelContainerKey";
			this.panelContainerKey.Size = new System.Drawing.Size(343, 1124);
			this.panelContainerKey.TabIndex = 4;
			// 
			// usDeviceList1
			// 
			this.usDeviceList1.AutoScroll = true;
			this.usDeviceList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usDeviceList1.ForeColor = System.Drawing.Color.Black;
			this.usDeviceList1.IsEdit = false;
			this.usDeviceList1.ListDevice = null;
			this.usDeviceList1.Location = new System.Drawing.Point(0, 74);
			this.usDeviceList1.MultiSelect = false;
			this.usDeviceList1.Name = "usDeviceList1";
			this.usDeviceList1.Size = new System.Drawing.Size(413, 1050);
			this.usDeviceList1.TabIndex = 1;
			// 
			// contentBlockDevice
			// 
			this.contentBlockDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentBlockDevice.EnableButtonAdd = true;
			this.contentBlockDevice.EnableButtonDel = true;
			this.contentBlockDevice.EnableButtonEdit = true;
			this.contentBlockDevice.Location = new System.Drawing.Point(0, 0);
			this.contentBlockDevice.ModeBlock = PelreNor.UserControls.ContentBlock.TypeMode.None;
			this.contentBlockDevice.Name = "contentBlockDevice";
			this.contentBlockDevice.NumberZone = 0;
			this.contentBlockDevice.SelectBlock = false;
			this.contentBlockDevice.Size = new System.Drawing.Size(413, 74);
			this.contentBlockDevice.SwitchView = PelreNor.UserControls.ContentBlock.TypeSwitchViewList.All;
			this.contentBlockDevice.TabIndex = 0;
			this.contentBlockDevice.TextCaption = "Name";
			this.contentBlockDevice.TextInfo = null;
			this.contentBlockDevice.TypeBlock = PelreNor.UserControls.ContentBlock.TypeBlocksInterfice.Device;
			this.contentBlockDevice.VisibleButtonAdd = true;
			this.contentBlockDevice.VisibleButtonCancel = false;
			this.contentBlockDevice.VisibleButtonDel = true;
			this.contentBlockDevice.VisibleButtonFilter = true;
			this.contentBlockDevice.VisibleButtonMove = true;
			this.contentBlockDevice.VisibleButtonOk = false;
			this.contentBlockDevice.VisibleButtonQuery = true;
			this.contentBlockDevice.VisiblePanelButtonEdit = true;
			this.contentBlockDevice.ActivationControlEvent += new PelreNor.UserControls.ContentBlock.ActivationControlE(this.contentBlock_ActivationControlEvent);
			this.contentBlockDevice.DeActivationControlEvent += new PelreNor.UserControls.ContentBlock.DeActivationControlE(this.contentBlock_DeActivationControlEvent);
			this.contentBlockDevice.ClickAddEvent += new PelreNor.UserControls.ContentBlock.ClickAddE(this.contentBlockDevice_ClickAddEvent);
			this.contentBlockDevice.ClickMoveEvent += new PelreNor.UserControls.ContentBlock.ClickMoveE(this.contentBlockDevice_ClickMoveEvent);
			this.contentBlockDevice.ClickDelEvent += new PelreNor.UserControls.ContentBlock.ClickDelE(this.contentBlockDevice_ClickDelEvent);
			this.contentBlockDevice.ClickOkEvent += new PelreNor.UserControls.ContentBlock.ClickOkE(this.contentBlockDevice_ClickOkEvent);
			this.contentBlockDevice.ClickCancelEvent += new PelreNor.UserControls.ContentBlock.ClickCancelE(this.contentBlockDevice_ClickCancelEvent);
			this.contentBlockDevice.ClickVisibleAll += new PelreNor.UserControls.ContentBlock.ClickVisibleAllE(this.contentBlockDevice_ClickVisibleAll);
			// 
			// usRele1
			// 
			this.usRele1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usRele1.Location = new System.Drawing.Point(0, 74);
			this.usRele1.Name = "usRele1";
			this.usRele1.Size = new System.Drawing.Size(571, 116);
			this.usRele1.TabIndex = 42;
			// 
			// contentBlockRele
			// 
			this.contentBlockRele.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentBlockRele.EnableButtonAdd = true;
			this.contentBlockRele.EnableButtonDel = true;
			this.contentBlockRele.EnableButtonEdit = true;
			this.contentBlockRele.Location = new System.Drawing.Point(0, 0);
			this.contentBlockRele.ModeBlock = PelreNor.UserControls.ContentBlock.TypeMode.None;
			this.contentBlockRele.Name = "contentBlockRele";
			this.contentBlockRele.NumberZone = 0;
			this.contentBlockRele.SelectBlock = false;
			this.contentBlockRele.Size = new System.Drawing.Size(571, 74);
			this.contentBlockRele.SwitchView = PelreNor.UserControls.ContentBlock.TypeSwitchViewList.Zone;
			this.contentBlockRele.TabIndex = 41;
			this.contentBlockRele.TextCaption = "Name";
			this.contentBlockRele.TextInfo = null;
			this.contentBlockRele.TypeBlock = PelreNor.UserControls.ContentBlock.TypeBlocksInterfice.Rele;
			this.contentBlockRele.VisibleButtonAdd = false;
			this.contentBlockRele.VisibleButtonCancel = false;
			this.contentBlockRele.VisibleButtonDel = false;
			this.contentBlockRele.VisibleButtonFilter = false;
			this.contentBlockRele.VisibleButtonMove = true;
			this.contentBlockRele.VisibleButtonOk = false;
			this.contentBlockRele.VisibleButtonQuery = false;
			this.contentBlockRele.VisiblePanelButtonEdit = true;
			this.contentBlockRele.ActivationControlEvent += new PelreNor.UserControls.ContentBlock.ActivationControlE(this.contentBlock_ActivationControlEvent);
			this.contentBlockRele.DeActivationControlEvent += new PelreNor.UserControls.ContentBlock.DeActivationControlE(this.contentBlock_DeActivationControlEvent);
			this.contentBlockRele.ClickMoveEvent += new PelreNor.UserControls.ContentBlock.ClickMoveE(this.contentBlockRele_ClickMoveEvent);
			this.contentBlockRele.ClickOkEvent += new PelreNor.UserControls.ContentBlock.ClickOkE(this.contentBlockRele_ClickOkEvent);
			this.contentBlockRele.ClickCancelEvent += new PelreNor.UserControls.ContentBlock.ClickCancelE(this.contentBlockRele_ClickCancelEvent);
			// 
			// usModem1
			// 
			this.usModem1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usModem1.Location = new System.Drawing.Point(0, 74);
			this.usModem1.Name = "usModem1";
			this.usModem1.Size = new System.Drawing.Size(571, 473);
			this.usModem1.TabIndex = 46;
			this.usModem1.Resize += new System.EventHandler(this.usModem1_Resize);
			// 
			// contentBlockModem
			// 
			this.contentBlockModem.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentBlockModem.EnableButtonAdd = true;
			this.contentBlockModem.EnableButtonDel = true;
			this.contentBlockModem.EnableButtonEdit = true;
			this.contentBlockModem.Location = new System.Drawing.Point(0, 0);
			this.contentBlockModem.ModeBlock = PelreNor.UserControls.ContentBlock.TypeMode.None;
			this.contentBlockModem.Name = "contentBlockModem";
			this.contentBlockModem.NumberZone = 0;
			this.contentBlockModem.SelectBlock = false;
			this.contentBlockModem.Size = new System.Drawing.Size(571, 74);
			this.contentBlockModem.SwitchView = PelreNor.UserControls.ContentBlock.TypeSwitchViewList.All;
			this.contentBlockModem.TabIndex = 47;
			this.contentBlockModem.TextCaption = "Name";
			this.contentBlockModem.TextInfo = null;
			this.contentBlockModem.TypeBlock = PelreNor.UserControls.ContentBlock.TypeBlocksInterfice.Modem;
			this.contentBlockModem.VisibleButtonAdd = false;
			this.contentBlockModem.VisibleButtonCancel = false;
			this.contentBlockModem.VisibleButtonDel = false;
			this.contentBlockModem.VisibleButtonFilter = false;
			this.contentBlockModem.VisibleButtonMove = true;
			this.contentBlockModem.VisibleButtonOk = true;
			this.contentBlockModem.VisibleButtonQuery = false;
			this.contentBlockModem.VisiblePanelButtonEdit = true;
			this.contentBlockModem.ActivationControlEvent += new PelreNor.UserControls.ContentBlock.ActivationControlE(this.contentBlock_ActivationControlEvent);
			this.contentBlockModem.DeActivationControlEvent += new PelreNor.UserControls.ContentBlock.DeActivationControlE(this.contentBlock_DeActivationControlEvent);
			this.contentBlockModem.ClickMoveEvent += new PelreNor.UserControls.ContentBlock.ClickMoveE(this.contentBlockModem_ClickMoveEvent);
			this.contentBlockModem.ClickOkEvent += new PelreNor.UserControls.ContentBlock.ClickOkE(this.contentBlockModem_ClickOkEvent);
			this.contentBlockModem.ClickCancelEvent += new PelreNor.UserControls.ContentBlock.ClickCancelE(this.contentBlockModem_ClickCancelEvent);
			// 
			// UsPanelZone1
			// 
			this.UsPanelZone1.BackColor = System.Drawing.Color.Transparent;
			this.UsPanelZone1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UsPanelZone1.IsEdit = false;
			this.UsPanelZone1.ListZone = null;
			this.UsPanelZone1.Location = new System.Drawing.Point(0, 74);
			this.UsPanelZone1.MultySelect = false;
			this.UsPanelZone1.Name = "UsPanelZone1";
			this.UsPanelZone1.Size = new System.Drawing.Size(567, 220);
			this.UsPanelZone1.TabIndex = 8;
			// 
			// contentBlockZone
			// 
			this.contentBlockZone.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentBlockZone.EnableButtonAdd = true;
			this.contentBlockZone.EnableButtonDel = true;
			this.contentBlockZone.EnableButtonEdit = true;
			this.contentBlockZone.Location = new System.Drawing.Point(0, 0);
			this.contentBlockZone.ModeBlock = PelreNor.UserControls.ContentBlock.TypeMode.None;
			this.contentBlockZone.Name = "contentBlockZone";
			this.contentBlockZone.NumberZone = 0;
			this.contentBlockZone.SelectBlock = false;
			this.contentBlockZone.Size = new System.Drawing.Size(567, 74);
			this.contentBlockZone.SwitchView = PelreNor.UserControls.ContentBlock.TypeSwitchViewList.All;
			this.contentBlockZone.TabIndex = 7;
			this.contentBlockZone.TextCaption = "Name";
			this.contentBlockZone.TextInfo = null;
			this.contentBlockZone.TypeBlock = PelreNor.UserControls.ContentBlock.TypeBlocksInterfice.Zone;
			this.contentBlockZone.VisibleButtonAdd = false;
			this.contentBlockZone.VisibleButtonCancel = false;
			this.contentBlockZone.VisibleButtonDel = false;
			this.contentBlockZone.VisibleButtonFilter = false;
			this.contentBlockZone.VisibleButtonMove = false;
			this.contentBlockZone.VisibleButtonOk = false;
			this.contentBlockZone.VisibleButtonQuery = false;
			this.contentBlockZone.VisiblePanelButtonEdit = false;
			// 
			// UsTakticaPanel1
			// 
			this.UsTakticaPanel1.CurrentZone = null;
			this.UsTakticaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UsTakticaPanel1.Location = new System.Drawing.Point(0, 74);
			this.UsTakticaPanel1.Name = "UsTakticaPanel1";
			this.UsTakticaPanel1.Size = new System.Drawing.Size(571, 129);
			this.UsTakticaPanel1.TabIndex = 103;
			this.UsTakticaPanel1.ChangeZone += new PelreNor.UserControls.TakticaPanel.UsTakticaPanel.ChangeZoneD(this.UsTakticaPanel1_ChangeZone);
			// 
			// contentBlockTaktic
			// 
			this.contentBlockTaktic.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentBlockTaktic.EnableButtonAdd = true;
			this.contentBlockTaktic.EnableButtonDel = true;
			this.contentBlockTaktic.EnableButtonEdit = true;
			this.contentBlockTaktic.Location = new System.Drawing.Point(0, 0);
			this.contentBlockTaktic.ModeBlock = PelreNor.UserControls.ContentBlock.TypeMode.None;
			this.contentBlockTaktic.Name = "contentBlockTaktic";
			this.contentBlockTaktic.NumberZone = 0;
			this.contentBlockTaktic.SelectBlock = false;
			this.contentBlockTaktic.Size = new System.Drawing.Size(571, 74);
			this.contentBlockTaktic.SwitchView = PelreNor.UserControls.ContentBlock.TypeSwitchViewList.Zone;
			this.contentBlockTaktic.TabIndex = 102;
			this.contentBlockTaktic.TextCaption = "Name";
			this.contentBlockTaktic.TextInfo = null;
			this.contentBlockTaktic.TypeBlock = PelreNor.UserControls.ContentBlock.TypeBlocksInterfice.Tactiks;
			this.contentBlockTaktic.VisibleButtonAdd = false;
			this.contentBlockTaktic.VisibleButtonCancel = false;
			this.contentBlockTaktic.VisibleButtonDel = false;
			this.contentBlockTaktic.VisibleButtonFilter = false;
			this.contentBlockTaktic.VisibleButtonMove = true;
			this.contentBlockTaktic.VisibleButtonOk = false;
			this.contentBlockTaktic.VisibleButtonQuery = false;
			this.contentBlockTaktic.VisiblePanelButtonEdit = true;
			this.contentBlockTaktic.ActivationControlEvent += new PelreNor.UserControls.ContentBlock.ActivationControlE(this.contentBlock_ActivationControlEvent);
			this.contentBlockTaktic.DeActivationControlEvent += new PelreNor.UserControls.ContentBlock.DeActivationControlE(this.contentBlock_DeActivationControlEvent);
			this.contentBlockTaktic.ClickMoveEvent += new PelreNor.UserControls.ContentBlock.ClickMoveE(this.contentBlockTaktic_ClickMoveEvent);
			this.contentBlockTaktic.ClickOkEvent += new PelreNor.UserControls.ContentBlock.ClickOkE(this.contentBlockTaktic_ClickOkEvent);
			this.contentBlockTaktic.ClickCancelEvent += new PelreNor.UserControls.ContentBlock.ClickCancelE(this.contentBlockTaktic_ClickCancelEvent);
			// 
			// usKeyList1
			// 
			this.usKeyList1.AutoScroll = true;
			this.usKeyList1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.usKeyList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usKeyList1.IsEdit = false;
			this.usKeyList1.ListKey = null;
			this.usKeyList1.Location = new System.Drawing.Point(0, 74);
			this.usKeyList1.Name = "usKeyList1";
			this.usKeyList1.Size = new System.Drawing.Size(343, 1050);
			this.usKeyList1.TabIndex = 1;
			// 
			// contentBlockKey
			// 
			this.contentBlockKey.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentBlockKey.EnableButtonAdd = true;
			this.contentBlockKey.EnableButtonDel = true;
			this.contentBlockKey.EnableButtonEdit = true;
			this.contentBlockKey.Location = new System.Drawing.Point(0, 0);
			this.contentBlockKey.ModeBlock = PelreNor.UserControls.ContentBlock.TypeMode.None;
			this.contentBlockKey.Name = "contentBlockKey";
			this.contentBlockKey.NumberZone = 0;
			this.contentBlockKey.SelectBlock = false;
			this.contentBlockKey.Size = new System.Drawing.Size(343, 74);
			this.contentBlockKey.SwitchView = PelreNor.UserControls.ContentBlock.TypeSwitchViewList.All;
			this.contentBlockKey.TabIndex = 0;
			this.contentBlockKey.TextCaption = "Name";
			this.contentBlockKey.TextInfo = null;
			this.contentBlockKey.TypeBlock = PelreNor.UserControls.ContentBlock.TypeBlocksInterfice.Key;
			this.contentBlockKey.VisibleButtonAdd = true;
			this.contentBlockKey.VisibleButtonCancel = false;
			this.contentBlockKey.VisibleButtonDel = true;
			this.contentBlockKey.VisibleButtonFilter = true;
			this.contentBlockKey.VisibleButtonMove = true;
			this.contentBlockKey.VisibleButtonOk = false;
			this.contentBlockKey.VisibleButtonQuery = true;
			this.contentBlockKey.VisiblePanelButtonEdit = true;
			this.contentBlockKey.ActivationControlEvent += new PelreNor.UserControls.ContentBlock.ActivationControlE(this.contentBlock_ActivationControlEvent);
			this.contentBlockKey.DeActivationControlEvent += new PelreNor.UserControls.ContentBlock.DeActivationControlE(this.contentBlock_DeActivationControlEvent);
			this.contentBlockKey.ClickAddEvent += new PelreNor.UserControls.ContentBlock.ClickAddE(this.contentBlockKey_ClickAddEvent);
			this.contentBlockKey.ClickMoveEvent += new PelreNor.UserControls.ContentBlock.ClickMoveE(this.contentBlockKey_ClickMoveEvent);
			this.contentBlockKey.ClickDelEvent += new PelreNor.UserControls.ContentBlock.ClickDelE(this.contentBlockKey_ClickDelEvent);
			this.contentBlockKey.ClickOkEvent += new PelreNor.UserControls.ContentBlock.ClickOkE(this.contentBlockKey_ClickOkEvent);
			this.contentBlockKey.ClickCancelEvent += new PelreNor.UserControls.ContentBlock.ClickCancelE(this.contentBlockKey_ClickCancelEvent);
			this.contentBlockKey.ClickVisibleAll += new PelreNor.UserControls.ContentBlock.ClickVisibleAllE(this.contentBlockKey_ClickVisibleAll);
			// 
			// usSettingsGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelContainer);
			this.Name = "usSettingsGeneral";
			this.Size = new System.Drawing.Size(1352, 1124);
			this.Load += new System.EventHandler(this.usSettingsGeneral_Load);
			this.panelContainer.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panelContainerDevice.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.panelContainerCenter.ResumeLayout(false);
			this.panelContainerRele.ResumeLayout(false);
			this.panelContainerModem.ResumeLayout(false);
			this.panelContainerZone.ResumeLayout(false);
			this.panelContainerTaktics.ResumeLayout(false);
			this.panelContainerKey.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelContainer;
		private System.Windows.Forms.Panel panelContainerKey;
		private System.Windows.Forms.Panel panelContainerCenter;
		private System.Windows.Forms.Panel panelContainerZone;
		private System.Windows.Forms.Panel panelContainerRele;
		private System.Windows.Forms.Panel panelContainerTaktics;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private PelreNor.UserControls.KeyF.ContainerItemKeyNoMask containerItemKeyNoMask1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panelContainerDevice;
		private PelreNor.UserControls.DeviceList.UsDeviceList usDeviceList1;
		private PelreNor.UserControls.ContentBlock contentBlockKey;
		private PelreNor.UserControls.KeyList.UsKeyList usKeyList1;
		private PelreNor.UserControls.ContentBlock contentBlockDevice;
		private PelreNor.UserControls.ContentBlock contentBlockZone;
		private PelreNor.UserControls.PanelZone.UsPanelZone UsPanelZone1;
		private PelreNor.UserControls.ContentBlock contentBlockRele;
		private PelreNor.UserControls.ContentBlock contentBlockTaktic;
		private PelreNor.UserControls.TakticaPanel.UsTakticaPanel UsTakticaPanel1;
		private PelreNor.UserControls.Rele.usRele usRele1;
		private PelreNor.UserControls.usModem usModem1;
		private System.Windows.Forms.Panel panelContainerModem;
		private PelreNor.UserControls.ContentBlock contentBlockModem;
	}
}
