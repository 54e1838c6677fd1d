/*
 * Carries the result of an automatic saturation and idle-image-area analysis to event handlers.
 * The saturation value, image area, LED colour and camera properties are fixed by the constructor
 * and read-only afterwards. AutoParameters is the one value a handler can replace.
 */
using System;
using Nova.Correct.Saturability;

namespace Nova.Correct.Application
{
    /// <summary>
    ///  自动分析饱和度值与图像闲置区域的值
    /// </summary>
    public class AutoAreaAnalysisEnentArgs : EventArgs
    {
        /// <summary>
        /// 饱和度的值
        /// </summary>
        private int _satuationValue;

        /// <summary>
        /// 饱和度的值
        /// </summary>
        public int SatuationValue
        {
            get { return _satuationValue; }
        }
        /// <summary>
        /// 图像闲置区域的值
        /// </summary>
        private int _imageArea;

        /// <summary>
        /// 图像闲置区域的值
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
        /// 结构体,包含饱和度参数,白平衡参数
        /// </summary>
        private Nova.Correct.Saturability.SaturabilityAndImagingArea.AutoParameters _autoParameters;

        /// <summary>
        /// 结构体,包含饱和度参数,白平衡参数
        /// </summary>
        public Nova.Correct.Saturability.SaturabilityAndImagingArea.AutoParameters AutoParameters
        {
            get { return _autoParameters; }
            // This is the only setter in the class, so AutoParameters is the one value a handler
            // can change on the shared args object. Every other value stays as the constructor
            // stored it.
            set { _autoParameters = value; }
        }

        /// <summary>
        /// 保存自动分析饱和度值与图像闲置区域事件的数据
        /// </summary>
        /// <param name="satuationValue">饱和度值</param>
        /// <param name="ledColorType">LED颜色类型</param>
        /// <param name="cameraProperty">相机属性参数</param>
        /// <param name="autoParameters">结构体,包含饱和度参数,白平衡参数</param>
        /// <param name="imageArea">图像闲置区域的值</param>
        public AutoAreaAnalysisEnentArgs(int satuationValue, Nova.Correct.Base.LEDColorType ledColorType, CameraProperty cameraProperty, Nova.Correct.Saturability.SaturabilityAndImagingArea.AutoParameters autoParameters, int imageArea)
        {
            // Arguments are stored exactly as passed, with no range or null checks. imageArea is
            // the last constructor parameter even though ImageArea is declared second, so take
            // care with argument order at call sites.
            this._satuationValue = satuationValue;
            this._ledColorType = ledColorType;
            this._cameraProperty = cameraProperty;
            this._autoParameters = autoParameters;
            this._imageArea = imageArea;
        }

    }
}
