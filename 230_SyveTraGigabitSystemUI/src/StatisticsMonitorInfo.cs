using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 统计一张接收卡监控数据的故障和告警信息
    /// </summary>
    public class StatisticsMonitorInfo
    {
        /// <summary>
        /// 接收卡状态：读卡正常为正常，其他(出错、未知、未读)为故障
        /// </summary>
        public static void GetSBStatusFaultInfo(ScannerMonitorData monitorData, out MonitorInfoResult result)
        {
            result = monitorData.WorkStatus == WorkStatusType.OK ? MonitorInfoResult.InfoNormal : MonitorInfoResult.InfoError;
        }

        /// <summary>
        /// 记入一张卡的温度(接收卡温度，无效时取监控卡温度)：超过门限为告警；无有效温度为 InfoNone，不记入统计
        /// </summary>
        public static void CaculateTempStatisticsInfo(ScannerMonitorData monitorData, float threshold, out ValueCompareResult compareResult,
            out MonitorInfoResult result, ref TempAndHumiStatisticsInfo statisticsInfo)
        {
            compareResult = ValueCompareResult.CompareEqual;
            float value;
            if (!GetValidValue(monitorData.TemperatureOfScanCard, monitorData.TemperatureOfMonitorCard, out value))
            {
                result = MonitorInfoResult.InfoNone;
                return;
            }
            statisticsInfo.Threshold = threshold;
            if (statisticsInfo.ValidScanBoardCnt == 0 || value > statisticsInfo.MaxValue)
            {
                statisticsInfo.MaxValue = value;
            }
            if (statisticsInfo.ValidScanBoardCnt == 0 || value < statisticsInfo.MinValue)
            {
                statisticsInfo.MinValue = value;
            }
            statisticsInfo.ValidScanBoardCnt++;
            statisticsInfo.ValueList.Add(value);

            if (value > threshold)
            {
                compareResult = ValueCompareResult.CompareGreater;
            }
            else if (value < threshold)
            {
                compareResult = ValueCompareResult.CompareLess;
            }
            result = compareResult == ValueCompareResult.CompareGreater ? MonitorInfoResult.InfoAlarm : MonitorInfoResult.InfoNormal;
        }

        /// <summary>
        /// 求已记入各值的平均值和超过门限的个数；无有效值时都为0
        /// </summary>
        public static void GetAverageValueAndBeyondCnt(ref TempAndHumiStatisticsInfo statisticsInfo)
        {
            float sum = 0;
            statisticsInfo.BeyondCnt = 0;
            foreach (float value in statisticsInfo.ValueList)
            {
                sum += value;
                if (value > statisticsInfo.Threshold)
                {
                    statisticsInfo.BeyondCnt++;
                }
            }
            statisticsInfo.AverageValue = statisticsInfo.ValueList.Count > 0 ? sum / statisticsInfo.ValueList.Count : 0;
        }

        /// <summary>
        /// 湿度(接收卡湿度，无效时取监控卡湿度)超过门限为告警
        /// </summary>
        public static void GetHumidityAlarmInfo(ScannerMonitorData monitorData, float threshold, out MonitorInfoResult result)
        {
            float value;
            if (!GetValidValue(monitorData.HumidityOfScanCard, monitorData.HumidityOfMonitorCard, out value))
            {
                result = MonitorInfoResult.InfoNone;
                return;
            }
            result = value > threshold ? MonitorInfoResult.InfoAlarm : MonitorInfoResult.InfoNormal;
        }

        /// <summary>
        /// 监控卡状态：读卡失败无信息，未连接监控卡为故障
        /// </summary>
        public static void GetMCStatusFaultInfo(ScannerMonitorData monitorData, out MonitorInfoResult result)
        {
            if (monitorData.WorkStatus != WorkStatusType.OK)
            {
                result = MonitorInfoResult.InfoNone;
                return;
            }
            result = monitorData.IsConnectMC ? MonitorInfoResult.InfoNormal : MonitorInfoResult.InfoError;
        }

        /// <summary>
        /// 烟雾告警
        /// </summary>
        public static void GetSmokeAlarmInfo(ScannerMonitorData monitorData, out MonitorInfoResult result)
        {
            if (!monitorData.SmokeWarn.IsValid)
            {
                result = MonitorInfoResult.InfoNone;
                return;
            }
            result = monitorData.SmokeWarn.IsSmokeAlarm ? MonitorInfoResult.InfoAlarm : MonitorInfoResult.InfoNormal;
        }

        /// <summary>
        /// 前 fanCnt 个风扇中转速有效的记为有效(isValid)，转速低于门限的个数为告警数
        /// </summary>
        public static void GetFanAlarmInfo(ScannerMonitorData monitorData, uint fanCnt, int threshold, out bool isValid, out uint alarmCnt)
        {
            GetLowValueCount(monitorData.FanSpeedOfMonitorCardCollection, fanCnt, threshold, out isValid, out alarmCnt);
        }

        /// <summary>
        /// 前 powerCnt 路电源中电压有效的记为有效(isValid)，电压低于门限的路数为告警数
        /// </summary>
        public static void GetMCPowerAlarmInfo(ScannerMonitorData monitorData, uint powerCnt, float threshold, out bool isValid, out uint alarmCnt)
        {
            GetLowValueCount(monitorData.VoltageOfMonitorCardCollection, powerCnt, threshold, out isValid, out alarmCnt);
        }

        /// <summary>
        /// 排线：无模块数据无信息，任一组信号不正常为故障
        /// </summary>
        public static void GetRowLineFaultInfo(ScannerMonitorData monitorData, ScanBdAllModuleRowLineStatus rowLineStatus, out MonitorInfoResult result)
        {
            result = MonitorInfoResult.InfoNone;
            if (rowLineStatus == null || rowLineStatus.MuduleRowLineStatusList == null)
            {
                return;
            }
            foreach (OneModuleErrorInfo module in rowLineStatus.MuduleRowLineStatusList)
            {
                if (module == null || module.RGBStatus == null)
                {
                    continue;
                }
                result = MonitorInfoResult.InfoNormal;
                foreach (ModuleOneGroupRGBStatus group in module.RGBStatus)
                {
                    if (!(group.IsRedOk && group.IsGreenOk && group.IsBlueOk && group.IsVRedOk && group.IsOEOk
                        && group.IsLatchOk && group.IsDCLKOk && group.IsCtrlOk && group.IsABCDOk))
                    {
                        result = MonitorInfoResult.InfoError;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 通用开关(箱门)：列表为各开关是否关闭，任一打开为告警，空列表无信息
        /// </summary>
        public static void GetGeneralSwitcAlarmInfo(ScannerMonitorData monitorData, List<bool> isSwitchCloseList, out MonitorInfoResult result)
        {
            if (isSwitchCloseList == null || isSwitchCloseList.Count == 0)
            {
                result = MonitorInfoResult.InfoNone;
                return;
            }
            result = isSwitchCloseList.Contains(false) ? MonitorInfoResult.InfoAlarm : MonitorInfoResult.InfoNormal;
        }

        private static bool GetValidValue(ValueInfo first, ValueInfo second, out float value)
        {
            value = first.IsValid ? first.Value : second.Value;
            return first.IsValid || second.IsValid;
        }

        private static void GetLowValueCount(List<ValueInfo> valueList, uint count, float threshold, out bool isValid, out uint lowCnt)
        {
            isValid = false;
            lowCnt = 0;
            for (int i = 0; valueList != null && i < valueList.Count && i < count; i++)
            {
                if (!valueList[i].IsValid)
                {
                    continue;
                }
                isValid = true;
                if (valueList[i].Value < threshold)
                {
                    lowCnt++;
                }
            }
        }
    }
}
