using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocolFramework;
using Nova.IO.Port;

namespace VirtualSendingCard
{
    /// <summary>
    /// Stand-in for a sending card (a device), for the server's virtual sender switch: it listens on
    /// a loopback TCP port and answers third-generation requests like a card reached over
    /// WAN/LAN. Writes are kept in a register memory (addressed by high and low address), reads
    /// return it (unwritten bytes read as 0), and every request is acknowledged with ack code 0.
    /// The module ID stands in the first two bytes of the memory, low byte first.
    /// </summary>
    public class VirtualSendingCard
    {
        private readonly Dictionary<uint, byte> _memory = new Dictionary<uint, byte>();
        private readonly object _memLock = new object();
        private TcpListener _listener;
        private Thread _acceptThread;
        private volatile bool _stop;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public VirtualSendingCard(ushort moduleID)
        {
            _memory[0] = (byte)moduleID;
            _memory[1] = (byte)(moduleID >> 8);
        }

        /// <summary>
        /// The loopback port it listens on, after Start.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Starts listening on 127.0.0.1 and returns the port.
        /// </summary>
        public int Start()
        {
            _stop = false;
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "VirtualSendingCard" };
            _acceptThread.Start();
            return Port;
        }

        public void Stop()
        {
            _stop = true;
            if (_listener != null)
            {
                _listener.Stop();
            }
            lock (_clients)
            {
                foreach (TcpClient c in _clients)
                {
                    c.Close();
                }
                _clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (!_stop)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                lock (_clients)
                {
                    _clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            UnPackagerThirdGeneration unpack = new UnPackagerThirdGeneration();
            byte[] buf = new byte[0];
            byte[] chunk = new byte[4096];
            try
            {
                NetworkStream stream = client.GetStream();
                while (!_stop)
                {
                    int n = stream.Read(chunk, 0, chunk.Length);
                    if (n <= 0)
                    {
                        return;
                    }
                    int old = buf.Length;
                    Array.Resize(ref buf, old + n);
                    Buffer.BlockCopy(chunk, 0, buf, old, n);

                    int consumed = 0;
                    while (consumed < buf.Length)
                    {
                        int offset = consumed, len;
                        if (unpack.GetIntactDatagram(buf, ref offset, buf.Length, null, out len) != ParsePackResults.Find)
                        {
                            break;
                        }
                        CommPackageRequestThirdGeneration request = unpack.UnPackage(buf, offset, len) as CommPackageRequestThirdGeneration;
                        consumed = offset + len;
                        if (request == null || request.Result != CommResults.Success)
                        {
                            continue;
                        }
                        byte[] reply = Answer(request);
                        stream.Write(reply, 0, reply.Length);
                    }
                    byte[] rest = new byte[buf.Length - consumed];
                    Buffer.BlockCopy(buf, consumed, rest, 0, rest.Length);
                    buf = rest;
                }
            }
            catch (Exception)
            {
                // The link was closed.
            }
            finally
            {
                client.Close();
            }
        }

        private byte[] Answer(CommPackageRequestThirdGeneration request)
        {
            uint address = ((uint)request.HighAddr << 16) | request.LowAddr;
            byte[] data = null;
            int dataLength = 0;
            lock (_memLock)
            {
                if (request.OpCode == OpCodeTypes.read)
                {
                    dataLength = request.ReplyDataLength;
                    data = new byte[dataLength];
                    for (int i = 0; i < dataLength; i++)
                    {
                        byte b;
                        data[i] = _memory.TryGetValue(address + (uint)i, out b) ? b : (byte)0;
                    }
                }
                else
                {
                    for (int i = 0; i < request.DataLength; i++)
                    {
                        _memory[address + (uint)i] = request.Data[i];
                    }
                }
            }
            return new CommPackageReplyThirdGeneration(request.SerialNum, request.OpCode, 0, request.DeviceType,
                request.DesAddr, request.ScrAddr, request.PortAddr, request.ScanBoardAddr, request.HighAddr, request.LowAddr,
                request.Reserved2, data, dataLength).Datagram;
        }
    }
}
