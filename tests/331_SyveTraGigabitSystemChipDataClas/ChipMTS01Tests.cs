using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.SystemConfiger;
using Xunit;

namespace Tests.ChipMTS01
{
    public class ChipMTS01Tests
    {
        [Fact]
        public void SpecialGroupRoundTripsAndHoldsEachRegisterGroup()
        {
            var chip = new ChipMTS01RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            byte[] bytes = chip.GetSpecialGroupBytes();
            // Red register 0 (32408 = 0x7E98) first, low byte first.
            Assert.Equal(new byte[] { 0x98, 0x7E }, new[] { bytes[0], bytes[1] });
            // The value group is the eight bytes written at 0x1B000018, i.e. from byte 24.
            byte[] valueGroup = chip.GetGroupBytes((int)EnumSPI.VALUE_GROUP);
            Assert.Equal(new[] { bytes[24], bytes[25], bytes[26], bytes[27], bytes[28], bytes[29], bytes[30], bytes[31] }, valueGroup);

            var copy = new ChipMTS01RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(bytes));
            Assert.Equal(bytes, copy.GetSpecialGroupBytes());
            Assert.False(copy.FromSpecialGroupBytes(new byte[bytes.Length - 1]));
        }

        [Fact]
        public void ShiftCountScalesWithSerialColoursAndHalvesWhenSymmetrical()
        {
            var caculator = new ChipMTS01Caculator();
            var scan = new ScanBoardProperty { Width = 256, Height = 128 };
            scan.StandardLedModuleProp.ModulePixelCols = 64;
            scan.StandardLedModuleProp.ModulePixelRows = 32;
            scan.StandardLedModuleProp.TotalPointInTable = 128;
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftTop;

            // 256 / 64 = 4 module groups of 128 points.
            Assert.Equal(512, caculator.CaculateShiftUnitNum(scan));

            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.IndependentPanel;
            scan.StandardLedModuleProp.SerialColorNum = 3;
            scan.IsSymmetricalOutputMode = true;
            Assert.Equal(768, caculator.CaculateShiftUnitNum(scan));
        }
    }
}
