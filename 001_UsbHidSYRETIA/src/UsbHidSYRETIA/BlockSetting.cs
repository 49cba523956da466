/*
 * Holds one entry of a block table, with its type, start address and length. The entry is either
 * parsed from raw bytes or set directly.
 */
using System;

namespace UsbHidSYRETIA
{
    public class BlockSetting
    {
        public EnTypeBlock TypeBlock { get; set; }
        public int Address { get; set; }
        public int Length { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// Address comes from data[0..1] and Length from data[2..3], each read as an unsigned
        /// 16-bit value with the upper bytes left zero. On a little-endian host, bytes 10 00 38 00
        /// give Address 16 and Length 56. data needs at least four bytes.
        /// </summary>
        public BlockSetting(int index, byte[] data)
        {
            Data = data;
            TypeBlock = (EnTypeBlock)index;
            var arr = new byte[4];
            arr[0] = data[0];
            arr[1] = data[1];
            Address = BitConverter.ToInt32(arr,0);
            arr = new byte[4];
            arr[0] = data[2];
            arr[1] = data[3];
            Length = BitConverter.ToInt32(arr, 0);
        }
        public BlockSetting(EnTypeBlock typeBlock, int address, int length)
        {
           
            TypeBlock = typeBlock;
            Address = address;
            Length = length;
        }

    }
}
