/*
 * Provides event arguments carrying the scan-board records of a grid selection. Also provides the
 * binding object for one scan-board cell, which reports its grid type and owns a new combined
 * scan-board and monitoring record.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{  
    /// <summary>
    /// 选中网格事件参数
    /// </summary>
    public class SelectedGridInfoEventArgs : EventArgs
    {
        #region 属性
        /// <summary>
        /// 信息
        /// </summary>
        public List<SBInfoAndMonitorInfo> Info { get { return _info; } }
        private List<SBInfoAndMonitorInfo> _info = new List<SBInfoAndMonitorInfo>();
        #endregion

        #region 构造函数
        public SelectedGridInfoEventArgs(List<SBInfoAndMonitorInfo> info)
        {
            // The list passed in is stored by reference, not copied, and may be null. It replaces
            // the initial empty list.
            _info = info;
        }
        #endregion
    }


    /// <summary>
    /// 扫描板网格类
    /// </summary>
    public class ScanBoardGridBindObj : IGridBiningObject
    {
        #region IGridBiningObject 成员

        /// <summary>
        /// 网格类型
        /// </summary>
        public GridType Type
        {
            get { return GridType.ScanBoardGird; }
        }
        #endregion

        /// <summary>
        /// 扫描板信息与监控信息
        /// </summary>
        public SBInfoAndMonitorInfo ScanBoardAndMonitorInfo = new SBInfoAndMonitorInfo();
    }
}
