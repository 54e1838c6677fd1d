namespace SyveTra.GigabitSystem.ConfigXml
{
    /// <summary>
    /// 请求包的操作码：命令组0的命令用 None，其它命令组按操作码做通用的数据/文件传送。
    /// </summary>
    public enum OperateCode : byte
    {
        /// <summary>
        /// 无操作(普通命令)
        /// </summary>
        None = 0,

        /// <summary>
        /// 发送文件
        /// </summary>
        SendFile,

        /// <summary>
        /// 获取文件
        /// </summary>
        GetFile,

        /// <summary>
        /// 发送数据
        /// </summary>
        SendData,

        /// <summary>
        /// 获取数据
        /// </summary>
        GetData,

        /// <summary>
        /// 获取NCP文件
        /// </summary>
        GetNcpFile,

        /// <summary>
        /// 发送完整的配置文件(rcfgx)请求
        /// </summary>
        SendCompleteRcfgxRequest
    }
}
