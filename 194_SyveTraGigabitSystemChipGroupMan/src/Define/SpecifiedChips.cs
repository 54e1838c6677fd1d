/*
 * Maps a chip type plus an integer proID to another chip type through a fixed table of tuples;
 * Item1 and Item2 form the key and Item3 is the resulting type.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    internal static class SpecifiedChips
    {
        //旧解码芯片特殊组合
        private readonly static List<Tuple<ChipType, int, ChipType>> _SpecifiedOldSpecialChips = new List<Tuple<ChipType, int, ChipType>>
        {
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_SUM2017TD,1,ChipType.Chip_CS2017),
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_SUM2017T,1,ChipType.Chip_CS2017S),
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_ICND2055,2,ChipType.Chip_FM6565),
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_ICND2055,3,ChipType.Chip_FM6555),
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_MBI5153,2,ChipType.Chip_RT5965),
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_GW6205,1,ChipType.Chip_UCS5603),
             new Tuple<ChipType,int,ChipType>(ChipType.Chip_CNS7153,1,ChipType.Chip_HX8055),
             new Tuple<ChipType, int, ChipType>(ChipType.Chip_ICND2163,1,ChipType.Chip_VOD5153)
        };

        public static bool TryGetSpecialChipRealType(ChipType inputChipType, int proID, out ChipType actualChipType)
        {
            actualChipType = ChipType.Unknown;
            // The existence check runs first, so the FirstOrDefault below always finds a tuple.
            // For example, Chip_ICND2055 with proID 3 gives Chip_FM6555 and with proID 2 gives
            // Chip_FM6565. With proID 1 it returns false and leaves Unknown.
            if (IsVaildSpecialChip(inputChipType, proID))
            {
                actualChipType = _SpecifiedOldSpecialChips?.FirstOrDefault(x => x.Item1 == inputChipType && x.Item2==proID).Item3;

                return true;   
            }

            return false;
        }

        public static bool IsVaildSpecialChip(ChipType chipType, int proID)
        {
            // The chip type and proID must both match the same tuple.
            return _SpecifiedOldSpecialChips.Exists(x => x.Item1 == chipType && x.Item2 == proID);
        }

    }
}
