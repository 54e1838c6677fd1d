using SyveTra.GigabitSystem.ChipDataClass;
using Xunit;

namespace Tests.ChipMT100
{
    public class ChipMT100Tests
    {
        [Fact]
        public void ACloneWritesTheSameOpenChannelBitAsItsSource()
        {
            var chip = new ChipMT100RGBVExtendProperty { IsOpenChannelCheck = true };
            var copy = (ChipMT100RGBVExtendProperty)chip.Clone();
            byte[] data = new byte[512];
            data[0x38] = 0xFF;

            Assert.True(copy.ToArray(null, ref data));

            // bit 7 of byte 0x38 is clear while the check is on
            Assert.Equal(0x7F, data[0x38]);
        }
    }
}
