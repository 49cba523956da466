namespace Ixtario.Monitoring
{
	// The files of this library name some states differently (GuardUnit: Yes/None/Alarm,
	// MapsUC: Exist/Normal/Malfunction/Disconnect, PanelPict: InAlarm/InAttention/InFixAlarm);
	// names of one state share one value.

	/// <summary>
	/// Существует ли объект
	/// </summary>
	public enum enumStatusExist
	{
		No = 0,
		Del = 1,
		Yes = 2,
		Exist = Yes
	}

	/// <summary>
	/// Активность сотрудника или группы
	/// </summary>
	public enum enumStatusAction
	{
		None = 0,
		Activ = 1,
		Rest = 2,
		HalfActiv = 3
	}

	/// <summary>
	/// Строй группы, присутствие сотрудника
	/// </summary>
	public enum enumStatusExpression
	{
		None = 0,
		Normal = None,
		Attention = 1,
		Alarm = 2
	}

	/// <summary>
	/// Состояние оборудования объекта
	/// </summary>
	public enum enumStatusDevice
	{
		None = 0,
		Normal = 1,
		Alarm = 2,
		Malfunction = Alarm
	}

	/// <summary>
	/// Состояние связи с объектом
	/// </summary>
	public enum enumStatusConnect
	{
		None = 0,
		Normal = 1,
		Alarm = 2,
		Disconnect = Alarm
	}

	/// <summary>
	/// Отработка тревоги объекта; the value grows with urgency (MapsUC sorts by it)
	/// </summary>
	public enum enumStatusProcessing
	{
		None = 0,
		NoProcessing = None,
		ProcessedNoDel = 1,
		InFixAlarm = ProcessedNoDel,
		Processing = 2,
		InAttention = Processing,
		NewAlarm = 3,
		InAlarm = NewAlarm
	}

	/// <summary>
	/// Наблюдение технологов
	/// </summary>
	public enum enumStatusTechnologists
	{
		None = 0,
		Include = 1
	}
}
