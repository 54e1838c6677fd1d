/*
 * Totals the hardware monitoring results for each physical display into fault and alarm counts,
 * pushes them to listeners and the error panel, and switches which monitor view the form shows.
 * GetAllFaultAndAlarmInfo resets the validity flags, counts sender DVI errors per controller key,
 * and then takes one of two paths. With no cached scan-board data it only works out which monitor
 * types need refreshing. Otherwise it walks every scanner region of every display and adds the
 * counts to _curFaultInfoDic and _curAlarmInfoDic under the display's name.
 * UpdateFaultAndAlarmInfo only reports what those dictionaries and the shared _curMonitorTypeInfo
 * and _curMonitorValidInfo objects already hold. The view-switching methods pick the per-display
 * settings object by the same IsConfigInfoSame rule.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.GigabitController;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Xml;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Monitor;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示硬件状态的监控窗体。
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : Form, ILCTFunctionForm
    {
        #region 私有方法

        #region 计算故障和告警
        /// <summary>
        /// 获取每一套子屏的故障和告警信息。
        /// </summary>
        /// <param name="isNeedRestRefreshType">是否需要重置刷新类型。</param>
        private void GetAllFaultAndAlarmInfo(Boolean isNeedRestRefreshType)
        {
            // InitAllMonitorInfo runs before either guard, so it runs even when the method then
            // returns without counting anything.
            InitAllMonitorInfo(false, false);
            // When there is no display info, or no system monitoring data, the refresh-type flags,
            // validity flags and fault dictionaries are left as they were.
            if (!_isHasDisplayInfo)
            {
                return;
            }
            if (_monitorSysData == null)
            {
                return;
            }

            // 重新设置刷新类型，直接刷新。 
            if (isNeedRestRefreshType)
            {
                // A reset keeps only sender DVI and scan-board status switched on and clears every
                // other refresh type. The loops below switch a type back on only when some display
                // monitors it. Without a reset, types left on from an earlier run stay on.
                _curMonitorTypeInfo.IsUpdateSenderDVI = true;
                _curMonitorTypeInfo.IsUpdateSBStatus = true;
                _curMonitorTypeInfo.IsUpdateFan = false;
                _curMonitorTypeInfo.IsUpdateHumidity = false;
                _curMonitorTypeInfo.IsUpdateMCStatus = false;
                _curMonitorTypeInfo.IsUpdatePower = false;
                _curMonitorTypeInfo.IsUpdateRowLine = false;
                _curMonitorTypeInfo.IsUpdateSmoke = false;
                _curMonitorTypeInfo.IsUpdateTemperature = false;
                _curMonitorTypeInfo.IsUpdateGeneralStatus = false;
            }
            // Every validity flag starts false on each run and becomes true only when at least one
            // real reading of that kind turns up below. Listeners can then tell "no data" apart
            // from "all normal".
            _curMonitorValidInfo.IsSenderDVIValid = false;
            _curMonitorValidInfo.IsFanValid = false;
            _curMonitorValidInfo.IsHumidityValid = false;
            _curMonitorValidInfo.IsMCStatusValid = false;
            _curMonitorValidInfo.IsPowerValid = false;
            _curMonitorValidInfo.IsRowLineValid = false;
            _curMonitorValidInfo.IsSmokeValid = false;
            _curMonitorValidInfo.IsSBStatusValid = false;
            _curMonitorValidInfo.IsTemperatureValid = false;
            _curMonitorValidInfo.IsGeneralStatusValid = false;

            // These two objects are replaced for each controller and for each display, so counts
            // never leak from one key into the next.
            MonitorErrData curFaultInfo = new MonitorErrData();
            MonitorErrData curAlarmInfo = new MonitorErrData();
            Boolean isSetFault = false;
            Boolean isSetAlarm = false;

            #region 解析控制器下所有模组发送卡和不连接发送卡的异常次数（类似故障）
            // Sender DVI check: for each controller key, Unknown entries are skipped and do not
            // make the data valid, and each Error entry adds one. For example, the statuses
            // [Unknown, Error, Error] mark the data valid and store a count of 2 under that
            // controller key. A list of only Unknown entries stores nothing.
            if (_senderStatusDic != null && _senderStatusDic.Count > 0)
            {
                foreach (String monitorKey in _senderStatusDic.Keys)
                {
                    if (_senderStatusDic[monitorKey] == null ||
                        _senderStatusDic[monitorKey].Count <= 0)
                    {
                        continue;
                    }
                    // A fresh object per controller keeps SenderDviExceptionCnt counted from zero
                    // for that key alone.
                    curFaultInfo = new MonitorErrData();
                    for (int i = 0; i < _senderStatusDic[monitorKey].Count; i++)
                    {
                        // 未检测状态
                        if (WorkStatusType.Unknown == _senderStatusDic[monitorKey][i])
                        {
                            continue;
                        }
                        _curMonitorValidInfo.IsSenderDVIValid = true;
                        if (WorkStatusType.Error == _senderStatusDic[monitorKey][i])
                        {
                            curFaultInfo.SenderDviExceptionCnt++;
                        }
                    }
                    // Only controllers with at least one error get an entry, so an empty fault
                    // dictionary means no sender DVI errors were seen.
                    if (curFaultInfo.SenderDviExceptionCnt != 0)
                    {
                        _curFaultInfoDic.Add(monitorKey, curFaultInfo);
                    }
                }
            }
            #endregion
            // Holds the settings for the display being processed. It is chosen again for each
            // display in both branches below.
            OneDisplayMonitorSysData displayMonitorSysData = null;

            //如果_monitorDataDicDic为空，说明程序刚启动，没有存储任何监控信息，所有的区域都需要刷新
            if (_monitorDataDicDic == null || _monitorDataDicDic.Count <= 0)
            {
                // 重新赋值刷新类型 
                for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                {
                    // With a shared configuration, every display uses SameMonitorSysData.
                    // Otherwise the settings at index i are used, and a default object is appended
                    // when the list is short so that indexes stay matched to displays. For
                    // example, with three displays and two settings entries, a new entry is added
                    // at i = 2.
                    if (_monitorSysData.IsConfigInfoSame)
                    {
                        displayMonitorSysData = _monitorSysData.SameMonitorSysData;
                    }
                    else
                    {
                        if (i >= _monitorSysData.AllDisplayMonitorSysDataList.Count)
                        {
                            displayMonitorSysData = new OneDisplayMonitorSysData();
                            _monitorSysData.AllDisplayMonitorSysDataList.Add(displayMonitorSysData);
                        }
                        else
                        {
                            displayMonitorSysData = _monitorSysData.AllDisplayMonitorSysDataList[i];
                        }
                    }
                    // 设置刷新类型 
                    if (displayMonitorSysData.IsUpdateFan)
                    {
                        // Refresh types are OR-ed across displays: if any one display monitors
                        // fans, the fan refresh is switched on for the whole form.
                        _curMonitorTypeInfo.IsUpdateFan = true;
                    }
                    if (displayMonitorSysData.IsUpdateHumidity)
                    {
                        _curMonitorTypeInfo.IsUpdateHumidity = true;
                    }
                    if (displayMonitorSysData.IsUpdateMCStatus)
                    {
                        _curMonitorTypeInfo.IsUpdateMCStatus = true;
                    }
                    //目前不支持读取电压的也尝试去读取外部电压，这一块先放到一起了
                    if (displayMonitorSysData.IsUpdateMCVoltage || displayMonitorSysData.IsDisplaySBValtage)
                    {
                        // On this first-run path, power refresh is switched on by either
                        // module-controller voltage or the scan-board voltage display.
                        _curMonitorTypeInfo.IsUpdatePower = true;
                    }
                    if (displayMonitorSysData.IsUpdateRowLine)
                    {
                        _curMonitorTypeInfo.IsUpdateRowLine = true;
                    }
                    if (displayMonitorSysData.IsUpdateTemperature)
                    {
                        _curMonitorTypeInfo.IsUpdateTemperature = true;
                    }
                    if (displayMonitorSysData.IsUpdateSmoke)
                    {
                        _curMonitorTypeInfo.IsUpdateSmoke = true;
                    }
                    if (displayMonitorSysData.IsUpdateGeneralStatus)
                    {
                        _curMonitorTypeInfo.IsUpdateGeneralStatus = true;
                    }
                }
            }
            #region 统计故障和告警
            else
            {
                // Counting path. These locals are declared once and reused for every region of
                // every display. Each one is overwritten before it is read.
                UInt32 curFanCnt = 0;
                UInt32 curPowerCnt = 0;
                ScannerMonitorData curSmdMohitorData = null;
                ScanBoardRegionInfo curSBRegionInfo = null;
                String curSmdMohitorKey = "";
                String curOnlyMonitorKey = "";
                Boolean isSetFanAlarm = false;
                UInt32 curSetFanAlarmCnt = 0;
                ScanBdAllModuleRowLineStatus curRowLineStatus = null;
                List<Boolean> generalStatusList = null;
                VirtualModeType realModeType = VirtualModeType.Unknown;
                MonitorInfoResult monitorInfoResult = MonitorInfoResult.InfoNormal;
                ValueCompareResult tempCompareResult = ValueCompareResult.CompareEqual;
                TempAndHumiStatisticsInfo curStatiTempAndhumiInfo = null;
                int smokeAlarmCnt = 0;

                // One pass per physical display. Each pass fills one temperature entry and one
                // smoke entry and may add fault and alarm entries under that display's name.
                for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                {
                    if (_monitorSysData.IsConfigInfoSame)
                    {
                        displayMonitorSysData = _monitorSysData.SameMonitorSysData;
                        // With a shared configuration, the fan and power count type and the
                        // per-scan-board count dictionary are cleared on the shared object before
                        // each display's regions are processed. This happens before
                        // GetMonitorFanCnt and GetMonitorPowerCnt read them below.
                        displayMonitorSysData.MCFanInfo.CountType = ScanBdMonitoredParamCountType.Nulll;
                        displayMonitorSysData.MCFanInfo.CountDicOfScanBd = null;
                        displayMonitorSysData.MCPowerInfo.CountType = ScanBdMonitoredParamCountType.Nulll;
                        displayMonitorSysData.MCPowerInfo.CountDicOfScanBd = null;
                    }
                    else
                    {
                        if (i >= _monitorSysData.AllDisplayMonitorSysDataList.Count)
                        {
                            displayMonitorSysData = new OneDisplayMonitorSysData();
                            _monitorSysData.AllDisplayMonitorSysDataList.Add(displayMonitorSysData);
                        }
                        else
                        {
                            displayMonitorSysData = _monitorSysData.AllDisplayMonitorSysDataList[i];
                        }
                    }

                    // Per-display accumulators: temperature and humidity statistics, fault and
                    // alarm counts, their "has any" flags and the smoke count all start empty for
                    // each display.
                    curStatiTempAndhumiInfo = new TempAndHumiStatisticsInfo();
                    curFaultInfo = new MonitorErrData();
                    curAlarmInfo = new MonitorErrData();
                    isSetFault = false;
                    isSetAlarm = false;
                    smokeAlarmCnt = 0;

                    // The walk goes from controller key, to LED screen (j), to scanner region (t).
                    // Null screens and null regions are skipped without counting.
                    foreach (String monitorKey in _physicalDisplayInfoList[i].LedInfoDic.Keys)
                    {
                        if (_physicalDisplayInfoList[i].LedInfoDic[monitorKey] == null)
                        {
                            continue;
                        }
                        for (int j = 0; j < _physicalDisplayInfoList[i].LedInfoDic[monitorKey].Count; j++)
                        {
                            if (_physicalDisplayInfoList[i].LedInfoDic[monitorKey][j] == null)
                            {
                                continue;
                            }
                            // The screen's virtual mode is kept because row-line parsing further
                            // down needs it for each region on that screen.
                            realModeType = _physicalDisplayInfoList[i].LedInfoDic[monitorKey][j].VirtualMode;
                            for (int t = 0; t < _physicalDisplayInfoList[i].LedInfoDic[monitorKey][j].ScannerCount; t++)
                            {
                                // A region whose SenderIndex is Byte.MaxValue is skipped just like
                                // a null region, so it never reaches the key lookup.
                                if (_physicalDisplayInfoList[i].LedInfoDic[monitorKey][j][t] == null ||
                                    _physicalDisplayInfoList[i].LedInfoDic[monitorKey][j][t].SenderIndex == Byte.MaxValue)
                                {
                                    continue;
                                }
                                // The region is cloned before use. Its sender, port and connect
                                // indexes build the key into the controller's monitor data.
                                // Prefixing the controller key gives curOnlyMonitorKey: for
                                // example, controller "C1" and data key k give "C1-k", which is
                                // used for the per-region fan and power counts.
                                curSBRegionInfo = (ScanBoardRegionInfo)_physicalDisplayInfoList[i].LedInfoDic[monitorKey][j][t].Clone();
                                curSmdMohitorKey = _monitorHWStatus.GetMonitorDataDicKey(curSBRegionInfo.SenderIndex,
                                                                                        curSBRegionInfo.PortIndex,
                                                                                        curSBRegionInfo.ConnectIndex);
                                curOnlyMonitorKey = monitorKey + "-" + curSmdMohitorKey;
                                // A region is counted only if its controller has cached data for
                                // this key and that controller's last status read succeeded. Data
                                // from a failed read therefore adds no faults or alarms.
                                if (_monitorDataDicDic == null || !_monitorDataDicDic.ContainsKey(monitorKey) ||
                                    _monitorDataDicDic[monitorKey] == null ||
                                   !_monitorDataDicDic[monitorKey].ContainsKey(curSmdMohitorKey) ||
                                   !_monitorResInfDic.ContainsKey(monitorKey) ||
                                   !_monitorResInfDic[monitorKey].IsReadStatusSuccess)
                                {
                                    continue;
                                }
                                // A null cached entry still gets an empty object, but all the
                                // counting sits in the else branch, so such a region adds nothing.
                                if (_monitorDataDicDic[monitorKey][curSmdMohitorKey] == null)
                                {
                                    curSmdMohitorData = new ScannerMonitorData();
                                }
                                else
                                {
                                    // The statistics calls below work on a clone of the cached
                                    // data rather than on the stored entry.
                                    curSmdMohitorData = (ScannerMonitorData)_monitorDataDicDic[monitorKey][curSmdMohitorKey].Clone();
                                    //发送卡板载状态
                                    if (displayMonitorSysData.IsUpdateSBStatus)
                                    {
                                        // Scan-board status counts as valid as soon as it is
                                        // monitored, whatever the result. An alarm result and an
                                        // error result both count as a fault, not an alarm.
                                        _curMonitorValidInfo.IsSBStatusValid = true;
                                        _curMonitorTypeInfo.IsUpdateSBStatus = true;
                                        StatisticsMonitorInfo.GetSBStatusFaultInfo(curSmdMohitorData, out monitorInfoResult);
                                        if (monitorInfoResult == MonitorInfoResult.InfoAlarm ||
                                           monitorInfoResult == MonitorInfoResult.InfoError)
                                        {
                                            isSetFault = true;
                                            curFaultInfo.SBStatusErrCount++;
                                        }
                                    }

                                    // 统计温湿度
                                    StatisticsMonitorInfo.CaculateTempStatisticsInfo(curSmdMohitorData, displayMonitorSysData.TemperatureThreshold,
                                       out tempCompareResult, out monitorInfoResult, ref curStatiTempAndhumiInfo);

                                    // The temperature statistics above are gathered for every
                                    // counted region, even when temperature is not monitored. The
                                    // monitorInfoResult from that call is what decides this
                                    // branch. InfoNone means no reading, so the data does not
                                    // become valid.
                                    if (displayMonitorSysData.IsUpdateTemperature)
                                    {
                                        _curMonitorTypeInfo.IsUpdateTemperature = true;
                                        if (monitorInfoResult != MonitorInfoResult.InfoNone)
                                        {
                                            _curMonitorValidInfo.IsTemperatureValid = true;
                                            if (monitorInfoResult == MonitorInfoResult.InfoAlarm)
                                            {
                                                isSetAlarm = true;
                                                curAlarmInfo.TemperatureAlarmCount++;
                                            }
                                        }
                                    }
                                    if (displayMonitorSysData.IsUpdateHumidity)
                                    {
                                        _curMonitorTypeInfo.IsUpdateHumidity = true;
                                        // Humidity overwrites monitorInfoResult with its own
                                        // result, so the temperature result is no longer available
                                        // after this point.
                                        StatisticsMonitorInfo.GetHumidityAlarmInfo(curSmdMohitorData,
                                        displayMonitorSysData.HumidityThreshold, out monitorInfoResult);
                                        if (monitorInfoResult != MonitorInfoResult.InfoNone)
                                        {
                                            _curMonitorValidInfo.IsHumidityValid = true;
                                            if (monitorInfoResult == MonitorInfoResult.InfoAlarm)
                                            {
                                                isSetAlarm = true;
                                                curAlarmInfo.HumidityAlarmCount++;
                                            }
                                        }
                                    }
                                    if (displayMonitorSysData.IsUpdateMCStatus)
                                    {
                                        // Module-controller status, like scan-board status, counts
                                        // both alarm and error as a fault, and it is valid
                                        // whenever it is monitored.
                                        _curMonitorValidInfo.IsMCStatusValid = true;
                                        _curMonitorTypeInfo.IsUpdateMCStatus = true;
                                        StatisticsMonitorInfo.GetMCStatusFaultInfo(curSmdMohitorData, out monitorInfoResult);
                                        if (monitorInfoResult == MonitorInfoResult.InfoAlarm ||
                                           monitorInfoResult == MonitorInfoResult.InfoError)
                                        {
                                            isSetFault = true;
                                            curFaultInfo.MCStatusErrCount++;
                                        }
                                    }
                                    // Smoke alarms are counted into smokeAlarmCnt for every
                                    // region, whatever the settings. That count goes into
                                    // _curSmokeAlarmCntList even when smoke does not appear among
                                    // the alarms.
                                    StatisticsMonitorInfo.GetSmokeAlarmInfo(curSmdMohitorData, out monitorInfoResult);
                                    if (monitorInfoResult == MonitorInfoResult.InfoAlarm)
                                    {
                                        smokeAlarmCnt++;
                                    }
                                    // Smoke, fan, row-line, power and switch checks each also need
                                    // IsUpdateMCStatus. With module-controller status off, none of
                                    // them set refresh flags or counts on this path.
                                    if (displayMonitorSysData.IsUpdateMCStatus && displayMonitorSysData.IsUpdateSmoke)
                                    {
                                        _curMonitorTypeInfo.IsUpdateSmoke = true;
                                        if (monitorInfoResult != MonitorInfoResult.InfoNone)
                                        {
                                            _curMonitorValidInfo.IsSmokeValid = true;
                                            if (monitorInfoResult == MonitorInfoResult.InfoAlarm)
                                            {
                                                isSetAlarm = true;
                                                curAlarmInfo.SmokeAlarmCount++;
                                            }
                                        }

                                    }
                                    // 风扇告警
                                    if (displayMonitorSysData.IsUpdateMCStatus && displayMonitorSysData.IsUpdateFan)
                                    {
                                        _curMonitorTypeInfo.IsUpdateFan = true;
                                        // Only regions with a connected module controller are
                                        // checked. Unconnected regions leave the fan refresh on
                                        // but add no count.
                                        if (curSmdMohitorData.IsConnectMC)
                                        {
                                            // The expected fan count for this region comes from
                                            // MCFanInfo, looked up by curOnlyMonitorKey. The
                                            // returned flag sets validity, while a non-zero
                                            // returned count sets the alarm. For example, a result
                                            // of (true, 2) adds 2 to FanAlarmSwitchCount and marks
                                            // both, and (true, 0) only marks fan data as valid.
                                            curFanCnt = GetMonitorColorAndValue.GetMonitorFanCnt(displayMonitorSysData.MCFanInfo, curOnlyMonitorKey);
                                            StatisticsMonitorInfo.GetFanAlarmInfo(curSmdMohitorData, curFanCnt, displayMonitorSysData.MCFanInfo.AlarmThreshold,
                                                 out isSetFanAlarm, out curSetFanAlarmCnt);
                                            curAlarmInfo.FanAlarmSwitchCount += curSetFanAlarmCnt;
                                            if (isSetFanAlarm)
                                            {
                                                _curMonitorValidInfo.IsFanValid = true;
                                            }
                                            if (curSetFanAlarmCnt != 0)
                                            {
                                                isSetAlarm = true;
                                            }
                                        }
                                    }
                                    // 行列线
                                    if (displayMonitorSysData.IsUpdateMCStatus && displayMonitorSysData.IsUpdateRowLine)
                                    {
                                        _curMonitorTypeInfo.IsUpdateRowLine = true;
                                        if (curSmdMohitorData.IsConnectMC)
                                        {
                                            // Row-line status is judged only when the scan-board
                                            // data parses for this virtual mode. An error result
                                            // is a fault, counted in SoketAlarmCount, and an alarm
                                            // result is ignored here.
                                            if (ParseModuleRowLineData.ParseScanBoardRowLineData(curSmdMohitorData,
                                                realModeType, out curRowLineStatus))
                                            {
                                                StatisticsMonitorInfo.GetRowLineFaultInfo(curSmdMohitorData, curRowLineStatus, out monitorInfoResult);
                                                if (monitorInfoResult != MonitorInfoResult.InfoNone)
                                                {
                                                    _curMonitorValidInfo.IsRowLineValid = true;
                                                    if (monitorInfoResult == MonitorInfoResult.InfoError)
                                                    {
                                                        isSetFault = true;
                                                        curFaultInfo.SoketAlarmCount++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // 电源
                                    if (displayMonitorSysData.IsUpdateMCStatus && displayMonitorSysData.IsUpdateMCVoltage)
                                    {
                                        // On this path, power refresh follows only
                                        // IsUpdateMCVoltage, unlike the first-run path, which also
                                        // accepts IsDisplaySBValtage.
                                        _curMonitorTypeInfo.IsUpdatePower = true;
                                        if (curSmdMohitorData.IsConnectMC)
                                        {
                                            // Power reuses the fan output variables. The count it
                                            // returns is added to PowerAlarmSwitchCount, and the
                                            // same flag and count rules as for fans decide
                                            // validity and alarm.
                                            curPowerCnt = GetMonitorColorAndValue.GetMonitorPowerCnt(displayMonitorSysData.MCPowerInfo, curOnlyMonitorKey);
                                            StatisticsMonitorInfo.GetMCPowerAlarmInfo(curSmdMohitorData, curPowerCnt, displayMonitorSysData.MCPowerInfo.AlarmThreshold,
                                                 out isSetFanAlarm, out curSetFanAlarmCnt);
                                            curAlarmInfo.PowerAlarmSwitchCount += curSetFanAlarmCnt;
                                            if (isSetFanAlarm)
                                            {
                                                _curMonitorValidInfo.IsPowerValid = true;
                                            }
                                            if (curSetFanAlarmCnt != 0)
                                            {
                                                isSetAlarm = true;
                                            }
                                        }
                                    }
                                    // 开关
                                    if (displayMonitorSysData.IsUpdateMCStatus && displayMonitorSysData.IsUpdateGeneralStatus)
                                    {
                                        _curMonitorTypeInfo.IsUpdateGeneralStatus = true;
                                        if (curSmdMohitorData.IsConnectMC)
                                        {
                                            // The general switch state is parsed from
                                            // GeneralStatusData. Only an alarm result is counted,
                                            // in GeneralSwitchErrCount, and InfoNone leaves the
                                            // data invalid.
                                            if (ParseGeneralSwitch.ParseMCGeneralSwitchStatus(curSmdMohitorData.GeneralStatusData, curSmdMohitorData.IsConnectMC,
                                                out generalStatusList))
                                            {
                                                StatisticsMonitorInfo.GetGeneralSwitcAlarmInfo(curSmdMohitorData, generalStatusList, out monitorInfoResult);
                                                if (monitorInfoResult != MonitorInfoResult.InfoNone)
                                                {
                                                    _curMonitorValidInfo.IsGeneralStatusValid = true;
                                                    if (monitorInfoResult == MonitorInfoResult.InfoAlarm)
                                                    {
                                                        isSetAlarm = true;
                                                        curAlarmInfo.GeneralSwitchErrCount++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Averages and over-threshold counts are worked out once per display, after
                    // all of its regions have been added.
                    StatisticsMonitorInfo.GetAverageValueAndBeyondCnt(ref curStatiTempAndhumiInfo);

                    // These lists get exactly one entry per display, in display order, so index i
                    // in them matches _physicalDisplayInfoList[i]. This method only appends to
                    // them.
                    _curTempStatisInfoList.Add(curStatiTempAndhumiInfo);
                    _curSmokeAlarmCntList.Add(smokeAlarmCnt);

                    // A display with no combine info, or zero combined screens, is named after its
                    // first controller key, plus the localized screen text, plus its first
                    // configured index + 1. For example, key "C1" with index 0 gives "C1-" + text
                    // + "1". If LedInfoDic is empty, PhysicalScreenName is kept.
                    string physicalDisplayName = _physicalDisplayInfoList[i].PhysicalScreenName;
                    if (_physicalDisplayInfoList[i].ScreenCombineInfo == null ||
                        _physicalDisplayInfoList[i].ScreenCombineInfo.ScreenCount <= 0)
                    {
                        foreach (string screenKey in _physicalDisplayInfoList[i].LedInfoDic.Keys)
                        {
                            physicalDisplayName = screenKey + "-" + GetLangControlText("Screen", "屏")
                                + (_physicalDisplayInfoList[i].CurConfigLedInfoIndexDic[screenKey][0] + 1);
                            // Only the first key is used, so the name is fixed by the dictionary's
                            // order of keys.
                            break;
                        }
                    }
                    //将故障放入集合_curFaultInfoDic
                    if (isSetFault &&
                        curFaultInfo != null)
                    {
                        // An existing entry under the same name is merged by adding every counter,
                        // so displays that share a name end up with combined totals.
                        // SenderDviExceptionCnt is not part of the merge.
                        if (_curFaultInfoDic.ContainsKey(physicalDisplayName))
                        {
                            _curFaultInfoDic[physicalDisplayName].SBStatusErrCount += curFaultInfo.SBStatusErrCount;
                            _curFaultInfoDic[physicalDisplayName].MCStatusErrCount += curFaultInfo.MCStatusErrCount;
                            _curFaultInfoDic[physicalDisplayName].SmokeAlarmCount += curFaultInfo.SmokeAlarmCount;
                            _curFaultInfoDic[physicalDisplayName].TemperatureAlarmCount += curFaultInfo.TemperatureAlarmCount;
                            _curFaultInfoDic[physicalDisplayName].HumidityAlarmCount += curFaultInfo.HumidityAlarmCount;
                            _curFaultInfoDic[physicalDisplayName].FanAlarmSwitchCount += curFaultInfo.FanAlarmSwitchCount;
                            _curFaultInfoDic[physicalDisplayName].PowerAlarmSwitchCount += curFaultInfo.PowerAlarmSwitchCount;
                            _curFaultInfoDic[physicalDisplayName].SoketAlarmCount += curFaultInfo.SoketAlarmCount;
                            _curFaultInfoDic[physicalDisplayName].GeneralSwitchErrCount += curFaultInfo.GeneralSwitchErrCount;
                        }
                        else
                        {
                            // The new object can be stored directly because curFaultInfo is
                            // replaced at the start of the next display's pass.
                            _curFaultInfoDic.Add(physicalDisplayName, curFaultInfo); 
                        }
                    }
                    //将告警放入集合_curAlarmInfoDic
                    if (isSetAlarm && curAlarmInfo != null)
                    {
                        // Alarms merge the same way as faults, counter by counter, under the
                        // display's name.
                        if (_curAlarmInfoDic.ContainsKey(physicalDisplayName))
                        {
                            _curAlarmInfoDic[physicalDisplayName].SBStatusErrCount += curAlarmInfo.SBStatusErrCount;
                            _curAlarmInfoDic[physicalDisplayName].MCStatusErrCount += curAlarmInfo.MCStatusErrCount;
                            _curAlarmInfoDic[physicalDisplayName].SmokeAlarmCount += curAlarmInfo.SmokeAlarmCount;
                            _curAlarmInfoDic[physicalDisplayName].TemperatureAlarmCount += curAlarmInfo.TemperatureAlarmCount;
                            _curAlarmInfoDic[physicalDisplayName].HumidityAlarmCount += curAlarmInfo.HumidityAlarmCount;
                            _curAlarmInfoDic[physicalDisplayName].FanAlarmSwitchCount += curAlarmInfo.FanAlarmSwitchCount;
                            _curAlarmInfoDic[physicalDisplayName].PowerAlarmSwitchCount += curAlarmInfo.PowerAlarmSwitchCount;
                            _curAlarmInfoDic[physicalDisplayName].SoketAlarmCount += curAlarmInfo.SoketAlarmCount;
                            _curAlarmInfoDic[physicalDisplayName].GeneralSwitchErrCount += curAlarmInfo.GeneralSwitchErrCount;
                        }
                        else
                        {
                            _curAlarmInfoDic.Add(physicalDisplayName, curAlarmInfo); 
                        }
                    }
                }
                // The configuration is saved only on the counting path and after all displays are
                // done. This also keeps any settings entries appended to
                // AllDisplayMonitorSysDataList above.
                SaveConfigFile();
            }
            #endregion
        }

        /// <summary>
        /// 刷新故障和告警信息
        /// </summary>
        /// <param name="bInFrmLoad">是否在窗体加载中</param>
        private void UpdateFaultAndAlarmInfo(Boolean bInFrmLoad)
        {
            // Called from another thread, the method re-enters itself on the UI thread through
            // Invoke and waits for it to finish, so every step below runs on the UI thread.
            if (this.InvokeRequired)
            {
                UpdateFaultAndAlarmInfoDele uidele = new UpdateFaultAndAlarmInfoDele(UpdateFaultAndAlarmInfo);
                this.Invoke(uidele, bInFrmLoad);
            }
            else
            {
                // Any exception in the steps below is caught and dropped, so a failure stops the
                // remaining steps with no report.
                try
                {
                    // Subscribers get the live dictionaries and flag objects, not copies, so they
                    // see whatever the next GetAllFaultAndAlarmInfo run writes into them.
                    if (MonitorErrNotifyEvent != null)
                    {
                        // 客户端运行时需添加对DisplayCtrlNotifyInf.dll的引用。
                        MonitorErrNotifyEvent(this, new MonitorFaultAndAlarmInfoNotifyArgs(_curFaultInfoDic, _curAlarmInfoDic,
                            _curMonitorTypeInfo, _curMonitorValidInfo));
                    }

                    // The error panel is updated only once the form is loaded, or while it is
                    // loading.
                    if (_frmIsLoaded || bInFrmLoad)
                    {
                        ErrInfoUC.UpdateCurErrInfo(_curFaultInfoDic, _curAlarmInfoDic, _curMonitorTypeInfo, _curMonitorValidInfo, null);
                    }
                    // While the form loads, the method stops after the display update. Re-reading
                    // thresholds, email notification and forwarding to the display control system
                    // run only on later refreshes, in that order.
                    if (bInFrmLoad)
                    {
                        return;
                    }
                    // 重新读取子屏温湿度告警温度阀值 
                    GetSystemRefreshData();

                    // 邮件通知错误告警
                    NotifyFaultAndAlarmEmail();

                    // 获取并发送显示控制系统的转发数据
                    GetDisplayCtrlInfoAndCSendtrlInfo();
                }
                catch (Exception)
                { }
            }
        }
        #endregion
        #region 事件区 
        /// <summary>
        /// 点击故障告警信息后触发的事件。
        /// </summary>
        /// <param name="displayName">子屏名称。</param>
        /// <param name="curType">监控类型。</param>
        private void OneErrInfoFrm_ClickErrInfoEvent(String displayName, SyveTra.GigabitSystem.Common.MonitorDisplayType curType)
        {
            // The clicked display name and monitor type go to SetDisplayPagesAndType, which
            // decides which display and view to show.
            SetDisplayPagesAndType(displayName, (MonitorDisplayType)curType);
        }
        #endregion
        #region 控制屏界面
        /// <summary>
        /// Copies one display's thresholds, temperature display type, fan and power settings and
        /// scan-board voltage flag onto the display control at the same index. displayIndex must be
        /// valid for _marsMonitorDisplayList, and for AllDisplayMonitorSysDataList when configs
        /// differ, because nothing here checks it.
        /// </summary>
        private void SetUCMonitorInfo(int displayIndex)
        {
            OneDisplayMonitorSysData displayMonitorSysData = null;

            if (_monitorSysData.IsConfigInfoSame)
            {
                displayMonitorSysData = _monitorSysData.SameMonitorSysData;
            }
            else
            {
                displayMonitorSysData = _monitorSysData.AllDisplayMonitorSysDataList[displayIndex];
            }

            _marsMonitorDisplayList[displayIndex].TempAlarmThreshold = displayMonitorSysData.TemperatureThreshold;
            _marsMonitorDisplayList[displayIndex].HumiAlarmThreshold = displayMonitorSysData.HumidityThreshold;
            _marsMonitorDisplayList[displayIndex].TempDisplayType = displayMonitorSysData.TempDisplayType;
            // The fan and power settings are cloned, so changing them on the control does not
            // change the stored system data.
            _marsMonitorDisplayList[displayIndex].MCFanInfo = (ScanBdMonitoredParamUpdateInfo)displayMonitorSysData.MCFanInfo.Clone();
            // When fans are not monitored, the control's copy gets a count type of Nulll and a
            // SameCount of 0. The stored settings stay as they are.
            if (!displayMonitorSysData.IsUpdateFan)
            {
                _marsMonitorDisplayList[displayIndex].MCFanInfo.CountType = ScanBdMonitoredParamCountType.Nulll;
                _marsMonitorDisplayList[displayIndex].MCFanInfo.SameCount = 0;
            }
            _marsMonitorDisplayList[displayIndex].MCPowerInfo = (ScanBdMonitoredPowerInfo)displayMonitorSysData.MCPowerInfo.Clone();
            // Power follows the same rule as fans, but it is keyed on IsUpdateMCVoltage.
            if (!displayMonitorSysData.IsUpdateMCVoltage)
            {
                _marsMonitorDisplayList[displayIndex].MCPowerInfo.CountType = ScanBdMonitoredParamCountType.Nulll;
                _marsMonitorDisplayList[displayIndex].MCPowerInfo.SameCount = 0;
            }

            _marsMonitorDisplayList[displayIndex].IsDisplaySBValtage = displayMonitorSysData.IsDisplaySBValtage;
        }

        /// <summary>
        /// Checks that the current view type is one this display monitors, and falls back to the
        /// scan-board status view when it is not.
        /// </summary>
        private void GetCurDisplayPages(int displayIndex)
        {
            OneDisplayMonitorSysData displayMonitorSysData = null;
            if (_monitorSysData.IsConfigInfoSame)
            {
                displayMonitorSysData = _monitorSysData.SameMonitorSysData;
            }
            else
            {
                displayMonitorSysData = _monitorSysData.AllDisplayMonitorSysDataList[displayIndex];
            }
            bool bguide = true;
            if (_curType == MonitorDisplayType.Fan && !displayMonitorSysData.IsUpdateFan)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.Vol && !displayMonitorSysData.IsDisplaySBValtage && !displayMonitorSysData.IsUpdateMCVoltage)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.Smoke && !displayMonitorSysData.IsUpdateSmoke)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.Humi && !displayMonitorSysData.IsUpdateHumidity)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.Temp && !displayMonitorSysData.IsUpdateTemperature)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.SBStatus && !displayMonitorSysData.IsUpdateSBStatus)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.RowLine && !displayMonitorSysData.IsUpdateRowLine)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.MCStatus && !displayMonitorSysData.IsUpdateMCStatus)
            {
                bguide = false;
            }
            else if (_curType == MonitorDisplayType.GeneralStatus && !displayMonitorSysData.IsUpdateGeneralStatus)
            {
                bguide = false;
            }
            // View types not listed above, such as Sender, are never changed here.
            if (!bguide)
            {
                _curType = MonitorDisplayType.SBStatus;
            }
        }

        /// <summary>
        /// Switches the form to another monitor view. The sender view stands alone, while every
        /// other type is applied to the display control on the selected tab.
        /// </summary>
        private void ChangedTheDisplayType(MonitorDisplayType curType)
        {
            if (curType == MonitorDisplayType.Sender)
            {
                // 当前是显示发送卡状态 
                _curType = curType;
                // For the sender view, the type, buttons and title are updated first. If there is
                // no sender status control, the method returns before the status refresh.
                SetPopButtonAndControlStyle(_curType);
                // 显示窗口名称
                DisplayFrmText();
                if (_senderStatusUC == null)
                {
                    return;
                }
                _senderStatusUC.UpdateSenderStatus(_senderStatusDic, _senderRefreshDic);
            }
            else
            {
                int displayIndex = tabControl_ScreenLayout.SelectedIndex;
                // If no valid tab is selected, the method returns before anything changes,
                // including _curType.
                if (displayIndex < 0 || displayIndex >= _marsMonitorDisplayList.Count)
                {
                    return;
                }
                // 记录缩放比例
                if (_curType != MonitorDisplayType.Vol && _curType != MonitorDisplayType.Fan)
                {
                    _curRatioZoom = _marsMonitorDisplayList[displayIndex].CurZoomRation;
                }
                _curType = curType;
                SetPopButtonAndControlStyle(_curType);
                _marsMonitorDisplayList[displayIndex].CurType = _curType;
                //// 设置缩放比例
                if (_curType != MonitorDisplayType.Vol && _curType != MonitorDisplayType.Fan)
                {
                    _marsMonitorDisplayList[displayIndex].CurZoomRation = _curRatioZoom;
                }
                //// 显示窗口名称
                DisplayFrmText();
                // The control is redrawn and its statistics recalculated only when
                // _setCurDisplayPage is set. Otherwise only the type, buttons, zoom and title
                // change.
                if (!_setCurDisplayPage)
                {
                    return;
                }
                _marsMonitorDisplayList[displayIndex].RefreshDisplayAndStatisticsInfo();
            }
        } 
        #endregion
        #endregion
    }
}
