using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND2263
{
    public class ChipICND2263Tests
    {
        [Fact]
        public void GainCommandCarriesTheGainInTheSpecialGroup()
        {
            var chip = new ChipICND2263RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenGain = 37;

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(0x1B00, cmd.Address.HightAddress);
            var read = new ChipICND2263RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(cmd.RegisterData));
            Assert.Equal(37, read.GreenGain);
        }

        [Fact]
        public void ParameterTableTakesTheGammaCeilingFromTheGrayDepth()
        {
            var board = new ScanBoardProperty { GrayDepth = 13 };
            var data = new byte[512];
            Assert.True(new ChipICND2263RGBVExtendProperty().ToArray(board, ref data));
            Assert.Equal(8192, board.MaxGammaValue);
            Assert.Equal(new byte[] { 0x00, 0x20 }, data.Skip(93).Take(2));
        }

        [Fact]
        public void GclksPerScanHalveAsSubfieldsDouble()
        {
            var caculator = new ChipICND2263Caculator();
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 2 }, out int total, out int valid, out int bright);
            Assert.Equal(new[] { 522, 512, 512 }, new[] { total, valid, bright });
            Assert.Equal(12, caculator.GetGrayScaleByGclkNumPerRef(null, 3000));
        }

        [Fact]
        public void GainReadCommandsAreReturned()
        {
            var read = Assert.Single(new ChipICND2263RGBVExtendProperty().GetCurrentGainReadCmds());
            Assert.Equal(0x1B00, read.Address.HightAddress);
        }
    }
}
