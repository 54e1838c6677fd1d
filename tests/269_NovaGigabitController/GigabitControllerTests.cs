using System.IO;
using System.Xml.Serialization;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.NovaGigabitController269
{
    public class GigabitControllerTests
    {
        [Fact]
        public void ChosenMonitorEditionIsKeptAndWrittenToTheConfigFile()
        {
            Assert.True(MonitorConfigOpreate.SetMonitorConfig(MonitorEdition.MonitorManagernew));
            Assert.Equal(MonitorEdition.MonitorManagernew, MonitorConfigOpreate.GetMonitorEdition());

            string file = ConstValue.CONFIG_FOLDER + "MonitorConfig.ini";
            using (var reader = new StreamReader(file))
            {
                var saved = (MonitorConfig)new XmlSerializer(typeof(MonitorConfig)).Deserialize(reader);
                Assert.Equal(MonitorEdition.MonitorManagernew, saved.LastMonitorExtern);
            }
        }

        [Fact]
        public void ResolutionsShowAsTextAndCompareBySizeOnly()
        {
            var resolution = new DviResolutionInfo(1920, 1080);
            Assert.Equal("1920 x 1080 px", resolution.DisplayString);

            var same = new DviResolutionInfo(1920, 1080) { DisplayString = "other" };
            Assert.True(resolution.Equals(same));
            Assert.False(resolution.Equals(new DviResolutionInfo(1920, 1200)));
        }
    }
}
