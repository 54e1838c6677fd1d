/*
 * Period kinds, weekly or monthly; zero names no member.
 */
namespace Monitor.View.TimeControl
{
    public enum PeriodEnum
    {
        Weekly = 1,
        Monthly = 2,
    }
}
