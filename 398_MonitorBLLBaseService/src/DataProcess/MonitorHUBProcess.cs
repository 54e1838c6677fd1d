/*
 * Turns one monitoring-hub reading into a dictionary keyed by monitor type, with at most one item
 * per type. Process hands the state to FormatMonitorHUBMonitor, which maps the read result and
 * always records the hub's connection status. Only when the hub reports a connection to the
 * extension card does it add fan, smoke, door, flat-cable, voltage, temperature and
 * monitor-voltage items, each for a type that IsFindMonitor accepts. Fan-speed scaling and the
 * number of monitor voltages come from the first value GetExParam returns for the hub's sender,
 * port and connect indexes. RGBIndexInfo only holds four indexes that start at -1.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Monitor;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService.DataProcess
{
    public class RGBIndexInfo
    {
        public int RIndex = -1;

        public int GIndex = -1;

        public int BIndex = -1;

        public int VRIndex = -1;
    }
    /// <summary>
    /// Holds no state of its own; the config goes only to the base constructor.
    /// </summary>
    internal class MonitorHUBProcess : MonitorProcess
    {
        public MonitorHUBProcess(MonitorReadTypeConfig config)
            : base(config)
        { 
        }

        /// <summary>
        /// Returns null for a null state, otherwise a fresh dictionary on each call.
        /// </summary>
        public Dictionary<SystemMonitorType, MonitorItem> Process(ScanBDMonitorHUBState state)
        { 
            return FormatMonitorHUBMonitor(state);
        }

        /// <summary>
        /// 转换监控HUB监控数据
        /// </summary>
        private Dictionary<SystemMonitorType, MonitorItem> FormatMonitorHUBMonitor(ScanBDMonitorHUBState state)
        {
            // Created before the null check but returned only when state is non-null.
            Dictionary<SystemMonitorType, MonitorItem> result = new Dictionary<SystemMonitorType, MonitorItem>();
            if (state != null)
            {
                // 读数据结果
                ReadResultStateType readResult = ReadResultStateType.ReadComplate;
                // Timeout and Abort both count as a failed read; every other result stays
                // ReadComplate. The same value is put on each item below that carries a
                // ReadResultState.
                if (state.Result == MonitorReadResult.Timeout)
                {
                    readResult = ReadResultStateType.ReadFail;
                }
                else if (state.Result == MonitorReadResult.Abort)
                {
                    readResult = ReadResultStateType.ReadFail;
                }

                // Added without any condition, so a disconnected hub still reports its status,
                // just with no other items.
                result.Add(SystemMonitorType.MonitorHubWorkStatus, new MonitorHUBWorkStatus() { WorkState = (state.IsConnectMonitorCardEx ? DeviceWorkStateType.Connected : DeviceWorkStateType.Disconnected) ,ReadResultState = readResult });
                if (state.IsConnectMonitorCardEx)
                {
                    // 风扇状态
                    if (IsFindMonitor(SystemMonitorType.FanSpeed))
                    {
                        // When the fan list is null or empty, no fan item is added at all.
                        if (state.FanSpeedOfMonitorCardEx != null && state.FanSpeedOfMonitorCardEx.Count > 0)
                        {
                            FanSpeedValues values = new FanSpeedValues();
                            List<int> exParams = GetExParam(SystemMonitorType.FanSpeed, state.Address.SenderIndex, state.Address.PortIndex, state.Address.ConnectIndex);
                            // The divisor defaults to 1, and a configured 0 is also replaced by 1,
                            // so the division below never divides by zero.
                            int param = 1;
                            if (exParams != null && exParams.Count > 0)
                            {
                                param = exParams[0];
                                if (param == 0)
                                {
                                    param = 1;
                                }
                            }
                            foreach (var fan in state.FanSpeedOfMonitorCardEx)
                            {
                                // Example: a valid raw value of 3001 with divisor 2 gives 1500
                                // after integer division. An invalid fan is reported as 0, so
                                // positions in FanSpeeds still match the input list.
                                values.FanSpeeds.Add(fan.IsValid ? (int)fan.Value / param : 0);
                            }
                            result.Add(SystemMonitorType.FanSpeed, new FanSpeedStatus() { FanSpeed = values });
                        }
                    }

                    // 烟感状态
                    if (IsFindMonitor(SystemMonitorType.Smoke))
                    {
                        result.Add(SystemMonitorType.Smoke, new SmokeState() { ReadResultState = readResult, IsAlarm = state.SmokeWarn.IsSmokeAlarm });
                    }

                    // 箱门状态
                    if (IsFindMonitor(SystemMonitorType.DoorStatus))
                    {
                        result.Add(SystemMonitorType.DoorStatus, new DoorStatus() { ReadResultState = readResult, IsOpen = state.IsDoorOpen });
                    }

                    // 排线状态
                    if (IsFindMonitor(SystemMonitorType.MonitorExCardFlatCableStatus))
                    {
                        // Only the read result is carried; no cable data is taken from the hub
                        // state here.
                        result.Add(SystemMonitorType.MonitorExCardFlatCableStatus,
                            new MonitorExCardFlatCableState() { ReadResultState = readResult });
                    }

                    // HUB卡工作电压
                    if (IsFindMonitor(SystemMonitorType.MonitorExCardVoltage))
                    {
                        // Only the first voltage reading is used. With no readings, the value is
                        // marked invalid and set to 0.
                        result.Add(SystemMonitorType.MonitorExCardVoltage, new MonitorExCardWorkVoltage()
                                                {
                                                    ReadResultState = readResult,
                                                    Value = new VoltageValue()
                                                    {
                                                        IsValid = state.VoltageOfMonitorCardEx != null && state.VoltageOfMonitorCardEx.Count > 0 ? state.VoltageOfMonitorCardEx[0].IsValid : false,
                                                        Value = state.VoltageOfMonitorCardEx != null && state.VoltageOfMonitorCardEx.Count > 0 ? state.VoltageOfMonitorCardEx[0].Value : 0,
                                                    }
                                                });
                    }

                    // 监控卡温度
                    if (IsFindMonitor(SystemMonitorType.MonitorExCardTemperature))
                    {
                        result.Add(SystemMonitorType.MonitorExCardTemperature, new MonitorExCardTemperature()
                                                {
                                                    ReadResultState = readResult,
                                                    Value = new TemperatureValue()
                                                    {
                                                        IsValid = state.MonitorHUBTemperature.IsValid,
                                                        Value = state.MonitorHUBTemperature.Value,
                                                    }
                                                });
                    }

                    // 监控电压
                    if (IsFindMonitor(SystemMonitorType.MonitorExCardMonitorVoltage))
                    {
                        List<int> exParams = GetExParam(SystemMonitorType.MonitorExCardMonitorVoltage, state.Address.SenderIndex,
                                                        state.Address.PortIndex, state.Address.ConnectIndex);
                        MonitorVoltages values = new MonitorVoltages();
                        if (state.VoltageOfMonitorCardEx != null && state.VoltageOfMonitorCardEx.Count > 0)
                        {
                            // paramCount defaults to 0, so without an extended parameter the list
                            // stays empty, but the item is still added.
                            int paramCount = 0;
                            if (exParams != null && exParams.Count > 0)
                            {
                                paramCount = exParams[0];
                            }
                            // Takes the smaller of the parameter and the reading count. Example: a
                            // parameter of 3 with two readings yields two values; a parameter of 1
                            // with four readings yields only the first.
                            for (int i = 0; i < paramCount && i < state.VoltageOfMonitorCardEx.Count; i++)
                            {
                                values.VoltageValues.Add(new VoltageValue() { IsValid = state.VoltageOfMonitorCardEx[i].IsValid, Value = state.VoltageOfMonitorCardEx[i].Value });
                            }
                        }
                        result.Add(SystemMonitorType.MonitorExCardMonitorVoltage, new MonitorExCardMonitorVoltage()
                                                {
                                                    ReadResultState = readResult,
                                                    Values = values
                                                });
                    }
                }

                return result;
            }
            return null;
        }
    }
}
