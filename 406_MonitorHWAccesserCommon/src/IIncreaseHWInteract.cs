/*
 * Contract for hardware interaction: FromArray takes raw bytes and reports success, GetReadData
 * returns read data, GetWriteData returns write entries.
 */
using Monitor.HWAccesser.Common.SmartBright;

using System.Collections.Generic;

namespace Monitor.HWAccesser.Common
{
    public interface IIncreaseHWInteract
    {
        bool FromArray(byte[] data);

        bool GetReadData(out HWReadDate hWReadDate);

        List<HWWriteDate> GetWriteData();
    }
}
