using RalsaTia.Data;

namespace RalsaTia.Core
{
    /// <summary>
    /// 元素创建器
    /// </summary>
    interface IPartElementApplyer
    {
        /// <summary>
        /// 应用创建元素
        /// </summary>
        /// <param name="genRule">目标</param>
        /// <param name="container">UI容器(可选)</param>
        /// <param name="element">UI元素(可选)</param>
        /// <param name="instanceIndex">元素的实例索引</param>
        /// <param name="eObj">目标对象</param>
        /// <returns></returns>
        bool Apply(UIGenerateRule genRule, UIContainer container, UIElement element, int instanceIndex, ref object eObj);
    }
}
