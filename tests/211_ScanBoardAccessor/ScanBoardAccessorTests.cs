using System;
using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using ProtocalLibComomon;
using ScanBoardAccessor;
using ScanBoardAccessor.Opration;
using ThirdGenProtocolLib;
using Xunit;

namespace Tests.ScanBoardAccess
{
    /// <summary>
    /// The third-generation commands with the data accessor that SendScanBoardParameters.SetCommand
    /// gives them for a sending card reached over the network, here the virtual sending card on a
    /// loopback port. (The receiving card that the commands also keep, CommonConstValue, holds WPF
    /// types and does not load under Mono, so the commands are built here as SetCommand builds
    /// them rather than through it.)
    /// </summary>
    [Collection("SelectedEquipment")]
    public class ScanBoardAccessorTests : IDisposable
    {
        private readonly VirtualSendingCard.VirtualSendingCard _card;
        private readonly ProtocolLibV3Command _command;

        public ScanBoardAccessorTests()
        {
            _card = new VirtualSendingCard.VirtualSendingCard(0x0101);
            var selected = SelectedEquipmentManager.Instance;
            selected.SelectedEquipmentConnectionMode = EquipmentConnectionMode.FiberOrEthertnet;
            selected.LastSelectConnectionDevice = "127.0.0.1:" + _card.Start();
            selected.IsBroadcast = false;
            selected.SelectedEquipmentList = new List<AbstractEquipment>();
            _command = new ProtocolLibV3Command { dataAccessor = new ThirdGenProtocolLib.DataAccessor() };
        }

        public void Dispose()
        {
            _card.Stop();
        }

        private byte[] Read(uint address, int length)
        {
            PackageReadResult result = _command.dataAccessor.ReadData(new PackageRequestV3 { ScanboardAddr = address, Length = length });
            Assert.Equal(PackageResult.Success, result.State);
            return result.Data;
        }

        [Fact]
        public void BrightnessIsSplitOverTwoRegisters()
        {
            Assert.Equal(PackageResult.OK, _command.SendNomalBright(50));

            // 50 % of 4095 is 2047 (0x7FF): the top eight bits, then the low four in the high nibble.
            Assert.Equal(new byte[] { 0x7F }, Read(0x2000001, 1));
            Assert.Equal(new byte[] { 0xF0 }, Read(0x20001E6, 1));
        }

        [Fact]
        public void TestFrameAndNormalFrameGoToTheTestModeRegister()
        {
            IParamCommand param = _command;

            Assert.Equal(PackageResult.OK, param.SendTestFrame(3));
            Assert.Equal(new byte[] { 3 }, Read(0x2000101, 1));
            Assert.Equal(PackageResult.OK, param.SendNomalTestFrame());
            Assert.Equal(new byte[] { 0 }, Read(0x2000101, 1));
        }

        [Fact]
        public void FrequencyIsSentInEighthsAndCaptured()
        {
            SendScanBoardParameters.Instance.Accessor = _command.dataAccessor;
            _command.dataAccessor.SendData(new PackageRequestV3 { ScanboardAddr = 0x10000C1, DataThree = new byte[] { 9 } });

            Assert.Equal(PackageResult.OK, _command.SendFrequency(3840));

            Assert.Equal(new byte[] { 0x05 }, Read(0x0200010C, 1));
            Assert.Equal(new byte[] { 0xE0, 0x01, 0x00 }, Read(0x0200010D, 3));
            Assert.Equal(new byte[] { 0 }, Read(0x10000C1, 1));
        }

        [Fact]
        public void LongBlocksAndBinPagesReachTheCard()
        {
            byte[] table = new byte[600];
            for (int i = 0; i < table.Length; i++)
            {
                table[i] = (byte)(i * 7);
            }
            PackageRequestV3 page = new PackageRequestV3 { ScanboardAddr = 0x5000000, DataThree = table }.ToBinPackage();

            Assert.Equal(PackageResult.Success, _command.dataAccessor.SendBinData(page));
            Assert.Equal(table, Read(0x5000000, table.Length));
        }

        [Fact]
        public void WithoutAConnectionDeviceNothingIsSent()
        {
            SelectedEquipmentManager.Instance.LastSelectConnectionDevice = "";

            Assert.Equal(PackageResult.SendFail, _command.SendNomalBright(20));
            Assert.Equal(PackageResult.SendFail, _command.dataAccessor.ReadData(new PackageRequestV3 { ScanboardAddr = 0x2000001, Length = 1 }).State);
        }

        [Fact]
        public void UsbAndUdpConnectionsTakeTheFourthGenerationProtocol()
        {
            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.Usb;
            SendScanBoardParameters.Instance.SetCommand();

            Assert.IsType<FourthGenProtocolLib.DataAccessor>(SendScanBoardParameters.Instance.Accessor);
            Assert.IsType<ProtocolLibV4Command>(SendScanBoardParameters.Instance.Param);
            Assert.IsType<ProtocolLibV4ReadCommand>(SendScanBoardParameters.Instance.ParamRead);
        }

        [Fact]
        public void BrightnessIsRoundedToATenthAndCapped()
        {
            var parameters = SendScanBoardParameters.Instance;
            int raised = 0;
            Action onChange = () => raised++;
            parameters.BrightnessChangeEvent += onChange;
            try
            {
                parameters.Brightness = 57.46f;
                Assert.Equal(57.5f, parameters.Brightness);
                parameters.Brightness = 120f;
                Assert.Equal(100f, parameters.Brightness);
                Assert.Equal(2, raised);
            }
            finally
            {
                parameters.BrightnessChangeEvent -= onChange;
            }
        }
    }

    /// <summary>
    /// The parsing and packing rules the reads and writes rest on.
    /// </summary>
    public class ScanBoardBlockTests
    {
        [Fact]
        public void ParameterBlockGivesChipDoorsAndLayout()
        {
            byte[] data = new byte[512];
            data[12] = 255;
            data[503] = 0x01;
            data[13] = 16;
            data[21] = 2;
            data[22] = 4;
            data[23] = 0x40;
            data[24] = 0x01;
            data[33] = 0x10;
            data[103] = 0x21;
            var param = new CabinetConvertHelper.RecviverCardReadParam();

            NormalSingletonRead(data, ref param);

            // 255 in byte 12 escapes to the 16-bit code at 503/504 plus 255.
            Assert.Equal(256, param.DriverChipID);
            Assert.Equal(1, param.DriverTypePro);
            Assert.Equal(2, param.DecodeTypePro);
            Assert.Equal(16, param.ScanCount);
            Assert.Equal(0x140, param.CabinetWidth);
            Assert.Equal(4, param.DoorCount);

            data[98] = 0x01;
            NormalSingletonRead(data, ref param);
            Assert.Equal(2, param.DoorCount);

            // A short block changes nothing.
            var untouched = new CabinetConvertHelper.RecviverCardReadParam();
            NormalSingletonRead(new byte[100], ref untouched);
            Assert.Equal(0, untouched.DriverChipID);
        }

        private static void NormalSingletonRead(byte[] data, ref CabinetConvertHelper.RecviverCardReadParam param)
        {
            Nova.SampleFrameWork.Common.NormalSingleton<ReceiverCardDataReadOperate>.Instance.ScanBoardParamFromBytes(data, ref param);
        }

        [Fact]
        public void OlderBinaryCabinetSizesComeBackAsStored()
        {
            // Weight 12.50, power 100.00, voltage 5.00, width 50.50, height 40.25: whole part, then hundredths.
            byte[] data = { 12, 50, 100, 0, 5, 0, 50, 50, 40, 25 };
            var card = new ReceiverCard { NcpSpace = CovertOperate.ConvertDataToNcpSpaceByBin(data) };

            CovertOperate.UpdateSoftWareInfoToCard(card);

            var set = card.ConstData.CabinetConstructionInfo.PropertySet;
            Assert.Equal(12.5f, set.Weight);
            Assert.Equal(50.5f, set.WidthPhysicalSize);
            Assert.Equal(40.2f, set.HeightPhysicalSize);   // the card keeps tenths
        }

        [Fact]
        public void RefreshRateSetsArePackedIntoTheirRateSlots()
        {
            var sets = new List<AutoRateParameters>
            {
                new AutoRateParameters { AdjustRateType = AutoAdjustRefreshRateType.R_120, DclkUnitCycle = 4, TotalGclkUnitNumPerScan = 0x1234, G = 9 },
            };

            byte[] table = AutoAdjustRefreshRateOperate.GetAutoRefreshRateBytesSeq2dot5(sets);

            Assert.Equal(16 * 128, table.Length);
            int slot = (int)AutoAdjustRefreshRateType.R_120 * 16;
            Assert.Equal(4, table[slot]);
            Assert.Equal(3, table[slot + 1]);
            Assert.Equal(0x34, table[slot + 5]);
            Assert.Equal(0x12, table[slot + 6]);
            Assert.Equal(9, table[slot + 14]);
            Assert.Equal(0, table[0]);
        }

        [Fact]
        public void FlashDataKeepsItsHeaderWithoutMessagesAndStopsAtTheRecordCount()
        {
            var card = new ReceiverCard();
            card.ConstData.ModuleFlashInfo = new Nova.DMLayer.Object.ModuleFlash.ModuleFlashInfo { TopOInfoValidL = 2, TopOInfoValidH = 5, FlashRows = 1, FlashCols = 1 };
            var pack = typeof(ScanBoardOperate).GetMethod("GetLightPlankFlashData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var operate = Nova.SampleFrameWork.Common.NormalSingleton<ScanBoardOperate>.Instance;

            byte[] header = (byte[])pack.Invoke(operate, new object[] { card });
            Assert.Equal(new byte[] { 2, 5, 1, 1 }, header.Take(4));

            card.ConstData.ModuleFlashInfo.FlashMessages = Enumerable.Range(0, 300)
                .Select(i => new Nova.DMLayer.Object.ModuleFlash.FlashMessageInfo { FlashExist = true, FlashX = (ushort)i }).ToArray();
            byte[] data = (byte[])pack.Invoke(operate, new object[] { card });
            Assert.Equal((225 + 1) * 16, data.Length);
            Assert.Equal(5, data[16 * 225]);
        }
    }
}
