/*
 * Packages the state reported with a point-detection break event: the detection status, the
 * operator and the scan board being checked. The constructor sets all three values and the
 * properties only read them, so they cannot change after the event object is built. The field
 * initializers (Runing, User, null) are always overwritten, because this is the only constructor.
 */
using System;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    public class BreakDetectEventArgs: EventArgs
    {
        #region < private property define >
        /// <summary>
        /// 当前点检测状态
        /// </summary>
        private DetectStatus _curDetectStatus = DetectStatus.Runing;
        /// <summary>
        /// 当前操作者
        /// </summary>
        private Operater _curOperater = Operater.User;
        #endregion
        #region < public property >
        /// <summary>
        /// 当前点检测状态
        /// </summary>
        public DetectStatus CurDetectStatus
        {
            get
            {
                return _curDetectStatus;
            }
        }//end property 当前点检测状态

        /// <summary>
        /// 当前操作者
        /// </summary>
        public Operater CurOperater
        {
            get
            {
                return _curOperater;
            }
        }//end property 当前操作者

        /// <summary>
        /// Kept as passed in, with no copy and no null check, so a caller that passes null gets
        /// null back from ScanBdInfo.
        /// </summary>
        private SyveTra.GigabitSystem.Common.ScanBoardRegionInfo _scanBdInfo = null;

        /// <summary>
        /// 当前正在点检的扫描板信息（使用其中几个基本属性信息）
        /// </summary>
        public SyveTra.GigabitSystem.Common.ScanBoardRegionInfo ScanBdInfo
        {
            get { return _scanBdInfo; }
        }
        #endregion

        /// <summary>
        /// 有参构造函数 初始化传入停止的来源标记
        /// </summary>
        /// <param name="curDetectStatus">点检测状态</param>
        /// <param name="curOperater">当前操作者</param>
        public BreakDetectEventArgs(DetectStatus curDetectStatus, Operater curOperater,
            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanBdInfo)
        {
            // These assignments are the only writes to the three fields, which keeps the event
            // data fixed while handlers read it.
            _curDetectStatus = curDetectStatus;
            _curOperater = curOperater;
            _scanBdInfo = scanBdInfo;
        }
    }
}
