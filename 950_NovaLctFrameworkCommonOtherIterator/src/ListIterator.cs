using System.Collections.Generic;

namespace Nova.Lct.Framework.Common.Other.Iterator
{
    /// <summary>
    /// 列表迭代器：按顺序遍历列表 (written for the build: the tree does not hold this class). It
    /// starts at the first item; a null list counts as empty.
    /// </summary>
    public class ListIterator<T> : Iterator<T>
    {
        private readonly List<T> _list;
        private int _index;

        public ListIterator(List<T> list)
        {
            _list = list ?? new List<T>();
            _index = 0;
        }

        public override void First()
        {
            _index = 0;
        }

        public override void Next()
        {
            if (_index < _list.Count)
            {
                _index++;
            }
        }

        public override bool IsDone()
        {
            return _index >= _list.Count;
        }

        public override T CurrentItem()
        {
            return IsDone() ? default(T) : _list[_index];
        }
    }
}
