namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 命令执行结果码 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The codes are in-process results, never sent to a device; the tree gives none,
    /// so Success is 0 and the others are numbered in order; names of the same result are second
    /// names of it.
    /// </summary>
    public enum ReplyPackageResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        SUCCESS = Success,
        Succeed = Success,
        AllSuccess = Success,
        /// <summary>
        /// 检查通过, 可以继续下一步
        /// </summary>
        Continue = 1,
        /// <summary>
        /// 失败
        /// </summary>
        Failure = 2,
        // Name the DP3365S extend page (129) uses.
        FAILURE = Failure,
        // Name the CFD555B extend page (134) uses.
        Error = Failure,
        /// <summary>
        /// 等待回复超时
        /// </summary>
        REPLY_TIMEOUT = 3,
        /// <summary>
        /// 更新(检查)超时
        /// </summary>
        UpdateFail_TIME_OUT = 4,
        /// <summary>
        /// 读取接收卡错误
        /// </summary>
        DL_READ_SCANBOARD_ERROR = 5,
        /// <summary>
        /// 通讯错误
        /// </summary>
        ERR_COMMUICATION = 6,
        // The send failure the DP3368 extend page (121) reports; numbered apart (0x1F00 block).
        ServiceException = 0x1F00,
    }
}
