using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// Nova Care 配置: read and save.
    /// </summary>
    public interface INovaICareConfigGet
    {
    }
}
