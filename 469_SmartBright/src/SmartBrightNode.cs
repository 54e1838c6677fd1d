using SyveTra.GigabitSystem.Common;

namespace SmartBright
{
    /// <summary>
    /// 智能亮度节点 (written for the build): one screen under smart brightness, with its
    /// configuration and its address.
    /// </summary>
    public class SmartBrightNode
    {
        public string SN { get; set; }

        public OneSmartBrightEasyConfig OneSmartBrightConfig { get; set; }

        public ScreenAddr ScreenAddr { get; set; }
    }
}
