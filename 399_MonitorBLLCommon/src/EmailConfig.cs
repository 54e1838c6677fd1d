using System.Collections.Generic;

namespace Monitor.BLL.Common
{
	/// <summary>
	/// Global e-mail notification settings; every list here stays null until assigned because the
	/// constructor creates none of them.
	/// </summary>
	public class EmailConfig : ConfigBase
	{
        #region 全局配置
        /// <summary>
        /// 是否允许
        /// </summary>
        public bool EnableNotify { get; set; }

		/// <summary>
		/// 最大出错次数
		/// </summary>
		public int MaxErrorCount { get; set; }


        /// <summary>
        /// 复位系统发送邮件通知
        /// </summary>
        public bool EnableResumeNotify { get; set; }


        /// <summary>
        /// 定时发送系统状态
        /// </summary>
        public bool EnableSystemStateNotify { get; set; }

        /// <summary>
        /// 定时发送系统状态配置参数
        /// </summary>
        public CycleConfig SendSystemTime { get; set; }
        #endregion

        /// <summary>
        /// Smtp服务器配置
        /// </summary>
        public List<SmtpServerConfig> SmtpServers { get; set; }

        /// <summary>
        /// Pop3服务器配置
        /// </summary>
        public List<Pop3ServerConfig> Pop3Servers { get; set; }

        /// <summary>
        /// NovaCare服务器配置
        /// </summary>
        public List<NovaCareEmailConfig> NovaCareEmarlServers { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        public List<ReceiverAddress> Receivers { get; set; }

        /// <summary>
        /// 发送的标题
        /// </summary>
        public string EmailTitle { get; set; }

        public EmailConfig()
		{
		}
	}
}
