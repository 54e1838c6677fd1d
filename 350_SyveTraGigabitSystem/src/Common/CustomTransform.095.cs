using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 该控制卡是否能把屏配置保存到硬件（视频控制只列出这些设备的屏）。The tree names no list
        /// of these cards, so every known card type counts (placeholder); an unknown card does not.
        /// </summary>
        public static bool IsSaveScreenCfgToHW(NSCardType cardType)
        {
            return cardType != NSCardType.Unknown && Enum.IsDefined(typeof(NSCardType), cardType);
        }
    }
}
