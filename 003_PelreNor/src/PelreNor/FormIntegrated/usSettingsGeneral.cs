/*
 * Runs the settings screen that links zones to radio devices, keys, tactics, relay and modem
 * settings. The designer lays it out in three columns: the device list on the left, a center stack
 * of tactics, zones, modem and relay, and the key list on the right. Each area sits under a
 * ContentBlock header whose Add, Move, Delete, Ok and Cancel events come to the handlers here.
 * Each Add, Move or Delete handler stores a code in ClickButtonAction, and the matching Ok handler
 * reads that code to choose the change it applies. The selected zones in UsPanelZone1 decide what
 * the device and key lists show, and mode changes are sent to the panel as packets queued on
 * StaticData.Usb.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelreNor.DialogForm;
using PelreNor.Properties;
using PelreNor.UserControls;
using PelreNor.UserControls.DeviceList;
using PelreNor.UserControls.KeyList;
using PelreNor.UserControls.MaskPanel;
using PelreNor.UserControls.PanelZone;
using PelreNor.UserControls.TakticaPanel;
using PelreNor.UserControls.Rele;
using libObjects;
using LibrarySYRETIA.Classes; using ExtensionClassis = LibrarySYRETIA.Classes.ExtensionClassis;
using UsbHidSYRETIA;
using BitOperation = LibrarySYRETIA.Classes.BitOperation;

#endregion

namespace PelreNor.FormIntegrated
{
	/// <summary>
	/// Контрол для формирования настроек связанных с зонами системы
	/// </summary>
	public partial class usSettingsGeneral : UserControl
	{
		/// <summary>
		/// Тип программы при нажатии на кнопку выбора зоны
		/// 0 - не определён
		/// 1 - Устройство
		/// 2 - Ключ
		/// </summary>
		public enum EnWhoAddDevice
		{
			None,
			Device,
			Key
		};

		/// <summary>
		/// Делегат для обработки событий выбора номера зоны
		/// </summary>
		/// <param name="number"></param>
		public delegate void ClickButtonZoneDelegate(int number);

		/// <summary>
		/// Built with argument 0 when the control is constructed and never reassigned, since it is
		/// readonly.
		/// </summary>
		private readonly ModemV6Lav modem = new ModemV6Lav(0);

		/// <summary>
		/// EditClick sets this to ClickZoneToDevice or ClickZoneToKey when the device or key block
		/// is chosen. It sets it to null for the relay, modem and default branches, and leaves it
		/// unchanged for tactics.
		/// </summary>
		private ClickButtonZoneDelegate ClickButtonZone;
		/// <summary>
		/// Changed only by SetZoneToMaskPanelAndObject, and only when a zone with the requested
		/// line exists; PanelZone1_ClickItem and UpdateContainerKeys read its NummLine.
		/// </summary>
		private Zone currentZone;

		private Link link;

		/// <summary>
		/// Holds either an RDevice or a Key. EditClick drops it when the other kind of block is
		/// opened, and ChangeZoneToCurrentItem writes the mask panel's mask into whichever kind it
		/// holds.
		/// </summary>
		private ObjBlock currentItem;

		/// <summary>
		/// Блокировка костылей
		/// </summary>
		public bool isDrawBlocks;
		/// <summary>
		/// Code of the operation waiting for Ok: 11 device add, 12 device move, 13 device delete,
		/// 22 key move, 23 key delete, 42 tactics, 52 relay, 62 modem, and 0 when nothing is
		/// pending. Every Ok, Cancel and apply handler sets it back to 0.
		/// </summary>
		private int ClickButtonAction;
		private bool backFlag;
		private bool isCheck;

		/// <summary>
		/// Загрузка данных пользовательского интерфейса закончена
		/// </summary>
		private bool isLoad;

		private bool loadModemForm;
		private int numberLineMaskZoneOld;

		/// <summary>
		/// Ширина центральной панели
		/// </summary>
		private int widthCenterPanel = 452;

		/// <summary>
		/// Панель фильтра по зонам - используется в интерфейсе ключей и интерфейсе устройств
		/// </summary>
		private MaskPanelBig maskPanelCenter = new MaskPanelBig();

		/// <summary>
		/// One dialog instance is reused for every message. MessageOkCancelShow opens it only when
		/// it is hidden, and the device search events hide it.
		/// </summary>
		private MessageTextOkCancel MessageOkCancel = new MessageTextOkCancel();
		/// <summary>
		/// Конструктор для формы
		/// </summary>
		public usSettingsGeneral()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills every panel and subscribes to list and global events. isLoad stays true for the
		/// whole method, so btEdit_Click ignores clicks raised while the controls are being filled;
		/// the finally block clears it whether or not an exception was logged.
		/// </summary>
		private void usSettingsGeneral_Load(object sender, EventArgs e)
		{
			isLoad = true;

			try
			{
				// The device and key headers show their button panels from the start, and the zone
				// header is activated so that GetActiveBlock can report Zone before the user opens
				// any other block.
				contentBlockDevice.SetVisiblePanelButton(true);
				contentBlockKey.SetVisiblePanelButton(true);
				contentBlockZone.ActivateControl();

				// The item and background click handlers are attached before DrawForm fills each
				// list, so they are in place as soon as the lists have items.
				UsPanelZone1.ClickFon += PanelZone1_ClickFon;
				UsPanelZone1.ClickItem += PanelZone1_ClickItem;
				usDeviceList1.ClickFon += UsDeviceList1_ClickFon;
				usDeviceList1.ClickItem += UsDeviceList1_ClickItem;
				usDeviceList1.DrawForm(StaticData.Pribor.Devices);

				usKeyList1.ClickFon += UsKeyList1_ClickFon;
				usKeyList1.ClickItem += UsKeyList1_ClickItem;
				usKeyList1.DrawForm(StaticData.Pribor.Keys);

				// The tactics, relay and modem editors start locked. Only their header's Move
				// handler unlocks them, and the matching Ok or Cancel handler locks them again.
				UsTakticaPanel1.BlockedControls(true);
				usRele1.BlockedControls(true);
				usModem1.BlockedControls(true);

				// These handlers are global and work on this control's lists. A device or key
				// found, not found or added anywhere in the program updates this screen.
				StaticData.Events.AddKeyEvent += Events_AddKeyEvent;
				StaticData.Events.AddDeviceEvent += Events_AddDeviceEvent;
				StaticData.Events.FindDeviceEvent += Events_FindDeviceEvent;
				StaticData.Events.FindNoDeviceEvent += Events_FindNoDeviceEvent;

				// A null item gives the plain captions with no zone suffix.
				ChangeTextCaptionContentBlock(null);


				UpdateInteficeZones();
				// These calls start background tasks and return at once; each one posts its UI
				// work back with BeginInvoke. They are not awaited here, so the order in which they
				// finish is not fixed.
				UpdateAsyncDevice(true);

				UpdateAsyncKey(true);
				UpdateAsyncTaktic(true);
				UpdateAsyncRele(true);
				UpdateAsyncModem(true);


				// Single selection, with conditions on and both the notification zone and the
				// ordinary zones clickable. This is the same set the relay, modem and default
				// branches of EditClick use.
				SetParammMaskZone(false, true, true, true);
				// Runs pending window messages now, so BeginInvoke callbacks already queued by the
				// background updates can run inside Load.
				Application.DoEvents();
				StaticData.Usb.TestPacket = false;
			}
			catch (Exception ex)
			{
				// The exception is only logged through WriteLog and not rethrown, so a failed load
				// leaves the control shown with whatever was filled before the failure.
				isLoad = false;
				WriteLog.ConsoleWriteLine(ex.Message, true);
			}
			finally
			{
				isLoad = false;
			}
		}

		/// <summary>
		/// Runs UpdateInterficeDevice on a pool thread. Because the method is async void, the
		/// caller gets no task to await or to observe.
		/// </summary>
		private async void UpdateAsyncDevice(bool viewAll = false)
		{
			await Task.Run(() => { UpdateInterficeDevice(); });
		}

		private async void UpdateAsyncKey(bool viewAll = false)
		{
			await Task.Run(() => { UpdateInterficeKey(); });
		}

		private async void UpdateAsyncTaktic(bool viewAll = false)
		{
			await Task.Run(() => { UpdateInterficeTaktic(); });
		}

		private async void UpdateAsyncRele(bool viewAll = false)
		{
			await Task.Run(() => { UpdateInterficeRele(); });
		}

		private async void UpdateAsyncModem(bool viewAll = false)
		{
			// The code after the await resumes in the synchronization context captured at the
			// call. From Load that is the UI thread, so Focus is called there.
			await Task.Run(() => { UpdateInterficeModem(); });
			// вернувть фокус - нужно для комбаков при -вызове блокировки элементов управления
			panelContainerTaktics.Focus();
		}

		/// <summary>
		/// Событие изменения сетки на панели настроек тактик экрана
		/// положение фиксированное на экране
		/// можно менять когда панели пусты
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelContainerZone_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Событие изменения сетки на панели редактирующих зон экрана
		/// положение фиксированное на экране
		/// можно менять когда панели пусты
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void panelContainerCenter_Resize(object sender, EventArgs e)
		{
		}


		#region ContentBlock
		/// <summary>
		/// Активация таскбара -для управления его активностью
		/// новый активный таскбар деактивируется 
		/// </summary>
		/// <param name="sender"></param>
		private void contentBlock_ActivationControlEvent(object sender)
		{
			// Turns off every header and every editor, then turns on only the sender and the
			// editor that matches its TypeBlock. For example, a Modem sender leaves only
			// contentBlockModem and usModem1 enabled. None enables both lists, and Zone enables no
			// editor. contentBlockZone is never changed here.
			contentBlockDevice.Enabled = false;
			contentBlockKey.Enabled = false;
			contentBlockTaktic.Enabled = false;
			contentBlockModem.Enabled = false;
			contentBlockRele.Enabled = false;

			usDeviceList1.Enabled = false;
			usKeyList1.Enabled = false;
			UsTakticaPanel1.Enabled = false;
			usModem1.Enabled = false;
			usRele1.Enabled = false;

			// The designer subscribes only ContentBlock instances to this event, so the cast holds
			// for every wired sender.
			var tb = (ContentBlock) sender;
			tb.Enabled = true;
			switch (tb.TypeBlock)
			{
				case ContentBlock.TypeBlocksInterfice.None:
					usDeviceList1.Enabled = true;
					usKeyList1.Enabled = true;
					break;
				case ContentBlock.TypeBlocksInterfice.Device:
					usDeviceList1.Enabled = true;
					break;
				case ContentBlock.TypeBlocksInterfice.Key:
					usKeyList1.Enabled = true;
					break;
				case ContentBlock.TypeBlocksInterfice.Tactiks:
					UsTakticaPanel1.Enabled = true;
					break;
				case ContentBlock.TypeBlocksInterfice.Modem:
					usModem1.Enabled = true;
					break;
				case ContentBlock.TypeBlocksInterfice.Rele:
					usRele1.Enabled = true;
					break;
				case ContentBlock.TypeBlocksInterfice.Zone:
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Деактивация 
		/// </summary>
		/// <param name="sender"></param>
		private void contentBlock_DeActivationControlEvent(object sender)
		{
			// Turns all five headers and the two lists back on. UsTakticaPanel1, usModem1 and
			// usRele1 keep whatever Enabled state the last activation gave them.
			contentBlockDevice.Enabled = true;
			contentBlockKey.Enabled = true;
			contentBlockTaktic.Enabled = true;
			contentBlockModem.Enabled = true;
			contentBlockRele.Enabled = true;

			usDeviceList1.Enabled = true;
			usKeyList1.Enabled = true;
		}

		#region  Search Device

		private void Events_FindNoDeviceEvent(string part, byte[] indentificator)
		{
			// part is the string passed by StaticData.Events; only "Device" and "Key" are handled,
			// and any other value does nothing.
			switch (part)
			{
				case "Device":
					// блок добавления 
					if (StaticData.isGetDeviceEvent)
					{
						// The flag is cleared before the message is shown, so a repeated not-found
						// event shows the message only once until the flag is set again.
						StaticData.isGetDeviceEvent = false;
						usDeviceList1.ActivationItemsBySerialNumber(new byte[] { });
						MessageOkCancelShow("Такого устройства нет в системе.", StaticData.NameProgramm);
					}
					break;
				case "Key":
					if (StaticData.isGetKeyEvent)
					{
						StaticData.isGetKeyEvent = false;
						usKeyList1.ActivationItemsByIdentificator(new byte[] { });
						// BitConverter.ToString gives pairs joined by dashes, such as "0A-1B", and
						// Replace removes the dashes, so the identifier is shown as "0A1B".
						MessageOkCancelShow($"Ключа с идентификатором [{BitConverter.ToString(indentificator).Replace("-", "")}] нет в системе.", StaticData.NameProgramm);
					}
					break;
			}
		}

		/// <summary>
		/// On a find, hides the waiting message, redraws the matching list and selects the found
		/// item. Each zone's Select flag then mirrors whether the item belongs to that zone; if no
		/// list item matches, every zone is unselected.
		/// </summary>
		private void Events_FindDeviceEvent(string part, byte[] indentificator)
		{
			switch (part)
			{
				case "Device":
					MessageOkCancelHide();
					UpdateContainerDevices(true);
					// найден - активировать устройство и установить зоны по его маске
					var itemDevice = usDeviceList1.ActivationItemsBySerialNumber(indentificator);
					foreach (var z in StaticData.Pribor.Zones)
					{
						// IsZoneToDevice is tested once per zone line, so a device in zone 3
						// leaves only the zone with NummLine 3 selected.
						if (itemDevice != null) z.Select = itemDevice.IsZoneToDevice(z.NummLine);
						else z.Select = false;
					}
					UsPanelZone1.Update();
					break;
				case "Key":
					MessageOkCancelHide();
					UpdateContainerKeys(true);
					// нужно скинуть все выбранные элементы если типы отличные
					usKeyList1.DeSelectAll();
					var itemKey = usKeyList1.ActivationItemsByIdentificator(indentificator);
					foreach (var z in StaticData.Pribor.Zones)
					{
						// A key can belong to several zones, so several zones can end up selected
						// here, unlike the device branch.
						if (itemKey != null) z.Select = itemKey.IsZoneToKey(z.NummLine);
						else
						{
							z.Select = false;
						}
					}

					UsPanelZone1.Update();
					usKeyList1.ActivationItemsByIdentificator(indentificator);
					usKeyList1.UpdateAllItems();
					break;
			}
		}

		#endregion

		#endregion

		private void btEdit_Click(object sender, EventArgs e)
		{
			// Clicks are ignored while Load is running.
			if (isLoad) return;
			var nameBlok = "";
			if (sender is Button) nameBlok = ((Button) sender).Name;
			if (sender is Panel) nameBlok = ((Panel) sender).Name;
			if (sender is Label) nameBlok = ((Label) sender).Name;
			// Only a Button, Panel or Label sender supplies a name. Any other sender keeps the
			// initial name, which matches no case, so EditClick takes its default branch.
			EditClick(nameBlok);
		}

		/// <summary>
		/// Maps the name of the clicked button, caption panel or caption label to an editing mode;
		/// each block accepts three names. Every branch sets the Enable flags for all five blocks
		/// and the mask panel options, and leaves add mode for the block it does not open.
		/// </summary>
		private void EditClick(string nameBlock)
		{
			switch (nameBlock)
			{
				case "btEditDevice":
				case "panelCaptionDevice":
				case "labelCaptionDevice":

					// Opening devices drops a Key held as the current item, so
					// ChangeZoneToCurrentItem cannot write a device mask into a key.
					if (currentItem is Key) currentItem = null;

					EnableBlockDevice(true, true);
					EnableBlockKey(false, false);
					EnableBlockTaktic(false);
					EnableBlockRele(false);
					EnableBlockModem(false);

					ClickButtonZone = ClickZoneToDevice;
					SetParammMaskZone(false, true);
					ExitModeAddKey();
					break;

				case "btEditTaktics":
				case "panelCaptionTaktic":
				case "labelCaptionTaktic":

					// The queue is cleared first, so the three mode packets are not sent behind
					// older pending packets.
					StaticData.Usb.ClearQueue();
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x36, 0x63 }); // Активный режим

					currentItem = null;

					EnableBlockDevice(false, true);
					EnableBlockKey(false, true);
					EnableBlockTaktic(true);
					EnableBlockRele(false);
					EnableBlockModem(false);
					SetParammMaskZone(false, true, false, true);
					ExitModeAddDevice();
					ExitModeAddKey();

					break;

				case "btEditKey":
				case "panelCaptionKey":
				case "labelCaptionKey":

					// Mirror of the device branch: a device held as the current item is dropped
					// when keys are opened.
					if (currentItem is RDevice) currentItem = null;
					EnableBlockDevice(false, false);
					EnableBlockKey(true, true);
					EnableBlockTaktic(false);
					EnableBlockRele(false);
					EnableBlockModem(false);
					ClickButtonZone = ClickZoneToKey;
					// Key editing turns on multi-select because a key's zones are a whole mask,
					// which ChangeZoneToKey copies in one step, while a device goes to one zone.
					SetParammMaskZone(true, true, false, true);
					ExitModeAddDevice();
					break;

				case "btEditRele":
				case "panelCaptionRele":
				case "labelCaptionRele":

					StaticData.Usb.ClearQueue();
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x36, 0x63 }); // Активный режим

					currentItem = null;

					EnableBlockDevice(false, true);
					EnableBlockKey(false, true);
					EnableBlockTaktic(false);
					EnableBlockRele(true);
					EnableBlockModem(false);
					ClickButtonZone = null;
					SetParammMaskZone(false, true, true, true);
					ExitModeAddDevice();
					ExitModeAddKey();
					break;

				case "btEditModem":
				case "panelCaptionModem":
				case "labelCaptionModem":

					StaticData.Usb.ClearQueue();
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x36, 0x63 }); // Активный режим


					currentItem = null;

					EnableBlockDevice(false, true);
					EnableBlockKey(false, true);
					EnableBlockTaktic(false);
					EnableBlockRele(false);
					EnableBlockModem(true);
					ClickButtonZone = null;
					SetParammMaskZone(false, true, true, true);
					ExitModeAddDevice();
					ExitModeAddKey();

					break;

				default:

					// Any name not listed above ends here: the USB queue is reset to the mode
					// packets, the current item is dropped and every block is disabled.
					StaticData.Usb.ClearQueue();
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
					StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x36, 0x63 }); // Активный режим

					currentItem = null;
					EnableBlockDevice(false, true);
					EnableBlockKey(false, true);
					EnableBlockTaktic(false);
					EnableBlockRele(false);
					EnableBlockModem(false);
					ClickButtonZone = null;
					SetParammMaskZone(false, true, true, true);
					ExitModeAddDevice();
					ExitModeAddKey();


					break;
			}
		}

		private void ExitModeAddDevice()
		{
		}

		private void ExitModeAddKey()
		{
		}

		/// <summary>
		/// Для доступности адресных устройств и ключей
		/// переносится из настроек типа устройства
		/// </summary>
		/// <param name="multiselect">Мультисекция устройств</param>
		/// <param name="conditions">Условия относятся к зоне или ключу</param>
		/// <param name="isNotification">Зона оповещения относится к устройству или ключу</param>
		/// <param name="isZoneClicked">Можно ли щёлкать по зоне и зоне оповещения</param>
		private void SetParammMaskZone(bool multiselect = true, bool conditions = false, bool isNotification = true, bool isZoneClicked = true)
		{
			// Only multiselect reaches UsPanelZone1. The other three options go only to
			// maskPanelCenter, which then redraws with UpdateItems. With the defaults, a call with
			// no arguments gives multi-select, no conditions, and both the notification zone and
			// the ordinary zones clickable.
			UsPanelZone1.MultySelect = multiselect;
			maskPanelCenter.MultiSelect = multiselect;
			maskPanelCenter.Conditions = conditions;
			maskPanelCenter.IsNotificationClicked = isNotification;
			maskPanelCenter.IsZoneClicked = isZoneClicked;

			maskPanelCenter.UpdateItems();
		}

		#region АДРЕСНЫЕ УСТРОЙСТВА

		private void EnableBlockDevice(bool flag, bool emptyIdentif)
		{
		}

		private void EnableBlockKey(bool flag, bool emptyIdentif)
		{
		}

		private void EnableBlockTaktic(bool flag)
		{
		}

		private void EnableBlockRele(bool flag)
		{
		}

		private void EnableBlockModem(bool flag)
		{
		}

		private void ActivationContentBlockDevice()
		{
			// The device header is activated, then the key selection is cleared and the other
			// headers are deactivated. contentBlockZone is left as it is, and the device list is
			// activated last.
			contentBlockDevice.ActivateControl();
			usKeyList1.DeSelectAll();
			contentBlockKey.DeActivateControl();
			contentBlockTaktic.DeActivateControl();
			contentBlockRele.DeActivateControl();
			contentBlockModem.DeActivateControl();

			usDeviceList1.Activate();
		}

		private void UsDeviceList1_ClickFon(object sender)
		{
		}

		/// <summary>
		/// Clears the tactics panel, the key selection and the other headers, then acts on the
		/// block that GetActiveBlock reports. With the Device or Zone block active, one selected
		/// device highlights its zone; several selected devices leave no zone highlighted. For
		/// example, one device in zone 3 highlights zone 3. For None, Key, Tactiks and Rele,
		/// general-mode packets are sent instead.
		/// </summary>
		private void UsDeviceList1_ClickItem(UsItemDeviceList sender)
		{
			UsTakticaPanel1.ClearPanel();
			usKeyList1.DeSelectAll();
			contentBlockKey.DeActivateControl();
			contentBlockTaktic.DeActivateControl();
			contentBlockRele.DeActivateControl();
			usDeviceList1.Enabled = true;

			switch (GetActiveBlock())
			{
				case ContentBlock.TypeBlocksInterfice.None:
					SendPacketModeNoAddDevice();
					break;
				case ContentBlock.TypeBlocksInterfice.Device:
					UsPanelZone1.DeActivationAll();
					if (usDeviceList1.GetSelectItemAll().Count > 1) UsPanelZone1.DeActivationAll();
					else UsPanelZone1.ActivationItemNumber(sender.CurrentDevice.NumberZone());
					break;
				case ContentBlock.TypeBlocksInterfice.Key:
					SendPacketModeNoAddDevice();
					break;
				case ContentBlock.TypeBlocksInterfice.Tactiks:
					SendPacketModeNoAddDevice();
					break;
				case ContentBlock.TypeBlocksInterfice.Zone:
					UsPanelZone1.DeActivationAll();
					if (usDeviceList1.GetSelectItemAll().Count > 1) UsPanelZone1.DeActivationAll();
					else UsPanelZone1.ActivationItemNumber(sender.CurrentDevice.NumberZone());
					break;
				case ContentBlock.TypeBlocksInterfice.Rele:
					SendPacketModeNoAddDevice();
					break;
				default:
					break;
			}


			ChangeTextCaptionContentBlock(null);
			// The first selected device is remembered. The Ok handler moves the cursor to the
			// first item only while nothing is remembered here.
			StaticData.OldClickDevice = usDeviceList1.GetSelectItemFirst();
		}

		/// <summary>
		/// Starts adding devices. The list is put into edit mode and emptied of visible items, so
		/// that in Add mode FilterDeviceBlock shows only newly found devices. The first zone is
		/// then selected, and its mask is sent to the panel through AddDevice.
		/// </summary>
		private void contentBlockDevice_ClickAddEvent(object sender)
		{
			UsTakticaPanel1.ClearPanel();
			ActivationContentBlockDevice();
			SetParammMaskZone(false, false);
			// Code 11 tells the Ok handler that the devices are already in the collection and only
			// their new flags need to be cleared.
			ClickButtonAction = 11;
			contentBlockDevice.ActivateControl();
			contentBlockDevice.TextCaption = StaticText.NameCaptionDevices + " " + StaticText.ModeAdd;
			contentBlockDevice.TextInfo = StaticText.DeviceAddText;
			contentBlockDevice.EditControl();
			usKeyList1.DeSelectAll();
			ChangeModeEditPanelZone(true);

			usDeviceList1.IsEdit = true;
			usDeviceList1.HideAll();

			// выбрать первую зону
			UsPanelZone1.ActivationFirstSelect();

			// получить выбранную маску для зоны
			byte[] mask = UsPanelZone1.GetSelectMaskZone();

			// вызвать процесс поиска устройства и заполнения контрола
			AddDevice(mask);
		}

		/// <summary>
		/// Starts moving the selected devices to another zone.
		/// </summary>
		private void contentBlockDevice_ClickMoveEvent(object sender)
		{
			UsTakticaPanel1.ClearPanel();
			SendPacketModeNoAddDevice();
			ActivationContentBlockDevice();
			SetParammMaskZone(false, false);
			usDeviceList1.IsEdit = true;
			// With nothing selected, the block is put back into None mode and its link view is
			// reset. The Cancel handler then runs, the deactivation handler turns the other
			// headers back on, and the method returns before any code is stored.
			if (usDeviceList1.GetSelectItemAll().Count == 0)
			{
				MessageBox.Show("Необходимо выбрать хотя бы одно адресное устройство.", StaticData.NameProgramm);
				contentBlockDevice.ModeBlock = ContentBlock.TypeMode.None;
				contentBlockDevice.ResetStateLinkView(true);
				contentBlockDevice_ClickCancelEvent(null);
				contentBlock_DeActivationControlEvent(contentBlockDevice);
				return;
			}


			// Code 12 makes Ok call ChangeZoneToDevice with the zone selected at that moment.
			ClickButtonAction = 12;
			contentBlockDevice.ActivateControl();
			contentBlockDevice.TextCaption = StaticText.NameCaptionDevices + " " + StaticText.ModeEdit;
			contentBlockDevice.TextInfo = StaticText.PanelMoveDevice;
			contentBlockDevice.EditControl();
			usKeyList1.DeSelectAll();
			contentBlockKey.DeActivateControl();

			ChangeModeEditPanelZone(true);

			usDeviceList1.IsEdit = true;
			// Only the selected devices stay visible, and they are made editable.
			usDeviceList1.VisibliOnlySelect();
			usDeviceList1.EditToSelect();
		}


		/// <summary>
		/// Starts deleting the selected devices. They are only marked with code 13 here; DelDevice
		/// runs when Ok is pressed.
		/// </summary>
		private void contentBlockDevice_ClickDelEvent(object sender)
		{
			UsTakticaPanel1.ClearPanel();
			SendPacketModeNoAddDevice();
			ActivationContentBlockDevice();
			SetParammMaskZone(false, false);

			if (usDeviceList1.GetSelectItemAll().Count == 0)
			{
				MessageBox.Show("Необходимо выбрать хотя бы одно радиоустройство.", StaticData.NameProgramm);
				contentBlockDevice.ModeBlock = ContentBlock.TypeMode.None;
				contentBlockDevice.ResetStateLinkView(true);
				contentBlockDevice_ClickCancelEvent(null);
				contentBlock_DeActivationControlEvent(contentBlockDevice);
				return;
			}
			ClickButtonAction = 13;
			contentBlockDevice.ActivateControl();
			contentBlockDevice.TextCaption = StaticText.NameCaptionDevices + " " + StaticText.ModeDelete;
			contentBlockDevice.TextInfo = StaticText.DeviceDeleteText;
			contentBlockDevice.EditControl();
			ChangeModeEditPanelZone(true);
			usDeviceList1.IsEdit = true;
			usDeviceList1.VisibliOnlySelect();
			usKeyList1.DeSelectAll();
			contentBlockKey.DeActivateControl();
		}


		/// <summary>
		/// Leaves any device operation without applying it. The try and finally have no catch, so
		/// an exception still propagates, but the finally block first sends the general-mode
		/// packets again and takes the list and header out of edit mode.
		/// </summary>
		private void contentBlockDevice_ClickCancelEvent(object sender)
		{
			try
			{
				SendPacketModeNoAddDevice();

				//удалить все свеженайденные контейнеры, которые не сохранились
				var lDeviceForDel = StaticData.Pribor.Devices.FindAll(x => x.isNew);
				// Devices still flagged isNew were found during an add and never confirmed, so
				// they are deleted instead of kept.
				foreach (RDevice device in lDeviceForDel)
				{
					device.Delete();
				}

				contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;
				usDeviceList1.UpdateFlagNewAllItems(false);
				SetParammMaskZone(false, false);
				ChangeModeEditPanelZone(false);
				usDeviceList1.IsEdit = false;

				usDeviceList1.Enabled = true;
				usDeviceList1.NoEditToSelect();
				ClickButtonAction = 0;

				usDeviceList1.DeActivate();
				contentBlockDevice.DeEditControl();
				FilterDeviceBlock();
			}
			finally
			{
				// блокировка всех изменений
				SendPacketModeNoAddDevice();
				usDeviceList1.NoEditToSelect();


				usDeviceList1.DeActivate();
				contentBlockDevice.DeEditControl();
			}
		}


		/// <summary>
		/// Confirms the pending device operation. Clearing isNew first makes added devices
		/// permanent. The switch then applies a move (12) or a delete (13); an add (11) needs
		/// nothing more.
		/// </summary>
		private void contentBlockDevice_ClickOkEvent(object sender)
		{
			SendPacketModeNoAddDevice();

			var newDevice = StaticData.Pribor.Devices.FindAll(x => x.isNew);
			foreach (RDevice device in newDevice)
			{
				device.isNew = false;
			}

			usDeviceList1.IsEdit = false;
			SetParammMaskZone(false, false);
			usDeviceList1.UpdateFlagNewAllItems(false);
			usDeviceList1.SetSelectItemIsChange();
			contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;
			ChangeModeEditPanelZone(false);
			usDeviceList1.IsEdit = false;

			usDeviceList1.Enabled = true;
			usDeviceList1.NoEditToSelect();

			// The switch reads the code before it is reset below, so it must stay ahead of that
			// reset.
			switch (ClickButtonAction)
			{
				case 12:
					ChangeZoneToDevice(UsPanelZone1.GetSelectZone());
					break;
				case 13:
					DelDevice();
					break;
				case 11:
					break;
			}

			ClickButtonAction = 0;
			contentBlockDevice.DeActivatePanelSetZone();

			// вернуть курсор панели устройств в первую позицию

			usDeviceList1.DeActivate();
			contentBlockDevice.DeEditControl();
			try
			{
				if (StaticData.OldClickDevice == null)
				{
					usDeviceList1.ActivationItemsFirst();
					if (usDeviceList1.GetSelectItemFirst() != null) UsPanelZone1.ActivationItemNumber(1);
				}
			}
			catch
			{
				contentBlockDevice.DeEditControl();
			}

			// Both lists are filtered again because a move or delete changes which devices, and so
			// which zones, are shown.
			contentBlockDevice.ModeShowZone();
			FilterDeviceBlock();
			FilterKeyBlock();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		/// <summary>
		/// Applies the pending move or delete like the Ok handler, but leaves the isNew flags and
		/// the panel mode untouched and only clears the USB queue.
		/// </summary>
		private void btApplyAddDevice_Click(object sender, EventArgs e)
		{
			StaticData.Usb.ClearQueue();

			contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;

			usDeviceList1.Enabled = true;
			usDeviceList1.NoEditToSelect();

			switch (ClickButtonAction)
			{
				case 12:
					ChangeZoneToDevice(UsPanelZone1.GetSelectZone());
					break;
				case 13:
					DelDevice();
					break;
				case 11:
					break;
			}

			ClickButtonAction = 0;
			contentBlockDevice.DeActivatePanelInfo();

			// вернуть курсор панели устройств в первую позицию
			try
			{
				if (StaticData.OldClickDevice == null)
				{
					usDeviceList1.ActivationItemsFirst();
					if (usDeviceList1.GetSelectItemFirst() != null) UsPanelZone1.ActivationItemNumber(1);
				}
			}
			catch
			{
				contentBlockDevice.DeActivatePanelInfo();
			}

			FilterDeviceBlock();
		}

		private void btCancelDevice_Click(object sender, EventArgs e)
		{
			// The finally block repeats the list and queue reset, so the list leaves select-edit
			// mode even if the filtering throws.
			try
			{
				StaticData.Usb.ClearQueue();
				contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;

				usDeviceList1.Enabled = true;
				usDeviceList1.NoEditToSelect();
				ClickButtonAction = 0;

				contentBlockDevice.DeActivatePanelInfo();
				FilterDeviceBlock();
			}
			finally
			{
				usDeviceList1.NoEditToSelect();
				StaticData.Usb.ClearQueue();
			}
		}

		private void panelAddDevice_VisibleChanged(object sender, EventArgs e)
		{
			// Outside edit mode every device is shown again and any pending code is dropped.
			if (!contentBlockDevice.IsEditControl())
			{
				usDeviceList1.Enabled = true;
				usDeviceList1.VisibliAll();

				ClickButtonAction = 0;
			}
		}

		#region Telefon 3gModem

		private void contentBlockDevice_ClickVisibleAll(object sender, ContentBlock.TypeSwitchViewList switchView)
		{
			FilterDeviceBlock();
		}

		#endregion

		private void chbAutoZoneNumber_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void nudZoneNumber_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears the isNew and isChange flags only on devices that are visible at the moment, and
		/// repaints each one.
		/// </summary>
		private void CanseledDevice()
		{
			var items = usDeviceList1.GetVisibleItems();
			foreach (var item in items)
			{
				item.CurrentDevice.isNew = false;
				item.CurrentDevice.isChange = false;
				item.Invalidate();
			}
		}

		private void usDeviceList1_ChangeSelectItem()
		{
			// Only items that are both selected and visible count. A selected device hidden by the
			// zone filter does not enable Edit or Delete.
			contentBlockDevice.EnableButtonEdit = (usDeviceList1.GetSelectAndVisibleItemAll().Count != 0);
			contentBlockDevice.EnableButtonDel = (usDeviceList1.GetSelectAndVisibleItemAll().Count != 0);
		}

		private void Events_AddDeviceEvent(string part, RDevice device)
		{
			// Refiltering first means that, in Add mode, the new device becomes visible before it
			// is selected by its serial number.
			FilterDeviceBlock();
			usDeviceList1.ActivationItemsBySerialNumber(device.SerNumber);
		}

		#endregion

		#region Ключи

		//**** работа с зонами ключей

		private void ActivationContentBlockKey()
		{
			// Mirror of ActivationContentBlockDevice. It also clears the zone filter marks on
			// devices, and activates the key header last.
			usDeviceList1.DeSelectAll();
			usDeviceList1.DeApplyAll();
			contentBlockDevice.DeActivateControl();
			contentBlockTaktic.DeActivateControl();
			contentBlockRele.DeActivateControl();
			contentBlockModem.DeActivateControl();

			contentBlockKey.ActivateControl();
			usKeyList1.Activate();
		}

		private void UsKeyList1_ClickFon(UsKeyList sender)
		{
		}

		/// <summary>
		/// Same flow as the device click, but with the Key or Zone block active the key's whole
		/// MaskZone is highlighted, because a key can belong to several zones.
		/// </summary>
		private void UsKeyList1_ClickItem(UsItemKeyList sender)
		{
			UsTakticaPanel1.ClearPanel();
			usDeviceList1.DeSelectAll();
			contentBlockDevice.DeActivateControl();
			contentBlockTaktic.DeActivateControl();
			contentBlockRele.DeActivateControl();
			usKeyList1.Enabled = true;

			switch (GetActiveBlock())
			{
				case ContentBlock.TypeBlocksInterfice.None:
					SendPacketModeNoAddDevice();
					break;
				case ContentBlock.TypeBlocksInterfice.Device:
					SendPacketModeNoAddDevice();
					break;
				case ContentBlock.TypeBlocksInterfice.Key:
					UsPanelZone1.DeActivationAll();
					if (usKeyList1.GetSelectItemAll().Count > 1) UsPanelZone1.DeActivationAll();
					else UsPanelZone1.ActivationItemMask(sender.CurrentKey.MaskZone);
					break;
				case ContentBlock.TypeBlocksInterfice.Tactiks:
					SendPacketModeNoAddDevice();
					break;
				case ContentBlock.TypeBlocksInterfice.Zone:
					UsPanelZone1.DeActivationAll();
					if (usKeyList1.GetSelectItemAll().Count > 1) UsPanelZone1.DeActivationAll();
					else UsPanelZone1.ActivationItemMask(sender.CurrentKey.MaskZone);
					break;
				case ContentBlock.TypeBlocksInterfice.Rele:
					SendPacketModeNoAddDevice();
					break;
				default:
					break;
			}


			ChangeTextCaptionContentBlock(null);
			// The key Ok handler reads this to decide whether to reposition the list.
			StaticData.OldClickKey = usKeyList1.GetSelectItem();
		}

		/// <summary>
		/// Starts adding keys. Multi-select is on, the key list is emptied of visible items so that
		/// in Add mode only new keys show, and the mask of the selected zones is sent through
		/// AddKey.
		/// </summary>
		private void contentBlockKey_ClickAddEvent(object sender)
		{
			UsTakticaPanel1.ClearPanel();
			ClickButtonAction = 11;
			ActivationContentBlockKey();
			SetParammMaskZone(true, false);
			contentBlockKey.ActivateControl();
			contentBlockKey.TextCaption = StaticText.NameCaptionKeys + " " + StaticText.ModeAdd;
			contentBlockKey.TextInfo = StaticText.KeyAddText;
			contentBlockKey.EditControl();
			ChangeModeEditPanelZone(true);
			usKeyList1.IsEdit = true;

			usDeviceList1.DeSelectAll();

			// Для отображения только добавленные панели
			// нужно скидывать значения при закрытии

			usKeyList1.HideAll();

			FilterKeyBlock();

			// Добавление ключа - вызвать процесс поиска устройств
			AddKey(UsPanelZone1.GetSelectMaskZone());
		}

		/// <summary>
		/// Starts changing the zones of the selected keys. It uses the same empty-selection guard
		/// as the device handlers, then stores code 22.
		/// </summary>
		private void contentBlockKey_ClickMoveEvent(object sender)
		{
			UsTakticaPanel1.ClearPanel();
			SendPacketModeNoAddDevice();
			ActivationContentBlockKey();
			SetParammMaskZone(true, false);

			if (usKeyList1.GetSelectItemAll().Count == 0)
			{
				MessageBox.Show("Необходимо выбрать хотя бы один ключ.", StaticData.NameProgramm);
				contentBlockKey.ModeBlock = ContentBlock.TypeMode.None;
				contentBlockKey.ResetStateLinkView(true);
				contentBlockKey_ClickCancelEvent(null);
				contentBlock_DeActivationControlEvent(contentBlockKey);
				return;
			}

			ClickButtonAction = 22;
			contentBlockKey.ActivateControl();
			contentBlockKey.TextCaption = StaticText.NameCaptionKeys + " " + StaticText.ModeEdit;
			contentBlockKey.TextInfo = StaticText.PanelMoveKey;
			contentBlockKey.EditControl();


			usDeviceList1.DeSelectAll();
			contentBlockDevice.DeActivateControl();

			contentBlockKey.EditControl();
			ChangeModeEditPanelZone(true);
			usKeyList1.IsEdit = true;
			usKeyList1.VisibliOnlySelect();
			usKeyList1.EditToSelect();
		}

		/// <summary>
		/// Starts deleting the selected keys. Code 23 makes Ok call DelKey.
		/// </summary>
		private void contentBlockKey_ClickDelEvent(object sender)
		{
			UsTakticaPanel1.ClearPanel();
			SendPacketModeNoAddDevice();
			ActivationContentBlockKey();
			SetParammMaskZone(false, false);
			if (usKeyList1.GetSelectItemAll().Count == 0)
			{
				MessageBox.Show("Необходимо выбрать хотя бы один ключ.", StaticData.NameProgramm);
				contentBlockKey.ModeBlock = ContentBlock.TypeMode.None;
				contentBlockKey.ResetStateLinkView(true);
				contentBlockKey_ClickCancelEvent(null);
				contentBlock_DeActivationControlEvent(contentBlockKey);
				return;
			}

			ClickButtonAction = 23;
			contentBlockKey.ActivateControl();
			contentBlockKey.TextCaption = StaticText.NameCaptionKeys + " " + StaticText.ModeDelete;
			contentBlockKey.TextInfo = StaticText.KeyDeleteText;
			contentBlockKey.EditControl();

			usDeviceList1.DeSelectAll();
			contentBlockDevice.DeActivateControl();

			ChangeModeEditPanelZone(true);
			usKeyList1.IsEdit = true;
			usKeyList1.VisibliOnlySelect();
			contentBlockKey.EditControl();
		}

		/// <summary>
		/// Deletes keys still flagged IsNew and leaves key editing. The finally block also takes
		/// the device header out of edit mode, restores the zone captions and deactivates the key
		/// header and list, even after an exception.
		/// </summary>
		private void contentBlockKey_ClickCancelEvent(object sender)
		{
			try
			{
				SendPacketModeNoAddDevice();

				//удалить все свеженайденные контейнеры, которые не сохранились
				var lKeyForDel = StaticData.Pribor.Keys.FindAll(x => x.IsNew);
				foreach (Key key in lKeyForDel)
				{
					key.Delete();
				}

				contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
				SetParammMaskZone(false, false);
				usKeyList1.UpdateFlagNewAllItems(false);
				usKeyList1.NoEditToSelect();
				ClickButtonAction = 0;
				ChangeModeEditPanelZone(false);
				usKeyList1.IsEdit = false;
				contentBlockKey.DeActivatePanelSetZone();
				usKeyList1.DeActivate();
				contentBlockKey.DeEditControl();
				FilterKeyBlock();
			}
			finally
			{
				contentBlockDevice.DeEditControl();

				// блокировка всех изменений
				usKeyList1.NoEditToSelect();
				SendPacketModeNoAddDevice();
				ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
				contentBlockKey.DeActivateControl();
				usKeyList1.DeActivate();
			}
		}

		/// <summary>
		/// Confirms the pending key operation. IsNew flags are cleared first, then code 22 copies
		/// the selected zone mask into every selected key and code 23 deletes them.
		/// </summary>
		private void contentBlockKey_ClickOkEvent(object sender)
		{
			SendPacketModeNoAddDevice();
			var newKey = StaticData.Pribor.Keys.FindAll(x => x.IsNew);
			foreach (Key key in newKey)
			{
				key.IsNew = false;
			}

			contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
			SetParammMaskZone(false, false);
			usKeyList1.UpdateFlagNewAllItems(false);
			usKeyList1.NoEditToSelect();
			ChangeModeEditPanelZone(false);
			usKeyList1.IsEdit = false;


			switch (ClickButtonAction)
			{
				case 22:
					ChangeZoneToKey(UsPanelZone1.GetSelectMaskZone());
					break;
				case 23:
					DelKey();
					break;
				case 21:
					break;
			}

			ClickButtonAction = 0;
			contentBlockKey.DeActivatePanelSetZone();
			usKeyList1.DeActivate();
			contentBlockKey.DeEditControl();

			try
			{
				// Keys are repositioned only when no key was remembered.
				if (StaticData.OldClickKey == null)
				{
					usKeyList1.ActivationItemsFirst();
					UsPanelZone1.ActivationFirstSelect();
				}
			}
			catch
			{
				contentBlockKey.DeEditControl();
			}

			FilterDeviceBlock();
			FilterKeyBlock();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		/// <summary>
		/// Applies a pending key move or delete without touching the IsNew flags; it only clears
		/// the USB queue and refilters the key list.
		/// </summary>
		private void btApplyAddKey_Click(object sender, EventArgs e)
		{
			StaticData.Usb.ClearQueue();

			contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
			usKeyList1.NoEditToSelect();

			switch (ClickButtonAction)
			{
				case 22:
					ChangeZoneToKey(UsPanelZone1.GetSelectMaskZone());
					break;
				case 23:
					DelKey();
					break;
				case 21:
					break;
			}

			ClickButtonAction = 0;
			contentBlockKey.DeEditControl();
			// вернуть курсор панели устройств в первую позицию
			try
			{
				if (StaticData.OldClickDevice == null)
				{
					usKeyList1.ActivationItemsFirst();
					if (usKeyList1.GetSelectItemFirst() != null) UsPanelZone1.ActivationItemNumber(1);
				}
			}
			catch
			{
				contentBlockKey.DeEditControl();
			}

			FilterKeyBlock();
		}

		private void btCancelKey_Click(object sender, EventArgs e)
		{
			try
			{
				// The finally block repeats the edit reset and clears the queue a second time, so
				// the list leaves edit mode even if filtering throws.
				StaticData.Usb.ClearQueue();
				contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
				usKeyList1.IsEdit = false;
				usKeyList1.NoEditToSelect();

				ClickButtonAction = 0;
				contentBlockKey.DeEditControl();
				FilterKeyBlock();
			}
			finally
			{
				usKeyList1.IsEdit = false;
				usKeyList1.NoEditToSelect();
				StaticData.Usb.ClearQueue();
			}
		}

		private void panelAddKey_VisibleChanged(object sender, EventArgs e)
		{
		}


		#region Фильтрация keyType

		private void contentBlockKey_ClickVisibleAll(object sender, ContentBlock.TypeSwitchViewList switchView)
		{
			FilterKeyBlock();
		}

		#endregion

		private void usKeyList1_ChangeSelectItem()
		{
			// Same rule as for devices: Edit and Delete depend on keys that are both selected and
			// visible.
			contentBlockKey.EnableButtonEdit = (usKeyList1.GetSelectAndVisibleItemAll().Count != 0);
			contentBlockKey.EnableButtonDel = (usKeyList1.GetSelectAndVisibleItemAll().Count != 0);
		}

		private void Events_AddKeyEvent(string part, Key key)
		{
			FilterKeyBlock();
			usKeyList1.ActivationItemsByIdentificator(key.SerNumber);
		}

		#endregion

		#region Зоны

		//*** работа с зонами

		private void PanelZone1_ClickFon()
		{
		}

		/// <summary>
		/// Handles a zone click in one of two modes. While the device, key or relay header is in
		/// edit mode, the click changes the zone choice for the item being edited; otherwise it
		/// selects one zone and filters the other panels to it.
		/// </summary>
		private void PanelZone1_ClickItem(UsPanelZoneItem item)
		{
			var changeZone = GetActiveBlock();
			// With no block or only the zone block active, the tactics panel is cleared before the
			// zone changes.
			if (changeZone == ContentBlock.TypeBlocksInterfice.None || changeZone == ContentBlock.TypeBlocksInterfice.Zone)
				UsTakticaPanel1.ClearPanel();
			if (contentBlockDevice.IsEditControl() || contentBlockKey.IsEditControl() || contentBlockRele.IsEditControl())
			{
				changeZone = GetActiveBlock();
				switch (changeZone)
				{
					case ContentBlock.TypeBlocksInterfice.Device:
						if (currentItem is RDevice)
							if (((RDevice) currentItem).TypeDevice == 5)
							{
								if (currentZone.NummLine == 13)
								{
									MessageBox.Show("Сигнальные и тревожные кнопки не могут находиться в зоне оповещения.", StaticData.NameProgramm);
									return;
								}
								foreach (var d in StaticData.Pribor.Devices)
									if (d.IsZoneToDevice(currentZone.NummLine) && d.TypeDevice != 5)
									{
										MessageBox.Show("Нельзя сигнальные и тревожные кнопки совмещать с другими типами радиоустройств.", StaticData.NameProgramm);
										return;
									}
							}
							else
							{
								foreach (var d in StaticData.Pribor.Devices)
									if (d.IsZoneToDevice(currentZone.NummLine) && d.TypeDevice == 5)
									{
										MessageBox.Show("Нельзя сигнальные и тревожные кнопки совмещать с другими типами радиоустройств.", StaticData.NameProgramm);
										return;
									}
							}
						UsPanelZone1.DeActivationAll();
						item.ActivationItem();
						break;
					case ContentBlock.TypeBlocksInterfice.Key:
						// A key toggles the clicked zone, so several zones can stay selected.
						item.ChangeStatus();
						break;
					case ContentBlock.TypeBlocksInterfice.Rele:
						item.ChangeStatus();
						break;
					default:
						break;
				}

				// While the device is in SrvAdd mode, each zone change sends the add command again
				// with the new mask and the kind that WhoAddDevice reports.
				if (StaticData.Pribor.ModePribor == Pribor.EnModePribor.SrvAdd)
				{
					SendPacketMaskAddDevice(UsPanelZone1.GetSelectMaskZone(), WhoAddDevice());
				}
			}
			else // простой режим
			{
				// Outside edit mode, the captions name the clicked zone and only that zone stays
				// highlighted. Device marks and selections are cleared, and tactics, devices and
				// keys are filtered to the new selection.
				if (item != null) ChangeTextCaptionContentBlock(item);
				else ChangeTextCaptionContentBlock(null);
				contentBlockDevice.ModeShowZone();
				contentBlockKey.ModeShowZone();
				// выделить заново
				UsPanelZone1.DeActivationAll();
				item.ActivationItem();
				// сбросить фильтры
				usDeviceList1.DeApplyAll();
				usDeviceList1.DeSelectAll();
				usKeyList1.DeSelectAll();

				// фильтровать панели
				FilterOtherBlocksToZone(item.CurrentZone);
			}
		}

		/// <summary>
		/// Only a UsPanelZoneItem gives a zone line. Device items, key items, other controls and
		/// null all give -1 and the plain captions.
		/// </summary>
		private void ChangeTextCaptionContentBlock(Control item)
		{
			int zoneNum = -1;
			if (item != null)
			{
				if (item.GetType() == typeof(UsPanelZoneItem))
					zoneNum = ((UsPanelZoneItem) item).CurrentZone.NummLine;
				else if (item.GetType() == typeof(UsItemDeviceList))
					zoneNum = -1;
				else if (item.GetType() == typeof(UsItemKeyList))
					zoneNum = -1;
			}

			if (item == null || zoneNum <= 0)
			{
				contentBlockZone.TextCaption = StaticText.NameCaptionZones;
				contentBlockTaktic.TextCaption = StaticText.NameCaptionTaktics;
				contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;
				contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
				contentBlockModem.TextCaption = StaticText.NameCaptionModem;
				contentBlockRele.TextCaption = StaticText.NameCaptionRele;
			}
			else
			{
				var text = zoneNum == 13 ? $" зоны Оповещения" : $" зоны №{zoneNum}";
				contentBlockZone.TextCaption = StaticText.NameCaptionZones;
				contentBlockTaktic.TextCaption = StaticText.NameCaptionTaktics + text;
				contentBlockDevice.TextCaption = StaticText.NameCaptionDevices + text;
				contentBlockKey.TextCaption = StaticText.NameCaptionKeys + text;
				contentBlockModem.TextCaption = StaticText.NameCaptionModem;
				contentBlockRele.TextCaption = StaticText.NameCaptionRele;
			}
		}

		#endregion

		#region COMMON

		private void maskPanelCenter_Resize(object sender, EventArgs e)
		{
			// Keeps the zone container exactly as tall as the mask panel.
			panelContainerZone.Height = maskPanelCenter.Height;
		}

		#endregion

		#region Реле

		private void ActivationBlockRele()
		{
			// The relay header is deactivated along with the others before it is activated again,
			// so activation always starts from the deactivated state.
			contentBlockRele.DeActivateControl();
			contentBlockKey.DeActivateControl();
			contentBlockTaktic.DeActivateControl();
			contentBlockModem.DeActivateControl();
			contentBlockRele.ActivateControl();
		}

		private void DeactivateRele()
		{
		}

		/// <summary>
		/// Opens relay editing: code 52, both add modes closed, editor unlocked, header in edit
		/// mode with its info panel hidden.
		/// </summary>
		private void contentBlockRele_ClickMoveEvent(object sender)
		{
			panelContainerRele.Focus();
			UsTakticaPanel1.ClearPanel();
			ActivationBlockRele();
			ClickButtonAction = 52;
			contentBlockRele.ActivateControl();
			contentBlockRele.TextCaption = StaticText.NameCaptionRele + " " + StaticText.ModeEdit;
			DeactivateAddDevice();
			DeactivateAddKey();
			usRele1.BlockedControls(false);
			contentBlockRele.EditControl();
			contentBlockRele.DeActivatePanelInfo();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}


		/// <summary>
		/// Locks the editor and redraws it without calling SaveData first, unlike the Ok handler
		/// below.
		/// </summary>
		private void contentBlockRele_ClickCancelEvent(object sender)
		{
			usRele1.BlockedControls(true);
			ClickButtonAction = 0;
			contentBlockRele.TextCaption = StaticText.NameCaptionRele;
			DeactivateRele();
			usRele1.DrawForm();
			contentBlockRele.DeEditControl();
			contentBlockRele.DeActivateControl();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		private void contentBlockRele_ClickOkEvent(object sender)
		{
			// SaveData runs before DrawForm, so the redraw shows the values just saved.
			usRele1.SaveData();
			ClickButtonAction = 0;
			contentBlockRele.TextCaption = StaticText.NameCaptionRele;
			DeactivateRele();
			usRele1.DrawForm();
			usRele1.BlockedControls(true);
			contentBlockRele.DeEditControl();
			contentBlockRele.DeActivateControl();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		#endregion

		#region Модем

		private void ActivationBlockModem()
		{
			// Deactivates the relay, key and tactics headers before activating the modem header.
			contentBlockRele.DeActivateControl();
			contentBlockKey.DeActivateControl();
			contentBlockTaktic.DeActivateControl();
			contentBlockRele.DeActivateControl();
			contentBlockModem.ActivateControl();
		}

		private void DeactivateModem()
		{
		}

		/// <summary>
		/// Opens modem editing with code 62; otherwise the same steps as the relay.
		/// </summary>
		private void contentBlockModem_ClickMoveEvent(object sender)
		{
			panelContainerModem.Focus();
			UsTakticaPanel1.ClearPanel();
			ActivationBlockModem();
			ClickButtonAction = 62;
			contentBlockModem.ActivateControl();
			contentBlockModem.TextCaption = StaticText.NameCaptionModem + " " + StaticText.ModeEdit;
			DeactivateAddDevice();
			DeactivateAddKey();
			usModem1.BlockedControls(false);
			contentBlockModem.EditControl();
			contentBlockModem.DeActivatePanelInfo();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		private void contentBlockModem_ClickCancelEvent(object sender)
		{
			// Same as relay Cancel: the editor is locked and redrawn without saving.
			usModem1.BlockedControls(true);
			ClickButtonAction = 0;
			contentBlockModem.TextCaption = StaticText.NameCaptionModem;
			DeactivateModem();
			usModem1.DrawForm();
			contentBlockModem.DeEditControl();
			contentBlockModem.DeActivateControl();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		private void contentBlockModem_ClickOkEvent(object sender)
		{
			// Same as relay Ok: the data is saved, then the editor is redrawn and locked.
			usModem1.SaveData();
			ClickButtonAction = 0;
			contentBlockModem.TextCaption = StaticText.NameCaptionModem;
			DeactivateModem();
			usModem1.DrawForm();
			usModem1.BlockedControls(true);
			contentBlockModem.DeEditControl();
			contentBlockModem.DeActivateControl();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
		}

		#endregion

		private void usModem1_Resize(object sender, EventArgs e)
		{
			// The container fits the header plus the editor plus 10 pixels. With the designer
			// sizes that is 74 + 473 + 10 = 557.
			panelContainerModem.Height = contentBlockModem.Height + usModem1.Height + 10;
		}

		#region Редактирование тактик

		private void UsTakticaPanel1_ClickBlock(UsTakticaPanel sender)
		{
		}

		/// <summary>
		/// Tactics are edited for one zone at a time, so Edit is enabled only while the tactics
		/// panel has a current zone.
		/// </summary>
		private void UsTakticaPanel1_ChangeZone(UsTakticaPanel sender)
		{
			// если договорились - тактики настраиваются по одной зоне
			if (sender == null || sender.CurrentZone == null)
			{
				contentBlockTaktic.EnableButtonEdit = false;
			}
			else
			{
				contentBlockTaktic.EnableButtonEdit = true;
			}
		}

		private void ActivationBlockTaktic()
		{
			contentBlockRele.DeActivateControl();
			contentBlockKey.DeActivateControl();
			contentBlockTaktic.ActivateControl();
		}

		private void DeactivateTacktics()
		{
			// Looks for every UsTakticaPanel placed directly in the tactics container; the
			// designer places only UsTakticaPanel1 there.
			var items = panelContainerTaktics.Controls.OfType<UsTakticaPanel>();
			foreach (UsTakticaPanel item in items)
			{
				item.DeActivationControl();
			}
		}

		private void contentBlockTaktic_ClickMoveEvent(object sender)
		{
			panelContainerTaktics.Focus();

			var listZone = UsPanelZone1.GetSelectListZone();
			if (listZone.Count == 0)
			{
				UsPanelZone1.DeActivationAll();
				UsPanelZone1.ActivationItemNumber(1);
			}
			else if (listZone.Count == 1)
			{
				var numZone = UsPanelZone1.GetSelectZone().CurrentZone.NummLine;
				UsPanelZone1.DeActivationAll();
				UsPanelZone1.ActivationItemNumber(numZone);
			}
			else if (listZone.Count > 1)
			{
				UsPanelZone1.DeActivationAll();
				UsPanelZone1.ActivationItemNumber(listZone[0].NummLine);
			}


			TakticDrawSettings();

			ActivationBlockTaktic();

			if (UsPanelZone1.GetSelectListZone().Count == 0)
			{
				MessageBox.Show("Необходимо выбрать зону для редактирования.", StaticData.NameProgramm);
				return;
			}


			ClickButtonAction = 42;
			contentBlockTaktic.ActivateControl();
			contentBlockTaktic.TextCaption = StaticText.NameCaptionTaktics + " " + StaticText.ModeEdit;
			DeactivateAddDevice();
			DeactivateAddKey();
			UsTakticaPanel1.BlockedControls(false);
			contentBlockTaktic.EditControl();
			contentBlockTaktic.DeActivatePanelInfo();
		}

		private void contentBlockTaktic_ClickOkEvent(object sender)
		{
			// Saving needs a selected zone; without one the editor stays open and unlocked.
			if (UsPanelZone1.GetSelectListZone().Count == 0)
			{
				MessageBox.Show("Необходимо выбрать хотя бы одну зону.");
				return;
			}

			UsTakticaPanel1.SaveData();
			ClickButtonAction = 0;
			contentBlockTaktic.TextCaption = StaticText.NameCaptionTaktics;
			DeactivateTacktics();
			UsTakticaPanel1.BlockedControls(true);
			contentBlockTaktic.DeEditControl();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
			contentBlockTaktic.DeActivateControl();
		}

		private void contentBlockTaktic_ClickCancelEvent(object sender)
		{
			// If a zone is selected, the panel is redrawn from that zone so unsaved edits are
			// replaced; with no selection it is only locked.
			var zone = UsPanelZone1.GetSelectZone()?.CurrentZone;
			if (zone != null)
			{
				UsTakticaPanel1.DrawForm(zone);
			}
			UsTakticaPanel1.BlockedControls(true);
			ClickButtonAction = 0;
			DeactivateTacktics();
			contentBlockTaktic.DeEditControl();
			ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone());
			contentBlockTaktic.DeActivateControl();
		}

		#region Основные настройки

		private void ch_CheckedChanged(object sender, EventArgs e)
		{
		}

		#endregion

		#endregion

		private void panelContainerControlsTaktics_Click(object sender, EventArgs e)
		{
		}

		private void panelSecure_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Редлактировать индефикатор маски устройства при направлении клика на устройство?
		/// </summary>
		/// <param name="number"></param>
		private void ClickZoneToDevice(int number)
		{
		}

		private void ClickZoneToKey(int number)
		{
		}

		/// <summary>
		/// При изменении маски зоны нужно сбросить
		/// </summary>
		/// <param name="zone"></param>
		private void FilterOtherBlocksToZone(Zone zone)
		{
			// Draws tactics for the first selected zone, then filters both lists by the mask of
			// the selected zones. The zone argument is not read.
			TakticDrawSettings();
			FilterDeviceBlock();

			FilterKeyBlock();
		}

		/// <summary>
		/// Заполнить приложение значениями выбранной зоны
		///
		/// </summary>
		public void FillPanelZone(Zone zone)
		{
		}

		/// <summary>
		/// Изменить зону редактируемого устройства - можно несколько зон
		/// </summary>
		private void ChangeZoneToCurrentItem()
		{
			// A null item or any other type matches neither test, so nothing is written.
			if (currentItem is RDevice) ((RDevice) currentItem).MaskZone = maskPanelCenter.GetMask();
			else if (currentItem is Key) ((Key) currentItem).MaskZone = maskPanelCenter.GetMask();
		}

		/// <summary>
		/// Не оптимизировано - установка ТКС после добавления / изменения / удаления
		/// Установка ТКС для ОПС устройств - аналогично ПКО
		/// </summary>
		private void ChangeTKSkToZones()
		{
			// Recomputes Silent for every zone that holds at least one non-deleted TypeDevice 5
			// device. Silent is 1 if any of them has KodeDevice 40, 41 or 42, and 0 otherwise. For
			// example, a zone whose type 5 devices have codes 12 and 41 gets 1. Zones with no such
			// device keep their value.
			foreach (var zone in StaticData.Pribor.Zones)
			{
				var tksk = StaticData.Pribor.Devices.FindAll(x => x.TypeDevice == 5 && x.NumberZone() == zone.NummLine && !x.IsDelete());
				if (tksk.Count != 0)
				{
					var isTks = false;
					foreach (var device in tksk)
					{
						// КТС 
						if (device.KodeDevice == 40 ||
							device.KodeDevice == 41 ||
							device.KodeDevice == 42)
						{
							isTks = true;
						}
					}
					if (isTks) zone.Silent = 1;
					else zone.Silent = 0;
				}
			}
		}

		#region КОНТЕЙНЕРЫ ЭЛЕМЕНТОВ УПРАВЛЕНИЯ

		/// <summary>
		/// Изменить режим редактирования панели зон
		/// </summary>
		/// <param name="isEdit"></param>
		private void ChangeModeEditPanelZone(bool isEdit)
		{
			// The flag is set before ChangeItemsModeEdit, so each zone item picks up the new mode.
			UsPanelZone1.IsEdit = isEdit;
			UsPanelZone1.ChangeItemsModeEdit();
		}

		/// <summary>
		/// Изменить зоны контроллера устройства
		/// </summary>
		public void ChangeZoneToDevice(UsPanelZoneItem item)
		{
			// Moves every selected device to the clicked zone. All checks run before any device is
			// changed, so a single violation leaves every device where it was. A null item does
			// nothing.
			if (item != null)
			{
				var listDevice = usDeviceList1.GetSelectItemAll();
				foreach (var cur in listDevice)
				{
					// запрет размещать сигнальные тревожные кнопки в зоне с другими типами устройств
					if (cur.CurrentDevice.TypeDevice == 5)
					{
						// A type 5 device may move only into a zone that has no non-deleted
						// devices of other types; otherwise the whole move stops.
						var list = StaticData.Pribor.Devices.Where(x => x.IsZoneToDevice(item.CurrentZone.NummLine) && x.TypeDevice != 5 && !x.IsDelete()).ToList();
						if (list.Count == 0)
							continue;

						MessageBox.Show("Нельзя добавлять сигнальные и тревожные кнопки в зоны с другими типами радиоустройств.", StaticData.NameProgramm);
						return;
					}
					else
					{
						var list = StaticData.Pribor.Devices.Where(x => x.IsZoneToDevice(item.CurrentZone.NummLine) && x.TypeDevice == 5 && !x.IsDelete()).ToList();
						if (list.Count != 0)
						{
							MessageBox.Show("Нельзя добавлять к сигнальным и тревожным кнопкам радиоустройства с другими типами.", StaticData.NameProgramm);
							return;
						}
					}
				}

				// устройства не должны отображаться на основном экране
				// но должны быть в контейнере
				if (listDevice.Any(x => x.CurrentDevice.NumberZone() == 13) && item.CurrentZone.NummLine != 13)
				{
					MessageBox.Show("Адресные устройства оповещения должны находиться в зоне \"Оповещения\"", StaticData.NameProgramm);
					return;
				}
				if (listDevice.Any(x => x.CurrentDevice.NumberZone() != 13) && item.CurrentZone.NummLine == 13)
				{
					MessageBox.Show("В зоне \"Оповещения\" должны находиться только адресные устройства оповещения ", StaticData.NameProgramm);
					return;
				}

				// SetZoneToDevice is called with true, SaveData stores the item and Invalidate
				// repaints it. Silent is then recomputed because type 5 devices may have changed
				// zones.
				foreach (var cur in listDevice)
				{
					cur.CurrentDevice.SetZoneToDevice(item.CurrentZone.NummLine, true);
					cur.SaveData();
					cur.Invalidate();
				}
				ChangeTKSkToZones();
			}
		}

		/// <summary>
		/// Изменить зоны контроллера кадлок
		/// </summary>
		/// <param name="itemZone"></param>
		private void ChangeZoneToKey(UsPanelZoneItem itemZone)
		{
			if (itemZone != null)
			{
				var listKey = usKeyList1.GetSelectItemAll();
				foreach (var cur in listKey)
				{
					// Sets or clears only the clicked zone's bit on each selected key, following
					// the zone item's Select flag.
					cur.CurrentKey.SetZoneToKey(itemZone.CurrentZone.NummLine, itemZone.Select);
					cur.SaveData();
					cur.Invalidate();
				}
			}
		}

		/// <summary>
		/// Изменить зоны контроллера кадлок
		/// </summary>
		/// <param name="mask"></param>
		private void ChangeZoneToKey(byte[] mask)
		{
			var listKey = usKeyList1.GetSelectItemAll();
			// When GetValueFromByte reads 1 from byte 1 of the mask at position 4, the
			// notification zone message is shown and no key is changed.
			if (BitOperation.GetValueFromByte(mask[1], 4, 1) == 1)
			{
				MessageBox.Show("В зоне \"Оповещения\" должны находиться только адресные устройства оповещения ", StaticData.NameProgramm);
				return;
			}

			foreach (var cur in listKey)
			{
				// The copy length is the key's own MaskZone length, so the mask passed in must be
				// at least that long.
				Array.Copy(mask, 0, cur.CurrentKey.MaskZone, 0, cur.CurrentKey.MaskZone.Length);
				cur.SaveData();
				cur.Invalidate();
			}
		}

		/// <summary>
		/// Как только создан ответ о выбранной зоне - подставлять данные на панель
		/// </summary>
		/// <param name="item">объект UScast</param>
		private void ChangeZoneToTaktics(UsPanelZoneItem item)
		{
			// Invoke waits until the UI thread has drawn the zone. Called from the UI thread, it
			// runs at once.
			Invoke(new Action(() => { UsTakticaPanel1.DrawForm(item.CurrentZone); }));
		}

		/// <summary>
		/// Filters devices by a zone number rather than a mask. Unlike the mask version, in None
		/// mode it also clears the selection and the marks before marking the zone's devices.
		/// </summary>
		private void FilterDeviceBlock(int numberZone)
		{
			// фильтровать в соответствии с режимом области
			switch (contentBlockDevice.ModeBlock)
			{
				case ContentBlock.TypeMode.None:
					switch (contentBlockDevice.SwitchView)
					{
						case ContentBlock.TypeSwitchViewList.All:
							usDeviceList1.VisibliAll();
							usDeviceList1.DeApplyAll();
							usDeviceList1.DeSelectAll();
							usDeviceList1.ApplyItemsByNumber(numberZone);
							break;
						case ContentBlock.TypeSwitchViewList.Zone:
							usDeviceList1.DeApplyAll();
							usDeviceList1.DeSelectAll();
							usDeviceList1.VisibliOnlyNumberZone(numberZone);
							usDeviceList1.ApplyItemsByNumber(numberZone);
							break;
						default:
							break;
					}
					break;
				case ContentBlock.TypeMode.Add:
					usDeviceList1.VisibliOnlyNew();
					break;
				case ContentBlock.TypeMode.Edit:
				case ContentBlock.TypeMode.Del:
					usDeviceList1.VisibliOnlySelect();
					break;
				default:
					break;
			}
		}

		private void FilterDeviceBlock()
		{
			// The mask of all selected zones is read once and used for both visibility and
			// marking.
			byte[] maskZones = UsPanelZone1.GetSelectMaskZone();
			// фильтровать в соответствии с режимом области
			switch (contentBlockDevice.ModeBlock)
			{
				case ContentBlock.TypeMode.None:
					switch (contentBlockDevice.SwitchView)
					{
						case ContentBlock.TypeSwitchViewList.All:
							usDeviceList1.VisibliAll();
							usDeviceList1.ApplyItemsMask(maskZones);
							break;
						case ContentBlock.TypeSwitchViewList.Zone:
							usDeviceList1.VisibliOnlyMaskZone(maskZones);
							usDeviceList1.ApplyItemsMask(maskZones);
							break;
						default:
							break;
					}
					break;
				case ContentBlock.TypeMode.Add:
					usDeviceList1.VisibliOnlyNew();
					break;
				case ContentBlock.TypeMode.Edit:
				case ContentBlock.TypeMode.Del:
					usDeviceList1.VisibliOnlySelect();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Same rules as FilterDeviceBlock, applied to the key list and the key header's mode.
		/// </summary>
		private void FilterKeyBlock()
		{
			byte[] maskZones = UsPanelZone1.GetSelectMaskZone();
			// фильтровать в соответствии с режимом области
			switch (contentBlockKey.ModeBlock)
			{
				case ContentBlock.TypeMode.None:
					switch (contentBlockKey.SwitchView)
					{
						case ContentBlock.TypeSwitchViewList.All:
							usKeyList1.VisibliAll();
							usKeyList1.ApplyItemsMask(maskZones);
							break;
						case ContentBlock.TypeSwitchViewList.Zone:
							usKeyList1.VisibliOnlyMaskZone(maskZones);
							usKeyList1.ApplyItemsMask(maskZones);
							break;
						default:
							break;
					}
					break;
				case ContentBlock.TypeMode.Add:
					usKeyList1.VisibliOnlyNew();
					break;
				case ContentBlock.TypeMode.Edit:
				case ContentBlock.TypeMode.Del:
					usKeyList1.VisibliOnlySelect();
					break;
				default:
					break;
			}
		}

		private void TakticDrawSettings()
		{
			// Several selected zones still show the tactics of only the first one in the list; no
			// selection draws an empty panel.
			var itemsZone = UsPanelZone1.GetSelectListZone();
			if (itemsZone == null || itemsZone.Count == 0)
			{
				UsTakticaPanel1.DrawForm(null);
				return;
			}
			UsTakticaPanel1.DrawForm(itemsZone[0]);
		}

		private void DeactivateAddDevice()
		{
			contentBlockDevice.DeEditControl();
		}

		private void DeactivateAddKey()
		{
			contentBlockKey.DeEditControl();
		}

		#endregion

		#region МЕТОДЫ ОБНОВЛЕНИЯ ИНТЕФЕЙСА

		/// <summary>
		/// Отрисовать зоны без тревог
		/// </summary>
		private void UpdateInteficeZones()
		{
			Invoke(new Action(() => { contentBlockZone.DeEditControl(); }));
			UsPanelZone1.MultySelect = false;
			UsPanelZone1.DrawForm(StaticData.Pribor.Zones);
			UsPanelZone1.SetSelectZone(1);
		}

		private void UpdateInterficeTaktic()
		{
			// BeginInvoke callbacks run on the UI thread in the order they were posted, so the
			// panel is drawn before it is locked and the header leaves edit mode last.
			BeginInvoke(new Action(() =>
			{
				UsTakticaPanel1.DrawForm(UsPanelZone1.GetSelectZone()?.CurrentZone);
			}));

			BeginInvoke((new Action(() =>
			{
				UsTakticaPanel1.BlockedControls(true);
			})));

			BeginInvoke(new Action(() => { contentBlockTaktic.DeEditControl(); }));
		}

		private void UpdateInterficeDevice(bool isNow = false)
		{
			// Every UI call is posted with BeginInvoke, because these methods run on pool threads
			// started by the UpdateAsync methods. They start during Load, before Mono counts the
			// form's handle as created, so Invoke would run them here and give the controls they
			// show handles that get no input.
			BeginInvoke(new Action(() => { usDeviceList1.UpdateAllItems(isNow); }));

			BeginInvoke(new Action(() => { FilterDeviceBlock(); }));

			BeginInvoke(new Action(() => { contentBlockDevice.DeEditControl(); }));
		}

		private void UpdateInterficeKey()
		{
			// Same order as for devices: redraw the items, filter by the selected zones, then take
			// the header out of edit mode.
			BeginInvoke(new Action(() => { usKeyList1.UpdateAllItems(); }));

			BeginInvoke(new Action(() => { FilterKeyBlock(); }));
			BeginInvoke(new Action(() => { contentBlockKey.DeEditControl(); }));
		}

		private void UpdateInterficeRele()
		{
			// The relay editor is redrawn before its header leaves edit mode.
			BeginInvoke(new Action(() => { usRele1.DrawForm(); }));
			BeginInvoke(new Action(() => { contentBlockRele.DeEditControl(); }));
		}

		private void UpdateInterficeModem()
		{
			// Same two steps as the relay, for the modem editor and header.
			BeginInvoke(new Action(() => { usModem1.DrawForm(); }));
			BeginInvoke(new Action(() => { contentBlockModem.DeEditControl(); }));
		}

		/// <summary>
		/// связать данные ключа и находить ключ по идентификатору
		/// </summary>
		/// <param name="identificator"></param>
		private void SelectItemKeyByIdentificator(byte[] identificator)
		{
			// The two Invoke calls run one after the other, so the key is selected before the
			// selected items become editable.
			Invoke(new Action(() => { usKeyList1.ActivationItemsByIdentificator(identificator); }));
			Invoke(new Action(() => { usKeyList1.EditToSelect(); }));
		}

		private void SelectItemDeviceBySerialNumber(byte[] serialnumber)
		{
			// Same as the key version, matching devices by serial number.
			Invoke(new Action(() => { usDeviceList1.ActivationItemsBySerialNumber(serialnumber); }));
			Invoke(new Action(() => { usDeviceList1.EditToSelect(); }));
		}

		/// <summary>
		/// Заполнить список режимов реле
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="selectedValue"></param>
		private void FillControlsRele(ComboBox cb, int selectedValue)
		{
			// Rebuilds the ten relay modes with values 0 to 9. Each item is given selectedValue,
			// and the loop selects the item whose Value equals it; for example, 3 selects the
			// fourth entry. A value outside 0 to 9 matches nothing and leaves the cleared box with
			// no selection.
			cb.Items.Clear();
			cb.Items.Add(new ExtensionClassis.NV("Всегда выключено", 0, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить при  пожаре или оповещении", 1, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить при оповещении", 2, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить при пожаре", 3, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить при тревоге", 4, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить при отсутствии неисправности", 5, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить/Отключить кнопкой №3 брелка", 6, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Выключить на 3 сек. при нажатии кнопки №4 брелка", 7, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить при взятии на охрану любой зоны", 8, selectedValue));
			cb.Items.Add(new ExtensionClassis.NV("Включить/Отключить удалённо с пульта", 9, selectedValue));
			for (var i = 0; i < cb.Items.Count; i++)
			{
				var a = (ExtensionClassis.NV) cb.Items[i];
				if (a.Value == a.SelectInt) cb.SelectedIndex = i;
			}
		}

		#endregion

		#region КОНТЕЙНЕРЫ

		/// <summary>
		/// Обновление контейнера устройств
		/// </summary>
		/// <param name="viewAll">Отображать все устройства</param>
		private void UpdateContainerDevices(bool viewAll = false)
		{
			try
			{
				// Called from another thread, the redraw is posted to the UI thread. On the UI
				// thread it runs only once the handle exists, and any exception is swallowed.
				if (InvokeRequired)
					BeginInvoke(new MethodInvoker((() =>
					{
						usDeviceList1.DrawForm(StaticData.Pribor.Devices);
					})));
				else if (IsHandleCreated)
					usDeviceList1.DrawForm(StaticData.Pribor.Devices);
			}
			catch
			{
			}
		}

		private void UpdateContainerKeys(bool viewAll = false)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker((() =>
				{
					// viewAll true passes -1 instead of the current zone's line.
					usKeyList1.VisibliOnlyNumberZone(viewAll ? -1 : currentZone.NummLine);
				})));
			}
			else if (IsHandleCreated)
			{
				usKeyList1.VisibliOnlyNumberZone(viewAll ? -1 : currentZone.NummLine);
			}
		}
		#endregion

		#region Helper Method

		/// <summary>
		/// Применить все возможные возможные не оконченные внесения изменений
		/// при запуске каждого потока связи с пультом
		/// </summary>
		public void AppliAllSettingBlocks()
		{
			// применить все настройки контентблоков если они открыты - нужно пройтись по всем возможным
			contentBlockDevice.ClickButtonOk(false);
			// Ok is pressed with false on all five headers in turn: devices, keys, tactics, modem,
			// relay.
			contentBlockKey.ClickButtonOk(false);
			contentBlockTaktic.ClickButtonOk(false);
			contentBlockModem.ClickButtonOk(false);
			contentBlockRele.ClickButtonOk(false);
		}

		#region MessageBoxGlobal

		/// <summary>
		/// Скрывает глобальное окно сообщений
		/// </summary>
		private void MessageOkCancelHide()
		{
			MessageOkCancel.Visible = false;
		}

		/// <summary>
		/// Показать Глобальное окно сообщений
		/// </summary>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		private void MessageOkCancelShow(string text, string caption)
		{
			// The text and caption are updated even when the dialog is already open; only a hidden
			// dialog is opened modally.
			MessageOkCancel.TextMessage = text;
			MessageOkCancel.Text = caption;
			if (!MessageOkCancel.Visible)
				MessageOkCancel.ShowDialog();
		}

		#endregion

		private void FillZoneSettToSelectZoneMaskPanel()
		{
			// If exactly one zone is set in the mask panel, that zone becomes current; otherwise,
			// including an empty mask, the first zone is used.
			int maskZone = DefineCountSelectZone(maskPanelCenter.GetMask());
			if (maskZone != -1)
			{
				SetZoneToMaskPanelAndObject(maskZone);
			}
			else
			{
				SetZoneToMaskPanelAndObject(0);
			}
			FillPanelZone(currentZone);
		}

		private void SetZoneToMaskPanelAndObject(int index)
		{
			var tempSelect = StaticData.Pribor.Zones.FirstOrDefault(x => x.NummLine == index + 1);
			if (tempSelect != null) currentZone = tempSelect;

			foreach (var item in StaticData.Pribor.Zones) item.Select = false;
			StaticData.Pribor.Zones[index].Select = true;

			maskPanelCenter.UpdateItems();
		}

		private int DefineCountSelectZone(byte[] mask)
		{
			// Returns the index of the only set bit, or -1 when none or several bits are set.
			// BitArray numbers bits from the lowest bit of byte 0, so mask {0x00, 0x10} gives 12,
			// while {0x05} sets bits 0 and 2 and gives -1.
			int numInt = -1;
			BitArray maskBit = new BitArray(mask);
			for (int i = 0; i < maskBit.Count; i++)
			{
				if (maskBit.Get(i))
				{
					if (numInt != -1)
					{
						return -1;
					}
					else
					{
						numInt = i;
					}

				}
			}
			return numInt;
		}

		#endregion

		#region Add Device

		/// <summary>
		/// При вызове процесса добавления устройства контроллер блокируется для записи в контроллы
		/// </summary>
		public void AddDevice(byte[] mask)
		{
			// The add command carries the mask and the Device kind; see SendPacketMaskAddDevice
			// for the packet layout.
			StaticData.Usb.TestPacket = false;
			SendPacketMaskAddDevice(mask, EnWhoAddDevice.Device);
		}

		/// <summary>
		/// Удалить выбранные устройства
		/// </summary>
		private void DelDevice()
		{
			// Each selected device is deleted and repainted, then Silent is recomputed, since
			// ChangeTKSkToZones skips deleted devices.
			var listForDel = usDeviceList1.GetSelectItemAll();
			foreach (var item in listForDel)
			{
				item.CurrentDevice.Delete();
				item.Invalidate();
			}
			ChangeTKSkToZones();
		}

		/// <summary>
		/// При вызове процесса добавления ключа контроллер блокируется для записи в контроллы
		/// </summary>
		public void AddKey(byte[] mask)
		{
			StaticData.Usb.TestPacket = false;
			SendPacketMaskAddDevice(mask, EnWhoAddDevice.Key);
		}

		private void DelKey()
		{
			// Same as DelDevice for keys; keys do not affect Silent, so nothing is recomputed.
			var listForDel = usKeyList1.GetSelectItemAll();
			foreach (var item in listForDel)
			{
				item.CurrentKey.Delete();
				item.Invalidate();
			}
		}

		private void SendPacketMaskAddDevice(byte[] mask, EnWhoAddDevice type)
		{
			// The packet is always 22 bytes: byte 0 is 0x41, byte 1 is the kind (None 0, Device 1,
			// Key 2), and the mask starts at byte 2. A mask longer than 20 bytes makes Array.Copy
			// throw, and a shorter one leaves the remaining bytes 0.
			byte[] arrayData = new byte[22];
			arrayData[0] = 0x41;
			arrayData[1] = Convert.ToByte(type);
			Array.Copy(mask, 0, arrayData, 2, mask.Length);
			StaticData.Usb.TestPacket = false;
			StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, arrayData);
			// The active-mode packet always follows the add command in the queue.
			StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x36, 0x63 }); // Активный режим
		}

		private void SendPacketModeNoAddDevice()
		{
			// Clearing the queue drops any add command still waiting. The device is marked General
			// here before the packets that tell the panel are sent.
			StaticData.Usb.ClearQueue();
			StaticData.Pribor.ModePribor = Pribor.EnModePribor.General;
			StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
			StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x43 }); // выключить сирену и вернуться в Chanel0
			StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.CommandPanelMK, new byte[] { 0x36, 0x63 }); // Активный режим
		}


		private void EnableNameZone()
		{
		}


		public EnWhoAddDevice WhoAddDevice()
		{
			// Only the device and key blocks map to a kind; every other block, including no block,
			// gives None.
			switch (GetActiveBlock())
			{
				case ContentBlock.TypeBlocksInterfice.Device: return EnWhoAddDevice.Device;
				case ContentBlock.TypeBlocksInterfice.Key: return EnWhoAddDevice.Key;
				default: return EnWhoAddDevice.None;
			}
		}

		#endregion

		private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows digits 0 to 9, '+' and backspace (char 8). Any other key is marked handled,
			// so it never reaches the text box.
			if ((e.KeyChar != '+') &&
				(e.KeyChar != '1') &&
				(e.KeyChar != '2') &&
				(e.KeyChar != '3') &&
				(e.KeyChar != '4') &&
				(e.KeyChar != (char) 8) &&
				(e.KeyChar != '5') &&
				(e.KeyChar != '6') &&
				(e.KeyChar != '7') &&
				(e.KeyChar != '8') &&
				(e.KeyChar != '9') &&
				(e.KeyChar != '0'))
			{
				e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// Получить количество существующих объектов ( без IsDelete)
		/// Смотреть при использовании
		/// </summary>
		/// <returns></returns>
		private List<RDevice> GetListDeviceExist()
		{
			// Returns a new list each time; changing that list does not change
			// StaticData.Pribor.Devices.
			return StaticData.Pribor.Devices.Where(x => !x.IsDelete()).ToList();
		}

		/// <summary>
		/// Получить количество существующих объектов ( без IsDelete)
		/// Смотреть при использовании
		/// </summary>
		/// <returns></returns>
		private List<Key> GetListKeyExist()
		{
			return StaticData.Pribor.Keys.Where(x => !x.IsDelete()).ToList();
		}

		/// <summary>
		/// Получить активный блок устройства
		/// </summary>
		/// <returns></returns>
		private ContentBlock.TypeBlocksInterfice GetActiveBlock()
		{
			// Checked in order Device, Key, Tactiks, Zone, so the first selected header wins. The
			// modem and relay headers are not checked, so when only one of them is selected the
			// result is None.
			if (contentBlockDevice.SelectBlock) return ContentBlock.TypeBlocksInterfice.Device;
			if (contentBlockKey.SelectBlock) return ContentBlock.TypeBlocksInterfice.Key;
			if (contentBlockTaktic.SelectBlock) return ContentBlock.TypeBlocksInterfice.Tactiks;
			if (contentBlockZone.SelectBlock) return ContentBlock.TypeBlocksInterfice.Zone;
			return ContentBlock.TypeBlocksInterfice.None;
		}
	}
}
