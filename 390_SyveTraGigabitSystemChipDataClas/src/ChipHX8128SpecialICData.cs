/*
 * Supplies fixed HX8128 data as hexadecimal strings for RAM A, B and D, together with the chip
 * type.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8128SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            // A new ChipType is created on each read.
            get { return new ChipType(ChipType.ICType.HX8128); }
        }
        public override string RamAStr
        {
            get
            {

                // Sixteen 16-character groups joined into one fixed string.
                return "0180800001860624" + "01808000058E1644" + "0180800007111C50" + "0180800A42880481" + "0188004140840481" + "0080A24200820204"
                    + "0080806F00820204" + "0180800001860624" + "01808000058E1644" + "0180800007111C50" + "0180800542880481" + "0180800942880481"
                    + "00E100C001860664" + "0180800B42880481" + "0180800C42880481" + "008080FF00820204";
            }
        }
        public override string RamBStr
        {
            get
            {
                // Six 16-character groups.
                return "0000800001860424" + "0000800002070650" + "0000802102070707" + "0000A22202070606" + "0000c42402070604" + "0000805F02070604";
            }
        }

        public override string RamDStr
        {
            get
            {
                // Twelve 16-character groups, some of which also appear in RamAStr.
                return "0180800001860640" + "0180800007111C50" + "0180800A82880AAD" + "0180800A82880AAD" + "009900400083020C" + "0180800007111C50"
                    + "0180800A438A0E81" + "0080800002880A40" + "0080A24301020408" + "0180800007111C50" + "0180800A82880AAD" + "008080BF01020408";
            }
        }
    }
}
