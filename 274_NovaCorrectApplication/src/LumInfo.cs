/*
 * Holds per-LED red, green and blue luminance arrays, the white-balance data from before
 * correction, and sub-pixel positions. The class is marked Serializable, so all five fields take
 * part in binary serialization. Its Dispose only drops the array references.
 */
using System;
using SubPixelLocation = Nova.Correct.Algorithm.SubPixelLocation;

namespace Nova.Correct.Application
{
    /// <summary>
    /// Led信息
    /// </summary>
    [Serializable]
    public class LumInfo : IDisposable
    {
        #region LumUnit
        /// <summary>
        /// 红色亮度
        /// </summary> 
        private double[] _rLum;

        /// <summary>
        /// 红色亮度
        /// </summary>
        public double[] RLum
        {
            get { return _rLum; }
            set { _rLum = value; }
        }

        /// <summary>
        /// 绿色亮度
        /// </summary>
        private double[] _gLum;

        /// <summary>
        /// 绿色亮度
        /// </summary>
        public double[] GLum
        {
            get { return _gLum; }
            set { _gLum = value; }
        }

        /// <summary>
        /// 蓝色亮度
        /// </summary>
        private double[] _bLum;

        /// <summary>
        /// 蓝色亮度
        /// </summary>
        public double[] BLum
        {
            get { return _bLum; }
            set { _bLum = value; }
        }

        /// <summary>
        /// 校正之前的白平衡相关数据
        /// </summary>
        private double[] oldOrgLum;

        /// <summary>
        /// 校正之前的白平衡相关数据
        /// </summary>
        public double[] OldOrgLum
        {
            get { return oldOrgLum; }
            set { oldOrgLum = value; }
        }
        #endregion

        /// <summary>
        /// 子像素位置
        /// </summary>        
        private SubPixelLocation.SubPixelPosition.Position[] _subPixelPositon = null;

        /// <summary>
        /// 子像素位置
        /// </summary>
        public SubPixelLocation.SubPixelPosition.Position[] SubPixelPositon
        {
            get { return _subPixelPositon; }
            set { _subPixelPositon = value; }
        }
        #region IDisposable 成员

        /// <summary>
        /// Nothing is released explicitly; each field is set to null, so every property reads null
        /// afterwards. Calling Dispose again does nothing more. Arrays passed in through the
        /// setters are the caller's own objects and remain usable by the caller.
        /// </summary>
        public void Dispose()
        {
            _rLum = null;
            _gLum = null;
            _bLum = null;
            oldOrgLum = null;
            _subPixelPositon = null;
        }

        #endregion
    }
}
