namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 检查结果；
    /// </summary>
    public enum CheckResult
    {
        /// <summary>
        /// 正确；
        /// </summary>
        Success = 0,
        // The multi-batch page's (291) name for the same result.
        SUCCESS = Success,
        // The firmware update's (209) name for a card that answers its state read: free again.
        FREE = Success,
        /// <summary>
        /// 数据错误；
        /// </summary>
        DataError,
        /// <summary>
        /// 超时；
        /// </summary>
        HardwareTimeout
    }
}
