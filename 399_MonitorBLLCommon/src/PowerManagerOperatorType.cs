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
        KeepState
    }
}
