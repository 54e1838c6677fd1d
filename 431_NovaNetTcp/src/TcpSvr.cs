/*
 * Runs a TCP server that keeps one ActiveConnectInfo per client in a hashtable keyed by
 * ActiveInfoId, with the command-socket handle as the id. Command connections arrive through one
 * TcpPeerServer; in double-port mode a second peer takes file connections. In that mode a client
 * is announced only after its file socket sends RegistFileConnected carrying that id, and the
 * server then replies with either success or full. Command data is parsed under one lock and file
 * data under another, while a third lock guards the table. A one-second timer scans the table for
 * stalled receives, Start creates the table that every lookup needs, and Stop closes all clients
 * and disposes the peers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Net;
using System.Net.Sockets;

using Nova.Net.TcpPeer;
using Nova.Data.Resolver;
using Nova;

namespace Nova.Net.Tcp
{
	#region 枚举定义

    public delegate void NetEventHandler(object sender,NetEventArgs e);
	public delegate void AsyConnectEventHandler(object sender,AsyConnectEventArgs args);
	/// <summary>
	/// Outcome codes of an asynchronous connect; OK is zero and the others count up from it.
	/// </summary>
	public enum AsyConnectRes
	{
		OK=0,
		CmdPortFailed,
		FilePortFailed,
		NotAddToList,
		ServerFull
	}

	public delegate void CancelWaitEventHandler(object sender,CancelWaitEventArgs e);
	public delegate void DatagramEventHandler(object sender,DatagramEventArgs e);
	public delegate void FileInfoEventHandler(object sender,FileInfoEventArgs e);
	public delegate void FileNoRespondEventHandler(object sender,FileNoRespondEventArgs e);
	public delegate void FileSendNotExistEventHandler(object sender,RecvFileOverEventArgs e);
	public delegate void FileTranCancelEventHandler(object sender,FileTranCancelEventArgs e);
	public delegate void RecvFileOverEventHandler(object sender,RecvFileOverEventArgs e);
	public delegate void RevcFileDataEventHandler(object sender,FileDataEventArgs e);
	public delegate void StartSendPackEventHandler(object sender,long serializeNum);

	/// <summary>
	/// Returned by the Cancel* methods below; the matching cancel command is sent to the remote
	/// side only when the local cancel returns OK.
	/// </summary>
	public enum CancleFileTranErrorType
	{
		OK=0,
		NoFileToSend,
		UnableToSend,
		OtherError
	}

	/// <summary>
	/// This class passes CancelCurrentSend and CancelAllSend when it cancels sends itself.
	/// </summary>
	public enum FileTranCancelType
	{
		CancelCurrentSend=0,
		CancelAllSend,
		CancelCurrentRecv,
		CancelAllRecv,
		RemoteCancelCurrentSend,
		RemoteCancelAllSend,
		RemoteCancelCurrentRecv,
		RemoteCancelAllRecv,
		// The remote side has asked to drop what it was sending here (raised by SiteManagerServer).
		Cancel_NotifyToDoCancelAction
	}

	public enum MD5CheckMode
	{
		WholeFile=0,
		FromEnd
	}

	/// <summary>
	/// Chosen by the Start overload: singlePort listens on the command port only, and doublePort
	/// adds the file listener.
	/// </summary>
	public enum PortModeType
	{
		singlePort=0,
		doublePort
	}

	public enum RecvFileResult
	{
		OK=0,
		cancelSend,
		cancelAllSend,
		cancelRecv,
		cancelAllRecv,
		crcError,
		unknown,
		createCheckCodeError,
		deviceSpaceNoEnough,
		fileSendNotExist
	}

	/// <summary>
	/// Per-client file reader and writer; in double-port mode each client gets its own instance
	/// from the factory when its command socket connects.
	/// </summary>
	public interface IFileIO
	{
		float ReadedPercent		{get;}
		float WritedPercent		{get;}
		string ReadFileName		{get;}
		string WriteFileName	{get;}
		bool bReadFileOpen		{get;}
		bool bWriteFileOpen		{get;}
		long ReadedLength		{get;}
		long WritedLength		{get;}

		bool CreateReadFile(string filename , long readOffset);
		int ReadFile(ref byte[] readBytes , int maxSize);
		void CloseReadFile();
		bool CreateWriteFile(string filename , long fileLength , bool bCreateNew);
		bool WriteFile(byte[] fileData , int offset , int recvCount);
		void CloseWriteFile();
		long GetFileWriteLength(string fileName);
	}

	/// <summary>
	/// Start without a factory argument uses StreamFileIOFactory.
	/// </summary>
	public interface IFileIOFactory
	{
		IFileIO CreateFileIO();
	}
	#endregion 枚举定义

	/// <summary>
	/// TcpSvr:文件收发类,支持TCP
	/// </summary>
	public class TcpSvr :TcpBase
	{
		#region 参数设置

        /// <summary>
        /// The constructor takes its own limit and does not read this value.
        /// </summary>
        public const int DefaultMaxClient = 100;

		private IPAddress _serverIP;
		private int _portCmd;
		private int _portFile;
		/// <summary>
		/// The full check is ClientCount &gt; _maxClient, measured after the new session is
		/// counted; with a limit of 100, the 101st command connection is told ClientConnectedFull.
		/// </summary>
		private ushort _maxClient;
		private bool _isRun;
		/// <summary>
		/// Null before Start and again after Stop; readers that go through ActiveInfoTable check
		/// for that.
		/// </summary>
		private Hashtable _activeInfoTable;
		private TcpPeerServer _cmdPeer;
		private TcpPeerServer _filePeer;

		/// <summary>
		/// Set when an over-limit client is rejected, so that its later close raises no
		/// ClientCloseEvent; the client was never announced as connected. It is cleared on the next
		/// command-session close.
		/// </summary>
		private bool _isServerFull=false;
		private object _activeInfoTableObj=new object();
		private System.Threading.Timer _recvFileTimer=null;
		/// <summary>
		/// Serializes ParseCmd across all clients, and _fileObj does the same for ParseFile.
		/// </summary>
		private object _cmdObj=new object();
		private object _fileObj=new object();

		/// <summary>
		/// Constructer 构造函数
		/// </summary>
		public TcpSvr( UInt16 maxClient , IResolver resolver ) : base( resolver )
		{
			_maxClient=maxClient;

			// Both peers share one client limit, and the handlers are wired here so events flow as
			// soon as Start opens the listeners.
			_cmdPeer=new TcpPeerServer( _maxClient , _textSaver );
			_filePeer=new TcpPeerServer( _maxClient , _textSaver );
			// Fires immediately and then every 1000 ms; the callback returns at once while the
			// table is null.
			_recvFileTimer = new System.Threading.Timer( new System.Threading.TimerCallback( this.RecvFileNoRespondCallBack ) , null , 0 , 1000 );

            _cmdPeer.ClientCloseEvent += new ClientClosedHandler(this.OnCmdClientClose);
			_filePeer.ClientCloseEvent += new ClientClosedHandler(this.OnFileClientClose);
			_cmdPeer.ClientConnectedEvent += new Nova.Net.TcpPeer.NetEventHandler(this.OnCmdClientConnected);
			_filePeer.ClientConnectedEvent += new Nova.Net.TcpPeer.NetEventHandler(this.OnFileClientConnected);
			_cmdPeer.ReceiveDataEvent += new ReceiveDataEventHandler(this.OnCmdReceiveData);
			_filePeer.ReceiveDataEvent += new ReceiveDataEventHandler(this.OnFileReceiveData);
			_cmdPeer.ServerFullEvent += new EventHandler(this.OnCmdServerFull);
			_filePeer.ServerFullEvent += new EventHandler(this.OnFileServerFull);
		}

		#endregion 参数设置

		#region 属性

		/// <summary>
		/// Returns the live table, not a copy.
		/// </summary>
		public Hashtable ActiveInfoTable
		{
			get { return _activeInfoTable; }
		}

        public int Capacity
        {
            get { return _maxClient; }
        }

        /// <summary>
        /// Counts command-listener sessions only, as reported by the command peer.
        /// </summary>
        public int ClientCount
        {
            get
			{
				if(_cmdPeer==null)	return 0;
				return _cmdPeer.ClientCount;
			}
        }

		public bool IsRun					{get{ return _isRun;}}

		/// <summary>
		/// Written to both peers but read from the command peer; while either peer is null the
		/// getter returns 0 and the setter does nothing.
		/// </summary>
		public uint CheckAliveStartTime
		{
			get
			{
				if(_cmdPeer!=null && _filePeer!=null)	return _cmdPeer.CheckAliveStartTime;
				return 0;
			}
			set
			{
				if(_cmdPeer!=null && _filePeer!=null)
				{
					_cmdPeer.CheckAliveStartTime=value;
					_filePeer.CheckAliveStartTime=value;
				}
			}
		}

		public uint CheckAliveInterval
		{
			get
			{
				if(_cmdPeer!=null && _filePeer!=null)	return _cmdPeer.CheckAliveInterval;
				return 0;
			}
			set
			{
				if(_cmdPeer!=null && _filePeer!=null)
				{
					_cmdPeer.CheckAliveInterval=value;
					_filePeer.CheckAliveInterval=value;
				}
			}
		}

		#endregion 属性

        #region 事件

        public event NetEventHandler ClientConnectedEvent;
		/// <summary>
		/// Raised from OnCmdClientConnected in single-port mode and from file registration in
		/// double-port mode.
		/// </summary>
		protected virtual void OnClientConnected(object sender,NetEventArgs args)
		{
			System.Diagnostics.Debug.WriteLine("Server: 通知客户端连接成功！");
            if (ClientConnectedEvent != null)
            {
                ClientConnectedEvent(sender, args);
            }
		}

		public event NetEventHandler ClientCloseEvent;
		/// <summary>
		/// Releases the client's file resources before notifying subscribers: its sending files
		/// through _sendFileProc, then its write file if a receive is in progress.
		/// </summary>
		protected virtual void OnClientClose(object sender,NetEventArgs args)
		{
			if(_sendFileProc!=null)		_sendFileProc.CloseActiveInfoAllFile(args.Client);
			if(args.Client.IsRecvingFileMode)
			{
				args.Client.FileWriter.CloseWriteFile();
				args.Client.IsRecvingFileMode=false;
			}

			System.Diagnostics.Debug.WriteLine("Server: 通知客户端断开连接！");
            if (ClientCloseEvent != null)
            {
                ClientCloseEvent(sender, args);
            }
		}

		public event EventHandler ServerFullEvent;
		protected virtual void OnServerFull(object sender,EventArgs args)
		{
            if (ServerFullEvent != null)
            {
                ServerFullEvent(sender, args);
            }
		}

		#endregion 事件

		#region 公共函数

		/// <summary>
		/// Tests a port by binding a throwaway IPv4 stream socket to it; any exception, such as the
		/// port being in use, is logged and yields false. The socket is closed in both cases, so a
		/// free port is released again.
		/// </summary>
		public override bool IsPortAvailable(IPAddress ip , int port)
		{
			Socket testSocket=new Socket( AddressFamily.InterNetwork , SocketType.Stream , ProtocolType.Tcp );
			bool isAvailable=true;
			try
			{
				testSocket.Bind( new IPEndPoint( ip , port ) );
			}
			catch(Exception exp)
			{
				WriteTextSaver(exp.Message);
				isAvailable=false;
			}
			finally
			{
				testSocket.Close();
			}
			return isAvailable;
		}

		/// <summary>
		/// Tcp服务器初始化过程（ServerIP , Port , PortFile , IFileIOFactory , 文件保存路径）
		/// </summary>
		public virtual int Start(string serverIP , int port , int portFile , string saveFilePath)
		{
			return Start( serverIP , port , portFile , new StreamFileIOFactory() , saveFilePath );
		}
		/// <summary>
		/// Returns 0 on success, -1 if the command listener fails, and -2 if the file listener
		/// fails, in which case the command listener is stopped again.
		/// </summary>
		public virtual int Start(string serverIP , int port , int portFile , IFileIOFactory fileIOFactory , string saveFilePath)
		{
			_portMode=PortModeType.doublePort;

			InitFileParas( fileIOFactory , saveFilePath );

			// Created before listening because the connect handlers add to it; 53 is only the
			// initial capacity.
			_activeInfoTable=new Hashtable(53);
			if(!_cmdPeer.Start( serverIP , port )){
				return -1;
			}
			if(!_filePeer.Start( serverIP , portFile ))
			{
				_cmdPeer.Stop();
				return -2;
			}
			// The send processor is initialized only after both listeners have started.
			_sendFileProc.Initialize();
			WriteTextSaver("Start listen: double port mode");

			return 0;
		}

		/// <summary>
		/// Does not call InitFileParas, and connections made in this mode get an ActiveConnectInfo
		/// without an IFileIO.
		/// </summary>
		public virtual int Start(string serverIP , int port)
		{
			_portMode=PortModeType.singlePort;
			_activeInfoTable=new Hashtable(53);
			if(!_cmdPeer.Start( serverIP , port ))
			{
				return -1;
			}

			WriteTextSaver("Start listen : single port mode");

			return 0;
		}

		/// <summary>
		/// The file peer is stopped only in double-port mode. Remaining clients are then closed and
		/// the table is set to null, which makes the timer callback and the public lookups return
		/// early. Dispose finally releases the peers and the timer.
		/// </summary>
		public virtual void Stop()
		{
			_cmdPeer.Stop();
			if(_portMode==PortModeType.doublePort)	_filePeer.Stop();

			if( (_activeInfoTable!=null) && (_activeInfoTable.Count!=0) )	CloseAllClient();
			_activeInfoTable=null;

			Dispose();
		}

		/// <summary>
		/// Detaches every peer handler before disposing the peers and the timer, then lets the base
		/// class dispose.
		/// </summary>
		public override void Dispose()
		{
            _cmdPeer.ClientCloseEvent -= new ClientClosedHandler(this.OnCmdClientClose);
            _filePeer.ClientCloseEvent -= new ClientClosedHandler(this.OnFileClientClose);
            _cmdPeer.ClientConnectedEvent -= new Nova.Net.TcpPeer.NetEventHandler(this.OnCmdClientConnected);
            _filePeer.ClientConnectedEvent -= new Nova.Net.TcpPeer.NetEventHandler(this.OnFileClientConnected);
            _cmdPeer.ReceiveDataEvent -= new ReceiveDataEventHandler(this.OnCmdReceiveData);
            _filePeer.ReceiveDataEvent -= new ReceiveDataEventHandler(this.OnFileReceiveData);
            _cmdPeer.ServerFullEvent -= new EventHandler(this.OnCmdServerFull);
            _filePeer.ServerFullEvent -= new EventHandler(this.OnFileServerFull);

            if (_cmdPeer != null)
            {
                _cmdPeer.Dispose();
            }
            if (_filePeer != null)
            {
                _filePeer.Dispose();
            }
            if (_recvFileTimer != null)
            {
                _recvFileTimer.Dispose();
            }

			base.Dispose();
		}

		/// <summary>
		/// Closes every entry and clears the table under the table lock. An exception is only
		/// written to debug output, and if one entry's Close throws, the table is not cleared.
		/// </summary>
		public virtual void CloseAllClient()
		{
			try{
				lock(_activeInfoTableObj)
				{
					foreach(ActiveConnectInfo info in _activeInfoTable.Values)
					{
						info.Close();
					}
					_activeInfoTable.Clear();
				}
			}
			catch(Exception exp){
				System.Diagnostics.Debug.WriteLine("CloseAllClient 错误！！！"+exp.Message);
			}
		}

		/// <summary>
		/// The entry is found under the lock, but the close itself runs outside it; an unknown id
		/// is logged and ignored.
		/// </summary>
		public virtual void CloseActiveConnect(int closeClientId)
		{
            ActiveInfoId tmpId = new ActiveInfoId(closeClientId);
            ActiveConnectInfo closeClient;

            lock (_activeInfoTableObj)
            {
                if (!ActiveInfoTable.ContainsKey(tmpId))
                {
                    WriteTextSaver("Server： ActiveInfo Id："+closeClientId.ToString()+" 已经关闭!!!!!!");
					return;
                }

                closeClient = (ActiveConnectInfo)ActiveInfoTable[tmpId];
            }

            CloseActiveConnect(closeClient);
		}

		/// <summary>
		/// Order matters here. Transfers are cancelled first, while the entry is still in the
		/// table, because CancelAllFileRecv looks the client up by id and returns OtherError once
		/// the entry is gone. After that the entry is removed, the peer sessions are closed and
		/// ClientCloseEvent is raised.
		/// </summary>
		private void CloseActiveConnect(ActiveConnectInfo closeClient)
		{
			if(closeClient==null)
			{
				WriteTextSaver("Server： CloseActiveConnect 已经关闭!!!!!!");
				return ;
			}

			if(closeClient.IsRecvingFileMode)		CancelAllFileRecv( closeClient.ID.ID );
			if(_sendFileProc!=null)					_sendFileProc.CancelAllFileSend( closeClient , true , FileTranCancelType.CancelAllSend );

			//把该连接从连接表中删除
			lock( _activeInfoTableObj )
			{
				if(_activeInfoTable.ContainsKey(closeClient.ID))
				{
					closeClient.Close();
					_activeInfoTable.Remove(closeClient.ID);
				}
			}

			_cmdPeer.CloseSession( closeClient.ID.ID );
			if(_portMode==PortModeType.doublePort)	
			{
				_filePeer.CloseSession( closeClient.ID.ID );
			}
			
			closeClient.Close();

			OnClientClose(this , new NetEventArgs( closeClient ) );

		}

		/// <summary>
		/// An unknown id drops the data silently; sending always goes through the command peer.
		/// </summary>
		public void SendBytes(int remoteActiveInfoId , byte[] datagram , int dataLength)
		{
            ActiveInfoId tmpId = new ActiveInfoId(remoteActiveInfoId);
            if (!ActiveInfoTable.ContainsKey(tmpId)) return;

            ActiveConnectInfo remoteSvr = (ActiveConnectInfo)ActiveInfoTable[tmpId];
			
			SendBytesToRemote( remoteSvr , datagram , dataLength );
		}
		/// <summary>
		/// Sends the whole array.
		/// </summary>
		public void SendBytes(int remoteActiveInfoId , byte[] datagram)
		{
			SendBytes( remoteActiveInfoId ,  datagram , datagram.Length );
		}

		/// <summary>
		/// An unknown id is only traced; the transfer itself is handled by SendFileToRemote in the
		/// base class.
		/// </summary>
		public void SendFile( int remoteActiveInfoId , string FilePath , string addedInfo , long serializeNum )
		{
            ActiveInfoId tmpId = new ActiveInfoId(remoteActiveInfoId);
            if (!ActiveInfoTable.ContainsKey(tmpId))
            {
                WriteTrace("SendFile:找不到对应的remoteActiveInfo");
                return;
            }
			TraceDebug( string.Format( "ParseFile >> FilePath:{0}", FilePath ) );

            ActiveConnectInfo remoteSvr = (ActiveConnectInfo)ActiveInfoTable[tmpId];
				
			SendFileToRemote( remoteSvr , FilePath , addedInfo , serializeNum);

		}

		/// <summary>
		/// The target is taken from the current send before the local cancel runs. The remote side
		/// then receives CancelSendCurFile with isInnerCancel as its parameter, but only if that
		/// cancel returned OK.
		/// </summary>
		public CancleFileTranErrorType CancelCurrentFileSend(bool isInnerCancel)
		{
			ActiveConnectInfo remoteSvr = _sendFileProc.CurSendFileInfo.activeInfo;

			CancleFileTranErrorType tmpRes = CancelCurrentFileSendToRemote( isInnerCancel , FileTranCancelType.CancelCurrentSend );
			if(tmpRes!=CancleFileTranErrorType.OK) return tmpRes;

			string sendCmdStr = string.Empty;
			sendCmdStr = ProtocolCommDef.GetPackageFileTranCmd( 
				remoteSvr.FileID.ToString() , 
				ProtocolCommDef.CancelSendCurFile , 
				isInnerCancel.ToString() );

			byte[] sendcmd = _privateProtocolBoxer.GetPackedString( sendCmdStr );
			SendBytesToRemote( remoteSvr , sendcmd , sendcmd.Length );

			return tmpRes;
		}

		/// <summary>
		/// An unknown id returns OK, meaning there was nothing to cancel; CancelAllFileRecv returns
		/// OtherError in the same case.
		/// </summary>
		public CancleFileTranErrorType CancelAllFileSend( int remoteActiveInfoId, bool isInnerCancel )
		{
            ActiveInfoId tmpId = new ActiveInfoId(remoteActiveInfoId);
			if(!ActiveInfoTable.ContainsKey(tmpId))  return CancleFileTranErrorType.OK;

            ActiveConnectInfo remoteSvr = (ActiveConnectInfo)ActiveInfoTable[tmpId];

			CancleFileTranErrorType tmpRes = CancelAllFileSendToRemote( remoteSvr , isInnerCancel , FileTranCancelType.CancelAllSend );
			if(tmpRes!=CancleFileTranErrorType.OK)	return tmpRes;

			string sendCmdStr = string.Empty;
				
			sendCmdStr = ProtocolCommDef.GetPackageFileTranCmd( 
				remoteSvr.FileID.ToString() , 
				ProtocolCommDef.CancelSendAllFiles , 
				isInnerCancel.ToString() );

			byte[] sendcmd = _privateProtocolBoxer.GetPackedString( sendCmdStr );
			SendBytesToRemote( remoteSvr , sendcmd , sendcmd.Length );

			return tmpRes;
		}
		
		/// <summary>
		/// Notifies _currentReciveActiveInfo, the client whose file is being received, after the
		/// local cancel succeeds.
		/// </summary>
		public CancleFileTranErrorType CancelCurrentFileRecv()
		{
			CancleFileTranErrorType tmpRes = CancelCurrentFileRecvFromRemote();
			if(tmpRes!=CancleFileTranErrorType.OK)	return tmpRes;

			string sendCmdStr = ProtocolCommDef.GetPackageFileTranCmd( 
				_currentReciveActiveInfo.FileID.ToString() , 
				ProtocolCommDef.CancelRecvCurFile , 
				"");

			byte[] sendcmd = _privateProtocolBoxer.GetPackedString( sendCmdStr );
			SendBytesToRemote( _currentReciveActiveInfo , sendcmd , sendcmd.Length );

			return tmpRes;
		}

		public CancleFileTranErrorType CancelAllFileRecv(int remoteActiveInfoId)
		{
            ActiveInfoId tmpId = new ActiveInfoId(remoteActiveInfoId);
			if(!ActiveInfoTable.ContainsKey(tmpId)) return CancleFileTranErrorType.OtherError;

            ActiveConnectInfo remoteSvr = (ActiveConnectInfo)ActiveInfoTable[tmpId];

			CancleFileTranErrorType tmpRes = CancelAllFileRecvFromRemote( remoteSvr );
			if(tmpRes!=CancleFileTranErrorType.OK)	return tmpRes;

			string sendCmdStr = ProtocolCommDef.GetPackageFileTranCmd( 
				remoteSvr.FileID.ToString() , 
				ProtocolCommDef.CancelRecvAllFiles , 
				"");

			byte[] sendcmd = _privateProtocolBoxer.GetPackedString( sendCmdStr );
			SendBytesToRemote( remoteSvr , sendcmd , sendcmd.Length );
			return tmpRes;
		}

		/// <summary>
		/// Returns 0 when the server is not started or the id is unknown.
		/// </summary>
		public float RecvFilePercent(int remoteActiveInfoId)
		{
            ActiveInfoId tmpId = new ActiveInfoId(remoteActiveInfoId);
            if (ActiveInfoTable == null || !ActiveInfoTable.ContainsKey(tmpId)) return 0;
            ActiveConnectInfo remoteSvr = (ActiveConnectInfo)ActiveInfoTable[tmpId];

			return RecvFilePercent( remoteSvr );
		}
		#endregion 公共函数

		#region 事件处理函数

		//客户端关闭连接
		private void OnCmdClientClose(object sender, Nova.Net.TcpPeer.NetEventArgs e)
		{
			// Only the command session identifies a client for close handling.
			ActiveConnectInfo clientItem = FindActiveInfoByCmdPeerSession( e.ClientSession );
            if (clientItem == null) return;

            // In single-port mode the close is reported at once. In double-port mode it is
            // reported only when neither the command session nor the file session for this id is
            // still active. In both modes the report is skipped while the closing client is the
            // rejected over-limit one.
            if (_portMode == PortModeType.singlePort)
            {
                if (!_isServerFull) OnClientClose(this, new NetEventArgs(clientItem));
            }
            else
            {
                if (!_cmdPeer.IsActiveSession(clientItem.ID.ID) && !_filePeer.IsActiveSession(clientItem.ID.ID))
                {
                    if (!_isServerFull) OnClientClose(this, new NetEventArgs(clientItem));
                }
            }
			
			// The entry is removed even when no event was raised.
			lock (_activeInfoTableObj)
			{
				_activeInfoTable.Remove(clientItem.ID);
			}
			
			//设置服务器是否已满
			_isServerFull=false;

            System.Diagnostics.Debug.WriteLine("++++++++++++TcpSvr收到通知:OnCmdClientClose" +
                clientItem.ID.ID + ":" + clientItem.ClientIp + ":" + clientItem.ClientPortCmd );

		}

		private void OnFileClientClose(object sender, Nova.Net.TcpPeer.NetEventArgs e)
		{
			// A file-session close is only logged; the table entry is removed when the command
			// session closes.
			ActiveConnectInfo clientItem = FindActiveInfoByFilePeerSession( e.ClientSession );
            if (clientItem == null) return;

            System.Diagnostics.Debug.WriteLine("++++++++++++TcpSvr收到通知：OnFileClientClose" +
                clientItem.ID.ID + ":" + clientItem.ClientIp + ":" + clientItem.ClientPortFile );
		}

		//客户端连接成功
		private void OnCmdClientConnected(object sender,Nova.Net.TcpPeer.NetEventArgs e)
		{
			// The client id is the command socket handle cast to int, which OnRequestActiveInfoID
			// later returns to the client.
			ActiveConnectInfo client;
			if(_portMode==PortModeType.doublePort)
			{
				client=new ActiveConnectInfo( 
						(int)e.ClientSession.ClientSocket.Handle , 
						e.ClientSession.ReceiveBufferSize , 
						e.ClientSession.ReceiveDataBuffer.Length , 
						_fileIOFactory.CreateFileIO() );
			}
			else
			{
				client=new ActiveConnectInfo(
						(int)e.ClientSession.ClientSocket.Handle,
						e.ClientSession.ReceiveBufferSize);
			}
			client.ClientSessiontCmd=e.ClientSession;
			client.bActiveSocketCmd=true;

			//加到连接队列对象中
            lock (_activeInfoTableObj)
            {
                // The entry is added before the full check, so an over-limit client stays in the
                // table until its session closes.
                _activeInfoTable.Add(client.ID, client);
            }


			System.Diagnostics.Debug.WriteLine("Server: CMD 连接！！！");

            // Only single-port mode decides capacity here; double-port mode decides it when the
            // file socket registers.
            if (_portMode == PortModeType.singlePort && _cmdPeer.ClientCount > _maxClient)
            {
                string sentCmd = ProtocolCommDef.GetPackageFileTranCmd(client.FileID.ToString(), ProtocolCommDef.ClientConnectedFull, "");
                byte[] sendcmd = _privateProtocolBoxer.GetPackedString(sentCmd);
                SendBytesToRemote(client, sendcmd, sendcmd.Length);

                _isServerFull = true;
                OnServerFull(this, e);
            }
            else if (_portMode == PortModeType.singlePort)
            {
                OnClientConnected(this, new NetEventArgs(client));
            }
		}

		//客户端连接成功
		private void OnFileClientConnected(object sender,Nova.Net.TcpPeer.NetEventArgs e)
		{
		}

		//接收到了数据
		private void OnCmdReceiveData(object sender, ReceiveDataEventArgs e)
		{
			ActiveConnectInfo remoteSvr = FindActiveInfoByCmdPeerSession( e.ClientSession );
            if (remoteSvr == null) return;

            lock (_cmdObj)
            {
                ParseCmd(remoteSvr, e.Datagram, e.DatagramLength);
            }
		}

		//接收到了数据
		/// <summary>
		/// Handle buffer data received.
		/// </summary>
		/// <param name="sender">控制接收文件内容、命令解析处理机 TcpPeerServer对象</param>
		/// <param name="e">包含接收到的数据的事件参数 e</param>    
		private void OnFileReceiveData(object sender, ReceiveDataEventArgs e)
		{
            ActiveConnectInfo remoteSvr;
			string rawCmd="";

			// Datagrams shorter than 8 bytes are not unpacked as a command string.
			if( e.DatagramLength>=8 )
			{
                rawCmd = _privateProtocolBoxer.GetUnpackedString(e.Datagram, 0, e.DatagramLength);
			}

			string fileID,cmd,param;
			ProtocolCommDef.GetUnpackageFileTranCmd( rawCmd,out fileID , out cmd , out param );

			// Registration ties a new file session to an existing client: param holds the id from
			// ActiveInfoIDReply, and int.Parse throws if it is not numeric. An unknown id is
			// ignored, and a registration datagram never reaches ParseFile.
			if(rawCmd.StartsWith( ProtocolCommDef.RegistFileConnected ))
			{
				int activeInfoID=int.Parse(param);
				
				remoteSvr=FindActiveInfoByID(activeInfoID);
                if (remoteSvr != null)
                {
                    remoteSvr.ClientSessionFile = e.ClientSession;
                    remoteSvr.bActiveSocketFile = true;
                    // Same rule as single-port mode: with a limit of 100, the file registration of
                    // the 101st command session gets ClientConnectedFull instead of a success
                    // reply.
                    if (_portMode == PortModeType.doublePort && _cmdPeer.ClientCount > _maxClient)
                    {
                        string sentCmd = ProtocolCommDef.GetPackageFileTranCmd(remoteSvr.FileID.ToString(), ProtocolCommDef.ClientConnectedFull, "");
                        byte[] sendcmd = _privateProtocolBoxer.GetPackedString(sentCmd);
                        SendBytesToRemote(remoteSvr, sendcmd, sendcmd.Length);

                        _isServerFull = true;
                        OnServerFull(this, e);

                    }
                    else
                    {
                        string sentCmd = ProtocolCommDef.GetPackageFileTranCmd(remoteSvr.FileID.ToString(), ProtocolCommDef.ClientConnectedSuccess, "");
                        byte[] sendcmd = _privateProtocolBoxer.GetPackedString(sentCmd);
                        SendBytesToRemote(remoteSvr, sendcmd, sendcmd.Length);

                        OnClientConnected(this, new NetEventArgs(remoteSvr));

                        System.Diagnostics.Debug.WriteLine("+++++++++++新文件Session加入" +
                            remoteSvr.ID.ID + ":" + remoteSvr.ClientIp + ":" + remoteSvr.ClientPortFile);
                    }
                }
                return;
			}

            // Any other file datagram must come from a session that has already registered;
            // otherwise it is dropped.
            remoteSvr = FindActiveInfoByFilePeerSession(e.ClientSession);
            if (remoteSvr == null)
            {
                return;
            }

            lock (_fileObj)
            {
                if (remoteSvr != null)
                {
                    ParseFile(remoteSvr, e.Datagram, e.DatagramLength);
                }
            } 
		}

		//服务器已满
		private void OnCmdServerFull(object sender ,EventArgs e)
		{
		}
		private void OnFileServerFull(object sender ,EventArgs e)
		{
		}

		/// <summary>
		/// Runs every second under the table lock, so OnRecvFileNoRespond handlers run while that
		/// lock is held. For a client still receiving, the gap between now and LastRecvFileDataTime
		/// is compared with _waitNoRespond; for example, data last seen at tick 10000 and a check
		/// at tick 15000 gives 5000 ms. The event repeats on every tick for as long as the stall
		/// lasts.
		/// </summary>
		private void RecvFileNoRespondCallBack(object state)
		{
			lock(_activeInfoTableObj)
			{
				if(this._activeInfoTable==null)
				{
					return;
				}
				foreach(ActiveConnectInfo activeInfo in _activeInfoTable.Values)
				{
					if(activeInfo.IsRecvingFileMode)
					{
						if(Environment.TickCount - activeInfo.LastRecvFileDataTime>_waitNoRespond)
							OnRecvFileNoRespond( this , new FileNoRespondEventArgs( activeInfo , activeInfo.RecvFileName , activeInfo.RecvFileLength ));
					}
				}
			}
		}

		#endregion 事件处理函数

		#region 辅助函数

		/// <summary>
		/// Linear scan comparing session references; returns the first match, or null when none is
		/// found. The two finders below work the same way.
		/// </summary>
		private ActiveConnectInfo FindActiveInfoByCmdPeerSession(Session CmdSession)
		{
			ActiveConnectInfo client=null;

			// Lookups take the lock under which the table is changed.
			lock (_activeInfoTableObj)
			{
				foreach(Object tmpObj in _activeInfoTable.Values)
				{
					client=(ActiveConnectInfo)tmpObj;
					if(client.ClientSessiontCmd==CmdSession)
					{
						return client;
					}
				}
			}
			return null;
		}

		private ActiveConnectInfo FindActiveInfoByFilePeerSession(Session FileSession)
		{
			ActiveConnectInfo client=null;

			// Lookups take the lock under which the table is changed.
			lock (_activeInfoTableObj)
			{
				foreach(Object tmpObj in _activeInfoTable.Values)
				{
					client=(ActiveConnectInfo)tmpObj;
					if(client.ClientSessionFile==FileSession)
					{
						return client;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Matches on the inner ID.ID value by scanning the table, not by a hash lookup.
		/// </summary>
		private ActiveConnectInfo FindActiveInfoByID(int ActiveInfoID)
		{
			ActiveConnectInfo client=null;

			// Lookups take the lock under which the table is changed.
			lock (_activeInfoTableObj)
			{
				foreach(Object tmpObj in _activeInfoTable.Values)
				{
					client=(ActiveConnectInfo)tmpObj;
					if(client.ID.ID==ActiveInfoID)
					{
						return client;
					}
				}
			}

			return null;
		}

		#endregion 辅助函数

		#region Override

		//检查到连接break
		protected override void OnConnected(ActiveConnectInfo sess, bool sameMode)
		{
			// Called by the base class; when sameMode is false, the client goes through the full
			// close path, including cancels and the close event.
			if(!sameMode)	CloseActiveConnect( sess );
		}

		protected override void SendBytesToRemote( ActiveConnectInfo  activeInfo , byte[] datagram , int datalength)
		{
            // All outgoing data, file-transfer commands included, goes out on the command session
            // keyed by ID.ID.
            _cmdPeer.SendBytes(activeInfo.ID.ID, datagram, datalength);
		}

		protected override void OnRecvActiveInfoID(int ActiveInfoID)
		{
			//nothing
		}
		
		//Svr 请求 返回ActiveInfoID
		protected override void OnRequestActiveInfoID(ActiveConnectInfo activeInfo)
		{
			// The reply carries the command socket handle, the same value as the client's ID,
			// which the client later sends back in RegistFileConnected.
			string sentCmd = ProtocolCommDef.GetPackageFileTranCmd(
				activeInfo.FileID.ToString() , 
				ProtocolCommDef.ActiveInfoIDReply , 
                ((int)activeInfo.ClientSessiontCmd.ClientSocket.Handle).ToString());
			byte[] sendcmd = _privateProtocolBoxer.GetPackedString( sentCmd );
			SendBytesToRemote( activeInfo , sendcmd , sendcmd.Length );

			System.Diagnostics.Debug.WriteLine("++++++++++TcpSvr发送ActiveInfoID完成: ID = " + ((int)activeInfo.ClientSessiontCmd.ClientSocket.Handle).ToString());

		}

		protected override void WriteTrace(string info)
		{
			Trace.WriteLine("ZK(TcpSvr)--" + Application.ProductName + ":" + info);
		}

        //清空额外的定时器(TcpSvr额外的为_filePeer.发送文件时taskThreadProc所用),
        //避免线程死循环
        protected override void ClearData()
        {
            if (_filePeer != null) _filePeer.ClearDataInvoker();
        }


		#endregion Override

        #region 接口

        public override bool IsClientConnected(int clientID)
        {
            // True whenever the id is in the table, which includes a rejected over-limit client
            // until its session closes; false when the table is null.
            ActiveInfoId clientItem = new ActiveInfoId(clientID);

            if (ActiveInfoTable != null && ActiveInfoTable.ContainsKey(clientItem))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion 接口

    }
}
