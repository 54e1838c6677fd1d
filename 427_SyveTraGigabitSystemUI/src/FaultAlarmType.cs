namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异常信息的类别：index into StaticValue.FaultAlarmInfoStr.
    /// </summary>
    public enum FaultAlarmType
    {
        /// <summary>
        /// 故障信息
        /// </summary>
        Fault = 0,
        /// <summary>
        /// 告警信息
        /// </summary>
        Alarm,
        /// <summary>
        /// 冗余信息
        /// </summary>
        RedundantState
    }
}
