using SyveTra.GigabitSystem.ChipDataClass;
using Xunit;

namespace Tests.ChipMBI5759
{
    public class ChipMBI5759Tests
    {
        [Fact]
        public void GrayScaleTravelsInTheSpecialGroup()
        {
            var chip = new ChipMBI5759ExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.SetGrayScale(14);

            var read = new ChipMBI5759ExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));
            Assert.Equal(14, read.GetGrayScale());
        }
    }
}
