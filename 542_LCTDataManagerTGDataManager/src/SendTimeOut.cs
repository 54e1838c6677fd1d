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

        /// <summary>
        /// 发送卡保存参数超时时间（同 CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT）
        /// </summary>
        public const int SENDER_SAVEPARAMS_TIMEOUT = 3000;
    }
}
