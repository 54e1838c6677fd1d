namespace Nova.Net.Mail
{
    /// <summary>
    /// 统计邮件的定时发送方式
    /// </summary>
    public enum EMailSendModel
    {
        None = 0,
        /// <summary>每天</summary>
        Everyday = 1,
        /// <summary>每周</summary>
        Weekly = 2,
        /// <summary>每月</summary>
        Mouthly = 3
    }
}
