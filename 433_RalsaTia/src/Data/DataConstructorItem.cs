using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Shell;

namespace RalsaTia.Data
{
    /// <summary>
    /// 一条数据构造映射：数据对象的一个成员与芯片属性路由之间的读写
    /// </summary>
    internal sealed class DataConstructorItem<TSource> : IDataConstructorItem
    {
        private readonly DataConstructorMappingItem<TSource> mappingItem;

        public DataConstructorItem(DataConstructorMappingItem<TSource> mappingItem)
        {
            this.mappingItem = mappingItem;
            PropFieldKey = MappingRoute.GetPropertyFieldKeyByBuffer(mappingItem.PropRoute);
        }

        public PropertyFieldKey PropFieldKey { get; }

        public bool Match(object source) => source is TSource;

        public void Apply<TParam>(object source, TParam param)
        {
            mappingItem._DataApplyer?.Invoke((TSource)source, param);
        }

        public TValue GetValue<TValue>(object source)
        {
            var value = mappingItem._DataAccessor?.Invoke((TSource)source);
            return (TValue)value.ConvertToSpecifiedTypeValue<TValue>();
        }
    }
}
