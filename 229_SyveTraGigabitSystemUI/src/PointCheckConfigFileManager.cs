namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Unknown is for states that are neither confirmed set nor confirmed unset.
    /// </summary>
    public enum OperatConfigFileType
    {
        /// <summary>
        /// 已设置
        /// </summary>
        IsSet,

        /// <summary>
        /// 未完成设置
        /// </summary>
        NoSet,

        /// <summary>
        /// 未知状态
        /// </summary>
        Unknown
    }

    /// <summary>
    /// 测点设置事件 2013.6.9
    /// </summary>
    public delegate void SavePointDetectCfgFileEventHandler(); 
}
