using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service.MonitorConfig
{
    /// <summary>
    /// 数据读取配置改变
    /// </summary>
    public class MonitorReadTypeConfigEventArgs: ConfigChangeEventArgs
    {

    }
}
