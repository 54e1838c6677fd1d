using System;
using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using Tests.BRARARIOControllerNetworkLayer;
using Xunit;

namespace Tests.NovaSILayerHardwareWrapper
{
    /// <summary>
    /// Reads go to a controller served on 127.0.0.1; the device table is process-wide, so the
    /// class shares the controller tests' collection.
    /// </summary>
    [Collection("LCTMarsServerProxy")]
    public class HardwareWrapperTests : IDisposable
    {
        private const string Ip = "127.0.0.1";
        private readonly LocalController _controller = new LocalController();
        private readonly XxDeviceInfo _device;

        public HardwareWrapperTests()
        {
            _device = new XxDeviceInfo { Ip = Ip, ApiPort = _controller.Port, Https = 0 };
            XxDeviceInfoManagerService.Instance.DeviceInfoList.Add(_device);
        }

        public void Dispose()
        {
            XxDeviceInfoManagerService.Instance.DeviceInfoList.Remove(_device);
            _controller.Dispose();
        }

        [Fact]
        public void ReadsScanBoardDataThroughTheControllersSelfTestInterface()
        {
            _controller.Routes["POST /api/v1/device/tool/read/sendcard/data"] =
                LocalController.Ok("\"" + Convert.ToBase64String(new byte[] { 1, 2, 0xFE, 0xFF }) + "\"");
            var card = new ReceiverCardBaseProperties { IpAddress = Ip, OutputId = 2, Index = 5 };

            byte[] data = DataAccessor.Instance.ReadData(0x02000200, 4, card);

            Assert.Equal(new byte[] { 1, 2, 0xFE, 0xFF }, data);
            string request = Assert.Single(_controller.Requests);
            Assert.Contains("\"outputIndex\":2", request);
            Assert.Contains("\"cardIndex\":5", request);
            Assert.Contains("\"address\":33554944", request);
            Assert.Contains("\"dataLen\":4", request);
        }

        [Fact]
        public void ReadFromAControllerThatRefusesGivesNull()
        {
            var card = new ReceiverCardBaseProperties { IpAddress = Ip };

            Assert.Null(DataAccessor.Instance.ReadData(0xA0, 16, card));
        }

        [Fact]
        public void RebootSendsTheRequestedModeByteToTheRebootTag()
        {
            _controller.Routes["POST /api/v1/device/tool/write/sendcard/data"] = LocalController.Ok("true");
            _controller.Routes["POST /api/v1/device/tool/read/sendcard/data"] =
                LocalController.Ok("\"" + Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }) + "\"");
            SelectedEquipmentManager selected = SelectedEquipmentManager.Instance;
            EquipmentConnectionMode mode = selected.SelectedEquipmentConnectionMode;
            List<AbstractEquipment> list = selected.SelectedEquipmentList;
            string device = selected.ConnectionDevice;
            selected.SelectedEquipmentConnectionMode = EquipmentConnectionMode.MX;
            selected.SelectedEquipmentList = new List<AbstractEquipment> { new ReceiverCardBaseProperties { IpAddress = Ip, OutputId = 1, Index = 3 } };
            selected.ConnectionDevice = Ip;
            try
            {
                // "01" asks the card to come back in working mode (0 would enter upgrade mode).
                Assert.True(FourthGenerationScanBoardAccessor.Instance.SendReboot("01", 3));

                string write = _controller.Requests.Single(r => r.StartsWith("POST /api/v1/device/tool/write/sendcard/data"));
                Assert.Contains("\"address\":68", write);
                Assert.Contains("\"data\":\"AQ==\"", write);
            }
            finally
            {
                selected.SelectedEquipmentConnectionMode = mode;
                selected.SelectedEquipmentList = list;
                selected.ConnectionDevice = device;
            }
        }
    }

    public class HWAccessorCalculatorTests
    {
        [Fact]
        public void PacksEachRefreshRateSetIntoItsRateSlotLowByteFirst()
        {
            var param = new AutoAdjustRefreshRateParameters
            {
                AdjustRateType = AutoAdjustRefreshRateType.R_60,
                TotalUnitNum = 0x1234,
                TotalGclkUnitNumPerScan = 0x0102,
                RefNumPerVs = 0x0180,
                GCLKRate = 7,
                IsEnableTranCntNum = true,
                M1TranCntNum = 3,
                M2TranCntNum = 4,
                LightTime = 2650,
                LightTimeNum2 = 0x0A0B
            };

            byte[] table = HWAccessorCalculator.GetAutoRefreshRateBytesSeq(new List<AutoAdjustRefreshRateParameters> { param });

            Assert.Equal(16 * 144, table.Length);
            Assert.All(table.Take(16), b => Assert.Equal(0, b));
            Assert.Equal(new byte[] { 0x34, 0x12, 0x02, 0x01, 0x80, 0x02, 7, 0x55, 3, 4, 0x5A, 0x0A, 0x0B, 0x0A, 0, 0 },
                table.Skip(16).Take(16).ToArray());
        }
    }
}
