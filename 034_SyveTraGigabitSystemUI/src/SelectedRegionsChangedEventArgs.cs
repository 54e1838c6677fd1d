/*
 * Passes the list of currently selected rectangles to handlers of a region-selection change. The
 * list is set once in the constructor and returned by reference, so handlers share it with the
 * raiser.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 当前所选区域改变事件参数类
    /// </summary>
    public class SelectedRegionsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 选中的区域列表
        /// </summary>
        public List<Rectangle> SelectedRegions
        {
            get
            {
                return _selectedRegions;
            }
        }

        /// <summary>
        /// 选中的区域列表
        /// </summary>
        private List<Rectangle> _selectedRegions = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="selectedRegions">选中的区域列表</param>
        public SelectedRegionsChangedEventArgs(List<Rectangle> selectedRegions)
        {
            // No copy or null check is made, so a null argument makes SelectedRegions return null.
            _selectedRegions = selectedRegions;
        }
    }
}
