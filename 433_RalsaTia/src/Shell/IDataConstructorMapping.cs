using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 源数据映射关系接口
    /// </summary>
    /// <typeparam name="TData">映射源数据类型</typeparam>
    public interface IDataConstructorMapping<TData>
    {
        /// <summary>
        /// 映射项列表
        /// </summary>
        IList<DataConstructorMappingItem<TData>> MappingItems { get; }
    }
    
}
