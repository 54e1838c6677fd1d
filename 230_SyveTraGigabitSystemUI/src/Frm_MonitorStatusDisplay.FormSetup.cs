using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Monitor;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_MonitorStatusDisplay : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        #region "定时器定时执行的功能的枚举类"
        //定时器定时执行的功能的枚举类
        private enum TimerRunType
        {
            RunNothing,
            /// <summary>
            /// Selects the 1 s countdown tick.
            /// </summary>
            DisplayNextRefreshTime,
            /// <summary>
            /// Selects the 100 ms progress tick.
            /// </summary>
            DisplayReadStatusPercent
        }
        #endregion

        #region "设置各个按钮的是否可用的属性"
        /// <summary>
        /// When all displays share one configuration, the shared data is used and displayIndex is
        /// ignored. Otherwise displayIndex must be a valid index into AllDisplayMonitorSysDataList.
        /// </summary>
        private void SetPopbuttonEnable(int displayIndex)
        {
            OneDisplayMonitorSysData monitorSysData = null;
            if (_monitorSysData.IsConfigInfoSame)
            {
                monitorSysData = _monitorSysData.SameMonitorSysData;
            }
            else
            {
                monitorSysData = _monitorSysData.AllDisplayMonitorSysDataList[displayIndex];
            }

            popButton_Status.Enabled = monitorSysData.IsUpdateSBStatus;
            if (!popButton_Status.Enabled)
            {
                // A disabled button gets both shadow colours equal to its back colour so it draws
                // flat. An enabled one gets Snow and DimGray for the raised 3D look.
                popButton_Status.LightShadowColor = popButton_Status.UpStyleBackColor;
                popButton_Status.DarkShadowColor = popButton_Status.UpStyleBackColor;
            }
            else
            {
                popButton_Status.LightShadowColor = Color.Snow;
                popButton_Status.DarkShadowColor = Color.DimGray;
            }

            popButton_Temperature.Enabled = monitorSysData.IsUpdateTemperature;
            if (!popButton_Temperature.Enabled)
            {
                popButton_Temperature.LightShadowColor = popButton_Temperature.UpStyleBackColor;
                popButton_Temperature.DarkShadowColor = popButton_Temperature.UpStyleBackColor;
            }
            else
            {
                popButton_Temperature.LightShadowColor = Color.Snow;
                popButton_Temperature.DarkShadowColor = Color.DimGray;
            }

            popButton_MCStatus.Enabled = monitorSysData.IsUpdateMCStatus;
            if (!popButton_MCStatus.Enabled)
            {
                popButton_MCStatus.LightShadowColor = popButton_MCStatus.UpStyleBackColor;
                popButton_MCStatus.DarkShadowColor = popButton_MCStatus.UpStyleBackColor;
            }
            else
            {
                popButton_MCStatus.LightShadowColor = Color.Snow;
                popButton_MCStatus.DarkShadowColor = Color.DimGray;
            }

            // Smoke, humidity, fan, power, row line and general status also require
            // monitoring-card status. Only Status, Temperature and MCStatus depend on their own
            // flag alone.
            popButton_Smoke.Enabled = monitorSysData.IsUpdateSmoke && monitorSysData.IsUpdateMCStatus;
            if (!popButton_Smoke.Enabled)
            {
                popButton_Smoke.LightShadowColor = popButton_Smoke.UpStyleBackColor;
                popButton_Smoke.DarkShadowColor = popButton_Smoke.UpStyleBackColor;
            }                   
            else
            {
                popButton_Smoke.LightShadowColor = Color.Snow;
                popButton_Smoke.DarkShadowColor = Color.DimGray;
            }

            popButton_Humidity.Enabled = monitorSysData.IsUpdateHumidity && monitorSysData.IsUpdateMCStatus;
            if (!popButton_Humidity.Enabled)
            {
                popButton_Humidity.LightShadowColor = popButton_Humidity.UpStyleBackColor;
                popButton_Humidity.DarkShadowColor = popButton_Humidity.UpStyleBackColor;
            }
            else
            {
                popButton_Humidity.LightShadowColor = Color.Snow;
                popButton_Humidity.DarkShadowColor = Color.DimGray;
            }

            popButton_Fan.Enabled = monitorSysData.IsUpdateFan && monitorSysData.IsUpdateMCStatus;
            if (!popButton_Fan.Enabled)
            {
                popButton_Fan.LightShadowColor = popButton_Fan.UpStyleBackColor;
                popButton_Fan.DarkShadowColor = popButton_Fan.UpStyleBackColor;
            }                
            else
            {
                popButton_Fan.LightShadowColor = Color.Snow;
                popButton_Fan.DarkShadowColor = Color.DimGray;
            }

            // Power needs both monitoring-card status and monitoring-card voltage.
            popButton_Power.Enabled = monitorSysData.IsUpdateMCStatus && monitorSysData.IsUpdateMCVoltage;
            if (!popButton_Power.Enabled)
            {
                popButton_Power.LightShadowColor = popButton_Power.UpStyleBackColor;
                popButton_Power.DarkShadowColor = popButton_Power.UpStyleBackColor;
            }             
            else
            {
                popButton_Power.LightShadowColor = Color.Snow;
                popButton_Power.DarkShadowColor = Color.DimGray;
            }

            popButton_RowLine.Enabled = monitorSysData.IsUpdateRowLine && monitorSysData.IsUpdateMCStatus;
            if (!popButton_RowLine.Enabled)
            {
                popButton_RowLine.LightShadowColor = popButton_RowLine.UpStyleBackColor;
                popButton_RowLine.DarkShadowColor = popButton_RowLine.UpStyleBackColor;
            }                
            else
            {
                popButton_RowLine.LightShadowColor = Color.Snow;
                popButton_RowLine.DarkShadowColor = Color.DimGray;
            }


            popButton_GeneralStatus.Enabled = monitorSysData.IsUpdateGeneralStatus && monitorSysData.IsUpdateMCStatus;
            if (!popButton_GeneralStatus.Enabled)
            {
                popButton_GeneralStatus.LightShadowColor = popButton_GeneralStatus.UpStyleBackColor;
                popButton_GeneralStatus.DarkShadowColor = popButton_GeneralStatus.UpStyleBackColor;
            }      
            else
            {
                popButton_GeneralStatus.LightShadowColor = Color.Snow;
                popButton_GeneralStatus.DarkShadowColor = Color.DimGray;
            }
        }
        #endregion

        /// <summary>
        /// Lets SetPopButtonAndControlStyle re-post itself to the UI thread with the same argument.
        /// </summary>
#if FRM_MONITORSTATUSDISPLAY_COPY // repeats the delegate of Frm_MonitorStatusDisplay.Types.cs; built from there
        delegate void SetPopButtonAndControlStyleDele(MonitorDisplayType curDisplayType);
#endif

        /// <summary>
        /// May be called from a worker thread. Invoke runs it synchronously on the UI thread, so
        /// the caller waits until the styles are applied.
        /// </summary>
        private void SetPopButtonAndControlStyle(MonitorDisplayType curDisplayType)
        {
            if (InvokeRequired)
            {
                SetPopButtonAndControlStyleDele dele = new SetPopButtonAndControlStyleDele(SetPopButtonAndControlStyle);
                Invoke(dele, curDisplayType);
            }
            else
            {
                // The sender view swaps the sender panel in for the tab control; every other view
                // does the reverse. In each case only the button of the chosen view gets a Solid
                // border and all others ThreeD.
                if (curDisplayType == MonitorDisplayType.SenderStatus)
                {
                    doubleBufferPanel_SenderStatus.Visible = true;
                    tabControl_ScreenLayout.Visible = false;

                    popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                    popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                    popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;

                }
                else
                {
                    tabControl_ScreenLayout.Visible = true;
                    doubleBufferPanel_SenderStatus.Visible = false;
                    // A type not listed here still swaps panel visibility but leaves every button
                    // border unchanged.
                    switch (curDisplayType)
                    {
                        case MonitorDisplayType.SBStatus:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.MCStatus:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.Fan:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.Humidity:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.Power:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.RowLine:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.GeneralStatus:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.Temperature:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                        case MonitorDisplayType.Smoke:
                            popButton_Status.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_MCStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Temperature.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Humidity.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Smoke.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                            popButton_Fan.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_Power.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_RowLine.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_GeneralStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            popButton_SenderStatus.ButtonBorderStyle = ButtonBorderStyleType.ThreeD;
                            break;
                    }
                }
                
            }
        }

        #region "用于把错误内容输出到Trace中"
        //用于把错误内容输出到Trace中
        [Conditional("DEBUG")]
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Because of Conditional("DEBUG"), calls to this method and the evaluation of their
            // arguments are compiled out of non-DEBUG builds.
            string beginStr = "";
            if (isSeriousError)
            {
                beginStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;
            }
            else
            {
                beginStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;
            }
        }
        #endregion

        #region "判断当前连接是否已经连上了有效的服务器"
        /// <summary>
        /// A server counts as valid only when the proxy exists and its equipment table holds at
        /// least one entry. The table is read under the same EquimentObject lock used when the
        /// sender states are built.
        /// </summary>
        private bool DetectServerIsValid()
        {
            if (null == _serverProxy)
            {
                return false;
            }

            lock (_serverProxy.EquimentObject)
            {
                if (null == _serverProxy.EquipmentTable || _serverProxy.EquipmentTable.Count <= 0)
                {
                    return false;
                }
            }                

            return true;
        }
        #endregion

        #region "初始化监控线程"
        private void InitMonitorThread()
        {
            // The monitor is built from the proxy and both dictionaries as they stand now, so
            // these must be filled before this call.
            _monitorHWStatus = new HWStatusMonitor(_serverProxy, _screenInfoDic,_curSenderRedundancyDic);

            _monitorHWStatus.BeginReadSBMonitorInfoEvent += new BeginReadSBMonitorInfoEventHandler(MonitorHWStatus_BeginReadSBMonitorInfoEvent);
            _monitorHWStatus.CompleteReadSBMonitorInfoEvent += new CompleteReadSBMonitorInfoEventHandler(MonitorHWStatus_CompleteReadSBMonitorInfoEvent);
            _monitorHWStatus.BeginRefreshOneCommPortEvent += new BeginRefreshOneCommPortEventHandler(MonitorHWStatus_BeginRefreshOneCommPortEvent);
            _monitorHWStatus.CompleteRefreshOneCommPortEvent += new CompleteRefreshOneCommPortEventHandler(MonitorHWStatus_CompleteRefreshOneCommPortEvent);
            _monitorHWStatus.BeginRefreshAllCommPortStatusEvent += new BeginRefreshAllCommPortEventHandler(MonitorHWStatus_BeginRefreshAllCommPortEvent);
            _monitorHWStatus.CompleteRefreshAllCommPortEvent += new CompleteRefreshAllCommPortEventHandler(MonitorHWStatus_CompleteRefreshAllCommPortEvent);
            _monitorHWStatus.RefreshThreadIsPauseEvent += new EventHandler(MonitorHWStatus_RefreshThreadIsPauseEvent);
            _monitorHWStatus.RefreshThreadIsResumeEvent += new EventHandler(MonitorHWStatus_RefreshThreadIsResumeEvent);

            // Cycle mode, period and retry count are copied once here. Later changes to
            // _monitorSysData reach the monitor only if copied again.
            _monitorHWStatus.IsCycleMonitor = _monitorSysData.IsCycleMonitor;
            _monitorHWStatus.MonitorCycle = _monitorSysData.MonitorPeriod;
            _monitorHWStatus.ReadFailedRetryTimes = _monitorSysData.RetryReadTimes;

            //用于监控发送卡的dvi状态
            _readSenderStatus = new ReadSenderDviInfo(_serverProxy);
            _readSenderStatus.BeginReadOneSenderDviEvent += new BeginReadOneSenderDviEventHandler(ReadSenderStatus_BeginReadOneSenderDviEvent);
            _readSenderStatus.BeginRefreshDviInfoEvent+=new EventHandler(ReadSenderStatus_BeginRefreshDviInfoEvent);
            _readSenderStatus.CompleteReadOneSenderDviEvent += new CompleteReadOneSenderDviEventHandler(ReadSenderStatus_CompleteReadOneSenderDviEvent);
            _readSenderStatus.CompleteRefreshDviInfoEvent+=new CompleteRefreshSenderDviEventHandler(ReadSenderStatus_CompleteRefreshDviInfoEvent);
        }
        #endregion        

        #region "设置定时器的执行的功能"
        /// <summary>
        /// The type is always recorded, but the timer is touched only after the form has loaded.
        /// With no physical display both label groups are hidden and the timer stops. RunNothing
        /// leaves the timer as it is when displays exist.
        /// </summary>
        private void SetTimeIntervalAndEnableTimer(TimerRunType type)
        {
            _curTimeRunType = type;
            bool visible;

            if (_frmIsLoaded)
            {
                if ((null == _physicalDisplayInfoList || _physicalDisplayInfoList.Count <= 0))
                {
                    //不存在物理屏
                    SetRefreshPeriodLabelVisible(false, false);
                    timer_ReadPercent.Enabled = false;
                }
                else
                {                    
                    if (type == TimerRunType.DisplayNextRefreshTime)
                    {
                        //开启time去自动显示下一次刷新状态的时间
                        _nextRefreshTime = _monitorSysData.MonitorPeriod /1000;

                        // Cycle monitoring shows the countdown labels. Otherwise the "none" labels
                        // are shown instead, so exactly one group is visible.
                        visible = _monitorHWStatus.IsCycleMonitor;
                        SetRefreshPeriodLabelVisible(visible, !visible);

                        if (_monitorHWStatus.IsCycleMonitor)
                        {
                            // A 1 s tick suits the per-second countdown. Both labels start from
                            // the full period.
                            timer_ReadPercent.Interval = 1000;
                            timer_ReadPercent.Enabled = true;
                            label_RefreshPeriodValue.Text = _nextRefreshTime.ToString();
                            label_NextRefreshTimesValue.Text = _nextRefreshTime.ToString();
                        }
                        else
                        {
                            timer_ReadPercent.Enabled = false;
                        }
                    }
                    else if (type == TimerRunType.DisplayReadStatusPercent)
                    {
                        // A 100 ms tick suits refreshing a read-progress percentage.
                        timer_ReadPercent.Interval = 100;
                        timer_ReadPercent.Enabled = true;
                    }
                }

            }
        }

        /// <summary>
        /// The first flag drives the period and countdown labels with their unit labels. The second
        /// drives the "none" labels. Passing false for both hides every refresh label.
        /// </summary>
        private void SetRefreshPeriodLabelVisible(bool bVisibleCycleRefresh,bool bVisibleNone)
        {
            label_RefreshPeriodValue.Visible = bVisibleCycleRefresh;
            label_NextRefreshTimesValue.Visible = bVisibleCycleRefresh;
            label_TimeS.Visible = bVisibleCycleRefresh;
            label_PeriodS.Visible = bVisibleCycleRefresh;

            label_TimeNone.Visible = bVisibleNone;
            label_PeriodNone.Visible = bVisibleNone;
        }
        #endregion

        #region "转换界面显示的内容"
        /// <summary>
        /// The title reads "&lt;form text&gt;  -  &lt;tab text&gt;  -  &lt;view&gt;". When no tab
        /// is selected only the form text is used, and a type not listed below gives an empty view
        /// part.
        /// </summary>
        private void DisplayFrmText()
        {
            string seriousStr = "";
            int selectedIndex = tabControl_ScreenLayout.SelectedIndex;


            switch (_curType)
            {
                // The sender view returns early without a tab name, since the tab control is
                // hidden in that view.
                case MonitorDisplayType.SenderStatus:
                    seriousStr = GetLangControlText("SenderStatus", "发送卡状态");
                    Text = StaticValueInfo.MonitorFrmText + "  -  " + seriousStr;
                    return;
                case MonitorDisplayType.SBStatus:
                    seriousStr = GetLangControlText("SBStatus", "接收卡状态");
                    break;
                case MonitorDisplayType.MCStatus:
                    seriousStr = GetLangControlText("MCStatus", "监控卡状态");
                    break;
                case MonitorDisplayType.Temperature:
                    seriousStr = GetLangControlText("Temperature", "温度");
                    break;
                case MonitorDisplayType.Humidity:
                    seriousStr = GetLangControlText("Humidity", "湿度");
                    break;
                case MonitorDisplayType.Smoke:
                    seriousStr = GetLangControlText("Smoke", "烟雾");
                    break;
                case MonitorDisplayType.Fan:
                    seriousStr = GetLangControlText("Fan", "风扇");
                    break;
                case MonitorDisplayType.Power:
                    seriousStr = GetLangControlText("Power", "电源");
                    break;
                case MonitorDisplayType.RowLine:
                    seriousStr = GetLangControlText("RowLine", "箱体");
                    break;
                case MonitorDisplayType.GeneralStatus:
                    seriousStr = GetLangControlText("GeneralStatus", "箱门状态");
                    break;
            }

            // Guards against SelectedIndex being -1, which is the case when there are no tabs.
            if (selectedIndex >= 0 && selectedIndex < tabControl_ScreenLayout.TabCount)
            {
                Text = StaticValueInfo.MonitorFrmText + "  -  " + tabControl_ScreenLayout.TabPages[selectedIndex].Text + "  -  " + seriousStr;
            }
            else
            {
                Text = StaticValueInfo.MonitorFrmText;
            }
        }
        #endregion        

        #region "用于初始化发送卡的dvi状态"
        /// <summary>
        /// The dictionary is replaced even when there is no proxy, so it is empty rather than null
        /// afterwards.
        /// </summary>
        private void InitSenderDviStatus()
        {
            _senderStatusDic = new Dictionary<string, List<WorkStatusType>>();
            List<WorkStatusType> tempStatuskindList = null;

            if (null == _serverProxy)
            {
                return;
            }
            
            EquipmentInfo equipInfo = null;
            

            // Holds the equipment lock while enumerating, so the table cannot change mid-loop
            // under code using the same lock.
            lock (_serverProxy.EquimentObject)
            {
                foreach (string strKey in _serverProxy.EquipmentTable.Keys)
                {
                    equipInfo = _serverProxy.EquipmentTable[strKey];
                    // Entries that are missing or report no equipment type are skipped and get no
                    // key.
                    if (null == equipInfo || equipInfo.EquipTypeCount <= 0)
                    {
                        continue;
                    }

                    // Only system controllers get an entry, with one state per equipment type. For
                    // example, EquipTypeCount 4 gives four Unknown values until the
                    // first read replaces them.
                    if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                    {
                        //判断并初始化发送卡的状态,初始化都为内容不确定
                        tempStatuskindList = new List<WorkStatusType>();
                        for (int i = 0; i < equipInfo.EquipTypeCount; i++)
                        {
                            tempStatuskindList.Add(WorkStatusType.Unknown);
                        }

                        // Keys come from the table's own key set, so each is added at most once.
                        _senderStatusDic.Add(strKey, tempStatuskindList);
                    }
                }
            }

        }
        #endregion        

        #region "Frm_MonitorStatusDisplay_Load事件处理程序"
        /// <summary>
        /// Runs on every Load: the log-cleanup timer is armed at 60 * 60 * 1000 = 3,600,000 ms (one
        /// hour) and its handler is called once at once. This happens before the _frmIsLoaded
        /// guard, so only the setup below is skipped on a repeated Load.
        /// </summary>
        private void Frm_MonitorStatusDisplay_Load(object sender, EventArgs e)
        {
            //初始化启动定时器删除非法的日志内容
            timer_DeleteInvalidLog.Interval = 60 * 60 * 1000;
            timer_DeleteInvalidLog.Enabled = true;
            timer_DeleteInvalidLog_Tick(null, null);


            if (_frmIsLoaded)
            {
                return;
            }
            // Set before the view is changed. SetTimeIntervalAndEnableTimer does nothing but
            // record the type while this flag is false.
            _frmIsLoaded = true;

            //1,加载子卡信息
            FrmLoadScreenInfo();
            // With no tabs, SelectedIndex is left at -1. DisplayFrmText then falls back to the
            // bare form title.
            if (tabControl_ScreenLayout.TabCount > 0)
            {
                tabControl_ScreenLayout.SelectedIndex = 0;
            }

            //显示接收卡状态界面
            ChangedTheDisplayType(MonitorDisplayType.SBStatus);            

            //启动监控线程
            StartMonitorThread();
        }
        #endregion

    }
}
