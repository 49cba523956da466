namespace UsbHidSYRETIA
{
    public class LibraryClass
    {
        /// <summary>The memory read and write commands under their library names.</summary>
        public enum EnTypePacket
        {
            ReadConfig = UsbPacket.EnTypePacket.Cmd_Set_Prop,
            WriteConfig = UsbPacket.EnTypePacket.Cmd_Set_Faz
        }
    }

    public static class actionPocket
    {
        /// <summary>The packet checksum: the same sum as libObjects.Func.calcCheckSumm.</summary>
        public static int calcCheckSumm(byte[] bt)
        {
            return libObjects.Func.calcCheckSumm(bt);
        }
    }
}
