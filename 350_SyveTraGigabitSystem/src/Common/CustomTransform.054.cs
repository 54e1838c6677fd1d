namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 高灰高刷(HG/HR)模式是否支持该灰度位数与灰度模式：与扫描板能力计算中高灰高刷每刷新子场数的取值相同，
        /// 13~16位任何模式都支持，10~12位只支持高亮与正常，8~9位只支持高亮，其余不支持
        /// </summary>
        public static bool IsSupportHGHRMode(int grayBit, GrayModeType grayMode)
        {
            switch (grayBit)
            {
                case 13:
                case 14:
                case 15:
                case 16:
                    return true;
                case 10:
                case 11:
                case 12:
                    return grayMode == GrayModeType.GrayMode2 || grayMode == GrayModeType.GrayMode1;
                case 8:
                case 9:
                    return grayMode == GrayModeType.GrayMode2;
                default:
                    return false;
            }
        }
    }
}
