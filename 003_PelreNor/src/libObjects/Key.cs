/*
 * Key holds one key record for a device: a serial identifier kept as hex text, the key's role, the
 * kind of identifier, a zone bitmask and a name. FillObject decodes a 16-byte record and GetBytes
 * builds one back. The record has 7 identifier bytes, then a packed type byte at offset 7, then 8
 * mask bytes at offsets 8 to 15. The name travels separately as a 16-byte ASCII block through
 * SetName and GetName. Zone membership is read and changed one bit at a time through the mask
 * helpers.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using LibrarySYRETIA.Classes;

namespace libObjects
{
    public class Key : ObjBlock
    {
        public enum EnStateItemKeyDisplay
        {
            NoSelect, Select, Find
        }


        /// <summary>
        /// Kind of identifier, packed together with TypeKey into record byte 7. None (-1) marks an
        /// empty record and makes GetBytes emit all zeros.
        /// </summary>
        public enum EnTypeIdentifikator
        {          
           None = -1,
            /// <summary>
            /// TM в {:|
            /// </summary>
            TM = 0,

            /// <summary>
            /// Переносной идентификатор (брелок) в 18
            /// </summary>
            RB = 1,

            /// <summary>
            /// Пароль "Портал" в {:0
            /// </summary>
            Pass = 2,

            /// <summary>
            /// Пароль "Портал-Р" в ^|7
            /// </summary>
            RBPass = 3,
        }

        /// <summary>
        /// These numeric values are what GetBytes packs into the type byte and what FillObject
        /// casts back, so renumbering them changes the record format. Note the jump from 4 to 7 for
        /// Control.
        /// </summary>
        public enum EnTypeKey
        {
             None = 0,

            [Description("Ключ охраны")]
            SecuryPS = 1,

            [Description("Ключ снятия с охраны")]
            SecuryS = 2,

            [Description("Ключ постановки на охрану")]
            SecuryP = 3,

            [Description("Ключ тревоги")]
            Alarm = 4,

            [Description("Ключ контроля наряда")]
            Control = 7,
        }

        public bool IsNew { get; set; }

        public int NumberKey { get; set; }

        public EnTypeIdentifikator TypeIdentifikator { get; set; } = EnTypeIdentifikator.None;
        public EnTypeKey TypeKey { get; set; }
        /// <summary>
        /// Filled from the first 7 record bytes by FillObject and zeroed by Delete. GetBytes does
        /// not read it; it takes the identifier bytes from Identificator instead.
        /// </summary>
        public byte[] SerNumber { get; set; } = new byte[7];
        public byte[] AdrSys { get; set; } = new byte[2];
        /// <summary>
        /// Eight bytes, one bit per zone, so zones 1 to 64. The mask is copied verbatim to and from
        /// record bytes 8 to 15. ClearMask replaces this default with an all-zero array.
        /// </summary>
        public byte[] MaskZone { get; set; } = new byte[] { 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55 };
        /// <summary>
        /// Hex text with two digits per byte. GetBytes needs at least 14 hex characters here, and
        /// FillObject always produces exactly 14 uppercase digits.
        /// </summary>
        public string Identificator { get; set; }


        public string Name { get; set; } = "";

        public string Description { get; set; } =  "";

        public EnStateItemKeyDisplay State { get; set; }

        public Key(int numberKey)
        {
            NumberKey = numberKey;
            Name = "";
        }

        public string DisplayHexstring()
        {
            return Identificator;
        }

        public string GetMaskZoneToDisplay()
        {
           return Func.ConvertMaskBitToString(MaskZone, 12);
        }

        public string GetDisplayTypeIdentificator()
        {
            switch (TypeIdentifikator)
            {
                case EnTypeIdentifikator.None:
                    return "";
                case EnTypeIdentifikator.Pass:
                    return "Пароль \"Портал\"";
                case EnTypeIdentifikator.RB:
                    return "Брелок";
                case EnTypeIdentifikator.TM:
                    return "Touch Memory";
                case EnTypeIdentifikator.RBPass:
                    return "Пароль \"Портал-Р\"";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns a fresh 16-byte array and ignores b. When TypeIdentifikator is None, the whole
        /// array stays zero.
        /// </summary>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            int isn = 0;
            byte[] arr = new byte[16];
            if (TypeIdentifikator != EnTypeIdentifikator.None)
            {
                switch (TypeIdentifikator)
                {
                    case EnTypeIdentifikator.TM:
                    case EnTypeIdentifikator.RB:
                    case EnTypeIdentifikator.RBPass:
                    case EnTypeIdentifikator.Pass:
                        // Parses the hex text two characters per byte, so "0A" at positions 0 to 1
                        // gives arr[0] = 10. Fewer than 14 characters throws
                        // ArgumentOutOfRangeException, and non-hex text throws FormatException.
                        for (int i = 0; i < 7; i++)
                        {
                            byte skey = (byte)int.Parse(Identificator.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                            arr[isn] = skey;
                            isn++;
                        }
                        break;
                }
                // At this point isn is 7, so the type byte lands right after the identifier. It
                // carries TypeKey plus the identifier kind.
                arr[isn] = Func.setByteToInt(arr[isn], (int)TypeKey, 0, 6);
                // RBPass is written with the value 1, the same as RB. FillObject tells the two
                // apart by the seventh serial byte instead.
                if (TypeIdentifikator == EnTypeIdentifikator.RBPass)
                    arr[isn] = Func.setByteToInt(arr[isn], 1, 6, 2);
                else
                    arr[isn] = Func.setByteToInt(arr[isn], (int)TypeIdentifikator, 6, 2);
                isn++;
                // The mask fills offsets 8 to 15, which completes the 16-byte array. A MaskZone
                // longer than 8 bytes would make Array.Copy throw.
                Array.Copy(MaskZone, 0, arr, isn, MaskZone.Length);
            }
            return arr;
        }
        /// <summary>
        /// Expects b to hold at least 16 bytes laid out as GetBytes writes them. Byte 7 decides
        /// whether the slot is in use.
        /// </summary>
        public override void FillObject(byte[] b, Pribor pribor)
        {
            int typeKey = b[7];
            // A type byte of 0x00 or 0xFF marks an unused slot, and the record is cleared through
            // Delete.
            if (typeKey != 0x00 && typeKey != 0xff)
            {
                byte[] b1 = new byte[4];
                Array.Copy(b, 8, b1, 0, 4);
                string identif = "";
                byte[] buf = new byte[7];
                Array.Copy(b, 0, SerNumber, 0, 7);
                TypeIdentifikator = (EnTypeIdentifikator)(Func.getIntFromByte(typeKey, 6, 3));
                // A seventh serial byte of 0x26 overrides whatever kind the type byte gave, which
                // mirrors how GetBytes encodes RBPass.
                if (SerNumber[6] == 0x26)
                    TypeIdentifikator = EnTypeIdentifikator.RBPass;
                switch (TypeIdentifikator)
                {
                    case EnTypeIdentifikator.None:
                        Delete();
                        break;
                    case EnTypeIdentifikator.TM:
                    case EnTypeIdentifikator.RB:
                    case EnTypeIdentifikator.Pass:
                    case EnTypeIdentifikator.RBPass:
                        buf = new byte[7];
                        Array.Copy(b, 0, buf, 0, 7);
                        // BitConverter.ToString yields uppercase pairs joined by dashes, for
                        // example "0A-1B". Stripping the dashes gives the 14-digit form that
                        // GetBytes parses back.
                        identif = BitConverter.ToString(buf, 0, 7).Replace("-", "");
                        break;
                }
                Identificator = identif;
                // TypeKey comes from the same type byte. A value with no enum member still casts
                // and is kept as a bare number.
                TypeKey = (EnTypeKey)Func.getIntFromByte(typeKey, 0, 63);
                Array.Copy(b, 8, MaskZone, 0, MaskZone.Length);
            }
            else
                Delete();

            // Every load, whether used or cleared, leaves the item unselected for display.
            State = EnStateItemKeyDisplay.NoSelect;
        }

        public void ClearMask()
        {
            // Unlike the constructor's default pattern, this leaves no zone bits set.
            MaskZone = new byte[8];
        }

        public void SetName(byte[] b)
        {
            string name = "";
            name = Func.AsciiArrayToString(b);
            name = Func.cropExtraSimbol(name);
            Name = name;
        }

        /// <summary>
        /// The result is always 16 bytes: shorter names are padded with zero bytes and longer ones
        /// are truncated.
        /// </summary>
        public byte[] GetName()
        {
            byte[] name = Func.ToAsciiArray(Name);
            Array.Resize(ref name, 16);
            return name;
        }

        public bool IsDelete()
        {
            // Both fields must be None, which is the state Delete leaves behind.
            return TypeKey == EnTypeKey.None && TypeIdentifikator == EnTypeIdentifikator.None;
        }

        /// <summary>
        /// Clears the identity and the name but leaves MaskZone as it is; ClearMask resets the mask
        /// separately.
        /// </summary>
        public void Delete()
        {
            IsNew = false;
            TypeIdentifikator = EnTypeIdentifikator.None;
            TypeKey = EnTypeKey.None;
            TypeIdentifikator = EnTypeIdentifikator.None;
            Identificator = "";
            Func.fillArrayByte(SerNumber, 0);
            Func.fillArrayByte(AdrSys, 0);
            Name = "";
        }

        /// <summary>
        /// Attributes 1 to 4 and 0x7E pass through unchanged. The values 0x3E8 + 2 (1002) and 0x3E8
        /// + 0x7E (1126) map to 2 and 0x7E. Anything else, such as 5, falls back to 1.
        /// </summary>
        public static int getTypeKeyTrevoga(int attr)
        {
            int typeKey = 0x01;
            switch (attr)
            {
                case 0x01:
                    typeKey = 0x01;
                    break;
                case 0x02:
                    typeKey = 0x02;
                    break;
                case 0x03:
                    typeKey = 0x03;
                    break;
                case 0x04:
                    typeKey = 0x04;
                    break;
                case 0x7e:
                    typeKey = 0x7e;
                    break;
                case 0x3E8 + 0x02:
                    typeKey = 0x02;
                    break;
                case 0x3E8 + 0x7e:
                    typeKey = 0x7e;
                    break;      
            }
            return typeKey;
        }


        public bool IsZoneToKey(int zone)
        {
            // Zones are 1-based: zone 10 becomes index 9, which is byte 1, bit 1. Zones above 64
            // run past the 8-byte mask.
            zone--;
            int numberByte = zone / 8;
            int numberBit = zone - (numberByte * 8);
            if (Func.getIntFromByte(MaskZone[numberByte], numberBit, 1) == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true as soon as any bit is set in both masks. Bytes are matched by position, so
        /// mask should be no longer than MaskZone.
        /// </summary>
        public bool IsZoneToKey(byte[] mask)
        {
            for (int i = 0; i < mask.Length * 8; i++)
            {
                int numArr = i / 8;
                int numBit = i - (numArr * 8);

                if (BitOperation.GetValueFromByte(mask[numArr], numBit, 1) == 1)
                {
                    if(BitOperation.GetValueFromByte(MaskZone[numArr], numBit, 1) == 1)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Changes only the bit for that one zone and keeps every other zone bit.
        /// </summary>
        public void SetZoneToKey(int zone, bool value)
        {
            zone--;
            int numArr = zone / 8;
            int numBit = zone - (numArr * 8);
            MaskZone[numArr] = Func.setByteToInt(MaskZone[numArr], (value == true) ? 1 : 0, numBit, 1);
        }
       
        public override string ToString()
        {
            return Identificator;
        }
    }

}
