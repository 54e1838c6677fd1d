using LCT.DataManager.XcenterModelBase;
using LCT.DataManager.XcenterTransferStation.Model;
using Newtonsoft.Json;
using Xunit;

namespace Tests.LCTDataManager
{
    public class XcenterModelTests
    {
        [Fact]
        public void BrightnessConfigIsWrittenUnderTheServiceNamesWithoutTheLocalMessage()
        {
            BrightnessConfigInfo info = new BrightnessConfigInfo { ScreenId = "S1", Message = "local only" };
            info.Conditions.Add(new BrightConditions { BrightPercent = 50 });

            string json = JsonConvert.SerializeObject(info);

            Assert.Contains("\"screenId\":\"S1\"", json);
            Assert.Contains("\"conditions\":[{", json);
            Assert.Contains("\"ratio\":50.0", json);
            Assert.DoesNotContain("local only", json);
        }

        [Fact]
        public void SpotReportIsReadIntoResultsCabinetsAndModules()
        {
            string json = "{\"items\":[{\"screenId\":\"S1\",\"errorTotalPoint\":3,\"cabinetList\":[{\"outputCardIndex\":2,\"moduleList\":[{\"x\":4,\"y\":5}]}]},{\"screenId\":\"S2\"}]}";

            SpotFinishedInfo info = JsonConvert.DeserializeObject<SpotFinishedInfo>(json);

            Assert.Equal(2, info.SpotResults.Count);
            Assert.Equal(3, info.SpotResults[0].ErrorTotalPoint);
            Assert.Equal(2, info.SpotResults[0].CabinetList[0].SenderIndex);
            Assert.Equal(5, info.SpotResults[0].CabinetList[0].ModuleList[0].Y);
            // A result without cabinets still has an empty list to walk.
            Assert.Empty(info.SpotResults[1].CabinetList);
        }
    }
}
