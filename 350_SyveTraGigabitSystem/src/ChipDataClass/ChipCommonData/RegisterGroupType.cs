namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 寄存器发送组类型
    /// </summary>
    public enum RegisterGroupType
    {
        /// <summary>
        /// 第一组
        /// </summary>
        FirstGroup,
        /// <summary>
        /// 第二组 
        /// </summary>
        SecondGroup,
        /// <summary>
        /// 第三组
        /// </summary>
        ThirdGroup,
        /// <summary>
        /// 第四组
        /// </summary>
        FourthGroup,
        /// <summary>
        /// 老芯片的
        /// </summary>
        OldChipDefaultGroup,
        /// <summary>
        /// 特殊组
        /// </summary>
        SpecialGroup,
        // Groups the SM16259 chip part (033) sends as commands (gray enhancement and gray gain).
        GrayEnhanceGroup,
        GrayGainGroup,
        // The group the CS2066 chip part (161) sends its gain registers as (the server converts it by chip type).
        ScannerGroup,
        // Second name the ICND2150S chip part (208) uses for the second group.
        REG_GROUP_SECOND = SecondGroup,
        // Second name the CFD455C chip part (064) uses.
        FirstRegister = FirstGroup,
    }
}
