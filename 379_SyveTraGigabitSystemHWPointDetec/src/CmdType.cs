namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 命令类型枚举
    /// </summary>
    public enum CmdType
    {
        /// <summary>
        /// 默认类型
        /// </summary>
        Default,
        /// <summary>
        /// 获取增益
        /// </summary>
        Gain,
        /// <summary>
        /// 获取RAM点参数
        /// </summary>
        RamC,
        /// <summary>
        /// 获取检点数据
        /// </summary>
        DetectPoint
    }
}
