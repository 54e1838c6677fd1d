namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 增强模式开关
    /// </summary>
    public enum StrengthenModeSwitch : byte
    {
        /// <summary>
        /// 关闭
        /// </summary>
        OFF = 0x00,

        /// <summary>
        /// 开启
        /// </summary>
        ON = 0x01
    }
}
