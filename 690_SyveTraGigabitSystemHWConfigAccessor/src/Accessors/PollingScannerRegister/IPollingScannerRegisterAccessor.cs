using RSG;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister
{
    /// <summary>
    ///  轮询扫描卡寄存器源类型
    /// </summary>
    public enum ScanerRegisterPollingType
    {
        /// <summary>
        /// 轮询开始
        /// </summary>
        Polling_Start = 0xA5,

        /// <summary>
        /// 轮询成功
        /// </summary>
        Polling_Success = 0x5A,

        /// <summary>
        /// 轮询失败
        /// </summary>
        Polling_Fail = 0xAA,
    }

    /// <summary>
    /// 传递轮询扫描板寄存器过程中的类型和结果event参数
    /// </summary>
    /// <param name="sender">触发event的实例</param>
    /// <param name="args">轮询扫描卡寄存器的类型和结果</param>
    public delegate void PollingScannerRegisterAccessorEventHandle(object sender, PollingTypeResultEventArgs args);

    /// <summary>
    /// 轮询扫描板寄存器检查结果
    /// </summary>
    public enum CheckResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 数据错误
        /// </summary>
        DataError = 1,

        /// <summary>
        /// 硬件超时
        /// </summary>
        HardwareTimeout = 2,
        // The name the common-correction upload uses for a passed check
        表示合格 = Success,
    }
}
