using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.Service;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.TemperatureCoefs
{
    /// <summary>
    /// Test double of the message server: answers reads with ReadAnswer and completes writes with
    /// WriteResult, from another thread, and records both in the order sent.
    /// </summary>
    public class CardProxy : ILCTServerBaseProxy
    {
        public List<PackageBase> Sent = new List<PackageBase>();
        public byte[] ReadAnswer = new byte[] { 0 };
        public PackageResults WriteResult = PackageResults.ok;

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            lock (Sent) Sent.Add(pack);
            new Thread(() =>
            {
                pack.DataLength = ReadAnswer.Length;
                Array.Copy(ReadAnswer, pack.Data, ReadAnswer.Length);
                pack.PackResult = PackageResults.ok;
                pack.CommResult = CommResults.Ok;
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }).Start();
            return true;
        }

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Sent) Sent.Add(pack);
            new Thread(() =>
            {
                pack.PackResult = WriteResult;
                pack.CommResult = CommResults.Ok;
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }).Start();
            return true;
        }

        public List<PackageRequestWriteData> Writes
        {
            get { return Sent.FindAll(p => p is PackageRequestWriteData).ConvertAll(p => (PackageRequestWriteData)p); }
        }

        public bool IsRegisted { get { return true; } }
        public int HandshakeServerProviderInterval { get; set; }
        public object EquimentObject { get { return this; } }
        public Dictionary<string, EquipmentInfo> EquipmentTable { get { return new Dictionary<string, EquipmentInfo>(); } }
        public void Initalize() { }
        public void Terminate() { }
        public bool ConnectController() { return false; }
        public bool ConnectController(string port) { return false; }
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

    /// <summary>
    /// The service's abstract coefficient transfer is not under test here.
    /// </summary>
    public class SwitchService : TemperatureCoefsOfHWServiceBase
    {
        public SwitchService(ILCTServerBaseProxy proxy) : base(proxy) { }
        public override RectTemperatureCoefs ReadCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo) { return null; }
        public override bool WriteTemperatureCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, RectTemperatureCoefs currentTemperatureCoefs) { return false; }
    }

    public class TemperatureCoefsServiceTests
    {
        /// <summary>
        /// Three cards: two on sender 0 (ports 0 and 1), one on sender 1.
        /// </summary>
        private static StandardLEDDisplayInfo Screen()
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.ScannerRegionList = new List<ScanBoardRegionInfo>
            {
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 0, Width = 64, Height = 32 },
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 1, ConnectIndex = 0, Width = 64, Height = 32 },
                new ScanBoardRegionInfo { SenderIndex = 1, PortIndex = 0, ConnectIndex = 0, Width = 64, Height = 32 },
            };
            return screen;
        }

        [Fact]
        public void WriteSwitch_On_BroadcastsCode81OncePerSender_BetweenBusyPolls()
        {
            CardProxy proxy = new CardProxy();

            Assert.True(new SwitchService(proxy).WriteSwitch("COM1", Screen(), true));

            List<PackageRequestWriteData> writes = proxy.Writes;
            Assert.Equal(2, writes.Count);
            Assert.Equal(new byte?[] { 0, 1 }, writes.ConvertAll(w => (byte?)w.DesAddr).ToArray());
            foreach (PackageRequestWriteData write in writes)
            {
                Assert.Equal(new byte[] { 81 }, write.Data);
                Assert.Equal(0x0200, write.HighAddr);
                Assert.Equal(0x01F9, write.LowAddr);
                Assert.Equal(0xFF, write.PortAddr);
                Assert.Equal(0xFFFF, write.ScanBoardAddr);
            }
            // poll, write, poll for each sender
            Assert.Equal(6, proxy.Sent.Count);
            Assert.IsType<PackageRequestReadData>(proxy.Sent[0]);
            Assert.IsType<PackageRequestReadData>(proxy.Sent[2]);
        }

        [Fact]
        public void SaveToFlash_WritesCoefficientsThenCuringFlag()
        {
            CardProxy proxy = new CardProxy();
            StandardLEDDisplayInfo screen = Screen();
            screen.ScannerRegionList.RemoveAt(2);

            Assert.True(new SwitchService(proxy).WriteSaveToFlash("COM1", screen));

            List<PackageRequestWriteData> writes = proxy.Writes;
            Assert.Equal(2, writes.Count);
            Assert.Equal(0x00A8, writes[0].LowAddr);
            Assert.Equal(new byte[] { 0 }, writes[0].Data);
            Assert.Equal(0x0011, writes[1].LowAddr);
            Assert.Equal(new byte[] { 16 }, writes[1].Data);
        }

        [Fact]
        public void AFailedWrite_StopsBeforeTheNextSender()
        {
            CardProxy proxy = new CardProxy { WriteResult = PackageResults.timeOut };

            Assert.False(new SwitchService(proxy).WriteClearCoefs("COM1", Screen()));

            Assert.Single(proxy.Writes);
        }

        [Fact]
        public void GetTemperatureCoefsSwitch_IsOnOnlyFor81()
        {
            Assert.True(new SwitchService(new CardProxy { ReadAnswer = new byte[] { 81 } }).GetTemperatureCoefsSwitch("COM1", Screen()));
            Assert.False(new SwitchService(new CardProxy { ReadAnswer = new byte[] { 80 } }).GetTemperatureCoefsSwitch("COM1", Screen()));
        }

        [Fact]
        public void ReadSwitchData_ReturnsTheFirstByteOfTheSwitchRegister()
        {
            CardProxy proxy = new CardProxy { ReadAnswer = new byte[] { 81 } };

            Assert.Equal((byte?)81, new SwitchService(proxy).ReadSwitchData("COM1", 0, 1, 2));

            PackageRequestReadData read = Assert.IsType<PackageRequestReadData>(Assert.Single(proxy.Sent));
            Assert.Equal(0x01F9, read.LowAddr);
            Assert.Equal(2, read.ScanBoardAddr);
        }
    }

    public class RectTemperatureCoefsTests
    {
        [Fact]
        public void UpdateCoefs_ChangesTheInclusiveRectangle_AndReportsOnlyTheChangedRows()
        {
            // 4 x 4 grid, every pixel R=100 G=100 B=100
            byte[] data = new byte[4 * 4 * 4];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i % 4 == 3 ? 0 : 100);
            RectTemperatureCoefs coefs = new RectTemperatureCoefs(4, 4, data);

            coefs.UpdateCoefs(new[] { new Rectangle(1, 1, 1, 1) }, PixelTemperatureCoefsType.Green, 10.5f);

            Assert.Equal(110.5f, coefs.GetCoefs(2, 2).Green);
            Assert.Equal(100f, coefs.GetCoefs(2, 2).Red);
            Assert.Equal(100f, coefs.GetCoefs(3, 3).Green);
            Tuple<int, byte[]> rows = coefs.GetUpdatedRowData();
            Assert.Equal(1 * 4 * 4, rows.Item1);
            Assert.Equal(2 * 4 * 4, rows.Item2.Length);
            Assert.Equal(110, rows.Item2[4 * 1 + 1]);

            coefs.ResetAjustRow();
            Assert.Empty(coefs.GetUpdatedRowData().Item2);
        }

        [Fact]
        public void UpdateCoefs_ClampsToTheByteRange()
        {
            RectTemperatureCoefs coefs = new RectTemperatureCoefs(2, 1, new byte[] { 250, 5, 0, 0, 250, 5, 0, 0 });

            coefs.UpdateCoefs(new[] { new Rectangle(0, 0, 1, 0) }, PixelTemperatureCoefsType.Red, 10);
            coefs.UpdateCoefs(new[] { new Rectangle(0, 0, 1, 0) }, PixelTemperatureCoefsType.Green, -10);

            Assert.Equal(new byte[] { 255, 0, 0, 0, 255, 0, 0, 0 }, coefs.ToData());
        }

        [Fact]
        public void WriteTemperatureCoefsWithCmdParam_LaysOutBigEndianRegionAndFlooredColours()
        {
            PixelTemperatureCoefs colour = new PixelTemperatureCoefs { Red = 1.9f, Green = 200, Blue = 3 };

            byte[] data = new WriteTemperatureCoefsWithCmdParam(0x0102, 3, 0x0A0B, 16, colour).ToData();

            Assert.Equal(new byte[] { 0, 0x01, 0x02, 0, 3, 0x0A, 0x0B, 0, 16, 1, 200, 3 }, data);
        }
    }
}
