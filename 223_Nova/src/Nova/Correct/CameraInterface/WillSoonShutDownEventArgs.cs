/*
 * Carries the remaining battery level when the camera will soon shut down.
 */
using System;

namespace Nova.Correct.CameraInterface
{
    /// <summary>
    /// 相机即将关机
    /// </summary>
    public class WillSoonShutDownEventArgs : EventArgs
    {
        /// <summary>
        /// The initial 1 is always replaced, since the only constructor assigns it.
        /// </summary>
        private float _remainingBattery = 1;

        public WillSoonShutDownEventArgs(float remainingBattery)
        {
            _remainingBattery = remainingBattery;
        }

        public float RemainingBattery
        {
            get { return _remainingBattery; }
        }
    }
}
