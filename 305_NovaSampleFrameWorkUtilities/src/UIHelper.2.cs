/*
 * WPF helpers that append a scale to a transform group, find the nearest element of a type under
 * the mouse by climbing the visual tree, and search a subtree for an open ComboBox drop-down.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Nova.SampleFrameWork.Utilities
{
    #region WPF工具[UIHelper]
    /// <summary>
    /// UIHelper工具类
    /// </summary>
    public static class UIHelper
    {
        #region 缩放设置
        /// <summary>
        /// 设置缩放大小
        /// </summary>
        /// <param name="transformGroup"></param>
        /// <param name="point"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static TransformGroup ChangeSize(this TransformGroup transformGroup, Point point, double value)
        {
            //条件判断为空对象, 如果是空, 创建新实例对象
            if (transformGroup == null)
                transformGroup = new TransformGroup();

            //添加缩放类型至初始化变形对象
            transformGroup.Children.Add(new ScaleTransform(value, value, point.X, point.Y));

            // When the input is null a new group is created, so callers must keep the returned
            // group. Each call appends another ScaleTransform, so two calls with 2 give a fourfold
            // scale.
            return transformGroup;
        }
        #endregion

        /// <summary>
        /// 获得鼠标下的元素对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T GetElementUnderMouse<T>() where T : UIElement
        {
            // Returns null in three cases: nothing is directly over the mouse, that object is not
            // a UIElement, or neither it nor any ancestor is a T.
            return FindVisualParent<T>(Mouse.DirectlyOver as UIElement);
        }

        private static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            UIElement parent = element;
            while (parent != null)
            { //条件判断不为空对象;
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                // The starting element itself is tested first. The walk stops at the first
                // ancestor that is not a UIElement.
                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }

        public static bool FindVisualComboBoxOpen(UIElement element)
        {
            bool isopen = false;
            UIElement parent = element;
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                object child = VisualTreeHelper.GetChild(parent, i);
                UIElement uiElement = child as UIElement;
                if (uiElement != null)
                {
                    // The search is depth-first. An open ComboBox ends it at once, a closed one is
                    // not searched inside, and non-UIElement children are skipped along with their
                    // subtrees. The element passed in is never tested itself.
                    if (child is ComboBox)
                    {
                        if ((child as ComboBox).IsDropDownOpen)
                        {
                            isopen = true;
                            break;
                        }
                    }
                    else
                    {
                        isopen |= FindVisualComboBoxOpen(uiElement);
                        if (isopen)
                        {
                            break;
                        }
                    }
                }
            }
            return isopen;
        }
    }
    #endregion
}
