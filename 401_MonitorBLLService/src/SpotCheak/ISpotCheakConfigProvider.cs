using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.SpotCheak
{
    /// <summary>
    /// 抽检配置提供者
    /// </summary>
    public interface ISpotCheakConfigProvider : IConfigProvider<SpotCheckConfig, SpotCheckConfigChangeEventArgs>, IConfigChangeTrigger
    {
    }
}
