using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.Strategy
{
    /// <summary>
    /// 策略配置提供者
    /// </summary>
    interface IStategyConfigProvider : IConfigProvider<StrategyConfig, StrategyConfigChangeEventArgs>, IConfigChangeTrigger
    {
    }
}
