namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 设备（芯片）编号 by name, as the chip plug-ins build their chip types from it
    /// (new ChipType((ushort)LCTDevCode.X, false)).
    /// </summary>
    public enum LCTDevCode : ushort
    {
        /// <summary>
        /// UCS512C V2 with its RGBV extend property (203). PLACEHOLDER: the tree gives no code for
        /// it, so it is numbered apart from every chip code (0x2000 block).
        /// </summary>
        UCS512C_V2_RGBV = 0x2000,
    }
}
