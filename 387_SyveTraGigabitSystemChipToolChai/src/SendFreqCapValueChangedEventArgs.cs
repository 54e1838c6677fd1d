/*
 * Event data for a change in the screen refresh-frequency capability. It carries the sending flag
 * and the estimated frequency, both fixed at construction.
 */
using System;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 屏幕刷新频率能力位发生变化的事件参数 </summary>
    public class SendFreqCapValueChangedEventArgs : EventArgs
    {
        /// <summary> 是起用參數 </summary>
        public bool IsSending { get; } = false;

        /// <summary> 发送厂家估算频率 </summary>
        public float VsFreq { get; } = 0;

        /// <summary>
        /// Both values are stored as given and cannot change afterwards.
        /// </summary>
        public SendFreqCapValueChangedEventArgs(bool isSending, float vsFreq)
        {
            IsSending = isSending;
            VsFreq = vsFreq;
        }
    }
}
