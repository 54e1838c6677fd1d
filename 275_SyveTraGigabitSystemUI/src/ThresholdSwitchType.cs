namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 阈值生效类型
    /// </summary>
    public enum ThresholdSwitchType
    {
        /// <summary>
        /// 关闭两个阈值
        /// </summary>
        Close,
        /// <summary>
        /// 打开最大阈值
        /// </summary>
        Up,
        /// <summary>
        /// 打开最小阈值
        /// </summary>
        Down,
        /// <summary>
        /// 打开最大、最小阈值
        /// </summary>
        All
    }
}
