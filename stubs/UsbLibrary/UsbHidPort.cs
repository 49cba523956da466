// Stand-in for the UsbLibrary USB HID component (outside code, not in any registry):
// UsbHidPort opens the device of its VendorId/ProductId and exchanges 64-byte output and
// 65-byte input reports. The device behind it is the stand-in panel (Panel.cs).
using System;
using StandInPanel;

namespace UsbLibrary
{
    public class UsbHidPort
    {
        public int VendorId { get; set; }
        public int ProductId { get; set; }

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDataSend;
        public event DataRecievedEventHandler OnDataRecieved;

        private bool isOpen;

        /// <summary>
        /// True while a device of this VID/PID is plugged in; cheap, may be called again and again.
        /// </summary>
        public bool Open(bool exclusive)
        {
            isOpen = Panel.IsPresent && VendorId == Panel.VendorId && ProductId == Panel.ProductId;
            return isOpen;
        }

        public void Close()
        {
            isOpen = false;
        }

        /// <summary>
        /// Hands the report to the device and returns at once; OnDataSend and the device's answer
        /// follow on other threads.
        /// </summary>
        public bool WriteOutputReport(byte[] report)
        {
            if (!isOpen || !Panel.IsPresent || report == null || report.Length < 2) return false;
            Panel.Receive(this, (byte[])report.Clone());
            return true;
        }

        internal void RaiseDataSend()
        {
            OnDataSend?.Invoke(this, EventArgs.Empty);
        }

        internal bool IsOpen
        {
            get { return isOpen; }
        }

        internal void RaiseDataRecieved(byte[] report)
        {
            if (!isOpen) return; // a closed port takes no more input
            OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(report));
        }
    }
}
