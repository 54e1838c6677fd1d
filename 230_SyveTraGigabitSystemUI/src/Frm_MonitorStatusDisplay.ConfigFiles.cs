/*
 * Loads and saves the monitor form's persisted settings: the JSON monitor data, the XML control
 * configuration and the email notification configuration. Each load falls back to freshly built
 * objects with non-null lists when reading fails. The server proxy handlers move themselves onto
 * the UI thread with Invoke before touching controls. A register error resets every display to
 * default information and disables the controls, while an equipment change re-checks the server
 * and either takes that same reset path or re-enables the controls and restarts the refresh timer.
 * CheckMonitorDataChanged compares fault and alarm counters against the snapshots kept from its
 * previous call, then replaces those snapshots.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;
using System.Drawing.Imaging;
using System.Media;
using Nova.Control;
using SyveTra.GigabitSystem.ProtocolEnum;

using SyveTra.Message.Client;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 功能：
    ///     监控窗体类
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : System.Windows.Forms.Form, ILCTFunctionForm
    {
        /// <summary>
        /// Stores the accessor in _configInfoSave, which SaveConfigFile reuses. Any exception in
        /// this method, including one from the accessor's constructor or the cast below, discards
        /// whatever was read and leaves a new MonitorSysData with an empty display list and a new
        /// SameMonitorSysData.
        /// </summary>
        private void LoadConfigFile()
        {
            try
            {
                _configInfoSave = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Json), ConstValue.MONITOR_CONFIG_FILE);
                // A direct cast: a null result passes through to the check below, but an object of
                // another type throws and lands in the catch.
                _monitorSysData = (MonitorSysData)_configInfoSave.LoadInfo();

                if (_monitorSysData == null)
                {
                    _monitorSysData = new MonitorSysData();
                }

                if (_monitorSysData.AllDisplayMonitorSysDataList == null)
                {
                    _monitorSysData.AllDisplayMonitorSysDataList = new List<OneDisplayMonitorSysData>();
                }
                else
                {
                    // Every loaded display entry gets IsUpdateSBStatus forced to true, so whatever
                    // value was saved for that flag does not survive a load.
                    for (int i = 0; i < _monitorSysData.AllDisplayMonitorSysDataList.Count; i++)
                    {
                        _monitorSysData.AllDisplayMonitorSysDataList[i].IsUpdateSBStatus = true;
                    }
                }

                if (_monitorSysData.SameMonitorSysData == null)
                {
                    _monitorSysData.SameMonitorSysData = new OneDisplayMonitorSysData();
                }
                else
                {
                    _monitorSysData.SameMonitorSysData.IsUpdateSBStatus = true;
                }
            }
            catch
            {
                // If the DataAccessor constructor threw, _configInfoSave stays as it was before
                // this call, possibly null; SaveConfigFile recreates it in that case.
                _monitorSysData = new MonitorSysData();
                _monitorSysData.AllDisplayMonitorSysDataList = new List<OneDisplayMonitorSysData>();
                _monitorSysData.SameMonitorSysData = new OneDisplayMonitorSysData();
            }
        }

        /// <summary>
        /// 功能：
        ///     保存配置文件信息
        /// </summary>
        private void SaveConfigFile()
        {
            // Creates the accessor lazily when LoadConfigFile never got as far as assigning it.
            if (_configInfoSave == null)
            {
                _configInfoSave = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Json), ConstValue.MONITOR_CONFIG_FILE);
            }

            // A null data object is only replaced here and nothing is written on this call; the
            // next call writes the new empty object. There is no try block, so an exception from
            // SaveInfo reaches the caller.
            if (_monitorSysData == null)
            {
                _monitorSysData = new MonitorSysData();
            }
            else
            {
                bool result = _configInfoSave.SaveInfo(_monitorSysData);
            }
        }

        /// <summary>
        /// 功能：
        ///      加载控制配置信息
        /// </summary>
        private void LoadCtrlConfigInfo()
        {
            // Opens the control file read-only. The blockedByOtherProcess output is not examined;
            // a failure surfaces either as a false result or as an exception handled below.
            try
            {
                bool blockedByOtherProcess = false;
                this._ctrlConfigFile = new MonitorCtrlConfigFile(this._ctrlFileName, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out blockedByOtherProcess);
                // The out parameter writes straight into the field, so a false result may still
                // leave a value there; that value is replaced by the check below.
                bool result = this._ctrlConfigFile.LoadCtrlConfigInfo(out this._ctrlConfigInfo);
                if (!result || this._ctrlConfigInfo == null)
                {
                    this._ctrlConfigInfo = new MonitorCtrlConfigInfo();
                }

                // A loaded config can come back without a list, so it is filled in here; after
                // this method, _ctrlConfigInfo and its MonitorCtrlInfoList are non-null on every
                // path.
                if (this._ctrlConfigInfo.MonitorCtrlInfoList == null)
                {
                    this._ctrlConfigInfo.MonitorCtrlInfoList = new List<IMonitorCtrlInfo>();
                }
            }
            catch (Exception)
            {
                this._ctrlConfigInfo = new MonitorCtrlConfigInfo();
                if (this._ctrlConfigInfo.MonitorCtrlInfoList == null)
                {
                    this._ctrlConfigInfo.MonitorCtrlInfoList = new List<IMonitorCtrlInfo>();
                }
            }
        }

        /// <summary>
        /// 功能：
        ///      保存控制配置信息
        /// </summary>
        private void SaveCtrlConfigInfo()
        {
            // Creates a new file object with the Overwrite flag on each save, replacing the
            // read-only instance stored by LoadCtrlConfigInfo.
            try
            {
                bool blockedByOtherProcess = false;
                this._ctrlConfigFile = new MonitorCtrlConfigFile(this._ctrlFileName, Nova.Xml.XmlFile.XmlFileFlag.Overwrite, out blockedByOtherProcess);
                this._ctrlConfigFile.SaveCtrlConfigInfo(this._ctrlConfigInfo);
            }
            catch (Exception)
            {
                // On failure nothing is reported to the user; the in-memory config is only
                // normalised to the same non-null shape the load guarantees.
                if (this._ctrlConfigInfo == null)
                {
                    this._ctrlConfigInfo = new MonitorCtrlConfigInfo();
                }
                if (this._ctrlConfigInfo.MonitorCtrlInfoList == null)
                {
                    this._ctrlConfigInfo.MonitorCtrlInfoList = new List<IMonitorCtrlInfo>();
                }
            }
        }

        /// <summary>
        /// 功能：
        ///     装载当前邮件设置信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private EMailNotifyConfig LoadEMailSettingConfigFile(string fileName)
        {
            // Thin wrapper over the static EmailNotifyConfigFile loader, kept alongside
            // SaveEMailSettingConfigFile.
            return EmailNotifyConfigFile.LoadEMailSettingConfigFile(fileName);
        }

        /// <summary>
        /// 功能：
        ///     保存当前邮件设置信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool SaveEMailSettingConfigFile(string fileName, EMailNotifyConfig data, out string errMsg)
        {
            // Returns the static saver's flag unchanged; errMsg comes from that call.
            bool result = EmailNotifyConfigFile.SaveEMailSettingConfigFile(fileName, data, out errMsg);
            return result;
        }

        /// <summary>
        /// 功能：
        ///     邮件设置信息发生变化
        /// </summary>
        /// <param name="newConfigInfo"></param>
        private void EmailConfigFileIsChanged(EMailNotifyConfig newConfigInfo)
        {
            // Works on a Clone of the argument rather than the argument itself; that clone is what
            // gets written and, on success, what becomes _emailConfig.
            EMailNotifyConfig config = (EMailNotifyConfig)newConfigInfo.Clone();
            string errMsg = "";
            // Writes to _saveFileName, not to a name supplied by the caller.
            bool result = this.SaveEMailSettingConfigFile(this._saveFileName, config, out errMsg);
            if (!result)
            {
                // The out argument overwrites the message returned by the save, so the user sees
                // the localised text, or the fixed Chinese text when the lookup yields null or
                // empty.
                CustomTransform.GetLanguageString("ApplyEmailCfgFailed_Tip", LangHashTable, out errMsg);
                if (string.IsNullOrEmpty(errMsg))
                {
                    errMsg = "保存配置文件失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(this, errMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                // Only a successful save updates state: the stored config is swapped, the changed
                // flag is raised and the send counter restarts at 0.
                this._emailConfig = config;
                this._isEMailConfigChanged = true;
                this._currentSendCount = 0;
            }
        }

        #region 服务器代理事件响应

        /// <summary>
        /// 功能：
        ///     服务器注册错误状态
        /// </summary>
        private void ServerProxy_NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            // On a worker thread this re-invokes itself on the UI thread and waits for it; the
            // return stops the body from running a second time on the calling thread.
            if (this.InvokeRequired)
            {
                SyveTra.Message.Client.NotifyRegisterErrEventHandler handler = new NotifyRegisterErrEventHandler(this.ServerProxy_NotifyRegisterErrEvent);
                this.Invoke(handler, new object[] { sender, e });
                return;
            }

            // The read-progress timer and progress bar are stopped only once a status update has
            // finished and the form has loaded.
            if (this._updateStatusFinish && this._frmIsLoaded)
            {
                this.timer_ReadPercent.Enabled = false;
                this.toolStripProgressBar_ReadStatusPercent.Visible = false;
            }
            // 置为默认信息
            this.InitAllMonitorInfo(true, true);
            // Pushes a null update, stamped with the current time, for every LED key of each
            // physical display. Physical display i is matched to _marsMonitorDisplayList[i] by
            // index; for example, with three physical displays and two display views, every key of
            // the third display is skipped.
            if (this._marsMonitorDisplayList != null && this._marsMonitorDisplayList.Count > 0)
            {
                // SelectedIndex is -1 when no tab is selected, which the range check below
                // rejects.
                int curTabCount = this.tabControl_ScreenLayout.SelectedIndex;
                for (int i = 0; i < this._physicalDisplayInfoList.Count; i++)
                {
                    foreach (string key in this._physicalDisplayInfoList[i].LedInfoDic.Keys)
                    {
                        if (i >= this._marsMonitorDisplayList.Count)
                        {
                            continue;
                        }
                        this._marsMonitorDisplayList[i].UpdateMonitorInfo(DateTime.Now, key, null);
                    }
                }
                // Outside the sender DVI summary view, the sender statuses are reset and pushed to
                // the sender control; in that view, only the selected tab's display and statistics
                // are refreshed.
                if (this._curType != MonitorDisplayType.SenderDVISummaryInfo)
                {
                    this.InitSenderDviStatus();
                    this._senderStatusUC.UpdateSenderStatus(this._senderStatusDic, this._senderRefreshDic);
                }
                else
                {
                    if (curTabCount >= 0 && curTabCount < this._marsMonitorDisplayList.Count)
                    {
                        this._marsMonitorDisplayList[curTabCount].RefreshDisplayAndStatisticsInfo();
                    }
                }
            }

            // Refreshes the fault and alarm information after the displays have been reset.
            this.UpdateFaultAndAlarmInfo(false);

            // Restores the base window title, with DemoStr appended.
            this.Text = StaticValueInfo.MonitorFrmText + DemoStr;

            // Leaves the form disabled with an empty status text until an equipment change finds a
            // valid server.
            this.EnableAllControl(false);

            this.toolStripStatusLabel_ReadStatusInfo.Text = "";
        }

        /// <summary>
        /// 功能：
        ///     设备连接状态发生变化事件
        /// </summary>
        private void ServerProxy_EquipmentChangeEvent(object sender, EventArgs e)
        {
            // The same UI-thread marshalling as the register-error handler, using a plain
            // EventHandler.
            if (this.InvokeRequired)
            {
                EventHandler handler = new EventHandler(this.ServerProxy_EquipmentChangeEvent);
                this.Invoke(handler, new object[] { sender, e });
                return;
            }

            // Sender DVI status is reset before the server check as well as after it, so the
            // sender state is cleared even when the check fails.
            this.InitSenderDviStatus();
            // An invalid server reuses the register-error handler directly; on the UI thread that
            // handler's body never reads its event argument, so passing null is accepted.
            bool result = this.DetectServerIsValid();
            if (!result)
            {
                this.ServerProxy_NotifyRegisterErrEvent(sender, null);
                return;
            }

            this.EnableAllControl(true);

            // Restarts the timer in next-refresh-time mode, under the same finished-and-loaded
            // condition the register-error handler uses to stop it.
            if (this._updateStatusFinish && this._frmIsLoaded)
            {
                this.SetTimeIntervalAndEnableTimer(TimerRunType.DisplayNextRefreshTime);
            }
            if (this._curType != MonitorDisplayType.SenderDVISummaryInfo)
            {
                this.InitSenderDviStatus();
                // The sender control is null-checked before being updated.
                if (this._senderStatusUC != null)
                {
                    this._senderStatusUC.UpdateSenderStatus(this._senderStatusDic, this._senderRefreshDic);
                }
            }
        }

        #region process worker thread for read monitor info
        /// <summary>
        /// 功能：
        ///     检测监控异常
        /// </summary>
        private bool CheckMonitorDataChanged(Dictionary<string, MonitorErrData> faultMonitorInfoDic, Dictionary<string, MonitorErrData> alarmMonitorInfoDic, MonitorAllTypeInfo refreshTypeInfo, out bool isNoErrorAlarm)
        {
            // Returns true when any enabled counter differs from the snapshot taken on the
            // previous call, or when a dictionary has become empty. isNoErrorAlarm stays true only
            // if every enabled counter in both dictionaries is zero. The snapshots are replaced on
            // every call, so two calls with identical data return false the second time.
            bool result = false;
            isNoErrorAlarm = true;

            // Copies keys and values into parallel arrays; a Dictionary enumerates Keys and Values
            // in matching order, so index i pairs each key with its value.
            int faultCount = faultMonitorInfoDic.Count;
            string[] faultKey = new string[faultCount];
            faultMonitorInfoDic.Keys.CopyTo(faultKey, 0);
            MonitorErrData[] faultPartData = new MonitorErrData[faultCount];
            faultMonitorInfoDic.Values.CopyTo(faultPartData, 0);

            for (int i = 0; i < faultKey.Length; i++)
            {
                MonitorErrData lastTempData = null;
                // A key missing from the previous snapshot is compared against an all-zero
                // baseline. For example, a new key with FanAlarmSwitchCount 2 and IsUpdateFan set
                // yields result true and isNoErrorAlarm false, while a new key whose counters are
                // all zero changes nothing.
                if (this._lastFaultInfoDic.ContainsKey(faultKey[i]))
                {
                    lastTempData = this._lastFaultInfoDic[faultKey[i]];
                }
                else
                {
                    lastTempData = new MonitorErrData();
                    lastTempData.FanAlarmSwitchCount = 0;
                    lastTempData.HumidityAlarmCount = 0;
                    lastTempData.PowerAlarmSwitchCount = 0;
                    lastTempData.SmokeAlarmCount = 0;
                    lastTempData.SBStatusErrCount = 0;
                    lastTempData.TemperatureAlarmCount = 0;
                    lastTempData.MCStatusErrCount = 0;
                    lastTempData.SoketAlarmCount = 0;
                }

                MonitorErrData tempData = faultPartData[i];
                // Each counter is examined only when its refresh flag is set; a disabled type can
                // neither signal a change nor clear isNoErrorAlarm.
                if (refreshTypeInfo.IsUpdateFan)
                {
                    if (lastTempData.FanAlarmSwitchCount != tempData.FanAlarmSwitchCount)
                    {
                        result = true;
                    }

                    if (tempData.FanAlarmSwitchCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateHumidity)
                {
                    if (lastTempData.HumidityAlarmCount != tempData.HumidityAlarmCount)
                    {
                        result = true;
                    }


                    if (tempData.HumidityAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdatePower)
                {
                    if (lastTempData.PowerAlarmSwitchCount != tempData.PowerAlarmSwitchCount)
                    {
                        result = true;
                    }


                    if (tempData.PowerAlarmSwitchCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateSmoke)
                {
                    if (lastTempData.SmokeAlarmCount != tempData.SmokeAlarmCount)
                    {
                        result = true;
                    }


                    if (tempData.SmokeAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateSBStatus)
                {
                    if (lastTempData.SBStatusErrCount != tempData.SBStatusErrCount)
                    {
                        result = true;
                    }

                    if (tempData.SBStatusErrCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateTemperature)
                {
                    if (lastTempData.TemperatureAlarmCount != tempData.TemperatureAlarmCount)
                    {
                        result = true;
                    }

                    if (tempData.TemperatureAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateMCStatus)
                {
                    if (lastTempData.MCStatusErrCount != tempData.MCStatusErrCount)
                    {
                        result = true;
                    }

                    if (tempData.MCStatusErrCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                // IsUpdateRowLine is the flag that governs SoketAlarmCount.
                if (refreshTypeInfo.IsUpdateRowLine)
                {
                    if (lastTempData.SoketAlarmCount != tempData.SoketAlarmCount)
                    {
                        result = true;
                    }

                    if (tempData.SoketAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }
            }

            // The alarm dictionary goes through the same eight comparisons against
            // _lastAlarmInfoDic.
            int alarmCount = alarmMonitorInfoDic.Count;
            string[] alarmKey = new string[alarmCount];
            alarmMonitorInfoDic.Keys.CopyTo(alarmKey, 0);
            MonitorErrData[] alarmPartData = new MonitorErrData[alarmCount];
            alarmMonitorInfoDic.Values.CopyTo(alarmPartData, 0);

            for (int i = 0; i < alarmKey.Length; i++)
            {
                MonitorErrData lastTempData = null;
                // Same missing-key rule as for faults: the zeroed baseline means only a nonzero
                // new alarm counts as a change.
                if (this._lastAlarmInfoDic.ContainsKey(alarmKey[i]))
                {
                    lastTempData = this._lastAlarmInfoDic[alarmKey[i]];
                }
                else
                {
                    lastTempData = new MonitorErrData();
                    lastTempData.FanAlarmSwitchCount = 0;
                    lastTempData.HumidityAlarmCount = 0;
                    lastTempData.PowerAlarmSwitchCount = 0;
                    lastTempData.SmokeAlarmCount = 0;
                    lastTempData.SBStatusErrCount = 0;
                    lastTempData.TemperatureAlarmCount = 0;
                    lastTempData.MCStatusErrCount = 0;
                    lastTempData.SoketAlarmCount = 0;
                }

                MonitorErrData tempData = alarmPartData[i];
                if (refreshTypeInfo.IsUpdateFan)
                {
                    if (lastTempData.FanAlarmSwitchCount != tempData.FanAlarmSwitchCount)
                    {
                        result = true;
                    }

                    if (tempData.FanAlarmSwitchCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateHumidity)
                {
                    if (lastTempData.HumidityAlarmCount != tempData.HumidityAlarmCount)
                    {
                        result = true;
                    }


                    if (tempData.HumidityAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdatePower)
                {
                    if (lastTempData.PowerAlarmSwitchCount != tempData.PowerAlarmSwitchCount)
                    {
                        result = true;
                    }


                    if (tempData.PowerAlarmSwitchCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateSmoke)
                {
                    if (lastTempData.SmokeAlarmCount != tempData.SmokeAlarmCount)
                    {
                        result = true;
                    }


                    if (tempData.SmokeAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateSBStatus)
                {
                    if (lastTempData.SBStatusErrCount != tempData.SBStatusErrCount)
                    {
                        result = true;
                    }

                    if (tempData.SBStatusErrCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateTemperature)
                {
                    if (lastTempData.TemperatureAlarmCount != tempData.TemperatureAlarmCount)
                    {
                        result = true;
                    }

                    if (tempData.TemperatureAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateMCStatus)
                {
                    if (lastTempData.MCStatusErrCount != tempData.MCStatusErrCount)
                    {
                        result = true;
                    }

                    if (tempData.MCStatusErrCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }

                if (refreshTypeInfo.IsUpdateRowLine)
                {
                    if (lastTempData.SoketAlarmCount != tempData.SoketAlarmCount)
                    {
                        result = true;
                    }

                    if (tempData.SoketAlarmCount != 0)
                    {
                        isNoErrorAlarm = false;
                    }
                }
            }

            // With both dictionaries empty the loops never ran, so isNoErrorAlarm is already true;
            // this sets it explicitly.
            if (alarmCount == 0 && faultCount == 0)
            {
                isNoErrorAlarm = true;
            }

            // The loops walk only current keys, so vanished entries are invisible to them. This
            // catches a dictionary that has become empty while its snapshot was not; a key that
            // disappears while others remain is not compared.
            if ((faultCount == 0 && this._lastFaultInfoDic.Count != 0) || (alarmCount == 0 && this._lastAlarmInfoDic.Count != 0))
            {
                result = true;
            }

            // Both snapshots are rebuilt from the current data, so the next call compares against
            // this call. Each stored value is the result of Clone, not the object held in the
            // argument dictionaries.
            this._lastAlarmInfoDic.Clear();
            this._lastFaultInfoDic.Clear();

            for (int i = 0; i < faultKey.Length; i++)
            {
                MonitorErrData data = ( MonitorErrData )faultPartData[i].Clone();
                this._lastFaultInfoDic.Add(faultKey[i], data);
            }
            for (int i = 0; i < alarmKey.Length; i++)
            {
                MonitorErrData data = ( MonitorErrData )alarmPartData[i].Clone();
                this._lastAlarmInfoDic.Add(alarmKey[i], data);
            }

            // result and isNoErrorAlarm are independent: a change back to all zeros returns true
            // with isNoErrorAlarm true.
            return result;
        }

        #endregion

        #endregion
    }
}
