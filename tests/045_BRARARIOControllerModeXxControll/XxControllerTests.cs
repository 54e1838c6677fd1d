using System.Collections.Generic;
using BRARARIO.ControllerMode.XxController;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.XxController
{
    public class XxControllerTests
    {
        [Fact]
        public void ReceiverCardLookupFindsBothRecordsById()
        {
            var info = new XxControllerInfo
            {
                CabinetBaseinfoList = new List<JsonCabinetBasicProp> { new JsonCabinetBasicProp { Id = 1 }, new JsonCabinetBasicProp { Id = 7, UserVer = "4.2" } },
                CabinetInfoList = new List<JsonCabinetInfo> { new JsonCabinetInfo { ID = 7, OutputId = 3 } }
            };

            Assert.True(info.GetReceiverCardInfo(7, out var basic, out var cabinet));
            Assert.Equal("4.2", basic.UserVer);
            Assert.Equal(3, cabinet.OutputId);

            Assert.True(info.GetReceiverCardInfo(9, out basic, out cabinet));
            Assert.Null(basic);
            Assert.Null(cabinet);
        }

        [Fact]
        public void ReceiverCardLookupFailsWithoutCabinetLists()
        {
            var info = new XxControllerInfo { CabinetBaseinfoList = new List<JsonCabinetBasicProp> { new JsonCabinetBasicProp { Id = 7 } } };
            Assert.False(info.GetReceiverCardInfo(7, out var basic, out var cabinet));
            Assert.Null(basic);
        }

        [Fact]
        public void BroadcastWriteGoesToEveryPortAndCabinet()
        {
            var json = JObject.Parse(JsonConvert.SerializeObject(new SelfTestWriteUServer(2, 5, 0x100, new byte[] { 1, 2, 3 }, true, 4)));
            Assert.Equal(65535, (int)json["netportIndex"]);
            Assert.Equal(65535, (int)json["cabinetIndex"]);
            Assert.Equal(1, (int)json["isBroadcast"]);
            Assert.Equal("AQID", (string)json["data"]);
            Assert.Equal(4, (int)json["slotId"]);

            var card = JObject.Parse(JsonConvert.SerializeObject(new SelfTestWriteRequestCard(2, 5, 0x100, new byte[] { 1 }, 0, false, 6)));
            Assert.Equal(2, (int)card["outputIndex"]);
            Assert.Equal(5, (int)card["cardIndex"]);
            Assert.Equal(6, (int)card["subCardID"]);
        }

        [Fact]
        public void ControllerDetailReadsTheControllerJson()
        {
            string text = "{\"name\":\"C1\",\"modelID\":4660,\"ip\":\"127.0.0.1\",\"capability\":{\"deviceType\":2,\"ABL\":true}," +
                          "\"CardsInfo\":[{\"id\":1,\"slotId\":3,\"sn\":\"X9\",\"firmwareVersion\":{\"versionNumber\":\"1.2\"}}]}";
            var detail = JsonConvert.DeserializeObject<ControllerDetailInfo>(text);
            Assert.Equal(4660, detail.ModelID);
            Assert.True(detail.Capability.ABL);
            Assert.Equal(3, detail.CardsInfo[0].SlotId);
            Assert.Equal("1.2", detail.CardsInfo[0].FirmwareVersion.VersionNumber);
        }
    }
}
