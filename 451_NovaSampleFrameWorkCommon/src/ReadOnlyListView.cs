using System.Collections;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// Read-only view of a list: items can be read by index and enumerated, but the view offers no
    /// way to add, remove or replace them.
    /// </summary>
    public class ReadOnlyListView<T> : IReadOnlyList<T>
    {
        private readonly IList<T> _list;

        public ReadOnlyListView(IList<T> list)
        {
            _list = list ?? new List<T>();
        }

        public T this[int index]
        {
            get { return _list[index]; }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
