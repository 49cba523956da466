/*
 * Describes one station endpoint: a number, address text, an IP flag, a port and a protocol.
 * ParseAddress fills it from a length-prefixed byte record. SetTypeAddress decides whether Address
 * looks like dotted IPv4, and Clear restores the defaults.
 */
using System;

namespace libObjects
{
    public class itemPCN
    {
        public enum enTypeAddress
        {
            IP,
            DNS
        }

        public enum enTypeProtocol
        {
            UDP = 1,
            TCP = 2
        }

        public int Number { get; set; }
        bool isIp;
        public bool IsIp { get { return isIp; } set { isIp = value; } }
        public string Address { get; set; }
        public int Port { get; set; } = 1235;
        public enTypeProtocol Protocol { get; set; }

        public itemPCN()
        {
        }

        /// <summary>
        /// With L = b[pos]: b[pos+1] is the protocol, and L-1 bytes from pos+2 are decoded as
        /// ASCII, cut at the first NUL. The port comes from bytes pos+L-1 and pos+L in machine byte
        /// order. Any exception, such as a short buffer or L of 0, is swallowed, and fields set
        /// before it stay set.
        /// </summary>
        public void ParseAddress(byte[] b, int pos)
        {
            try
            {
                Protocol = (itemPCN.enTypeProtocol)b[pos + 1];

                byte[] pcnAddress = new byte[b[pos] - 1];
                Array.Copy(b, pos + 2, pcnAddress, 0, pcnAddress.Length);
                string[] addr = new System.Text.ASCIIEncoding().GetString(pcnAddress).Split('\0');
                Address = addr[0];

                int startPcnPort = pos + b[pos];

                byte[] pcnPort = new byte[] { b[startPcnPort - 1], b[startPcnPort] };
                this.Port = BitConverter.ToUInt16(pcnPort, 0);
                if (Port < 0)
                {
                    Port = 10003;
                }
            }
            catch { }
        }

        public void SetTypeAddress()
        {
            if (Address == null)
                return;

            IsIp = true;
            string[] ipSplit = Address.Split('.');
            if (ipSplit.Length == 4)
            {
                foreach (string ip in ipSplit)
                {
                    int value = 0;
                    if (!int.TryParse(ip, out value))
                        IsIp = false;
                }
            }
            else
            {
                IsIp = false;
            }
        }

        /// <summary>
        /// Clear restores port 1235, as the initializer does, but sets Protocol to TCP and Address
        /// to an empty string rather than null.
        /// </summary>
        public void Clear()
        {
            Number = 0;
            IsIp = false; 
            Address = "";
            Port = 1235;
            Protocol = enTypeProtocol.TCP;
        }
    }
}
