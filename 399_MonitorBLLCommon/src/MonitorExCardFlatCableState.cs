/*
 * Monitor items for expansion-card cable state, voltage, temperature and humidity. The cable item
 * names its own check methods in its rules. VerifyNormal runs every socket row line through
 * Vertify. VerifyWarning, which backs the Error-level rule, is its exact negation, so exactly one
 * of the two rules matches any list. The other three items rely only on fixed thresholds in their
 * attributes.
 */
using System.Collections.Generic;
using Nova.Monitoring.UI.ScannerStatusDisplay;

namespace Monitor.BLL.Common
{
    #region 扩展卡监控
    /// <summary>
    /// 扩展卡排线状态 //其他状态没管
    /// </summary>
    public class MonitorExCardFlatCableState : MonitorItem
    {
        public MonitorExCardFlatCableState()
            : base(SystemMonitorType.MonitorExCardFlatCableStatus)
        { }
        [Monitor.Rule.RuleProperty(Level = AlarmConfig.AlarmLevel.Normal, IsUsedDedineRule = true, OP = Monitor.Rule.Operator.SitutVerification, CustomVerifyName = "VerifyNormal")]
        [Monitor.Rule.RuleProperty(Level = AlarmConfig.AlarmLevel.Error, IsUsedDedineRule = true, OP = Monitor.Rule.Operator.SitutVerification, CustomVerifyName = "VerifyWarning")]
        public List<SoketRowLineInfo> SoketRowLineStatusList { get; set; }


        /// <summary>
        /// True only when the row line is non-null and its OE, Latch, DCLK, Ctrl and ABCD flags are
        /// all OK. Every RGB entry must also be non-null with red, green, blue and VRed OK. For
        /// example, all control flags OK but one entry with IsBlueOk false gives false.
        /// </summary>
        private bool Vertify(SoketRowLineInfo rowLineInfo)
        {

            if (rowLineInfo == null)
            {
                return false;
            }
            if (rowLineInfo.IsOEOk && rowLineInfo.IsLatchOk && rowLineInfo.IsDCLKOk && rowLineInfo.IsCtrlOk && rowLineInfo.IsABCDOk)
            {
                // A null RGB list is not an error; the line then passes on its control flags
                // alone.
                if (rowLineInfo.RGBStatusList != null)
                {
                    for (int jj = 0; jj < rowLineInfo.RGBStatusList.Count; jj++)
                    {
                        var item = rowLineInfo.RGBStatusList[jj];
                        if (item == null)
                        {
                            return false;
                        }
                        if (!item.IsRedOk || !item.IsGreenOk || !item.IsBlueOk || !item.IsVRedOk)
                        {
                            return false;
                        }
                    }
                }
                return true;

            }
            return false; ;
        }


        /// <summary>
        /// Stops at the first failing row line.
        /// </summary>
        public bool VerifyNormal(List<SoketRowLineInfo> soketRowLineStatusList)
        {
            // A null or empty list counts as normal.
            if (soketRowLineStatusList == null || soketRowLineStatusList.Count == 0)
            {
                return true;
            }
            for (int jj = 0; jj < soketRowLineStatusList.Count; jj++)
            {
                var item = soketRowLineStatusList[jj];
                if (!Vertify(item))
                {
                    return false;
                }


            }
            return true;
        }


        /// <summary>
        /// Because of this negation, an empty or null list never matches the Error rule.
        /// </summary>
        public bool VerifyWarning(List<SoketRowLineInfo> soketRowLineStatusList)
        {
            return !VerifyNormal(soketRowLineStatusList);
        }



    }
    #endregion



    #region 扩展卡监控
    /// <summary>
    /// 扩展接口电压
    /// </summary>
    public class MonitorExCardWorkVoltage : MonitorItem
    {
        public MonitorExCardWorkVoltage()
            : base(SystemMonitorType.MonitorExCardWorkStatus)
        {
        }

        /// <summary>
        /// The Error rule compares against false; the two Warning thresholds, below 3.8 and above
        /// 5.5, are both marked And.
        /// </summary>
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 3.8f, Level = AlarmConfig.AlarmLevel.Warning, RulesOperator = Rule.RulesOperator.And)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = 5.5f, Level =AlarmConfig.AlarmLevel.Warning, RulesOperator = Rule.RulesOperator.And)]
        public VoltageValue Value { get; set; }
    }
    #endregion


    #region 扩展卡监控
    /// <summary>
    /// 扩展卡温度
    /// </summary>
    public class MonitorExCardTemperature : MonitorItem
    {
        public MonitorExCardTemperature() : base(SystemMonitorType.MonitorExCardTemperature)
        {

        }

        /// <summary>
        /// Between the Error rule on false, the Normal rules describe a band above -20 and below
        /// 80.
        /// </summary>
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = -20f, Level = AlarmConfig.AlarmLevel.Normal)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 80f, Level = AlarmConfig.AlarmLevel.Normal)]
        public TemperatureValue Value { get; set; }
    }
    #endregion


    #region 扩展卡监控
    /// <summary>
    /// 扩展卡湿度
    /// </summary>
    public class MonitorExCardHumidity : MonitorItem
    {
        public MonitorExCardHumidity() : base(SystemMonitorType.MonitorExCardHumidity)
        {

        }

        /// <summary>
        /// The only rule is the Error comparison against false; no numeric humidity band is
        /// checked.
        /// </summary>
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        public HumidityValue Value { get; set; }
    }
    #endregion
}
