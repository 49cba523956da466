/*
 * Builds and parses framed HID reports for the device protocol. GetPacket lays out a report
 * number, a length byte, the fixed pair 00 FF and the command code. It then adds an address,
 * length or data depending on Cmd, and ends with a checksum from Func.calcCheckSumm. The frame is
 * copied into a zero-filled buffer of lengthPacket + 1 bytes. SetPacket reverses this for response
 * commands, filling Data and, for some, a 16-bit Address. EnTypePacket holds the command codes,
 * several of which are aliases of one value.
 */
using System;
using System.Text;
using libObjects;

namespace UsbHidSYRETIA
{
    public class UsbPacket
    {
        /// <summary>
        /// Report ID written to byte 0 of every frame; always 0 here.
        /// </summary>
        private byte valueReport = 0;    // номер отчета 
        /// <summary>
        /// Several members share values: Cmd_Test = ConfigGet, Cmd_Set_Faz = ConfigSet, Cmd_Okay =
        /// Ok, and several names for 0xe3. A switch matches them as one value, and ToString may
        /// print any of the shared names.
        /// </summary>
        public enum EnTypePacket
        {
            NoExecute = -1,  //пусто
            IdentGet = 0x3e,
            IdentResp = 0xbe,
            ConfigGet = 0x3d,
            ConfigSet = 0x2c, //  + данные 
            ConfigResp = 0xbd, //  + данные
            FlashErase = 0x06,
            FlashProgramm = 0x07,
            FlashResp = 0x08,
            TmErase = 0x09,
            TmGet = 0x0a,
            TmResp = 0x0b,
            JournalGet = 0x3f,
            JoutnalResp = 0xbf, //  + данные
            // обобщенные
            Ok = 0x23,
            Error = 0x17,
            StartProgramming = 0x00,
            SuccessProgramming = 0x01,
            Restart = 0x03,
            // команды прибора
            Cmd_Ping = 0x30,
            Cmd_Test = ConfigGet, // чтение таблицы блоков
            Cmd_Begin = 0x31,
            Cmd_End = 0x32,
            Cmd_Clear = 0x33,
            Cmd_Diag = 0xd0,
            Cmd_Okay = Ok,
            Cmd_KeyProg = 0xff,
            Cmd_Get_Prop = ConfigResp, //  + таблица блоков
            Cmd_Set_Prop = 0x3b, // чтение памяти: адрес + длина
            Cmd_Get_Faz = 0xbb, //  + данные
            Cmd_Set_Faz = ConfigSet, // запись памяти: адрес + данные
            Cmd_Get_Extend = 0x63, //  + данные
            Cmd_Set_Extend = 0xe3, //  + данные
            CommandPanelMK = Cmd_Set_Extend,
            E3_TO_DEVICE = Cmd_Set_Extend,
            Buffer_64 = Cmd_Set_Extend,
            RequestWrite = Cmd_Set_Extend
        }

        public EnTypePacket Cmd { get; set; }
        public byte[] Data { get; set; }
        public int Address { get; set; }
        public int Length { get; set; }

        public UsbPacket(byte[] packet)
        {
            SetPacket(packet);
           
        }
        public UsbPacket(EnTypePacket _cmd, byte[] _data = null )
        {
            Cmd = _cmd;
            Data = _data;
        }
        public UsbPacket(EnTypePacket _cmd, int address, int length, byte[] _data = null)
        {
            Cmd = _cmd;
            Address = address;          
            Length = length;
            Data = _data;
        }
        /// <summary>
        /// The result length is lengthPacket + 1 (64 with the defaults), with the frame at the
        /// start and zeros after it. ConfigSet with 56 data bytes fills exactly 64 bytes. A longer
        /// frame makes Array.Copy throw; the error is logged and the zero buffer is returned.
        /// </summary>
        public byte[] GetPacket()
        {
            byte[] p = new byte[DataPacketProcedures.lengthPacket];
            byte[] pp = new byte[DataPacketProcedures.lengthPacket + 1];
            try
            {
                // A null Data is replaced by an empty array, and the object keeps that empty
                // array.
                if (Data == null)  Data = new byte[] { };

                switch (Cmd)
                {
                    case EnTypePacket.StartProgramming: // начать программирование
                        // Fixed 11-byte frame whose length byte 10 is the size minus the report
                        // byte; the final 0x00 is overwritten with the checksum.
                        p = new byte[] { valueReport, 10, 0x00, 0xFF, 0x2C, 0x00, 0x00, 0x00,0x68,0x0C,0x00 };
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);
                        break;
                    case EnTypePacket.IdentGet: // запрос идентификационных данных
                        // 10-byte frame: bytes 5-6 take the low 16 bits of Address, bytes 7-8
                        // those of Length, and byte 9 the checksum; Data is not sent.
                        p = new byte[] { valueReport, 9, 0x00, 0xFF,    (byte)Cmd, 0x00, 0x00, 0x000, 0x00, 0x00};
                        var a = new byte[4];
                        a = BitConverter.GetBytes(Address);
                        p[5] = a[0];
                        p[6] = a[1];
                        a = new byte[4];
                        a = BitConverter.GetBytes(Length);
                        p[7] = a[0];
                        p[8] = a[1];
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);
                        break;
                    case EnTypePacket.ConfigGet: // запрос чтения настроек
                    case EnTypePacket.Cmd_Set_Prop:
                        // Same layout as IdentGet with this packet's own code. A read of 56 bytes
                        // at address 112 puts 70 00 38 00 in bytes 5-8.
                        p = new byte[] { valueReport, 9, 0x00, 0xFF,   (byte)Cmd, 0x00, 0x00, 0x00,0x00, 0x00};
                        var j = new byte[4];
                        j = BitConverter.GetBytes(Address);
                        p[5] = j[0];
                        p[6] = j[1];
                        j = BitConverter.GetBytes(Length);
                        p[7] = j[0];
                        p[8] = j[1];
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);
                        break;
                    case EnTypePacket.ConfigSet: // установить настройки + данные                        
                        // Frame size is header (5) + address (2) + Data + checksum (1) =
                        // Data.Length + 8, and the length byte is one less. Address keeps only its
                        // low 16 bits, and Length is not sent. With 56 data bytes, the frame is 64
                        // bytes and the length byte is 63.
                        p = new byte[Data.Length + 8];
                        p[0] = valueReport;
                        p[1] = (byte)(Data.Length + 7);
                        p[2] = 0x00;
                        p[3] = 0xFF;
                        p[4] = (byte)Cmd;
                        byte[] b = new byte[4];
                        b = BitConverter.GetBytes(Address);
                        p[5] = b[0];
                        p[6] = b[1];
                        Array.Copy(Data, 0, p, 7, Data.Length);
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);


                        break;

                    case EnTypePacket.JournalGet: // запрос журнала
                    case EnTypePacket.Cmd_Set_Extend:
                    case EnTypePacket.Cmd_Begin:
                    case EnTypePacket.Cmd_End:
                    case EnTypePacket.Cmd_Clear:
                    case EnTypePacket.Cmd_Ping:
                        // No address field: Data follows the command at byte 5, then the checksum.
                        // An empty Ping is 6 bytes with length byte 5.
                        p = new byte[6 + Data.Length];
                        p[0] = valueReport;
                        p[1] = (byte)(5 + Data.Length);
                        p[2] = 0x00;
                        p[3] = 0xFF;
                        p[4] = (byte)Cmd;
                        Array.Copy(Data, 0, p, 5, Data.Length);
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);
                        break;
                    case EnTypePacket.SuccessProgramming: // запись прошла успешно
                        // SuccessProgramming and Restart share this 9-byte layout on code 0x2C and
                        // differ only in byte 7 (0x01 or 0x03).
                        p = new byte[9];
                        p[0] = valueReport;
                        p[1] = (byte)0x08;
                        p[2] = 0x00;
                        p[3] = 0xFF;
                        p[4] = 0x2C;
                        p[5] = 0x00;
                        p[6] = 0x00;
                        p[7] = 0x01;
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);
                        break;
                    // новые настойки перезапускаем
                    case EnTypePacket.Restart:
                        p = new byte[9];
                        p[0] = valueReport;
                        p[1] = (byte)0x08;
                        p[2] = 0x00;
                        p[3] = 0xFF;
                        p[4] = 0x2C;
                        p[5] = 0x00;
                        p[6] = 0x00;
                        p[7] = 0x03;
                        p[p.Length - 1] = (byte)Func.calcCheckSumm(p);
                        break;
                    // другие  версии командного протокола не поддерживаются
                    default:
                        // For any command without a case, p is still the all-zero array, so the
                        // result is all zeros.
                        break;
                }

                // Only p.Length bytes are copied; the rest of pp stays zero.
                Array.Copy(p, 0, pp, 0, p.Length);
            }
            catch (Exception e)
            {
                LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("GetPacket  " + e.Message, true);
            }
            return pp;
        }

        /// <summary>
        /// packet[1] counts the header and the payload; the response's Address is a signed
        /// 16-bit value from bytes 5-6, and the payload starts at byte 7 (packet[1] minus 7 bytes)
        /// for identification and settings, byte 5 (packet[1] minus 5 bytes) for the journal.
        /// </summary>
        public void SetPacket(byte[] packet)
        {
            // lData counts the bytes after the command byte: packet[1] = 63 gives 58, of which 2
            // are address and 56 are data.
            int lData = packet[1] - 5;
            // Codes not listed below still set Cmd but leave Data and Address unchanged.
            Cmd = (EnTypePacket)packet[4];
            switch (Cmd)
            {
                case EnTypePacket.IdentResp:
                case EnTypePacket.ConfigResp:
                case EnTypePacket.Cmd_Get_Faz:
                case EnTypePacket.Cmd_Diag:
                    // A packet[1] below 7 makes this size negative and throws; the report must
                    // also hold 7 + Data.Length bytes for the copy.
                    Data = new byte[lData - 2];
                    Array.Copy(packet, 7, Data, 0, Data.Length);
                    var bd = new byte[2];
                    Array.Copy(packet, 5, bd, 0, bd.Length);
                    Address = BitConverter.ToInt16(bd, 0);
                    break;
                case EnTypePacket.JoutnalResp:
                case EnTypePacket.Cmd_Get_Extend:
                    Data = new byte[lData];
                    Array.Copy(packet, 5, Data, 0, Data.Length);
                    break;


            }
        }
    }
}
