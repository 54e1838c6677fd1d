/*
 * WPF visual-tree helpers. They append a scale about a point to a TransformGroup, find the nearest
 * element of a given type at or above the element under the mouse, and search an element's visual
 * descendants depth-first for any ComboBox whose drop-down is open.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Nova.SampleFrameWork.Utilities
{
    public static class UIHelper
    {
        /// <summary>
        /// 按照指定的点，进行缩放，
        /// </summary>
        /// <param name="transformGroup"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static TransformGroup ChangeSize(this TransformGroup transformGroup, Point point,double value)
        {
            if (transformGroup == null) transformGroup = new TransformGroup();

            // Each call appends a new scale rather than replacing one, so scales compound. Scaling
            // by 2 and then by 0.5 about the same point gives a net scale of 1.
            transformGroup.Children.Add(new ScaleTransform(value, value, point.X, point.Y));
            return transformGroup;
        }
        /// <summary>
        /// 获取鼠标划过的界面组件
        /// </summary>
        public static T GetElementUnderMouse<T>()
            where T : UIElement
        {
            // If the element directly under the mouse is not a UIElement, or nothing is under it,
            // the search starts from null and the result is null.
            return FindVisualParent<T>(Mouse.DirectlyOver as UIElement);
        }
        private static T FindVisualParent<T>(UIElement element)
           where T : UIElement
        {
            UIElement parent = element;
            while (parent != null)
            {
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                // The walk climbs one visual parent at a time. It stops with null at the root, or
                // when a parent is not a UIElement.
                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }
        /// <summary>
        /// 查找父容器中是否应用ComboBox
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static bool FindVisualComboBoxOpen(UIElement element)
        {
            bool isOpen = false;
            UIElement parent = element;
            // The element passed in is not itself checked, only its descendants. ComboBoxes are
            // not searched inside; any other UIElement child is searched recursively, and the
            // search stops at the first open drop-down.
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                UIElement child = VisualTreeHelper.GetChild(parent, i) as UIElement;
                if (child != null)
                {
                    if (child as ComboBox != null)
                    {
                        ComboBox comboBox = child as ComboBox;
                        if (comboBox.IsDropDownOpen)
                        {
                            isOpen = true;
                            break;
                        }
                    }
                    else
                    {
                        isOpen |= FindVisualComboBoxOpen(child);
                        if (isOpen)
                            break;
                    }
                }
            }
            return isOpen;
        }
    }
}
