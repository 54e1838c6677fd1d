/*
 * Stores a custom gamma mode, an image-quality mode and a gray bit depth, and copies them between
 * instances; Clone builds a new instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 定制gamma校正信息
    /// </summary>
    public class CustomGammaInfo : ICopy,ICloneable
    {
        /// <summary>
        /// 定制GAMMA模式
        /// </summary>
        private CustomGammaMode _gammaMode = CustomGammaMode.None;

        public CustomGammaMode GammaMode
        {
            get { return _gammaMode; }
            set { _gammaMode = value; }
        }
        /// <summary>
        /// 图像品质模式
        /// </summary>
        private CustomImageQualityMode _imageQualityMode=CustomImageQualityMode.None;

        public CustomImageQualityMode ImageQualityMode
        {
            get { return _imageQualityMode; }
            set { _imageQualityMode = value; }
        }
        /// <summary>
        /// Defaults to 12, and the setter accepts any int without a range check.
        /// </summary>
        private int _grayBit = 12;

        public int GrayBit
        {
            get { return _grayBit; }
            set { _grayBit = value; }
        }

        #region ICopy 成员

        /// <summary>
        /// 深度拷贝
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>是否成功</returns>
        public bool CopyTo(object obj)
        {
            // A null or other-typed target fails the is test and returns false without changing
            // anything; all three values are value types, so the copy shares no state with the
            // source.
            if (obj is CustomGammaInfo)
            {
                CustomGammaInfo destItem = obj as CustomGammaInfo;
                destItem.GammaMode = this.GammaMode;
                destItem.ImageQualityMode = ImageQualityMode;
                destItem.GrayBit = GrayBit;
                return true;
            }
            else return false;
        }
        #endregion

        #region ICloneable 成员
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆的对象</returns>
        public object Clone()
        {
            CustomGammaInfo newItem = new CustomGammaInfo();
            // newItem is a CustomGammaInfo, so CopyTo returns true here and the filled copy is
            // returned.
            if (this.CopyTo(newItem) == true)
                return newItem;
            else return null;
        }
        #endregion
    }
}
