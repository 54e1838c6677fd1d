/*
 * Supplies the DP3368 chip identity and four fixed hexadecimal strings, one for each RAM block A
 * to D, to the special-IC base class. Nothing is computed: each getter returns a literal.
 */
using SyveTra.GigabitSystem.Common;
using ChipInterface = SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3368SpecialICData : ChipSpecialICDataBase 
    {
        public override ChipType ChipType
        {
            get
            { 
                // Fixed to DP3368 regardless of state.
                return ChipType.DP3368;
            }
        }

        public override string RamAStr
        {
            get
            {
                 // The literal is returned as-is; any change to its digits changes what the caller
                 // receives, and no length or content check happens here.
                 string ramA = "018080000187062401808000071224500180800a42880081018800314084008100802232000000040080805f00000004";
 
                 return ramA;
            }
        }

        public override string RamBStr
        {
            get
            {
                 // Returned unchanged on every read, like the other three blocks.
                 string ramB = "0000800000000020000080000000006000008001000000030000a222000000020000c424000000040000804f00000004";
                 return ramB;
            }
        }

        public override string RamCStr
        {
            get
            {
                 string ramC = "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000";
                return ramC;
            }
        }

        public override string RamDStr
        {
            get
            {
                 string ramD = "018080002712245001818015228800810180802922880081000180300004027F0000A243208204080180805a2288008104008070200204370000A263208204080180808b228800810000809F20020408";
                 return ramD;
            }
        }
    }
}
