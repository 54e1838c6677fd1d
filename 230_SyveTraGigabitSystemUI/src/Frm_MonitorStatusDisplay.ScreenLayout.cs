/*
 * Manages the per-display tabs of the status monitor window and handles the events raised by the
 * control operator. Each physical display gets a tab page holding a MarsScreenMonitorDataViewer,
 * and tab i stays paired with _marsMonitorDisplayList[i] as displays are added, renamed or
 * removed. A finished control result is stored per display index, written to a log file, shown in
 * the last-control link label and passed on through MonitorControlEvent. Brightness values read at
 * startup are cached per display and threshold. Methods that touch controls from other threads
 * re-run themselves on the UI thread through Invoke, and tab or viewer list changes happen under
 * the _updateDisplayObj lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using System.Xml;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 状态监视窗体。
    /// </summary>
    /// <remarks>
    /// 状态监视窗体。.
    /// </remarks>
    public partial class Frm_MonitorStatusDisplay : Form, ILCTFunctionForm
    {
        #region 第三方控制

        /// <summary>
        /// 物理屏单个执行控制完毕。
        /// </summary>
        /// <param name="sender">对应的物理屏操作者。</param>
        /// <param name="e">完成控制事件参数对象。</param>
        private void CtrlOperater_CompleteCtrlOneDisplayEvent(object sender, CompleteCtrlInfoEventArgs e)
        {
            // The operator may raise this event on a worker thread, so the body runs only on the
            // UI thread. Otherwise the else branch re-invokes this same handler through Invoke
            // with the original arguments.
            if (this.InvokeRequired == false)
            {
                // A result whose display index is outside the current display list is dropped, and
                // so is any result that arrives while no list exists. This covers results for
                // displays that were removed by a display list change.
                if (_physicalDisplayInfoList == null || e.DisplayIndex < 0 || e.DisplayIndex >= _physicalDisplayInfoList.Count)
                {
                    return;
                }
                // Every step below reads the result object, so a missing result ends the handling
                // here.
                if (e.CtrlResultInfo == null)
                {
                    return;
                }
                if (_allDisplayCtrlResDic == null)
                {
                    // The dictionary is created on first use. Each key is a display index and each
                    // value is the list of control results kept for that display.
                    _allDisplayCtrlResDic = new Dictionary<int, List<IMonitorCtrlRes>>();
                }

                //如果字典中没有相应屏号，则添加
                if (!_allDisplayCtrlResDic.ContainsKey(e.DisplayIndex))
                {
                    // The empty list is created first so the Add further down can index the key
                    // directly.
                    _allDisplayCtrlResDic.Add(e.DisplayIndex, new List<IMonitorCtrlRes>());
                }
                //根据控制记录的检测结果，将该屏的控制情况添加到列表中
                if (DetectCtrlIsExitForResultInfo(e.DisplayIndex, e.CtrlResultInfo))
                {
                    // The result is appended only when DetectCtrlIsExitForResultInfo returns true.
                    // When it returns false, the result is still logged, shown and raised below,
                    // but it is not kept in the per-display list.
                    _allDisplayCtrlResDic[e.DisplayIndex].Add(e.CtrlResultInfo);
                }
                //输出控制记录的展示的简单字符串
                string ctrlInfoSimpleStr = GetCtrlSimpleStr(e.CompleteTime, e.CtrlResultInfo);
                //如果是高温关电源，则需要发送邮件
                if (e.CtrlResultInfo.OperateType == ControlOperateType.PowerOff && e.CtrlResultInfo.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                {
                    string emailText = GetCtrlSimpleStr(e.CompleteTime, e.CtrlResultInfo);
                    // Only a power-off whose reason is high temperature sends an email. It
                    // receives the same summary string that the link label shows, plus the
                    // completion time and display name. Other operations or reasons are only
                    // logged and displayed.
                    EmailNotifyPowerOff(ctrlInfoSimpleStr, e.CompleteTime, e.CtrlResultInfo.DisplayName);
                }
                //保存历史记录
                SaveCtrlInfoToLog(e.CtrlResultInfo);
                //保存最后一次时间
                _lastCtrlInfoDisplayTime = e.CompleteTime;
                //设置标签
                linkLabel_LastCtrlInfo.Visible = true;
                // The label shows the summary of the latest result. VisibleAllControl later shows
                // or hides it depending on whether any results are stored.
                linkLabel_LastCtrlInfo.Text = ctrlInfoSimpleStr;
                //运行事件
                if (MonitorControlEvent != null)
                {
                    // The event is raised with a null sender. Its arguments carry the whole
                    // per-display result dictionary, so subscribers see the results recorded for
                    // every display, not just this one.
                    MonitorControlEvent(null, new MonitorContrlInfoArgs(_lastCtrlInfoDisplayTime, ctrlInfoSimpleStr, _allDisplayCtrlResDic));
                }
            }
            else
            {
                CompleteCtrlInfoEventHandler d = new CompleteCtrlInfoEventHandler(CtrlOperater_CompleteCtrlOneDisplayEvent);
                object[] objs = new object[2] { sender, e };
                // Blocks until the UI thread has run the handler with the same sender and
                // arguments.
                this.Invoke(d, objs);
            }
        }

        /// <summary>
        /// 完成初始化当前亮度。
        /// </summary>
        /// <param name="sender">物理屏控制者。</param>
        /// <param name="e">完成一屏初始化亮度事件参数对象。</param>
        /// <time>2020-12-11</time>
        private void CtrlOperater_CompleteInitBrightCtrlEvent(object sender, CompleteReadDisplayBrightEventArgs e)
        {
            // A failed read leaves any brightness already cached for that display unchanged.
            if (e.IsInitSucceed == false)
            {//初始化失败
                return;
            }
            //如果字典不存在则新建
            if (_displayLastBrightDic == null)
            {
                // Two-level cache: display index, then control threshold, then global brightness
                // byte. For example, display 0 reporting threshold 2 with brightness 180 and later
                // 200 ends with the entry [0][2] = 200.
                _displayLastBrightDic = new Dictionary<int, Dictionary<int, byte>>();
            }
            //如果指定序号不存在，则添加
            if (!_displayLastBrightDic.ContainsKey(e.DisplayIndex))
            {
                _displayLastBrightDic.Add(e.DisplayIndex, new Dictionary<int, byte>());
            }
            //如果之前就有则替换
            if (_displayLastBrightDic[e.DisplayIndex].ContainsKey(e.CtrlThreshold))
            {
                // A repeated report for the same display and threshold overwrites the older value
                // instead of adding a duplicate key.
                _displayLastBrightDic[e.DisplayIndex][e.CtrlThreshold] = e.CurGlobalBright;
            }
            else//如果这个序号中没有该级别，则添加一个新的
            {
                _displayLastBrightDic[e.DisplayIndex].Add(e.CtrlThreshold, e.CurGlobalBright);
            }
        }

        /// <summary>
        /// 开始初始化当前亮度。
        /// </summary>
        /// <param name="sender">物理屏控制者。</param>
        /// <param name="e">开始初始化亮度控制事件参数对象。</param>
        /// <time>2020-12-11</time>
        private void CtrlOperater_BeginInitBrightCtrlEvent(object sender, BeginReadDisplayBrightCtrlEventArgs e)
        {
        }

        /// <summary>
        /// 开始一屏控制。
        /// </summary>
        /// <param name="sender">物理屏控制者。</param>
        /// <param name="e">开始一个物理屏控制事件参数对象。</param>
        /// <time>2020-12-11</time>
        private void CtrlOperater_BeginCtrlOneDisplayEvent(object sender, BeginCtrlEventArgs e)
        {

        }

        /// <summary>
        /// 删除无效的日志文件
        /// </summary>
        private void DeleteInvalidCtrlLog()
        {
            // Without the log folder there is nothing to prune.
            if (!Directory.Exists(_ctrlLogFolderName))
            {
                return;
            }
            // Any exception, such as a file that cannot be deleted, ends the whole pass silently.
            // Files later in the array are then left for the next call.
            try
            {
                DirectoryInfo direInfo = new DirectoryInfo(_ctrlLogFolderName);
                // Only files ending in the control-log suffix are examined. The name before the
                // last dot is expected to be a date.
                FileInfo[] files = direInfo.GetFiles("*" + StaticValueInfo.CtrlLogFileSuffix);
                for (int i = 0; i < files.Length; i++)
                {
                    int dotIndex = files[i].Name.LastIndexOf(".");
                    string logFileName = files[i].Name.Substring(0, dotIndex);
                    // The loop body always runs exactly once, because every path ends in break. It
                    // serves as a block that can stop early after a delete.
                    while (true)
                    {
                        DateTime logFileDate;
                        //如果文件名不规范，则直接删除
                        if (!DateTime.TryParse(logFileName, out logFileDate))
                        {
                            // A name that DateTime.TryParse cannot read under the current culture
                            // counts as malformed, and the file is removed.
                            files[i].Delete();
                            break;
                        }
                        //否则如果不在设置的日期范围之内，也删除
                        TimeSpan dateSpan = DateTime.Now.Date - logFileDate.Date;
                        // Age is counted in whole calendar days, and the time of day is ignored.
                        // With CtrlLogValidDays = 30, a file dated 31 days before today gives Days
                        // = 31 and is deleted, while one dated exactly 30 days ago is kept.
                        if (dateSpan.Days > _ctrlConfigInfo.CtrlLogValidDays)
                        {
                            files[i].Delete();
                            break;
                        }

                        break;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 把内存中单个监视控制信息保存到日志里面。
        /// </summary>
        /// <param name="ctrlInfo">要保存的信息。</param>
        private void SaveCtrlInfoToLog(IMonitorCtrlRes ctrlInfo)
        {
            //创建并设置初始化
            bool isSucceed = false;
            // The target file is chosen from the current time, not from the result's completion
            // time. A result is therefore filed under the day on which it is saved.
            string logFileName = MonitorCtrlStaticFunction.GetCtrlLogFileName(ConstValue.MONITOR_CONTROL_LOG_PATH, DateTime.Now);
            string logFolder = Path.GetDirectoryName(logFileName);
            // The folder is created before the log file object opens a path inside it.
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }
            // Each call opens the log file anew and appends one record through AddCtrlLogInfoInfo.
            MonitorControlLogFile ctrlLogFile = new MonitorControlLogFile(logFileName, Nova.Xml.XmlFile.XmlFileFlag.Normal, out isSucceed);
            //增加记录信息
            bool isAddSucceed = ctrlLogFile.AddCtrlLogInfoInfo(ctrlInfo);
        }

        #endregion
        /// <summary>
        /// 初始化监视相关的数据，有可能清空最后一次统计数据。
        /// </summary>
        /// <param name="isResetMonitorData">是否重置读取的监视数据。</param>
        /// <param name="isResetLastStaticsInfo">是否重置最后一次统计数据。</param>
        /// <time>2020-12-8</time>
        private void InitAllMonitorInfo(bool isResetMonitorData, bool isResetLastStaticsInfo)
        {
            // Resetting the read data replaces the validity info and empties the per-sender
            // monitor data. AddOneScreenInf reads that data when it fills a new viewer.
            if (isResetMonitorData == true)
            {
                _curMonitorValidInfo = new MonitorIsValidInfo();
                _monitorDataDicDic.Clear();
            }
            //如果要置空最后统计信息
            if (isResetLastStaticsInfo == true)
            {
                // A full reset also discards the previous statistics, the brightness cache, the
                // last-control and cooling state and all stored control results. These fields must
                // already be non-null here, because Clear is called on them directly.
                _lastTempStatisInfo.Clear();
                _lastHumiStatisInfo.Clear();
                _displayLastBrightDic.Clear();
                _allDisplayLastCtrlDic.Clear();
                _displayOpenCoolingDic.Clear();
                _displayOpenCoolingDic.Clear();
                _allDisplayCtrlResDic.Clear();
            }
            else
            {
                //否则把当前统计情况放到上一次统计情况
                _lastTempStatisInfo.Clear();
                //复制副本
                for (int i = 0; i < _curTempStatisInfoList.Count; i++)
                {
                    // Each current statistics entry is cloned into the previous-statistics list.
                    // The current lists are cleared at the end of this method, and the clones keep
                    // the previous round's values after that.
                    _lastTempStatisInfo.Add((TempAndHumiStatisticsInfo)_curTempStatisInfoList[i].Clone());
                }
                _lastHumiStatisInfo.Clear();
                for (int i = 0; i < _curHumiStatisInfoList.Count; i++)
                {
                    _lastHumiStatisInfo.Add((TempAndHumiStatisticsInfo)_curHumiStatisInfoList[i].Clone());
                }
            }

            // These are cleared whatever the flags are, so the next read fills the current fault,
            // alarm, temperature, humidity and smoke data from nothing.
            _curFaultInfoDic.Clear();
            _curAlarmInfoDic.Clear();
            _curTempStatisInfoList.Clear();
            _curHumiStatisInfoList.Clear();
            _curSmokeAlarmCntList.Clear();
        }

        /// <summary>
        /// 获取相应显示屏指定的显示屏名称。
        /// </summary>
        /// <param name="displayIndex">显示屏序号。</param>
        /// <time>2020-12-10</time>
        private string GetDisplayName(int displayIndex)
        {
            // The physical screen name is the default. displayIndex must be a valid index into
            // _physicalDisplayInfoList, because it is not checked.
            string displayName = _physicalDisplayInfoList[displayIndex].PhysicalScreenName;
            if (_physicalDisplayInfoList[displayIndex].ScreenCombineInfo == null || _physicalDisplayInfoList[displayIndex].ScreenCombineInfo.ScreenCount <= 0)
            {
                // For a display without combine info or with a screen count of zero, the name is
                // built from the first sender key in LedInfoDic. That key, a dash, the localized
                // "Screen" text and its first configured LED index plus one form the name, so
                // sender "A" with index 0 gives "A-Screen1". If LedInfoDic is empty, the physical
                // screen name stays.
                foreach (string senderIP in _physicalDisplayInfoList[displayIndex].LedInfoDic.Keys)
                {
                    displayName = senderIP + "-" + GetLangControlText("Screen", "屏") + (_physicalDisplayInfoList[displayIndex].CurConfigLedInfoIndexDic[senderIP][0] + 1);
                    break;
                }
            }
            return displayName;
        }

        /// <summary>
        /// 检测显示屏列表是否有效。
        /// </summary>
        /// <param name="physicalDisplayInfList">当前显示屏列表。</param>
        /// <time>2020-12-10</time>
        private void DetectDisplayInfoVaild(List<PhysicalDisplayInfo> physicalDisplayInfList)
        {
            // The flag set here decides in UpdateStatusStripInfo whether the status label may be
            // shown.
            if (physicalDisplayInfList == null || physicalDisplayInfList.Count <= 0)
            {
                _isHasDisplayInfo = false;
            }
            else
            {
                _isHasDisplayInfo = true;
            }
        }

        /// <summary>
        /// 更新状态条信息。
        /// </summary>
        /// <param name="info">更新的信息。</param>
        private void UpdateStatusStripInfo(Color foreColor, string info)
        {
            // Exceptions are swallowed, so a status update that fails, for example while the form
            // is closing, has no effect on the caller.
            try
            {
                // A call from another thread is re-run on the UI thread through Invoke with the
                // same color and text.
                if (this.InvokeRequired == true)
                {
                    UpdateInfoDelegate d = new UpdateInfoDelegate(UpdateStatusStripInfo);
                    object[] objs = new object[2] { foreColor, info };
                    this.Invoke(d, objs);
                }
                else
                {
                    this.toolStripStatusLabel_ReadStatusInfo.ForeColor = foreColor;
                    this.toolStripStatusLabel_ReadStatusInfo.Text = info;
                    // The text and color are set even when there is no display, but the label then
                    // stays hidden.
                    this.toolStripStatusLabel_ReadStatusInfo.Visible = _isHasDisplayInfo;
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// 物理屏信息变化。
        /// </summary>
        /// <param name="physicalInfoList">新的物理屏信息。</param>
        /// <time>2020-12-10</time>
        private void PhysicalDisplayInfoIsChanged(List<PhysicalDisplayInfo> physicalInfoList)
        {
            // The whole rebuild runs on the UI thread. Calls from other threads are sent there
            // through the else branch.
            if (this.InvokeRequired == false)
            {
                try
                {
                    //重置所有监视信息
                    InitAllMonitorInfo(true, true);
                    // The operator receives the new list before the tabs are rebuilt.
                    if (_ctrlOperater != null)
                    {
                        _ctrlOperater.PhysicalDisplayList = physicalInfoList;
                    }
                    // Clearing this flag stops AddOneScreenInf from pushing monitor data into new
                    // viewers, since that data was just reset.
                    _isHasRefreshMonitorData = false;
                    // Marks that a display update is in progress. It is cleared both at the end
                    // and in the catch block.
                    _isSettingDisplayInfo = true;
                    DetectDisplayInfoVaild(physicalInfoList);
                    //如果界面已经加载完成
                    if (_frmIsLoaded == true)
                    {
                        #region 界面已加载完成

                        // This block runs only once the form has loaded. Before that,
                        // FrmLoadScreenInfo builds the tabs from _physicalDisplayInfoList.
                        if (physicalInfoList != null && physicalInfoList.Count > 0)
                        {
                            VisibleAllControl(true);
                            //当前已有物理屏的个数
                            int curPhysicalDisplayCnt = tabControl_ScreenLayout.TabCount;
                            //新加载物理屏的总个数
                            int allPhysicalDisplayCnt = physicalInfoList.Count;
                            //增加或删除个数
                            int addOrDelCnt = allPhysicalDisplayCnt - curPhysicalDisplayCnt;
                            string physicalDisplayName = "";
                            // The sign of the count difference picks the path. With 3 tabs and 5
                            // displays the difference is 2: tabs 0 to 2 are renamed and rebound,
                            // then tabs 3 and 4 are added. With 5 tabs and 2 displays, tabs 4 and
                            // 3 are removed, then tabs 0 and 1 are refreshed.
                            if (addOrDelCnt > 0)
                            {
                                int addIndex = 0;
                                // Existing tabs and viewers are reused. Only their names and
                                // display info are refreshed from the new list.
                                for (int i = 0; i < curPhysicalDisplayCnt; i++)
                                {
                                    #region 显示发送卡名称

                                    //如果不是组合屏
                                    if (physicalInfoList[i].ScreenCombineInfo == null || physicalInfoList[i].ScreenCombineInfo.ScreenCount <= 0)
                                    {
                                        // The naming rule from GetDisplayName is repeated on the
                                        // new list, because _physicalDisplayInfoList still holds
                                        // the old list until the end of this method.
                                        foreach (string senderIP in physicalInfoList[i].LedInfoDic.Keys)
                                        {
                                            physicalDisplayName = senderIP + "-" + GetLangControlText("Screen", "屏") + (physicalInfoList[i].CurConfigLedInfoIndexDic[senderIP][0] + 1);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        physicalDisplayName = physicalInfoList[i].PhysicalScreenName;
                                    }

                                    #endregion
                                    tabControl_ScreenLayout.TabPages[i].Text = physicalDisplayName;
                                    // Tab page i and viewer i are paired by index, so both get the
                                    // same display entry.
                                    _marsMonitorDisplayList[i].SetDisplayInfo(physicalInfoList[i]);
                                }

                                for (int i = 0; i < addOrDelCnt; i++)
                                {
                                    addIndex = curPhysicalDisplayCnt + i;
                                    // AddOneScreenInf appends a tab and a viewer, so new indexes
                                    // must follow on from the current count in ascending order.
                                    AddOneScreenInf(addIndex, physicalInfoList[addIndex]);
                                }
                            }
                            else if (addOrDelCnt == 0)
                            {
                                for (int i = 0; i < curPhysicalDisplayCnt; i++)
                                {
                                    #region 显示发送卡名称

                                    //如果不是组合屏
                                    if (physicalInfoList[i].ScreenCombineInfo == null || physicalInfoList[i].ScreenCombineInfo.ScreenCount <= 0)
                                    {
                                        foreach (string senderIP in physicalInfoList[i].LedInfoDic.Keys)
                                        {
                                            physicalDisplayName = senderIP + "-" + GetLangControlText("Screen", "屏") + (physicalInfoList[i].CurConfigLedInfoIndexDic[senderIP][0] + 1);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        physicalDisplayName = physicalInfoList[i].PhysicalScreenName;
                                    }

                                    #endregion
                                    tabControl_ScreenLayout.TabPages[i].Text = physicalDisplayName;
                                    _marsMonitorDisplayList[i].SetDisplayInfo(physicalInfoList[i]);
                                }
                            }
                            else
                            {
                                // Removal goes from the highest index down, so the indexes of tabs
                                // still waiting to be removed do not shift.
                                for (int i = curPhysicalDisplayCnt - 1; i >= allPhysicalDisplayCnt; i--)
                                {
                                    // Only the index is used for removal, so no display info is
                                    // passed.
                                    RemoveOneScreenInf(i, null);
                                }

                                for (int i = 0; i < allPhysicalDisplayCnt; i++)
                                {
                                    #region 显示发送卡名称

                                    //如果不是组合屏
                                    if (physicalInfoList[i].ScreenCombineInfo == null || physicalInfoList[i].ScreenCombineInfo.ScreenCount <= 0)
                                    {
                                        foreach (string senderIP in physicalInfoList[i].LedInfoDic.Keys)
                                        {
                                            physicalDisplayName = senderIP + "-" + GetLangControlText("Screen", "屏") + (physicalInfoList[i].CurConfigLedInfoIndexDic[senderIP][0] + 1);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        physicalDisplayName = physicalInfoList[i].PhysicalScreenName;
                                    }

                                    #endregion
                                    tabControl_ScreenLayout.TabPages[i].Text = physicalDisplayName;
                                    _marsMonitorDisplayList[i].SetDisplayInfo(physicalInfoList[i]);
                                }
                            }
                            //如果当前发送卡通讯参数有效
                            if (DetectServerIsValid() == true)
                            {
                                // Pop buttons are restyled for the current view only when the
                                // sender communication settings pass DetectServerIsValid.
                                SetPopButtonAndControlStyle(_curType);
                            }
                        }
                        else
                        {
                            // An empty or null list hides the monitor controls and shows the
                            // notice label instead.
                            VisibleAllControl(false);
                        }

                        #endregion                        
                    }

                    //先更新一下所有控制记录
                    UpdateFaultAndAlarmInfo(false);


                    // The stored list is replaced only after the UI has been rebuilt. If an
                    // exception occurs, the old list remains.
                    _physicalDisplayInfoList = physicalInfoList;
                    _isSettingDisplayInfo = false;
                }
                catch (System.Exception ex)
                {
                    _isSettingDisplayInfo = false;
                    // The error text is shown in red. It is visible only if the display-validity
                    // flag set above is true.
                    UpdateStatusStripInfo(Color.Red, ex.Message);
                }
            }
            else
            {
                PhysicalDisplayInfoIsChangedDele printMsgHandler = new PhysicalDisplayInfoIsChangedDele(PhysicalDisplayInfoIsChanged);
                object[] parameters = new object[] { physicalInfoList };
                // Blocks until the UI thread has applied the new list.
                this.Invoke(printMsgHandler, parameters);
            }
        }

        /// <summary>
        /// 设置所有控件是否显示。
        /// </summary>
        /// <param name="isVisible">对应的控件是否显示。</param>
        /// <time>2009-04-5</time>
        private void VisibleAllControl(bool isVisible)
        {
            if (this.InvokeRequired == false)
            {
                #region 界面不需要跨线程的代码

                // The notice label is always the opposite of the monitor controls. It shows only
                // when they are hidden.
                this.label_Notice.Visible = !isVisible;
                this.popButton_Status.Visible = isVisible;
                this.popButton_MCStatus.Visible = isVisible;//板卡状态
                this.popButton_Temperature.Visible = isVisible;
                this.popButton_Humidity.Visible = isVisible;
                this.popButton_Smoke.Visible = isVisible;
                this.popButton_Fan.Visible = isVisible;
                this.popButton_Power.Visible = isVisible;
                this.popButton_RowLine.Visible = isVisible;
                this.popButton_GeneralStatus.Visible = isVisible; //镜像状态
                this.popButton_SenderStatus.Visible = isVisible;
                this.tabControl_ScreenLayout.Visible = isVisible;
                this.doubleBufferPanel_SenderStatus.Visible = isVisible;
                this.doubleBufferPanel_Info.Visible = isVisible;
                this.crystalButton_NotifySetting.Visible = isVisible;
                this.crystalButton_HistoryRecord.Visible = isVisible;
                this.crystalButton_MonitorSetting.Visible = isVisible;
                this.crystalButton_Refresh.Visible = isVisible;
                this.crystalButton_MonitorCtrl.Visible = isVisible;
                this.crystalButton_MonitorCtrlLog.Visible = isVisible;
                // The last-control link appears only when the controls are visible and at least
                // one control result is stored.
                if (isVisible == true && _allDisplayCtrlResDic != null && _allDisplayCtrlResDic.Count > 0)
                {
                    linkLabel_LastCtrlInfo.Visible = true;
                }
                else
                {
                    linkLabel_LastCtrlInfo.Visible = false;
                }

                this.label_RefreshPeriod.Visible = isVisible;
                this.label_NextRefreshTimes.Visible = isVisible;
                // When visible, exactly one label set shows: the cycle set if cyclic monitoring is
                // on, otherwise the other set. When hidden, both sets are off.
                SetRefreshPeriodLabelVisible(isVisible && _monitorHWStatus.IsCycleMonitor, isVisible && !_monitorHWStatus.IsCycleMonitor);
                if (isVisible == false)
                {
                    // Hiding also stops the read-progress timer and hides the progress items.
                    // Showing does not turn them back on.
                    this.timer_ReadPercent.Enabled = false;
                    this.toolStripStatusLabel_ReadStatusInfo.Visible = false;
                    this.toolStripProgressBar_ReadStatusPercent.Visible = false;
                }
                #endregion
            }
            else
            {
                VisibleAllControlDele vaDele = new VisibleAllControlDele(VisibleAllControl);
                object[] parameters = new object[] { isVisible };
                // Blocks until the UI thread has applied the visibility.
                this.Invoke(vaDele, parameters);
            }
        }

        /// <summary>
        /// 设置所有控件是否有效。
        /// </summary>
        /// <param name="isEnable">对应的控件是否有效。</param>
        /// <time>2020-12-9</time>
        private void EnableAllControl(bool isEnable)
        {
            #region 
            // This shares the lock with adding and removing tabs, so enable state is not changed
            // while the tab and viewer lists are being rebuilt. It does not marshal to the UI
            // thread itself, so callers must already be on it.
            lock (_updateDisplayObj)
            {
                if (isEnable == true)
                {

                    // When enabling, only the sender status button is switched on directly. The
                    // other pop buttons depend on the selected tab and are set by
                    // SetPopbuttonEnable.
                    this.popButton_SenderStatus.Enabled = isEnable;
                    //如果没有任何物理屏则直接返回
                    if (tabControl_ScreenLayout.TabCount <= 0)
                    {
                        // Returning here also skips the shared block at the end, so the tab
                        // control, panels and buttons keep their earlier enabled state.
                        return;
                    }

                    //获取当前电视墙序号
                    int curScreenIndex = tabControl_ScreenLayout.SelectedIndex;
                    // SelectedIndex is -1 when no tab is selected, and that case also returns
                    // early.
                    if (curScreenIndex < 0 || curScreenIndex >= tabControl_ScreenLayout.TabCount)
                    {
                        return;
                    }

                    //根据选项卡页数设置uc页显示
                    SetPopbuttonEnable(curScreenIndex);
                    //全称LED控制器状态监视
                    DisplayFrmText();
                }
                else//控件不使用，耗时较长
                {
                    // Disabling switches off every pop button one by one, whatever tab is
                    // selected.
                    this.popButton_Status.Enabled = isEnable;
                    this.popButton_MCStatus.Enabled = isEnable;//板卡状态
                    this.popButton_Temperature.Enabled = isEnable;
                    this.popButton_Humidity.Enabled = isEnable;
                    this.popButton_Smoke.Enabled = isEnable;
                    this.popButton_Fan.Enabled = isEnable;
                    this.popButton_Power.Enabled = isEnable;
                    this.popButton_RowLine.Enabled = isEnable;
                    this.popButton_GeneralStatus.Enabled = isEnable; //镜像状态
                    this.popButton_SenderStatus.Enabled = isEnable;
                    if (_frmIsLoaded == true)
                    {
                        // The progress timer and status items are reset only after the form has
                        // loaded.
                        this.timer_ReadPercent.Enabled = false;
                        this.toolStripStatusLabel_ReadStatusInfo.Visible = false;
                        this.toolStripProgressBar_ReadStatusPercent.Visible = false;
                    }
                }

                // Applies to both enabling and disabling, unless the enabling branch returned
                // early.
                this.tabControl_ScreenLayout.Enabled = isEnable;
                this.doubleBufferPanel_SenderStatus.Enabled = isEnable;
                this.doubleBufferPanel_Info.Enabled = isEnable;
                this.crystalButton_MonitorSetting.Enabled = isEnable;
                this.crystalButton_Refresh.Enabled = isEnable;
                this.crystalButton_HistoryRecord.Enabled = isEnable;
                this.crystalButton_NotifySetting.Enabled = isEnable;
                this.crystalButton_MonitorCtrl.Enabled = isEnable;
                this.crystalButton_MonitorCtrlLog.Enabled = isEnable;
                this.label_RefreshPeriod.Enabled = isEnable;
                this.label_NextRefreshTimes.Enabled = isEnable;
                this.linkLabel_LastCtrlInfo.Enabled = isEnable;
                this.label_RefreshPeriodValue.Enabled = isEnable;
                this.label_NextRefreshTimesValue.Enabled = isEnable;
                this.label_TimeS.Enabled = isEnable;
                this.label_PeriodS.Enabled = isEnable;
                this.label_TimeNone.Enabled = isEnable;
                this.label_PeriodNone.Enabled = isEnable;
            }
            #endregion
        }

        /// <summary>
        /// 窗体加载屏幕相关信息。
        /// </summary>
        /// <time>2020-12-10</time>
        private void FrmLoadScreenInfo()
        {
            //初始不需要状态信息
            this.toolStripStatusLabel_ReadStatusInfo.Visible = false;
            // The status label and progress bar stay hidden until a read starts.
            this.toolStripProgressBar_ReadStatusPercent.Visible = false;
            //增加发送卡UC
            _senderStatusUC = new UC_SenderStatus();
            // The sender status control fills its panel and receives the form font and the current
            // language table.
            _senderStatusUC.Parent = this.doubleBufferPanel_SenderStatus;
            _senderStatusUC.Dock = DockStyle.Fill;
            _senderStatusUC.BorderStyle = BorderStyle.FixedSingle;
            _senderStatusUC.CustomToolTipFont = CurrentFont;
            _senderStatusUC.CommPortFont = CurrentFont;
            _senderStatusUC.SenderNumFont = CurrentFont;
            _senderStatusUC.UpdateLanguage(LangHashTable);

            //清空页面
            tabControl_ScreenLayout.TabPages.Clear();

            //增加物理屏信息
            if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count > 0)
            {
                // One tab is added per display in list order.
                _isHasDisplayInfo = true;
                for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                {
                    AddOneScreenInf(i, _physicalDisplayInfoList[i]);
                }
            }
            else
            {
                // With no displays, the status label is not allowed to show.
                _isHasDisplayInfo = false;
            }

            //先更新一下所有控制记录
            UpdateFaultAndAlarmInfo(true);
            //刷新界面显示
            UpdateLanguage(LanFileName, this._protocalFileName);
        }

        /// <summary>
        /// 增加一个屏幕监视信息。
        /// </summary>
        /// <param name="screenIndex">屏幕序号。</param>
        /// <param name="physicalScreenInfo">显示屏配置。</param>
        /// <time>2020-12-9</time>
        private void AddOneScreenInf(int screenIndex, PhysicalDisplayInfo physicalScreenInfo)
        {
            #region 在界面上增加对应的图形
            // All work runs on the UI thread under the layout lock. Calls from other threads
            // re-run through Invoke.
            if (this.InvokeRequired == false)
            {
                lock (_updateDisplayObj)
                {
                    #region 增加老式监视

                    // Uses the same naming rule as GetDisplayName: the physical name for combined
                    // screens, otherwise the first sender key, the localized "Screen" text and the
                    // first LED index plus one.
                    string screenName = physicalScreenInfo.PhysicalScreenName;
                    if (physicalScreenInfo.ScreenCombineInfo == null || physicalScreenInfo.ScreenCombineInfo.ScreenCount <= 0)
                    {
                        foreach (string senderIP in physicalScreenInfo.LedInfoDic.Keys)
                        {
                            screenName = senderIP + "-" + GetLangControlText("Screen", "屏") + (physicalScreenInfo.CurConfigLedInfoIndexDic[senderIP][0] + 1);
                            break;
                        }
                    }
                    // The page is appended. It lands at screenIndex only when screenIndex equals
                    // the previous tab count, and every caller here keeps to that.
                    this.tabControl_ScreenLayout.TabPages.Add(screenName);
                    // _oneScreenMonitorInfo always holds the viewer created most recently.
                    _oneScreenMonitorInfo = new MarsScreenMonitorDataViewer(physicalScreenInfo);
                    _marsMonitorDisplayList.Add(_oneScreenMonitorInfo);
                    // The viewer is parented to the tab at the same index, which keeps tab i and
                    // viewer i paired.
                    this._marsMonitorDisplayList[screenIndex].Parent = this.tabControl_ScreenLayout.TabPages[screenIndex];
                    this._marsMonitorDisplayList[screenIndex].Dock = DockStyle.Fill;
                    this._marsMonitorDisplayList[screenIndex].CtrlOfFormFont = CurrentFont;
                    this._marsMonitorDisplayList[screenIndex].CustomToolTipFont = CurrentFont;
                    this._marsMonitorDisplayList[screenIndex].SimpleOrStandardScreenFont = CurrentFont;
                    this._marsMonitorDisplayList[screenIndex].ComplexScreenFont = CurrentFont;
                    this._marsMonitorDisplayList[screenIndex].UpdateLanguage(LangHashTable);
                    
                    // Cached data is pushed only after a refresh has filled it. For each sender of
                    // this display, it is pushed only if that sender has monitor data and its last
                    // read succeeded.
                    if (_isHasRefreshMonitorData == true && _monitorDataDicDic != null && _monitorDataDicDic.Count > 0)
                    {
                        foreach (string senderIP in physicalScreenInfo.LedInfoDic.Keys)
                        {
                            if (_monitorDataDicDic.ContainsKey(senderIP)
                                && _monitorResInfDic.ContainsKey(senderIP)
                                && _monitorResInfDic[senderIP].IsReadStatusSuccess == true)
                            {
                                _marsMonitorDisplayList[screenIndex].UpdateMonitorInfo(_monitorResInfDic[senderIP].CompleteTime, senderIP, _monitorDataDicDic[senderIP]);
                            }
                        }
                    }
                    // When the configuration differs, the system-data list is extended by at most
                    // one entry per call. With indexes added in order from 0, the list length
                    // tracks the display count.
                    if (!_monitorSysData.IsConfigInfoSame)
                    {
                        if (_monitorSysData.AllDisplayMonitorSysDataList == null)
                        {
                            _monitorSysData.AllDisplayMonitorSysDataList = new List<OneDisplayMonitorSysData>();
                        }
                        if (screenIndex >= _monitorSysData.AllDisplayMonitorSysDataList.Count)
                        {
                            _monitorSysData.AllDisplayMonitorSysDataList.Add(new OneDisplayMonitorSysData());
                        }
                    }
                    //给对应的UC界面带值
                    SetUCMonitorInfo(screenIndex);

                    #endregion
                }
            }
            else
            {
                //切换到界面线程执行
                OperOneScreenInfDele operOneScreenInf = new OperOneScreenInfDele(AddOneScreenInf);
                object[] parameters = new object[] { screenIndex, physicalScreenInfo };
                // Blocks until the UI thread has added the screen.
                this.Invoke(operOneScreenInf, parameters);
            }

            #endregion
        }

        /// <summary>
        /// 删除一个屏幕监视信息。
        /// </summary>
        /// <param name="screenIndex">删除屏幕序号。</param>
        /// <param name="physicalScreenInfo">显示屏配置。</param>
        /// <time>2020-12-9</time>
        private void RemoveOneScreenInf(int screenIndex, PhysicalDisplayInfo physicalScreenInfo)
        {
            #region 实现删除显示屏监视信息
            // A call from another thread re-runs on the UI thread through Invoke with the same
            // arguments.
            if (this.InvokeRequired == true)
            {
                //切换到界面线程执行
                OperOneScreenInfDele operOneScreenInf = new OperOneScreenInfDele(RemoveOneScreenInf);
                object[] parameters = new object[] { screenIndex, physicalScreenInfo };
                // Blocks until the UI thread has removed the screen.
                this.Invoke(operOneScreenInf, parameters);
            }
            else
            {
                lock (_updateDisplayObj)
                {
                    // The page reference is kept before RemoveAt, so it can still be disposed
                    // after its viewer.
                    TabPage removedPage = this.tabControl_ScreenLayout.TabPages[screenIndex];
                    this.tabControl_ScreenLayout.TabPages.RemoveAt(screenIndex);
                    // The viewer at the same index is disposed and removed from the list, so later
                    // viewer indexes still line up with tab indexes.
                    _marsMonitorDisplayList[screenIndex].Dispose();
                    _marsMonitorDisplayList.RemoveAt(screenIndex);
                    removedPage.Dispose();
                }
            }
            #endregion
        }
    }
}
