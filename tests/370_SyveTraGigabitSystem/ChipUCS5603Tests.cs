using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipUCS5603
{
    public class ChipUCS5603Tests
    {
        [Theory]
        [InlineData(1024, 10)]
        [InlineData(3000, 12)]
        [InlineData(70000, 16)]
        public void GrayDepthFollowsTheGclksPerRefresh(int gclks, int depth)
        {
            Assert.Equal(depth, new ChipUCS5603Caculator().GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), gclks));
        }

        [Fact]
        public void ShiftsCountModulesAlongTheDataDirection()
        {
            var caculator = new ChipUCS5603Caculator();

            Assert.Equal(4 * 256, caculator.CaculateShiftUnitNum(32, 16, 256, DataDirectionType.Horizontal, 128, 64));
            Assert.Equal(4 * 256, caculator.CaculateShiftUnitNum(64, 16, 256, DataDirectionType.Vertical, 128, 64));
        }

        [Fact]
        public void ParameterTableCarriesTheFirstGroupAndTheOpenChannelBit()
        {
            var chip = new ChipUCS5603RGBVExtendProperty { RedFirstReg = 0x1234, GreenFirstReg = 0x5678, BlueFirstReg = 0x9ABC, IsOpenChannelCheck = false };
            var table = new byte[512];
            ScanBoardProperty scan = null;

            Assert.True(chip.ToArray(scan, ref table));
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56, 0xBC, 0x9A, 0x34, 0x12 }, table.Skip(0x8D).Take(8).ToArray());
            Assert.Equal(0x80, table[56] & 0x80);

            var copy = new ChipUCS5603RGBVExtendProperty { IsOpenChannelCheck = true };
            Assert.True(copy.FromArray(table, ref scan));
            Assert.Equal(new[] { 0x1234, 0x5678, 0x9ABC }, new int[] { copy.RedFirstReg, copy.GreenFirstReg, copy.BlueFirstReg });
            Assert.False(copy.IsOpenChannelCheck);
        }

        [Fact]
        public void DefaultGainIsTheTopStepOfTheSixteenStepTable()
        {
            new ChipUCS5603RGBVExtendProperty().GetDefaultGain(out int step, out int registorValue, out float gain);

            Assert.Equal(15, step);
            Assert.Equal(15, registorValue);
            Assert.Equal(1.0f, gain, 3);
        }
    }
}
