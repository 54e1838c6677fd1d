using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.IcChannelInfo
{
    public class Form_IcChannelInfoTests
    {
        private static void Law(byte[] enable, byte[] data, int repeat, byte channelsPerChip, int icNumber,
            out byte[] outEnable, out byte[] outData, out int outRepeat)
        {
            using (var form = new Form_IcChannelInfo(enable, data, repeat, channelsPerChip, icNumber, ""))
            {
                form.GetMinimumLaw(out outEnable, out outData, out outRepeat);
            }
        }

        [Fact]
        public void StoredRunOfTwoDifferentChipsComesBackAsIs()
        {
            // 8 channels (0x5008: count 8 with the open mark 0x5000), chips 1011 and 0111, repeated 3 times.
            Law(new byte[] { 0x08, 0x50 }, new byte[] { 0xB7 }, 3, 4, 1, out byte[] enable, out byte[] data, out int repeat);

            Assert.Equal(new byte[] { 0x08, 0x50 }, enable);
            Assert.Equal(new byte[] { 0xB7 }, data);
            Assert.Equal(3, repeat);
        }

        [Fact]
        public void RepeatedChipsShrinkToOneChipRun()
        {
            // chips 1011 and 1011 repeated 3 times are six chips 1011: one chip of 4 channels, 6 times.
            Law(new byte[] { 0x08, 0x50 }, new byte[] { 0xBB }, 3, 4, 1, out byte[] enable, out byte[] data, out int repeat);

            Assert.Equal(new byte[] { 0x04, 0x50 }, enable);
            Assert.Equal(new byte[] { 0x0B }, data);
            Assert.Equal(6, repeat);
        }

        [Fact]
        public void NothingStoredStartsWithEveryChannelOfTheChipsInUse()
        {
            Law(new byte[2], new byte[2], 1, 16, 4, out byte[] enable, out byte[] data, out int repeat);

            Assert.Equal(new byte[] { 0x10, 0x50 }, enable);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, data);
            Assert.Equal(4, repeat);
        }
    }
}
