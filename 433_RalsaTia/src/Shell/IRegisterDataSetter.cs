using RalsaTia.Common;

namespace RalsaTia.Shell
{
    public interface IRegisterDataAccessorBase
    {
        /// <summary>
        /// 寄存器的名称
        /// </summary>
        string RegName { get; set; }
        /// <summary>
        /// 寄存器的索引
        /// </summary>
        int RegIndex { get; set; }
        /// <summary>
        /// 应用于寄存器的索引1
        /// </summary>
        int Index1 { get; set; }
        /// <summary>
        /// 应用于寄存器的索引2
        /// </summary>
        int Index2 { get; set; }
    }

    /// <summary>
    /// Adds only the value; the register name, index and both extra indices come from
    /// IRegisterDataAccessorBase.
    /// </summary>
    public interface IRegisterDataSetter<T>: IRegisterDataAccessorBase
    {
        /// <summary>
        /// 数据值
        /// </summary>
        T Value { get; set; }
    }
}
