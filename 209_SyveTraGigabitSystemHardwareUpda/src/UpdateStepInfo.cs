/*
 * Pairs an update step with its HardwareUpdateParamBase parameter.
 */
namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class UpdateStepInfo
    {
        public IUpdateStep UpdateStep { get; set; }
        public HardwareUpdateParamBase UpdateParamBase { get; set; }
    }
}
