/*
 * Event argument types: an empty base, and a generic one that carries a read-only item plus a
 * Handled flag that handlers can set.
 */
using System;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaEventArgs : EventArgs
    {
    }

    public class NovaEventArgs<T> : EventArgs
    {
        private T _item;
        /// <summary>
        /// Starts false. NovaEAEventHandler reads it after its handlers have run.
        /// </summary>
        public bool Handled { get; set; } = false;

        public NovaEventArgs(T item)
        {
            this._item = item;
        }

        public T Item
        {
            get { return _item; }
        }
    }
}
