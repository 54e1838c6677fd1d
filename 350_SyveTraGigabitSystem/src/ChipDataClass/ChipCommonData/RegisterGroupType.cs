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
        // Name the DP3246 common-project chip part (054) uses: a second name.
        RGT_FIRST_GROUP = FirstGroup,
        // Names the CFD455J chip part (144) uses: its third group is the third group, its sixth group the
        // special group that carries all six groups in one block (its send command says so).
        Gorup3 = ThirdGroup,
        Gorup6 = SpecialGroup,
    }
}
