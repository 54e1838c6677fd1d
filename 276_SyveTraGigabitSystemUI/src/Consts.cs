/*
 * Plain data-holder classes with public fields and properties and no methods: a device
 * configuration record that nests a version record, a packet record, and a key/value pair.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class UpdataConfigInfo
    {
        public string mac;
        public string sn_num;
        public int led_height;
        public int led_width;
        public string card_num;
        public bool IsSupportPointDetect = false;
        public bool IsSupportAutoBrightness = false;
        public int PointCount = 0;
        public bool IsSupperScreen = false;
        /// <summary>
        /// Has no initializer, so it stays null until assigned, unlike the version strings, which
        /// start empty.
        /// </summary>
        public TaurusVersion taurusVersion;
    }

    public class TaurusVersion
    {
        public string firmwareVersion = string.Empty;
        public string hardwareVersion = string.Empty;
        public string os = string.Empty;
        public string pcbVersion = string.Empty;
        public string software = string.Empty;
        public string terminalTimeZone = string.Empty;
    }

    public class WebPacketData
    {
        public string Identifier { get; set; }
        public string Timestamp { get; set; }
        public string SequenceNumber { get; set; }
        public string DataPointCollection { get; set; }
        public string SoftwareVersion { get; set; }
        public int IdentifierClass { get; set; }
    }

    public class DataPoint
    {
        public string Key { get; set; }
        /// <summary>
        /// Typed as object, so any value fits and readers must cast it.
        /// </summary>
        public object Value { get; set; }
    }
}
