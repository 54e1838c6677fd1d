using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取光探头得到的环境亮度结果：各探头数据、是否至少一个读取成功、环境亮度、推荐的屏体亮度
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class EnvironmentBrightResult
    {
        public List<LightSensorData> AllSensorData { get; set; }

        public bool IsHaveOneOK { get; set; }

        public int EnvironmentBright { get; set; }

        public int ScreenBrighAdjustTo { get; set; }
    }
}
