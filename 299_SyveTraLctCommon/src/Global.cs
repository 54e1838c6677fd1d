/*
 * Replaces two outdated enum values on a module's chip type and decode type with their replacement
 * values, leaving any other values unchanged.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.LctCommon
{
    public class Global
    {
        /// <summary>
        /// Static, so one value is shared process-wide; it starts false.
        /// </summary>
        public static bool IsDemoMode = false;
        /// <summary>
        /// 之前枚举名称和实际的芯片不对应，现在改为对应的。
        /// </summary>
        public static void ChipTypeReName(ref LEDModuleProperty moduleInIrRegularCabinet)
        {
            // The two checks are independent, so either field, both or neither may change, and the
            // ref parameter writes the result back to the caller's variable.
            if (moduleInIrRegularCabinet.DriverChipType == ChipType.Chip_ICN2038S_通用)
            {
                moduleInIrRegularCabinet.DriverChipType = ChipType.Chip_ICN2038S_Common;
            }
            if (moduleInIrRegularCabinet.DecType == DecodeType.Dec_ICN2038SUF_自编码)
            {
                moduleInIrRegularCabinet.DecType = DecodeType.有前缀铁电16扫88级灰度级9数据传输;
            }
        }

    }
}
