namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 该灰度级数是否支持低灰查询模式：查询占去灰度位（GrayEnhance3占2位，GrayEnhance7占3位，
        /// 与扫描卡能力计算扣除的位数相同），余下的位数不少于8位才支持；不查询总是支持。
        /// </summary>
        /// <param name="grayBit">灰度级数（位数）</param>
        /// <param name="queryMode">低灰查询模式</param>
        public static bool IsSupportLowGrayQuery(int grayBit, LowGrayQueryMode queryMode)
        {
            switch (queryMode)
            {
                case LowGrayQueryMode.None:
                    return true;
                case LowGrayQueryMode.GrayEnhance3:
                    return grayBit - 2 >= 8;
                case LowGrayQueryMode.GrayEnhance7:
                    return grayBit - 3 >= 8;
                default:
                    return false;
            }
        }
    }
}
