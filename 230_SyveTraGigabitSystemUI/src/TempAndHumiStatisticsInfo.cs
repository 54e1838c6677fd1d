using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个显示屏所有接收卡的温度(湿度)统计信息：StatisticsMonitorInfo.CaculateTempStatisticsInfo 逐卡记入，
    /// GetAverageValueAndBeyondCnt 求平均值和超过门限的卡数
    /// </summary>
    public class TempAndHumiStatisticsInfo : ICloneable
    {
        /// <summary>
        /// 有效值的接收卡数
        /// </summary>
        public int ValidScanBoardCnt = 0;
        /// <summary>
        /// 最大值
        /// </summary>
        public float MaxValue = 0;
        /// <summary>
        /// 最小值
        /// </summary>
        public float MinValue = 0;
        /// <summary>
        /// 平均值
        /// </summary>
        public float AverageValue = 0;
        /// <summary>
        /// 告警门限
        /// </summary>
        public float Threshold = 0;
        /// <summary>
        /// 超过门限的接收卡数
        /// </summary>
        public int BeyondCnt = 0;
        /// <summary>
        /// 各接收卡的有效值
        /// </summary>
        public List<float> ValueList = new List<float>();

        public object Clone()
        {
            TempAndHumiStatisticsInfo info = (TempAndHumiStatisticsInfo)MemberwiseClone();
            info.ValueList = new List<float>(ValueList);
            return info;
        }
    }
}
