namespace SyveTra.GigabitSystem.Common.ChipCommon.Reflection
{
    /// <summary>
    /// 扫描卡参数表中的字节位置
    /// </summary>
    public enum ScanDataParam
    {
        /// <summary>
        /// 芯片特征值（各芯片在 ToArray 中写入第 35 字节的值）
        /// </summary>
        ChipVersion = 35,

        /// <summary>
        /// 灰度等级（ScanBoardProperty 写入第 37 字节）
        /// </summary>
        GrayDepth = 37,
    }
}
