namespace SyveTra.Correction
{
    /// <summary>
    /// DVI连接结果，通知客户端时以名称发送
    /// </summary>
    public enum DVIConnectRes
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// 无结果
        /// </summary>
        _Null,

        /// <summary>
        /// 已连接
        /// </summary>
        _IsConnected,

        /// <summary>
        /// 未连接
        /// </summary>
        _UnConnected,

        /// <summary>
        /// 连接发送卡出错
        /// </summary>
        ConnectSenderError,

        /// <summary>
        /// 网络接收卡以大像素方式连接
        /// </summary>
        NetCranleseCardConnectedTypeForBigPixel
    }
}
