using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND1065S
{
    public class ChipICND1065STests
    {
        [Fact]
        public void ShiftsPerSubfieldCountModulesAlongTheDataAndSerialColours()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 256;
            module.SerialColorNum = 3;
            module.DataDirectType = DataDirectionType.ByCol;
            module.ScreenDriveType = ScreenDriveType.SerialOUTPUT;
            var caculator = new ChipICND1065SCaculator();

            Assert.Equal(3 * 4 * 256, caculator.GetShiftNumPerSubField(scan));   // 128 / 32 modules, three colours in turn
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            module.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(4 * 256, caculator.GetShiftNumPerSubField(scan));       // 64 / 16 modules
        }
    }
}
