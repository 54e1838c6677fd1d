/*
 * Supplies fixed data for the SM16289 special IC. It reports chip type 320, the number the config
 * data class uses, and four constant hexadecimal strings through RamAStr to RamDStr. Each property
 * returns the same literal on every call, so nothing is computed here.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16289SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            // Casts the number 320 directly to ChipType rather than constructing one.
            get { return (ChipType)320; }
        }

        public override string RamAStr
        {
            get
            {
                return "03808000018606240380800007111C501B808005428804851B808009428804851B80800ac28804851B80800b428804851B80800c428804851B80800D4288048503880081408404850000A28200820404000080AF00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "00008010002187060080802012c614508280802110c483070080A222110383060000C424110383040000805F11038304";
            }
        }

        public override string RamCStr
        {
            get
            {
                return "01808000050D14400180800007111C500180800542880AAD0180800942880AAD0180800AC2880AAD0180800BC2880AAD0180800BC2880AAD0180800C42880AAD0180800D42880AAD01808000038A0E34000100A008132058018080000084021C000080B1008402C1000080CF00820408000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
            }
        }

        public override string RamDStr
        {
            get
            {
                return "01808000050D14400180800007111C500180800542880AAD0180800942880AAD0180800AC2880AAD0180800BC2880AAD0180800C42880AAD0180800D42880AAD01808000038A0E340001009008132058018080000084021C000800B10084029D0080A2830102040801808000048b1238000100E008132058018080000084021C008801010084029D0080A2d3010204080000812F00000408";
            }
        }
    }
}
