using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nova.Codec.KeyCodec;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.UI;
using Tests.HWConfigAccessor;
using Xunit;

namespace Tests.HardwareUpdate
{
    public class HardwareUpdateProcessorTests : IDisposable
    {
        private const string Port = "COM1";
        private readonly string _packDir = Path.Combine(Path.GetTempPath(), "hwupdate_" + Guid.NewGuid().ToString("N"));

        public HardwareUpdateProcessorTests()
        {
            Directory.CreateDirectory(_packDir);
        }

        public void Dispose()
        {
            Directory.Delete(_packDir, true);
        }

        private static PackConfig SendFile(uint address)
        {
            return new PackConfig { CmdName = HWCommandTag.SENDFILE_TAG, Address = address, TimeOut = 1000 };
        }

        // A program package as the loader reads it: Config.xml and the encrypted program files.
        private void WritePackage(DeviceTypes device, string moduleId, params KeyValuePair<string, byte[]>[] files)
        {
            WritePackage(_packDir, device, moduleId, files);
        }

        private DataPackage WritePackage(string packDir, DeviceTypes device, string moduleId, params KeyValuePair<string, byte[]>[] files)
        {
            Directory.CreateDirectory(packDir);
            var pack = new DataPackage { DeviceTypes = device, ModuleID = moduleId, FileConfigInfoList = new List<FileConfigInfo>() };
            uint address = 0x08000000;
            foreach (var file in files)
            {
                Assert.True(DataFileKeyCodec.EncryptDatatoFile(file.Value, Path.Combine(packDir, file.Key)));
                pack.FileConfigInfoList.Add(new FileConfigInfo
                {
                    FileName = file.Key, FileLabel = file.Key, Version = "1.0.0.0", IsSupportBroadcast = true,
                    CommandConfig = new List<PackConfig> { SendFile(address) },
                });
                address += 0x01000000;
            }
            Assert.True(HardwareFileHandle.ParamSerializedXmlToFile(Path.Combine(packDir, "Config.xml"), pack));
            return pack;
        }

        private static byte[] Program(int length, int seed)
        {
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        // Runs the update as the program loader does and returns the results up to the final one.
        private static List<StepResultType> Update(CardMemory card, string packDir, List<string> unSendFiles)
        {
            var results = new BlockingCollection<StepResultType>();
            var step = new HardwareUpdateProcessorStep();
            step.SelectDeviceAddrEvent += (s, e) =>
            {
                e.ScannerInfo.SenderAddr = 0;
                e.ScannerInfo.PortAddr = 1;
                e.ScannerInfo.ScanBoardAddr = 2;
                return true;
            };
            var param = new HWUpdateProcessorParam { PortName = Port, PackPath = packDir, ServerProxy = card, UnSendFileList = unSendFiles };
            step.StartUpdateStep(param, r => results.Add(r.StepResultType));
            var seen = new List<StepResultType>();
            StepResultType last;
            do
            {
                Assert.True(results.TryTake(out last, 30000), "no final result");
                seen.Add(last);
            } while (last == StepResultType.Step_Going || last == StepResultType.Step_BeginMatch);
            return seen;
        }

        [Fact]
        public void ReceivingCardPackage_SendsEachChosenFileToTheCardAtItsAddress_AndSkipsUncheckedOnes()
        {
            byte[] fpga = Program(600, 1);
            byte[] mcu = Program(100, 3);
            WritePackage(DeviceTypes.Scanner, "4660", new KeyValuePair<string, byte[]>("fpga.bin", fpga), new KeyValuePair<string, byte[]>("mcu.bin", mcu));
            var card = new CardMemory(Port, 1);

            // The loader lists the package's files, the user unchecks the MCU file.
            var pack = new DataPackage();
            Assert.True(HardwareFileHandle.ParamDeSerializedXmlFromFile(HardwareFileHandle.GetHardwareConfigFilePath(_packDir), ref pack));
            List<HWFileInfo> list;
            Assert.True(CommonMethod.GetFileInfoListFromDataPack(pack, out list));
            Assert.All(list, f => Assert.True(f.Check));
            list.Single(f => f.FileName == "mcu.bin").Check = false;
            List<string> unSend;
            Assert.True(CommonMethod.GetUnSendFileList(list, out unSend));

            List<StepResultType> results = Update(card, _packDir, unSend);

            Assert.Equal(StepResultType.Step_Complete, results.Last());
            Assert.Contains(StepResultType.Step_Going, results);
            Assert.Equal(fpga, card.Read(0, 1, 2, 0x08000000, fpga.Length));
            // 256-byte packages to the receiving card, one after the other.
            Assert.Equal(new[] { 256, 256, 88 }, card.Writes.Select(w => ((Nova.Message.Common.PackageRequestWriteData)w).DataLength).ToArray());
            Assert.All(card.Writes, w => Assert.Equal((byte)DeviceTypes.Scanner, w.DeviceType));
            Assert.Equal(new byte[mcu.Length], card.Read(0, 1, 2, 0x09000000, mcu.Length));
        }

        [Fact]
        public void PackageThatCannotBeDecrypted_OrHasNoConfig_IsRefusedBeforeAnythingIsSent()
        {
            var card = new CardMemory(Port, 1);
            Assert.Equal(StepResultType.Step_ParseFileError, Update(card, _packDir, null).Last());

            WritePackage(DeviceTypes.Scanner, "4660", new KeyValuePair<string, byte[]>("fpga.bin", Program(10, 0)));
            File.WriteAllBytes(Path.Combine(_packDir, "fpga.bin"), Program(10, 0));
            Assert.Equal(StepResultType.Step_DecryptError, Update(card, _packDir, null).Last());

            Assert.Empty(card.Writes);
        }

        [Fact]
        public void SenderPackage_ForAnotherControllerModel_IsRefused()
        {
            WritePackage(DeviceTypes.Sender, "4660", new KeyValuePair<string, byte[]>("sender.bin", Program(10, 0)));
            var card = new CardMemory(Port, 1);
            card.Table[Port].ModuleID = 0x1235;

            Assert.Equal(StepResultType.Step_MatchingSenderModuleIDError, Update(card, _packDir, null).Last());
            Assert.Empty(card.Writes);
        }

        [Fact]
        public void SenderPackage_WithAModuleIdThatIsNoNumber_IsRefused()
        {
            WritePackage(DeviceTypes.Sender, "none", new KeyValuePair<string, byte[]>("sender.bin", Program(10, 0)));
            var card = new CardMemory(Port, 1);
            card.Table[Port].ModuleID = 0x1234;

            Assert.Equal(StepResultType.Step_MatchingSenderModuleIDError, Update(card, _packDir, null).Last());
            Assert.Empty(card.Writes);
        }

        [Fact]
        public void PackageInAFolderWithBracesInItsName_IsSent()
        {
            string packDir = Path.Combine(_packDir, "fw {v2}");
            byte[] fpga = Program(300, 5);
            WritePackage(packDir, DeviceTypes.Scanner, "4660", new KeyValuePair<string, byte[]>("fpga.bin", fpga));
            var card = new CardMemory(Port, 1);

            Assert.Equal(StepResultType.Step_Complete, Update(card, packDir, null).Last());
            Assert.Equal(fpga, card.Read(0, 1, 2, 0x08000000, fpga.Length));
        }

        [Fact]
        public void AllResolutionsPackage_PutsTheResolution3McuFilesFirst()
        {
            var pack = new DataPackage { FileConfigInfoList = new List<FileConfigInfo>() };
            // 17 files, every fourth an MCU file of resolution 3, the rest FPGA files of resolution 5.
            for (int i = 0; i < 17; i++)
            {
                pack.FileConfigInfoList.Add(new FileConfigInfo
                {
                    FileName = "f" + i + ".bin", ExtendNum = i % 4 == 0 ? 3 : 5, IsMCUFile = i % 4 == 0, CommandConfig = new List<PackConfig>(),
                });
            }
            UpdataStepInfo info;
            Assert.True(CommonUpdateMethod.InitN9UpdateStep(null, DeviceTypes.N9, 255, new ScannerInfo { PortName = Port }, pack, out info));

            Func<FileConfigInfo, bool> mcu3 = f => f.ExtendNum == 3 && f.IsMCUFile;
            int count = pack.FileConfigInfoList.Count(mcu3);
            Assert.Equal(17, pack.FileConfigInfoList.Count);
            Assert.All(pack.FileConfigInfoList.Take(count), f => Assert.True(mcu3(f)));
        }

        // Two sending cards carry the same plug-in card; its file is sent card by card.
        [Fact]
        public void PlugCardPackage_IsSentToThePlugCardOnEverySender()
        {
            byte[] program = Program(200, 9);
            DataPackage pack = WritePackage(_packDir, DeviceTypes.SENDCARD, "16", new KeyValuePair<string, byte[]>("plug.bin", program));
            pack.FileConfigInfoList[0].IsSupportBroadcast = false;
            pack.Path = _packDir;
            var card = new CardMemory(Port, 2);
            var equipment = new Dictionary<int, List<SubCarInfo>>
            {
                { 0, new List<SubCarInfo> { new SubCarInfo { ModelId = 16, Postions = new List<byte> { 1 } } } },
                { 1, new List<SubCarInfo> { new SubCarInfo { ModelId = 16, Postions = new List<byte> { 1 } } } },
            };
            var results = new BlockingCollection<StepResultType>();
            new ExtendF8UpdateStep().StartUpdateStep(
                new F8UpdateParam { PortName = Port, ServerProxy = card, HardwarePackDir = new List<DataPackage> { pack }, EquipmentInfo = equipment },
                r => results.Add(r.StepResultType));
            StepResultType last;
            do
            {
                Assert.True(results.TryTake(out last, 30000), "no final result");
            } while (last == StepResultType.Step_StartUpdate || last == StepResultType.Step_Going);

            Assert.Equal(StepResultType.Step_CompleteEx, last);
            Assert.Equal(program, card.Read(0, 0, 0, 0x08000000, program.Length));
            Assert.Equal(program, card.Read(1, 0, 0, 0x08000000, program.Length));
        }
    }

    public class VideoControlConfigTests
    {
        [Fact]
        public void ParseVideoControlConfig_ReadsNameEqualsHexLines_SkippingCommentsAndBlankLines()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(file, new[] { "# modes", "", "HDMI = 0x10", "DVI=20", "#SDI=0x30" });
                Dictionary<int, string> modes = CommonMethod.ParseVideoControlConfig(file);
                Assert.Equal(new Dictionary<int, string> { { 0x10, "HDMI" }, { 0x20, "DVI" } }, modes);

                File.WriteAllLines(file, new[] { "HDMI=zz" });
                Assert.Null(CommonMethod.ParseVideoControlConfig(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
