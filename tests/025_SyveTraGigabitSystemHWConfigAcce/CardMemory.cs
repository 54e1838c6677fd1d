using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace Tests.HWConfigAccessor
{
    /// <summary>
    /// Test double of the message server with the cards behind it: writes (data and files) go into
    /// a register memory, reads return it (unwritten bytes read as 0); every request completes with
    /// PackResult ok and ack AckCode (0 unless set) on one reply thread, in the order the requests
    /// came, as the server's port answers them. A sending card's registers
    /// (device type 0) are kept by card and address, a receiving card's also by port and card index.
    /// </summary>
    public class CardMemory : ILCTServerBaseProxy
    {
        private readonly Dictionary<Tuple<byte, byte, ushort, uint>, byte> _memory = new Dictionary<Tuple<byte, byte, ushort, uint>, byte>();
        public readonly List<PackageRequestWrite> Writes = new List<PackageRequestWrite>();
        public readonly Dictionary<string, EquipmentInfo> Table = new Dictionary<string, EquipmentInfo>();
        /// <summary>The ack code every reply carries (0: the card accepted the request).</summary>
        public byte AckCode;

        public CardMemory(string port, int senderCount)
        {
            Table[port] = new EquipmentInfo { EquipTypeCount = senderCount };
        }

        private static Tuple<byte, byte, ushort, uint> Key(PackageBase pack, int offset)
        {
            uint addr = (((uint)pack.HighAddr << 16) | pack.LowAddr) + (uint)offset;
            return pack.DeviceType == 0
                ? Tuple.Create(pack.DesAddr, (byte)0, (ushort)0, addr)
                : Tuple.Create(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, addr);
        }

        /// <summary>The bytes a card holds from an address on.</summary>
        public byte[] Read(byte sender, byte port, ushort scanner, uint addr, int length)
        {
            byte[] data = new byte[length];
            lock (_memory)
            {
                for (int i = 0; i < length; i++)
                {
                    byte b;
                    _memory.TryGetValue(Tuple.Create(sender, port, scanner, addr + (uint)i), out b);
                    data[i] = b;
                }
            }
            return data;
        }

        /// <summary>Puts bytes into a card's registers, as the card would hold them.</summary>
        public void Preset(byte sender, byte port, ushort scanner, uint addr, byte[] data)
        {
            lock (_memory)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    _memory[Tuple.Create(sender, port, scanner, addr + (uint)i)] = data[i];
                }
            }
        }

        private void Store(PackageBase pack, byte[] data, int length)
        {
            lock (_memory)
            {
                Writes.Add((PackageRequestWrite)pack);
                for (int i = 0; i < length; i++)
                {
                    _memory[Key(pack, i)] = data[i];
                }
            }
        }

        private readonly BlockingCollection<PackageBase> _replies = new BlockingCollection<PackageBase>();
        private Thread _replier;

        private void Complete(PackageBase pack)
        {
            lock (_replies)
            {
                if (_replier == null)
                {
                    _replier = new Thread(() =>
                    {
                        foreach (PackageBase reply in _replies.GetConsumingEnumerable())
                        {
                            reply.PackResult = PackageResults.ok;
                            reply.CommResult = CommResults.Ok;
                            reply.AckCode = AckCode;
                            reply.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(reply));
                        }
                    }) { IsBackground = true };
                    _replier.Start();
                }
            }
            _replies.Add(pack);
        }

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            Store(pack, pack.Data, pack.DataLength);
            Complete(pack);
            return true;
        }

        public bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            byte[] data = File.ReadAllBytes(pack.FileNameWithPath);
            Store(pack, data, data.Length);
            Complete(pack);
            return true;
        }

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            pack.DataLength = pack.ReplyDataLength;
            lock (_memory)
            {
                for (int i = 0; i < pack.DataLength; i++)
                {
                    byte b;
                    _memory.TryGetValue(Key(pack, i), out b);
                    pack.Data[i] = b;
                }
            }
            Complete(pack);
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
        public bool SendRequestWriteMemData(PackageRequestWriteMemData pack) { return false; }
        public bool SendCombinationRequest(PackageRequestCombination pack) { return false; }
        public bool CancelServerAllSend() { return false; }
        public bool CancelServerSend(string portName) { return false; }
        public bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result) { result = 0; return true; }
        public bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result) { result = 0; return true; }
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
