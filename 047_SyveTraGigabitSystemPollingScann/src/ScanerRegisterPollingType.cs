namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 表示轮询扫描芯片寄存器返回类型的枚举；
    /// </summary>
    public enum ScanerRegisterPollingType
    {
        /// <summary>
        /// 开始轮询；
        /// </summary>
        Polling_Start = 0XA5,
        /// <summary>
        /// 轮询成功；
        /// </summary>
        Polling_Success = 0X5A,
        /// <summary>
        /// 轮询失败；
        /// </summary>
        Polling_Fail = 0XAA
    }
}
