/*
 * Holds Ethernet settings: an enable flag, four-byte LAN, mask, gateway and WAN address arrays, a
 * UDP port and a test interval. SetDefault turns the interface off, passes each array with 0 to
 * ArrayOperation.FillByteArrayValue, and sets port and interval to 0.
 */
using LibrarySYRETIA.Classes;

namespace libObjects
{
    public class EthernetSett
    {
        public bool Enabled { get; set; } = true;
        public byte[] IPAddressLAN { get; set; } = new byte[4];
        public byte[] MaskNet { get; set; } = new byte[4];
        public byte[] Gateway { get; set; } = new byte[4];
        public byte[] IPAddressWAN { get; set; } = new byte[4];
        public int _UDPPort { get; set; }
        public int IntervalTest { get; set; }

        public void SetDefault()
        {
            Enabled = false;
            ArrayOperation.FillByteArrayValue(IPAddressLAN, 0);
            ArrayOperation.FillByteArrayValue(MaskNet, 0);
            ArrayOperation.FillByteArrayValue(Gateway, 0);
            ArrayOperation.FillByteArrayValue(IPAddressWAN, 0);
            _UDPPort = 0;
            IntervalTest = 0;
        }
    }
}
