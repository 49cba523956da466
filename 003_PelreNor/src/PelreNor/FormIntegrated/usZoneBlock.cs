/*
 * Edits one libObjects.Zone inside a framed block. The block has a header (number and editable
 * name) and one of two pages stacked in the same area: zone settings (checkboxes and delay radios)
 * or a list panel for devices or keys. DrawForm picks the page and loads the zone's values into
 * its controls, with isLoad set so the change handlers do not write those values back. Once
 * loading is done, ch_CheckedChanged and tbName_TextChanged write each edit straight into the
 * zone's fields. For drag and drop, the source zone number is stored on an ancestor us2ZoneState
 * and the item id travels as text; a drop hands both, plus this block's zone number, to MoveZone.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class usZoneBlock : UserControl
    {
        #region Поля и свойства

        /// <summary>
        /// The record that every handler reads from and writes into; the constructor rejects null.
        /// </summary>
        public libObjects.Zone zone;
        /// <summary>Включается во время загрузки формы (чтобы не сохранялись настройки)</summary>
        private bool isLoad = false;
        private bool flagDrag;
        private int xMove;
        private int yMove;
        private int zoneSource;
        /// <summary>
        /// The page last requested through DrawForm; ClearOtherZoneBlockByDeviceId redraws other
        /// blocks with this same page.
        /// </summary>
        public EnTypeDataPanel TypePage { get; set; }
        /// <summary>
        /// Copied once from zone.NummLine in the constructor.
        /// </summary>
        public int NumberZone { get; set; }

        /// <summary>
        /// None has no case in DrawForm, so DrawForm(None) fills nothing and leaves the panels as
        /// they were.
        /// </summary>
        public enum EnTypeDataPanel
        {
            None = -1, Zone = 0, Device = 1, Key = 2
        }

        #endregion
        #region Инициализация

        /// <summary>Конструктор. typePanel - тип открываемой страницы. zone - структура из источника данных.</summary>
        public usZoneBlock(EnTypeDataPanel typePanel, libObjects.Zone _zone)
        {
            // The null check comes before InitializeComponent, so a null zone throws before any
            // child control is created, and before NummLine is read.
            this.TypePage = typePanel;
            this.zone = _zone;
            if (zone == null)
                throw new Exception("Переменная zone не может быть null перед отрисовкой. Метод DrawForm");
            this.NumberZone = zone.NummLine;

            InitializeComponent();

            // The designer gives both pages fixed positions; hiding them and docking them Fill
            // lets ActionPanel make either one occupy the space below panelTop.
            panelZone.Visible = false;
            panelZone.Dock = DockStyle.Fill;
            panelListItems.Visible = false;
            panelListItems.Dock = DockStyle.Fill;

            // Loads the zone page so a new block opens with its settings filled in.
            DrawForm(EnTypeDataPanel.Zone);// по-умолчанию открывается страница зоны
        }

        /// <summary>Вызов метода отрисовки страницы - позабочится о всех видах страниц.</summary>
        public void DrawForm(EnTypeDataPanel typePanel)
        {
            // Setting Checked below raises CheckedChanged on the newly checked control and on the
            // radio it unchecks; with isLoad set, ch_CheckedChanged returns early instead of
            // writing these loaded values back.
            isLoad = true;
            // Any exception raised while filling is logged rather than rethrown, and finally
            // clears isLoad, so a failed fill never leaves the handlers switched off.
            try
            {
                TypePage = typePanel;

                #region показать страницу с необходимыми объектами
                //---> страница: отображаем объекты на этой вкладке
                switch (typePanel)
                {
                    //---> страница: Зона
                    case EnTypeDataPanel.Zone:
                        // Shows the settings page and hides the list before filling it, so only
                        // one page is visible.
                        ActionPanel(panelZone, true);
                        ActionPanel(panelListItems, false);
                        FillPanelZone();
                        break;
                    //---> страница: Устройства
                    case EnTypeDataPanel.Device:
                        // The device page reuses panelListItems, the same panel the key page uses.
                        ActionPanel(panelZone, false);
                        ActionPanel(panelListItems, true);
                        FillPanelListItemsDevice();
                        break;
                    //---> страница: Ключи
                    case EnTypeDataPanel.Key:
                        // The key page shows the list panel and refreshes only the header number
                        // and name.
                        ActionPanel(panelZone, false);
                        ActionPanel(panelListItems, true);
                        FillPanelListItemsKey();
                        break;
                }
                #endregion

                isLoad = false;
            }
            catch (Exception ex)
            {
                // The second argument is passed as true to the logger.
                LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine(ex.Message, true);
                isLoad = false;
            }
            finally
            {
                isLoad = false;
            }
        }

        private void FillGetSett()
        {
            // For example, NummLine 11 gives "№11".
            labNumber.Text = "№" + zone.NummLine.ToString();
            // Assigning Text raises tbName_TextChanged, which has no isLoad check and stores the
            // same text back into zone.NameZone.
            tbName.Text = zone.NameZone;
        }

        private void FillPanelZone()
        {
            FillGetSett();

            // Maps DelSet to a radio: 0 to "3", 1 to "32", 2 to "64", 3 to "96". Any other value
            // checks none of them, so the group keeps its previous state.
            switch (zone.DelSet)
            {
                case 0: rbDelSet3.Checked = true; break;
                case 1: rbDelSet32.Checked = true; break;
                case 2: rbDelSet64.Checked = true; break;
                case 3: rbDelSet96.Checked = true; break;
            }

            // Any nonzero field value shows as checked. A stored 2 appears checked, but toggling
            // the box off and on again writes 1.
            chNotmFire.Checked = Convert.ToBoolean(zone.NotmFire);
            chNotmSecury.Checked = Convert.ToBoolean(zone.NotmSecury);
            chDelSir.Checked = Convert.ToBoolean(zone.DelSir);
            chDelIzv.Checked = Convert.ToBoolean(zone.DelIzv);
        }

        private void FillPanelListItemsDevice()
        {
        }

        private void FillPanelListItemsKey()
        {
            FillGetSett();
        }
        #endregion

        #region Можно при перерисовке панели

        /// <summary>Показываем или скрываем панель. Если показываем то ставим перед всеми остальными панелями</summary>
        public void ActionPanel(Panel panel, bool isShow)
        {
            // Bringing a Fill-docked panel to the front makes it dock last, so it fills only the
            // area panelTop leaves. Sending the hidden one to the back keeps it out of that order.
            panel.Visible = isShow;
            if (isShow)
                panel.BringToFront();
            else
                panel.SendToBack();
        }

        /// <summary>
        /// Runs on every keystroke and on programmatic text changes, so zone.NameZone always
        /// matches the text box.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            zone.NameZone = ((TextBox)sender).Text;
        }

        /// <summary>Устройство при наведении курсора</summary>
        public event EventHandler DeviceMouseEnter = delegate { };
        /// <summary>Устройство при выводе из наведении курсора</summary>
        public event EventHandler DeviceMouseLeave = delegate { };
        #endregion

        #region События

        private void ch_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the changes DrawForm makes while loading, so that only user edits reach the
            // zone.
            if (isLoad)
                return;

            // For any other sender type the name stays empty, no case matches, and the zone is
            // unchanged.
            string name = string.Empty;
            int val = 0;
            if(sender is CheckBox)
            {
                CheckBox ch = (CheckBox)sender;
                name = ch.Name;
                val = ch.Checked ? 1 : 0;
            }
            else if(sender is RadioButton)
            {
                RadioButton ch = (RadioButton)sender;
                name = ch.Name;
                val = ch.Checked ? 1 : 0;
            }

            // The control's designer Name picks the field, so renaming a control in the designer
            // silently stops it from saving.
            switch (name)
            {
                case "chNotmFire": zone.NotmFire = val; break;
                case "chNotmSecury": zone.NotmSecury = val; break;
                case "chDelSir": zone.DelSir = val; break;
                case "chDelIzv": zone.DelIzv = val; break;

                // Switching radios fires twice, once for the unchecked one (val 0, ignored) and
                // once for the checked one. For example, moving from "3" to "64" sets DelSet to 2.
                case "rbDelSet3": if (val == 1) zone.DelSet = 0; break;
                case "rbDelSet32": if (val == 1) zone.DelSet = 1; break;
                case "rbDelSet64": if (val == 1) zone.DelSet = 2; break;
                case "rbDelSet96": if (val == 1) zone.DelSet = 3; break;
            }
        }

        #endregion

        #region Drag&Drop

        /// <summary>
        /// Before DoDragDrop starts the drag, the source zone number is saved on the us2ZoneState
        /// five parents above, so the drop handlers can read it. The item's own block is found
        /// three parents up (item, panelListItems, panel1, block), and the payload is the item's
        /// IdItem as text. A different nesting depth makes these casts throw.
        /// </summary>
        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            // чтоб знать с какой Х панели переносится объект
            ((us2ZoneState)Parent.Parent.Parent.Parent.Parent).ZoneSource = ((usZoneBlock)((usItem)sender).Parent.Parent.Parent).zone.NummLine;

            // открытие пункта
            ((usItem)sender).DoDragDrop(((usItem)sender).IdItem.ToString(), DragDropEffects.All);
        }

        /// <summary>Сбрасывание на панель элемента</summary>
        private void panelListItems_DragDrop(object sender, DragEventArgs e)
        {
            // The sender is panelListItems, so two Parent steps (panel1, then the block) reach the
            // block that receives the drop.
            usZoneBlock zoneBlock = (usZoneBlock)((Panel)sender).Parent.Parent;

            // Text set by Item_MouseDown, i.e. the dragged item's IdItem.
            string idItem = e.Data.GetData(DataFormats.Text).ToString(); // объекта перемещаемого

            // переносим
            MoveZone(idItem,
                ((us2ZoneState)Parent.Parent.Parent.Parent.Parent).ZoneSource,
                ((usZoneBlock)((Panel)sender).Parent.Parent).zone.NummLine);
        }

        /// <summary>Сбрасывание на предмет</summary>
        private void Item_DragDrop(object sender, DragEventArgs e)
        {
            // The item lies three levels below its block, so the destination is the block that
            // owns the item it was dropped on.
            usZoneBlock zoneBlock = (usZoneBlock)((usItem)sender).Parent.Parent.Parent;

            string idItem = e.Data.GetData(DataFormats.Text).ToString(); // объекта перемещаемого

            // переносим
            MoveZone(idItem, 
                ((us2ZoneState)Parent.Parent.Parent.Parent.Parent).ZoneSource,
                ((usZoneBlock)((usItem)sender).Parent.Parent.Parent).zone.NummLine);
        }

        /// <summary>Разрешение на перемещение</summary>
        private void panelDevice_DragEnter(object sender, DragEventArgs e)
        {
            // Only text payloads are accepted. Copy is among the All effects offered by
            // DoDragDrop, so the drop is allowed.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>Разрешение на перемещение</summary>
        private void Item_DragEnter(object sender, DragEventArgs e)
        {
            // Same rule as panelDevice_DragEnter, applied when the drag is over an item instead of
            // the empty list area.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>Перемещение ключей или устройств из на другие зоны</summary>
        private void MoveZone(string idItem, int Source, int Dest)
        {
        }

        /// <summary>
        /// Scans every usZoneBlock sharing zoneBlock's parent, zoneBlock included. Each one whose
        /// list panel holds a usItem with this IdItem is redrawn with this block's TypePage. A
        /// block is redrawn at most once, however many matching items it holds.
        /// </summary>
        private void ClearOtherZoneBlockByDeviceId(usZoneBlock zoneBlock, int idDevice)
        {
            foreach (Control control in zoneBlock.Parent.Controls)
            {
                if (control is usZoneBlock)
                {
                    bool found = false;
                    usZoneBlock block = (usZoneBlock)control;
                    foreach (Control item in block.panelListItems.Controls)
                    {
                        if (item is usItem && ((usItem)item).IdItem == idDevice)
                            found = true;
                    }

                    if (found)
                        block.DrawForm(TypePage);
                }
            }
        }

        #endregion
    }
}
