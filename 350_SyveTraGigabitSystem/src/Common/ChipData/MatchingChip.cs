/*
 * Holds five plain values (ChipType, ChipTypePro, DecType, DecTypePro and ChipName), set by
 * property or all at once by the five-argument constructor; the empty constructor leaves the
 * integers at zero and ChipName null.
 */
namespace SyveTra.GigabitSystem.Common.ChipData
{
    public class MatchingChip
    {
        public MatchingChip()
        {

        }

        public MatchingChip(int chipType, int chipTypePro, int decType, int decTypePro, string chipName)
        {
            this.ChipType = chipType;
            this.ChipTypePro = chipTypePro;
            this.DecType = decType;
            this.DecTypePro = decTypePro;
            this.ChipName = chipName;
        }

        public int ChipType { get; set; }
        public int ChipTypePro { get; set; }
        public int DecType { get; set; }
        public int DecTypePro { get; set; }
        public string ChipName { get; set; }
    }
}
