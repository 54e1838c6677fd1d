namespace Nova.Net.Mail
{
    /// <summary>
    /// 通知的发送状态
    /// </summary>
    public enum NotifyState
    {
        /// <summary>已发送</summary>
        Sended,
        /// <summary>发送失败</summary>
        SendFailed
    }
}
