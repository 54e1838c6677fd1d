namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 数据组: a module's data group, numbered from 0 as the index into
    /// LEDModuleProperty.ChannelEnableData (the DP3246 wizard page, 393, reads the first group's
    /// channel byte and returns it as the group to discern).
    /// </summary>
    public enum DataGroup
    {
        /// <summary>
        /// 第一数据组
        /// </summary>
        Group1 = 0,
    }
}
