namespace ChipCommon.Enums
{
    /// <summary>
    /// The kind of data a chip list property holds (DataTypeAttribute). The tree gives no codes,
    /// so they are numbered in order.
    /// </summary>
    public enum DataTypeEnum
    {
        Common,
        Param,
        CardParam,
        Register,
        CodeRegister,
        BPDataGroupExtend,
        BP_2054_ICND2055SettingRow,
    }
}
