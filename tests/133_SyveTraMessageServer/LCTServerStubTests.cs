using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using Nova.Message.Common;
using Nova.Process;
using SyveTra.Message.Server;
using SyveTra.Message.Server.ControllerProcessor;
using Xunit;

namespace Tests.MessageServer
{
    /// <summary>
    /// The stub's message handling and send loop, driven as the message window drives them (its
    /// handler for a WM_COPYDATA from a client), against the virtual sender. The window itself and
    /// the notify thread that sends to client windows need user32, so the notifications are read
    /// from the stub's queue.
    /// </summary>
    [Collection("MessageServerLinks")]
    public class LCTServerStubTests : IDisposable
    {
        private const int WM_COPYDATA = 0x4A;
        private static readonly IntPtr Client = (IntPtr)0x1234;
        private readonly ControllerProcessor _processor;
        private readonly LCTServerStub _stub;
        private readonly string _port;

        public LCTServerStubTests()
        {
            _processor = new ControllerProcessor
            {
                IsStartCOMController = false,
                IsStartUSBController = false,
                IsStartWLanController = false,
                IsAutoDetectController = false,
                IsEnableVirtualSender = true
            };
            _processor.Start();
            for (int i = 0; i < 200 && _processor.EquipmentTable.Count == 0; i++) Thread.Sleep(20);
            _port = _processor.EquipmentTable.Keys.Single();
            _stub = new LCTServerStub("LCTServerStubTests", _processor);
        }

        public void Dispose()
        {
            Field("_bTeminate").SetValue(_stub, true);
            _processor.Stop();
        }

        private FieldInfo Field(string name)
        {
            return typeof(LCTServerStub).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private int Receive(int msg, MessageIDs id, string data, int lParam = 0)
        {
            var cds = new COPYDATASTRUCT { dwData = Client, lpData = data, cbData = data.Length + 1 };
            return (int)typeof(LCTServerStub).GetMethod("ReceivedMessage", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_stub, new object[] { msg, (int)id, cds, lParam });
        }

        private NotifyStruct WaitNotify(NotifyTypes type)
        {
            var queue = (ConcurrentQueue<NotifyStruct>)Field("_notifyQueue").GetValue(_stub);
            for (int i = 0; i < 300; i++)
            {
                NotifyStruct found = queue.FirstOrDefault(n => n.Notify == type);
                if (found != null) return found;
                Thread.Sleep(20);
            }
            return null;
        }

        private void StartSendLoop()
        {
            var loop = (ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), _stub,
                typeof(LCTServerStub).GetMethod("SendLoopNewV3", BindingFlags.NonPublic | BindingFlags.Instance));
            new Thread(loop) { IsBackground = true }.Start();
        }

        [Fact]
        public void Register_RepliesWithTheEquipmentTableAndVersion_InTheClientsFormat()
        {
            Assert.Equal(1, Receive(WM_COPYDATA, MessageIDs.register, "clientWnd&###&-Lite"));

            NotifyStruct reply = WaitNotify(NotifyTypes.registerReply);
            Assert.Equal(Client, reply.WndHandle);
            string[] parts = reply.Info.Split(PackageBase.PACKAGE_SEPARATOR);
            Assert.Equal(_port + "/12545/1", parts[0]);
            Assert.Equal("3.1.1", parts[2]);
            var msg = SyveTra.Message.Client.CommonMethed.DeserializeXml<SyveTra.Message.Client.EquipmentInfoMsg>(parts[1]);
            Assert.Equal(_port, msg.CommPort);
            Assert.Equal((ushort)0x3101, msg.ModuleID);
            Assert.Equal("Virtual Sender", msg.SenderName);
        }

        [Fact]
        public void WriteThenRead_GoToTheController_AndTheReplyCarriesTheData()
        {
            StartSendLoop();
            var write = new PackageRequestWriteData(_port, 0, 0, 0, 0, 0, 0, 0x10, 0, 2000, "w", false, new byte[] { 1, 2, 3, 4 }, 4, null, null);
            Receive(WM_COPYDATA, MessageIDs.requestWriteData, write.MakePackageRequest());
            var done = new PackageRequestWriteData();
            Assert.True(done.UnPackageReply(WaitNotify(NotifyTypes.completeRequestWriteData).Info));
            Assert.Equal(PackageResults.ok, done.PackResult);
            Assert.NotNull(WaitNotify(NotifyTypes.beginRequestReply));

            var read = new PackageRequestReadData(_port, 0, 0, 0, 0, 0, 0, 0x10, 0, 2000, "r", 4, null, null);
            Receive(WM_COPYDATA, MessageIDs.requestReadData, read.MakePackageRequest());
            var got = new PackageRequestReadData();
            Assert.True(got.UnPackageReply(WaitNotify(NotifyTypes.completeRequestReadData).Info));
            Assert.Equal(PackageResults.ok, got.PackResult);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, got.Data.Take(4).ToArray());
        }

        [Fact]
        public void Request_ForAPortWithoutController_CompletesAsInvalidPort_AndCancelAllEndsQueuedOnes()
        {
            var read = new PackageRequestReadData("COM99", 0, 0, 0, 0, 0, 0, 0, 0, 1000, "r", 4, null, null);
            Receive(WM_COPYDATA, MessageIDs.requestReadData, read.MakePackageRequest());
            // A reply without data is read through the read package's common fields.
            var got = new PackageRequestRead();
            Assert.True(got.UnPackageReply(WaitNotify(NotifyTypes.completeRequestReadData).Info));
            Assert.Equal(PackageResults.invalidPort, got.PackResult);

            // No send loop runs here, so the write stays queued until the cancel.
            var write = new PackageRequestWriteData(_port, 0, 0, 0, 0, 0, 0, 0, 0, 1000, "w", false, new byte[] { 9 }, 1, null, null);
            Receive(WM_COPYDATA, MessageIDs.requestWriteData, write.MakePackageRequest());
            Receive(WM_COPYDATA, MessageIDs.cancelServerAllSend, "");
            var cancelled = new PackageRequestWriteData();
            Assert.True(cancelled.UnPackageReply(WaitNotify(NotifyTypes.completeRequestWriteData).Info));
            Assert.Equal(PackageResults.cancel, cancelled.PackResult);
        }

        [Fact]
        public void SpecialOperation_StopsReconnecting_UntilItEnds()
        {
            Assert.Equal(1, Receive(1034, MessageIDs.startSpecialPacke, "", (5 << 16) + 10));
            Assert.False(_processor.AllowCurrReconnect);
            // While one runs, another start is answered with the running operation's ID.
            Assert.Equal(5, Receive(1034, MessageIDs.startSpecialPacke, "", (6 << 16) + 10));

            Receive(1034, MessageIDs.endSpecialPacke, "", 5 << 16);
            Assert.True(_processor.AllowCurrReconnect);
        }

        [Fact]
        public void NotifyThread_WaitsForTheClientTable_WhileARegistrationHoldsIt()
        {
            object tableLock = Field("_wndTableObj").GetValue(_stub);
            var queue = (ConcurrentQueue<NotifyStruct>)Field("_notifyQueue").GetValue(_stub);
            var notify = (ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), _stub,
                typeof(LCTServerStub).GetMethod("NotifyThreadFun", BindingFlags.NonPublic | BindingFlags.Instance));
            lock (tableLock)
            {
                new Thread(notify) { IsBackground = true }.Start();
                queue.Enqueue(new NotifyStruct(NotifyTypes.EquipmentChangeNotify, "", Client));
                queue.Enqueue(new NotifyStruct(NotifyTypes.EquipmentChangeNotify, "", Client));
                for (int i = 0; i < 150 && queue.Count == 2; i++) Thread.Sleep(20);
                Thread.Sleep(500);
                // The thread took the first notice and waits to copy the table, so the second stays queued.
                Assert.Single(queue);
            }
            for (int i = 0; i < 150 && !queue.IsEmpty; i++) Thread.Sleep(20);
            Assert.Empty(queue);
        }
    }
}
