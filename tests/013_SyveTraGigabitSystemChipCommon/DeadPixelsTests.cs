using System;
using System.Collections.Generic;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.ChipCommon
{
    public class DeadPixelsTests
    {
        /// <summary>Keeps the write requests the code sends; answers nothing.</summary>
        private class WriteRecorder : ILCTServerBaseProxy
        {
            public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
            public bool SendRequestWriteData(PackageRequestWriteData pack) { Writes.Add(pack); return true; }
            public bool IsRegisted { get { return true; } }
            public int HandshakeServerProviderInterval { get; set; }
            public object EquimentObject { get { return this; } }
            public Dictionary<string, EquipmentInfo> EquipmentTable { get { return new Dictionary<string, EquipmentInfo>(); } }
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
            public event BeginPackageRequestEventHandler BroadcastBeginRequestEvent;
            public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;
            public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;
            public event ConnectEquipmentEventHandler BeginConnectEquipment;
            public event ConnectEquipmentEventHandler CompleteConnectEquipment;
            public event EventHandler BeginConnectAllController;
            public event EventHandler CompleteConnectAllController;
            public event EventHandler EquipmentChangeEvent;
        }

        [Fact]
        public void RemoveDeadPixelsWritesTheControlByteToRegister0100009EOfEveryScanBoard()
        {
            WriteRecorder proxy = new WriteRecorder();

            DeadPixels.SendRemoveDeadPixels("COM3", proxy);

            PackageRequestWriteData request = Assert.Single(proxy.Writes);
            Assert.Equal("COM3", request.PortName);
            Assert.Equal((ushort)0x0100, request.HighAddr);
            Assert.Equal((ushort)0x009E, request.LowAddr);
            Assert.Equal((ushort)0xFFFF, request.ScanBoardAddr);
            Assert.Equal(new byte[] { 0x02 }, request.Data);
            Assert.Equal(1, request.DataLength);
        }
    }
}
