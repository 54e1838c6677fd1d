using RalsaTia.Common;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 协议代理工厂：按名称登记和获取协议代理，同名的后登记者替换先登记者
    /// </summary>
    public class ProtocolProxyFactory : SingletonInternal<ProtocolProxyFactory>
    {
        private readonly ConcurrentDictionary<string, IProtocolProxy> proxies = new ConcurrentDictionary<string, IProtocolProxy>();

        internal void RegistProtocolProxys(IEnumerable<IProtocolProxy> protocols)
        {
            foreach (var protocol in protocols)
            {
                proxies.AddOrUpdate(protocol.Name, protocol, (k, v) => protocol);
                MessageCenter.PushMessageByType("登记协议代理：" + protocol.Name, EMessageClass.Information);
            }
        }

        /// <summary>
        /// 未登记时返回null
        /// </summary>
        public IProtocolProxy GetProtocolProxy(string name)
        {
            return name != null && proxies.TryGetValue(name, out var proxy) ? proxy : null;
        }
    }
}
