/*
 * Read-only event data for ScreenView's SelectedRegionChanged. It carries the inclusive start and
 * stop column and row indices, and all four are -1 when the selection is cleared.
 */
using System;
using System.Windows.Forms;
namespace Nova.Control.ScreenViewLib
{
    /// <summary>
    /// 区域信息
    /// </summary>
    public class RegionInfo : EventArgs
    {
        #region 属性
        /// <summary>
        /// 起始列位置
        /// </summary>
        public int StartColumnIndex { get { return _startCI; } }
        /// <summary>
        /// 终止列位置
        /// </summary>
        public int StopColumnIndex { get { return _stopCI; } }
        /// <summary>
        /// 起始行位置
        /// </summary>
        public int StartRowIndex { get { return _startRI; } }
        /// <summary>
        /// 终止行位置
        /// </summary>
        public int StopRowIndex { get { return _stopRI; } }
        /// <summary>
        /// These -1 defaults never survive, because the only constructor assigns all four fields.
        /// </summary>
        private int _startCI = -1;
        private int _stopCI = -1;
        private int _startRI = -1;
        private int _stopRI = -1;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public RegionInfo(int startCI, int stopCI, int startRI, int stopRI)
        {
            // The parameter order is start column, stop column, start row, stop row.
            _startCI = startCI;
            _stopCI = stopCI;
            _startRI = startRI;
            _stopRI = stopRI;
        }
    }
}
