using RalsaTia.Common;
using System.Collections.Generic;

namespace RalsaTia.Core
{
    /// <summary>
    /// 部分元素（元素类型含 PART_ 前缀）的应用器工厂，按类型名中 PART_ 之后的第一段查找
    /// </summary>
    internal class PartElementsApplyFactory : SingletonInternal<PartElementsApplyFactory>
    {
        private readonly Dictionary<string, IPartElementApplyer> applyers = new Dictionary<string, IPartElementApplyer>
        {
            { "REGISTERS", new RegisterDataGridApplyer() },
        };

        public IPartElementApplyer GetApplyer(string partName)
        {
            if (partName != null && applyers.TryGetValue(partName, out var applyer))
                return applyer;
            MessageCenter.PushMessageByType("未能找到部分元素的应用器 名称：" + partName, EMessageClass.Exclamation);
            return null;
        }
    }
}
