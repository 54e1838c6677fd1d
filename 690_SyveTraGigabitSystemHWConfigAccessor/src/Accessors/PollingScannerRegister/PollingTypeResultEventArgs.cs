using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister
{
    /// <summary>
    /// 轮训结果
    /// </summary>
    public class PollingTypeResultEventArgs
    {
        /// <summary>
        /// 轮询结果
        /// </summary>
        public ScanerRegisterPollingType PollingResult
        {
            // Outcome of a polling run, paired with the parameters that produced it.
            get;
            set;
        }
        /// <summary>
        /// 轮训参数
        /// </summary>
        public PollingParameter PollingParameter
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 寄存器轮询交换机数据参数
    /// </summary>
    public class PollingParameter
    {
        /// <summary>
        /// 发送器信息
        /// </summary>
        public ScannerInfo SendAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 读地址
        /// </summary>
        public ScannerInfo ReadAddress
        {
             get;
            set;
        }
        /// <summary>
        /// 轮训次数
        /// </summary>
        public int PollingTimes
        {
            // No range check is made here; any int is accepted.
            get;
            set;
        }
    }
}
