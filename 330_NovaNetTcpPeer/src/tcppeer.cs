/*
 * Implements a TCP client peer. TcpPeerClient opens a blocking connection, sets keep-alive options
 * on the socket, and wraps the socket in a Session that owns a receive buffer. It then keeps one
 * asynchronous receive pending, so receives form a chain: each completion in ReceiveCallback
 * copies the bytes into a ReceiveDataEventArgs, raises ReceiveDataEvent, then posts the next
 * receive. A zero-length read, a failed send, or a receive error on the current open session all
 * go through Close, which closes the Session, clears the client's reference and raises
 * DisconnectedEvent. TcpPeerBase supplies the send loop, the receive posting and the keep-alive
 * setup that the client uses.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Nova.Net.TcpPeer
{
    #region 网络传输委托类型
    /// <summary>
    /// 事件－网络连接断开时发生
    /// </summary>
    public delegate void DisconnectedEventHandler(object sender, EventArgs args);
    /// <summary>
    /// 事件－当收到数据时发生
    /// </summary>
    public delegate void ReceiveDataEventHandler(Object sender, ReceiveDataEventArgs e);
    /// <summary>
    /// 事件－网络事件
    /// </summary>
    public delegate void NetEventHandler(Object sender, NetEventArgs e);
    /// <summary>
    /// 事件－客户端连接关闭时发生
    /// </summary>
    public delegate void ClientClosedHandler(Object sender, NetEventArgs e);
    /// <summary>
    /// 异步连接的委托类型和异步连接的事件
    /// </summary>
    public delegate void AsyConnectEventHandler(Object sender, AsyConnectEventArgs args);
    #endregion
    /// <summary>
    /// 提供用于网络传输的事件所需的数据
    /// </summary>
    public class NetEventArgs : EventArgs
    {
        /// <summary>
        /// 发起事件的Session
        /// </summary>
        public Session ClientSession
        {
            get { return _session; }
        }

        /// <summary>
        /// Set once by the constructor and never replaced, so the event always reports the Session
        /// it was built with.
        /// </summary>
        Session _session = null;
        public NetEventArgs(Session client)
        {
            _session = client;
        }
    }

    /// <summary>
    /// 提供收到数据事件所需的数据
    /// </summary>
    public class ReceiveDataEventArgs : NetEventArgs
    {
        /// <summary>
        /// 获取数据缓冲
        /// </summary>
        public byte[] Datagram
        {
            get { return _datagram; }
        }
        /// <summary>
        /// 获取数据长度
        /// </summary>
        public int DatagramLength
        {
            get { return _datagramLength; }
        }

        byte[] _datagram = null;
        int _datagramLength = 0;
        public ReceiveDataEventArgs(Session client, byte[] datagram, int datagramLength)
            : base(client)
        {
            // 拷贝数据到事件参数自己的缓冲区

            _datagram = new byte[datagramLength];
            // Only the first datagramLength bytes are copied, into a buffer of exactly that size;
            // e.g. 10 bytes received into the 64 KB session buffer give a 10-byte Datagram that
            // stays valid after the next receive overwrites the session buffer. Array.Copy throws
            // if datagramLength is negative or larger than the source array.
            System.Array.Copy(datagram, _datagram, datagramLength);
            _datagramLength = datagramLength;
        }
    }

    /// <summary>
    /// 表示异步连接远程服务器的结果的事件
    /// </summary>
    public class AsyConnectEventArgs : EventArgs
    {
        private string _remoteIP;
        private int _remotePort;
        private bool _bAsyConnectSuccess;//表征异步连接是否成功建立

        public string RemoteIP
        {
            get { return _remoteIP; }
        }
        public int RemotePort
        {
            get { return _remotePort; }
        }

        public bool IsAsyConnectSuccess
        {
            get { return _bAsyConnectSuccess; }
        }

        public AsyConnectEventArgs(string remoteIP, int remotePort, bool bAsyConnectSuccess)
        {
            _remoteIP = remoteIP;
            _remotePort = remotePort;
            _bAsyConnectSuccess = bAsyConnectSuccess;

        }
    }

    /// <summary>
    /// 提供异步连接的连接信息，传入异步回调函数的参数。
    /// </summary>
    public class AsyConnectInfo
    {
        //远程服务IP、端口、等待建立连接的时间（异步连接）、异步连接的回调函数
        private string _remoteIP;
        private int _remotePort;
        private long _waitTime;
        private AsyConnectEventHandler _asyConEveHandler;

        public string RemoteIP
        {
            get { return _remoteIP; }
        }
        public int RemotePort
        {
            get { return _remotePort; }
        }
        public long WaitTime
        {
            get { return _waitTime; }
        }
        public AsyConnectEventHandler AsyConEveHandler
        {
            get { return _asyConEveHandler; }
        }

        public AsyConnectInfo(string remoteIP, int remotePort, long waitTime, AsyConnectEventHandler asyConEveHandler)
        {
            _remoteIP = remoteIP;
            _remotePort = remotePort;
            _waitTime = waitTime;
            _asyConEveHandler = asyConEveHandler;

        }
    }

    /// <summary>
    /// Session的状态
    /// </summary>
    public enum SessionState
    {
        /// <summary>
        /// A Session becomes Open in its constructor and Close in Session.Close; nothing shown ever
        /// moves it back to Open.
        /// </summary>
        Open, Close
    };

    /// <summary>
    /// Session对象在一个Client从连接到断开之间始终存在
    /// 应用程序能够访问Session对象，特别是收到的数据缓冲

    /// </summary>
    public class Session
    {
        /// <summary>
        /// 用于表征无效的Session的ID
        /// </summary>
        public const Int32 INVALID_ID = -1;
        public Int32 ReceiveBufferSize
        {
            get { return _receiveBufferSize;}
        }

        public String SessionID
        {
            get { return _sessionID; }
        }
        public Socket ClientSocket
        {
            get { return _clientSocket; }
        }
        public byte[] ReceiveDataBuffer
        {
            get { return _receiveDataBuffer; }
        }

        /// <summary>
        /// 获取与之通信的远程IP
        /// </summary>
        public string SessionIp
        {
            get
            {
                // Returns the address given to the constructor, not one read from the socket, and
                // an empty string when the Session has no socket.
                if (_clientSocket == null)
                {
                    return "";
                }
                return _remoteIP;
            }
        }

        /// <summary>
        /// 获取与之通信的远程端口
        /// </summary>
        public Int32 SessionPort
        {
            get
            {
                // -1 means no port is known because the Session has no socket.
                Int32 nPort = -1;
                if (_clientSocket == null)
                {
                    return nPort;
                }
                return _remotePort;
            }
        }

        /// <summary>
        /// 获取Session的状态
        /// </summary>
        public SessionState SState
        {
            get { return _sstate; }
        }

        Int32 _receiveBufferSize = 0;
        String _sessionID = "";
        Socket _clientSocket = null;
        /// <summary>
        /// Allocated once per Session at ReceiveBufferSize bytes and reused by every receive; Close
        /// sets it to null.
        /// </summary>
        byte[] _receiveDataBuffer = null;
        string _remoteIP = "";	//与会话绑定的remote需要重新赋值，原因是会话可以被复用。
        Int32 _remotePort = -1;
        /// <summary>
        /// Session当前的状态，当一个Session和Client关联是它是Open的，当Client断开时Session的状态为Close
        /// </summary>
        SessionState _sstate = SessionState.Close;

        /// <summary>
        /// Each Session gets a fresh GUID string as its ID, so two Sessions to the same endpoint
        /// still differ by ID.
        /// </summary>
        public Session(Socket ClientSocket, string remoteIP, int remotePort, int receiveBufSize)
        {
            _clientSocket = ClientSocket;
            _sstate = SessionState.Open;
            _sessionID = Guid.NewGuid().ToString();
            _receiveBufferSize = receiveBufSize;
            _receiveDataBuffer = new byte[_receiveBufferSize];
            _remotePort = remotePort;
            _remoteIP = remoteIP;
        }
        /// <summary>
        /// 当客户端断开时断开Socket的连接
        /// </summary>

        public void Close()
        {
            try
            {
                // The state is set to Close before the socket is touched, so a receive callback
                // that checks SState sees Close once closing has begun.
                _sstate = SessionState.Close;

                _receiveDataBuffer = null;
                // Shutdown can throw, for example when the socket is not connected, and it has its
                // own catch so that Socket.Close still runs afterwards.
                try
                {
                    _clientSocket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }
                // The outer catch swallows any remaining exception, such as one from a null
                // socket, so callers never see Close fail.
                _clientSocket.Close();
            }
            catch (Exception)
            {
            }
        }

        public override bool Equals(Object obj)
        {

            if (this == null && obj == null)
            {
                return true;
            }
            else if (this == null && obj != null)
            {
                return false;
            }
            else if (this != null && obj == null)
            {
                return false;
            }

            Session sessObj = (Session)obj;
            // Two Sessions are equal when their GUID strings match.
            return _sessionID == sessObj.SessionID;

        }

        /// <summary>
        /// 得到hash值
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// 提供连接接入和收到数据的处理框架的实现
    /// 可以通过重载相关的事件处理函数来实现数据的处理
    /// </summary>
    public abstract class TcpPeerBase
    {
        public long _sequence = 0;
        /// <summary>
        /// Static and shared by every peer: 64 * 1024 = 65536 bytes, used for the socket send and
        /// receive buffers and for each Session's receive buffer.
        /// </summary>
        public static Int32 DEFAULT_BUFFER_SIZE = 64 * 1024;    // 64 kb
        protected object _closeObj = new object();

        /// <summary>
        /// 启动Peer对象
        /// </summary>
        public TcpPeerBase()
        {
        }

        /// <summary>
        /// 异步回调函数
        /// 负责处理收到客户端数据时的处理
        /// </summary>
        protected abstract void ReceiveCallback(IAsyncResult iar);

        /// <summary>
        /// 发送一段数据
        /// </summary>
        /// <param name="data">待发送的数据</param>
        protected Int32 SendBytesToRemote(Session remoteSession, byte[] data, int dataLength)
        {
            try
            {
                // nSend counts the bytes still unsent, and the offset is dataLength - nSend,
                // because Socket.Send may accept fewer bytes than requested. E.g. for 100 bytes,
                // if the first Send returns 60, nSend becomes 40 and the next call sends from
                // offset 60 with count 40.
                int nSend = dataLength;
                while (nSend != 0)
                {
                    nSend -= remoteSession.ClientSocket.Send(data, (dataLength - nSend), nSend, SocketFlags.None);
                }

                // On success the full requested length is returned, and a zero length skips the
                // loop and returns 0. Any exception, including one caused by a null session, turns
                // into -1.
                return dataLength;
            }
            catch (Exception)
            {
            }
            return -1;
        }




        /// <summary>
        /// 异步接收客户端发送的数据
        /// </summary>
        /// <param name="session">管理连接的session对象</param>
        protected virtual void ReceiveInternal(Session session)
        {
            // The receive always asks for the whole buffer, and the Session is passed as the async
            // state so that ReceiveCallback can recover it and post the next receive.
            try
            {
                // Exceptions from BeginReceive, such as on a closed socket, close the session so
                // that its state reports Close.
                session.ClientSocket.BeginReceive(session.ReceiveDataBuffer, 0, session.ReceiveBufferSize, SocketFlags.None, new AsyncCallback(this.ReceiveCallback), session);
            }
            catch (Exception)
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        private readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds the Windows keep-alive structure of three 32-bit unsigned values: the on/off
        /// flag, then the idle time and the probe interval in milliseconds. Marshal.SizeOf(uint) is
        /// 4, so the array is 12 bytes with the values at offsets 0, 4 and 8, laid out by
        /// BitConverter in machine byte order.
        /// </summary>
        protected virtual void KeepAlive(bool isCheckAlive, uint checkAliveStartTime, uint checkAliveInterval, Socket socket)
        {
            try
            {
                uint dummy = 0;
                uint on = 0;
                if (isCheckAlive)
                {
                    on = 1;
                }
                byte[] inOptionValues = new byte[Marshal.SizeOf(dummy) * 3];
                BitConverter.GetBytes(on).CopyTo(inOptionValues, 0);
                BitConverter.GetBytes(checkAliveStartTime).CopyTo(inOptionValues, Marshal.SizeOf(dummy));
                BitConverter.GetBytes(checkAliveInterval).CopyTo(inOptionValues, Marshal.SizeOf(dummy) * 2);
                string str = "";
                for (int i = 0; i < inOptionValues.Length; i++)
                {
                    // Each byte is appended as a decimal number with no separator, so the logged
                    // string is a diagnostic trace only.
                    str += inOptionValues[i];
                }
                logger.InfoFormat("inOptionValues的值为:" + str);
                socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so a connection still goes ahead without
                // keep-alive settings.
                logger.Error("TCPPEER-KEEPALIVE异常", ex);
            }
        }
    }


    /// <summary>
    /// 通过继承TcpPeerBase类实现的网络客户端类
    /// 该类与指定的远程服务器进行连接和通信。
    /// </summary>
    public class TcpPeerClient : TcpPeerBase, IDisposable
    {
        /// <summary>
        /// 与之通信的远程IP
        /// </summary>
        public String RemoteIp
        {
            get
            {
                return _remoteIp;
            }
        }

        /// <summary>
        /// 与之通信的远程端口
        /// </summary>
        public Int32 RemotePort
        {
            get
            {
                return _remotePort;
            }
        }


        /// <summary>
        /// 是否已经处于连接状态
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // True only while a Session exists and is still Open; a Session closed by a
                // receive failure reads as not connected even before Close clears the reference.
                if (_session != null)
                {
                    return (_session.SState) == SessionState.Open;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 事件－已经收到了数据
        /// </summary>
        public event ReceiveDataEventHandler ReceiveDataEvent;
        protected virtual void OnReceiveData(Object sender, ReceiveDataEventArgs args)
        {
            if (ReceiveDataEvent != null)
            {
                // The client itself is always passed as the sender, whatever sender the caller
                // supplied.
                ReceiveDataEvent(this, args);
            }
        }


        /// <summary>
        /// 事件－网络连接断开后发生
        /// </summary>
        public event DisconnectedEventHandler DisconnectedEvent;

        protected virtual void OnDisconnected(Object sender, EventArgs args)
        {
            if (DisconnectedEvent != null)
            {
                // Unlike OnReceiveData, this forwards the sender it was given.
                DisconnectedEvent(sender, args);
            }
        }

        #region 成员变量
        /// <summary>
        /// 服务器的IP地址
        /// </summary>
        private String _remoteIp = "127.0.0.1";
        /// <summary>	
        /// 服务器的端口
        /// </summary>
        private Int32 _remotePort = 9999;

        /// <summary>
        /// 维护网络连接的Session对象
        /// </summary>
        Session _session = null;

        /// <summary>
        /// 维护KeepAlive时间
        /// </summary>
        protected int keepAlive = unchecked((int)IOControlCode.KeepAliveValues);

        protected byte[] inValue = new byte[]
                        {
                            1,0,0,0,
                            0x20,0x4E,0,0,
                            0xD0,0x07,0,0
                        };
        #endregion

        /// <summary>
        /// These values go into the keep-alive structure: probing starts after 30000 ms of idle
        /// time, and probes are sent 500 ms apart.
        /// </summary>
        private readonly bool IsCheckAlive = true;
        private readonly uint CheckAliveStartTime = 30000;
        private readonly uint CheckAliveInterval = 500;

        public TcpPeerClient()
        {
        }

        /// <summary>
        /// 关闭客户端
        /// </summary>
        public void Dispose()
        {
            // Dispose only closes the Session. It neither clears _session nor raises
            // DisconnectedEvent, whereas Close does both.
            if (_session != null)
            {
                _session.Close();
            }
        }

        private object _recvMux = new object();
        /// <summary>
        /// 连接远程S服务，并启动数据接收线程
        /// </summary>
        public bool Connect(String remoteIP, Int32 remotePort, long waitTime)
        {
            // An already open Session short-circuits the call, so it returns true without
            // reconnecting even if a different address or port is passed.
            if (_session != null && _session.SState == SessionState.Open)
            {
                return true;
            }
            if (!ConnectInternal(remoteIP, remotePort))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 连接到远程的服务器
        /// </summary>
        private bool ConnectInternal(String remoteIP, Int32 remotePort)
        {
            // The endpoint is stored before connecting, so RemoteIp and RemotePort reflect the
            // latest attempt even if it fails.
            _remoteIp = remoteIP;
            _remotePort = remotePort;
            Socket clientSocket = null;
            try
            {
                // 创建客户端Socket
                clientSocket =
                        new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                clientSocket.ReceiveBufferSize = DEFAULT_BUFFER_SIZE;
                clientSocket.SendBufferSize = DEFAULT_BUFFER_SIZE;
                //远程服务器端点
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(_remoteIp), _remotePort);
                // 连接远程服务器
                clientSocket.Connect(remoteEP);
                // Socket.Connect is a blocking call that throws on failure; this check covers a
                // socket that returns without being connected.
                if (!clientSocket.Connected)
                {
                    clientSocket.Close();
                    return false;
                }
                // Keep-alive is set before the Session is created, and the first receive is posted
                // only after _session is assigned, so the callback's comparison with _session
                // matches.
                KeepAlive(IsCheckAlive, CheckAliveStartTime, CheckAliveInterval, clientSocket);
                // 创建Session管理代理对象
                _session = new Session(clientSocket, _remoteIp, _remotePort, TcpPeerBase.DEFAULT_BUFFER_SIZE);

                //异步接受数据
                ReceiveInternal(_session);
                return true;
            }
            catch (Exception)
            {
                // A parse error or a refused connection lands here: the new socket is closed and
                // false is returned, and any earlier _session reference is left as it was.
                if (clientSocket != null)
                {
                    clientSocket.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            // Close raises DisconnectedEvent on every call, even when there is no Session, because
            // the event is raised outside the null check.
            if (_session != null)
            {
                _session.Close();
                _session = null;
            }
            OnDisconnected(this, new EventArgs());
        }

        /// <summary>
        /// 发送消息到远端，如果发送失败则连接被关闭
        /// </summary>
        /// <param name="datagram">待发送的数据</param>
        /// <param name="datagramLength">待发送的数据的长度</param>
        public Int32 SendBytes(byte[] datagram, Int32 datagramLength)
        {
            // Success returns 0 rather than a byte count. With a null _session the send throws
            // internally and returns -1, which then runs Close and raises DisconnectedEvent.
            if ((SendBytesToRemote(_session, datagram, datagramLength)) == -1)
            {
                Close();
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 开启异步接收程序处理收到的数据
        /// </summary>
        protected override void ReceiveInternal(Session session)
        {
            base.ReceiveInternal(session);
            // The base method closes the Session when BeginReceive throws, and this check then
            // runs the client Close so that _session is cleared and the event is raised. The == is
            // a reference comparison, so a Session from an older connection never closes the
            // current one.
            if (session != null && session.SState == SessionState.Close && session == _session)
            {
                Close();
            }
        }

        /// <summary>
        /// 异步回调函数
        /// 处理收到了数据
        /// </summary>
        protected override void ReceiveCallback(IAsyncResult iar)
        {
            try
            {

                // The async state is the Session that ReceiveInternal passed to BeginReceive.
                Session session = (Session)iar.AsyncState;
                Socket clientSocket = session.ClientSocket;
                try
                {
                    Int32 nReceivedDataLength = clientSocket.EndReceive(iar);

                    // EndReceive returning 0 means the remote side closed the connection in an
                    // orderly way.
                    if (nReceivedDataLength == 0)
                    {
                        try
                        {
                            Close();
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                    else
                    {
                        //2.调用事件通知上层应用
                        OnReceiveData(this, new ReceiveDataEventArgs(session, session.ReceiveDataBuffer, nReceivedDataLength));
                        // The next receive is posted only after the event handlers return, so
                        // handlers run one after another on the callback thread, never at the same
                        // time.
                        ReceiveInternal(session);
                    }


                }
                catch (ObjectDisposedException ode)
                {
                    // Raised when EndReceive runs on a socket already closed by Close; it is
                    // ignored, and because no new receive is posted, the receive chain ends here.
                    if (ode != null)
                    {
                        ode = null;
                    }
                }
                catch (Exception)
                {
                    // Any other error on the current, still open session, a socket error
                    // included, closes the connection and raises the disconnected event; a
                    // session being closed by Close is left.
                    if (session == _session && session.SState == SessionState.Open)
                    {
                        //断开
                        Close();
                    }
                }

            }
            catch (Exception)
            {
            }

        }

    }
}
