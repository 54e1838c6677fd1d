/*
 * Table read outcome: a success flag plus parsed entries keyed by device index.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Device.Property
{
    public class DeviceResult
    {
        public bool Result { get; set; }

        public Dictionary<int, List<SubCarInfo>> CurSubCarTable;
    }
}
