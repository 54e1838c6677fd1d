/*
 * Holds the hub readings produced by TGProtocolParser.ParseHubMonitorStatusByPackage: connection
 * flag, temperature, humidity, smoke alarm, fan speed and voltage lists, and door state from bit 0
 * of the general switch byte. If the parse fails, the constructor defaults remain, and FromPackage
 * returns true anyway. The values are stored as the parser gives them, even when the card is not
 * connected. WorkStatus only ever takes its constructor value.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 扫描板-监控拓展卡
    /// 读取监控拓展卡
    /// </summary>
    public class ScanBDMonitorHUBState : ScanBDMonitorItemBase
    {
        /// <summary>
        /// Starts as Normal, with invalid temperature and humidity, empty lists, disconnected and
        /// no smoke alarm. IsDoorOpen starts false as a bool default.
        /// </summary>
        public ScanBDMonitorHUBState() : base(ScanBDReadTypes.MonitorExHub_Monitor)
        {
            WorkStatus = WorkStatusType.Normal;
            MonitorHUBTemperature = new ValueInfo() { IsValid = false };
            MonitorHUBHumidity = new ValueInfo() { IsValid = false };
            FanSpeedOfMonitorCardEx = new List<ValueInfo>();
            VoltageOfMonitorCardEx = new List<ValueInfo>();
            IsConnectMonitorCardEx = false;
            SmokeWarn = new SmokeAlarmInfo() { IsSmokeAlarm = false };
        }

        /// <summary>
        /// 数据解包
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public override bool FromPackage(SdkReadRequestData pack)
        {
            byte[] data = pack.ReadData;
            // When the parser returns false, nothing below runs and the defaults stay.
            if (TGProtocolParser.ParseHubMonitorStatusByPackage(pack.BasePackage, out var tB_Tem, out var tB_Hum, out bool isConnectMonitorCard, out var smokeAlarmInfo,
                out var fanSpeedList, out var voltageList, out var generalSwitch))
            {
                IsConnectMonitorCardEx = isConnectMonitorCard;
                MonitorHUBTemperature = tB_Tem;
                MonitorHUBHumidity = tB_Hum;
                SmokeWarn = smokeAlarmInfo;
                // The fan list is stored by reference, while voltages are copied into a new list,
                // so only the fan list follows later changes the parser makes to its lists.
                FanSpeedOfMonitorCardEx = fanSpeedList;
                VoltageOfMonitorCardEx = new List<ValueInfo>();
                VoltageOfMonitorCardEx.AddRange(voltageList);

                // Closed by default, and it stays closed when no switch bits are decoded.
                IsDoorOpen = false;
                List<bool> isActiveGeneralSwitch = new List<bool>();
                // A set bit 0 marks switch 0 open and the door open; for example, 0x05 gives an
                // open door and 0x04 a closed one.
                ParseGeneralSwitch.ParseMCGeneralSwitchStatus(generalSwitch, true, out isActiveGeneralSwitch);
                if (isActiveGeneralSwitch != null && isActiveGeneralSwitch.Count > 0)
                {
                    IsDoorOpen = !isActiveGeneralSwitch[0];
                }
            }
            // Returns true whether or not the parse succeeded.
            return true;
        }

        /// <summary>
        /// 工作状态
        /// </summary>
        public WorkStatusType WorkStatus { get; set; }

        /// <summary>
        /// 监控拓展卡是否连接
        /// </summary>
        public bool IsConnectMonitorCardEx { get; set; }

        /// <summary>
        /// 电通卡温度
        /// </summary>
        public ValueInfo MonitorHUBTemperature { get; set; }

        /// <summary>
        /// 监控拓展卡湿度
        /// </summary>
        public ValueInfo MonitorHUBHumidity { get; set; }
        /// <summary>
        /// 机箱门是否开启
        /// </summary>
        public bool IsDoorOpen { get; set; }
        /// <summary>
        /// 监控拓展卡风速
        /// </summary>
        public List<ValueInfo> FanSpeedOfMonitorCardEx { get; set; }

        /// <summary>
        /// 监控拓展卡电压
        /// </summary>
        public List<ValueInfo> VoltageOfMonitorCardEx { get; set; }

        /// <summary>
        /// 烟雾报警
        /// </summary>
        public SmokeAlarmInfo SmokeWarn { get; set; }
    }
}
