using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipAXP020
{
    public class ChipAXP020Tests
    {
        [Fact]
        public void CodeTimesAndChannelCheckGoToTheParameterTableAndBack()
        {
            var chip = new ChipAXP020RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.T1H = 0x0230;
            chip.IsAdvancedMode = true;
            chip.IsOpenChannelCheck = false;
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // Third group at 0x71: T1H, T0H, code cycle, mode word; first group at 0x8D with the
            // mode flag in byte 6; a closed channel check sets bit 7 of byte 56.
            Assert.Equal(new byte[] { 0x30, 0x02, 0xE6, 0x00, 0x01, 0x03, 0x01, 0x00 }, Sub(data, 0x71, 8));
            Assert.Equal(1, data[0x8D + 6]);
            Assert.Equal(0x80, data[56] & 0x80);
            var read = new ChipAXP020RGBVExtendProperty { IsOpenChannelCheck = true };
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(0x0230, read.T1H);
            Assert.True(read.IsAdvancedMode);
            Assert.False(read.IsOpenChannelCheck);
            var shortTable = new byte[511];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        private static byte[] Sub(byte[] data, int offset, int length)
        {
            var part = new byte[length];
            System.Array.Copy(data, offset, part, 0, length);
            return part;
        }
    }
}
