namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 特殊ID
    /// </summary>
    public static class SpecialPackID
    {
        /// <summary>
        /// 保存参数ID
        /// </summary>
        public static readonly byte SAVE_PARAMS_ID = 0x06;

        /// <summary>
        /// 恢复出厂设置ID
        /// </summary>
        public static readonly byte RETURN_FACTORY_ID = 0x07;

        /// <summary>
        /// 重算参数ID
        /// </summary>
        public static readonly byte RECACULATE_PARAMS_ID = 0x08;
    }
}
