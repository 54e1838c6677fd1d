using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5034B
{
    public class ChipMBI5034BTests
    {
        [Fact]
        public void TheFirstRegisterGroupTravelsAt141InTheTableAndInTheGainCommand()
        {
            var chip = new ChipMBI5034BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedProperty.FirstRegValue = 0x3C6B;
            var table = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(chip.ToArray(new ScanBoardProperty { ChipPropey = chip }, ref table));
            Assert.Equal(new byte[] { 0x6B, 0x3C }, table.Skip(141).Take(2).ToArray());

            var read = new ChipMBI5034BRGBVExtendProperty();
            var board = new ScanBoardProperty();
            Assert.True(read.FromArray(table, ref board));
            Assert.Equal(0x3C6B, read.RedProperty.FirstRegValue);
            Assert.Same(read, board.ChipPropey);

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());
            Assert.Equal(0x0200, cmd.Address.HightAddress);
            Assert.Equal(0x008D, cmd.Address.LowAddress);
            Assert.Equal(table.Skip(141).Take(8).ToArray(), cmd.RegisterData);
        }
    }
}
