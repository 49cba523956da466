/*
 * Splits device memory into USB packets and puts read packets back into a memory image. The packet
 * count is countByteData divided by lengthDataPacketWrite, rounded up. Each packet's address is
 * its index times that length, so writing, reading and copying back all use the same 56-byte step.
 * The sizes are settable statics, and every method reads them at call time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LibrarySYRETIA.Classes;

namespace UsbHidSYRETIA
{
    public static class DataPacketProcedures
    {
        public static int countByteData { get; set; } = 2048;
        public static int lengthDataPacketWrite { get; set; } = 56;
        public static int lengthDataPacketRead { get; set; } = 56;
        public static int lengthAddaressDataPacket { get; set; } = 4;
        /// <summary>
        /// Frame size that UsbPacket.GetPacket builds into; its output buffer is one byte longer.
        /// </summary>
        public static int lengthPacket { get; set; } = 63;

        public static int LengthTableBlock = 72;
        public static int GetCountPacket()
        {
            // Ceiling division: 2048 / 56 is 36 with remainder 32, so 37 packets.
            int countPacket = countByteData / lengthDataPacketWrite;
            if (countByteData % lengthDataPacketWrite != 0)
            {
                countPacket++;
            }

            return countPacket;
        }

       

        public static string RemoveExtraCharToString(string str)
        {
              // Only NUL characters are stripped; any other padding stays.
              return  str.Replace("\0", "");
        }

        /// <summary>
        /// Формирует список пакетов из данных данных на запись
        /// </summary>
        public static IEnumerable<UsbPacket> GetListPacketFromDataArray(byte[] data)
        {
            // Packets are built lazily as the caller enumerates. The count comes from
            // countByteData, not from data.Length. Each payload is a 4-byte address followed by
            // the data bytes, so packet 2 starts with address 112.
            int countPacket = GetCountPacket();
            for (int i = 0; i < countPacket; i++)
            {
                byte[] temp = new byte[lengthDataPacketWrite + 4];

                // BitConverter gives four bytes in host order; they fill temp[0..3], so the data
                // starts at offset 4.
                byte[] arrAddress = BitConverter.GetBytes(i * lengthDataPacketWrite);
                Array.Copy(arrAddress, 0, temp, 0, arrAddress.Length);
                // Copies up to 56 bytes per packet; the last packet takes what remains of data
                // and the rest of temp stays zero.
                Array.Copy(data, i * lengthDataPacketWrite, temp, arrAddress.Length, Math.Min(lengthDataPacketWrite, data.Length - i * lengthDataPacketWrite));
                yield return new UsbPacket(UsbPacket.EnTypePacket.ConfigSet, temp);
            }
        }

        public static IEnumerable<UsbPacket> GetListPacketFromReadData()
        {
            int countPacket = GetCountPacket();
            for (int i = 0; i < countPacket; i++)
            {
                // Each read request carries only the chunk's start offset as its Data bytes; the
                // packet's Address and Length stay 0.
                byte[] arrAddress = BitConverter.GetBytes(i * lengthDataPacketWrite);
                yield return new UsbPacket(UsbPacket.EnTypePacket.ConfigGet, arrAddress);
            }
        }

        public static byte[] CopyPacketDataInDataPribor(byte[] data, UsbPacket up)
        {
            // Copies 61 bytes from up.Data into data at up.Address, so up.Data must hold at least
            // 61 bytes and data must have room past that address. The array passed in is changed
            // in place and also returned.
            Array.Copy(up.Data, 0, data, up.Address, 61);
            return data;
        }

        public static List<UsbPacket> GetListPacketsFromArray(BlockSetting bs, byte[] data)
        {
            int indexCopy = 0;
            var listPacket = new List<UsbPacket>();

            // Packet count is bs.Length / 56 rounded up. Packet i targets bs.Address + i*56 and
            // carries its own Length.
            int countPacket = bs.Length / lengthDataPacketWrite;
            if (bs.Length % lengthDataPacketWrite != 0)
            {
                countPacket++;
            }

            for (int i = 0; i < countPacket; i++)
            {
                // A chunk is a full 56 bytes while at least 56 data bytes remain from this offset;
                // otherwise it is bs.Length % 56. With bs.Length 72 and 72 data bytes, packet 0
                // takes 56 and packet 1 takes 16 at address +56.
                int l = ((data.Length - (i * lengthDataPacketWrite ))  < lengthDataPacketWrite)?((bs.Length % lengthDataPacketWrite)):(lengthDataPacketWrite);
                byte[] packet = new byte[l];
                Array.Copy(data, indexCopy, packet, 0, l);
                UsbPacket up = new UsbPacket(UsbPacket.EnTypePacket.ConfigSet, bs.Address+(i * lengthDataPacketWrite), l, packet);
                listPacket.Add(up);
                indexCopy += l;
            }

            return listPacket;
        }

    }
}
