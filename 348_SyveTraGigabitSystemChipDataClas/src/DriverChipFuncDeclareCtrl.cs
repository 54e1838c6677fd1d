namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 驱动芯片支持的功能声明（ChipInfoBase.DriverFunction的位）.
    /// PLACEHOLDER: the tree gives no bit for these functions; they take the four lowest bits.
    /// </summary>
    public static class DriverChipFuncDeclareCtrl
    {
        /// <summary>
        /// 支持多种扫描类型
        /// </summary>
        public const int MULTIPLE_SCAN_TYPE = 0x01;

        /// <summary>
        /// 支持消隐时间
        /// </summary>
        public const int BLANKTIME = 0x02;

        /// <summary>
        /// 支持Gamma校正
        /// </summary>
        public const int GAMME_CORRECT_FUNC_KEY = 0x04;

        /// <summary>
        /// 支持换帧消隐
        /// </summary>
        public const int FRAME_CHANGE_BLANK = 0x08;
    }
}
