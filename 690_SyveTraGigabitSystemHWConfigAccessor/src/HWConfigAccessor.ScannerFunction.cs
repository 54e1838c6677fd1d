namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    #region 扫描板参数功能列表状态
    /// <summary>
    /// As in the sender list, default is ReadTimeOut (0) and Succeed is last (4); adding members
    /// before Succeed changes its number.
    /// </summary>
    public enum GetScannerFunctionInfoRes
    {
        /// <summary>
        /// 读超时
        /// </summary>
        ReadTimeOut,

        /// <summary>
        /// 校验失败
        /// </summary>
        CheckFail,

        /// <summary>
        /// 获取发送者链路状态失败
        /// </summary>
        GetSenderLinkStatusFail,

        /// <summary>
        /// 服务已掉线
        /// </summary>
        ServerLinkError,

        /// <summary>
        /// 成功
        /// </summary>
        Succeed,

        /// <summary>
        /// Name the burned-package reader (160) uses for Succeed.
        /// </summary>
        Success = Succeed
    }
    #endregion

    /// <summary>
    /// 查询是否支持功能列表委托
    /// </summary>
    /// <param name="result">查询结果</param>
    public delegate void CompleteGetScannerFunctionListInfoEventHandler(bool result, GetScannerFunctionListInfoEventArgs args);
}
