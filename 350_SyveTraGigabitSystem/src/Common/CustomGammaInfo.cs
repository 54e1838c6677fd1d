/*
 * Holds one gamma calibration setting: mode, image-quality mode and gray level, with GrayBit
 * starting at 12. Clone builds a new instance and fills it through CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class CustomGammaInfo : ICopy, ICloneable
    {
        #region Field

        private CustomGammaMode _gammaMode;
        #endregion
        #region Property

        /// <summary>
        /// Gamma 校准方式
        /// </summary>
        public CustomGammaMode GammaMode
        {
            get { return _gammaMode; }
            set { _gammaMode = value; }
        }

        private CustomImageQualityMode _imageQualityMode;
        /// <summary>
        /// 画质模式
        /// </summary>
        public CustomImageQualityMode ImageQualityMode
        {
            get { return _imageQualityMode; }
            set { _imageQualityMode = value; }
        }

        /// <summary>
        /// 灰度等级
        /// </summary>
        public int GrayBit
        {
            get
            {
                return _grayBit;
            }
            set
            {
                _grayBit = value;
            }
        }

        #endregion

        #region Method
        private int _grayBit = 12;
        /// <summary>
        /// Copies all three settings onto another CustomGammaInfo. Returns false and changes
        /// nothing when obj is null or of another type.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is CustomGammaInfo))
            {
                return false;
            }
            (obj as CustomGammaInfo).GammaMode = GammaMode;
            (obj as CustomGammaInfo).ImageQualityMode = ImageQualityMode;
            (obj as CustomGammaInfo).GrayBit = GrayBit;
            return true;
        }

        public object Clone()
        {
            CustomGammaInfo gammaInfo = new CustomGammaInfo();
            // CopyTo always succeeds on a fresh CustomGammaInfo, so in practice this returns the
            // filled copy rather than null.
            return CopyTo(gammaInfo) ? gammaInfo : null;
        }
        #endregion 
    }
}
