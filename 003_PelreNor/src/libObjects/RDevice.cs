/*
 * RDevice is one radio-device slot: a device code, a type byte, a 4-byte serial, a 2-byte system
 * address and a zone bitmask that holds at most one zone. FillObject reads a fixed byte record and
 * GetBytes writes the same layout back. The zone travels in the record as a number and lives in
 * memory as a single set bit. StaticDevice supplies display names for types and lookups over a
 * device list, by serial, by number, or for the first free slot.
 */
using LibrarySYRETIA.Classes;
using LibrarySYRETIA.Classes.ExtensionClassis;
using System;
using System.Collections.Generic;
using System.Linq;

namespace libObjects
{
    /// <summary>
    /// Радиоустройство
    /// </summary>
    public class RDevice : ObjBlock
    {
        public enum EnStateItemDeviceDisplay
        {
            NoSelect, Select, Find
        }

        /// <summary>
        /// Every value masked with 0x3F is below 0x40, so the mask leaves it unchanged; for example
        /// 0x26 &amp; 0x3F is still 0x26. None is implicitly 0.
        /// </summary>
        public enum EnTypeDevice
        {
            /// <summary>
            /// неизвестное устройство
            /// </summary>
            None,
            /// <summary>
            /// Сигнализатор магнитоконтактный
            /// </summary>
            CMK = 0x04 & 0x3F,
            /// <summary>
            /// Извещатель охранный поверхностный однопозиционный
            /// </summary>
            PI_O = 0x08 & 0x3F,
            /// <summary>
            /// Извещатель пожарный поверхностный однопозиционный
            /// </summary>
            PI_P = 0x0C & 0x3F,
            /// <summary>
            /// Извещатель комбинированный
            /// </summary>
            IK = 0x10 & 0x3F,
            /// <summary>
            /// Извещатель акустический
            /// </summary>
            IA = 0x12 & 0x3F,
            /// <summary>
            /// Извещатель пожарный дымовой
            /// </summary>
            DIP_220 = 0x14,
            /// <summary>
            /// Извещатель пожарный дымовой СИТИТЕХ 
            /// </summary>
            DIP_230 = 0x15,
            /// <summary>
            /// Извещатель пожарный дымовой инфракрасный
            /// </summary>
            IPT = 0x16 & 0x3F,
            /// <summary>
            /// Извещатель пожарный ручной
            /// </summary>
            IPR = 0x18 & 0x3F,
            /// <summary>
            /// Устройство дистанционного пуска
            /// </summary>
            UP = 0x1A & 0x3F,
            /// <summary>
            /// Оповещатель Восход-Р и Восход-Р-С
            /// </summary>
            OST = 0x1C,
            /// <summary>
            /// Оповещатель Восход-Р и Восход-Р-С R2
            /// </summary>
            OS_R2 = 0x1D,
            /// <summary>
            /// Оповещатель Восход-Р-12В и Восход-Р-С-12 П/К F1бт
            /// </summary>
            OST_12V = 0x1E,
            /// <summary>
            /// Оповещатель Восход-Р Автономный
            /// </summary>
            OS_R = 0x1F,
            /// <summary>
            /// Оповещатель ТОН-Р
            /// </summary>
            ORZ = 0x20,

            ORS_12V = 0x22,
            B4R = 0x24 & 0x3F,
            UU = 0x26 & 0x3F,
            VS_TK = 0x28,
            VS_TK_PPI = 0x29,
            VS_TKS = 0x2A,
            VS_SK = 0x2C,
            /// <summary>
            /// Written in decimal; 45 is 0x2D, which sits between VS_SK (0x2C) and VS_SKS (0x2E).
            /// </summary>
            VS_SK_PPI = 45,
            VS_SKS = 0x2E,
            //
            DP = 0x40,
            TRM = 0x44,
            PanelInd = 0x48,
            RZTK_R = 0x4C,
            BR_R = 0x4E,
            //
            Pribor = 0xFC,
            KeyTM = 0xFD,
        }

        public bool isNew { get; set; }
        public bool isChange { get; set; }
        public int Number { get; set; }

        /// <summary>
        /// Код устройства "RA" 606900 "RB" 720800
        /// 6 бит - тип устройства
        /// 2 бита - подтип устройства
        /// </summary>
        public int KodeDevice { get; set; } 

        /// <summary>
        /// Тип устройства КМ, ПИ, "Пульт" и тд
        /// </summary>
        public int TypeDevice { get; set; }

        /// <summary>
        /// Серийный номер
        /// </summary>
        public byte[] SerNumber { get; set; }

        public int SubTypeDevice { get; set; }
        /// <summary>
        /// Адрес системы
        /// </summary>
        public byte[] AdrSys { get; set; }

        /// <summary>
        /// Sized to 16 bytes by the constructor, one bit per zone. SetZoneToDevice keeps at most
        /// one bit set.
        /// </summary>
        private byte[] maskZone;
        public byte[] MaskZone { get { return maskZone; } set { maskZone = value; } }

        public RDevice.EnStateItemDeviceDisplay State { get; set; }

        /// <summary>
        /// KodeDevice starts at -1. IsDelete only treats 0x00 and 0xFF as free, so a freshly built
        /// device does not count as free until Delete or FillObject sets its code.
        /// </summary>
        public RDevice(int number)
        {
            Number = number;
            SerNumber = new byte[4];
            KodeDevice = -1;
            AdrSys = new byte[2];
            MaskZone = new byte[16];
            Name = "";
        }

        public string Name { get; set; } = "";

        public string Description { get; set; } = "";


        /// <summary>
        /// Looks up the device code through StaticConverter and reports true when the result's
        /// Paramm1 is nonzero.
        /// </summary>
        public bool IsNotification()
        {
            var ret = StaticConverter.GetDisplaySourceCode(KodeDevice);

            return ret.Paramm1 != 0;
        }

        public string DisplayHexstring()
        {
            return Func.ConvertArrayToHexString(SerNumber);
        }    
        
        /// <summary>
        /// Свободен ли данный номер устройства
        /// </summary>
        /// <returns></returns>
        public bool IsDelete()
        {
            // Both 0xFF, which Delete writes, and 0x00 mark a free slot.
            return KodeDevice == 0xff || KodeDevice == 0x00;
        }

        /// <summary>
        /// Удаляем устройство
        /// </summary>
        public void Delete()
        {
            // The serial gets a new zero array, while the address and the mask are zeroed in
            // place. The null checks guard properties that callers may have replaced.
            isNew = false;
            Name = "";
            SerNumber = new byte[4];
            // Setting 0xFF makes IsDelete true, so FindEmptyDevice can reuse the slot.
            KodeDevice = 0xff; 
            TypeDevice = (int)EnTypeDevice.None;
            if (AdrSys != null)
                Func.fillArrayByte(AdrSys, 0);
            if (MaskZone != null)
                Func.fillArrayByte(MaskZone, 0);
        }

        public bool IsZoneToDevice(int zone)
        {
            // Zones are 1-based: zone 10 becomes index 9, which is byte 1, bit 1.
            zone--;
            int numArr = zone / 8;
            int numBit = zone - (numArr * 8);
            if (Func.getIntFromByte(MaskZone[numArr], numBit, 1) == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Returns as soon as it meets the first set bit in mask, so only that lowest bit decides
        /// the result. For example, with a mask for zones 1 and 3 and a device in zone 3, zone 1 is
        /// checked and the result is false.
        /// </summary>
        public bool IsZoneToDevice(byte[] mask)
        {
            for(int i = 0; i < mask.Length * 8; i++)            
            {
                int numArr = i / 8;
                int numBit = i - (numArr * 8);

                if (BitOperation.GetValueFromByte(mask[numArr], numBit, 1) == 1)
                {
                    if (BitOperation.GetValueFromByte(MaskZone[numArr], numBit, 1) == 1)
                        return true;
                    else
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// The whole mask is wiped first, so a device is in exactly one zone after this call, or in
        /// none when value is false. Zone 10 sets byte 1, bit 1.
        /// </summary>
        public void SetZoneToDevice(int zone, bool value)
        {
            ArrayOperation.FillByteArrayValue(MaskZone, 0);
            zone--;
            int numArr = zone / 8;
            int numBit = zone - (numArr * 8);

            MaskZone[numArr] = Func.setByteToInt(MaskZone[numArr], (value==true)?1:0, numBit, 1);
        }

        /// <summary>
        /// Scans zones 1 to StaticData.CountZone and returns the first one whose bit is set. It
        /// returns -1 when no bit is set.
        /// </summary>
        public int NumberZone()
        {
            for (int i = 1; i <= StaticData.CountZone; i++) 
            {
                if (IsZoneToDevice(i))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Writes into the caller's buffer b, which must hold at least 9 bytes. The layout is the
        /// code at 0, the zone number at 1, the serial at 2 to 5, the type at 6 and the system
        /// address at 7 to 8.
        /// </summary>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            // Only the low byte of KodeDevice fits, so the constructor's -1 would be written as
            // 0xFF.
            b[0] = (byte)(KodeDevice);
            // The zone travels as a number rather than a mask, computed by NumberZone from the
            // single set bit.
            b[1] = Func.setByteToInt(b[1], NumberZone(), 0, 63);
            Array.Copy(SerNumber, 0, b, 2, SerNumber.Length);
            b[6] = (byte)(TypeDevice);
            Array.Copy(AdrSys, 0, b, 7, AdrSys.Length);
            return b;
        }
        /// <summary>
        /// Reads the same layout that GetBytes writes. The zone number in byte 1 is turned back
        /// into a single mask bit.
        /// </summary>
        public override void FillObject(byte[] b, Pribor pribor)
        {
            // The code is read as 0 to 255, so a free slot shows up as 0x00 or 0xFF and IsDelete
            // can detect it.
            KodeDevice = b[0];
            // SetZoneToDevice also clears the mask, so this extra clear has no further effect on
            // the result.
            Func.fillArrayByte(MaskZone, 0);
            SetZoneToDevice(Func.getIntFromByte(b[1], 0, 63), true);
            
            Array.Copy(b, 2, SerNumber, 0, SerNumber.Length);
            TypeDevice = b[6];
            Array.Copy(b, 7, AdrSys, 0, AdrSys.Length);
        }

        public override string ToString()
        {
            // Serial bytes joined with "-", for display and list binding.
            return Func.convertArrByteToString(SerNumber, "-");
        }

        public static class StaticDevice
        {
            /// <summary>
            /// Maps a type to an NV of full name, short name and code. Notifier types such as OST
            /// to ORS_12V pass an extra argument 1. Unknown types give empty names with code 0.
            /// </summary>
            static public NV<string> ConvertTypeToName(EnTypeDevice type)
            {
                switch (type)
                {
                    case EnTypeDevice.CMK:
                        return new NV<string>("«ВС-СМК ВЕКТОР»", "СМК", (int)EnTypeDevice.CMK);
                    case EnTypeDevice.PI_O:
                        return new NV<string>("«ВС-ПИ ВЕКТОР» (охранного типа)", "ПИ(о)", (int)EnTypeDevice.PI_O);
                    case EnTypeDevice.PI_P:
                        return new NV<string>("«ВС-ПИ ВЕКТОР» (пожарного типа)", "ПИ(п)", (int)EnTypeDevice.PI_P);
                    case EnTypeDevice.IK:
                        return new NV<string>("«ВС-ИК ВЕКТОР»", "ИК", (int)EnTypeDevice.IK);
                    case EnTypeDevice.IA:
                        return new NV<string>("Сонар-Р", "ИА", (int)EnTypeDevice.IA);
                    case EnTypeDevice.DIP_220:
                        return new NV<string>("«ДИП-220Р ВЕКТОР»", "ДИП220Р", (int)EnTypeDevice.DIP_220);
                    case EnTypeDevice.DIP_230:
                        return new NV<string>("«ДИП-230Р ВЕКТОР»", "ДИП230Р", (int)EnTypeDevice.DIP_230);
                    case EnTypeDevice.IPT:
                        return new NV<string>("ИП101-17Р ВЕКТОР", "ИПТ", (int)EnTypeDevice.IPT);
                    case EnTypeDevice.IPR:
                        return new NV<string>("«ВС-ИПР ВЕКТОР»", "ИПР", (int)EnTypeDevice.IPR);
                    case EnTypeDevice.UP:
                        return new NV<string>("ВС-УДП ВЕКТОР", "УП", (int)EnTypeDevice.UP);
                    case EnTypeDevice.OST:
                        return new NV<string>("«ВОСХОД-Р», «ВОСХОД-РС»", "ОСТ", (int)EnTypeDevice.OST, 1);
                    case EnTypeDevice.OS_R2:
                        return new NV<string>("«ВОСХОД-Р»", "ОС", (int)EnTypeDevice.OS_R2, 1);
                    case EnTypeDevice.OST_12V:
                        return new NV<string>("«ВОСХОД-12В», «ВОСХОД-РС 12В»", "ОСТ", (int)EnTypeDevice.OST_12V, 1);
                    case EnTypeDevice.OS_R:
                        return new NV<string>("«ВОСХОД-Р»", "ОС", (int)EnTypeDevice.OS_R, 1);
                    case EnTypeDevice.ORZ:
                        return new NV<string>("«ТОН-Р»", "ОРЗ", (int)EnTypeDevice.ORZ, 1);
                    case EnTypeDevice.ORS_12V:
                        return new NV<string>("«ТОН-Р 12В»", "ОРЗ", (int)EnTypeDevice.ORS_12V, 1);
                    case EnTypeDevice.B4R:
                        return new NV<string>("«Б-4 Р»", "брелок", (int)EnTypeDevice.B4R);
                    case EnTypeDevice.UU:
                        return new NV<string>("«Портал-Р»", "УУ", (int)EnTypeDevice.UU);
                    case EnTypeDevice.VS_TK:
                        return new NV<string>("«ВС-ТК ВЕКТОР»", "тр. кнопка", (int)EnTypeDevice.VS_TK);
                    case EnTypeDevice.VS_TK_PPI:
                        return new NV<string>("«ВС-ТК ВЕКТОР» (с функцией  ППИ)»", "«тр. кнопка»", (int)EnTypeDevice.VS_TK_PPI);
                    case EnTypeDevice.VS_TKS:
                        return new NV<string>("«ВС-ТКС ВЕКТОР»", "«тр. кнопка»", (int)EnTypeDevice.VS_TKS);
                    case EnTypeDevice.VS_SK:
                        return new NV<string>("«ВС-СК ВЕКТОР»", "сиг.кнопка", (int)EnTypeDevice.VS_SK);
                    case EnTypeDevice.VS_SK_PPI:
                        return new NV<string>("«ВС-СК ВЕКТОР» (с функцией  ППИ)", "сиг.кнопка", (int)EnTypeDevice.VS_SK_PPI);
                    case EnTypeDevice.VS_SKS:
                        return new NV<string>("«ВС-СКС ВЕКТОР»", "сиг.кнопка", (int)EnTypeDevice.VS_SKS);
                    case EnTypeDevice.DP:
                        return new NV<string>("«ВС-ИУ-ДП»", "Датчик протечки", (int)EnTypeDevice.DP);
                    case EnTypeDevice.TRM:
                        return new NV<string>("«ВС-ИУ-ТД»", "Термодатчик", (int)EnTypeDevice.TRM);
                    case EnTypeDevice.PanelInd:
                        return new NV<string>("Панель индикации и управления", "Панель индикации и управления", (int)EnTypeDevice.PanelInd);
                    case EnTypeDevice.RZTK_R:
                        return new NV<string>("Розетка-Р", "Розетка-Р", (int)EnTypeDevice.RZTK_R);
                    case EnTypeDevice.BR_R:
                        return new NV<string>("Блок реле - Р", "Блок реле - Р", (int)EnTypeDevice.BR_R);
                    case EnTypeDevice.Pribor:
                        return new NV<string>("«Прибор»", "прибор", (int)EnTypeDevice.Pribor);
                    case EnTypeDevice.KeyTM:
                        return new NV<string>("Ключ ТМ", "ключ", (int)EnTypeDevice.KeyTM);
                    default:                   
                        return new NV<string>("", "", 0);
                }
            }

            /// <summary>
            /// Tries device numbers 1 to list.Count in order and returns the first device with that
            /// number that IsDelete reports free, or null. For example, with devices numbered 1 to
            /// 3 where 2 is free, it returns device 2.
            /// </summary>
            static public RDevice FindEmptyDevice(List<RDevice> list)
            {
                var num = 1;
                while (num <= list.Count)
                {
                    var dev1 = list.FirstOrDefault(x => x.Number == num && x.IsDelete());
                    if (dev1 != null)
                        return dev1;
                    num++;
                }
                return null;
            }

            /// <summary>
            /// Compares each device's serial array with serialNumber and returns the first match,
            /// or null when none matches.
            /// </summary>
            static public RDevice GetDeviceBySerialNumber(List<RDevice> listDevice, byte[] serialNumber)
            {
                foreach (var item in listDevice)
                    if (ArrayOperation.CompareTwoArray(item.SerNumber, serialNumber))
                        return item;
                return null;
            }

            /// <summary>
            /// The address is the device Number. Returns the first device with that number, or
            /// null.
            /// </summary>
            static public RDevice GetDeviceByAddress(List<RDevice> listDevice, int address)
            {
                return listDevice.FirstOrDefault(x => x.Number == address);
            }
        }
    }
}
