/*
 * Turns a TCP byte stream into public and private packets, and runs a file-transfer exchange over
 * those packets in either single-port or double-port mode. Subclasses own the sockets. They feed
 * command-channel bytes to ParseCmd and file-channel bytes to ParseFile, and they implement
 * SendBytesToRemote and the connection callbacks. ParseCmd joins leftover bytes with new ones and
 * passes each complete packet on: DisposePublicPack raises ReceivedDatagramEvent, and
 * DisposePrivatePack drives the sending side through the SendFileProcess built in InitFileParas.
 * ParseFile first reads a file-info packet, then decides whether to skip, restart or resume the
 * file and replies RecvFileInfoOver. It then writes raw bytes until the writer reports completion
 * and an MD5 comparison fixes the result that is sent back as RecvFileOver.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.IO;


namespace Nova.Net.Tcp
{
    /// <summary>
    /// Tcp 通信基类
    /// <para>1.支持单通道（只有通信端口）</para>
    /// <para>2.支持双通道（通信端口和文件端口分开）</para>
    /// </summary>
    public abstract class TcpBase : IDisposable
    {
        #region 公共定义和变量

        /// <summary>
        /// 默认接收和发送文件的缓冲大小
        /// </summary>
        public const int DefaultFileBufferSize = 1024 * 1024 * 1024 / 64; // 16,777,216

        /// <summary>
        /// 默认命令发送的缓冲大小
        /// </summary>
        public const int DefaultCmdBufferSize = 1024 * 1024 / 16; // 65,536
        

        /// <summary>
        /// Starts as singlePort. While it stays singlePort, every file send and cancel method below
        /// returns early or answers OtherError. DisposePrivatePack compares this value's name with
        /// the port-mode packet a peer sends.
        /// </summary>
        protected PortModeType _portMode = PortModeType.singlePort;
       
        /// <summary>
        /// 文件关键字
        /// </summary>
        const string FILE_INFO_ENDTAG = "!##!";

        /// <summary>
        /// 数据编码方式
        /// </summary>
        const Data.Resolver.Coder.EncodingMothord _enCodingMothord = Data.Resolver.Coder.EncodingMothord.UTF8;

        /// <summary>
        /// 公开协议解析器
        /// </summary>
        protected Data.Resolver.IResolver _publicProtocolresolver;

        /// <summary>
        /// 私有协议装箱/拆箱器
        /// </summary>
        protected Data.Resolver.Packer _privateProtocolBoxer;

        /// <summary>
        /// 私有协议解析器
        /// </summary>
        protected Data.Resolver.IResolver _privateProtocolResolver;

        /// <summary>
        /// 文件IO工厂
        /// </summary>
        protected IFileIOFactory _fileIOFactory;

        /// <summary>
        /// 接收文件保存路径
        /// </summary>
        protected string _recvFilePath;

        /// <summary>
        /// 接收文件保存路径
        /// </summary>
        public string RecvFilePath
        {
            get { return _recvFilePath; }
            // An empty value falls back to the executable's startup directory. A missing directory
            // is created, so assigning this property can touch the disk.
            set 
            {
                string tempFilePath = value;
                if (tempFilePath == "")
                {
                    tempFilePath = Application.StartupPath;
                }

                // A trailing backslash is added because the rest of the class builds paths by
                // plain concatenation (_recvFilePath + fileName). For example, "D:\recv" becomes
                // "D:\recv\", and a received "a.bin" then maps to "D:\recv\a.bin".
                if (!tempFilePath.EndsWith(@"\")) tempFilePath = tempFilePath + @"\";

                _recvFilePath = tempFilePath;
                System.Diagnostics.Debug.WriteLine(string.Format("#LD >> TCP-Base >> RecvFilePath:{0}", this._recvFilePath));
                
                if (!System.IO.Directory.Exists(_recvFilePath)) System.IO.Directory.CreateDirectory(_recvFilePath);
            }
        }

        /// <summary>
        /// Defaults to true. It allows ParseFile to resume a partially written file of the
        /// announced length instead of recreating it. With false, every transfer that is not
        /// already complete restarts from byte 0.
        /// </summary>
        protected bool _bAppend = true;

        public bool bAppend
        {
            get { return _bAppend; }
            set { _bAppend = value; }
         
        }


        /// <summary>
        /// 发送文件处理器
        /// </summary>
        protected SendFileProcess _sendFileProc;

        /// <summary>
        /// 调试信息保存器
        /// </summary>
        protected Diagnostics.TextDebugSaver _textSaver;

        /// <summary>
        /// 当前发送文件信息
        /// </summary>
        NetFileInfo _curSendFileInfo = new NetFileInfo("", 0, "", "");

        /// <summary>
        /// 结束文件接收会话锁
        /// </summary>
        protected object _cleanObj = new object();

        /// <summary>
        /// 当前发送文件的活动套接字连接ID
        /// </summary>
        protected int CurSendFileActiveConnectID
        {
            // Answers -1 while no send processor exists, that is, before InitFileParas or after
            // DisposeFileProc has cleared it. Otherwise it reports the processor's current
            // connection ID.
            get 
            {
                if (_sendFileProc == null)
                {
                    return -1;
                }
                else
                {
                    return _sendFileProc.CurSendFileActiveConnectID;
                }
            }
        }

        /// <summary>
        /// TCP频繁发送悬念问题
        /// </summary>
        protected int keepAlive = -1744830460;

        /// <summary>
        /// TCP频繁发送悬念问题
        /// </summary>
        protected byte[] inValue = new byte[] { 01, 00, 00, 00, 0x20, 0x4e,00, 00, 0xd0, 07, 00, 00 };

        /// <summary>
        /// 等待回复超时
        /// </summary>
        protected int _waitNoRespond = 5000;

        /// <summary>
        /// This value is copied onto the send processor just before each file is registered in
        /// SendFileToRemote. It takes effect from the next registration onward.
        /// </summary>
        public MD5CheckInfo MD5CheckInfo
        {
            get { return _md5CheckInfo; }
            set { _md5CheckInfo = value; }
        }
        /// <summary>
        /// MD5校验信息
        /// </summary>
        protected MD5CheckInfo _md5CheckInfo;

        #endregion

        #region 属性

        /// <summary>
        /// 数据转换器
        /// </summary>
        public Data.Resolver.IResolver Resovlver 
        {
            // Exposes only the public resolver passed to the constructor. The private resolver and
            // packer are internal to this class.
            get { return _publicProtocolresolver; }
        }

        /// <summary>
        /// 如果为真接收完成文件后将等待对方的回复
        /// <para>默认为真</para>
        /// </summary>
        private bool _bRecvWaitNoRespond = true;

        /// <summary>
        /// When false, OnRecvFileNoRespond returns without raising RecvFileNoRespondEvent.
        /// </summary>
        public bool IsRecvWaitNoRespond
        {
            get { return _bRecvWaitNoRespond; }
            set { _bRecvWaitNoRespond = value; }
        }

        /// <summary>
        /// Forwards to the send processor. Before InitFileParas has created it, the getter answers
        /// false and the setter discards the value, so setting this property too early has no
        /// lasting effect.
        /// </summary>
        public bool IsSendWaitNoRespond
        {
            get 
            {
                if (_sendFileProc != null)
                {
                    return _sendFileProc.IsSendWaitNoRespond;
                }
                else
                    return false;
            }
            set 
            {
                if (_sendFileProc != null)
                {
                    _sendFileProc.IsSendWaitNoRespond = value;
                }
            }
        }
        
        #endregion

        #region 内部变量

        /// <summary>
        /// The connection that CancelCurrentFileRecvFromRemote closes. This class only reads it, so
        /// it must be set elsewhere; while it is null, that method answers OtherError.
        /// </summary>
        protected ActiveConnectInfo _currentReciveActiveInfo = null;
        /// <summary>
        /// Set to false whenever ParseFile starts handling a file-info packet. Set to true after
        /// each RecvFileOver reply has been sent to the peer.
        /// </summary>
        private bool _isHadReplyFileOver = false;
        /// <summary>
        /// Lock object used by every read and write of _isHadReplyFileOver in ParseFile.
        /// </summary>
        private Object _isHadReplyFileOverMetux = new Object();

        /// <summary>
        /// A second packer with the same UTF-8 coder and FILE_INFO_ENDTAG as the private one.
        /// DisposePublicPack uses it only to render a public packet as text for the debug saver.
        /// </summary>
        private Data.Resolver.Packer _tempBoxer = new Nova.Data.Resolver.Packer(new Data.Resolver.Coder(_enCodingMothord), FILE_INFO_ENDTAG);

        #endregion

        #region 抽象方法

        /// <summary>
        /// 连接处理，由子类实现
        /// </summary>
        /// <param name="sess"></param>
        /// <param name="sameMode"></param>
        protected abstract void OnConnected(ActiveConnectInfo sess, bool sameMode);

        /// <summary>
        /// 发送数据到远端，由子类实现
        /// </summary>
        /// <param name="activeInfo"></param>
        /// <param name="datagram"></param>
        /// <param name="datalength"></param>
        protected abstract void SendBytesToRemote(ActiveConnectInfo activeInfo, byte[] datagram, int datalength);

        /// <summary>
        /// 收到活动连接ID，由子类实现
        /// </summary>
        /// <param name="ActiveInfoID"></param>
        protected abstract void OnRecvActiveInfoID(int ActiveInfoID);

        /// <summary>
        /// 收到活动连接ID请求，由子类实现
        /// </summary>
        /// <param name="activeInfo"></param>
        protected abstract void OnRequestActiveInfoID(ActiveConnectInfo activeInfo);

        /// <summary>
        /// 清除数据，由子类实现
        /// </summary>
        protected abstract void ClearData();

        /// <summary>
        /// 客户端是否已连接，由子类实现
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public abstract bool IsClientConnected(int clientID);

        #endregion

        #region 构造函数和Dispose函数

        /// <summary>
        /// Only the public resolver is supplied by the caller. The private packer and the
        /// ResolverKMP resolver are built here from the fixed UTF-8 coder and FILE_INFO_ENDTAG, so
        /// every private packet is split on that tag. File transfer is not usable until a subclass
        /// also calls InitFileParas.
        /// </summary>
        public TcpBase(Data.Resolver.IResolver resolver)
        {
            _publicProtocolresolver = resolver;
            _privateProtocolBoxer = new Nova.Data.Resolver.Packer(new Data.Resolver.Coder(_enCodingMothord), FILE_INFO_ENDTAG);
            // The resolver shares the packer built on the line above, so resolving and unpacking
            // of private packets use the same coder and end tag.
            _privateProtocolResolver = new Data.Resolver.ResolverKMP(_privateProtocolBoxer, FILE_INFO_ENDTAG);

            InitTrace();
        }

        /// <summary>
        /// Must run before any send, cancel or private-packet handling, because those paths
        /// dereference _sendFileProc. RecvFilePath is assigned first, which normalises the path and
        /// creates the directory. The processor is then built with the private boxer, a fresh file
        /// IO from the factory and the 16,777,216-byte default buffer.
        /// </summary>
        protected void InitFileParas(IFileIOFactory fileIOFactory,  string saveFilePath)
        {
            _fileIOFactory = fileIOFactory;
            RecvFilePath = saveFilePath;
            _sendFileProc = new SendFileProcess(_privateProtocolBoxer,_fileIOFactory.CreateFileIO(),DefaultFileBufferSize);

            // Bridges the processor's five events to private handlers. Each handler re-raises its
            // event through the virtual On... methods with this object as sender, so subclasses
            // and subscribers never see the processor as sender.
            _sendFileProc.SendFileNoRespondEvent += new FileNoRespondEventHandler(SendFileNoRespond);
            _sendFileProc.StartSendPackEvent += new StartSendPackEventHandler(StartSendPack);
            _sendFileProc.CancelSendTimeoutEvent += new CancelWaitEventHandler(CancelSendTimeoutEvent);
            _sendFileProc.CancelFileTranEvent += new FileTranCancelEventHandler(CancelFileTran);
            _sendFileProc.FileSendNotExist += new FileSendNotExistEventHandler(FileSendNotExist);
        }
               
        /// <summary>
        /// Empty hook. The constructor calls InitTrace and Dispose calls DisposeTrace, so an
        /// implementation added here runs at those two points.
        /// </summary>
        protected void InitTrace()
        {
        }

        protected void DisposeTrace()
        {
        }

        /// <summary>
        /// Cancels every queued send, terminates the processor and clears the field. After that,
        /// the percent, cancel and IsSendWaitNoRespond members all behave as if no processor
        /// existed. A repeated call does nothing because of the null check.
        /// </summary>
        protected void DisposeFileProc()
        {
            if (_sendFileProc != null)
            {
                _sendFileProc.CancelAllFileSend();
                _sendFileProc.Terminate();
               
                _sendFileProc = null;

                WriteTrace("结束文件发送线程");
            }
        }

        /// <summary>
        /// 空闲释放，可被子类重载
        /// </summary>
        public virtual void Dispose()
        {
            // The five handlers are removed before DisposeFileProc runs. Any events the processor
            // raises while cancelling and terminating therefore no longer reach this object.
            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match.
            if (_sendFileProc != null)
            {
                _sendFileProc.SendFileNoRespondEvent -= new FileNoRespondEventHandler(SendFileNoRespond);
                _sendFileProc.StartSendPackEvent -= new StartSendPackEventHandler(StartSendPack);
                _sendFileProc.CancelSendTimeoutEvent -= new CancelWaitEventHandler(CancelSendTimeoutEvent);
                _sendFileProc.CancelFileTranEvent -= new FileTranCancelEventHandler(CancelFileTran);
                _sendFileProc.FileSendNotExist -= new FileSendNotExistEventHandler(FileSendNotExist);
            }

            // Ends with the processor set to null. Subclasses that override Dispose and call base
            // still have their own sockets to close.
            DisposeFileProc();
            DisposeTrace();
        }
        #endregion

        #region 触发介绍

        #region 收到拆分放回包

        /// <summary>
        /// 收到数据报文
        /// </summary>
        public event DatagramEventHandler ReceivedDatagramEvent;

        /// <summary>
        /// 触发收到数据报文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnReceiveDatagram(object sender, DatagramEventArgs args)
        {
            // Subscribers receive the connection's DisposeBufferCmd together with the packet's
            // offset and length, as built in DisposePublicPack.
            if (ReceivedDatagramEvent != null) ReceivedDatagramEvent(sender, args);
        }

        #endregion

        #region 接收文件

        /// <summary>
        /// 本机接收文件开始
        /// </summary>
        public event FileInfoEventHandler RecvFileBeginEvent;

        /// <summary>
        /// 触发本机接收文件开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnRecvFileBegin(object sender, FileInfoEventArgs args)
        {
            // Replaces args.FileName with the full local path before subscribers run, so a sent
            // "a.bin" reaches handlers as _recvFilePath + "a.bin". The connection's stored
            // RecvFileName stays relative.
            args.FileName = _recvFilePath + args.FileName;
            WriteTrace("开始接收文件，文件名：" + args.FileName + ",长度：" + args.FileLength);
            if (RecvFileBeginEvent != null) RecvFileBeginEvent(sender, args);
        }
        #endregion

        #region 

        /// <summary>
        /// 本机接收文件完成
        /// </summary>
        public event RecvFileOverEventHandler RecvFileOverEvent;

        /// <summary>
        /// 触发本机接收文件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnRecvFileOver(object sender, RecvFileOverEventArgs args)
        {
            // The connection's RecvFileName acts as a once-only flag. The first caller clears it
            // under lock(this) and goes on; any later caller for the same file finds it empty and
            // returns. The local completion event therefore fires once per file, even when a
            // cancel path and the normal completion path both reach here.
            lock (this)
            {
                if (args.Client.RecvFileName == "")
                {
                    WriteTrace("已经通知自己接收完成，不再通知");
                    return;
                }

                WriteTrace("通知自己接收文件完成已经,状态" + args.Res);
                args.Client.RecvFileName = "";
            }
            
            // args.FileName still holds the relative name it was constructed with, because
            // clearing args.Client.RecvFileName does not change args. The full path is built from
            // it here.
            args.FileName = _recvFilePath + args.FileName;

            if (RecvFileOverEvent != null) RecvFileOverEvent(sender, args);

            // Length and added info are reset only after subscribers have run, so handlers can
            // still read them from args.Client. The next file-info packet in ParseFile sets all of
            // these fields again.
            args.Client.RecvFileName = "";
            args.Client.RecvFileLength = 0;
            args.Client.RecvFileAddInfo = "";
        }


        #endregion

        #region

        /// <summary>
        /// 本机接收文件时的数据通知
        /// </summary>
        public event RevcFileDataEventHandler RecvFileDataEvent;

        /// <summary>
        /// 触发本机接收文件时的数据通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnRecvFileData(object sender, FileDataEventArgs args)
        {
            if (RecvFileDataEvent != null) RecvFileDataEvent(sender, args);
        }

        #endregion

        #region

        /// <summary>
        /// 远端接收文件开始
        /// </summary>
        public event FileInfoEventHandler RemoteRecvFileBeginEvent;

        /// <summary>
        /// 触发远端接收文件开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnRemoteRecvFileBegin(object sender, FileInfoEventArgs args)
        {
            // Raised from the RecvFileInfoOver branch of DisposePrivatePack, after the processor
            // has been told where to start sending.
            if (RemoteRecvFileBeginEvent != null) RemoteRecvFileBeginEvent(sender, args);
        }

        #endregion

        #region

        /// <summary>
        /// 远端接收文件完成
        /// </summary>
        public event RecvFileOverEventHandler RemoteRecvFileOverEvent;

        /// <summary>
        /// 远端接收文件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnRemoteRecvFileOver(object sender, RecvFileOverEventArgs args)
        {
            // _curSendFileInfo.FilePath is the sender-side once-only flag. Empty means this file's
            // outcome has already been reported. It is cleared after the event, so the cancel,
            // timeout, file-not-found and RecvFileOver paths report one file at most once. The
            // flag is re-armed when a later RecvFileInfoOver reloads _curSendFileInfo from the
            // processor.
            if (_curSendFileInfo.FilePath == "")
            {
                WriteTrace("该文件已经状态已经通知");
                return;
            }
           
            WriteTrace("通知文件接收完成，路径：" + args.FileName + "，长度：" + args.FileLength + "结果：" + args.Res.ToString());
            

            if (RemoteRecvFileOverEvent != null) RemoteRecvFileOverEvent(sender, args);

            // Cleared only after subscribers have run, so they see the file details in args.
            _curSendFileInfo.FilePath = "";
        }
        #endregion

        #region

        /// <summary>
        /// 发送文件无响应事件
        /// </summary>
        public event FileNoRespondEventHandler SendFileNoRespondEvent;

        /// <summary>
        /// 触发发送文件无响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnSendFileNoRespond(object sender, FileNoRespondEventArgs args)
        {
            if (SendFileNoRespondEvent != null)
            {
                SendFileNoRespondEvent(sender, args);
            }
        }
        #endregion

        #region

        /// <summary>
        /// 接收文件无响应事件
        /// </summary>
        public event FileNoRespondEventHandler RecvFileNoRespondEvent;

        /// <summary>
        /// 触发接收文件无响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void OnRecvFileNoRespond(object sender, FileNoRespondEventArgs args)
        {
            // The IsRecvWaitNoRespond gate is checked before looking for subscribers. The event is
            // raised with this object as sender, whatever sender was passed in.
            if (!this._bRecvWaitNoRespond)
                return;

            if (RecvFileNoRespondEvent != null)
            {
                RecvFileNoRespondEvent(this, args);
            }
        }
        #endregion


        #region

        /// <summary>
        /// 开始发送打包事件
        /// <para> 由原来的接收文件传递打包序列变为了发送文件传递序列</para>
        /// </summary>
        public event StartSendPackEventHandler StartSendPackEvent;

        /// <summary>
        /// 触发开始发送打包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="serializeNum"></param>
        protected virtual void OnStartSendPack(object sender, long serializeNum) { 
           
            // The processor's StartSendPackEvent arrives here through StartSendPack. serializeNum
            // is the same number that later replies must match in DisposePrivatePack.
            if (StartSendPackEvent != null)
            {
                StartSendPackEvent(sender, serializeNum);
            }
        }
        #endregion

        #region

        /// <summary>
        /// 取消文件传输事件
        /// </summary>
        public event FileTranCancelEventHandler CancelFileTranEvent;

        /// <summary>
        /// 触发取消文件传输
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCancelFileTran(object sender, FileTranCancelEventArgs e) { 
            if (CancelFileTranEvent != null)
            {
                CancelFileTranEvent(sender, e);
            }
        }
        #endregion

        #endregion

        #region 公共API定义
        /// <summary>
        /// 端口可用性查询
        /// <para>用于单端口模式下,创建监听端口前查询端口是否被占用</para>
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual bool IsPortAvailable(IPAddress ip, int port)
        {
            // The base class reports every port as available. A subclass can override this to
            // probe the address and port before listening in single-port mode.
            return true;
        }

        /// <summary>
        /// 接收文件百分比查询
        /// </summary>
        /// <param name="activeInfo"></param>
        /// <returns></returns>
        protected float RecvFilePercent(ActiveConnectInfo activeInfo)
        {
            // Answers 0 for a null connection, a closed file socket or a missing writer. Otherwise
            // it passes on the writer's WritedPercent unchanged, so the scale is whatever the
            // writer uses.
            if (activeInfo == null || !activeInfo.bActiveSocketFile || activeInfo.FileWriter == null)
                return 0;

            return activeInfo.FileWriter.WritedPercent;
        }

        /// <summary>
        /// 发送文件百分比查询
        /// </summary>
        /// <returns></returns>
        public float SendFilePercent()
        {
            // Answers 0 when there is no processor or no active reader. Otherwise it returns the
            // reader's ReadedPercent.
            if (_sendFileProc == null || _sendFileProc.FileReader == null)
                return 0;

            return _sendFileProc.FileReader.ReadedPercent;
        }

        /// <summary>
        /// 请求发送文件到远端
        /// </summary>
        /// <param name="remoteActiveInfo">远端活动连接信息</param>
        /// <param name="FilePath">文件路径</param>
        /// <param name="addedInfo">附加信息</param>
        protected virtual void SendFileToRemote(ActiveConnectInfo remoteActiveInfo, string FilePath, string addedInfo,long serializeNum)
        {
            // In single-port mode, or for a null connection, the request is dropped without
            // notice. A path that does not exist throws ArgumentException instead. In double-port
            // mode this needs InitFileParas to have run, since _sendFileProc is used without a
            // null check.
            if (_portMode == PortModeType.singlePort)
                return;

            if (remoteActiveInfo == null)
            {
                return;
            }
            
            // The existence check happens here, at registration time. A file deleted later is
            // handled by the processor, which raises FileSendNotExist; that event is reported
            // through OnRemoteRecvFileOver.
            if (File.Exists(FilePath))
            {
                // The current MD5 settings are pushed first so that the file registered next
                // carries them. serializeNum travels with the file, and each reply must match it
                // against CurSendFileInfo.serializeNum.
                _sendFileProc.MD5CheckInfo = _md5CheckInfo;
                _sendFileProc.RegistSendFile(remoteActiveInfo, FilePath, addedInfo,serializeNum);
                
               
            }
            else
            {
                throw new ArgumentException("文件不存在");
            }
        }
        
        /// <summary>
        /// 取消当前向远端发送文件
        /// </summary>
        /// <param name="isInnerCancel"></param>
        protected virtual CancleFileTranErrorType CancelCurrentFileSendToRemote(bool isInnerCancel, FileTranCancelType cancelReason)
        {
            // Answers OtherError in single-port mode or when there is no processor. Otherwise it
            // returns the processor's own result code.
            if (_portMode == PortModeType.singlePort)
                return CancleFileTranErrorType.OtherError;

            if (_sendFileProc == null)
                return CancleFileTranErrorType.OtherError;

            // When the cancel starts locally (isInnerCancel true), the outcome cancelSend is
            // reported through OnRemoteRecvFileOver before the processor cancels. When the peer
            // asked for it (the CancelRecvCurFile branch passes false), no such report is raised
            // here.
            if (isInnerCancel)
            {
                // The connection is taken from the processor rather than from a parameter, so the
                // event names the connection the current file is actually going to.
                ActiveConnectInfo realActiveInfo = _sendFileProc.CurSendFileInfo.activeInfo;

                OnRemoteRecvFileOver(this, new RecvFileOverEventArgs(realActiveInfo, _curSendFileInfo.FilePath, _curSendFileInfo.FileLen, _curSendFileInfo.MD5, _curSendFileInfo.AddedInfo, RecvFileResult.cancelSend));
            }

            // The cancel reason is passed through unchanged, for example RemoteCancelCurrentRecv
            // when the peer asked to stop receiving.
            return _sendFileProc.CancelCurrentFileSend(isInnerCancel, cancelReason);
        }

        /// <summary>
        /// 取消所有向远端发送的文件
        /// </summary>
        /// <param name="remoteActiveInfo"></param>
        /// <param name="isInnerCancel"></param>
        /// <param name="cancelReason"></param>
        protected virtual CancleFileTranErrorType CancelAllFileSendToRemote(ActiveConnectInfo remoteActiveInfo, bool isInnerCancel, FileTranCancelType cancelReason)
        {
            // Follows the same pattern as cancelling the current file, but reports cancelAllSend.
            // It requires a non-null connection and logs when that is missing, and it hands that
            // connection to CancelAllFileSend.
            if (_portMode == PortModeType.singlePort)
                return CancleFileTranErrorType.OtherError;

            if (remoteActiveInfo == null)
            {
                WriteTrace("取消所有文件发送错误,remoteActiveInfo为空...");

                return CancleFileTranErrorType.OtherError;
            }

            if (_sendFileProc == null)
                return CancleFileTranErrorType.OtherError;

            // The report uses _curSendFileInfo. If that file's outcome was already reported, the
            // once-only flag in OnRemoteRecvFileOver suppresses it.
            if (isInnerCancel)
            {
                OnRemoteRecvFileOver(this, new RecvFileOverEventArgs(remoteActiveInfo, _curSendFileInfo.FilePath, _curSendFileInfo.FileLen, _curSendFileInfo.MD5, _curSendFileInfo.AddedInfo, RecvFileResult.cancelAllSend));
            }

            return _sendFileProc.CancelAllFileSend(remoteActiveInfo, isInnerCancel, cancelReason);
        }

        /// <summary>
        /// 请求取消当前接收远端文件
        /// </summary>
        protected virtual CancleFileTranErrorType CancelCurrentFileRecvFromRemote()
        {
            // Tears down the current receive locally and raises CancelFileTranEvent with
            // CancelCurrentRecv. Nothing is sent to the peer from here. It answers OtherError in
            // single-port mode or when either checked reference is null.
            if (_portMode == PortModeType.singlePort)
                return CancleFileTranErrorType.OtherError;

            if (_curSendFileInfo == null)
            {
                return CancleFileTranErrorType.OtherError;
            }

            if (_currentReciveActiveInfo == null)
            {
                return CancleFileTranErrorType.OtherError;
            }

            // Clearing IsRecvingFileMode makes ParseFile treat the next bytes on this file channel
            // as a new file-info packet rather than file data.
            _currentReciveActiveInfo.IsRecvingFileMode = false;
            _currentReciveActiveInfo.FileWriter.CloseWriteFile();

            // Built from the connection's stored file ID, name and length. Those fields are not
            // cleared here, so they still describe the cancelled file.
            this.OnCancelFileTran(this, new FileTranCancelEventArgs(_currentReciveActiveInfo,
                _currentReciveActiveInfo.FileID,
                 _currentReciveActiveInfo.RecvFileName,
                 _currentReciveActiveInfo.RecvFileLength,
                FileTranCancelType.CancelCurrentRecv));

            return CancleFileTranErrorType.OK;
        }

        /// <summary>
        /// 请求取消所有接收远端文件
        /// </summary>
        /// <param name="remoteActiveInfo"></param>
        protected virtual CancleFileTranErrorType CancelAllFileRecvFromRemote(ActiveConnectInfo remoteActiveInfo)
        {
            // Performs the same local teardown for a given connection and reports it as
            // CancelAllRecv. It answers OtherError in single-port mode or for a null connection.
            if (_portMode == PortModeType.singlePort)
                return CancleFileTranErrorType.OtherError;

            if (remoteActiveInfo == null)
            {
                return CancleFileTranErrorType.OtherError;
            }

            // As in the current-file cancel, leaving receiving mode sends later file-channel bytes
            // back to file-info parsing.
            remoteActiveInfo.IsRecvingFileMode = false;
            remoteActiveInfo.FileWriter.CloseWriteFile();

            this.OnCancelFileTran(this, new FileTranCancelEventArgs(remoteActiveInfo,
                remoteActiveInfo.FileID,
                remoteActiveInfo.RecvFileName,
                remoteActiveInfo.RecvFileLength,
                FileTranCancelType.CancelAllRecv));

            return CancleFileTranErrorType.OK;
        }
        #endregion

        #region 内部API定义
        /// <summary>
        /// 处理解析出的公开包
        /// </summary>
        /// <param name="sendDataActiveInfo"></param>
        /// <param name="findOffSet"></param>
        /// <param name="datagramLength"></param>
        private void DisposePublicPack(ActiveConnectInfo sendDataActiveInfo, int findOffSet, int datagramLength)
        {
            // The three WriteTextSaver lines only have an effect when a _textSaver has been
            // assigned. _tempBoxer decodes the packet text here so that the private boxer is not
            // used for public packets.
            WriteTextSaver("\n===============================================");
            WriteTextSaver(Application.ProductName + "：========Parse public datagram:" + _tempBoxer.GetUnpackedString(sendDataActiveInfo.DisposeBufferCmd, findOffSet, datagramLength));
            WriteTextSaver("===============================================\n");

            WriteTrace("解析出公开包，发布外部报文");

            // Subscribers get the connection's DisposeBufferCmd array with the packet's offset and
            // length, not a separate array per packet.
            OnReceiveDatagram(this, new DatagramEventArgs(sendDataActiveInfo, sendDataActiveInfo.DisposeBufferCmd, findOffSet, datagramLength));
        }

        /// <summary>
        /// 处理解析出的私有包
        /// </summary>
        /// <param name="sendDataActiveInfo"></param>
        /// <param name="findOffSet"></param>
        /// <param name="datagramLength"></param>
        private void DisposePrivatePack(ActiveConnectInfo sendDataActiveInfo, int findOffSet, int datagramLength)
        {
            // Decodes the packet to a string and splits it into a serial number, a command and a
            // third field. That third field is a byte count, an enum name, a bool or an ID,
            // depending on the command. Dispatch uses dataGram.StartsWith in the order written
            // below, and the first match wins. Reordering the branches can therefore change which
            // handler runs if two command strings share a prefix.
            String dataGram = "";

            WriteTextSaver("\n===============================================");
            WriteTextSaver(Application.ProductName + "：========@@@@Parse private datagram:" +_privateProtocolBoxer.GetUnpackedString(sendDataActiveInfo.DisposeBufferCmd, findOffSet, datagramLength));
            WriteTextSaver("===============================================\n");

            WriteTrace("解析出私有包：");

            // Decoded a second time, after logging, and the text is kept for parsing and dispatch.
            dataGram = _privateProtocolBoxer.GetUnpackedString(sendDataActiveInfo.DisposeBufferCmd, findOffSet, datagramLength);

            WriteTrace("私有包内容：" + dataGram);

            string serializeNum;
            string commandStr;
            string remoteActrilTypeOrFileID;
            // serializeNum is parsed as long in most branches below, and long.Parse throws if the
            // field is not a number.
            ProtocolCommDef.GetUnpackageFileTranCmd(dataGram, out serializeNum, out commandStr, out remoteActrilTypeOrFileID);
            
            /// 收到远端文件接收信息项回复
            if (dataGram.StartsWith(ProtocolCommDef.RecvFileInfoOver))
            {
                // Reloads the file currently being sent from the processor. This also re-arms the
                // once-only FilePath flag used by OnRemoteRecvFileOver for the new file.
                _curSendFileInfo = this._sendFileProc.CurSendFile;

                // A reply whose serial number differs from the current send belongs to an earlier
                // or different transfer and is ignored.
                if(long.Parse(serializeNum) != _sendFileProc.CurSendFileInfo.serializeNum){
                    return;
                }

                // An empty path means no current send file is known, so there is nothing to
                // confirm.
                if (_curSendFileInfo.FilePath == "")
                {
                    return;
                }

                // The third field is how many bytes the receiver already holds. ParseFile replies
                // "0" for a fresh file, the writer's count when resuming (for example "400" of
                // 1000), or the existing length when it finishes early. ConfirmFileInfo receives
                // this count together with the serial number.
                int writedFileSize = int.Parse(remoteActrilTypeOrFileID);

                /// 从已经写入跳开始传递文件
                _sendFileProc.ConfirmFileInfo(writedFileSize,long.Parse(serializeNum));
                
                // Subscribers learn that the remote side has started receiving only after the
                // processor has been told the start offset.
                OnRemoteRecvFileBegin(this, new RecvFileOverEventArgs(sendDataActiveInfo, _curSendFileInfo.FilePath, _curSendFileInfo.FileLen, _curSendFileInfo.MD5, _curSendFileInfo.AddedInfo, RecvFileResult.OK));
            }
            else
            {
                /// 收到远端文件接收完成回复
                if (dataGram.StartsWith(ProtocolCommDef.RecvFileOver))
                {
                    // Stale completion replies are dropped on a serial-number mismatch, just like
                    // RecvFileInfoOver.
                    if (long.Parse(serializeNum) != _sendFileProc.CurSendFileInfo.serializeNum)
                    {
                         return;
                    }

                      /// 接收文件结果
                    String result = remoteActrilTypeOrFileID; 
                    // The result arrives as an enum name. Enum.Parse throws on an unknown name,
                    // while a numeric string that is not a defined member passes Parse but fails
                    // IsDefined, so tempResult stays OK.
                    object obj = Enum.Parse(typeof(RecvFileResult), result);

                    RecvFileResult tempResult = RecvFileResult.OK;

                    if (Enum.IsDefined(typeof(RecvFileResult), obj))
                    {
                        tempResult = (RecvFileResult)obj;
                    }

                    ///加入文件信息,到文件接收完成事件中
                    OnRemoteRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo,_curSendFileInfo.FilePath,_curSendFileInfo.FileLen,_curSendFileInfo.MD5,_curSendFileInfo.AddedInfo, tempResult));
                    // Subscribers see the outcome first; only then is the processor told the file
                    // is done and any cancel wait for this serial number released.
                    _sendFileProc.ConfirmFile(long.Parse(serializeNum));
                    _sendFileProc.ConfirmCancelWaitObject(long.Parse(serializeNum));
                }
                else if (dataGram.StartsWith(ProtocolCommDef.CancelSendCurFile))
                {  
                    /// 收到远端取消发送指令
                    if (sendDataActiveInfo.IsRecvingFileMode)
                    {
                        // The sender cancelled its current file. If this connection was
                        // mid-receive, the writer is closed and the subclass clears its data;
                        // otherwise those steps are skipped.
                        WriteTrace("收到远端取消发送指令，重置接收状态...");
                          
                        sendDataActiveInfo.IsRecvingFileMode = false;
                        sendDataActiveInfo.FileWriter.CloseWriteFile();
                          
                        ClearData();
                    }

                    // The third field is a bool, and bool.Parse throws unless it reads true or
                    // false. True reports a local completion with cancelSend through
                    // OnRecvFileOver; false raises CancelFileTranEvent with
                    // RemoteCancelCurrentSend instead.
                    bool bInnerCancel = bool.Parse(remoteActrilTypeOrFileID);
                    if (bInnerCancel)
                    {
                        OnRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo, sendDataActiveInfo.RecvFileName, sendDataActiveInfo.RecvFileLength, sendDataActiveInfo.MD5, sendDataActiveInfo.RecvFileAddInfo, RecvFileResult.cancelSend));
                    }
                    else
                    {
                        OnCancelFileTran(this, new FileTranCancelEventArgs(sendDataActiveInfo, sendDataActiveInfo.FileID, sendDataActiveInfo.RecvFileName, sendDataActiveInfo.RecvFileLength, FileTranCancelType.RemoteCancelCurrentSend));
                    }

                    /// 收到远端取消发送指令，回复取消确认
                    WriteTrace("收到远端取消发送指令，回复取消确认...");

                    // The reply puts FileID into the serial-number slot. On the other side, the
                    // CancelSendReply branch passes that slot to ConfirmCancelWaitObject, which
                    // releases the sender's wait.
                    String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(), ProtocolCommDef.CancelSendReply, FileTranCancelType.CancelCurrentSend.ToString());
                    byte[] cancelInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                    SendBytesToRemote(sendDataActiveInfo, cancelInfo, cancelInfo.Length);
                }
                else if (dataGram.StartsWith(ProtocolCommDef.CancelSendAllFiles))
                {
                    /// 收到远端取消全部发送指令
                    if (sendDataActiveInfo.IsRecvingFileMode)
                    {
                        // Handled exactly like the single-file cancel above. The differences are
                        // the cancelAllSend and RemoteCancelAllSend outcomes and a reply carrying
                        // CancelAllSend.
                        WriteTrace("收到远端取消发送指令，重置接收状态...");

                        sendDataActiveInfo.IsRecvingFileMode = false;
                        sendDataActiveInfo.FileWriter.CloseWriteFile();
                        
                        ClearData();
                    }
                    // Same bool.Parse rule as in the single-file cancel, and bool.Parse throws on
                    // any other text.
                    bool bInnerCancel = bool.Parse(remoteActrilTypeOrFileID);
                    if (bInnerCancel)
                    {
                        OnRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo, sendDataActiveInfo.RecvFileName, sendDataActiveInfo.RecvFileLength, sendDataActiveInfo.MD5, sendDataActiveInfo.RecvFileAddInfo, RecvFileResult.cancelAllSend));
                    }
                    else
                    {
                        OnCancelFileTran(this, new FileTranCancelEventArgs(sendDataActiveInfo, sendDataActiveInfo.FileID, sendDataActiveInfo.RecvFileName, sendDataActiveInfo.RecvFileLength,FileTranCancelType.RemoteCancelAllSend));
                    }

                    /// 收到远端取消发送指令，回复取消确认
                    WriteTrace("收到远端取消发送指令，回复取消确认...");
                    // FileID again fills the serial slot, so the sender can release its cancel
                    // wait.
                    String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),ProtocolCommDef.CancelSendReply, FileTranCancelType.CancelAllSend.ToString());
                    byte[] cancelInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                    SendBytesToRemote(sendDataActiveInfo, cancelInfo, cancelInfo.Length);
                }
                /// 收到远端取消接收当前文件
                else if (dataGram.StartsWith(ProtocolCommDef.CancelRecvCurFile))
                {
                    // The receiver no longer wants the current file. The request is acted on only
                    // when both the serial number and the connection ID match what the processor
                    // is sending now; anything else refers to another transfer and is dropped.
                    if (long.Parse(serializeNum) != _sendFileProc.CurSendFileInfo.serializeNum)
                    {
                        return;
                    }

                    if (sendDataActiveInfo.ID.ID != _sendFileProc.CurSendFileActiveConnectID)
                        return;
                    
                    // isInnerCancel is false, so no cancelSend report comes from
                    // CancelCurrentFileSendToRemote; the cancel reason records that the remote
                    // side asked.
                    CancleFileTranErrorType result = CancelCurrentFileSendToRemote(false, FileTranCancelType.RemoteCancelCurrentRecv);

                    if (result != CancleFileTranErrorType.OK)
                    {
                        return;
                    }
           
                    // The processor is confirmed only when the cancel succeeded. On any other
                    // result the method returns and the processor is not touched.
                    _sendFileProc.ConfirmFile(long.Parse(serializeNum));
                    _sendFileProc.ConfirmCancelWaitObject(long.Parse(serializeNum));
                }
                /// 收到远端取消接收所有文件
                else if (dataGram.StartsWith(ProtocolCommDef.CancelRecvAllFiles))
                {
                    // Uses the same serial-number and connection-ID guards as cancelling the
                    // current receive, but ends the whole queue for this connection.
                    if (long.Parse(serializeNum) != _sendFileProc.CurSendFileInfo.serializeNum)
                    {
                        return;
                    }

                    if (sendDataActiveInfo.ID.ID != _sendFileProc.CurSendFileActiveConnectID)
                        return;

                    // Again isInnerCancel is false, so the cancelAllSend report in
                    // CancelAllFileSendToRemote is skipped.
                    CancleFileTranErrorType result = CancelAllFileSendToRemote(sendDataActiveInfo, false, FileTranCancelType.RemoteCancelAllRecv);

                    if (result != CancleFileTranErrorType.OK)
                    {
                        return;
                    }

                    _sendFileProc.ConfirmFile(long.Parse(serializeNum));
                    _sendFileProc.ConfirmCancelWaitObject(long.Parse(serializeNum));
                }
                else if (dataGram.StartsWith(PortModeType.doublePort.ToString()) ||
                          dataGram.StartsWith(PortModeType.singlePort.ToString()))
                {
                    // The peer announces its port mode by name. OnConnected(sameMode: false) runs
                    // only when that name differs from this side's _portMode; a matching
                    // announcement does nothing here.
                    if(!dataGram.StartsWith(this._portMode.ToString()))
                             OnConnected(sendDataActiveInfo, false);
                }
                /// 收到ActiveID回复，编号CMD_012
                else if (dataGram.StartsWith(ProtocolCommDef.ActiveInfoIDReply))
                {
                    // The third field carries a connection ID as text. int.Parse throws if it is
                    // not a number.
                    string result = remoteActrilTypeOrFileID;
                   int tempActiveConnecetID = int.Parse(result);

                   OnRecvActiveInfoID(tempActiveConnecetID);
                }
                else if (dataGram.StartsWith(ProtocolCommDef.ClientConnectedSuccess))
                {
                    // ClientConnectedSuccess and ClientConnectedFull map to OnRecvConnectRes(true)
                    // and OnRecvConnectRes(false). The base version is empty, so a subclass must
                    // override it to act on them.
                    OnRecvConnectRes(true);
                  
                }
                else if (dataGram.StartsWith(ProtocolCommDef.ClientConnectedFull))
                {
                    OnRecvConnectRes(false);
                  
                }
                /// 文件端口连接成功，收到activeID通知
                /// FILE-->CMD_013
                else if (dataGram.StartsWith(ProtocolCommDef.RegistFileConnected))
                {
                    // The file-port registration reply carries an ID in the same field and goes to
                    // the same OnRecvActiveInfoID hook as ActiveInfoIDReply.
                    string result = remoteActrilTypeOrFileID;
                    int tempActiveFileID = int.Parse(result);

                    OnRecvActiveInfoID(tempActiveFileID);
                }
                /// 客户端命令端口，收到只有命令端口活动信息请求
                /// 编号 CMD_015 只有命令端口
                else if (dataGram.StartsWith(ProtocolCommDef.ActiveInfoIDRequest))
                {  
                    // The request has no payload to parse. The subclass receives the connection
                    // and decides how to answer.
                    OnRequestActiveInfoID(sendDataActiveInfo);
                }
                else if (dataGram.StartsWith(ProtocolCommDef.CancelSendReply))
                {
                    // The acknowledgement for a cancel this side sent earlier. Its serial slot
                    // holds the receiver's FileID, and that value releases the matching wait in
                    // the processor.
                    _sendFileProc.ConfirmCancelWaitObject(long.Parse(serializeNum));
                }
                 
            }
        }

        /// <summary>
        /// 命令数据处理过程
        /// </summary>
        /// <param name="sendDataActiveInfo"></param>
        /// <param name="buf"></param>
        /// <param name="length"></param>
        protected virtual void ParseCmd(ActiveConnectInfo sendDataActiveInfo, byte[] buf, int recv)
        {
            // Reassembles packets from a stream that can deliver several packets, or only part of
            // one, per read. lastDataLength counts the bytes carried over from the previous call,
            // and every resolver scan covers recv + lastDataLength bytes of DisposeBufferCmd
            // starting at offSet.
            Int32 lastDataLength = 0;//缓存的字节数            
            Int32 offSet = 0;//数据包的起始位置
            Int32 datagramLength = 0;//一个报文的字节长度							

            Int32 findOffSet = offSet;

            System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> sendDataActiveInfo.DisposeBufferCmd_len:{0}", sendDataActiveInfo.DisposeBufferCmd.Length));

            // The carried-over bytes are restored to the front of the buffer, which is passed by
            // ref. lastDataLength becomes their count, and new data is appended right after them.
            sendDataActiveInfo.GetPartialDatagram(ref sendDataActiveInfo.DisposeBufferCmd, ref lastDataLength);
            /// 追加新的数据
            System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd End Copy >> @@ buf_len:{0} @@ sendDataActiveInfo.DisposeBufferCmd_len:{1} @@ lastDataLength:{2} @@ recv:{3}", buf.Length, sendDataActiveInfo.DisposeBufferCmd.Length, lastDataLength, recv));
            // Needs lastDataLength + recv to fit within DisposeBufferCmd, or Array.Copy throws.
            System.Array.Copy(buf, 0, sendDataActiveInfo.DisposeBufferCmd, lastDataLength, recv);

            offSet = 0;

            WriteTextSaver("\n===============================================");
            WriteTextSaver(Application.ProductName + "：<<<<Receive data, count:" + recv.ToString() + "\n                 Detail:" + Converts.ByteArrayToHexString(sendDataActiveInfo.RecvBufferCmd, recv));
            WriteTextSaver("===============================================\n");

            // The loop runs both resolvers on every pass and handles one packet per iteration
            // until neither finds one.
            bool bPublicPack = false;
            bool bPrivatePack = false;

            Int32 tempfindOffSetPublic = 0;
            Int32 tempfindOffSetPrivate = 0;
            Int32 tempfindDataGramPublic = 0;
            Int32 tempfindDataGramPrivate = 0;

            while (true)
            {

                System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> findPrivatePack && findPublicPack", new object[] { }));
                bPublicPack = _publicProtocolresolver.Resolve(sendDataActiveInfo.DisposeBufferCmd, (recv+lastDataLength), offSet, ref tempfindOffSetPublic, ref tempfindDataGramPublic);
                bPrivatePack = _privateProtocolResolver.Resolve(sendDataActiveInfo.DisposeBufferCmd, (recv+lastDataLength), offSet, ref tempfindOffSetPrivate, ref tempfindDataGramPrivate);

                // When both resolvers find a packet, the one that ends first (offset + length) is
                // handled, which keeps stream order. For example, a public packet at 0 of length
                // 20 and a private one at 20 of length 30 compare 20 < 50, so the public packet
                // goes first. The private one is found again on the next pass.
                if (bPrivatePack && bPublicPack)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> findPrivatePack && findPublicPack", new object[] { }));

                    // A tie goes to the private packet, because the comparison is strict.
                    if (tempfindOffSetPublic + tempfindDataGramPublic < tempfindOffSetPrivate + tempfindDataGramPrivate)
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> tempFindOffSetPublic < tempFindOffSetPrivate", new object[] { }));
                        findOffSet = tempfindOffSetPublic;
                        datagramLength = tempfindDataGramPublic;
                        DisposePublicPack(sendDataActiveInfo, findOffSet, datagramLength);
                        offSet += datagramLength;
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> tempFindOffSetPublic !< tempFindOffSetPrivate", new object[] { }));
                        findOffSet = tempfindOffSetPrivate;
                        datagramLength = tempfindDataGramPrivate;
                        DisposePrivatePack(sendDataActiveInfo, findOffSet, datagramLength);
                        offSet += datagramLength;
                    }
                }/// 解析出公共报文
                else if (bPublicPack)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> findPublicPack", new object[] { }));
                    findOffSet = tempfindOffSetPublic;
                    datagramLength = tempfindDataGramPublic;
                    DisposePublicPack(sendDataActiveInfo, findOffSet, datagramLength);
                    offSet += datagramLength;

                }/// 解析出私有报文
                else if (bPrivatePack)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> findPrivatePack", new object[] { }));
                    findOffSet = tempfindOffSetPrivate;
                    datagramLength = tempfindDataGramPrivate;
                    DisposePrivatePack(sendDataActiveInfo, findOffSet, datagramLength);
                    offSet += datagramLength;
                }
                else if (!bPublicPack && !bPrivatePack)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("#LD -> ParseCmd >> !findPublicPack && !findPrivatePack", new object[] { }));
                    // With no packet left, datagramLength takes the public resolver's last
                    // reported length. That value decides below whether any tail is saved.
                    findOffSet = tempfindOffSetPublic;
                    datagramLength = tempfindDataGramPublic;

                    break;
                }
            }

            /// 未成包文件附加到缓冲区的头部
            if (datagramLength != 0)
            {
                // Saves the unconsumed bytes from offSet so the next call's GetPartialDatagram
                // puts them back in front. This is how a packet split across two reads is
                // completed.
                sendDataActiveInfo.SavePartialDatagram(sendDataActiveInfo.DisposeBufferCmd, offSet, datagramLength);

                WriteTextSaver("\n===============================================");
                WriteTextSaver("===============================================\n");
            }

            WriteTextSaver(Application.ProductName + "：继续接收命令数据");
            // Only logs. Closing or reconnecting the command socket is up to the subclass.
            if (!sendDataActiveInfo.bActiveSocketCmd)
            {
                WriteTextSaver(Application.ProductName + "：命令端口已经关闭！");
            }
            
        }

        /// <summary>
        /// 文件数据处理过程
        /// </summary>
        /// <param name="sendDataActiveInfo"></param>
        /// <param name="buf"></param>
        /// <param name="length"></param>
        protected virtual void ParseFile(ActiveConnectInfo sendDataActiveInfo, byte[] buf, int recv)
        {

            // Works in two modes, switched by the connection's IsRecvingFileMode. While false, the
            // bytes must contain a private file-info packet, which may arrive in pieces and is
            // buffered in DisposeBufferFileInfo. While true, every byte goes to the open file. The
            // mode becomes true only when a file-info packet leads to CreateWriteFile. It becomes
            // false again on completion, cancel or any early finish.
            string strmsg = "处理信息的ActiveID为" + sendDataActiveInfo.ID.ID;
            System.Diagnostics.Trace.WriteLine("SLL(Coder)--" + Application.ProductName + ":_recvFilePath--" + _recvFilePath);
            System.Diagnostics.Debug.WriteLine(strmsg);
            
            // Whole-file MD5 is the default, replaced only by a valid mode and length from the
            // file-info packet.
            MD5CheckMode md5CheckMode = MD5CheckMode.WholeFile;
            //文件信息处理,没有创建成功之前
            if (!sendDataActiveInfo.IsRecvingFileMode)
            {
                WriteTrace("收到文件信息");

                //收到消息后置消息处理状态为为消息解决，起到不再处理文件消息的效果
                lock (_isHadReplyFileOverMetux)
                {
                    // Reset for every file-info packet, so the flag reflects only the file now
                    // being negotiated.
                    _isHadReplyFileOver = false;
                }
                Int32 datagramLength = 0;

                // As on the command side, earlier partial file-info bytes are restored first, and
                // datagramLength becomes their count.
                sendDataActiveInfo.GetPartialFileInfo(ref sendDataActiveInfo.DisposeBufferFileInfo, ref datagramLength);

                // New bytes are appended after the restored ones, so recv + datagramLength is the
                // total that gets scanned.
                System.Array.Copy(buf, 0, sendDataActiveInfo.DisposeBufferFileInfo, datagramLength, recv);

                int offSet = 0;
                int tempRecv = 0;

                Int32 findOffSet = offSet;

                // One file-info packet is handled per call. The fields it yields include the
                // FileID used as the serial number in every reply to this file.
                if (_privateProtocolResolver.Resolve(sendDataActiveInfo.DisposeBufferFileInfo, (recv + datagramLength), offSet, ref findOffSet, ref tempRecv))
                {
                    string filePath = "";
                    long fileLen = 0;
                    string md5 = "";
                    string fileAddedInfo = "";
                    string checkMode = "";
                    string checkLength = "";
                    string fileID = "";

                    //取得文件路径及文件长度
                    _privateProtocolBoxer.GetUnpackedFileInfo(sendDataActiveInfo.DisposeBufferFileInfo, findOffSet, tempRecv, ref fileID,
                                                              ref filePath, ref fileLen, ref md5, ref fileAddedInfo, ref checkMode, ref checkLength);

                    TraceDebug(string.Format("ParseFile >> FilePath:{0}", filePath));

                    // The announced name is joined to the receive directory and fully resolved. If
                    // the result does not lie under that directory (for example, a name whose
                    // "..\" segments climb out of it), the packet is dropped with no reply and no
                    // event. The comparison ignores case.
                    string fullRecvPath = Path.GetFullPath(_recvFilePath);
                    if (!Path.GetFullPath(_recvFilePath + filePath).StartsWith(fullRecvPath, StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }

                    //文件开始接收通知，附加信息，默认保存路径为当前路径
                    OnRecvFileBegin(this, new FileInfoEventArgs(sendDataActiveInfo, filePath, fileLen, md5, fileAddedInfo));
                    // The begin event above fires before these fields are stored. OnRecvFileBegin
                    // changes only its args, so the connection keeps the relative name, and this
                    // method and OnRecvFileOver prepend _recvFilePath themselves. long.Parse
                    // throws if FileID is not numeric.
                    sendDataActiveInfo.RecvFileName = filePath;
                    sendDataActiveInfo.RecvFileLength = fileLen;
                    sendDataActiveInfo.MD5 = md5;
                    sendDataActiveInfo.RecvFileAddInfo = fileAddedInfo;
                    sendDataActiveInfo.FileID = long.Parse(fileID);


                    // Enum.IsDefined with a string matches only an exact member name. A numeric,
                    // misspelled or missing check mode, or a length that does not parse as long,
                    // falls back to whole-file MD5 with length 0.
                    if (Enum.IsDefined(typeof(MD5CheckMode), checkMode))
                    {
                        long checkPos;
                        if (!long.TryParse(checkLength, out checkPos))
                        {
                            sendDataActiveInfo.MD5ChcekInfo = new MD5CheckInfo(MD5CheckMode.WholeFile, 0);
                        }
                        else
                        {
                            md5CheckMode = (MD5CheckMode)Enum.Parse(typeof(MD5CheckMode), checkMode);
                            sendDataActiveInfo.MD5ChcekInfo = new MD5CheckInfo(md5CheckMode, checkPos);
                        }
                    }
                    else
                    {
                        sendDataActiveInfo.MD5ChcekInfo = new MD5CheckInfo(MD5CheckMode.WholeFile, 0);
                    }

                    // Refreshed here and on every data chunk. The subclass uses
                    // LastRecvFileDataTime for its no-response timing.
                    sendDataActiveInfo.LastRecvFileDataTime = Environment.TickCount;//在线重置接收时间
                    long dstFileLength = 0;
                    String dstMD5 = "";
                    bool isHadRecvFile = false;
                    // An empty MD5 from the sender cannot be compared, so the receive ends at once
                    // with createCheckCodeError and nothing is written.
                    if (md5 == "")
                    {
                        isHadRecvFile = true;
                    }

                    // For an existing file, its length is read and its MD5 computed, over the
                    // whole file or over the announced partial length as the check mode dictates.
                    // A file that does not exist leaves dstFileLength 0 and dstMD5 empty.
                    if (File.Exists(this._recvFilePath + filePath))
                    {
                        System.IO.FileInfo dstfileInfo = new FileInfo(this._recvFilePath + filePath);
                        dstFileLength = dstfileInfo.Length;
        
                        if (sendDataActiveInfo.MD5ChcekInfo.CheckMode == MD5CheckMode.WholeFile)
                        {
                            WriteTrace("接收文件已存在，MD5全文校验");
                            Algorithms.CheckCodes.MD5Helper.CreateMD5(_recvFilePath + filePath, ref dstMD5);
                        }
                        else
                        {
                            WriteTrace("接收文件已存在，MD5部分校验");
                             Algorithms.CheckCodes.MD5Helper.CreateMD5(_recvFilePath + filePath, 
                                                                      Algorithms.CheckCodes.MD5Helper.CaculateMode.Part,
                                                                       sendDataActiveInfo.MD5ChcekInfo.CheckLength, ref dstMD5);
                        }

                        // An empty local hash also counts as a checksum failure and takes the same
                        // early exit.
                        if (dstMD5 == "")
                        {
                            isHadRecvFile = true;
                        }
                    }

                    // Every early finish follows the same order. First RecvFileInfoOver with a
                    // byte count, so the sender's ConfirmFileInfo runs; then a 500 ms sleep on
                    // this thread; then the local OnRecvFileOver; then RecvFileOver with the
                    // result, which the sender matches by the FileID in the serial slot.
                    if (isHadRecvFile)
                    {
                        ///内部结束文件接收
                        sendDataActiveInfo.IsRecvingFileMode = false;
                        // Receiving mode is cleared first, so any data that still arrives is
                        // parsed as file info rather than written.
                        sendDataActiveInfo.FileWriter.CloseWriteFile();

                        String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                            ProtocolCommDef.RecvFileInfoOver, dstFileLength.ToString());

                        byte[] beginInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);

                        SendBytesToRemote(sendDataActiveInfo, beginInfo, beginInfo.Length);
                        System.Threading.Thread.Sleep(500);
                        ///通知本机文件接收完成
                        OnRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo, filePath, fileLen, md5, fileAddedInfo, RecvFileResult.createCheckCodeError));

                        /// 回复远端接收完成信息
                        remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                            ProtocolCommDef.RecvFileOver, RecvFileResult.createCheckCodeError.ToString());

                        byte[] endInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                        SendBytesToRemote(sendDataActiveInfo, endInfo, endInfo.Length);

                        lock (_isHadReplyFileOverMetux)
                        {
                            _isHadReplyFileOver = true;
                            WriteTrace("回复文件接收完成位置4");
                        }
                        return;

                    }

                    // Matching hashes mean the file is already complete. The sender is told
                    // dstFileLength bytes are present and the result is OK, so no data is
                    // transferred and the file is not reopened.
                    if (dstMD5 == md5)
                    {
                        ///内部结束文件接收
                        sendDataActiveInfo.IsRecvingFileMode = false;
                        sendDataActiveInfo.FileWriter.CloseWriteFile();

                        String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(), 
                            ProtocolCommDef.RecvFileInfoOver, dstFileLength.ToString());

                        byte[] beginInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);

                        SendBytesToRemote(sendDataActiveInfo, beginInfo, beginInfo.Length);
                        System.Threading.Thread.Sleep(500);
                        ///通知本机文件接收完成
                        OnRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo, filePath, fileLen, md5, fileAddedInfo,RecvFileResult.OK));

                        /// 回复远端接收完成信息
                        remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                            ProtocolCommDef.RecvFileOver, RecvFileResult.OK.ToString());

                        byte[] endInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                        SendBytesToRemote(sendDataActiveInfo, endInfo, endInfo.Length);

                        lock (_isHadReplyFileOverMetux)
                        {
                            _isHadReplyFileOver = true;
                            WriteTrace("回复文件接收完成位置5");
                        }
                    }
                    else
                    {
           
                        // The bytes still missing. For example, an announced 100,000,000 with
                        // 30,000,000 on disk gives 70,000,000. When no file exists, the whole
                        // announced length is needed.
                        long diskLengthFileLen = fileLen - dstFileLength;

                        bool isSpaceEnough = true;
                        // Resuming is allowed only when bAppend is set and the existing file
                        // already has exactly the announced length; any mismatch forces a full
                        // restart on the next line.
                        bool existBeforeIsAppend = _bAppend;

                        /// 文件长度不一致则全部接收
                        if (dstFileLength != fileLen)
                        {
                            // A length mismatch turns resuming off for this file, whatever bAppend
                            // says.
                            existBeforeIsAppend = false;
                        }

                        /// 磁盘空间是否足够
                        if (diskLengthFileLen > 0)
                        {
                            /// 判断空间是否满足，即暂未接收部分+50MB
                            isSpaceEnough = this.IsDeviceSpaceEnough(diskLengthFileLen, Path.GetPathRoot(this._recvFilePath + filePath));
                            // Space is checked only when bytes are missing. On failure the sender
                            // is told fileLen, the full length, and then deviceSpaceNoEnough, and
                            // nothing is opened.
                            if (!isSpaceEnough)
                            {
                                /// 内部结束文件接收
                                sendDataActiveInfo.IsRecvingFileMode = false;
                                sendDataActiveInfo.FileWriter.CloseWriteFile();


                                // Here the byte count in RecvFileInfoOver is the whole announced
                                // length, not the length on disk.
                                String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                                    ProtocolCommDef.RecvFileInfoOver, fileLen.ToString());

                                byte[] beginInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                                SendBytesToRemote(sendDataActiveInfo, beginInfo, beginInfo.Length);
                                System.Threading.Thread.Sleep(500);
                                /// 通知本机文件接收完成
                                OnRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo, filePath, fileLen, md5, fileAddedInfo,RecvFileResult.deviceSpaceNoEnough));
                                
                                /// 回复远端接收完成信息
                                remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                                    ProtocolCommDef.RecvFileOver, RecvFileResult.deviceSpaceNoEnough.ToString());

                                byte[] endInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                                SendBytesToRemote(sendDataActiveInfo, endInfo, endInfo.Length);

                                lock (_isHadReplyFileOverMetux)
                                {
                                    _isHadReplyFileOver = true;
                                }
                                return;
                            }
                        }

                        /// 判断已经写入长度 保持原有写入长度，解决程序挂起异常接收情况
                        dstFileLength = sendDataActiveInfo.FileWriter.GetFileWriteLength(_recvFilePath + filePath);

                        // dstFileLength has just been replaced by the writer's own count of bytes
                        // already written. A restart happens when that count is at least fileLen
                        // or resuming is not allowed; otherwise the file is reopened at that
                        // count. For example, fileLen 1000 with 400 written and resuming allowed
                        // replies "400", and the sender starts at byte 400.
                        if (dstFileLength >= fileLen || !existBeforeIsAppend)
                        {
                            // The mode is set before the reply goes out, so file data that follows
                            // the reply is routed to the write branch.
                            sendDataActiveInfo.IsRecvingFileMode = true;

                            /// 创建新的文件
                            sendDataActiveInfo.FileWriter.CreateWriteFile(_recvFilePath + filePath, fileLen, true);

                            /// 在线通知远端 
                            String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                                ProtocolCommDef.RecvFileInfoOver, "0");

                            byte[] beginInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                            SendBytesToRemote(sendDataActiveInfo, beginInfo, beginInfo.Length);

                            WriteTextSaver(Application.ProductName + "：开始接收文件， 文件名称：" + filePath);
                        }
                        else
                        {
                            // Resume path: the file is opened without recreating it, and the reply
                            // carries the byte count the sender should skip.
                            sendDataActiveInfo.IsRecvingFileMode = true;
                            /// 打开已有文件续传
                            sendDataActiveInfo.FileWriter.CreateWriteFile(_recvFilePath + filePath, fileLen, false);

                            /// 在线通知远端 
                            String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                                ProtocolCommDef.RecvFileInfoOver, dstFileLength.ToString());

                            byte[] beginInfo = _privateProtocolBoxer.GetPackedString(remoteInfo);
                            SendBytesToRemote(sendDataActiveInfo, beginInfo, beginInfo.Length);

                            WriteTextSaver(Application.ProductName + "：开始接收文件， 文件名称：" + filePath);
                        }
                    }



                    // Moves past the consumed packet. tempRecv - offSet on the next line then
                    // becomes 0, so nothing is kept for the next call.
                    offSet += tempRecv;
                }

                // If no packet was found, offSet is still 0, so fileInfoLength is the length the
                // resolver reported. That many bytes are kept for the next call to continue the
                // search.
                tempRecv -= offSet;
                Int32 fileInfoLength = tempRecv;
                if (fileInfoLength != 0)
                {
                    Int32 maxDelLen = DefaultFileBufferSize / 2;
                    int saveOffSet = offSet;
                    // When the kept length reaches DefaultFileBufferSize, only the last
                    // half-buffer is saved. For example, fileInfoLength 16,777,216 with offSet 0
                    // gives saveOffSet 16,777,216 - 8,388,608 = 8,388,608 and a saved length of
                    // 8,388,608.
                    if (fileInfoLength >= DefaultFileBufferSize) saveOffSet = fileInfoLength + offSet - maxDelLen;

                    sendDataActiveInfo.SavePartialFileInfo(sendDataActiveInfo.DisposeBufferFileInfo, 
                        saveOffSet, fileInfoLength - saveOffSet);
                }

                WriteTextSaver(Application.ProductName + "：继续接收文件数据");
                if (!sendDataActiveInfo.bActiveSocketCmd)
                {
                    WriteTextSaver(Application.ProductName + "：文件端口已经关闭！");
                }
            }
            //文件处理
            else
            {
                WriteTextSaver(Application.ProductName + "：接收文件...##，字节数目：" + recv.ToString());

                WriteTrace(Application.ProductName + "：接收文件...##，字节数目：" + recv.ToString());

                // Each chunk refreshes the receive time and raises RecvFileDataEvent with its byte
                // count before the write is attempted.
                sendDataActiveInfo.LastRecvFileDataTime = Environment.TickCount;//在线重置接收时间

                OnRecvFileData(this, new FileDataEventArgs(sendDataActiveInfo, recv));//文件传输中,附加的提示信息

                // A true result from WriteFile is taken as completion. Only then is the file
                // closed, its MD5 checked and both sides notified. With the writer closed, chunks
                // are reported but not written.
                if (sendDataActiveInfo.FileWriter.bWriteFileOpen && sendDataActiveInfo.FileWriter.WriteFile(buf, 0, recv))
                {
                    sendDataActiveInfo.IsRecvingFileMode = false;
                    sendDataActiveInfo.FileWriter.CloseWriteFile();

                    // The writer is closed and receiving mode cleared before this 500 ms pause and
                    // the MD5 pass over the saved path.
                    System.Threading.Thread.Sleep(500);

                    //比较MD5码
                    string path = _recvFilePath + sendDataActiveInfo.RecvFileName;
                    // Stays OK only if a hash was produced and matches; each other outcome
                    // overwrites it below.
                    RecvFileResult rslt = RecvFileResult.OK;
                    string md5 = null;

                    // Result mapping: an empty local hash gives createCheckCodeError, a match with
                    // the announced MD5 gives OK, a different hash gives crcError, and a missing
                    // file gives unknown.
                    if (File.Exists(path))
                    {
                        System.Diagnostics.Debug.WriteLine("+++++++++创建MD5");

                        if (sendDataActiveInfo.MD5ChcekInfo.CheckMode == MD5CheckMode.WholeFile)
                        {
                            WriteTrace("接收文件完毕，MD5全部校验");
                            Algorithms.CheckCodes.MD5Helper.CreateMD5(path, ref md5);
                        }
                        else
                        {
                            WriteTrace("接收文件完毕，MD5部分校验");
                            Algorithms.CheckCodes.MD5Helper.CreateMD5(path, 
                                Algorithms.CheckCodes.MD5Helper.CaculateMode.Part,
                                sendDataActiveInfo.MD5ChcekInfo.CheckLength,
                                ref md5);
                        }

                        if (md5 == "")
                        {
                            rslt = RecvFileResult.createCheckCodeError;
                        }
                        else if (sendDataActiveInfo.MD5 == md5)
                        {
                            rslt = RecvFileResult.OK;
                        }
                        else
                        {
                            rslt = RecvFileResult.crcError;
                        }
                    }
                    else
                    {
                        rslt = RecvFileResult.unknown;
                    }

                    //触发文件接收完成事件
                    WriteTrace("文件接收完成，通知自己..");
                    // The local completion event comes before the reply. Its once-only guard on
                    // RecvFileName stops a duplicate if a cancel already reported this file.
                    OnRecvFileOver(this, new RecvFileOverEventArgs(sendDataActiveInfo, sendDataActiveInfo.RecvFileName, sendDataActiveInfo.RecvFileLength, sendDataActiveInfo.MD5, sendDataActiveInfo.RecvFileAddInfo, rslt));

                    // The sender handles this in its RecvFileOver branch. There it reports through
                    // OnRemoteRecvFileOver and then confirms the file in its processor.
                    String remoteInfo = ProtocolCommDef.GetPackageFileTranCmd(sendDataActiveInfo.FileID.ToString(),
                                                ProtocolCommDef.RecvFileOver, rslt.ToString());
                    WriteTrace("文件接收完成，通知远端....");
                    byte[] remoteinfoByte = _privateProtocolBoxer.GetPackedString(remoteInfo);
                    SendBytesToRemote(sendDataActiveInfo, remoteinfoByte, remoteinfoByte.Length);

                    // Marks that this file's RecvFileOver reply has been sent, under the same lock
                    // used when the flag is reset.
                    lock (_isHadReplyFileOverMetux)
                    {
                        _isHadReplyFileOver = true;
                        WriteTrace("回复文件接收完成位置1");
                    }
                    WriteTextSaver(Application.ProductName + "：文件接收完成ooo");

                }

                WriteTextSaver(Application.ProductName + "：继续接收文件数据");
                if (!sendDataActiveInfo.bActiveSocketFile)
                {
                    WriteTextSaver(Application.ProductName + "：文件端口已经关闭！");
                }
                
            }
        }

        #region 追踪保存定义
        /// <summary>
        /// Writes to Trace with the "#LD(TcpBase)" prefix, unlike WriteTrace, which subclasses can
        /// override.
        /// </summary>
        protected void TraceDebug(String info)
        {
            System.Diagnostics.Trace.WriteLine("#LD(TcpBase)--" + Application.ProductName + ":" + info);
        }

        /// <summary>
        /// Called for ClientConnectedSuccess (true) and ClientConnectedFull (false). The base
        /// version does nothing.
        /// </summary>
        protected virtual void OnRecvConnectRes(bool isConnected)
        {
            
        }

        #endregion

        #endregion
 
        #region Private Events
        /// <summary>
        /// The private handlers below are attached in InitFileParas and detached in Dispose. Each
        /// one forwards to its virtual On... counterpart with this object as sender.
        /// </summary>
        private void SendFileNoRespond(object sender, FileNoRespondEventArgs e)
        {
            OnSendFileNoRespond(this, e);
        }

        private void StartSendPack(object sender, long serializeNum)
        {
            OnStartSendPack(this, serializeNum);
        }

        /// <summary>
        /// A cancel wait that timed out counts as a cancelSend outcome for the current send file.
        /// The once-only flag in OnRemoteRecvFileOver keeps it from repeating a report that has
        /// already been made.
        /// </summary>
        private void CancelSendTimeoutEvent(object sender, CancelWaitEventArgs e)
        {
            OnRemoteRecvFileOver(this, new RecvFileOverEventArgs(e.Client,_curSendFileInfo.FilePath,_curSendFileInfo.FileLen,_curSendFileInfo.MD5,_curSendFileInfo.AddedInfo,RecvFileResult.cancelSend));
        }

        private void CancelFileTran(object sender, FileTranCancelEventArgs e)
        {
            OnCancelFileTran(this, e);
        }
        /// <summary>
        /// A queued file that no longer exists reaches subscribers as a remote-receive outcome,
        /// using the args the processor built.
        /// </summary>
        private void FileSendNotExist(object sender, RecvFileOverEventArgs e)
        {
            OnRemoteRecvFileOver(this, e);
        }
        #endregion

        #region 保存追踪信息

        /// <summary>
        /// Does nothing until a subclass assigns _textSaver, so the many debug dumps in the parsers
        /// cost only string building.
        /// </summary>
        protected void WriteTextSaver(string info)
        {
            if (_textSaver != null)
            {
                _textSaver.AddText(info);
            }
        }
        #endregion

        #region 追踪输出定义
        /// <summary>
        /// Virtual, so a subclass can redirect or silence the trace output used throughout this
        /// class.
        /// </summary>
        protected virtual void WriteTrace(string info)
        {
            System.Diagnostics.Trace.WriteLine("LW(TcpBase)--" + Application.ProductName + ":" + info);
        }
        #endregion

        #region 磁盘空间验证
        /// <summary>
        /// deviceName is a root from Path.GetPathRoot, such as "D:\", compared without case against
        /// DriveInfo.Name. A root that matches no drive (a UNC root, for instance) counts as not
        /// enough space, and so does a drive that is not ready.
        /// </summary>
        protected virtual bool IsDeviceSpaceEnough(long requestSpace,string deviceName)
        {
            System.IO.DriveInfo[] drivesInfo = DriveInfo.GetDrives();

            bool isFindDevice = false;
            long enoughSpace = 0;
            for (int i = 0; i < drivesInfo.Length; i++)
            {
                if (drivesInfo[i].Name.ToLower() == deviceName.ToLower())
                {
                    isFindDevice = true;
                    if (!drivesInfo[i].IsReady)
                    {
                        return false;
                    }

                    enoughSpace = drivesInfo[i].AvailableFreeSpace;
                    break;
                }
                else
                    isFindDevice = false;
            }

            if (!isFindDevice)
            {
                return false;
            }
            
            // A reserve of 52,428,800 bytes must remain free. With 100,000,000 bytes available,
            // requests up to 47,571,200 pass and anything larger fails; the equal case passes
            // because the test is strict.
            if (enoughSpace - 52428800/*50MB*/ < requestSpace)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
