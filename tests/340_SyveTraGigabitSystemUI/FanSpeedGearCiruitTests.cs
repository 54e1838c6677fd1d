using System;
using System.Collections.Generic;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.ScanBdRelay
{
    /// <summary>
    /// Test double of the message server: records each write and completes it from another thread
    /// with PackResult.
    /// </summary>
    public class WriteProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
        public PackageResults Result = PackageResults.ok;
        public bool Refuse;

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            Writes.Add(pack);
            if (Refuse)
            {
                return false;
            }
            new Thread(() =>
            {
                pack.PackResult = Result;
                pack.CommResult = CommResults.Ok;
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }).Start();
            return true;
        }

        public bool IsRegisted { get { return true; } }
        public int HandshakeServerProviderInterval { get; set; }
        public object EquimentObject { get { return this; } }
        public Dictionary<string, EquipmentInfo> Table = new Dictionary<string, EquipmentInfo>();
        public Dictionary<string, EquipmentInfo> EquipmentTable { get { return Table; } }
        public void Initalize() { }
        public void Terminate() { }
        public bool ConnectController() { return false; }
        public bool ConnectController(string port) { return false; }
        public bool SendRequestReadData(PackageRequestReadData pack) { return false; }
        public bool SendRequestReadFile(PackageRequestReadFile pack) { return false; }
        public bool SendRequestReadMemData(PackageRequestReadMemData pack) { return false; }
        public bool SendRequestWriteFile(PackageRequestWriteFile pack) { return false; }
        public bool SendRequestWriteMemData(PackageRequestWriteMemData pack) { return false; }
        public bool SendCombinationRequest(PackageRequestCombination pack) { return false; }
        public bool CancelServerAllSend() { return false; }
        public bool CancelServerSend(string portName) { return false; }
        public bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result) { result = 0; return false; }
        public bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result) { result = 0; return false; }
        public bool SetAutoConnectSwitch(bool isOpen) { return false; }
#pragma warning disable 67
        public event BeginPackageRequestEventHandler BroadcastBeginRequestEvent;
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;
        public event ConnectEquipmentEventHandler BeginConnectEquipment;
        public event ConnectEquipmentEventHandler CompleteConnectEquipment;
        public event EventHandler BeginConnectAllController;
        public event EventHandler CompleteConnectAllController;
        public event EventHandler EquipmentChangeEvent;
#pragma warning restore 67
    }

    public class FanSpeedGearCiruitTests
    {
        private static ScreenPortAddrInfo Port()
        {
            return new ScreenPortAddrInfo { SenderIndex = 2, PortIndex = 3 };
        }

        [Fact]
        public void SetFanSpeedInfo_BroadcastsTheGearCodeToEveryScanBoardOnThePort()
        {
            WriteProxy proxy = new WriteProxy();
            FanSpeedGearCiruit circuit = new FanSpeedGearCiruit(null, proxy, "COM3");

            Assert.True(circuit.SetFanSpeedInfo(FanSpeedGearType.High, Port(), "fan"));

            PackageRequestWriteData write = Assert.Single(proxy.Writes);
            Assert.Equal(new byte[] { 0x02 }, write.Data);
            Assert.Equal("COM3", write.PortName);
            Assert.Equal(2, write.DesAddr);
            Assert.Equal(3, write.PortAddr);
            Assert.Equal(0xFFFF, write.ScanBoardAddr);
            Assert.True(write.bBroadcast);
        }

        [Fact]
        public void SetSingleChipMicyocoSpaceAuto_SendsModeAndHalfDegreeTemperatures()
        {
            WriteProxy proxy = new WriteProxy();
            FanSpeedGearCiruit circuit = new FanSpeedGearCiruit(null, proxy, "COM3");

            Assert.True(circuit.SetSingleChipMicyocoSpaceAuto(1, 35.5f, 10.2f, Port(), "auto"));

            PackageRequestWriteData write = Assert.Single(proxy.Writes);
            Assert.Equal(new byte[] { 1, 71, 20 }, write.Data);
            uint addr = Nova.Equipment.Protocol.TGProtocol.AddressMapping.SingleChipMicyocoSpaceAutoAddr;
            Assert.Equal((ushort)(addr >> 16), write.HighAddr);
            Assert.Equal((ushort)addr, write.LowAddr);
        }

        [Fact]
        public void Setters_ReportFalse_WhenTheWriteIsRefusedFailsOrHasNoPort()
        {
            WriteProxy refusing = new WriteProxy { Refuse = true };
            Assert.False(new FanSpeedGearCiruit(null, refusing, "COM3").SetFanSpeedInfo(FanSpeedGearType.Low, Port(), ""));

            WriteProxy failing = new WriteProxy { Result = PackageResults.timeOut };
            Assert.False(new FanSpeedGearCiruit(null, failing, "COM3").SetSingleChipMicyocoSpaceAuto(0, 60, 10, Port(), ""));

            WriteProxy proxy = new WriteProxy();
            Assert.False(new FanSpeedGearCiruit(null, proxy, "COM3").SetFanSpeedInfo(FanSpeedGearType.Full, null, ""));
            Assert.Empty(proxy.Writes);
        }
    }
}
