/*
 * Carries a region selection as event data: the scan board areas picked, plus a pixel rectangle
 * given by start X and Y, width and height, and an IsOk flag.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 区域选择事件参数
    /// </summary>
    public class SelectRegionInfoArgs : EventArgs
    {
        /// <summary>
        /// Starts true, so arguments built without setting IsOk report true to handlers.
        /// </summary>
        private bool _isOk = true;

        public bool IsOk
        {
            get { return _isOk; }
            set { _isOk = value; }
        }

        /// <summary>
        /// Starts as an empty list, so readers get null only if a caller assigns null through the
        /// setter.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _currentList = new List<ScanBoardSelectedAreaInfo>();

        public List<ScanBoardSelectedAreaInfo> CurrentList
        {
            get { return _currentList; }
            set { _currentList = value; }
        }

        public int SelectedPixelHeight { get; set; }

        public int SelectedPixelStartX { get; set; }

        public int SelectedPixelStartY { get; set; }

        public int SelectedPixelWidth { get; set; }

    }

}
