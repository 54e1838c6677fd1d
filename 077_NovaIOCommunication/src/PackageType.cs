namespace Nova.IO.Communication
{
    /// <summary>
    /// 包类型
    /// </summary>
    public enum PackageType
    {
        /// <summary>
        /// 默认数据包
        /// </summary>
        Default = 0x00,

        /// <summary>
        /// 硬件数据包
        /// </summary>
        Hardware = 0x58
    }
}
