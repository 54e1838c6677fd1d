using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipDP3246
{
    public class ChipDP3246Tests
    {
        [Fact]
        public void ShiftsCountModulesAlongTheDataAndTheSdDriveColours()
        {
            var scan = new ScanBoardProperty { Width = 256, Height = 64 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.TotalPointInTable = 128;
            module.SerialColorNum = 3;
            module.DataDirectType = DataDirectionType.X;
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            var caculator = new ChipDP3246Caculator();

            Assert.Equal(4 * 128, caculator.CaculateShiftUnitNum(scan));
            module.ScreenDriveType = ScreenDriveType.DynamicManage_SD;
            Assert.Equal(3 * 4 * 128, caculator.CaculateShiftUnitNum(scan));
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            module.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(2 * 128, caculator.CaculateShiftUnitNum(scan));
        }

        [Fact]
        public void GammaLevelAndCurrentGainShareTheFirstRegister()
        {
            var chip = new ChipDP3246ExtendProperty();
            chip.CurrentGain = 0xA5;
            chip.GammaSmoothingLevel = 0x0B;

            Assert.Equal(0x16A5, chip.FirstRegValue);
            Assert.Equal(0xA5, chip.CurrentGain);
            Assert.Equal(0x0B, chip.GammaSmoothingLevel);
        }

        [Fact]
        public void ScannerConfigSetsTheChipsDriverFunction()
        {
            var scan = new ScanBoardProperty();
            new ChipDP3246ScannerConfigData().ScanBoardPropertyConfigEx(ref scan);

            Assert.Equal((byte)DriverFunctionType.Diver_DP3246, scan.DriverFucntion);
        }
    }
}
