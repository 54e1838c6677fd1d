/*
 * Names the low-gray color adjustment settings as numeric codes: Closed is 0, and each EffectN
 * member carries the value N.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The low gray color adj type.
    /// </summary>
    [Serializable]
    public enum LowGrayColorAdjType
    {
        Closed = 0x0,

        /// <summary>
        /// No member has the codes 1 to 3, so the effect levels start at 4.
        /// </summary>
        Effect4 = 0x4,

        Effect5 = 0x5,

        Effect6 = 0x6,

        Effect7 = 0x7,

        Effect8 = 0x8,

        Effect9 = 0x9,

        Effect10 = 0xA,

        Effect11 = 0xB,

        Effect12 = 0xC,

        Effect13 = 0xD,

        Effect14 = 0xE,

        Effect15 = 0xF,
    }

}
