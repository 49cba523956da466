namespace UsbHidSYRETIA
{
    /// <summary>
    /// Names of the memory read and write commands used by PacketWrapperRead/Write; the values
    /// are those of UsbPacket.EnTypePacket, which they are cast to.
    /// </summary>
    public class LibraryClass
    {
        public enum EnTypePacket
        {
            ReadConfig = UsbPacket.EnTypePacket.Cmd_Set_Prop,
            WriteConfig = UsbPacket.EnTypePacket.Cmd_Set_Faz
        }
    }
}
