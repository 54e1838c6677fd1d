namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自动亮度配置（UC_MannualAdjust 只声明此字段，未用其成员）。
    /// </summary>
    public class AutoBrightnessConfig
    {
    }
}
