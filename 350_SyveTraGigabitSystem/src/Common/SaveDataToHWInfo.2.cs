/*
 * Three flags choose which groups of data are saved to hardware: screen information, brightness
 * adjustment and correction. All three start false. Clone builds a new instance and copies the
 * three flags; since they are plain booleans, the copy shares nothing with the source.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 存储到硬件的信息
    /// </summary>
    public class SaveDataToHWInfo : ICloneable
    {
        private bool _isSaveScreenInfo = false;
        /// <summary>
        /// 是否发送屏相关信息到硬件
        /// </summary>
        public bool IsSaveScreenInfo
        {
            get { return _isSaveScreenInfo; }
            set { _isSaveScreenInfo = value; }
        }
        private bool _isSaveBrightAdjustInfo = false;
        /// <summary>
        /// 是否保存亮度相关信息
        /// </summary>
        public bool IsSaveBrightAdjustInfo
        {
            get { return _isSaveBrightAdjustInfo; }
            set { _isSaveBrightAdjustInfo = value; }
        }
        private bool _isSaveCorrectionInfo = false;
        /// <summary>
        /// 是否保存校正相关信息到硬件
        /// </summary>
        public bool IsSaveCorrectionInfo
        {
            get { return _isSaveCorrectionInfo; }
            set { _isSaveCorrectionInfo = value; }
        }
        /// <summary>
        /// There is no CopyTo in this class, so any new flag must be added to this method by hand,
        /// or clones will leave it at its default.
        /// </summary>
        public object Clone()
        {
            SaveDataToHWInfo obj = new SaveDataToHWInfo();
            obj.IsSaveBrightAdjustInfo = this.IsSaveBrightAdjustInfo;
            obj.IsSaveCorrectionInfo = this.IsSaveCorrectionInfo;
            obj.IsSaveScreenInfo = this.IsSaveScreenInfo;
            return obj;
        }
    }
}
