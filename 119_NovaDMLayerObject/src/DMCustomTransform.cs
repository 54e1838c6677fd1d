using Nova.DMLayer.Common;
using System;

namespace Nova.DMLayer.Object
{
    public class DMCustomTransform
    {
        /// <summary>
        /// 固件通用转换规则：实际数据组数转换成数据组映射下拉菜单序号 注：仅用于未区分芯片的情况
        /// </summary>
        /// <param name="realDataGroup"></param>
        /// <param name="scrDriverType"></param>
        /// <returns></returns>
        public static int RealDataGroupToLogicalFourthGeneration(int realDataGroup, ModuleScreenDriverType scrDriverType)
        {
            return RealDataGroupToLogicalFourthGeneration(realDataGroup, scrDriverType, 0);
        }

        /// <summary>
        /// Rounds a real data group count up to a menu value. Common drivers map 1–8 to 8, 9–16 to
        /// 16 and 17–32 to 32, and anything else, including 0 or negatives, to 64. Other drivers
        /// map 1–16 to 16 (1–8 to 8 for the GALVITRA23221 chip) and so on up to 65–128 to 128; counts
        /// outside 1–128 give 0. Example: 20 gives 32 for both.
        /// </summary>
        public static int RealDataGroupToLogicalFourthGeneration(int realDataGroup, ModuleScreenDriverType scrDriverType,
            int driverChipType)
        {
            if (scrDriverType == ModuleScreenDriverType.CommonScreenDriverType)
            {
                if (realDataGroup >= 0x01 && realDataGroup <= 0x04)
                {
                    return 8;
                }
                else if (realDataGroup >= 0x05 && realDataGroup <= 0x08)
                {
                    return 8;
                }
                else if (realDataGroup >= 0x09 && realDataGroup <= 0x10)
                {
                    return 16;
                }
                else if (realDataGroup >= 0x11 && realDataGroup <= 0x20)
                {
                    return 32;
                }
                else
                {
                    return 64;
                }
            }
            else//unity
            {
                if (driverChipType == ModuleChipType.Chip_GALVITRA23221.ChipCode
                    && realDataGroup >= 0x01 && realDataGroup <= 0x08)
                {
                    return 8;
                }
                else if (realDataGroup >= 0x01 && realDataGroup <= 0x10)
                {
                    return 16;
                }
                else if (realDataGroup >= 0x11 && realDataGroup <= 0x20)
                {
                    return 32;
                }
                else if (realDataGroup >= 0x21 && realDataGroup <= 0x40)
                {
                    return 64;
                }
                else if (realDataGroup >= 0x41 && realDataGroup <= 0x80)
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
