namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 执行状态
    /// </summary>
    public enum OperationState
    {
        /// <summary>
        /// 初始无状态
        /// </summary>
        None = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 警告
        /// </summary>
        Warn = 2,
        /// <summary>
        /// 失败
        /// </summary>
        Fail = 3,
    }
}
