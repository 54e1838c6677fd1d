using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一路电源的自定义开关时间表
    /// </summary>
    public class PowerWayOperInfo
    {
        public int WayIndex;
        public List<DayOperInfo> DayOperList = new List<DayOperInfo>();

        public PowerWayOperInfo Clone()
        {
            PowerWayOperInfo info = new PowerWayOperInfo();
            info.WayIndex = WayIndex;
            info.DayOperList = DayOperList.ConvertAll(d => d.Clone());
            return info;
        }
    }
}
