/*
 * Holds the fixed special-IC configuration data for the SM16380SH chip as hex strings for RAM A, B
 * and D under chip type 326. The strings are returned as they stand; nothing here parses or checks
 * them.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380SHSpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // Cast from the same code 326 that the other chip classes pass to the ChipType
            // constructor.
            get { return (ChipType)326; }
        }

        /// <summary>
        /// RAM A特殊IC配置数据
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return
                    "01808000018606240180800007111C500180800542880AAD0180800942880AAD0180800A42880AAD0180800B42880AAD0180800C42880AAD0180800D42880AAD018800810084029D0080A28200820204008080AF00820204";
            }
        }

        /// <summary>
        /// RAM B特殊IC配置数据
        /// </summary>
        public override string RamBStr
        {
            get
            {
                return
                    "0000800000000024000080000000000600008021000000070000A222000000060000C424000000040000805F00000004";
            }
        }


        /// <summary>
        /// RAM D特殊IC配置数据
        /// </summary>
        public override string RamDStr
        {
            get
            {
                return
                    "01808000050D14400180800007111C500180800542880AAD0180800942880AAD0180800AC2880AAD0180800BC2880AAD0180800C42880AAD0180800D42880AAD01808000038A0E340001009008132058018080000084021C000800B10084029D0080A283010204080000800F00000408";
            }
        }
    }
}
