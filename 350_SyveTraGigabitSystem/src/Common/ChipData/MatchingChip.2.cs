/*
 * Plain data holder pairing a chip type number and a decoder type number, each with a second Pro
 * value, plus a chip name.
 */
namespace SyveTra.GigabitSystem.Common.ChipData
{
    public class MatchingChip
    {
        /// <summary>
        /// Leaves every number at 0 and the name null, so an object can be built first and filled
        /// through the setters.
        /// </summary>
        public MatchingChip()
        {

        }
        public MatchingChip(int chipType, int chipTypePro, int decType, int decTypePro,string chipName)
        {
            ChipType = chipType;
            ChipTypePro = chipTypePro;
            DecType = decType;
            DecTypePro = decTypePro;
            ChipName = chipName;
        }
        public int ChipType
        {
            get;
            set;
        }
        public int ChipTypePro
        {
            get;
            set;
        }

        public int DecType
        {
            get;
            set;
        }
        public int DecTypePro
        {
            get;
            set;
        }
        public string ChipName
        {
            get;
            set;
        }

    }
}
