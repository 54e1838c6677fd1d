/*
 * Holds the monitor extension card readings decoded from one monitor data frame: connection state,
 * fan speeds, voltages, temperature, humidity, smoke alarm, door state, raw status bytes, and the
 * mode bits found in data byte 4. The constructor sets safe defaults, either empty or invalid, so
 * the object can be used even when nothing was parsed. FromPackage replaces them only if
 * TGProtocolParser.ParseAllStatusByPackage succeeds, and it returns true in every case. If the
 * card is not connected, the fan and voltage lists keep their sizes with every entry marked
 * invalid, and temperature, humidity and smoke are cleared. ScanBDMonitorExCardStateRead builds
 * one object per read and calls FromPackage only when the request result verifies.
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
    public class ScanBDMonitorExCardState : ScanBDMonitorItemBase
    {
        /// <summary>
        /// These values remain when FromPackage is never reached or the parse fails: empty lists,
        /// null arrays, invalid temperature and humidity, no smoke, door closed, Normal, OutSide,
        /// and not master.
        /// </summary>
        public ScanBDMonitorExCardState() : base(ScanBDReadTypes.MonitorExCard_Monitor)
        {
            FanSpeedOfMonitorCardEx = new List<ValueInfo>();
            VoltageOfMonitorCardEx = new List<ValueInfo>();
            AnalogInputBytes = null;
            ModuleStatusBytes = null;
            IsConnectMonitorCardEx = false;
            TemperatureOfMonitorCard = new ValueInfo() { IsValid = false };                                  //监控拓展卡温度                        
            HumidityOfMonitorCard = new ValueInfo() { IsValid = false };                                     //监控拓展卡湿度
            SmokeWarn = new SmokeAlarmInfo() { IsSmokeAlarm = false };                                       //烟雾报警
            MonitorDataBytes = null;
            IsDoorOpen = false;
            MSRvCardStatus = MSRvCardStatusType.Normal;
            MSRvCardWork = MSRvCardWorkType.OutSide;
            IsMasterCard = false;
        }

        /// <summary>
        /// 数据解包
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public override bool FromPackage(SdkReadRequestData pack)
        {
            //监控拓展卡供电-监控拓展卡接地线脱落检测
            byte[] data = pack.ReadData;

            // One parser call fills every output. If it returns false, the object keeps its
            // defaults.
            if (TGProtocolParser.ParseAllStatusByPackage(pack.BasePackage, out var generalDeviceStatus, out var latestLightPlankDetectionStatus, out var latestConnectedLightPlankSenders,
                out bool isConnectMonitorCardEx, out var tem, out var hum, out var smokeInfo, out var fanspeedList, out var voltageList, out byte[] analoginputbytes, out var generalSwitch, out var moduleStatusBytes))
            {

                //监控拓展卡连接异常进行清空数据监控状态不可靠
                FanSpeedOfMonitorCardEx = new List<ValueInfo>();
                // Rebuilding the lists on each call stops repeated FromPackage calls from piling
                // up entries.
                VoltageOfMonitorCardEx = new List<ValueInfo>();
                // The clones keep the stored arrays apart from the arrays the parser returned.
                AnalogInputBytes = (byte[])analoginputbytes.Clone();
                ModuleStatusBytes = (byte[])moduleStatusBytes.Clone();
                // Recorded before the branch so consumers can tell whether the values that follow
                // are real.
                IsConnectMonitorCardEx = isConnectMonitorCardEx;
                if (isConnectMonitorCardEx)
                {
                    // Fan speeds are copied in parser order when the card is connected.
                    for (int i = 0; i < fanspeedList.Count; i++)
                    {
                        FanSpeedOfMonitorCardEx.Add(fanspeedList[i]);
                    }
                    // Index 0 is skipped, so the list holds voltageList.Count - 1 entries; for
                    // example, 5 parser values give 4.
                    for (int i = 1; i < voltageList.Count; i++)
                    {
                        VoltageOfMonitorCardEx.Add(voltageList[i]);
                    }
                }
                else
                {
                    //异常标识指示无效，不显示到界面上
                    for (int i = 0; i < fanspeedList.Count; i++)
                    {
                        // Invalid placeholders keep the same counts as the connected case.
                        ValueInfo isvalid = new ValueInfo();
                        isvalid.IsValid = false;
                        FanSpeedOfMonitorCardEx.Add(isvalid);
                    }
                    for (int i = 1; i < voltageList.Count; i++)
                    {
                        ValueInfo isvalid = new ValueInfo();
                        isvalid.IsValid = false;
                        VoltageOfMonitorCardEx.Add(isvalid);
                    }
                    // The parser's objects are edited here and then assigned below.
                    tem.IsValid = false;
                    hum.IsValid = false;
                    smokeInfo.IsSmokeAlarm = false;
                }
                TemperatureOfMonitorCard = tem;
                HumidityOfMonitorCard = hum;
                SmokeWarn = smokeInfo;
                // A private copy of the full raw frame is kept.
                MonitorDataBytes = (byte[])pack.BasePackage.Data.Clone();

                // Reset to closed, which stays the answer if the switch list is empty.
                IsDoorOpen = false;
                List<bool> isActiveGeneralSwitch = new List<bool>();
                // The true argument forces bit decoding. Switch 0 comes from bit 0, and a set bit
                // means open; for example, generalSwitch 0x03 gives IsDoorOpen true.
                ParseGeneralSwitch.ParseMCGeneralSwitchStatus(generalSwitch, true, out isActiveGeneralSwitch);
                if (isActiveGeneralSwitch != null && isActiveGeneralSwitch.Count > 0)
                {
                    IsDoorOpen = !isActiveGeneralSwitch[0];
                }
                // A frame of six or more bytes is needed to read byte 4. Otherwise the four mode
                // fields keep their previous values.
                if (pack.BasePackage != null && pack.BasePackage.Data.Length > 5)   //MSR卡识别
                {
                    // Each bit of byte 4 becomes 0 or 1. For example, 0x04 gives bit0 = 0, bit1 =
                    // 0, bit2 = 1 and bit3 = 0, which maps to DisableByMonitorCardAndUser, OutSide
                    // and not master.
                    int valueBit0 = pack.BasePackage.Data[4] & 0x1;
                    int valueBit1 = (pack.BasePackage.Data[4] & 0x2) >> 1;
                    int valueBit2 = (pack.BasePackage.Data[4] & 0x4) >> 2;
                    int valueBit3 = (pack.BasePackage.Data[4] & 0x8) >> 3;
                    // The status truth table on bit 0 and bit 1: 1 and 1 give Normal, 1 and 0 give
                    // DisableByMonitorCard, 0 and 1 give DisableByUser, and 0 and 0 give
                    // DisableByMonitorCardAndUser.
                    if (valueBit0 == 1)
                    {
                        if (valueBit1 == 1)
                        {
                            MSRvCardStatus = MSRvCardStatusType.Normal;
                        }
                        else
                        {
                            MSRvCardStatus = MSRvCardStatusType.DisableByMonitorCard;
                        }
                    }
                    else
                    {
                        if (valueBit1 == 1)
                        {
                            MSRvCardStatus = MSRvCardStatusType.DisableByUser;
                        }
                        else
                        {
                            MSRvCardStatus = MSRvCardStatusType.DisableByMonitorCardAndUser;
                        }
                    }
                    // Bit 2 set selects OutSide, and clear selects Inside.
                    if (valueBit2 == 1)
                    {
                        MSRvCardWork = MSRvCardWorkType.OutSide;
                    }
                    else
                    {
                        MSRvCardWork = MSRvCardWorkType.Inside;
                    }

                    if (valueBit3 == 1) // 主从摄像头卡状态：0代表从模式；1代表主模式。
                    {
                        IsMasterCard = true;
                    }
                    else
                    {
                        IsMasterCard = false;
                    }
                }
            }
            // Returns true even after a failed parse. Success is shown by the result set on the
            // object before this call.
            return true;
        }

        /// <summary>
        /// 监控拓展卡是否连接
        /// </summary>
        public bool IsConnectMonitorCardEx { get; set; }

        /// <summary>
        /// 监控拓展卡风速
        /// </summary>
        public List<ValueInfo> FanSpeedOfMonitorCardEx { get; set; }

        /// <summary>
        /// 监控拓展卡电压 第一个数据是监控卡电压
        /// </summary>
        public List<ValueInfo> VoltageOfMonitorCardEx { get; set; }

        /// <summary>
        /// 模拟量状态 3byte
        /// </summary>
        public byte[] AnalogInputBytes { get; set; }

        /// <summary>
        /// 单模块状态 共2byte
        /// </summary>
        public byte[] ModuleStatusBytes { get; set; }

        /// <summary>
        /// 电通卡温度
        /// </summary>
        public ValueInfo TemperatureOfMonitorCard { get; set; }

        /// <summary>
        /// 监控拓展卡湿度
        /// </summary>
        public ValueInfo HumidityOfMonitorCard { get; set; }

        /// <summary>
        /// 烟雾报警
        /// </summary>
        public SmokeAlarmInfo SmokeWarn { get; set; }

        /// <summary>
        /// 机箱门是否开启
        /// </summary>
        public bool IsDoorOpen { get; set; }

        /// <summary>
        /// MSRv卡状态
        /// 判断是否是MSRV摄像头
        /// 判断MSRV卡状态，启用还是禁用
        /// </summary>
        public MSRvCardStatusType MSRvCardStatus { get; set; }

        /// <summary>
        /// 当前MSRV卡工作状态
        /// </summary>
        public MSRvCardWorkType MSRvCardWork { get; set; }

        /// <summary>
        /// 监控原始数据
        /// </summary>
        public byte[] MonitorDataBytes { get; set; }


        /// <summary>
        /// 是否是主卡（MSRV）
        /// </summary>
        public bool IsMasterCard { get; set; }
    }
}
