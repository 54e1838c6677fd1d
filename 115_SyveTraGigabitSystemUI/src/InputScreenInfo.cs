/*
 * Holds one input screen's id, position, size and list of scan-board regions as plain read-write
 * properties. A new instance starts with id 0, position (0, 0), size 0 by 0 and an empty list, so
 * regions can be added without creating the list first.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 屏的信息结构
    /// </summary>
    public class InputScreenInfo
    {
        public int ScreenID
        {
            get
            {
                return this._screenID;
            }
            set
            {
                this._screenID = value;
            }
        }

        public Point ScreenPosition
        {
            get
            {
                return this._screenPosition;
            }
            set
            {
                this._screenPosition = value;
            }
        }

        public Size ScreenSize
        {
            get
            {
                return this._screenSize;
            }
            set
            {
                this._screenSize = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so items a caller adds or removes change this
        /// screen. The setter replaces the list reference without copying it.
        /// </summary>
        public List<ScanBoardRegionInfo> ScanBoardInfoList
        {
            get
            {
                return this._scanBoardInfoList;
            }
            set
            {
                this._scanBoardInfoList = value;
            }
        }

        #region private
        private int _screenID = 0;

        private Point _screenPosition = new Point(0, 0);

        private Size _screenSize = new Size(0, 0);

        private List<ScanBoardRegionInfo> _scanBoardInfoList = new List<ScanBoardRegionInfo>();
        #endregion
    }
}
