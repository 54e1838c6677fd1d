using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 智能亮度数据：亮度执行方式与屏的简易智能亮度配置 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ReadSmartLightDataParams
    {
        public BrightnessHWExecType BrightHWExecType { get; set; }

        public DisplaySmartBrightEasyConfigBase DisplayConfigBase { get; set; }
    }
}
