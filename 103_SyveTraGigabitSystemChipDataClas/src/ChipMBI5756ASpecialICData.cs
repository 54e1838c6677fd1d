/*
 * Supplies fixed data for one special IC. It does this by overriding the base class's chip type,
 * which is set to the raw code 392, and six hexadecimal strings: the RAM A, B and D tables, the IC
 * RAM A table, and the _100 variants of RAM A and D.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5756ASpecialICData : ChipSpecialICDataBase
    {

        public ChipMBI5756ASpecialICData()
        {
        }
        /// <summary>
        /// Casting 392 gives the same code that new ChipType(392, false) produces in the other
        /// classes here, so the values must stay in step.
        /// </summary>
        public override ChipType ChipType => (ChipType)392;
        public override string RamAStr => "01808010210502180180802007190268018080350267C88501880031008402890080A232008202080080800F00820208";
        public override string RamBStr => "0000801001060218400080200082020A000080310207020B0000A2220082020A0000C424008202080000800F00820208";
        public override string RamDStr => "01808010251D3478008080202000020A0180803027121A480183022AA771DCD101808050238C023801808060208202420000A243208202100180808027121A480181027AA771DCD10000800F20820208";
        public override string ICRamAStr => "1210080417060F0D1B1A19181F1E1D1C000000000000000000000000000000001008040D060F0D121A1918171E1D1C1B00000D1F";
        public override string RamA_100Str => "018080001D1D347C088080000000002F01808000051D347808810230000000530180805007101A48118904356267C8AD0080800F00030218";
        public override string RamD_100Str => "1006040812100d12";
   
    }
}
