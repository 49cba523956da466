/*
 * Drives UsbObject directly, without Form1, against the panel of StandInPanel. The constructor
 * shows a window so the panel appears, resets the panel and connects. OnReply stores each reply
 * and releases the request in flight, and Until with send calls SendPacket as the program's USB
 * thread would. Tests queue packets, pump until replies arrive or the queue empties, then check
 * the raw reports and data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UsbHidSYRETIA;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>
    /// The program's USB link (UsbObject and its queue) against the stand-in panel behind the
    /// UsbLibrary port. The panel is shared by the process, so tests using it share this collection.
    /// </summary>
    [Collection("Panel")]
    public class UsbLinkTests : IDisposable
    {
        private readonly Form window = new Form();
        private readonly UsbObject usb = new UsbObject();
        /// <summary>
        /// Every raw report received, in arrival order. It is locked on each access because OnReply
        /// adds to it while the tests read it.
        /// </summary>
        private readonly List<byte[]> replies = new List<byte[]>();
        /// <summary>
        /// Counts DataSend events with Interlocked. UnansweredPacketIsSentAgain waits for this to
        /// reach two.
        /// </summary>
        private int sent;

        public UsbLinkTests()
        {
            window.Show(); // the panel shows up once a window of the program has its handle
            StandInPanel.Panel.Reset();
            usb.DataSend += () => Interlocked.Increment(ref sent);
            usb.DataRecieved += OnReply;
            // Without send, Until only polls, so this retries the connection for up to 30 s.
            Assert.True(Until(() => usb.ConnectionUsbObject(1155, 3587)), "no panel");
        }

        public void Dispose()
        {
            usb.DisconnectUsbObject();
            window.Dispose();
        }

        // As Form1 does: a reply to the request in flight removes it and lets the next one go.
        private void OnReply(byte[] data)
        {
            var p = new UsbPacket(data);
            lock (replies) replies.Add(data);
            // Cmd_Okay and Cmd_Get_Prop replies always release the request. A Cmd_Get_Faz reply
            // releases it only when its address matches the last sent packet, so a reply for
            // another address leaves the request queued.
            if (p.Cmd == UsbPacket.EnTypePacket.Cmd_Okay || p.Cmd == UsbPacket.EnTypePacket.Cmd_Get_Prop
                || (p.Cmd == UsbPacket.EnTypePacket.Cmd_Get_Faz && p.Address == usb.LastSendPacket.Address))
            {
                usb.DeletePacket();
                usb.PacketOk();
            }
        }

        // Runs the sending loop of the program's USB thread until the condition holds.
        private bool Until(Func<bool> done, bool send = false, int timeoutMs = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                // On timeout it returns false without checking done a final time.
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                // Each 2 ms pass calls SendPacket once. Without send, nothing is sent while
                // waiting.
                if (send) usb.SendPacket();
                Thread.Sleep(2);
            }
            return true;
        }

        private List<UsbPacket> Replies(UsbPacket.EnTypePacket cmd)
        {
            // Re-parses every stored report on each call, so the counts include replies from
            // earlier steps of the same test.
            lock (replies) return replies.Select(r => new UsbPacket(r)).Where(p => p.Cmd == cmd).ToList();
        }

        private byte[] ReadTable()
        {
            // The 72-byte table is read in two requests: 56 bytes at address 0, then 16 bytes at
            // address 56.
            usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, 0, 56, null);
            usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, 56, 16, null);
            Assert.True(Until(() => Replies(UsbPacket.EnTypePacket.Cmd_Get_Prop).Count == 2 && usb.CountPacketToList() == 0, true));
            var table = new byte[72];
            foreach (var p in Replies(UsbPacket.EnTypePacket.Cmd_Get_Prop))
                Array.Copy(p.Data, 0, table, p.Address, p.Address == 0 ? 56 : 16);
            return table;
        }

        private static BlockSetting Block(byte[] table, EnTypeBlock t)
        {
            // Block type t takes bytes 4t to 4t+3 of the table. For example, type 2 uses bytes 8
            // to 11.
            return new BlockSetting((int)t, table.Skip(4 * (int)t).Take(4).ToArray());
        }

        [Fact]
        public void BlockTableReadArrivesAsInputReport()
        {
            usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Test, 0, 56, null);
            Assert.True(Until(() => Replies(UsbPacket.EnTypePacket.Cmd_Get_Prop).Count == 1, true));

            byte[] raw;
            lock (replies) raw = replies.Single();
            // The first seven bytes are a header compared byte for byte, and the table data starts
            // at byte 7.
            Assert.Equal(65, raw.Length);
            Assert.Equal(new byte[] { 0x00, 63, 0x00, 0xFF, 0xBD, 0x00, 0x00 }, raw.Take(7));
            var panel = Block(raw.Skip(7).ToArray(), EnTypeBlock.Panel);
            Assert.Equal(0x1900, panel.Address);
            Assert.Equal(354, panel.Length);
            Assert.Equal(0, usb.CountPacketToList());
        }

        [Fact]
        public void WrittenBlockReadsBack()
        {
            var user = Block(ReadTable(), EnTypeBlock.User);
            var names = new byte[user.Length];
            // The fixed seed gives the same bytes on every run.
            new Random(4).NextBytes(names);
            foreach (var p in DataPacketProcedures.GetListPacketsFromArray(user, names))
                usb.AddPacket(p);
            Assert.True(Until(() => usb.CountPacketToList() == 0, true));

            // Reads the block back in steps of at most 56 bytes. For example, a 120-byte block is
            // requested as 56, 56, then 8 bytes.
            for (int a = user.Address; a < user.Address + user.Length; a += 56)
                usb.AddPacket(new UsbPacket(UsbPacket.EnTypePacket.Cmd_Set_Prop, a, Math.Min(56, user.Address + user.Length - a)));
            Assert.True(Until(() => usb.CountPacketToList() == 0, true));

            // The extra 56 bytes keep the copy of a full 56 bytes from the last, shorter reply in
            // range. Only the first Length bytes are compared.
            var image = new byte[user.Length + 56];
            foreach (var p in Replies(UsbPacket.EnTypePacket.Cmd_Get_Faz))
                Array.Copy(p.Data, 0, image, p.Address - user.Address, 56);
            Assert.Equal(names, image.Take(user.Length));
        }

        [Fact]
        public void UnansweredPacketIsSentAgain()
        {
            // the acknowledgement of a presented device gets no reply from the panel
            usb.AddPacket(UsbPacket.EnTypePacket.Cmd_Set_Extend, new byte[] { 0x46 });
            // With no reply, the request stays queued and SendPacket sends it again, so a second
            // DataSend shows the resend.
            Assert.True(Until(() => sent >= 2, true));

            Assert.Equal(1, usb.CountPacketToList());
            Assert.Equal(new byte[] { 0x46 }, usb.LastSendPacket.Data);
            lock (replies) Assert.Empty(replies);
        }
    }
}
