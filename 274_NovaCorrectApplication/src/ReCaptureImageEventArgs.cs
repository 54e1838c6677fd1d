/*
 * Requests that an image be captured again, carrying the LED colour and the capture parameters to
 * use. Both are fixed at construction and exposed read-only.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.Correct.Base;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 重新采集图像EventArgs
    /// </summary>
    public class ReCaptureImageEventArgs : EventArgs
    {

        /// <summary>
        /// 获取当前颜色类型
        /// </summary>
        public LEDColorType CurrectColor
        {
            get
            {
                return this._currectColor;
            }
        }
        private LEDColorType _currectColor;

        /// <summary>
        /// 获取重新采集图像步骤参数值
        /// </summary>
        public CaptureParam ReCaptureStepParamValue
        {
            get
            {
                return this._reCaptureStepParamValue;
            }
        }
        private CaptureParam _reCaptureStepParamValue;

        /// <summary>
        /// Stores both values as given, with no validation.
        /// </summary>
        public ReCaptureImageEventArgs(LEDColorType currectColor, CaptureParam reCaptureStepParamValue)
        {
            this._currectColor = currectColor;
            this._reCaptureStepParamValue = reCaptureStepParamValue;
        }
    }
}
