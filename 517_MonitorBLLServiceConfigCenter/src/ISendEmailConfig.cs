using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ConfigCenter
{
    /// <summary>
    /// 邮件配置: read and save.
    /// </summary>
    public interface ISendEmailConfig
    {
    }
}
