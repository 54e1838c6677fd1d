using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9937
{
    public class ChipLS9937Tests
    {
        [Fact]
        public void GrayDepthIsTheBitCountOfTheDoubledClocksAndShiftsFollowTheDataDirection()
        {
            var caculator = new ChipLS9937Caculator();
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 3000));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 512));
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { RefNumPerVs = 3 }, out int total, out int valid, out int bright);
            Assert.Equal(new[] { 266, 256, 256 }, new[] { total, valid, bright });
            Assert.Equal(4 * 128, caculator.CaculateShiftUnitNum(128, 64, 128, DataDirectionType.EDirect_Horizontal, 512, 128));
            Assert.Equal(2 * 128, caculator.CaculateShiftUnitNum(128, 64, 128, DataDirectionType.Vertical, 512, 128));
        }

        [Fact]
        public void CapabilitySplitsTheFieldIntoSubfieldLines()
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 10, BlankUnitNumPerScan = 20, SubFields = 4, RefNumPerVs = 2 };
            board.SubFieldPart[0] = 3;
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            var cap = new ChipLS9937Info().ScanBdCap;

            Assert.True(cap.UpdateParameters(board, 60));

            // (field less 0.3 ms in DCLK units, less the blanking of every scan) over the subfield slots
            int field = (int)((1000f / 60 - 0.3f) * 125.0f * 1000 / 10);
            int lines = (field - 2 * 4 * 20 * 16) / ((4 * 3 * 16 + 1) * 2);
            Assert.Equal(lines, cap.TotalUnitNumPerSubField);
            Assert.Equal(lines - 3, cap.MaxLoadedPixels);
            Assert.Equal(3, board.M2TranCntNum);
        }
    }
}
