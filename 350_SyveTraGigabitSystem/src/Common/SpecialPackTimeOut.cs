namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 特殊包命令超时时间
    /// </summary>
    public static class SpecialPackTimeOut
    {

        /// <summary>
        /// 保存参数命令超时时间
        /// </summary>
        public static readonly ushort SAVE_PARAMS_TIMEOUT = 3;

        /// <summary>
        /// 恢复出厂设置命令超时时间
        /// </summary>
        public static readonly ushort RETURN_FACTORY = 15;

        /// <summary>
        /// 重算参数命令超时时间
        /// </summary>
        public static readonly ushort RECACULATE_PARAMS = 3;
    }
}
