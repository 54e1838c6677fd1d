using System;
using System.Collections.Generic;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace Tests.LCTDataManagerTGDataManager
{
    /// <summary>
    /// Test double of the message server: answers each read with the bytes of Answer (or of Answerer), through the
    /// same reply text and parsing the real proxy uses, from another thread.
    /// </summary>
    public class FakeServerProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestReadData> Reads = new List<PackageRequestReadData>();
        public byte[] Answer = new byte[0];
        public Func<PackageRequestReadData, byte[]> Answerer;
        public Dictionary<string, EquipmentInfo> Table = new Dictionary<string, EquipmentInfo>();
        public PackageResults Result = PackageResults.ok;
        public bool Refuse;

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            Reads.Add(pack);
            if (Refuse)
            {
                return false;
            }
            byte[] answer = Answerer != null ? Answerer(pack) : Answer;
            new Thread(() =>
            {
                pack.DataLength = answer.Length;
                Array.Copy(answer, pack.Data ?? new byte[0], answer.Length);
                pack.PackResult = Result;
                pack.CommResult = CommResults.Ok;
                PackageRequestReadData reply = new PackageRequestReadData();
                reply.UnPackageReply(pack.MakePackageReply());
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(reply));
            }).Start();
            return true;
        }

        public bool IsRegisted { get { return true; } }
        public int HandshakeServerProviderInterval { get; set; }
        public object EquimentObject { get { return this; } }
        public Dictionary<string, EquipmentInfo> EquipmentTable { get { return Table; } }
        public void Initalize() { }
        public void Terminate() { }
        public bool ConnectController() { return false; }
        public bool ConnectController(string port) { return false; }
        public bool SendRequestReadFile(PackageRequestReadFile pack) { return false; }
        public bool SendRequestReadMemData(PackageRequestReadMemData pack) { return false; }
        public bool SendRequestWriteData(PackageRequestWriteData pack) { return false; }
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
}
