/*
 * Holds fixed settings for the CFD855A scan chip: the register count, the chip identity, a
 * blanking offset, a common factor, lookup tables for GCLK counts and GCLK selection, and the
 * chip's effective-level setting. Every member is a const or a static readonly field set when the
 * type loads, so no call order is needed. The lists are ordinary List instances shared by every
 * caller, so they are fixed only in that the field cannot be reassigned.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    internal static class ChipCFD855ACore
    {
        #region 扫描板寄存器

        public const int REG_LENGTH = 6;                    // 扫描板寄存器数量

        #endregion

        #region 扫描板固定时序

        public const int ChipId = 336;
        public const string ChipName = "CFD855A";
        public const int BLACKTIME_STATIC = 5;              //消隐时间（1/REFCLK固定偏移量；3/4/5/6/8/9(mini)/11(0.6625Offset)) 
        public const float SUBDIFF = 0.1f;                  // 固定公因数
        /// <summary>
        /// Each tuple is (first index, second index, count). For second index 0 the count is 512
        /// shifted right by the first index, plus 4; each step of the second index halves it. For
        /// example, (1, 2) gives (256 + 4) / 4 = 65. Each pair with first index 0–3 and second
        /// index 0–2 appears exactly once.
        /// </summary>
        public static readonly List<Tuple<int, int, int>> GclkNumPerscanList = new List<Tuple<int, int, int>>
                                                                               {
                                                                                   Tuple.Create(0, 0, 516),
                                                                                   Tuple.Create(0, 1, 258),
                                                                                   Tuple.Create(0, 2, 129),
                                                                                   Tuple.Create(1, 0, 260),
                                                                                   Tuple.Create(1, 1, 130),
                                                                                   Tuple.Create(1, 2, 65),
                                                                                   Tuple.Create(2, 0, 132),
                                                                                   Tuple.Create(2, 1, 66),
                                                                                   Tuple.Create(2, 2, 33),
                                                                                   Tuple.Create(3, 0, 68),
                                                                                   Tuple.Create(3, 1, 34),
                                                                                   Tuple.Create(3, 2, 17)
                                                                               };
        #endregion

        #region CFD855A芯片的GCLK自动调整
        /// <summary>
        /// Maps a first index 0–3, the same range as the first item in GclkNumPerscanList, to a
        /// value. The values halve from 40 to 10, but the last is 4, not 5, so the table cannot be
        /// replaced by a shift.
        /// </summary>
        public static readonly List<Tuple<int, int>> GclkSelectionList = new List<Tuple<int, int>>
                                                                            {
                                                                                Tuple.Create(0, 40),
                                                                                Tuple.Create(1, 20),
                                                                                Tuple.Create(2, 10),
                                                                                Tuple.Create(3, 4)
                                                                            };
        #endregion

        #region CFD855A High/Low Effective Info
        /// <summary>
        /// Sets the chip as low-level effective with the gray bit enabled at bit 0.
        /// </summary>
        public static readonly ChipHighOrLowEffectiveInfo HighOrLowEffective = new ChipHighOrLowEffectiveInfo { EffectiveType = ChipEffectiveType.LowEffective, IsGrayBitEnable = true, GrayBit = 0 };
        #endregion
    }
}
