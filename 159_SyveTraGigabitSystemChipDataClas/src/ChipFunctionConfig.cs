namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片功能配置(参数表35)
    /// </summary>
    public enum ChipFunctionConfig : byte
    {
        /// <summary>
        /// 功能配置0. PLACEHOLDER: the tree gives no code; 0 after the name
        /// </summary>
        FunctionConfiguration0 = 0,
    }
}
