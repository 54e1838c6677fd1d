extern alias UI275;
using UI275::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class FlashRunTimeInfoMendTests
    {
        [Fact]
        public void CloneKeepsTheModuleIndex()
        {
            var info = new FlashRunTimeInfo { ModuleIndex = 3, XInScanBd = 1, YInScanBd = 2 };

            var clone = (FlashRunTimeInfo)info.Clone();

            Assert.Equal(3, clone.ModuleIndex);
        }
    }
}
