using RalsaTia.Data;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 数据构造规则：某芯片的属性路由与 TSource 类型数据对象成员之间的映射
    /// </summary>
    internal sealed class DataConstructorRule<TSource> : IDataConstructorRule where TSource : class
    {
        private readonly List<IDataConstructorItem> dataConstructors = new List<IDataConstructorItem>();

        public int ChipId { get; private set; }

        public string ChipVersion { get; private set; } = "V1.0";

        public IEnumerable<IDataConstructorItem> DataConstructors => dataConstructors;

        public IDataConstructorRule UseConstructorMapping<TData>(int chipId, TData data, IDataConstructorMapping<TData> mapping, string version = "V1.0") where TData : class
        {
            ChipId = chipId;
            ChipVersion = version;
            foreach (var item in mapping.MappingItems)
            {
                dataConstructors.Add(new DataConstructorItem<TData>(item));
            }
            return this;
        }
    }
}
