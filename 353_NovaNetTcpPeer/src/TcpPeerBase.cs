/*
 * Common base for the TCP client and server. Derived classes start receives through
 * ReceiveInternal and implement ReceiveCallback, which passes the bytes to OnReceiveData.
 * OnReceiveData copies them into a DataArg for the ReceiveDataInvoker created in the constructor,
 * so ReceiveDataEvent subscribers run on the invoker's thread rather than on the socket callback
 * thread. Sends are started with BeginSend, and KeepAlive applies TCP keep-alive timing to each
 * new socket.
 */
using System;
using Nova.Diagnostics;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Nova.Net.TcpPeer
{
	/// <summary>
    /// 新增自定义事件,用于接收服务器或客户端接受数据事件
	/// </summary>
	public abstract class TcpPeerBase : IDisposable 
	{
		/// <summary>
		/// 默认接收缓冲区大小16M
		/// </summary>
        public static int DEFAULT_BUFFER_SIZE = 16777216;

		/// <summary>
		/// 关闭Socket时的同步锁
		/// </summary>
        protected Object _closeObj = new Object();

		/// <summary>
		/// 接收数据事件通知控制器
		/// </summary>
		private ReceiveDataInvoker _recvDataInvoker;

		/// <summary>
		/// 是否开始保活检查
		/// </summary>
		private bool _isCheckAlive = true;

		/// <summary>
		/// 开始检查网线掉线时间
		/// </summary>
		private uint _checkAliveStartTime = 30000;
		/// <summary>
		/// 网线掉线的检查间隔时间
		/// </summary>
		private uint _checkAliveInterval = 5000;
		/// <summary>
		/// 接收数据事件接口
		/// </summary>
        public event ReceiveDataEventHandler ReceiveDataEvent;

        /// <summary>
        /// 接收数据包，将接收事件加入通知队列
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="args">数据包</param>
        protected virtual void OnReceiveData(Object sender, ReceiveDataEventArgs args)
        {
            // With no subscribers nothing is queued, and the received bytes are not reported.
            if (ReceiveDataEvent != null)
            {
                // _recvObj lets only one socket callback at a time into Add, so when the invoker
                // is full the other callbacks wait here rather than inside the invoker.
                Monitor.Enter(_recvObj);   
                try
                {
                    // The delegate value is read now, so handlers added or removed later do not
                    // affect this entry; the arguments are copied again, giving the entry its own
                    // byte array.
                    _recvDataInvoker.Add(new DataArg(ReceiveDataEvent, sender, new ReceiveDataEventArgs(args.ClientSession, args.Datagram, args.DatagramLength),_sequence));
                }
                finally
                {
                    Monitor.Exit(_recvObj);
                }
            }
        }
		/// <summary>
		/// 是否开始保活检查。如果设置为检查，而路由器网线突然掉线或没电，那么会更加准确保活检查函数将会追踪到此错误
		/// </summary>
		public bool IsCheckAlive
		{
			get
			{
				return _isCheckAlive;
			}
			set
			{
				_isCheckAlive = value;
			}
		}
		/// <summary>
		/// 判断返回保活检查请求第一次开始检查的时间
		/// </summary>
		public uint CheckAliveStartTime
		{
			get
			{
				return _checkAliveStartTime;
			}
			set
			{
				_checkAliveStartTime = value;
			}
		}
		/// <summary>
		/// 判断保活检查请求每次检查的间隔时间
		/// </summary>
		public uint CheckAliveInterval
		{
			get
			{
				return _checkAliveInterval;
			}
			set
			{
				_checkAliveInterval = value;
			}
		}
        
		/// <summary>
		/// 局部数据信息同步变量。同步数据的和。
		/// </summary>
		public long _sequence;

        private object _recvObj = new object();


        #region 文件
        /// <summary>
        /// 写Socket的原始数据，便于分析
        /// </summary>
        protected TextDebugSaver _textSaver;
        #endregion
		/// <summary>
        /// 构造函数 
		/// </summary>
        /// <param name="textSaver">文件保存对象</param>
        public TcpPeerBase(TextDebugSaver textSaver)
		{
			//通知数据线程初始化
            InitTrace(textSaver);
			// The invoker and its worker thread exist from construction, before any socket is
			// opened.
			_recvDataInvoker = new ReceiveDataInvoker();
		}
		/// <summary>
		/// 释放资源
		/// </summary>
		public virtual void Dispose()
		{
			//释放通知事件线程资源
			DisposeTrace();
			_recvDataInvoker.Dispose();
		}

		/// <summary>
		/// 清除通知的数据字典表
		/// </summary>
		public virtual void ClearDataInvoker()
		{
			_recvDataInvoker.Clear();
		}

		/// <summary>
		/// 设置文件类
		/// </summary>
		/// <param name="textSaver"></param>
        protected virtual void InitTrace(TextDebugSaver textSaver)
		{
            _textSaver = textSaver;
		}

		/// <summary>
		/// Trace释放资源
		/// </summary>
        protected virtual void DisposeTrace()
        {
        }

		/// <summary>
		/// 服务器发送数据，异步方式
		/// </summary>
		/// <param name="remoteSession">远端客户端</param>
		/// <param name="data">数据</param>
		/// <param name="dataLength">数据长度</param>
		/// <returns>成功返回true。失败false</returns>
		protected bool SendBytesToRemote(Session remoteSession, byte[] data, int dataLength)
		{
			//使用异步方式给客户端发送数据
			try
			{
				// The socket is passed as the async state so SendCallback can call EndSend on it;
				// false covers only errors raised while starting the send, not ones reported
				// later.
				remoteSession.ClientSocket.BeginSend(data, 0, dataLength, SocketFlags.None, new AsyncCallback(SendCallback), remoteSession.ClientSocket);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 异步发送数据回调函数
		/// </summary>
		/// <param name="iar"></param>
		protected virtual void SendCallback(IAsyncResult iar)
		{
			try
			{
				// Completion errors, for example from a peer that has disconnected, are ignored
				// here.
				Socket client = (Socket)iar.AsyncState;
				int sendBytes = client.EndSend(iar);
				Debug.Assert(sendBytes != 0);
			}
			catch (Exception)
			{
                //客户端已经断开
			}
		}

		/// <summary>
		/// 接受数据
		/// </summary>
		/// <param name="session">会话</param>
		protected virtual void ReceiveInternal(Session session)
		{
			try
			{
				// Reads up to the whole session buffer and hands the session over as async state,
				// which ReceiveCallback casts back to reach its socket and buffer; if starting the
				// receive throws, no callback follows.
				session.ClientSocket.BeginReceive(session.ReceiveDataBuffer, 0, session.ReceiveBufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), session);
			}
			catch (Exception)
			{
                
			}
		}

		/// <summary>
		/// 启用保活检查函数
		/// </summary>
		/// <param name="isCheckAlive">是否检查</param>
		/// <param name="checkAliveStartTime">开始检查时间</param>
		/// <param name="checkAliveInterval">每次检查的间隔时间</param>
		/// <param name="socket">Socket对象</param>
		protected virtual void KeepAlive(bool isCheckAlive, uint checkAliveStartTime, uint checkAliveInterval,Socket socket)
		{
			try
			{
				// Builds the 12-byte argument of the KeepAliveValues control: three 32-bit
				// unsigned values giving on/off, the idle time before the first probe and the gap
				// between probes, both in milliseconds. With the defaults 30000 and 5000, probing
				// starts after 30 s without traffic and repeats every 5 s.
				uint dummy = 0;
				byte[] inOptionValues = new byte[Marshal.SizeOf(dummy) * 3];
				uint checkKeepAlive = 0;
				if (isCheckAlive)
				{
					checkKeepAlive = 1;
				}

                BitConverter.GetBytes(checkKeepAlive).CopyTo(inOptionValues, 0);
                BitConverter.GetBytes(checkAliveStartTime).CopyTo(inOptionValues, Marshal.SizeOf(dummy));
                BitConverter.GetBytes(checkAliveInterval).CopyTo(inOptionValues, Marshal.SizeOf(dummy) * 2);

				#region 数据字符串
				string resultStr = "";
				for (int i = 0; i < inOptionValues.Length; i++)
				{
					resultStr += inOptionValues[i].ToString();
				}
				#endregion
                			
				// Failures are swallowed, so a socket that rejects this control is still used
				// without these timings.
				socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null); ;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 写入信息到侦测工具及文件中
		/// </summary>
		/// <param name="info">信息</param>
		protected void WriteTextSaver(String info)
		{
		}

		/// <summary>
		/// Trace
		/// </summary>
		/// <param name="info"></param>
		protected void WriteTrace(String info)
        {
        
        }

		/// <summary>
		/// 处理从客户端接受数据的虚方法，供派生类重载，以便不同的派生类重写不同的处理方式
		/// </summary>
		/// <param name="iar">异步返回状态信息</param>
		protected abstract void ReceiveCallback(IAsyncResult iar);
	}
}
