using System;
using System.Collections.Generic;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace Tests.PollingScannerRegister
{
    /// <summary>
    /// Test double of the message server: answers each read with the bytes Answerer gives, through
    /// the same reply text and parsing the real proxy uses, from another thread; like the real proxy
    /// it hands the request's UserToken on to the reply.
    /// </summary>
    public class CardProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestReadData> Reads = new List<PackageRequestReadData>();
        public Func<PackageRequestReadData, byte[]> Answerer = pack => new byte[0];
        public Dictionary<string, EquipmentInfo> Table = new Dictionary<string, EquipmentInfo>();
        public PackageResults Result = PackageResults.ok;

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            lock (Reads) { Reads.Add(pack); }
            byte[] answer = Answerer(pack);
            new Thread(() =>
            {
                pack.DataLength = answer.Length;
                Array.Copy(answer, pack.Data ?? new byte[0], answer.Length);
                pack.PackResult = Result;
                pack.CommResult = CommResults.Ok;
                PackageRequestReadData reply = new PackageRequestReadData();
                reply.UnPackageReply(pack.MakePackageReply());
                reply.UserToken = pack.UserToken;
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
