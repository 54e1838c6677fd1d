using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 抽查配置: read and save.
    /// </summary>
    public interface ISpotCheakConfigGet
    {
        List<SpotCheckConfig> GetSpotCheakConfigs();
    }
}
