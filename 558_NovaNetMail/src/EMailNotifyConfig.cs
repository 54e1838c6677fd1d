using System;
using System.Collections.Generic;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 邮件通知配置：发件邮箱及其SMTP服务器、收件人、故障/恢复通知和定时统计邮件的设置
    /// </summary>
    [Serializable]
    public class EMailNotifyConfig : ICloneable
    {
        /// <summary>
        /// 使能邮件通知
        /// </summary>
        public bool EnableNotify { get; set; }

        /// <summary>
        /// 故障恢复后发送恢复通知
        /// </summary>
        public bool EnableRecoverNotify { get; set; }

        /// <summary>
        /// 定时发送运行统计邮件
        /// </summary>
        public bool TimeEMailNotify { get; set; }

        public EMailSendModel SendMailModel { get; set; } = EMailSendModel.None;

        /// <summary>
        /// 每周发送时的星期
        /// </summary>
        public DayOfWeek SendMailWeek { get; set; } = DayOfWeek.Monday;

        /// <summary>
        /// 发送时刻；每月发送时其日期的"日"为发送日
        /// </summary>
        public DateTime SendTimer { get; set; } = DateTime.Today;

        /// <summary>
        /// 邮件来源，写在每个邮件标题的前面
        /// </summary>
        public string EmailSendSource { get; set; } = string.Empty;

        /// <summary>
        /// 邮件日志保存天数（PLACEHOLDER: 默认值无人知晓，取30）
        /// </summary>
        public int LogSaveDays { get; set; } = 30;

        /// <summary>
        /// 发件邮箱地址
        /// </summary>
        public string EmailAddr { get; set; } = string.Empty;

        public string EmailPassword { get; set; } = string.Empty;

        public string EmailSmtpServer { get; set; } = string.Empty;

        public int EmailPort { get; set; } = 25;

        public bool IsEmailSSLEnable { get; set; }

        public List<ReceiverInfo> ReceiveInfoList { get; set; } = new List<ReceiverInfo>();

        public object Clone()
        {
            EMailNotifyConfig config = (EMailNotifyConfig)MemberwiseClone();
            if (ReceiveInfoList != null)
            {
                config.ReceiveInfoList = ReceiveInfoList.ConvertAll(r => (ReceiverInfo)r.Clone());
            }
            return config;
        }
    }
}
