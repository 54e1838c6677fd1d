using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        private static readonly int[] AutoFreqRates = { 24, 25, 30, 48, 50, 60, 72, 75, 85, 100, 120, 240 };

        private static readonly AutoAdjustFreqType[] AutoFreqTypes =
        {
            AutoAdjustFreqType.Freq_24HZ, AutoAdjustFreqType.Freq_25HZ, AutoAdjustFreqType.Freq_30HZ,
            AutoAdjustFreqType.Freq_48HZ, AutoAdjustFreqType.Freq_50HZ, AutoAdjustFreqType.Freq_60HZ,
            AutoAdjustFreqType.Freq_72HZ, AutoAdjustFreqType.Freq_75HZ, AutoAdjustFreqType.Freq_85HZ,
            AutoAdjustFreqType.Freq_100HZ, AutoAdjustFreqType.Freq_120HZ, AutoAdjustFreqType.Freq_240HZ
        };

        /// <summary>
        /// 发送卡帧频（Hz）对应的芯片自动刷新率配置档：取帧频最接近的一档（相差相同时取较低的一档）
        /// </summary>
        public static AutoAdjustFreqType SenderFreqTypeToChipAutoFreq(int fieldRate)
        {
            int best = 0;
            for (int i = 1; i < AutoFreqRates.Length; i++)
            {
                if (Math.Abs(AutoFreqRates[i] - fieldRate) < Math.Abs(AutoFreqRates[best] - fieldRate))
                {
                    best = i;
                }
            }
            return AutoFreqTypes[best];
        }
    }
}
