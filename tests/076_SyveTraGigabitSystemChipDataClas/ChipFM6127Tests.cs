using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFM6127
{
    public class ChipFM6127Tests
    {
        [Fact]
        public void RegisterGroupsGoToTheParameterTableAndBack()
        {
            var chip = new ChipFM6127ExtendProperty { ScanType = 16, RedGain = 7 };
            var scan = new ScanBoardProperty { LatDelay = 16 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // Red gain 7 + 15 = 22: bits 10..7 of the first red word hold 5, bits 3..2 hold 2.
            Assert.Equal(0x88, data[141] & 0x8C);
            Assert.Equal(0x02, data[142] & 0x07);
            Assert.Equal(16, data[362]);
            var read = new ChipFM6127ExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.Equal(16, read.ScanType);
            Assert.Equal(7, read.RedGain);
            Assert.Equal(16, readScan.LatDelay);
            Assert.False(read.FromArray(new byte[400], ref readScan));
        }

        [Fact]
        public void GainSendCommandCarriesTheFirstGroup()
        {
            var chip = new ChipFM6127ExtendProperty { GreenGain = 48 };

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(512, cmd.Address.HightAddress);
            Assert.Equal(141, cmd.Address.LowAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmd.RegisterData);
            int step;
            float gain;
            chip.GetStepCurrentGain(60, out step, out gain);
            Assert.Equal(48, step);
            Assert.Equal(1.0f, gain);
        }
    }
}
