/*
 * A plain holder pairs a bit-width value with minimum and maximum gain, and nothing checks their
 * ranges.
 */
namespace SyveTra.GigabitSystem.Files
{
    public class ElectricGain
    {
        public int BitInfo
        {
            get;
            set;
        }

        public int MinGain
        {
            get;
            set;
        }

        public int MaxGain
        {
            get;
            set;
        }
    }
}
