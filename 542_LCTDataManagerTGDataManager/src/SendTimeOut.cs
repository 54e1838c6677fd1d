namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 命令超时时间(ms)
    /// </summary>
    public static class SendTimeOut
    {
        /// <summary>
        /// 简单命令超时时间
        /// </summary>
        public const int SENDER_SIMPLYCOMMAND_TIMEOUT = 1000;
    }
}
