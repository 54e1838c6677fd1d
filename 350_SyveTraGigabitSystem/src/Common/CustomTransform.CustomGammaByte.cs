using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 自定义Gamma信息打包为发给接收卡的一个字节（光点校正工具 184 发送）：低 5 位为灰度位数（大于 16 即 18bit 模式），
        /// 第 5、6 位为 Gamma 校准方式，第 7 位为画质模式。位布局为占位（树中无此协议）。
        /// </summary>
        public static void CustomGammaInfoToByte(CustomGammaInfo customGammaInfo, out byte data)
        {
            data = 0;
            if (customGammaInfo == null)
            {
                return;
            }
            data = (byte)((customGammaInfo.GrayBit & 0x1F)
                | (((int)customGammaInfo.GammaMode & 0x03) << 5)
                | (((int)customGammaInfo.ImageQualityMode & 0x01) << 7));
        }
    }
}
