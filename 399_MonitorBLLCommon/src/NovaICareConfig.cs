/*
 * Stored settings for a remote service: an on/off switch, its address, an HTTPS flag and a
 * synchronization period.
 */
namespace Monitor.BLL.Common
{
    public class NovaICareConfig : ConfigBase
    {
        public bool EnableICare { get; set; }

        public string NovaICareAddress { get; set; }

        public bool IsEnableHttps { get; set; }

        public int SynchronizePeriod { get; set; }
    }
}
