namespace Monitor.BLL.Common
{
    /// <summary>
    /// 电源管理类型
    /// </summary>
    public enum PowerManagerOperatorType
    {
        /// <summary>
        /// 打开电源
        /// </summary>
        Open,
        /// <summary>
        /// 关闭电源
        /// </summary>
        Close,
        /// <summary>
        /// 保持状态
        /// </summary>
        KeepState,
        // Names the power action (401) uses; a reboot has no code in the tree (0x4A00 block).
        On = Open,
        Reboot = 0x4A0F,
        // Names the power page (413) uses.
        BootUp = Open,
        Shutdown = Close,
    }
}
