using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 一个光探头的读数：探头的位置和读到的亮度值
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class LightSensorData
    {
        public PeripheralsLocation SensorLocation { get; set; }

        public ValueInfo SensorValue { get; set; }
    }
}
