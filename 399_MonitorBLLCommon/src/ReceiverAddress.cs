/*
 * A mail recipient: a display name and an email address.
 */
namespace Monitor.BLL.Common
{
	/// <summary>
	/// 收件人的地址配置
	/// </summary>
	public class ReceiverAddress
	{
		public string Name { get; set; }

		public string EmailAddress { get; set; }
	}
}
