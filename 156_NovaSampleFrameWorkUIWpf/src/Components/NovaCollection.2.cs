/*
 * A List-backed collection that raises CollectionChanged, passing itself, after Add, AddRange,
 * SetItems, Clear, Repeat and any Remove that finds its item. Elements can also be created by the
 * collection itself, through a parameterless new(), through Activator with constructor arguments,
 * or once per slot in Repeat. Each new element goes to an optional initializer before it is
 * inserted. Looking up by predicate returns the first match or default(T).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaCollection<T> : INovaCollection<T>
    {
        /// <summary>
        /// Protected so subclasses can reach it. Changes made directly to the list raise no
        /// CollectionChanged event.
        /// </summary>
        protected readonly List<T> list = new List<T>();

        public event NovaCollectionChangedEventHandler<T> CollectionChanged;

        public T this[int index] => list[index];

        /// <summary>
        /// Returns null for reference types, or the zero value for value types, when nothing
        /// matches.
        /// </summary>
        public virtual T this[Predicate<T> condition] => this.list.FirstOrDefault(x => condition(x));

        public int Count => list.Count;

        public void Add(T element)
        {
            list.Add(element);
            CollectionChanged?.Invoke(this);
        }

        /// <summary>
        /// 初始器模式
        /// </summary>
        /// <typeparam name="TNew"></typeparam>
        /// <param name="initializer"></param>
        /// <returns></returns>
        public TNew Add<TNew>(Action<TNew> initializer) where TNew : T, new()
        {
            TNew element = new TNew();
            initializer?.Invoke(element);
            list.Add(element);
            CollectionChanged?.Invoke(this);
            return element;
        }

        /// <summary>
        /// The ps values choose which constructor of T Activator calls. If none fits, Activator
        /// throws, and nothing is added and no event is raised.
        /// </summary>
        public T Add(Action<T> initializer,params object[] ps)
        {
            try
            {
                T element = (T) Activator.CreateInstance(typeof(T),ps);
                initializer?.Invoke(element);
                list.Add(element);
                CollectionChanged?.Invoke(this);
                return element;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Clear()
        {
            list.Clear();
            CollectionChanged?.Invoke(this);
        }

        /// <summary>
        /// The Contains pre-check makes a missing element return false without raising the event.
        /// List.Remove then drops only the first equal occurrence.
        /// </summary>
        public bool Remove(T element)
        {
            if (!list.Contains(element))
                return false;
            list.Remove(element);
            CollectionChanged?.Invoke(this);
            return true;
        }

        public void AddRange(IEnumerable<T> elements)
        {
            list.AddRange(elements);
            CollectionChanged?.Invoke(this);
        }

        /// <summary>
        /// Clearing the list directly raises no event, so the swap raises exactly one
        /// CollectionChanged, from AddRange.
        /// </summary>
        public void SetItems(IEnumerable<T> items)
        {
            list.Clear();
            AddRange(items);
        }

        public bool Contains(T element) => list.Contains(element);

        public bool Exist(Predicate<T> predicate) => list.Exists(predicate);

        /// <summary>
        /// 重设列表为仅含有指定的目标个数
        /// </summary>
        /// <param name="count"></param>
        public void Repeat(Action<T> initializer, uint count)
        {
            // With count 3 and an initializer, the list ends up as three new T instances, each one
            // initialized. With a null initializer it holds three default(T) entries, which are
            // null for reference types. Both cases raise one event.
            list.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                T element = initializer != null ? Activator.CreateInstance<T>() : default(T);
                initializer?.Invoke(element);
                list.Add(element);
            }
            CollectionChanged?.Invoke(this);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public IEnumerator<T> GetEnumerator() => list.GetEnumerator();

        [EditorBrowsable(EditorBrowsableState.Never)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}
