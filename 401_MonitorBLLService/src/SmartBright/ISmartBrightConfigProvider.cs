using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Smart;

namespace Monitor.BLL.Service.SmartBright
{
    /// <summary>
    /// 智能亮度配置提供者
    /// </summary>
    public interface ISmartBrightConfigProvider : IConfigProvider<SmartBrightConfig, SmartBrightConfigChangeEventArgs>, IConfigChangeTrigger
    {
    }
}
