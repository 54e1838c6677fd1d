namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Who a command is meant for.
    /// </summary>
    public enum TargetType
    {
        /// <summary>
        /// 监控服务端
        /// </summary>
        Server,
        /// <summary>
        /// LED 显示屏控制程序
        /// </summary>
        LED,
        /// <summary>
        /// 经 TCP 连接的客户端
        /// </summary>
        TCP
    }
}
