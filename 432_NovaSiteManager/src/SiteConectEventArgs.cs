using System;

namespace Nova.SiteManager
{
	/// <summary>
	/// 客户端连接系统的结果。
	/// </summary>
	public class SiteConectEventArgs : EventArgs
	{
		/// <summary>
		/// 连接系统的结果枚举型定义
		/// </summary>
		public enum ResType
		{
			/// <summary>
			/// OK is fixed at zero, so a default ResType reads as success. The two failures tell
			/// the command channel apart from the file channel.
			/// </summary>
			OK = 0,
			cmdConnectFailed,
			fileConnectFailed,
		}

		private ResType _connectRes;
		/// <summary>
		/// 连接的结果
		/// </summary>
		public ResType ConnectRes
		{
			get { return _connectRes; }
		}

		/// <summary>
		/// 连接系统结果事件的参数
		/// </summary>
		/// <param name="res">Connect的结果</param>
		public SiteConectEventArgs(ResType res)
		{
			_connectRes = res;
		}
	}
}
