/*
 * Edits the device configuration held in StaticData.Pribor and talks to the device through
 * StaticData.Usb. The left pane shows one usZoneBlockV2 per zone in a grid, and the right pane has
 * three tabs: outputs and notification, radio devices, and keys. DrawForm must run first. It binds
 * the modem and link fields to the first modem and first link, builds the zone grid and fills the
 * relay and modem controls. After that, each control handler writes its new value straight back
 * into the shared device objects. Zone clicks, add, cancel and write actions either queue USB
 * packets or raise the Click*Write events for the host to handle.
 */
using libObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class us2ZoneState : UserControl
    {
        private int heightPanelWiFi = 140;
        private int heightPanelEthernet = 140;
        private int heightPanelSim = 200;

        // параметры отрисовки блоков с шкалами  
        private int countBlocksRow;
        /// <summary>
        /// Block width and height are taken from the first block drawn, raised to the minimums
        /// below, and then kept for every later layout and resize check.
        /// </summary>
        private int widthBlock;
        private int heightBlock;
        /// <summary>
        /// Set while DrawForm is running, so that a Resize raised during drawing does not start a
        /// second, nested redraw.
        /// </summary>
        public bool isDrawBlocks;

        // текущая точка указателя мыши
        private Point mousePoint = new Point(0, 0);

        // минимальная ширина блока
        private int widthBlockMin = 226;   
        // минимальная высота блока
        private int heightBlockMin = 219;   
        public int CounterDraw;
        public int ZoneSource;
        /// <summary>
        /// This is only a placeholder until DrawForm replaces it with the device's first modem.
        /// Handlers that run earlier write into this object instead.
        /// </summary>
        private ModemV6Lav modem = new ModemV6Lav(0);
        /// <summary>
        /// Stays null until DrawForm runs, so rbTypeAddress_CheckedChanged relies on DrawForm
        /// having run first.
        /// </summary>
        private Link link;
        /// <summary>
        /// Set only by list clicks in SrvFind mode. Zb_ClickItem edits the zone mask of this key or
        /// device.
        /// </summary>
        private Key editKey;
        private RDevice editDevice;

        /// <summary>
        /// Chooses how zone clicks are read: as a multi-zone key mask or as a single-zone device
        /// mask. SelectedPageBlocks updates it.
        /// </summary>
        private usZoneBlock.EnTypeDataPanel TypePage;

        public event PacketTipoMaskD PacketTipoMask;
        public event ClickButtonWriteKeyD ClickButtonWriteKey;
        public event ClickButtonWriteDeviceD ClickButtonWriteDevice;

        public delegate void PacketTipoMaskD(byte[] packet);
        public delegate void ClickButtonWriteKeyD();
        public delegate void ClickButtonWriteDeviceD();

        public us2ZoneState()
        {
            InitializeComponent();

            // The designer also docks these panels, but they are set to Fill again here.
            panelModemGE.Dock = DockStyle.Fill;
            panelListDevice.Dock = DockStyle.Fill;
            panelListKey.Dock = DockStyle.Fill;

            // Runs with the field's default enum value, so the blocks and the active tab match
            // TypePage from the start.
            SelectedPageBlocks(TypePage);
        }

        #region [Event]

        #region [CreateEventList]
        private void CreateEventList()
        {
            // A static flag, so this body runs only once per process, no matter how many instances
            // load.
            if (StaticData.LoadFormFlags.isLoadForm)
                return;
            StaticData.LoadFormFlags.isLoadForm = true;
        }
       
        private void Events_WriteVisibleEvent(string part)
        {
            // Part strings other than "Device" and "Key" are ignored.
            switch (part)
            {
                case "Device":
                    ActivationButtonWriteDevice();
                    break;
                case "Key":
                    ActivationButtonWriteKey();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Whatever part is passed, it disables add, delete and write for both keys and devices, so
        /// neither list can be changed during an add session.
        /// </summary>
        private void Events_BlockFormEvent(string part)
        {
            btAddKey.Enabled = false;
            btDelKey.Enabled = false;
            btWriteKeyToPribor.Enabled = false;

            btAddDevice.Enabled = false;
            btDelDevice.Enabled = false;
            btWriteDeviceToPribor.Enabled = false;
        }

        private void panelModeDevice_VisibleChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Re-enables all six buttons, whatever part is passed.
        /// </summary>
        private void Events_UnBlockFormEvent(string part)
        {
            btAddKey.Enabled = true;
            btDelKey.Enabled = true;
            btWriteKeyToPribor.Enabled = true;

            btAddDevice.Enabled = true;
            btDelDevice.Enabled = true;
            btWriteDeviceToPribor.Enabled = true;
        }

        private void Events_FindDeviceEvent(string part, string identificator)
        {
            switch (part)
            {
                case "Key":
                    labInfoKeyAddFind.Text = "Добавляемый идентификатор уже имеется в системе.";
                    labInfoKeyAddFind.ForeColor = Color.Red;
                    labInfoKeyAddFind.Invalidate();
                    break;

                case "Device":
                    // The device branch goes through Invoke, so it can be raised from a non-UI
                    // thread. The key branch sets the label directly, so it must be raised on the
                    // UI thread.
                    this.Invoke(new Action(() => 
                    {
                        InvokeUpdateLabelInfoDevice("Добавляемое устройство уже имеется в системе.");
                    }));
                    break;
            }
        }

        private void InvokeUpdateLabelInfoDevice(string text)
        {
            Label labInfoDeviceAddFind = null;

            // Searches the mode panel's children by name and falls back to the field if no match
            // is found.
            foreach (Control item in panelModeDevice.Controls)
            {
                if (item.Name == "labInfoDeviceAddFind")
                    labInfoDeviceAddFind = (Label) item;
            }

            if (labInfoDeviceAddFind == null)
                labInfoDeviceAddFind = this.labInfoDeviceAddFind; 

            labInfoDeviceAddFind.Text = text;
            labInfoDeviceAddFind.ForeColor = Color.Red;
            labInfoDeviceAddFind.Invalidate();
        }

        private void Events_AddKeyEvent(string part, Key key)
        {
            // Reports the added key in green, using the key's number and identificator.
            labInfoKeyAddFind.Text = "Добавлен ключ №" + key.NumberKey + " " + key.Identificator;
            labInfoKeyAddFind.ForeColor = Color.Green;
            labInfoKeyAddFind.Invalidate();
        }

        private void Events_AddDeviceEvent(string part, RDevice device)
        {
            // Sets the label directly, so this event must be raised on the UI thread.
            labInfoDeviceAddFind.Text = "Добавлено устройство №" + device.Number + " " + StaticConverter.GetDisplaySourceCode(device.KodeDevice);
            labInfoDeviceAddFind.ForeColor = Color.Green;
            labInfoDeviceAddFind.Invalidate();
        }

        private void Events_FindNoDeviceEvent(string part, string identificator)
        {
            switch (part)
            {
                case "Key":
                    // Resets the zone highlighting and the list selection first, then tells the
                    // user that the identificator is not in the system.
                    NoSelectIdentificator();
                    containerItemKey1.SelectMaskItems(0);
                    MessageBox.Show("Ключа с идентификатором [" + identificator + "] нет в системе.", StaticData.NameProgramm);
                    break;

                case "Device":
                    NoSelectIdentificator();
                    containerItemDevice1.SelectMaskItems(0);
                    MessageBox.Show("Такого устройства нет в системе.", StaticData.NameProgramm);
                    break;
            }
        }

        #endregion

       

        #region [tabControl_Selectedss]
        /// <summary>
        /// Выбор вкладки 
        /// </summary>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Each tab reapplies a new 12-byte mask to the zone blocks. The device and key tabs
            // also redraw their lists.
            switch (e.TabPageIndex)
            {
                case 0: //"Оборудование в зонах контроля"
                    SelectMaskItems(new byte[12]);
                    break;

                case 1: //"Радиоустройства"
                    SelectMaskItems(new byte[12]);
                    UpdateContainerDevices();
                    break;

                case 2: //"Ключи"
                    SelectMaskItems(new byte[12]);
                    UpdateContainerKeys();
                    break;
            }

            // Every tab change also leaves any add session: the list views come back, both labels
            // are cleared, the cancel packets are queued and both parts are unblocked.
            PanelModeDeviceHide();

            labInfoKeyAddFind.Text = "";
            labInfoKeyAddFind.ForeColor = Color.Black;

            labInfoDeviceAddFind.Text = "";
            labInfoDeviceAddFind.ForeColor = Color.Black;

            CancelDevice();
            StaticData.Events.UnBlockForm("Key");
            StaticData.Events.UnBlockForm("Device");
        }
        #endregion

        // Выбор страницы с блоками
        public void SelectedPageBlocks(usZoneBlock.EnTypeDataPanel _typePage)
        {
            // Stores the page type before redrawing, because Zb_ClickItem reads TypePage to choose
            // how a zone click is handled.
            TypePage = _typePage;
            UpdateBlocks(_typePage);
            switch (_typePage)
            {
                // None switches to the modem tab but leaves Program.TypePage unchanged.
                // SetPacketModePribor reads that value.
                case usZoneBlock.EnTypeDataPanel.None: //"Оборудование в зонах контроля"
                    tabControl1.SelectTab(tpModem);
                    break;
                case usZoneBlock.EnTypeDataPanel.Zone: //"Оборудование в зонах контроля"
                    Program.TypePage = _typePage; 
                    tabControl1.SelectTab(tpModem);
                    break;

                case usZoneBlock.EnTypeDataPanel.Device: //"Радиоустройства"
                    Program.TypePage = _typePage; 
                    tabControl1.SelectTab(tpDevices);
                    break;

                case usZoneBlock.EnTypeDataPanel.Key: //"Ключи"
                    Program.TypePage = _typePage; 
                    tabControl1.SelectTab(tpKeys);
                    break;
            }
        }
        public void StatePacket(libObjects.StateModem stateModem)
        {
            bool enWiFi = false; 
            bool enEthernet = false; 
            bool enSim1 = false; 
            bool enSim2 = false;

            // Merges the state of all reported modems, skipping those whose Type is None or Find.
            // A channel counts as available if any modem reports a state for it other than None.
            foreach (StateModemItems item in stateModem.StateModems)
            {
                if (item.Type != StateModemItems.EnTypeModem.None && 
                    item.Type != StateModemItems.EnTypeModem.Find)
                {
                    if (item.StateWIFI != StateModemItems.EnStateCanals.None)          enWiFi = true;
                    if (item.StateEthernet != StateModemItems.EnStateCanals.None)      enEthernet = true;
                    if (item.StateGPRS1 != StateModemItems.EnStateCanals.None)         enSim1 = true;
                    if (item.StateGPRS2 != StateModemItems.EnStateCanals.None)         enSim2 = true;                    
                }
            }

            // For WiFi the whole panel is disabled, including SSID and password. For the other
            // channels only the checkbox is disabled.
            panelModemWiFi.Enabled = enWiFi;
            chbEthernet.Enabled = enEthernet;
            chbSim1.Enabled = enSim1;
            chbSim2.Enabled = enSim2;

            // Address, port and ID settings stay editable only while at least one channel is
            // available.
            panelModemTop.Enabled = enWiFi | enEthernet | enSim1 | enSim2;
            
        }

        /// <summary>
        /// Отрисовка формы
        /// </summary>
        public void DrawForm()
        {
            // Rebinds modem and link on every call, even if a redraw is already in progress.
            modem = (ModemV6Lav)StaticData.Pribor.Modems[0];

            // Makes sure there is at least one link, so that link is never null after this point.
            if (StaticData.Pribor.Links == null || StaticData.Pribor.Links.Count == 0)
            {
                StaticData.Pribor.Links = new System.Collections.Generic.List<Link>();
                StaticData.Pribor.Links.Add(new Link());
            }

            link = StaticData.Pribor.Links[0];
            
            if (isDrawBlocks)
                return;
            try
            {
                isDrawBlocks = true;

                //------------------------------
                int x = 25;
                // Here x is the vertical position of the current row; it starts 25 pixels from the
                // top.
                int countItem = 0;

                // The column count is saved, so the Resize handlers can tell whether a new layout
                // is needed.
                countBlocksRow = CalculateBlocksInRow();

                // The whole grid is rebuilt from StaticData.Pribor.Zones each time, with new click
                // subscriptions on the new blocks.
                panelBlocks.Controls.Clear();
                foreach (Zone item in StaticData.Pribor.Zones)
                {
                    usZoneBlockV2 blockV3 = new usZoneBlockV2(usZoneBlock.EnTypeDataPanel.Zone, item);

                    if (widthBlock == 0)
                        widthBlock = (blockV3.Width < widthBlockMin)? widthBlockMin : blockV3.Width;

                    if (heightBlock == 0)
                        heightBlock = (blockV3.Height < heightBlockMin)? heightBlockMin : blockV3.Height;

                    
                    // Blocks are placed with a 1-pixel gap. For example, with widthBlock 226 the
                    // third block in a row (countItem 2) starts at x = 2·226 + 2 = 454.
                    blockV3.Location = new Point((countItem * widthBlock) + countItem, x);
                    blockV3.ClickItem += Zb_ClickItem;
                    panelBlocks.Controls.Add(blockV3);

                    countItem++;
                    // When the row is full, the column goes back to 0 and the next row starts
                    // heightBlock + 1 lower. If countBlocksRow is 0, every block starts a new row.
                    if (countItem >= countBlocksRow)
                    {
                        countItem = 0;
                        x += heightBlock + 1;
                    }
                }
                UpdateZoneParammType();

                DrawModem();

                DrawOutLine();

                // Calls the handler directly so the WiFi panel height and the modem flags match
                // the checkboxes, even when no CheckedChanged event fired.
                chbInterfice_CheckedChanged(chbWiFi, new EventArgs());

                chbInterfice_CheckedChanged(chbEthernet, new EventArgs());
            }
            catch (Exception ex)
            {
                isDrawBlocks = false;
                // Errors are only logged, so a failed redraw can leave the grid partly built.
                LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine(ex.Message, true);
            }
            finally
            {
                // The flag is cleared in every case, so the next Resize can redraw again.
                isDrawBlocks = false;
            }
        }

        #region [UpdateBlocks]
        public void UpdateBlocks(usZoneBlock.EnTypeDataPanel typePanel)
        {
            // Every block redraws itself for the given panel type. Other child controls are
            // skipped.
            foreach (Control item in panelBlocks.Controls)
                if (item is usZoneBlockV2)
                    ((usZoneBlockV2)item).DrawForm(typePanel);
        }
        public void UpdateZoneParammType()
        {
            foreach (Control item in panelBlocks.Controls)
                if (item is usZoneBlockV2)
                    ((usZoneBlockV2)item).FillPanelZone();
        }
        #endregion

        #region [SelectMaskItems]
        /// <summary>
        /// Выделить элементы в списке
        /// </summary>
        /// <param name="maskZone">Маска элементов для выделения</param>
        private void SelectMaskItems(byte[] maskZone)
        {
            foreach (Control item in panelBlocks.Controls)
            {
                if (item is usZoneBlockV2)
                {
                    // Each block is activated or deactivated depending on whether its zone matches
                    // the given mask.
                    if (((usZoneBlockV2)item).Zone.IsKueyToZone(maskZone))
                        ((usZoneBlockV2)item).Activation();
                    else
                        ((usZoneBlockV2)item).DeActivation();
                }
            }
        }

        #region [DeActivateAllItem]
        private void DeActivateAllItem(Zone excludeZone)
        {
           
            foreach (Control item in panelBlocks.Controls)
            {
                if (item is usZoneBlockV2)
                {
                    // With a null excludeZone, every block is deactivated. Otherwise blocks are
                    // matched by NummLine, and the one that matches is left as it is.
                    if (excludeZone == null || (excludeZone != null && excludeZone.NummLine != ((usZoneBlockV2)item).Zone.NummLine))
                    {
                        
                        ((usZoneBlockV2)item).DeActivation();
                    }
                }
            }
        }
        #endregion

        #region [ActivateItem]
        private void ActivateItem(Zone zone)
        {
            foreach (Control item in panelBlocks.Controls)
            {
                if (item is usZoneBlockV2 && zone != null && zone.NummLine == ((usZoneBlockV2)item).Zone.NummLine)
                {
                    ((usZoneBlockV2)item).Activation();
                }
            }
        }
        #endregion

        #endregion

        #region [GetMaskZoneSelect]
        public byte[] GetMaskZoneSelect()
        {
            // Builds a 16-byte mask with one bit per zone, using the zone's Select state. Zone N
            // uses byte (N−1)/8, bit (N−1)%8. For example, zone 10 gives li = 9, byte 1, bit
            // offset 1.
            byte[] mask = new byte[16];
            foreach (Control item in panelBlocks.Controls)
            {
                if (item is usZoneBlockV2)
                {
                    var block = (item as usZoneBlockV2);
                    var li = block.NumberZone - 1;
                    var count = li / 8;
                    mask[count] = libObjects.Func.setByteToInt(mask[count], (block.Zone.State == Zone.EnStateItemZoneDisplay.Select) ? 1 : 0, (li - (8 * count)), 1);
                }
            }
            return mask;
        }
        #endregion 

        #region [SetPacketModePribor]
        public void SetPacketModePribor(byte[] data)
        {
            switch (Program.TypePage)
            {
                case usZoneBlock.EnTypeDataPanel.Key:
                    // Only on the key page, and only when the first byte is 0, is the rest of the
                    // packet used as a zone mask. It is stored in the zones and shown on the
                    // blocks.
                    if (data[0] == 0)
                    {
                        byte[] zone = new byte[data.Length - 1];
                        Array.Copy(data, 1, zone, 0, zone.Length);
                        Zone.StaticProcedures.SetMaskZone(zone, StaticData.Pribor.Zones);
                        SelectMaskItems(zone);
                    }
                    break;

                case usZoneBlock.EnTypeDataPanel.Zone:
                    break;

                case usZoneBlock.EnTypeDataPanel.Device:
                    break;
            }
            // The blocks are redrawn for the current page type whether or not the packet changed
            // anything.
            UpdateBlocks(Program.TypePage);
        }
        #endregion


        ///<summary>Рассчитывает количество блоков в строке</summary>
        private int CalculateBlocksInRow()
        {
            // Until the first block sets widthBlock, the minimum width is used. For example, 744 /
            // 226 = 3 blocks per row.
            if (widthBlock == 0)
                return panelBlocks.Width / widthBlockMin;
            return panelBlocks.Width / widthBlock;
        }
//----------------------------------------------

        public void CheckPart(usZoneBlock.EnTypeDataPanel idButton)
        {
            SelectedPageBlocks(idButton);
        }

        public void SelectIdentificatorKey(Key key)
        {
            // Highlights the list item that matches the key's text form, then lights up the zones
            // in its mask.
            containerItemKey1.SelectIdentificatorItems(key.ToString());
            SelectMaskItems(key.MaskZone);
        }

        public void SelectIdentificatorDevice(RDevice device)
        {
            containerItemDevice1.SelectIdentificatorItems(device.ToString());
            SelectMaskItems(device.MaskZone);
        }

        public void NoSelectIdentificator()
        {
            // A new 16-byte mask is applied to the zone blocks.
            SelectMaskItems(new byte[16]);
        }

        #region [Кнопки]

        public void ActivationButtonWriteKey()
        {
            // The WritePart flag and the visible write bar are set together. The write-button
            // handlers clear both again.
            WritePart.Key = true;
            panelButtonBottomKey.Visible = true;
        }

        public void ActivationButtonWriteDevice()
        {
            WritePart.Device = true;
            panelButtonBottomDevice.Visible = true;
        }
        #endregion

        #region ADDDEVICE_DELDEVICE_CANCELDEVICE

        #region AddDevice
        public void AddDevice(byte[] mask)
        {
            StaticData.Usb.TestPacket = false;

            // Shows the same mask on both mask panels, with different flags, then sends it to the
            // device.
            maskPanelKey.DrawItems(mask, 12, true);
            maskPanelDevice.DrawItems(mask, 12, false);

            SendPacketMaskAddDevice(mask);
        }
        #endregion

        #region DelDevice
        private void DelDevice()
        {
            // Each method here clears TestPacket before it queues packets.
            StaticData.Usb.TestPacket = false;

            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.Buffer_64, new byte[] { 54, 3 }, false);
        }
        #endregion

        #region CancelDevice
        private void CancelDevice()
        {
            StaticData.Usb.TestPacket = false;

            // Pending packets are dropped first, so the packets queued next are the only ones left
            // waiting.
            StaticData.Usb.ClearQueue();

            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.Buffer_64, new byte[] { 64 }, false);

            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.Buffer_64, new byte[] { 64 }, false);
            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.Buffer_64, new byte[] { 54, 99 }, false);
        }
        #endregion

        #region SendPacketMaskAddDevice
        private void SendPacketMaskAddDevice(byte[] mask)
        {
            // Layout: byte 0 is 65, byte 1 is 0, and the mask starts at offset 2. That leaves room
            // for masks up to 20 bytes; shorter masks leave the remaining bytes as 0.
            byte[] packet = new byte[16 + 6];

            packet[0] = 65;
            packet[1] = 0;
            Array.Copy(mask, 0, packet, 2, mask.Length);

            StaticData.Usb.TestPacket = false;

            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.Buffer_64, packet, false);

            // Each mask packet is followed by this two-byte packet.
            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.Buffer_64, new byte[] { 54, 99 }, false);
        }
        #endregion

        #endregion

        #region PanelModeDeviceHide
        private void PanelModeDeviceHide()
        {
            // Puts back the list views for both devices and keys and hides both add-mode panels,
            // whichever tab is active.
            containerItemDevice1.Visible = true;
            containerItemDevice1.Dock = DockStyle.Fill;
            panelModeDevice.Dock = DockStyle.None;
            panelModeDevice.Visible = false;

            containerItemKey1.Visible = true;
            containerItemKey1.Dock = DockStyle.Fill;

            panelModeKey.Visible = false;
            panelModeKey.Dock = DockStyle.None;
        }
        #endregion

        #region DrawOutLine
        /// <summary>создание внешних реле</summary>
        public void DrawOutLine()
        {
            //Вылонение 220
            chbFault220.Checked = Convert.ToBoolean(StaticData.Pribor.Fault220);
            //Реле 1-4
            FillControlsRele(cbRele1, StaticData.Pribor.Pcn1mode);
            // The four boxes map to the Pcn1mode, Pcn2mode, Pcn3 and OPV fields.
            // cbRele_SelectedIndexChanged writes to the same fields.
            FillControlsRele(cbRele2, StaticData.Pribor.Pcn2mode);
            FillControlsRele(cbRele3, StaticData.Pribor.Pcn3);
            FillControlsRele(cbRele4, StaticData.Pribor.OPV);
        }

        private void FillControlsRele(ComboBox cb, int selectedValue)
        {
            // Clearing also clears the selection. If selectedValue is not one of 0–10, the box
            // stays at index -1.
            cb.Items.Clear();
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Всегда выключено", 0, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить при  пожаре или оповещении", 1, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить при оповещении", 2, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить при пожаре", 3, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить при тревоге", 4, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить при отсутствии неисправности", 5, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить/Отключить кнопкой №3 брелка", 6, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Выключить на 3 сек. при нажатии кнопки №4 брелка", 7, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить при взятии на охрану любой зоны", 8, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить/Отключить удалённо с пульта", 9, selectedValue));
            cb.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Включить/Отключить при задействовании в сценарии", 10, selectedValue));

            // Selects the item whose value equals the stored mode. For example, a stored mode of 3
            // selects index 3. Setting SelectedIndex fires the change handler, which writes that
            // same value back.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                var item = (LibrarySYRETIA.Classes.ExtensionClassis.NV)cb.Items[i];
                if (item.Value == item.SelectInt)
                    cb.SelectedIndex = i;
            }
        }
        #endregion

        #region [Обработка выходов]
        /// <summary>
        /// One handler serves all four relay boxes; each change writes back only the mode of the box
        /// that raised it. A box with no selection (index -1) is skipped.
        /// </summary>
        private void cbRele_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == cbRele1 && cbRele1.SelectedIndex >= 0) StaticData.Pribor.Pcn1mode = ((LibrarySYRETIA.Classes.ExtensionClassis.NV)cbRele1.Items[cbRele1.SelectedIndex]).Value;
            if (sender == cbRele2 && cbRele2.SelectedIndex >= 0) StaticData.Pribor.Pcn2mode = ((LibrarySYRETIA.Classes.ExtensionClassis.NV)cbRele2.Items[cbRele2.SelectedIndex]).Value;
            if (sender == cbRele3 && cbRele3.SelectedIndex >= 0) StaticData.Pribor.Pcn3 = ((LibrarySYRETIA.Classes.ExtensionClassis.NV)cbRele3.Items[cbRele3.SelectedIndex]).Value;
            if (sender == cbRele4 && cbRele4.SelectedIndex >= 0) StaticData.Pribor.OPV = ((LibrarySYRETIA.Classes.ExtensionClassis.NV)cbRele4.Items[cbRele4.SelectedIndex]).Value;
        }
        private void chbFault220_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 0 or 1. DrawOutLine reads any nonzero value as checked.
            StaticData.Pribor.Fault220 = Convert.ToInt32(chbFault220.Checked);
        }
        #endregion

        //--Modem --------------------------------------------------------
        public void DrawModem()
        {
            cbTypePCN.Items.Clear();
            // Option order matters: the box index is cast straight to Modem.EnTypeSettingModem, so
            // index 0 and index 1 are the only two setting types.
            cbTypePCN.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Передавать данные на пульт Лавина в формате Surgard (TCP/IP)", 0, 0));
            cbTypePCN.Items.Add(new LibrarySYRETIA.Classes.ExtensionClassis.NV("Передавать данные на пульт, принимающий в формате Surgard (TCP/IP) ", 1, 0));

            // TypeSettingModem must be 0 or 1 here, or setting SelectedIndex throws.
            cbTypePCN.SelectedIndex = (int)modem.TypeSettingModem;

            // Called explicitly because setting an unchanged index raises no event, and
            // panelDopPort visibility must still be updated.
            cbTypePCN_SelectedIndexChanged(cbTypePCN, new EventArgs());
            //--Address ---------------
            rbTypeAddress_CheckedChanged(rbIP, new EventArgs());

            //--Интерфейсы ---------------
            chbSim1.Checked = Convert.ToBoolean(modem.Sim1.Enabled);

            // Setting Checked fires chbInterfice_CheckedChanged only when the state changes. That
            // handler writes the flag back to the modem.
            chbSim2.Checked = Convert.ToBoolean(modem.Sim2.Enabled);

            chbEthernet.Checked = Convert.ToBoolean(modem.Ethernet.Enabled);

            chbWiFi.Checked = Convert.ToBoolean(modem.WiFi.Enabled);
            // 85 pixels shows the SSID and password fields; 23 shows only the checkbox.
            panelModemWiFi.Height = chbWiFi.Checked ? 85 : 23;

            if (chbWiFi.Checked)
            {
                // SSID and password are loaded only when WiFi is on, so the boxes keep their old
                // text otherwise.
                tbWIFIPassword.Text = modem.PassPointNameWiFi;
                tbSSID.Text = modem.AccessPointNameWiFi;
            }

            // Each value must lie within its control's range (0–9999 for IWork and the ID, 0–65535
            // for the ports). Otherwise NumericUpDown throws.
            nudIWork.Value = StaticData.Pribor.IWork;

            nudIntervalReverse.Value = modem.IntervalReverse;
            nudPortReverse.Value = modem.PortReverse;

            nudSIDPribor.Value = modem.SIdPribor;

            if (StaticData.Pribor.Links != null && StaticData.Pribor.Links.Count != 0)
            {
                // Setting both address controls raises their text handlers, which write the same
                // address back into PCNs[0].
                tbPCN.Text = StaticData.Pribor.PCNs[0].Address;
                ipAddressPCN.Text = StaticData.Pribor.PCNs[0].Address;
                nudPortChannel.Value = StaticData.Pribor.PCNs[0].Port;
            }
        }

        private bool[] GetMaskInterfice()
        {
            // Order: Sim1, Sim2, Ethernet, WiFi.
            bool[] list = new bool[4];
            list[0] = chbSim1.Checked;
            list[1] = chbSim2.Checked;
            list[2] = chbEthernet.Checked;
            list[3] = chbWiFi.Checked;
            return list;
        }
        private void chbInterfice_CheckedChanged(object sender, EventArgs e)
        {
            var chb = (CheckBox)sender;
            // Dispatches on the Tag strings set in the designer. A checkbox without a matching Tag
            // changes nothing.
            switch (chb.Tag as string)
            {
                case "WiFi":
                    modem.WiFi.Enabled = chb.Checked;
                    panelModemWiFi.Height = chb.Checked ? 85 : 23;
                    break;

                case "Ethernet":
                    modem.Ethernet.Enabled = chb.Checked;
                    break;

                case "Sim1":
                    modem.Sim1.Enabled = chb.Checked;
                    break;

                case "Sim2":
                    modem.Sim2.Enabled = chb.Checked;
                    break;
            }
        }

        #region [DHCP]
        private void chbGetIp_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region[Параметры настройки основного модема]
        private void cbTypePCN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the mode first, then shows the command-port row only for index 0.
            modem.TypeSettingModem = (Modem.EnTypeSettingModem)cbTypePCN.SelectedIndex;
            switch (cbTypePCN.SelectedIndex)
            {
                case 0:
                    panelDopPort.Visible = true;
                    break;

                case 1:
                    panelDopPort.Visible = false;
                    break;
            }
        }

        private void rbTypeAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it reads the current state rather than the
            // sender. The address in PCNs[0] is loaded into whichever control becomes visible, and
            // link.Pcn.IsIp is set to match.
            if (rbIP.Checked)
            {
                ipAddressPCN.Visible = true;
                tbPCN.Visible = false;
                ipAddressPCN.Text = StaticData.Pribor.PCNs[0].Address;
                link.Pcn.IsIp = true;
            }
            else if (rbDNS.Checked)
            {
                ipAddressPCN.Visible = false;
                tbPCN.Visible = true;
                tbPCN.Text = StaticData.Pribor.PCNs[0].Address;
                link.Pcn.IsIp = false;
            }
        }
        private void tb_TextChanged(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            // Dispatches on control Name, so renaming a text box in the designer silently stops
            // its value from being saved.
            switch (tb.Name)
            {
                case "tbPCN": 
                    StaticData.Pribor.PCNs[0].Address = tb.Text; 
                    break;

                case "tbSSID":
                    modem.AccessPointNameWiFi = tb.Text; 
                    break;

                    // Pass
                case "tbWIFIPassword": 
                    modem.PassPointNameWiFi = tb.Text; 
                    break;


            }
        }
        private void ipAddress_TextChanged(object sender, EventArgs e)
        {
            var ip = (IPAddressControlLib.IPAddressControl)sender;
            Func.convertIPStrintToArrByte(ip.Text, '.');

            // Only ipAddressPCN is mapped. The text is stored as typed, in dotted form.
            switch (ip.Name)
            {
                case "ipAddressPCN":                 
                    StaticData.Pribor.PCNs[0].Address = ip.Text;
                    break;
            }
        }
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            var nud = (NumericUpDown)sender;
            // Dispatches on control Name. Each control's maximum keeps the decimal-to-int cast
            // within range.
            switch (nud.Name)
            {
                case "nudPortChannel":
                    StaticData.Pribor.PCNs[0].Port = (int)nud.Value;
                    break;

                case "nudPortReverse":
                    modem.PortReverse = (int)nud.Value;
                    break;

                case "nudIntervalReverse":
                    modem.IntervalReverse = (int)nud.Value;
                    break;

                case "nudSIDPribor":
                    modem.SIdPribor = (int)nud.Value;
                    break;

                case "nudIWork":
                    StaticData.Pribor.IWork = (int)nud.Value;
                    break;
            }
        }
        private void btSettModem_Click(object sender, EventArgs e)
        {
            // Modal dialog, disposed when it closes. This control does not read anything back from
            // it.
            using (DialogForm.OptionalSettModemGE f = new DialogForm.OptionalSettModemGE())
            {
                f.DrawForm();
                f.ShowDialog();
            }
        }
        
        #endregion

        #region [Обработка событий на зонах]
        private void Zb_ClickItem(Zone zone)
        {
            switch (StaticData.Pribor.ModePribor)
            {
                // In add mode the click does not change stored data. It only builds a zone mask
                // and sends it to the device.
                case Pribor.EnModePribor.SrvAdd:

                    byte[] zoneMakrZone = new byte[16];
                    if (TypePage == usZoneBlock.EnTypeDataPanel.Key)
                    {
                        // Flips the clicked zone, reads the mask with that change, then flips it
                        // back. The mask sent includes the click, but the zone's displayed state
                        // does not change here.
                        zone.State = (zone.State == Zone.EnStateItemZoneDisplay.Select) ? Zone.EnStateItemZoneDisplay.DeSelect : Zone.EnStateItemZoneDisplay.Select;
                        zoneMakrZone = GetMaskZoneSelect();
                        zone.State = (zone.State == Zone.EnStateItemZoneDisplay.Select) ? Zone.EnStateItemZoneDisplay.DeSelect : Zone.EnStateItemZoneDisplay.Select; // Возвращаем как было
                    }
                    else if (TypePage == usZoneBlock.EnTypeDataPanel.Device)
                    {
                        // Devices use a single zone: every other block is deactivated before the
                        // clicked one is activated, so the mask has one bit set.
                        DeActivateAllItem(zone);
                        ActivateItem(zone);
                        zoneMakrZone = GetMaskZoneSelect();
                    }
                    // On any other page the mask stays all zeros and is still sent.
                    SendPacketMaskAddDevice(zoneMakrZone);
                    break;
                    
                case Pribor.EnModePribor.SrvFind:
                    if (TypePage == usZoneBlock.EnTypeDataPanel.Key && editKey != null)
                    {
                        // Toggles the clicked zone in the key being edited, shows its new mask,
                        // refreshes its list item and asks for the write button to be shown.
                        editKey.SetZoneToKey(zone.NummLine, !editKey.IsZoneToKey(zone.NummLine));
                        SelectMaskItems(editKey.MaskZone);
                        containerItemKey1.UpdateItem(editKey);
                        StaticData.Events.WriteVisible("Key");
                    }

                    if (TypePage == usZoneBlock.EnTypeDataPanel.Device && editDevice != null)
                    {
                        DeActivateAllItem(zone);
                        ActivateItem(zone);
                        zoneMakrZone = GetMaskZoneSelect();
                        // Copies only as many bytes as the device mask holds, so the device keeps
                        // its own mask length.
                        Array.Copy(zoneMakrZone, 0, editDevice.MaskZone, 0, editDevice.MaskZone.Length);
                        containerItemDevice1.UpdateItem(editDevice);
                        StaticData.Events.WriteVisible("Device");                        
                    }
                    break;

                case Pribor.EnModePribor.General:
                case Pribor.EnModePribor.SrvDel:
                    break;
            }
        }

        private void RadioButtonSYRETIA1_ClickItem(int IdButton)
        {
            // Clears all zone highlighting before the page is switched. The button id is cast
            // straight to the page type.
            DeActivateAllItem(null);
            CheckPart((usZoneBlock.EnTypeDataPanel)IdButton);
        }

        #endregion

        #region [Обработчики событий для ключей]
        private void containerItemKey1_ClickItem(Key key)
        {
            if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvFind)
                editKey = key;

            // In General and SrvFind modes the list keeps only the clicked key highlighted.
            if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.General || StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvFind)
                containerItemKey1.DeActivateAllItem(key);

            // A null key (deselection) applies a new 4-byte mask instead.
            SelectMaskItems((key == null) ? new byte[4] : key.MaskZone);
        }

        private void btAddKey_Click(object sender, EventArgs e)
        {
            // запретить обмен с прибором 
            byte[] mask = new byte[4];
            // The designer initially hides the mode panel, so it appears only while a key is being
            // added.
            mask[0] = 1; /* Заполняю первую зону для того чтобы стать в режим ожидание нового ключа */;
            AddDevice(mask);

            panelModeKey.Visible = true;
            panelModeKey.Dock = DockStyle.Fill;

            containerItemKey1.Visible = false;
            containerItemKey1.Dock = DockStyle.None;

            // Blocks the add, delete and write buttons for the duration of the add session.
            // btCancelKey_Click or a tab change unblocks them.
            StaticData.Events.BlockForm("Key");
        }

        private void btDelKey_Click(object sender, EventArgs e)
        {
            // Calls Delete on each key and then redraws the list from StaticData.Pribor.Keys.
            foreach (var item in StaticData.Pribor.Keys)
                item.Delete();
            UpdateContainerKeys();
        }

        private void btCancelKey_Click(object sender, EventArgs e)
        {
            labInfoKeyAddFind.Text = "";
            labInfoKeyAddFind.ForeColor = Color.Black;

            // Order: queue the cancel packets, restore the list views, then redraw the list, so
            // any keys added during the session appear.
            CancelDevice();
            PanelModeDeviceHide();
            UpdateContainerKeys();

            StaticData.Events.UnBlockForm("Key");
        }
        #endregion
        
        #region [Обработчики событий для Устройств]
        private void maskPanelKey_ClickItem(int value)
        {
            // Each click on a zone in the key mode panel re-sends that panel's full current mask.
            // AddDevice also redraws both mask panels from it.
            AddDevice(maskPanelKey.GetMask());
        }

        private void UpdateContainerKeys()
        {
            containerItemKey1.DrawForm(StaticData.Pribor.Keys);
            // After a redraw, -1 is passed to the list's SelectMaskItems.
            containerItemKey1.SelectMaskItems(-1);
        }
        #endregion

        #region [Обработчики событий для Устройств]
        private void containerItemDevice1_ClickItem(RDevice device)
        {
            // Remembers the device for later zone clicks in SrvFind mode. In other modes,
            // editDevice keeps its previous value.
            if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvFind)
                editDevice = device;

            // Conditions is turned back on here; btAddDevice_Click turns it off for an add
            // session.
            maskPanelDevice.Conditions = true;
            if (device != null)
                maskPanelDevice.IsNotification = device.IsNotification();

            if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.General || StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvFind)
                containerItemDevice1.DeActivateAllItem(device);

            SelectMaskItems((device == null) ? new byte[4] : device.MaskZone);
            // Zone blocks refresh their parameter panels after each selection.
            UpdateZoneParammType();
        }

        private void btAddDevice_Click(object sender, EventArgs e)
        {
            // запретить обмен с прибором 
            byte[] mask = new byte[4];
            mask[0] = 1; /* Заполняю первую зону для того чтобы стать в режим ожидание нового ключа */;

            // Cleared before AddDevice redraws the device mask panel.
            maskPanelDevice.Conditions = false;

            AddDevice(mask);

            panelModeDevice.Visible = true;
            panelModeDevice.Dock = DockStyle.Fill;

            containerItemDevice1.Visible = false;
            containerItemDevice1.Dock = DockStyle.None;

            StaticData.Events.BlockForm("Device");
        }

        private void btDelDevice_Click(object sender, EventArgs e)
        {
            // Calls Delete on each device, then redraws the list and the zone blocks' parameter
            // panels.
            foreach (var item in StaticData.Pribor.Devices)
                item.Delete();
            UpdateContainerDevices();
            UpdateZoneParammType();
        }

        private void btCancelDevice_Click(object sender, EventArgs e)
        {
            labInfoDeviceAddFind.Text = "";
            labInfoDeviceAddFind.ForeColor = Color.Black;

            CancelDevice();
            PanelModeDeviceHide();
            UpdateContainerDevices();
            UpdateZoneParammType();

            // Runs after the packets are queued and the views are restored, so the buttons come
            // back with the list already redrawn.
            StaticData.Events.UnBlockForm("Device");
        }

        private void maskPanelDevice_ClickItem(int value)
        {
            // Re-sends the device panel's current mask after each zone click in add mode.
            AddDevice(maskPanelDevice.GetMask());
        }

        private void UpdateContainerDevices()
        {
            containerItemDevice1.DrawForm(StaticData.Pribor.Devices);
            containerItemDevice1.SelectMaskItems(-1);
        }
        #endregion

        #region [Обработка событий мыши]

        #region [Обработка перемещения мыши]
        private void us2ZoneState_MouseMove(object sender, MouseEventArgs e)
        {
            // Stores the last pointer position over this control.
            mousePoint = e.Location;
        }
        #endregion

        #region [Обработка событий, генерируемых этим контроллом]
        private void us2ZoneState_Load(object sender, EventArgs e)
        {
            CreateEventList();

            // The right pane gets about 550 pixels. For example, a width of 1486 puts the splitter
            // at 936.
            splitContainer1.SplitterDistance = splitContainer1.Width - 550;
        }
        #endregion

        #region [Обработка события] изменения размера this
        private void us2ZoneState_Resize(object sender, EventArgs e)
        {
            // Redraws only when the number of blocks per row would change, not on every size
            // change.
            if (countBlocksRow != CalculateBlocksInRow())
                DrawForm();
        }
        #endregion

        #region [Обработка события процесса записи]
        private void btWriteKeyToPribor_Click(object sender, EventArgs e)
        {
            // Clears the pending-write flag, lets the host do the write, hides the write bar and
            // clears the zone highlighting.
            WritePart.Key = false;
            if (ClickButtonWriteKey != null)
                ClickButtonWriteKey();
            panelButtonBottomKey.Visible = false;

            DeActivateAllItem(null);
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        private void btWriteDeviceToPribor_Click(object sender, EventArgs e)
        {
            WritePart.Device = false;
            if (ClickButtonWriteDevice != null)
                ClickButtonWriteDevice();
            // The device counterpart of the key write handler, raising ClickButtonWriteDevice
            // instead.
            panelButtonBottomDevice.Visible = false;

            DeActivateAllItem(null);
        }

        #endregion

        #region [Обработка дочерних событий]
        #region [Обработка события] панели отображения блоков. Возникает при ее изменении
        private void panelBlocks_Resize(object sender, EventArgs e)
        {
            // Uses the same check as the control's own Resize, so a panel resize redraws only when
            // the column count changes.
            if (countBlocksRow != CalculateBlocksInRow())
                DrawForm();
        }
        #endregion
        #endregion

        #endregion
    }
}
