using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.GigabitSystemHub
{
    public class HubValueTests
    {
        [Fact]
        public void AChipsCurrentIsComputedFromItsGainAndBack()
        {
            var chip = new ChipInfo(ChipType.Chip_MBI5042, "", true, true, false, 16, null);
            Assert.Equal(14.03f, chip.GetCurrentFromGain(1000f, 1f), 3);
            Assert.Equal(1f, chip.GetGainFromCurrent(1000f, 14.03f), 3);

            var sm = new ChipInfo(ChipType.Chip_SM16027, "", true, true, false, 16, null);
            Assert.Equal(2f, sm.GetGainFromCurrent(1000f, sm.GetCurrentFromGain(1000f, 2f)), 3);

            var other = new ChipInfo(ChipType.Chip_CommonBase, "", true, false, false, 16, null);
            Assert.Equal(0f, other.GetCurrentFromGain(1000f, 1f));
        }

        [Fact]
        public void ASum2033GainComesBackFromItsCurrent()
        {
            var chip = new ChipInfo(ChipType.Chip_SUM2033, "", true, true, false, 16, null);
            Assert.Equal(2f, chip.GetGainFromCurrent(1000f, chip.GetCurrentFromGain(1000f, 2f)), 3);
        }

        [Fact]
        public void TheMbi5036FrameCarriesGreenThenBlueGain()
        {
            var cfg = new ChipMBI5036RegistorConfig();
            cfg.RedGain = 0x20;
            cfg.GreenGain = 0x40;
            cfg.BlueGain = 0x80;
            byte[] data = cfg.ToBytes();
            Assert.Equal(0x08, data[3] & 0x3F);
            Assert.Equal(0x10, data[5] & 0x3F);
            Assert.Equal(0x20, data[7] & 0x3F);
        }

        [Fact]
        public void TheIcn2163AdvancedFrameKeepsTheStoredDustModeAndVledWord()
        {
            var cfg = new ChipICN2163RegistorConfig();
            cfg.ChipExtend.IsAdvancedMode = true;
            cfg.ChipExtend.RedRegValueConfigFirst = 0x00C0;
            cfg.ChipExtend.VRedRegValueConfigFirst = 0x0080;
            byte[] data = cfg.ToBytes();
            Assert.Equal(0xC0, data[3] & 0xC0);
            Assert.Equal(0x80, data[9] & 0xC0);
        }

        [Fact]
        public void APortOnTheSecondDviInputTakesTheSecondDviOffset()
        {
            var screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(1, 1);
            screen[0].Width = 128;
            screen[0].Height = 128;
            screen[0].DVIIndex = 2;
            screen.DVIOffest = new Dictionary<int, Point>
            {
                { 1, new Point(0, 0) }, { 2, new Point(256, 64) }, { 3, new Point(512, 0) }, { 4, new Point(768, 0) }
            };

            List<ScreenPortAreaInfo> areas;
            screen.GetPortAreaInfo(out areas);

            Assert.Equal(256, areas[0].DeviationX);
            Assert.Equal(64, areas[0].DeviationY);
        }

        [Fact]
        public void DataGroupMasksBecomeLettersAndRgbMasksBecomeLabels()
        {
            Assert.Equal(new[] { "A", "C" }, DataMaskLib.ConvertData(new byte[] { 0, 2 }));
            Assert.Equal(new byte[] { 0, 2 }, DataMaskLib.ParseData(new[] { "A", "C" }));
            Assert.Equal(new[] { "Ra", "Rb", "7" }, DataMaskLib.ConvertRGBData(new byte[] { 0, 3, 7 }));
            Assert.Equal(new byte[] { 0, 3, 7 }, DataMaskLib.ParseRGBData(new[] { "Ra", "Rb", "7" }));

            Assert.Null(DataMaskLib.ConvertData(new byte[0]));
            Assert.Null(DataMaskLib.ConvertRGBData(new byte[5]));
        }

        private static byte[] SenderTable(byte functions)
        {
            byte[] data = new byte[MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN];
            data[0] = 0x34;
            data[1] = 0x12;
            data[32] = 2;
            data[34] = functions;
            int sum = functions + 0x5555;
            data[94] = (byte)sum;
            data[95] = (byte)(sum >> 8);
            return data;
        }

        [Fact]
        public void TheSenderFunctionTableIsParsedFromTheCardsBytes()
        {
            var info = new SenderFunctionTableInfo();
            Assert.True(info.GetSenderFunctionInfoFromBytes(SenderTable(0x22)));

            Assert.Equal(0x1234, info.SenderMuduleID);
            Assert.Equal(2, info.Version);
            Assert.True(info.SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT1]);
            Assert.True(info.SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT5]);
            Assert.False(info.SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT0]);
        }

        [Fact]
        public void ASenderFunctionTableWithABadSumOrShortLengthIsRefused()
        {
            var info = new SenderFunctionTableInfo();
            byte[] data = SenderTable(0x22);
            data[40] = 1;
            Assert.False(info.GetSenderFunctionInfoFromBytes(data));
            Assert.False(info.GetSenderFunctionInfoFromBytes(new byte[100]));
            Assert.Equal(0, info.SenderMuduleID);
        }

        [Fact]
        public void AScreensSizeComesFromItsBoardGridAndAPortGridLargerThanItIsRefused()
        {
            var screen = new SimpleLEDDisplayInfo(128, 64, 4, 2, 2, 1, 0, 10, 20, default(VirtualModeType), new List<SimpleLEDDisplayInfo.PortScanBoardInfo>());

            Assert.Equal(new Size(512, 128), screen.GetScreenSize());
            Assert.Equal(new Point(10, 20), screen.GetScreenPosition());
            Assert.False(screen.SetPortColsAndRows(5, 1));
            Assert.True(screen.SetPortColsAndRows(4, 2));
        }

        [Fact]
        public void Mbi5051BSendsItsVRedGainInNormalMode()
        {
            var config = new ChipMBI5051BRegistorConifg(ScanType.Scan_16, 1, false, new Chip5051BRGBVExtendPropey());
            config.VRedGain = 0x80;

            // Gain 0x80 becomes the six-bit field 0x20; bit 0 stays the (clear) advanced-mode flag.
            Assert.Equal(0x20, config.ToBytes()[9]);
        }

        [Fact]
        public void Mbi5124KeepsGhostClearingThroughItsOwnMask()
        {
            byte[] mask;
            Assert.True(new ChipMBI5124RegistorConfig(new Chip5124RGBVExtendPropey(), true).GetMask(out mask));

            var back = new ChipMBI5124RegistorConfig(new Chip5124RGBVExtendPropey(), false);
            Assert.True(back.FromBytes(mask));
            Assert.True(back.IsClearGhost);
        }

        [Fact]
        public void Mbi5354ReadsEightPartsPerRefreshBackAsEight()
        {
            byte[] special;
            Assert.True(new ChipMBI5354RegistorConfig(ScanType.Scan_16, 16, 8, false, new Chip5354RGBVExtendPropey()).GetMaskSpecialReg(out special));

            var back = new ChipMBI5354RegistorConfig(ScanType.Scan_16, 16, 1, false, new Chip5354RGBVExtendPropey());
            Assert.True(back.FromBytesSpecialReg(special));
            Assert.Equal(8, back.PartNumPerRef);
        }

        [Fact]
        public void My9866ReadBackWithTheTopSpeedBitSendsNoStrayBitInThe6032DMask()
        {
            var config = new ChipMY9866RegistorConfig();
            config.BeforeDefaultGainProId = 1;
            byte[] read = new byte[11];
            read[0] = (byte)(int)ChipType.Chip_MY9866;
            read[4] = 0x40;
            read[6] = 0x40;
            read[8] = 0x40;
            Assert.True(config.FromBytes(read));

            byte[] mask;
            Assert.True(config.GetMask(out mask));
            Assert.Equal(0, mask[4] & 0x40);
        }

        [Fact]
        public void AnLs9960ModuleOf32ScansIsConvertedToAnIrregularModule()
        {
            var module = new LEDModuleProperty();
            module.DriverChipType = ChipType.Chip_LS9960;
            module.ScanType = ScanType.Scan_32;
            module.DataGroup = 1;
            module.TotalPointInTable = 2;
            module.PointTableData = new byte[] { 0, 0, 1, 0 };
            for (int i = 0; i < 32; i++)
            {
                module.NewScanABCDCode[i] = (byte)i;
            }

            LEDModuleProperty irregular = ModuleUtil.ConvertRegularModuleToIrRegularModule(module);

            IrregularPointInfo[] placed = irregular.IrregularPointInfoArray;
            Assert.Equal(32 * 2, placed.Length);
            Assert.All(placed, p => Assert.NotEqual(ModuleUtil.VIRTUAL_POINT_X, p.PointX));
        }
    }
}
