/*
 * Supplies this chip series' special IC data as four fixed hexadecimal strings, one for each RAM
 * block A to D. The chip type is reported through an explicit cast from the enum value. Each
 * string is a constant returned unchanged on every read, and the constructor only calls the base.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3265SeriesSpecialICData : ChipSpecialICDataBase
    {
        public ChipDP3265SeriesSpecialICData()
            : base()
        {

        }
        public override ChipType ChipType
        {
            get
            {
                // Relies on an explicit conversion from ChipTypeEnum to ChipType; the info class
                // builds its ChipType with the constructor instead.
                return (ChipType)ChipTypeEnum.DP3265Series;
            }
        }
        public override string RamAStr
        {
            get { return "018080000187062401808000071224500180800a42880081018800314084008100802232000000040080805f00000004"; }
        }
        public override string RamBStr
        {
            get { return "0000800000000020000080000000006000008001000000030000a222000000020000c424000000040000804f00000004"; }
        }
        public override string RamCStr
        {
            get
            {
                return "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000";
            }
        }
        public override string RamDStr
        {
            get
            {
                return "018080002712245001818015228800810180802922880081000180300004027F0000A243208204080180805a2288008104008070200204370000A263208204080180808b228800810000809F20020408";
            }
        }
    }
}
