using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipTBS5266B
{
    public class ChipTBS5266BTests
    {
        [Fact]
        public void SpecialGroupRoundTripsAllRegisters()
        {
            var chip = new ChipTBS5266BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            byte[] bytes = chip.GetSpecialGroupBytes();
            // 47 registers of eight bytes; register 1 (0x200C) starts at 8, low byte first.
            Assert.Equal(376, bytes.Length);
            Assert.Equal(new byte[] { 0x0C, 0x20 }, new[] { bytes[8], bytes[9] });

            var copy = new ChipTBS5266BRGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(bytes));
            Assert.Equal(bytes, copy.GetSpecialGroupBytes());
            Assert.False(copy.FromSpecialGroupBytes(new byte[375]));
        }

        [Fact]
        public void PwmTableDividesTheMaximumStep()
        {
            var chip = new ChipTBS5266BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.MaxPAM = 15;

            byte[] table = chip.Get0x38003C00Bytes();

            Assert.Equal(new byte[] { 240, 120, 80, 60, 48 }, new[] { table[0], table[1], table[2], table[3], table[4] });
            Assert.Equal(16, table[14]);
        }

        [Fact]
        public void CardArrayReadsBackTheMinimumPamItWrote()
        {
            var chip = new ChipTBS5266BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.MGEnable = true;
            chip.MinPAM = 5;
            var data = new byte[512];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));
            // (5 << 3) + 4 at byte 114.
            Assert.Equal(44, data[114]);

            var read = new ChipTBS5266BRGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(5, read.MinPAM);
        }
    }
}
