using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCFD465A
{
    public class ChipCFD465ATests
    {
        [Fact]
        public void RegisterImageWrittenByToArrayIsReadBackByFromArray()
        {
            var chip = new ChipCFD465ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.SoftReset = true;
            var board = new ScanBoardProperty { ChipPropey = chip, GrayDepth = 14 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(board, ref data));
            Assert.Equal(3, data[35]);
            Assert.Equal(0x55, data[360]);

            var read = new ChipCFD465ARGBVExtendProperty();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(chip.GetFirstGroupBytes(), read.GetFirstGroupBytes());
            Assert.True(read.SoftReset);
        }
    }
}
