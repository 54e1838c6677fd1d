using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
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
    }
}
