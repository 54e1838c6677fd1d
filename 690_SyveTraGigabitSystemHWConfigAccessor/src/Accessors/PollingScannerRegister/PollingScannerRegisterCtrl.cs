/*
 * Plain data carriers for polling scan-board registers. PollingParameter holds the register to
 * write, the register to read back and a poll count. PollingTypeResultEventArgs pairs a polling
 * result type with the parameters behind it.
 */
using Nova.Message.Common;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister
{
    /// <summary>
    ///  轮询扫描板寄存器类型的结果事件参数，保存了轮询扫描板的结果类型和扫描板参数信息
    /// </summary>
    public class PollingTypeResultEventArgs
    {
        /// <summary>
        ///  轮询扫描板寄存器类型 结果
        /// </summary>
        public ScanerRegisterPollingType PollingResult
        {
            get;
            set;
        }

        /// <summary>
        ///  轮询扫描板寄存器的参数
        /// </summary>
        public PollingParameter PollingParameter
        {
            // Holds a reference, so later changes to the parameter object show through these args.
            get;
            set;
        }
    }

    /// <summary>
    ///  轮询扫描板寄存器的参数
    /// </summary>
    public class PollingParameter
    {
        /// <summary>
        ///  轮询扫描板指示扫描的信息（发送寄存器）
        /// </summary>
        public ScannerInfo SendAddress
        {
            get;
            set;
        }

        /// <summary>
        ///  轮询扫描板读回指示扫描的信息（读取寄存器）
        /// </summary>
        public ScannerInfo ReadAddress
        {
            get;
            set;
        }

        /// <summary>
        ///  轮询扫描板的轮询次数
        /// </summary>
        public int PollingTimes
        {
            // Stored as given with no range check, so zero or negative values pass.
            get;
            set;
        }
    }
}
