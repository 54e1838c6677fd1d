using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 亮度延时处理（定时/自动亮度）完成的结果：处理结果、调节类型、亮度值、用户标识 (written for
    /// the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class CompletedBrightDelayProcResult
    {
        public BrightDelayProcResult Result { get; set; }

        public SmartBrightAdjustType ScheduleType { get; set; }

        public int BrightValue { get; set; }

        public object UserToken { get; set; }
    }
}
