using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 系统UI实时确认配置: read and save.
    /// </summary>
    public interface ISystenUIConfigGet
    {
        SystemUIRealTimeConfig GetSystemUIRealTimeConfig(ScreenAddress address);

        bool SaveSystemUIRealTimeConfig(SystemUIRealTimeConfig config);

        bool RemoveSystemUIRealTimeConfig(ScreenAddress address);
    }
}
