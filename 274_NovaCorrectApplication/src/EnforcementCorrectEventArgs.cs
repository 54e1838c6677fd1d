/*
 * Event data with a single read-write forced-correction flag. It is false until a handler assigns
 * it.
 */
using System;

namespace Nova.Correct.Application
{
    public class EnforcementCorrectEventArgs : EventArgs
    {
        /// <summary>
        /// 判断强制校正接口值
        /// </summary>
        private bool _isForcedCorrection = false;

        /// <summary>
        /// 判断强制校正接口
        /// </summary>
        public bool IsForcedCorrection
        {
            set
            {
                _isForcedCorrection = value;
            }
            get
            {
                return _isForcedCorrection;
            }

        }
    }
}
