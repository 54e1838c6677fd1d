namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 灰阶深度
    /// </summary>
    public enum Cellscale : int
    {
        /// <summary>
        /// 16位数据宽度
        /// </summary>
        Bit16 = 0x10,

        /// <summary>
        ///  18位数据宽度
        /// </summary>
        Bit18 = 0x12,

        /// <summary>
        /// 20位数据宽度
        /// </summary>
        Bit20 = 0x14,

        /// <summary>
        /// 22位数据宽度
        /// </summary>
        Bit22 = 0x16
    }
}
