/*
 * Event data for a change of the brightness and colour correction switch: whether correction is
 * enabled, which correction mode applies and whether gradient (low-grey) correction is used.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 亮色校正开关状态改变事件的参数类
    /// </summary>
    public class CorrectionSwitchChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// 获得亮色校正是否可用，如果可用则为true
        /// </summary>
        public bool IsEnable
        {
            get { return _isEnable; }
        }

        /// <summary>
        /// 获得或设置亮色校正模式
        /// </summary>
        public CorrectType CorrectionMode
        {
            get { return _correctionMode; }
            set { _correctionMode = value; }
        }

        /// <summary>
        /// 是否为渐变校正
        /// </summary>
        public bool IsChromaCorrentionLowGray
        {
            get { return _isChromaCorrentionLowGray; }
            set { _isChromaCorrentionLowGray = value; }
        }

        /// <summary>
        /// The single constructor overwrites every default here, so false, ColorCorrection and true
        /// never reach a subscriber.
        /// </summary>
        private bool _isEnable = false;

        private CorrectType _correctionMode = CorrectType.ColorCorrection;

        private bool _isChromaCorrentionLowGray = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CorrectionSwitchChangeEventArgs(bool isEnable, CorrectType correctionMode, bool isChromaCorrentionLowGray)
        {
            _isEnable = isEnable;
            _correctionMode = correctionMode;
            _isChromaCorrentionLowGray = isChromaCorrentionLowGray;
        }
    }
}
