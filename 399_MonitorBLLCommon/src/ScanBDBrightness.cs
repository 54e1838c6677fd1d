/*
 * Receiving-card brightness item whose integer value carries a rule attribute with no operator,
 * value or level set.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接收卡亮度
    /// </summary>
    public class ScanBDBrightness : MonitorItem
    {
        public ScanBDBrightness() : base(SystemMonitorType.Brightness)
        {
        }

        [Monitor.Rule.RuleProperty]
        public int BrightnessValue { get; set; }
    }
}
