using UsbHidSYRETIA;
using System.Linq;
using Xunit;

namespace PelreNor.Tests
{
    public class PacketTests
    {
        [Fact]
        public void ReadRequestIsFramedWithAddressLengthAndChecksum()
        {
            var p = new UsbPacket(UsbPacket.EnTypePacket.Cmd_Test, 0, 56).GetPacket();
            Assert.Equal(new byte[] { 0x00, 0x09, 0x00, 0xFF, 0x3D, 0x00, 0x00, 0x38, 0x00, 0x82 }, p.Take(10));
        }
    }
}
