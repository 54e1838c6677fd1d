using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCNS7263
{
    public class ChipCNS7263Tests
    {
        [Fact]
        public void SpecialRegistersGoOutOneByOneAndReadBack()
        {
            var chip = new ChipCNS7263RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            byte[] gain = chip.GetMySpecialGroupBytes(SpecialGrop.Special_Group2);

            // Register 1 of red, green and blue (0x7BFF, 0x63FF, 0x5BFF), low byte first.
            Assert.Equal(new byte[] { 0xFF, 0x7B, 0xFF, 0x63, 0xFF, 0x5B }, new[] { gain[0], gain[1], gain[2], gain[3], gain[4], gain[5] });
            var read = new ChipCNS7263RGBVExtendProperty();
            Assert.True(read.FromMySpecialGroupBytes(SpecialGrop.Special_Group4, chip.GetMySpecialGroupBytes(SpecialGrop.Special_Group4)));
            Assert.Equal(0x0040, read.BlueProperty.RegisterArray[3]);
            Assert.Equal(0, read.BlueProperty.RegisterArray[1]);
        }

        [Fact]
        public void SerialDriveShiftCountsModulesAcrossTheWidthPerColour()
        {
            var scan = new ScanBoardProperty { Width = 256, Height = 128 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.TotalPointInTable = 512;
            module.DataDirectType = DataDirectionType.Horizontal;
            module.ScreenDriveType = ScreenDriveType.Serial;
            module.SerialColorNum = 3;
            var caculator = new ChipCNS7263Caculator();

            // 256 / 64 = 4 modules of 512 points, once per serial colour.
            Assert.Equal(4 * 512 * 3, caculator.GetShiftNumPerSubField(scan));
            scan.IsIrRegular = true;
            scan.ShiftUnitNum = 300;
            Assert.Equal(300, caculator.GetShiftNumPerSubField(scan));
        }
    }
}
