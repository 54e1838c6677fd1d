using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipToolChainML;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.ChipToolChainML
{
    /// <summary>
    /// Test double of the message server that completes each write from another thread with the
    /// result given, as the real proxy answers a write request (or refuses it when Refuse is set).
    /// </summary>
    public class WriteProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
        public PackageResults Result = PackageResults.ok;
        public bool Refuse;

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Writes) { Writes.Add(pack); }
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

    [Collection("MLCore")]
    public class ExtendPropSendTests
    {
        [Fact]
        public void ExtendPageSendsRegisterBytesToEveryReceivingCard()
        {
            var proxy = new WriteProxy();
            MLCore.CurrentServerProxy = proxy;
            MLCore.CurrentSelectedPortName = "COM3";

            new CheckBox().SendDataToHW(0x1B000000, "SendSpecialRegToHW", new byte[] { 5, 6 });

            PackageRequestWriteData write = Assert.Single(proxy.Writes);
            Assert.Equal("COM3", write.PortName);
            Assert.Equal(0x1B00, write.HighAddr);
            Assert.Equal(0x0000, write.LowAddr);
            Assert.Equal(0xFF, write.DesAddr);
            Assert.Equal(0xFF, write.PortAddr);
            Assert.Equal(0xFFFF, write.ScanBoardAddr);
            Assert.Equal(new byte[] { 5, 6 }, write.Data);
        }

        [Fact]
        public void SendReportsSuccessOnlyWhenTheCardAcknowledges()
        {
            var proxy = new WriteProxy();
            object[] args = { proxy, "COM3", 0x020001A9, "SetBadPointEnToHW", new byte[] { 1 } };
            MLCore.CurrentServerProxy = proxy;
            MLCore.CurrentSelectedPortName = "COM3";

            Assert.Equal(ReplyPackageResult.AllSuccess, ExtendPropUIMethods.SendToHW(args).ReplyPackageResult);

            proxy.Result = PackageResults.timeOut;
            ResultData failed = ExtendPropUIMethods.SendToHW(args);
            Assert.NotEqual(ReplyPackageResult.AllSuccess, failed.ReplyPackageResult);
            Assert.StartsWith("SetBadPointEnToHW", failed.ResultMsg);

            proxy.Refuse = true;
            Assert.NotEqual(ReplyPackageResult.AllSuccess, ExtendPropUIMethods.SendToHW(args).ReplyPackageResult);
        }
    }

    public class ChipDomainRulesTests
    {
        [Fact]
        public void WizardRunsFromTheFileStepThroughSixPointDistributionSteps()
        {
            var factory = new ChipDomainAutoSetFactory();
            var order = new List<AutoSetStepType> { AutoSetStepType.FILE1 };
            AutoSetStepType next;
            while (factory.GetNextStep(order[order.Count - 1], out next) && next != AutoSetStepType.AutoSteptIndex)
            {
                order.Add(next);
            }
            Assert.Equal(new[]
            {
                AutoSetStepType.FILE1, AutoSetStepType.POINT_DISTRIBUTE1, AutoSetStepType.POINT_DISTRIBUTE2,
                AutoSetStepType.POINT_DISTRIBUTE3, AutoSetStepType.POINT_DISTRIBUTE4, AutoSetStepType.POINT_DISTRIBUTE5,
                AutoSetStepType.POINT_DISTRIBUTE6
            }, order.ToArray());

            AutoSetStepType last;
            Assert.True(factory.GetLastStep(AutoSetStepType.POINT_DISTRIBUTE3, out last));
            Assert.Equal(AutoSetStepType.POINT_DISTRIBUTE2, last);
            factory.GetLastStep(AutoSetStepType.FILE1, out last);
            Assert.Equal(AutoSetStepType.AutoSteptIndex, last);
        }

        [Fact]
        public void GrayDepthFollowsRefreshesTimesClocks()
        {
            var caculator = new ChipDomainCaculator(0);
            var board = new ScanBoardProperty();
            // No tool-chain chip on the board: 256 clocks a refresh.
            board.RefNumPerVs = 4;
            Assert.Equal(11, caculator.GetGrayScaleByGclkNumPerRef(board, 0));
            board.RefNumPerVs = 32;
            Assert.Equal(14, caculator.GetGrayScaleByGclkNumPerRef(board, 0));
            board.RefNumPerVs = 256;
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(board, 0));
        }

        [Fact]
        public void ClocksPerScanHalveAsSubfieldsDouble()
        {
            var caculator = new ChipDomainCaculator(0);
            var board = new ScanBoardProperty();
            int total, valid, bright;
            board.SubFields = 1;
            caculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright);
            Assert.Equal(new[] { 1034, 1024, 1024 }, new[] { total, valid, bright });
            board.SubFields = 3;
            caculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright);
            Assert.Equal(new[] { 266, 256, 256 }, new[] { total, valid, bright });
            board.SubFields = 8;
            caculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright);
            Assert.Equal(128, valid);
        }

        [Fact]
        public void ShiftCountRunsAlongTheDataDirectionAndSerialDriveMultipliesByColours()
        {
            var caculator = new ChipDomainCaculator(0);
            var board = new ScanBoardProperty();
            board.Width = 128;
            board.Height = 64;
            board.StandardLedModuleProp.ModulePixelCols = 32;
            board.StandardLedModuleProp.ModulePixelRows = 16;
            board.StandardLedModuleProp.TotalPointInTable = 10;
            board.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            Assert.Equal(40, caculator.GetShiftNumPerSubField(board));

            board.StandardLedModuleProp.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(40, caculator.GetShiftNumPerSubField(board));
            board.Height = 32;
            Assert.Equal(20, caculator.GetShiftNumPerSubField(board));

            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            board.StandardLedModuleProp.SerialColorNum = 3;
            Assert.Equal(60, caculator.GetShiftNumPerSubField(board));

            board.IsIrRegular = true;
            board.ShiftUnitNum = 7;
            Assert.Equal(7, caculator.GetShiftNumPerSubField(board));
        }
    }
}
