namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 输入源数据位宽
    /// </summary>
    public enum SourceBitDepth : uint
    {
        /// <summary>
        /// 输入源数据位宽为8位
        /// </summary>
        Bit8 = 0x00000000,

        /// <summary>
        /// 输入源数据位宽为10位
        /// </summary>
        Bit10 = 0x00000001,
        /// <summary>
        /// 输入源数据位宽为12位
        /// </summary>
        Bit12 = 0x00000002
    }
}
