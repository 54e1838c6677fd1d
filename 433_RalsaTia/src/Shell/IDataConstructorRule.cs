using RalsaTia.Data;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 数据构造规则接口
    /// </summary>
    public interface IDataConstructorRule
    {
        /// <summary>
        /// 根据给定的映射关系构造数据规则
        /// </summary>
        /// <typeparam name="TSource">源类型</typeparam>
        /// <param name="chipId">芯片ID</param>
        /// <param name="data">构造的源数据</param>
        /// <param name="mapping">映射关系</param>
        /// <param name="version">版本</param>
        /// <returns>IDataConstructorRule实例</returns>
        IDataConstructorRule UseConstructorMapping<TSource>(int chipId, TSource data, IDataConstructorMapping<TSource> mapping, string version = "V1.0") where TSource : class;
    }
}
