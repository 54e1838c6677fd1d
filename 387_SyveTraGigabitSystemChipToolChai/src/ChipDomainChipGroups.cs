/*
 * Maps chip types that are treated as one group to a single shared Id, and converts between a chip
 * and its position in that group. There is one group, pairing Chip_ICND2055 with Chip_ICN2065
 * under the Chip_ICND2055 Id. Lookups elsewhere use these methods to let group members share one
 * registration.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 与模组芯片关系，以及芯片相关的 组映射 </summary>
    static class ChipDomainChipGroups
    {
        /// <summary> 匹配芯片组，将其中的任意一个芯片映射为一个标记互转Id，如有则用该Id否则用传入值 </summary>
        internal static int GetActualId(int chipId)
        {
            // Finds the first group whose member array contains the Id. Find returns null when no
            // group matches.
            var tup = Groups.Find(x => x.Item2.Contains(chipId));
            // Example: Chip_ICN2065 maps to the Chip_ICND2055 Id. An Id in no group comes back
            // unchanged.
            return tup?.Item1 ?? chipId;
        }

        /// <summary> 查找所处组，则返回组中位置，求连续组使用 </summary>
        internal static int GetChipIndex(ChipType originChipType)
        {
            var tup = Groups.Find(x => x.Item2.Contains((int)originChipType));
            // Example: Chip_ICND2055 gives 0 and Chip_ICN2065 gives 1. Any type outside every
            // group gives -1.
            if (tup == null)
            {
                return -1;
            }
            else return Array.IndexOf(tup.Item2, (int)originChipType);
        }

        /// <summary> 用于替换芯片Id使用的数据组 </summary>
        public static readonly List<Tuple<int, int[]>> Groups = new List<Tuple<int, int[]>>
        {
             new Tuple<int, int[]>((int) ChipType.Chip_ICND2055,new int[]{ (int) ChipType.Chip_ICND2055, (int) ChipType.Chip_ICN2065 }),
        };

        /// <summary> 根据当前的CardType与ChipId，与指定标准ChipType的位置，获取虚拟标准的ChipId </summary>
        internal static int GetVirtualId(ChipType driverType, byte driverTypePro)
        {
            var tup = Groups.Find(x => x.Item2.Contains((int)driverType));
            // When the type is in no group, the position byte is ignored and the type itself is
            // returned.
            if (tup == null)
            {
                // Otherwise driverTypePro is used as an index into the group. A value of 2 or more
                // on the one existing group throws IndexOutOfRangeException.
                return (int)driverType;
            }
            else return tup.Item2[driverTypePro];
        }

        /// <summary> 真实Id到ExCode扩展数据代码集合 </summary>
        public static readonly Dictionary<int, string> ExChipNameMap = new Dictionary<int, string>
        {
            { (int) ChipType.Chip_ICN2065, "ICND2065/ICND2069" }
        };
    }
}
