/*
 * Plain serializable holder for three integer picture settings: tone, contrast and saturation.
 * Nothing here checks ranges, so any int is accepted.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ColorAdjustInfo
    {
        /// <summary>
        /// 色度值
        /// </summary>
        private int _toneValue;
        /// <summary>
        /// All three values stay 0 until they are set.
        /// </summary>
        public int ToneValue { get { return _toneValue; } set { _toneValue = value; } }
        /// <summary>
        /// 对比度
        /// </summary>
        private int _contrastValue;
        public int ContrastValue { get { return _contrastValue; } set { _contrastValue = value; } }
        /// <summary>
        /// 饱和度
        /// </summary>
        private int _saturationValue;
        public int SaturationValue { get { return _saturationValue; } set { _saturationValue = value; } }
    }
}
