using RalsaTia;
using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Shell;
using System;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 接收卡配置内容对象
    /// <para>系统预留了两种方式用来注入</para>
    /// <para>1. UseRecvcardProtoType 使用元型注入</para>
    /// <para>2. UseGenBytesFactoryMethod 使用字节集合注入</para>
    /// <para>如果使用的是字节集合注入，则应当调用 UseGenBytesFactoryMethod方法来提供字节集合</para>
    /// <para>两种方式二选一</para>
    /// </summary>
    public sealed class ChipDomainRecvcardConfigs
    {
        /// <summary>
        /// 接收卡类型
        /// </summary>
        internal Type CardTypeInternal { get; private set; }
        /// <summary>
        /// 接收卡方法集合
        /// </summary>
        internal IDictionary<string, PropertyAccessor> CardPropRoutes { get => dataAccessors; }

        /// <summary>
        /// The first mapping for a route wins; later duplicates are skipped in
        /// UseRecvcardProtoType.
        /// </summary>
        private readonly Dictionary<string, PropertyAccessor> dataAccessors = new Dictionary<string, PropertyAccessor>();

        /// <summary>
        /// 生成字节数组的方法
        /// <para>接收一个object 类型参数，返回的数组为原始协议数组</para>
        /// <para>如果使用的是区域映射的方式的话，此方法为必须方法</para>
        /// <para>如果使用的是接口参考映射的方式的话，此方法可以为空，我们将通过反射自动执行数据格式转换方法</para>
        /// </summary>
        internal Func<object, byte[]> GetBytesMethod { get; private set; }

        /// <summary>
        /// 配置使用接口映射的方式
        /// <para>此方法可以选择是否调用，源数据类型应当与<see cref="UseRecvcardProtoType{TCard}(IDataConstructorMapping{TCard})"/> 方法源类型一至</para>
        /// <para>如果调用此方法，则要求实现接口<see cref="IRecvCardEquipment"/></para>
        /// <para>如果不调用此方法，可通过扩展接口方法自定义生成字节方法</para>
        /// </summary>
        /// <param name="bytesFactoryMethod">字节生成方法</param>
        /// <returns></returns>
        public bool UseGenBytesFactoryMethod<TCard>(Func<TCard, byte[]> bytesFactoryMethod) where TCard : class
        {
            if (bytesFactoryMethod == null)
            {
                MessageCenter.PushMessageByType("传递的byte数组方法为空", EMessageClass.Error);
                return false;
            }
            GetBytesMethod = (x) =>
            {
                // An argument of the wrong type gives an empty array instead of an exception.
                if (!(x is TCard preRecvcard))
                    return new byte[0];
                //通过回调执行配置生成字节组方法
                return bytesFactoryMethod?.Invoke(preRecvcard);
            };
            return true;
        }
        /// <summary>
        /// 决定芯片域启用接收卡协议的方式，包括：
        /// <para>1. <see cref="UseRecvcardProtoType{TCard}(IDataConstructorMapping{TCard})"/> 使用元型注入, 方法名：UseRecvcardProtoType</para>
        /// <para>    如果使用此方法，则禁止调用 <see cref="UseGenBytesFactoryMethod{TCard}(Func{TCard, byte[]})"/>方法 </para>
        /// <para>    同时还有必要实现 <see cref="RalsaTia.Shell.Protocol.IProtocol"/>  </para>
        /// <para>2. <see cref="UseGenBytesFactoryMethod{TCard}(Func{TCard, byte[]})"/> 使用字节集合获取方式, 方法名：UseGenBytesFactoryMethod</para>
        /// <para>    此方法需提供一个自身已经实现协议方法的实例的字节表示方式<see cref="UseGenBytesFactoryMethod{TCard}(Func{TCard, byte[]})"/></para>
        /// <para>    此方法应当与<see cref="UseRecvcardProtoType{TCard}(IDataConstructorMapping{TCard})"/>方式二选一调用</para>
        /// </summary>
        internal EChipDomainRecvcardUsingMode UsingMode { get; private set; } = EChipDomainRecvcardUsingMode.CommandsCollection;
        /// <summary>
        /// 使用原型方式加载芯片域对象数据方法
        /// 需要参考<see cref="UsingMode"/>的使用事项
        /// </summary>
        /// <typeparam name="TCard"></typeparam>
        /// <param name="propertyRoutes"></param>
        /// <returns></returns>
        public bool UseRecvcardProtoType<TCard>(IDataConstructorMapping<TCard> propertyRoutes) where TCard : class
        {
            // Prototype mode and the card type are set even when there are no mapping items.
            UsingMode = EChipDomainRecvcardUsingMode.Prototype;
            CardTypeInternal = typeof(TCard);
            foreach (var mapping in propertyRoutes.MappingItems)
            {
                // Duplicate routes are skipped, so the first mapping for a route is kept.
                if (dataAccessors.ContainsKey(mapping.PropRoute))
                    continue;
                // The accessor closes over this mapping and casts the source with as, so a source
                // of another type reaches the delegates as null.
                dataAccessors.Add(mapping.PropRoute, new PropertyAccessor((src, val) =>
                {
                    mapping._DataApplyer?.Invoke(src as TCard, val);
                },
                (src) =>
                {
                    return mapping._DataAccessor?.Invoke(src as TCard);
                }));
            }
            return true;
        }
    }
}
