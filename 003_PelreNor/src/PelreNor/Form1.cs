/*
 * Runs the main window of a desktop tool that talks to a device over USB HID. It builds the device
 * model in StaticData.Pribor and starts a background thread that connects, polls and sends packets
 * from the shared queue in StaticData.Usb. Each received frame goes through UsbObject_DataRecieved
 * and then MakeAction, matched against StaticData.Usb.LastSendPacket and leading data bytes, and
 * screen work is passed to the window thread with Invoke or BeginInvoke. Read and write operations
 * pause the thread, rebuild the queue with a closing Cmd_Set_Extend marker, and store the queue
 * length so PercentChange can show progress until the 0x37 reply ends the operation.
 */
using PelreNor.DialogForm;
using PelreNor.FormIntegrated;
using PelreNor.Properties;
using PelreNor.UserControls;
using PelreNor.UserControls.BackStepF;
using PelreNor.UserControls.Button;
using LibrarySYRETIA.Classes;
using LibrarySYRETIA.Classes.ExtensionClassis;
using libObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UsbHidSYRETIA;

namespace PelreNor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Background thread running ThteadUsb. It is started in StartProg and ended only by
        /// StopThreadExit when the window closes.
        /// </summary>
        private Thread threadFind;
        /// <summary>
        /// Nine-byte frames built by getArrFind; getArrByteNullPocket refills this list with the
        /// single frame for number 0.
        /// </summary>
        private List<byte[]> arrFind = new List<byte[]>();
        /// <summary>
        /// Control currently shown in panelContent. It starts as an empty UserControl, so the type
        /// checks against us1State, us2ZoneState and usSettingsGeneral fail until switchForm puts a
        /// real control here.
        /// </summary>
        private UserControl currentForm = new UserControl();
        private BackStepList formBackStePList = new BackStepList();
        /// <summary>
        /// On-screen overlay created once in StartProg. It stays in Controls for the window's
        /// lifetime and is only shown, hidden and repositioned afterwards.
        /// </summary>
        private InputKey ik;

        /// <summary>
        /// Messages for MessageDraw. The Russian Description text is what the user sees, read
        /// through Extended.GetDescription; NoMessage has no text and MessageDraw ignores it.
        /// </summary>
        private enum enMessage
        {
            NoMessage = 0,
            [Description("Конфигурация успешно записана в прибор.")]
            SuccedWrite = 1,
            [Description("Конфигурация успешно прочитана из прибора.")]
            SuccedRead = 2,
            [Description("Прибор успешно обновлен.")]
            SuccedWriteSoft = 3
        }

        /// <summary>
        /// MakeAction redraws the connection indicator on a Cmd_Get_Prop reply only while this
        /// holds Cmd_Ping or Cmd_Test; it starts as Cmd_Ping, so that branch redraws.
        /// </summary>
        UsbPacket.EnTypePacket actionCmd = UsbPacket.EnTypePacket.Cmd_Ping;

        FormIntegrated.us1State formState;
        /// <summary>
        /// Settings control that switchForm("btMenuSett") disposes and recreates; WriteUsbData
        /// applies its pending edits before it serializes the model.
        /// </summary>
        FormIntegrated.usSettingsGeneral formSettings;

        /// <summary>
        /// Last journal dialog opened by switchForm. TimeInvoke and the journal Invoke helpers do
        /// nothing while it is null.
        /// </summary>
        FJournal journalForm;
        /// <summary>
        /// Last state dialog opened. MakeAction redraws it when a 0x37 reply carries 0x02 as its
        /// second byte.
        /// </summary>
        FState stateForm;

        /// <summary>
        /// Moment the last frame arrived. UsbObject_DataRecieved resets it, and TimerInterval
        /// measures idle time from it.
        /// </summary>
        DateTime dtStart = DateTime.Now;

        public object DataTime { get; private set; }

        UsbPacket lastQueuePacket;
        /// <summary>
        /// Compared with the address of each Cmd_Diag reply in MakeAction. On a match the
        /// update-success message is shown once and this is cleared, so later replies with the same
        /// address show nothing.
        /// </summary>
        UsbPacket lastQueuePacketWriteSoft;

        /// <summary>
        /// Set to false when a read starts and to true once UpdateInterfice has rebuilt the screens
        /// from loaded data.
        /// </summary>
        bool isLoadConfig;
        bool exchangePacket;

        long countPacketWriteSoft;
        /// <summary>
        /// While true, ThteadUsb keeps looping and sleeping but neither connects nor sends. The
        /// read and write builders set it while they empty and refill the queue.
        /// </summary>
        private bool stopThread = false;
        private bool abortThread = false;
        /// <summary>
        /// True from the start of a full read or write until a 0x37 reply arrives. While set,
        /// Cmd_Get_Prop replies are dropped, and the automatic read after the table loads is not
        /// started again.
        /// </summary>
        private bool startRead;

        /// <summary>
        /// Order matters: StartProg creates StaticData.Pribor, the events object and the USB
        /// thread. CreatePribor then fills that Pribor's fixed-size collections.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            panelBottom.BackColor = StaticData.ColorEnableCaption;
            labNamePribor.BackColor = StaticData.ColorEnableCaption;

            this.Text = StaticData.NameProgramm;

            StartProg();

            CreatePribor();

            FillFakeData();
            btRead.Select();

        }



        #region Работа с прибором
        /// <summary>
        /// Sets up the shared state this window depends on. Events are created first, then the
        /// overlay, then the device model and the search frame, then the polling thread. Last,
        /// handlers are attached to the USB object, the device and the event list.
        /// </summary>
        private void StartProg()
        {
            if (StaticData.Logging)
            {
                btStatePribor.Visible = true;
            }
            // StaticData.Events must exist before any BlockForm or UnBlockForm call, including
            // those from the USB thread.
            CreateListEvents();

            labPercentDisplay.Visible = false;

            locationLabPercentDisplay();

            // The overlay is added to the window's own Controls rather than to panelContent. It
            // therefore survives SetLabPercentControl clearing that panel.
            ik = new InputKey();

            Controls.Add(ik);
            hideFormAddKey();

            // A new Pribor replaces any earlier one. The handlers below and CreatePribor both work
            // on this instance.
            StaticData.Pribor = new Pribor();
            getArrByteNullPocket();

            threadFind = new Thread(ThteadUsb);
            threadFind.Start();

            StaticData.Usb.DataSend += Usb_DataSend;
            StaticData.Usb.DataRecieved += UsbObject_DataRecieved;
            StaticData.Usb.Connection += UsbObject_Connection;
            StaticData.Usb.DisConnection += UsbObject_DisConnection;

            StaticData.Pribor.Error += pribor_Error;
            StaticData.Pribor.GetOk += pribor_GetOk;
            StaticData.Pribor.GetError += pribor_GetError;
            StaticData.Pribor.GetPacket += pribor_GetPocket;
            StaticData.Pribor.GetPacketKey += pribor_GetPocketKey;
            StaticData.Pribor.GetKey += pribor_GetKey;

            StaticData.Eventlist.ShowInputKey += eventlist_ShowInputKey;
            StaticData.Eventlist.HideInputKey += eventlist_HideInputKey;
        }
        /// <summary>
        /// Replaces StaticData.Events with a fresh instance. Only the write-visible, block and
        /// unblock events are handled here.
        /// </summary>
        private void CreateListEvents()
        {
            StaticData.Events = new ClassEvent();
            StaticData.Events.WriteVisibleEvent += Events_WriteVisibleEvent;
            StaticData.Events.BlockFormEvent += Events_BlockFormEvent;
            StaticData.Events.UnBlockFormEvent += Events_UnBlockFormEvent;
        }
        /// <summary>
        /// Builds the three-entry menu. The ids 0, 1 and 2 given here are the ones
        /// RButton_ClickItem maps to the settings, state and journal screens.
        /// </summary>
        private void CreateControls()
        {
            List<NV> cl = new List<NV>();
            cl.Add(new NV("Конфигурация", 0, 0));
            cl.Add(new NV("Состояние прибора", 1, 0));
            cl.Add(new NV("Журнал событий", 2, 0));

            rButton.ButtonSize = new Size(200, 30);
            rButton.DrawForm(cl);

            rButton.ClickItem += RButton_ClickItem;
        }
        /// <summary>
        /// Fills the model with fixed-size lists: 13 zones, 64 devices, 16 users, 128 keys, 12
        /// partitions and one modem. AddKey and AddDevice reuse free entries in these lists rather
        /// than adding new ones, so the counts act as capacity limits.
        /// </summary>
        private void CreatePribor()
        {
            StaticData.Pribor.Zones = new List<Zone>();
            for (int i = 0; i < 13; i++)
            {
                StaticData.Pribor.Zones.Add(new Zone(i));
            }
            StaticData.Pribor.Devices = new List<RDevice>();
            for (int i = 0; i < 64; i++)
            {
                StaticData.Pribor.Devices.Add(new RDevice(i));
            }
            StaticData.Pribor.Users = new List<User>();
            // Users are numbered from 1, while every other collection here passes its 0-based loop
            // index.
            for (int i = 0; i < 16; i++)
            {
                StaticData.Pribor.Users.Add(new User(i + 1));
            }
            StaticData.Pribor.Keys = new List<Key>();
            for (int i = 0; i < 128; i++)
            {
                StaticData.Pribor.Keys.Add(new Key(i));
            }
            StaticData.Pribor.Partitions = new List<Partition>();
            for (int i = 0; i < 12; i++)
            {
                StaticData.Pribor.Partitions.Add(new Partition(i));
            }

            StaticData.Pribor.Modems = new List<Modem>();
            StaticData.Pribor.Modems.Add(new ModemV6Lav(0));
        }
        /// <summary>
        /// NoConnect shows the content panel over the progress panel, and Connect does the reverse.
        /// Any other mode leaves both panels as they are.
        /// </summary>
        private void LoadPanelContent(ModeProgramm mode)
        {
            switch (mode)
            {
                case ModeProgramm.NoConnect:
                    panelContent.Visible = true;
                    panelContent.BringToFront();
                    panelProgress.Visible = false;
                    break;
                case ModeProgramm.Connect:
                    panelProgress.Visible = true;
                    panelProgress.BringToFront();
                    panelContent.Visible = false;
                    break;
                default:
                    break;
            }
        }
        private void FillFakeData()
        {
        }

        #region Работа с пакетами
        /// <summary>
        /// Repeats the decimal text of litera seven times, for example 3 gives "3333333" and 12
        /// gives the 14-character "12121212121212".
        /// </summary>
        string getStringLiteral(int litera)
        {
            string literaNoDublicat = "";
            for (int i = 0; i < 7; i++)
            {
                literaNoDublicat += litera.ToString();
            }
            return literaNoDublicat;
        }

        void getArrByteNullPocket()
        {
            arrFind.Clear();
            arrFind.Add(getArrFind(0));
        }

        /// <summary>
        /// Builds a nine-byte frame. Byte 0 holds the frame length, byte 7 carries number and the
        /// last byte holds the checksum. The checksum is computed while the last byte is still 0.
        /// The cast keeps only the low eight bits of number, so 300 is stored as 44.
        /// </summary>
        byte[] getArrFind(int number)
        {
            byte[] arrSend = new byte[9];
            arrSend[0] = 9;
            arrSend[1] = 0x00;
            arrSend[2] = 0xFF;
            arrSend[3] = 0x3D;
            arrSend[4] = 0x00;
            arrSend[5] = 0x00;
            arrSend[6] = 0x00;
            arrSend[7] = (byte)number;
            arrSend[arrSend.Length - 1] = (byte)Func.calcCheckSumm(arrSend);
            return arrSend;
        }
        #endregion
        #endregion

        #region Методы обработки событий

        void Events_WriteVisibleEvent(string part)
        {
        }
        /// <summary>
        /// Disables the five controls that start device or journal operations. The part argument is
        /// not used, so every caller blocks the same set.
        /// </summary>
        void Events_BlockFormEvent(string part)
        {
            btRead.Enabled = false;
            btWrite.Enabled = false;
            rButton.Enabled = false;
            btJournalPribor.Enabled = false;
            llState.Enabled = false;
        }
        /// <summary>
        /// Re-enables exactly the controls Events_BlockFormEvent disabled, whichever operation
        /// asked.
        /// </summary>
        void Events_UnBlockFormEvent(string part)
        {
            btRead.Enabled = true;
            btWrite.Enabled = true;
            rButton.Enabled = true;
            btJournalPribor.Enabled = true;
            llState.Enabled = true;
        }

        #endregion

        #region Обработчики событий компонентов управления
        private void btBackStep_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Toggles panelContent: hides it when visible, otherwise shows it.
        /// </summary>
        private void btListBackStep_Click(object sender, EventArgs e)
        {
            if (panelContent.Visible)
            {
                panelContent.Hide();
                return;
            }
            panelContent.Show();
        }
        private void btRead_Click(object sender, EventArgs e)
        {
            ReadUsbData();
        }
        private void btWrite_Click(object sender, EventArgs e)
        {
            WriteUsbData();
        }
        private void btReadFromFile_Click(object sender, EventArgs e)
        {
            ReadFileData();
        }
        private void btWriteFromFile_Click(object sender, EventArgs e)
        {
            WriteFileData();
        }
        private void btStatePribor_Click(object sender, EventArgs e)
        {
            switchForm("btMenuState");
        }
        /// <summary>
        /// switchForm("btMenuViewEvent") clears the queue again and queues the same two packets.
        /// Only that second pair is left to send when the journal dialog opens.
        /// </summary>
        private void btJournalPribor_Click(object sender, EventArgs e)
        {
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x43 });

            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x63 });

            switchForm("btMenuViewEvent");
        }
        /// <summary>
        /// The sender's control name is the key for switchForm. Names not listed there only re-dock
        /// the current control and refresh the panel.
        /// </summary>
        private void btMenu_Click(object sender, EventArgs e)
        {
            switchForm(((ButtonMenu)sender).Name);
        }
        /// <summary>
        /// Unchecks the other menu entries, then maps id 0 to settings, 1 to the state dialog and 2
        /// to the journal; other ids do nothing.
        /// </summary>
        private void RButton_ClickItem(int IdButton)
        {
            rButton.UncheckAll(IdButton);
            switch (IdButton)
            {
                case 0:
                    switchForm("btMenuSett");
                    break;
                case 1:
                    switchForm("btMenuState");
                    break;
                case 2:
                    switchForm("btMenuViewEvent");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// An empty StaticData.action means the user is asked to confirm. Any other value closes
        /// without asking. exitForm returns true only when the user declines, which cancels the
        /// close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool isQueryClose = StaticData.action == "";
            e.Cancel = exitForm(isQueryClose);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            locationLabPercentDisplay();
        }
        /// <summary>
        /// BeginInvoke queues the key write on the window thread, so the caller returns before the
        /// queue is rebuilt.
        /// </summary>
        private void Form1_ClickButtonWriteKey()
        {
            this.BeginInvoke(new Action(() => { WriteUsbDataKey(); }));
        }
        /// <summary>
        /// Same deferral as Form1_ClickButtonWriteKey, for the device write.
        /// </summary>
        private void Form1_ClickButtonWriteDevice()
        {
            this.BeginInvoke(new Action(() => { WriteUsbDataDevice(); }));
        }
        #endregion

        #region Обработчики событий классов

        #region Обработчик события ShowInputKey класса EventList

        void eventlist_ShowInputKey()
        {
            showFormAddKey();
        }

        #endregion

        #region Обработчик события HideInputKey класса EventList
        void eventlist_HideInputKey()
        {
            hideFormAddKey();
        }
        #endregion

        #region Обработчики событий компонента Pribor
        /// <summary>
        /// Acts only when a debugger is attached and the packet number is 201. It then rebuilds the
        /// model objects through EndRead.
        /// </summary>
        private void pribor_GetPocket(object source, int numPocket, byte[] pocket)
        {
            if (Debugger.IsAttached && numPocket==201)
            {
                    EndRead(numPocket);
            }
        }

        private void pribor_GetPocketKey(object source, byte[] key, int typeKey)
        {
        }

        private void pribor_GetError(object source, byte[] pocket)
        {
        }

        private void pribor_Error(object source)
        {
        }

        private void pribor_GetOk(object source, byte[] pocket)
        {
        }

        private void pribor_GetKey(object source, byte[] bKey, int type)
        {
        }
        #endregion

        #endregion

        #region Работа с USB

        /// <summary>
        /// Passes two fixed numbers to ConnectionUsbObject unchanged. ThteadUsb calls this on every
        /// pass while no connection is open.
        /// </summary>
        private void ConnectionPribor()
        {
            StaticData.Usb.ConnectionUsbObject(1155, 3587);
        }

        /// <summary>
        /// Polls roughly every 2 ms for the life of the window. Any exception is logged and the
        /// loop goes on; Thread.Abort in StopThreadExit still ends it, because ThreadAbortException
        /// is raised again after the catch. While stopThread is set, a pass only sleeps.
        /// </summary>
        void ThteadUsb()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(2);

                    if (!stopThread)
                    {
                        // When disconnected, the loop tries to connect, drops the head of the
                        // queue and queues Cmd_Test for address 0 with length
                        // lengthDataPacketRead. The Cmd_Get_Prop reply to that request starts
                        // loading the block table in UsbObject_DataRecieved. The 300 ms pause
                        // spaces out the attempts.
                        if ((StaticData.Usb.Usb == null) || (!StaticData.Usb.IsConnect))
                        {
                            ConnectionPribor();
                            StaticData.Usb.DeletePacket();
                            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, 0, (UInt16)DataPacketProcedures.lengthDataPacketRead, null);
                            Thread.Sleep(300);
                        }
                        else
                        {

                            // An empty queue with nothing received for over 500 units triggers
                            // SendPacketMarkerTest. That method only logs whether testing is on.
                            if (StaticData.Usb.CountPacketToList() == 0 && TimerInterval(500) )
                            {
                                SendPacketMarkerTest();
                            }

                            // The 0x50 packet is the first one ReadUsbData queues. The extra 50 ms
                            // wait comes before the next send after it.
                            if (StaticData.Usb.LastSendPacket != null && StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x50)
                            {
                                Thread.Sleep(50);
                            }
                            StaticData.Usb.SendPacket();

                        }

                    }
                }
                catch (Exception e)
                {
                    WriteLog.ConsoleWriteLine(e.Message, true);
                }
            }
        }

        #region События USB


        /// <summary>
        /// Runs on the thread that raised Connection. Clearing the blocks makes the next
        /// Cmd_Get_Prop reply parse the table again. The indicator update is posted to the window
        /// thread. The Cmd_Test request for address 0 restarts the two-part table read.
        /// </summary>
        void UsbObject_Connection()
        {
            WriteLog.WriteText("********************************************************");
            WriteLog.WriteText("***********************Connection***********************");
            WriteLog.WriteText("********************************************************");
            StaticData.Pribor.ClearBlocks();
            this.BeginInvoke(new Action(ConnectionEvent));
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, 0, (UInt16)DataPacketProcedures.lengthDataPacketRead, null);

            StaticData.Usb.TestPacket = true;
        }

        /// <summary>
        /// Logs the drop and posts DisConnectionEvent. The queue and the model are left as they
        /// are.
        /// </summary>
        void UsbObject_DisConnection()
        {
            WriteLog.WriteText("********************************************************");
            WriteLog.WriteText("***********************DisConnection********************");
            WriteLog.WriteText("********************************************************");
            this.BeginInvoke(new Action(DisConnectionEvent));
        }
        /// <summary>
        /// The 0x46 packet is the one MakeAction puts at the head of the queue after an 0x44
        /// report. It is confirmed and removed as soon as it is sent, without waiting for a reply.
        /// </summary>
        void Usb_DataSend()
        {
            if (StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x46)
            {
                StaticData.Usb.PacketOk();
                StaticData.Usb.DeletePacket();
            }
        }
        /// <summary>
        /// Handles every incoming frame on the thread that raises DataRecieved. It stretches the
        /// resend delay and restarts the idle timer, then picks a branch by command. Each branch
        /// first checks that the reply fits the packet last sent; a reply that does not fit returns
        /// without touching the queue. Any exception in here is logged and the frame is dropped.
        /// </summary>
        private void UsbObject_DataRecieved(byte[] data)
        {
            StaticData.Usb.SetSleepResend(500);
            dtStart = DateTime.Now;
            try
            {
                string s = "+ Recived Packet: CMD: ";
                // Byte 4 of the raw frame is read as the command only for the log line. The switch
                // below uses the command parsed by UsbPacket.
                UsbPacket.EnTypePacket cmd = (UsbPacket.EnTypePacket)data[4];
                WriteLog.ConsoleWriteLine(s + cmd.ToString() + "; " + ArrayOperation.ConvertArrayToString(data, "-"), true);
                byte[] dataAddress = new byte[data[1]];
                Array.Copy(data, 1, dataAddress, 0, data[1]);
                UsbPacket newPacket = new UsbPacket(data);
                switch (newPacket.Cmd)
                {
                    //---------------------Чтение таблицы настроек прибора-------------------
                    case UsbPacket.EnTypePacket.Cmd_Get_Prop:
                        // Table replies are taken only in answer to Cmd_Test and never while a
                        // read or write is running.
                        if (StaticData.Usb.LastSendPacket.Cmd != UsbPacket.EnTypePacket.Cmd_Test || startRead)
                        {
                            return;
                        }
                        // Address 0 is the first part of the table. It is stored at the start of
                        // NullTable, and a Cmd_Test for the next 16 bytes starting at offset
                        // lengthDataPacketRead is queued.
                        if (newPacket.Address == 0)
                        {
                            StaticData.Usb.DeletePacket();

                            StaticData.Usb.PacketOk();

                            Array.Copy(newPacket.Data, 0, StaticData.Pribor.NullTable, newPacket.Address, newPacket.Data.Length);

                            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, (UInt16)DataPacketProcedures.lengthDataPacketRead, 16, null);

                        }
                        else
                        {


                            StaticData.Usb.DeletePacket();

                            // The second part fills NullTable up to LengthTableBlock, copying
                            // LengthTableBlock - lengthDataPacketRead bytes at the reply's
                            // address.
                            Array.Copy(newPacket.Data, 0, StaticData.Pribor.NullTable, newPacket.Address, (DataPacketProcedures.LengthTableBlock - DataPacketProcedures.lengthDataPacketRead));

                            // The table is parsed only once per connection, because
                            // UsbObject_Connection clears the blocks. If no configuration has been
                            // read yet, a full read starts. The Panel and GsmSetting reads go
                            // after ReadUsbData's closing marker and after CountCMDforPercent was
                            // taken, so they are not counted in the progress.
                            if ((StaticData.Pribor.ListBlocksSetting.Count == 0))
                            {
                                AddBlocks(StaticData.Pribor.NullTable);
                                if (!StaticData.isReadConf && !startRead)
                                {
                                    ReadUsbData();
                                    StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.Panel);
                                    StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.GsmSetting);
                                    return;
                                }


                            }

                            // This branch sleeps for one second on the receiving thread before
                            // MakeAction redraws the connection indicator.
                            Thread.Sleep(1000);
                            MakeAction(newPacket);
                        }
                        break;
                    //---------------------Чтение данных настроек прибора-------------------
                    case UsbPacket.EnTypePacket.Cmd_Get_Faz:
                        // Settings data is accepted only in answer to Cmd_Set_Prop or Cmd_Set_Faz.
                        if (!(StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Prop || StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Faz))
                        {
                            return;

                        }
                        // Always copies lengthDataPacketRead bytes at the reply's address into
                        // DataPriborSett. A reply with fewer data bytes makes Array.Copy throw,
                        // and the outer catch logs it.
                        Array.Copy(newPacket.Data, 0, StaticData.Pribor.DataPriborSett, newPacket.Address, DataPacketProcedures.lengthDataPacketRead);
                        // A reply at the requested address completes the head request. Its data is
                        // replaced by a single zero byte, then it is removed and confirmed.
                        if (newPacket.Address == StaticData.Usb.LastSendPacket.Address)
                        {
                            StaticData.Usb.LastSendPacket.Data = new byte[1];
                            StaticData.Usb.DeletePacket();

                            StaticData.Usb.PacketOk();
                        }

                        this.BeginInvoke(new Action(() => { PercentChange(); }));

                        MakeAction(newPacket);
                        break;
                    //---------------------------------------------------------------------
                    case UsbPacket.EnTypePacket.Cmd_Get_Extend:
                        // 0x44 replies are taken whatever was sent last. Other extended replies
                        // only count after a Cmd_Set_Extend request.
                        if (!(newPacket.Data[0] == 0x44 || StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend))
                        {
                            return;
                        }
                        try
                        {
                            this.BeginInvoke(new Action(() => { PercentChange(); }));
                        }
                        catch (Exception ex)
                        {
                            WriteLog.ConsoleWriteLine(ex.Message, true);
                        }
                        MakeAction(newPacket);
                        break;
                    //------------- Запрос ключей прибора режим программатора---------------
                    case UsbPacket.EnTypePacket.Cmd_KeyProg:
                        // Eight bytes starting at frame byte 3 hold the key. All 0xFF means no key
                        // was presented, and the whole queue is dropped.
                        byte[] keyPacket = new byte[8];
                        Array.Copy(data, 3, keyPacket, 0, keyPacket.Length);
                        if (!(ArrayOperation.CompareTwoArray(keyPacket, new byte[] { 0xFF, 0XFF, 0XFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF })))
                        {
                            this.BeginInvoke(new Action(() => { KeyResive(keyPacket); }));
                            StaticData.Usb.PacketOk();
                        }
                        else
                        {
                            StaticData.Usb.ClearQueue();
                        }
                        MakeAction(newPacket);
                        break;
                    //-----------------------------------------------------------------------
                    //-------------------Подтверждение успешной записи по USB----------------
                    case UsbPacket.EnTypePacket.Cmd_Okay:
                        StaticData.Usb.PacketOk();
                        StaticData.Usb.DeletePacket();

                        if (!(StaticData.Usb.LastSendPacket.Data == null || StaticData.Usb.LastSendPacket.Data.Length == 0))
                        {
                            //-------------------Сброс журнала отработан------------------------------
                            if (StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x16)
                            {
                                // After 0x16 the resend delay is set again and the confirmation
                                // box is posted to the window thread.
                                StaticData.Usb.SetSleepResend(500);
                                this.BeginInvoke(new Action(() => { MessageBox.Show(StaticText.ClearJournalOk, StaticData.NameProgramm); }));
                            }
                            //-------------------Установка времени отработана-------------------------
                            if (StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x11)
                            {
                                // After 0x11 the journal dialog's clock is set to the PC's current
                                // time once the box is closed.
                                this.BeginInvoke(new Action(() => { MessageBox.Show(StaticText.SetTimeToPriborOk, StaticData.NameProgramm); TimeInvoke(DateTime.Now); }));
                            }
                            //-------------------Обновление процесс--------------------------
                            try
                            {
                                this.BeginInvoke(new Action(() => { PercentChange(); }));
                            }
                            catch (Exception ex)
                            {
                                WriteLog.ConsoleWriteLine(ex.Message, true);
                            }


                        }
                        break;
                    //---------------------------------------------------------------------
                    //--------- Подтверждение ошибки выполнения операции USB-------------
                    case UsbPacket.EnTypePacket.Error:
                        //--------------Ошибка сброса журнала----------------------
                        if (StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x16)
                        {
                            MessageBox.Show(StaticText.ClearJournalError, StaticData.NameProgramm);
                        }
                        //--------------Ошибка записи времени----------------------
                        if (StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x11)
                        {
                            MessageBox.Show(StaticText.SetTimeToPriborError, StaticData.NameProgramm);
                        }
                        //--------------Ошибка чтения журнала----------------------
                        if (StaticData.Usb.LastSendPacket.Cmd == UsbPacket.EnTypePacket.Cmd_Set_Extend && StaticData.Usb.LastSendPacket.Data[0] == 0x15)
                        {
                            // A failed journal read still reaches the journal with empty data and
                            // success false. The head packet is then confirmed and removed, so the
                            // queue moves on.
                            this.BeginInvoke(new Action(() => { InvokePacketJournal(new byte[0], false); ; }));
                            PacketOkDelete();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                WriteLog.ConsoleWriteLine("В процедуре UsbObject_DataRecieved Произошла ошибка: " + e.Message, true);
            }
        }
        /// <summary>
        /// Second stage for a received packet, after UsbObject_DataRecieved has stored its data. It
        /// refreshes screens and removes the packets that only this stage finishes. Exceptions,
        /// including those thrown by code run through Invoke, are logged here.
        /// </summary>
        private void MakeAction(UsbPacket currentPacket)
        {
            try
            {
                switch (currentPacket.Cmd)
                {
                    //-----------------------Считывание с страницы состояния прибора -------------

                    case UsbPacket.EnTypePacket.Cmd_Get_Prop:
                        switch (actionCmd)
                        {
                            case UsbPacket.EnTypePacket.Cmd_Ping:
                            case UsbPacket.EnTypePacket.Cmd_Test:
                                this.BeginInvoke(new Action(DrawConnection));
                                break;
                            default:
                                break;
                        }
                        break;

                    case UsbPacket.EnTypePacket.Cmd_Get_Faz:
                        if (StaticData.Usb.LastSendPacket == null)
                        {
                            return;
                        }
                        if (currentPacket.Address == StaticData.Usb.LastSendPacket.Address)
                        {
                            // A match with the request address marks the configuration as read.
                            // The block lookup uses strict bounds: for a block at 100 with length
                            // 50, addresses 101 to 149 match, but 100 itself does not.
                            StaticData.isReadConf = true;

                            BlockSetting bs = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => (StaticData.Usb.LastSendPacket.Address > x.Address && StaticData.Usb.LastSendPacket.Address < x.Address + x.Length));
                            if (bs != null)
                            {
                                switch (bs.TypeBlock)
                                {
                                    case EnTypeBlock.Panel:
                                        // The bytes left from the reply address to the block's end
                                        // decide whether this is the block's last chunk. With the
                                        // block at 100 of length 50 and a reply at 120, 30 bytes
                                        // remain, and the state redraw runs once 30 does not
                                        // exceed lengthDataPacketWrite.
                                        if ((bs.Address + bs.Length - currentPacket.Address) <= DataPacketProcedures.lengthDataPacketWrite)
                                        {
                                            // Invoke waits for UpdateState, so ModePribor is set
                                            // before the serial-number redraw is posted.
                                            this.Invoke(new Action(() => { UpdateState(); }));
                                            this.BeginInvoke(new Action(() => { UpdateInfoPribor(StaticData.Pribor.NullTable); }));

                                        }
                                        break;
                                    case EnTypeBlock.GsmSetting:
                                        if ((bs.Address + bs.Length - currentPacket.Address) <= DataPacketProcedures.lengthDataPacketWrite)
                                        {
                                            this.Invoke(new Action(() => { InvokeStateModem(currentPacket.Data); }));

                                        }
                                        break;
                                    case EnTypeBlock.TechnoDebug:
                                        if ((bs.Address + bs.Length - currentPacket.Address) <= DataPacketProcedures.lengthDataPacketWrite)
                                        {
                                            this.Invoke(new Action(() => { InvokeStateModemTechmnoDebug(currentPacket.Data); }));

                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        break;
                    case UsbPacket.EnTypePacket.Cmd_Diag:
                        // Reports the update once, when the diagnostic reply's address equals the
                        // stored final packet's address.
                        if (currentPacket != null && lastQueuePacketWriteSoft != null)
                        {
                            WriteLog.ConsoleWriteLine("currentPacket.Address: " + currentPacket.Address + "; lastQueuePacketWriteSoft.Address: " + lastQueuePacketWriteSoft.Address, true);
                            
                            if (currentPacket.Address == lastQueuePacketWriteSoft.Address)
                            {
                                this.BeginInvoke(new Action(() => { MessageDraw(enMessage.SuccedWriteSoft); }));
                                lastQueuePacketWriteSoft = null;
                            }
                        }
                        break;
                    case UsbPacket.EnTypePacket.Cmd_Get_Extend:
                        // The ifs below are independent and each tests the reply's first data
                        // byte. The 0x92 replies are told apart by the first data byte of the
                        // request last sent.
                        if (currentPacket.Data[0] == 0x35)
                        {
                            PacketOkDelete();
                            this.BeginInvoke(new Action(() => { TimeInvoke(currentPacket.Data); }));
                        }
                        if (currentPacket.Data[0] == 0x92 && StaticData.Usb.LastSendPacket.Data[0] == 0x26)
                        {
                            PacketOkDelete();
                            this.BeginInvoke(new Action(() => { InvokeLastPacketJournal(currentPacket.Data); }));
                        }
                        if (currentPacket.Data[0] == 0x92 && StaticData.Usb.LastSendPacket.Data[0] == 0x15)
                        {
                            PacketOkDelete();
                            this.BeginInvoke(new Action(() => { InvokePacketJournal(currentPacket.Data); }));
                        }
                        //-------------------Подтверждение ответ пакет событие по пропом--------------
                        if (currentPacket.Data[0] == 0x44)
                        {
                            this.BeginInvoke(new Action(() => { InvokeEventRuTm(currentPacket.Data); }));

                            PacketOk();
                            StaticData.Usb.AddFirstPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x46 });
                        }

                        // Closing marker of an operation; the second byte echoes what was queued.
                        // 0x00 follows ReadUsbData, 0x01 follows the write methods and 0x63
                        // follows the journal request.
                        if (currentPacket.Data[0] == 0x37)
                        {
                            startRead = false;
                            if (currentPacket.Data[1] == 0x00)
                            {
                                this.BeginInvoke(new Action(() => { InvokeUpdateAllInterfice(); }));
                            }
                            if (currentPacket.Data[1] == 0x01)
                            {
                                this.BeginInvoke(new Action(() => { InvokeSuccessWriteData(); }));
                            }
                            if (currentPacket.Data[1] == 0x63)
                            {
                                WriteLog.ConsoleWriteLine("//------------------EndTest-------------------------", true);
                                if (TimerInterval(500))
                                {
                                    SendPacketMarkerTest();
                                }


                            }
                            // Invoke waits here until the state dialog has redrawn. The marker is
                            // then confirmed and removed.
                            if (currentPacket.Data[1] == 0x02 && stateForm != null)
                            {
                                this.Invoke(new Action(() => { stateForm.DrawForm(); }));
                            }
                            PacketOkDelete();


                        }
                        //--------------Подтверждение ответа пакет о встроенном ПО прибора------
                        if (currentPacket.Data[0] == 0x45)
                        {
                            this.BeginInvoke(new Action(() => { InvokeAnswerModePribor(currentPacket.Data); }));
                            PacketOkDelete();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                WriteLog.ConsoleWriteLine("В процедуре MakeAction Произошла ошибка: " + e.Message, true);
            }
        }

        /// <summary>
        /// Sends nothing. It only logs whether StaticData.Usb.TestPacket is set.
        /// </summary>
        public void SendPacketMarkerTest()
        {
            if (!StaticData.Usb.TestPacket)
            {
                WriteLog.ConsoleWriteLine("//---------------Test Off------------------------", true);
                return;
            }
            WriteLog.ConsoleWriteLine("//---------------Test On------------------------", true);
        }

        /// <summary>
        /// True when the time since the last received frame, as measured by Debugging.TimeIntreval,
        /// exceeds interval. Callers here pass 500.
        /// </summary>
        public bool TimerInterval(int interval)
        {
            if (Debugging.TimeIntreval(dtStart) > interval)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Confirms the head packet but leaves it queued, and turns testing back on.
        /// </summary>
        public void PacketOk()
        {
            StaticData.Usb.PacketOk();
            StaticData.Usb.TestPacket = true;
        }

        /// <summary>
        /// Confirms and removes the head packet, then turns testing back on. Most finished replies
        /// end with this.
        /// </summary>
        public void PacketOkDelete()
        {
            StaticData.Usb.PacketOk();
            StaticData.Usb.DeletePacket();
            StaticData.Usb.TestPacket = true;
        }

        /// <summary>
        /// Splits the table into four-byte entries, one BlockSetting each, appended to
        /// ListBlocksSetting. Integer division drops 1 to 3 trailing bytes; a length of 42 gives 10
        /// blocks over 40 bytes. It only appends, so callers clear the list first or call it while
        /// the list is empty.
        /// </summary>
        public void AddBlocks(byte[] nullTable)
        {
            int cntBlck = DataPacketProcedures.LengthTableBlock / 4;
            for (int blockIndex = 0; blockIndex < cntBlck; blockIndex++)
            {
                byte[] endBlock = new byte[4];
                Array.Copy(nullTable, blockIndex * 4, endBlock, 0, 4);
                BlockSetting bs = new BlockSetting(blockIndex, endBlock);
                
                if (bs.TypeBlock == EnTypeBlock.SerialPribor)
                {
                    // The serial-number block's bytes are stored reversed, and DrawSerNumber
                    // prints them in that order.
                    bs.Data = bs.Data.Reverse().ToArray();
                }
                StaticData.Pribor.ListBlocksSetting.Add(bs);
            }
        }

        /// <summary>
        /// Queues a bare Cmd_Test when the queue is empty; otherwise sends the next packet.
        /// </summary>
        private void SendPacket()
        {

                if (StaticData.Usb.CountPacketToList() == 0)
                {
                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, null);
                    return;
                }
                else
                {
                    StaticData.Usb.SendPacket();
                }
        }

        /// <summary>
        /// Removes whatever panelContent held, without disposing it, and leaves only the centred
        /// percent label there.
        /// </summary>
        private void SetLabPercentControl()
        {
            panelContent.Controls.Clear();
            panelContent.Controls.Add(labPercentDisplay);
            locationLabPercentDisplay();
        }

        #region Чтение конфигурации
        /// <summary>
        /// Does nothing until the block table has been parsed. Otherwise it empties the queue and
        /// refills it with one full read. The 0x50 packet comes first, then the entity reads in a
        /// fixed order, then the {0x36, 0x00} marker whose 0x37 reply ends the read.
        /// </summary>
        private void ReadUsbData()
        {
            if (StaticData.Pribor.ListBlocksSetting == null ||
                StaticData.Pribor.ListBlocksSetting.Count == 0)
            {
                return;
            }
            try
            {
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                WriteLog.ConsoleWriteLine("****************************************BUTTON READ****************************************", true);
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);

                // panelContent.Invoke lets this run both from a button click and from the
                // receiving thread in UsbObject_DataRecieved.
                panelContent.Invoke(new Action(() => { SetLabPercentControl(); }));
                startRead = true;

                isLoadConfig = false;
                // Turning TestPacket off and clearing the queue before stopThread keeps earlier
                // requests out of the new sequence.
                StaticData.Usb.TestPacket = false;

                StaticData.Usb.ClearQueue();


                stopThread = true;

                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x50 });

                StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.System);
                StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.Service);
                StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.Pim);
                StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.DevKey);
                StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.User);
                StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.Rout);


                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x00 });
                
           
                // The full queue length becomes the base for PercentChange. A read that queues
                // fewer than six packets never shows the progress bars.
                StaticData.CountCMDforPercent = StaticData.Usb.CountPacketToList();
                
                stopThread = false;
                // Posted with BeginInvoke so the controls change on the window thread even when a
                // read is started by the receiving thread.
                this.BeginInvoke(new Action(() => { StaticData.Events.BlockForm("Read"); }));
            }
            catch (Exception ex)
            {
                StaticData.Events.UnBlockForm("Read");
                stopThread = false;
                WriteLog.ConsoleWriteLine(ex.Message, true);
            }
            finally
            {
                stopThread = false;
            }

        }
        #endregion
        #region Запись конфигурации
        /// <summary>
        /// Builds one full write sequence. It applies pending edits from the settings control, then
        /// serializes the model. Cmd_Begin comes next, then the entity writes in the same order the
        /// read uses, then Cmd_End and the {0x36, 0x01} marker. The 0x37 reply to that marker runs
        /// InvokeSuccessWriteData.
        /// </summary>
        private void WriteUsbData()
        {
            if (StaticData.Pribor.ListBlocksSetting == null ||
                StaticData.Pribor.ListBlocksSetting.Count == 0)
            {
                return;
            }
            try
            {

                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                WriteLog.ConsoleWriteLine("****************************************BUTTON WRITE****************************************", true);
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                if (formSettings != null)
                {
                    formSettings.AppliAllSettingBlocks();
                }
                panelContent.Invoke(new Action(() => { SetLabPercentControl(); }));

                startRead = true;
                StaticData.Usb.TestPacket = false;
                StaticData.Usb.ClearQueue();
                // Unlike ReadUsbData, this pauses 200 ms after clearing the queue and before
                // pausing the thread.
                Thread.Sleep(200);


                stopThread = true;

                // GetAllBytes runs before the write queue is built, as WriteFileData also calls it
                // before saving DataPriborSett.
                StaticData.Pribor.GetAllBytes();

                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Begin, null);

                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.System);
                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.Service);
                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.Pim);
                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.DevKey);
                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.User);
                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.Rout);


                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_End, null);
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x01 });
                StaticData.CountCMDforPercent = StaticData.Usb.CountPacketToList();

                stopThread = false;
                // Called directly, which assumes the window thread, as for the button click.
                StaticData.Events.BlockForm("Write");
            }
            catch (Exception ex)
            {
                StaticData.Events.UnBlockForm("Write");
                stopThread = false;
                WriteLog.ConsoleWriteLine(ex.Message, true);
            }
            finally
            {
                stopThread = false;
            }
        }

        /// <summary>
        /// Writes only the DevKey entity. There is no Cmd_Begin, no percent label and no form
        /// block. The shared 0x01 marker still leads to the success message and a rebuilt settings
        /// screen.
        /// </summary>
        private void WriteUsbDataKey()
        {
            try
            {
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                WriteLog.ConsoleWriteLine("****************************************BUTTON WRITE KEY****************************************", true);
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                StaticData.Usb.TestPacket = false;
                StaticData.Usb.ClearQueue();
                Thread.Sleep(200);
                stopThread = true;

                StaticData.Pribor.GetAllBytes();

                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.DevKey);

                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_End, null);
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x01 });
                StaticData.CountCMDforPercent = StaticData.Usb.CountPacketToList();

                stopThread = false;
            }
            catch (Exception ex)
            {
                stopThread = false;
                WriteLog.ConsoleWriteLine(ex.Message, true);
            }
            finally
            {
                stopThread = false;
            }
        }

        /// <summary>
        /// Same short sequence as WriteUsbDataKey but for the Pim entity; its log banner is the
        /// same as the key write's.
        /// </summary>
        private void WriteUsbDataDevice()
        {
            try
            {
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                WriteLog.ConsoleWriteLine("****************************************BUTTON WRITE KEY****************************************", true);
                WriteLog.ConsoleWriteLine("********************************************************************************************", true);
                StaticData.Usb.TestPacket = false;
                StaticData.Usb.ClearQueue();
                Thread.Sleep(200);
                stopThread = true;

                StaticData.Pribor.GetAllBytes();

                StaticData.Pribor.fillQueueWriteEntity(EnTypeBlock.Pim);

                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_End, null);
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x01 });
                StaticData.CountCMDforPercent = StaticData.Usb.CountPacketToList();

                stopThread = false;
            }
            catch (Exception ex)
            {
                stopThread = false;
                WriteLog.ConsoleWriteLine(ex.Message, true);
            }
            finally
            {
                stopThread = false;
            }
        }

        /// <summary>
        /// File layout: byte 0 holds the table length N, the next N bytes are the table, and the
        /// rest is settings data. A 300-byte file starting with 40 puts bytes 1 to 40 into
        /// NullTable and 259 bytes into DataPriborSett from offset 0. Anything that does not fit
        /// the existing arrays throws, and the user sees the failure message.
        /// </summary>
        private void ReadFileData()
        {
            openFileDialog1.Filter = "vec files (*.vec)|*.vec";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    byte[] all = File.ReadAllBytes(openFileDialog1.FileName);
                    int tableLength = (int)all[0];
                    Array.Copy(all, 1, StaticData.Pribor.NullTable, 0, tableLength);
                    Array.Copy(all, tableLength + 1, StaticData.Pribor.DataPriborSett, 0, all.Length - tableLength - 1);
                    // The table is parsed again from the loaded bytes before the screens are
                    // rebuilt. AddBlocks reads LengthTableBlock bytes whatever N was.
                    StaticData.Pribor.ClearBlocks();
                    AddBlocks(StaticData.Pribor.NullTable);
                    UpdateInterfice();
                    MessageBox.Show("Конфигурация успешно загружена.", StaticData.NameProgramm);
                }
                catch (Exception e)
                {
                    WriteLog.ConsoleWriteLine(e.Message, true);
                    MessageBox.Show("Конфигурация не загружена. Попробуйте выбрать другой файл.", StaticData.NameProgramm);
                }
            }
        }

        /// <summary>
        /// Writes the layout ReadFileData expects. Only the low byte of the table length is stored,
        /// so a table of 260 bytes would be recorded as 4 and read back split after byte 5.
        /// </summary>
        private void WriteFileData()
        {
            try
            {
                SelectTypeFile f = new SelectTypeFile();
                f.IsTypePanel = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    StaticData.Pribor.GetAllBytes();
                    byte[] all = new byte[StaticData.Pribor.DataPriborSett.Length + 1 + StaticData.Pribor.NullTable.Length];
                    int start = 0;
                    all[start] = (byte)StaticData.Pribor.NullTable.Length;
                    start += 1;
                    Array.Copy(StaticData.Pribor.NullTable, 0, all, start, StaticData.Pribor.NullTable.Length);
                    start += StaticData.Pribor.NullTable.Length;
                    Array.Copy(StaticData.Pribor.DataPriborSett, 0, all, start, StaticData.Pribor.DataPriborSett.Length);
                    File.WriteAllBytes(Path.Combine(f.Path, f.NameFile + ".vec"), all);
                    MessageBox.Show("Конфигурация успешно сохранена в файл.", StaticData.NameProgramm);
                }
            }
            catch (Exception e)
            {
                WriteLog.ConsoleWriteLine(e.Message, true);
                MessageBox.Show("Конфигурация не сохранена. Попробуйте выбрать другую папку.", StaticData.NameProgramm);
            }
        }
        /// <summary>
        /// Removes the head packet and clears the waiting-to-send flag.
        /// </summary>
        private void DeletePacketFromQuery()
        {
            StaticData.Usb.DeletePacket();
            StaticData.Usb.waytingSendPacket = false;
        }
        #endregion

        #region Invokes
        /// <summary>
        /// Skips the leading command byte and reads six bytes as second, minute, hour, day, month
        /// and a two-digit year appended to "20". Year bytes 0 to 99 give 2000 to 2099. 100 or more
        /// gives a five-digit year, and an impossible field also throws; the catch then marks the
        /// journal time invalid.
        /// </summary>
        private void TimeInvoke(byte[] packData)
        {

            byte[] data = new byte[6];
            Array.Copy(packData, 1, data, 0, data.Length);

            if (journalForm != null)
            {

                try
                {
                    DateTime dt = new DateTime(int.Parse("20" + data[5].ToString("00")), data[4], data[3], data[2], data[1], data[0]);


                    journalForm.SetTime(dt, false);
                }
                catch
                {
                    journalForm.SetTime(default(DateTime), true);
                }
            }
        }
        /// <summary>
        /// If the journal rejects the time, it is sent again as the default value with the invalid
        /// flag set.
        /// </summary>
        private void TimeInvoke(DateTime dtime)
        {
            if (journalForm != null)
            {

                try
                {
                    journalForm.SetTime(dtime, false);
                }
                catch
                {
                    journalForm.SetTime(default(DateTime), true);

                }
            }
        }

        /// <summary>
        /// Passes the 0x92 reply to the journal's last-packet handler; does nothing when no journal
        /// has been opened.
        /// </summary>
        private void InvokeLastPacketJournal(byte[] data)
        {
            if (journalForm != null)
            {
                journalForm.InvokLastPacket(data);
            }
        }

        /// <summary>
        /// success is false only for the journal-read error path, which sends empty data.
        /// </summary>
        private void InvokePacketJournal(byte[] data, bool success = true)
        {
            if (journalForm != null)
            {
                journalForm.InvokePacket(data, success);
            }
        }
        /// <summary>
        /// Runs after the read's closing marker. It unblocks the controls, clears the pending-write
        /// flags and rebuilds the screens from the data just read.
        /// </summary>
        private void InvokeUpdateAllInterfice()
        {
            StaticData.Usb.TestPacket = true;

            StaticData.Events.UnBlockForm("Read");
            WritePart.SetAllFlag(false);
            StaticData.Events.WriteVisible("");
            UpdateInterfice();

            StaticData.Usb.TestPacket = true;
        }
        /// <summary>
        /// Runs after the write's closing marker. The queue is replaced by a single Cmd_Clear, and
        /// the settings screen is rebuilt after the user closes the message.
        /// </summary>
        private void InvokeSuccessWriteData()
        {
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Clear, null);
            StaticData.Events.UnBlockForm("Write");
            WritePart.SetAllFlag(false);
            MessageBox.Show("Конфигурация успешно загружена в прибор.", StaticData.NameProgramm);
            switchForm("btMenuSett");
            StaticData.Usb.TestPacket = true;
        }
        #region События прибора
        /// <summary>
        /// The second data byte picks the handler. 0x24, 0x26 and 0xFD are key reports, passed to
        /// GetKey with types 1, 3 and 0. Any other value is a device report.
        /// </summary>
        private void InvokeEventRuTm(byte[] data)
        {
            switch (data[1])
            {
                case 0x24:
                    if (currentForm is us2ZoneState)
                    {
                        (currentForm as us2ZoneState).SelectedPageBlocks(usZoneBlock.EnTypeDataPanel.Key);
                    }
                    GetKey(data, 1);
                    break;
                case 0x26:
                    if (currentForm is us2ZoneState)
                    {
                        (currentForm as us2ZoneState).SelectedPageBlocks(usZoneBlock.EnTypeDataPanel.Key);
                    }
                    GetKey(data, 3);
                    break;
                case 0XFD:
                    if (currentForm is us2ZoneState)
                    {
                        (currentForm as us2ZoneState).SelectedPageBlocks(usZoneBlock.EnTypeDataPanel.Key);
                    }
                    GetKey(data, 0);
                    break;
                default:
                    if (currentForm is us2ZoneState)
                    {
                        (currentForm as us2ZoneState).SelectedPageBlocks(usZoneBlock.EnTypeDataPanel.Device);
                    }
                    GetDevice(data);
                    break;
            }
            StaticData.Usb.TestPacket = true;
        }

        /// <summary>
        /// Any 0x45 reply puts the model in SrvAdd mode, so later key and device reports add
        /// entries. The zone-state control gets the data without its first byte.
        /// </summary>
        private void InvokeAnswerModePribor(byte[] data)
        {
            StaticData.Pribor.ModePribor = Pribor.EnModePribor.SrvAdd;

            if (currentForm is us2ZoneState)
            {
                byte[] bnewForm = new byte[data.Length - 1];
                Array.Copy(data, 1, bnewForm, 0, data.Length - 1);
                (currentForm as us2ZoneState).SetPacketModePribor(bnewForm);
            }

            StaticData.Usb.TestPacket = true;
        }

        /// <summary>
        /// Builds the modem state from the stored GsmSetting and TechnoDebug blocks, not from the
        /// reply. A table missing either block makes this throw; Invoke passes the exception back
        /// to MakeAction's catch.
        /// </summary>
        private void InvokeStateModem(byte[] data)
        {
            BlockSetting bs = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == EnTypeBlock.GsmSetting);
            byte[] _bsmodem = new byte[bs.Length];
            Array.Copy(StaticData.Pribor.DataPriborSett, bs.Address, _bsmodem, 0, _bsmodem.Length);

            BlockSetting bsdsi = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == EnTypeBlock.TechnoDebug);
            byte[] _bsdsi = new byte[bsdsi.Length];
            Array.Copy(StaticData.Pribor.DataPriborSett, bsdsi.Address, _bsdsi, 0, _bsdsi.Length);

            StateModem stateModem = new StateModem(_bsmodem, _bsdsi);
            if (currentForm is us1State)
            {
                (currentForm as us1State).DrawFormStateModems(stateModem);
            }
            StaticData.Usb.TestPacket = true;
        }

        private void InvokeStateModemTechmnoDebug(byte[] data)
        {
        }

        /// <summary>
        /// Key bytes are frame bytes 3 to 9, the zone mask is bytes 11 and 12, and byte 2 is the
        /// key number. SrvAdd mode adds the key or flags an existing one. SrvFind mode reports
        /// whether it is known. Other modes only turn testing back on.
        /// </summary>
        private void GetKey(byte[] data, int type)
        {

            // Skipped while the settings screen is waiting for a device rather than a key.
            if (currentForm is usSettingsGeneral)
            {
                if ((currentForm as usSettingsGeneral).WhoAddDevice() == usSettingsGeneral.EnWhoAddDevice.Device)
                {
                    return;
                }
            }
            // A key with IsDelete true counts as a free slot; without one, nothing is added.
            if (StaticData.Pribor.Keys.FirstOrDefault(keyy => keyy.IsDelete() == true) == null)
            {
                MessageBox.Show("Достигнуто максимальное количество ключей", "Добавление ключей");
                return;
            }
            StaticData.isGetKeyEvent = true;
            WriteLog.ConsoleWriteLineAlways(BitConverter.ToString(data, 0));
            byte[] key = new byte[7];
            Array.Copy(data, 3, key, 0, key.Length);
            byte[] mask = new byte[2];
            Array.Copy(data, 11, mask, 0, mask.Length);
            if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvAdd)
            {
                Key addKey = AddKey(key, type, data[2], mask);
                if (addKey != null)
                {

                    addKey.IsNew = true;
                    StaticData.Events.AddKey("Key", addKey);

                }
                else
                {

                    // AddKey also returns null after rejecting a key with its own message. Only a
                    // key already present is flagged as new here.
                    Key foundkey = FindKey(key);
                    if (foundkey != null)
                    {
                        foundkey.IsNew = true;
                        StaticData.Events.AddKey("Key", foundkey);
                        MessageBox.Show("Добавляемый идентификатор уже имеется в системе.");
                    }
                }
            }
            else
            {
                if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvFind)
                {
                    Key foundkey = FindKey(key);
                    if (foundkey != null)
                    {
                        if (currentForm is usSettingsGeneral)
                        {
                            StaticData.Events.FindDevice("Key", foundkey.SerNumber);
                        }
                    }
                    else
                    {
                        StaticData.Events.FindNoDevice("Key", key);
                    }


                }
            }
            StaticData.Usb.TestPacket = true;

        }

        /// <summary>
        /// Mirrors GetKey for devices. The serial number is frame bytes 3 to 6, and 0xFF in byte 1
        /// makes SrvAdd treat the device as present and SrvFind report it as not found.
        /// </summary>
        private void GetDevice(byte[] data)
        {
            if (currentForm is usSettingsGeneral)
            {
                if ((currentForm as usSettingsGeneral).WhoAddDevice() == usSettingsGeneral.EnWhoAddDevice.Key)
                {
                    return;
                }
            }
            if (StaticData.Pribor.Devices.FirstOrDefault(dev => dev.IsDelete() == true) == null)
            {
                MessageBox.Show("Достигнуто максимальное количество радиоустройств", "Добавление радиоустройств");
                return;
            }
            StaticData.isGetDeviceEvent = true;
            byte[] dataDevice = new byte[4];
            Array.Copy(data, 3, dataDevice, 0, dataDevice.Length);

            if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvAdd)
            {
                RDevice addDevice = AddDevice(data);
                if (addDevice != null && data[1] != 0xFF)
                {
                    addDevice.isNew = true;
                    StaticData.Events.AddDevice("Device", addDevice);
                }
                else
                {
                    RDevice foundDevice = FindDevice(data);
                    if (foundDevice != null)
                    {
                        foundDevice.isNew = true;
                        StaticData.Events.AddDevice("Device", foundDevice);
                        MessageBox.Show("Добавляемое устройство уже имеется в системе.");
                    }
                }
            }
            else
            {
                if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvFind)
                {
                    RDevice foundDevice = FindDevice(data);
                    if (foundDevice != null && data[1] != 0xFF)
                    {
                        if (currentForm is usSettingsGeneral)
                        {
                            StaticData.Events.FindDevice("Device", foundDevice.SerNumber);
                        }

                    }
                    else
                    {
                        StaticData.Events.FindNoDevice("Device", dataDevice);
                    }
                }
            }
            StaticData.Usb.TestPacket = true;
        }
        #endregion
        #region Main Operation
        /// <summary>
        /// Fills the free key whose NumberKey equals address and returns it; otherwise returns null
        /// after a message. If no key has that number, FindIndex gives -1 and the indexing below
        /// throws.
        /// </summary>
        private Key AddKey(byte[] b, int type, int address, byte[] maskZone)
        {
            if (FindKey(b) == null)
            {
                if (StaticData.Pribor.Keys.FindAll(keyy => keyy.IsDelete()).Count == 0)
                {
                    MessageBox.Show("Достигнуто максимальное количество ключей.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                int nullKey = StaticData.Pribor.Keys.FindIndex(keyy => (keyy.NumberKey == address));
                // A mask of zero in both bytes means no zone was chosen.
                if(maskZone[0]==0 && maskZone[1]==0)
                {
                    MessageBox.Show("Необходимо выбрать одну или более зон.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                // A set flag read from the second mask byte refuses the key.
                if (BitOperation.GetValueFromByte(maskZone[1], 4, 1) == 1)
                {
                    MessageBox.Show("Добавление ключей в зону оповещения запрещено.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                switch ((Key.EnTypeIdentifikator)type)
                {
                    case Key.EnTypeIdentifikator.TM:
                        // A TM key starting 02 01 is accepted only if at least four hex digits
                        // remain after dropping the dashes, every "0201" and every F. For example
                        // 02 01 31 32 FF FF FF leaves "3132" and passes, but 02 01 31 FF FF FF FF
                        // leaves "31" and is refused.
                        if ((((b[0] != 0x02) || (b[1] != 0x01)) ||
                            (!(BitConverter.ToString(b, 0, b.Length).Replace("-", "").Replace("0201", "").Replace("F", "").Length < 4))))
                        {
                            StaticData.Pribor.Keys[nullKey].TypeIdentifikator = (Key.EnTypeIdentifikator)type;
                            if (StaticData.Pribor._arrByteTemp == null)
                            {
                                StaticData.Pribor._arrByteTemp = new byte[5];
                            }
                            StaticData.Pribor.Keys[nullKey].MaskZone = maskZone;
                            StaticData.Pribor.Keys[nullKey].TypeKey = Key.EnTypeKey.SecuryPS;
                            // TypeIdentifikator was set to type just above, so for this case the
                            // TM branch stores the hex text and the serial bytes.
                            switch (StaticData.Pribor.Keys[nullKey].TypeIdentifikator)
                            {
                                case Key.EnTypeIdentifikator.None:
                                    StaticData.Pribor.Keys[nullKey].Identificator = BitConverter.ToString(b, 0, b.Length).Replace("-", "");
                                    Array.Copy(b, 0, StaticData.Pribor.Keys[nullKey].SerNumber, 0, b.Length);
                                    if (b[0] == 0x02 && b[1] == 0x01)
                                    {
                                        StaticData.Pribor.Keys[nullKey].TypeIdentifikator = Key.EnTypeIdentifikator.Pass;
                                    }
                                    else
                                    {
                                        StaticData.Pribor.Keys[nullKey].TypeIdentifikator = (Key.EnTypeIdentifikator)type;
                                    }
                                    break;
                                case Key.EnTypeIdentifikator.TM:
                                case Key.EnTypeIdentifikator.RBPass:
                                case Key.EnTypeIdentifikator.Pass:
                                    StaticData.Pribor.Keys[nullKey].Identificator = BitConverter.ToString(b, 0, b.Length).Replace("-", "");
                                    Array.Copy(b, 0, StaticData.Pribor.Keys[nullKey].SerNumber, 0, b.Length);
                                    break;
                                default:
                                    break;
                            }

                            StaticData.Pribor.Keys[nullKey].NumberKey = address;
                            StaticData.Pribor.Keys[nullKey].IsNew = true;
                            // Adding a key also marks the first partition as checked.
                            StaticData.Pribor.Partitions[0]._isChecked = true;
                            StaticData.Pribor.Keys[nullKey].Name = "";
                            return StaticData.Pribor.Keys[nullKey];
                        }
                        else
                        {
                            MessageBox.Show("Пароль должен содержать 4 и более символов.");
                        }
                        break;
                    default:
                        // Other identifier types skip the length rule. For None, a value starting
                        // 02 01 is stored as Pass.
                        StaticData.Pribor.Keys[nullKey].TypeIdentifikator = (Key.EnTypeIdentifikator)type;
                        if (StaticData.Pribor._arrByteTemp == null)
                        {
                            StaticData.Pribor._arrByteTemp = new byte[5];
                        }
                        StaticData.Pribor.Keys[nullKey].MaskZone = maskZone;
                        StaticData.Pribor.Keys[nullKey].TypeKey = Key.EnTypeKey.SecuryPS;
                        switch (StaticData.Pribor.Keys[nullKey].TypeIdentifikator)
                        {
                            case Key.EnTypeIdentifikator.None:
                                StaticData.Pribor.Keys[nullKey].Identificator = BitConverter.ToString(b, 0, b.Length).Replace("-", "");
                                Array.Copy(b, 0, StaticData.Pribor.Keys[nullKey].SerNumber, 0, b.Length);
                                if (b[0] == 0x02 && b[1] == 0x01)
                                {
                                    StaticData.Pribor.Keys[nullKey].TypeIdentifikator = Key.EnTypeIdentifikator.Pass;
                                }
                                else
                                {
                                    StaticData.Pribor.Keys[nullKey].TypeIdentifikator = (Key.EnTypeIdentifikator)type;
                                }
                                break;
                            case Key.EnTypeIdentifikator.TM:
                            case Key.EnTypeIdentifikator.RBPass:
                            case Key.EnTypeIdentifikator.Pass:
                                StaticData.Pribor.Keys[nullKey].Identificator = BitConverter.ToString(b, 0, b.Length).Replace("-", "");
                                Array.Copy(b, 0, StaticData.Pribor.Keys[nullKey].SerNumber, 0, b.Length);
                                break;
                            default:
                                break;
                        }
                        StaticData.Pribor.Keys[nullKey].NumberKey = address;
                        StaticData.Pribor.Keys[nullKey].IsNew = true;
                        StaticData.Pribor.Partitions[0]._isChecked = true;
                        StaticData.Pribor.Keys[nullKey].Name = "";
                        return StaticData.Pribor.Keys[nullKey];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on the last 14 hex digits, that is the last seven bytes, of both identifiers. An
        /// eight-byte value therefore matches whatever its first byte is. Deleted keys and keys
        /// without an identifier never match.
        /// </summary>
        private Key FindKey(byte[] b)
        {
            string stringKey = "";
            stringKey = BitConverter.ToString(b, 0, b.Length).Replace("-", "");
            string currIdent = stringKey;
            if (stringKey.Length > 14)
            {
                currIdent = stringKey.Substring(stringKey.Length - 14);
            }
            return StaticData.Pribor.Keys.FirstOrDefault(key => ((key.Identificator != null ? (key.Identificator.Length > 14 ? key.Identificator.Substring(key.Identificator.Length - 14) : key.Identificator) : key.Identificator) == currIdent) && (key.IsDelete() == false));
        }

        /// <summary>
        /// Frame layout: byte 1 is the device code, byte 2 its number, bytes 3 to 6 the serial,
        /// byte 7 the type, bytes 8 and 9 AdrSys, and byte 11 onward the zone mask. The entry
        /// filled is the device whose Number equals byte 2; if none exists the method returns null.
        /// </summary>
        private RDevice AddDevice(byte[] b)
        {
            if (b[2] == 0xFF)
            {
                MessageBox.Show("Не удалось добавить устройство в прибор.", StaticData.NameProgramm);
                return null;
            }
            if (FindDevice(b) == null)
            {
                if (StaticData.Pribor.Devices.FindAll(dev => dev.IsDelete()).Count == 0)
                {
                    MessageBox.Show("Достигнуто максимальное количество устройств.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                RDevice unusefulDevice;
                // Type 0x05 devices may not share a zone mask with live devices of other types,
                // and other types may not join a zone holding a live 0x05 device.
                if (b[7] == 0x05)
                {
                    byte[] bMaskCurrentDevice = new byte[16];
                    Array.Copy(b, 11, bMaskCurrentDevice, 0, b.Length - 11);
                    if (StaticData.Pribor.Devices.Where(x => Func.comparArrNoLong(bMaskCurrentDevice, x.MaskZone) && x.TypeDevice != 0x05 && !x.IsDelete()).ToList().Count != 0)
                    {
                        MessageBox.Show("Нельзя добавлять сигнальные и тревожные кнопки в зоны с другими типами радиоустройств.", StaticData.NameProgramm);
                        return null;
                    }
                }
                else
                {
                    byte[] bMaskCurrentDevice = new byte[16];
                    Array.Copy(b, 11, bMaskCurrentDevice, 0, b.Length - 11);
                    if (StaticData.Pribor.Devices.Where(x => Func.comparArrNoLong(bMaskCurrentDevice, x.MaskZone) && x.TypeDevice == 0x05 && !x.IsDelete()).ToList().Count != 0)
                    {
                        MessageBox.Show("Нельзя добавлять к сигнальным и тревожным кнопкам радиоустройства с другими типами.", StaticData.NameProgramm);
                        return null;
                    }
                }
                unusefulDevice = StaticData.Pribor.Devices.FirstOrDefault(x => x.Number == b[2]);

                if (unusefulDevice != null)
                {
                    unusefulDevice.KodeDevice = b[1];
                    unusefulDevice.Number = b[2];
                    Array.Copy(b, 3, unusefulDevice.SerNumber, 0, 4);
                    unusefulDevice.TypeDevice = b[7];
                    Array.Copy(b, 8, unusefulDevice.AdrSys, 0, 2);

                    // Notification devices get a mask with only 0x10 in byte 1. Any other device
                    // whose mask has 0x10 in byte 1 is moved to a mask with only 0x01 in byte 0.
                    if (unusefulDevice.IsNotification())
                    {
                        Func.fillArrayByte(unusefulDevice.MaskZone, 0);
                        unusefulDevice.MaskZone[1] = 0x10;
                    }
                    else
                    {
                        unusefulDevice.MaskZone = new byte[b.Length - 11];
                        Array.Copy(b, 11, unusefulDevice.MaskZone, 0, b.Length - 11);
                        if (unusefulDevice.MaskZone[1] == 0x10)
                        {
                            Func.fillArrayByte(unusefulDevice.MaskZone, 0);
                            unusefulDevice.MaskZone[0] = 0x01;
                        }
                    }
                    int NumberZoneNeedDevice = unusefulDevice.NumberZone();
                    // A zone that now holds both a type 0x01 device and a type 0x02 or 0x05 device
                    // gets NotmFire set. The zone is found by NummLine.
                    if (NumberZoneNeedDevice != -1)
                    {
                        bool TrigerOn = StaticData.Pribor.Devices.Any(x => x.TypeDevice == 0x01 && x.NumberZone() == NumberZoneNeedDevice);
                        bool TrigerOff = StaticData.Pribor.Devices.Any(x => (x.TypeDevice == 0x02 || x.TypeDevice == 0x05) && x.NumberZone() == NumberZoneNeedDevice);
                        if (TrigerOn && TrigerOff)
                        {
                            Zone getNotif = StaticData.Pribor.Zones.Find(x => x.NummLine == NumberZoneNeedDevice);
                            if (getNotif != null)
                            {
                                getNotif.NotmFire = 0x01;
                            }
                        }
                    }
                    unusefulDevice.Name = "";
                    // For a type 0x05 device, the zone at index NumberZone() - 1 has DelSir,
                    // DelSet and Silent reset. Silent is then set again if any 0x05 device in that
                    // zone has code 0x28, 0x29 or 0x2A.
                    if (b[7] == 0x05)
                    {
                        int currentNumberZone = unusefulDevice.NumberZone() - 1;
                        if (currentNumberZone >= 0)
                        {
                            StaticData.Pribor.Zones[currentNumberZone].DelSir = 0;
                            StaticData.Pribor.Zones[currentNumberZone].DelSet = 0;

                            StaticData.Pribor.Zones[currentNumberZone].Silent = 0;
                            var strixArrSrv = StaticData.Pribor.Devices.FindAll(x => x.TypeDevice == 0x05 && x.NumberZone() == NumberZoneNeedDevice);
                            foreach (RDevice i in strixArrSrv)
                            {
                                if (i.KodeDevice == 0x28 || i.KodeDevice == 0x29 || i.KodeDevice == 0x2A)
                                {
                                    StaticData.Pribor.Zones[currentNumberZone].Silent = 0x01;
                                }
                            }
                        }
                    }
                }
                return unusefulDevice;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Matches on the four serial bytes at frame offset 3 against every device, deleted or not.
        /// </summary>
        private RDevice FindDevice(byte[] b)
        {
            byte[] currentSerNumber = new byte[4];
            Array.Copy(b, 3, currentSerNumber, 0, currentSerNumber.Length);
            return StaticData.Pribor.Devices.FirstOrDefault(x => Func.comparArr(x.SerNumber, currentSerNumber));
        }

        private void KeyResive(byte[] bKeyPacket)
        {
        }

        #endregion
        #endregion

        #region Методы навигации класса Form1, обработчики событий и обработчик нажатия кнопок UserControls
        private void sett_ButtonClick(string nameForm)
        {
            switchForm(nameForm);
        }
        /// <summary>
        /// Fills panelContent with the control.
        /// </summary>
        private void addControlForm(UserControl control)
        {
            control.Location = new System.Drawing.Point(0, 0);
            control.Size = panelContent.Size;
            control.Dock = DockStyle.Fill;
            // Mono raises Load of a visible control while its window is being made, before Invoke
            // knows the window's thread; the Invoke calls of the tasks Load starts then run on pool
            // threads, and the windows they make there take no clicks. The window is made hidden.
            control.Visible = false;
            IntPtr handle = control.Handle;
            panelContent.Controls.Add(control);
            control.Visible = true;
        }

        /// <summary>
        /// The state and journal names open modal dialogs, so this call waits until they are
        /// closed; currentForm stays as it was. The settings name replaces the settings control
        /// with a new one. Unknown names only re-dock the current control and refresh.
        /// </summary>
        private void switchForm(string nameForm)
        {
            switch (nameForm)
            {
                case "btMenuState":
                    stateForm = new FState();
                    stateForm.ShowDialog();
                    break;
                case "btMenuViewEvent":
                    journalForm = new FJournal();
                    rButton.UncheckAll(2);
                    // The journal request is queued before ShowDialog, so the USB thread sends it
                    // while the dialog is open. The replies reach journalForm through TimeInvoke
                    // and the journal Invoke helpers.
                    StaticData.Usb.ClearQueue();
                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x43 });
                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x63 });
                    journalForm.ShowDialog();

                    break;
                case "btMenuSett":
                    // The previous settings control is disposed before a new one is built and
                    // placed in the panel.
                    if (formSettings != null)
                    {
                        formSettings.Dispose();
                        formSettings = null;
                    }
                    formSettings = new usSettingsGeneral();
                    addControlForm(formSettings);
                    currentForm = formSettings;
                    currentForm.BringToFront();
                    break;
                default:
                    break;
            }
            if (currentForm != null)
            {
                currentForm.Dock = DockStyle.Fill;
                currentForm.BringToFront();
            }
            panelContent.Refresh();

        }

        private void Form1_CloseForm1()
        {
            switchForm("btMenuSett");
        }

        private void Form1_CloseForm()
        {
            switchForm("btMenuSett");
        }

        /// <summary>
        /// The return value becomes FormClosing's Cancel; it is true only when the user declines.
        /// Both closing paths queue a single 0x43 packet, wait 200 ms while the thread sends, then
        /// stop the thread.
        /// </summary>
        private bool exitForm(bool isQueryClose)
        {
            if (isQueryClose)
            {
                if (MessageBox.Show("Вы действительно хотите закрыть программу?", "Закрытие программы", MessageBoxButtons.OKCancel)
                == DialogResult.OK)
                {
                    StaticData.Usb.ClearQueue();
                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x43 });
                    Thread.Sleep(200);
                    StopThreadExit();

                    return false;
                }
            }
            else
            {
                StaticData.Usb.ClearQueue();
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x43 });
                Thread.Sleep(200);
                StopThreadExit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pumps pending window messages once, then calls Abort until the polling thread is no
        /// longer alive.
        /// </summary>
        private void StopThreadExit()
        {
            Application.DoEvents();
            while (threadFind.IsAlive)
            {
                threadFind.Abort();
            }
        }

        #endregion

        #region Методы и обработчики MessageForm
        #region Обработка ProgressBar

        /// <summary>
        /// Progress is the share of the queue already sent. For example, 10 of 40 left gives 100 -
        /// 25 = 75, and 13 of 40 left gives 67.5, truncated to 67. Fewer than six left finishes the
        /// display: it shows 100%, hides the bars and resets the count to 0, so the second block is
        /// skipped in that call.
        /// </summary>
        private void PercentChange()
        {
            if (StaticData.Usb.CountPacketToList() < 6 && StaticData.CountCMDforPercent != 0)
            {
                Application.DoEvents();
                StaticData.CountCMDforPercent = 0;
                labPercentDisplay.Text = "100%";
                progressBar1.Value = 100;
                progressBar2.Value = 100;
                if (progressBar1.Visible)
                {
                    progressBar1.Visible = false;
                }
                if (progressBar2.Visible)
                {
                    progressBar2.Visible = false;
                }
                if (labPercentDisplay.Visible)
                {
                    labPercentDisplay.Visible = false;
                }

                Application.DoEvents();
            }

            // Operations that queued fewer than six packets never reach this block, so no bars
            // appear for them.
            if (StaticData.CountCMDforPercent >= 6)
            {
                if (!labPercentDisplay.Visible)
                {
                    labPercentDisplay.Visible = true;
                    labPercentDisplay.BringToFront();
                }
                if (!progressBar1.Visible)
                {
                    progressBar1.Visible = true;
                }
                if (!progressBar2.Visible)
                {
                    progressBar2.Visible = true;
                }

                if (!labPercentDisplay.Visible)
                {
                    labPercentDisplay.Visible = true;
                }
                if (StaticData.CountCMDforPercent != 0)
                {
                    int CountPacketToList = StaticData.Usb.CountPacketToList();
                    int procent = (int)(100 - ((decimal)CountPacketToList / (decimal)StaticData.CountCMDforPercent * 100));
                    // Out-of-range values, such as a queue grown past the recorded count, leave
                    // the display unchanged.
                    if (procent >= 0 && procent <= 100)
                    {
                        this.BeginInvoke(new Action(() => { progressBar1.Value = procent; }));
                        this.BeginInvoke(new Action(() => { progressBar2.Value = procent; }));
                        this.BeginInvoke(new Action(() => { labPercentDisplay.Text = procent + "%"; }));
                    }
                }
            } 
        }
        #endregion
        #region EndRead
        /// <summary>
        /// Rebuilds the model objects from the stored bytes and shows a plain confirmation box.
        /// </summary>
        private void EndRead(int numPock)
        {
            StaticData.Pribor.FillAllObjects();
            MessageBox.Show("ok");

        }
        #endregion
        #region Работа с дополнительными компонентами
        /// <summary>
        /// Centres the label on the window's outer size; a form 800 wide with a 100-wide label puts
        /// it at x = 350.
        /// </summary>
        private void locationLabPercentDisplay()
        {

            int x = this.Width / 2 - labPercentDisplay.Width / 2;
            int y = this.Height / 2 - labPercentDisplay.Height / 2;
            labPercentDisplay.Location = new Point(x, y);
        }
        /// <summary>
        /// Does nothing while the overlay is hidden, so showFormAddKey makes it visible before
        /// calling this.
        /// </summary>
        private void locationInputKeyDisplay()
        {
            if (ik.Visible == true)
            {
                int x = this.Width / 2 - ik.Width / 2;
                int y = this.Height / 2 - ik.Height / 2;
                ik.Location = new Point(x, y);
            }
        }
        private void showFormAddKey()
        {
            ik.Visible = true;
            ik.BlinkText();
            locationInputKeyDisplay();
            ik.BringToFront();
        }
        private void hideFormAddKey()
        {
            ik.Visible = false;
            ik.NoBlinkText();
            ik.SendToBack();
        }

        #endregion
        #region Сообщения на форму
        /// <summary>
        /// Returns quietly if the window has no handle yet or is already disposed, since posted
        /// calls can arrive during shutdown.
        /// </summary>
        private void MessageDraw(enMessage message)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            switch (message)
            {
                case enMessage.SuccedWrite:
                    StaticProcedures.MessageBoxShow(Extended.GetDescription(message), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    break;
                case enMessage.SuccedRead:
                    StaticProcedures.MessageBoxShow(Extended.GetDescription(message), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    break;
                case enMessage.SuccedWriteSoft:
                    StaticProcedures.MessageBoxShow(Extended.GetDescription(message), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Обработчки событий прибора
        /// <summary>
        /// Posted from UsbObject_Connection. It unblocks the controls and redraws the indicator
        /// unless the window is gone.
        /// </summary>
        private void ConnectionEvent()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            StaticData.Events.UnBlockForm("Connection");

            ButtonsAllEnabled();
            DrawConnection();
        }

        /// <summary>
        /// Blocks the operation controls while no device is connected and shows the searching
        /// indicator.
        /// </summary>
        private void DisConnectionEvent()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            StaticData.Events.BlockForm("DisConnection");

            ButtonsAllEnabled();
            DrawConnection();
        }
        #endregion

        /// <summary>
        /// Picks the connected or searching look from IsConnect at the moment it runs, not from the
        /// event that posted it.
        /// </summary>
        private void DrawConnection()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            if ((StaticData.Usb != null) && (StaticData.Usb.IsConnect))
            {
                Connect();

            }
            else
            {
                DisConnect();
            }
            exchangePacket = false;
        }
        private void Connect()
        {
            panelIndicatorConnect.BackgroundImage = Resources.Connect;
            labIndicatorConnect.Text = "Прибор подключен";
            panelIndicatorConnect.Refresh();
            llState.Visible = true;
        }

        /// <summary>
        /// Resets the window title, removing the serial number DrawSerNumber added.
        /// </summary>
        private void DisConnect()
        {
            this.Text = StaticData.NameProgramm;
            panelIndicatorConnect.BackgroundImage = Resources.Disconnect;
            labIndicatorConnect.Text = "Поиск прибора";
            panelIndicatorConnect.Refresh();
            llState.Visible = false;
        }

        /// <summary>
        /// Testing is switched back on even when the window is gone. Otherwise the model objects
        /// are rebuilt and a new settings control replaces the current one.
        /// </summary>
        private void UpdateInterfice()
        {
            StaticData.Usb.TestPacket = true;
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }

            StaticData.Pribor.FillAllObjects();

            switchForm("btMenuSett");
            rButton.UncheckAll(1);
            if (currentForm is us2ZoneState)
            {
                (currentForm as us2ZoneState).SelectedPageBlocks(usZoneBlock.EnTypeDataPanel.None);
            }
            isLoadConfig = true;
        }

        /// <summary>
        /// Decodes the Panel block into a StatePribor and stores its mode. That mode decides
        /// whether key and device reports add entries or look them up.
        /// </summary>
        private void UpdateState()
        {
            BlockSetting bs = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == EnTypeBlock.Panel);
            if (bs != null)
            {
                byte[] _bspris = new byte[bs.Length];
                Array.Copy(StaticData.Pribor.DataPriborSett, bs.Address, _bspris, 0, bs.Length);
                StatePribor statePribor = new StatePribor(_bspris);
                StaticData.Pribor.ModePribor = statePribor.ModePribor;
                if (currentForm is us1State)
                {
                    this.BeginInvoke(new Action(() => { (currentForm as us1State).DrawFormState(statePribor); }));
                }
            }
        }
        /// <summary>
        /// The data argument is not read; both redraws use the stored block list.
        /// </summary>
        private void UpdateInfoPribor(byte[] data)
        {
            panelContent.Invoke(new Action(() => { DrawSerNumber(); }));
            panelContent.Invoke(new Action(() => { DrawTypePribor(); }));
        }


        /// <summary>
        /// Shows the block's bytes in hex, dash-separated and in the reversed order AddBlocks
        /// stored them; data {0x12, 0xAB} appears as "12-AB".
        /// </summary>
        private void DrawSerNumber()
        {
            BlockSetting bs = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == EnTypeBlock.SerialPribor);
            if (bs != null)
            {
                this.Text = StaticData.NameProgramm + " [Серийный номер: " + BitConverter.ToString(bs.Data) + "]";
            }
        }

        private void DrawTypePribor()
        {
            BlockSetting bs = StaticData.Pribor.ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == EnTypeBlock.TypePeribor);
        }

        private void ButtonsAllEnabled()
        {
        }






        #endregion
        #endregion
        #endregion

        private void labSerNumber_Click(object sender, EventArgs e)
        {

        }

        private void btMenuSett_Load(object sender, EventArgs e)
        {

        }

        private void bmptDevice_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a new state dialog modally and makes it the one MakeAction redraws on 0x37/0x02
        /// replies.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            stateForm = new FState();
            stateForm.ShowDialog();
        }
    }
}
