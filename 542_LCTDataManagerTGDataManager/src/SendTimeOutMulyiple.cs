namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 等待回复的超时倍数：the caller waits this many request timeouts for the reply, so that the
    /// server's own timeout answer still arrives.
    /// </summary>
    public static class SendTimeOutMulyiple
    {
        public const int TIMEOUT_MULTIPLE = 2;

        public const int TIMEOUT_MULTIPLE_FIVE = 5;

        /// <summary>
        /// 十倍超时
        /// </summary>
        public const int TIMEOUT_MULTIPLE_TEN = 10;

        // The three-fold timeout the online correction context of the correction UI (275) sends with.
        public const int TIMEOUT_MULTIPLE_THREE = 3;
    }
}
