using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 指示注册的操作板的元素需要被管理。
    /// </summary>
    public interface INovaCollection<T> : IEnumerable<T>
    {
        /// <summary>
        /// 获得包含的子元素的数量。
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 索引到某个子元素。
        /// </summary>
        /// <param name="index">索引。</param>
        /// <returns></returns>
        T this[int index] { get; }

        /// <summary>
        /// 索引到某个子元素。
        /// </summary>
        /// <param name="condition">根据指定的条件去寻找第一个出现的元素。</param>
        /// <returns></returns>
        T this[Predicate<T> condition] { get; }

        /// <summary>
        /// 判断是否包含某个元素。
        /// </summary>
        /// <param name="element">指定的某个元素。</param>
        /// <returns>输出布尔值表示是否存在于Collection种。</returns>
        bool Contains(T element);

        /// <summary>
        /// 添加一个子元素。
        /// </summary>
        /// <param name="element">待添加的元素。</param>
        void Add(T element);

        /// <summary>
        /// 添加一个新的子元素。
        /// </summary>
        /// <param name="initializer">一次性初始化操作。</param>
        TNew Add<TNew>(Action<TNew> initializer) where TNew : T, new();

        /// <summary>
        /// 添加一个新的子元素。
        /// <para>在该方法中，不传入构造函数所需的参数将会被设为组默认状态</para>
        /// </summary>
        /// <param name="initializer">一次性初始化操作。</param>
        /// <param name="ps">构造函数的参数。</param>
        T Add(Action<T> initializer, params object[] ps);

        /// <summary>
        /// 添加一个范围的子元素。
        /// </summary>
        /// <param name="elements">子元素的范围。</param>
        void AddRange(IEnumerable<T> elements);

        /// <summary>
        /// 将集合先进行清除操作，然后将新集合元素添加进去。
        /// </summary>
        /// <param name="items">新的集合元素</param>
        void SetItems(IEnumerable<T> items);

        /// <summary>
        /// 删掉指定的子元素。
        /// </summary>
        /// <param name="element">待删除的目标。</param>
        bool Remove(T element);

        /// <summary>
        /// 清除所有子元素。
        /// </summary>
        void Clear();

        /// <summary>
        /// 返回布尔值，用于表示集合是否拥有符合条件predicate的元素。
        /// </summary>
        /// <param name="predicate">判断条件。</param>
        bool Exist(Predicate<T> predicate);

        /// <summary>
        /// 根据传进来的一个UIElement对象，重复count次添加进入集合中。
        /// </summary>
        /// <param name="initializer">初始化操作（即要添加的对象）。</param>
        /// <param name="count">添加的数量</param>
        void Repeat(Action<T> initializer, uint count);

        /// <summary>
        /// 触发集合元素发生变化事件。
        /// </summary>
        event NovaCollectionChangedEventHandler<T> CollectionChanged;
    }
}
