/*
 * Checks the panel's USB frames byte by byte. UsbPacket builds requests with the command at byte
 * 4, then a little-endian address and length or raw data, and a checksum at the offset held in
 * byte 1. Replies built by Frame are parsed back into command, address and data. The file also
 * checks the order MyQueue serves items in, how GetListPacketsFromArray splits a block into
 * packets, and the file the static log writer writes to.
 */
using System;
using System.IO;
using System.Linq;
using libObjects;
using UsbHidSYRETIA;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>Framing, parsing and queueing of the panel's USB packets (001).</summary>
    public class PacketTests
    {
        /// <summary>
        /// Builds a 65-byte reply from its leading bytes and stores the checksum at offset head[1].
        /// Every call here passes exactly head[1] bytes, so the appended zero fills the checksum
        /// slot while calcCheckSumm runs. For example, Frame(0, 5, 0, 0xFF, 0x23) sums bytes 0..5
        /// with byte 5 zero and writes the result to p[5].
        /// </summary>
        static byte[] Frame(params byte[] head)
        {
            var p = new byte[65];
            Array.Copy(head, p, head.Length);
            p[head[1]] = (byte)Func.calcCheckSumm(head.Concat(new byte[] { 0 }).ToArray());
            return p;
        }

        [Fact]
        public void ReadRequestsCarryAddressAndLength()
        {
            // the block-table read and the memory read share the address + length frame
            Assert.Equal(new byte[] { 0x00, 0x09, 0x00, 0xFF, 0x3D, 0x38, 0x00, 0x10, 0x00, 0x72 },
                new UsbPacket(UsbPacket.EnTypePacket.Cmd_Test, 56, 16).GetPacket().Take(10));
            // The address 0x1234 goes out low byte first (0x34, 0x12) and the length 56 as 0x38,
            // 0x00. The checksum then sits at offset 9, the value in byte 1.
            var read = new UsbPacket(UsbPacket.EnTypePacket.Cmd_Set_Prop, 0x1234, 56).GetPacket();
            Assert.Equal(64, read.Length);
            Assert.Equal(new byte[] { 0x00, 0x09, 0x00, 0xFF, 0x3B, 0x34, 0x12, 0x38, 0x00 }, read.Take(9));
            Assert.Equal((byte)Func.calcCheckSumm(read.Take(10).ToArray()), read[9]);
        }

        [Fact]
        public void WriteRequestCarriesAddressAndDataUpToAFullFrame()
        {
            // 56 bytes is a full frame: 7 header bytes, 56 data bytes and the checksum at 63 fill
            // the 64-byte packet, so byte 1 is 63.
            var data = Enumerable.Range(1, 56).Select(i => (byte)i).ToArray();
            var p = new UsbPacket(UsbPacket.EnTypePacket.Cmd_Set_Faz, 0x0A38, 56, data).GetPacket();
            Assert.Equal(new byte[] { 0x00, 63, 0x00, 0xFF, 0x2C, 0x38, 0x0A }, p.Take(7));
            Assert.Equal(data, p.Skip(7).Take(56));
            Assert.Equal((byte)Func.calcCheckSumm(p), p[63]);
        }

        [Fact]
        public void ExtendedAndEmptyCommandsAreDataOnlyFrames()
        {
            // An extended command carries only its data bytes after the command, so byte 1 is 7
            // and the checksum follows the two data bytes.
            Assert.Equal(new byte[] { 0x00, 0x07, 0x00, 0xFF, 0xE3, 0x36, 0x00, 0xE0 },
                new UsbPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x36, 0x00 }).GetPacket().Take(8));
            // Commands without arguments still get a length byte of 5, with the checksum directly
            // after the command byte.
            foreach (var cmd in new[] { UsbPacket.EnTypePacket.Cmd_Begin, UsbPacket.EnTypePacket.Cmd_End, UsbPacket.EnTypePacket.Cmd_Clear })
            {
                var p = new UsbPacket(cmd).GetPacket();
                Assert.Equal(new byte[] { 0x00, 0x05, 0x00, 0xFF, (byte)cmd, (byte)Func.calcCheckSumm(p.Take(6).ToArray()) }, p.Take(6));
            }
        }

        [Fact]
        public void RepliesAreParsedByKind()
        {
            var payload = Enumerable.Range(100, 56).Select(i => (byte)i).ToArray();
            // The address bytes 0x40, 0x1A read back as 0x1A40, and the 56 bytes after them become
            // Data.
            var faz = new UsbPacket(Frame(new byte[] { 0, 63, 0, 0xFF, 0xBB, 0x40, 0x1A }.Concat(payload).ToArray()));
            Assert.Equal(UsbPacket.EnTypePacket.Cmd_Get_Faz, faz.Cmd);
            Assert.Equal(0x1A40, faz.Address);
            Assert.Equal(payload, faz.Data);

            // The data length comes from byte 1: 11 minus the 7 header bytes leaves the four data
            // bytes.
            var table = new UsbPacket(Frame(0, 11, 0, 0xFF, 0xBD, 0x38, 0x00, 1, 2, 3, 4));
            Assert.Equal(UsbPacket.EnTypePacket.Cmd_Get_Prop, table.Cmd);
            Assert.Equal(56, table.Address);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, table.Data);

            var ext = new UsbPacket(Frame(0, 7, 0, 0xFF, 0x63, 0x37, 0x02));
            Assert.Equal(UsbPacket.EnTypePacket.Cmd_Get_Extend, ext.Cmd);
            Assert.Equal(new byte[] { 0x37, 0x02 }, ext.Data);

            Assert.Equal(UsbPacket.EnTypePacket.Cmd_Okay, new UsbPacket(Frame(0, 5, 0, 0xFF, 0x23)).Cmd);
        }

        [Fact]
        public void QueueServesOldestFirstAndEnqueueFirstJumpsTheLine()
        {
            var q = new MyQueue<int>();
            q.Enqueue(1);
            q.Enqueue(2);
            // EnqueueFirst(0) puts 0 ahead of 1 and 2, so the dequeues yield 0 then 1 and leave
            // only 2.
            q.EnqueueFirst(0);
            Assert.Equal(0, q.Dequeue());
            Assert.Equal(1, q.Dequeue());
            Assert.Equal(1, q.Count);
        }

        [Fact]
        public void BlockIsSplitInto56BytePacketsWithAShortLast()
        {
            var bs = new BlockSetting(EnTypeBlock.Pim, 0x0E00, 130);
            var data = Enumerable.Range(0, 130).Select(i => (byte)i).ToArray();
            // 130 bytes split as 56 + 56 + 18. Each packet is addressed at the block start plus
            // its offset: 0x0E00, 0x0E38 (+56), 0x0E70 (+112).
            var list = DataPacketProcedures.GetListPacketsFromArray(bs, data);
            Assert.Equal(new[] { 0x0E00, 0x0E38, 0x0E70 }, list.Select(p => p.Address));
            Assert.Equal(new[] { 56, 56, 18 }, list.Select(p => p.Data.Length));
            Assert.Equal(data, list.SelectMany(p => p.Data));
        }

        [Fact]
        public void LogLinesReachTheFileSetByDirStart()
        {
            var path = Path.GetTempFileName();
            writeLogFile.writeLogFile.dirStart = path;
            LibrarySYRETIA.Classes.WriteLog.WriteText("connection to panel");
            // The shared static writer is disposed so its text is in the file before the read. It
            // is then cleared because it is bound to this temporary file.
            writeLogFile.writeLogFile.sw.Dispose();
            writeLogFile.writeLogFile.sw = null;
            Assert.Contains("| connection to panel", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
