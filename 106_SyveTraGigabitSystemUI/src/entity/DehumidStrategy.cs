using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.src.entity
{
    /// <summary>
    /// 一个除湿策略 (written for the build: the tree does not hold this class; only the members
    /// its callers use): five brightness stages in percent, their times as a cumulative list with
    /// a leading 0 (six entries for five stages), the idle days after which the strategy applies,
    /// the display mode text and the strategy number.
    /// </summary>
    public class DehumidStrategy
    {
        public DehumidModel DehumidType;

        public List<int> BrightnessAfterEdit = new List<int>();

        public List<int> ValueOfTimeAfterEdit = new List<int>();

        public int NotWorkTime;

        public string Display;
    }
}
