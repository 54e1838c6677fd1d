namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 灰阶模式类型
    /// </summary>
    public enum GrayModeType : byte
    {
        /// <summary>
        /// 低亮
        /// </summary>
        Lowlight = 0x00,

        /// <summary>
        /// 常亮
        /// </summary>
        NormalLight = 0x01,

        /// <summary>
        /// 高亮
        /// </summary>
        Highlight = 0x02,

        /// <summary>
        /// 极低亮
        /// </summary>
        LowerLowLight = 0x03,

        /// <summary>
        /// Unknown is 0xff, outside the 0-3 range of the real modes, so it cannot collide with a
        /// new mode added in sequence.
        /// </summary>
        Unknown = 0xff,
    }
}
