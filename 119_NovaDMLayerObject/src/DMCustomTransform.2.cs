/*
 * Maps a count of real data groups to a logical group count by rounding up to a fixed set of
 * tiers. The set of tiers depends on the screen driver type.
 */
using System;
using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object
{
    public class DMCustomTransform
    {
        /// <summary>
        /// 计算出驾驭的逻辑组数
        /// </summary>
        /// <param name="realDataGroup"></param>
        /// <returns></returns>
        public static int RealDataGroupToLogicalFourthGeneration(int realDataGroup,
            ModuleScreenDriverType scrDriverType)
        {
            switch (scrDriverType)
            {
                // For one-drive-four, 1 to 8 give 8, 9 to 16 give 16 and 17 to 32 give 32. Any
                // other value, including 0, negatives and counts above 32, gives 64. For example,
                // 12 gives 16.
                case ModuleScreenDriverType.One_drive_four:
                    if (realDataGroup >= 1 && realDataGroup <= 4)
                    {
                        return 8;
                    }
                    else if (realDataGroup >= 5 && realDataGroup <= 8)
                    {
                        return 8;
                    }
                    else if (realDataGroup >= 9 && realDataGroup <= 16)
                    {
                        return 16;
                    }
                    else if (realDataGroup >= 17 && realDataGroup <= 32)
                    {
                        return 32;
                    }
                    else
                    {
                        return 64;
                    }
                // For every other driver type, 1 to 16 give 16, 17 to 32 give 32, 33 to 64 give 64
                // and 65 to 128 give 128. Values outside 1 to 128 give 0, so both 0 and 200 give
                // 0.
                default:
                    if (realDataGroup >= 1 && realDataGroup <= 16)
                    {
                        return 16;
                    }
                    else if (realDataGroup >= 17 && realDataGroup <= 32)
                    {
                        return 32;
                    }
                    else if (realDataGroup >= 33 && realDataGroup <= 64)
                    {
                        return 64;
                    }
                    else if (realDataGroup >= 65 && realDataGroup <= 128)
                    {
                        return 128;
                    }
                    else
                    {
                        return 0;
                    }
            }
        }
    }
}
