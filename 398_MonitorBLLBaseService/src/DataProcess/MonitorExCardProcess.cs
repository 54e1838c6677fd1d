/*
 * Turns one scan board's extended monitor card reading into a dictionary of display items keyed by
 * SystemMonitorType. Process hands the state to FormatMonitorExCardMonitor. That method first
 * derives a read result and checks whether the card's hardware version supports the extended card,
 * then always adds a work status item. Only when the card is connected and supported does it add
 * the other items, each gated by IsFindMonitor. Per-port parameters from GetExParam supply the
 * version, the fan count and the voltage count, and screen fix info from the Ioc-resolved service
 * feeds the flat cable parse.
 */
using Monitor.BLL.Common;
using Monitor.Ioc;
using SyveTra.GigabitSystem.Monitor;
using System;
using System.Collections.Generic;
using System.Linq;
// the row-line parse (MonitorExCardFlatCableStatusHelper) and 399's MonitorExCardFlatCableState hold 079's SoketRowLineInfo
using SoketRowLineInfo = Nova.Monitoring.UI.ScannerStatusDisplay.SoketRowLineInfo;

namespace Monitor.BLL.BaseService.DataProcess
{
    class MonitorExCardProcess : MonitorProcess
    {
        private IScreenFixInfoGet _fixGet;

        public MonitorExCardProcess(MonitorReadTypeConfig config)
            : base(config)
        {
            // Resolved once from the Ioc container at construction and used only to fetch screen
            // fix info for the flat cable item.
            _fixGet = Ioc.Ioc.Get<IScreenFixInfoGet>();
        }

        public Dictionary<SystemMonitorType, MonitorItem> Process(ScanBDMonitorExCardState state)
        {
            return FormatMonitorExCardMonitor(state);
        }
        private Dictionary<SystemMonitorType, MonitorItem> FormatMonitorExCardMonitor(ScanBDMonitorExCardState state)
        {
            // Each monitor type is added at most once per call, so Dictionary.Add never meets a
            // duplicate key here.
            Dictionary<SystemMonitorType, MonitorItem> oneScanBoardMonitorInfo = new Dictionary<SystemMonitorType, MonitorItem>();
            // A null state yields null rather than an empty dictionary, so callers must check for
            // null.
            if (state != null)
            {
                // Only ReadrequestFailed changes the result; ItemNotExist and every other result
                // leave NoRead, and this value is copied into each item built below.
                ReadResultStateType resultState = ReadResultStateType.NoRead;

                if (state.Result == MonitorReadResult.ReadrequestFailed)
                {
                    resultState = ReadResultStateType.ReadFail;
                }
                else if (state.Result == MonitorReadResult.ItemNotExist)
                {
                    resultState = ReadResultStateType.NoRead;
                }

                // The first parameter configured for this sender, port and connect index is
                // compared as a hardware version; with no parameters the card is taken as
                // supported.
                List<int> mainExParams = GetExParam(SystemMonitorType.MonitorExCardWorkStatus, state.Address.SenderIndex, state.Address.PortIndex, state.Address.ConnectIndex);
                bool hasMonitorEx = true;
                if (mainExParams != null && mainExParams.Count > 0)
                {
                    // Example: a value below (int)HardwareVersion.V2_2 sets hasMonitorEx false, so
                    // the work state becomes NotConnect and no other item is added.
                    hasMonitorEx = mainExParams[0] >= (int)HardwareVersion.V2_2;
                }


                // Added for every non-null state: NotConnect when the version is too old,
                // otherwise Work if the card reports a connection and Trouble if not.
                oneScanBoardMonitorInfo.Add(
                    SystemMonitorType.MonitorExCardWorkStatus,
                    new MonitorExCardWorkStatus()
                    {
                        WorkState =
                            !hasMonitorEx ? DeviceWorkStateType.NotConnect :
                            state.IsConnectMonitorCardEx ? DeviceWorkStateType.Work : DeviceWorkStateType.Trouble,
                        ReadResultState = resultState,
                    });

                // Every item below needs both a connected card and a supported version; otherwise
                // the dictionary holds only the work status.
                if (state.IsConnectMonitorCardEx && hasMonitorEx)
                {
                    if (IsFindMonitor(SystemMonitorType.FanSpeed))
                    {
                        // With no fan readings the fan item is left out entirely.
                        if (state.FanSpeedOfMonitorCardEx != null && state.FanSpeedOfMonitorCardEx.Count > 0)
                        {
                            FanSpeedValues value = new FanSpeedValues();

                            List<int> oemParams =
                                GetExParam(SystemMonitorType.FanSpeed, state.Address.SenderIndex, state.Address.PortIndex, state.Address.ConnectIndex);
                            // The count comes from the first parameter, and a configured 0 is
                            // raised to 1; with no parameters the count stays 0 and the loop adds
                            // nothing.
                            int fanSpeedCount = 0;
                            if (oemParams != null && oemParams.Count > 0)
                            {
                                fanSpeedCount = oemParams[0];
                                if (fanSpeedCount == 0)
                                    fanSpeedCount = 1;
                            }

                            // Bounded by both the configured count and the readings present.
                            // Example: a count of 3 with 2 readings gives 2 speeds, and an invalid
                            // reading is stored as 0.
                            for (int i = 0; i < fanSpeedCount && i < state.FanSpeedOfMonitorCardEx.Count; i++)
                            {
                                value.FanSpeeds.Add(state.FanSpeedOfMonitorCardEx[i].IsValid ?
                                    (int)state.FanSpeedOfMonitorCardEx[i].Value : 0);
                            }

                            // Added even when the loop produced no speeds, as happens with no
                            // parameters.
                            oneScanBoardMonitorInfo.Add(SystemMonitorType.FanSpeed, new FanSpeedStatus() { FanSpeed = value });

                        }
                    }
                    if (IsFindMonitor(SystemMonitorType.Smoke))
                    {
                        oneScanBoardMonitorInfo.Add(SystemMonitorType.Smoke, new SmokeState()
                        {
                            ReadResultState = resultState,
                            IsAlarm = state.SmokeWarn.IsSmokeAlarm
                        });
                    }
                    if (IsFindMonitor(SystemMonitorType.DoorStatus))
                    {
                        oneScanBoardMonitorInfo.Add(SystemMonitorType.DoorStatus, new DoorStatus()
                        {
                            ReadResultState = resultState,
                            IsOpen = state.IsDoorOpen
                        });
                    }
                    if (IsFindMonitor(SystemMonitorType.MonitorExCardFlatCableStatus))
                    {
                        // Needs both screen fix info for the configured address and a status
                        // environment built from it; if either is null, the flat cable item is
                        // skipped.
                        ScreenFixInfo value = _fixGet.GetScreenDefineFixInfo(_config.Address);
                        if (value != null)
                        {
                            MonitorExCardFlatCableStatusEnvironment environment = EnvironmentHelper.GetStatusEnvironment(state, value);
                            if (environment != null)
                            {
                                // The raw module status bytes are decoded into per-socket row line
                                // info against that environment.
                                List<SoketRowLineInfo> lineInfo = MonitorExCardFlatCableStatusHelper.GetSoketRowLineInfo(state.ModuleStatusBytes, environment);

                                oneScanBoardMonitorInfo.Add(SystemMonitorType.MonitorExCardFlatCableStatus, new MonitorExCardFlatCableState()
                                {
                                    ReadResultState = resultState,
                                    SoketRowLineStatusList = lineInfo
                                });
                            }
                        }
                    }

                    if (IsFindMonitor(SystemMonitorType.MonitorExCardVoltage))
                    {
                        // Uses only the first voltage reading; a null or empty list gives IsValid
                        // false and Value 0.
                        oneScanBoardMonitorInfo.Add(SystemMonitorType.MonitorExCardVoltage, new MonitorExCardWorkVoltage()
                        {
                            ReadResultState = resultState,
                            Value = new VoltageValue()
                            {
                                IsValid = state.VoltageOfMonitorCardEx == null || state.VoltageOfMonitorCardEx.Count <= 0 ? false : state.VoltageOfMonitorCardEx[0].IsValid,
                                Value = state.VoltageOfMonitorCardEx == null || state.VoltageOfMonitorCardEx.Count <= 0 ? 0 : state.VoltageOfMonitorCardEx[0].Value
                            }
                        });
                    }

                    if (IsFindMonitor(SystemMonitorType.MonitorExCardTemperature))
                    {
                        oneScanBoardMonitorInfo.Add(SystemMonitorType.MonitorExCardTemperature, new MonitorExCardTemperature()
                        {
                            ReadResultState = resultState,
                            Value = new TemperatureValue()
                            {
                                IsValid = state.TemperatureOfMonitorCard.IsValid,
                                Value = state.TemperatureOfMonitorCard.Value
                            }
                        });
                    }

                    if (IsFindMonitor(SystemMonitorType.MonitorExCardHumidity))
                    {
                        oneScanBoardMonitorInfo.Add(SystemMonitorType.MonitorExCardHumidity, new MonitorExCardHumidity()
                        {
                            ReadResultState = resultState,
                            Value = new HumidityValue()
                            {
                                IsValid = state.HumidityOfMonitorCard.IsValid,
                                Value = state.HumidityOfMonitorCard.Value
                            }
                        });
                    }

                    if (IsFindMonitor(SystemMonitorType.MonitorExCardMonitorVoltage))
                    {
                        List<int> oemParams =
                            GetExParam(SystemMonitorType.MonitorExCardMonitorVoltage, state.Address.SenderIndex, state.Address.PortIndex, state.Address.ConnectIndex);

                        // An empty MonitorVoltages is still added when there are no readings or no
                        // parameters.
                        MonitorVoltages value = new MonitorVoltages();

                        if (state.VoltageOfMonitorCardEx != null && state.VoltageOfMonitorCardEx.Count > 0)
                        {
                            // Here the first parameter sets how many voltages to copy, and 0 is
                            // not raised; no parameters means zero entries. Example: a parameter
                            // of 2 with 4 readings copies readings 0 and 1.
                            int fanSpeedCount = 0;
                            if (oemParams != null && oemParams.Count > 0)
                            {
                                fanSpeedCount = oemParams[0];
                            }

                            for (int i = 0; i < fanSpeedCount && i < state.VoltageOfMonitorCardEx.Count; i++)
                            {
                                value.VoltageValues.Add(new VoltageValue()
                                {
                                    IsValid = state.VoltageOfMonitorCardEx[i].IsValid,
                                    Value = state.VoltageOfMonitorCardEx[i].Value
                                });
                            }
                        }

                        oneScanBoardMonitorInfo.Add(SystemMonitorType.MonitorExCardMonitorVoltage,
                            new MonitorExCardMonitorVoltage()
                            {
                                ReadResultState = resultState,
                                Values = value
                            });
                    }
                }
                return oneScanBoardMonitorInfo;
            }
            return null;
        }
    }
}
