namespace UserverHttpController
{
    /// <summary>
    /// 包类型定义
    /// </summary>
    public enum PackageType
    {
        /// <summary>
        /// 读写通用的数据包
        /// </summary>
        Default = 0x00,

        /// <summary>
        /// 硬件设备数据交互包
        /// </summary>
        Hardware = 0x58
    }
}
