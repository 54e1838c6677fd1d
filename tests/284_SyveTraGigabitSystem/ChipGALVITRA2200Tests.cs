using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipGALVITRA2200
{
    public class ChipGALVITRA2200Tests
    {
        [Fact]
        public void ScannerConfigMarksScanDriverAndWritesTheModuleScanTypeIntoTheChipRegister()
        {
            var chip = new ChipGALVITRA2200RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            new ChipGALVITRA2200ScannerConfigData().ScanBoardPropertyConfigEx(ref board);

            Assert.Equal((byte)DriverFunctionType.ScanDriver, board.DriverFucntion);
            Assert.Equal(ScanType.Scan_16, ((ChipGALVITRA2200RGBVExtendProperty)board.ChipPropey).ScanType);
            Assert.Equal(15, ((ChipGALVITRA2200RGBVExtendProperty)board.ChipPropey).BlueProperty.RegValue[0] & 0x3F);
        }
    }
}
