namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 灰度位数是否支持该低灰增强：增强3取走低2位，增强7取走低3位（179的扫描板能力类这样算），
        /// 余下的位数不少于8位才支持（PLACEHOLDER：树中没有给出下限）。不增强总是支持。
        /// </summary>
        public static bool IsSupportLowGrayQuery(int grayBits, LowGrayQueryMode queryMode)
        {
            int lowBits = 0;
            if (queryMode == LowGrayQueryMode.GrayEnhance3)
            {
                lowBits = 2;
            }
            else if (queryMode == LowGrayQueryMode.GrayEnhance7)
            {
                lowBits = 3;
            }
            return grayBits - lowBits >= 8;
        }
    }
}
