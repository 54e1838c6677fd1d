using System;
using System.Collections.Generic;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 一条通知（邮件）的内容，也是邮件日志中的一条记录
    /// </summary>
    [Serializable]
    public class NotifyContent
    {
        public string MsgID { get; set; } = string.Empty;

        /// <summary>
        /// 邮件标题
        /// </summary>
        public string MsgTitle { get; set; } = string.Empty;

        /// <summary>
        /// 邮件正文
        /// </summary>
        public string MsgContent { get; set; } = string.Empty;

        public string MsgDate { get; set; } = string.Empty;

        public NotifyState NotifyState { get; set; }

        /// <summary>
        /// 收件人，每行一个"姓名:地址"
        /// </summary>
        public string Receiver { get; set; } = string.Empty;

        public string ScreenName { get; set; } = string.Empty;

        /// <summary>
        /// 附件文件全名
        /// </summary>
        public List<string> AttachmentFileNameList { get; set; } = new List<string>();
    }
}
