namespace SyveTra.GigabitSystem.ConfigXml
{
    /// <summary>
    /// 传送超时的公共常量(毫秒与字节)
    /// </summary>
    public static class CommonStaticData
    {
        /// <summary>
        /// 命令(小数据)超时，毫秒
        /// </summary>
        public const long CMDTIMEOUT = 3000;

        /// <summary>
        /// 每传送 FIlESIZE_M 字节允许的超时，毫秒
        /// </summary>
        public const long FILETIMEOUT = 30000;

        /// <summary>
        /// 1M 字节
        /// </summary>
        public const long FIlESIZE_M = 1024 * 1024;
    }
}
