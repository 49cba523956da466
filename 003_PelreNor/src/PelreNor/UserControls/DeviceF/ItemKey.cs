/*
 * Holds the ItemDeviceNoMask row, which shows one device's number, type name and zones, toggles
 * its selection on click and paints a border to match. It also holds ContainerItemDevice, a
 * simpler list that uses the same row type through the ItemDevice alias. A row click changes
 * RDevice.State first and then raises its events, so containers read the new state.
 * ContainerItemDevice creates rows only for non-deleted devices, removes a row outright on delete
 * and can flash its background red.
 */
using LibrarySYRETIA.Classes;
using libObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ItemDevice = PelreNor.UserControls.DeviceF.ItemDeviceNoMask; // ContainerItemDevice's rows

namespace PelreNor.UserControls.DeviceF
{
    public partial class ItemDeviceNoMask : UserControl
        
    {
        bool isLoad = false;
        /// <summary>
        /// DrawForm and Paint both dereference this device, so it must not be null; its State holds
        /// the row's selection, shared with the containers.
        /// </summary>
        public RDevice CurrentDevice { get; set; }
        /// <summary>
        /// Read only by Paint to choose the unselected border colour; containers set it and then
        /// call Invalidate.
        /// </summary>
        public bool EnableControl { get; set; }
      
      
        public ItemDeviceNoMask(RDevice device)
        {
            CurrentDevice = device;
          
            InitializeComponent();

           


        }

     

      

        int heightLoad;
        private void ItemKey_Load(object sender, EventArgs e)
        {
           
            this.isLoad = true;
            heightLoad = this.Height;
            this.isLoad = false;
        }

        int heightShowForm = 70;

        public void DrawForm(int height = 35)
        {
           
            panelContent.Visible = false;
            this.isLoad = true;


            string zoneString = "";
            // Any "13" in the converted mask text is replaced with "Оповещения". When the
            // conversion adds nothing, the text is exactly "Зона:" and becomes "Зона: не выбрана".
            zoneString = "Зона:" + Func.ConvertMaskBitToString(CurrentDevice.MaskZone, 13);
            zoneString = zoneString.Replace("13", "Оповещения");
            if (zoneString == "Зона:")
                zoneString = "Зона: не выбрана";

            // Example: device 5 with no zones reads "5. <name>  Зона: не выбрана", where the name
            // comes from the device's KodeDevice.
            labType.Text = CurrentDevice.Number+ ". " + StaticConverter.GetDisplaySourceCode(CurrentDevice.KodeDevice).Name  + "  "+
                       zoneString;

          

            this.isLoad = false;

            panelContent.Visible = true;
        }

        /// <summary>
        /// Hide and Show change Visible, which the containers' filters and bulk actions test.
        /// </summary>
        public void HideThis()
        {
            this.Hide();
        }
        public void ShowThis()
        {
            this.Show();
        }

        /// <summary>
        /// Find changes only the paint colours, so unlike Activation it does not rewrite the label.
        /// </summary>
        public void ActivationFind()
        {
            CurrentDevice.State = RDevice.EnStateItemDeviceDisplay.Find;
            this.Invalidate();
        }
        public void Activation()
        {
            CurrentDevice.State = RDevice.EnStateItemDeviceDisplay.Select;
            DrawForm();
            this.Invalidate();
        }

        public void DeActivation()
        {
            CurrentDevice.State = RDevice.EnStateItemDeviceDisplay.NoSelect;
            DrawForm();
            this.Invalidate();
        }

        /// <summary>
        /// Any state other than Select, Find included, becomes Select, and Select becomes NoSelect.
        /// ClickItem and then ClickItemAll fire after the toggle, so handlers see the new State.
        /// </summary>
        void SelectItem()
        {
            if(CurrentDevice.State != RDevice.EnStateItemDeviceDisplay.Select)
            {
                Activation();
            }
            else
            {      
                DeActivation();
              
            }
            if (ClickItem != null)
            {
                ClickItem(CurrentDevice);
            }
            if (ClickItemAll != null)
            {
                ClickItemAll(CurrentDevice);
            }
        }

        #region Blink

        public void Blink() // мигает
        {
            CurrentDevice.State = RDevice.EnStateItemDeviceDisplay.Find;
            this.Invalidate();
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region Events
        /// <summary>
        /// The label and the panel both toggle selection; the panel covers the whole control except
        /// a 3-pixel margin.
        /// </summary>
        private void labIdentificator_Click(object sender, EventArgs e)
        {
            SelectItem();
        }

      

        private void panelContent_Click(object sender, EventArgs e)
        {
            SelectItem();
        }

      

        private void btEdit_Click(object sender, EventArgs e)
        {
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            DeActivation();
            if (ApplyItem != null)
            {
                ApplyItem(CurrentDevice);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            DeActivation();
        }

      
        /// <summary>
        /// NoSelect uses StaticData's enabled or disabled block colour with a light grey panel.
        /// Select gives a black border with light grey, and Find a black border with light blue.
        /// </summary>
        private void ItemKey_Paint(object sender, PaintEventArgs e)
        {
           

             Color col = SystemColors.Control;
             Color col2 = Color.LightGray;
             switch (CurrentDevice.State)
             {
                 case RDevice.EnStateItemDeviceDisplay.NoSelect:
                     if(EnableControl)
                     col = StaticData.ColorEnableBlock;
                     else
                     col = StaticData.ColorDisableBlock;
                     col2 = Color.LightGray;
 

                     break; 
                 case RDevice.EnStateItemDeviceDisplay.Select: 
                     col = Color.Black;
                     col2 = Color.LightGray;
                                 break;
                 case RDevice.EnStateItemDeviceDisplay.Find:
                     col = Color.Black;
                                 col2 = Color.LightBlue;
                     break;
             }
            // The 4-pixel pen is centred on the control's outer edge, so only its inner half
            // shows, inside the 3-pixel gap around panelContent.
            e.Graphics.DrawRectangle(new Pen(col, 4), new Rectangle(0, 0, Width, Height));
            panelContent.BackColor = col2;
            

        }

        #endregion

        /// <summary>
        /// Only raises the event; the container's handler does the confirmation and the deletion.
        /// </summary>
        private void llDelete_Click(object sender, EventArgs e)
        {
             if (DelNoKeyItem != null) DelNoKeyItem(CurrentDevice);
        }

        public event ClickItemD ClickItem;
        public delegate void ClickItemD(RDevice device);


        public event ClickItemAllD ClickItemAll;
        public delegate void ClickItemAllD(RDevice device);

        public event EditItemD EditItem;
        public delegate void EditItemD(RDevice device);

        public event ApplyItemD ApplyItem;
        public delegate void ApplyItemD(RDevice device);

        /// <summary>
        /// Raised by the delete link with this row's device.
        /// </summary>
        public event DelNoKeyItemD DelNoKeyItem;
        public delegate void DelNoKeyItemD(RDevice device);

        private void tbName_TextChanged(object sender, EventArgs e)
        {
        }

        private void MaskPanel1_ClickItem(int value)
        {
        }

    }

    public partial class ContainerItemDevice : UserControl
    {
        List<RDevice> devices;

        Point pointStart;
        int heightBlock;
        /// <summary>
        /// Added to the 30-pixel row step when DeleteDevice moves rows up, giving 35 pixels.
        /// </summary>
        int mergeBlock = 5;
        public event ClickItemD ClickItem;
        public delegate void ClickItemD(RDevice decive);

       /// <summary>
       /// Counts the timer ticks of the current blink run, from 0 to 8.
       /// </summary>
       int blinkCounter = 0;
        public ContainerItemDevice()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Skips deleted devices completely, so the rows here are not tied to slot positions;
        /// adding from the end with Dock Top puts the first device at the top.
        /// </summary>
        public  void DrawForm(List<RDevice> _devices)
        {
            devices = _devices;
            this.Controls.Clear();

            for (int i = devices.Count - 1; i >= 0; i--)
            {
                if (!devices[i].IsDelete())
                {
                    ItemDevice row = new ItemDevice(devices[i]);
                    row.Dock = System.Windows.Forms.DockStyle.Top;
                    row.DrawForm(40);
                    row.ClickItem += Item_ClickItem;
                    row.EditItem += Item_EditItem;
                    row.ApplyItem += Item_ApplyItem;
                    row.DelNoKeyItem += Item_DelNoKeyItem;
                    Controls.Add(row);
                }
            }
        }

        public void UpdateForm()
        {

        }
        /// <summary>
        /// Marks the device deleted, moves rows of higher-numbered devices up, removes the device's
        /// row and clears the owner's selection with ClickItem(null).
        /// </summary>
        void DeleteDevice(RDevice device) // удаление ключа
        {
            device.Delete();

            ItemDevice itemDevice = null;
            foreach (Control item in Controls)
            {
                if (item is ItemDevice)
                {
                    ItemDevice i = item as ItemDevice;
                    if (i.CurrentDevice.Number == device.Number) // нашли устройство которое необходимо удалить
                    {
                        itemDevice = i;

                    }
                    else
                    {
                        // Equal numbers are caught by the branch above, so only higher numbers
                        // reach this shift; with mergeBlock 5, a row at Y 105 moves to Y 70.
                        if (i.CurrentDevice.Number >= device.Number) // сдвиг верхних элементов на заранее вычисленную высоту блока
                            item.Location = new System.Drawing.Point(item.Location.X, item.Location.Y - (30 + mergeBlock));
                    }
                }
            }
            // The row is removed after the loop, so Controls is not changed while it is being
            // enumerated.
            if (itemDevice != null) this.Controls.Remove(itemDevice);

            if (ClickItem != null) ClickItem(null);
            StaticData.Events.WriteVisible("Key");

            this.Invalidate();
        }

        void Item_ClickItem(RDevice device)
        {

            if (device.State == RDevice.EnStateItemDeviceDisplay.NoSelect) // вынесено за пределы метода
            {
                DeActivateAllItem(null); // все остальные деактивируем             
                if (ClickItem != null) ClickItem(null);
            }
            else
            {
                DeActivateAllItem(device); // все остальные деактивируем 
                if (ClickItem != null) ClickItem(device);



            }



        }

        /// <summary>
        /// Uses the same confirmation flow as the NoMask container, but raises no DeleteItem event
        /// and sends no packet.
        /// </summary>
        void Item_DelNoKeyItem(RDevice device)
        {
            if (MessagePermission.DeleteDevice) // если разрешен показ уведомления
            {
                using (DialogForm.MessageBoxPermission msg = new DialogForm.MessageBoxPermission())
                {
                    msg.DrawForm("Вы действительно хотите удалить радиоустройство? ВНИМАНИЕ! После удаления радиоканального устройства(РУ) необходимо записать новую конфигурацию в прибор(кнопка «Записать конфигурацию») и стереть память РУ."
                        + "Для стирания памяти РУ, надо перевести РУ в сервисный режим(включить переключатель «СРВ» / установить перемычку «СРВ») и длительно, не менее 3 - х секунд, удерживать нажатой кнопку РУ, до начала мигания красным цветом индикатора РУ." 
                       +  "После этогоследует выйти из сервисного режима(выключить переключатель «СРВ» / снять перемычку «СРВ»).");
                    if (msg.ShowDialog() == DialogResult.OK)
                    {
                        DeleteDevice(device);
                    }
                    MessagePermission.DeleteDevice = !msg.IsNoVisible; // отрицаем и инвертируем чтобы не показывать данное сообщение больше

                }
            }
            else
            {
                DeleteDevice(device);

            }
        }

        void Item_EditItem(RDevice device)
        {
        }


        void Item_ApplyItem(RDevice device)
        {
            if (ClickItem != null) ClickItem(null);

        }

        /// <summary>
        /// Picks rows by BackColor alone: each row whose BackColor differs from
        /// SystemColors.Control is redrawn.
        /// </summary>
        public void UpdateItem(RDevice device)
        {

            foreach (Control item in Controls)
            {
                if (item is ItemDevice)
                {
                    if (((ItemDevice)item).BackColor != SystemColors.Control)
                        ((ItemDevice)item).DrawForm(40);
                }
            }
        }

  

        public void SelectMaskItems(int zone)
        {
            foreach (Control item in Controls)
            {

                if (item is ItemDevice)
                {

                    if (((ItemDevice)item).CurrentDevice.IsZoneToDevice(zone))
                    {
                        ((ItemDevice)item).Activation();
                    }
                    else
                    {
                        ((ItemDevice)item).DeActivation();
                    }
                }
            }
        }

        /// <summary>
        /// Compares the serial-number bytes, joined with "-", against identificator; it neither
        /// moves focus nor scrolls.
        /// </summary>
        public void SelectIdentificatorItems(string identificator) // для кнопки найти
        {
            foreach (Control item in Controls)
            {
                if (item is ItemDevice)
                {
                    if (Func.convertArrByteToString(((ItemDevice)item).CurrentDevice.SerNumber, "-") == identificator)
                    {
                        ((ItemDevice)item).Activation();
                    }
                    else
                    {
                        ((ItemDevice)item).DeActivation();
                    }
                }
            }
        }

        public void DeActivateAllItem(RDevice excludeDevice)
        {
            foreach (Control item in Controls)
            {
                if (item is ItemDevice)
                {
                    if ((excludeDevice != null) && (excludeDevice.Number == ((ItemDevice)item).CurrentDevice.Number))
                    {
                        ((ItemDevice)item).Activation();
                    }
                    else
                    {
                        ((ItemDevice)item).DeActivation();
                    }
                }
            }
        }

        #region Blink

        public void BlinkFon() // мигает
        {
            timer1.Start();
        }

        /// <summary>
        /// Even counts set the background red and odd counts restore it. After the eighth tick the
        /// counter goes back to 0 and the timer stops, so at 300 ms one run is four red flashes
        /// over about 2.4 s. Calling BlinkFon during a run does not restart the count.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (blinkCounter < 8)
            {
                if (blinkCounter % 2 == 0)
                {

                    this.BackColor = Color.Red;

                }
                else
                {

                    this.BackColor = SystemColors.Control;

                }

                blinkCounter++;

                if (blinkCounter == 8)
                {
                    blinkCounter = 0;
                    this.BackColor = SystemColors.Control;
                    timer1.Stop();


                }
            }
        }
        #endregion
    }
}
