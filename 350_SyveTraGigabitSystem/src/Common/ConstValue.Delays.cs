namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The wait after the MBI5251 part's (285) point-distribution command, in milliseconds (the 1000 its
    /// sibling auto-set pages wait).
    /// </summary>
    public partial class ConstValue
    {
        public const int DELAY_TIME_1000 = 1000;
    }
}
