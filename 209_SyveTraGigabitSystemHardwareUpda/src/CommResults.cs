namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Outcome of one hardware command; pending means no result has arrived yet.
    /// </summary>
    public enum CommResults
    {
        pending,    // 没有结果
        ok,         // 成功
        crcErr,     // 校验失败
        lengthErr,  // 数据超出边界
        portErr,    // 端口错误，网口不匹配
        timeout,	// 超时，没有回应
        codeErr,	// 返回错误代码
        forcedCancel   // 强制取消连接
    } // results
}
