namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 监控发来的硬件监控配置 (SendHWConfigInfo, as JSON)
    /// </summary>
    public class LedMonitoringConfig
    {
    }
}
