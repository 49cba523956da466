/*
 * Two action kinds for a packet: identification or data.
 */
namespace UsbHidSYRETIA
{
    public enum EnTypeActionPacket
    {
        Ident = 0,
        Data = 1
    }
}
