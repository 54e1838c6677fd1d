using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipTA8028
{
    public class ChipTA8028Tests
    {
        [Fact]
        public void CurrentGainGoesOutAsTheFirstGroupWithTheGainsInPlace()
        {
            var chip = new ChipTA8028RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedGain = 0x15;

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(RegisterGroupType.FirstGroup, cmd.RegisterType);
            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(141, cmd.Address.LowAddress);
            Assert.Equal(0x15, cmd.RegisterData[2]);
            Assert.Equal(0x28, cmd.RegisterData[3]);
        }

        [Fact]
        public void CapabilityWritesTheLoadedPixelsUnwrapped()
        {
            var chip = new ChipTA8028RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty { ChipPropey = chip };
            var cap = new ChipTA8028ScannerCapability();

            Assert.True(cap.UpdateParameters(scan, 60));

            // (16.567 ms x 10^6 - 128 x 136) / (136 x 48) = 2535 pixels, 3 held back.
            Assert.Equal(2535, cap.MaxLoadedPixels);
            Assert.Equal(cap.MaxLoadedPixels - 3, scan.TotalGclkUnitNumPerScan);
        }
    }
}
