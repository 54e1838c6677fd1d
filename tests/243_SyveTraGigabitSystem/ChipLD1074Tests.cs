using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLD1074
{
    public class ChipLD1074Tests
    {
        [Fact]
        public void ScannerConfigWritesTheDriverFunctionTheChipReports()
        {
            var board = new ScanBoardProperty();
            new ChipLD1074ScannerConfigData().ScanBoardPropertyConfigEx(ref board);

            Assert.Equal(new ChipLD1074Info().DriverFunction, board.DriverFucntion);
        }

        [Fact]
        public void CurrentGainGoesOutAsTheFirstGroupWithTheRedGainFirst()
        {
            var chip = new ChipLD1074RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedGain = 0x21;

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(RegisterGroupType.FirstGroup, cmd.RegisterType);
            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmd.RegisterData);
            Assert.Equal(0x21, cmd.RegisterData[0] & 0x7F);
        }
    }
}
