/*
 * Maps an older chip type, reported together with a product id, to the chip type it actually
 * stands for. Each table row holds the reported type, the product id and the actual type. A pair
 * that is not in the table is not a special chip and resolves to Unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    internal static class SpecifiedChips
    {
        /// <summary>
        /// 用于转换旧有的1byte类型芯片。
        /// </summary>
        private static readonly List<Tuple<ChipType, int, ChipType>> _SpecifiedOldSpecialChips = new List<Tuple<ChipType, int, ChipType>>
                                {
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_SUM2017TD, 1, ChipType.Chip_CS2017),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_SUM2017T, 1, ChipType.Chip_CS2017S),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_ICND2055, 2, ChipType.Chip_FM6565),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_ICND2055, 3, ChipType.Chip_FM6555),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_MBI5153, 2, ChipType.Chip_RT5965),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_GW6205, 1, ChipType.Chip_UCS5603),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_CNS7153, 1, ChipType.Chip_HX8055),
                                    new Tuple<ChipType, int, ChipType>(ChipType.Chip_ICND2163, 1, ChipType.Chip_VOD5153),
                                };

        public static bool TryGetSpecialChipRealType(ChipType inputChipType, int proID, out ChipType actualChipType)
        {
            // Set first so that the out value is Unknown on the false path.
            actualChipType = ChipType.Unknown;

            if (!IsVaildSpecialChip(inputChipType, proID))
            {
                Console.WriteLine("该芯片不属于1Byte特殊芯片");
                return false;
            }

            // For example, Chip_ICND2055 with product id 3 matches the fourth row and yields
            // Chip_FM6555, while product id 2 yields Chip_FM6565.
            actualChipType = _SpecifiedOldSpecialChips?.FirstOrDefault(x => x.Item1 == inputChipType && x.Item2 == proID)?.Item3 ?? ChipType.Unknown;
            return true;
        }

        public static bool IsVaildSpecialChip(ChipType chipType, int proID)
        {
            // Both the type and the product id must match within the same row.
            return _SpecifiedOldSpecialChips.Exists(x => x.Item1 == chipType && x.Item2 == proID);
        }
    }
}
