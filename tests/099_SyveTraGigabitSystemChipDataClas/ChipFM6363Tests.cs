using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFM6363
{
    public class ChipFM6363Tests
    {
        [Fact]
        public void RegisterGroupsGoToTheParameterTableAndBack()
        {
            var chip = new ChipFM6363RGBVExtendProperty { ScanCount = 16, RedGain = 40 };
            var scan = new ScanBoardProperty { MaxGammaValue = 0x1234 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // First group at 0x8D, red word low byte first: scan 16 - 1 in bits 13..8.
            Assert.Equal(15, data[0x8E] & 0x3F);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { data[93], data[94] });
            var read = new ChipFM6363RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(16, read.ScanCount);
            Assert.Equal(40, read.RedGain);
            Assert.Same(read, scan.ChipPropey);
            Assert.False(read.FromArray(new byte[400], ref scan));
        }

        [Fact]
        public void GainCommandCarriesTheSecondGroup()
        {
            var chip = new ChipFM6363RGBVExtendProperty { GreenGain = 25 };

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(0xEA, cmd.Address.LowAddress);
            Assert.Equal(chip.GetSecondGroupBytes(), cmd.RegisterData);
        }
    }
}
