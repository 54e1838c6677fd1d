namespace Monitor.BLL.Common
{
    /// <summary>
    /// 环境亮度
    /// </summary>
    public class EnvironmentBrightness : MonitorItem
    {
        public EnvironmentBrightness()
            : base(SystemMonitorType.EnvironmentBrightness)
        {
        }

        [Monitor.Rule.RuleProperty]
        public int Brightness { get; set; }
    }
}
