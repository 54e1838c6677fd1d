/*
 * Event data for a correction switch change: the enable flag is fixed at construction, while the
 * correction mode and the low-gray chroma flag can be reassigned later by any holder of the
 * instance.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CorrectionSwitchChangeEventArgs : EventArgs
    {
        private bool _isEnable;
        private CorrectType _correctionMode;
        /// <summary>
        /// The true initializer is never observable, because the only constructor always assigns
        /// this field from its argument.
        /// </summary>
        private bool _isChromaCorrentionLowGray = true;

        public bool IsEnable
        {
            get { return _isEnable; }
        }

        public CorrectType CorrectionMode
        {
            get { return _correctionMode; }
            set { _correctionMode = value; }
        }

        /// <summary>
        /// 是否开启色度低灰校正开关
        /// </summary>
        public bool IsChromaCorrentionLowGray
        {
            get { return _isChromaCorrentionLowGray; }
            set { _isChromaCorrentionLowGray = value; }
        }

        public CorrectionSwitchChangeEventArgs(bool isEnable, CorrectType correctionMode, bool isChromaCorrentionLowGray)
        {
            _isEnable = isEnable;
            _correctionMode = correctionMode;
            _isChromaCorrentionLowGray = isChromaCorrentionLowGray;
        }
    }
}
