namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ACE命令超时静态类
    /// </summary>
    public static class CommandTimeOut
    {
        /// <summary>
        /// Sender简单命令（0x0000~0x000F)
        /// 后台应答超时超时时间：1000毫秒（1S）
        /// </summary>
        public static readonly int SENDER_SIMPLYCOMMAND_TIMEOUT = 1000;

        /// <summary>
        /// Sender一般命令
        /// 超时时间：2000毫秒（2s）
        /// </summary>
        public static readonly int SENDER_COMMONCOMMAND_TIMEOUT = 2000;

        /// <summary>
        /// sender 保存参数等命令
        /// 超时时间：3000毫秒（3s）
        /// </summary>
        public static readonly int SENDER_SAVEPARAMS_TIMEOUT = 3000;

        /// <summary>
        /// Sender简单文件操命令长（0xF040~0xF0FF）
        /// 超时时间：10000毫秒（10s）
        /// </summary>
        public static readonly int SENDER_SIMPLYFILE_TIMEOUT = 10000;

        /// <summary>
        /// 读取扫描板信息命令超时时间
        /// </summary>
        public static readonly int SENDER_READSCANNERINFO_TIMEOUT = 1000;

        /// <summary>
        /// TBS坚固命令超时时间
        /// </summary>
        public static readonly int SENDER_TBSSOLIDCOMMAND_TIMEOUT = 15000;
        /// <summary>
        /// These are static readonly, not const, so assemblies that use them read the value at run
        /// time instead of copying it in at compile time.
        /// </summary>
        public static readonly int SENDER_TBSCOMMAND_TIMEOUT = 5000;
        public static readonly int SENDER_SINGLEPACKAGE_TIMEOUT = 500;
    }
}
