/*
 * Extension helpers for WPF. They search the visual tree downward or upward by type, find Grid
 * children by cell, and fetch DataGrid rows and cells by scrolling virtualized items into view.
 * They also filter and remove Panel children, map a point to a square-board tile, fill lists with
 * new instances, and invoke work on an object's dispatcher. Cursor position and the out-of-window
 * test read the screen cursor through the Win32 GetCursorPos call.
 */
using Nova.SampleFrameWork.UI.Wpf.Components;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// WPF元素的部分扩展方法
    /// </summary>
    public static class WpfExtensions
    {
        #region 获取可视化树下某一参数肯定满足的第一个子框架

        /// <summary>
        /// Depth-first search for the first matching T. A child of type T that fails the predicate
        /// is not searched below, so a matching T nested inside it is skipped. Children of other
        /// types are searched recursively. Returns null when nothing matches.
        /// </summary>
        public static T GetVisualChild<T>(this DependencyObject parent, Func<T, bool> predicate) where T : DependencyObject
        {
            var childCount = VisualTreeHelper.GetChildrenCount(parent);
            // 遍历所有子元素
            for (var i = 0; i < childCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (!(child is T targetChild))
                {
                    targetChild = GetVisualChild(child, predicate);
                    if (targetChild != null)
                    {
                        return targetChild;
                    }
                }
                else
                {
                    if (predicate(targetChild))
                    {
                        // 返回该子元素
                        return targetChild;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取满足标记要求的所有可视化子元素
        /// </summary>
        public static List<T> GetVisualChilds<T>(this DependencyObject parent) where T : DependencyObject
        {
            // Collects every element of type T in depth-first pre-order, including the parent
            // itself and any T nested inside another T.
            List<T> frameworkElements = new List<T>();
            GetVisualChilds(parent, ref frameworkElements);
            return frameworkElements;
        }

        private static void GetVisualChilds<T>(this DependencyObject parent, ref List<T> elements) where T : DependencyObject
        {
            // 尝试将当前的控件转化为T类型元素
            if (parent is T element) elements.Add(element);

            var childCount = VisualTreeHelper.GetChildrenCount(parent);
            // 遍历所有子元素
            for (var i = 0; i < childCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                GetVisualChilds<T>(child, ref elements);
            }
        }

        /// <summary>
        /// 获取可视化树中第一个指定类型的父元素
        /// </summary>
        public static T GetParent<T>(this DependencyObject dependencyObject) where T : DependencyObject
        {
            // Starts from the immediate parent, so the object itself is never returned even when
            // it is a T. Returns null once the root is passed.
            var parent = VisualTreeHelper.GetParent(dependencyObject);
            if (parent == null)
            {
                return null;
            }
            else if (parent is T target)
            {
                return target;
            }
            else
            {
                return GetParent<T>(parent);
            }
        }

        #endregion

        /// <summary>
        /// 按Grid的列号和行号查找元素
        /// </summary>
        public static T FindElementByGridXY<T>(this Grid grid, int x, int y) where T : UIElement
        {
            try
            {
                // Returns the first child whose attached column and row equal x and y. A child
                // with no explicit position counts as column 0, row 0, and a spanning child
                // matches only at its starting cell.
                foreach (UIElement element in grid.Children)
                {
                    var column = Grid.GetColumn(element);
                    var row = Grid.GetRow(element);
                    if (column == x && row == y)
                    {
                        // If the matching child is not a T, this cast throws InvalidCastException.
                        // Only InvalidOperationException is caught, and it gives null.
                        return (T)element;
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            return null;
        }

        /// <summary>
        /// 获取鼠标相对于元素的位置
        /// </summary>
        public static Point GetMousePosition(this Visual element)
        {
            // GetCursorPos reports screen pixels, and PointFromScreen converts them to the
            // element's coordinates. This requires the element to be connected to a presentation
            // source; otherwise it throws.
            GetCursorPos(out POINTt mouse);
            var screenPoint = new Point(mouse.X, mouse.Y);
            return element.PointFromScreen(screenPoint);
        }

        #region 获取 MainWindow DataGrid 某单元格元素

        public static DataGridCell GetCell(this DataGrid dataGrid, int rowIndex, int columnIndex)
        {
            // GetRow may update layout and scroll the grid to realize a virtualized row.
            var row = GetRow(dataGrid, rowIndex);
            if (row != null)
            {
                // The predicate accepts anything, so this takes the first cells presenter found in
                // the row's visual tree.
                var presenter = row.GetVisualChild<DataGridCellsPresenter>(x => x != null);
                // try to get the cell but it may possibly be virtualized
                var cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
                // The second lookup runs after scrolling both the row and the column into view.
                if (cell == null)
                {
                    // now try to bring into view and retreave it
                    dataGrid.ScrollIntoView(row.Item, dataGrid.Columns[columnIndex]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
                }
                return cell;
            }
            return null;
        }

        public static DataGridRow GetRow(this DataGrid dataGrid, int rowIndex)
        {
            var row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            if (row == null) // may be virtualized, bring into view and try again
            {
                // Layout is refreshed before scrolling so the generator reflects current
                // containers. An out-of-range rowIndex throws from the Items indexer.
                dataGrid.UpdateLayout();
                dataGrid.ScrollIntoView(dataGrid.Items[rowIndex]);
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            }
            return row;
        }

        #endregion

        #region 在Panel类型元素内查找/移除特定类型的元素

        /// <summary>
        /// Lazily yields Panel children of type T that pass the predicate. Work happens only while
        /// the result is iterated, so changing Children during that iteration can fail; RemoveAll
        /// exists for removal.
        /// </summary>
        public static IEnumerable<T> GetElements<T>(this Panel panel, Predicate<T> predicate) where T : UIElement
        {
            foreach (UIElement item in panel.Children)
            {
                if (item is T temp && predicate(temp))
                {
                    yield return temp;
                }
            }
        }

        /// <summary>
        /// Tests the entries of Items, not generated containers, so it finds only UIElements placed
        /// directly in Items.
        /// </summary>
        public static IEnumerable<T> GetElements<T>(this ItemsControl control, Predicate<T> predicate) where T : UIElement
        {
            foreach (object item in control.Items)
            {
                if (item is T temp && predicate(temp))
                {
                    yield return temp;
                }
            }
        }

        /// <summary>
        /// Same as the predicate version, but yields every child of type T.
        /// </summary>
        public static IEnumerable<T> GetElements<T>(this Panel panel) where T : UIElement
        {
            foreach (UIElement item in panel.Children)
            {
                if (item is T temp)
                {
                    yield return temp;
                }
            }
        }

        /// <summary>
        /// Yields only UIElement entries held directly in Items; data items shown through generated
        /// containers are not returned.
        /// </summary>
        public static IEnumerable<T> GetElements<T>(this ItemsControl control) where T : UIElement
        {
            foreach (object item in control.Items)
            {
                if (item is T temp)
                {
                    yield return temp;
                }
            }
        }

        public static void RemoveAll<T>(this Panel panel, Predicate<T> predicate) where T : UIElement
        {
            // Iterates a copy, so removing from Children inside the loop does not break the
            // enumeration.
            foreach (var uie in panel.Children.ToList())
            {
                if (!(uie is T t))
                {
                    continue;
                }
                else if (predicate(t))
                {
                    panel.Children.Remove(uie);
                }
            }
        }

        /// <summary>
        /// Copies the children into a new list, so callers can modify the collection while walking
        /// the copy.
        /// </summary>
        public static List<UIElement> ToList(this UIElementCollection collection)
        {
            List<UIElement> uis = new List<UIElement>();

            foreach (var o in collection)
            {
                uis.Add((UIElement)o);
            }

            return uis;
        }
        #endregion

        /// <summary>
        /// 判断点是否位于指定宽高的区域内（保留边距）
        /// </summary>
        public static bool IsPointInRectRelative(this Point point, double width, double height, double gap = 1d)
        {
            // The lower bound is strict and the upper bound inclusive. With width 100 and gap 1,
            // X=1 is outside, X=99 is inside and X=99.5 is outside.
            return point.X > gap && point.X <= width - gap && point.Y > gap && point.Y <= height - gap;
        }

        /// <summary>
        /// Maps a point in control pixels to a tile index by dividing by TileSize with the chosen
        /// rounding, then clamps it into the range 0 to GridWidth-1 and 0 to GridHeight-1.
        /// </summary>
        public static NovaVectorInt2D GetGridLoc(this NovaSquaresboardControl control, Point srcPoint, EnumSquareBoardGetGridLocOptions option = EnumSquareBoardGetGridLocOptions.Floor)
        {
            int x = 0;
            int y = 0;

            switch (option)
            {
                case EnumSquareBoardGetGridLocOptions.Ceiling: // 目标点在控件栅格上的位置向上取整
                    x = (int)Math.Ceiling(srcPoint.X / control.TileSize);
                    y = (int)Math.Ceiling(srcPoint.Y / control.TileSize);
                    break;

                case EnumSquareBoardGetGridLocOptions.Round:
                    x = (int)Math.Round(srcPoint.X / control.TileSize);
                    y = (int)Math.Round(srcPoint.Y / control.TileSize);
                    break;

                case EnumSquareBoardGetGridLocOptions.Floor:
                default:
                    // For example, with TileSize 20 and the point (45, 59.9), Floor gives (2, 2),
                    // Ceiling gives (3, 3) and Round gives (2, 3).
                    x = (int)Math.Floor(srcPoint.X / control.TileSize);
                    y = (int)Math.Floor(srcPoint.Y / control.TileSize);
                    break;
            }

            // 防止超出范围
            if (x < 0)
            {
                x = 0;
            }
            else
            {
                // A point past the right edge clamps to the last column. With GridWidth 0, this
                // clamp gives -1.
                x = x < control.GridWidth ? x : control.GridWidth - 1;
            }
            if (y < 0)
            {
                y = 0;
            }
            else
            {
                // A point below the bottom edge clamps to the last row. With GridHeight 0, this
                // clamp gives -1.
                y = y < control.GridHeight ? y : control.GridHeight - 1;
            }

            return new NovaVectorInt2D(x, y);
        }

        #region 集合范围内重复添加的元素（特定类必须存在无参构造函数）

        public static List<T> Repeat<T>(this List<T> list, int count) where T : new()
        {
            // Clears first, so the list ends with exactly count new instances. A count of zero or
            // less leaves it empty, and the same list is returned for chaining.
            list.Clear();
            for (int i = 0; i < count; i++)
            {
                list.Add(new T());
            }
            return list;
        }

        public static void RepeatAddRange<T>(this List<T> tSrc, uint count, Action<T> initializer) where T : new()
        {
            // Appends without clearing. The initializer, which may be null, runs on each item
            // before it is added.
            for (int i = 0; i < count; i++)
            {
                var item = new T();
                initializer?.Invoke(item);
                tSrc.Add(item);
            }
        }

        public static void Invoke(this DispatcherObject dispatcher, Action action)
        {
            // Runs the action synchronously on the object's dispatcher and blocks until it
            // finishes. A null object does nothing.
            dispatcher?.Dispatcher?.Invoke(action);
        }

        #endregion

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetCursorPos(out POINTt pt);

        /// <summary>
        /// Mirrors the Win32 POINT layout: two 32-bit integers in the order X, Y.
        /// </summary>
        private struct POINTt
        {
            public int X;
            public int Y;

            public POINTt(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// 检查鼠标是否在元素当前所在的窗口内
        /// </summary>
        public static bool IsCursorOutOfWindow(this DependencyObject dependencyObject)
        {
            // 获取元素所在的Window
            var owner = dependencyObject.GetParent<Window>();
            // An element with no Window ancestor is reported as not outside. Because GetParent
            // skips the object itself, calling this on a Window also gives false.
            if (owner == null)
            {
                return false;
            }

            // 获取鼠标所在屏幕位置
            GetCursorPos(out POINTt newMouse);
            var cur = new Point(newMouse.X, newMouse.Y);

            // 比较鼠标位置和Window区域
            if (cur.X < owner.Left || cur.Y < owner.Top
                || cur.X > owner.Left + owner.ActualWidth || cur.Y > owner.Top + owner.ActualHeight)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
