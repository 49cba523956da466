/*
 * Splits a raw packet byte array into its command byte, a 16-bit address and the data that
 * follows.
 */
using System;

namespace libObjects
{
    public class PacketPriborStructure
    {
        public int LengthData {get;set;}
        public int LengthPacket { get; set; }
        public int CMD { get; set; }
        public int Address { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// The packet must have at least 6 bytes. For a 10-byte packet, LengthData is 4 and Data
        /// gets bytes 6 to 9. Bytes 0, 2 and 3 are not read.
        /// </summary>
        public PacketPriborStructure(byte[] packet)
        {
            LengthPacket = packet.Length;
            CMD = packet[1];
            LengthData = LengthPacket - 6;
            // BitConverter reads bytes 4 and 5 in machine byte order as a signed value, so a high
            // byte of 0x80 or above gives a negative Address.
            Address = BitConverter.ToInt16(packet,4);
            Data = new byte[LengthData];
            Array.Copy(packet,6,Data,0,LengthData);
        }
    }
}
