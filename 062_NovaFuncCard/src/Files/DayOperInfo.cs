using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一路电源在一周中某一天的开、关时间
    /// </summary>
    public class DayOperInfo
    {
        public DayOfWeek weekDay = DayOfWeek.Sunday;
        public DateTime dtOpenTime;
        public DateTime dtCloseTime;

        public DayOperInfo Clone()
        {
            return (DayOperInfo)this.MemberwiseClone();
        }
    }
}
