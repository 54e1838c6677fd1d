namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组拉伸类型 (held by ModuleStrentchInfo; no caller names a value)
    /// </summary>
    public enum StrentchType
    {

    }
}
