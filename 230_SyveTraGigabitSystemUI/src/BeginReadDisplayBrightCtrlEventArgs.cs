/*
 * Immutable event data for the start of reading a display's brightness, carrying the display
 * index, a control threshold and the start time. The constructor sets every field, so the field
 * initializers are never observed.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class BeginReadDisplayBrightCtrlEventArgs : EventArgs
    {
        private int _displayIndex = 0;
        public int DisplayIndex
        {
            get { return _displayIndex; }
        }

        private DateTime _beginInitTime = DateTime.Now;
        public DateTime BeginInitTime
        {
            get{ return _beginInitTime;}
        }

        private int _ctrlThreshold = 0;
        public int CtrlThreshold
        {
            get { return _ctrlThreshold; }
        }

        /// <summary>
        /// The argument order is index, threshold, then time. This differs from the matching
        /// completion arguments, so take care when passing values positionally.
        /// </summary>
        public BeginReadDisplayBrightCtrlEventArgs(int displayIndex, int ctrlThreshold, DateTime beginInitTime)
        {
            _displayIndex = displayIndex;
            _ctrlThreshold = ctrlThreshold;
            _beginInitTime = beginInitTime;
        }
    }
}
