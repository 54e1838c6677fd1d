using RalsaTia.Common;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 协议上下文：登记使用的协议代理
    /// </summary>
    public sealed class ProtocolsContext
    {
        internal List<IProtocolProxy> Protocols { get; } = new List<IProtocolProxy>();

        public void RegistProtocol(IProtocolProxy protocol)
        {
            if (protocol != null)
                Protocols.Add(protocol);
        }
    }
}
