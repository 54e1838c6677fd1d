using System.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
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

        [Fact]
        public void NormalGammaWithoutARedTableStillBuildsTheCurve()
        {
            var scan = new ScanBoardProperty { GammaValue = 22, GrayDepth = 12, RedGammaTable = null };

            byte[] table = new ChipMBI5759ScannerConfigData().GetGammaTableCreateFile(false, false, ConstValue.TEMP_GAMMA_FILE, scan);

            Assert.NotNull(table);
            Assert.Equal(table, File.ReadAllBytes(ConstValue.TEMP_BLUE_GAMMA_FILE));
            Assert.Equal(table, scan.GreenGammaTable);
        }
    }
}
