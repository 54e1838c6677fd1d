/*
 * Event data carrying one integer device index, set by the constructor and exposed through the
 * read-write CurrentIndex property.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///设备序号
    /// </summary>
    public class ScreenIndexChangingEventArgs : EventArgs
    {
        /// <summary>
        /// 当前设备序号
        /// </summary>
        public int CurrentIndex
        {
            get {

                return _currentIndex;
            }
            set { _currentIndex = value; }
        }
        
        /// <summary>
        /// The 0 initialiser is always overwritten by the only constructor.
        /// </summary>
        private int _currentIndex = 0;

        public ScreenIndexChangingEventArgs(int currentIndex)
        {
            _currentIndex = currentIndex;
        }
    }
}
