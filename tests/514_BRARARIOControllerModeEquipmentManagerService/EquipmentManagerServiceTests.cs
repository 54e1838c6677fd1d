using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using Xunit;

namespace Tests.EquipmentManagerServiceParts
{
    /// <summary>
    /// The service is one process-wide instance; the controller here has an address of its own and
    /// its cards are cleared afterwards.
    /// </summary>
    public class EquipmentManagerServiceTests
    {
        private const string Ip = "10.254.0.14";

        private static XxControllerInfo Controller(params int[] outputCards)
        {
            return new XxControllerInfo
            {
                ControllerInfo = new ControllerDetailInfo { IpAddress = Ip, CustomName = "MX40" },
                CabinetInfoList = outputCards.Select((card, i) => new JsonCabinetInfo
                {
                    ID = (ulong)(100 + i),
                    Index = (uint)i,
                    OutputId = 0,
                    OutputCardID = card,
                    RvCardName = "A8s",
                    Manufacture = "maker",
                }).ToList(),
            };
        }

        [Fact]
        public void AddMxController_ListsItsCardsByOutputCardAndReplacesTheEarlierScan()
        {
            var service = EquipmentManagerService.Instance;
            try
            {
                service.AddMxController(Controller(0, 1, 1));
                List<AbstractEquipment> onCard1 = service.GetEquipmentListByIpAndCardId(Ip, 1);
                Assert.Equal(new ulong[] { 101, 102 }, onCard1.Select(r => r.Id).ToArray());
                Assert.Equal("A8s", onCard1[0].ReceiverCardModel);

                service.AddMxController(Controller(1));
                Assert.Single(service.GetEquipmentListByIp(Ip));
                Assert.Single(service.ControllerInfoList, r => r.ControllerInfo.IpAddress == Ip);
            }
            finally
            {
                service.AddMxController(Controller());
                service.ControllerInfoList.RemoveAll(r => r.ControllerInfo != null && r.ControllerInfo.IpAddress == Ip);
            }
        }
    }
}
