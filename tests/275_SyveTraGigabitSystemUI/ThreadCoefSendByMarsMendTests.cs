extern alias UI275;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;
using UI275::SyveTra.GigabitSystem.UI;
using UI275::SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using UI275::SyveTra.GigabitSystem.UI.Model;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class ThreadCoefSendByMarsMendTests
    {
        /// <summary>
        /// A 4 x 2 card with only its left half selected goes out row by row; the card rejects the
        /// first row and takes the second. The card must stay among the failed ones.
        /// </summary>
        [Fact]
        public void PartialCardWithAFailedEarlierRowIsNotReportedAsSent()
        {
            var proxy = new CoefWriteProxy { AckFor = pack => pack.Tag.EndsWith("-0") ? (byte)1 : (byte)0 };
            var sender = new ThreadCoefSendByMars { ServerProxy = proxy };
            ProtocolEncapsulationSendDataResultChangedEventArgs result = null;
            var done = new ManualResetEvent(false);
            sender.ProtocolEncapsulationSendDataResultChanged += (s, e) => { result = e; done.Set(); };
            sender.Start();

            var card = new QueueCorrectionCofeOriginal("COM1", 0, 0, 0, 0x1000, new byte[2 * 2 * 2], 4, 2,
                new Rectangle(0, 0, 2, 2), 2, true, true);
            sender.EnqueueTask(card);

            Assert.True(done.WaitOne(20000));
            sender.Dispose();
            Assert.Equal(2, proxy.Writes.Count);
            Assert.True(result.ResultData);
            Assert.Empty(result.SuccessData);
            Assert.Single(result.FailData);
        }
    }

    /// <summary>Answers every write from another thread with the ack code AckFor gives; an exception
    /// thrown by the reply handler is kept in Errors.</summary>
    internal class CoefWriteProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
        public Func<PackageRequestWriteData, byte> AckFor = pack => 0;
        public List<Exception> Errors = new List<Exception>();
        public int Replies;

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Writes) { Writes.Add(pack); }
            byte ack = AckFor(pack);
            new Thread(() =>
            {
                pack.AckCode = ack;
                pack.PackResult = PackageResults.ok;
                pack.CommResult = CommResults.Ok;
                try { pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack)); }
                catch (Exception ex) { lock (Errors) { Errors.Add(ex); } }
                Interlocked.Increment(ref Replies);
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
}
