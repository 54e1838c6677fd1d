namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 硬件协议包类型
    /// </summary>
    public enum EnumHardwareProtocolTypes
    {
        /// <summary>
        /// 第三代硬件控制器
        /// </summary>
        Third,
        /// <summary>
        /// 第四代硬件控制器
        /// </summary>
        Fourth,
    }
}
