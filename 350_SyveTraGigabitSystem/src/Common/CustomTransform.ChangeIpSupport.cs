using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 该控制卡是否支持修改IP（LAN模式窗口列出的设备）。The tree names no list of the cards
        /// with a network setting, so every known card type counts (placeholder); an unknown card
        /// does not.
        /// </summary>
        public static bool IsSupportChangeIp(NSCardType cardType)
        {
            return cardType != NSCardType.Unknown && Enum.IsDefined(typeof(NSCardType), cardType);
        }
    }
}
