using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 表示轮询扫描芯片寄存器过程的参数；
    /// </summary>
    public class PollingParameter
    {
        /// <summary>
        /// 发送的地址信息；
        /// </summary>
        public ScannerInfo SendAddress { get; set; }
        /// <summary>
        /// 基本的地址信息；
        /// </summary>
        public ScannerInfo ReadAddress { get; set; }
        /// <summary>
        /// 表示最大轮询次数的值；
        /// </summary>
        public int PollingTimes { get; set; }
    }
}
