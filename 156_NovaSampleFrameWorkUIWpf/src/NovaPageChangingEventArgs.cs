/*
 * Describes a page switch by holding the element being left and the element being shown. Only code
 * in this assembly can create it.
 */
using System;
using System.Windows;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaPageChangingEventArgs : EventArgs
    {
        internal NovaPageChangingEventArgs(UIElement last, UIElement next)
        {
            LastElement = last;
            NextElement = next;
        }

        public UIElement LastElement { get; private set; }
        public UIElement NextElement { get; private set; }
    }
}
