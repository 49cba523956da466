/*
 * Decodes one binary journal record from the device into timestamp fields, an event code, a source
 * classification, zone and key masks, and a display string. The constructor reads the fixed header
 * bytes and then calls EventParse once. EventParse chooses an event category, may switch on source
 * classification and overwrite the masks, and builds the text that GetDisplayEvent and ToString
 * later return. Filter matches the stored category against a TransportFilter. The parameterless
 * constructor makes an error placeholder that Filter always rejects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace libObjects
{
    public class JournalItem
    {
        /// <summary>
        /// Filter reads only the six category flags. Each one starts true, so a new filter passes
        /// every category.
        /// </summary>
        public class TransportFilter
        {
            public bool Norma { get; set; } = true;
            public bool Fault { get; set; } = true;
            public bool Alarm { get; set; } = true;
            public bool Fire { get; set; } = true;
            public bool Action { get; set; } = true;
            public bool Neutral { get; set; } = true;
            public byte[] MaskZone { get; set; }
            public byte[] MaskDevice { get; set; }
        }

        /// <summary>
        /// Record number taken from bytes 1–4 of the record.
        /// </summary>
        public int Number { get; set; }
        public DateTime dataTime { get; set; }
        public int Second { get; set; }
        public int Minute { get; set; }
        public int Hour { get; set; }
        public int Day { get; set; }
        public int Mount { get; set; }
        /// <summary>
        /// Two-digit year. getDateTime adds 2000 to it, and GetDisplayTime prefixes "20".
        /// </summary>
        public int Year { get; set; }
        public int Event { get; set; }
        /// <summary>
        /// Set only by EventParse. Filter uses it to pick which TransportFilter flag applies.
        /// </summary>
        public EnTypeEvent TypeEvent { get; set; }
        /// <summary>
        /// Set true only by the parameterless constructor. Filter returns false for such items.
        /// </summary>
        public bool Error { get; set; }
        public int NumberZone { get; set; }

        public int SourceCode { get; set; }
        /// <summary>
        /// Set from byte 13 only when the source code is classified as Identificator or RR.
        /// Otherwise it stays 0.
        /// </summary>
        public int SourceCodeValue { get; set; }
        public SectionField.enTypeEllement SourceCodeType { get; set; }
        /// <summary>
        /// Eight bytes give 64 zone bits. Some events replace it with a copy of record bytes 16–23.
        /// Others set one zone bit through SetZoneToMask.
        /// </summary>
        public byte[] MaskZone { get; set; } = new byte[8];
        /// <summary>
        /// Events 1 and 2 replace this with a two-byte array holding record bytes 12–13.
        /// </summary>
        public byte[] MaskKey { get; set; } = new byte[8];

        public bool VisibleItem { get; set; } = true;

        /// <summary>
        /// Computed once in the record constructor. It stays empty for the error placeholder.
        /// </summary>
        string DisplayString = "";

        byte[]              data;
        /// <summary>
        /// False until an EventParse case calls SourceCodeTRUE. Until then SetTypeSource always
        /// yields None.
        /// </summary>
        bool IsSourceCode;

        /// <summary>
        /// Record layout as read here: byte 0 is not read, 1–4 number, 5–10 second, minute, hour,
        /// day, Mount and year, 11 event, 12 zone or key, 13 source value, 14 source code, 15 and
        /// 16+ event-specific. At least 15 bytes are needed or indexing throws
        /// IndexOutOfRangeException. Events that copy from byte 16 onward need up to 24 bytes.
        /// </summary>
        public JournalItem(byte[] _data)
        {
            if (_data == null || _data.Length == 0)
                throw new Exception("data ожидается не пустой JournalItem");

            this.data = _data;

            byte[] _number = new byte[4];
            // BitConverter reads the four bytes in machine byte order, so bytes 1,0,0,0 give 1 on
            // little-endian hardware.
            Array.Copy(data, 1, _number, 0, _number.Length);
            Number = BitConverter.ToInt32(_number, 0);

            Second = (int)data[5];

            Minute = (int)data[6];

            Hour = (int)data[7];

            Day = (int)data[8];

            Mount = (int)data[9];

            Year = (int)data[10];

            Event = (int)data[11];

            SourceCode = (int)this.data[14];
            // These defaults are reset before parsing. Because IsSourceCode is still false, this
            // SetTypeSource call always leaves the type at None.
            SourceCodeType = SectionField.enTypeEllement.None;
            SourceCodeValue = 0;
            SetTypeSource(SourceCode);

            // This must run after all fields above are filled. EventParse reads Event and
            // SourceCode, and it may reclassify the source and rebuild the masks.
            DisplayString = EventParse();
        }

        /// <summary>
        /// Error placeholder. All numeric fields stay 0, the display string stays empty, and Filter
        /// returns false.
        /// </summary>
        public JournalItem()
        {
            Error = true;
        }

        /// <summary>
        /// Enables source classification and reapplies it to the current SourceCode. Most event
        /// cases call this before building text.
        /// </summary>
        private void SourceCodeTRUE()
        {
            IsSourceCode = true;
            SetTypeSource(SourceCode);
        }

        /// <summary>
        /// Определяем тип устройства по коду 
        /// </summary>
        /// <param name="sourceCode"></param>
        private void SetTypeSource(int sourceCode)
        {
            if (IsSourceCode)
            {
                // Mapping: 0x00, 0xFC and 0xFF give None, and 0xFD gives Identificator. Every
                // other code gives RR. Example: source code 0x26 gives RR with SourceCodeValue set
                // to byte 13.
                switch (sourceCode)
                {
                    case 0x00:
                        SourceCodeType = SectionField.enTypeEllement.None;
                        break;
                    case 0xFD:
                        SourceCodeType = SectionField.enTypeEllement.Identificator;
                        SourceCodeValue = (int)data[13];
                        break;
                    case 0xFC:
                    case 0xFF:
                        SourceCodeType = SectionField.enTypeEllement.None;
                        break;
                    default:
                        SourceCodeType = SectionField.enTypeEllement.RR;
                        SourceCodeValue = (int)data[13];
                        break;
                }
            }
            else
            {
                SourceCodeType = SectionField.enTypeEllement.None;
            }
        }

        /// <summary>
        /// Each case sets TypeEvent and returns its text directly. Codes not listed give Neutral
        /// and the text "Event N". Case 0x4C never calls SourceCodeTRUE, so its SourceCodeType
        /// stays None.
        /// </summary>
        private string EventParse()
        {

            string res = "";
            byte[] tmpMask = new byte[4];
            switch (Event)
            {
                //Постановка на охрану
                case 1:
                    {
                        // Set and unset events share one layout: a zone mask from bytes 16–23,
                        // then a key number from bytes 12–13 read as Int16, then the source name.
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Постановка на охрану";
                        res += " [Зоны: ";
                        MaskZone = new byte[8];
                        Array.Copy(data, 16, MaskZone, 0, MaskZone.Length);
                        res += Func.ConvertMaskBitToString(MaskZone, 12);
                        res += "] ";

                        res += "(Ключ: ";
                        MaskKey = new byte[2];
                        Array.Copy(data, 12, MaskKey, 0, MaskKey.Length);
                        // Example on little-endian hardware: bytes 12=0x05 and 13=0x00 give key 5.
                        res += BitConverter.ToInt16(MaskKey, 0).ToString();
                        res += ") ";

                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }
                //Снятие с охраны
                case 2:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Снятие с охраны";
                        res += " [Зоны: ";
                        MaskZone = new byte[8];
                        Array.Copy(data, 16, MaskZone, 0, MaskZone.Length);
                        res += Func.ConvertMaskBitToString(MaskZone, 12);
                        res += "] ";

                        res += "(Ключ: ";
                        MaskKey = new byte[2];
                        Array.Copy(data, 12, MaskKey, 0, MaskKey.Length);
                        res += BitConverter.ToInt16(MaskKey, 0).ToString();
                        res += ") ";

                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }
                // Включение реле
                case 0x48:
                    {
                        // For relay events the source name comes before the address or key text,
                        // which is the reverse of the zone events.
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Action;
                        res = "Включение реле";
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        return res;
                    }

                // Выключение реле
                case 0x49:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Action;
                        res = "Выключение реле";
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        return res;
                    }

                //Тревога
                case 0x03:
                    {
                        // Zone events take the zone number from byte 12 and set its bit in
                        // MaskZone. They build a 16-bit state value from bytes 16–17 padded with
                        // two zero bytes. Example: 0x01, 0x02 give 0x0201 = 513 on little-endian
                        // hardware.
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Alarm;
                        res = "Тревога";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[]{data[16],data[17],0,0},0)) + "] ";
                        return res;
                    }

                //Вход
                case 0x34:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Neutral;
                        res = "Вход";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], 0, 0 }, 0)) + "] ";
                        return res;
                    }

                // Вост-е при автовозврате
                case 0x13:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Вост-е при автовозврате ";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], 0, 0 }, 0)) + "] ";
                        return res;
                    }

                // Неисправность
                case 0x04:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Fault;
                        res = "Неисправность ";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], 0, 0 }, 0)) + "] ";
                        return res;
                    }

                // Пожар
                case 0x18:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Fire;
                        res = "Пожар";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], 0, 0 }, 0)) + "] ";
                        return res;
                    }

                // Event 0x07 is also put in the Fire category, so the Fire flag of a
                // TransportFilter controls it too.
                case 0x07:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Fire;
                        res = "Внимание";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], 0, 0 }, 0)) + "] ";
                        return res;
                    }

                // Тихая тревога
                case 0xE4:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Alarm;
                        // A zero zone byte selects the key form, which uses byte 13 as the key
                        // number and sets no zone bit.
                        if (data[12] == 0)
                            res = "Ключ тревоги " + "(Ключ: " + (int)data[13] + ") ";
                        else
                        {
                            res = "Тихая тревога ";
                            res += GetDisplayZone((int)data[12]);
                            res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                            SetZoneToMask((int)data[12]);
                        }
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                case 0x33:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Action;
                        res = "Контроль наряда (Ключ: " + (int)data[13] + ") ";
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                //Начало программирования
                case 20:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Neutral;
                        res = "Начало программирования ";
                        // Only the source codes 0xFC and 0xFF add a suffix. Other sources get just
                        // the source name.
                        if (SourceCode == 0xFC)
                            res += "(Ручное) ";
                        else if (SourceCode == 0xFF)
                            res += "(ПК) ";
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                // Неисправность
                case 0x1A:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Fault;
                        res = "Неисправность прибора ";
                        // Device-fault events pass a 32-bit mask built from bytes 16–19 together
                        // with byte 15, so the record needs at least 20 bytes.
                        res += " [" + StateFaultPribor.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16],data[17],data[18], data[19] }, 0),data[15]) + "] ";
                        return res;
                    }

                case 27:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Восстановление из неисправности ";
                        res += " [" + StateFaultPribor.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], data[18], data[19] },0),data[15]) + "] ";
                        return res;
                    }

                //Сообщение о восстановлении исправности зоны
                case 229:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Восстановление из неисправности ";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        res += " [" + StateDevice.StaticProcedures.GetMaskStateString(BitConverter.ToInt32(new byte[] { data[16], data[17], 0, 0 }, 0)) + "] ";
                        return res;
                    }

                //Сообщение о полно неисправности зоны
                case 230:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Fault;
                        // The zone number is written inline here instead of through
                        // GetDisplayZone. Zone 13 therefore shows as "13", and zone 0 shows as
                        // "№0".
                        res = "Полная неисправность зоны №" + data[12] + " ";
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                //Сообщение о полно исправности зоны
                case 231:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Полная исправность зоны №" + data[12] + " ";
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                //Событие 
                case 0x4C:
                    {
                        // Bytes 12–19 are copied, but only the first seven are shown, as hex
                        // without hyphens. The record needs at least 20 bytes.
                        TypeEvent = EnTypeEvent.Neutral;
                        res = "Неизвестный идентификатор ";
                        byte[] id = new byte[8];
                        Array.Copy(data, 12, id, 0, id.Length);
                        string key = BitConverter.ToString(id, 0, 7).Replace("-", "");

                        res += "[Идентификатор: " + key + "] ";
                        return res;
                    }

                // Сброс тревоги
                case 0x37:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Norma;
                        res = "Сброс тревоги ";
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += "[Зоны: ";
                        // The whole zone mask comes from bytes 16–23, so no single zone bit is set
                        // for this event.
                        MaskZone = new byte[8];
                        Array.Copy(data, 16, MaskZone, 0, MaskZone.Length);
                        res += Func.ConvertMaskBitToString(MaskZone, 12);
                        res += "] ";
                        
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                case 23:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Neutral;
                        res = "Изменение в технологической зоне ";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                case 34:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Action;
                        res = "Пуск оповещения";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                case 37:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Action;
                        res = "Стоп оповещения";
                        res += GetDisplayZone((int)data[12]);
                        SetZoneToMask((int)data[12]);
                        res += GetDisplayCodeSource(SourceCode, (int)data[13]);
                        res += StaticConverter.GetDisplaySourceCode(SourceCode).Name;
                        return res;
                    }

                case 22:
                    {
                        SourceCodeTRUE();
                        TypeEvent = EnTypeEvent.Action;
                        res = "Старт устройства ";
                        res = res + StaticConverter.GetDisplaySourceCode(SourceCode).Name + " ";
                        byte[] ii = new byte[4];
                        Array.Copy(data, 16, ii, 0, ii.Length);
                        // The serial bytes are reversed before formatting. Example: 0x78, 0x56,
                        // 0x34, 0x12 show as "12-34-56-78".
                        ii = ii.Reverse().ToArray();
                        res = res + "Серийный номер: " + BitConverter.ToString(ii);
                        return res;
                    }

                default:
                    {
                        TypeEvent = EnTypeEvent.Neutral;
                        return "Event " + Event;
                    }
            }

        }
        /// <summary>
        /// Zones are 1-based, so zone n sets bit n-1. Zone 0 is ignored, as is any zone of 64 or
        /// more for an 8-byte mask. BitArray starts from the current mask, so earlier bits are
        /// kept. Example: zone 10 sets bit 9, which is byte 1 value 0x02.
        /// </summary>
        private void            SetZoneToMask(int zone)
        {
            if (zone == 0)
                return;
            if (zone >= MaskZone.Length * 8) return;

            BitArray bitArray = new BitArray(MaskZone);
            bitArray.Set(zone-1, true);
            bitArray.CopyTo(MaskZone,0);
        }
        /// <summary>
        /// Unlike SetZoneToMask, the key is used as a zero-based bit index. An index past the mask
        /// length throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetKeyToMask(int key)
        {
            BitArray bitArray = new BitArray(MaskKey);
            bitArray.Set(key, true);
            bitArray.CopyTo(MaskKey, 0);
        }
       
        public bool Filter(TransportFilter tFilter)
        {
            // The error check comes first, so a placeholder is rejected whatever its TypeEvent.
            if (Error)
                return false;

            bool res = false;
            switch (TypeEvent)
            {
                case EnTypeEvent.Norma: res = tFilter.Norma;
                    break;
                case EnTypeEvent.Fault: res = tFilter.Fault;
                    break;
                case EnTypeEvent.Alarm: res = tFilter.Alarm;
                    break;
                case EnTypeEvent.Fire: res =tFilter.Fire;
                    break;
                case EnTypeEvent.Action: res = tFilter.Action;
                    break;
                case EnTypeEvent.Neutral: res =tFilter.Neutral;
                    break;
            }
            return res;
        }

        public enum EnTypeEvent
        {
            Norma = 0,
            Fault = 1, 
            Alarm = 2,
            Fire = 3,
            Action = 4,
            Neutral = 5,
        }

        /// <summary>
        /// Returns the text built at construction. No parsing happens here.
        /// </summary>
        public string GetDisplayEvent()
        {
            return DisplayString;
        }
        public string GetDisplayTime()
        {
            // Example: Day 5, Mount 3, Year 24, Hour 7, Minute 8, Second 9 give "05 03 2024
            // 07:08:09".
            return   Day.ToString("00") + " "
                   + Mount.ToString("00") + " 20"
                   + Year.ToString("00") + " "
                   + Hour.ToString("00") + ":"
                   + Minute.ToString("00") + ":"
                   + Second.ToString("00");
        }
       
        public string GetDisplayCodeSource(int sourceCode,int value)
        {
            // Codes 0xFD and 0x26 both give the key text. For 0xFC and 0xFF the value is ignored.
            // Every other code shows the value as an address.
            switch (sourceCode)
            {
                case 0xFD: return "Ключ №" + value + " ";
                case 0x26: return "Ключ №" + value + " ";
                case 0x24: return "Брелок №" + value + " ";
                case 0xFC: return " ";
                case 0xFF: return " ПЦН ";
                default: return " Адрес №" + value + " ";
            }
        }
        public string GetDisplayZone(int zone)
        {
            // Zone 0 gives a single space. Zone 13 is shown by name. Other zones are shown as a
            // number, e.g. 5 gives " [Зона:5] ".
            string resZone = zone== 13? "оповещения":zone.ToString();
            return ((zone == 0) ? " " : " [Зона:" + resZone + "] ");
        }

        public DateTime getDateTime()
        {
           // DateTime throws ArgumentOutOfRangeException on fields outside calendar range. That
           // includes the placeholder, whose Mount and Day are 0.
           return  new DateTime((Year + 2000), Mount, Day, Hour, Minute, Second);
        }

        public override string ToString()
        {
            // Example: Number 7 gives "№007 | <time> | <event>" followed by CR LF.
            return "№" + Number.ToString("000")+ " | " + GetDisplayTime() + " | "+ GetDisplayEvent() + "\r\n";
        }
    }
}
