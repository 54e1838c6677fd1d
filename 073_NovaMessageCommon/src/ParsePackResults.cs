namespace Nova.IO.Port
{
    /// <summary>
    /// 拆包结果：what a parser found at one position of the received bytes. The callers name the
    /// same three outcomes in two vocabularies (Find/NotFind/Wait/Complete in the packet classes,
    /// FindedPackHeadOnly/NoPackHeadFound/FindedIntactPackage... in the unpackager), so the
    /// names of one outcome share its value.
    /// </summary>
    public enum ParsePackResults
    {
        /// <summary>
        /// 没有找到包头
        /// </summary>
        NotFind = 0,

        /// <summary>
        /// 没有找到包头
        /// </summary>
        NoPackHeadFound = NotFind,

        /// <summary>
        /// 找到包头（或完整的包）
        /// </summary>
        Find = 1,

        /// <summary>
        /// 找到包头
        /// </summary>
        FindedPackHeadOnly = Find,

        /// <summary>
        /// 找到完整的包
        /// </summary>
        Complete = Find,

        /// <summary>
        /// 找到完整的包（含包尾）
        /// </summary>
        FindedIntactPackageEndWithTail = Find,

        /// <summary>
        /// 找到完整的包（无包尾）
        /// </summary>
        FindedIntactPackageWithoutTail = Find,

        /// <summary>
        /// 数据不够，等待后续数据
        /// </summary>
        Wait = 2,

        /// <summary>
        /// 内容正确但长度不够，等待后续数据
        /// </summary>
        ContentOkAndLengthNotEnough = Wait
    }
}
