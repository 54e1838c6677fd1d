using RalsaTia.Common;

namespace RalsaTia.Data
{
    /// <summary>
    /// 数据构造器元素
    /// </summary>
    interface IDataConstructorItem
    {
        /// <summary>
        /// 属性字段动态值键
        /// </summary>
        PropertyFieldKey PropFieldKey { get; }
        /// <summary>
        /// 判断元素是否匹配资料源数据是否存在对应的属性或者字段
        /// </summary>
        /// <param name="source">数据源，通常为反射获取的字段或者属性</param>
        /// <returns>若匹配成功，则为true，否则为false</returns>
        bool Match(object source);
        /// <summary>
        /// 对字段或者属性进行设置
        /// </summary>
        /// <typeparam name="TParam">用于设置的数据类型</typeparam>
        /// <param name="source">数据源，通常为反射获取的字段或者属性</param>
        /// <param name="param">用于设置的数据</param>
        void Apply<TParam>(object source, TParam param);
        /// <summary>
        /// 获取属性或者字段的值
        /// </summary>
        /// <typeparam name="TValue">字段或者属性的类型</typeparam>
        /// <param name="source">数据源，通常为反射获取的字段或者属性</param>
        /// <returns>属性或者字段的值</returns>
        TValue GetValue<TValue>(object source);
    }
}
