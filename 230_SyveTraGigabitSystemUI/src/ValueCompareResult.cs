namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控值与门限值比较的结果
    /// </summary>
    public enum ValueCompareResult
    {
        /// <summary>小于门限</summary>
        CompareLess,
        /// <summary>等于门限</summary>
        CompareEqual,
        /// <summary>大于门限</summary>
        CompareGreater,
    }
}
