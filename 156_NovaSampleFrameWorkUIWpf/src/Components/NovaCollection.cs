/*
 * Wraps a private List<T> and raises CollectionChanged, with the collection itself as the only
 * argument, when a mutating method finishes. Handlers get no description of what changed and must
 * re-read the collection. Reads go straight to the list and raise nothing. SetItems and Repeat
 * rebuild the list and raise the event once each, not once per element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 包装一个泛型集合List的操作，集合元素发生变化时会触发CollectionChanged事件。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class NovaCollection<T> : INovaCollection<T>
    {
        /// <summary>
        /// 触发集合元素发生变化事件。
        /// </summary>
        public event NovaCollectionChangedEventHandler<T> CollectionChanged;
        
        /// <summary>
        /// 用于包装的目标集合。
        /// </summary>
        protected readonly List<T> list = new List<T>();


        #region IEnumerable

        /// <summary>
        /// Hidden from IntelliSense only; foreach still uses it, and changing the list during
        /// enumeration throws InvalidOperationException from List's enumerator.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public System.Collections.Generic.IEnumerator<T> GetEnumerator() => list.GetEnumerator();

        [EditorBrowsable(EditorBrowsableState.Never)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

        #region Indexer

        /// <summary>
        /// 获得集合索引器。
        /// </summary>
        /// <param name="index">索引</param>
        public T this[int index]
        {
            // An out-of-range index throws ArgumentOutOfRangeException from the list; there is no
            // setter, so items change only through the mutating methods.
            get { return list[index]; }
        }

        /// <summary>
        /// 获得集合索引器。
        /// </summary>
        /// <param name="condition">根据指定的条件去寻找第一个出现的元素。</param>
        public virtual T this[Predicate<T> condition]
        {
            get
            {
                // Returns the first match in insertion order, or default(T) when nothing matches,
                // so a null result can mean no match or a stored null. A null condition throws
                // only when the list is not empty.
                return list.FirstOrDefault(x => condition.Invoke(x));
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 包装的目标集合元素数量。
        /// </summary>
        public int Count { get { return list.Count; } }

        /// <summary>
        /// 添加元素。
        /// </summary>
        /// <param name="element">待添加的对象。</param>
        public void Add(T element)
        {
            list.Add(element);
            // Raised after the element is in the list, so handlers already see the new Count.
            CollectionChanged?.Invoke(this);
        }

        /// <summary>
        /// 添加一个新的子元素。
        /// </summary>
        /// <typeparam name="TNew">用户用什么类型来初始化此子元素。</typeparam>
        /// <param name="initializer">一次性初始化操作。</param>
        public TNew Add<TNew>(Action<TNew> initializer)
            where TNew : T ,new()
        {
            // The initializer runs before the element is added and before the event, so handlers
            // see a set-up object; if the initializer throws, nothing is added.
            TNew obj = new TNew();
            initializer?.Invoke(obj);
            list.Add(obj);
            CollectionChanged?.Invoke(this);
            return obj;
        }

        /// <summary>
        /// 添加一个新的子元素。
        /// <para>在该方法中，不传入构造函数所需的参数将会被设为组默认状态</para>
        /// </summary>
        /// <param name="initializer">一次性初始化操作。</param>
        /// <param name="ps">构造函数的参数。</param>
        public T Add(Action<T> initializer, params object[] ps)
        {
            T obj;
            try
            {
                // CreateInstance picks the constructor that matches ps and throws
                // MissingMethodException when none does; that exception is logged and rethrown. A
                // failing initializer leaves the list unchanged, but a throwing event handler is
                // logged after the element was added.
                obj = (T)Activator.CreateInstance(typeof(T),ps);
                initializer?.Invoke(obj);
                list.Add(obj);
                CollectionChanged?.Invoke(this);
                return obj;
            }
            catch (Exception ee)
            {
                Common.Log.LogHelper.WriteLog("NovaCollection.Add", ee);
                throw ee;
            }
        }

        /// <summary>
        /// 清除所有子元素。
        /// </summary>
        public void Clear()
        {
            list.Clear();
            CollectionChanged?.Invoke(this);
        }

        /// <summary>
        /// 删掉指定的子元素。
        /// </summary>
        /// <param name="element">待删除的目标。</param>
        public bool Remove(T element)
        {
            // A missing element returns false without raising the event; equality follows T's
            // Equals, and only the first equal element is removed.
            if (!list.Contains(element))
                return false;

            list.Remove(element);
            CollectionChanged?.Invoke(this);
            return true;
        }

        /// <summary>
        /// 添加一个范围的子元素。
        /// </summary>
        /// <param name="elements">子元素的范围。</param>
        public void AddRange(IEnumerable<T> elements)
        {
            // One event for the whole range, raised even when elements is empty.
            list.AddRange(elements);
            CollectionChanged?.Invoke(this);
        }

        /// <summary>
        /// 将集合先进行清除操作，然后将新集合元素添加进去。
        /// </summary>
        /// <param name="items">新的集合元素</param>
        public void SetItems(IEnumerable<T> items)
        {
            // Clears the list directly instead of calling Clear, so only AddRange raises the event
            // and subscribers get one notification for the swap.
            list.Clear();
            AddRange(items);
        }

        /// <summary>
        /// 判断集合中是否含有某个元素。
        /// </summary>
        /// <param name="element">待子哦的元素</param>
        public bool Contains(T element) => list.Contains(element);

        /// <summary>
        /// 返回布尔值，用于表示集合是否拥有符合条件predicate的元素。
        /// </summary>
        /// <param name="predicate">判断条件。</param>
        public bool Exist(Predicate<T> predicate) => list.Exists(predicate);

        /// <summary>
        /// 根据传进来的一个对象，重复count次添加进入集合中。
        /// </summary>
        /// <param name="initializer">初始化操作（即要添加的对象）。</param>
        /// <param name="count">添加的数量</param>
        public void Repeat(Action<T> initializer, uint count)
        {
            // Earlier contents are discarded, so afterwards Count equals count.
            list.Clear();
            for (int i = 0; i < count; i++)
            {
                // With an initializer, each slot gets a new instance from T's parameterless
                // constructor; with a null initializer, each slot holds default(T), e.g. count 3
                // on a reference type adds three nulls.
                T t = initializer != null ? Activator.CreateInstance<T>() : default(T);
                initializer?.Invoke(t);
                list.Add(t);
            }

            // Raised once at the end, also when count is 0 and the list was only cleared.
            CollectionChanged?.Invoke(this);
        }

        #endregion

    }
}
