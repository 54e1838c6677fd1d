using System;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 升级进度完成事件
    /// </summary>
    public class CompletedLoadProgramProgressEventArgs : EventArgs
    {
        /// <summary>
        /// 升级进度 比率 0-1
        /// </summary>
        public double LoadProgramProgress
        {
            // The setter does not clamp, so callers must keep the value in the 0 to 1 range
            // themselves.
            get { return _loadProgramProgress; }
            set { _loadProgramProgress = value; }
        }

        /// <summary>
        /// 升级进度 比率 0-1
        /// </summary>
        private double _loadProgramProgress = 0;
    }
}
