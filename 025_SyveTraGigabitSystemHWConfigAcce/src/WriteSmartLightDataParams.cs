namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 写智能亮度数据的回调参数 (written for the build: the tree does not hold this class; no caller
    /// reads a member of it).
    /// </summary>
    public class WriteSmartLightDataParams
    {
    }
}
