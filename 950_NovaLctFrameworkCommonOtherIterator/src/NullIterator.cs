namespace Nova.Lct.Framework.Common.Other.Iterator
{
    /// <summary>
    /// 空迭代器：没有任何元素 (written for the build: the tree does not hold this class). It is
    /// always done and its current item is the default value.
    /// </summary>
    public class NullIterator<T> : Iterator<T>
    {
        public override void First()
        {
        }

        public override void Next()
        {
        }

        public override bool IsDone()
        {
            return true;
        }

        public override T CurrentItem()
        {
            return default(T);
        }
    }
}
