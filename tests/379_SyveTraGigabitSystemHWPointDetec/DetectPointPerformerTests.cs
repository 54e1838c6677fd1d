using System;
using System.Collections.Generic;
using System.IO;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.HWPointDetect
{
    public class DetectPointPerformerTests : IDisposable
    {
        private readonly string _ramTableFile = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_ramTableFile);
        }

        /// <summary>The RAM table file: header word, chip count, then per chip its code, table count and tables.</summary>
        private void WriteRamTable(ChipType chip, params byte[][] tables)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(_ramTableFile)))
            {
                writer.Write((ushort)1);
                writer.Write((ushort)1);
                writer.Write((int)chip);
                writer.Write((ushort)tables.Length);
                foreach (byte[] table in tables)
                {
                    writer.Write((ushort)table.Length);
                    writer.Write(table);
                }
            }
        }

        private static AsyncDetectConfigParams Params(ChipType chip)
        {
            return new AsyncDetectConfigParams { DriverChipType = chip, ScreenName = "Screen1", ScreenNumber = 2, DetectType = HWDetectPointType.ShortCircuit };
        }

        [Fact]
        public void AsyncDetectListReadsRegistersSendsRamCThenStartsTheCheck()
        {
            WriteRamTable(ChipType.Chip_MBI5153, new byte[] { 1 }, new byte[] { 2 }, new byte[] { 0xC0, 0x0A }, new byte[] { 4 }, new byte[] { 5 });

            DetectParams detect = new DetectPointPerformer(_ramTableFile).MarkAsyncDetectParams(Params(ChipType.Chip_MBI5153));

            Assert.Equal("Screen1", detect.Screen.Name);
            Assert.Equal(4, detect.CmdBeanList.Count);
            // MBI5153 keeps its detect settings in two register groups: both are read for the restore.
            Assert.Equal((int)AddressMapping.FirstGroupRegistorGainAddr, detect.CmdBeanList[0].Address);
            Assert.Equal((int)AddressMapping.SecondGroupRegistorGainAddr, detect.CmdBeanList[1].Address);
            Assert.True(detect.CmdBeanList[0].RecoverEnable);
            DetectCmdInfo ramC = detect.CmdBeanList[2];
            Assert.Equal((int)AddressMapping.Scanner_MutiChipRamCAddr, ramC.Address);
            Assert.Equal("c00a", ramC.Data);   // the chip's third table (RAM C)
            Assert.Equal(500, ramC.NextDelayTime);
            DetectCmdInfo start = detect.CmdBeanList[3];
            Assert.Equal((int)AddressMapping.StartLedCheckAddr, start.Address);
            Assert.Equal("01", start.Data);     // short-circuit check
        }

        [Fact]
        public void RamCIsBlankWhenTheChipHasFewerThanFiveTablesOrTheFileIsCut()
        {
            WriteRamTable(ChipType.Chip_MBI5036, new byte[] { 1 }, new byte[] { 2 }, new byte[] { 3 }, new byte[] { 4 });
            DetectCmdInfo ramC = new DetectPointPerformer(_ramTableFile).MarkAsyncDetectParams(Params(ChipType.Chip_MBI5036)).CmdBeanList[1];
            Assert.Equal(new string('0', 512), ramC.Data);

            WriteRamTable(ChipType.Chip_MBI5036, new byte[] { 1 }, new byte[] { 2 }, new byte[] { 3 }, new byte[] { 4 }, new byte[] { 5 });
            byte[] bytes = File.ReadAllBytes(_ramTableFile);
            Array.Resize(ref bytes, bytes.Length - 1);
            File.WriteAllBytes(_ramTableFile, bytes);
            ramC = new DetectPointPerformer(_ramTableFile).MarkAsyncDetectParams(Params(ChipType.Chip_MBI5036)).CmdBeanList[1];
            Assert.Equal(256, ramC.DataLen);
        }

        [Fact]
        public void DetectOnABoardStartsByReadingItsChipRegistersAndIsBusyUntilStopped()
        {
            WriteRamTable(ChipType.Chip_MBI5036, new byte[] { 1 }, new byte[] { 2 }, new byte[] { 3 }, new byte[] { 4 }, new byte[] { 5 });
            FakeServerProxy proxy = new FakeServerProxy { Refuse = true };
            DetectPointPerformer performer = new DetectPointPerformer(_ramTableFile) { ServerProxy = proxy, SelectedPortName = "COM3" };
            ScanBoardRegionInfo board = new ScanBoardRegionInfo { SenderIndex = 1, PortIndex = 2, ConnectIndex = 7 };
            DetectConfigParams config = new DetectConfigParams(ChipType.Chip_MBI5036, false, ThresholdType.Grade1, HWDetectPointType.OpenCircuit, false, 128, 128, 128, 128);

            Assert.Equal(DetectPointError.OK, performer.DetectPoint(board, config));

            Assert.Equal(DetectStatus.Runing, performer.CurDetectStatus);
            var read = Assert.Single(proxy.Reads);
            Assert.Equal(new object[] { "COM3", (byte)1, (byte)2, (ushort)7, (byte)1 }, new object[] { read.PortName, read.DesAddr, read.PortAddr, read.ScanBoardAddr, read.DeviceType });
            Assert.Equal(AddressMapping.ReadConfigRegisterAddr, ((uint)read.HighAddr << 16) | read.LowAddr);   // the chip config, for the restore
            Assert.Equal(DetectPointError.BusyDetecting, performer.DetectPoint(board, config));
            Assert.True(performer.StopDetectPoint(Operater.User));
        }

        [Fact]
        public void DetectWithoutTheRamTableFileIsRefused()
        {
            File.Delete(_ramTableFile);
            DetectPointPerformer performer = new DetectPointPerformer(_ramTableFile);
            DetectConfigParams config = new DetectConfigParams(ChipType.Chip_MBI5036, false, ThresholdType.Grade1, HWDetectPointType.OpenCircuit, false, 128, 128, 128, 128);

            Assert.Equal(DetectPointError.NotRamTable, performer.DetectPoint(new ScanBoardRegionInfo(), config));
            Assert.Equal(DetectStatus.Stoped, performer.CurDetectStatus);
            Assert.Null(performer.MarkAsyncDetectParams(Params(ChipType.Chip_MBI5036)));
        }
    }
}
