using RalsaTia.Common;
using RalsaTia.Data;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 数据设置者接口
    /// </summary>
    /// <typeparam name="T">要设置的数据类型</typeparam>
    public interface IDataSetter<T>
    {
        /// <summary>
        /// 数据的路由键
        /// </summary>
        string Route { get; set; }
        /// <summary>
        /// 数据值
        /// </summary>
        T Value { get; set; }
    }
}
