using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.View.Mode;
using Xunit;

namespace Tests.MonitorViewMode
{
    public class MonitorViewModeTests
    {
        [Fact]
        public void AScreenIsFoundByItsAddressAndARenameRefreshesItsView()
        {
            ScreenInfo shown = new ScreenInfo { ScreenAddress = new ScreenAddress { SN = "SN01" }, Name = "Hall" };
            List<string> changed = new List<string>();
            shown.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            shown.Name = "Stage";
            shown.Name = "Stage";

            Assert.Equal(new[] { "Name" }, changed);
            Assert.Contains(new ScreenInfo { ScreenAddress = new ScreenAddress { SN = "SN01" }, Name = "Other" }, new[] { shown });
            Assert.DoesNotContain(new ScreenInfo { ScreenAddress = new ScreenAddress { SN = "SN02" }, Name = "Stage" }, new[] { shown });
        }
    }
}
