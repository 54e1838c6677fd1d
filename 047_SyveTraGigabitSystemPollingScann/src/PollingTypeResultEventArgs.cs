namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 表示扫描芯片寄存器轮询结果的参数类型；
    /// </summary>
    public class PollingTypeResultEventArgs
    {
        /// <summary>
        /// 返回的轮询的枚举结果；
        /// </summary>
        public ScanerRegisterPollingType PollingResult { get; set; }
        /// <summary>
        /// 返回的轮询的过程的参数；
        /// </summary>
        public PollingParameter PollingParameter { get; set; }
    }
}
