#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using libObjects;

using LibrarySYRETIA.Classes;

#endregion

namespace PelreNor.UserControls.DeviceList
{
    public partial class UsDeviceList: UserControl
    {
        
        // событие - клик на фоне
        internal event ClickFonD ClickFon;
        // событие - клик на устройстве
        internal event ClickItemD ClickItem;
        internal delegate void ClickFonD(UsDeviceList sender);
        internal delegate void ClickItemD(UsItemDeviceList sender);

        // событие смены выбора
        public event ChangeSelectItemD ChangeSelectItem;
        public delegate void ChangeSelectItemD();

        // флаг - редактирование выбранных устройств
        public bool IsEdit { get; set; }
        // список устройст
        public List<RDevice> ListDevice { get; set; }
        // флаг разрешения мультивыбора
        public bool MultiSelect { get; set; }

        public UsDeviceList() {
            InitializeComponent();
        }

        // отрисовка формы -----------------------------------------------------------
        private void UsDeviceList_Click(object sender, EventArgs e) {
            // вызываем событие: клик по фону
            ClickFon?.Invoke(this);
        }

        public void DrawForm(List<RDevice> listDevice) {
            // список устройств == null: ошибка
            ListDevice = listDevice;
            // ListDevice is assigned before the check, so it is already null when the exception is
            // thrown.
            if (ListDevice == null) {
                throw new Exception("Список устройств == null");
            }
            // очистка списка контролов
            for (int i = this.Controls.Count - 1; i >= 0; i--) {
                // Walks backwards because Remove shifts the later indices. labNoItems is not an
                // item, so it stays.
                if (this.Controls[i] is UsItemDeviceList) {
                    this.Controls.Remove(this.Controls[i]);
                }
            }

            // отрисовка устройств
            for (int i = ListDevice.Count - 1; i >= 0; i--) {
                // Added in reverse because with DockStyle.Top the last added control docks
                // topmost, so ListDevice[0] ends up first.
                UsItemDeviceList itemDevice = new UsItemDeviceList(ListDevice[i]);
                itemDevice.AllowDrop = true;
                itemDevice.MouseDown += new MouseEventHandler(Item_MouseDown);
                itemDevice.MouseLeave += new EventHandler(Item_MouseLeave);
                itemDevice.Dock = DockStyle.Top;
                this.Controls.Add(itemDevice);
                itemDevice.ReDrawItem();
            }
            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();

            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        private void Item_MouseLeave(object sender, EventArgs e) {
        }

        private void Item_MouseDown(object sender, MouseEventArgs e) {
            // In edit mode a press starts a drag that carries every selected item, not just this
            // one.
            if(IsEdit) {
                UsItemDeviceList item = (UsItemDeviceList)sender;
                item.DoDragDrop(GetSelectItemAll(), DragDropEffects.Move);
            }
            else {
                // Only Ctrl alone keeps the current selection; Ctrl together with Shift or Alt
                // clears it too. DeSelectAll also raises ChangeSelectItem, so the event fires
                // twice on this path.
                if(System.Windows.Forms.Control.ModifierKeys != Keys.Control) // селект мышкой
                    DeSelectAll();
                UsItemDeviceList item = (UsItemDeviceList)sender;
                item.ActivateItem();
                // вызываем событие: клик по устройству
                ClickItem?.Invoke(item);
                // вызываем событие: смена выбора
                ChangeSelectItem?.Invoke();
            }
        }

        // перевод устройств в режим редактирования
        public void EditToSelect() {
            foreach(UsItemDeviceList item in this.Controls.OfType<UsItemDeviceList>()) {
                // Hidden items stay out of edit mode, while NoEditToSelect below resets all of
                // them.
                if(item.Visible)
                    item.EditControl();
            }
        }

        // перевод устройств в режим не редактирования
        public void NoEditToSelect() {
            foreach(UsItemDeviceList item in this.Controls.OfType<UsItemDeviceList>())
                item.NoEditControl();
        }

        // установка видимости лэйбла "нет устройств"
        private void SetVisibleNoItems() {
            // устанавливаем видимосить лэйбла "нет устройств"
            List<UsItemDeviceList> listAll = this.Controls.OfType<UsItemDeviceList>().ToList();
            // Control.Visible reads false while this list itself is hidden, so in that state the
            // label is set visible.
            List<UsItemDeviceList> listVisible = listAll.Where(x => x.Visible).ToList();
            if(listVisible.Count == 0)
                labNoItems.Visible = true;
            else
                labNoItems.Visible = false;
        }

        // активация страницы 
        public void Activate() {
            this.BackColor = StaticData.ColorEnableBlock;
        }

        // деактивация страницы 
        public void DeActivate() {
            this.BackColor = StaticData.ColorDisableBlock;
            this.Invalidate();
        }

        // деселект всех
        public void DeSelectAll() {
            foreach(UsItemDeviceList item in this.Controls.OfType<UsItemDeviceList>()) {
                item.DeActivateItem();
            }
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // дейпрув всех
        public void DeApplyAll() {
            foreach(UsItemDeviceList item in this.Controls.OfType<UsItemDeviceList>()) {
                item.DeApplyItem();
            }
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }
        // получение контрола выбранного (первого)
        internal UsItemDeviceList GetSelectItemFirst() {
            return this.Controls.OfType<UsItemDeviceList>().FirstOrDefault(x => x.Select == true);
        }
        // получение контрола выбранного (первого)
        internal UsItemDeviceList GetSelectItem() {
            return this.Controls.OfType<UsItemDeviceList>().FirstOrDefault(x => x.Select == true);
        }
        // получение списка контролов выбранных
        internal List<UsItemDeviceList> GetSelectItemAll() {
            return this.Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true).ToList();
        }

        // получение списка видимых и выбранных контролов 
        internal List<UsItemDeviceList> GetSelectAndVisibleItemAll() {
            // Filters on VisibleHide, so a selected item hidden only because its device is deleted
            // is still returned.
            return this.Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true && x.VisibleHide == false).ToList();
        }

        // получение списка контролов видимых 
        internal List<UsItemDeviceList> GetVisibleItems() {
            return this.Controls.OfType<UsItemDeviceList>().Where(x => x.VisibleHide == false).ToList();
        }

        // обновление всех элементов - по флагу isNew
        public void UpdateAllItems(bool isNow) {
            // Only items whose isNew equals the argument are updated; the rest keep their
            // visibility.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>().Where(x => x.CurrentDevice.isNew == isNow)) {
                // установка видимости
                itemDevice.Visible = !itemDevice.CurrentDevice.IsDelete();
                itemDevice.Invalidate();
            }

            // установка видимосить лэйбла "нет устройств"
            SetVisibleNoItems();
        }

        // обновление всех элементов
        public void UpdateAllItems() {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                itemDevice.Invalidate();
            }

            // установка видимосить лэйбла "нет устройств"
            SetVisibleNoItems();
        }

        // обновление флага isNew всех элементов
        public void UpdateFlagNewAllItems(bool flag) {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                // Only the flag is set here; no item is repainted.
                itemDevice.CurrentDevice.isNew = flag;
            }

            // установка видимосить лэйбла "нет устройств"
            SetVisibleNoItems();
        }
        // активация элементов по серийному номеру
        public RDevice ActivationItemsBySerialNumber(byte[] serialNumber) {
            UsItemDeviceList item = null;
            // Every item is deselected first. If several serial numbers match, all of them are
            // selected and the last one is returned; null when none match.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                // деактивация элемента
                itemDevice.DeActivateItem();
                // сравнение серийного номера устройства с поступившим
                if(ArrayOperation.CompareTwoArray(itemDevice.CurrentDevice.SerNumber, serialNumber)) {
                    // активация элемента
                    itemDevice.ActivateItem();
                    // выбранный контрол
                    item = itemDevice;
                }
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();

            // возвращаем найденый контрол
            if(item != null)
                return item.CurrentDevice;

            return null;
        }

        // активация элементов по номеру
        public void ActivationItemsByNumber(int number) {
            // Replaces the selection: all devices with this number end up selected and all others
            // deselected.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                // деактивация элемента
                itemDevice.DeActivateItem();
                // сравнение номера устройства с поступившим
                if(itemDevice.CurrentDevice.Number == number) {
                    // активация элемента
                    itemDevice.ActivateItem();
                }
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // апглай элементов по номеру
        public void ApplyItemsByNumber(int number) {
            // Raises no ChangeSelectItem because only Apply changes here, not Select.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                // деактивация элемента
                itemDevice.DeApplyItem();
                // сравнение номера устройства с поступившим
                if(itemDevice.CurrentDevice.Number == number) {
                    // активация элемента
                    itemDevice.ApplyItem();
                }
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
        }

        // активация всех элементов
        public void ActivationItemsFirst() {
            // Selects every item, hidden ones included.
            foreach(UsItemDeviceList item in this.Controls.OfType<UsItemDeviceList>()) {
                item.ActivateItem();
            }
            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // активация элементов по маске зон
        public void ActivationItemsMask(byte[] mask) {
            // Adds to the current selection; items outside the mask keep their state.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                if(itemDevice.CurrentDevice.IsZoneToDevice(mask)) {
                    // активация элемента
                    itemDevice.ActivateItem();
                }
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // апплай элементов по маске зон
        public void ApplyItemsMask(byte[] mask) {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                if(itemDevice.CurrentDevice.IsZoneToDevice(mask)) {
                    // активация элемента
                    itemDevice.ApplyItem();
                }
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
        }

        // показ элементов по серийному номеру
        public RDevice VisibliItemsBySerialNumber(byte[] serialNumber) {
            UsItemDeviceList item = null;
            // Only unhides matches, and items that do not match keep their VisibleHide. Returns
            // the last match, or null.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                // сравнение серийного номера устройства с поступившим
                if(ArrayOperation.CompareTwoArray(itemDevice.CurrentDevice.SerNumber, serialNumber)) {
                    // установка видимости элемента
                    itemDevice.VisibleHide = false;
                    itemDevice.ReDrawItem();
                    // выбранный контрол
                    item = itemDevice;
                }
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();

            // возвращаем найденый контрол
            if(item != null)
                return item.CurrentDevice;

            return null;
        }

        // видимость только зоны по маске
        public void VisibliOnlyMaskZone(byte[] mask) {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                // Zones count from 1, eight per mask byte: zone 13 gives index 1 and bit 4. The
                // mask must reach byte (zone - 1) / 8, or indexing throws.
                int index = (itemDevice.CurrentDevice.NumberZone() - 1) / 8;
                int bit = itemDevice.CurrentDevice.NumberZone() - 1 - index * 8;
                if(BitOperation.GetValueFromByte(mask[index], bit, 1) == 1)
                    itemDevice.VisibleHide = false;
                else
                    itemDevice.VisibleHide = true;
                // VisibleHide takes effect only in the item's paint handler, which calls Hide or
                // Show. A hidden control gets no Paint, so ReDrawItem runs the handler directly.
                itemDevice.ReDrawItem();
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // видимость только номер зоны
        public void VisibliOnlyNumberZone(int number) {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                if(itemDevice.CurrentDevice.NumberZone() == number)
                    itemDevice.VisibleHide = false;
                else
                    itemDevice.VisibleHide = true;
                itemDevice.ReDrawItem();
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // видимость только выбранных
        public void VisibliOnlySelect() {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                if(itemDevice.Select)
                    itemDevice.VisibleHide = false;
                else
                    itemDevice.VisibleHide = true;
                itemDevice.ReDrawItem();
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // видимость всех
        public void VisibliAll() {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                itemDevice.VisibleHide = false;
                itemDevice.ReDrawItem();
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        public void VisibliOnlyNew() {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                if (itemDevice.CurrentDevice.isNew)
                    itemDevice.VisibleHide = false;
                else
                    itemDevice.VisibleHide = true;
                itemDevice.ReDrawItem();
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
            // вызываем событие: смена выбора
            ChangeSelectItem?.Invoke();
        }

        // скрытие всех элемнтов
        public void HideAll() {
            // Raises no ChangeSelectItem, unlike the other visibility filters.
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>()) {
                itemDevice.VisibleHide = true;
                itemDevice.ReDrawItem();
            }

            // установка видимости лэйбла "нет устройств"
            SetVisibleNoItems();
        }

        // проставить выбранным устройствам флаг isChange
        public void SetSelectItemIsChange() {
            foreach(UsItemDeviceList itemDevice in this.Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true).ToList()) {
                itemDevice.CurrentDevice.isChange = true;
            }
        }
    }
}
