namespace SyveTra.GigabitSystem.UI.src.entity
{
    /// <summary>
    /// 除湿策略默认未工作天数 (written for the build: the tree does not hold this class): the idle
    /// days after which each strategy applies. PLACEHOLDER values: the tree gives none.
    /// </summary>
    public class NotWorkedTimeEntity
    {
        public int DEHUMID_STRATEGY1_NOTWORKTIME_DEFAULT { get { return 1; } }
        public int DEHUMID_STRATEGY2_NOTWORKTIME_DEFAULT { get { return 3; } }
        public int DEHUMID_STRATEGY3_NOTWORKTIME_DEFAULT { get { return 7; } }
        public int DEHUMID_STRATEGY4_NOTWORKTIME_DEFAULT { get { return 15; } }
        public int DEHUMID_STRATEGY5_NOTWORKTIME_DEFAULT { get { return 30; } }
    }
}
