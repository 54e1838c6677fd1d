/*
 * Holds per-board layout data for showing error points: a detected flag, a monitor-card flag,
 * board region info, a row/column position, board properties and error-point rectangle info. The
 * module subclass adds a module size and a position inside a cabinet. Each property except
 * ScanBdProp wraps a field with no checks, and the base fields are protected so subclasses can
 * read them directly.
 */
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 错误点排版信息基类
    /// </summary>
    public class ErrorLayoutInfoBase
    { 
        // 检测标识
        /// <summary>
        /// 是否检测
        /// </summary>
        public bool IsDetected
        {
            // Defaults to false until a caller sets it.
            get { return _isDetected; }
            set { _isDetected = value; }
        }

        /// <summary>
        /// 是否为研发的监控卡
        /// </summary>
        public bool IsHasMonitorCard
        {
            // Defaults to true, so a new instance reports the flag as set unless a caller clears
            // it.
            get { return _isHasMonitorCard; }
            set { _isHasMonitorCard = value; }
        }

        /// <summary>
        /// 单元板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBdInfo
        {
            // Starts null, so reads before assignment return null.
            get { return _scanBdInfo; }
            set { _scanBdInfo = value; }
        }

        /// <summary>
        /// 单元板站排
        /// </summary>
        public Point RanksPosition
        {
            // Point is a struct, so the getter returns a copy; changing X on it leaves the stored
            // value unchanged, and a new Point must be assigned.
            get { return _ranksPosition; }
            set { _ranksPosition = value; }
        }

        /// <summary>
        /// 单元板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp { get; set; }

        /// <summary>
        /// 错误点类别矩形信息集合
        /// </summary>
        public RectAllErrorPointInfo AllErrorPointInfo
        {
            // Starts as an instance built with four nulls, 0 and false, so it is non-null until a
            // caller assigns null.
            get { return _allErrorPointInfo; }
            set { _allErrorPointInfo = value; }
        }

        /// <summary>
        /// 是否检测
        /// </summary>
        protected bool _isDetected = false;

        /// <summary>
        /// 是否为研发的监控卡
        /// </summary>
        protected bool _isHasMonitorCard = true;

        /// <summary>
        /// 单元板信息
        /// </summary>
        protected ScanBoardRegionInfo _scanBdInfo = null;

        /// <summary>
        /// 单元板站排
        /// </summary>
        protected Point _ranksPosition = new Point(0, 0);

        /// <summary>
        /// 错误点类别矩形信息集合
        /// </summary>
        protected RectAllErrorPointInfo _allErrorPointInfo = new RectAllErrorPointInfo(null, null, null, null, 0, false);
    }

    /// <summary>
    /// 错误模组排版信息
    /// </summary>
    public class ErrorModuleLayoutInfo : ErrorLayoutInfoBase
    {
        /// <summary>
        /// 模组尺寸
        /// </summary>
        public Size ModuleSize
        {
            // Defaults to 0 by 0; as a struct it is returned by copy.
            get { return _moduleSize; }
            set { _moduleSize = value; }
        }

        /// <summary>
        /// 在柜体中模组的位置
        /// </summary>
        public Point ModulePosInCabinet
        {
            // Defaults to (0,0); assign a new Point to change it.
            get { return _modulePosInCabinet; }
            set { _modulePosInCabinet = value; }
        }

        /// <summary>
        /// 模组尺寸
        /// </summary>
        private Size _moduleSize = new Size(0, 0);

        /// <summary>
        /// 在柜体中模组的位置
        /// </summary>
        private Point _modulePosInCabinet = new Point(0, 0);
    }
}
