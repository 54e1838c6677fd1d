using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Progress reported by a step: the result type and the device it applies to.
    /// </summary>
    public class StepResultBase
    {
        /// <summary>
        /// 步骤执行结果类型
        /// </summary>
        public StepResultType StepResultType { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceTypes DeviceTypes { get; set; }

        /// <summary>
        /// 设备地址
        /// </summary>
        public ScannerInfo DeviceAddr { get; set; }


    }




}
