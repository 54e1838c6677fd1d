/*
 * Reports a correction switch state change to handlers, built either from three explicit values or
 * by copying from a scan board's properties. The enable state is read-only, while the correction
 * mode, the low-gray chroma flag and the line, gray-scale and blue-and-white flags can be changed
 * after construction.
 */
using SyveTra.GigabitSystem.Common;

using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正开关状态改变的相关数据类。
    /// </summary>
    public class CorrectionSwitchChangeEventArgs : EventArgs
    {
        private bool _isEnable = false;
        private CorrectType _correctionMode = CorrectType.Online;
        private bool _isChromaCorrentionLowGray = true;

        /// <summary>
        /// 判断校正开关是否开启属性。
        /// </summary>
        public bool IsEnable
        {
            get { return _isEnable; }
        }

        /// <summary>
        /// 校正模式属性。
        /// </summary>
        public CorrectType CorrectionMode
        {
            get { return _correctionMode; }
            set { _correctionMode = value; }
        }

        public bool IsChromaCorrentionLowGray
        {
            get { return _isChromaCorrentionLowGray; }
            set { _isChromaCorrentionLowGray = value; }
        }

        public bool IsEnableBrightDarkLine { get; set; }
        public bool IsEnableTotalGrayScale { get; set; }
        public bool IsEnableBlueAndWhite { get; set; }

        /// <summary>
        /// This constructor sets only enable, mode and low-gray chroma. The bright/dark line, total
        /// gray scale and blue-and-white flags stay false until assigned.
        /// </summary>
        public CorrectionSwitchChangeEventArgs(bool isEnable, CorrectType correctionMode, bool isChromaCorrentionLowGray)
        {
            _isEnable = isEnable;
            _correctionMode = correctionMode;
            _isChromaCorrentionLowGray = isChromaCorrentionLowGray;
        }

        /// <summary>
        /// Copies the six values from scanbd at construction time. A null scanbd throws a
        /// NullReferenceException on the first property read.
        /// </summary>
        public CorrectionSwitchChangeEventArgs(ScanBoardProperty scanbd)
        {
            _isEnable = scanbd.IsEnableCalibration;
            _correctionMode = scanbd.CorrectionMode;
            _isChromaCorrentionLowGray = scanbd.IsChromaCorrentionLowGray;
            IsEnableBrightDarkLine = scanbd.IsEnableBrightDarkLine;
            IsEnableTotalGrayScale = scanbd.IsEnableTotalGrayScale;
            IsEnableBlueAndWhite = scanbd.IsEnableBlueAndWhite;
        }
    }
}
