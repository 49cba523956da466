/*
 * Shows the device state page and acts on each state snapshot passed to DrawFormState. The
 * snapshot updates the battery label, the jumper view, the fault rows, the zone block and any
 * device rows already shown, then queues another StatePribor read through StaticData.Pribor.
 * DrawFormStateModems does the same for the two modem labels and queues radiosystem and modem
 * reads. Clicking a zone fills panelDevices with that zone's devices, and the link fills it with
 * every existing device. Both use the last stored snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using UsbHidSYRETIA;
using PelreNor.UserControls;
namespace PelreNor.FormIntegrated
{
    public partial class us1State : UserControl
    {
        public us1State()
        {
            InitializeComponent();
            // Shows the application data folder path in a plain label.
            label1.Text = StaticData.dirAppData;
        }

        public delegate void delegateClose();
        /// <summary>
        /// Raised by the close button, and only when something has subscribed.
        /// </summary>
        public event delegateClose CloseForm;


        /// <summary>
        /// Stays true until the first DrawFormState call. The indicators stay hidden while that
        /// first snapshot fills them and are shown at its end.
        /// </summary>
        bool isLoad = true;
        private void us1State_Load(object sender, EventArgs e)
        {
            // Sets the splitter so the right pane gets about 550 pixels. At the designer width of
            // 1553 the distance becomes 1003.
            splitContainer1.SplitterDistance = splitContainer1.Width - 550;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            if (CloseForm != null)
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Queues reads of the device state, radiosystem and modem blocks, in that order.
        /// </summary>
        private void LoadDataStatePriboe()
        {
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.StatePribor);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.StateRadiosystem);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.StateModem);
        }


        /// <summary>
        /// Ensures the zone click handler is attached once. Without it, every snapshot would add
        /// another handler and one click would rebuild the device list several times.
        /// </summary>
        bool isEvent = false;
        /// <summary>
        /// Holds the last snapshot, which DrawDevice, UpdateDevice and IsChangeListDevice all read.
        /// </summary>
        StatePribor statePribor;//Состояние прибора

        public void DrawFormState(StatePribor statePribor)
        {
            this.statePribor = statePribor;
            if (isLoad)
            {
                labAB.Visible = false;
                jampers1.Visible = false;
                panelFaultPribor.Visible = false;
                blockZones.Visible = false;
            }
            //Рисуем напряжение Аккумулятора
            float vol = ((float)statePribor.Voltage)/10.0f;
            // Voltage is in tenths of a volt. 125 gives 12.5 and "АБ: 12.5В." with the current
            // culture's G format. 80 gives "АБ: РИП", and a battery fault gives "АБ: Нет" whatever
            // the voltage.
            if (vol <= 8.0f && !statePribor.faultPribor.FaultAB)
                labAB.Text = "АБ: РИП";
            else if ((vol > 8.0f) && !statePribor.faultPribor.FaultAB)
                labAB.Text = "АБ: " + string.Format("{0:G}", vol) + "В.";
            else if (statePribor.faultPribor.FaultAB)
                labAB.Text = "АБ: Нет";

            //Устанавливаем положение перемычек.
            this.BeginInvoke(new Action(() =>
            {
                // BeginInvoke posts this to the control's message loop, so it runs after
                // DrawFormState returns. The lambda uses the snapshot passed in.
                jampers1.DrawForm(statePribor.MaskJamper);
            }));

            
            DrawItemState(statePribor);
            if(!isEvent)
            {
                blockZones.ClickItem += BlockZones_ClickItem;
                isEvent = true;
            }

            this.BeginInvoke(new Action(() =>
            {
                // Also posted, so the zone block is redrawn after the device rows are updated
                // below.
                blockZones.DrawForm(statePribor);
            }));

           
            // Refreshes the rows already in panelDevices from the new snapshot, without rebuilding
            // them.
            UpdateDevice();
            if (isLoad)
            {
                labAB.Visible = true;
                jampers1.Visible = true;
                panelFaultPribor.Visible = true;
                blockZones.Visible = true;
            }
            isLoad = false;
            // Queues the next read of the same block, so each state shown asks for the next one.
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.StatePribor);
        }

        StateModem StateModems;
        /// <summary>
        /// Reads entries 0 and 1, so StateModems must hold at least two states.
        /// </summary>
        public void DrawFormStateModems(StateModem stateModems)
        {
            StateModems = stateModems;
            string stateModem1 = StateModems.StateModems[0].ToString();
            labModemState1.Text = stateModem1;
            string stateModem2 = StateModems.StateModems[1].ToString();
            labModemState2.Text = stateModem2;

           // Параметры модемов
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.StateRadiosystem);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.StateModem);
        }

        private void BlockZones_ClickItem(StateZone zoneState)
        {
            // Remembers the zone that was clicked and lists only its existing devices.
            currentStateZone = zoneState;
            DrawDevice(zoneState, false);
        }


        StateZone currentStateZone  = null;
        private void lbAllDevice_Click(object sender, EventArgs e)
        {
            // Nothing is shown until a first snapshot has arrived.
            if (statePribor == null)
                return;
            // With isAll true the zone argument is not read, so a null zone (none clicked yet) is
            // fine here.
            DrawDevice(currentStateZone, true);
        }

        /// <summary>
        /// The names are set again on every call. Each ValueItem is the negation of the matching
        /// faultPribor flag.
        /// </summary>
        private void DrawItemState (StatePribor statePribor)
        {
            siNo220.NameItem = "Cеть 220В.";
            siFaultAB.NameItem = "Аккумуляторной батареи";
            siFaultOutput12V.NameItem = "Выход 12В.";
            siBodyOpen.NameItem = "Вскрытие корпуса";
            siIsConnectRS485.NameItem = "Связь (RS-485)";
            siFaultModem.NameItem = "Модема";
            siFaultRR.NameItem = "Радиоканала";
            siFaultTM.NameItem = "Линии ТМ";
            siFaultRip.NameItem = "РИП";
            siFaultWareLineLamp.NameItem = "Линии пров. свет. оповещателя";
            siFaultWareLineCir.NameItem = "Линии пров. звук. оповещателя";
            

            siNo220.ValueItem = !statePribor.faultPribor.No220;
            siFaultAB.ValueItem = !statePribor.faultPribor.FaultAB;
            siFaultOutput12V.ValueItem = !statePribor.faultPribor.FaultOutput12V;
            siBodyOpen.ValueItem = !statePribor.faultPribor.BodyOpen;
            siIsConnectRS485.ValueItem = !statePribor.faultPribor.IsConnectRS485;
            siFaultModem.ValueItem = !statePribor.faultPribor.FaultModem;
            siFaultRR.ValueItem = !statePribor.faultPribor.FaultRR;
            siFaultTM.ValueItem = !statePribor.faultPribor.FaultTM;
            siFaultRip.ValueItem = !statePribor.faultPribor.FaultRip;
            siFaultWareLineLamp.ValueItem = !statePribor.faultPribor.FaultWareLineLamp;
            siFaultWareLineCir.ValueItem = !statePribor.faultPribor.FaultWareLineCir;
        }

        /// <summary>
        /// Hides the panel while it is rebuilt and shows it once all rows are added.
        /// </summary>
        private void DrawDevice(StateZone zoneState, bool isAll = false)
        {
            panelDevices.Visible = false;
            panelDevices.Controls.Clear();
            List<StateDevice> list = null;
            if (isAll)
            {
                list = statePribor.StatesDevices.Where(xxx => xxx.isExist()).ToList();
            }
            else
            {
                list = statePribor.StatesDevices.Where(xx => ((xx.NumberZone == zoneState.Number) && xx.isExist())).ToList();
            }

            // Top-docked controls that are added later sit higher, so adding in reverse keeps list
            // order from top to bottom. A list of 0,1,2 is added as 2,1,0 and shows 0 at the top.
            for (int i=list.Count-1; i>=0; i--)
            {
                StateItemDevice item = new StateItemDevice();
                item.DrawForm(list[i]);
                item.Dock = DockStyle.Top;
                panelDevices.Controls.Add(item);
            }
            panelDevices.Visible = true;
        }

        /// <summary>
        /// Returns true when the row count differs from the number of devices in the zone, or when
        /// any zone device has no row with its number.
        /// </summary>
        private bool IsChangeListDevice(StateZone zoneState)
        {
            List<StateDevice> list = statePribor.StatesDevices.Where(xx => (xx.NumberZone == zoneState.Number)).ToList();
            if (panelDevices.Controls.Count != list.Count)
            {
                return true;
            }
            else
            {
                foreach(StateDevice sd in list)
                {
                    if(GetStateItemDeviceByNumber(sd.Number) == null)
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        private void UpdateDevice()
        {
            foreach(Control control in panelDevices.Controls)
            {
                if(control is StateItemDevice)
                {
                    StateItemDevice item = (StateItemDevice)control;
                    // If no device in the new snapshot has this number, FirstOrDefault gives null,
                    // and that null is passed to UpdateForm.
                    StateDevice sd = statePribor.StatesDevices.FirstOrDefault(x => x.Number == item.Device.Number);
                    item.UpdateForm(sd);
                }
            }
        }

        /// <summary>
        /// Linear search over the rows by device number. Returns null when no row matches.
        /// </summary>
        private StateItemDevice GetStateItemDeviceByNumber(int number)
        {
            foreach (Control control in panelDevices.Controls)
            {
                if (control is StateItemDevice)
                {
                    StateItemDevice item = (StateItemDevice)control;
                    if(item.Device.Number == number)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
    }
}
