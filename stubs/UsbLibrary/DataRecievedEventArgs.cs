// Stand-in for the UsbLibrary USB HID component (outside code, not in any registry):
// the arguments of its input-report event and the delegate that carries them.
using System;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        /// <summary>The input report: report id, then 64 bytes.</summary>
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }
}
