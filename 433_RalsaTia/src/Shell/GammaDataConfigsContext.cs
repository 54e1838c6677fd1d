using RalsaTia.Common;
using System;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 伽马配置上下文：为芯片登记伽马参数路由和读写方法
    /// </summary>
    public sealed class GammaDataConfigsContext
    {
        internal List<GammaDataConfigs> GammaDataConfigsList { get; } = new List<GammaDataConfigs>();

        public void AddGammaDataConfigs(int chipId, string chipVersion, Action<GammaDataConfigs> configs)
        {
            var item = new GammaDataConfigs(chipId, chipVersion);
            configs?.Invoke(item);
            GammaDataConfigsList.Add(item);
        }
    }
}
