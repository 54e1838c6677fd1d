using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using RSG;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.GigabitSystemAssistant
{
    /// <summary>
    /// Test double of the message server: answers each read with the bytes Answer gives for its
    /// register address and each write with Ok (or the result WriteResult gives), from another
    /// thread, as the server does.
    /// </summary>
    public class CardProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestReadData> Reads = new List<PackageRequestReadData>();
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
        public Func<uint, byte[]> Answer = addr => new byte[0];
        public Func<PackageRequestWriteData, PackageResults> WriteResult = w => PackageResults.ok;
        public bool Refuse;
        public Dictionary<string, EquipmentInfo> Table = new Dictionary<string, EquipmentInfo>();

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            lock (Reads) { Reads.Add(pack); }
            if (Refuse) return false;
            byte[] answer = Answer(((uint)pack.HighAddr << 16) | pack.LowAddr);
            Reply(pack, () =>
            {
                pack.DataLength = answer.Length;
                Array.Copy(answer, pack.Data, answer.Length);
                pack.PackResult = PackageResults.ok;
            });
            return true;
        }

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Writes) { Writes.Add(pack); }
            if (Refuse) return false;
            Reply(pack, () => pack.PackResult = WriteResult(pack));
            return true;
        }

        private void Reply(PackageBase pack, Action fill)
        {
            new Thread(() =>
            {
                fill();
                pack.CommResult = CommResults.Ok;
                pack.AckCode = 0;
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }).Start();
        }

        public bool IsRegisted { get; set; }
        public int HandshakeServerProviderInterval { get; set; }
        public object EquimentObject { get { return this; } }
        public Dictionary<string, EquipmentInfo> EquipmentTable { get { return Table; } }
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
        public event BeginPackageRequestEventHandler BroadcastBeginRequestEvent;
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;
        public event ConnectEquipmentEventHandler BeginConnectEquipment;
        public event ConnectEquipmentEventHandler CompleteConnectEquipment;
        public event EventHandler BeginConnectAllController;
        public event EventHandler CompleteConnectAllController;
        public event EventHandler EquipmentChangeEvent;
    }

    public class AssistantTests
    {
        private static T Await<T>(IPromise<T> promise)
        {
            T value = default(T);
            ManualResetEvent done = new ManualResetEvent(false);
            promise.Then(v => { value = v; done.Set(); });
            Assert.True(done.WaitOne(5000), "promise did not resolve");
            return value;
        }

        [Fact]
        public void WritingToReceivingCardsResolvesOneResultPerCardInOrder()
        {
            CardProxy proxy = new CardProxy();
            proxy.WriteResult = w => w.ScanBoardAddr == 2 ? PackageResults.timeOut : PackageResults.ok;
            List<ScannerAddr> cards = new List<ScannerAddr> { new ScannerAddr("COM1", 0, 1, 1), new ScannerAddr("COM1", 0, 1, 2), new ScannerAddr("COM1", 0, 1, 3) };

            List<bool> results = Await(proxy.SendAllScannerData(cards, new WriteDataStruct(0x0200001A, new byte[] { 7, 8 })));

            Assert.Equal(new[] { true, false, true }, results);
            PackageRequestWriteData first = proxy.Writes.First(w => w.ScanBoardAddr == 1);
            Assert.Equal((ushort)0x0200, first.HighAddr);
            Assert.Equal((ushort)0x001A, first.LowAddr);
            Assert.Equal((byte)1, first.PortAddr);
            Assert.Equal(new byte[] { 7, 8 }, first.Data);
        }

        [Fact]
        public void RefusedOrEmptyWritesResolveFalse()
        {
            CardProxy proxy = new CardProxy { Refuse = true };

            Assert.False(Await(proxy.SendOneScannerData(new ScannerAddr("COM1"), new WriteDataStruct(0x100, new byte[] { 1 }))));
            Assert.False(proxy.SendOneScannerDataSync(new ScannerAddr("COM1"), new WriteDataStruct(0x100, new byte[] { 1 })));
            Assert.Equal(new[] { false }, Await(proxy.SendAllScannerData(new List<ScannerAddr>(), new WriteDataStruct(0x100, new byte[] { 1 }))));
        }

        [Fact]
        public void ReadingRegistersGivesEachReplyDataOrNullForAFailedOne()
        {
            CardProxy proxy = new CardProxy();
            proxy.Answer = addr => new byte[] { (byte)(addr & 0xFF), 0x55 };
            List<ReadDataStruct> regs = new List<ReadDataStruct> { new ReadDataStruct(0x0A000010, 2), new ReadDataStruct(0x0A000020, 2) };

            List<PackageRequestReadData> replies = Await(proxy.ReadAllScannerData(new ScannerAddr("COM2", 1, 0, 5), regs));
            replies[1].PackResult = PackageResults.timeOut;
            List<byte[]> data = replies.GetPackageRequestData();

            Assert.Equal(new byte[] { 0x10, 0x55 }, data[0]);
            Assert.Null(data[1]);
            Assert.Equal((byte)0xFE, proxy.Reads[0].ScrAddr);
            Assert.Equal((byte)1, proxy.Reads[0].DeviceType);
        }

        [Fact]
        public void SenderReadsAndSyncReceivingCardReadReturnTheReply()
        {
            CardProxy proxy = new CardProxy();
            proxy.Answer = addr => new byte[] { 0x42 };

            PackageRequestReadData sender = Await(proxy.ReadOneSenderData(new SenderAddr("COM3", 2), new ReadDataStruct(0x00000030)));
            PackageRequestReadData card = proxy.ReadOneScannerDataSync(new ScannerAddr("COM3"), new ReadDataStruct(0x00000031));

            Assert.Equal((byte)2, sender.DesAddr);
            Assert.Equal(new byte[] { 0x42 }, sender.Data);
            Assert.True(card.VerifyRequestPackageIsOk());
        }

        [Fact]
        public void ScannerIpsAreReadAsCountThenFourBytesEach()
        {
            CardProxy proxy = new CardProxy();
            proxy.Answer = addr => addr == 0x13003000 ? new byte[] { 2, 0 } : new byte[] { 127, 0, 0, 1, 127, 0, 0, 2 };

            List<KeyValuePair<int, string>> ips = proxy.GetScannerIps("COM4");

            Assert.Equal(new[] { "127.0.0.1", "127.0.0.2" }, ips.Select(p => p.Value));
            Assert.Equal((ushort)0x3002, proxy.Reads[1].LowAddr);
            Assert.Equal(8, proxy.Reads[1].DataLength);
        }

        [Fact]
        public void PackageIsOkOnlyWithSuccessAckAndZeroAckCode()
        {
            PackageRequestReadData pack = new PackageRequestReadData { PackResult = PackageResults.ok, CommResult = CommResults.Ok, AckCode = 0 };
            Assert.True(pack.VerifyRequestPackageIsOk());

            pack.AckCode = 3;
            Assert.False(pack.VerifyRequestPackageIsOk());
            pack.AckCode = 0;
            pack.CommResult = CommResults.TimeOut;
            Assert.False(pack.VerifyRequestPackageIsOk());
            Assert.False(((PackageBase)null).VerifyRequestPackageIsOk());
        }

        [Fact]
        public void ServerIsValidOnlyWhenRegisteredWithEquipmentOnThePort()
        {
            CardProxy proxy = new CardProxy { IsRegisted = true };
            proxy.Table["COM1"] = new EquipmentInfo { EquipTypeCount = 1 };
            proxy.Table["COM2"] = new EquipmentInfo { EquipTypeCount = 0 };

            Assert.True(proxy.VerifyServerIsValid("COM1"));
            Assert.False(proxy.VerifyServerIsValid("COM2"));
            Assert.False(proxy.VerifyServerIsValid("COM9"));
            proxy.IsRegisted = false;
            Assert.False(proxy.VerifyServerIsValid("COM1"));
        }

        [Fact]
        public void LanguageTextFallsBackToTheDefaultForAMissingKey()
        {
            Hashtable table = new Hashtable { { "lbltitle", "Title" } };

            Assert.Equal("Title", table.GetLanguagesString("lblTitle", "x"));
            Assert.Equal("fallback", table.GetLanguagesString("lblNone", "fallback"));
        }
    }
}
