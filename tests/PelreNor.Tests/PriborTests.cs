/*
 * Round-trips the panel model: a Pribor is filled field by field, GetAllBytes lays it into
 * DataPriborSett, and FillAllObjects on a second Pribor rebuilds the model from those bytes. Each
 * Pribor gets its block list from a table written into NullTable, so blocks absent from the table
 * can be tested too. Read and write requests are checked by draining the shared StaticData.Usb
 * queue. A factory-memory image and an untouched one check that FillAllObjects empties the model
 * or reports through Error instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using libObjects;
using UsbHidSYRETIA;
using Xunit;

namespace PelreNor.Tests
{
    public class PriborTests
    {
        // Block table entries (index: address, length) as the panel reports them
        static readonly Dictionary<int, int[]> map = new Dictionary<int, int[]>
        {
            { 0, new[] { 0x0000, 64 } }, { 1, new[] { 0x0040, 416 } }, { 2, new[] { 0x0200, 2048 } },
            { 3, new[] { 0x0A00, 1024 } }, { 5, new[] { 0x0E00, 576 } }, { 12, new[] { 0x1080, 2048 } },
        };

        // The table reply goes into NullTable and is split into blocks as Form1.AddBlocks does
        static Pribor NewPribor(params int[] blocks)
        {
            var p = new Pribor();
            // With no arguments every map entry is used; otherwise only the listed indices are.
            // For example, NewPribor(0) leaves a table with block 0 alone.
            foreach (var kv in map.Where(x => blocks.Length == 0 || blocks.Contains(x.Key)))
            {
                // Each table entry is 4 bytes at index * 4: the address, then the length, each
                // written by BitConverter as a ushort. Entry 5 therefore sits at bytes 20..23.
                BitConverter.GetBytes((ushort)kv.Value[0]).CopyTo(p.NullTable, kv.Key * 4);
                BitConverter.GetBytes((ushort)kv.Value[1]).CopyTo(p.NullTable, kv.Key * 4 + 2);
            }
            // All 18 entries become BlockSetting objects, including the indices the map leaves
            // out.
            for (int i = 0; i < 18; i++)
                p.ListBlocksSetting.Add(new BlockSetting(i, p.NullTable.Skip(i * 4).Take(4).ToArray()));
            return p;
        }

        static List<UsbPacket> TakeQueue()
        {
            var list = new List<UsbPacket>();
            // Drains whatever is queued. It is called before a step to discard packets left by
            // earlier code, and after it to collect that step's packets.
            while (StaticData.Usb.CountPacketToList() > 0)
                list.Add(StaticData.Usb.listPacked.Dequeue());
            return list;
        }

        static string ZoneText(Zone z)
        {
            return string.Join(",", z.NameZone, z.TypeLine, z.DelSet, z.NotmFire, z.NotmSecury, z.Silent, z.DelSir, z.DelIn, z.DelAlarm);
        }

        static string KeyText(Key k)
        {
            return string.Join(",", k.NumberKey, k.Identificator, k.TypeIdentifikator, k.TypeKey, BitConverter.ToString(k.MaskZone), k.Name);
        }

        static void Populate(Pribor p)
        {
            // A Cyrillic name with guillemets checks that non-ASCII text survives the round trip.
            p.Zones[0].NameZone = "Склад «Б»";
            p.Zones[0].TypeLine = typeZonePribor.FireZone;
            p.Zones[0].NotmFire = 1;
            p.Zones[4].NameZone = "Hall 5";
            p.Zones[4].TypeLine = typeZonePribor.SecuryZone;
            p.Zones[4].DelSet = 2;
            p.Zones[4].NotmSecury = 1;
            p.Zones[4].Silent = 1;
            p.Zones[4].DelSir = 1;
            p.Zones[4].DelIn = 1;
            p.Zones[4].DelAlarm = 3;

            var d = p.Devices[3];
            d.KodeDevice = 0x28;
            d.TypeDevice = 2;
            d.SerNumber = new byte[] { 1, 2, 3, 4 };
            d.AdrSys = new byte[] { 5, 6 };
            // Device 3 goes into zone 5; after the round trip NumberZone() must return 5.
            d.SetZoneToDevice(5, true);

            p.Keys[0].TypeIdentifikator = Key.EnTypeIdentifikator.TM;
            p.Keys[0].TypeKey = Key.EnTypeKey.SecuryPS;
            p.Keys[0].Identificator = "01A2B3C4D5E6F7";
            p.Keys[0].MaskZone = new byte[] { 0x11, 0x10, 0, 0, 0, 0, 0, 0 };
            p.Keys[0].Name = "Иванов";
            p.Keys[7].TypeIdentifikator = Key.EnTypeIdentifikator.RB;
            p.Keys[7].TypeKey = Key.EnTypeKey.Alarm;
            p.Keys[7].Identificator = "112233445566AA";
            p.Keys[7].MaskZone = new byte[] { 0x02, 0, 0, 0, 0, 0, 0, 0 };
            p.Keys[7].Name = "Guard";

            p.Pcn1mode = 3; p.Pcn2mode = 5; p.Pcn3 = 9; p.OPV = 2; p.Fault220 = 1; p.IWork = 120; p.Zv = 1;

            // Modems[0] is cast to ModemV6Lav, so the test relies on the first modem having that
            // type.
            var m = (ModemV6Lav)p.Modems[0];
            m.TypeSettingModem = Modem.EnTypeSettingModem.Surgard;
            m.SIdPribor = 4321; m.SNumber = 12; m.SLine = 3;
            m.Sim1.Enabled = true;
            m.Sim1.AccessPointName = "internet";
            p.PCNs[0].Address = "10.0.0.5";
            p.PCNs[0].Port = 5000;
        }

        [Fact]
        public void ModelSurvivesGetAllBytesThenFillAllObjects()
        {
            var src = NewPribor();
            Populate(src);
            // Only the bytes written into src.DataPriborSett are carried over. NewPribor builds
            // dst's block table the same way, so the blocks lie at the same addresses.
            src.GetAllBytes();

            var dst = NewPribor();
            Array.Copy(src.DataPriborSett, dst.DataPriborSett, src.DataPriborSett.Length);
            dst.FillAllObjects();

            Assert.Equal(src.Zones.Select(ZoneText), dst.Zones.Select(ZoneText));
            Assert.Equal("Склад «Б»", dst.Zones[0].NameZone);
            // Deleted keys are left out on both sides; the two set by Populate, slots 0 and 7,
            // must come back.
            Assert.Equal(src.Keys.Where(k => !k.IsDelete()).Select(KeyText), dst.Keys.Where(k => !k.IsDelete()).Select(KeyText));
            Assert.Equal(2, dst.Keys.Count(k => !k.IsDelete()));

            // Single proves that device 3 is the only device present after the round trip.
            var d = dst.Devices.Single(x => !x.IsDelete());
            Assert.Equal(new object[] { 3, 0x28, 2, "01-02-03-04", "05-06", 5 },
                new object[] { d.Number, d.KodeDevice, d.TypeDevice, BitConverter.ToString(d.SerNumber), BitConverter.ToString(d.AdrSys), d.NumberZone() });

            Assert.Equal(new[] { 3, 5, 9, 2, 1, 120, 1 }, new[] { dst.Pcn1mode, dst.Pcn2mode, dst.Pcn3, dst.OPV, dst.Fault220, dst.IWork, dst.Zv });

            var m = (ModemV6Lav)dst.Modems[0];
            Assert.Equal(Modem.EnTypeSettingModem.Surgard, m.TypeSettingModem);
            Assert.Equal(new[] { 4321, 12, 3 }, new[] { m.SIdPribor, m.SNumber, m.SLine });
            Assert.True(m.Sim1.Enabled);
            Assert.Equal("internet", m.Sim1.AccessPointName);
            // All six PCN entries are rebuilt, although only the first was set.
            Assert.Equal(6, dst.PCNs.Count);
            Assert.Equal("10.0.0.5:5000", dst.PCNs[0].Address + ":" + dst.PCNs[0].Port);
        }

        [Fact]
        public void ReadQueueCoversTheBlockInOrder()
        {
            var p = NewPribor();
            TakeQueue();
            // FJournal stops sending around its own packets; the reads still go in
            StaticData.Usb.SendStop();
            try
            {
                p.fillQueueReadEntity(EnTypeBlock.Service);
            }
            finally
            {
                StaticData.Usb.SendStart();
            }
            var q = TakeQueue();

            // Reads go out as Cmd_Set_Prop requests, each carrying an address and a length of 1 to
            // 56 bytes.
            Assert.All(q, x => Assert.Equal(UsbPacket.EnTypePacket.Cmd_Set_Prop, x.Cmd));
            Assert.All(q, x => Assert.InRange(x.Length, 1, 56));
            // Each request must start where the previous one ended. Together they must cover the
            // Service block from 0x40 to 0x40 + 416 = 0x1E0 with no gap or overlap.
            int adr = 0x40;
            foreach (var x in q)
            {
                Assert.Equal(adr, x.Address);
                adr += x.Length;
            }
            Assert.Equal(0x40 + 416, adr);
        }

        [Fact]
        public void WriteQueueCarriesTheBlockBytes()
        {
            var p = NewPribor();
            // The pattern i % 251 repeats every 251 bytes, which is not a multiple of 56, so
            // packets shifted by whole packets would carry different bytes.
            for (int i = 0; i < 576; i++)
                p.DataPriborSett[0x0E00 + i] = (byte)(i % 251);
            TakeQueue();
            p.fillQueueWriteEntity(EnTypeBlock.Pim);
            var q = TakeQueue();

            Assert.All(q, x => Assert.Equal(UsbPacket.EnTypePacket.Cmd_Set_Faz, x.Cmd));
            int adr = 0x0E00;
            var data = new List<byte>();
            foreach (var x in q)
            {
                Assert.Equal(adr, x.Address);
                // Each write packet's Length must equal the number of data bytes it carries.
                Assert.Equal(x.Length, x.Data.Length);
                adr += x.Length;
                data.AddRange(x.Data);
            }
            // Joined in queue order, the packets' data must equal the 576 bytes of the block.
            Assert.Equal(p.DataPriborSett.Skip(0x0E00).Take(576), data);
        }

        [Fact]
        public void FactoryEmptyPanelEmptiesTheModel()
        {
            var p = NewPribor();
            Populate(p);
            var raised = false;
            p.Error += s => raised = true;

            // Factory memory: System and zones zero, no devices or keys, default communicator
            Array.Clear(p.DataPriborSett, 0, p.DataPriborSett.Length);
            // The blocks at 0x0E00 and 0x0200 are set to 0xFF; with that content the devices and
            // keys must read as deleted.
            for (int i = 0; i < 576; i++) p.DataPriborSett[0x0E00 + i] = 0xFF;
            for (int i = 0; i < 2048; i++) p.DataPriborSett[0x0200 + i] = 0xFF;
            // The communicator block at 0x0A00 is 40 zero bytes followed by fixed groups: 40 + 13
            // + 10·2 + 6·5 + 7 + 10 + 9 = 129 bytes, which the assert checks before the copy.
            var rout = new List<byte>(new byte[40]);
            rout.AddRange(new byte[] { 0x00, 0x35, 0x30, 0x30, 0x30, 0, 0, 0, 0x30, 0x30, 0x30, 0x30, 0 });
            for (int i = 0; i < 10; i++) rout.AddRange(new byte[] { 1, 0 });
            for (int i = 0; i < 6; i++) rout.AddRange(new byte[] { 4, 2, 0, 0xD3, 0x04 });
            rout.AddRange(new byte[] { 1, 0, 1, 0, 1, 0, 0x0B });
            rout.AddRange(System.Text.Encoding.ASCII.GetBytes("adminadmin"));
            rout.AddRange(new byte[] { 0, 1, 0, 1, 0, 1, 0, 1, 0 });
            Assert.Equal(129, rout.Count);
            rout.CopyTo(p.DataPriborSett, 0x0A00);

            p.FillAllObjects();

            // Factory memory must parse without firing Error.
            Assert.False(raised);
            Assert.All(p.Devices, d => Assert.True(d.IsDelete()));
            Assert.All(p.Keys, k => Assert.True(k.IsDelete() && k.Name == ""));
            Assert.All(p.Zones, z => Assert.Equal("", z.NameZone));
            Assert.Equal(0, p.Pcn1mode + p.IWork + p.Zv);
            Assert.Equal(Modem.EnTypeSettingModem.NoPulu, ((ModemV6Lav)p.Modems[0]).TypeSettingModem);
            Assert.All(p.PCNs, x => Assert.Equal("", x.Address));
        }

        [Fact]
        public void BrokenCommunicatorBlockIsReportedNotThrown()
        {
            var p = NewPribor();
            var raised = false;
            p.Error += s => raised = true;

            // The memory is left as NewPribor made it, and the communicator block in it fails to
            // parse. FillAllObjects must report this through Error and return, because an
            // exception would fail the test.
            p.FillAllObjects();

            Assert.True(raised);
        }

        [Fact]
        public void BlocksAbsentFromTheTableAreSkipped()
        {
            // Only block 0 is in the table.
            var p = NewPribor(0);
            Populate(p);
            TakeQueue();

            p.GetAllBytes();
            // Neither Pim nor DevKey is in this table, so both the read and the write must queue
            // nothing.
            p.fillQueueReadEntity(EnTypeBlock.Pim);
            p.fillQueueWriteEntity(EnTypeBlock.DevKey);

            Assert.Equal(0, StaticData.Usb.CountPacketToList());
            // GetAllBytes still writes block 0, whose first byte becomes 3, and leaves every byte
            // from offset 16 on at 0.
            Assert.Equal(3, p.DataPriborSett[0]);
            Assert.All(p.DataPriborSett.Skip(16), b => Assert.Equal(0, b));
        }
    }
}
