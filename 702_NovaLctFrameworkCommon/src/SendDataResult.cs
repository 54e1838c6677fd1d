namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 数据发送结果 (written for the build: the tree does not hold this enum). Its caller casts
    /// SendDataFailed into ReplyPackageResult, so its code is kept apart from every reply code
    /// (-1, the code that the chip pages give a failed send).
    /// </summary>
    public enum SendDataResult
    {
        SendDataFailed = -1,
    }
}
