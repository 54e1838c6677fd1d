namespace Nova.Lct.Framework.Common.Other.Iterator
{
    /// <summary>
    /// 迭代器 (written for the build: the tree does not hold this class; only the members its
    /// callers use): First moves to the first item, Next to the following one, IsDone tells that
    /// the items are used up, and CurrentItem gives the item at the position, or the default value
    /// once IsDone holds.
    /// </summary>
    public abstract class Iterator<T>
    {
        public abstract void First();

        public abstract void Next();

        public abstract bool IsDone();

        public abstract T CurrentItem();
    }
}
