using SyveTra.GigabitSystem.LS9926Caculater;
using Xunit;

namespace Tests.SyveTraGigabitSystemLS9926Caculater
{
    public class CommonDataTests
    {
        [Fact]
        public void RGBJumpGivesRedGreenBlueChannelOrder()
        {
            Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)CommonData.RGBJump.red, (int)CommonData.RGBJump.green, (int)CommonData.RGBJump.blue });
        }
    }
}
