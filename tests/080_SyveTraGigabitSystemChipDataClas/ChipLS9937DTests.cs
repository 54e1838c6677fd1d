using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9937D
{
    public class ChipLS9937DTests
    {
        [Fact]
        public void GrayDepthFollowsTheDoubledClocksAndPartsFollowTheRefreshCount()
        {
            var caculator = new ChipLS9937DCaculator();
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 3000));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 512));
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { RefNumPerVs = 2 }, out int total, out int valid, out int bright);
            Assert.Equal(new[] { 522, 512, 512 }, new[] { total, valid, bright });
            Assert.Equal(4 * 128, caculator.CaculateShiftUnitNum(128, 64, 128, DataDirectionType.Horizontal, 512, 128));
            Assert.Equal(2 * 128, caculator.CaculateShiftUnitNum(128, 64, 128, DataDirectionType.Vertical, 512, 128));
        }

        [Fact]
        public void CapabilitySplitsTheFieldIntoSubfieldUnitsAndSetsTheShiftClocks()
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 40, BlankUnitNumPerScan = 10, SubFields = 1, RefNumPerVs = 1 };
            board.SubFieldPart[0] = 1;
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var cap = new ChipLS9937DInfo().ScanBdCap;

            Assert.True(cap.UpdateParameters(board, 60));

            int field = (int)((1000f / 60 - 0.3f) * 125f * 1000f / 40);
            int units = (int)((field - 1f * 1 * 10 * 16) / (1 * 1 * 16 + 1));
            Assert.Equal(units, cap.TotalUnitNumPerSubField);
            Assert.Equal((int)((units - 13f) * 40 / 32f), cap.MinimumOE);
            Assert.Equal(3, board.M1TranCntNum);
            Assert.Equal(3, board.M2TranCntNum);
        }
    }
}
