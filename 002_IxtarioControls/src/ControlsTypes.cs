using System;
using System.Drawing;

namespace Ixtario.Controls
{
	/// <summary>
	/// Цвета прорисовки охраняемых объектов
	/// </summary>
	public struct ColorsUnit
	{
		public Color ColBkGrdDel;
		public Color ColBkGrdNone;
		public Color ColBkGrdAlarm;
		public Color ColBkGrdAttention;
		public Color ColBkGrdActivN;
		public Color ColBkGrdActiv;
		public Color ColBkGrdPassivN;
		public Color ColBkGrdPassiv;
		public Color ColBkGrdHalfActiv;
		public Color ColConnectNone;
		public Color ColConnectNormal;
		public Color ColConnectAlarm;
		public Color ColDeviceNone;
		public Color ColDeviceNormal;
		public Color ColDeviceAlarm;
	}

	/// <summary>
	/// Тревоги, по которым карта перемещается к объекту. GuardUnit and MapsUC name the same
	/// flags differently; names of one flag share one value.
	/// </summary>
	[Flags]
	public enum enumMoveOnAlarm
	{
		None = 0,
		Normal = None,
		Expression = 1,
		InAlarm = Expression,
		Connect = 2,
		WhenConnectionIsBroken = Connect,
		Device = 4,
		InBadOrder = Device,
		Processing = 8,
		InProcessing = Processing
	}

	/// <summary>
	/// Фильтр объектов (PanelPict's Warning/Device/Connect are MapsUC's Alarm/Malfunction/Disconnect)
	/// </summary>
	[Flags]
	public enum enumFiltrGU
	{
		All = 1,
		NewAlarm = 2,
		Processing = 4,
		Alarm = 8,
		Warning = Alarm,
		Malfunction = 16,
		Device = Malfunction,
		Disconnect = 32,
		Connect = Disconnect,
		Static = 64,
		Moove = 128
	}

	/// <summary>
	/// Фильтр отображения: сервер и состояния
	/// </summary>
	public struct ValueFiltr
	{
		public int IDServer;
		public enumFiltrGU filtr;
	}

	/// <summary>
	/// Режим редактирования координат объектов
	/// </summary>
	public enum enumEditModeGU
	{
		None,
		BeginDrag,
		SetKoordinate,
		EditKoordinate
	}

	/// <summary>
	/// Вид значка объекта
	/// </summary>
	public enum enumViewPict
	{
		Rectangle,
		Ellips
	}

	/// <summary>
	/// Вид поля IPDNS
	/// </summary>
	public enum enumViewIpDns
	{
		IP,
		DNS,
		IPandDNS
	}

	/// <summary>
	/// Биты октета маски: нет октетов, все нули, все единицы, часть единиц
	/// </summary>
	public enum enumBitsOne
	{
		None,
		Null,
		All,
		NoAll
	}

	/// <summary>
	/// Элемент схемы
	/// </summary>
	[Serializable]
	public class listIdEllXY
	{
	}
}
