namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 读接收卡状态所用的地址类型：主路径地址或冗余（备份）路径地址
    /// </summary>
    public enum ReadStatusAddrType
    {
        /// <summary>
        /// 正常地址
        /// </summary>
        NormalAddr,
        /// <summary>
        /// 冗余地址
        /// </summary>
        RedundancyAddr
    }
}
