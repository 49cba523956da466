/*
 * Converts a modem's settings between its object fields and the binary configuration block
 * exchanged with the device, using one of two layouts picked by VersProtokolModem. FillObject and
 * GetBytes are the entry points: they go through convertToField and convertToBytes to a reader and
 * writer pair for each version, and each pair must keep the same field order and offsets so that a
 * written block reads back. Version 1 fills its own 425-byte buffer with fixed fields from offset
 * 20, followed by text, phones and dial rules. Version 2 writes into the caller's buffer from
 * offset 2, with a 13-byte protocol block at 40, text from 53, six address slots, a link table,
 * SIM numbers, the Wi-Fi password and four SmsCall blocks. Both layouts share the SIM, Ethernet
 * and Wi-Fi setting objects and the Pribor's phone, rule and PCN lists, and every writer returns
 * only the bytes it used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;
using System.Windows.Forms;

namespace libObjects
{
    public class ModemV6Lav : Modem
    {
        /// <summary>
        /// Set by the version 2 reader from the first byte of the 13-byte block at offset 40, and
        /// turned back into that byte by the writer. NoPulu also makes the writer clear every PCN
        /// and emit an empty link table.
        /// </summary>
        public Modem.EnTypeSettingModem TypeSettingModem { get; set; }
        /// <summary>
        /// Selects the layout in convertToBytes and convertToField: 1 for the old layout, 2 for the
        /// new one. Any other value makes convertToBytes return an empty array and convertToField
        /// do nothing.
        /// </summary>
        public int VersProtokolModem { get; set; }
        /// <summary>
        /// Bit set of the channels the version 1 reader finds. Bits are only ORed in and never
        /// cleared there, so reading several blocks into one object keeps the bits from all of
        /// them.
        /// </summary>
        public Int32 IsKanals { get; set; }
        public Int32 IdentifPCN { get; set; }
        public Int32 TimeSwitchSIM { get; set; }
        public Int32 IntervalMessEthWiFi { get; set; }
        public Int32 IntervalRepeatMessEthWiFi { get; set; }
        public Byte[] RulesCall { get; set; }
        /// <summary>
        /// Filled only by the version 1 reader, from the same two bytes as UDPPortLocal.
        /// </summary>
        public int _UDPPort { get; set; }
        public Int32 NummKeyCrypt { get; set; }
        public Int32 IsGPRS { get; set; }
        public Int32 UDPPortLocal { get; set; }
        /// <summary>
        /// Used as the port of every IP and email entry: the version 1 reader attaches it to those
        /// phones, and the version 1 writer writes its low two bytes after each such entry.
        /// </summary>
        public Int32 UDPPortRemout { get; set; }
        public Int32 SIdPribor { get; set; }
        public Int32 SNumber { get; set; }
        public Int32 SLine { get; set; }
        public Int32 PortReverse { get; set; }
        public Int32 IntervalReverse { get; set; }
        public Int32 PeriodTestIpNoIzvech { get; set; }
        public SimSett Sim1 { get; set; }
        public SimSett Sim2 { get; set; }
        public EthernetSett Ethernet { get; set; }
        public EthernetSett WiFi { get; set; }
        public Link Links { get; set; }
        public String AccessPointNameWiFi { get; set; }
        public String PassPointNameWiFi { get; set; }
        public String PassOwnPointNameWiFi { get; set; }
        public String AddressCenter { get; set; }

        #region Конструктор
        /// <summary>
        /// Sets defaults so that a new modem serializes with the version 2 layout. The setting
        /// objects and strings are created here because both readers and writers use them without
        /// null checks.
        /// </summary>
        public ModemV6Lav(Int32 typeModem)
            : base(typeModem)
        {
            VersProtokolModem = 2;           // Версия протокола
            _UDPPort = 1235;                 // порт UDP                            
            NummKeyCrypt = 1;                // Номер ключа крипропреобразования 
            PeriodTestIpNoIzvech = 2;

            Sim1 = new SimSett();           // Настройки SIM карт
            Sim2 = new SimSett();           // Настройки SIM карт
            Ethernet = new EthernetSett();  // Настройки Ethernet
            WiFi = new EthernetSett();      // Настройки Wi-Fi
            Links = new Link();             // Настроки линий связи
            AccessPointNameWiFi = "";       // Имя Wi-Fi сети
            PassPointNameWiFi = "";       // Пароль Wi-Fi сети
            PassOwnPointNameWiFi = "adminadmin"; // Пароль собственной Wi-Fi сети
            AddressCenter = "";               // Адрес для связи с центром
        }
        #endregion Конструктор

        /// <summary>
        /// The data buffer is used only by the version 2 writer, which fills it in place. The
        /// version 1 writer ignores it and allocates its own buffer.
        /// </summary>
        public byte[] convertToBytes(Pribor pribor, byte[] data)
        {
            byte[] arrB = new byte[0];
            switch (VersProtokolModem)
            {
                case 1:                                                                    // Старая версия протокола
                    arrB = arrByteInPriborKommGENoDb(pribor);
                    break;
                case 2:                                                                     // Новая версия протокола
                    arrB = ConvertFieldToArrayKommGENoDb2(pribor, data);
                    break;
            }
            return arrB;
        }
        public void convertToField(Pribor pribor, byte[] b)
        {
            switch (VersProtokolModem)
            {
                case 1:                                                                    // Старая версия протокола
                    arrPriborInByteKommGENoDB(pribor, b);
                    break;
                case 2:                                                                     // Новая версия протокола
                    ConvertArrayToFieldKommGENoDB2(pribor, b);
                    break;
            }
        }

        /// <summary>
        /// Reads the version 1 layout, which begins with fixed fields at offset 20 and continues
        /// with variable-length text read by Func.getTextVarLen. That call advances j past each
        /// field, so the order of the reads below must match the order in which
        /// arrByteInPriborKommGENoDb writes.
        /// </summary>
        virtual public void arrPriborInByteKommGENoDB(Pribor pribor, Byte[] b)
        {
            String[,] arrStr = new String[6, 3];
            String nn;
            Int32 j = 0;
            Byte[] btrr;
            // Array.Copy writes into the existing address arrays of Ethernet, so they must already
            // hold at least four bytes. The same four bytes at offset 20 fill both the LAN and the
            // WAN address, while the writer stores only the LAN address there.
            Array.Copy(b, 20, Ethernet.IPAddressLAN, 0, 4);
            Array.Copy(b, 20, Ethernet.IPAddressWAN, 0, 4);
            Array.Copy(b, 24, Ethernet.Gateway, 0, 4);
            Array.Copy(b, 28, Ethernet.MaskNet, 0, 4);

            // The two port bytes are padded with two zero high bytes so BitConverter, which uses
            // the machine byte order, reads a 16-bit value. On a little-endian machine, bytes D3
            // 04 give 0x04D3 = 1235.
            btrr = new Byte[] { b[32], b[33], 0, 0 };          // Port UDP
            _UDPPort = BitConverter.ToInt32(btrr, 0);
            UDPPortLocal = BitConverter.ToInt32(btrr, 0);


            IntervalMessEthWiFi = b[34];
            IntervalRepeatMessEthWiFi = (Byte)b[35];

            j = 36;
            nn = Func.getTextVarLen(b, ref j);         // ApN
            if (nn.Length > 0)
            {
                // Marks SIM1 as present only when its access point name is not empty.
                IsKanals = IsKanals | Convert.ToInt32(Math.Pow(2, (int)TypeLine._GPRSSIM1));
                Sim1.AccessPointName = nn;
                Sim1.UserNameSIM = Func.getTextVarLen(b, ref j);     // User 
                Sim1.PasswordSIM = Func.getTextVarLen(b, ref j);     // Password
            }
            else
            {
                // With an empty access point name, the user and password fields are not read; j
                // skips a fixed 4 bytes past them instead.
                j = j + 4;
            }

            nn = Func.getTextVarLen(b, ref j);         // ApN
            if (nn.Length > 0)
            {
                IsKanals = IsKanals | Convert.ToInt32(Math.Pow(2, (int)TypeLine._GPRSSIM2));
                Sim2.AccessPointName = nn;
                Sim2.UserNameSIM = Func.getTextVarLen(b, ref j);     // User
                Sim2.PasswordSIM = Func.getTextVarLen(b, ref j);     // Password
            }
            else
            {
                j = j + 4;
            }

            Sim1.USSDQueryBalansSim = Func.getTextVarLen(b, ref j);     // USSD balance query SIM 1
            Sim2.USSDQueryBalansSim = Func.getTextVarLen(b, ref j);     // USSD balance query SIM 2

            nn = Func.getTextVarLen(b, ref j);
            if (nn.Length > 0)
            {
                // The Wi-Fi presence bit is placed two positions above the SIM2 bit.
                IsKanals = IsKanals | Convert.ToInt32(Math.Pow(2, (int)TypeLine._GPRSSIM2 + 2));
                AccessPointNameWiFi = nn;
                PassPointNameWiFi = Func.getTextVarLen(b, ref j);     // Password
            }
            else
            {
                // With an empty Wi-Fi name, the password field is skipped as a fixed 2 bytes.
                j = j + 2;
            }

            Int32 k, i;
            String s;
            if (pribor._arrPhonePCN != null)
            {
                pribor._arrPhonePCN.Clear();
            }
            // Exactly six phone slots follow, and each slot is consumed in one of four forms, so j
            // always ends up at the start of the dial rule count.
            for (i = 0; i < 6; i++)
            {
                s = "";
                // The pair 01 00 marks an unused slot; the writer pads missing slots with the same
                // two bytes.
                if ((b[j] == 0x01) && (b[j + 1] == 0x00))           // Удаленный телефон
                {
                    j = j + 2;
                }
                else
                {
                    // A second byte of '+' marks a SIM phone. The first byte gives the number of
                    // text bytes that follow; zero bytes inside the text are dropped, and j
                    // advances by that count + 1 (for example, a length of 12 moves j by 13).
                    if (Convert.ToChar(b[j + 1]) == '+')            // SIM - телефон
                    {
                        k = 1;
                        while (k <= b[j])
                        {
                            if (b[j + k] != 0)
                                s = s + Convert.ToChar(b[j + k]).ToString();
                            k++;
                       }
                        s = s.Trim();
                        // Keeps only the last 10 characters, so "+70001112233" becomes
                        // "0001112233".
                        s = s.Remove(0, s.Length - 10);
                        pribor._arrPhonePCN.Add(new itemPhone(pribor._arrPhonePCN.Count, pribor._arrPhonePCN.Count, s, s, 0, ""));
                        j = j + k;
                    }
                    else
                    {
                        // A length byte of 6 means four address bytes plus two port bytes, 7 bytes
                        // in all. The port bytes in the block are skipped, and UDPPortRemout is
                        // attached to the phone instead.
                        if (b[j] == 6)                          // IP Адрес
                        {
                            s =
                                b[j + 1].ToString() + '.' +
                                b[j + 2].ToString() + '.' +
                                b[j + 3].ToString() + '.' +
                                b[j + 4].ToString();
                            pribor._arrPhonePCN.Add(new itemPhone(pribor._arrPhonePCN.Count, pribor._arrPhonePCN.Count, s, s, UDPPortRemout, ""));
                            j = j + 7;
                        }
                        else
                        {                                       // Email   
                            // Any other entry is an email address whose length byte also counts
                            // its two trailing port bytes. The loop reads length - 2 characters,
                            // and j then moves by length + 1 in total.
                            k = 0;
                            k = 1;
                            while (k <= b[j] - 2)
                            {
                                s = s + Convert.ToChar(b[j + k]).ToString();
                                k++;
                            }
                            pribor._arrPhonePCN.Add(new itemPhone(pribor._arrPhonePCN.Count, pribor._arrPhonePCN.Count, s, s, UDPPortRemout, ""));
                            j = j + k + 2;
                        }
                    }
                }
            }
            Int32 num;

            // Правила набора
            num = b[j];
            // The count byte itself is consumed before the rules are read.
            j++;

            pribor._arrRuleDial.Clear();
            // Rules are matched to phones by the line index in their first byte, so a rule is kept
            // only if a phone exists at that index, yet 3 bytes are always skipped.
            for (k = 0; k < num; k++)
            {
                // A 01 00 pair uses only 2 bytes but still counts as one of the num rules.
                if ((b[j] == 0x01) && (b[j + 1] == 0x00))       // Удаленный телефон
                {
                    j = j + 2;
                }
                else
                {
                    if (pribor._arrPhonePCN.Count > b[j])
                    {
                        // The line index in the first rule byte is looked up in the phone list
                        // that was just rebuilt, so phones and rules from one block refer to each
                        // other by position.
                        ruleDial rl = new ruleDial(pribor._arrPhonePCN[b[j]]._nummPhone, b[j], b[j + 1], b[j + 2]
                            , pribor._arrPhonePCN[b[j]]._kodPhone, 0, "", pribor._arrPhonePCN[b[j]]._nummPhone);
                                                                                             
                        // The first rule byte is the phone's line index.
                        rl._Port = pribor._arrPhonePCN[b[j]]._port;                          // Имя Линии
                        
                         pribor._arrRuleDial.Add(rl);                                
                    }
                    j = j + 3;
                }
            }

            //символьные  номера телефонов сим карт
            Sim1.NumberPhone = Func.getTextVarLen(b, ref j);
            Sim2.NumberPhone = Func.getTextVarLen(b, ref j);
                      
        }

        /// <summary>
        /// Drops every phone that no dial rule refers to by number. The matches are collected first
        /// and removed afterwards, because removing from a List while a foreach walks it would
        /// throw.
        /// </summary>
        private void delUnUsedNumm(Pribor pribor)
        {
            List<itemPhone> deleteItem = new List<itemPhone>();
            foreach (itemPhone ip in pribor._arrPhonePCN)
            {
                var resFind = pribor._arrRuleDial.Find(rd => rd._nummPhone == ip._nummPhone);
                if (resFind == null)
                    deleteItem.Add(ip);
            }

            foreach (itemPhone deleteIt in deleteItem)
            {
                pribor._arrPhonePCN.Remove(deleteIt);
            }

        }
        /// <summary>
        /// Writes the version 1 layout into a 425-byte scratch buffer, leaving bytes 0 to 19 at
        /// zero, and returns a copy trimmed to the bytes written. Every optional group writes empty
        /// text when it is unset, so the fixed skips in arrPriborInByteKommGENoDB stay in step.
        /// </summary>
        virtual public Byte[] arrByteInPriborKommGENoDb(Pribor pribor)
        {
            Byte[] bytIP;
            bytIP = new Byte[4];

            Int32 i;
            DataView dv;
            dv = new DataView();

            Byte[] bt = new Byte[425];

            Array.Copy(Ethernet.IPAddressLAN, 0, bt, 20, 4);
            Array.Copy(Ethernet.Gateway, 0, bt, 24, 4);
            Array.Copy(Ethernet.MaskNet, 0, bt, 28, 4);
            // Only the low two bytes of the Int32 are written, in machine byte order. On a
            // little-endian machine, port 1235 gives D3 04 at offsets 32 and 33.
            Array.Copy(BitConverter.GetBytes(UDPPortLocal), 0, bt, 32, 2);           // порт UDP модема

            bt[34] = (Byte)IntervalMessEthWiFi;
            bt[35] = (Byte)IntervalRepeatMessEthWiFi;

            Int32 index = 36;                                                           // Точка доступа и параметры SIM-карты 1
            if (String.IsNullOrEmpty(Sim1.AccessPointName) == false)
            {
                index = Func.WriteTextToArrayA(bt, Sim1.AccessPointName, index);        // Точка доступа
                index = Func.WriteTextToArrayA(bt, Sim1.UserNameSIM, index);            // Пользователь 
                index = Func.WriteTextToArrayA(bt, Sim1.PasswordSIM, index);            // Пароль
            }
            else
            {
                index = Func.WriteTextToArrayA(bt, "", index);                          // Точка доступа
                index = Func.WriteTextToArrayA(bt, "", index);                          // Пользователь 
                index = Func.WriteTextToArrayA(bt, "", index);                          // Пароль
            }

            if (String.IsNullOrEmpty(Sim2.AccessPointName) == false)                    // Точка доступа и параметры SIM-карты 2
            {
                index = Func.WriteTextToArrayA(bt, Sim2.AccessPointName, index);        // Точка доступа
                index = Func.WriteTextToArrayA(bt, Sim2.UserNameSIM, index);            // Пользователь 
                index = Func.WriteTextToArrayA(bt, Sim2.PasswordSIM, index);            // Пароль
            }
            else
            {
                index = Func.WriteTextToArrayA(bt, "", index);                          // Точка доступа
                index = Func.WriteTextToArrayA(bt, "", index);                          // Пользователь 
                index = Func.WriteTextToArrayA(bt, "", index);                          // Пароль
            }

            // A USSD query is written only when the same SIM also has an access point name;
            // otherwise an empty text keeps its position.
            if ((String.IsNullOrEmpty(Sim1.AccessPointName) == false) && 
                (String.IsNullOrEmpty(Sim1.USSDQueryBalansSim) == false) )
            {
                index = Func.WriteTextToArrayA(bt, Sim1.USSDQueryBalansSim, index);    // USSD-запрос баланса Sim1
            }
            else
            {
                index = Func.WriteTextToArrayA(bt, "", index);
            }
            if ((String.IsNullOrEmpty(Sim2.AccessPointName) == false) && 
                (String.IsNullOrEmpty(Sim2.USSDQueryBalansSim) == false) )
            {
                index = Func.WriteTextToArrayA(bt, Sim2.USSDQueryBalansSim, index);    // USSD-запрос баланса Sim2
            }
            else
            {
                index = Func.WriteTextToArrayA(bt, "", index);
            }
            
            if (String.IsNullOrEmpty(AccessPointNameWiFi) == false)                     // Точка доступа Wi_Fi
            {
                index = Func.WriteTextToArrayA(bt, AccessPointNameWiFi, index);         // Точка доступа
                index = Func.WriteTextToArrayA(bt, PassPointNameWiFi, index);           // Пароль                    
            }
            else
            {
                index = Func.WriteTextToArrayA(bt, "", index);                          // Точка доступа
                index = Func.WriteTextToArrayA(bt, "", index);                          // Пароль
           }

            i = 0;
            // Every phone counts toward the six slots, including phones of a type that writes no
            // bytes here.
            foreach (itemPhone ip in pribor._arrPhonePCN)
            {
                switch (ip._typeInterfice)
                {
                    case typeInterficeModem.GSM:                                              // GSM-канал
                        index = Func.WriteTextToArrayA(bt, ip._nummPhone, index);
                        break;
                    // IP entries are written as the byte 6 and then the four address bytes. Email
                    // entries get a length byte equal to the text length + 2, then the text. Both
                    // are followed by two port bytes.
                    case typeInterficeModem.IP:                                              // IP-канал
                        if (Func.IsIPAddress(ip._nummPhone))
                        {
                            if (Func.IPStringSeparate(ip._nummPhone, ref bytIP))
                            {
                                bt[index] = 6;                                              // Адрес
                                index++;
                                Array.Copy(bytIP, 0, bt, index, bytIP.Length);
                                index = index + 4;
                            }
                        }
                        else                                                                  // email
                        {
                            bt[index] = (Byte)(ip._nummPhone.Length + 2);                       // Длина
                            index++;
                            index = Func.WriteTextToArrayA(bt, ip._nummPhone.ToString(), index);    // Текст
                        }
                        Array.Copy(BitConverter.GetBytes(UDPPortRemout), 0, bt, index, 2);      // Порт для Email и IP
                        index = index + 2;
                        break;
                    default:
                        break;
                }
                i++;
            }
            // Pads the unused slots with 01 00 so that a reader always finds six slots.
            if (i < 6)
            {
                for (int j = i; j < 6; j++)
                {
                    bt[index] = 0x01;                           // Удаленный телефон
                    bt[index + 1] = 0x00;
                    index = index + 2;
                }
            }

            //Правила набора
            int rowCountRuleCall = 0;
            // The stored count is the number of rules whose phone and port are both found, as
            // only those write their 3 bytes.
            int indexCountRule = index;
            // Writes a zero placeholder first; the real count is written back into this byte after
            // the loop below.
            bt[index] = (Byte)rowCountRuleCall;                 // Количество правил
            index++;
            foreach (ruleDial rd in pribor._arrRuleDial)
            {
                // A rule matches a phone by both number and port. The phone's position in the list
                // becomes the line index that the reader uses to join rules and phones again.
                int indexPhone = pribor._arrPhonePCN.FindIndex(ip => ip._nummPhone == rd._nummPhone && ip._port == rd._Port);
                if (indexPhone != -1)
                {
                    bt[index] = (Byte)(indexPhone);                      // Наименование линии удаленного телефона
                    bt[index + 1] = (Byte)rd._typeInterfice;            // Способ оповещения
                    // The relay time is converted from its text form to an Int32 and then cast to
                    // a byte, so only values from 0 to 255 come through unchanged.
                    bt[index + 2] = (Byte)Convert.ToInt32(rd._timeSet.ToString());                // Время уст. реле
                    index += 3;
                    rowCountRuleCall++;
                }
            }
            bt[indexCountRule] = (Byte)rowCountRuleCall;

            index = Func.WriteTextToArrayA(bt, Sim1.NumberPhone, index);     // Символьные номера телефонов симкарты
            index = Func.WriteTextToArrayA(bt, Sim2.NumberPhone, index);     // Символьные номера телефонов симкарты

            // Trims the result to the bytes actually written; the rest of the 425-byte buffer is
            // dropped.
            Byte[] h;
            h = new Byte[index];                                    // Обрезанный массив
            Array.Copy(bt, 0, h, 0, index);
            return h;
        }

        /// <summary>
        /// Reads the version 2 layout. Fixed fields sit at offsets 2 to 52, and variable fields
        /// follow from 53 in the order in which ConvertFieldToArrayKommGENoDb2 writes them. Besides
        /// the modem's own fields, this rebuilds pribor.PCNs and fills the four ListSMSCall
        /// entries.
        /// </summary>
        public void ConvertArrayToFieldKommGENoDB2(Pribor pribor, Byte[] b)   // Бинарный файл -> Класс
        {
            BitArray ba;

            // Bits 0 to 3 of byte 2 enable SIM1, SIM2, Ethernet and Wi-Fi. For example, 0x05
            // enables SIM1 and Ethernet only. The link table read further down can switch more
            // channels on, but never off.
            ba = new BitArray(new byte[] { b[2] }) ;
            Sim1.Enabled = ba.Get(0);
            Sim2.Enabled = ba.Get(1);
            Ethernet.Enabled = ba.Get(2);
            WiFi.Enabled = ba.Get(3);

            TimeSwitchSIM = b[3];                           // Время переключения каналов

            PeriodTestIpNoIzvech = b[4];                    // связь с модемами (Время проверки канала IP при наличии GSM)
            Sim1.IntervalTest = b[5];                       // Интервал тестирования канала gprs sim1
            Sim2.IntervalTest = b[6];                       // Интервал тестирования канала gprs sim2

            //b[7] - Интервал тестирования канала IP нет
            Sim1.IntervalBalans = (int)b[8] * (int)b[5];    // Интервал запроса баланса sim1
            Sim2.IntervalBalans = (int)b[9] * (int)b[6];    // Интервал запроса баланса sim2

            // Ports are little-endian UInt16 values. Each channel's address, gateway and mask are
            // copied into existing arrays, which must hold at least four bytes.
            Ethernet._UDPPort = BitConverter.ToUInt16(b, 10);               // Настройки по IP
            Array.Copy(b, 12, Ethernet.IPAddressLAN, 0, 4);
            Array.Copy(b, 16, Ethernet.Gateway, 0, 4);
            Array.Copy(b, 20, Ethernet.MaskNet, 0, 4);
            WiFi.IntervalTest = b[24];                                      // Интервал проверки канала WiFi
            Ethernet.IntervalTest = b[25];                                  // Интервал проверки канала Ethernet
            WiFi._UDPPort = BitConverter.ToUInt16(b, 26);                   // Порт UDP для канала WiFi
            Array.Copy(b, 28, WiFi.IPAddressLAN, 0, 4);
            Array.Copy(b, 32, WiFi.Gateway, 0, 4);
            Array.Copy(b, 36, WiFi.MaskNet, 0, 4);


            UTF8Encoding utf8 = new UTF8Encoding();
            Byte[] mm = new Byte[13];
            Array.Copy(b, 40, mm, 0, 13);
            // The first byte selects the protocol. A value outside the four cases leaves
            // TypeSettingModem as it was, and that previous value decides whether the fields below
            // are parsed.
            switch (mm[0])
            {
                case 0x00:
                    TypeSettingModem = Modem.EnTypeSettingModem.NoPulu;                     // Нет протокола PULU
                    break;
                case 0x0d:
                    TypeSettingModem = Modem.EnTypeSettingModem.Surgard;                    // Протокол Surgard
                    // Surgard uses a fixed reverse port here rather than one read from the block.
                    PortReverse = 10004;
                    break;
                case 0x8d:
                    TypeSettingModem = Modem.EnTypeSettingModem.SurgardRaldador;              // Протокол Surgard
                    IntervalReverse = mm[5];
                    Byte[] bb = new Byte[2];
                    Array.Copy(mm, 6, bb, 0, bb.Length);
                    // For SurgardRaldador, mm[5] is the reverse interval and mm[6..7] the reverse
                    // port, as written by the writer.
                    PortReverse = BitConverter.ToInt16(bb, 0);
                    break;
                case 0x4d:
                    TypeSettingModem = Modem.EnTypeSettingModem.SurgardGorisont;            // Протокол Surgard
                    break;
            }
            // Number, line and device id are ASCII digits at bytes 2 to 3, 4 and 8 to 11 of the
            // block, matching the writer's "00", "0" and "0000" formats. A field that fails to
            // parse falls back to 1.
            if (TypeSettingModem != EnTypeSettingModem.NoPulu)
            {
                try
                {
                    SNumber = Int32.Parse(utf8.GetString(mm, 2, 2));
                }
                catch
                {
                    SNumber = 1;
                }
                try
                {
                    SLine = Int32.Parse(utf8.GetString(mm, 4, 1));
                }
                catch
                {
                    SLine = 1;
                }
                try
                {
                    SIdPribor = Int32.Parse(utf8.GetString(mm, 8, 4));
                }
                catch
                {
                    SIdPribor = 1;
                }
            }

            // Variable-length fields start right after the 13-byte block at offset 40, at 40 + 13
            // = 53.
            Int32 index = 53;
            
// SIM 1
            Sim1.AccessPointName = Func.getTextVarLen(b, ref index);     // Точка доступа
            Sim1.UserNameSIM = Func.getTextVarLen(b, ref index);         // Пользователь
            Sim1.PasswordSIM = Func.getTextVarLen(b, ref index);         // Пароль
            
// SIM 2
            Sim2.AccessPointName = Func.getTextVarLen(b, ref index);         // Точка доступа
            Sim2.UserNameSIM = Func.getTextVarLen(b, ref index);             // Пользователь
            Sim2.PasswordSIM = Func.getTextVarLen(b, ref index);             // Пароль
            
            Sim1.USSDQueryBalansSim = Func.getTextVarLen(b, ref index);        // USSD-запрос баланса SIM 1
            Sim2.USSDQueryBalansSim = Func.getTextVarLen(b, ref index);        // USSD-запрос баланса SIM 2
                        
//Wi_Fi         
            AccessPointNameWiFi = Func.getTextVarLen(b, ref index);      // Точка доступа
            PassPointNameWiFi = Func.getTextVarLen(b, ref index);        // Пароль

//Pcn
            if (pribor.PCNs == null)
                pribor.PCNs = new List<itemPCN>();
            pribor.PCNs.Clear();
            for (int i = 0; i < 6; i++)
            {
                itemPCN pcn = new itemPCN();
                pribor.PCNs.Add(pcn);

                if ((b[index] == 0x01) && (b[index + 1] == 0x00))               // Удаленный телефон
                {
                    index += 2;                                             
                }
                else
                {
                    pcn.Number = i + 1;
                    pcn.ParseAddress(b, index);
                    pcn.SetTypeAddress();
                    // The first byte of an address entry excludes itself, as
                    // GetPcnAddressByteArray writes it. For example, a stored length of 6 moves
                    // index by 7.
                    index += b[index] + 1;                                      // Длина (index) + 1 (длина не входит)
                }
            }

            // Правила набора
            index ++;
            Int32 num = b[index];                                    // Количество существующих действительных правил
            index ++;

            if ((num != 0) && (pribor.PCNs.Count != 0))
            {
                for (int i = 0; i < num; i++)
                {
                    // Each 3-byte entry holds the link type in its second byte; the first and
                    // third bytes are not read here.
                    switch((Link.LinkType)b[index+1])
                    {
                        case Link.LinkType.WiFi:
                            WiFi.Enabled = true;
                            break;
                        case Link.LinkType.Ethernet:
                            Ethernet.Enabled = true;
                            break;
                        case Link.LinkType.GPRSSim1:
                            Sim1.Enabled = true;
                            break;
                        case Link.LinkType.GPRSSim2:
                            Sim2.Enabled = true;
                            break;

                    }

                    index += 3;
                }
            }

            // These reads start right after the link table, because each entry above moved index
            // by 3.
            Sim1.NumberPhone = Func.getTextVarLen(b, ref index);     // Символьный номер телефона SIM1
            Sim2.NumberPhone = Func.getTextVarLen(b, ref index);     // Символьный номер телефона SIM2
    
            PassOwnPointNameWiFi = Func.getTextVarLen(b, ref index); // Пароль Wi-Fi 

//SmsCall1
            Byte[] arrSmsCall = new Byte[1];

            // Each of the four SmsCall slots is either the 01 00 empty marker, which resets the
            // entry to its defaults, or a length byte followed by that many payload bytes.
            if ((b[index] == 0x01) && (b[index + 1] == 0x00))       // Удаленный телефон
            {
                index += 2;
                ListSMSCall[0].SetDefault(true);
            }
            else
            {
                // The payload is read only if its last byte lies inside b. For example, index 300
                // with a length of 10 needs b.Length > 310. If it does not fit, the entry is left
                // unchanged and index does not move, so the later slots are read from the same
                // position.
                if (b.Length > index + b[index])
                {
                    arrSmsCall = new Byte[b[index]];                        // Длина массива пакета SmsCall
                    Array.Copy(b, index + 1, arrSmsCall, 0, arrSmsCall.Length);

                    // The first slot is always set up as the emergency fire channel, whatever its
                    // payload holds.
                    ListSMSCall[0].FillObject(arrSmsCall);
                    ListSMSCall[0].EmergencyChannel = true;
                    ListSMSCall[0].TextView = false;
                    ListSMSCall[0].Fire = true;
                    ListSMSCall[0].IsUse = true;
                    index += 1 + arrSmsCall.Length;
                }
           }
//SmsCall2
            if ((b[index] == 0x01) && (b[index + 1] == 0x00))       // Удаленный телефон
            {
                index += 2;
                // Slots 2 to 4 are reset with the parameterless SetDefault, unlike the first slot,
                // which passes true.
                ListSMSCall[1].SetDefault();
            }
            else
            {
                if (b.Length > index + b[index])
                {
                    arrSmsCall = new Byte[b[index]];                        // Длина массива пакета SmsCall
                    Array.Copy(b, index + 1, arrSmsCall, 0, arrSmsCall.Length);

                    // Slots 2 to 4 are marked as text channels in use, not as emergency channels.
                    ListSMSCall[1].FillObject(arrSmsCall);
                    ListSMSCall[1].EmergencyChannel = false;
                    ListSMSCall[1].TextView = true;
                    ListSMSCall[1].IsUse = true;

                    index += 1 + arrSmsCall.Length;
                }
            }
  //SmsCall3
            if ((b[index] == 0x01) && (b[index + 1] == 0x00))       // Удаленный телефон
            {
                index += 2;
                ListSMSCall[2].SetDefault();
            }
            else
            {
                if (b.Length > index + b[index])
                {
                    arrSmsCall = new Byte[b[index]];                        // Длина массива пакета SmsCall
                    Array.Copy(b, index + 1, arrSmsCall, 0, arrSmsCall.Length);

                    ListSMSCall[2].FillObject(arrSmsCall);
                    ListSMSCall[2].EmergencyChannel = false;
                    ListSMSCall[2].TextView = true;
                    ListSMSCall[2].IsUse = true;
                            
                    index += 1 + arrSmsCall.Length;
                }
            }

//SmsCall4
            if ((b[index] == 0x01) && (b[index + 1] == 0x00))       // Удаленный телефон
            {
                index += 2;
                ListSMSCall[3].SetDefault();
            }
            else
            {
                if (b.Length > index + b[index])
                {
                    arrSmsCall = new Byte[b[index]];                        // Длина массива пакета SmsCall
                    Array.Copy(b, index + 1, arrSmsCall, 0, arrSmsCall.Length);

                    ListSMSCall[3].FillObject(arrSmsCall);
                    ListSMSCall[3].EmergencyChannel = false;
                    ListSMSCall[3].TextView = true;
                    ListSMSCall[3].IsUse = true;
                    index += 1 + arrSmsCall.Length;
                }
            }
        }
        /// <summary>
        /// Writes the version 2 layout into the caller's bData in place and returns a copy trimmed
        /// to the bytes written. bData must be large enough for every field. Bytes 0, 1 and 7 are
        /// never written, so they keep whatever the caller put there.
        /// </summary>
        public Byte[] ConvertFieldToArrayKommGENoDb2(Pribor pribor, Byte[] bData) 
         {
            DataView dvEvent, dvData, dv;
            Byte[] bytIP;
            bytIP = new Byte[4];
            dvEvent = new DataView();
            dvData = new DataView();
            dv = new DataView();
            Int32 index;

            // Rebuilds the channel byte from the Enabled flags as bits 0 to 3, the same order in
            // which the reader decodes it.
            bData[2] = 0;
            if (Sim1.Enabled) 
            {
                bData[2] = 0x01;
            }
            if (Sim2.Enabled)
            {
                bData[2] = (Byte)(bData[2] | 0x02);
            }
            if (Ethernet.Enabled)
            {
                bData[2] = (Byte)(bData[2] | 0x04);
            }
            if (WiFi.Enabled)
            {
                bData[2] = (Byte)(bData[2] | 0x08);
            }

            // Each interval is written from the field that ConvertArrayToFieldKommGENoDB2 reads it into;
            // the balance bytes count test intervals (the read multiplies them back).
            bData[3] = (Byte)TimeSwitchSIM;      // Перемена канала обмена
            bData[4] = (Byte)PeriodTestIpNoIzvech;      // Интервал проверки канала GSM (вне испытаний)
            bData[5] = (Byte)Sim1.IntervalTest;      // Интервал тестирования канала gprs sim1
            bData[6] = (Byte)Sim2.IntervalTest;      // Интервал тестирования канала gprs sim2
            // A zero test interval writes a balance byte of 0 instead of dividing by zero.
            bData[8] = (Byte)(Sim1.IntervalTest == 0 ? 0 : Sim1.IntervalBalans / Sim1.IntervalTest);      // Интервал запроса баланса sim1
            bData[9] = (Byte)(Sim2.IntervalTest == 0 ? 0 : Sim2.IntervalBalans / Sim2.IntervalTest);      // Интервал запроса баланса sim2
            // Only the low two bytes of each port are written, in machine byte order, which the
            // reader's ToUInt16 reads back.
            Array.Copy(BitConverter.GetBytes(Ethernet._UDPPort), 0, bData, 10, 2);       // Порт собственного модема 
            Array.Copy(Ethernet.IPAddressLAN, 0, bData, 12, 4);
            Array.Copy(Ethernet.Gateway, 0, bData, 16, 4);
            Array.Copy(Ethernet.MaskNet, 0, bData, 20, 4);
            bData[25] = (Byte)Ethernet.IntervalTest;      // (приём): Для STM была разница между WiFi и Ethernet, сейчас все одинаковое
            Array.Copy(BitConverter.GetBytes(WiFi._UDPPort), 0, bData, 26, 2);         // Порт UDP
            Array.Copy(WiFi.IPAddressLAN, 0, bData, 28, 4);
            Array.Copy(WiFi.Gateway, 0, bData, 32, 4);
            Array.Copy(WiFi.MaskNet, 0, bData, 36, 4);
            
            bData[24] = (Byte)WiFi.IntervalTest;          // t проверки канала WiFi

            UTF8Encoding utf8 = new UTF8Encoding();
            Byte[] mm = new Byte[13];
            // Builds the 13-byte protocol block that the reader decodes from offset 40. A
            // zero-initialised array leaves the bytes the selected case does not set at 0.
            switch (TypeSettingModem)
            {
                case EnTypeSettingModem.NoPulu:
                    mm[0] = 0x00;                           // Нет протокола PULU
                    break;
                case EnTypeSettingModem.Surgard:
                    mm[0] = 0x0d;                           // Surgard
                    mm[5] = 0x20;
                    mm[6] = 0x31;
                    mm[7] = 0x38;
                    break;
                case EnTypeSettingModem.SurgardRaldador:
                    mm[0] = 0x8d;                           // Surgard
                    // For SurgardRaldador, number and line are forced to 1 before they are written
                    // into the block.
                    SNumber = 1;
                    SLine = 1;
                    // For SurgardRaldador, the reverse interval goes to byte 5 and the low two
                    // bytes of PortReverse go to bytes 6 and 7, where the reader looks for them.
                    mm[5] = (Byte)IntervalReverse;
                    Array.Copy(BitConverter.GetBytes(PortReverse), 0, mm, 6, 2);
                    break;
                case EnTypeSettingModem.SurgardGorisont:
                    mm[0] = 0x4d;                           // Протокол Surgard
                    mm[5] = 0x20;
                    mm[6] = 0x31;
                    mm[7] = 0x38;
                    break;
            }
            mm[1] = 0x35;
            // Number, line and id are written as zero-padded ASCII digits. For example, SNumber 7
            // is written as "07", and SIdPribor 12 as "0012".
            Array.Copy(utf8.GetBytes(SNumber.ToString("00")), 0, mm, 2, 2);
            Array.Copy(utf8.GetBytes(SLine.ToString("0")), 0, mm, 4, 1);
            Array.Copy(utf8.GetBytes(SIdPribor.ToString("0000")), 0, mm, 8, 4);
            mm[12] = 0x00;
            Array.Copy(mm, 0, bData, 40, 13);

            index = 53;
            // Empty texts are written in place of unset groups so the reader, which reads every
            // field without conditions, stays aligned.
            if (String.IsNullOrEmpty(Sim1.AccessPointName) == false)
            {
                index = Func.WriteTextToArrayA(bData, Sim1.AccessPointName, index);      // Точка доступа
                index = Func.WriteTextToArrayA(bData, Sim1.UserNameSIM, index);          // Пользователь 
                index = Func.WriteTextToArrayA(bData, Sim1.PasswordSIM, index);          // Пароль

            }
            else
            {
                index = Func.WriteTextToArrayA(bData, "", index);
                index = Func.WriteTextToArrayA(bData, "", index);
                index = Func.WriteTextToArrayA(bData, "", index);
            }

            if (String.IsNullOrEmpty(Sim2.AccessPointName) == false)
            {                
                index = Func.WriteTextToArrayA(bData, Sim2.AccessPointName, index);    // Точка доступа SIM 2
                index = Func.WriteTextToArrayA(bData, Sim2.UserNameSIM, index);        // Пользователь 
                index = Func.WriteTextToArrayA(bData, Sim2.PasswordSIM, index);        // Пароль
            }
            else
            {
                index = Func.WriteTextToArrayA(bData, "", index);
                index = Func.WriteTextToArrayA(bData, "", index);
                index = Func.WriteTextToArrayA(bData, "", index);
            }

            if ((String.IsNullOrEmpty(Sim1.AccessPointName) == false) && 
                (String.IsNullOrEmpty(Sim1.USSDQueryBalansSim) == false ) )
            {
                index = Func.WriteTextToArrayA(bData, Sim1.USSDQueryBalansSim, index);   // USSD-запрос баланса SIM 1
            }
            else
            {
                index = Func.WriteTextToArrayA(bData, "", index);
            }
            if ((String.IsNullOrEmpty(Sim2.AccessPointName) == false) && 
                (String.IsNullOrEmpty(Sim2.USSDQueryBalansSim) == false ) )
            {
                index = Func.WriteTextToArrayA(bData, Sim2.USSDQueryBalansSim, index);    // USSD-запрос баланса Sim2
            }
            else
            {
                index = Func.WriteTextToArrayA(bData, "", index);
            }

            if (String.IsNullOrEmpty(AccessPointNameWiFi) == false )                     // Точка доступа Wi_Fi
            {
                index = Func.WriteTextToArrayA(bData, AccessPointNameWiFi, index);      // Точка доступа
                index = Func.WriteTextToArrayA(bData, PassPointNameWiFi, index);        // Пароль                    
            }
            else
            {
                index = Func.WriteTextToArrayA(bData, "", index);                          // Точка доступа
                index = Func.WriteTextToArrayA(bData, "", index);                          // Пароль
            }

            // For NoPulu, Clear is called on the Pribor's own PCN objects, so the caller's data
            // changes as well as the output.
            if (TypeSettingModem == EnTypeSettingModem.NoPulu)
            {
                foreach (itemPCN pcn in pribor.PCNs)
                {
                    pcn.Clear();
                }
            }

            // Always writes six address slots, so the reader's six-slot loop lines up. Slots with
            // no PCN are written by WriteByteToArrayA with null.
            for (int n = 0; n < 6; n++)
            {
                if (pribor.PCNs.Count > n)
                {
                    Byte[] b = GetPcnAddressByteArray(pribor.PCNs[n]);
                    Array.Copy(b, 0, bData, index, b.Length);
                    index += b.Length;
                }
                else
                {
                    index = Func.WriteByteToArrayA(bData, null, index);              // Данных нет
                }
            }

            //Байт управления передачей телеметрии
            if (TypeSettingModem != EnTypeSettingModem.NoPulu)
            {
                // The size byte is written as 1 for now and corrected after the entries are known.
                // iu marks the entry count byte, which is incremented once for each enabled
                // channel.
                bData[index] = 1;
                index++;
                var iu = index;
                bData[iu] = 0;
                index++;
                //depending on interface link types inserting structure elements
                //PANEL_LINK_TYPE_INTF_LINK_GPRS_SIM1       = 8'b01000011,
                //PANEL_LINK_TYPE_INTF_LINK_GPRS_SIM2       = 8'b01010011,
                //PANEL_LINK_TYPE_INTF_LINK_WIFI            = 8'b00000100,
                //PANEL_LINK_TYPE_INTF_LINK_ETHERNET        = 8'b01000101
                //if any interface no any telemetry transmiting
                //structure element employies 3 bytes
                //first byte - bit 7 set, binary 10000000 = 0x80 = decimal 128
                //second byte - link type here 
                //third one - UDP port number, default is 20 or hex = 0x14 
                if (WiFi.Enabled) //WiFi interface keeping WiFi description
                {
                    bData[iu]++;
                    bData[index] = 128;
                    bData[index + 1] = 4;
                    bData[index + 2] = 20;
                    index += 3;
                }
                if (Ethernet.Enabled) //Ethernet interface keeping Ethernet description
                {
                    bData[iu]++;
                    bData[index] = 128;
                    bData[index + 1] = 69;
                    bData[index + 2] = 20;
                    index += 3;
                }
                if (Sim1.Enabled) //SIM1 interface keeping SIM1 description
                {
                    bData[iu]++;
                    bData[index] = 128;
                    bData[index + 1] = 67;
                    bData[index + 2] = 20;
                    index += 3;
                }
                if (Sim2.Enabled) //SIM2 interface keeping SIM2 description
                {
                    bData[iu]++;
                    bData[index] = 128;
                    bData[index + 1] = 83;
                    bData[index + 2] = 20;
                    index += 3;
                }
                // The size covers the count byte plus three bytes for each entry. For example,
                // with Wi-Fi and SIM1 enabled, the count is 2 and the size is 2 * 3 + 1 = 7.
                bData[iu - 1] = (Byte)(bData[iu] * 3 + 1);//size of byte block with telemetry control data.
            }
            else
            {
                // Without PULU, an empty table is written as size 1 and count 0. The reader skips
                // the size and reads the 0, so it reads no entries.
                bData[index] = 1;
                bData[index + 1] = 0;
                index = index + 2;
            }

            index = Func.WriteTextToArrayA(bData, Sim1.NumberPhone, index);          // Символьные номера телефонов симкарты
            index = Func.WriteTextToArrayA(bData, Sim2.NumberPhone, index);          // Символьные номера телефонов симкарты
            index = Func.WriteTextToArrayA(bData, PassOwnPointNameWiFi, index);      // Пароль Wi-Fi

            Byte[] bb;


            // SmsCall1 - тревожный канал
            ListSMSCall[0].EmergencyChannel = true;
            ListSMSCall[0].TextView = false;
            ListSMSCall[0].Fire = true;
            ListSMSCall[0].Fault = false;
            ListSMSCall[0].Post = false;
            ListSMSCall[0].Other = false;
            ListSMSCall[0].Call = false;
            bb = ListSMSCall[0].GetBytes();
            // Each SmsCall block is a length byte followed by its bytes, which is the form the
            // reader checks with b.Length > index + b[index].
            bData[index] = (Byte)bb.Length;
            Array.Copy(bb, 0, bData, index + 1, bb.Length);
            index = index + bb.Length + 1;

            ListSMSCall[1].EmergencyChannel = false;
            ListSMSCall[1].TextView = true;
            bb = ListSMSCall[1].GetBytes();
            bData[index] = (Byte)bb.Length;
            Array.Copy(bb, 0, bData, index + 1, bb.Length);
            index = index + bb.Length + 1;

            ListSMSCall[2].EmergencyChannel = false;
            ListSMSCall[2].TextView = true;
            bb = ListSMSCall[2].GetBytes();
            bData[index] = (Byte)bb.Length;
            Array.Copy(bb, 0, bData, index + 1, bb.Length);
            index = index + bb.Length + 1;

            ListSMSCall[3].EmergencyChannel = false;
            ListSMSCall[3].TextView = true;
            bb = ListSMSCall[3].GetBytes();
            bData[index] = (Byte)bb.Length;
            Array.Copy(bb, 0, bData, index + 1, bb.Length);

            index = index + bb.Length + 1;

            Byte[] bt1;
            // Only the bytes up to index are returned; the rest of bData is left out of the
            // result.
            bt1 = new Byte[index];                                    // Обрезанный массив
            Array.Copy(bData, 0, bt1, 0, index);
            return bt1;
        }
        /// <summary>
        /// Builds one address slot as a length byte, the type 2, the ASCII address ending in a zero
        /// byte, and a two-byte port. For example, the address "ab" gives 7 bytes: 6, 2, 'a', 'b',
        /// 0, and then the two port bytes. ASCII encoding turns any non-ASCII character into '?'.
        /// </summary>
        private Byte[] GetPcnAddressByteArray(itemPCN pcn)
        {
            String addressString = pcn.Address + '\0';               // Запись адреса ПЦН - для всех 3 случаев

            // [_0_единиц_длина : byte][тип_записи][каждый_символ_адреса_в_свою_ячейку...][0b][порт : два байта] { тип записи: 2 - адрес; тип записи: 6 - ip.}
            byte[] arrayOfBytes = new byte[addressString.Length + 4];

            arrayOfBytes[0] = (byte)(arrayOfBytes.Length - 1);                  // Длина. Первый байт не входит в длину, поэтому -1
            arrayOfBytes[1] = 0x02;                                             // Тип записи: 2 - адрес ПЦН (в строке)
            Array.Copy(Encoding.ASCII.GetBytes(addressString), 0, arrayOfBytes, 2, addressString.Length);
            // The port is cast to UInt16 and written into the last two bytes in machine byte
            // order.
            Array.Copy(BitConverter.GetBytes((UInt16)pcn.Port), 0, arrayOfBytes, arrayOfBytes.Length - 2, 2);

            return arrayOfBytes;
        }

        /// <summary>
        /// Resets the Surgard number, line, id and reverse fields to 1 and the four channel
        /// settings to their defaults. TypeSettingModem is left unchanged.
        /// </summary>
        public void SetSettingAutonomus() // Установка настроек, соответствующих вещанию
        {
            SIdPribor = 1;
            SNumber = 1;
            SLine = 1;
            PortReverse = 1;
            IntervalReverse = 1;
            Sim1.SetDefault();
            Sim2.SetDefault();
            WiFi.SetDefault();
            Ethernet.SetDefault();
        }

        /// <summary>
        /// An empty array returns at once and leaves every field as it was. Otherwise the layout is
        /// chosen by VersProtokolModem, not by anything in the bytes.
        /// </summary>
        public override void FillObject(byte[] b, Pribor pribor)
        {
            if (b.Length == 0)
                return;

            convertToField(pribor, b);
        }

        /// <summary>
        /// b is the working buffer that the version 2 writer fills in place; the returned array is
        /// a new, trimmed copy.
        /// </summary>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            return convertToBytes(pribor, b);
        }
    }
}
