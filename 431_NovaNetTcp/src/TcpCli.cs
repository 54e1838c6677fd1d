/*
 * Connects a client to a server over a command socket and, in double-port mode, a second file
 * socket, then runs a handshake. It asks for an ActiveInfoID on the command connection and waits
 * on a monitor until OnRecvActiveInfoID supplies it. It then registers the file connection with
 * that ID and waits again until OnRecvConnectRes reports acceptance or refusal. The two
 * TcpPeerClient objects pass received bytes to ParseCmd and ParseFile under separate locks, and
 * _clientActiveInfo is the state shared by handlers, cancel methods and a once-per-second receive
 * timeout timer. Outgoing commands always use the command socket, and Close tears down sockets,
 * active info and, through Dispose, the peers and timer.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Nova.Net.TcpPeer;
using Nova.Data.Resolver;
using System.Net.Sockets;
using System.Net;

namespace Nova.Net.Tcp
{
    /// <summary>
    /// Holds at most one server connection at a time, kept in _clientActiveInfo, which is replaced
    /// on each Connect and set to null at the end of Close.
    /// </summary>
    public class TcpCli : TcpBase
    {
        /// <summary>
        /// Initial value of _remoteActiveInfoID, kept until the server's ActiveInfoID reply
        /// arrives.
        /// </summary>
        private const int INVALID_SESSIONID = -1;       //服务端无效的sessionID

        /// <summary>
        /// Null before the first Connect and after Close; every handler and public member that
        /// reads it checks for null or relies on IsConnected first, except the file receive path.
        /// </summary>
        private ActiveConnectInfo _clientActiveInfo = null; //客户端主要信息
        /// <summary>
        /// Guards AsyConnect so a second asynchronous connect is ignored while one is running;
        /// AsyConnectThreadCallBack clears it after the callback has been started.
        /// </summary>
        private bool _isConnecting = false;                 //是否正在连接标识
        Thread AsyConnectThread;                            //异步连接线程
        /// <summary>
        /// Filled in by OnRecvActiveInfoID and sent back in the RegistFileConnected command, so the
        /// server can tie the file socket to the command socket it already knows.
        /// </summary>
        private int _remoteActiveInfoID = INVALID_SESSIONID;    //服务器上主动信息的ID

        private object _waitActiveInfoIDMutex = new object();   //获得ActiveInfoID的同步对象
        /// <summary>
        /// Set under _waitActiveInfoIDMutex by OnRecvActiveInfoID and reset by Connect after
        /// waiting. Connect checks it before waiting, so a reply that arrives before Connect enters
        /// the lock is not lost.
        /// </summary>
        private bool _isRecvActiveInfoID = false;               //是否收到ActiveInfoID

        private object _waitConnectResMutex = new object();     //等待连接结果的同步对象
        /// <summary>
        /// Same handshake-flag pattern as _isRecvActiveInfoID, for the connect result;
        /// _isConnectSuccess carries the result itself.
        /// </summary>
        private bool _isRecvRes = false;                        //是否收到连接结果
        private bool _isConnectSuccess = false;                 //服务器是否连接成功

        private TcpPeerClient _cmdPeer = null;          //命令TCPClient对象
        private TcpPeerClient _filePeer = null;         //文件TCPClient对象

        private System.Threading.Timer _recvFileTimer = null;            //接收文件等待超时计时

        /// <summary>
        /// Serializes ParseCmd calls so command datagrams are parsed one at a time.
        /// </summary>
        private Object _cmdObj = new object();
        /// <summary>
        /// Separate lock for ParseFile, so file data parsing does not wait behind command parsing.
        /// </summary>
        private Object _fileObj = new object();

        #region  公共事件

        /// <summary>
        /// 提供服务器已经连接满简化处理方法
        /// </summary>
        public event EventHandler ServerFullEvent;

        protected virtual void OnServerFull(Object sender, EventArgs args)
        {
            if (null != ServerFullEvent)
                ServerFullEvent(sender, args);
        }

        /// <summary>
        /// 提供与服务器断开连接简化处理方法
        /// </summary>
        public event EventHandler DisConnectedServerEvent;

        /// <summary>
        /// The base cancels all file sends first. A file being written is then closed, and
        /// subscribers are notified. Only after that are both socket flags cleared, so handlers of
        /// DisConnectedServerEvent still see the old flag values.
        /// </summary>
        protected virtual void OnDisConnectedServer(Object sender, EventArgs args)
        {
            //取消所有收发文件操作
            if (_sendFileProc != null)
                _sendFileProc.CloseActiveInfoAllFile(_clientActiveInfo);

            if (_clientActiveInfo == null)
                return;

            if (_clientActiveInfo.IsRecvingFileMode)
            {
                _clientActiveInfo.FileWriter.CloseWriteFile();
                _clientActiveInfo.IsRecvingFileMode = false;
            }

            WriteTextSaver("Client：通知断开连接");

            if (null != DisConnectedServerEvent)
                DisConnectedServerEvent(sender, args);

            // Clearing these flags is what makes IsActive, and through it IsConnected, report the
            // link as down, assuming IsActive is derived from them.
            _clientActiveInfo.bActiveSocketCmd = false;
            _clientActiveInfo.bActiveSocketFile = false;
        }



        #endregion

        #region  公共属性

        /// <summary>
        /// 当前连接信息
        /// </summary>
        public ActiveConnectInfo ClientActiveInfo
        {
            get { return _clientActiveInfo; }
        }

        /// <summary>
        /// 是否已经连接服务器
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (_clientActiveInfo == null) 
                    return false;
                else    
                    return _clientActiveInfo.IsActive;
            }
        }

        /// <summary>
        /// 在检测是否有连接的机制下，首先从那个时间开始循环检测（单位毫秒）
        /// </summary>
        public uint CheckAliveStartTime
        {
            get 
            {
                // Both peers are created in the constructor and never set to null here. The getter
                // reads only the command peer and relies on the setter having given both peers the
                // same value.
                if (_cmdPeer != null && _filePeer != null)
                {
                    return _cmdPeer.CheckAliveStartTime;
                }
                return 0;
            }
            set
            {
                if (_cmdPeer != null && _filePeer != null)
                {
                    _cmdPeer.CheckAliveStartTime = value;
                    _filePeer.CheckAliveStartTime = value;
                }
            }
        }
        /// <summary>
        /// 在检测是否有连接的机制下，每次检测的间隔时间（单位毫秒）
        /// </summary>
        public uint CheckAliveInterval
        {
            get
            {
                if (_cmdPeer != null && _filePeer != null)
                {
                    return _cmdPeer.CheckAliveInterval;
                }
                return 0;
            }
            set
            {
                if (_cmdPeer != null && _filePeer != null)
                {
                    _cmdPeer.CheckAliveInterval = value;
                    _filePeer.CheckAliveInterval = value;
                }
            }
        }
        #endregion

        #region 构造函数
        public TcpCli(IResolver resolver)
            : base(resolver)
        {
            _cmdPeer = new TcpPeerClient(_textSaver);
            _filePeer = new TcpPeerClient(_textSaver);

            WriteTrace("创建文件及命令TCPClient");

            // Due time 0 and period 1000 make RecvFileTimeoutCallBack run at once and then about
            // every second for the life of the object, until Dispose releases the timer.
            _recvFileTimer = new System.Threading.Timer(new TimerCallback(RecvFileTimeoutCallBack), null, 0, 1000);
            WriteTrace("创建文件接收数据没响应计时Timer");

            // Dispose removes exactly these four handlers, so any handler added here needs a
            // matching removal there.
            _cmdPeer.DisconnectedEvent += new DisconnectedEventHandler(OnCmdDisconnected);
            _cmdPeer.ReceiveDataEvent += new ReceiveDataEventHandler(OnCmdReceiveData);

            _filePeer.DisconnectedEvent += new DisconnectedEventHandler(OnFileDisconnected);
			_filePeer.ReceiveDataEvent += new ReceiveDataEventHandler(OnFileReceiveData);
        }

        #endregion

        #region 网络消息处理

        /// <summary>
        /// 判断指定的ip和端口是否可用
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public override bool IsPortAvailable(IPAddress ip, int port)
        {
            // Probes the endpoint with a throwaway IPv4 socket. Any connect failure is logged and
            // yields false, and the socket is closed in every case.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            bool isAvailable = false;
            try
            {
                socket.Connect(new IPEndPoint(ip, port));

                //设置收发超时，否则调用连接方法时如果一端不存在会阻塞2s,造成程序无法正常退出
                socket.ReceiveTimeout = 2000;
                socket.SendTimeout = 2000;

                isAvailable = socket.Connected;

            }
            catch (Exception e)
            {
                WriteTextSaver(e.Message);
            }
            finally
            {
                socket.Close();
            }
            
            // A successful probe blocks the caller for a further 2 seconds after the socket is
            // closed, so a true result takes at least 2 s.
            if (isAvailable)
                Thread.Sleep(2000);

            return isAvailable;
        }

        /// <summary>
        ///  同步连接指定ip、指定命令端口和文件端口的服务器
        /// </summary>
        /// <param name="port"></param>
        public virtual int Connect(string ip, int portCmd, int portFile, int waitTime, string saveFilePath)
        {
            // Uses StreamFileIOFactory as the default file I/O factory; AsyConnect goes through
            // this overload.
            return Connect(ip, portCmd, portFile, waitTime, new StreamFileIOFactory(), saveFilePath);
        }

        /// <summary>
        /// 同步连接指定ip、指定命令端口和文件端口的服务器
        /// </summary>
        /// <param name="port"></param>
        public virtual int Connect(string ip, int portCmd, int portFile, int waitTime, IFileIOFactory fileIOFactory, string saveFilePath)
        {
            // Return codes: 0 success, -1 command port failed, -2 file port failed (command socket
            // closed again), -3 no handshake reply within waitTime, -4 server refused.
            // AsyConnectThreadCallBack maps these codes to AsyConnectRes.
            _portMode = PortModeType.doublePort;

            // The lock covers only socket setup and the creation of _clientActiveInfo, so two
            // threads cannot both open sockets and replace the active info at once. The handshake
            // waits below run outside it.
            lock (this)
            {
                WriteTrace("开始连接命令端口！");
                if (!_cmdPeer.Connect(ip, portCmd, waitTime))
                {
                    System.Diagnostics.Debug.WriteLine(Application.ProductName + ":连接命令端口失败");
                    return -1;
                }

                WriteTrace("开始连接文件端口！");
                if (!_filePeer.Connect(ip, portFile, waitTime))
                {
                    _cmdPeer.Close();
                    System.Diagnostics.Debug.WriteLine(Application.ProductName + ":连接文件端口失败");
                    return -2;
                }

                WriteTrace("连接命令端口和文件端口成功！");

                // Both socket flags start false and are set true only after the server has
                // accepted the connection, so IsConnected stays false during the handshake.
                _clientActiveInfo = new ActiveConnectInfo(_remoteActiveInfoID,
                    DefaultCmdBufferSize, DefaultFileBufferSize, new StreamFileIO());
                WriteTrace("创建_clientActiveInfo完成");

                _clientActiveInfo.ClientSessiontCmd = _cmdPeer.ClientSession;
                WriteTrace("赋值_clientActiveInfo.ClientSessiontCmd 完成");

                _clientActiveInfo.ClientSessionFile = _filePeer.ClientSession;
                WriteTrace("赋值_clientActiveInfo.ClientSessionFile完成");

                _clientActiveInfo.bActiveSocketCmd = false;
                WriteTrace("赋值_clientActiveInfo.bActiveSocketCmd完成");

                _clientActiveInfo.bActiveSocketFile = false;
                WriteTrace("正在退出Lock！");
            }
            WriteTrace("退出Lock！");
            //待确认新连接，获得远端主动连接信息ID
            string cmdID = ProtocolCommDef.GetPackageFileTranCmd(_clientActiveInfo.FileID.ToString(), ProtocolCommDef.ActiveInfoIDRequest, "");
            byte[] datagram = _privateProtocolBoxer.GetPackedString(cmdID);
            _cmdPeer.SendBytes(datagram, datagram.Length);

            WriteTrace("发送命令:ActiveInfoIDRequest");
            //初始化文件读写操作相关参数
            InitFileParas(fileIOFactory, saveFilePath);

            _sendFileProc.Initialize();

            // Each of the two waits can take up to waitTime after the sockets are open. With
            // waitTime 3000, the handshake alone may last up to 6 seconds before -3 is returned.
            lock (_waitActiveInfoIDMutex)
            {
                WriteTrace("进入LOCK(_waitActiveInfoIDMutex),_isRecvActiveInfoID=" + _isRecvActiveInfoID.ToString());
                if (!_isRecvActiveInfoID)
                {
                    WriteTrace("+++++++++++TcpCli等待ActiveInfoID  开始Wait");
                    if (!Monitor.Wait(_waitActiveInfoIDMutex, waitTime))
                    {
                        WriteTrace("+++++++++++++++等待ActiveInfoID超时！！！");
                        _cmdPeer.Close();
                        _filePeer.Close();
                        _sendFileProc.Terminate();
                        return -3;
                    }
                    WriteTrace("+++++++++++TcpCli等待ActiveInfoID完毕  继续");
                }
                // Reset so that the next Connect waits for a fresh reply instead of seeing this
                // one.
                _isRecvActiveInfoID = false;
            }

            WriteTrace("发送命令:RegistFileConnected");
            //发送注册文件连接请求
            cmdID = ProtocolCommDef.GetPackageFileTranCmd(_clientActiveInfo.FileID.ToString(), ProtocolCommDef.RegistFileConnected, _remoteActiveInfoID.ToString());
            datagram = _privateProtocolBoxer.GetPackedString(cmdID);
            _filePeer.SendBytes(datagram, datagram.Length);

            lock (_waitConnectResMutex)
            {
                WriteTrace("进入LOCK(_waitConnectResMutex),_isRecvRes=" + _isRecvRes.ToString());
                if (!_isRecvRes)
                {
                    WriteTrace("等待连接结果  开始Wait");
                    if (!Monitor.Wait(_waitConnectResMutex, waitTime))
                    {
                        WriteTrace("等待连接结果超时！！！");
                        _cmdPeer.Close();
                        _filePeer.Close();
                        _sendFileProc.Terminate();
                        return -3;
                    }
                    WriteTrace("等待连接结果成功  继续");
                }
                _isRecvRes = false;
            }

            WriteTextSaver("Connected server!");

            // A reply arrived but reported refusal. Close tears everything down, and any exception
            // from it is swallowed so that -4 is still returned.
            if (_isConnectSuccess)
            {
                _clientActiveInfo.bActiveSocketCmd = true;
                _clientActiveInfo.bActiveSocketFile = true;

                return 0;
            }
            else
            {
                try
                {
                    Close();
                }
                catch (Exception)
                {
                }
                finally
                {
                    WriteTrace(Application.ProductName + "：服务器连接已满，关闭连接");
                }
                return -4;
            }
        }

        /// <summary>
        /// 单命令端口建立连接
        /// </summary>
        /// <param name="port"></param>
        public virtual int Connect(string ip, int portCmd)
        {
            // Single-port mode opens only the command socket, with a fixed 2000 timeout, and does
            // no ActiveInfoID handshake. The file socket flag stays false and Close leaves
            // _filePeer open.
            _portMode = PortModeType.singlePort;

            //建立默认连接
            if (!_cmdPeer.Connect(ip, portCmd, 2000))
            {
                Debug.WriteLine("");
                return -1;
            }
            _clientActiveInfo = new ActiveConnectInfo(_remoteActiveInfoID,
                DefaultCmdBufferSize, DefaultFileBufferSize, new StreamFileIO());

            _clientActiveInfo.ClientSessiontCmd = _cmdPeer.ClientSession;

            _clientActiveInfo.bActiveSocketCmd = true;
            _clientActiveInfo.bActiveSocketFile = false;
            WriteTextSaver("Connected server!");


            return 0;
        }

        /// <summary>
        /// 异步连接处理线程
        /// </summary>
        /// <param name="state"></param>
        public delegate void AsyConnectThreadDele(object state);

        /// <summary>
        /// 异步连接服务器
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="portCmd"></param>
        /// <param name="portFile"></param>
        /// <param name="waitTime"></param>
        /// <param name="saveFilePath"></param>
        /// <param name="connectCallBack"></param>
        public virtual void AsyConnect(string ip, int portCmd, int portFile, int waitTime,
            string saveFilePath, AsyConnectEventHandler connectCallBack)
        {
            // The check and the set of _isConnecting are not done under a lock, so only calls from
            // one thread are reliably kept from overlapping.
            if (_isConnecting)
            {
                WriteTrace("正在连接，不能重复连接，退出..");
                return;
            }
            _isConnecting = true;
            AsyConnectInfo state = new AsyConnectInfo(ip, portCmd, portFile, waitTime, saveFilePath, connectCallBack);

            // Connect runs on a thread pool thread, so the caller returns at once and learns the
            // result only through connectCallBack.
            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyConnectThreadCallBack), state);
            WriteTrace("启动异步连接线程");
        }

        /// <summary>
        /// 异步连接线程体
        /// </summary>
        /// <param name="state"></param>
        private void AsyConnectThreadCallBack(object state)
        {
            WriteTrace("进入异步连接");
            AsyConnectInfo asyConnectInfo = (AsyConnectInfo)state;

            // Calls the overload without a factory, so asynchronous connects always use
            // StreamFileIOFactory.
            int result = Connect(asyConnectInfo.RemoteIP, asyConnectInfo.RemoteCmdPort,
                asyConnectInfo.RemoteFilePort, asyConnectInfo.WaitTime, asyConnectInfo.SaveFilePath);
            WriteTrace("连接结果：" + result);
            // OK is also the value kept for any return code the switch does not list.
            AsyConnectRes res = AsyConnectRes.OK;
            switch(result)
            {
                case 0: res =AsyConnectRes.OK;break;
                case -1: res =AsyConnectRes.CmdPortFailed;break;
                case -2: res =AsyConnectRes.FilePortFailed;break;
                case -3: res =AsyConnectRes.NotAddToList;break;
                case -4: res =AsyConnectRes.ServerFull;break;
            }
            // BeginInvoke runs the callback asynchronously, so it is not on the caller's thread
            // nor on this pool thread. _isConnecting may be cleared before the callback has run.
            asyConnectInfo.AsyConEveHandler.BeginInvoke(this, 
                new AsyConnectEventArgs(asyConnectInfo.RemoteIP, asyConnectInfo.RemoteCmdPort, 
                    asyConnectInfo.RemoteFilePort, res), null, null);

             _isConnecting = false;
            WriteTrace("异步连接线程退出");
        }


        /// <summary>
        /// 发送字节
        /// </summary>
        /// <param name="datagram"></param>
        /// <param name="dataLength"></param>
        public void SendBytes(byte[] datagram, int dataLength)
        {

            // Data always goes over the command connection, even in double-port mode, and the send
            // result is not passed back to the caller.
            if (_cmdPeer.SendBytes(datagram, dataLength) != (int)SocketError.Success)
            {
            }
        }

        /// <summary>
        /// 发送字节
        /// </summary>
        /// <param name="datagram"></param>
        public void SendBytes(byte[] datagram)
        {
            SendBytes(datagram, datagram.Length);
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="addedInfo"></param>
        /// <param name="serializeNum"></param>
        public void SendFile(string filePath, string addedInfo, long serializeNum)
        {
            // Returns silently when not connected, so the caller gets no sign that nothing was
            // queued.
            if (!IsConnected) return;
            SendFileToRemote(_clientActiveInfo,filePath, addedInfo, serializeNum);
        }

        /// <summary>
        /// 终止当前发送文件
        /// </summary>
        /// <returns></returns>
        public CancleFileTranErrorType CancelCurrentFileSend(bool isInnerCancel)
        {
            // The send is first cancelled locally. Only if that returns OK is the server told,
            // over the command socket, with isInnerCancel sent as the text "True" or "False".
            CancleFileTranErrorType ret = CancelCurrentFileSendToRemote(isInnerCancel, 
                FileTranCancelType.CancelCurrentSend);
            if (ret != CancleFileTranErrorType.OK)
                return ret;

            string strCurFile = string.Empty;
            strCurFile = ProtocolCommDef.GetPackageFileTranCmd(
                _clientActiveInfo.FileID.ToString(),
                ProtocolCommDef.CancelSendCurFile, 
                isInnerCancel.ToString());

            byte[] datagramCur = _privateProtocolBoxer.GetPackedString(strCurFile);
            SendBytesToRemote(_clientActiveInfo, datagramCur, datagramCur.Length);

            return ret;
        }

        /// <summary>
        /// 终止所有发送文件
        /// </summary>
        /// <returns></returns>
        public CancleFileTranErrorType CancelAllFileSend(bool isInnerCancel)
        {
            // Same order as CancelCurrentFileSend: local cancel first, then the CancelSendAllFiles
            // command, only when the local cancel succeeded.
            CancleFileTranErrorType ret = CancelAllFileSendToRemote(_clientActiveInfo, 
                isInnerCancel, FileTranCancelType.CancelAllSend);
            if (ret != CancleFileTranErrorType.OK)
                return ret;

            string strAllFile = string.Empty;
            strAllFile = ProtocolCommDef.GetPackageFileTranCmd(
                _clientActiveInfo.FileID.ToString(),
                ProtocolCommDef.CancelSendAllFiles, 
                isInnerCancel.ToString());

            byte[] datagramAll = _privateProtocolBoxer.GetPackedString(strAllFile);
            SendBytesToRemote(_clientActiveInfo, datagramAll, datagramAll.Length);

            return ret;
        }

        /// <summary>
        /// 终止当前接收文件
        /// </summary>
        /// <returns></returns>
        public CancleFileTranErrorType CancelCurrentFileRecv()
        {
            // Local receive cancel first; only on OK is CancelRecvCurFile sent, with an empty
            // argument.
            CancleFileTranErrorType ret = CancelCurrentFileRecvFromRemote();
            if (ret != CancleFileTranErrorType.OK)
                return ret;


            string strCurFile = ProtocolCommDef.GetPackageFileTranCmd(
                _clientActiveInfo.FileID.ToString(),
                ProtocolCommDef.CancelRecvCurFile, "");

            byte[] datagramCur = _privateProtocolBoxer.GetPackedString(strCurFile);
            SendBytesToRemote(_clientActiveInfo, datagramCur, datagramCur.Length);

            return ret;
        }

        /// <summary>
        /// 终止所有接收文件
        /// </summary>
        /// <returns></returns>
        public CancleFileTranErrorType CancelAllFileRecv()
        {
            // Close calls this while a file is being received. It needs _clientActiveInfo and the
            // command socket still in place, since it reads FileID and sends through _cmdPeer.
            CancleFileTranErrorType ret = CancelAllFileRecvFromRemote(_clientActiveInfo);
            if (ret != CancleFileTranErrorType.OK)
                return ret;

            string strAllFile = ProtocolCommDef.GetPackageFileTranCmd(
                _clientActiveInfo.FileID.ToString(),
                ProtocolCommDef.CancelRecvAllFiles, "");
            byte[] datagramAll = _privateProtocolBoxer.GetPackedString(strAllFile);
            SendBytesToRemote(_clientActiveInfo, datagramAll, datagramAll.Length);

            return ret;
        }

        /// <summary>
        /// 关闭与服务器的连接
        /// </summary>
        public virtual void Close()
        {
            // A receive in progress is cancelled, which also tells the server, while the command
            // socket is still open and _clientActiveInfo is still set, because the cancel methods
            // read its FileID.
            if (_clientActiveInfo != null && _clientActiveInfo.IsRecvingFileMode)
            {
                CancelAllFileRecv();
            }

            // The file peer is closed only in double-port mode, matching which sockets the two
            // Connect overloads open.
            _cmdPeer.Close();
            WriteTrace("关闭命令TCPClient");

            if (_portMode == PortModeType.doublePort)
            {
                _filePeer.Close();
                WriteTrace("关闭文件TCPClient");
            }

            if (_clientActiveInfo != null)
            {
                _clientActiveInfo.Close();
                WriteTrace("关闭ActiveInfo");
            }

            // Dispose unsubscribes the peer handlers, disposes both peers and the receive timer,
            // and then calls base.Dispose. After this point no received data or disconnect events
            // reach this object.
            Dispose();
            // Null here means Close ran without a connection, or after an earlier Close; the
            // message is logged and nothing else is done.
            if (_clientActiveInfo == null)
            {
                WriteTextSaver("client：  已经关闭!!!!!!");
                return; //也就不需要通知事件触发了。
            }

            Thread.Sleep(50);
            // Cleared last, after the short sleep, so code reading _clientActiveInfo sees the
            // closed object rather than null for those 50 ms.
            _clientActiveInfo = null;
        }

        /// <summary>
        /// 收到文件进度
        /// </summary>
        /// <returns></returns>
        public Single RecvFilePercent()
        {
            // Reports 0 when there is no connection instead of asking the base class.
            if (_clientActiveInfo == null)
                return 0;
            else
                return RecvFilePercent(_clientActiveInfo);
        }
        #endregion

        #region 资源释放

        public override void Dispose()
        {
            // Removing a new delegate built from the same method and target removes the handler
            // added in the constructor, because delegate equality compares method and target.
            _cmdPeer.DisconnectedEvent -= new DisconnectedEventHandler(OnCmdDisconnected);
            _cmdPeer.ReceiveDataEvent -= new ReceiveDataEventHandler(OnCmdReceiveData);

            _filePeer.DisconnectedEvent -= new DisconnectedEventHandler(OnFileDisconnected);
			_filePeer.ReceiveDataEvent -= new ReceiveDataEventHandler(OnFileReceiveData);

            if (null != _cmdPeer)
            {
                _cmdPeer.Dispose();
                WriteTrace("释放命令TCPClient");
            }

            if (null != _filePeer)
            {
                _filePeer.Dispose();
                WriteTrace("释放文件TCPClient");
            }

            // Stops RecvFileTimeoutCallBack; a callback already running may still finish.
            _recvFileTimer.Dispose();
            WriteTrace("释放文件接收数据没响应计时Timer");

            base.Dispose();
        }

        #endregion

        #region 命令网络消息响应

        /// <summary>
        /// 命令连接断开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCmdDisconnected(object sender, EventArgs e)
        {
            // Only the command socket's disconnect is treated as losing the server;
            // OnFileDisconnected does nothing.
            OnDisConnectedServer(this, e);
        }

        /// <summary>
        /// 收到命令数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCmdReceiveData(object sender, ReceiveDataEventArgs e)
        {
            Debug.WriteLine(string.Format("#LD -> OnCmdReceiveData ===========================================================> Start", Thread.CurrentThread.Name));
            // Data arriving before Connect has created _clientActiveInfo, or after Close, is
            // logged and dropped.
            if (_clientActiveInfo == null)
            {
                WriteTrace("+++++++++++_clientActiveInfo为NULL，无法接收信息!!!!!!");
                return;
            }

            lock (_cmdObj)
            {
                // ParseCmd is where handshake replies are handled. The lock makes them arrive one
                // at a time, so OnRecvActiveInfoID and OnRecvConnectRes are not run at the same
                // time for two datagrams.
                ParseCmd(_clientActiveInfo, e.Datagram, e.DatagramLength);
            }
            Debug.WriteLine(string.Format("#LD -> OnCmdReceiveData ===========================================================> End", Thread.CurrentThread.Name));
        }

        #endregion

        #region 文件网络消息响应

        /// <summary>
        /// 文件链接断开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnFileDisconnected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 收到文件数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnFileReceiveData(object sender, ReceiveDataEventArgs e)
        {
            lock (_fileObj)
            {
                // Unlike the command path, there is no null check on _clientActiveInfo before
                // parsing.
                ParseFile(_clientActiveInfo, e.Datagram, e.DatagramLength);
            }

        }

        /// <summary>
        /// Runs about once a second on a timer thread. Example: with _waitNoRespond 5000, last file
        /// data at tick 100000 and a callback at tick 105500, the gap 5500 exceeds 5000 and the
        /// no-respond event is raised.
        /// </summary>
        void RecvFileTimeoutCallBack(object state)
        {
            if (_clientActiveInfo != null)
            {
                //比较接收时间
                if (_clientActiveInfo.IsRecvingFileMode)
                {
                    // The event is raised on every tick for as long as the gap stays over
                    // _waitNoRespond and receive mode is on. Int subtraction of TickCount values
                    // keeps the gap correct across the counter's wraparound.
                    if (Environment.TickCount - _clientActiveInfo.LastRecvFileDataTime > _waitNoRespond)
                    {
                        OnRecvFileNoRespond(this, 
                            new FileNoRespondEventArgs(_clientActiveInfo, 
                            _clientActiveInfo.RecvFileName, _clientActiveInfo.RecvFileLength));
                    }
                }
            }
        }

        #endregion

        #region 继承基类自动实现

        /// <summary>
        /// 连接成功响应
        /// </summary>
        /// <param name="activeInfo"></param>
        /// <param name="sameMode"></param>
        protected override void OnConnected(ActiveConnectInfo sess, bool sameMode)
        {
            // Only logs, and only in same mode; the active flags are set by Connect itself.
            if (sameMode)
            {
                WriteTextSaver("Connected server!");
            }
        }

        /// <summary>
        /// 向底层发送一消息
        /// </summary>
        /// <param name="activeInfo"></param>
        /// <param name="datagram"></param>
        /// <param name="datalength"></param>
        protected override void SendBytesToRemote(
            ActiveConnectInfo activeInfo, byte[] datagram, int datalength)
        {
            // activeInfo is ignored because the client has only one connection; all base-class
            // sends go over the command socket.
            _cmdPeer.SendBytes(datagram, datalength);
        }

        /// <summary>
        /// 收到对端请求ActiveInfoID消息
        /// </summary>
        /// <param name="activeInfo"></param>
        protected override void OnRecvActiveInfoID(int ActiveInfoID)
        {
            // Stores the ID and sets the flag before PulseAll under the lock Connect waits on.
            // Whether Connect is already waiting or arrives later, it sees the flag and proceeds.
            lock (_waitActiveInfoIDMutex)
            {
                _remoteActiveInfoID = ActiveInfoID;
                _isRecvActiveInfoID = true;
                Monitor.PulseAll(_waitActiveInfoIDMutex);
                WriteTrace("++++++++++++++++TcpCli收到ActiveInfoID = "+ActiveInfoID);
            }
        }

        /// <summary>
        /// 收到对端连接结果
        /// </summary>
        /// <param name="activeInfo"></param>
        protected override void OnRecvConnectRes(bool isConnected)
        {
            lock (_waitConnectResMutex)
            {
                // Result and flag are both set under the lock before the pulse, so Connect reads
                // _isConnectSuccess only after the reply is complete.
                _isRecvRes = true;
                _isConnectSuccess = isConnected;
                Monitor.PulseAll(_waitConnectResMutex);
                WriteTrace("收到连接结果通知" + isConnected.ToString());
            }
        }

        /// <summary>
        /// 收到对端请求ActiveInfoID消息
        /// </summary>
        /// <param name="activeInfo"></param>
        protected override void OnRequestActiveInfoID(ActiveConnectInfo activeInfo)
        {
        }

        /// <summary>
        /// 跟踪信息
        /// </summary>
        /// <param name="info"></param>
        protected override void WriteTrace(string info)
        {
            // Every trace line is prefixed with "LW(TcpCli)--" and the product name, so client
            // traces can be told apart.
            Trace.WriteLine("LW(TcpCli)--"+Application.ProductName + ":" + info);
        }

        /// <summary>
        /// 空闲
        /// </summary>
        protected override void ClearData()
        {
            // Only the file peer's data is cleared.
            if (null != _filePeer)
                _filePeer.ClearDataInvoker();
        }

        /// <summary>
        /// 指定客户端是否连接
        /// </summary>
        public override bool IsClientConnected(int clientID)
        {
            // clientID is not used; with a single connection the answer is simply IsConnected.
            if (IsConnected)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
