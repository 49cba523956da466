namespace libObjects
{
    /// <summary>Items of the drop-down menu (usMenu).</summary>
    public enum EnTypeItemsMenu
    {
        ReadConfig, WriteConfig, LoadConfig, SaveConfig, SetDateTime, Journal, State
    }

    public enum EnOpenClose
    {
        Open, Close
    }

    /// <summary>Channels of the communicator, as bit numbers of ModemV6Lav.IsKanals.</summary>
    public enum TypeLine
    {
        _GPRSSIM1, _GPRSSIM2
    }

    public enum typeInterficeModem
    {
        GSM, IP
    }

    /// <summary>A key card that shows no selection.</summary>
    public enum KeyEnum
    {
        NoVisible = Key.EnStateItemKeyDisplay.NoSelect
    }
}
