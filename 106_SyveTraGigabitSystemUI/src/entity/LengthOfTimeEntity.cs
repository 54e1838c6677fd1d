using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.src.entity
{
    /// <summary>
    /// 除湿策略默认时长 (written for the build: the tree does not hold this class): each strategy's
    /// stage times in minutes, cumulative with a leading 0, one new list on each read. PLACEHOLDER
    /// values: the tree gives none (longer idle periods get longer stages).
    /// </summary>
    public class LengthOfTimeEntity
    {
        public List<int> DEHUMID_STRATEGY_ONE_DEFAULT { get { return Cumulative(10); } }
        public List<int> DEHUMID_STRATEGY_TWO_DEFAULT { get { return Cumulative(20); } }
        public List<int> DEHUMID_STRATEGY_THREE_DEFAULT { get { return Cumulative(30); } }
        public List<int> DEHUMID_STRATEGY_FOUR_DEFAULT { get { return Cumulative(40); } }
        public List<int> DEHUMID_STRATEGY_FIVE_DEFAULT { get { return Cumulative(60); } }

        private static List<int> Cumulative(int minutesPerStage)
        {
            List<int> times = new List<int> { 0 };
            for (int i = 1; i <= 5; i++)
            {
                times.Add(i * minutesPerStage);
            }
            return times;
        }
    }
}
