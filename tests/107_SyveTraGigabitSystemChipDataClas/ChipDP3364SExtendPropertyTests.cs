using SyveTra.GigabitSystem.ChipDataClass;
using Xunit;

namespace Tests.ChipDP3364S
{
    public class ChipDP3364SExtendPropertyTests
    {
        [Fact]
        public void OpenFasterSpansTwoRegistersAndCloneOwnsItsRegisters()
        {
            var chip = new ChipDP3364SExtendProperty();
            chip.OpenFaster = 6;
            chip.CouplingOptimizationLevelEn = true;
            chip.CouplingOptimizationLevel = 9;

            // 6 = 1 x 4 (bit 5 of register 7) + 2 (bits 3..2 of register 10).
            Assert.Equal(0x20, chip.RegValue[7]);
            Assert.Equal(0x08, chip.RegValue[10]);
            Assert.Equal(6, chip.OpenFaster);
            Assert.Equal(0x29, chip.RegValue[11]);

            var clone = (ChipDP3364SExtendProperty)chip.Clone();
            Assert.NotSame(chip.RegValue, clone.RegValue);
            Assert.Equal(chip.RegValue, clone.RegValue);
            Assert.False(chip.CopyTo(new object()));
        }
    }
}
