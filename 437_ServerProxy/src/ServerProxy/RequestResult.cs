namespace ServerProxy
{
    /// <summary>
    /// 请求结果
    /// </summary>
    public enum RequestResult
    {
        /// <summary>
        /// 采集器应答成功
        /// </summary>
        ACK_OK = 1,
        /// <summary>
        /// 采集器应答超时
        /// </summary>
        ACK_TimeOut = 2,
        /// <summary>
        ///通信包操作成功
        /// </summary>
        Package_Ok = 10,
        /// <summary>
        /// COM口成功
        /// </summary>
        COM_Ok = 20,
        /// <summary>
        /// 应为请求应答类型
        /// </summary>
        ResponseTypeError = 997,
        /// <summary>
        /// 命令未定义（请求尚未执行时的初始结果）
        /// </summary>
        FAIL_COMMAND_NO_DEFINE = 996,
        /// <summary>
        /// 未完成回调
        /// </summary>
        NoComplateEvent = 998,
        /// <summary>
        /// 发送失败
        /// </summary>
        SendFail = 999
    }
}
