/*
 * Event data pairing a received server reply with the request it answers; the base constructor
 * stores the request and its integrality state.
 */
using Nova.Resolver;

namespace Nova.SiteManager
{
	/** @brief 接收到Server的Reply，触发的数据。
	*/
	public class RecvReplyEventArgs : RecvRequestEventArgs 
	{
		private ReplyPackage _reply;

		/** @brief 接收到的Reply
		*/
		public ReplyPackage Reply
		{
			get { return _reply; }
		}

		/** @brief 接收到Reply时触发的数据
		*/
		public RecvReplyEventArgs(
			RequestPackage request,
			PackageIntegralityType requestPackIntegrality,
			ReplyPackage reply)
			: base(request, requestPackIntegrality)
		{
			_reply = reply;
		}
	}
}
