using System;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片功能参数（ChipInfoBase.DriverFunction 的位）。
    /// The tree gives only the sum the C8325 chip (197) writes, Common_IC | BoardMapping = 19; the
    /// split into 0x03 (the common value most driver chips return) and 0x10 is a placeholder.
    /// </summary>
    [Flags]
    public enum ChipDriverFunction : byte
    {
        /// <summary>
        /// 通用驱动芯片 (placeholder split of 19)
        /// </summary>
        Common_IC = 0x03,

        /// <summary>
        /// 驱动灯板映射 (placeholder split of 19)
        /// </summary>
        BoardMapping = 0x10,
        // Name the ICND2263 chip part (149) uses for the common driver function.
        Normal = Common_IC,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree. PLACEHOLDER: the byte flags
        // leave no room for the 0x2E10 block, so it takes the next free bit.
        GrayRefresh = 0x20,
        // Name the TBS2218 plug-in (155) uses (kept with the TBS2216's for now): the value its scanner config writes (3).
        DriverFunction25 = Common_IC,
    }
}
