using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using Xunit;

namespace Tests.HWConfigAccessor
{
    public class ScanBoardParameterFileTests
    {
        // The records of a receiving-card parameter file: address and data, in file order.
        private static List<KeyValuePair<uint, byte[]>> Records(byte[] bin)
        {
            var records = new List<KeyValuePair<uint, byte[]>>();
            for (int off = 64; off < bin.Length; off += BitConverter.ToInt32(bin, off))
            {
                int length = BitConverter.ToInt32(bin, off + 10);
                records.Add(new KeyValuePair<uint, byte[]>(BitConverter.ToUInt32(bin, off + 6), bin.Skip(off + 32).Take(length).ToArray()));
            }
            return records;
        }

        private static byte[] ParameterFile()
        {
            // The run-line table goes through a file in the program's temporary folder, which the program
            // has made by the time it talks to a controller; on a fresh config only an earlier test would.
            System.IO.Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            var prop = new ScanBoardProperty { WhiteBright = 0x40 };
            return ScanBoradParamAccessor.ConvertToBin(prop, "COM1");
        }

        [Fact]
        public void ConvertToBin_PacksEveryParameterWriteOfAReceivingCardIntoAnRccbFile()
        {
            byte[] bin = ParameterFile();

            Assert.Equal("RCCB", System.Text.Encoding.ASCII.GetString(bin, 0, 4));
            Assert.Equal(bin.Length, BitConverter.ToInt32(bin, 4));
            Assert.Equal(PDLayer.Bin.BinParamAccessor.CaculateCRC(bin, 64, bin.Length - 64, 0x5555), BitConverter.ToUInt16(bin, 8));
            var records = Records(bin);
            // The card is blacked out first, then gets its parameters.
            Assert.Equal(AddressMapping.RcfgxKillModeAddr, records[0].Key);
            Assert.Equal(new[] { AddressMapping.RcfgxKillModeValue }, records[0].Value);
            Assert.Equal(new byte[] { 0xF0, 0x40 }, records.Single(r => r.Key == AddressMapping.WhiteBrightAddr).Value);
            foreach (uint gammaAddr in new[] { AddressMapping.RedGammaTableAddr, AddressMapping.GreenGammaTableAddr, AddressMapping.BlueGammaTableAddr })
            {
                Assert.Equal(512, records.Single(r => r.Key == gammaAddr).Value.Length);
            }
        }

        [Fact]
        public void SendConfigArray_WritesEachRecordOfTheFileToTheCard_AndRefusesABrokenFile()
        {
            byte[] bin = ParameterFile();
            var card = new CardMemory("COM1", 1);
            var accessor = new ScanBoradParamAccessor(card);

            Assert.True(accessor.SendConfigArray("COM1", 1, 2, 3, bin));

            foreach (var record in Records(bin).Where(r => r.Key == AddressMapping.WhiteBrightAddr || r.Key == AddressMapping.RedGammaTableAddr))
            {
                Assert.Equal(record.Value, card.Read(1, 2, 3, record.Key, record.Value.Length));
            }

            var broken = new CardMemory("COM1", 1);
            bin[bin.Length - 1] ^= 0xFF;
            Assert.False(new ScanBoradParamAccessor(broken).SendConfigArray("COM1", 1, 2, 3, bin));
            Assert.Empty(broken.Writes);
        }
    }

    public class SenderConfigTests
    {
        [Fact]
        public void SenderProConfig_NamesAFileOnAnEmptyCard_AndReadsTheNameBack()
        {
            var card = new CardMemory("COM1", 1);
            var accessor = new SenderProConfigAccessor(card, "COM1");
            var done = new AutoResetEvent(false);
            ReadSenderProConfigInfo read = null;
            WriteConfigRes written = WriteConfigRes.CommunicateError;

            Assert.True(accessor.GetSenderProConfig((info, token) => { read = info; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            Assert.Equal(OneProFileStatus.NoName, read.ConfigurationDataParamsList.Single().ConfigFileStatus);

            var wanted = new List<ConfigurationProDataPrams> { new ConfigurationProDataPrams { IsEnable = true, ConfigFileName = "Stage8K" } };
            Assert.True(accessor.SetSenderProConfig(wanted, (res, token) => { written = res; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            Assert.Equal(WriteConfigRes.Succeed, written);

            Assert.True(new SenderProConfigAccessor(card, "COM1").GetSenderProConfig((info, token) => { read = info; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            ConfigurationProDataPrams config = read.ConfigurationDataParamsList.Single();
            Assert.True(config.IsEnable);
            Assert.Equal("Stage8K", config.ConfigFileName);
        }

        [Fact]
        public void Authorization_ATimeLimitWrittenToASender_IsReadBackAsTheSameHour()
        {
            var card = new CardMemory("COM1", 1);
            var done = new AutoResetEvent(false);
            WriteConfigRes written = WriteConfigRes.CommunicateError;
            var limit = new AuthorizeInfo { AuthorizeType = AuthorizeType.Timing, MaxTime = new DateTime(2031, 5, 17, 9, 0, 0) };
            var mapping = new Dictionary<int, SenderSNMapping> { { 0, new SenderSNMapping(0, "", null, limit) } };

            Assert.True(new AuthorizationAccessor(card, "COM1").SetAuthorzation(mapping, (res, token) => { written = res; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            Assert.Equal(WriteConfigRes.Succeed, written);
            Assert.Equal(new byte[] { 0x31, 0x05, 0x17, 0x09 }, card.Read(0, 0, 0, AddressMapping.Sender_AuthorizeTimeAddr, 4));

            ReadAuthorizationCallBackInfo read = null;
            Assert.True(new AuthorizationAccessor(card, "COM1").GetAuthorzationList((info, token) => { read = info; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            AuthorizeInfo got = read.SenderSNMapDict[0].AuthorizedInfo;
            Assert.Equal(AuthorizeType.Timing, got.AuthorizeType);
            Assert.Equal(limit.MaxTime, got.MaxTime);
        }
    }

    public class ScreenSettingsTests
    {
        [Fact]
        public void SendReduInfo_MarksTheSlavePortAsHotBackup_WithTheMastersPortArea()
        {
            var card = new CardMemory("COM1", 2);
            byte[] master = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            card.Preset(0, 0, 0, 0x02000000, master);
            var done = new AutoResetEvent(false);
            WriteConfigRes result = WriteConfigRes.CommunicateError;

            // Sender 1's port 1 backs up sender 0's port 0.
            new ReduCofigAccessor(card, "COM1").SendReduInfo(new List<SenderRedundancyInfo> { new SenderRedundancyInfo(0, 0, 1, 1) },
                res => { result = res; done.Set(); });

            Assert.True(done.WaitOne(10000));
            Assert.Equal(WriteConfigRes.Succeed, result);
            byte[] slave = card.Read(1, 0, 0, 0x02000000, 256);
            Assert.Equal(0x80, slave[0x18 + 1]);
            // The location and size of port 0 (9 bytes from 0x50) stand as port 1's (from 0x59).
            Assert.Equal(master.Skip(0x50).Take(9), slave.Skip(0x59).Take(9));
        }

        [Fact]
        public void ReadEnvironmentBright_AveragesTheSenderLightSensors_WithoutTheHighestAndLowest_AndMapsItToABrightness()
        {
            var card = new CardMemory("COM1", 3);
            // Readings (15 bits, the top bit marks a valid one) of 25, 100 and 450, doubled: 50, 200, 900.
            card.Preset(0, 0, 0, AddressMapping.BrightnessAddr, new byte[] { 25, 0x80 });
            card.Preset(1, 0, 0, AddressMapping.BrightnessAddr, new byte[] { 100, 0x80 });
            card.Preset(2, 0, 0, AddressMapping.BrightnessAddr, new byte[] { 0xC2, 0x81 });
            var sensors = Enumerable.Range(0, 3).Select(i => new PeripheralsLocation
            {
                FirstSenderSN = "SN1",
                SensorType = PeripheralsType.SenderLightSensorPeripheral,
                SenderIndex = i
            }).ToList();
            var extend = new AutoBrightExtendData
            {
                CalcType = AutoBrightCalcType.RemoveMaxAndMin,
                UseLightSensorList = sensors,
                AutoBrightMappingList = new List<DisplayAutoBrightMapping>
                {
                    new DisplayAutoBrightMapping { EnvironmentBright = 100, DisplayBright = 20 },
                    new DisplayAutoBrightMapping { EnvironmentBright = 300, DisplayBright = 60 },
                }
            };
            var done = new AutoResetEvent(false);
            EnvironmentBrightResult result = null;

            new LightSensorAccessor(card, new Dictionary<string, string> { { "SN1", "COM1" } }, null)
                .ReadEnvironmentBright(extend, (res, token) => { result = res; done.Set(); }, null);

            Assert.True(done.WaitOne(10000));
            Assert.True(result.IsHaveOneOK);
            Assert.Equal(200, result.EnvironmentBright);
            Assert.Equal(40, result.ScreenBrighAdjustTo);
        }

        [Fact]
        public void SetScreenEffectData_WritesThe18BitSwitchAndTheClearViewPair_ToEveryPortOfTheScreen()
        {
            var card = new CardMemory("COM1", 2);
            var screen = new StandardLEDDisplayInfo
            {
                ScannerRegionList = new List<ScanBoardRegionInfo>
                {
                    new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 0, Width = 64, Height = 32 },
                    new ScanBoardRegionInfo { SenderIndex = 1, PortIndex = 1, ConnectIndex = 0, Width = 64, Height = 32 },
                }
            };
            var levels = new ClearViewValueMapping();
            levels.ClearViewValMappingDict[0] = new ClearViewValuePair { MasterValue = 0, SlaveValue = 0 };
            levels.ClearViewValMappingDict[3] = new ClearViewValuePair { MasterValue = 7, SlaveValue = 2 };
            var done = new AutoResetEvent(false);
            bool result = false;

            new ScreenEffectAccessor(card, levels).SetScreenEffectData(
                new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo> { screen } } },
                new ScreenEffectInfo { Enable18BitModel = true, EnableClearView = true, ClearViewValue = 3 }, res => { result = res; done.Set(); });

            Assert.True(done.WaitOne(10000));
            Assert.True(result);
            foreach (var port in new[] { new { Sender = (byte)0, Port = (byte)0 }, new { Sender = (byte)1, Port = (byte)1 } })
            {
                Assert.Equal(new byte[] { 0x05 }, card.Read(port.Sender, port.Port, 0xFFFF, AddressMapping.Scanner18BitEnableAddr, 1));
                Assert.Equal(new byte[] { 0x05, 7, 2 }, card.Read(port.Sender, port.Port, 0xFFFF, AddressMapping.ScannerClearViewAddr, 3));
            }
        }
    }
}
