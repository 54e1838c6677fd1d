using Monitor.View.DataConvert;
using Xunit;

namespace Tests.MonitorViewDataConvert
{
    public class MonitorViewDataConvertTests
    {
        [Fact]
        public void AModulesWorkTimeInMinutesShowsAsHoursAndMinutes()
        {
            Assert.Equal("2H15M", 135.ConvertTostring());
            Assert.Equal("0H59M", 59.ConvertTostring());
        }
    }
}
