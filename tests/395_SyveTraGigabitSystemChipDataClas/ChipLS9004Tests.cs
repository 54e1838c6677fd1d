using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9004
{
    public class ChipLS9004Tests
    {
        [Fact]
        public void IrregularModulesSplitTheChipChannelsOverTheSerialColours()
        {
            var board = new ScanBoardProperty { ModuleCols = 2, ModuleRows = 3, ModCascadeType = ModuleCascadeDiretion.Right };
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.DataGroup = 4;
            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType._4SCANCONSISTENT32RGB;
            board.StandardLedModuleProp.SerialColorNum = 2;
            var param = new AutoSetParam { IsNornalModule = false, ScanType = ScanType.SCAN_32, DriverNumPerColor = 4 };

            new ChipLS9004AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref board);

            Assert.Equal(16 * 4 / 2, board.StandardLedModuleProp.TotalPointInTable);   // 16 channels x 4 drivers over 2 colours
            Assert.Equal(4 * 3, board.PhysicalDataGroupNum);                           // a right cascade stacks the rows
            Assert.Equal(32 * 2, board.ShiftUnitNum);
            Assert.Equal(board.ShiftUnitNum, board.PointNumberPerDriver);
        }
    }
}
