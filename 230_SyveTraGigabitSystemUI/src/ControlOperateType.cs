namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控控制的操作类型 (stored by name in the control config's Type attribute)
    /// </summary>
    public enum ControlOperateType
    {
        DecreaseBright,
        RestoreBright,
        PowerOff,
        PowerOn
    }
}
