/*
 * Event arguments that carry a selected region: a list of scan board area entries plus the
 * selected pixel rectangle's start X/Y, width and height, along with an IsOk flag.
 */
using System;
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.UI
{
    public class SelectRegionInfoArgs : EventArgs
    {
        /// <summary>
        /// Starts as true and stays true unless someone sets IsOk to false.
        /// </summary>
        private bool _isOk = true;
        public bool IsOk
        {
            get { return _isOk; }
            set { _isOk = value; }
        }

        private List< ScanBoardSelectedAreaInfo> _currentList;
        public List< ScanBoardSelectedAreaInfo> CurrentList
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
