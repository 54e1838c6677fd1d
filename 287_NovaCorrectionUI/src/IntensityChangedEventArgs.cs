/*
 * Event data for a change of the red, green and blue intensity values, carried as one RGBIntensity
 * struct.
 */
using System;

namespace Nova.Correction.UI
{
    /// <summary>
    /// 亮度改变事件传递参数
    /// </summary>
    public class IntensityChangedEventArgs : EventArgs
    {
        public IntensityChangedEventArgs() { }

        public IntensityChangedEventArgs(RGBIntensity lumValue)
        {
            _intensityValue = lumValue;
        }

        /// <summary>
        /// RGBIntensity is a struct, so the getter returns a copy. A changed intensity must be
        /// assigned back as a whole value through the setter rather than edited field by field.
        /// </summary>
        public RGBIntensity IntensityValue
        {
            get { return _intensityValue; }
            set { _intensityValue = value; }
        }

        private RGBIntensity _intensityValue = new RGBIntensity();
    }

    //结构 不能响应Set 事件
    /// <summary>
    /// RGB三色亮度值
    /// </summary>
    public struct RGBIntensity
    {
        public RGBIntensity(double redIntensity, double greenIntensity, double blueIntensity)
        {
            RedIntensity = redIntensity;
            GreenIntensity = greenIntensity;
            BlueIntensity = blueIntensity;
        }

        public double RedIntensity;
        public double GreenIntensity;
        public double BlueIntensity;
    }

}
