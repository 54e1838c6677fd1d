/*
 * Event data bundling three values for a switch-state change: an enable flag, the CorrectType to
 * apply and a flag for low-gray chroma compensation. All three are set together by the one
 * constructor and each stays readable and writable afterward, so a handler can change them before
 * later handlers see the event.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// “准备矫正”状态转变事件的事件数据类
    /// </summary>
    public class SwitchStateChangingEventArgs : EventArgs
    {
        /// <summary>
        /// 是否使能状态
        /// </summary>
        public bool SwitchEnable
        {
            get
            {
                return _switchEnable;
            }
            set
            {
                _switchEnable = value;
            }
        }

        /// <summary>
        /// 矫正模式
        /// </summary>
        public CorrectType CorrectionMode
        {
            get
            {
                return _correctionMode;
            }
            set
            {
                _correctionMode = value;
            }
        }

        /// <summary>
        /// 是否支持雾麻补偿
        /// </summary>
        public bool IsChromaCorrentionLowGray
        {
            get
            {
                return _isChromaCorrentionLowGray;
            }
            set
            {
                _isChromaCorrentionLowGray = value;
            }
        }

        /// <summary>
        /// 是否使能状态
        /// </summary>
        private bool _switchEnable = false;
        /// <summary>
        /// Correction type sent with the event; read and written through CorrectionMode.
        /// </summary>
        private CorrectType _correctionMode = CorrectType.AUTO_COR_DIRECT;
        /// <summary>
        /// 是否支持雾麻补偿
        /// </summary>
        private bool _isChromaCorrentionLowGray = true;

        public SwitchStateChangingEventArgs(bool switchEnable, CorrectType correctMode, bool isChromaCorrentionLowGray)
        {
            // All three fields take the arguments here, so the initial values false,
            // AUTO_COR_DIRECT and true above are always replaced and never reach a handler.
            _switchEnable = switchEnable;
            _correctionMode = correctMode;
            _isChromaCorrentionLowGray = isChromaCorrentionLowGray;
        }
    }
}
