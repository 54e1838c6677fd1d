/*
 * Event data carrying the ScreenOperationMode a device is moving to; the constructor stores it and
 * handlers can read or replace it through ScreenMode.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 设备运行模式(工作模式或者校正模式)状态转变触发事件所携带的参数类
    /// </summary>
    public class ScreenOperationModeChangingEventArgs : EventArgs
    {
        /// <summary>
        /// 设备工作模式
        /// </summary>
        public ScreenOperationMode ScreenMode
        {
            get
            {
                return _screenMode;
            }
            set
            {
                _screenMode = value;
            }
        }
        /// <summary>
        /// 设备工作模式
        /// </summary>
        private ScreenOperationMode _screenMode = ScreenOperationMode.Correction;

        /// <summary>
        /// 设备工作模式构造函数
        /// </summary>
        /// <param name="screenMode">设备工作模式</param>
        public ScreenOperationModeChangingEventArgs(ScreenOperationMode screenMode)
        {
            // The Correction initialiser on the field never survives construction, since the only
            // constructor assigns the argument here.
            _screenMode = screenMode;
        }
    }
}
