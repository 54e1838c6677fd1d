/*
 * Plain settings holders for outgoing SMTP and incoming POP3 mail servers, each with a sender,
 * host, port, password and SSL flag, plus a single host address for another mail endpoint.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
	/// Smtp服务器配置
	/// </summary>
	public class SmtpServerConfig
	{
		public string EmailFrom { get; set; }

		public string SmtpAddress { get; set; }

		public int Port { get; set; }

		public string PassWord { get; set; }

		public bool IsSslEnable { get; set; }
    }

    /// <summary>
	/// Pop3服务器配置
	/// </summary>
	public class Pop3ServerConfig
	{
		public string EmailFrom { get; set; }

		public string Pop3Address { get; set; }

		public int Port { get; set; }

		public string PassWord { get; set; }

		public bool IsSslEnable { get; set; }
	}

	/// <summary>
	/// NovaCare服务器的配置
	/// </summary>
	public class NovaCareEmailConfig
	{
		public string HostAddress { get; set; }
	}
}
