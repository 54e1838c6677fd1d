/*
 * Event data for saturation and over-exposure adjustment. It carries a saturation value, the LED
 * colour and camera properties, plus a saturation percentage and image area when the longer
 * constructor is used. Every property is read-only once constructed.
 */
using System;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 饱和度与调整过度曝光相关函数,参数类
    /// </summary>
    public class SaturationEventArgs : EventArgs
    {
        /// <summary>
        /// 饱和度值
        /// </summary>
        private int _satuationValue;

        /// <summary>
        /// 饱和度值
        /// </summary>
        public int SatuationValue
        {
            get { return _satuationValue; }
        }

        /// <summary>
        /// 饱和度百分比
        /// </summary>
        private int _satuationPercent;

        /// <summary>
        /// 饱和度百分比
        /// </summary>
        public int SatuationPercent
        {
            get { return _satuationPercent; }
        }

        /// <summary>
        /// 饱和度对应的图片面积
        /// </summary>
        private int _imageArea;

        /// <summary>
        /// 饱和度对应的图片面积
        /// </summary>
        public int ImageArea
        {
            get { return _imageArea; }
        }

        /// <summary>
        /// LED颜色类型
        /// </summary>
        private Nova.Correct.Base.LEDColorType _ledColorType;

        /// <summary>
        /// LED颜色类型
        /// </summary>
        public Nova.Correct.Base.LEDColorType LedColorType
        {
            get { return _ledColorType; }
        }

        /// <summary>
        /// 相机参数属性
        /// </summary>
        private CameraProperty _cameraProperty;

        /// <summary>
        /// 相机参数属性
        /// </summary>
        public CameraProperty CameraProperty
        {
            get { return _cameraProperty; }
        }

        /// <summary>
        /// With this constructor SatuationPercent and ImageArea stay 0. A handler cannot tell an
        /// unset percentage from a real 0.
        /// </summary>
        public SaturationEventArgs(int satuationValue, Nova.Correct.Base.LEDColorType ledColorType, CameraProperty cameraProperty)
        {
            this._satuationValue = satuationValue;
            this._ledColorType = ledColorType;
            this._cameraProperty = cameraProperty;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="satuationValue">饱和度值</param>
        /// <param name="ledColorType">LED颜色类型</param>
        /// <param name="cameraProperty">相机参数属性</param>
        /// <param name="satuationPercent">饱和度百分比</param>
        /// <param name="imageArea">饱和度对应的图片面积</param>
        public SaturationEventArgs(int satuationValue, Nova.Correct.Base.LEDColorType ledColorType, CameraProperty cameraProperty, int satuationPercent, int imageArea)
        {
            // Percent and area come after the camera properties in the argument list. Nothing
            // checks that the percentage lies between 0 and 100 or that the area is non-negative.
            this._satuationValue = satuationValue;
            this._ledColorType = ledColorType;
            this._cameraProperty = cameraProperty;
            this._satuationPercent = satuationPercent;
            this._imageArea = imageArea;
        }

    }
}
