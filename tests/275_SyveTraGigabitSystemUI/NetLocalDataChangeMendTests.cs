extern alias UI275;
using System.Drawing;
using SyveTra.Correction;
using UI275::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class NetLocalDataChangeMendTests
    {
        [Fact]
        public void PreviewColourScalesYellowCyanMagentaAndBlack()
        {
            Assert.Equal(Color.FromArgb(100, 100, 0).ToArgb(), NetLocalDataChange.NetColorToLocalColorNew(DisplayColorType.yellow, 100).ToArgb());
            Assert.Equal(Color.FromArgb(0, 100, 100).ToArgb(), NetLocalDataChange.NetColorToLocalColorNew(DisplayColorType.cyan, 100).ToArgb());
            Assert.Equal(Color.FromArgb(100, 0, 100).ToArgb(), NetLocalDataChange.NetColorToLocalColorNew(DisplayColorType.magenta, 100).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), NetLocalDataChange.NetColorToLocalColorNew(DisplayColorType.black, 100).ToArgb());
        }
    }
}
