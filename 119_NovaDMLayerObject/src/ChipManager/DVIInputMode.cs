namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// DVI输入模式
    /// </summary>
    public enum DVIInputMode : ushort
    {
        /// <summary>
        /// 14位输入模式
        /// </summary>
        Bit14 = 14,

        /// <summary>
        ///  12位输入模式
        /// </summary>
        Bit12 = 12,

        /// <summary>
        /// 10输入模式
        /// </summary>
        Bit10 = 10,

        /// <summary>
        /// 8位输入模式模式
        /// </summary>
        Bit8 = 0x08
    }
}
