using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Common.Controls
{
    /// <summary>
    /// Frees a page element so that it no longer holds its view model or parent: its bindings
    /// are cleared, its data context and tag dropped, its content (for a content control) let go,
    /// and it is taken out of its parent panel or content control.
    /// </summary>
    public static class FrameworkElementHelper
    {
        public static void ReleseElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }
            BindingOperations.ClearAllBindings(element);
            element.DataContext = null;
            element.Tag = null;
            if (element is ContentControl contentControl)
            {
                contentControl.Content = null;
            }
            switch (element.Parent)
            {
                case Panel panel:
                    panel.Children.Remove(element);
                    break;
                case ContentControl parent when ReferenceEquals(parent.Content, element):
                    parent.Content = null;
                    break;
                case Decorator decorator when ReferenceEquals(decorator.Child, element):
                    decorator.Child = null;
                    break;
            }
        }
    }

    /// <summary>
    /// Visual-tree walks of the pages.
    /// </summary>
    public static class ExtensionsHelper
    {
        /// <summary>
        /// Every descendant of the element in the visual tree that is a T, depth first.
        /// </summary>
        public static List<T> GetVisualChilds<T>(DependencyObject parent) where T : DependencyObject
        {
            var result = new List<T>();
            Collect(parent, result);
            return result;
        }

        private static void Collect<T>(DependencyObject parent, List<T> result) where T : DependencyObject
        {
            if (parent == null)
            {
                return;
            }
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed)
                {
                    result.Add(typed);
                }
                Collect(child, result);
            }
        }
    }
}
