/*
 * Turns the monitor form's current per-screen fault and alarm counts into notification e-mails,
 * and keeps a running statistics record that can be exported as a spreadsheet.
 * NotifyFaultAndAlarmEmail drives the mail side. It rebuilds the sender when the config flag is
 * set and checks the current dictionaries with CheckMonitorDataChanged. It then sends a recovery
 * mail, or builds a fault mail with MakeNotifyString and GetEmailNotifyContent and passes it to
 * the sender with a per-day XML log path. _currentSendCount and _isNotifyFaultEMail carry state
 * between calls, limiting repeat mails to three until CheckMonitorDataChanged returns true again.
 * ClearEmailLogFile prunes the daily logs but keeps Record.xml, which LoadLastRunStatusFile reads,
 * GetSystemRefreshData accumulates into and saves, and CreateExcelFile exports as Statistics.xls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System.IO;
using Nova.Xml.Serialization;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监视状态显示
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : Form ,ILCTFunctionForm 
    {
        #region 邮件发送状态改变后发送通知相关方法
        #region Notify String
        /// <summary>
        /// 制作要通知的信息
        /// </summary>
        /// <param name="faultMonitorInfoDic">当前故障信息列表</param>
        /// <param name="alarmMonitorInfoDic">当前告警信息列表</param>
        /// <param name="refreshTypeInfo">当前刷新信息</param>
        /// <param name="titleMsg">要发送的Email标题</param>
        /// <param name="screenNames">出问题的屏集合</param>
        /// <returns></returns>
        private string MakeNotifyString(Dictionary<string, MonitorErrData> faultMonitorInfoDic, Dictionary<string, MonitorErrData> alarmMonitorInfoDic, MonitorAllTypeInfo refreshTypeInfo, string titleMsg, int curNotifyIndex, out string screenNames)
        {
            // screenNames starts empty and stays empty when no screen has a qualifying count; the
            // caller uses it as the ScreenName of the mail record and the body only gets its
            // greeting and footer when it is non-empty.
            screenNames = "";
            int cnt = faultMonitorInfoDic.Count;
            string[] faultKeys = new string[cnt];
            // The Keys and Values of one Dictionary enumerate in matching order, so faultKeys[i]
            // and faultErrArray[i] always describe the same screen.
            faultMonitorInfoDic.Keys.CopyTo(faultKeys, 0);
            MonitorErrData[] faultErrArray = new MonitorErrData[cnt];
            faultMonitorInfoDic.Values.CopyTo(faultErrArray, 0);

            // Collects the screens that produced at least one fault line; it is merged with the
            // alarm screens further down to build screenNames.
            List<string> errShowScreenList = new List<string>();   //锁定所有出问题的屏
            // errStrMsg gathers the indented lines of the screen being processed and is cleared
            // after they are appended to that screen's block.
            string errStrMsg = "";
            string remarkMsg = "";

            string infoMsg = "";
            string alarmTitle = "";
            //故障信息
            if (CustomTransform.GetLanguageString("EmailErrorInfo", LangHashTable, out alarmTitle) == false)
            {
                // When GetLanguageString finds no entry it returns false and a built-in Chinese
                // label is used instead; every label in this file follows the same fallback
                // pattern.
                alarmTitle = "故障信息:";
            }
            alarmTitle += "\r\n";
            for (int i = 0; i < faultKeys.Length; i++)
            {
                bool isExistErr = false;
                MonitorErrData tmpData = faultErrArray[i];
                // A category is reported only if refreshTypeInfo marks it as refreshed and its
                // count is nonzero, so a category that is switched off is ignored even when its
                // counter holds a value.
                if (refreshTypeInfo.IsUpdateSenderDVI)
                {
                    // The sender DVI check exists only in this fault pass; the alarm pass below
                    // has no matching category.
                    if (tmpData.SenderDviExceptionCnt != 0x00)
                    {

                        if (CustomTransform.GetLanguageString("EmailSenderDviError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "发送卡DVI异常：";
                        }
                        isExistErr = true;
                        // Each reported category becomes one line of two tabs, the label and the
                        // count, for example "\t\t" + label + "2" + "\r\n" for a temperature count
                        // of 2.
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SenderDviExceptionCnt + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateSBStatus)
                {
                    if (tmpData.SBStatusErrCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailScannerError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "接收卡故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SBStatusErrCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateTemperature)
                {
                    if (tmpData.TemperatureAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailTemperatureError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "温度故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.TemperatureAlarmCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateHumidity)
                {
                    if (tmpData.HumidityAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailHumidityError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "湿度故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.HumidityAlarmCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateSmoke)
                {
                    if (tmpData.SmokeAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailSmokeError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "烟雾故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SmokeAlarmCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateFan)
                {
                    if (tmpData.FanAlarmSwitchCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailFanError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "风扇故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.FanAlarmSwitchCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdatePower)
                {
                    if (tmpData.PowerAlarmSwitchCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailPowerError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "电源故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.PowerAlarmSwitchCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdateMCStatus)
                {
                    if (tmpData.MCStatusErrCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailMCCardError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "监控卡故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.MCStatusErrCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdateRowLine)
                {
                    // The RowLine switch gates SoketAlarmCount and the GeneralStatus switch below
                    // gates GeneralSwitchErrCount; their labels come from the flat cable and
                    // cabinet door language keys.
                    if (tmpData.SoketAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailFlatCableError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "箱体故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SoketAlarmCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdateGeneralStatus)
                {
                    if (tmpData.GeneralSwitchErrCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailCableDoorError", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "箱门故障：";
                        }
                        isExistErr = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.GeneralSwitchErrCount + "\r\n";
                    }
                }

                // A screen with no qualifying count adds nothing, not even its name, and errStrMsg
                // is still empty because nothing was appended for it.
                if (isExistErr)
                {
                    errShowScreenList.Add(faultKeys[i]);
                    // The screen block is a one-tab heading "\t" + key + "-" followed by that
                    // screen's lines, so screen A with one temperature fault reads
                    // "\tA-\r\n\t\t<label>2\r\n".
                    string tmpStr = "\t" + faultKeys[i] + "-\r\n";
                    tmpStr += errStrMsg;
                    infoMsg += tmpStr;
                    errStrMsg = "";
                }
            }
            // The section header is prepended only when some screen contributed, so an all-clear
            // fault pass leaves infoMsg as an empty string.
            if (errShowScreenList.Count != 0)
            {
                infoMsg = alarmTitle + infoMsg;
            }

            int alarmCnt = alarmMonitorInfoDic.Count;
            //警告
            string[] alarmKeys = new string[alarmCnt];
            alarmMonitorInfoDic.Keys.CopyTo(alarmKeys, 0);
            MonitorErrData[] alarmErrArray = new MonitorErrData[alarmCnt];
            alarmMonitorInfoDic.Values.CopyTo(alarmErrArray, 0);

            errStrMsg = "";
            // In this second pass faultMsg holds the alarm section, built from alarmMonitorInfoDic
            // exactly as the fault section was built from faultMonitorInfoDic.
            string faultMsg = "";
            if (CustomTransform.GetLanguageString("EmailAlarmInfo", LangHashTable, out alarmTitle) == false)
            {
                alarmTitle = "告警信息:";
            }
            alarmTitle += "\r\n";
            List<string> alarmShowScreenList = new List<string>();
            // Same per-screen walk as the fault pass, with alarm labels and without the sender DVI
            // category.
            for (int i = 0; i < alarmKeys.Length; i++)
            {
                bool isExistAlarm = false;
                MonitorErrData tmpData = alarmErrArray[i];

                if (refreshTypeInfo.IsUpdateSBStatus)
                {
                    if (tmpData.SBStatusErrCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailScannerAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "接收卡告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SBStatusErrCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateTemperature)
                {
                    if (tmpData.TemperatureAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailTemperatureAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "温度告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.TemperatureAlarmCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateHumidity)
                {
                    if (tmpData.HumidityAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailHumidityAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "湿度告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.HumidityAlarmCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateSmoke)
                {
                    if (tmpData.SmokeAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailSmokeAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "烟雾告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SmokeAlarmCount + "\r\n";
                    }
                }
                if (refreshTypeInfo.IsUpdateFan)
                {
                    if (tmpData.FanAlarmSwitchCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailFanAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "风扇告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.FanAlarmSwitchCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdatePower)
                {
                    if (tmpData.PowerAlarmSwitchCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailPowerAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "电源告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.PowerAlarmSwitchCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdateMCStatus)
                {
                    if (tmpData.MCStatusErrCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailMCCardAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "监控卡告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.MCStatusErrCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdateRowLine)
                {
                    if (tmpData.SoketAlarmCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailFlatCableAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "箱体告警：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.SoketAlarmCount + "\r\n";
                    }
                }

                if (refreshTypeInfo.IsUpdateGeneralStatus)
                {
                    if (tmpData.GeneralSwitchErrCount != 0)
                    {
                        if (CustomTransform.GetLanguageString("EmailCableDoorAlarm", LangHashTable, out remarkMsg) == false)
                        {
                            remarkMsg = "开启的箱门：";
                        }
                        isExistAlarm = true;
                        errStrMsg += "\t\t" + remarkMsg + tmpData.GeneralSwitchErrCount + "\r\n";
                    }
                }

                if (isExistAlarm)
                {
                    alarmShowScreenList.Add(alarmKeys[i]);
                    string tmpStr = "\t" + alarmKeys[i] + "-\r\n";
                    tmpStr += errStrMsg;
                    faultMsg += tmpStr;
                    errStrMsg = "";
                }
            }

            if (alarmShowScreenList.Count != 0)
            {
                faultMsg = alarmTitle + faultMsg;
            }

            // Merges both screen lists without duplicates, keeping fault screens first in their
            // order and then the alarm screens not already listed; fault screens A,B and alarm
            // screens B,C give A,B,C.
            List<string> allErrShowScreenList = new List<string>();

            for (int i = 0; i < errShowScreenList.Count; i++)
            {
                if (allErrShowScreenList.IndexOf(errShowScreenList[i]) == -1)
                {
                    allErrShowScreenList.Add(errShowScreenList[i]);
                }
            }

            for (int i = 0; i < alarmShowScreenList.Count; i++)
            {
                if (allErrShowScreenList.IndexOf(alarmShowScreenList[i]) == -1)
                {
                    allErrShowScreenList.Add(alarmShowScreenList[i]);
                }
            }

            // Joins the merged names with commas and no trailing comma, so A,B,C becomes the
            // string "A,B,C".
            for (int i = 0; i < allErrShowScreenList.Count; i++)
            {
                screenNames += allErrShowScreenList[i];
                if (i != allErrShowScreenList.Count - 1)
                {
                    screenNames += ",";
                }
            }

            // When neither pass found anything, allMsgStr is just "\t" and is returned as is,
            // without greeting, closing or counter.
            string allMsgStr = infoMsg + "\t" + faultMsg;
            if (screenNames != "")
            {
                if (CustomTransform.GetLanguageString("EmailGreetings", LangHashTable, out remarkMsg) == false)
                {
                    remarkMsg = "您好：";
                }
                remarkMsg += "\r\n";
                // The greeting line is followed by the tab-indented titleMsg and an exclamation
                // mark, then the two sections.
                remarkMsg += "\t" + titleMsg + "!\r\n";
                allMsgStr = remarkMsg + "\t" + allMsgStr;

                if (CustomTransform.GetLanguageString("EmailAlarmDealWith", LangHashTable, out remarkMsg) == false)
                {
                    remarkMsg = "请及时到现场处理故障或告警！";
                }
              remarkMsg = "\r\n\r\n\t" + remarkMsg;
              allMsgStr += remarkMsg;

                string remarkMsg1 = "";
                string remarkMsg2 = "";
                if (CustomTransform.GetLanguageString("CurNotifyTimes", LangHashTable, out remarkMsg1) == false)
                {
                    remarkMsg1 = "当前故障通知次数:";
                }
                if (CustomTransform.GetLanguageString("MaxNotifyTimes", LangHashTable, out remarkMsg2) == false)
                {
                    remarkMsg2 = "最多通知次数:";
                }
                // curNotifyIndex is zero-based and is shown plus one, next to a fixed maximum of 3
                // that matches the `< 3` limit in NotifyFaultAndAlarmEmail; an index of 0 appends
                // "(" + label + "1," + label + "3)".
                string indexStr = "(" + remarkMsg1 + (curNotifyIndex + 1).ToString() + "," + remarkMsg2 + "3)";
              allMsgStr += indexStr;
            }

            return allMsgStr;
        }
        #endregion

       /// <summary>
        /// 发送通知Email
        /// </summary>
        private void NotifyFaultAndAlarmEmail()
        {
            // Nothing below runs while notification is disabled; the timed-notify check at the end
            // also requires EnableNotify.
            if (_emailConfig.EnableNotify)
            {
                // When the config flag is set the flag is cleared and the sender is rebuilt from
                // _emailConfig, disposing any previous sender before its reference is replaced.
                if (_isEMailConfigChanged)
                {
                    _isEMailConfigChanged = false;
                    if (_emailSender != null)
                    {
                        _emailSender.Dispose();
                    }
                    _emailSender = new EMailSendError(_emailConfig, out bool errYou);
                }

                //判断监控信息是否发生改变
                bool isRefresh = false;
                // result and isRefresh decide every branch below; a true result with isRefresh
                // false resets the repeat counter so the next mail counts from the start.
                bool result = CheckMonitorDataChanged(_curFaultInfoDic, _curAlarmInfoDic, _curMonitorTypeInfo, out isRefresh);
                if (result && !isRefresh)
                {
                    this._currentSendCount = 0;//重置发送故障次数
                }

                //如果已发送过故障，且本次监控没有故障，则发送系统恢复的Email（如果使能）
                if (_isNotifyFaultEMail && isRefresh)
                {
                    // A recovery mail needs an earlier fault mail and isRefresh true; when
                    // EnableRecoverNotify is off, _isNotifyFaultEMail stays true, so a later call
                    // with recovery enabled can still send it.
                    if (_emailConfig.EnableRecoverNotify)
                    {
                      NotifyFaultSytstemRecover();
                        _isNotifyFaultEMail = false;
                    }
                }

                //如果故障状态和刷新状态不相同，且当前发送累计次数小于3次，则发送通知
                if ((result && !isRefresh) || (!result && !isRefresh && (_currentSendCount < 3)))
                {
                    // Sending happens only while isRefresh is false and either result is true or
                    // fewer than three mails went out; trace: result true resets the count to 0
                    // and sends (count 1), the next two unchanged calls send at 1 and 2, then
                    // mails stop until result is true again.
                    string CurTitle = "";
                    if (CustomTransform.GetLanguageString("MonitorErrorNotification", LangHashTable, out CurTitle) == false)
                    {
                        CurTitle = "监控故障通知";
                    }
                    // The subject is EmailSendSource, a space and the localized title, and the
                    // same string is passed into the body as its headline.
                    CurTitle = _emailConfig.EmailSendSource + " " + CurTitle;

                    // Set before sending, so a later call with isRefresh true knows a fault mail
                    // was produced and can send the recovery notice.
                    _isNotifyFaultEMail = true;
                    string screenID;
                    // The current send count is passed as the zero-based index shown in the body's
                    // notification counter.
                    string allMsgStr = MakeNotifyString(_curFaultInfoDic, _curAlarmInfoDic, _curMonitorTypeInfo, CurTitle, this._currentSendCount, out screenID);

                    //生成要发送的信息
                    DateTime dt = DateTime.Now;
                    NotifyContent emailContent = GetEmailNotifyContent(CurTitle, allMsgStr, screenID, dt);
                    // One log file per calendar day, named yyyy-MM-dd.xml under the notify log
                    // folder; ClearEmailLogFile later parses these names back into dates.
                    string logPath = dt.Date.ToString("yyyy-MM-dd");
                    logPath = ConstValue.EMAIL_NOTIFY_LOG_PATH + logPath + ".xml";
                    _emailSender.SendErrorNotify(emailContent, logPath);
                    // The count grows only after a send call, so it equals the number of fault
                    // mails made for the current state.
                    this._currentSendCount++;
                }
            }

            // Runs on every call with both flags set, whether or not a mail was sent this time.
            if (this._emailConfig.TimeEMailNotify  && this._emailConfig.EnableNotify)
            {
                this.SetIsSendEMail();
            }
        }

        /// <summary>
        /// 发送通知（监控系统恢复正常的邮件正文）
        /// </summary>
        private void NotifyFaultSytstemRecover()
        {
            // Builds and sends the recovery notice using the same subject prefix and daily log
            // file as fault mails.
            string CurTitle = "";
            if (CustomTransform.GetLanguageString("MonitorSytstemRecoverNotification", LangHashTable, out CurTitle) == false)
            {
                CurTitle = "监控系统恢复通知";
            }
            CurTitle = _emailConfig.EmailSendSource + " " + CurTitle;

            string remarkMsg = "";
            string allMsgStr = "";
            if (CustomTransform.GetLanguageString("EmailGreetings", LangHashTable, out remarkMsg) == false)
            {
                remarkMsg = " 您好：";
            }
            // The body is the greeting, then the tab-indented title, then the localized recovery
            // message on the next tab-indented line.
            allMsgStr = remarkMsg + "\r\n\t";
            allMsgStr = allMsgStr + CurTitle + "\r\n\t";

            string msgStr = "";
            if (CustomTransform.GetLanguageString("MonitorMessageNotification", LangHashTable, out msgStr) == false)
            {
                msgStr = "系统已恢复正常！";
            }
            allMsgStr += msgStr;

            //生成要发送的信息
            DateTime dt = DateTime.Now;
            // The screen name is empty because the recovery notice refers to no particular screen.
            NotifyContent emailContent = GetEmailNotifyContent(CurTitle, allMsgStr, "", dt);
            string logPath = dt.Date.ToString("yyyy-MM-dd");
            logPath = ConstValue.EMAIL_NOTIFY_LOG_PATH + logPath + ".xml";
            // Uses the _emailSender built in NotifyFaultAndAlarmEmail and writes to the same
            // per-day log path.
            _emailSender.SendErrorNotify(emailContent, logPath);
        }

        private NotifyContent GetEmailNotifyContent(string title, string msg, string displayName, DateTime time)
        {
            NotifyContent emailContent = new NotifyContent();
            // A new GUID per call gives each notification record its own MsgID.
            Guid guid = Guid.NewGuid();
            emailContent.MsgContent = msg;
            // MsgDate uses DateTime.ToString with the current culture format, unlike the fixed
            // yyyy-MM-dd log file name.
            emailContent.MsgDate = time.ToString();
            emailContent.MsgID = guid.ToString();
            emailContent.MsgTitle = title;
            // The record is marked Sended when it is built, before it reaches the sender.
            emailContent.NotifyState = NotifyState.Sended;
            string receiver = "";
            // Receivers are joined as "Name:EmailAddr" lines each ending in CRLF; two configured
            // receivers give two lines and an empty list gives an empty string.
            for (int i = 0; i < this._emailConfig.ReceiveInfoList.Count; i++)
            {
                receiver += this._emailConfig.ReceiveInfoList[i].Name + ":" + this._emailConfig.ReceiveInfoList[i].EmailAddr + "\r\n";
            }
            emailContent.Receiver = receiver;
            emailContent.ScreenName = displayName;
            return emailContent;
        }

        /// <summary>
        /// 清除超过指定时长的 Email记录日志
        /// </summary>
        /// <param name="saveDays">日志保存天数</param>
        private void ClearEmailLogFile(int saveDays)
        {
            //清除上一次打开Frm时遗留的日志
            if (!Directory.Exists(ConstValue.EMAIL_NOTIFY_LOG_PATH))
            {
                // A newly created folder holds no logs, so there is nothing to prune on this call.
                Directory.CreateDirectory(ConstValue.EMAIL_NOTIFY_LOG_PATH);
            }
            else
            {
                DirectoryInfo dirInfo = new DirectoryInfo(ConstValue.EMAIL_NOTIFY_LOG_PATH);
                // Only .xml files are examined, so Statistics.xls written by CreateExcelFile is
                // never matched here.
                FileInfo[] info = dirInfo.GetFiles("*.xml");

                for (int i = 0; i < info.Length; i++)
                {
                    // Record.xml holds the accumulated run statistics read by
                    // LoadLastRunStatusFile, so it is kept regardless of age.
                    if (string.Equals(info[i].Name, "Record.xml", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // Every matched name ends in ".xml", so the last dot exists and the substring
                    // before it is the date part written by the notify methods.
                    int counter = info[i].Name.LastIndexOf(".");
                    string fileName = info[i].Name.Substring(0, counter);
                    // Apart from the run record, a file whose name without the extension is not a date is deleted.
                    if (!DateTime.TryParse(fileName, out DateTime dt))
                    {
                        info[i].Delete();
                    }

                    // The age is the whole-day difference between the two dates with time of day
                    // dropped, compared with _emailConfig.LogSaveDays; with 7 days configured a
                    // file 8 days old is deleted and one exactly 7 days old is kept.
                    TimeSpan now = DateTime.Now.Date - dt.Date;
                    if (now.Days > this._emailConfig.LogSaveDays)
                    {
                        info[i].Delete();
                    }
                }
            }
        }
        #endregion

        #region 系统刷新统计Excel生成
        /// <summary>
        /// 读取监控刷新统计信息
        /// </summary>
        private void LoadLastRunStatusFile()
        {
            // Same Record.xml path that GetSystemRefreshData writes to.
            string filePath = ConstValue.EMAIL_NOTIFY_LOG_PATH + "Record.xml";
            if (File.Exists(filePath))
            {
                // When no record file exists nothing is read and the field keeps whatever it held
                // before.
                SystemRunStatuslFileAccessor.ReadConfigurationFile(filePath, out this._systemRunRecordData);
            }

            // A fresh record is used when no file was read or reading left the field null, so
            // later code can always dereference it.
            if (this._systemRunRecordData == null)
            {
                this._systemRunRecordData = new SystemRunRecordData();
            }
            // Restores the refresh counter from the stored record so counting continues across
            // form sessions.
            this._syetemRefreshIndex = (int)this._systemRunRecordData.SystemRefeshIndex;
        }

        /// <summary>
        ///获取系统刷新的数据
        /// </summary>
        private void GetSystemRefreshData()
        {
            // Statistics accumulate only while timed notification is enabled; otherwise the
            // refresh counter is reset to 0 and the record is left untouched.
            if (this._emailConfig.TimeEMailNotify)
            {
                if (this._systemRunRecordData == null)
                {
                    this._systemRunRecordData = new SystemRunRecordData();
                }
                // Each call adds the current counts of every screen in both dictionaries, so a
                // screen that keeps a temperature count of 2 over three calls adds 6, and a screen
                // present in both dictionaries contributes twice.
                foreach (string scrNum in this._curFaultInfoDic.Keys)
                {
                    MonitorErrData monitor = this._curFaultInfoDic[scrNum];
                    this.AddSystemRunData(monitor);
                }

                foreach (string scrNum in this._curAlarmInfoDic.Keys)
                {
                    MonitorErrData monitor = this._curAlarmInfoDic[scrNum];
                    this.AddSystemRunData(monitor);
                }
                // The in-memory counter is copied back into the record before saving so the file
                // and the field agree.
                this._systemRunRecordData.SystemRefeshIndex = (uint)this._syetemRefreshIndex;

                string filePath = ConstValue.EMAIL_NOTIFY_LOG_PATH + "Record.xml";
                // The record is rewritten on every call, so Record.xml on disk reflects the latest
                // accumulation.
                SystemRunStatuslFileAccessor.SaveAsConfigurationFile(this._systemRunRecordData, filePath);
            }
            else
            {
                this._syetemRefreshIndex = 0;
            }
        }

        /// <summary>
        /// 系统刷新信息统计
        /// </summary>
        /// <param name="monitor"></param>
        private void AddSystemRunData(MonitorErrData monitor)
        {
            // Adds each counter of one screen into the running totals; several target fields use
            // other names: temperature goes to TemperatureMonitorErrorIndex, smoke to
            // SmokeMonitorErrorIndex, sender DVI to SenderErrCount, SB status to
            // ReceiveCardErroeIndex, SoketAlarmCount to CabinetMonitorIndex and
            // GeneralSwitchErrCount to CabinetDoorMonitorIndex.
            this._systemRunRecordData.FanAlarmSwitchCount += monitor.FanAlarmSwitchCount;
            this._systemRunRecordData.HumidityAlarmCount += monitor.HumidityAlarmCount;
            this._systemRunRecordData.PowerAlarmSwitchCount += monitor.PowerAlarmSwitchCount;
            this._systemRunRecordData.TemperatureMonitorErrorIndex += monitor.TemperatureAlarmCount;
            this._systemRunRecordData.SmokeMonitorErrorIndex += monitor.SmokeAlarmCount;
            this._systemRunRecordData.MCStatusErrCount += monitor.MCStatusErrCount;
            this._systemRunRecordData.SenderErrCount += monitor.SenderDviExceptionCnt;
            this._systemRunRecordData.ReceiveCardErroeIndex += monitor.SBStatusErrCount;
            this._systemRunRecordData.CabinetMonitorIndex += monitor.SoketAlarmCount;
            this._systemRunRecordData.CabinetDoorMonitorIndex += monitor.GeneralSwitchErrCount;
        }

        /// <summary>
        /// 生成统计Excel文件
        /// 1、Excel文件名称
        /// 2、Excel格式：名称 次数
        /// 3、实时保存，关闭监控界面后，生成Excel文件
        /// </summary>
        private bool CreateExcelFile()
        {            
            // Builds a two-column table of label and count from _systemRunRecordData and hands it
            // to the spreadsheet writer.
            string msg = "";
            if (CustomTransform.GetLanguageString("DataName", LangHashTable, out msg) == false)
            {
                msg = "名称";
            }
            DataTable dt = new DataTable("Datas");
            // The first column header is the localized name label and holds row labels as strings.
            dt.Columns.Add(msg, Type.GetType("System.String"));
                    
            if (CustomTransform.GetLanguageString("DataTime", LangHashTable, out msg) == false)
            {
                msg = "次数";
            }
            // The second column header is the localized count label and is typed Int32, so each
            // added value must convert to an integer.
            dt.Columns.Add(msg, Type.GetType("System.Int32"));

            if (CustomTransform.GetLanguageString("SystemRefeshIndex", LangHashTable, out msg) == false)
            {
                msg = "系统刷新";
            }
            // Rows follow a fixed order starting with the system refresh counter, eleven rows in
            // all.
            dt.Rows.Add(msg, this._systemRunRecordData.SystemRefeshIndex);

            if (CustomTransform.GetLanguageString("SenderErrCount", LangHashTable, out msg) == false)
            {
                msg = "发送卡故障";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.SenderErrCount);

            // Row labels reuse the e-mail language keys, so they read the same as the matching
            // lines in the notification mails.
            if (CustomTransform.GetLanguageString("EmailScannerError", LangHashTable, out msg) == false)
            {
                msg = "接收卡故障";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.ReceiveCardErroeIndex);

            if (CustomTransform.GetLanguageString("EmailMCCardError", LangHashTable, out msg) == false)
            {
                msg = "监控卡故障";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.MCStatusErrCount);

            if (CustomTransform.GetLanguageString("EmailTemperatureError", LangHashTable, out msg) == false)
            {
                msg = "温度告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.TemperatureMonitorErrorIndex);

            if (CustomTransform.GetLanguageString("EmailSmokeError", LangHashTable, out msg) == false)
            {
                msg = "烟雾告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.SmokeMonitorErrorIndex);

            if (CustomTransform.GetLanguageString("EmailHumidityError", LangHashTable, out msg) == false)
            {
                msg = "湿度告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.HumidityAlarmCount);

            if (CustomTransform.GetLanguageString("EmailFlatCableError", LangHashTable, out msg) == false)
            {
                msg = "箱体告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.CabinetMonitorIndex);

            if (CustomTransform.GetLanguageString("EmailPowerError", LangHashTable, out msg) == false)
            {
                msg = "电源告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.PowerAlarmSwitchCount);

            if (CustomTransform.GetLanguageString("EmailCableDoorError", LangHashTable, out msg) == false)
            {
                msg = "箱门告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.CabinetDoorMonitorIndex);

            if (CustomTransform.GetLanguageString("EmailFanError", LangHashTable, out msg) == false)
            {
                msg = "风扇告警";
            }
            dt.Rows.Add(msg, this._systemRunRecordData.FanAlarmSwitchCount);

            // The spreadsheet sits in the notify log folder; its .xls extension keeps it out of
            // ClearEmailLogFile's *.xml scan.
            string filePath = ConstValue.EMAIL_NOTIFY_LOG_PATH + "Statistics.xls";
            bool result = SystemRunStatuslFileAccessor.CreateStatisticsExcel(dt, filePath);
            // The method's return value is exactly the success flag from CreateStatisticsExcel.
            if (!result)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
