/*
 * Holds one asynchronous connect request (remote address and port, a wait limit and a result
 * callback) so it can be passed as a single state object to a worker that connects and reports the
 * outcome.
 */
using System;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// 异步连接的参数类
	/// </summary>
	public class AsyConnectInfo
	{
		private string _remoteIP;
		private int _remotePort;
		private long _waitTime;
		private AsyConnectEventHandler _asyConEveHandler;

		/// <summary>
		/// 远端名称
		/// </summary>
		public string RemoteIP
		{
			get
			{
				return this._remoteIP;
			}
		}

		/// <summary>
		/// 远端端口
		/// </summary>
		public int RemotePort
		{
			get
			{
				return this._remotePort;
			}
		}

		/// <summary>
		/// 超时等待时间
		/// </summary>
		public long WaitTime
		{
			get
			{
				return this._waitTime;
			}
		}

		/// <summary>
		/// 异步持续连接委托函数
		/// </summary>
		public AsyConnectEventHandler AsyConEveHandler
		{
			get
			{
				return this._asyConEveHandler;
			}
		}

		/// <summary>
		/// Values are set only here and exposed read-only afterwards.
		/// </summary>
		public AsyConnectInfo(String remoteIP, int remotePort, long waitTime, AsyConnectEventHandler asyConEveHandler)
		{
			this._remoteIP = remoteIP;
			this._remotePort = remotePort;
			this._waitTime = waitTime;
			this._asyConEveHandler = asyConEveHandler;
		}
	}
}
