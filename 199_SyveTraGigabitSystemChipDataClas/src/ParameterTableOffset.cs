namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板参数表(512字节)中ICN2260扩展属性读写的位置
    /// </summary>
    /// <remarks>
    /// The offsets come from the other copy of ChipICN2260RGBVExtendProperty (93, 94, 141, 234,
    /// 236, 261) and from ScanBoardProperty and the SCL8081/HS3257 chips (50, 51 for the shift
    /// count). SmoothhRefreshDataLen and GetRegisterDataType are PLACEHOLDERS: the tree gives no
    /// offset for them, so they take bytes that nothing else in the tree writes.
    /// </remarks>
    public enum ParameterTableOffset
    {
        /// <summary>
        /// 移位时钟数(单元数)低8位
        /// </summary>
        ChipShiftClkLow = 50,

        /// <summary>
        /// 移位时钟数(单元数)高8位
        /// </summary>
        ChipShiftClkHigh = 51,

        /// <summary>
        /// 最大Gamma值低8位
        /// </summary>
        MaxGammaValueLow = 93,

        /// <summary>
        /// 最大Gamma值高8位
        /// </summary>
        MaxGammaValueHigh = 94,

        /// <summary>
        /// 不规则箱体纵向的模组像素行数
        /// </summary>
        IrVerticalModuleNum = 141,

        /// <summary>
        /// 芯片个数
        /// </summary>
        PartNum = 234,

        /// <summary>
        /// IC校正开关(0x55开启)
        /// </summary>
        IsOpenICCorrect = 236,

        /// <summary>
        /// 扫描寄存器刷新个数
        /// </summary>
        ScanRegRefreshNum = 261,

        /// <summary>
        /// 平滑刷新数据长度(芯片数×级联模组数). PLACEHOLDER offset
        /// </summary>
        SmoothhRefreshDataLen = 262,

        /// <summary>
        /// 读回寄存器的数据类型. PLACEHOLDER offset
        /// </summary>
        GetRegisterDataType = 264,
    }
}
