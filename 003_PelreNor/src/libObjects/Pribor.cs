using System;
using System.Collections.Generic;
using System.Linq;
using UsbHidSYRETIA;

namespace libObjects
{
    /// <summary>
    /// The panel's model: zones, radio devices, keys and the communicator, the block table the
    /// panel reports (NullTable, ListBlocksSetting) and the settings image (DataPriborSett) the
    /// blocks are read into and written from. GetAllBytes and FillAllObjects convert between the
    /// model and the image with the entities' own GetBytes/FillObject.
    /// </summary>
    public class Pribor
    {
        public enum EnModePribor
        {
            General = 0,
            SrvAdd = 1,
            SrvFind = 2,
            SrvDel = 3
        }

        public delegate void ErrorHandler(object source);
        public delegate void PacketHandler(object source, byte[] pocket);
        public delegate void NumberPacketHandler(object source, int numPocket, byte[] pocket);
        public delegate void KeyHandler(object source, byte[] key, int typeKey);

        public event ErrorHandler Error;
        public event PacketHandler GetOk;
        public event PacketHandler GetError;
        public event NumberPacketHandler GetPacket;
        public event KeyHandler GetPacketKey;
        public event KeyHandler GetKey;

        /// <summary>
        /// Sizes of one record in the Service (zone), Pim (device), DevKey (key) and User (key
        /// name) blocks; a zone record holds its 3 setting bytes at 0 and its name at 16.
        /// </summary>
        private const int lengthZone = 32;
        private const int offsetNameZone = 16;
        private const int lengthDevice = 9;
        private const int lengthKey = 16;
        private const int lengthName = 16;
        private const int lengthSystem = 16;

        public EnModePribor ModePribor { get; set; }

        public List<Zone> Zones { get; set; }
        public List<RDevice> Devices { get; set; }
        public List<Key> Keys { get; set; }
        public List<User> Users { get; set; }
        public List<Partition> Partitions { get; set; }
        public List<Modem> Modems { get; set; }
        public List<Link> Links { get; set; }
        public List<itemPCN> PCNs { get; set; }
        public List<itemPhone> _arrPhonePCN { get; set; }
        public List<ruleDial> _arrRuleDial { get; set; }
        public byte[] _arrByteTemp { get; set; }

        // Байты общих настроек прибора (блок System), по байту на значение
        public int Pcn1mode { get; set; }
        public int Pcn2mode { get; set; }
        public int Pcn3 { get; set; }
        public int OPV { get; set; }
        public int Ok { get; set; }
        public int FireNoGet { get; set; }
        public int Fault220 { get; set; }
        public int ModeUdp { get; set; }
        public int Tm { get; set; }
        public int NoContr { get; set; }
        public int StartFire2 { get; set; }
        public int Fault_fix { get; set; }
        public int AutoSet { get; set; }
        public int Zv { get; set; }
        public int FireZv { get; set; }
        public int IWork { get; set; }

        /// <summary>
        /// The 18 four-byte entries (address, length) of the panel's block table.
        /// </summary>
        public byte[] NullTable { get; private set; }
        /// <summary>
        /// Flat image of the panel memory addressed by the block table. Every read reply copies
        /// 56 bytes at its address, so the size leaves room past the last block.
        /// </summary>
        public byte[] DataPriborSett { get; private set; }
        public List<BlockSetting> ListBlocksSetting { get; private set; }

        public Pribor()
        {
            Zones = new List<Zone>();
            for (int i = 0; i < 13; i++)
                Zones.Add(new Zone(i));
            Devices = new List<RDevice>();
            for (int i = 0; i < 64; i++)
                Devices.Add(new RDevice(i));
            Users = new List<User>();
            for (int i = 0; i < 16; i++)
                Users.Add(new User(i + 1));
            Keys = new List<Key>();
            for (int i = 0; i < 128; i++)
                Keys.Add(new Key(i));
            Partitions = new List<Partition>();
            for (int i = 0; i < 12; i++)
                Partitions.Add(new Partition(i));
            Modems = new List<Modem>();
            Modems.Add(new ModemV6Lav(0));
            Links = new List<Link>();
            Links.Add(new Link());
            PCNs = new List<itemPCN>();
            for (int i = 0; i < 6; i++)
                PCNs.Add(new itemPCN() { Address = "" });
            _arrPhonePCN = new List<itemPhone>();
            _arrRuleDial = new List<ruleDial>();

            NullTable = new byte[DataPacketProcedures.LengthTableBlock];
            DataPriborSett = new byte[0x2000];
            ListBlocksSetting = new List<BlockSetting>();
            ModePribor = EnModePribor.General;
        }

        /// <summary>
        /// Forgets the block table, so the next table reply builds it again.
        /// </summary>
        public void ClearBlocks()
        {
            ListBlocksSetting.Clear();
        }

        /// <summary>
        /// A block missing from the table or of zero length gives null.
        /// </summary>
        private BlockSetting GetBlock(EnTypeBlock typeBlock)
        {
            BlockSetting bs = ListBlocksSetting.FirstOrDefault(x => x.TypeBlock == typeBlock);
            if (bs == null || bs.Length <= 0)
                return null;
            return bs;
        }

        /// <summary>
        /// Queues the reads of the whole block in 56-byte steps. forse: the reads are queued even
        /// while sending is stopped.
        /// </summary>
        public void fillQueueReadEntity(EnTypeBlock typeBlock)
        {
            BlockSetting bs = GetBlock(typeBlock);
            if (bs == null)
                return;
            foreach (UsbPacket up in new PacketWrapperRead(bs.Address, bs.Length).GetPackets())
                StaticData.Usb.AddPacket(up, true);
        }

        /// <summary>
        /// Queues the writes of the block's bytes of DataPriborSett in 56-byte steps.
        /// </summary>
        public void fillQueueWriteEntity(EnTypeBlock typeBlock)
        {
            BlockSetting bs = GetBlock(typeBlock);
            if (bs == null)
                return;
            byte[] data = new byte[bs.Length];
            Array.Copy(DataPriborSett, bs.Address, data, 0, bs.Length);
            foreach (UsbPacket up in DataPacketProcedures.GetListPacketsFromArray(bs, data))
                StaticData.Usb.AddPacket(up, true);
        }

        /// <summary>
        /// Writes the model into DataPriborSett at the addresses of its blocks and returns the
        /// image. Blocks absent from the table are left out; state blocks and the table are not
        /// touched.
        /// </summary>
        public byte[] GetAllBytes()
        {
            BlockSetting bs = GetBlock(EnTypeBlock.System);
            if (bs != null)
            {
                int[] values = { Pcn1mode, Pcn2mode, Pcn3, OPV, Ok, FireNoGet, Fault220, ModeUdp, Tm, NoContr, StartFire2, Fault_fix, AutoSet, Zv, FireZv, IWork };
                for (int i = 0; i < Math.Min(lengthSystem, bs.Length); i++)
                    DataPriborSett[bs.Address + i] = (byte)values[i];
            }

            bs = GetBlock(EnTypeBlock.Service);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Zones.Count, bs.Length / lengthZone); i++)
                {
                    int adr = bs.Address + i * lengthZone;
                    // Zone.GetBytes changes only its own bits, so it gets the bytes already there
                    byte[] b = new byte[3];
                    Array.Copy(DataPriborSett, adr, b, 0, b.Length);
                    Zones[i].GetBytes(b, this);
                    Array.Copy(b, 0, DataPriborSett, adr, b.Length);
                    Array.Copy(Zones[i].GetName(), 0, DataPriborSett, adr + offsetNameZone, lengthName);
                }
            }

            bs = GetBlock(EnTypeBlock.Pim);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Devices.Count, bs.Length / lengthDevice); i++)
                {
                    int adr = bs.Address + i * lengthDevice;
                    byte[] b = new byte[lengthDevice];
                    Array.Copy(DataPriborSett, adr, b, 0, b.Length);
                    Devices[i].GetBytes(b, this);
                    Array.Copy(b, 0, DataPriborSett, adr, b.Length);
                }
            }

            bs = GetBlock(EnTypeBlock.DevKey);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Keys.Count, bs.Length / lengthKey); i++)
                {
                    byte[] b;
                    try
                    {
                        b = Keys[i].GetBytes(null, this);
                    }
                    catch (Exception ex)
                    {
                        // Идентификатор короче 14 шестнадцатеричных цифр: слот пишется пустым
                        LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("Key " + i + ": " + ex.Message, true);
                        b = new byte[lengthKey];
                    }
                    Array.Copy(b, 0, DataPriborSett, bs.Address + i * lengthKey, lengthKey);
                }
            }

            bs = GetBlock(EnTypeBlock.User);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Keys.Count, bs.Length / lengthName); i++)
                    Array.Copy(Keys[i].GetName(), 0, DataPriborSett, bs.Address + i * lengthName, lengthName);
            }

            bs = GetBlock(EnTypeBlock.Rout);
            if (bs != null && Modems.Count > 0)
            {
                // The communicator writes into a buffer holding the current block and returns only
                // the bytes it used; the rest of the block is cleared.
                byte[] buf = new byte[Math.Max(bs.Length, 2048)];
                Array.Copy(DataPriborSett, bs.Address, buf, 0, bs.Length);
                byte[] b = Modems[0].GetBytes(buf, this);
                Array.Clear(DataPriborSett, bs.Address, bs.Length);
                Array.Copy(b, 0, DataPriborSett, bs.Address, Math.Min(b.Length, bs.Length));
            }

            return DataPriborSett;
        }

        /// <summary>
        /// Fills the model from DataPriborSett; the reverse of GetAllBytes. Keys are read before
        /// their names, because Key.FillObject clears the name.
        /// </summary>
        public void FillAllObjects()
        {
            BlockSetting bs = GetBlock(EnTypeBlock.System);
            if (bs != null)
            {
                int[] values = new int[lengthSystem];
                for (int i = 0; i < Math.Min(lengthSystem, bs.Length); i++)
                    values[i] = DataPriborSett[bs.Address + i];
                Pcn1mode = values[0];
                Pcn2mode = values[1];
                Pcn3 = values[2];
                OPV = values[3];
                Ok = values[4];
                FireNoGet = values[5];
                Fault220 = values[6];
                ModeUdp = values[7];
                Tm = values[8];
                NoContr = values[9];
                StartFire2 = values[10];
                Fault_fix = values[11];
                AutoSet = values[12];
                Zv = values[13];
                FireZv = values[14];
                IWork = values[15];
            }

            bs = GetBlock(EnTypeBlock.Service);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Zones.Count, bs.Length / lengthZone); i++)
                {
                    int adr = bs.Address + i * lengthZone;
                    byte[] b = new byte[3];
                    Array.Copy(DataPriborSett, adr, b, 0, b.Length);
                    Zones[i].FillObject(b, this);
                    b = new byte[lengthName];
                    Array.Copy(DataPriborSett, adr + offsetNameZone, b, 0, b.Length);
                    Zones[i].SetName(b);
                }
            }

            bs = GetBlock(EnTypeBlock.Pim);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Devices.Count, bs.Length / lengthDevice); i++)
                {
                    byte[] b = new byte[lengthDevice];
                    Array.Copy(DataPriborSett, bs.Address + i * lengthDevice, b, 0, b.Length);
                    // The add dialog may have left a shorter mask; a record addresses up to zone 63
                    Devices[i].MaskZone = new byte[16];
                    Devices[i].isNew = false;
                    Devices[i].FillObject(b, this);
                }
            }

            bs = GetBlock(EnTypeBlock.DevKey);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Keys.Count, bs.Length / lengthKey); i++)
                {
                    byte[] b = new byte[lengthKey];
                    Array.Copy(DataPriborSett, bs.Address + i * lengthKey, b, 0, b.Length);
                    // The add dialog may have left the 2-byte event mask in place of the 8-byte one
                    Keys[i].MaskZone = new byte[8];
                    Keys[i].FillObject(b, this);
                }
            }

            bs = GetBlock(EnTypeBlock.User);
            if (bs != null)
            {
                for (int i = 0; i < Math.Min(Keys.Count, bs.Length / lengthName); i++)
                {
                    byte[] b = new byte[lengthName];
                    Array.Copy(DataPriborSett, bs.Address + i * lengthName, b, 0, b.Length);
                    Keys[i].SetName(b);
                }
            }

            bs = GetBlock(EnTypeBlock.Rout);
            if (bs != null && Modems.Count > 0)
            {
                byte[] b = new byte[bs.Length];
                Array.Copy(DataPriborSett, bs.Address, b, 0, b.Length);
                try
                {
                    Modems[0].FillObject(b, this);
                }
                catch (Exception ex)
                {
                    // A malformed communicator block (e.g. all zeros) stops the parser midway
                    LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine("Rout: " + ex.Message, true);
                    Error?.Invoke(this);
                }
            }
        }
    }
}
