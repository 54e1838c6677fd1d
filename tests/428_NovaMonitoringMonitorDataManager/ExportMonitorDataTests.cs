using System.Collections.Generic;
using Nova.Monitoring.MonitorDataManager;
using Xunit;

namespace Tests.MonitorDataManager
{
    public class ExportMonitorDataTests
    {
        [Fact]
        public void GetMonitorDataReturnsTheDataJustSetAndMarksItRead()
        {
            var export = new ExportMonitorData();
            var data = new List<WebPacketData> { new WebPacketData { Identifier = "SN-00" } };
            export.setMonitorData(data);

            Assert.True(export.FreshStatus);
            Assert.Same(data, export.getMonitorData());
            Assert.False(export.FreshStatus);
        }
    }
}
