using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 策略配置: read and save.
    /// </summary>
    public interface IStrategyConfigGet
    {
        List<StrategyConfig> GetStrategyConfigs();
    }
}
