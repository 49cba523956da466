/*
 * Zone describes one alarm line: its type, delays, normal states, partition and name, plus display
 * state and colours. FillObject and GetBytes move the packed settings to and from the first three
 * bytes of a record, and SetName and GetName carry the name as 16 ASCII bytes. The static helpers
 * classify a zone from the RDevice list using each device's raw TypeDevice: 1 counts as fire, and
 * 2 or 5 count as security. SetMaskZone and IsKueyToZone test this zone's bit, NummLine - 1, in a
 * key mask.
 */
using LibrarySYRETIA.Classes;
using LibrarySYRETIA.Classes.ExtensionClassis;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace libObjects
{
    [Serializable]
    public class Zone : ObjBlock
    {
        public enum EnTypeZone
        {
            /// <summary>
            /// неизвестное устройство
            /// </summary>
            None,
            /// <summary>
            /// - Охранный, 
            /// </summary>  
            Secure,
            /// <summary>
            /// - Пожарный, 
            /// </summary>     
            Fire,
            /// <summary>
            /// - Технологический 1
            /// </summary>            
            Technological_1,
            /// <summary>
            /// - Технологический 2
            /// </summary>  
            Technological_2,
            /// <summary>
            /// - Адресный
            /// </summary>  
            Address,            
            /// <summary>
            /// - Адресно-Извещательный
            /// </summary> 
            AddressNotification,            
        }

        public enum EnStateItemZoneDisplay
        {
            NoSelect, Select, Blick, DeSelect
        }

        /// <summary>
        /// Helpers that judge a zone from the devices assigned to it.
        /// </summary>
        static public class ZoneStaticClass
        {
            /// <summary>
            /// Checks only the devices whose NumberZone() equals numberZone. The zone is Fire when
            /// the only types found are 1, and Secure when the only types found are 2 or 5. A mix
            /// of both, or neither, gives None.
            /// </summary>
            static public EnTypeZone GetTypeZone(List<RDevice> list, int numberZone)
            {
                var retValue = EnTypeZone.None;

                var dev = list.Where(x => x.Number == numberZone).ToList();

                var isFire = list.Any(x => x.TypeDevice == 1
                            && x.NumberZone() == numberZone);

                var isSecure = list.Any(x => (x.TypeDevice == 2
                             || x.TypeDevice == 5) 
                            && x.NumberZone() == numberZone);

                if (isFire && !isSecure)
                    return EnTypeZone.Fire;
                if (!isFire && isSecure)
                    return EnTypeZone.Secure;

                return retValue;
            }


            /// <summary>
            /// Selects devices whose Number equals numberZone and returns true as soon as two
            /// differ in TypeDevice. A device of type 0 maps to None and does not count as a first
            /// type.
            /// </summary>
            static public bool IsMixedDevice(List<RDevice> list, int numberZone)
            {
                var dev = list.Where(x => x.Number == numberZone).ToList();
                var retVal = RDevice.EnTypeDevice.None;

                foreach(var item in dev)
                {
                    if (retVal == RDevice.EnTypeDevice.None)
                        retVal = (RDevice.EnTypeDevice)item.TypeDevice;
                    else if (retVal != (RDevice.EnTypeDevice)item.TypeDevice)
                        return true;
                }
                return false;
            }
        }

        public static class StaticProcedures
        {
            /// <summary>
            /// For each zone, if its bit (NummLine - 1) is set in mask, the zone is marked Select;
            /// NummLine 9 reads byte 1, bit 0. Zones whose bit is clear keep their current State.
            /// </summary>
            public static void SetMaskZone(byte[] mask, List<Zone> lines)
            {
                foreach (var item in lines)
                {
                   
                    int numByte = (item.NummLine - 1) / 8;
                    int numBit = (item.NummLine - 1) - (numByte * 8);
                    if (Func.getIntFromByte(mask[numByte], numBit, 1) == 1)
                        item.State = EnStateItemZoneDisplay.Select; 
                } 
            }
        }

        public EnStateItemZoneDisplay State { get; set; }

        private List<NV> nv;
        public List<NV> _arrNV { get { return nv; }  set { nv = value; } }

        private int callNarad;
        public int CallNarad { get; set; }

        public int AreaRoom { get; set; }

        /// <summary>
        /// I'd прибора и линии
        /// </summary>
        public int IdLine { get; set; }

        public string Description
        {
            get; set;
        } = "";

        public string NameZone { get; set; } = "";

        public int NummLine { get; set; }

        public string TypeControlLine { get; set; }

        public string Text { get; set; } = "";

        /// <summary>
        /// Packed into and read from the first record byte by GetBytes and FillObject.
        /// </summary>
        public typeZonePribor TypeLine { get; set; }

        public int DelSir { get; set; }	//задержка постановки
        public int DelIn { get; set; }	//задержка входа

        public int DelSirZv { get; set; }
        public int DelSet { get; set; }


        public int Silent { get; set; }
        public int Mode { get; set; }	//режим тревоги “Останов” или “Тихо”

        public int NumPcnFault { get; set; }
        //Передатчик при «Неисправности»
        public int NumPcnNeispr { get; set; }
        //Передатчик при «Тревоге неисправности
        public int NotmSecury { get; set; }
        //Нормальное состояние охранного ШС [0-Разомкнут, 1-Замкнут].
        public int NotmFire { get; set; } 
        //Нормальное состояние пожарного ШС [0-Разомкнут, 1-Замкнут].
        public int DelIzv { get; set; }
        public int Partition { get; set; }

        ///
        ///Чувствительность(для зоны квитирования х/охранной зоны)
        /// 
        public int Sencitiv { get; set; }
        public bool Angle { get; set; }
        
        /// <summary>
        /// Задержка вурегистрации для технолог. зоны
        /// </summary>
        public int DelAlarm { get; set; }

        public bool Select { get; set; } = false;
        public bool IsBorder { get; set; } = false;
        public bool IsFont { get; set; } = false;

        public Color GetColorBorder()
        {
            if (!Select)
                return Color.LightGray;
            return Color.Black;
        }

        /// <summary>
        /// Uses the same type test as GetTypeZone over the whole list given. Only type 1 gives
        /// OrangeRed, only types 2 or 5 give LightSkyBlue, and both give LightGreen. An empty list,
        /// or one with neither kind, stays LightGray.
        /// </summary>
        public Color GetColorFont(List<RDevice> listDevices)
        {
            Color c = Color.LightGray;
            bool isAlarmCMK = listDevices.Any(x => x.TypeDevice == 1);
            bool isAlarmVS_TK = listDevices.Any(x => x.TypeDevice == 2 
                            || x.TypeDevice == 5);
            if (isAlarmCMK && !isAlarmVS_TK)
                c = Color.OrangeRed;
            if (!isAlarmCMK && isAlarmVS_TK)
                c = Color.LightSkyBlue;
            if (isAlarmCMK && isAlarmVS_TK)
                c = Color.LightGreen;

            if (listDevices.Count == 0)
                c = Color.LightGray;
            return c;
        }

        public Zone(int idLine)
        {
            nv = new List<NV>();
            IdLine = idLine;
            NummLine = idLine + 1;
            Partition = 1;
            NameZone = "";
        }

        /// <summary>
        /// Zeroes the delay, normal-state and transmitter fields and the name. TypeLine, Partition
        /// and DelAlarm are left as they are.
        /// </summary>
        public void SetParammDefault()
        {
            NotmSecury= 0;
            NotmFire= 0;
            DelSet= 0;
            DelSir= 0;
            Silent= 0;
            DelIn= 0;
            DelSirZv= 0;
            DelIzv= 0;
            NumPcnNeispr= 0;
            NumPcnFault= 0;
            NameZone = "";
        }
       
        public Color GetColorBorder(bool select)
        {
            if (!select)
                return Color.LightGray;
            return Color.Black;
        }

        /// <summary>
        /// A selected zone being edited gets a fixed pinkish ARGB colour, a selected one gets
        /// StaticData.ColorEnableBlock, and an unselected one gets LightGray.
        /// </summary>
        public Color GetColorFont(bool select, bool isEdit)
        {
            if (select)
            {
                if (isEdit)
                    return Color.FromArgb(244, 204, 204);
                return StaticData.ColorEnableBlock;
            }
            return Color.LightGray;
        }

        /// <summary>
        /// Each field is packed into the caller's bytes through Func.setByteToInt, which starts
        /// from the byte already there. FillObject reads the same byte and bit arguments back, so
        /// the two stay symmetric.
        /// </summary>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            if (NummLine == 13)
                TypeLine = typeZonePribor.Technological_2;
            b[0] = Func.setByteToInt(b[0], (int)TypeLine, 0, 7);
            b[0] = Func.setByteToInt(b[0], DelSet, 4, 3);
            b[0] = Func.setByteToInt(b[0], NotmFire, 6, 1);
            b[1] = Func.setByteToInt(b[1], NotmSecury, 0, 1);
            b[1] = Func.setByteToInt(b[1], Silent, 5, 1);
            b[1] = Func.setByteToInt(b[1], DelSir, 7, 1);
            b[2] = Func.setByteToInt(b[2], DelIn, 1, 1);
            b[2] = Func.setByteToInt(b[2], DelAlarm, 2, 3);
            return b;
        }

        public override void FillObject(byte[] b, Pribor pribor)
        {
            TypeLine = (typeZonePribor)(Func.getIntFromByte(b[0], 0, 7));
            DelSet = Func.getIntFromByte(b[0], 4, 3);

            NotmFire = Func.getIntFromByte(b[0], 6, 1);
            NotmSecury = Func.getIntFromByte(b[1], 0, 1);

            Silent = Func.getIntFromByte(b[1], 5, 1);
            DelSir = Func.getIntFromByte(b[1], 7, 1);

            DelIn = Func.getIntFromByte(b[2], 1, 1);
            DelAlarm = Func.getIntFromByte(b[2], 2, 3);
        }

        public void SetName(byte[] b)
        {
            string name = "";
            name = Func.AsciiArrayToString(b);
            name = Func.cropExtraSimbol(name);
            NameZone = name;
        }

        /// <summary>
        /// An empty name is replaced by "РУ " plus the line number and kept on the object. The
        /// result is resized to exactly 16 bytes.
        /// </summary>
        public byte[] GetName()
        {
            if (NameZone == "")
                NameZone = "РУ " + NummLine;
            byte[] name = Func.ToAsciiArray(NameZone);            
            Array.Resize(ref name, 16);
            return name;
        }

        /// <summary>
        /// Tests this zone's bit in a key mask; NummLine 13 checks index 12, which is byte 1, bit
        /// 4. The mask must be long enough to hold that byte.
        /// </summary>
        public bool IsKueyToZone(byte[] maskZone)
        {
            int numArr = NummLine - 1;
            int numByte = numArr / 8;
            int numBit = numArr - (numByte * 8);

            if (Func.getIntFromByte(maskZone[numByte], numBit, 1) == 1)
                return true;
            return false;
        }

    }
}
