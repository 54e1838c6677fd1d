/*
 * Supplies fixed special-IC data for chip type 262: three properties each return a constant
 * hex-digit string, with no inputs and no computation.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2263SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType with code 262 is built on every read, which matches the code the
                // auto-set and config classes report.
                return new ChipType(262);
            }
        }

        public ChipICND2263SpecialICData()
        {
        }

        public override string RamAStr
        {
            get
            {
                // Each RAM property returns the same literal on every read; nothing in the class
                // changes or combines these strings.
                return "018080100184061801808020070f1C4401808030058c163801808040070f1C440180805a028800850180905100840085000022520000040600040453000004040180809e0409202c018090910084008500002292000004060003049300000404018080d0058c16380000800f00000404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "00008010040b102c000080200207064008008030020706060a008041020746070800a232020706060800c434020706040800806f02070604";
            }
        }

        public override string RamDStr
        {
            get
            {
                return "0000801d0000020401808020070f1c7c018080358286008501808040040912640000805d00000c1800230630000002040180818e070f1c7c01808085828600850180809004091264000080a400001020040080b300000386000206bd000014280400a2b300000187000080e000000408018081f0070f1c7c018081058286008501808115828600850000800f000002850000813d0000020401808140058c167001808150040912640000816d00000a1400050540000002040180802e070f1c7c0180807502860085";
            }
        }
    }
}
