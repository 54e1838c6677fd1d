/*
 * Holds the monitoring error display's shared Chinese interface text, plus two sets of flags: one
 * marks which monitor categories need updating, the other which carry valid data. The string
 * members are static, so the whole process shares one copy. The flag classes are created per
 * instance, and every field starts false until a caller sets it. There are no methods, so the
 * order in which flags are set and read is left to the code using them.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class StaticValue
    {
        /// <summary>
        /// Thirteen category labels. The array is a public static field, so an element changed
        /// anywhere is seen by every reader.
        /// </summary>
        public static string[] DisplayTypeStr = { "发送卡", "接收卡状态", "温度", "监控卡状态", "湿度", "烟雾", "风扇", "电源", "箱体状态", "箱门状态", "发送卡DVI", "外置设备", "智能模组" };
        public static string[] ColumnHeaderStr = { "屏名称", "数量" };
        /// <summary>
        /// Three labels: fault information marked invalid, alarm information and redundancy
        /// information.
        /// </summary>
        public static string[] FaultAlarmInfoStr = { "故障信息(无效)", "告警信息", "冗余信息" };
        public static String CommPortName = "串口名称";
        public static String ClickViewSBStatusFaultAlarmInfo = "单击查看接收卡状态故障(告警)信息!";
        public static String ClickViewMCStatusFaultAlarmInfo = "单击查看监控设备故障(告警)信息!";
        public static String ClickViewTempFaultAlarmInfo = "单击查看温度故障(告警)信息!";
        public static String ClickViewHumiFaultAlarmInfo = "单击查看湿度故障(告警)信息!";
        public static String ClickViewSmokeFaultAlarmInfo = "单击查看烟雾故障(告警)信息!";
        public static String ClickViewFanFaultAlarmInfo = "单击查看风扇故障(告警)信息!";
        public static String ClickViewPowerFaultAlarmInfo = "单击查看电源故障(告警)信息!";
        public static String ClickViewRowLineFaultAlarmInfo = "单击查看箱体状态故障(告警)信息!";
        public static String ClickViewGeneralStatusFaultAlarmInfo = "单击查看箱门状态故障(告警)信息!";
        public static String ClickViewSenderDVIFaultAlarmInfo = "单击查看发送卡异常信息!";
        public static String ClickViewSmartModuleErrInfo = "单击查看信息!";
    }

    /// <summary>
    /// Fourteen update flags. The BackPower and MSRvCard flags have no counterpart in
    /// MonitorIsValidInfo.
    /// </summary>
    public class MonitorAllTypeInfo
    {
        public bool IsUpdateSBStatus = false;
        public bool IsUpdateMCStatus = false;
        public bool IsUpdateHubMCStatus = false;
        public bool IsUpdateTemperature = false;
        public bool IsUpdateHumidity = false;
        public bool IsUpdateSmoke = false;
        public bool IsUpdateFan = false;
        public bool IsUpdatePower = false;
        public bool IsUpdateRowLine = false;
        public bool IsUpdateGeneralStatus = false;
        public bool IsUpdateSenderDVI = false;
        public bool IsUpdateSmartModule = false;
        public bool IsUpdateBackPower = false;
        public bool IsUpdateMSRvCard = false;
    }

    /// <summary>
    /// Twelve validity flags, matching the first twelve update flags by name.
    /// </summary>
    public class MonitorIsValidInfo
    {
        public bool IsSBStatusValid = false;
        public bool IsMCStatusValid = false;
        public bool IsHubMCStatusValid = false;
        public bool IsTemperatureValid = false;
        public bool IsHumidityValid = false;
        public bool IsSmokeValid = false;
        public bool IsFanValid = false;
        public bool IsPowerValid = false;
        public bool IsRowLineValid = false;
        public bool IsGeneralStatusValid = false;
        public bool IsSenderDVIValid = false;
        public bool IsSmartModuleValid = false;
    }
}
