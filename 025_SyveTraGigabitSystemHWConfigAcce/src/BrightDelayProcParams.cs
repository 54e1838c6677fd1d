using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 亮度延时(分步)调节参数 (written for the build: the tree does not hold this class; only the
    /// members its callers use): the display to adjust and the ports of every COM, the target
    /// brightness, the step (none when not above 0) and the delay between steps, the schedule type,
    /// and the gamma and colour-temperature settings sent with it.
    /// </summary>
    public class BrightDelayProcParams
    {
        public AllCOMHWBaseInfo AllComHWInfo { get; set; }

        public SupperDisplay Display { get; set; }

        public int DestBright { get; set; }

        public int OneStepBright { get; set; }

        public int OneStepDelayTime { get; set; }

        public SmartBrightAdjustType ScheduleType { get; set; }

        public SmartAdjustGammaParams SmartGammaParams { get; set; }

        public ColorTempInfo ColorTempInfoValue { get; set; }
    }
}
