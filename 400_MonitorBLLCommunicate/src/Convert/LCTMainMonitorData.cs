using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace Monitor.BLL.Communicate.Convert
{
    /// <summary>
    /// The monitoring summary sent to the LCT as JSON (CommandCode.SendDataFromLED): which readings
    /// are refreshed and valid (the flags of the LCT's monitor error display), the fault and alarm
    /// counts per screen SN, and the redundancy states.
    /// </summary>
    public class LCTMainMonitorData
    {
        public MonitorAllTypeInfo RefreshTypeInfo { get; set; }

        public SerializableDictionary<string, SerializableDictionary<int, RedundantStateInfo>> RedundantStateInfoDic { get; set; }

        public SerializableDictionary<string, MonitorErrData> FaultMonitorInfos { get; set; }

        public SerializableDictionary<string, MonitorErrData> AlarmMonitorInfos { get; set; }

        public MonitorIsValidInfo ValidInfo { get; set; }
    }
}
