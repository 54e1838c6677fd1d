using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.MarsProxy.Mars;
using ImageQuality;
using Nova.Message.Common;
using Nova.SILayer.CommunicationProtocol;
using ProtocalLibComomon;
using Tests.BRARARIOMarsProxy;
using Xunit;

namespace Tests.ImageQualityParts
{
    [Collection("LCTMarsServerProxy")]
    public class ImageQualityCommonTests
    {
        private class Card : AbstractEquipment
        {
        }

        [Fact]
        public void AMarsCardSelectedInTheDeviceManagerIsReadThroughTheMarsService()
        {
            SelectedEquipmentManager selected = SelectedEquipmentManager.Instance;
            EquipmentConnectionMode mode = selected.SelectedEquipmentConnectionMode;
            List<AbstractEquipment> list = selected.SelectedEquipmentList;
            var oldProxy = LCTMarsServerProxy.Instance.Proxy;
            ReplyingMessageProxy proxy = ReplyingMessageProxy.Create(p => new byte[] { 1 });
            try
            {
                LCTMarsServerProxy.Instance.Proxy = proxy;
                selected.SelectedEquipmentList = new List<AbstractEquipment> { new Card { IpAddress = "COM4", SenderIndex = 1, OutputId = 2, Index = 3 } };
                selected.SelectedEquipmentConnectionMode = EquipmentConnectionMode.MarsPro;
                ImageQualityCommon.Instance.SetCommand();

                Assert.Equal(Tuple.Create(PackageResult.Success, true), ImageQualityCommon.Instance.ImageQualityCommand.GetScannerXBitEN());
                PackageBase read = Assert.Single(proxy.Sent);
                Assert.Equal("COM4", read.PortName);
                Assert.Equal(new[] { 1, 2, 3 }, new int[] { read.DesAddr, read.PortAddr, read.ScanBoardAddr });
                Assert.Equal(ThirdGenerationAddressMappingScanBoard.Scanner22bitEnableAddr, ((uint)read.HighAddr << 16) | read.LowAddr);
            }
            finally
            {
                LCTMarsServerProxy.Instance.Proxy = oldProxy;
                selected.SelectedEquipmentList = list;
                selected.SelectedEquipmentConnectionMode = mode;
            }
        }
    }
}
