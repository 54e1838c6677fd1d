/*
 * Immutable event data for the end of one control operation on a display. It reports when the
 * operation finished, whether it succeeded, which operation type ran and the detailed result
 * object. The single constructor overwrites every default field value.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class CompleteCtrlInfoEventArgs : EventArgs
    {
        private int _displayIndex = 0;
        public int DisplayIndex
        {
            get { return _displayIndex; }
        }

        private DateTime _completeTime = DateTime.Now;
        public DateTime CompleteTime
        {
            get { return _completeTime; }
        }

        /// <summary>
        /// Holds the reference exactly as given to the constructor and may be null. Handlers share
        /// the same result object as the code that raised the event.
        /// </summary>
        private IMonitorCtrlRes _ctrlResultInfo = null;
        public IMonitorCtrlRes CtrlResultInfo
        {
            get { return _ctrlResultInfo; }
        }

        private bool _isCtrlSucceed = false;
        public bool IsCtrlSucceed
        {
            get { return _isCtrlSucceed; }
        }

        private ControlOperateType _ctrlType = ControlOperateType.DecreaseBright;
        public ControlOperateType CtrlType
        {
            get { return _ctrlType; }
        }

        public CompleteCtrlInfoEventArgs(int displayIndex, DateTime completeTime, bool isCtrlSucceed, ControlOperateType ctrlType, IMonitorCtrlRes ctrlResInfo)
        {
            _displayIndex = displayIndex;
            _completeTime = completeTime;
            _isCtrlSucceed = isCtrlSucceed;
            _ctrlType = ctrlType;
            _ctrlResultInfo = ctrlResInfo;
        }
    }
}
