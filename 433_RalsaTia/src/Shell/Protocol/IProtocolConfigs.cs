using System.Collections.Generic;
using RalsaTia.Common;

namespace RalsaTia.Shell.Protocol
{
    /// <summary>
    /// Protocol的配置
    /// </summary>
    public interface IProtocolConfigs
    {
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; }
        /// <summary>
        /// 协议方法模板列表
        /// </summary>
        IEnumerable<CustomProtocolMethodItem> CustomProtocolMethods { get; }
    }
}
