using RalsaTia.Core;
using System;
using System.Linq;

namespace RalsaTia.Data
{
    /// <summary>
    /// 已登记的数据构造者：用芯片模型的属性值为某类型的数据对象注入数据
    /// </summary>
    internal sealed class DataConstructorInternal
    {
        private readonly IDataConstructorItem[] items;
        private ChipModel chipModel;

        public DataConstructorInternal(int chipId, Type targetType, string chipVersion, IDataConstructorItem[] items)
        {
            ChipId = chipId;
            TargetType = targetType;
            ChipVersion = chipVersion;
            this.items = items ?? new IDataConstructorItem[0];
        }

        public int ChipId { get; }

        public Type TargetType { get; }

        public string ChipVersion { get; }

        /// <summary>
        /// 指定读取哪个芯片模型的值
        /// </summary>
        public void AttachChipModel(int chipId, string chipVersion)
        {
            chipModel = DataContainer.GetChipModel(chipId, chipVersion);
            if (chipModel == null)
            {
                throw Diagnostics.Exceptions.NullReference("未能找到数据构造者所需的芯片模型", $"ChipId:{chipId} Version:{chipVersion}");
            }
        }

        /// <summary>
        /// 每个匹配数据对象的构造项从模型读取其路由的值并写入数据对象
        /// </summary>
        public void Constructor(object data)
        {
            if (chipModel == null)
            {
                throw Diagnostics.Exceptions.NullReference("数据构造者未关联芯片模型", "ChipModel chipModel");
            }
            foreach (var item in items.Where(x => x.Match(data)))
            {
                var value = RalsaTiaCore.GetPropertyValueByRoute(chipModel, item.PropFieldKey.ToRoute(), out _);
                item.Apply(data, value);
            }
        }
    }
}
