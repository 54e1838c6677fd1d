using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9917
{
    public class ChipLS9917Tests
    {
        private static ScanBoardProperty Board(ModuleCascadeDiretion cascade)
        {
            var board = new ScanBoardProperty { ModuleCols = 2, ModuleRows = 3, ModCascadeType = cascade };
            board.StandardLedModuleProp.ModulePixelCols = 128;
            board.StandardLedModuleProp.ModulePixelRows = 64;
            board.StandardLedModuleProp.DataGroup = 8;
            new ChipLS9917AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(
                new AutoSetParam { IsNornalModule = true, ScanType = ScanType.SCAN_32 }, ref board);
            return board;
        }

        [Fact]
        public void ScanTypeStepLaysTheDataGroupsAlongTheCascade()
        {
            var down = Board(ModuleCascadeDiretion.DOWNWARD_TYPE);
            Assert.Equal(256, down.Width);
            Assert.Equal(128 * 64 / (8 * 32), down.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(8 * 3, down.PhysicalDataGroupNum);   // per module row
            Assert.Equal(32 * 2, down.ShiftUnitNum);          // across the module columns

            var across = Board(ModuleCascadeDiretion.LeftRight);
            Assert.Equal(8 * 2, across.PhysicalDataGroupNum);
            Assert.Equal(32 * 3, across.ShiftUnitNum);
        }
    }
}
