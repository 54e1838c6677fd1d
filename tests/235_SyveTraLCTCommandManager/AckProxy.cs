using System;
using System.Collections.Generic;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace Tests.LCTCommandManager
{
    /// <summary>
    /// Test double of the message server: records each write and read, answers writes with the
    /// card's Ack with the result WriteResult gives (or refuses those that Refuse picks) and reads with the bytes Answer gives for
    /// the register address, from another thread, as the server does.
    /// </summary>
    public class AckProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
        public List<PackageRequestReadData> Reads = new List<PackageRequestReadData>();
        public Func<PackageRequestWriteData, bool> Refuse = w => false;
        public Func<PackageRequestWriteData, PackageResults> WriteResult = w => PackageResults.ok;
        public Func<uint, byte[]> Answer = addr => null;
        public Dictionary<string, EquipmentInfo> Table = new Dictionary<string, EquipmentInfo>();

        public AckProxy(params string[] ports)
        {
            foreach (string port in ports)
            {
                Table[port] = new EquipmentInfo { EquipTypeCount = 1 };
            }
        }

        public static uint Address(PackageBase pack)
        {
            return ((uint)pack.HighAddr << 16) | pack.LowAddr;
        }

        public virtual bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Writes) { Writes.Add(pack); }
            if (Refuse(pack)) return false;
            Reply(pack, () => pack.PackResult = WriteResult(pack));
            return true;
        }

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            lock (Reads) { Reads.Add(pack); }
            byte[] answer = Answer(Address(pack));
            if (answer == null) return false;
            Reply(pack, () =>
            {
                pack.DataLength = answer.Length;
                Array.Copy(answer, pack.Data, answer.Length);
                pack.PackResult = PackageResults.ok;
            });
            return true;
        }

        private void Reply(PackageBase pack, Action fill)
        {
            new Thread(() =>
            {
                fill();
                pack.CommResult = CommResults.Ack;
                pack.AckCode = 0;
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }).Start();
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
