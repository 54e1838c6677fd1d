using RalsaTia.Common;
using RalsaTia.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片域使用的接收卡：原型模式下按路由在当前芯片属性与接收卡对象成员之间同步数据
    /// </summary>
    internal sealed class ChipDomainRecvcard : ICloneable
    {
        private Dictionary<string, PropertyAccessor> propertyAccessors = new Dictionary<string, PropertyAccessor>();

        public ChipDomainRecvcard(EChipDomainRecvcardUsingMode usingMode)
        {
            UsingMode = usingMode;
        }

        public EChipDomainRecvcardUsingMode UsingMode { get; }

        public Type CardType { get; private set; }

        public Func<object, byte[]> ProtocolBytesMethod { get; private set; }

        public void SetDataInterops(Type cardType, IDictionary<string, PropertyAccessor> accessors)
        {
            CardType = cardType;
            propertyAccessors = accessors == null ? new Dictionary<string, PropertyAccessor>() : new Dictionary<string, PropertyAccessor>(accessors);
        }

        public void SetProtocolBytesMethod(Func<object, byte[]> method)
        {
            ProtocolBytesMethod = method;
        }

        /// <summary>
        /// 当前芯片属性 → 接收卡对象。routes 为空时同步全部路由
        /// </summary>
        public bool RecvcardSynchronizationForward(object recvcard, string[] routes)
        {
            if (!CheckCard(recvcard)) return false;
            foreach (var item in SelectAccessors(routes))
            {
                var value = RalsaTiaCore.GetPropertyValueByRoute(DomainCurrent.CurrentChipModel, item.Key, out var isBoolean);
                if (isBoolean)
                    value = Convert.ToDecimal(value) == decimal.One;
                item.Value.Setter?.Invoke(recvcard, value);
            }
            return true;
        }

        /// <summary>
        /// 接收卡对象 → 当前芯片属性。routes 为空时同步全部路由
        /// </summary>
        public bool RecvcardSynchronizationBack(object recvcard, string[] routes)
        {
            if (!CheckCard(recvcard)) return false;
            foreach (var item in SelectAccessors(routes))
            {
                if (item.Value.Getter == null) continue;
                RalsaTiaCore.SetPropertyValueByRoute(DomainCurrent.CurrentChipModel, item.Key, item.Value.Getter(recvcard));
            }
            return true;
        }

        public object Clone()
        {
            var clone = (ChipDomainRecvcard)MemberwiseClone();
            clone.propertyAccessors = new Dictionary<string, PropertyAccessor>(propertyAccessors);
            return clone;
        }

        private IEnumerable<KeyValuePair<string, PropertyAccessor>> SelectAccessors(string[] routes)
        {
            if (routes == null) return propertyAccessors.ToList();
            return propertyAccessors.Where(x => routes.Contains(x.Key)).ToList();
        }

        private bool CheckCard(object recvcard)
        {
            if (UsingMode != EChipDomainRecvcardUsingMode.Prototype)
            {
                MessageCenter.PushMessageByType("接收卡未使用原型模式，无法同步数据", EMessageClass.Error);
                return false;
            }
            if (CardType != null && !CardType.IsInstanceOfType(recvcard))
            {
                MessageCenter.PushMessageByType($"接收卡对象类型不匹配 {recvcard?.GetType().Name} 需要 {CardType.Name}", EMessageClass.Error);
                return false;
            }
            return true;
        }
    }
}
