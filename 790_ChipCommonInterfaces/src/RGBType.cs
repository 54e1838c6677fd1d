namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 寄存器通道类型：一组芯片寄存器有 R、G、B 三个通道值和一个虚拟/附加值 V（接收卡 RegValueGroup.VRed）。
    /// The tree gives no numeric values for this enum; the numbers are only kept distinct.
    /// </summary>
    public enum RGBType
    {
        /// <summary>红通道（Register.R）</summary>
        R = 0,
        /// <summary>绿通道（Register.G）</summary>
        G = 1,
        /// <summary>蓝通道（Register.B）</summary>
        B = 2,
        /// <summary>附加值（Register.V）</summary>
        Misc = 3,
        /// <summary>R、G、B 和 V 一起</summary>
        All = 4,
        /// <summary>No colour channel: a register that is not per-colour (numbered on, a placeholder)</summary>
        NONE = 5,
        /// <summary>The scan register of a code chip (numbered on, a placeholder)</summary>
        Scan = 6,

        RED = R,
        GREEN = G,
        BLUE = B,
        /// <summary>接收卡寄存器组的 VRed，即 Register.V</summary>
        REDV = Misc,
        // The names the chip plug-ins (005) write the same channels under.
        Red = R,
        Green = G,
        Blue = B,
        VRed = Misc,
    }
}
