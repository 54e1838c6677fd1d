using Monitor.View.ComponentAdd;
using Xunit;

namespace Tests.MonitorViewComponentAdd
{
    public class MonitorViewComponentAddTests
    {
        [Fact]
        public void ChoosingATimeRangeClearsTheOneChosenBefore()
        {
            UC_DuringTimeViewModel during = new UC_DuringTimeViewModel { CurDayChecked = true };

            during.AWeekChecked = true;

            Assert.False(during.CurDayChecked);
            Assert.True(during.AWeekChecked);
        }
    }
}
