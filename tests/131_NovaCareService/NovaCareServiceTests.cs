using System.Collections.Generic;
using Nova.Care;
using Nova.Care.Service;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.NovaCareService
{
    public class NovaCareServiceTests
    {
        [Fact]
        public void AReceivingCardKeyCarriesTypeSenderPortAndCardIndexes()
        {
            Assert.Equal("5|A|4|01000201030205040A00", KeyTemplate.GetScanBDKey(PhysicalTypeV2.ComputerStatus, 1, 2, 4));
        }

        [Fact]
        public void ACombinedScreenBecomesOneRecordWithItsSubScreens()
        {
            SupperDisplayInfo supper = new SupperDisplayInfo();
            supper.SupperDisplayName = "Hall";
            supper.LedScreenInfoList = new List<OneScreenInfoOfSupperDisplay>
            {
                new OneScreenInfoOfSupperDisplay { FirstSenderSN = "ABC", ScreenIndex = 10, ScreenX = 5, ScreenY = 6, ScreenWidth = 640, ScreenHeight = 480 }
            };

            List<NovaICareCombinScreenInfo> result = new NovaICareV2Formater().FormatCombinScreenInfo(new List<SupperDisplayInfo> { supper }, "00-11");

            NovaICareCombinScreenInfo info = Assert.Single(result);
            Assert.Equal("00-11", info.Mac);
            Assert.Equal("Hall", info.Name);
            SubScreenInfo sub = Assert.Single(info.SubScreens);
            Assert.Equal("ABC-0A", sub.SN);
            Assert.Equal(5, sub.StartX);
            Assert.Empty(new NovaICareV2Formater().FormatCombinScreenInfo(null, "00-11"));
        }

        [Fact]
        public void SenderRedundancyKeepsMasterAndSlaveOfEachPair()
        {
            NovaICareSenderReduShip ship = new NovaICareV2Formater().FormatSenderReduShip(
                new List<SenderRedundancyInfo> { new SenderRedundancyInfo(0, 1, 2, 3) }, "COM4");

            Assert.Equal("COM4", ship.MasterCom);
            Assert.Equal("COM4", ship.SlaveCom);
            NovaICareSenderReduShip.SenderReduInfo item = Assert.Single(ship.ReduItems);
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { item.MasterSenderIndex, item.MasterPortIndex, item.SlaveSenderIndex, item.SlavePortIndex });
        }

        [Fact]
        public void TheScreenTopologyIsPostedAsJsonToTheCareServer()
        {
            using (var care = new Tests.BRARARIOControllerNetworkLayer.LocalController())
            {
                care.Routes["POST /api/index/topologyData"] = "";
                RestFulClient.Instance.BaseUrl = "http://127.0.0.1:" + care.Port + "/";
                ScreenInfoUpLoadRequest request = new ScreenInfoUpLoadRequest
                {
                    Screens = new List<NovaICareScreenInfo> { new NovaICareScreenInfo { Identifier = "00-11+ABC-00" } }
                };

                Assert.True(new NovaICareV2Com().UpDataScreenInfo(request));
                string posted = Assert.Single(care.Requests);
                Assert.StartsWith("POST /api/index/topologyData ", posted);
                Assert.Contains("\"Screens\"", posted);
                Assert.Contains("00-11+ABC-00", posted);
            }
        }
    }
}
