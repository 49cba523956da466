/*
 * Reads the event journal of a device over StaticData.Usb and shows it in journalBlock1, filtered
 * by event type. On load it asks for the device time every 5 s until SetTime delivers one. It then
 * asks for the last event, and InvokLastPacket branches on CountEventBtClick. A count above zero
 * queues that many records below the last one. Zero, set by the interval button, runs a binary
 * search for the record numbers bordering the picked dates, then queues the whole range.
 * InvokePacket gathers the records into listItems until the lowest requested number arrives, then
 * draws them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LibrarySYRETIA.Classes;
using UsbHidSYRETIA;
using PelreNor.UserControls.Journal;
using libObjects;

namespace PelreNor.DialogForm
{
    public partial class FJournal : Form
    {
        /// <summary>
        /// Raised only by btClose_Click, and only if something has subscribed.
        /// </summary>
        public event delegateClose CloseForm;
        public delegate void delegateClose();

        /// <summary>
        /// Polls the device time every 5 s until a time arrives. It is separate from the designer's
        /// timer1, which advances the shown clock once a second.
        /// </summary>
        Timer timerGetTime = new Timer();

        /// <summary>
        /// Search borders set by btLastEvent_Click: dtpLeft one day earlier and dtpRight one day
        /// later.
        /// </summary>
        private DateTime dtLeftBorder;
        private DateTime dtRightBorder;

        //загрузка записей в конец массива
        //1) загружаю последние записи ил установленного интервала
        //2) дозагружаю по кнопке еще записей
        //3) формирование границ фильтрации
        private int borderFind;

        /// <summary>
        /// While false, UpdateForm returns without redrawing, so bulk check changes don't redraw
        /// once per item.
        /// </summary>
        private bool isUpdateFilter = true;
        private bool IsLoadContrls = false;

        /// <summary>
        /// Records in arrival order. Requests are queued from high number to low, so the last
        /// element holds the lowest number so far.
        /// </summary>
        private List<JournalItem> listItems;
        /// <summary>
        /// 8 bytes give 64 bits. AddMaskToFilterMask ORs each record's zone mask into
        /// MaskFilterZone and sets one bit per RR source in MaskFilterDevice. btLastEvent_Click
        /// zeroes both.
        /// </summary>
        private byte[] MaskFilterZone = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        private byte[] MaskFilterDevice = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Number of the record whose arrival ends the current load: the lowest number queued.
        /// </summary>
        private int lastNumberEvert = 0;
        /// <summary>
        /// Records per batch, taken from the pressed button's Tag. 0 selects the interval search,
        /// and -1 marks that the interval range has been queued and is being collected.
        /// </summary>
        private int CountEventBtClick = 0;
        /// <summary>
        /// Keeps the button's count after CountEventBtClick changes. 0 makes CropBorderEvents hide
        /// records outside the picked dates.
        /// </summary>
        private int CountEventBtClickNoChange=0;

        /// <summary>
        /// Set when the time read comes from the button, so InvokeSetTime then skips the last-event
        /// request.
        /// </summary>
        private bool isGetTimeClickButton = false;
        /// <summary>
        /// Set once a time arrives; TimerGetTime_Tick stops querying from then on.
        /// </summary>
        private bool isGetTime = false;


        //загрузка записей по диапазонам
        //1) достаю номер последнего события в памяти прибора
        //2) Устанавливаю левую и правую границу диапазона поиска
        //3) Цикл выполняется до тех пор пока разнициа границ меньше либо равна двум
        //4) Устаналиваю packetNumberRow = borderFind;
        //5) Вызываю метод чтения одного регистра
        private int leftBorderFindL;
        /// <summary>
        /// With leftBorderFindL above, brackets the left-border search: L holds the latest number
        /// dated before dtLeftBorder, and R the earliest on or after it. rightBorderFindL/R do the
        /// same for dtRightBorder.
        /// </summary>
        private int leftBorderFindR;

        private int currentBorderFind;

        private int rightBorderFindL;
        private int rightBorderFindR;

        private delegate void delegateFindBorder(JournalItem ji);
        /// <summary>
        /// The current search step: FindLeftBorderItem first, then FindRightBorderItem.
        /// InvokePacket calls it with each probe result while CountEventBtClick is 0.
        /// </summary>
        private delegateFindBorder functionFindBorder;

        /// <summary>
        /// timeGet keeps the time as read. timeLoad starts equal to it and timer1 adds one second
        /// per tick.
        /// </summary>
        private DateTime timeGet;
        private DateTime timeLoad;

        /// <summary>
        /// False from the start of DrawListItems until a draw completes. timer1_Tick redraws while
        /// it stays false, so a draw that throws is retried on the next tick.
        /// </summary>
        private bool DrawListItemsField = false;

        public FJournal()
        {
            InitializeComponent();
            // Dates later than now cannot be picked in either picker.
            dtpLeft.MaxDate = DateTime.Now;
            dtpRight.MaxDate = DateTime.Now;
            // The clear-journal button is shown only in logging mode.
            if (StaticData.Logging)
            {
                btClearJournal.Visible = true;
            }
            else
            {
                btClearJournal.Visible = false;
            }
        }

        private void FJournal_Load(object sender, EventArgs e)
        {
            // Leaves isUpdateFilter true and IsLoadContrls false.
            CreateContrls();

            // Until a time arrives, QueryTime repeats every 5 s. The first query is sent at once.
            timerGetTime.Interval = 5000;
            timerGetTime.Tick += TimerGetTime_Tick;

            QueryTime();
            timerGetTime.Start();
        }

        private void FJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops pending requests and queues the same two closing packets as btClose_Click.
            StaticData.Usb.ClearQueue();
            byte[] data = new byte[] { 0x43 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);

            byte[] data2 = new byte[] { 0x36, 0x63 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data2);
        }

        private void TimerGetTime_Tick(object sender, EventArgs e)
        {
            // isGetTime is set in InvokeSetTime, which also stops this timer.
            if (!isGetTime)
            {
                QueryTime();
            }
        }

        private void QueryTime()
        {
            // Clears the queue first, so the time request is not held behind pending record
            // requests.
            StaticData.Usb.ClearQueue();
            byte[] data = new byte[] { 0x34 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
        }

        private void CreateContrls()
        {
            // However the block ends, finally leaves isUpdateFilter true and IsLoadContrls false.
            IsLoadContrls = true;
            try
            {
                isUpdateFilter = false;
            }
            catch
            {
                isUpdateFilter = true;
            }
            finally
            {
                isUpdateFilter = true;
                IsLoadContrls = false;
            }
        }

        private void cbGroup_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chBox = (CheckBox)sender;
            switch (chBox.Name)
            {
                case "cbGroupZone":
                    break;
                case "cbGroupDevice":
                    break;
            }
        }

        private void linkLabel_Click(object sender, EventArgs e)
        {
        }

        private void ColExListView(ListView lv, bool check)
        {
            // isUpdateFilter is held false during the loop, so UpdateForm does nothing for each
            // item checked. It is set back to true once the loop finishes.
            isUpdateFilter = false;
            foreach (object ch in lv.Items)
            {
                ((ListViewItem)ch).Checked = check;
            }
            isUpdateFilter = true;
        }


        private void lvZone_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void lvDevices_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Same closing packets as FJournal_FormClosing, then CloseForm is raised if
            // subscribed.
            StaticData.Usb.ClearQueue();
            byte[] data = new byte[] { 0x43 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);

            byte[] data2 = new byte[] { 0x36, 0x63 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data2);

            if (CloseForm != null) CloseForm();
        }

        private void btSetTimeToPribor_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы действительно хотите изменить дату и время в приборе?", StaticData.NameProgramm, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DateTime dt = DateTime.Now;
                //год - две цифры
                int year = Convert.ToInt32(dt.Year.ToString().Remove(0, 2));

                // Order: command 0x11, second, minute, hour, day, month, two-digit year, then
                // weekday. DayOfWeek counts from Sunday as 0, so +1 gives Sunday 1 through
                // Saturday 7.
                byte[] data = new byte[] { 0x11, (byte)dt.Second, (byte)dt.Minute, (byte)dt.Hour, (byte)dt.Day, (byte)dt.Month, (byte)year, (byte)((int)dt.DayOfWeek + 1) };
                StaticData.Usb.ClearQueue();
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
            }
        }

        private void btGetTimeInPribor_Click(object sender, EventArgs e)
        {
            // Sends the same request as QueryTime, but flags it so InvokeSetTime won't follow it
            // with a last-event request.
            isGetTimeClickButton = true;
            StaticData.Usb.ClearQueue();
            byte[] data = new byte[] { 0x34 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
        }

        private void btClearJournal_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[] { 0x16 };
            // Only reachable in logging mode, where the constructor shows this button.
            StaticData.Usb.SetSleepResend(5000);
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
        }

        public void SetTime(DateTime time, bool isError)
        {
            // Any exception from InvokeSetTime is swallowed, so a failed update leaves the form as
            // it was.
            try
            {
                InvokeSetTime(time, isError);
            }
            catch (Exception) { }
        }

        private void InvokeSetTime(DateTime time, bool isError)
        {
            // Stops the 5 s polling once a time has arrived.
            isGetTime = true;

            timerGetTime.Stop();

            timeLoad = time;            
            timeGet = time;
            listItems = new List<JournalItem>();
            // After each time read, the "more" button is reset to 50 records and the view to the
            // last 50 (not a date range). Unless the read came from the button, the latest event
            // is requested next.
            CountEventBtClick = CountEventBtClickNoChange = 50;
            UpdataTextBtMore();
            if (!isGetTimeClickButton)
            {
                byte[] data = new byte[] { 0x26 };
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
            }
            isGetTimeClickButton = false;

            DrawTime(timeGet, isError);           
                               
            // The clock runs only on a valid time; on error the label keeps its error text.
            timer1.Enabled = !isError;
        }

        public void DrawTime(DateTime time, bool isError)
        {
            if (isError)
            {
                labDateTime.Text = "Ошибка времени в приборе.";
            }
            else
            {
                labDateTime.Text = time.ToString();
            }
        }


        private void DrawListItems(List<JournalItem> _listItems)
        {
            // Turns off the loading state before drawing.
            journalBlock1.IsLoadState = false;
            journalBlock1.Refresh();

            DrawListItemsField = false;

            CreateContrls();
            // Checks the field, not the argument. When listItems is null nothing is drawn, but the
            // draw is still marked done.
            if (listItems != null)
            {
                JournalItem.TransportFilter tf = CreateFilter();
                List<JournalItem> ListItemsVisible = new List<JournalItem>();

                // Copies into a new list, so journalBlock1 gets its own list holding the same
                // items.
                foreach(var item in _listItems)
                {
                    ListItemsVisible.Add(item);
                }

                journalBlock1.DrawForm(ListItemsVisible, tf);
            }

            DrawListItemsField = true;
        }

        private void UpdateForm()
        {
            journalBlock1.IsLoadState = false;
            journalBlock1.Refresh();
            // Redraws with the current type filter only when filter updates are allowed and the
            // window handle exists and is not disposed.
            if (!isUpdateFilter) return;
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                JournalItem.TransportFilter tf = CreateFilter();
                journalBlock1.UpdateForm(tf);
            }
        }

        private void UpdataTextBtMore()
        {
            // A count of 0 (interval mode) or -1 (interval collecting) blanks and disables the
            // button. With 50 it offers the next 50.
            if (CountEventBtClick > 0)
            {
                btMoreDownload.Text = "<< Еще " + Convert.ToString(CountEventBtClick) + " >>";
                btMoreDownload.Enabled = true;
            }
            else
            {
                btMoreDownload.Text = "";
                btMoreDownload.Enabled = false;
            }
        }

        private JournalItem.TransportFilter CreateFilter()
        {
            // The six event-type flags come from the checkboxes. Zone and device masks are passed
            // as null.
            JournalItem.TransportFilter jtf = new JournalItem.TransportFilter()
            {
                Norma = chbNorma.Checked,
                Fault = chbFault.Checked,
                Alarm = chbAlarm.Checked,
                Fire = chbFire.Checked,
                Action = chbAction.Checked,
                Neutral = chbNeutral.Checked,
                MaskZone = null,
                MaskDevice = null
            };
            return jtf;
        }

        private void btLastEvent_Click(object sender, EventArgs e)
        {
            // The search borders are widened by one day on each side. CropBorderEvents later trims
            // to the exact picked dates.
            dtLeftBorder = dtpLeft.Value.AddDays(-1);
            dtRightBorder = dtpRight.Value.AddDays(1);

            journalBlock1.IsLoadState = true;
            journalBlock1.Refresh();

            WriteLog.ConsoleWriteLine("btLastEvent_Click start", true);
            Func.fillArrayByte(MaskFilterZone, 0);
            Func.fillArrayByte(MaskFilterDevice, 0);
            listItems = new List<JournalItem>();
            Button bt = (Button)sender;
            // The Tag sets the mode: 50, 100 or 250 records, or 0 from btFindInterval for a date
            // interval.
            CountEventBtClick = Convert.ToInt32(bt.Tag);

            CountEventBtClickNoChange = Convert.ToInt32(bt.Tag);

            UpdataTextBtMore();
            // Asks for the device's last event; InvokLastPacket then continues by mode.
            byte[] data = new byte[] { 0x26 };
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
            BlockForm();
            WriteLog.ConsoleWriteLine("btLastEvent_Click finish", true);
            journalBlock1.Invalidate();
        }

        private void btMoreDownload_Click(object sender, EventArgs e)
        {
            if (listItems != null && listItems.Count > 0)
            {
                // The last element is the lowest record loaded, so loading resumes one below it.
                // If the list holds 120 down to 70 with a count of 50, records 69 down to 19 are
                // queued.
                lastNumberEvert = listItems[listItems.Count - 1].Number - 1 - CountEventBtClick;
                
                CreateQueueLastEvent(listItems[listItems.Count - 1].Number - 1);
            }
        }

        /// <summary>
        /// приход события в последнее событие прибора
        /// </summary>
        /// <param name="data"></param>
        public void InvokLastPacket(byte[] data)
        {
            JournalItem ji = new JournalItem(data);           
            // The newest record number becomes the top of either the queued batch or the search
            // window.
            lastNumberEvert = ji.Number;
            
            // Interval mode. Checked against dtpLeft, not the widened dtLeftBorder, so a last
            // event dated before the picked start ends the search at once.
            if (CountEventBtClick == 0)
            {
                //сравниваю левую границу с датой последнего события
                if (CompareDT(ji.getDateTime(), dtpLeft.Value) < 0)
                {
                    journalBlock1.IsLoadState = false;
                    journalBlock1.Refresh();
                    MessageBox.Show("Последнее событие прибора произошло раньше выбранной левой границы интервала.", StaticData.NameProgramm);
                    return;
                }

                //начинаю поиск по интервалу                                
                functionFindBorder = FindLeftBorderItem;

                //правую границу беру один раз, так как последнее событие при работе прибора может поменяться

                if (lastNumberEvert > 10000)
                {
                    // The search is limited to the newest 10000 records. A last event of 25000
                    // gives 15000..25000; one of 800 gives 0..800.
                    leftBorderFindL = lastNumberEvert - 10000;
                    rightBorderFindR = lastNumberEvert;
                }
                else
                {
                    leftBorderFindL = 0;
                    rightBorderFindR = lastNumberEvert;
                }
                
                //запускаю сам процесс рассылок запросов
                if (functionFindBorder != null)
                {
                    // The first step uses the last event itself. It lies on or after dtpLeft,
                    // hence after dtLeftBorder, so it becomes leftBorderFindR.
                    functionFindBorder(ji);
                }
            }
            else
            {
                // Count mode: queues the last event and the CountEventBtClick records below it.
                CreateQueueLastEvent(lastNumberEvert);
            }
        }

        /// <summary>
        /// приход события в последующие стоки
        /// </summary>
        /// <param name="data"></param>
        /// <param name="success"></param>
        public void InvokePacket(byte[] data, bool success)
        {
            if (success)
            {
                JournalItem ji = new JournalItem(data);
                // Masks are gathered from every record received, search probes included.
                AddMaskToFilterMask(ji);
                if (CountEventBtClick == 0)
                {
                    if (functionFindBorder != null)
                    {
                        functionFindBorder(ji);
                    }
                }

                else
                {
                    // Collecting mode covers both a counted batch and a queued interval range
                    // (CountEventBtClick -1).
                    listItems.Add(ji);
                    //if number = nLast исчерпал счетчик запросов
                    if (lastNumberEvert == ji.Number)
                    {
                        // The arrival of the lowest queued number ends the load.
                        List<JournalItem> ls = CropBorderEvents();
                        DrawListItems(ls);
                    }
                }
            }
            else if (CountEventBtClick != 0)
            {
                // While a list loads, the record the panel lacks is the lowest one asked for
                // (record 0, below its first): the list is complete.
                DrawListItems(CropBorderEvents());
            }
            else
            {
                // A failed probe during the search moves to a neighbouring record and asks again:
                // a probe at 0 goes up to 1, one at 137 goes down to 136.
                if ((borderFind - 1) < 0)
                {
                    borderFind++;
                }
                else
                {
                    borderFind--;
                }
                SetPacketNumberRow(borderFind);
            }
        }
        /// проверяю не выходит ли время событий за границы временного интервала
        /// скрываю эти события
        private List<JournalItem> CropBorderEvents()
        {
            // Only interval loads are trimmed. In count mode the list is returned unchanged.
            if (CountEventBtClickNoChange == 0)
            {
                foreach (JournalItem ji in listItems)
                {
                    // CompareDT compares calendar days and returns 1 on the same day. So records
                    // dated on dtpLeft stay visible, and records dated on dtpRight stay visible,
                    // while the day after dtpRight is hidden.
                    if (CompareDT(ji.getDateTime(), dtpLeft.Value) < 0)
                    {
                        ji.VisibleItem = false;
                    }
                    else if (CompareDT(ji.getDateTime(), dtpRight.Value.AddDays(1)) > 0)
                    {
                        ji.VisibleItem = false;
                    }
                    else
                    {
                        ji.VisibleItem = true;
                    }
                }
            }

            // Returns the same list instance, with VisibleItem updated in place.
            return listItems;
        }

        private void AddMaskToFilterMask(JournalItem ji)
        {
            // Needs ji.MaskZone to hold at least the 8 bytes of MaskFilterZone.
            for (int i = 0; i < MaskFilterZone.Length; i++)
            {
                MaskFilterZone[i] = (byte)(MaskFilterZone[i] | ji.MaskZone[i]);
            }

            if (ji.SourceCodeType == SectionField.enTypeEllement.RR)
            {
                // Values count from 1 and bits from 0. Value 10 gives currRR 9, so byte 1, bit
                // position 1.
                int currRR = ji.SourceCodeValue - 1;
                MaskFilterDevice[currRR / 8] = Func.setByteToInt(MaskFilterDevice[currRR / 8], 1, currRR % 8, 1);
            }
        }

        /// <summary>
        /// отправляю последние запросы на прибор
        /// </summary>
        /// <param name="lastEvent"></param>
        private void CreateQueueLastEvent(int lastEvent)
        {
            // N2 is the lowest number to request, and 1 when the count would go below zero. With
            // lastEvent 120 and a count of 50, records 120 down to 70 are queued (51 requests).
            // With lastEvent 30, records 30 down to 1 are queued.
            int N2 = 1;
            if (lastEvent - CountEventBtClick >= 0)
            {
                N2 = lastEvent - CountEventBtClick;
            }
            // InvokePacket ends the load when this number arrives.
            lastNumberEvert = N2;
            try
            {
                StaticData.CountCMDforPercent = CountEventBtClick;
                // Sending is stopped while the batch is queued, and finally restarts it even if
                // queuing throws.
                StaticData.Usb.SendStop();
                for (int i = lastEvent; i >= N2; i--)
                {
                    byte[] d1 = new byte[] { 0x15 };
                    // BitConverter gives the record number as 4 bytes in the machine's byte order,
                    // placed after the command byte.
                    byte[] d2 = BitConverter.GetBytes(i);
                    byte[] data = new byte[5];
                    Array.Copy(d1, 0, data, 0, 1);
                    Array.Copy(d2, 0, data, 1, 4);

                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
                }
                StaticData.Usb.SendStart();
            }
            catch (Exception e)
            {
                StaticData.Usb.SendStart();
                StaticData.CountCMDforPercent = 0;
                WriteLog.ConsoleWriteLine(e.Message, true);
            }
            finally
            {
                StaticData.Usb.SendStart();
            }

        }

        private void CreateQueueIntervalEvent()
        {
            try
            {
                // CountEventBtClick is -1 here; the callers set it before this call.
                StaticData.CountCMDforPercent = CountEventBtClick;
                StaticData.Usb.SendStop();
                // Queues the whole bracketed range from rightBorderFindR down to leftBorderFindL,
                // inclusive.
                for (int i = rightBorderFindR; i >= leftBorderFindL; i--)
                {
                    byte[] d1 = new byte[] { 0x15 };
                    byte[] d2 = BitConverter.GetBytes(i);
                    byte[] data = new byte[5];
                    Array.Copy(d1, 0, data, 0, 1);
                    Array.Copy(d2, 0, data, 1, 4);

                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
                }
                StaticData.Usb.SendStart();
            }
            catch (Exception e)
            {
                StaticData.Usb.SendStart();
                StaticData.CountCMDforPercent = 0;
                WriteLog.ConsoleWriteLine(e.Message, true);
            }
            finally
            {
                StaticData.Usb.SendStart();
            }
            
        }

        private void FindLeftBorderItem(JournalItem ji)
        {
            if (functionFindBorder != null)
            {
                // CompareDT never returns 0; it returns 1 for the same day. So exactly one of
                // these two branches runs, and a record on dtLeftBorder's day counts as after it.
                if (CompareDT(ji.getDateTime(), dtLeftBorder) > 0)//событие больше, so объявлять его условно больше
                {
                    leftBorderFindR = ji.Number;
                }

                if (CompareDT(ji.getDateTime(), dtLeftBorder) < 0)//событие меньше, so объявлять его условно меньше
                {
                    leftBorderFindL = ji.Number;
                }

                // The midpoint, rounded toward R. L=0,R=500 gives 250; L=250,R=500 gives 375;
                // L=372,R=375 gives 374.
                borderFind = leftBorderFindR - (leftBorderFindR - leftBorderFindL) / 2;

                // A gap of 2 or less is treated as found. The same record is then passed straight
                // to the right-border search, which queues its own probe or the whole range.
                if (Math.Abs(leftBorderFindL - leftBorderFindR) <= 2)
                {
                    functionFindBorder = FindRightBorderItem;
                    functionFindBorder(ji);
                    return;
                }

                // Clears the queue and asks for the probe record. Its reply comes back through
                // InvokePacket into this method again.
                SetPacketNumberRow(borderFind);
            }
        }

        private void FindRightBorderItem(JournalItem ji)
        {
            // Date equality already implies the same month and year. A record dated on
            // dtRightBorder's day ends the search at once.
            if (ji.getDateTime().Date == dtRightBorder.Date)
            {
                if (ji.getDateTime().Month == dtRightBorder.Month)
                {
                    if (ji.getDateTime().Year == dtRightBorder.Year)
                    {
                        // Collecting mode starts: the lowest number queued ends the load, and -1
                        // sends InvokePacket down its list-building path.
                        lastNumberEvert = leftBorderFindL;
                        CountEventBtClick = -1;

                        CreateQueueIntervalEvent();
                        return;
                    }
                }
            }

            if (CompareDT(ji.getDateTime(), dtRightBorder) > 0)//событие больше, so объявлять его условно больше
            {
                rightBorderFindR = ji.Number;
            }

            if (CompareDT(ji.getDateTime(), dtRightBorder) < 0)//событие меньше, so объявлять его условно меньше
            {
                rightBorderFindL = ji.Number;
            }

            // Same midpoint rule as the left search, applied to the right bracket.
            borderFind = rightBorderFindR - (rightBorderFindR - rightBorderFindL) / 2;

            if (Math.Abs(rightBorderFindL - rightBorderFindR) <= 2)
            {
                lastNumberEvert = leftBorderFindL;
                CountEventBtClick = -1;

                CreateQueueIntervalEvent();
                return;
            }
            SetPacketNumberRow(borderFind);
        }

        private void SetPacketNumberRow(int number)
        {
            // Clears the queue so that only this single probe is pending.
            StaticData.Usb.ClearQueue();
            byte[] d2 = BitConverter.GetBytes(number);
            byte[] data = new byte[5];
            data[0] = 0x15;
            Array.Copy(d2, 0, data, 1, 4);
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.E3_TO_DEVICE, data);
        }

        private int CompareDT(DateTime d1, DateTime d2)
        {
            // Compares calendar days only; time of day is ignored. The result is always 1 or -1,
            // with the same day giving 1: 5 March 10:00 against 5 March 23:00 gives 1, and 4 March
            // against 5 March gives -1.
            int res = 0;
            if ((d1.Date == d2.Date))
            {
                if ((d1.Month == d2.Month))
                {
                    if ((d1.Year == d2.Year))
                    {
                        return 1;
                    }
                }
            }
            if ((d1.Year > d2.Year))
            {
                res = 1;
            }
            else if ((d1.Year < d2.Year))
            {
                res = -1;
            }
            else if ((d1.Month > d2.Month))
            {
                res = 1;
            }
            else if ((d1.Month < d2.Month))
            {
                res = -1;
            }
            else if ((d1.Date > d2.Date))
            {
                res = 1;
            }
            else if ((d1.Date < d2.Date))
            {
                res = -1;
            }
            return res;
        }

        private void chbTypeEvent_CheckedChanged(object sender, EventArgs e)
        {
            // Re-filters the records already drawn; nothing new is requested from the device.
            UpdateForm();
        }

        public void BlockForm() { return; }

        private void btSaveToFile_Click(object sender, EventArgs e)
        {
            SelectTypeFile sel = new SelectTypeFile();
            if (sel.ShowDialog() == DialogResult.OK)
            {
                switch (sel.TypeFile)
                {
                    // None closes the dialog without writing anything.
                    case EnTypeFile.None:
                        break;
                    case EnTypeFile.CSV:
                        SaveCSV(sel.Path, sel.NameFile);
                        break;
                    case EnTypeFile.TXT:
                        SaveTxt(sel.Path, sel.NameFile);
                        break;
                }
            }
        }

        private void SaveCSV(string path, string name)
        {
            try
            {
                DataColumn dtC;
                DataTable _dt = new DataTable("Journal");
                dtC = new DataColumn("Number", typeof(String));
                _dt.Columns.Add(dtC);
                dtC = new DataColumn("Time", typeof(String));
                _dt.Columns.Add(dtC);
                dtC = new DataColumn("Event", typeof(String));
                _dt.Columns.Add(dtC);
               
                List<JournalItem> ls = new List<JournalItem>();
                // Only records with VisibleItem set become rows.
                ls = journalBlock1.GetItemsVisible();
                for (int i = 0; i < ls.Count; i++)
                {
                    if (ls[i].VisibleItem)
                    {
                        DataRow dR = _dt.NewRow();
                        dR["Number"] = ls[i].Number.ToString();
                        dR["Time"] = ls[i].GetDisplayTime();
                        dR["Event"] = ls[i].GetDisplayEvent();
                        _dt.Rows.Add(dR);
                    }
                }
                // Writes to path/name.csv. Any error is logged and reported in a message box
                // instead of being thrown.
                ExcelWork.ExportToCSV(Path.Combine(path, name + ".csv"), _dt);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception e)
            {
                WriteLog.ConsoleWriteLine(e.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }

        private void SaveTxt(string path, string name)
        {
            try
            {
                string[] txt;
                List<JournalItem> ls = new List<JournalItem>();
                ls = journalBlock1.GetItemsVisible();
                // The array has one slot per item, so a hidden item leaves its slot null, and
                // File.WriteAllLines writes that as an empty line.
                txt = new string[ls.Count];
                for (int i = 0; i < ls.Count; i++)
                {
                    if (ls[i].VisibleItem)
                    {
                        // Each line is number, time and event text separated by tabs.
                        txt[i] = ls[i].Number + "\t" + ls[i].GetDisplayTime() + "\t" + ls[i].GetDisplayEvent();
                    }
                }

                File.WriteAllLines(Path.Combine(path, name + ".txt"), txt);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception e)
            {
                WriteLog.ConsoleWriteLine(e.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode clickedNode = e.Node;
            // A Tag containing "Z" copies the node's check state to its children. A Tag containing
            // "D" redraws with the current filter.
            if (clickedNode.Tag.ToString().IndexOf("Z") != -1)
            {
                foreach (object node in clickedNode.Nodes)
                {
                    ((TreeNode)node).Checked = clickedNode.Checked;
                }
            }
            if (clickedNode.Tag.ToString().IndexOf("D") != -1)
            {
                UpdateForm();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Advances the displayed device time by one second per tick, counted from the last
            // read.
            timeLoad = timeLoad.AddMilliseconds(1000);
            DrawTime(timeLoad, false);
            // Retries the list draw until one has completed.
            if (!DrawListItemsField)
            {
                DrawListItems(listItems);
            }
        }

        private void journalBlock1_Click(object sender, EventArgs e)
        {

        }

        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            switch (dtp.Name)
            {
                case "dtpLeft":
                    // Keeps left ≤ right by moving the other picker. Setting that picker raises
                    // this handler again, where the condition is then false. Picking left 10 March
                    // while right is 8 March moves right to 10 March.
                    if (dtpLeft.Value > dtpRight.Value)
                    {
                        dtpRight.Value = dtpLeft.Value;
                    }
                    break;
                case "dtpRight":
                    if (dtpRight.Value < dtpLeft.Value)
                    {
                        dtpLeft.Value = dtpRight.Value;
                    }
                    break;
            }
        }
    }
}
