namespace Nova.SiteManager
{
    /// <summary>
    /// 站点服务器启动结果(SiteManagerServer.Initalize 的返回值)
    /// </summary>
    public enum ServerStartResult
    {
        /// <summary>
        /// 启动成功
        /// </summary>
        OK = 0,

        /// <summary>
        /// 命令端口监听失败
        /// </summary>
        CmdPortFailed = -1,

        /// <summary>
        /// 文件端口监听失败
        /// </summary>
        FilePortFailed = -2
    }
}
