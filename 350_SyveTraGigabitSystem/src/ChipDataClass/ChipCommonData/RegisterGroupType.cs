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
        // Names the HX8863 chip part (193) uses for the first, second, third and special groups.
        FirstReg = FirstGroup,
        SecondReg = SecondGroup,
        ThirdReg = ThirdGroup,
        SpecialReg = SpecialGroup,
        // Name the FM6127 chip part (076) uses for the first group.
        First = FirstGroup,
        // Name the FM6565E chip part (102) uses for the special group.
        SpcialRegisterGroup = SpecialGroup,
        // Name the FM6363 chip part (099) uses for the second group (its gain register group).
        GROUP2 = SecondGroup,
        // The fifth group the HX8863 chip part (193) reads at 0x200:0xF5; no code for it was found
        // in the tree, so it is numbered apart.
        FiveReg = 0x1300,
    }
}
