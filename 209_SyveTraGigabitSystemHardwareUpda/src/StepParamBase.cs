using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Root of all step parameters; StepTag names the step, using the values in HWCommandTag.
    /// </summary>
    public class StepParamBase
    {
        /// <summary>
        ///任务标记
        /// </summary>
        public string StepTag { get; set; }
    }
}
