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

        /// <summary>
        /// 加速升级辅助：set on the update parameter for receiving cards and handed on from step to
        /// step (its proxy is not copied by LClone and is set again where the steps clone).
        /// </summary>
        public UpdateProgramHelper UpdateProgramHelper { get; set; }
    }
}
