/*
 * Declares a context tied to one chip id and version in which per-property conversion pairs are
 * registered. One function reads a typed value from a ChipDataAccessor, and the other writes a
 * value back into it.
 */
using System;
using RalsaTia.Common;
using RalsaTia.Data;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 对芯片属性交互上下文的简单抽象
    /// </summary>
    public interface IChipPropertiesInteropContext
    {
        int ChipId { get; set; }
        string ChipVersion { get; set; }
        /// <summary>
        /// 添加交互属性处理器
        /// </summary>
        /// <typeparam name="TPropertyValue">属性值的类型</typeparam>
        /// <param name="propertyName">属性名称</param>
        /// <param name="convBackFunc">反向委托</param>
        /// <param name="convForwardFunc">转化功能</param>
        void AddInteropFunc<TPropertyValue>(string propertyName, 
            Action<ChipDataAccessor, TPropertyValue> convBackFunc, 
            Func<ChipDataAccessor, TPropertyValue> convForwardFunc);
    }
}
