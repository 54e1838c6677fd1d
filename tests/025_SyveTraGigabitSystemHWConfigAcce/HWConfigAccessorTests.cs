using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;
using Xunit;
using CommonInfo = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor;
using CommonCorrectionCoef = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CommonCorrectionCoef;
using CorrectionGlobal = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionGlobal;
using LedScreenInfo = SyveTra.LctCommon.LedScreenInfo;
using NewScreenDataConvertor = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor.NewScreenDataConvertor;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using ScreenDataInSoftSpace = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor.ScreenDataInSoftSpace;
using SelectedAreaCoefs = SyveTra.GigabitSystem.UI.SelectedAreaCoefs;
using SoftWareSpaceAnalyser = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor.SoftWareSpaceAnalyser;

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

        private static byte[] ParameterFile(ScanBoardProperty prop = null)
        {
            // The run-line table goes through a file in the program's temporary folder, which the program
            // has made by the time it talks to a controller; on a fresh config only an earlier test would.
            System.IO.Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            return ScanBoradParamAccessor.ConvertToBin(prop ?? new ScanBoardProperty { WhiteBright = 0x40 }, "COM1");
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
        public void ConvertToBin_OfACardWithMoreFlashesThanTheTopologyHolds_PacksTheFirst225()
        {
            var prop = new ScanBoardProperty();
            prop.FlashPTopology.FlashPubTopology = new FlashPublicTopology { TopoInfoValidL = 0x02, TopoInfoValidH = 0x05, FlashRows = 16, FlashCols = 16 };
            prop.FlashPTopology.FlashTopologyAndMeaasges = Enumerable.Range(0, 256).Select(i => new FlashTopologyAndMeaasge { ThisFlashExist = true }).ToList();

            var records = Records(ParameterFile(prop));

            // Both topology forms keep a header and 225 flash records.
            Assert.Equal(226 * 16, records.Single(r => r.Key == AddressMapping.LightPlankFlashTopologyAddr).Value.Length);
            Assert.Equal(226 * 16, records.Single(r => r.Key == AddressMapping.LightPlankFlashTopologyAddr1).Value.Length);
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

        [Fact]
        public void AWriteOrReadTheCardRefuses_IsReportedAsAFailure()
        {
            byte[] bin = ParameterFile();
            var card = new CardMemory("COM1", 1) { AckCode = 1 };
            var accessor = new ScanBoradParamAccessor(card);

            Assert.False(accessor.SendConfigArray("COM1", 1, 2, 3, bin));
            byte[] read;
            Assert.False(accessor.ReadParamFromScanBorad("COM1", 1, 2, 3, AddressMapping.WhiteBrightAddr, 2, out read));
            Assert.Null(read);
        }
    }

    public class RestoreSystemParamTests
    {
        // A backup of sender card moduleId: 256-byte header, 16 bytes of sender data, one 4-byte
        // scan record (10-byte record header) and the 128-byte tail with both integrity tags.
        private static string BackUpFile(ushort moduleId)
        {
            var file = new List<byte>(new byte[256]);
            file[0] = (byte)moduleId;
            file[1] = (byte)(moduleId >> 8);
            file.AddRange(Enumerable.Repeat((byte)0x11, 16));
            file.AddRange(new byte[] { 0x00, 0x01, 0x00, 0x02, 0, 0, 4, 0, 0, 0, 1, 2, 3, 4 });
            byte[] tail = new byte[128];
            new byte[] { 0x55, 0xAA, 0xCC, 0x33, 16 }.CopyTo(tail, 0);
            new byte[] { 0x55, 0xAA, 0xCC, 0x33, 14 }.CopyTo(tail, 64);
            file.AddRange(tail);
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        private static List<RestoreRes> Restore(CardMemory card, string file, RestoreType type, RestoreRes last)
        {
            var results = new List<RestoreRes>();
            var done = new AutoResetEvent(false);
            new RestoreSystemParamAccessor(card, "COM1", res => { lock (results) { results.Add(res); } if (res == last) done.Set(); })
                .RestoreBackUpParamToHW(file, 0, type);
            Assert.True(done.WaitOne(10000), "no " + last + " after " + string.Join(", ", results));
            return results;
        }

        [Fact]
        public void FullRestore_OfAnotherSendersBackUp_IsRefusedBeforeAnyWrite()
        {
            var card = new CardMemory("COM1", 1);
            card.Table["COM1"].ModuleID = 0x0101;

            Restore(card, BackUpFile(0x0202), RestoreType.RestoreSysten, RestoreRes.CheckOutSenModuleIDFail);
            Assert.Empty(card.Writes);
        }

        [Fact]
        public void SenderRestore_EndsInAFailure_WhenTheCardsCheckFlagIsNeitherBusyNorFailed()
        {
            // The card keeps the finish flag as written (0x78): neither 0x80 (checking) nor 0x81.
            var card = new CardMemory("COM1", 1);
            card.Table["COM1"].ModuleID = 0x0101;

            List<RestoreRes> results = Restore(card, BackUpFile(0x0101), RestoreType.RestoreSender, RestoreRes.RestoreSenderFail);
            Assert.Equal(new List<RestoreRes> { RestoreRes.RestoreSenderBegin, RestoreRes.RestoreSenderFail }, results);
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

        [Fact]
        public void Authorization_AfterAnEmptyMapping_ATimeLimitIsStillWritten()
        {
            var card = new CardMemory("COM1", 1);
            var accessor = new AuthorizationAccessor(card, "COM1");
            var done = new AutoResetEvent(false);
            WriteConfigRes written = WriteConfigRes.CommunicateError;
            var limit = new AuthorizeInfo { AuthorizeType = AuthorizeType.Timing, MaxTime = new DateTime(2031, 5, 17, 9, 0, 0) };

            accessor.SetAuthorzation(new Dictionary<int, SenderSNMapping>(), (res, token) => { }, null);

            Assert.True(accessor.SetAuthorzation(new Dictionary<int, SenderSNMapping> { { 0, new SenderSNMapping(0, "", null, limit) } },
                (res, token) => { written = res; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            Assert.Equal(WriteConfigRes.Succeed, written);
        }

        [Fact]
        public void Sender660Config_AFileWrittenToTwoSenders_ReachesTheSecondAsTheFile()
        {
            var card = new CardMemory("COM1", 2);
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4 });
            var done = new AutoResetEvent(false);
            WriteConfigRes written = WriteConfigRes.CommunicateError;
            // A record whose third byte is 'U' stands for the next file of the list.
            var records = new List<ScanBdRecordNoSendParams> { new ScanBdRecordNoSendParams { ScanBdAddr = 0x0F003000, ParamsData = new byte[] { 0, 0, (byte)'U' } } };

            Assert.True(new Sender660ConfigAccessor(card, "COM1").SetSender660Config(new SendTo660ConfigParams { SenderAddrList = new List<int> { 0, 1 } },
                records, new List<string> { file }, (res, token) => { written = res; done.Set(); }, null));
            Assert.True(done.WaitOne(5000));
            Assert.Equal(WriteConfigRes.Succeed, written);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, card.Read(1, 0, 0, 0x0F003000, 4));
            System.IO.File.Delete(file);
        }
    }

    public class ScreenConfigPackageTests
    {
        [Fact]
        public void DVIRegionsOf3D1600_GiveTheBackupSenderTheSizeOfItsMaster()
        {
            var region = new SingleDVISenderDviRegion();
            region.SingleDVIOffsetsDic[1] = new SingleDVISenderDviRegion.SingleDVIOffset { DviWidth = 1920, DviHeight = 1080 };
            var senders = new SingleDVISendersDviRegion();
            senders.SingleDVIsenderDviRegionDic[0] = region;

            // Sender 1 backs up sender 0.
            var packs = new E8000GetPackageHelper().GetDVIRegionsWriteDatas("COM1", false, senders, null,
                new List<SenderRedundancyInfo> { new SenderRedundancyInfo(0, 0, 1, 0) });

            var sizes = packs.Where(p => (((uint)p.HighAddr << 16) | p.LowAddr) == AddressMapping.DVIRightStartInfoAddr).ToList();
            Assert.Equal(new byte[] { 0, 1 }, sizes.Select(p => p.DesAddr).OrderBy(a => a));
            Assert.All(sizes, p => Assert.Equal(new byte[] { 0x80, 0x07 }, p.Data.Take(2)));
        }

        [Fact]
        public void SendScreenInfoToHW_TheFirstScreensZoom_IsNotWrittenToTheSecondScreensPort()
        {
            var card = new CardMemory("COM1", 2);
            var screens = new List<ILEDDisplayInfo> { Screen(0, 0, ZoomType.Enlarge), Screen(1, 64, ZoomType.None) };
            var accessor = new ScreenCofigAccessorNew(card, new SenderProperty(), new GraphicsDVIPortInfo { GraphicsWidth = 1920, GraphicsHeight = 1080 }, "COM1");

            Assert.Equal(Nova.Lct.Framework.Common.ReplyPackageResult.Success, accessor.SendScreenInfoToHW(screens, new List<SenderRedundancyInfo>()).ReplyPackageResult);
            Assert.Equal(new byte[] { 0x15 }, card.Read(0, 0, 0xFFFF, AddressMapping.ScaleInfoAddr, 1));
            Assert.Equal(new byte[] { 0 }, card.Read(1, 0, 0xFFFF, AddressMapping.ScaleInfoAddr, 1));
        }

        // A screen of one 64x32 card on port 0 of the sender, zoomed on X as given.
        private static StandardLEDDisplayInfo Screen(byte sender, ushort x, ZoomType xZoom)
        {
            var screen = new StandardLEDDisplayInfo
            {
                X = x,
                ScannerRegionList = new List<ScanBoardRegionInfo> { new ScanBoardRegionInfo { SenderIndex = sender, X = x, Width = 64, Height = 32 } }
            };
            screen.ScrAdjustParams.ScreenXZoomType = xZoom;
            screen.ScrAdjustParams.ScreenYZoomType = ZoomType.None;
            return screen;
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
            EnvironmentBrightResult result = ReadEnvironmentBright(card, AutoBrightCalcType.RemoveMaxAndMin, "SN1", "SN1", "SN1");

            Assert.True(result.IsHaveOneOK);
            Assert.Equal(200, result.EnvironmentBright);
            Assert.Equal(40, result.ScreenBrighAdjustTo);
        }

        [Fact]
        public void ReadEnvironmentBright_ASensorWithoutAFirstSenderSerialNumber_IsSkippedAndTheNextOneRead()
        {
            var card = new CardMemory("COM1", 2);
            card.Preset(1, 0, 0, AddressMapping.BrightnessAddr, new byte[] { 100, 0x80 });

            EnvironmentBrightResult result = ReadEnvironmentBright(card, AutoBrightCalcType.AllAverage, null, "SN1");

            Assert.Equal(2, result.AllSensorData.Count);
            Assert.True(result.IsHaveOneOK);
            Assert.Equal(200, result.EnvironmentBright);
        }

        // Reads the sender light sensors, sender i with the first sender's serial number sns[i] (SN1 is COM1), and maps
        // an environment of 100 to 20 and of 300 to 60.
        private static EnvironmentBrightResult ReadEnvironmentBright(CardMemory card, AutoBrightCalcType calcType, params string[] sns)
        {
            var extend = new AutoBrightExtendData
            {
                CalcType = calcType,
                UseLightSensorList = sns.Select((sn, i) => new PeripheralsLocation
                {
                    FirstSenderSN = sn,
                    SensorType = PeripheralsType.SenderLightSensorPeripheral,
                    SenderIndex = i
                }).ToList(),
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
            return result;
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

        [Fact]
        public void SendHDRSenderParameter_ReachesSenderZeroOnEachCommPort()
        {
            var card = new CardMemory("COM1", 1);
            card.Table["COM2"] = new SyveTra.Message.Client.EquipmentInfo { EquipTypeCount = 1 };
            Func<List<ILEDDisplayInfo>> screen = () => new List<ILEDDisplayInfo> { new StandardLEDDisplayInfo
            {
                ScannerRegionList = new List<ScanBoardRegionInfo> { new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, Width = 64, Height = 32 } }
            } };

            Assert.True(new ScreenEffectAccessor(card, new ClearViewValueMapping()).SendHDRSenderParameter(
                new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", screen() }, { "COM2", screen() } }, new HDRSenderParameter()));
            Assert.Equal(new[] { "COM1", "COM2" }, card.Writes.Where(w => (((uint)w.HighAddr << 16) | w.LowAddr) == 0x02200140u).Select(w => w.PortName).OrderBy(n => n));
        }
    }

    public class CorrectionCoefSplitTests
    {
        [Fact]
        public void GetUploadScanBdCoefs_CopiesEachBoardsPartOfASelectionThatSpansTwoBoards()
        {
            // Two 4 x 2 boards side by side; the selection covers columns 2..5, one coefficient a pixel.
            var display = new StandardLEDDisplayInfo();
            display.SetScreenSbColsAndRows(2, 1);
            display[0, 0].Width = 4;
            display[0, 0].Height = 2;
            display[1, 0].X = 4;
            display[1, 0].Width = 4;
            display[1, 0].Height = 2;
            var selection = new SelectedAreaCoefs(display[0, 0], new Rectangle(2, 0, 4, 2), new Point(0, 0), new ushort[] { 0, 1, 2, 3, 4, 5, 6, 7 }, null);
            var coef = new CommonCorrectionCoef { LedScreenInfo = new LedScreenInfo { lEDDisplayInfo = display }, Coefs = new List<SelectedAreaCoefs> { selection } };

            List<SelectedAreaCoefs> parts = CorrectionGlobal.GetUploadScanBdCoefs(coef);

            Assert.Equal(2, parts.Count);
            Assert.Equal(new ushort[] { 0, 1, 4, 5 }, parts[0].SelectedRectCoefs);
            Assert.Equal(new ushort[] { 2, 3, 6, 7 }, parts[1].SelectedRectCoefs);
        }
    }

    public class SoftWareSpaceAnalyserTests
    {
        internal static byte[] Package(out int scaleOffset)
        {
            var screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(1, 1);
            screen[0, 0].Width = 64;
            screen[0, 0].Height = 32;
            screen.ScrAdjustParams.ScreenXScale = 3;
            byte[] package;
            Assert.True(SoftWareSpaceAnalyser.DviScreenInfoToArray(new GraphicsDVIPortInfo(), new List<ILEDDisplayInfo> { screen }, new List<SenderModulationInfo>(), out package));
            // The scaling block follows the 54-byte header and the DVI and screen blocks; its first screen starts at 133.
            scaleOffset = 54 + BitConverter.ToInt32(package, 6) + BitConverter.ToInt32(package, 10) + 133;
            return package;
        }

        private static bool Parse(byte[] package, out List<ILEDDisplayInfo> screens)
        {
            GraphicsDVIPortInfo dvi = null;
            screens = null;
            ushort dviVersion, screenVersion;
            return SoftWareSpaceAnalyser.ArrayToDviScreenInfo(package, ref dvi, out dviVersion, ref screens, out screenVersion);
        }

        [Fact]
        public void ArrayToDviScreenInfo_KeepsScalingOnlyWhenItsChecksumHolds_AndRefusesACutPackage()
        {
            int scaleOffset;
            byte[] package = Package(out scaleOffset);
            List<ILEDDisplayInfo> screens;

            Assert.False(Parse(package.Take(scaleOffset).ToArray(), out screens));

            Assert.True(Parse(package, out screens));
            Assert.Equal(3, screens.Single().ScrAdjustParams.ScreenXScale);

            package[scaleOffset + 1] = 9;
            Assert.True(Parse(package, out screens));
            Assert.NotEqual(9, screens.Single().ScrAdjustParams.ScreenXScale);
        }
    }

    public class NewScreenDataConvertorTests
    {
        [Fact]
        public void AStandardScreensDviSelection_SurvivesTheSplitPerSenderAndTheMerge()
        {
            var screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(1, 1);
            screen[0, 0].SenderIndex = 1;
            screen[0, 0].Width = 64;
            screen[0, 0].Height = 32;
            screen[0, 0].DviSelect = DviSelectMode.HDMI;
            var convertor = new NewScreenDataConvertor();

            Dictionary<byte, List<ScreenDataInSoftSpace>> perSender;
            Assert.True(convertor.GetScreenDataInSoftSpace(new List<ILEDDisplayInfo> { screen }, out perSender));
            List<ILEDDisplayInfo> merged;
            Assert.True(convertor.GetScreenDataInEditZone(perSender, out merged));

            Assert.Equal(DviSelectMode.HDMI, Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(merged))[0, 0].DviSelect);
        }
    }

    public class CommonInfoAccessorTests
    {
        // A card behind COM1 that answers as a sending card (4355) with one sender.
        private static CardMemory Controller()
        {
            var card = new CardMemory("COM1", 1);
            card.Table["COM1"].ModuleID = 4355;
            return card;
        }

        // A 2 x 1 screen of 64 x 32 cabinets on sender 0, saved through the accessor into the card's software space.
        private static void SaveScreen(CommonInfo.ScreenInfoAccessorNew accessor)
        {
            var screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(2, 1);
            screen[0, 0].Width = 64;
            screen[0, 0].Height = 32;
            screen[1, 0].X = 64;
            screen[1, 0].Width = 64;
            screen[1, 0].Height = 32;
            screen[1, 0].ColIndexInScreen = 1;
            var done = new AutoResetEvent(false);
            CommonInfo.CommonInfoCompeleteArgs saved = null;
            Assert.Equal(CommonInfo.HWSoftwareSpaceRes.OK, accessor.SaveDviScreenInfoToHW(new GraphicsDVIPortInfo(), new List<ILEDDisplayInfo> { screen },
                (s, args) => { saved = args; done.Set(); }));
            Assert.True(done.WaitOne(10000));
            Assert.Equal(CommonInfoCompeleteResult.OK, saved.Result);
        }

        private static ILEDDisplayInfo TheScreen(object loaded)
        {
            return Assert.Single(Assert.IsType<CommonInfo.ScreenDviInfoObj>(loaded).DisplayInfoList);
        }

        [Fact]
        public void ScreenInfoAccessorNew_ReadsTheSavedScreenBack_AgainAndAgain()
        {
            var accessor = new CommonInfo.ScreenInfoAccessorNew(Controller(), 4355, "COM1");
            SaveScreen(accessor);

            for (int i = 0; i < 2; i++)
            {
                Nova.Lct.Framework.Common.ResultData read = accessor.LoadDviScreenInfoFromHW((object[])null);
                Assert.DoesNotContain("BUSY", read.ResultMsg);
                Assert.Equal(64, Assert.IsType<StandardLEDDisplayInfo>(TheScreen(read.GetDataObject))[1, 0].X);
            }
        }

        [Fact]
        public void ScreenInfoAccessorNew_AsyncLoad_ReadsBackAScreenKeptInTheNewSoftwareSpace()
        {
            var accessor = new CommonInfo.ScreenInfoAccessorNew(Controller(), 4355, "COM1");
            SaveScreen(accessor);

            var done = new AutoResetEvent(false);
            CommonInfo.CommonInfoCompeleteArgs loaded = null;
            Assert.Equal(CommonInfo.HWSoftwareSpaceRes.OK, accessor.LoadDviScreenInfoFromHW((s, args) => { loaded = args; done.Set(); }));
            Assert.True(done.WaitOne(20000), "the load never completed");
            Assert.Equal(CommonInfoCompeleteResult.OK, loaded.Result);
            Assert.Equal(64, Assert.IsType<StandardLEDDisplayInfo>(TheScreen(loaded.SoftwareSpaceObj))[1, 0].X);
        }

        [Fact]
        public void ScreenInfoAccessorNew_SyncLoadOfATVCardPort_ReadsEveryCard()
        {
            var card = new CardMemory("COM1", 2);
            card.Table["COM1"].ModuleID = (ushort)NSCardType.Scanner;
            card.Preset(0, 0, 0, AddressMapping.TVCardDVI0WidthAddr, new byte[] { 100 });
            card.Preset(1, 0, 0, AddressMapping.TVCardDVI0WidthAddr, new byte[] { 200 });

            Nova.Lct.Framework.Common.ResultData read = new CommonInfo.ScreenInfoAccessorNew(card, (int)NSCardType.TVCard, "COM1").LoadDviScreenInfoFromHW((object[])null);

            ComplexLEDDisplayInfo screen = Assert.IsType<ComplexLEDDisplayInfo>(TheScreen(read.GetDataObject));
            Assert.Equal(new[] { 100, 200 }, screen.ScanBoardRegionInfoList.Select(r => (int)r.Width));
        }

        [Fact]
        public void NewSoftSpace_AFileOfOneByte_ReadsBackAsWritten()
        {
            var card = Controller();
            var space = new CommonInfo.NewSoftSpaceBasicAccessor(card, new CommonInfo.DeviceBaseInfo("COM1", 0));
            Assert.True(space.AddNewFileInfo(new CommonInfo.FileObject { FileType = "Tiny", Version = "1", Data = new byte[] { 0x41 } }));
            var done = new AutoResetEvent(false);
            CommonInfo.CommonInfoCompeleteArgs written = null;
            space.BeginWriteSoftSpaceData((s, args) => { written = args; done.Set(); });
            Assert.True(done.WaitOne(10000));
            Assert.Equal(CommonInfoCompeleteResult.OK, written.Result);

            var reader = new CommonInfo.NewSoftSpaceBasicAccessor(card, new CommonInfo.DeviceBaseInfo("COM1", 0));
            Assert.True(reader.BeginReadSoftSpaceData());
            CommonInfo.FileObject file;
            Assert.True(reader.GetSpecFileInfo("Tiny", "1", out file));
            Assert.Equal(new byte[] { 0x41 }, file.Data);
        }

        [Fact]
        public void IrregularScreenData_WithoutATopologyStart_IsConvertedWithTheScreenAtZero()
        {
            string json = "[{\"screenID\":\"s1\",\"screenIndex\":0,\"canvases\":[{\"canvasID\":0,\"outputCardId\":0,\"cabinets\":[{\"cabinetID\":0,"
                + "\"position\":{\"rowIndexInScreen\":0,\"colIndexInScreen\":0,\"x\":0,\"y\":0},\"size\":{\"width\":64,\"height\":32},\"outputID\":1,\"connectID\":0}]}]}]";
            List<ScreenDataInSoftSpace> screens;

            Assert.True(new CommonInfo.JsonScreenDataInSoftSpaceList().ConvertIrScreenToLCT(System.Text.Encoding.UTF8.GetBytes(json), out screens));

            ScreenDataInSoftSpace screen = Assert.Single(screens);
            Assert.Equal(0, screen.ScrX);
            Assert.Equal(64u, Assert.Single(screen.CabinetInDevice).Width);
        }

        [Fact]
        public void RedundancyInfo_SavedUnderABareFileName_ReadsBack()
        {
            string name = "redu" + Guid.NewGuid().ToString("N") + ".dat";
            var accessor = new CommonInfo.RedundancyInfoAccessor(null, "COM1");
            var backups = new List<SenderRedundancyInfo> { new SenderRedundancyInfo(0, 0, 0, 1) };
            try
            {
                Assert.True(accessor.SaveReduInfoToFile(name, backups));
                var read = new List<SenderRedundancyInfo>();
                Assert.True(accessor.LoadReduInfoFromFile(name, ref read));
                Assert.Equal(backups, read);
            }
            finally
            {
                System.IO.File.Delete(name);
            }
        }
    }

    public class FlashCheckTests
    {
        [Fact]
        public void QuickCheck_OfACardOnAScreenAwayFromTheOrigin_SumsTheCardsOwnCoefficients()
        {
            var card = new CardMemory("COM1", 1);
            // One flash of 4 x 2 pixels at the card's corner; the card holds the checksum 9 * (1 + ... + 8) = 0x144.
            byte[] topology = new byte[AddressMapping.LightPlankFlashTopologyOccupancy];
            new byte[] { 0x02, 0x05, 1, 1 }.CopyTo(topology, 0);
            topology[16] = 0x05;
            topology[16 + 9] = 4;
            topology[16 + 11] = 2;
            card.Preset(0, 0, 0, AddressMapping.LightPlankFlashTopologyAddr, topology);
            card.Preset(0, 0, 0, AddressMapping.CheckModuleFlashResultAddr + 0x10, new byte[] { 0x05, 4, 0x44, 0x01 });
            var screen = new StandardLEDDisplayInfo
            {
                X = 100,
                Y = 50,
                ScannerRegionList = new List<ScanBoardRegionInfo>
                {
                    new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 0, X = 100, Y = 50, Width = 4, Height = 2 }
                }
            };
            // All 9 coefficients of pixel p (row by row across the card) are p + 1.
            ushort[] coefs = Enumerable.Range(0, 8 * 9).Select(i => (ushort)(i / 9 + 1)).ToArray();
            var done = new AutoResetEvent(false);
            FlashCheckCallbackParams result = null;

            Assert.True(new FlashCheckAccessor(card, "COM1").FlashQuickCheck(screen, coefs, new Rectangle(0, 0, 4, 2),
                (res, token) => { result = res; done.Set(); }, null, false, false));

            Assert.True(done.WaitOne(20000));
            Assert.Empty(result.FlashErrorResults);
            Assert.True(result.IsNoError);
        }
    }

    public class ScannerFunctionListTests
    {
        [Fact]
        public void GetSannerFunctionList_WithTheServerDown_ReportsServerLinkErrorOnce()
        {
            var card = new CardMemory("COM1", 1);
            card.Table.Clear();
            var results = new List<GetScannerFunctionInfoRes>();

            Assert.False(new ScannerFunctionManagmentAccessor(card).GetSannerFunctionList("COM1", new ScanBoardPosition(),
                (ok, info) => results.Add(info.GetScannerFunctionInfoRes)));

            Assert.Equal(GetScannerFunctionInfoRes.ServerLinkError, Assert.Single(results));
        }
    }

    public class ScanBoardPropertyReadTests
    {
        // The card memory, with the tag of every read asked of it.
        private class TaggingCard : CardMemory, SyveTra.Message.Client.ILCTServerBaseProxy
        {
            public readonly List<string> Tags = new List<string>();
            public TaggingCard() : base("COM1", 1) { }
            public new bool SendRequestReadData(Nova.Message.Common.PackageRequestReadData pack)
            {
                lock (Tags) { Tags.Add(pack.Tag); }
                return base.SendRequestReadData(pack);
            }
        }

        [Fact]
        public void AFullRead_AfterAParameterOnlyRead_OnTheSameReader_GoesOnPastTheParameters()
        {
            var card = new TaggingCard();
            var reader = new ScannerPropertyReader(card, "COM1");
            var pos = new ScanBoardPosition { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 };
            var done = new AutoResetEvent(false);
            ReadConfigRes res = ReadConfigRes.CommunicateError;

            reader.ReadScanBd200ParasInfo(pos, info => { res = info.ReadRes; done.Set(); });
            Assert.True(done.WaitOne(5000));
            Assert.Equal(ReadConfigRes.Succeed, res);
            Assert.DoesNotContain("GetSoftSpacePull", card.Tags);

            reader.ReadScanBdInfo(pos, info => { });
            Assert.True(SpinWait.SpinUntil(() => { lock (card.Tags) { return card.Tags.Contains("GetSoftSpacePull"); } }, 5000));
        }

        [Fact]
        public void AFullRead_TakesEachLowGrayValueFromItsOwnByte()
        {
            var card = new CardMemory("COM1", 1);
            card.Preset(0, 0, 0, (uint)AddressMapping.ScannerSoftSpace + 0x1E0, new byte[] { 1, 2, 3, 4 });
            var reader = new ScannerPropertyReader(card, "COM1");
            var done = new AutoResetEvent(false);

            // An empty card ends the read at its module run line, well after the low-gray step.
            reader.ReadScanBdInfo(new ScanBoardPosition { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, info => done.Set());
            Assert.True(done.WaitOne(5000));
            var prop = (ScanBoardProperty)typeof(ScannerPropertyReader).GetField("_scanBdProperty", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(reader);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { prop.LowGrayXbitClose, prop.LowPayXbitClose, prop.LowGrayXbitOpen, prop.LowPayXbitOpen });
        }

        [Fact]
        public void SenderModuleIDs_OfTwoSendersThatBothRefuse_AreReportedAsOneTimeOut()
        {
            var card = new CardMemory("COM1", 2) { AckCode = 1 };
            var results = new List<SendModuleIDMatchType>();
            var accessor = new SenderModuleIDAccessor(card);
            accessor.MatchingSenderModuleIDResultEvent += (sender, e) => { lock (results) { results.Add(e.SendModuleIDMatchType); } };

            accessor.ReadCascadeSenderModuleID("COM1", 2, null);
            // The replies come in order, so the read that follows ends after both of theirs.
            byte[] read;
            new ScanBoradParamAccessor(card).ReadParamFromScanBorad("COM1", 0, 0, 0, 0, 1, out read);
            Assert.Equal(new List<SendModuleIDMatchType> { SendModuleIDMatchType.TimeOut }, results);
        }
    }

    public class ScannerPropertyWriteTests
    {
        [Fact]
        public void AWriteToTwoCards_ReportsSuccessOnce_AfterTheLastCard()
        {
            System.IO.Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            var card = new CardMemory("COM1", 1);
            var results = new List<WriteConfigRes>();
            var accessor = new ScannerPropertyAccessor(card, new ScanBoardProperty(), "COM1", 0, new ChipInherentProperty().ChipInherentPropertyDict,
                false, null, res => results.Add(res))
            { threadSend = new SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew.ThreadSend { serverProxy = card } };
            var send = typeof(ScannerPropertyAccessor).GetMethod("SendParametersToScanBoardGroupNew", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            send.Invoke(accessor, new object[] { false, false, (byte)0, (byte)0, (ushort)0, false, false, ScanBoardDataType.All, false });
            Assert.Empty(results);
            send.Invoke(accessor, new object[] { false, false, (byte)0, (byte)0, (ushort)1, true, false, ScanBoardDataType.All, false });
            Assert.Equal(new List<WriteConfigRes> { WriteConfigRes.Succeed }, results);
        }
    }

    public class ScannerImageTests
    {
        [Fact]
        public void TheSmartCardImage_CountsItsTableEntries_AndItsFirstEntryPointsAtParaFreezeWithItsDelay()
        {
            System.IO.Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            byte[] image = new ScannerPropertyUAccessor().GetScannerCarData(new ScanBoardProperty(), 0, new ChipInherentProperty().ChipInherentPropertyDict, 60);

            int entries = BitConverter.ToUInt16(image, 0);
            int first = (int)BitConverter.ToUInt32(image, 256);
            Assert.Equal(256 + entries * 8, first);
            Assert.Equal(0x02000101u, BitConverter.ToUInt32(image, first));
            Assert.Equal(25, BitConverter.ToUInt16(image, 256 + 6));
        }
    }
}
