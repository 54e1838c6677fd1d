using Monitor.HWAccesser.Common.SmartBright;
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 一条定时调节
    /// </summary>
    public class OneSmartBrightConfig
    {
        public DateTime StartTime { get; set; }

        public SmartBrightAdjustType ScheduleType { get; set; }

        public bool IsBrightEnable { get; set; }

        public bool IsGammaEnable { get; set; }

        public bool IsColorTempEnable { get; set; }

        public string ColorTempValue { get; set; }

        public float BrightPercent { get; set; }

        public float GammaValue { get; set; }
    }
}
