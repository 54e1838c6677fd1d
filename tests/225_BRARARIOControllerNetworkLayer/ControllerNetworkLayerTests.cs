using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerNetworkLayer.UServer;
using BRARARIO.MarsProxy.Mars;
using BRARARIO.MarsProxy.Mode;
using Nova.Message.Common;
using Tests.BRARARIOMarsProxy;
using Xunit;
using MarsEquipment = BRARARIO.MarsProxy.Mode.Equipment;

namespace Tests.BRARARIOControllerNetworkLayer
{
    /// <summary>
    /// The services are process-wide singletons keyed by IP, so these tests run in turn; each
    /// serves one controller on 127.0.0.1 and removes it afterwards.
    /// </summary>
    [Collection("LCTMarsServerProxy")]
    public class ControllerNetworkLayerTests : IDisposable
    {
        private const string Ip = "127.0.0.1";
        private readonly LocalController _controller = new LocalController();
        private readonly XxDeviceInfo _device;

        public ControllerNetworkLayerTests()
        {
            _device = new XxDeviceInfo { Ip = Ip, ApiPort = _controller.Port, Https = 0 };
            XxDeviceInfoManagerService.Instance.DeviceInfoList.Add(_device);
        }

        public void Dispose()
        {
            XxDeviceInfoManagerService.Instance.DeviceInfoList.Remove(_device);
            XxControllerInfoManagerService.Instance.Clear();
            EquipmentManagerService.Instance.ControllerInfoList.RemoveAll(r => r.ControllerInfo.IpAddress == Ip);
            _controller.Dispose();
        }

        [Fact]
        public void ReadsControllerDetailNetworkLockAndCabinetsOverHttp()
        {
            _controller.Routes["GET /api/v1/device/hw"] = LocalController.Ok("{\"name\":\"MX40\",\"customName\":\"\",\"modelID\":4660,\"sn\":\"S1\"}");
            _controller.Routes["GET /api/protocol/version"] = LocalController.Ok("\"protocol V1.2\"");
            _controller.Routes["GET /api/v1/device/outputcard/info"] = LocalController.Ok("[{\"slotId\":1,\"modelId\":7}]");
            _controller.Routes["GET /api/v1/device/hw/ipaddress"] = LocalController.Ok("{\"address\":\"127.0.0.1\",\"netmask\":\"255.0.0.0\"}");
            _controller.Routes["GET /api/v1/device/hw/lock"] = LocalController.Ok("{\"locked\":1,\"ip\":\"\"}");
            _controller.Routes["GET /api/v1/device/cabinet/baseinfo"] = LocalController.Ok("[{\"id\":3,\"modelId\":5},{\"id\":1,\"modelId\":5}]");
            _controller.Routes["GET /api/v1/device/cabinet"] = LocalController.Ok("[{\"id\":3,\"outputId\":1},{\"id\":1,\"outputId\":0}]");
            XxControllerInfo info;

            Assert.True(XxControllerInfoManagerService.Instance.GetXxControllerHwInfo(_device, out info));

            Assert.Equal(Ip, info.ControllerInfo.IpAddress);
            Assert.Equal("MX40", info.ControllerInfo.CustomName);
            Assert.Equal(4660, info.ModelId);
            Assert.Equal(1, Assert.Single(info.ControllerInfo.CardsInfo).SlotId);
            Assert.Equal("255.0.0.0", info.IpAddressData.Netmask);
            Assert.Equal(1, info.LockState.Locked);
            Assert.Equal(new ulong[] { 1, 3 }, info.CabinetBaseinfoListAll.Select(r => r.Id));
            Assert.Equal(new short[] { 0, 1 }, info.CabinetInfoListAll.Select(r => r.OutputId));
            // No licence is found, so no cabinet is authorised.
            Assert.Empty(info.CabinetBaseinfoList);
            Assert.Empty(info.CabinetInfoList);
        }

        [Fact]
        public void OlderProtocolSkipsOutputCardsAndUnreadableIpSettingsFail()
        {
            _controller.Routes["GET /api/v1/device/hw"] = LocalController.Ok("{\"name\":\"MX40\",\"customName\":\"Stage\",\"modelID\":1}");
            _controller.Routes["GET /api/protocol/version"] = LocalController.Ok("\"V1.0\"");
            XxControllerInfo info;

            Assert.False(XxControllerInfoManagerService.Instance.GetXxControllerHwInfo(_device, out info));

            Assert.Equal("Stage", info.ControllerInfo.CustomName);
            Assert.Null(info.ControllerInfo.CardsInfo);
            Assert.DoesNotContain(_controller.Requests, r => r.Contains("outputcard"));
            Assert.Null(XxControllerHwController.Instance.GetHw(null));
        }

        [Fact]
        public void CabinetWriteIsRefusedWhileAnotherHostHoldsTheLock()
        {
            XxControllerInfo info = new XxControllerInfo
            {
                ControllerInfo = new ControllerDetailInfo { IpAddress = Ip },
                CabinetBaseinfoList = new List<JsonCabinetBasicProp> { new JsonCabinetBasicProp { Id = 1 } },
                CabinetInfoList = new List<JsonCabinetInfo> { new JsonCabinetInfo { ID = 1 } },
                LockState = new LockState { Locked = 1, Ip = "203.0.113.9" }
            };
            EquipmentManagerService.Instance.ControllerInfoList.Add(info);
            XxControllerInfoManagerService.Instance.AddControllerInfo(info);
            _controller.Routes["PUT /api/v1/device/cabinet/solid"] = LocalController.Ok("null");

            Assert.False(XxControllerCabinetController.Instance.PutSolid(Ip, new List<ulong> { 1 }));
            Assert.Empty(_controller.Requests);

            // Locked with no owner recorded: the request goes ahead.
            info.LockState.Ip = "";
            Assert.True(XxControllerCabinetController.Instance.PutSolid(Ip, new List<ulong> { 1 }));
            string request = Assert.Single(_controller.Requests);
            Assert.StartsWith("PUT /api/v1/device/cabinet/solid {\"idList\":[1],\"type\":1}", request);
        }

        [Fact]
        public void ProtocolOnePointZeroIsOldUnderACommaDecimalCulture()
        {
            _controller.Routes["GET /api/protocol/version"] = LocalController.Ok("\"V1.0\"");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.False(XxControllerHwController.Instance.GetHwVersion(_device));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ReceiverCardBinAskedToRefreshSendsNotRefreshCardFalse()
        {
            XxControllerInfo info = new XxControllerInfo
            {
                ControllerInfo = new ControllerDetailInfo { IpAddress = Ip },
                CabinetBaseinfoList = new List<JsonCabinetBasicProp> { new JsonCabinetBasicProp { Id = 1 } },
                CabinetInfoList = new List<JsonCabinetInfo> { new JsonCabinetInfo { ID = 1 } },
                LockState = new LockState()
            };
            EquipmentManagerService.Instance.ControllerInfoList.Add(info);
            XxControllerInfoManagerService.Instance.AddControllerInfo(info);
            _controller.Routes["PUT /api/v1/device/cabinet/rvcardbin"] = LocalController.Ok("null");

            Assert.True(XxControllerCabinetController.Instance.MxPutCabinetRvCardBinAsync(Ip, new List<ulong> { 1 }, "AA", true));
            Assert.Contains("\"notRefreshCard\":false", Assert.Single(_controller.Requests));
        }

        [Fact]
        public void UServerControllerIsReadWithItsLoginToken()
        {
            _controller.Routes["POST /unico/v1/system/auth/login"] = LocalController.Ok("{\"token\":\"tk1\"}");
            _controller.Routes["GET /unico/v1/node/detail"] = LocalController.Ok("{\"general\":{\"name\":\"U1\"},\"modelId\":9,\"sn\":\"S9\",\"version\":\"1.0\",\"deviceType\":2}");
            _controller.Routes["GET /unico/v1/node/subcards"] = LocalController.Ok("{\"subcards\":[{\"modelId\":3,\"slotId\":2}]}");
            _controller.Routes["GET /unico/v1/node/netport-card-count"] = LocalController.Ok("{\"netportSubcardCount\":[{\"slotId\":2,\"index\":1}]}");
            _controller.Routes["GET /unico/v1/cabinet/info-v2"] = LocalController.Ok(
                "[{\"cabinetID\":\"12\",\"cabinetIndex\":0,\"cabinetIdObj\":{\"slotId\":2,\"connectorId\":1},\"cabinetBaseInfo\":{\"macAddr\":\"m\",\"modelId\":5,\"workVer\":\"1.1\",\"modelName\":\"RC\",\"cabType\":\"T\"},\"cabinetPhysicalInfo\":{\"manuFacture\":\"F\"}}," +
                "{\"cabinetID\":\"4\",\"cabinetIndex\":1,\"cabinetIdObj\":{\"slotId\":3,\"connectorId\":0},\"cabinetBaseInfo\":{\"modelId\":5},\"cabinetPhysicalInfo\":{}}]");
            ControllerUServer controller = new ControllerUServer
            {
                ip = Ip,
                protocols = new List<ControllerUServerProtocol> { new ControllerUServerProtocol { linkType = "http", port = _controller.Port } }
            };

            controller.Token = UServerAPI.Instance.GetToken(controller);
            XxControllerInfo info = UServerService.Instance.GetControllerCards(controller);

            Assert.Equal("tk1", controller.Token);
            Assert.Equal("U1", info.ControllerInfo.CustomName);
            Assert.Equal(9, info.ModelId);
            Assert.Equal(1, info.ControllerInfo.Capability.DeviceType);
            Assert.Equal(2, Assert.Single(info.ControllerInfo.CardsInfo).SlotId);
            Assert.Equal(new ulong[] { 4, 12 }, info.CabinetInfoListAll.Select(r => r.ID));
            JsonCabinetInfo onSubCard = info.CabinetInfoListAll[1];
            Assert.True(onSubCard.IsSubCardType);
            Assert.Equal(1, onSubCard.SubCardIndex);
            Assert.Equal("F", onSubCard.Manufacture);
            Assert.False(info.CabinetInfoListAll[0].IsSubCardType);
            Assert.All(_controller.Requests.Skip(1), r => Assert.EndsWith("[tk1]", r));
        }

        [Fact]
        public void MarsControllerCardsAreFoundOnEveryLinkedPort()
        {
            ReplyingMessageProxy proxy = ReplyingMessageProxy.Create(pack =>
            {
                uint address = (uint)(pack.HighAddr << 16 | pack.LowAddr);
                byte[] block = new byte[256];
                switch (address)
                {
                    case 0x4082444:
                        return new byte[] { 1, 2, 3, 4 };
                    case 0x2000000:
                        byte[] states = new byte[512];
                        states[0x1f] = 0x05;
                        return states;
                    case 0x0:
                        bool present = (pack.PortAddr == 0 && pack.ScanBoardAddr < 2) || (pack.PortAddr == 2 && pack.ScanBoardAddr == 0);
                        return present ? new byte[] { 0xCD, 0xAB, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 } : null;
                    case 0x8000000:
                        new byte[] { 1, 2, 0x0a, 0x0b }.CopyTo(block, 4);
                        Encoding.ASCII.GetBytes("RC-X").CopyTo(block, 8);
                        return block;
                    case 0x6000200:
                        block[0] = 0x5a;
                        Encoding.ASCII.GetBytes("Maker").CopyTo(block, 160);
                        Encoding.ASCII.GetBytes("Cab").CopyTo(block, 192);
                        return block;
                }
                return null;
            });
            LCTMarsServerProxy.Instance.Proxy = proxy;
            MarsEquipment equipment = new MarsEquipment { PortName = "COM7", ModelId = (int)NSCardType.VX4S, Count = 1 };

            var result = XxControllerInfoManagerService.Instance.GetMarsControllerHwInfo(equipment);

            Assert.Equal(EquipmentConnectionMode.MarsPro, result.Item1.ConnectionMode);
            Assert.Equal("VX4S V1.2.3.4", result.Item1.ControllerInfo.HwVersion);
            Assert.Equal(new[] { "COM7_0_0_0", "COM7_0_0_1", "COM7_0_1_0" }, result.Item2.Select(r => r.Id2));
            Assert.Equal(new short[] { 0, 0, 2 }, result.Item2.Select(r => r.CabinetInfo.OutputId));
            MarsControllerEquipment card = result.Item2[0];
            Assert.Equal("RC-X", card.CabinetInfo.RvCardName);
            Assert.Equal("Maker", card.CabinetInfo.Manufacture.Trim('\0'));
            Assert.Equal("1.2.a.b", card.CabinetBasicProp.UserVer);
            Assert.Equal(0xABCD, card.CabinetBasicProp.ModelId);
        }

        [Fact]
        public void ClearPrimaryDataIsAllOnes()
        {
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF }, XxControllerHelper.MakeClearPrimaryData(3));
        }
    }
}
