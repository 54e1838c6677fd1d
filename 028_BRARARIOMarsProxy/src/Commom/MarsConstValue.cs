using System.IO;
namespace BRARARIO.MarsProxy.Commom
{
    /// <summary>
    /// 写入文件地址
    /// </summary>
    public class MarsConstValue
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        public static readonly string SERVER_PATH = Path.Combine(System.Environment.CurrentDirectory, "Resource\\Mars\\MarsServerProvider.exe");
        /// <summary>
        /// 服务名称
        /// </summary>
        public static readonly string SERVICENAME = "MarsServerProvider";
        /// <summary>
        /// 服务GUID
        /// </summary>
        public static readonly string SERVICEGUID = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";
    }


    /// <summary>
    /// Timeouts in milliseconds for the different kinds of command.
    /// </summary>
    public static class CommandTimeOut
    {
        /// <summary>
        /// 发送精简命令
        /// </summary>
        public static readonly int SENDER_SIMPLYCOMMAND_TIMEOUT = 1000;
        /// <summary>
        /// 发送常规命令
        /// </summary>
        public static readonly int SENDER_COMMONCOMMAND_TIMEOUT = 2000;
        /// <summary>
        /// 发送保存显示数据至存储器
        /// </summary>
        public static readonly int SENDER_SAVEPARAMS_TIMEOUT = 3000;
        /// <summary>
        /// 发送精简文件指令
        /// </summary>
        public static readonly int SENDER_SIMPLYFILE_TIMEOUT = 10000;
    }
}
