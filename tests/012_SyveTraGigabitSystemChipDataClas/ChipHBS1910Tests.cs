using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipHBS1910
{
    public class ChipHBS1910Tests
    {
        [Fact]
        public void ParameterTableRoundTripsTheFirstGroup()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenProperty.RegFirst = 0x0123;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            var scan = new ScanBoardProperty();

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(0x0f, data[35]);
            Assert.Equal(new byte[] { 0x07, 0x00, 0x23, 0x01 }, new[] { data[0x8d], data[0x8e], data[0x8f], data[0x90] });

            var read = new ChipHBS1910RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Same(read, scan.ChipPropey);
            Assert.Equal((ushort)0x0123, read.GreenProperty.RegFirst);
            Assert.False(read.FromArray(new byte[100], ref scan));
            byte[] small = new byte[352];
            Assert.False(chip.ToArray(scan, ref small));
        }

        [Fact]
        public void GainCommandResendsTheFirstGroupAtItsAddress()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Single(cmds);
            Assert.Equal(0x8d, (int)cmds[0].Address.LowAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmds[0].RegisterData);
        }

        [Fact]
        public void DefaultGainIsStepSeven()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();
            int step, reg; float gain;
            chip.GetDefaultGain(out step, out reg, out gain);
            Assert.Equal(7, step);
            Assert.Equal(7, reg);
            Assert.Equal(720f * 20 / 14400.001f, chip.GetGainFromCurrent(720, 20), 3);
        }
    }
}
