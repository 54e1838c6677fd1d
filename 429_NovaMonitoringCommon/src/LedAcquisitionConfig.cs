namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 监控发来的采集配置 (SendAcquisitionConfigInfo, as JSON)
    /// </summary>
    public class LedAcquisitionConfig
    {
    }
}
