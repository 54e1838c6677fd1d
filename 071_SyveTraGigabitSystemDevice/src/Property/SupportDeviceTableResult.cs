/*
 * Support scan outcome: a success flag plus one support flag per device index.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Device.Property
{
    public class SupportDeviceTableResult
    {
        public bool Result { get; set; }

        public Dictionary<byte, bool> SupportDeviceTable { get; set; }
    }
}
