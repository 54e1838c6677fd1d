/*
 * Holds three independent flags named for screen, brightness-adjustment and correction
 * information. All three start as false, and Clone copies them into a new instance.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class SaveDataToHWInfo :ICloneable
    {
        private bool _isSaveScreenInfo;
        public bool IsSaveScreenInfo
        {
            get
            {
                return _isSaveScreenInfo;
            }
            set
            {
                _isSaveScreenInfo = value;
            }
        }
        private bool _isSaveBrightAdjustInfo;
        public bool IsSaveBrightAdjustInfo
        {
            get
            {
                return _isSaveBrightAdjustInfo;
            }
            set
            {
                _isSaveBrightAdjustInfo = value;
            }
        }

        private bool _isSaveCorrectionInfo;
        public bool IsSaveCorrectionInfo
        {
            get
            {
                return _isSaveCorrectionInfo;
            }
            set
            {
                _isSaveCorrectionInfo = value;
            }
        }

        public object Clone()
        {
            // The three values are booleans, so the clone is fully independent of the source after
            // this call.
            return new SaveDataToHWInfo() { IsSaveBrightAdjustInfo = this.IsSaveBrightAdjustInfo, IsSaveCorrectionInfo = this.IsSaveCorrectionInfo, IsSaveScreenInfo = this.IsSaveScreenInfo };
        }
    }
}
