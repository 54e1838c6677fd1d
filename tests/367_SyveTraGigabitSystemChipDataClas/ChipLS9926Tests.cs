using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9926
{
    public class ChipLS9926Tests
    {
        [Fact]
        public void CapabilitySplitsTheFieldClocksOverRefreshesSubfieldsAndScans()
        {
            var board = new ScanBoardProperty { DclkUnitCycle = 10, RefNumPerVs = 2, SubFields = 4, GrayRealize = GrayRealizeType.FrameSmoothing };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.SubFieldPart[0] = 3;
            var cap = new ChipLS9926ScannerCapability();

            Assert.True(cap.UpdateParameters(board, 60));

            // ((int)((16.667 - 0.3) ms x 125 MHz / 10) - 2 x 4 x 5 x 16) / ((4 x 3 x 16 + 1) x 2) = 203943 / 386
            Assert.Equal(528, cap.TotalUnitNumPerSubField);
            Assert.Equal((528 - 13) * 10 / 32, cap.MinimumOE);
            Assert.False(board.IsEnableTranCntNum);
        }
    }
}
