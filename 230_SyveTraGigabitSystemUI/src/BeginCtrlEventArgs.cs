/*
 * Immutable event data saying that a control operation has begun on one display. It carries the
 * display index, the start time and the operation type, all set by the only constructor and
 * exposed through read-only properties.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class BeginCtrlEventArgs : EventArgs
    {
        private int _displayIndex = 0;
        public int DisplayIndex
        {
            get { return _displayIndex; }
        }

        private DateTime _beginTime = DateTime.Now;
        public DateTime BeginTime
        {
            get { return _beginTime; }
        }

        private ControlOperateType _ctrlType = ControlOperateType.DecreaseBright;
        public ControlOperateType CtrlType
        {
            get { return _ctrlType; }
        }

        public BeginCtrlEventArgs(int displayIndex, DateTime beginTime, ControlOperateType ctrlType)
        {
            _displayIndex = displayIndex;
            _beginTime = beginTime;
            _ctrlType = ctrlType;
        }
    }
}
