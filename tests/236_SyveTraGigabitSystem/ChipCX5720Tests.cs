using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCX5720
{
    public class ChipCX5720Tests
    {
        [Fact]
        public void GrayDepthFollowsScanCountEnhancementAndSpwm()
        {
            var caculator = new ChipCX5720Caculator();
            var chip = new ChipCX5720RGBVExtendProperty { ScanCount = 32, GrayScaleEnhancementEn = true, SpwmGrayMode = false };
            Assert.Equal(16, caculator.GetGrayDepth(chip));

            chip = new ChipCX5720RGBVExtendProperty { ScanCount = 64, GrayScaleEnhancementEn = false, SpwmGrayMode = true };
            Assert.Equal(12, caculator.GetGrayDepth(chip));
        }

        [Fact]
        public void ShiftUnitsCountModulesAcrossAndSerialColoursOfTheEightLineScan()
        {
            var board = new ScanBoardProperty { Width = 256, Height = 64 };
            board.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 128;
            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Line8Scan;
            board.StandardLedModuleProp.SerialColorNum = 3;

            Assert.Equal(3 * 4 * 128, new ChipCX5720Caculator().CaculateShiftUnitNum(board));
        }
    }
}
