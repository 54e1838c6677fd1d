/*
 * Keeps a fixed list of LS driver chip types and tells whether a given chip type belongs to that
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    public static class HardwareLSSupports
    {
        #region LS驱动IC型号

        /// <summary>
        /// Compares ChipCode values with Equals rather than ChipType references, and returns false
        /// when no entry in the list matches.
        /// </summary>
        public static bool IsVaildLSChipType(ChipType chipType) => _VaildLSChipTypes.Any(x => x.ChipCode.Equals((chipType.ChipCode)));
        /// <summary>
        /// 智能网关可用的LS驱动芯片
        /// </summary>
        private static readonly List<ChipType> _VaildLSChipTypes = new List<ChipType>
        {
            ChipType.Chip_LS9929,
            ChipType.Chip_LS9930,
            ChipType.Chip_LS9935,
            ChipType.Chip_LS9926,
            ChipType.Chip_LS9935B,
            ChipType.Chip_LS9936,
            ChipType.Chip_LS9931,
            ChipType.Chip_LS9928,
            ChipType.Chip_LS9903,
            ChipType.Chip_LS9917,
            ChipType.Chip_LS9919,
            ChipType.Chip_LS9920,
            ChipType.Chip_LS9961,
            new ChipType(270),//LS9937
            new ChipType(271),//LS9967

        };
        #endregion
    }
}
