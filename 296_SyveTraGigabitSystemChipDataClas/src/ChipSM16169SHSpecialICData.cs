/*
 * Provides SM16169SH fixed data through ChipSpecialICDataBase overrides: its chip type and three
 * hex-digit strings exposed as the RAM A, B and D contents. Each getter returns a constant
 * literal, and nothing here builds, parses or checks them.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16169SHSpecialICData:ChipSpecialICDataBase
    {
        #region 值

        public override ChipType ChipType
        {
            // Returns the predefined SM16169SH value, whereas ChipSM16169SHScannerConfigData
            // constructs its ChipType from a number.
            get { return ChipType.SM16169SH; }
        }

        public override string RamAStr
        {
            get
            {
                // The same literal is returned on every call; any splitting or conversion of the
                // digits happens elsewhere.
                return
                    "01808000018606240180800007111C500180800542880AAD0180800942880AAD0180800A42880AAD0180800B42880AAD0180800C42880AAD0180800D42880AAD018800810084029D0080A28200820204008080AF00820204";
            }
        }

        public override string RamBStr
        {
            get
            {
                return
                    "0000800000000024000080000000000600008021000000070000A222000000060000C424000000040000805F00000004";
            }
        }

        public override string RamDStr
        {
            get
            {
                return
                    "01808000050D14400180800007111C500180800542880AAD0180800942880AAD0180800AC2880AAD0180800BC2880AAD0180800C42880AAD0180800D42880AAD01808000038A0E340001009008132058018080000084021C000800B10084029D0080A283010204080000800F00000408";
            }
        }
        #endregion
    }
}
