/*
 * Holds a request package and its integrality state, set once in the constructor and exposed
 * through read-only properties; the reply event data derives from it.
 */
using Nova.Resolver;

namespace Nova.SiteManager
{
	/// <summary>
	/// 通知Client一个请求已经发送，或通知Server接收到一个Request。
	/// </summary>
	public class RecvRequestEventArgs
	{
		private RequestPackage _request;
		private PackageIntegralityType _requestPackIntergrality;

		/// <summary>
		/// 接收到到请求|将要发送的请求
		/// </summary>
		public RequestPackage Request
		{
			get { return _request; }
		}

		/// <summary>
		/// 接收到请求的的状态
		/// </summary>
		public PackageIntegralityType RecvPackIntegrality
		{
			get { return _requestPackIntergrality; }
		}

		/// <summary>
		/// 发送/接收一个包的事件触发时的数据
		/// </summary>
		/// <param name="request">接收到到请求|将要发送的请求</param>
		/// <param name="requestPackIntegrality">请求包的完整程度</param>
		public RecvRequestEventArgs(
			RequestPackage request,
			PackageIntegralityType requestPackIntegrality)
		{
			_request = request;
			// Both arguments are stored as given, with no null or value check.
			_requestPackIntergrality = requestPackIntegrality;
		}
	}
}
