/*
 * Three public double fields for the R, G and B ratios, each 0 until set.
 */
namespace Nova.Correct.Application
{
    public class LedRGBRatio
    {
        /// <summary>
        /// 矫正、回显或采集使用的红色比例值
        /// </summary>
        public double RStandardRatio;
        public double GStandardRatio;
        public double BStandardRatio;
    }
}
