/*
 * Wraps a HID port and runs a stop-and-wait send loop over a packet queue. Callers add packets and
 * then call SendPacket repeatedly. WriteData writes the tail packet without removing it and sets
 * waytingSendPacket; PacketOk clears the wait and DeletePacket drops the sent packet, which lets
 * the next one go. If SendPacket is called eight times in a row while still waiting, the same
 * packet is written again after a pause. Port events are passed on as Connection, DisConnection,
 * DataSend and DataRecieved, and any received report also resets the wait counter.
 */
using System;
using System.Threading;
using System.Timers;

namespace UsbHidSYRETIA
{
    // Класс состояния порта
        
    public class UsbObject
    {
        public delegate void DelegateConnection();
        public delegate void DelegateDataReceived(byte[] data);
        public delegate void DelegateDataSend();
        public delegate void DelegateDisConnection();

        public event DelegateDataSend DataSend;
        public event DelegateDataReceived DataRecieved;
        public event DelegateConnection Connection;
        public event DelegateDisConnection DisConnection;
        public UsbLibrary.UsbHidPort Usb { get; set; }

        /// <summary>
        /// False when there is no port; otherwise each read calls Usb.Open(true), so checking the
        /// property also tries to open the port.
        /// </summary>
        public bool IsConnect
        {
            get
            {
                if (Usb == null)
                    return false;

                return Usb.Open(true);
            }
        }

        public bool isConnectionTemp { get; set; } = false;

        /// <summary>
        /// True from a successful write until PacketOk, ClearQueue, SendStart or the retry path
        /// clears it; while true, WriteData sends nothing.
        /// </summary>
        public bool waytingSendPacket { get; set; } = false;
        /// <summary>
        /// Milliseconds ReSendPacket blocks the calling thread before writing again; changed by
        /// SetSleepResend.
        /// </summary>
        private int intervalResend = 500; // задержка между посылкой пакета
        /// <summary>
        /// The tail packet (Peek) is the one written, and it stays queued until DeletePacket.
        /// </summary>
        public MyQueue<UsbPacket> listPacked { get; set; } = new MyQueue<UsbPacket>();
        /// <summary>
        /// Set on each successful write; WriteData skips calls made less than 10 after it, as
        /// measured by Debugging.TimeIntreval.
        /// </summary>
        public DateTime SendTime = DateTime.Now;
        public DateTime RecievedTime = DateTime.Now;

        public bool TestPacket {
            get {return testPacket; }
            set
            {
                testPacket = value;
                LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("//---Test = " + (value ? "true" : "false" ), true);
            }
        } // для тестового обмена без использования тестера

        private bool testPacket = true; // для тестового обмена без использования тестера
        /// <summary>
        /// True only while an add runs; DeletePacket and ClearQueue return without acting while it
        /// is set.
        /// </summary>
        public bool IsAddPacket { get; set; } = false;
        /// <summary>
        /// Counts SendPacket calls made while waiting; reset to 0 by any received report and when
        /// the retry threshold is reached.
        /// </summary>
        public int counterWaytingPacket { get; set; } = 0;
        public UsbPacket LastSendPacket { get; set; }
        /// <summary>
        /// Set by SendStop and SendStart. When false, SendPacket does nothing, and the AddPacket
        /// overloads taking an address or a UsbPacket drop packets unless forse is true.
        /// </summary>
        private bool isSend = true;

        /// <summary>
        /// Конструктор
        /// </summary>
        public UsbObject()
        {
        }

        /// <summary>
        /// Puts the packet where Peek reads it, so it is sent next, ahead of everything queued; it
        /// is queued even after SendStop.
        /// </summary>
        public void AddFirstPacket(UsbPacket.EnTypePacket cmd, byte[] data, bool forse = false)
        {
            IsAddPacket = true;

            listPacked.EnqueueFirst(new UsbPacket(cmd, data));
            IsAddPacket = false;
        }
        public void AddPacket(UsbPacket.EnTypePacket cmd, byte[] data, bool forse = false)
        {
            IsAddPacket = true;

            listPacked.Enqueue(new UsbPacket(cmd, data));
            IsAddPacket = false;
        }

        public void AddPacket(UsbPacket.EnTypePacket cmd, int address,int length, byte[] data, bool forse = false)
        {
            IsAddPacket = true;
            // The packet is dropped silently while sending is stopped, unless forse is set;
            // IsAddPacket is reset on this early return too.
            if (!isSend && !forse) { IsAddPacket = false; return; }

            listPacked.Enqueue(new UsbPacket(cmd, address, length, data));
            IsAddPacket = false;
        }
        public void AddPacket(UsbPacket up, bool forse = false)
        {
            IsAddPacket = true;
            if (!isSend && !forse) { IsAddPacket = false; return; }

            listPacked.Enqueue(up);
            IsAddPacket = false;
        }

        public void DeletePacket()
        {
            // Removes the tail item, which is the packet WriteData last wrote; does nothing while
            // an add runs or when the queue is empty.
            if (IsAddPacket) return;

            if (listPacked.Count == 0) { return; }

            listPacked.Dequeue();
        }

        public void ClearQueue()
        {            
            // Skipped entirely while an add runs; otherwise it also clears the waiting flag, so
            // the next SendPacket can write a new packet.
            if (IsAddPacket) return;
            listPacked.Clear();
            LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("ClearQueue", true);
            waytingSendPacket = false;
        }

        public byte[] GetDataPacket()
        {
            // Data of the tail packet, the one sent next or awaiting a reply; throws when the
            // queue is empty.
            return listPacked.Peek().Data;
        }
        public int CountPacketToList()
        {
            return listPacked.Count;
        }

        /// <summary>
        /// Подключение USB - устройства
        /// </summary>
        public bool ConnectionUsbObject(int vid, int pid)
        {
            
            // Replaces Usb with a new port on each call and hooks its events before opening; any
            // exception during setup or open yields false.
            try
            {
                Usb = new UsbLibrary.UsbHidPort();
                Usb.VendorId = vid;
                Usb.ProductId = pid;

                // подключаем события поступления данных, нажатия и извлечения и обработчики
                // событий

                Usb.OnDataSend += new EventHandler(Usb_OnDataSend);
                Usb.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(Device_DataReceived);
                Usb.OnSpecifiedDeviceArrived += new EventHandler(Device_OnConnected);
                Usb.OnSpecifiedDeviceRemoved += new EventHandler(Device_OnDisConnected);

                // открываем USB-порт
                var isOpen = (Usb.Open(true));

                // A successful open raises Connection right away.
                if(isOpen) Device_OnConnected(Usb, new EventArgs());
                
                RecievedTime = DateTime.Now;

                return isOpen; //вернем значение  открыто или закрыто устройство
            }
            catch
            {
                return false;
            }
        }

      

        private void Usb_OnDataSend(object sender, EventArgs e)
        {
            if (DataSend != null)
                DataSend();
        }
        private void Device_OnConnected(object sender, EventArgs e)
        {
            Connection?.Invoke();
        }
        /// <summary>
        /// Closes and drops the port before raising DisConnection, so handlers see Usb as null and
        /// IsConnect as false.
        /// </summary>
        public void Device_OnDisConnected(object sender, EventArgs e)
        {
            LibrarySYRETIA.Classes.WriteLog.WriteText("***************************DISCONNECT***************************");
            DisconnectUsbObject();
            DisConnection?.Invoke();
        }

        private void Device_DataReceived(object sender, UsbLibrary.DataRecievedEventArgs args)
        {
            // Any incoming report counts as activity: it updates RecievedTime and resets the retry
            // counter, whatever the report contains.
            RecievedTime = DateTime.Now;
            counterWaytingPacket = 0;
            DataRecieved?.Invoke(args.data);
        }
        

        // Отключение USB - устройства
        public void DisconnectUsbObject()
        {
            if (Usb != null)
            {
                // Close then null, so later IsConnect reads return false and a second call does
                // nothing.
                Usb.Close();
                Usb = null;
            }
        }

        public void PacketOk()
        {
            waytingSendPacket = false;
        }
        public void SetSleepResend(int interval = 500)
        {
            intervalResend = interval;
        }

        public void SendPacket()
        {
            if (!isSend) return;  
            // если ничего не говорят про пакет - шлем следующий       
            if (!waytingSendPacket)
            {
                WriteData();
                return;                
            }

            // если долго не было ответа - шлем снова этот же пакет
            if (CounterError())
            {
                ReSendPacket();
            }
        }

        /// <summary>
        /// Повторная отправка пакета
        /// </summary>
        public void ReSendPacket()
        {
            // Blocks the calling thread for intervalResend ms (500 by default). Clearing the flag
            // lets WriteData write the same tail packet again.
            Thread.Sleep(intervalResend);
            LibrarySYRETIA.Classes.WriteLog.WriteText("***************************RESEND PACKET****************************");
            waytingSendPacket = false;
            WriteData();
        }

        private bool CounterError()
        {
            LibrarySYRETIA.Classes.WriteLog.WriteText(">>> Counter Error: " + counterWaytingPacket);
            // The count is logged before it is increased: the log shows 0 to 7, and the eighth
            // waiting call raises it to 8 and returns true.
            counterWaytingPacket++;
            if (counterWaytingPacket > 7)
            {
                counterWaytingPacket = 0;
                waytingSendPacket = false;
                return true;
            }
            return false;
        }

        public byte[] ReadData()
        {
            // Always returns an empty array; incoming data arrives through DataRecieved.
            return new byte[0];
        }
        public void SendStop()
        {
            isSend = false;
        }
        public void SendStart()
        {
            isSend = true;
            // Also clears the waiting flag, so sending resumes with the tail packet even if its
            // reply never came.
            waytingSendPacket = false;
        }
        /// <summary>
        /// Запись пакета
        /// </summary>
        public void WriteData()
        {
           
            // Throttle: returns without sending when less than 10 has passed since the last write.
            if (LibrarySYRETIA.Classes.Debugging.TimeIntreval(SendTime) < 10) return;

            if (waytingSendPacket) return;
            try
            {
                if (CountPacketToList() <= 0)
                {
                    return;
                }

                // Peek rather than Dequeue: the packet stays queued so it can be written again,
                // until DeletePacket removes it.
                LastSendPacket = listPacked.Peek();
                if (LastSendPacket == null) return;
                // Only a write the port reports as successful sets SendTime and the waiting flag.
                // A failed write leaves the flag clear, so the next SendPacket tries again. An
                // exception, such as from a null Usb after a disconnect, is logged and swallowed.
                if (Usb.WriteOutputReport(LastSendPacket.GetPacket()))
                {
                    LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("- Send Packet:    CMD: "  + LastSendPacket.Cmd.ToString()   + "   "  + LibrarySYRETIA.Classes.ArrayOperation.ConvertArrayToString(LastSendPacket.GetPacket(), "-"), true);
                    SendTime = DateTime.Now;
                    waytingSendPacket = true;
                }
            }
            catch (Exception e)
            {
                LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("WriteData  " + e.Message, true);
            }

        }
    }
}
