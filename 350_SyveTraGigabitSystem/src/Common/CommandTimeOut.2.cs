namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 通讯处理相关超时时间
    /// </summary>
    public static class CommandTimeOut
    {
        /// <summary>
        /// 发送卡简单命令的等待时间
        /// </summary>
        public static readonly int SENDER_SIMPLYCOMMAND_TIMEOUT = 1000;
        /// <summary>
        /// 发送卡一般命令
        /// </summary>
        public static readonly int SENDER_COMMONCOMMAND_TIMEOUT = 2000;

        /// <summary>
        /// 发送卡单个参数配置
        /// </summary>
        public static readonly int SENDER_SAVEPARAMS_TIMEOUT = 3000;

        /// <summary>
        /// 发送卡文件传输等待时间
        /// </summary>
        public static readonly int SENDER_SIMPLYFILE_TIMEOUT = 10000;
    }
}
