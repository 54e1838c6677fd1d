namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 特殊包的超时时间
    /// </summary>
    public static class SpecialPackTimeOut
    {
        /// <summary>
        /// 发送卡参数保存超时时间
        /// </summary>
        public static readonly ushort SAVE_PARAMS_TIMEOUT = 3;

        /// <summary>
        /// 发送卡系统复位超时时间
        /// </summary>
        public static readonly ushort RETURN_FACTORY = 15;
        /// <summary>
        /// 重新计算参数
        /// </summary>
        public static readonly ushort RECACULATE_PARAMS = 3;
    }
    /// <summary>
    /// 特殊包的包id
    /// </summary>
    public static class SpecialPackID
    {
        /// <summary>
        /// 保存参数ID
        /// </summary>
        public static readonly byte SAVE_PARAMS_ID = 6;

        /// <summary>
        /// 系统恢复出厂设置ID
        /// </summary>
        public static readonly byte RETURN_FACTORY_ID = 7;
        /// <summary>
        /// 重新计算参数
        /// </summary>
        public static readonly byte RECACULATE_PARAMS_ID = 8;
    }
}
