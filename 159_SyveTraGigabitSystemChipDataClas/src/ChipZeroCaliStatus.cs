namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 零点补偿检查(参数表492)
    /// </summary>
    public enum ChipZeroCaliStatus : byte
    {
        /// <summary>
        /// 不检查零点补偿. PLACEHOLDER: the tree gives no code; 0 as the ICND3069 chip writes there
        /// </summary>
        NoCheckZeroCompensate = 0,
    }
}
