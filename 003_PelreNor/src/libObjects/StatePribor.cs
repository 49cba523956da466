/*
 * Decodes raw status byte arrays from a device into typed state objects and readable text, and
 * builds USB packets for reading or writing configuration memory. StatePribor walks one status
 * buffer at fixed offsets, passes a 4-byte slice to StateFaultPribor, then reads counted runs of
 * 4-byte records into StateZone and StateDevice objects numbered from 1. StateModemItems parses a
 * modem buffer plus a separate debug buffer, and its ToString picks a text layout by modem type.
 * The nested StaticProcedures classes turn an integer bit mask into a "; "-joined label list.
 * PacketWrapperRead splits an address range into read packets, and PacketWrapperWrite wraps one
 * data chunk in a write packet.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LibrarySYRETIA.Classes;

namespace libObjects
{
    /// <summary>
    /// Parses the whole status buffer during construction, so every property is filled as soon as
    /// the constructor returns; there is no length check, so a buffer shorter than the offsets it
    /// reaches throws from Array.Copy or an index.
    /// </summary>
    public class StatePribor
    {
        /// <summary>
        /// Kept from the constructor so ParseData can read it again; ParseData never writes to it.
        /// </summary>
        private byte[] data;
        public int TypePribor { get; set; }
        public int HV { get; set; }
        public int FV { get; set; }
        public int SerNumber { get; set; }
        public StateFaultPribor faultPribor { get; set; }
        public int Voltage { get; set; }
        public Pribor.EnModePribor ModePribor { get; set; }
        public List<LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>> StateOutputLine { get; set; } = new List<LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>>();
        public List<bool> MaskJamper { get; set; } = new List<bool>();
        /// <summary>
        /// Raw copy of byte 25, kept next to the per-bit MaskJamper list so callers can use either
        /// form.
        /// </summary>
        public byte MaskJamperByte;
        /// <summary>
        /// Read from the single byte that follows the device records, so its position depends on
        /// MaxCountKey, CountZones and CountDevice.
        /// </summary>
        public byte MaskJamperByte2;
        public int MaxCountKey { get; set; }
        public List<StateZone> StatesZones { get; set; } = new List<StateZone>();
        public int CountZones { get; set; }
        public List<StateDevice> StatesDevices { get; set; } = new List<StateDevice>();
        public int CountDevice { get; set; }

        /// <summary>
        /// Parsing happens here, so a malformed buffer makes construction itself fail.
        /// </summary>
        public StatePribor(byte[] _data)
        {
            data = _data;
            ParseData();
        }

        /// <summary>
        /// Fixed header layout: bytes 0-3 type, 4-5 HV, 6-7 FV, 8-11 serial, 16-19 fault flags,
        /// 20-21 output lines, 23 voltage, 24 mode, 25 jumper mask, 26 MaxCountKey. BitConverter
        /// reads the multi-byte fields in the machine's byte order, which is little-endian on the
        /// usual platforms.
        /// </summary>
        public void ParseData()
        {
            byte[] _data = new byte[4];
            System.Array.Copy(data, 0, _data, 0, _data.Length);
            // Each field gets its own fresh temporary array; the copy is needed because
            // BitConverter and the fault parser read from offset 0 of the slice.
            TypePribor = BitConverter.ToInt32(_data, 0);

            _data = new byte[2];
            System.Array.Copy(data, 4, _data, 0, _data.Length);
            // ToInt16 is signed, so a stored value of 0x8000 or above comes out negative in HV and
            // FV.
            HV = BitConverter.ToInt16(_data, 0);

            _data = new byte[2];
            System.Array.Copy(data, 6, _data, 0, _data.Length);
            FV = BitConverter.ToInt16(_data, 0);

            _data = new byte[4];
            System.Array.Copy(data, 8, _data, 0, _data.Length);
            SerNumber = BitConverter.ToInt32(_data, 0);
            
            // Bytes 12-15 are not read; the fault flags come from bytes 16-19.
            _data = new byte[4];
            System.Array.Copy(data, 16, _data, 0, _data.Length);
            faultPribor = new StateFaultPribor(_data);
            
            // Byte 22 is not read; Voltage is the raw byte value, 0 to 255.
            Voltage = data[23];
            
            // The byte is cast without a range check, so a value with no matching enum member is
            // kept as a bare number.
            ModePribor = (Pribor.EnModePribor)data[24];

            // Cleared first so a repeated ParseData call rebuilds the list instead of adding to
            // it.
            StateOutputLine.Clear();
            // Each of the eight calls pairs the same bit position in two bytes: data[20] decides
            // whether that output is listed at all, and data[21] gives its state. For example,
            // data[20]=0x05 and data[21]=0x04 list only the first and third labels, with states
            // false and true.
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 0, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("Сирена", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 0, 1) == 1 ? true : false));
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 1, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("Лампа", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 1, 1) == 1 ? true : false));
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 2, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("ПЦН 1", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 2, 1) == 1 ? true : false));
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 3, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("ПЦН 2", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 3, 1) == 1 ? true : false));
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 4, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("ПЦН 3", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 4, 1) == 1 ? true : false));
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 5, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("ОПВ", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 5, 1) == 1 ? true : false));            
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 6, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("Реле 5", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 6, 1) == 1 ? true : false));
            if (LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[20], 7, 1) == 1)
                StateOutputLine.Add(new LibrarySYRETIA.Classes.ExtensionClassis.TBool<string>("Реле 6", LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[21], 7, 1) == 1 ? true : false));

            // Rebuilt each call; bit 0 of byte 25 becomes element 0, so the list always has
            // exactly 8 entries.
            MaskJamper = new List<bool>();
            BitArray bitsMaskJamper = new BitArray(new byte[] { data[25] });
            for (int i = 0; i < 8; i++)
                MaskJamper.Add(bitsMaskJamper.Get(i));
            MaskJamperByte = data[25];

            // From here on the layout is variable, and index tracks the read position.
            int index = 26;
            MaxCountKey = data[26];
            index++;
            // Skips MaxCountKey/8 bytes using integer division. For example, MaxCountKey=16 moves
            // index from 27 to 29, and MaxCountKey=12 skips only 1 byte.
            index += MaxCountKey / 8;

            // A count byte, then that many 4-byte zone records. With CountZones=3 read at byte 29,
            // the zones occupy 30-41 and the device count sits at 42.
            CountZones = data[index];
            index++;
            for (int i = 0; i < CountZones; i++)
            {
                _data = new byte[4];
                System.Array.Copy(data, index, _data, 0, _data.Length);
                StateZone _zone = new StateZone(_data);
                // Numbers are positional and 1-based, because the zone record itself carries no
                // number.
                _zone.Number = i + 1;

                StatesZones.Add(_zone);
                index += _data.Length;
            }

            // Same pattern as the zones: a count byte, then CountDevice records of 4 bytes each,
            // numbered from 1 by position.
            CountDevice = data[index];
            index++;
            for (int i = 0; i < CountDevice; i++)
            {
                _data = new byte[4];
                System.Array.Copy(data, index, _data, 0, _data.Length);
                StateDevice _dev = new StateDevice(_data);
                _dev.Number = i + 1;
                StatesDevices.Add(_dev);
                index += _data.Length;
            }
            MaskJamperByte2 = data[index];
            index++;
        }
    }

    /// <summary>
    /// Unpacks a 4-byte fault word into named flags; BitArray numbers bits from the least
    /// significant bit of byte 0, so bit 8 is the low bit of byte 1.
    /// </summary>
    public class StateFaultPribor
    {
        private byte[] data;
        public bool PriborOff { get; set; }
        public bool FaultPower { get; set; }
        public bool FaultPowerIn1 { get; set; }
        public bool FaultPowerIn2 { get; set; }
        public bool FaultRip { get; set; }
        public bool No220 { get; set; }
        public bool FaultAB { get; set; }
        public bool BodyOpen { get; set; }
        public bool FaultWareLineLamp { get; set; }
        public bool FaultWareLineCir { get; set; }
        public bool FaultWareLineDoskaOutput { get; set; }
        public bool FaultOutput12V { get; set; }
        public bool IsConnectRS485 { get; set; }
        public bool FaultTM { get; set; }
        public bool FaultLineStart { get; set; }
        public bool FaultModem { get; set; }
        public bool FaultLoker { get; set; }
        public bool FaultRR { get; set; }

        public StateFaultPribor(byte[] _data)
        {
            data = _data;
            ParseData();
        }

        private void ParseData()
        {
            BitArray bit = new BitArray(data);
            PriborOff = bit.Get(0);
            FaultPower = bit.Get(1);
            FaultPowerIn1 = bit.Get(2);
            FaultPowerIn2 = bit.Get(3);
            FaultRip = bit.Get(4);
            No220 = bit.Get(5);
            FaultAB = bit.Get(6);
            BodyOpen = bit.Get(7);
            FaultWareLineLamp = bit.Get(8);
            FaultWareLineCir = bit.Get(9);
            FaultWareLineDoskaOutput = bit.Get(10);
            FaultOutput12V = bit.Get(11);
            // Bits 12-14 are not read; the next flag is taken from bit 15, and bits 16-20 come
            // from the third byte.
            IsConnectRS485 = bit.Get(15);
            FaultTM = bit.Get(16);
            FaultLineStart = bit.Get(17);
            FaultModem = bit.Get(18);
            FaultLoker = bit.Get(19);
            FaultRR = bit.Get(20);
        }

        public static class StaticProcedures
        {
            /// <summary>
            /// Builds a "; "-terminated label for every set bit of state, skipping bit 14; an empty
            /// string means no bit was set. The second argument is read only when bit 18 is set.
            /// </summary>
            public static string GetMaskStateString(int state, int maskInterficeKommunicator)
            {
                string res = "";
                // Wrapping the int in a BitArray makes bit 0 the least significant bit of state.
                BitArray bit = new BitArray(new int[] { state });
                if (bit.Get(0))
                    res += "Прибор выключен; ";
                if (bit.Get(1))
                    res += "Питания прибора; ";
                if (bit.Get(2))
                    res += "Ввода питания1; ";
                if (bit.Get(3))
                    res += "Ввода питания2; ";
                if (bit.Get(4))
                    res += "РИП; ";
                if (bit.Get(5))
                    res += "Нет сети 220; ";
                if (bit.Get(6))
                    res += "АБ; ";
                if (bit.Get(7))
                    res += "Вскрытие корпуса; ";
                if (bit.Get(8))
                    res += "Проводного светового оповещателя; ";
                if (bit.Get(9))
                    res += "Проводного звукового оповещателя; ";
                if (bit.Get(10))
                    res += "Проводного табло Выход; ";
                if (bit.Get(11))
                    res += "КЗ/Перегрузка по выходу +ЗВУК/ЛАМПА; ";
                if (bit.Get(12))
                    res += "Потеря связи (RS-485); ";
                if (bit.Get(13))
                    res += "Прочая; ";
                if (bit.Get(15))
                    res += "Связь с УРС; ";
                if (bit.Get(16))
                    res += "СЛ4 (ТМ); ";
                if (bit.Get(17))
                    res += "Дистанционный пуск; ";
                // For bit 18, the label gets the names of the interfaces whose bits are set in
                // maskInterficeKommunicator; with no such bits it gets the bare label.
                if (bit.Get(18))
                {
                    string s = "";
                    BitArray bitCommunic = new BitArray(new int[] { maskInterficeKommunicator });
                    if (bitCommunic.Get(0))
                        s += "Sim1, ";
                    if (bitCommunic.Get(1))
                        s += "Sim2, ";
                    if (bitCommunic.Get(2))
                        s += "Ethernet, ";
                    if (bitCommunic.Get(3))
                        s += "WiFi, ";
                    if (s.Length > 0)
                    {
                        // Removes the trailing ", " left by the last name, so mask 0x05 yields
                        // "Sim1, Ethernet".
                        s = s.Remove(s.Length - 2);
                        res += "Коммуникатор (" + s + "); ";
                    }
                    else
                        res += "Коммуникатор; ";
                }
                if (bit.Get(19))
                    res += "Замок; ";
                if (bit.Get(20))
                    res += "Радиосвязь; ";
                return res;
            }
        }
    }

    /// <summary>
    /// Holds one 4-byte zone record; only bits 0-15, the first two bytes, are turned into flags,
    /// and Number is set afterwards by StatePribor.
    /// </summary>
    public class StateZone
    {
        private byte[] data;
        public int Number { get; set; }
        public bool Test { get; set; }
        public EnOnOff State { get; set; }
        public bool DeviceOn { get; set; }
        public bool Fault { get; set; }
        public bool FaultRR { get; set; }
        public bool BatteryDead1 { get; set; }
        public bool BatteryDead2 { get; set; }
        public bool Dusting { get; set; }
        public bool LinkLost { get; set; }
        public bool BodyOpen { get; set; }
        public bool ActionEvent { get; set; }
        public bool Alarm { get; set; }
        public bool Fire { get; set; }
        public bool Fire2 { get; set; }
        public bool Attention { get; set; }
        public bool Silent { get; set; }

        public StateZone(byte[] _data)
        {
            data = _data;
            ParseData();
        }

        private void ParseData()
        {
            // Accepts exactly 4 bytes; null or any other length throws before any property is set.
            if (data == null || data.Length != 4)
                throw new Exception("ParseDataВ состоянии зоны ожидается массив в 4 байта и более");
            // The flag order here differs from the property order: bit 7 feeds FaultRR, and bit 11
            // feeds Attention, not Alarm.
            BitArray bit = new BitArray(data);
            Test = bit.Get(0);
            State = bit.Get(1) ? EnOnOff.On : EnOnOff.Off;
            DeviceOn = bit.Get(2);
            Fault = bit.Get(3);
            BatteryDead1 = bit.Get(4);
            BatteryDead2 = bit.Get(5);
            Dusting = bit.Get(6);
            FaultRR = bit.Get(7);
            LinkLost = bit.Get(8);
            BodyOpen = bit.Get(9);
            ActionEvent = bit.Get(10);
            Attention = bit.Get(11);
            Alarm = bit.Get(12);
            Fire = bit.Get(13);
            Fire2 = bit.Get(14);
            Silent = bit.Get(15);
        }

        public static class StaticProcedures
        {
            /// <summary>
            /// Same bit-to-label scheme as the fault mask: each set bit among 0-15 adds its label
            /// followed by "; ", and higher bits are ignored.
            /// </summary>
            public static string GetMaskStateString(int state)
            {
                string res = "";
                BitArray bit = new BitArray(new int[] { state });
                if (bit.Get(0))
                    res += "Тест; ";
                if (bit.Get(1))
                    res += "Взят/Снят с охраны; ";
                if (bit.Get(2))
                    res += "Включен АЭ; ";
                if (bit.Get(3))
                    res += "Неисправность (общая); ";
                if (bit.Get(4))
                    res += "Разряд основной батареи/неиспр основ. ИП АЭ; ";
                if (bit.Get(5))
                    res += "Разряд/отсут резервной батареи/неиспр резерв. ИП АЭ; ";
                if (bit.Get(6))
                    res += "Запыление; ";
                if (bit.Get(7))
                    res += "Неисправность АЭ зоны; ";
                if (bit.Get(8))
                    res += "Потеря связи с АЭ зоны; ";
                if (bit.Get(9))
                    res += "Вскрытие АЭ; ";
                if (bit.Get(10))
                    res += "Сработка; ";
                if (bit.Get(11))
                    res += "Внимание; ";
                if (bit.Get(12))
                    res += "Тревога; ";
                if (bit.Get(13))
                    res += "Пожар1; ";
                if (bit.Get(14))
                    res += "Пожар2; ";
                if (bit.Get(15))
                    res += "Тихая тревога; ";
                return res;
            }
        }
    }

    /// <summary>
    /// Same 16 flag bits as a zone record, plus a zone number and a type taken from bytes 2 and 3.
    /// </summary>
    public class StateDevice
    {
        private byte[] data;
        public int Number { get; set; }
        public int NumberZone { get; set; }
        public int Type { get; set; }  // 0-не опред,127-удален из зоны
        public bool Test { get; set; }
        public EnOnOff State { get; set; }
        public bool DeviceOn { get; set; }
        public bool Fault { get; set; }
        public bool FaultRR { get; set; }
        public bool BatteryDead1 { get; set; }
        public bool BatteryDead2 { get; set; }
        public bool Dusting { get; set; }
        public bool LinkLost { get; set; }
        public bool BodyOpen { get; set; }
        public bool ActionEvent { get; set; }
        public bool Alarm { get; set; }
        public bool Fire { get; set; }
        public bool Fire2 { get; set; }
        public bool Attention { get; set; }
        public bool Silent { get; set; }

        public StateDevice(byte[] _data)
        {
            data = _data;
            ParseData();
        }

        public void ParseData()
        {
            if (data == null || data.Length != 4)
                throw new Exception("ParseDataВ состоянии АЭ ожидается массив в 4 байта и более");
            // The zone number comes from byte 2 through Func.getIntFromByte, called with 2 and
            // 0x3F; the type comes from byte 3, called with 0 and 127.
            NumberZone = Func.getIntFromByte(data[2], 2, 0x3F);
            Type = Func.getIntFromByte(data[3], 0, 127);
            // The flags read only the first two bytes, so bytes 2-3 never affect them.
            BitArray bit = new BitArray(data);
            Test = bit.Get(0);
            State = bit.Get(1) ? EnOnOff.On : EnOnOff.Off;
            DeviceOn = bit.Get(2);
            Fault = bit.Get(3);
            BatteryDead1 = bit.Get(4);
            BatteryDead2 = bit.Get(5);
            Dusting = bit.Get(6);
            FaultRR = bit.Get(7);
            LinkLost = bit.Get(8);
            BodyOpen = bit.Get(9);
            ActionEvent = bit.Get(10);
            Attention = bit.Get(11);
            Alarm = bit.Get(12);
            Fire = bit.Get(13);
            Fire2 = bit.Get(14);
            Silent = bit.Get(15);
        }

        /// <summary>
        /// True only when Type is neither of the two values noted on the Type property.
        /// </summary>
        public bool isExist()
        {
            return Type != 0 & Type != 127;
        }

        public static class StaticProcedures
        {
            /// <summary>
            /// Same bit layout as the zone mask; only the wording of some labels differs.
            /// </summary>
            public static string GetMaskStateString(int state)
            {
                string res = "";
                BitArray bit = new BitArray(new int[] { state });
                if (bit.Get(0))
                    res += "Тест; ";
                if (bit.Get(1))
                    res += "Взят/Снят с охраны; ";
                if (bit.Get(2))
                    res += "Включен РУ; ";
                if (bit.Get(3))
                    res += "Неисправность (общая); ";
                if (bit.Get(4))
                    res += "Разряд/неиспр. основной батареи; ";
                if (bit.Get(5))
                    res += "Разряд/неиспр. резервной батареи; ";
                if (bit.Get(6))
                    res += "Запыление; ";
                if (bit.Get(7))
                    res += "Неисправность РУ; ";
                if (bit.Get(8))
                    res += "Потеря связи с РУ; ";
                if (bit.Get(9))
                    res += "Вскрытие РУ; ";
                if (bit.Get(10))
                    res += "Сработка; ";
                if (bit.Get(11))
                    res += "Внимание; ";
                if (bit.Get(12))
                    res += "Тревога; ";
                if (bit.Get(13))
                    res += "Пожар; ";
                if (bit.Get(14))
                    res += "Пожар2; ";
                if (bit.Get(15))
                    res += "Тихая тревога; ";
                return res;
            }
        }
    }

    /// <summary>
    /// Holds one modem's state from two buffers: the main status buffer parsed at construction, and
    /// a debug buffer that ParseDataTechnoDebug must be given separately before the Ethernet
    /// address strings are filled.
    /// </summary>
    public class StateModemItems
    {
        /// <summary>
        /// Values come from the low 5 bits of each channel byte; the Description texts are what the
        /// display methods show through GetDescription.
        /// </summary>
        public enum EnStateCanals
        {
            [System.ComponentModel.Description("Нет канала")]
            None = 0,
            [System.ComponentModel.Description("Рабочий")]
            Working = 1,
            [System.ComponentModel.Description("Используется")]
            Complete = 2,
            [System.ComponentModel.Description("Нет регистрации")]
            NoRegistration = 3,
            [System.ComponentModel.Description("Нет связи")]
            NoConnection = 4,
            [System.ComponentModel.Description("Нет SIM карты")]
            NoSim = 5,
            [System.ComponentModel.Description("Не активна")]
            NoAction = 6,
            [System.ComponentModel.Description("Не исп-ся в правилах дозвона")]
            NoUseRule = 7
        }

        /// <summary>
        /// Set from byte 0 of the buffer; ToString lays out text for GE and WiFi only and returns
        /// an empty string for any other unlisted value.
        /// </summary>
        public enum EnTypeModem
        {
            None = 0,
            Find = 0xFF,
            GE = 125,
            WiFi = 129
        }

        private byte[] data;
        public int Number { get; set; }
        public EnTypeModem Type { get; set; }
        public int HW { get; set; }
        public int FW { get; set; }
        public EnStateCanals StateCSD1 { get; set; }
        public EnStateCanals StateCSD2 { get; set; }
        public EnStateCanals StateGPRS1 { get; set; }
        public EnStateCanals StateGPRS2 { get; set; }
        public EnStateCanals StateWIFI { get; set; }
        public EnStateCanals StateEthernet { get; set; }
        public EnStateCanals StateSMS1 { get; set; }
        public EnStateCanals StateSMS2 { get; set; }
        public bool StateCSD1Fault { get; set; }
        public bool StateCSD2Fault { get; set; }
        public bool StateGPRS1Fault { get; set; }
        public bool StateGPRS2Fault { get; set; }
        public bool StateWIFIFault { get; set; }
        public bool StateEthernetFault { get; set; }
        public bool StateSMS1Fault { get; set; }
        public bool StateSMS2Fault { get; set; }
        public string NameOperatorAndTDWiFi { get; set; }
        public string NameOperator2 { get; set; }
        public int SignalGSM1AndWiFi { get; set; }
        public int SignalGSM2 { get; set; }
        public int BalansSim1 { get; set; }
        public int BalansSim2 { get; set; }

        public string EthernetIP { get; set; }
        public string EthernetMask { get; set; }
        public string EthernetGate { get; set; }
        public string EthernetMAC { get; set; }
        /// <summary>
        /// A fixed 4-byte array that ParseData overwrites in place on each call, so earlier
        /// references see the new serial.
        /// </summary>
        public byte[] SerNum { get; set; } = new byte[4];

        /// <summary>
        /// Number is stored as given and never taken from the buffer.
        /// </summary>
        public StateModemItems(byte[] _data, int number)
        {
            Number = number;
            data = _data;
            ParseData();
        }

        /// <summary>
        /// Needs at least 151 bytes: channel states are at 3-10, the serial number at 15-18,
        /// operator names at 19 and 82, signal levels at 145-146 and balances at 147-150.
        /// </summary>
        public void ParseData()
        {
            // Byte 1 goes to FW and byte 2 to HW; each is a packed major/minor nibble pair that
            // the display methods split apart.
            Type = (EnTypeModem)data[0];
            FW = data[1];
            HW = data[2];
            // The mask 0x1F keeps a 5-bit state value (0-31); a value above 7 casts to an unnamed
            // enum value.
            StateCSD1 = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[3], 0, 0x1F);
            StateCSD2 = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[4], 0, 0x1F);
            StateGPRS1 = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[5], 0, 0x1F);
            StateGPRS2 = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[6], 0, 0x1F);
            StateWIFI = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[7], 0, 0x1F);
            StateEthernet = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[8], 0, 0x1F);
            StateSMS1 = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[9], 0, 0x1F);
            StateSMS2 = (EnStateCanals)LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[10], 0, 0x1F);

            // Bit 7 of the same channel byte is a separate fault flag, so one byte carries both
            // the state and the fault.
            StateCSD1Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[3], 7, 1));
            StateCSD2Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[4], 7, 1));
            StateGPRS1Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[5], 7, 1));
            StateGPRS2Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[6], 7, 1));
            StateWIFIFault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[7], 7, 1));
            StateEthernetFault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[8], 7, 1));
            StateSMS1Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[9], 7, 1));
            StateSMS2Fault = Convert.ToBoolean(LibrarySYRETIA.Classes.BitOperation.GetValueFromByte(data[10], 7, 1));

            // Bytes 11-14 are not read.
            Array.Copy(data, 15, SerNum, 0, 4);

            // The two 63-byte name fields sit back to back, at 19 and 82. Each one stops
            // at its first NUL.
            NameOperatorAndTDWiFi = GetStringFromArr(data, 19, 0x3F);
            NameOperator2 = GetStringFromArr(data, 82, 0x3F);

            SignalGSM1AndWiFi = data[145];
            SignalGSM2 = data[146];

            // Two unsigned 16-bit values at 147-148 and 149-150, so each balance ranges from 0 to
            // 65535.
            BalansSim1 = BitConverter.ToUInt16(data, 147);
            BalansSim2 = BitConverter.ToUInt16(data, 149);
        }

        /// <summary>
        /// Needs at least 66 bytes: IP, mask and gateway take 16 bytes each at 0, 16 and 32, and
        /// the MAC takes 18 bytes at 48. Each string is cut at its first NUL.
        /// </summary>
        public void ParseDataTechnoDebug(byte[] data)
        {
            EthernetIP = GetStringFromArr(data, 0, 16);
            EthernetMask = GetStringFromArr(data, 16, 16);
            EthernetGate = GetStringFromArr(data, 32, 16);
            EthernetMAC = GetStringFromArr(data, 48, 18);
        }

        public bool isExist()
        {
            return Type != 0 & Type != EnTypeModem.Find;
        }

        /// <summary>
        /// Decodes count bytes as ASCII, so bytes above 127 come out as '?', then drops everything
        /// from the first NUL; a field with no NUL keeps all count characters.
        /// </summary>
        private string GetStringFromArr(byte[] bytes, int index, int count)
        {
            string res = Encoding.ASCII.GetString(bytes, index, count);
            int end = res.IndexOf('\0');
            if (end >= 0)
                res = res.Substring(0, end);
            return res;
        }

        /// <summary>
        /// Returns a multi-line text block for a GE modem. The IP, mask, gateway and MAC lines stay
        /// empty until ParseDataTechnoDebug has run.
        /// </summary>
        public string DrawDisplayGE()
        {
            string drawStr = "GSM/Ethernet" + Environment.NewLine;
            drawStr += " Ser.Num: " + BitConverter.ToString(SerNum) + Environment.NewLine;
            // Each version byte holds two nibbles, high for major and low for minor, so HW=0x21
            // prints "2.1".
            drawStr += " HW: " + ((HW & 0xF0) >> 4)+"."+(HW & 0x0F) + "    SW: " + ((FW & 0xF0) >> 4) + "." + (FW & 0x0F) + Environment.NewLine;
            // A channel in the None state prints a fixed text instead of its description, and the
            // fault text is added after it whatever the state is.
            drawStr += " Состояние Ethernet: " + (StateEthernet == EnStateCanals.None ? "не работает" : StateEthernet.GetDescription()) + ";  " + (StateEthernetFault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            drawStr += " Состояние Sim1: " + (StateGPRS1 == EnStateCanals.None ? "не работает" : StateGPRS1.GetDescription()+";  Уровень сигнала: "+SignalGSM1AndWiFi+"%    ") + (StateGPRS1Fault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            drawStr += " Состояние Sim2: " + (StateGPRS2 == EnStateCanals.None ? "не работает" : StateGPRS2.GetDescription() + ";    Уровень сигнала: " + SignalGSM2 + "%    ") + (StateGPRS2Fault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            drawStr += " IP: " + EthernetIP + Environment.NewLine;
            drawStr += " mask: " + EthernetMask + Environment.NewLine;
            drawStr += " gate: " + EthernetGate + Environment.NewLine;
            drawStr += " MAC: " + EthernetMAC;

            return drawStr;
        }

        /// <summary>
        /// Shows the WiFi layout: the first operator-name field holds the access point name, and
        /// the first signal field holds the WiFi level.
        /// </summary>
        public string DrawDisplayWiFi()
        {
            string drawStr = "WiFi" + Environment.NewLine;
            drawStr += " Ser.Num: " + BitConverter.ToString(SerNum) + Environment.NewLine;
            drawStr += " HW: " + ((HW & 0xF0) >> 4) + "." + (HW & 0x0F) + "    SW: " + ((FW & 0xF0) >> 4) + "." + (FW & 0x0F) + Environment.NewLine;
            drawStr += " Состояние WiFi: " + (StateWIFI == EnStateCanals.None ? "не работает" : StateWIFI.GetDescription() + "; Уровень сигнала: " + SignalGSM1AndWiFi + "%;") + (StateWIFIFault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            drawStr += " Имя ТД для связи: " + NameOperatorAndTDWiFi + Environment.NewLine;
            drawStr += " IP: " + EthernetIP + Environment.NewLine;
            drawStr += " mask: " + EthernetMask + Environment.NewLine;
            drawStr += " gate: " + EthernetGate + Environment.NewLine;
            drawStr += " MAC: " + EthernetMAC;

            return drawStr;
        }

        /// <summary>
        /// Chooses the text by Type: fixed messages for None and Find, full layouts for GE and
        /// WiFi, and an empty string for anything else.
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case EnTypeModem.None:
                    return "Модем отсутствует";
                case EnTypeModem.Find:
                    return "Поиск модема";
                case EnTypeModem.GE:
                    return DrawDisplayGE();               
                case EnTypeModem.WiFi:
                    return DrawDisplayWiFi();
                default:
                    return "";
            }
        }

        public static class StaticProcedures
        {
            /// <summary>
            /// Same labels and bit layout as the device-state mask.
            /// </summary>
            public static string GetMaskStateString(int state)
            {
                string res = "";
                BitArray bit = new BitArray(new int[] { state });
                if (bit.Get(0))
                    res += "Тест; ";
                if (bit.Get(1))
                    res += "Взят/Снят с охраны; ";
                if (bit.Get(2))
                    res += "Включен РУ; ";
                if (bit.Get(3))
                    res += "Неисправность (общая); ";
                if (bit.Get(4))
                    res += "Разряд/неиспр. основной батареи; ";
                if (bit.Get(5))
                    res += "Разряд/неиспр. резервной батареи; ";
                if (bit.Get(6))
                    res += "Запыление; ";
                if (bit.Get(7))
                    res += "Неисправность РУ; ";
                if (bit.Get(8))
                    res += "Потеря связи с РУ; ";
                if (bit.Get(9))
                    res += "Вскрытие РУ; ";
                if (bit.Get(10))
                    res += "Сработка; ";
                if (bit.Get(11))
                    res += "Внимание; ";
                if (bit.Get(12))
                    res += "Тревога; ";
                if (bit.Get(13))
                    res += "Пожар; ";
                if (bit.Get(14))
                    res += "Пожар2; ";
                if (bit.Get(15))
                    res += "Тихая тревога; ";
                return res;
            }
        }
    }

    /// <summary>
    /// Describes a read of Length bytes starting at Address; GetPackets splits it into packets no
    /// longer than DataPacketProcedures.lengthDataPacketRead.
    /// </summary>
    public class PacketWrapperRead
    {
        public int Address { get; set; }
        public int Length { get; set; }

        public PacketWrapperRead(int address, int length)
        {
            Address = address;
            Length = length;
        }

        public List<UsbHidSYRETIA.UsbPacket> GetPackets()
        {
            List<UsbHidSYRETIA.UsbPacket> listPackets = new List<UsbHidSYRETIA.UsbPacket>();
            // Rounds up. With a per-packet size of 32 and Length 70, the count is 3; with Length
            // 0, no packets are built.
            int countFullPackets = Length / UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketRead;
            if (Length % UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketRead != 0)
                countFullPackets++;
            for (int i = 0; i < countFullPackets; i++)
            {
                // Every packet is full size except the last one, which holds only the remainder
                // when Length is not a multiple of the size. With size 32 and Length 70, the
                // lengths are 32, 32, 6 at Address, Address+32 and Address+64.
                int lengthData = (i + 1) * UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketRead > Length ? Length % UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketRead : UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketRead;
                // The packet type is converted from one enum to another through its numeric value,
                // so the two enums must keep the same number for ReadConfig.
                UsbHidSYRETIA.UsbPacket item = new UsbHidSYRETIA.UsbPacket((UsbHidSYRETIA.UsbPacket.EnTypePacket)UsbHidSYRETIA.LibraryClass.EnTypePacket.ReadConfig, Address + (i * UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketRead), lengthData, null);
                listPackets.Add(item);
            }
            return listPackets;
        }

        public static class StaticProcedures
        {
            public static List<PacketPriborStructure> GetPackets(UsbHidSYRETIA.BlockSetting block)
            {
                List<PacketPriborStructure> listPackets = new List<PacketPriborStructure>();
                
                return listPackets;
            }
        }
    }

    /// <summary>
    /// Wraps one chunk of data for a single write packet, so the chunk has to fit into one packet.
    /// </summary>
    public class PacketWrapperWrite
    {
        public int Address { get; set; }
        public int Length { get; set; }
        public byte[] Data { get; set; }

        public PacketWrapperWrite(int address, int length, byte[] data)
        {
            // Rejects data longer than one write packet; a null array throws when its Length is
            // read.
            if (data.Length > UsbHidSYRETIA.DataPacketProcedures.lengthDataPacketWrite)
                throw new Exception("Процедура PacketWrapperWrite. Длинна массива данных больше длинны данных, которые могут поместиться в пакет.");
            Address = address;
            Length = length;
            Data = data;
        }

        /// <summary>
        /// The packet length comes from Data.Length; the Length property is only stored and is not
        /// used here.
        /// </summary>
        public UsbHidSYRETIA.UsbPacket GetPacket()
        {
            return new UsbHidSYRETIA.UsbPacket((UsbHidSYRETIA.UsbPacket.EnTypePacket)UsbHidSYRETIA.LibraryClass.EnTypePacket.WriteConfig, Address, Data.Length, Data);
        }
    }
}
