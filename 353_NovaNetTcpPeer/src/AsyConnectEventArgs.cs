using System;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// 异步连接的委托
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	public delegate void AsyConnectEventHandler(Object sender, AsyConnectEventArgs args);

	/// <summary>
	/// 异步连接的事件参数
	/// </summary>
	public class AsyConnectEventArgs : EventArgs
	{        
		private string _remoteIP;
		private int _remotePort;
		private bool _bAsyConnectSuccess;

		/// <summary>
		/// 远端IP地址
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
		/// 是否异步连接成功
		/// </summary>
		public bool IsAsyConnectSuccess
		{
			get
			{
				return this._bAsyConnectSuccess;
			}
		}

		/// <summary>
		/// Reports the endpoint that was attempted and whether the connect finished within the wait
		/// time.
		/// </summary>
		public AsyConnectEventArgs(String remoteIP, int remotePort, bool bAsyConnectSuccess)
		{
			this._remoteIP = remoteIP;
			this._remotePort = remotePort;
			this._bAsyConnectSuccess = bAsyConnectSuccess;
		}
	}
}
