/*
 * Wraps an integer progress value, set once in the constructor and exposed read-only, as data for
 * an upload progress event.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CoefUploadPercentChangedEventArgs : EventArgs
    {
        private int _curPercent;

        public int CurPercent
        {
            get { return _curPercent; }
        }

        public CoefUploadPercentChangedEventArgs(int curPercent)
        {
            _curPercent = curPercent;
        }
    }
}
