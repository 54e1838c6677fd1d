/*
 * Accepts TCP clients on one listening socket and keeps live sessions in a table keyed by session
 * ID, guarded by _sessionTableObj. Start binds, listens and posts the first accept. Each
 * AcceptCallback either rejects the client when the table is full or registers a session, raises
 * the connect event and starts receiving; it then posts the next accept. ReceiveCallback queues
 * data through the base class and closes the session on end of stream or a socket error. _bStarted
 * gates accepts, receives and sends, and Stop clears it before closing all sockets.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.Diagnostics;
using System.Collections.Generic;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// TCP Peer服务端类，监听并管理客户端会话
	/// </summary>
	public class TcpPeerServer : TcpPeerBase
	{
		/// <summary>
		/// 最大客户端个数
		/// </summary>
		private int _maxClientCount = 100;

		/// <summary>
		/// 远端连接历史表 
		/// </summary>
		private Dictionary<int, Session> _sessionTable = new Dictionary<int, Session>();

		/// <summary>
		/// 会话并发操作同步锁
		/// </summary>
		private Object _sessionTableObj = new Object();

		/// <summary>
		/// 是否已开始监听客户端
		/// </summary>
		private bool _bStarted = false;

		/// <summary>
		/// 监听Socket
		/// </summary>
		private Socket _listenSocket;

		/// <summary>
		/// 最大客户连接数
		/// </summary>
		public int MaxClientCount
		{
			get
			{
				return this._maxClientCount;
			}
			set
			{
				this._maxClientCount = value;
			}
		}

		/// <summary>
		/// 客户端总数
		/// </summary>
		public int ClientCount
		{
			get
			{
				// After Dispose nulls the lock object and the table, this returns 0 rather than
				// locking on null.
				if (_sessionTableObj == null)
				{
					return 0;
				}
				Monitor.Enter(_sessionTableObj);
				try
				{
					if (_sessionTable == null)
					{
						return 0;
					}
					return _sessionTable.Count;
				}
				finally
				{
					Monitor.Exit(_sessionTableObj);
				}
			}
		}

		/// <summary>
		/// 远端历史连接表
		/// </summary>
		public Dictionary<int, Session> SessionTable
		{
			get
			{
				// Returns the dictionary itself, not a copy; the class changes it only while
				// holding _sessionTableObj.
				return _sessionTable;
			}
		}

		/// <summary>
		/// 是否已经启动监听服务器
		/// </summary>
		public bool IsStarted
		{
			get { return _bStarted; }
		}

		#region 內部事件代理
		/// <summary>
		/// 客户端连接事件接口
		/// </summary>
		public event NetEventHandler ClientConnectedEvent;

		/// <summary>
		/// 客户端连接时的通知事件
		/// </summary>
		/// <param name="sender">发送事件的对象</param>
		/// <param name="args">通知事件附带的参数信息</param>
		protected virtual void OnClientConnect(Object sender, NetEventArgs args)
		{
			// Raised on the accept callback thread, before the new session's first receive is
			// posted.
			if (ClientConnectedEvent != null)
			{
				ClientConnectedEvent(sender, args);
			}
		}
        
		/// <summary>
		/// 客户端关闭套接字的事件
		/// </summary>
		public event ClientClosedHandler ClientCloseEvent;

		/// <summary>
		/// 客户端关闭套接字事件通知
		/// </summary>
		/// <param name="sender">发送事件的对象</param>
		/// <param name="args">通知事件附带的参数信息</param>
		protected virtual void OnClientClose(Object sender, NetEventArgs args)
		{
			// Raised after the session has left the table but before its socket is shut down, so
			// handlers can still read its address and ID.
			if (ClientCloseEvent != null)
			{
				ClientCloseEvent(sender, args);
			}
		}

		/// <summary>
		/// 当前的客户端超过最大数目时的事件
		/// </summary>
		public event EventHandler ServerFullEvent;

		/// <summary>
		/// 触发当前的客户端超过最大数目的事件
		/// </summary>
		/// <param name="sender">发送事件的对象</param>
		/// <param name="args">通知事件附带的参数信息</param>
		protected virtual void OnServerFull(Object sender, EventArgs args)
		{
			if (ServerFullEvent != null)
			{
				ServerFullEvent(sender, args);
			}
		}
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
        /// <param name="maxClient">最大客户端个数</param>
        /// <param name="textSaver">记录文件</param>
        public TcpPeerServer(int maxClient, TextDebugSaver textSaver)
            : base(textSaver)
		{
			// maxClient is not checked; with 0 or less, every accepted client is closed and
			// ServerFullEvent is raised.
			_maxClientCount = maxClient;
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public override void Dispose()
		{
			//停止服务，释放资源
			Stop();
			
			//释放关闭会话时互斥操作
			_sessionTableObj = null;

			//释放历史连接表
			_sessionTable = null;

			// The Stop call above has already closed every session and the listener; from here on,
			// members that lock _sessionTableObj must not be called.
			_listenSocket = null;           
			
			base.Dispose();
		}
		/// <summary>
		/// 判断是否是活动的客户端
		/// </summary>
		/// <param name="sessionId">判断活动会话ID</param>
		/// <returns></returns>
		public bool IsActiveSession(int sessionId)
		{
			Monitor.Enter(_sessionTableObj);
			try
			{
				return _sessionTable.ContainsKey(sessionId);
			}
			finally
			{
				Monitor.Exit(_sessionTableObj);
			}
		}

		/// <summary>
		/// 通过会话ID获取会话信息
		/// </summary>
		/// <param name="sessionId">会话ID</param>
		/// <returns>会话信息</returns>
		public Session GetSessionById(int sessionId)
		{
			Monitor.Enter(_sessionTableObj);
			try
			{
				// Both lookups share one lock, so the entry cannot be removed between them; an
				// unknown ID yields null.
				if (!_sessionTable.ContainsKey(sessionId))
				{
					return null;
				}
				return _sessionTable[sessionId];
			}
			finally
			{
				Monitor.Exit(_sessionTableObj);
			}
		}

		/// <summary>
		/// 启动监听服务
		/// </summary>
		/// <param name="ip">监听IP</param>
		/// <param name="port">监听端口</param>
		/// <returns>成功返回true，失败返回false</returns>
		public Boolean Start(string ip, int port)
		{
			IPEndPoint iep = null;

			// Any failure in create, bind, listen or the first BeginAccept, such as a port already
			// in use, closes the socket and returns false.
			try
			{
				// 1.创建监听Socket。AF_INET表示IP协议;参数2表示采用流方式Tcp协议；基本方式为Socket(AF_INET,SOCK_STREAM,protocol)
				_listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

				// IPEndPoint类包含应用程序访问主机上的服务所需要的主机和本地端口信息，包含端口号
				iep = new IPEndPoint(IPAddress.Parse(ip), port);

				// 2.调用bind绑定已经存在的IP信息，对套接字进行命名.
				_listenSocket.Bind(iep);
				/*
				 关于绑定的几个说明：
		绑定发生于两个时刻 ：创建一个服务器端套接字时，服务器端的套接字要绑定到一个端点上，以便客户端向自身发出请求
		通常情况下，无需调用bind；但是有时候需要调用bind绑定基本的Socket服务器监听参数：
		1.多网卡系统中，INADDR_ANY用于通报系统必须在所有网络层接口上监听。系统将根据自身的路由选择接管能力
			为传出包选择合适的网络接口。INADDR_ANY名字通常包含于不同子网上的特定应用程序server中,这样的
		的应用程序基本上会处理所有网络接口上的请求.

		2.指定端口号时，一般情况下，可以使用.NET的API函数，调用已经定义好的服务器端口。服务器端口也可以自己设置

		3.本地IP校验失败，例如：本地没有连接网络
				 */

				// 3.接听连接请求，这个函数使套接字进入被动监听状态，同时设置一个backlog参数，标识对应为完成
				// 连接的TCP队列的长度。当发现一个连接请求时，下一步就是调用Accept函数接受这个连接.
				_listenSocket.Listen(20);

				// 4.异步方式开始接受来自远程的连接请求，如果有客户端请求连接，就执行回调函数。listenSocket是
				// 由客户端定义的异步线程标识符，自定义参数为状态信息
				_listenSocket.BeginAccept(new AsyncCallback(AcceptCallback), _listenSocket);
			}
			catch (Exception)
			{
				if (_listenSocket != null)
				{
					_listenSocket.Close();
				}
				_bStarted = false;
				return false;
			}

			//开始成功
			_bStarted = true;
			return true;

		}

		/// <summary>
		/// 停止监听服务
		/// </summary>
		public void Stop()
		{
			// Only a successful Start arms Stop, so repeated calls return at once.
			if (!_bStarted)
			{
				return;
			}

			// Clearing the flag first stops AcceptCallback and ReceiveInternal from posting new
			// work while the sockets below are closed.
			_bStarted = false;

			if (_listenSocket.Connected)
			{
				_listenSocket.Shutdown(SocketShutdown.Both);
			}

			//关闭所有的Socket连接
			CloseAllClient();

			//关闭监听Socket
			_listenSocket.Close();
		}

		/// <summary>
		/// 关闭某个Session
		/// </summary>
		/// <param name="sessionID">会话ID号</param>
		public void CloseSession(int sessionID)
		{
			// _closeObj serialises closes. The session is looked up, removed, announced and then
			// shut down; a second close of the same ID finds nothing, so this path raises
			// ClientCloseEvent at most once per session.
			Monitor.Enter(_closeObj);
			try
			{
				//客户端句柄
				Session session = GetSessionById(sessionID);
				if (session == null)
				{
					return;
				}

				//删除历史连接表
				Monitor.Enter(_sessionTableObj);
				try
				{
					if (_sessionTable.ContainsKey(sessionID))
					{
						_sessionTable.Remove(sessionID);
					}
				}
				finally
				{
					Monitor.Exit(_sessionTableObj);
				}

				// CloseAllClient does not come through here, so sessions closed by Stop raise no
				// close event.
				OnClientClose(this, new NetEventArgs(session));
				session.Close();
			}
			finally
			{
				Monitor.Exit(_closeObj);
			}

		}

		/// <summary>
		/// 关闭所有客户端
		/// </summary>
		private void CloseAllClient()
		{
			if (_sessionTable == null || ClientCount == 0)
			{
				return;
			}

			try
			{
				Monitor.Enter(_sessionTableObj);

				try
				{
					foreach (Session session in _sessionTable.Values)
					{
						session.Close();
					}
					_sessionTable.Clear();
				}
				finally
				{
					Monitor.Exit(_sessionTableObj);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 向某个客户端发送数据
		/// </summary>
		/// <param name="sessionId">客户端ID</param>
		/// <param name="datagram">数据</param>
		/// <param name="datagramLength">数据长度</param>
		/// <returns>成功返回0。未启动返回-2，会话不存在返回-3，发送失败返回-1</returns>
		public int SendBytes(int sessionId, byte[] datagram, int datagramLength)
		{
			// A return of 0 only means BeginSend started. Later send errors are swallowed in
			// SendCallback, and unlike the client class, a failed start does not close the
			// session.
			if (!_bStarted)
			{
				return -2;
			}

			Session session = GetSessionById(sessionId);

			if (session == null)
			{
				return -3;
			}

			if (SendBytesToRemote(session, datagram, datagramLength))
			{
				return 0;
			}

			return -1;
		}

		/// <summary>
		/// 异步方式接受客户端连接的回调函数
		/// </summary>
		/// <param name="iar">绑定对象</param>
		private void AcceptCallback(IAsyncResult iar)
		{
			// After Stop, the callback fired by closing the listener ends the accept loop here or
			// at the check below.
			if (!_bStarted)
			{
				return;
			}

			Socket client = null;

			// Exceptions from EndAccept or session setup are swallowed, so the next accept is
			// still posted while the server runs.
			try
			{
				//4.调用accept函数，接受客户端的发送请求。由于采用了异步方式发送连接请求，所以接受的客户端而请求
				//会在回调函数中返回。对于此函数需要返回监听和请求体类型，回调函数参数
				client = ((Socket)iar.AsyncState).EndAccept(iar);

				//达到最大接入数，不再接受新的客户端
				if (ClientCount >= _maxClientCount)
				{
					// With the default limit of 100, a 101st concurrent client is closed at once;
					// the finally block raises ServerFullEvent even if Close throws.
					try
					{
						client.Close();
					}
					finally
					{
						OnServerFull(this, new EventArgs());
					}
				}
				else
				{
					// Both socket buffers are set to 16 MiB, and the session allocates a receive
					// array of the same size.
					client.ReceiveBufferSize = DEFAULT_BUFFER_SIZE;
					client.SendBufferSize = DEFAULT_BUFFER_SIZE;

					//开户保持连接参数
					KeepAlive(IsCheckAlive, CheckAliveStartTime, CheckAliveInterval, client);

					//转换IPEndPoint到客户端
					string _remoteIP = ((IPEndPoint)client.RemoteEndPoint).Address.ToString();
					int _remotePort = ((IPEndPoint)client.RemoteEndPoint).Port;

					//添加一个会话
					Session session = new Session(client, _remoteIP, _remotePort, DEFAULT_BUFFER_SIZE);

					Monitor.Enter(_sessionTableObj);
					try
					{
						// The key, session.GetHashCode(), equals SessionID, so GetSessionById and
						// CloseSession find the session by that ID.
						_sessionTable.Add(session.GetHashCode(), session);
					}
					finally
					{
						Monitor.Exit(_sessionTableObj);
					}

					//通知客户端连接事件
					OnClientConnect(this, new NetEventArgs(session));

					//接受数据
					ReceiveInternal(session);
				}
			}
			catch (Exception)
			{
			}

			//再次监听客户端连接
			if (!_bStarted)
			{
				return;
			}

			// Only one accept is outstanding at a time; the next is posted only after this
			// client's connect handlers have returned.
			_listenSocket.BeginAccept(new AsyncCallback(AcceptCallback), _listenSocket);
		}

		/// <summary>
		/// 接受数据
		/// </summary>
		/// <param name="session">会话</param>
		protected override void ReceiveInternal(Session session)
		{
			if (!_bStarted)
			{
				return;
			}
			base.ReceiveInternal(session);
		}

		/// <summary>
		/// 处理客户端的异步回调函数
		/// </summary>
		/// <param name="ar">异步执行信息</param>
		protected override void ReceiveCallback(IAsyncResult ar)
		{
			Session session = (Session)ar.AsyncState;

			try
			{
				int sizeRead = session.ClientSocket.EndReceive(ar);

				// A zero-byte read means the client closed its side; the session is then closed
				// through CloseSession.
				if (sizeRead == 0)
				{
					//客户端掉线
					try
					{
						CloseSession(session.SessionID);
					}
					catch (Exception)
					{
					}

					return;
				}

				//投递到数据通知线程中，采用异步方式
                OnReceiveData(this, new ReceiveDataEventArgs(session, session.ReceiveDataBuffer, sizeRead));

				//继续监听客户端广播包
				ReceiveInternal(session);
			}
			catch (SocketException)
			{
				//客户端掉线
				{
					//连接出错，则关闭连接
					try
					{
						// Any socket error, such as a reset connection, is handled as a disconnect
						// in the same way.
						CloseSession(session.SessionID);
					}
					catch (Exception)
					{
					}
				}
			}
			catch (ObjectDisposedException)
			{
                //服务器已经停止，不在监听，需要退出停止监听，直接退出不投递消息到ReceiveDataInvoker，从而保证
                //程序可以正常退出
				return;
			}
		}
	}
}
