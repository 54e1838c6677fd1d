using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系统运行状态记录数据(Record.xml)：每次刷新累加的各类故障、告警次数，生成统计Excel用
    /// </summary>
    [Serializable]
    public class SystemRunRecordData
    {
        /// <summary>系统刷新次数</summary>
        public uint SystemRefeshIndex;
        /// <summary>发送卡故障</summary>
        public uint SenderErrCount;
        /// <summary>接收卡故障</summary>
        public uint ReceiveCardErroeIndex;
        /// <summary>监控卡故障</summary>
        public uint MCStatusErrCount;
        /// <summary>温度告警</summary>
        public uint TemperatureMonitorErrorIndex;
        /// <summary>烟雾告警</summary>
        public uint SmokeMonitorErrorIndex;
        /// <summary>湿度告警</summary>
        public uint HumidityAlarmCount;
        /// <summary>箱体(排线)告警</summary>
        public uint CabinetMonitorIndex;
        /// <summary>电源告警</summary>
        public uint PowerAlarmSwitchCount;
        /// <summary>箱门告警</summary>
        public uint CabinetDoorMonitorIndex;
        /// <summary>风扇告警</summary>
        public uint FanAlarmSwitchCount;
    }
}
