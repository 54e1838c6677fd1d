namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 灰度级数是否支持该灰度模式下的改进灰度（HGHR）实现：
        /// 13~16位所有模式，10~12位高刷新与传统模式，8~9位仅高刷新模式，与扫描卡能力计算
        /// （GetHGHRSubFieldNumPerRef）给出子场数的组合一致，其余不支持。
        /// </summary>
        /// <param name="grayBit">灰度级数（位数）</param>
        /// <param name="grayMode">灰度模式</param>
        public static bool IsSupportHGHRMode(int grayBit, GrayModeType grayMode)
        {
            if (grayBit >= 13 && grayBit <= 16)
            {
                return true;
            }
            if (grayBit >= 10 && grayBit <= 12)
            {
                return grayMode == GrayModeType.Highlight || grayMode == GrayModeType.Normallight;
            }
            if (grayBit == 8 || grayBit == 9)
            {
                return grayMode == GrayModeType.Highlight;
            }
            return false;
        }
    }
}
