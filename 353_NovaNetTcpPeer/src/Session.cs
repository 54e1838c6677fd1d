using System;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// 利用TcpClient对象作为Key值，描述每一个客户会话，用InvalidID表示无效会话ID
	/// </summary>
	public class Session
	{
		public const int INVALID_ID = -1;

		/// <summary>
		/// 会话（与客户端通讯）的接收数据的缓冲区大小
		/// </summary>
		private int _receiveBufferSize;

		/// <summary>
		/// 与客户端通讯的Tcp对象
		/// </summary>
		private Socket _clientSocket;

		/// <summary>
		/// 与之通讯的IP地址		
		/// </summary>
		private string _remoteIP = "";

		/// <summary>
		/// 与之通讯的端口ID
		/// </summary>
		private int _remotePort = -1;

		/// <summary>
		/// 会话（与客户端通讯）的接受数据的缓冲区
		/// </summary>
		private byte[] _receiveDataBuffer;

		/// <summary>
		/// 会话ID
		/// </summary>
		private int _sessionID = INVALID_ID;

		/// <summary>
		/// 会话的接收缓冲区大小
		/// </summary>
		public int ReceiveBufferSize
		{
			get
			{
				return this._receiveBufferSize;
			}
		}

		/// <summary>
		/// 会话ID
		/// </summary>
		public int SessionID
		{
			get
			{
				return this._sessionID;
			}
		}

		/// <summary>
		/// 与客户端通讯的Tcp对象
		/// </summary>
		public Socket ClientSocket
		{
			get
			{
				return this._clientSocket;
			}
		}

		/// <summary>
		/// 会话（与客户端通讯）的接受数据的缓冲区
		/// </summary>
		public byte[] ReceiveDataBuffer
		{
			get
			{
				return this._receiveDataBuffer;
			}
		}

		/// <summary>
		///  远端地址IP
		/// </summary>
		public string SessionIp
		{
			get
			{
				if (_clientSocket == null)
				{
					return "";
				}
				return _remoteIP;
			}
		}

		/// <summary>
		/// 远端端口ID
		/// </summary>
		public int SessionPort
		{
			get
			{
				int port = -1;
				if (_clientSocket == null)
				{
					return port;
				}
				return _remotePort;
			}
		}

		/// <summary>
		///构造函数
		/// </summary>
		/// <param name="ClientSocket">客户端Socket</param>
		/// <param name="remoteIP">远端IP</param>
		/// <param name="remotePort">远端端口</param>
		/// <param name="receiveBufSize">接收缓冲区大小</param>
		public Session(Socket ClientSocket, string remoteIP, int remotePort, int receiveBufSize)
		{
			this._clientSocket = ClientSocket;

			// The socket handle is used as the session ID, so IDs are unique only among sockets
			// that are currently open.
			this._sessionID = (int)_clientSocket.Handle;

			this._receiveBufferSize = receiveBufSize;
			// A full buffer of the given size is allocated for each session; with the default of
			// 16777216 bytes, that is 16 MB per connection.
			this._receiveDataBuffer = new byte[this._receiveBufferSize];

			this._remotePort = remotePort;
			this._remoteIP = remoteIP;
		}

		/// <summary>
		/// 会话关闭
		/// </summary>
		public void Close()
		{
			try
			{
				// The buffer is dropped before shutdown, so a receive completing afterwards cannot
				// reuse it.
				this._receiveDataBuffer = null;

				//首先禁用数据的接受/发送功能
				this._clientSocket.Shutdown(SocketShutdown.Both);
				//关闭SOCKET连接
				this._clientSocket.Close();
			}
			catch (Exception ex)
			{
                // Closing a socket that is already shut down throws; the error is only logged.
                Debug.WriteLine("Session :" + Application.ProductName + ex.Message);
				
			}
		}

		/// <summary>
		/// 隐藏比较相等函数
		/// </summary>
		/// <param name="obj">临时的Session对象</param>
		/// <returns>相等成立，否则不成立</returns>
		public override bool Equals(object obj)
		{
			if (this == null)
			{
				if (obj == null)
					return true;
				return false;
			}
			if (obj == null)
				return false;

			// A non-Session argument throws InvalidCastException here instead of returning false.
			Session objInfo = (Session)obj;

			//使用会话ID比较，由于SOCKet是唯一的，其句柄也是唯一的，所以用句柄做会话标志ID
			return (this._sessionID == objInfo.SessionID); 

		}

		/// <summary>
		/// 隐藏GetHashCode函数
		/// </summary>
		/// <returns>HashCode码</returns>
		public override int GetHashCode()
		{

			// Consistent with Equals: both the hash and equality come from the socket handle.
			return _sessionID;
		}

		/// <summary>
		/// 隐藏ToString，转换成String类型的SessionID
		/// </summary>
		/// <returns>字符串格式的SessionID</returns>
		public override string ToString()
		{
			return _sessionID.ToString();
		}
	}
}
