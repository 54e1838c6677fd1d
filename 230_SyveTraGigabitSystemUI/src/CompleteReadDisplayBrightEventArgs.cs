/*
 * Immutable event data for the end of a brightness read on a display. It carries the global
 * brightness byte that was read, the control threshold, a success flag and the completion time,
 * all set by the single constructor.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class CompleteReadDisplayBrightEventArgs : EventArgs
    {
        private int _displayIndex = 0;
        public int DisplayIndex
        {
            get { return _displayIndex; }
        }

        private byte _curGlobalBright = 0;
        public byte CurGlobalBright
        {
            get { return _curGlobalBright; }
        }

        private DateTime _completeInitTime = DateTime.Now;
        public DateTime CompeteInitTime
        {
            get { return _completeInitTime; }
        }

        private bool _isInitSucceed = false;
        public bool IsInitSucceed
        {
            get { return _isInitSucceed; }
        }

        private int _ctrlThreshold = 0;
        public int CtrlThreshold
        {
            get { return _ctrlThreshold; }
        }



        /// <summary>
        /// isReadSucceed is exposed as IsInitSucceed, and completeInitTime as CompeteInitTime. The
        /// threshold comes before the success flag, so keep that order when passing values.
        /// </summary>
        public CompleteReadDisplayBrightEventArgs(int displayIndex, byte globalBright, int ctrlThreshold,bool isReadSucceed, DateTime completeInitTime)
        {
            _displayIndex = displayIndex;
            _curGlobalBright = globalBright;
            _ctrlThreshold = ctrlThreshold;
            _isInitSucceed = isReadSucceed;
            _completeInitTime = completeInitTime;
        }
    }
}
