/*
 * Pairs an update step with its StepParamBase parameter.
 */
namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class UpdataStepInfo
    {
        public IUpdateStep UpdateStep { get; set; }
        public StepParamBase UpdateParam { get; set; }
    }
}
