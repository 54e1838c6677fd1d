namespace Nova.Correction.UI
{
    /// <summary>
    /// 调节值的显示方式
    /// </summary>
    public enum ValueShowType
    {
        /// <summary>整数</summary>
        Integer,
        /// <summary>亮度值（尼特）</summary>
        Nit
    }
}
