/*
 * Sends scheduled statistics reports by email and drives automatic display control from smoke
 * counts and temperature readings. On the email side, SetIsSendEMail checks the daily, weekly or
 * monthly schedule against the configured hour and minute, and SendEMailStatisticsFile builds the
 * Excel report, sends it, resets the run-record data and sets _isSend. SetEnableSendEMail and
 * ResetSendTime clear _isSend again so a later period can send. On the control side,
 * GetDisplayCtrlInfoAndCSendtrlInfo ranks the configured rules by threshold, checks them against
 * each display, and calls _ctrlOperater to apply rules, restore brightness or close cooling
 * devices. Applied rules are kept in _allDisplayLastCtrlDic and thresholds in
 * _displayOpenCoolingDic and _displayLastBrightDic, so a rule is not applied twice and can be
 * undone later. InitMonitorCtrl must create the operator before any control happens,
 * DisposeMonitorCtrl tears it down, and ResetAllCtrlInfo forgets all control state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Mail;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System.Xml.Serialization;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Xml;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// HW状态监控主窗体
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : Form, ILCTFunctionForm
    {
        #region -------------导出文件相关---------------

        /// <summary>
        /// 设置是否需要发邮件
        /// </summary>
        private void SetIsSendEMail()
        {
            // The current time is read once here and used for the weekly and monthly day tests
            // below.
            DateTime now = DateTime.Now;

            // Daily mode sends as soon as the time of day reaches the configured hour and minute.
            // Later checks on the same day do nothing, because SendEMailStatisticsFile returns
            // early while _isSend is true.
            if (_emailConfig.SendMailModel == EMailSendModel.Everyday)//每天
            {
                bool isover = CompareIsOverTime(_emailConfig.SendTimer);
                if (isover)
                {
                    SendEMailStatisticsFile();
                }
            }
            else if (_emailConfig.SendMailModel == EMailSendModel.Weekly) //每周
            {
                // Weekly mode also requires today's day of week to match. For example, with Monday
                // at 08:30 configured, a check on Monday at 09:00 sends, but the same check on
                // Tuesday does not.
                if (now.DayOfWeek == _emailConfig.SendMailWeek)
                {
                    bool isover = CompareIsOverTime(_emailConfig.SendTimer);
                    if (isover)
                    {
                        SendEMailStatisticsFile();
                    }
                }
            }
            else if (_emailConfig.SendMailModel == EMailSendModel.Mouthly) //每月
            {
                // Monthly mode uses only the day of month and the hour and minute of SendTimer.
                // Its year and month play no part.
                DateTime sendTime = _emailConfig.SendTimer;
                if (now.Day == sendTime.Day)
                {
                    bool isover = CompareIsOverTime(sendTime);
                    if (isover)
                    {
                        SendEMailStatisticsFile();
                    }
                }
                else
                {
                    // The configured day does not exist in this month, for example day 31 in a
                    // 30-day month. In that case the last day of the month passes the day test, and
                    // the send time and _isSend then decide whether the report goes out.
                    bool isover = DayIsOverDay(sendTime.Day) && now.Day == DateTime.DaysInMonth(now.Year, now.Month);
                    if (isover)
                    {
                        bool isOver1 = CompareIsOverTime(sendTime);
                        if (isOver1)
                        {
                            SendEMailStatisticsFile();
                        }
                    }
                }
            }
            else
            {
                // For any other model, such as None, the method returns before recording
                // _emailSendModel. ResetSendTime therefore keeps comparing against the last model
                // that was actually checked.
                return;
            }

            // Records the model used in this check. ResetSendTime compares it with the
            // configuration to detect a model change and re-arm sending.
            _emailSendModel = _emailConfig.SendMailModel;
        }

        /// <summary>
        /// 判断历法一年中的某天是不是超过本月中的某天
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private bool DayIsOverDay(int day)
        {
            DateTime now = DateTime.Now;

            // Returns true only when the given day does not exist in the current month. For
            // example, 31 in a 30-day month gives true, while 29 in a 29-day February gives false.
            int maxDay = DateTime.DaysInMonth(now.Year, now.Month);

            if (day > maxDay)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false without doing anything once _isSend is true. Otherwise every failure
        /// (Excel creation, missing file, send) returns false and leaves _isSend false, so the next
        /// scheduled check tries again. State is changed only after a successful send.
        /// </summary>
        private bool SendEMailStatisticsFile()
        {
            if (!_isSend)
            {
                string file = ConstValue.EMAIL_NOTIFY_LOG_PATH + "Statistics.xls";

                // The report must be created before the existence check below. The check then
                // confirms that a file is present at the path that gets attached.
                bool isCreateExcel = CreateExcelFile();

                if (!isCreateExcel)
                {
                    return false;
                }

                bool isExist = File.Exists(file);

                if (!isExist)
                {
                    return false;
                }

                DateTime now = DateTime.Now;
                string msgInfo = "";
                // The subject text comes from the language table. When the key is missing, the
                // built-in Chinese text is used instead.
                bool isTranslated = CustomTransform.GetLanguageString("SystemRefreshRecord", LangHashTable, out msgInfo);

                if (!isTranslated)
                {
                    msgInfo = "系统运行数据";
                }

                // The subject is prefixed with the configured send source so recipients can tell
                // where the report came from.
                msgInfo = _emailConfig.EmailSendSource + " " + msgInfo;

                NotifyContent notify = GetEmailNotifyContent(msgInfo, "", "", now);
                // The same file is both attached and passed as the second argument to
                // SendErrorNotify.
                notify.AttachmentFileNameList.Add(file);
                bool isSend = _emailSender.SendErrorNotify(notify, file);

                if (!isSend)
                {
                    return false;
                }


                // Counts successful report sends. SetEnableSendEMail does nothing while this value
                // is negative.
                _sendEMailFile++;
                // Time of the last successful send. SetEnableSendEMail compares its date with
                // today to decide when sending may happen again.
                _dateTime = DateTime.Now;
                //重置数据
                ClearSystemRefreshData();
                // Set last, after everything else succeeded. It blocks further sends until
                // SetEnableSendEMail or ResetSendTime clears it.
                _isSend = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 输入的时间是否已经过了，只比较时和分
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private bool CompareIsOverTime(DateTime time)
        {
            // Hours are compared first, and minutes only when the hours are equal. The date and
            // seconds are ignored. For a target of 08:30: 09:05 gives true, 08:30 gives true,
            // 08:29 gives false and 07:59 gives false. Each branch reads DateTime.Now again.
            DateTime now = DateTime.Now;

            if (now.Hour > time.Hour)
            {
                return true;
            }
            else
            {
                now = DateTime.Now;

                if (now.Hour < time.Hour)
                {
                    return false;
                }
                else
                {
                    now = DateTime.Now;

                    if (now.Minute >= time.Minute)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 设置每发送完一次邮件后，可以再次发送
        /// </summary>
        private void SetEnableSendEMail()
        {
            // A negative send count means email reports are not in use, so nothing is re-armed.
            if (_sendEMailFile < 0) //说明不需要发送邮件
            {
                return;
            }

            // MaxValue marks that no report has been sent yet, so there is nothing to re-arm.
            if (_dateTime == DateTime.MaxValue) //说明还没发送过
            {
                return;
            }

            // Sending is re-armed once the date has moved past the day of the last send. For
            // example, a report sent today at 08:30 keeps _isSend true until the date changes.
            // After re-arming, the day tests in SetIsSendEMail still limit weekly and monthly
            // sends to their matching days.
            if (_dateTime.Date < DateTime.Now.Date || _dateTime.Month < DateTime.Now.Month)
            {
                _isSend = false;
            }
        }

        /// <summary>
        /// 清空系统满屏状态数据
        /// </summary>
        private void ClearSystemRefreshData()
        {
            // Resets only when a record exists. The old record is replaced by a new empty
            // SystemRunRecordData and the refresh index goes back to 0, so counting restarts from
            // scratch.
            if (_systemRunRecordData != null)
            {
                _systemRunRecordData = null;

                _syetemRefreshIndex = 0;

                _systemRunRecordData = new SystemRunRecordData();
            }
        }

        /// <summary>
        /// 发送完记录一次统计数据后需要重置发送时间
        /// </summary>
        private void ResetSendTime()
        {
            // A change of send model re-arms sending at once. For example, switching from Daily to
            // Weekly after today's report lets the weekly day send without waiting for the date to
            // change. A last model of None, the initial state, does not count as a change.
            if (_emailConfig.SendMailModel != _emailSendModel && _emailSendModel != EMailSendModel.None)
            {
                _isSend = false;
            }
        }
        #endregion

        #region -------------系统控制相关---------------

        /// <summary>
        /// 获取屏显有关系统控制的信息
        /// </summary>
        private void GetDisplayCtrlInfoAndCSendtrlInfo()
        {
            // Control runs only when the operator exists, monitoring control is enabled with at
            // least one rule, and the physical display list is not empty.
            if (_ctrlOperater == null || _ctrlConfigInfo == null || !_ctrlConfigInfo.IsEnableMonitorCtrl ||
                _ctrlConfigInfo.MonitorCtrlInfoList == null || _ctrlConfigInfo.MonitorCtrlInfoList.Count <= 0 ||
                _physicalDisplayInfoList == null || _physicalDisplayInfoList.Count <= 0)
            {
                return;
            }
            // Nothing is decided until monitoring data has been refreshed, so the decisions below
            // never use empty readings.
            if (!_isHasRefreshMonitorData)
            {
                return;
            }

            // The tracking dictionaries are created lazily here. The code below indexes them
            // without null checks.
            if (_allDisplayLastCtrlDic == null)
            {
                _allDisplayLastCtrlDic = new Dictionary<int, List<IMonitorCtrlInfo>>();
            }

            if (_displayOpenCoolingDic == null)
            {
                _displayOpenCoolingDic = new Dictionary<int, List<int>>();
            }
            //配置信息按照阈值从高到低排序，可以尽快取出符合条件的控制
            int listCnt = _ctrlConfigInfo.MonitorCtrlInfoList.Count;
            // The rules are ranked on the list held by the clone, in descending order of
            // threshold, so each display meets its highest-threshold rule first.
            MonitorCtrlConfigInfo sortCtrlConfigInfo = (MonitorCtrlConfigInfo)_ctrlConfigInfo.Clone();

            IMonitorCtrlInfo tmpCtrlInfo = null;
            for (int i = 0; i < listCnt; i++)
            {
                for (int j = i + 1; j < listCnt; j++)
                {
                    // Whenever a later rule has a higher threshold, it is moved in front of
                    // position i. Trace for thresholds 30, 50, 40: i=0 gives 50, 30, 40; then i=1
                    // gives 50, 40, 30.
                    if (sortCtrlConfigInfo.MonitorCtrlInfoList[i].CtrlThreshold <
                        sortCtrlConfigInfo.MonitorCtrlInfoList[j].CtrlThreshold)
                    {
                        tmpCtrlInfo = sortCtrlConfigInfo.MonitorCtrlInfoList[j];
                        sortCtrlConfigInfo.MonitorCtrlInfoList.RemoveAt(j);
                        sortCtrlConfigInfo.MonitorCtrlInfoList.Insert(i, tmpCtrlInfo);
                    }
                }
            }
            IMonitorCtrlInfo curCtrlInfo = null;
            TempAndHumiStatisticsInfo curTempStatisticsInfo = null;
            DecreaseBrightConfigInfo curDecreaseBrightConfigInfo = null;
            CtrlPowerOnConfigInfo curCtrlPowerOnConfigInfo = null;
            string displayName = "";
            byte brightvalue = 0;
            bool isovertemp = false;
            bool isextemp = false;
            TempChangedTrend tempTrend = TempChangedTrend.NoChange;
            // These lists hold the displays already handled in this pass by a temperature rule or
            // a smoke rule. Because rules come highest threshold first, each display is acted on
            // by at most one rule of each kind per call: the highest one that matched.
            List<int> ctrltemplist = new List<int>();
            List<int> hassmokelist = new List<int>();
            // Receives the position of a matching applied rule from the helper methods. Only the
            // restore paths use it, with RemoveAt.
            int lastCtrlIndex = 0;
            for (int i = 0; i < listCnt; i++)
            {
                if (sortCtrlConfigInfo.MonitorCtrlInfoList[i] == null)
                {
                    continue;
                }
                curCtrlInfo = sortCtrlConfigInfo.MonitorCtrlInfoList[i];

                if (curCtrlInfo.CtrlMonitorReason == ControlReasonType.SmokeAlarm) //烟雾报警时进行控制
                {
                    // Smoke rules are skipped when there are no alarm counts, or more counts than
                    // known displays.
                    if (_curSmokeAlarmCntList == null || _curSmokeAlarmCntList.Count <= 0
                        || _curSmokeAlarmCntList.Count > _physicalDisplayInfoList.Count) //没有烟雾警报不进行控制
                    {
                        continue;
                    }

                    for (int iBoard = 0; iBoard < _curSmokeAlarmCntList.Count; iBoard++)
                    {
                        // A rule DisplayIndex of -1 applies the rule to every display. Any other
                        // value limits it to that one display index.
                        if (curCtrlInfo.DisplayIndex != -1 && curCtrlInfo.DisplayIndex != iBoard)
                        {
                            continue;
                        }

                        if (hassmokelist.Contains(iBoard))
                        {
                            continue;
                        }

                        // The count must be strictly greater than the threshold: with threshold 2,
                        // a count of 3 triggers and a count of 2 does not. The display is marked
                        // handled before the duplicate check, so an already-applied higher rule
                        // still blocks lower smoke rules.
                        if (_curSmokeAlarmCntList[iBoard] > curCtrlInfo.CtrlThreshold)
                        {
                            hassmokelist.Add(iBoard);
                            if (_allDisplayLastCtrlDic != null && _allDisplayLastCtrlDic.ContainsKey(iBoard))
                            {
                                bool isexist = DetectCtrlInfoIsExist(iBoard, curCtrlInfo, out lastCtrlIndex);

                                //如果同一块显示屏重复命中同一个控制信息，则不进行控制
                                if (isexist)
                                {
                                    continue;
                                }
                            }

                            displayName = GetDisplayName(iBoard);
                            // The operator is told to act first, and the rule is then recorded as
                            // applied so later passes treat it as a duplicate.
                            _ctrlOperater.BeginCtrl(iBoard, displayName, curCtrlInfo);

                            if (!_allDisplayLastCtrlDic.ContainsKey(iBoard))
                            {
                                _allDisplayLastCtrlDic.Add(iBoard, new List<IMonitorCtrlInfo>());
                            }
                            _allDisplayLastCtrlDic[iBoard].Add(curCtrlInfo);
                        }
                    }
                }
                else if (curCtrlInfo.CtrlMonitorReason == ControlReasonType.TemperatureHigh) //温度异常时进行控制
                {
                    // Temperature rules are skipped when there are no statistics, or more
                    // statistics entries than known displays.
                    if (_curTempStatisInfoList == null || _curTempStatisInfoList.Count <= 0
                        || _curTempStatisInfoList.Count > _physicalDisplayInfoList.Count) //无温度无条件控制其他方式
                    {
                        continue;
                    }

                    for (int iBoard = 0; iBoard < _curTempStatisInfoList.Count; iBoard++)
                    {
                        if (curCtrlInfo.DisplayIndex != -1 && curCtrlInfo.DisplayIndex != iBoard)
                        {
                            continue;
                        }

                        if (ctrltemplist.Contains(iBoard))
                        {
                            continue;
                        }

                        if (_curTempStatisInfoList[iBoard] == null)
                        {
                            continue;
                        }

                        isextemp = false;
                        isovertemp = false;
                        displayName = GetDisplayName(iBoard);
                        // The decisions below work on a clone of this display's current
                        // statistics.
                        curTempStatisticsInfo = (TempAndHumiStatisticsInfo)_curTempStatisInfoList[iBoard].Clone();
                        // A PowerOff rule fires only when the maximum temperature is above the
                        // threshold and has risen since the last sample. For example, with
                        // threshold 70, a last max of 68 and a current max of 72 fire; a current
                        // max of 72 after 73 is skipped.
                        if (curCtrlInfo.OperateType == ControlOperateType.PowerOff) //关闭屏即温度过高时就可以直接关闭
                        {
                            tempTrend = DetectTempIsIncreased(iBoard, curTempStatisticsInfo, TempCompareType.MaxValue);
                            if (curTempStatisticsInfo.MaxValue <= curCtrlInfo.CtrlThreshold
                                || tempTrend != TempChangedTrend.Increased)
                            {
                                continue;
                            }

                            isextemp = true;
                        }
                        else
                        {
                            // Other rule types use the average. Equal to the threshold does
                            // nothing. Above the threshold and rising applies the rule. Below the
                            // threshold and falling makes the display a candidate for undoing it.
                            // For threshold 50: 52 after 51 applies, and 45 after 47 goes to the
                            // undo checks.
                            tempTrend = DetectTempIsIncreased(iBoard, curTempStatisticsInfo, TempCompareType.Average);
                            if (curTempStatisticsInfo.AverageValue == curCtrlInfo.CtrlThreshold)
                            {
                                continue;
                            }
                            if (curTempStatisticsInfo.AverageValue > curCtrlInfo.CtrlThreshold)
                            {
                                if (tempTrend != TempChangedTrend.Increased)
                                {
                                    continue;
                                }

                                isextemp = true;
                            }
                            else
                            {
                                if (tempTrend != TempChangedTrend.Decreased)
                                {
                                    continue;
                                }
                                isovertemp = true;
                            }

                        }

                        if (isextemp)//相应操作有温度过高进行的操作
                        {
                            // The display is marked handled before the duplicate check, so a
                            // higher rule already in force stops lower temperature rules from
                            // firing.
                            ctrltemplist.Add(iBoard);

                            if (_allDisplayLastCtrlDic != null && _allDisplayLastCtrlDic.ContainsKey(iBoard))
                            {
                                bool isexist = DetectCtrlInfoIsExist(iBoard, curCtrlInfo, out lastCtrlIndex);

                                //如果同一块显示屏重复命中同一个控制信息，则不进行控制
                                if (isexist)
                                {
                                    continue;
                                }
                            }

                            _ctrlOperater.BeginCtrl(iBoard, displayName, curCtrlInfo);
                            if (!_allDisplayLastCtrlDic.ContainsKey(iBoard))
                            {
                                _allDisplayLastCtrlDic.Add(iBoard, new List<IMonitorCtrlInfo>());
                            }
                            _allDisplayLastCtrlDic[iBoard].Add(curCtrlInfo);                           

                            // Cooling-device thresholds are recorded per display so
                            // DetectAndGetCloseCooling can later confirm that this rule turned the
                            // devices on.
                            if (curCtrlInfo.OperateType == ControlOperateType.PowerOn)
                            {
                                if (!_displayOpenCoolingDic.ContainsKey(iBoard))
                                {
                                    _displayOpenCoolingDic.Add(iBoard, new List<int>());
                                }
                                _displayOpenCoolingDic[iBoard].Add(curCtrlInfo.CtrlThreshold);
                            }

                        }
                        else if (isovertemp)//温度降低时达到恢复要求恢复之前的配置
                        {
                            // Undoing a brightness reduction needs the brightness saved in
                            // _displayLastBrightDic. This file only reads and removes those
                            // entries.
                            if (curCtrlInfo.OperateType == ControlOperateType.DecreaseBright)
                            {
                                curDecreaseBrightConfigInfo = (DecreaseBrightConfigInfo)curCtrlInfo;
                                bool isrestore = DetectAndGetRestoreBright(iBoard, curDecreaseBrightConfigInfo, curTempStatisticsInfo, out brightvalue, out lastCtrlIndex);

                                if (isrestore)
                                {
                                    ctrltemplist.Add(iBoard);

                                    // On restore, the applied rule and its saved brightness are
                                    // removed first. The saved brightness is then sent back to the
                                    // display, and the matching result entries are removed from
                                    // the shown results.
                                    _allDisplayLastCtrlDic[iBoard].RemoveAt(lastCtrlIndex);
                                    _displayLastBrightDic[iBoard].Remove(curDecreaseBrightConfigInfo.CtrlThreshold);

                                    _ctrlOperater.RestoreDisplayBright(iBoard, displayName, ControlReasonType.TemperatureDecrease,
                                        curDecreaseBrightConfigInfo.RestoreTempThreshold, brightvalue);

                                    RemoveCtrlResult(iBoard, curDecreaseBrightConfigInfo.CtrlThreshold,
                                        ControlReasonType.TemperatureHigh, ControlOperateType.DecreaseBright);
                                }
                            }
                            else if (curCtrlInfo.OperateType == ControlOperateType.PowerOn)
                            {
                                curCtrlPowerOnConfigInfo = (CtrlPowerOnConfigInfo)curCtrlInfo;
                                // Closing cooling devices mirrors the brightness restore: the
                                // applied rule and its threshold entry are dropped, the devices in
                                // CtrlPowerList are switched off, and the matching results are
                                // removed.
                                bool isoff = DetectAndGetCloseCooling(iBoard, curCtrlPowerOnConfigInfo, curTempStatisticsInfo, out lastCtrlIndex);

                                if (isoff)
                                {
                                    ctrltemplist.Add(iBoard);

                                    _allDisplayLastCtrlDic[iBoard].RemoveAt(lastCtrlIndex);
                                    _displayOpenCoolingDic[iBoard].Remove(curCtrlPowerOnConfigInfo.CtrlThreshold);

                                    _ctrlOperater.CloseCoolingDevice(iBoard, displayName, ControlReasonType.TemperatureDecrease,
                                        curCtrlPowerOnConfigInfo.PowerOffTempThreshold, curCtrlPowerOnConfigInfo.CtrlPowerList);
                                    RemoveCtrlResult(iBoard, curCtrlPowerOnConfigInfo.CtrlThreshold, ControlReasonType.TemperatureHigh,
                                        ControlOperateType.PowerOn);
                                }
                            }
                        }
                    }
                }

            }

            // Both change flags are cleared only after a full pass. DetectTempIsIncreased
            // therefore reports Increased for every comparison in the first pass after a display
            // or configuration change.
            _isPhysicalDisplayChanged = false;
            _isCtrlConfigInfoChanged = false;
        }

        /// <summary>
        /// 查询控制信息是否已经存在
        /// </summary>
        /// <param name="curCtrlInfo"></param>
        /// <returns></returns>
        private bool DetectCtrlInfoIsExist(int displayIndex, IMonitorCtrlInfo curCtrlInfo, out int lastCtrlIndex)
        {
            // A match requires equal reason, operate type, threshold and DisplayIndex. The first
            // match's position is returned. When there is no match, the method returns false with
            // index 0.
            if (_allDisplayLastCtrlDic != null && _allDisplayLastCtrlDic.ContainsKey(displayIndex)
                && _allDisplayLastCtrlDic[displayIndex] != null && _allDisplayLastCtrlDic[displayIndex].Count > 0)
            {
                int cnt = _allDisplayLastCtrlDic[displayIndex].Count;
                IMonitorCtrlInfo ctrlInfo = null;
                for (int i = 0; i < cnt; i++)
                {
                    ctrlInfo = _allDisplayLastCtrlDic[displayIndex][i];

                    if (ctrlInfo.CtrlMonitorReason == curCtrlInfo.CtrlMonitorReason && ctrlInfo.OperateType == curCtrlInfo.OperateType
                        && ctrlInfo.CtrlThreshold == curCtrlInfo.CtrlThreshold && ctrlInfo.DisplayIndex == curCtrlInfo.DisplayIndex)
                    {
                        lastCtrlIndex = i;
                        return true;
                    }
                }
            }

            lastCtrlIndex = 0;
            return false;
        }

        /// <summary>
        /// 查询控制操作结果信息是否已经存在,其中温度压低时的查询相关阈值以及控制类型
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <param name="resInfo"></param>
        /// <returns></returns>
        private bool DetectCtrlIsExitForResultInfo(int displayIndex, IMonitorCtrlRes resInfo)
        {
            // This lookup starts from a control result rather than a rule. It matches reason,
            // operate type and threshold, and then accepts a rule whose DisplayIndex is -1 or
            // equals the given display.
            if (_allDisplayLastCtrlDic != null && _allDisplayLastCtrlDic.ContainsKey(displayIndex)
                && _allDisplayLastCtrlDic[displayIndex] != null && _allDisplayLastCtrlDic[displayIndex].Count > 0)
            {
                int cnt = _allDisplayLastCtrlDic[displayIndex].Count;
                IMonitorCtrlInfo ctrlInfo = null;
                for (int i = 0; i < cnt; i++)
                {
                    ctrlInfo = _allDisplayLastCtrlDic[displayIndex][i];

                    if (ctrlInfo.CtrlMonitorReason == resInfo.CtrlMonitorReason && ctrlInfo.OperateType == resInfo.OperateType
                        && ctrlInfo.CtrlThreshold == resInfo.CtrlThreshold)
                    {
                        if (ctrlInfo.DisplayIndex == -1 || ctrlInfo.DisplayIndex == displayIndex)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 检测温度当前是否由低到高，在对温度进行比较检测时使用
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <param name="curStatisticsInfo"></param>
        /// <returns></returns>
        private TempChangedTrend DetectTempIsIncreased(int displayIndex, TempAndHumiStatisticsInfo curStatisticsInfo, TempCompareType compareType)
        {
            // Statistics with no valid scan boards never count as a trend.
            if (curStatisticsInfo == null || curStatisticsInfo.ValidScanBoardCnt <= 0)
            {
                return TempChangedTrend.NoChange;
            }

            // With no usable previous sample for this display, the trend is Increased only right
            // after a display change. Otherwise it is NoChange.
            if (_lastTempStatisInfo == null || _lastTempStatisInfo.Count <= displayIndex || _lastTempStatisInfo[displayIndex].ValidScanBoardCnt <= 0)
            {
                if (_isPhysicalDisplayChanged)
                {
                    //当发生改变时第一次比较使之升高，形成有条件的重复使用风扇调温，防止全部关屏
                    return TempChangedTrend.Increased;
                }

                return TempChangedTrend.NoChange;
            }

            // Right after a configuration change, every display that has a previous sample counts
            // as rising once. This lets the rules be re-evaluated.
            if (_isCtrlConfigInfoChanged) //当发生改变时第一次比较使之升高，形成有条件的重复使用风扇调温，防止全部关屏
            {
                return TempChangedTrend.Increased;
            }

            // Only the selected field is compared, and equal values give NoChange. For example, a
            // last average of 40 and a current average of 42 give Increased.
            if (compareType == TempCompareType.MaxValue)
            {
                if (_lastTempStatisInfo[displayIndex].MaxValue < curStatisticsInfo.MaxValue)
                {
                    return TempChangedTrend.Increased;
                }
                else if (_lastTempStatisInfo[displayIndex].MaxValue > curStatisticsInfo.MaxValue)
                {
                    return TempChangedTrend.Decreased;
                }
            }
            else if (compareType == TempCompareType.MinValue)
            {
                if (_lastTempStatisInfo[displayIndex].MinValue < curStatisticsInfo.MinValue)
                {
                    return TempChangedTrend.Increased;
                }
                else if (_lastTempStatisInfo[displayIndex].MinValue > curStatisticsInfo.MinValue)
                {
                    return TempChangedTrend.Decreased;
                }
            }
            else if (compareType == TempCompareType.Average)
            {
                if (_lastTempStatisInfo[displayIndex].AverageValue < curStatisticsInfo.AverageValue)
                {
                    return TempChangedTrend.Increased;
                }
                else if (_lastTempStatisInfo[displayIndex].AverageValue > curStatisticsInfo.AverageValue)
                {
                    return TempChangedTrend.Decreased;
                }
            }

            return TempChangedTrend.NoChange;
        }

        /// <summary>
        /// 判断是否需要关闭此前打开的调温风扇
        /// </summary>
        /// <param name="powerOnInfo"></param>
        /// <returns></returns>
        private bool DetectAndGetCloseCooling(int displayIndex, CtrlPowerOnConfigInfo powerOnInfo, TempAndHumiStatisticsInfo curStatisticsInfo, out int lastCtrlIndex)
        {
            // Returns true only when all of these hold: the rule allows switching off, the average
            // is below PowerOffTempThreshold, the average has fallen, the rule is recorded as
            // applied, and its threshold is recorded as having opened the cooling devices.
            // Example: with a threshold of 40, a last average of 42 and a current average of 38
            // pass the temperature tests.
            lastCtrlIndex = 0;
            if (!powerOnInfo.IsPowerOff)
            {
                return false;
            }

            //当前温度还很高不进行改变
            if (curStatisticsInfo.AverageValue >= powerOnInfo.PowerOffTempThreshold)
            {
                return false;
            }

            //修改之后没有变化
            if (_lastTempStatisInfo != null && _lastTempStatisInfo.Count > displayIndex
                && _lastTempStatisInfo[displayIndex].ValidScanBoardCnt > 0 && _lastTempStatisInfo[displayIndex].AverageValue <= curStatisticsInfo.AverageValue)
            {
                // Refuses when the average has not dropped since the last valid sample. With no
                // valid last sample, this test is skipped.
                return false;
            }

            int index = 0;

            bool isexist = DetectCtrlInfoIsExist(displayIndex, powerOnInfo, out index);

            //没有发生改变不用恢复原来的配置了
            if (!isexist)
            {
                return false;
            }

            if (_displayOpenCoolingDic == null || !_displayOpenCoolingDic.ContainsKey(displayIndex))
            {
                return false;
            }

            if (_displayOpenCoolingDic[displayIndex] == null || !_displayOpenCoolingDic[displayIndex].Contains(powerOnInfo.CtrlThreshold))
            {
                return false;
            }

            // The index is passed out only on success, because the caller removes the applied rule
            // at this position.
            lastCtrlIndex = index;
            return true;
        }

        /// <summary>
        /// 判断是否需要恢复此前降低的亮度，并取出原亮度
        /// </summary>
        /// <param name="decreaseBrightInfo"></param>
        /// <returns></returns>
        private bool DetectAndGetRestoreBright(int displayIndex, DecreaseBrightConfigInfo decreaseBrightInfo, TempAndHumiStatisticsInfo curStatisticsInfo,
            out byte brightValue, out int lastCtrlIndex)
        {
            // Follows the same tests as DetectAndGetCloseCooling, using RestoreTempThreshold. On
            // success it also returns the brightness saved for this display under the rule's
            // threshold.
            brightValue = 0;
            lastCtrlIndex = 0;

            if (!decreaseBrightInfo.IsRestoreBright)
            {
                return false;
            }

            //当前温度还很高不进行改变
            if (curStatisticsInfo.AverageValue >= decreaseBrightInfo.RestoreTempThreshold)
            {
                return false;
            }

            //修改之后没有变化
            if (_lastTempStatisInfo != null && _lastTempStatisInfo.Count > displayIndex
                && _lastTempStatisInfo[displayIndex].ValidScanBoardCnt > 0 && _lastTempStatisInfo[displayIndex].AverageValue <= curStatisticsInfo.AverageValue)
            {
                return false;
            }

            int index = 0;
            bool isexist = DetectCtrlInfoIsExist(displayIndex, decreaseBrightInfo, out index);

            //历史没有进行控制的时候
            if (!isexist)
            {
                return false;
            }

            if (_displayLastBrightDic == null || !_displayLastBrightDic.ContainsKey(displayIndex))
            {
                return false;
            }

            if (_displayLastBrightDic[displayIndex] == null || !_displayLastBrightDic[displayIndex].ContainsKey(decreaseBrightInfo.CtrlThreshold))
            {
                return false;
            }

            lastCtrlIndex = index;
            brightValue = _displayLastBrightDic[displayIndex][decreaseBrightInfo.CtrlThreshold];
            return true;
        }

        /// <summary>
        /// 初始化控制信息
        /// </summary>
        private void InitMonitorCtrl()
        {
            // The operator is created only once. Further calls do nothing until DisposeMonitorCtrl
            // sets it back to null.
            if (_ctrlOperater != null)
            {
                return;
            }

            // The operator shares references to the display list and the sender redundancy
            // dictionary. Its handlers are attached before InitCtrlInfo is called.
            _ctrlOperater = new MonitorCtrlOperate(_serverProxy);
            _ctrlOperater.PhysicalDisplayList = _physicalDisplayInfoList;
            _ctrlOperater.CurSenderRedundancyDic = _curSenderRedundancyDic;

            _ctrlOperater.BeginCtrlOneDisplayEvent += CtrlOperater_BeginCtrlOneDisplayEvent;
            _ctrlOperater.BeginReadBrightCtrlEvent += CtrlOperater_BeginInitBrightCtrlEvent;
            _ctrlOperater.CompleteCtrlOneDisplayEvent += CtrlOperater_CompleteCtrlOneDisplayEvent;
            _ctrlOperater.CompleteReadBrightCtrlEvent += CtrlOperater_CompleteInitBrightCtrlEvent;
            _ctrlOperater.SetPowerPageIsManualEvent += CtrlOperater_SetPowerPageIsManualEvent;
            _ctrlOperater.InitCtrlInfo();
        }

        /// <summary>
        /// 释放监控控制相关的对象
        /// </summary>
        private void DisposeMonitorCtrl()
        {
            if (_ctrlOperater == null)
            {
                return;
            }

            // The same five handlers are detached before disposal. Setting the field to null lets
            // InitMonitorCtrl build a fresh operator.
            _ctrlOperater.BeginCtrlOneDisplayEvent -= CtrlOperater_BeginCtrlOneDisplayEvent;
            _ctrlOperater.BeginReadBrightCtrlEvent -= CtrlOperater_BeginInitBrightCtrlEvent;
            _ctrlOperater.CompleteCtrlOneDisplayEvent -= CtrlOperater_CompleteCtrlOneDisplayEvent;
            _ctrlOperater.CompleteReadBrightCtrlEvent -= CtrlOperater_CompleteInitBrightCtrlEvent;
            _ctrlOperater.SetPowerPageIsManualEvent -= CtrlOperater_SetPowerPageIsManualEvent;

            _ctrlOperater.DisposeCtrlInfo();
            _ctrlOperater = null;
        }

        /// <summary>
        /// 重置打开风扇调节温度的信息以及此前信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetAllCtrlInfo(object sender, EventArgs e)
        {
            // Marking the displays as changed makes the first trend check after the reset report
            // Increased for displays without a previous sample. All applied rules, saved
            // brightness and cooling thresholds are forgotten, so later passes cannot undo earlier
            // actions.
            _isPhysicalDisplayChanged = true;
            _displayOpenCoolingDic = new Dictionary<int, List<int>>();
            _displayLastBrightDic = new Dictionary<int, Dictionary<int, byte>>();
            _allDisplayLastCtrlDic = new Dictionary<int, List<IMonitorCtrlInfo>>();
            _allDisplayCtrlResDic = new Dictionary<int, List<IMonitorCtrlRes>>();
            _curSmokeAlarmCntList = new List<int>();
            _lastTempStatisInfo = new List<TempAndHumiStatisticsInfo>();
            _lastHumiStatisInfo = new List<TempAndHumiStatisticsInfo>();
            _curTempStatisInfoList = new List<TempAndHumiStatisticsInfo>();
            _curHumiStatisInfoList = new List<TempAndHumiStatisticsInfo>();

            linkLabel_LastCtrlInfo.Visible = false;

            //清空最近显示记录
            if (MonitorControlEvent != null)
            {
                // Subscribers receive empty text and the new empty result dictionary, so any shown
                // control records are cleared.
                MonitorControlEvent(null, new MonitorContrlInfoArgs(_lastCtrlInfoDisplayTime, "", _allDisplayCtrlResDic));
            }
        }

        /// <summary>
        /// 获取控制结果的简易信息
        /// </summary>
        /// <param name="ctrlResInfo"></param>
        /// <returns></returns>
        private string GetCtrlSimpleStr(DateTime ctrlTime, IMonitorCtrlRes ctrlResInfo)
        {
            // The text is built from the control time, the display name and a phrase chosen by
            // operate type. Other operate types add no phrase.
            string content = ctrlTime.ToString() + " " + ctrlResInfo.DisplayName;

            if (ctrlResInfo.OperateType == ControlOperateType.DecreaseBright)
            {
                content += " " + StaticValueInfo.BrightDecreaseStr;
            }
            else if (ctrlResInfo.OperateType == ControlOperateType.RestoreBright)
            {
                content += " " + StaticValueInfo.RestoreBrightStr;
            }
            else if (ctrlResInfo.OperateType == ControlOperateType.PowerOff)
            {
                // A PowerOff with reason TemperatureDecrease is the result of closing cooling
                // devices, because GetDisplayCtrlInfoAndCSendtrlInfo calls CloseCoolingDevice with
                // that reason.
                if (ctrlResInfo.CtrlMonitorReason == ControlReasonType.TemperatureDecrease) //关闭调温风扇
                {
                    content += " " + StaticValueInfo.CloseCoolingDevice;
                }
                else
                {
                    content += " " + StaticValueInfo.ShutOffForScreen;
                }
            }
            else if (ctrlResInfo.OperateType == ControlOperateType.PowerOn)
            {
                content += " " + StaticValueInfo.OpenCoolingDevice;
            }

            return content;
        }

        /// <summary>
        /// 移除某个控制结果信息
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <param name="ctrlThreshold"></param>
        /// <param name="ctrlReason"></param>
        /// <param name="ctrlType"></param>
        private void RemoveCtrlResult(int displayIndex, int ctrlThreshold, ControlReasonType ctrlReason, ControlOperateType ctrlType)
        {
            if (_allDisplayCtrlResDic != null && _allDisplayCtrlResDic.ContainsKey(displayIndex)
                && _allDisplayCtrlResDic[displayIndex] != null && _allDisplayCtrlResDic[displayIndex].Count > 0)
            {
                int cnt = _allDisplayCtrlResDic[displayIndex].Count;
                IMonitorCtrlRes ctrlInfo = null;
                // Walks backward so RemoveAt does not shift entries that have not been visited
                // yet. Every match is removed, not just the first.
                for (int i = cnt - 1; i >= 0; i--)
                {
                    ctrlInfo = _allDisplayCtrlResDic[displayIndex][i];

                    if (ctrlInfo.CtrlMonitorReason == ctrlReason && ctrlInfo.OperateType == ctrlType
                        && ctrlInfo.CtrlThreshold == ctrlThreshold)
                    {
                        _allDisplayCtrlResDic[displayIndex].RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// 屏显断电通知
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="time"></param>
        /// <param name="displayName"></param>
        private void EmailNotifyPowerOff(string msg, DateTime time, string displayName)
        {
            // Power-off notices are sent only when notification is enabled in the email
            // configuration.
            if (_emailConfig.EnableNotify)
            {
                // The sender is rebuilt once after a configuration change.
                if (_isEMailConfigChanged)
                {
                    // The flag is cleared and the old sender disposed before the replacement is
                    // created, so later notices reuse the new sender.
                    _isEMailConfigChanged = false;
                    if (_emailSender != null)
                    {
                        _emailSender.Dispose();
                    }
                    _emailSender = new EMailSendError(_emailConfig, out bool isSuccess);
                }

                string msgInfo = GetLangControlText("DisplayPowerOffNotification", "显示屏断电通知");
                msgInfo = _emailConfig.EmailSendSource + " " + msgInfo;
                string greetingInfo = GetLangControlText("EmailGreetings", "您好:") + "\r\n";
                // The body is laid out as the greeting line, then a tab, the subject with an
                // exclamation mark and a line break, then a tab and the original message.
                msg = greetingInfo + "\t" + msgInfo + "!\r\n\t" + msg;
                NotifyContent notify = GetEmailNotifyContent(msgInfo, msg, displayName, time);
                string file = "";
                // The log file name is the event's date in yyyy-MM-dd form with .xml appended,
                // under the notification log path.
                file = time.Date.ToString("yyyy-MM-dd");
                file = ConstValue.EMAIL_NOTIFY_LOG_PATH + file + ".xml";
                _emailSender.SendErrorNotify(notify, file);
            }
        }
        #endregion


        /// <summary>
        /// 转发设置电源页面是否为手动模式的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlOperater_SetPowerPageIsManualEvent(object sender, SetPowerModeIsManualEventArgs e)
        {
            // Forwards the operator's event with its original sender and arguments. Nothing
            // happens when the form's event has no subscribers.
            if (SetPowerPageIsManualEvent != null)
            {
                SetPowerPageIsManualEvent(sender, e);
            }
        }
    }
}
