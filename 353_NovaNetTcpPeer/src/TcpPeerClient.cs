using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Nova.Diagnostics;
using System.Diagnostics;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// TCP Peer客户端类，支持发送和接受数据，支持异步和同步远程服务器连接，此类可以用作代理，使用.NET
	/// 线程方式支持异步方式。
	/// </summary>
	public class TcpPeerClient : TcpPeerBase
	{
		/// <summary>
		/// 异步连接线程委托
		/// </summary>
		/// <param name="state"></param>
		public delegate void AsyConnectThreadDele(object state);

		/// <summary>
		/// 远程IP地址
		/// </summary>
		private string _remoteIp = "127.0.0.1";

		/// <summary>
		/// 远程端口
		/// </summary>
		private int _remotePort = 9999;

		/// <summary>
		/// 用来计算时间的表
		/// </summary>
		private Stopwatch _watch = new Stopwatch();

		/// <summary>
		/// 是否已经于服务器端连接。这里使用非常态。TCP连接状态
		/// </summary>
		private Boolean _isConnected;
        
		/// <summary>
		/// 连接会话对象
		/// </summary>
		private Session _session;

		/// <summary>
		/// 是否正在发送同步连接请求
		/// </summary>
		private bool _bConnecting;

		/// <summary>
		/// 保证会话的持续性
		/// </summary>
		protected int keepAlive = -1744830460;

		/// <summary>
		/// 要监控的TCP保持连接设置
		/// </summary>
		protected byte[] inValue = new byte[] { 1, 0, 0, 0, 0x20, 0x4e, 0, 0, 0xd0, 0x7, 0, 0 };

		/// <summary>
		/// 接收同步从客户端接收数据
		/// </summary>
		private Object _recvMux = new Object();
        
		/// <summary>
		/// 客户端主机IP地址
		/// </summary>
		public string RemoteIp
		{
			get
			{
				return this._remoteIp;
			}
		}

		/// <summary>
		/// 客户端主机端口ID
		/// </summary>
		public int RemotePort
		{
			get
			{
				return _remotePort;
			}
		}

		/// <summary>
		/// 是否已经连接服务器了
		/// </summary>
		public bool IsConnected
		{
			get { return _isConnected; }
		}

		/// <summary>
		/// 客户端会话
		/// </summary>
		public Session ClientSession
		{
			get { return _session; }
		}

		#region 內部事件代理
		/// <summary>
		/// 当服务器断开时的事件接口
		/// </summary>
		public event DisconnectedEventHandler DisconnectedEvent;

		/// <summary>
		/// 当服务器断开时的事件函数
		/// </summary>
		/// <param name="sender">发送事件参数</param>
		/// <param name="args">事件参数</param>
		protected virtual void OnDisconnected(Object sender, EventArgs args)
		{
			if (DisconnectedEvent != null)
				DisconnectedEvent(sender, args);
		}
		#endregion

		/// <summary>
		/// TcpPeerClient构造函数
		/// </summary>
        /// <param name="textSaver">日志生成描述字</param>
        public TcpPeerClient(TextDebugSaver textSaver)
            : base(textSaver)
		{
		}

		/// <summary>
		/// 释放字段
		/// </summary>
		public override void Dispose()
		{
			_recvMux = null;
			if (_session != null)
			{
				_session.Close();
				_session = null;
			}

			base.Dispose();
		}

		/// <summary>
		/// 同步连接函数
		/// </summary>
		/// <param name="remoteIP">远端IP</param>
		/// <param name="remotePort">远端端口</param>
		/// <param name="waitTime">最长等待时间</param>
		/// <returns></returns>
		public bool Connect(string remoteIP, int remotePort, long waitTime)
		{
			// This flag is polled below; ConnectCallback clears it on success, and the timeout
			// path clears it on failure.
			_bConnecting = true;

			if (!ConnectInternal(remoteIP, remotePort))
			{
				return false;
			}

			//开启定时检测
			_watch.Start();
			long curTime = _watch.ElapsedMilliseconds;

			//循环等待异步连接完成，自己实现等待前检测。等待是否连接成功，从等待条件表达式“bConnecting==true”
			//如果超时返回false 。否则返回isConnected的值。如果连接成功返回true，如果没有连接成功，则返回
			//false
			while (_bConnecting)
			{
				System.Threading.Thread.Sleep(10);

				// The timeout is measured in milliseconds. A failed connect never clears the flag,
				// so failure always takes the full wait time.
				if ((_watch.ElapsedMilliseconds - curTime) > waitTime)
				{
					_bConnecting = false;
					_isConnected = false;
					return false;
				}
			}

			_watch.Stop();
			return _isConnected;
		}

		/// <summary>
		/// 异步连接服务器
		/// </summary>
		/// <param name="remoteIP">远端IP</param>
		/// <param name="remotePort">远端端口</param>
		/// <param name="waitTime">等待间隔毫秒数</param>
		/// <param name="connectCallBack">同步连接委托事件</param>
		public void AsyConnect(string remoteIP, int remotePort, long waitTime, AsyConnectEventHandler connectCallBack)
		{
			// Only one background connect runs at a time; later requests are dropped silently.
			if (_bConnecting)
			{
				return;
			}

			_bConnecting = true;

			//新建一个异步连接附属对象
			AsyConnectInfo info = new AsyConnectInfo(remoteIP, remotePort, waitTime, connectCallBack);

			//开启异步线程连接服务器
			AsyConnectThreadDele run = new AsyConnectThreadDele(AsyConnectThreadCallBack);
			run.BeginInvoke(info, null, null);

		}

		/// <summary>
		/// 同步线程回调函数
		/// </summary>
		/// <param name="state">连接附属对象</param>
		private void AsyConnectThreadCallBack(Object state)
		{
			AsyConnectInfo info = (AsyConnectInfo)state;

			//轮询等待。导致代码符结构，异步变成伪同步
			bool isSuccessed = Connect(info.RemoteIP, info.RemotePort, info.WaitTime);

			//这里调用方法，返回的结果是同步执行的，在调用端表现的符合返回委托的值，如果返回false，表示没有连接上服务器。
			//否则表示错误的连接。

            info.AsyConEveHandler.BeginInvoke(this, new AsyConnectEventArgs(info.RemoteIP, info.RemotePort, isSuccessed), null, null);

			//表示异步连接过程以执行完成了
			_bConnecting = false;
		}

		/// <summary>
		/// 关闭连接
		/// </summary>
		public void Close()
		{
			Monitor.Enter(_closeObj);
			try
			{
				// The connected flag guards against a double close, for example when a receive
				// error and a user call both close the link.
				if (!_isConnected)
				{
					return;
				}

				_isConnected = false;

				_session.Close();
				_session = null;

				// The event is raised while the close lock is held, so a handler that calls Close
				// on another thread will block.
				OnDisconnected(this, new EventArgs());
			}
			finally
			{
				Monitor.Exit(_closeObj);
			}
		}

		/// <summary>
		/// 发送数据到服务器
		/// </summary>
		/// <param name="datagram">数据</param>
		/// <param name="datagramLength">数据长度</param>
		/// <returns>成功返回0。未连接返回-2，发送失败返回-1</returns>
		public int SendBytes(byte[] datagram, int datagramLength)
		{
			if (!_isConnected)
			{
				return -2;
			}

			if (SendBytesToRemote(this._session, datagram, datagramLength))
			{
				return 0;
			}

			//传送错误，断开会话
			Close();
            return -1;
		}

		/// <summary>
		/// 连接服务器 
		/// </summary>
		/// <param name="remoteIP">远端IP</param>
		/// <param name="remotePort">远端端口</param>
		/// <returns>成功返回true。否则返回false</returns>
		private bool ConnectInternal(string remoteIP, int remotePort)
		{
			//如果当前客户端正在连接，并且IP和端口与请求的IP和端口相同，则不用重连了
			if (_isConnected)
			{
				// The same endpoint while already connected counts as success without
				// reconnecting.
				if (remoteIP == _remoteIp && remotePort == _remotePort)
				{
					_bConnecting = false;
					return true;
				}
				// 上次连接的IP和端口与本次不同了，所以先关闭连接，重新连接服务器
				Close();
				return ConnectInternal(remoteIP, remotePort);
			}
			
			//记录连接的服务器信息
			this._remoteIp = remoteIP;
			this._remotePort = remotePort;

			//基本Socket 通讯首先从服务器开始启动。客户端启动后，首先设置客户端基本属性，比如地址，端口
			//这些端口可以从配置表中得到。
			/*
			 这里使用TCPPeer方式进行网络通讯。每一个客户端就是一个Peer，他创建一个基本的客户端监听端口，相当于P2P中的地址和
			 端口信息，在传统的UDP中直接发送数据，在服务器定义回调函数，就可以接受消息。使用代理方式，使用TCPPeer方式
			*/

			try
			{
				//创建客户端连接对象
				Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Both socket buffers are set to DEFAULT_BUFFER_SIZE, which is 16 MB by default.
				client.ReceiveBufferSize = DEFAULT_BUFFER_SIZE;
				client.SendBufferSize = DEFAULT_BUFFER_SIZE;

				//异步方式连接服务器
				IPEndPoint serverEP = new IPEndPoint(IPAddress.Parse(_remoteIp), _remotePort);

				//连接之前就把异步通讯和指定的服务器进行了绑定，当远程服务启动，就立即响应指定的客户端。
				//从而实现了异步通讯，而且明确地指定了对方。此动作式SocketClient发出的。
				client.BeginConnect(serverEP, new AsyncCallback(ConnectCallback), client);
			}
			catch (Exception)
			{
				_bConnecting = false;
				return false;
			}

			return true;
		}

		/// <summary>
		/// 远程回调函数，远程连接发生变化，那么下面的函数就被执行，此函数判断异步连接是否成功，如果成功，表示
		/// 第一次接受从远程响应的数据。
		/// </summary>
		/// <param name="iar">异步返回状态信息</param>
		private void ConnectCallback(IAsyncResult iar)
		{
			Socket client = (Socket)iar.AsyncState;

			//没有连接上            
			if (!client.Connected)
			{
				client.Close();
				return;
			}

			//已经连接上了，那么开始开始监听从服务器端发送的数据
			client.EndConnect(iar);

			//开户保持连接参数
			KeepAlive(IsCheckAlive, CheckAliveStartTime, CheckAliveInterval, client);

            _session = new Session(client, _remoteIp, _remotePort, DEFAULT_BUFFER_SIZE);
			// _isConnected must be set before ReceiveInternal runs, because that method returns
			// immediately while the client is not connected.
			_isConnected = true;
			_bConnecting = false;
			ReceiveInternal(_session);
		}

		/// <summary>
		/// 接受数据（与Monitor配合，实现接受的同步）
		/// </summary>
		/// <param name="session"></param>
		protected override void ReceiveInternal(Session session)
		{
			if (!_isConnected)
			{
				return;
			}

			base.ReceiveInternal(session);
		}

		/// <summary>
		/// 回调函数
		/// </summary>
		/// <param name="iar"></param>
		protected override void ReceiveCallback(IAsyncResult iar)
		{
			Socket client = ((Session)iar.AsyncState).ClientSocket;
			try
			{
				int sizeRead = client.EndReceive(iar);
				// Zero bytes read means the server closed the connection gracefully.
				if (sizeRead == 0)
				{  
					//客户端掉线
					try
					{
						Close();
					}
					catch (Exception)
					{
					}

					return;
				}

				//开始接受数据
				Monitor.Enter(_recvMux);
				try
				{
					// 处理接受的数据
					OnReceiveData(this, new ReceiveDataEventArgs(_session, _session.ReceiveDataBuffer, sizeRead));
				}
				finally
				{
					Monitor.Exit(_recvMux);
				}

				//接受数据，响应广播包
				ReceiveInternal(_session);
			}
			catch (SocketException exc)
			{
				// 10054 is WSAECONNRESET and 10060 is WSAETIMEDOUT; any other socket error leaves
				// the link open but stops receiving.
				if (10054 == exc.ErrorCode || 10060 == exc.ErrorCode)
				{
					//连接被重置或者超时，则关闭连接
					Close();
				}
			}
			catch (ObjectDisposedException)
			{
				return;
			}
		}
	}
}
