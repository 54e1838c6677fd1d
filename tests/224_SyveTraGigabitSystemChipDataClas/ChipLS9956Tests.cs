using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9956
{
    public class ChipLS9956Tests
    {
        [Fact]
        public void GrayDepthIsTheBitCountOfTheDoubledClocksAndShiftsFollowTheDataDirection()
        {
            var caculator = new ChipLS9956Caculator();
            Assert.Equal(12, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 1500));
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 40000));
            Assert.Equal(4 * 32, caculator.CaculateShiftUnitNum(64, 32, 32, DataDirectionType.WHITether, 256, 64));
            Assert.Equal(2 * 32, caculator.CaculateShiftUnitNum(64, 32, 32, DataDirectionType.UpToDown, 256, 64));
        }
    }
}
