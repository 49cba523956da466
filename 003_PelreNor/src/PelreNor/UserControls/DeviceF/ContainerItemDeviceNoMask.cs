/*
 * Shows one ItemDeviceNoMask row per device slot and keeps their visibility, selection and enabled
 * look in step. It also turns a row's delete request into a local deletion plus two queued USB
 * write packets. DrawForm rebuilds every row and wires each row's events back here, and this
 * control re-raises them to its owner as ClickItem, ClickItemAll and DeleteItem. A deleted device
 * keeps a hidden row, so positions stay tied to slot numbers. The numberZone field remembers the
 * last filter so that a bulk delete can apply it again.
 */
using LibrarySYRETIA.Classes;
using libObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.UserControls.DeviceF
{
    public partial class ContainerItemDeviceNoMask : UserControl
    {
        /// <summary>
        /// Only DrawForm reads this list, and it indexes it up to StaticData.CountDevice rather
        /// than its own Count, so the list must hold at least that many entries.
        /// </summary>
        List<RDevice> devices;

        Point pointStart;
        int heightBlock;
        int mergeBlock = 5;
        /// <summary>
        /// Raised with the device that a row click left selected, or with null when the click
        /// cleared the selection or a row applied its edit.
        /// </summary>
        public event ClickItemD ClickItem;
        public delegate void ClickItemD(RDevice device);

        /// <summary>
        /// Raised after a row's delete request is handled, whether or not the confirmation dialog
        /// led to a deletion.
        /// </summary>
        public event DeleteItemD DeleteItem;
        public delegate void DeleteItemD(RDevice device);

        /// <summary>
        /// Forwarded unchanged from each row, and raised with null when the container's own surface
        /// is clicked.
        /// </summary>
        public event ClickItemAllD ClickItemAll;
        public delegate void ClickItemAllD(RDevice device);


        public event CancelButtonAddD CancelButtonAdd;
        public delegate void CancelButtonAddD();

        bool enableControld;
        /// <summary>
        /// The setter passes the value to every existing row and repaints it, because a row's
        /// unselected border colour depends on it; rows that DrawForm creates later copy it too.
        /// </summary>
        public bool EnabledControld 
        { 
            get
            {
              return enableControld;
            }
            set
            {
                enableControld = value;
                UpdateItemEnabled();
            }
        }

        int blinkCounter = 0;

        /// <summary>
        /// Starts at 1 and is overwritten by FilterToZone; a DrawForm call with -1 leaves it
        /// unchanged.
        /// </summary>
        int numberZone = 1;
        public ContainerItemDeviceNoMask()
        {
            InitializeComponent();


        }

        private void ContainerItemDeviceNoMask_EnabledChanged(object sender, EventArgs e)
        {
            ChangeVisibleItemAdd(false);
        }

        /// <summary>
        /// Controls.Clear first removes every child, so rows are never duplicated across calls;
        /// passing -1 skips the zone filter.
        /// </summary>
        public  void DrawForm(List<RDevice> _devices, int numberZoneSelect)
        {
            devices = _devices;
            this.Controls.Clear();

            // Rows are added from the highest index down, and with Dock Top each later row docks
            // above the earlier ones, so index 0 ends up at the top.
            for (int i = StaticData.CountDevice - 1; i >= -1; i--)
            {
                if (i != -1)
                {
                    ItemDeviceNoMask row = new ItemDeviceNoMask(devices[i]);
                    row.Dock = System.Windows.Forms.DockStyle.Top;
                    row.EnableControl = EnabledControld;
                    row.DrawForm(35);
                    row.ClickItem += Item_ClickItem;
                    row.ClickItemAll += Item_ClickItemAll;
                    row.EditItem += Item_EditItem;
                    row.ApplyItem += Item_ApplyItem;
                    row.DelNoKeyItem += Item_DelNoKeyItem;
                    Controls.Add(row);


                    if (devices[i].IsDelete())
                    {
                        row.HideThis();
                    }
                }
            }
            // Sets each row to Select or NoSelect from IsZoneToDevice(-1) before any zone filter
            // runs.
            SelectMaskItems(-1);
            if (numberZoneSelect != -1)
            {
                FilterToZone(numberZoneSelect); // обновляем фильтр, если зона изменилась

            }
        }

        /// <summary>
        /// Shows each non-deleted row without checking the zone filter, so rows outside numberZone
        /// become visible again.
        /// </summary>
        public void UpdateForm()
        {
            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask)
                {
                    ItemDeviceNoMask d = (ItemDeviceNoMask)item;
                    if (!d.CurrentDevice.IsDelete())
                    {
                        d.ShowThis();
                     
                    }
                    else
                    {
                        d.HideThis();
                    }

                  
                }
            }
        }

        void ItemAdd_CancelButton()
        {
            HideItemAdd();
            if (CancelButtonAdd != null)
            {
                CancelButtonAdd();
            }
        }

        public void ShowItemAdd()
        {
            ChangeVisibleItemAdd(true);
        }
        public void HideItemAdd()
        {
            ChangeVisibleItemAdd(false);
        }

        /// <summary>
        /// Returns the Visible value of the first ItemDeviceNoMaskAdd child, or false when Controls
        /// holds none.
        /// </summary>
        public bool isShowAddItem() // true - элемент добавления ключа отображается
        {
            foreach (Control item in Controls)
            {
                if (item is DeviceFNoMask.ItemDeviceNoMaskAdd)
                {
                    return item.Visible;
                }
            }
            return false;
        }

        void ChangeVisibleItemAdd(bool flag)
        {
            foreach (Control item in Controls)
            {
                if (item is DeviceFNoMask.ItemDeviceNoMaskAdd)
                {
                    DeviceFNoMask.ItemDeviceNoMaskAdd i = (DeviceFNoMask.ItemDeviceNoMaskAdd)item;
                    i.Visible = flag;
                    
                }
            }
        }

        /// <summary>
        /// Marks a 1-based number by passing 1 and a bit position to BitOperation.SetValueToByte on
        /// the byte that holds it. It changes the given array in place and returns that same array.
        /// </summary>
        byte[] NumberZoneToMaskArray(byte[] array, int numberZone)
        {
           
                // Example: number 10 gives byteIndex 9/8 = 1 and bitIndex 9 - 8 = 1. With a 9-byte
                // array numbers up to 72 fit; 73 gives byteIndex 9 and throws
                // IndexOutOfRangeException.
                int byteIndex = (numberZone - 1) / 8;
                int bitIndex = numberZone - 1 - byteIndex * 8;
                array[byteIndex] = BitOperation.SetValueToByte(array[byteIndex], 1, bitIndex);
            
            return array;
        }

        /// <summary>
        /// The mask is copied in after the page byte, so it can be at most 21 bytes long; the bytes
        /// after it stay zero.
        /// </summary>
        void SendPacketMaskDeleteDevice(byte[] mask)
        {

            byte[] sentArray = new byte[22];
            sentArray[0] = 0x47; // 3 страица конфигурации(чтение/запись)
            Array.Copy(mask, 0, sentArray, 1, mask.Length); // переносим маску в пакет для отправки
            StaticData.Usb.TestPacket = false;
            // The mask page is queued before the short 0x36 command, so the command follows the
            // written data in the queue.
            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.RequestWrite, sentArray);
            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.RequestWrite, new byte[] { 0x36, 0x03 }); // 0x36 типа это команда (затем байт страницы конфигурации это для нас не важно)
        }

        /// <summary>
        /// Marks the device deleted, resets its zone if no device is left there, hides its row,
        /// refreshes the "Key" view and sends a mask with only this device's number set.
        /// </summary>
        void DeleteDevice(RDevice device) // удаление ключа
        {


            // Read before Delete, so the zone reflects the device as it was before deletion.
            int numberZone = device.NumberZone();




            device.Delete();

            SetParammZoneDefault(numberZone); // сброс параметров зоны по умолчанию при удалении последнего ключа в зоне

            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask)
                {
                    ItemDeviceNoMask i = item as ItemDeviceNoMask;
                    if (i.CurrentDevice.Number == device.Number) // нашли устройство которое необходимо удалить (преобразовать в пустое радиоустройство, но не удалять его, так как нумерация радиодевайсов играет роль)
                    {

                        i.HideThis(); // элемент который отображается с устройством скрывается

                    }
                }
            }
           
            StaticData.Events.WriteVisible("Key");


            byte[] sentArray = new byte[9];

            sentArray = NumberZoneToMaskArray(sentArray, device.Number); // заносим в маску порядковый номер устройства
            SendPacketMaskDeleteDevice(sentArray);

        }


        /// <summary>
        /// Deletes every row that is Visible right now, which is the current filter's result, and
        /// gathers all their numbers into one mask so that only one pair of packets is sent.
        /// Control.Visible also reads false while this container is hidden.
        /// </summary>
        public void DeleteAllVisibleDevice()
        {
            byte[] sentArray = new byte[9];

            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask  && item.Visible == true)
                {
                    int deviceZone = ((ItemDeviceNoMask)item).CurrentDevice.NumberZone();
                    ((ItemDeviceNoMask)item).CurrentDevice.Delete();
                    sentArray = NumberZoneToMaskArray(sentArray, ((ItemDeviceNoMask)item).CurrentDevice.Number); // заносим в маску порядковый номер устройства
                    SetParammZoneDefault(deviceZone);


                }
            }
            // Sent once after the loop, even if no visible row was found.
            SendPacketMaskDeleteDevice(sentArray);

            FilterToZone(numberZone); // обновляем фильтр (нужно чтобы все линки пропали)

        }

        /// <summary>
        /// The row has already toggled its device's State before raising this event, so NoSelect
        /// means the click cleared the selection: every row is deactivated and owners get null.
        /// Otherwise only this device's row stays active.
        /// </summary>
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
        void Item_ClickItemAll(RDevice device)
        {
           if (ClickItemAll != null) ClickItemAll(device);
        }

       
        void ContainerItemDeviceNoMask_Click(object sender, EventArgs e)
        {
            if (ClickItemAll != null) ClickItemAll(null);
        }

        /// <summary>
        /// Asks for confirmation only while MessagePermission.DeleteDevice is true. The dialog's
        /// IsNoVisible choice is stored whether or not OK was pressed, so the prompt can be
        /// silenced even by cancelling.
        /// </summary>
        void Item_DelNoKeyItem(RDevice device)
        {
            if (MessagePermission.DeleteDevice) // если разрешен показ уведомления
            {
                using (DialogForm.MessageBoxPermission msg = new DialogForm.MessageBoxPermission())
                {
                    msg.DrawForm("Вы действительно хотите удалить радиоустройство? \n\nВНИМАНИЕ!После удаления радиоканального устройства(РУ) необходимо записать новую конфигурацию в прибор(кнопка «Записать конфигурацию») и стереть память РУ." +
                        "Для стирания памяти РУ, надо перевести РУ в сервисный режим(включить переключатель «СРВ» / установить перемычку «СРВ») и длительно, не менее 3 - х секунд, удерживать нажатой кнопку РУ, до начала мигания красным цветом индикатора РУ." +
                        "После этого следует выйти из сервисного режима(выключить переключатель «СРВ» / снять перемычку «СРВ»).."

               );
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
            // Raised in both branches, including after a cancelled dialog, so handlers cannot
            // assume the device was deleted.
            if (DeleteItem != null) DeleteItem(device);
        }

        void Item_EditItem(RDevice device)
        {
        }


        void Item_ApplyItem(RDevice device)
        {
            if (ClickItem != null) ClickItem(null);
           
        }

        /// <summary>
        /// Matches rows by device Number, not by reference.
        /// </summary>
        public void UpdateItem(RDevice device)
        {

            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask && ((ItemDeviceNoMask)item).CurrentDevice.Number == device.Number)
                {
                    ((ItemDeviceNoMask)item).DrawForm(35);
                }
            }
        }

        public void UpdateItemEnabled()
        {

            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask)
                {
                    ((ItemDeviceNoMask)item).EnableControl = EnabledControld;

                    ((ItemDeviceNoMask)item).Invalidate();
                }
            }
        }

        /// <summary>
        /// Stores zone, then shows each row whose device IsZoneToDevice reports for that zone and
        /// hides all the others.
        /// </summary>
        public void FilterToZone(int zone)
        {
            numberZone = zone;
            foreach (Control item in Controls)
            {

                if (item is ItemDeviceNoMask)
                {

                    if (((ItemDeviceNoMask)item).CurrentDevice.IsZoneToDevice(zone))
                    {
                        ((ItemDeviceNoMask)item).ShowThis();
                    }
                    else
                    {
                       
                        ((ItemDeviceNoMask)item).HideThis();

                    }
                }
            }
        }

        public void SelectMaskItems(int zone)
        {
            foreach (Control item in Controls)
            {

                if (item is ItemDeviceNoMask)
                {

                    if (((ItemDeviceNoMask)item).CurrentDevice.IsZoneToDevice(zone))
                    {
                        ((ItemDeviceNoMask)item).Activation();
                    }
                    else
                    {
                        ((ItemDeviceNoMask)item).DeActivation();
                    }
                }
            }
        }

        /// <summary>
        /// Compares each device's ToString text with identificator. Matching rows are activated, or
        /// put in Find state when isFind is set, and all other rows are deactivated. If several
        /// rows match, the last one in Controls is returned; null means no match.
        /// </summary>
        public RDevice SelectIdentificatorItems(string identificator, bool isFind = false, bool setFocus = true) // для кнопки найти
        {

            RDevice device = null;
            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask)
                {
                    if (((ItemDeviceNoMask)item).CurrentDevice.ToString() == identificator)
                    {
                        device = ((ItemDeviceNoMask)item).CurrentDevice;
                        if (isFind)
                        {                           
                            ((ItemDeviceNoMask)item).ActivationFind();                          
                        }
                        else
                        {
                            ((ItemDeviceNoMask)item).Activation();
                        }

                        if (setFocus)
                        {
                            this.Focus();
                            item.Select();
                            this.ScrollControlIntoView(item);
                        }

                    }
                    else
                    {
                        ((ItemDeviceNoMask)item).DeActivation();
                    }
                }
            }

            return device;
        }

        /// <summary>
        /// The matching row is activated and AutoScrollPosition is set to its Location; other rows
        /// are deactivated, and the result is null when no number matches.
        /// </summary>
        public RDevice SelectNumberDeviceItems(int numberDevice)
        {
            RDevice device = null;
            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask)
                {
                    if (((ItemDeviceNoMask)item).CurrentDevice.Number == numberDevice)
                    {

                        device = ((ItemDeviceNoMask)item).CurrentDevice;
                        ((ItemDeviceNoMask)item).Activation();
                        this.Focus();
                        this.AutoScrollPosition = ((ItemDeviceNoMask)item).Location;
                    }
                    else
                    {
                        ((ItemDeviceNoMask)item).DeActivation();
                    }
                }
            }
          
            return device;

        }
        /// <summary>
        /// Keeps active only the row whose Number equals excludeDevice.Number; null deactivates
        /// every row.
        /// </summary>
        public void DeActivateAllItem(RDevice excludeDevice)
        {
            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask)
                {
                    if ((excludeDevice != null) && (excludeDevice.Number == ((ItemDeviceNoMask)item).CurrentDevice.Number))
                    {
                        ((ItemDeviceNoMask)item).Activation();
                    }
                    else
                    {
                        ((ItemDeviceNoMask)item).DeActivation();
                    }
                }
            }
        }

        public void ActivateAllVisibleItem() // всем видимым делаем активацию
        {
            foreach (Control item in Controls)
            {
                if (item is ItemDeviceNoMask && item.Visible  == true)
                {
                   ((ItemDeviceNoMask)item).Activation();
                }

            }
        }

        /// <summary>
        /// Searches StaticData.Pribor.Devices rather than the local list. Zones is 0-based, so zone
        /// 1 maps to Zones[0], and a zone number of 0 would index -1 and throw.
        /// </summary>
        void SetParammZoneDefault(int numberzone) // сброс параметров по умолчанию на выбранную зону
        {
             List<RDevice> items = StaticData.Pribor.Devices.FindAll(x => x.NumberZone() == numberzone);

             if (items == null || items.Count == 0) // если кол-во ключей в зоне равно 0
             {
                 StaticData.Pribor.Zones[numberzone - 1].SetParammDefault();

             }
        }


        #region Blink

        public void BlinkFon()
        {
        }


        private void timer1_Tick(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
