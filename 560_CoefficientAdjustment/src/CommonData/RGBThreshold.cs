using System;

namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 调节阈值 (written for the build): the range of a page's red, green and blue bars.
    /// </summary>
    [Serializable]
    public struct RGBThreshold
    {
        public int minR;
        public int maxR;
        public int minG;
        public int maxG;
        public int minB;
        public int maxB;
    }
}
