/*
 * One model id from a device table, with the position byte of each of its entries.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Device.Property
{
    [Serializable]
    public class SubCarInfo
    {
        public UInt16 ModelId { get; set; }

        public List<byte> Postions { get; set; }
    }
}
