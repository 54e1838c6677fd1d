/*
 * Special IC data that reports the ICND1065 chip type and supplies fixed hexadecimal strings for
 * RAM A, B and D through overrides of ChipSpecialICDataBase. Nothing is computed at run time.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2263SpecialICData : ChipSpecialICDataBase
    {
        public ChipICND2263SpecialICData()
        {

        }

        public override ChipType ChipType
        {
            get
            {
                // A new ChipType object is created on each read.
                return new ChipType(ChipTypeEnum.ICND1065);
            }
        }

        /// <summary>
        /// RAM A
        /// </summary>
        public override string RamAStr
        {
            // Returned as a constant; the string is not parsed here.
            get { return "018080100184061801808020070f1C4401808030058c163801808040070f1C440180805a028800850180905100840085000022520000040600040453000004040180809e0409202c018090910084008500002292000004060003049300000404018080d0058c16380000800f00000404"; }
        }

        /// <summary>
        /// RAM B
        /// </summary>
        public override string RamBStr
        {
            get { return "00008010040b102c000080200207064008008030020706060a008041020746070800a232020706060800c434020706040800806f02070604"; }
        }


        /// <summary>
        /// RAM D
        /// </summary>
        public override string RamDStr
        {
            get { return "8080b203008104080180801007111c500180803582880285088080400081040801808055828802850180806582880285008080730081040802808280008103060080a4600081204c018080a007111c50018080b582880285018080c582880285000080cf00810408"; }
        }
    }
}
