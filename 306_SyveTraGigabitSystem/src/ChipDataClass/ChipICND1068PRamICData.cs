/*
 * Supplies fixed data for the ICND1068 chip by overriding ChipType and three RAM string properties
 * of ChipSpecialICDataBase; every getter returns the same constant, so the class holds no state
 * and needs no setup.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1068PRamICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get { return ChipType.ChipICND1068; }
        }

        /// <summary>
        /// The three RAM strings are hexadecimal text of different lengths, returned verbatim on
        /// each read, so editing a literal changes the data handed out.
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return "0380800089132454038080000186062403808000058C1E4C0380800007121C501B808005428804851B808009428704851B80800A428804851B80800B428704851B80800C4288048503880091408304850000A29200820404000080BF00008204";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "0000800001860424080080000207060508008021020707070800A222020706060800C424020706040800805F02070604";
            }
        }

        public override string RamDStr
        {
            get
            {
                return "0180800007131c5419808015c289048519808029c28804850180803a82890485000080400004027f0000a053000204080180806007121c5019808075c289048519808089c28804850180809a82890485040080a00002047c0000a2a300020408018080c007121c54198080d5c2890485198080e9c2880485018080fa828904850180810a828904850180811bc28804850180812cc28704850000813f20020408";
            }
        }
    }
}
