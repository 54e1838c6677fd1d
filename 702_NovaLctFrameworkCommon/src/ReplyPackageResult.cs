namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 命令回复结果 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). 0 is success, as the callers' checks say ("successful only when the reply
    /// result is 0"); the tree gives no codes for the others, so they are numbered in order.
    /// Callers write the names into their messages, so each name has a value of its own.
    /// </summary>
    public enum ReplyPackageResult
    {
        AllSuccess = 0,
        Continue = 1,
        UpdateFail_TIME_OUT = 2,
        DL_READ_SCANBOARD_ERROR = 3,
        ERR_COMMUICATION = 4,
    }
}
