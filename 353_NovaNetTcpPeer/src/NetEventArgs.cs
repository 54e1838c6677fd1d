/*
 * Event argument carrying the session a network notification concerns, stored as given and exposed
 * read-only.
 */
using System;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	///  Tcp处理网络通知事件参数
	/// </summary>
	public class NetEventArgs : EventArgs
	{
		private Session _session;

		/// <summary>
		/// 客户端会话信息
		/// </summary>
		public Session ClientSession
		{
			get { return _session; }
		}

		public NetEventArgs(Session client)
		{
			_session = client;
		}
	}
}
