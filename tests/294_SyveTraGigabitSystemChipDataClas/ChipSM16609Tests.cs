using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipSM16609
{
    public class ChipSM16609Tests
    {
        [Fact]
        public void SpecialGroupStartsAtRegisterTwoAndReadsBack()
        {
            var chip = new ChipSM16609RGBVExtendProperty();
            chip.GreenProperty.RegValue[2] = 0x1234;
            chip.VRedProperty.RegValue[3] = 0xBEEF;

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, bytes.Length);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { bytes[2], bytes[3] });
            Assert.Equal(new byte[] { 0xEF, 0xBE }, new[] { bytes[14], bytes[15] });
            var read = new ChipSM16609RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(0xBEEF, read.VRedProperty.RegValue[3]);
            Assert.False(read.FromSpecialGroupBytes(new byte[10]));
        }

        [Fact]
        public void ShiftUnitsCountModulesAlongTheDataDirection()
        {
            var caculator = new ChipSM16609Caculator();

            Assert.Equal(4 * 512, caculator.CaculateShiftUnitNum(64, 32, 512, DataDirectionType.Horizontal, 256, 128));
            Assert.Equal(4 * 512, caculator.CaculateShiftUnitNum(64, 32, 512, DataDirectionType.Vertical, 512, 128));
        }
    }
}
