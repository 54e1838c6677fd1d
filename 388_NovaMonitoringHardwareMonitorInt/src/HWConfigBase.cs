/*
 * Abstract base that gives derived configuration types a shared, settable SN string.
 */
namespace Nova.Monitoring.HardwareMonitorInterface
{
    public abstract class HWConfigBase
    {
        /// <summary>
        /// Stays null until assigned, and no check is applied here.
        /// </summary>
        public string SN { get; set; }
    }
}
