using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using System.Collections.Generic;
using System.Drawing.Text;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.DataClass;
using Color = System.Drawing.Color;
using System.IO.Ports;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using Nova.FuncCard.UI;
using Nova.Monitoring.Common;
using Nova.Windows.Forms;
using System.Linq;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.HardwareFiles;
using Nova.Resource.Language;
using Nova.GigabitController;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Closes every open tool window and returns focus to the main form. The screen
        /// configuration forms get SetCloseWindow(true) before Close. Some fields are set to null
        /// after closing and others keep the closed instance, so later code checks IsDisposed as
        /// well as null. Returns true regardless of the image quality engine outcome.
        /// </summary>
        private bool CloseAllModule()
        {
            if (_ledScreenConfig != null)
            {
                _ledScreenConfig.SetCloseWindow(true);
                _ledScreenConfig.Close();
                _ledScreenConfig = null;
            }
            if (_ledScreenReload != null)
            {
                _ledScreenReload.Close();
                _ledScreenReload = null;
            }
            if (_quickScreenConfig != null)
            {
                _quickScreenConfig.SetCloseWindow(true);
                _quickScreenConfig.Close();
                _quickScreenConfig = null;
            }
            if (_displayAdjustment != null)
            {
                _displayAdjustment.Close();
                _displayAdjustment = null;
            }
            if (_dataBaseManager != null)
            {
                _dataBaseManager.Close();
                _dataBaseManager = null;
            }
            if (_correctionFrm != null)
            {
                _correctionFrm.Close();
                _correctionFrm = null;
            }
            if (_screenCtrl != null)
            {
                _screenCtrl.Close();
                _screenCtrl = null;
            }
            if (_commuMessageForm != null)
            {
                // Only hidden, never closed, because UpdateLanguage and UpdateFont call this form
                // without a null check.
                _commuMessageForm.Hide();
            }
            if (_frmFuncCard != null)
            {
                // IsCloseFrm is set before Close, so the flag is already in place when the form
                // closes. The field is not cleared here and the power thread is not stopped;
                // StopCustomPowerControl does both.
                _frmFuncCard.IsCloseFrm = true;
                _frmFuncCard.Close();
            }

            if (_displayTest != null)
            {

                _displayTest.Close();
                _displayTest = null;
            }
            if (_frmPointDetect != null)
            {
                _frmPointDetect.Close();
            }
            if (_frmStroeSetting != null)
            {
                _frmStroeSetting.Close();
            }
            if (_frm_AdjustLines != null)
            {
                _frm_AdjustLines.Close();
            }
            if (_lightspotCorrectionFrm != null)
            {
                _lightspotCorrectionFrm.Close();
            }
            if (_frmProfessor != null)
            {
                _frmProfessor.Close();
            }
            if (_frm_DisplayModuleId != null)
            {
                _frm_DisplayModuleId.Close();
            }

            // The image quality engine is closed only when a process id was recorded (non-zero)
            // and the privatization switch is off.
            if (Nova.Lct.Framework.Global.Global.ImagequalityEditPID != 0 && !SystemConfigHelper.PingBossPrivatizationSwitch)
            {
                CloseImageQuilty();
            }

            BringToFront();
            return true;
        }

        /// <summary>
        /// 写调试信息到日志
        /// </summary>
        private void WriteText(string text)
        {
            SystemLogCtrl.Debug(text);
        }

        /// <summary>
        /// Handles only the first process named "ImageQualityWindow"; ProcessName carries no ".exe"
        /// suffix. Returns false if the user declines or any step throws. Returns true after the
        /// process exits, or when no such process exists.
        /// </summary>
        private bool CloseImageQuilty()
        {
            try
            {
                System.Diagnostics.Process[] pros = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process p in pros)
                {
                    if (p.ProcessName == "ImageQualityWindow")
                    {
                        string msg = string.Empty;
                        if (!CustomTransform.GetLanguageString("ExitimagequalityEngine", _hsLangTable, out msg))
                        {
                            msg = "是否退出画质引擎？";
                        }

                        if (CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning) != DialogResult.Yes)
                        {
                            // Declining leaves the process running and Imagequality unchanged.
                            return false;
                        }

                        p.Kill();

                        //延时以确保程序已经退出
                        CustomTransform.Delay(1000, 20);

                        // Polls every 100 until IsCloseImagequality reports the exit, and only
                        // then clears Imagequality. The loop has no upper bound.
                        while (true)
                        {
                            if (IsCloseImagequality())
                            {
                                //进程关闭掉了，Imagequality置空
#if IMAGEQUALITY_EDIT // the field is built only with 171's ImagequalityEdit
                                Imagequality = null;
#endif
                                break;
                            }

                            CustomTransform.Delay(100, 20);
                        }
                        break;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marshals to the UI thread with a synchronous Invoke, so the caller waits until the
        /// labels are updated. Both counters restart at zero on every call. Only GENERAL and
        /// SIMULATION systems rebuild the table and labels; any other type only logs.
        /// </summary>
        private void ChangeDeviceList(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            if (!InvokeRequired)
            {
                _controlSystemCount = 0;
                _otherDeviceCount = 0;
                if (_curSystemType == SystemType.Local_System || _curSystemType == SystemType.DemoSystem)
                {
                    // The port-to-sender-SN map is rebuilt from scratch, so ports missing from the
                    // new table drop out.
                    _commPortSNDic.Clear();
                    // A null table leaves both counts at 0, so the title shows the no-hardware
                    // text.
                    if (equipmentTable == null)
                    {
                        SystemLogCtrl.Error("ChangeDeviceList:equipmentTable为空，这样会导致异常");
                    }
                    else
                    {
                        SystemLogCtrl.Error("equipmentTable.count:" + equipmentTable.Count.ToString());
                        SystemLogCtrl.Info("FromMain===_commPortSNDic===开始");
                        foreach (var key in equipmentTable.Keys)
                        {
                            EquipmentInfo equipInfo = equipmentTable[key];
                            if (_commPortSNDic.ContainsKey(key))
                            {
                                _commPortSNDic[key] = equipInfo.FirstSenderSN;
                            }
                            else
                            {
                                _commPortSNDic.Add(key, equipInfo.FirstSenderSN);
                            }
                            SystemLogCtrl.Info(string.Format("FromMain===_commPortSNDic===key:{0}===value:{1}", key, equipInfo.FirstSenderSN));
                            // A device reporting ModuleID 25091 hides the video control menu.
                            // Nothing in this method shows it again after that device is gone.
                            if (equipmentTable[key].ModuleID == 25091)
                            {
                                ToolStripMenuItem_VideoControl.Enabled = false;
                                ToolStripMenuItem_VideoControl.Visible = false;
                            }

                            // Every device counts either as a control system or as another device,
                            // so the two labels always add up to the table size.
                            if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                            {
                                _controlSystemCount++;
                            }
                            else
                            {
                                _otherDeviceCount++;
                            }
                        }
                        SystemLogCtrl.Info("FromMain===_commPortSNDic===结束");
                    }
                    label_ControlSystemCount.Text = _controlSystemCount.ToString();
                    label_OtherDeviceCount.Text = _otherDeviceCount.ToString();
                    Hide1600ProConfigFunction();

                    if (_controlSystemCount > 0)
                    {
                        ChangeSoftwareMode(false);
                        // HWCardType is read from _proxy.EquipmentTable for the selected port, not
                        // from the argument table, so it is read under the proxy's EquimentObject
                        // lock. A selected port that is absent leaves the card type unchanged.
                        lock (_proxy.EquimentObject)
                        {
                            if (_proxy.EquipmentTable.ContainsKey(_selectedPortName))
                            {
                                NSCardType newCardType = CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[_selectedPortName].ModuleID);
                                if (newCardType != HWCardType)
                                {
                                    HWCardType = newCardType;
                                }
                            }
                        }
                    }
                    if (_controlSystemCount <= 0)
                    {
                        string noFoundStr = "";
                        if (CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out noFoundStr))
                        {

                        }
                        else
                        {
                            noFoundStr = "未检测到发送卡";
                        }
                        // Title example: window name "LCT" and a missing key give "LCT(未检测到发送卡)".
                        Text = _windowsName + "(" + noFoundStr + ")";
                    }
                    else if (_curSystemType != SystemType.DemoSystem)
                    {
                        Text = _windowsName;
                    }

                    WriteText("  5555  " + label_ControlSystemCount.Text);
                }
                else//设备识别异常
                {
                    SystemLogCtrl.Error("FromMain===ChangeDeviceList===设备识别异常！");
                }

            }
            else
            {
                ChangeDeviceListDele cd = new ChangeDeviceListDele(ChangeDeviceList);
                Invoke(cd, new object[] { equipmentTable });
            }



        }

        /// <summary>
        /// All three controller-system variants share one label. Each branch falls back to built-in
        /// Chinese text when the language table has no entry for the key.
        /// </summary>
        private string NSCardTypeToString(NSCardType cardType)
        {
            string sCardType = string.Empty;
            switch (cardType)
            {
                case NSCardType.Controller://控制系统
                case NSCardType.CONTROLLER_SYSTEM_1://控制系统
                case NSCardType.CONTROLLER_SYSTEM_2://控制系统
                    {
                        if (CustomTransform.GetLanguageString("ControllerSystem", _hsLangTable, out sCardType))
                        {

                        }
                        else
                        {
                            sCardType = "控制系统";
                        }
                    }
                    break;
                case NSCardType.TVCard://电视卡
                    {
                        if (CustomTransform.GetLanguageString("TVCard", _hsLangTable, out sCardType))
                        {

                        }
                        else
                        {
                            sCardType = "电视卡";
                        }
                    }
                    break;
                case NSCardType.FunctionCard://多功能卡
                    {
                        if (CustomTransform.GetLanguageString("FunctionCard", _hsLangTable, out sCardType))
                        {

                        }
                        else
                        {
                            sCardType = "多功能卡";
                        }
                    }
                    break;
                default:
                    {
                        if (CustomTransform.GetLanguageString("Unknown", _hsLangTable, out sCardType))
                        {

                        }
                        else
                        {
                            sCardType = "未知";
                        }
                    }
                    break;
            }
            return sCardType;
        }

        /// <summary>
        /// Null and empty port names both map to the "HaveNone" text. Any other value is returned
        /// as it is.
        /// </summary>
        private string PortNameToString(string portName)
        {
            string sPortName = string.Empty;
            if (portName == null || portName == string.Empty)
            {
                if (CustomTransform.GetLanguageString("HaveNone", _hsLangTable, out sPortName))
                {

                }
                else
                {
                    sPortName = "无";
                }
            }
            else
            {
                sPortName = portName;
            }
            return sPortName;
        }

        /// <summary>
        /// A count of 0 is shown as "Unknown" rather than "0". Any other value, including a
        /// negative one, is shown as its number.
        /// </summary>
        private string EquipmentCountToString(int equipmentCount)
        {
            string sEquipmentCount = string.Empty;
            if (equipmentCount == 0)
            {
                if (CustomTransform.GetLanguageString("Unknown", _hsLangTable, out sEquipmentCount))
                {

                }
                else
                {
                    sEquipmentCount = "未知";
                }
            }
            else
            {
                sEquipmentCount = equipmentCount.ToString();
            }
            return sEquipmentCount;
        }


        /// <summary>
        /// 数据库 更换整屏
        /// </summary>
        private void OnDataBaseChangeEvent(object sender, EventArgs e)
        {
            // Reads from _ledScreenConfig, so this handler must only be subscribed while that form
            // exists.
            _moduleCabinetDB = _ledScreenConfig.ModuleCabinetDB;
        }
        /// <summary>
        /// 屏幕配置模块屏幕配置内改变
        /// </summary>
        private void OnScreenInfoChangedEvent(object sender, ScreenInfoChangedEventArgs e)
        {
            // Failed notifications are ignored and leave the previous lists in place.
            if (e.IsSuccessful)
            {
                _ledDisplayInfoList = e.LEDDisplayInfoList;
                ResetCommDisplayInfoList(e.CommPortName, e.LEDDisplayInfoList);

                bool isMulScreen = false;
                // Only when the current port has no screens are the other ports scanned. One
                // non-empty list on any port counts as a multi-screen setup and keeps the "no
                // screen" panel hidden.
                if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count == 0)
                {
                    if (AllCommPortLedDisplayDic.Count > 0)
                    {
                        foreach (var key in AllCommPortLedDisplayDic.Keys)
                        {
                            if (AllCommPortLedDisplayDic[key] != null && AllCommPortLedDisplayDic[key].Count != 0)
                            {
                                isMulScreen = true;
                                break;
                            }
                        }
                    }
                }

                // The panel is shown only when the current list is null or empty and no other port
                // holds a screen.
                if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count <= 0)
                {
                    if (isMulScreen)
                    {
                        panel_noScreenInfo.Visible = false;
                    }
                    else
                    {
                        panel_noScreenInfo.Visible = true;
                    }
                }
                else
                {
                    panel_noScreenInfo.Visible = false;
                }
            }
        }
        /// <summary>
        /// 屏幕配置模块调制模式改变通知
        /// </summary>>
        private void OnSenderModulationInfoChangedEvent(object sender, SenderModulationInfoChangedEventArgs e)
        {
            if (e.IsSuccessful)
            {
                // Failed notifications leave the stored modulation list untouched.
                SenderModulationInfoList = e.SenderModulationInfoList;
                ResetCommSenderModulationInfoList(e.CommPortName, e.SenderModulationInfoList);
            }
        }
        /// <summary>
        /// 屏幕配置模块热备改变通知
        /// </summary>>
        private void OnReduInformationChangeEvent(object sender, EventArgs e)
        {
            // Both values come from _ledScreenConfig, which must be non-null when this event
            // fires.
            SenderReduInfoList = _ledScreenConfig.SenderReduInfoList;
            ResetCommReduInfo(_ledScreenConfig.SelectedPortName, _ledScreenConfig.SenderReduInfoList);
        }

        /// <summary>
        /// 保存最新的配置到硬件中
        /// </summary>
        private void SaveHWParameters()
        {
            // Saving is skipped silently with no proxy, in no-hardware mode, or when the screen
            // configuration form is not open.
            if (_proxy == null || _isNoHardware || _ledScreenConfig == null)
            {//没有硬件
                return;
            }

            //保存屏信息至硬件
            _ledScreenConfig.SaveToHardware();
        }


        /// <summary>
        /// 对话框
        /// </summary>
        private DialogResult ShowCustomMessageBox(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            // Invoke is synchronous, so a worker thread gets the user's DialogResult back.
            if (!InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                ShowCustomMessageBoxDele cmb = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                return (DialogResult)Invoke(cmb, new object[] { parent, sMsg, sTitle, Button, messageType });
            }
        }
        /// <summary>
        /// 显示处理框
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // ShowDialog blocks until the form is closed. When called from a worker, the Invoke
            // blocks that worker for the same time. A fresh form is created for every call.
            if (!InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele me = new ShowProcessFormDele(ShowProcessForm);
                Invoke(me, new object[] { msg, isShowCancelButton });
            }
        }
        private void CloseProcessForm()
        {
            if (!InvokeRequired)
            {
                // The field is left pointing at the disposed form; ShowProcessForm tests
                // IsDisposed, so it never reuses it.
                if (_processForm != null && !_processForm.IsDisposed)//ProcessForm显示状态
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele me = new CloseProcessFormDele(CloseProcessForm);
                Invoke(me);
            }
        }

        private void OnOneErrInfoFrm_ClickErrInfoEvent(string displayName, SyveTra.GigabitSystem.Common.MonitorDisplayType curType)
        {
            Action showMonitor = new Action(
                () =>
                {
                    //延时100毫秒，确保参数处理完毕
                    CustomTransform.Delay(100, 20);
                    // The argument has the form "OpenMonitoring|<displayName>,<type>", with the
                    // monitor type sent as its integer value, e.g. "OpenMonitoring|Screen1,2".
                    AsyscOpenMonitor(true, string.Format("OpenMonitoring|{0},{1}", displayName, (int)curType));
                });
            string msg = string.Empty;
            // The monitor launch is queued with BeginInvoke before ShowProcessForm, because
            // ShowDialog blocks this handler. The queued action then runs inside the processing
            // dialog's message loop. Swapping these two calls would delay the launch until the
            // dialog closed.
            BeginInvoke(showMonitor);
            if (!CustomTransform.GetLanguageString("OpenMonitorFunc", _hsLangTable, out msg))
            {
                msg = "正在启动监控功能，请稍候...";
            }
            ShowProcessForm(msg, false);
        }

        /// <summary>
        /// 开启线程，循环 与服务端建立连接，消息传递通道后，再启动自定义电源控制
        /// </summary>
        private void StartPowerThread()
        {
            int timeCnt = 0;
            while (true)
            {
                if (_isConnectServer || timeCnt >= DELAYCYCTIME)
                {
                    break;
                }
                timeCnt++;
                CustomTransform.Delay(1000, 5);
            }

            //连接服务端成功后
            StartPowerForm showCustomPower = new StartPowerForm(StartCustomPowerControl);
            // Invoke moves the call onto the UI thread and blocks until it finishes. The argument
            // false starts power control without showing its window.
            this.Invoke(showCustomPower, new object[] { false });
        }

        /// <summary>
        /// Does nothing unless the proxy is an LCTServerMessageProxy. The form is created once, and
        /// its power thread is started only at creation, so repeated calls never start a second
        /// thread. Language and font are refreshed on every call.
        /// </summary>
        private void StartCustomPowerControl(bool isShowFrm = false)
        {
            if (!(_proxy is SyveTra.Message.Client.LCTServerMessageProxy))
            {
                return;
            }
            if (_frmFuncCard == null || _frmFuncCard.IsDisposed)
            {
                _frmFuncCard = new Nova.FuncCard.UI.Frm_FuncCardManagement((SyveTra.Message.Client.LCTServerMessageProxy)_proxy);
                _frmFuncCard.StartCustomPowerThread();
            }
            _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
            _frmFuncCard.UpdateFont(_softwareFont);
            if (isShowFrm)
            {
                if (!_frmFuncCard.Visible)
                {
                    _frmFuncCard.Show();
                }
            }
        }

        private void StopCustomPowerControl()
        {
            if (_frmFuncCard != null)
            {
                _frmFuncCard.StopCustomPowerThread();
                _frmFuncCard.IsCloseFrm = true;
                _frmFuncCard.Close();
                _frmFuncCard = null;
            }
        }

        /// <summary>
        /// 根据语言资源文件更新界面语言
        /// </summary>
        /// <param name="langFlag"></param>
        private void UpdateLanguage(string langFlag)
        {
            string curLangResourceFolder = APPLICATION_LANG_PATH + langFlag + "\\";
            string xamlExt = langFlag;
            _curLangFlag = langFlag;
            ConstValue.LangType = _curLangFlag;
            _testToolsLangFlag = langFlag;
            this._distributorLangFile = curLangResourceFolder + STR_DISTRIBUTOR + "." + xamlExt + ".resources";//Distributor
            this._sender3DLangFile = curLangResourceFolder + STR_SENDER3D + "." + xamlExt + ".resources";//SENDER/EMS
            this._ledScreenConfigLangFile = curLangResourceFolder + STR_SCREEN_CONFIG + "." + xamlExt + ".resources";//Form_LedScreenConfig/litepost
            this._pingBossReloadLangFile = curLangResourceFolder + STR_PingBossReload_CONFIG + "." + xamlExt + ".resources";//PingBossReload_Conifg
            this._quickScreenConfigLangFile = curLangResourceFolder + STR_QUICK_SCREEN_CONFIG + "." + xamlExt + ".resources";
            this._proHDLangFile = curLangResourceFolder + STR_PROHD_LOADP + "." + xamlExt + ".resources";//ClassicalLoad_Widgets
            this._displayAdjustLangFile = curLangResourceFolder + STR_DISPLAY_ADJUST + "." + xamlExt + ".resources";//显示调整
            this._databaseLangFile = curLangResourceFolder + STR_DATABASE + "." + xamlExt + ".resources";
            this._protocalLangFile = curLangResourceFolder + STR_PROTOCAL + "." + xamlExt + ".resources";//协议错误 日志判断
            this._correctionLangFile = curLangResourceFolder + STR_CORRECTION + "." + xamlExt + ".resources";
            this._screenCtrlLangFile = curLangResourceFolder + STR_SCREEN_CONTROL + "." + xamlExt + ".resources";//Form_ScreenControl
            this._frmMainLangFile = curLangResourceFolder + STR_FORMMAIN + "." + xamlExt + ".resources";//FormMain
            this._monitorStatusLangFile = curLangResourceFolder + STR_MONITOR + "." + xamlExt + ".resources";
            this._frmFuncCardLangFile = curLangResourceFolder + STR_FUNC_CARD + "." + xamlExt + ".resources";
            // The user login, async login and global setting forms read their strings from the
            // main form's file.
            this._frmUserLoginLangFile = this._frmMainLangFile;
            this._frmAsyncLoginLangFile = this._frmMainLangFile;
            this._frmGlobalLangFile = this._frmMainLangFile;
            this._frmHWInfoLangFile = curLangResourceFolder + STR_HWINFO + "." + xamlExt + ".resources";//Form_HWInfo
            this._frmCommunicationLangFile = curLangResourceFolder + STR_COMMUNICATION + "." + xamlExt + ".resources";//Form_Communication
            this._frmWriteEDIDLangFile = curLangResourceFolder + STR_EDID + "." + xamlExt + ".resources";//Form_WriteEDID
            this._frmScreenManagerLangFile = curLangResourceFolder + STR_SCREENMANAGER + "." + xamlExt + ".resources";//Form_ScreenManager
            this._frmPointDetectLangFile = curLangResourceFolder + STR_POINTDETECT + "." + xamlExt + ".resources";//Form_PointDetect
            this._frmStroeSettingFile = curLangResourceFolder + STR_STORESETTING + "." + xamlExt + ".resources";//Form_StoreSetting
            this._frmProfessorFile = curLangResourceFolder + STR_PROFESSOR + "." + xamlExt + ".resources";//Form_Professor
            this._frmExternalProgramLangFile = curLangResourceFolder + STR_EXTERNALPROGRAM + "." + xamlExt + ".resources";
            this._frmLightPlankFlashLangFile = curLangResourceFolder + STR_LIGHTPLANKFLASH + "." + xamlExt + ".resources";
            this._frmVirtualModeLangFile = curLangResourceFolder + STR_VIRTUALMODE + "." + xamlExt + ".resources";
            this._frmScanBdRelayLangFile = curLangResourceFolder + STR_SCANBDREPLAY + "." + xamlExt + ".resources";//Form_ScanBdRelay
            this._frmSender660LangFile = curLangResourceFolder + STR_SENDER660_CFG + "." + xamlExt + ".resources";
            this._multiBatchControlFile = curLangResourceFolder + STR_MULTIBATCHCONTROL + "." + xamlExt + ".resources";
            this._frm_LightspotCorrectionFile = curLangResourceFolder + STR_LIGHTSPOT_CORRECTION + "." + xamlExt + ".resources";
            this._frm_AdjustLinesFile = curLangResourceFolder + STR_ADJUSTLINES + "." + xamlExt + ".resources";
            this._frmLoadProgram = curLangResourceFolder + STR_FRMLOADPROGRAM + "." + xamlExt + ".resources";
            this._frm_VideoControl = curLangResourceFolder + STR_VIDEOCONTROL + "." + xamlExt + ".resources";
            this._form_ScreenEffectAdjustLangFile = curLangResourceFolder + STR_SCREENEFFECT_ADJUST + "." + xamlExt + ".resources";
            this._hwInfoFile = curLangResourceFolder + STR_HWVERINFO + "." + xamlExt + ".resources";
            this._bitErrorRateDetectionLangFile = curLangResourceFolder + STR_BITRATEDETECTION + "." + xamlExt + ".resources";
            this._boxDehumidLangFile = curLangResourceFolder + STR_BOX_DEHUMID + "." + xamlExt + ".resources";
            this._blackScreenSleepLangFile = curLangResourceFolder + STR_BLACKSCREENSLEEP + "." + xamlExt + ".resources";
            this._frmCabinetsMaintenanceFile = curLangResourceFolder + STR_CABINETSMAIN + "." + xamlExt + ".resources";


            // The shared globals are set before any open form is refreshed, so forms created
            // afterwards pick up the new files.
            global::LCT.Global.Global.CommonGlobal.DistributorLangFile = this._distributorLangFile;
            global::LCT.Global.Global.CommonGlobal.Sender3DLangFile = this._sender3DLangFile;
            global::LCT.Global.Global.CommonGlobal.LedScreenConfigLangFile = this._ledScreenConfigLangFile;
            global::LCT.Global.Global.CommonGlobal.ProHDLangFile = this._proHDLangFile;
            global::LCT.Global.Global.CommonGlobal.ProtocalLangFile = this._protocalLangFile;
            global::LCT.Global.Global.CommonGlobal.HwInfoFile = this._hwInfoFile;
            if (this._ledScreenConfig != null && !this._ledScreenConfig.IsDisposed)
            {
                this._ledScreenConfig.UpdateLanguage(this._ledScreenConfigLangFile, this._protocalLangFile);
            }
            else
            {
                // When the form is not open, its static strings are still updated so that the next
                // instance starts in the new language.
                Form_LEDScreenConfig.UpdateStaticLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }

            if ((this._ledScreenReload != null) && !this._ledScreenReload.IsDisposed)
            {
                this._ledScreenReload.UpdateLanguage(this._pingBossReloadLangFile, this._protocalLangFile);
            }

            if ((this._quickScreenConfig != null) && !this._quickScreenConfig.IsDisposed)
            {
                // The quick screen configuration form uses the LED screen configuration resource
                // file.
                this._quickScreenConfig.UpdateLanguage(this._ledScreenConfigLangFile, this._protocalLangFile);
            }
            else
            {
                Form_LEDScreenConfig.UpdateStaticLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }

            if (this._displayAdjustment != null && !this._displayAdjustment.IsDisposed)
            {
                this._displayAdjustment.UpdateLanguage(this._displayAdjustLangFile, this._protocalLangFile);
            }
            if (this._screenCtrl != null && !this._screenCtrl.IsDisposed)
            {
                this._screenCtrl.UpdateLanguage(this._screenCtrlLangFile, this._protocalLangFile);
            }
            if (this._frmFuncCard != null && !this._frmFuncCard.IsDisposed)
            {
                this._frmFuncCard.UpdateLanguage(this._frmFuncCardLangFile, this._protocalLangFile);
            }
            if (_frmGlobalSetting != null && !this._frmGlobalSetting.IsDisposed)
            {
                _frmGlobalSetting.UpdateLanguage(this._frmGlobalLangFile, this._protocalLangFile);
            }
            if (this._correctionFrm != null && !this._correctionFrm.IsDisposed)
            {
                this._correctionFrm.UpdateLanguage(this._correctionLangFile, this._protocalLangFile);
            }
            // Called without a null check; _commuMessageForm must exist before the first language
            // change.
            this._commuMessageForm.UpdateLanguage(this._frmCommunicationLangFile, this._protocalLangFile);
            // The shared processing dialog takes its strings from the communication file.
            Nova.Lct.Framework.Global.Global.Form_ProcessingEx_LangFileName = this._frmCommunicationLangFile;
            if ((this._dataBaseManager != null) && !this._dataBaseManager.IsDisposed)
            {
                this._dataBaseManager.UpdateLanguage(this._databaseLangFile, this._protocalLangFile);
            }

            if ((this._frmWriteEDID != null) && !this._frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateLanguage(_frmWriteEDIDLangFile, _protocalLangFile);//更新语言
            }
            if ((this._frmHwInfo != null) && !this._frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);//更新语言
            }

            if ((this._frmCombineManager != null) && !this._frmCombineManager.IsDisposed)
            {
                this._frmCombineManager.UpdateLanguage(this._frmScreenManagerLangFile, this._protocalLangFile);
            }
            if ((_frmPointDetect != null) && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateLanguage(_frmPointDetectLangFile, _protocalLangFile);//更新语言
            }
            if ((_frmStroeSetting != null) && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateLanguage(_frmStroeSettingFile, _protocalLangFile);
            }
            if ((_frmProfessor != null) && !_frmProfessor.IsDisposed)
            {
                _frmProfessor.UpdateLanguage(_frmProfessorFile, _protocalLangFile);
            }
            if ((_frmScanBdRelay != null) && !_frmScanBdRelay.IsDisposed)
            {
                _frmScanBdRelay.UpdateLanguage(this._frmScanBdRelayLangFile, this._protocalLangFile);
            }
            if ((_frmSender660Setting != null) && !_frmSender660Setting.IsDisposed)
            {
                _frmSender660Setting.UpdateLanguage(this._frmSender660LangFile, this._protocalLangFile);
            }
            if ((this._multiBatchControl != null) && !this._multiBatchControl.IsDisposed)
            {
                this._multiBatchControl.UpdateLanguage(this._multiBatchControlFile, this._protocalLangFile);
            }
            if ((this._loadProgram != null) && !this._loadProgram.IsDisposed)
            {
                this._loadProgram.UpdateLanguage(this._frmLoadProgram, this._protocalLangFile); //更新语言
            }
            if (_frm_AdjustLines != null && !_frm_AdjustLines.IsDisposed)
            {
                _frm_AdjustLines.UpdateLanguage(_frm_AdjustLinesFile, _protocalLangFile);
            }
            if (_lightspotCorrectionFrm != null && !_lightspotCorrectionFrm.IsDisposed)
            {
                _lightspotCorrectionFrm.UpdateLanguage(_frm_LightspotCorrectionFile, _protocalLangFile);
            }
            if (uC_HWInfo != null && !uC_HWInfo.IsDisposed)
            {
                uC_HWInfo.UpdateLanguage(_hwInfoFile, _protocalLangFile);
            }


            this.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
            // Language codes are compared case-insensitively. Every language other than zh-CN and
            // ko-KR uses _enFont, so the initial value is always overwritten.
            Font currentFont = _softwareFont;
            if (langFlag.ToLower() == STR_LANG_ZHCN.ToLower())
            {
                currentFont = _zhchFont;
            }
            else if (langFlag.ToLower() == STR_LANG_KOKR.ToLower())
            {
                currentFont = _kokrFont;
            }
            else
            {
                currentFont = _enFont;
            }
            _softwareFont = currentFont;
            // The chosen font is stored globally before the windows are refreshed, so tools opened
            // later use it too.
            global::LCT.Global.Global.CommonGlobal.SoftwareFont = _softwareFont;
            this.UpdateFont(_softwareFont);

            MultiLanguageUtils.ReadLanguageResource(this._frmMainLangFile, "Form_ErrorNotice", out this._errorFrmHashTable);//更新语言
            // Title example: no hardware in demo mode gives "<name>(<no hardware text>)--<demo
            // mode text>". The demo suffix is appended after the no-hardware suffix.
            if (_isNoHardware)//没发现设备
            {
                string noFoundStr = "";
                if (CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out noFoundStr))
                {
                }
                else
                {
                    noFoundStr = "未检测到发送卡";
                }
                Text = _windowsName + "(" + noFoundStr + ")";
            }
            else
            {
                Text = _windowsName;
            }

            if (this._curSystemType == SystemType.DemoSystem)//演示模式
            {
                string strDemoMode = "";
                if (CustomTransform.GetLanguageString("DisplayDemoMode", _hsLangTable, out strDemoMode))
                {
                }
                else
                {
                    strDemoMode = "演示模式";
                }
                this.Text = this.Text + "--" + strDemoMode;
            }

            // The helper gets the raw language flag, not a file path.
            PingBossHelper.UpdateLanguage(langFlag);
        }

        /// <summary>
        /// 更新窗体及子窗体字体
        /// </summary>
        public bool UpdateFont(System.Drawing.Font font)
        {
            _fontAdjust.UpdateFont(font);
            // A static setting, so every message box shown afterwards uses this font, including
            // ones from other windows.
            CustomMessageBox.WindowFont = font;
            if ((this._ledScreenConfig != null) && !this._ledScreenConfig.IsDisposed)
            {
                this._ledScreenConfig.UpdateFont(font);
            }
            if ((this._ledScreenReload != null) && !this._ledScreenReload.IsDisposed)
            {
                this._ledScreenReload.UpdateFont(font);
            }
            if ((this._quickScreenConfig != null) && !this._quickScreenConfig.IsDisposed)
            {
                this._quickScreenConfig.UpdateFont(font);
            }
            if (this._displayAdjustment != null && !this._displayAdjustment.IsDisposed)
            {
                this._displayAdjustment.UpdateFont(font);
            }
            if (this._screenCtrl != null && !this._screenCtrl.IsDisposed)
            {
                this._screenCtrl.UpdateFont(font);
            }
            if (this._frmFuncCard != null && !this._frmFuncCard.IsDisposed)
            {
                this._frmFuncCard.UpdateFont(font);
            }
            if ((this._correctionFrm != null) && !this._correctionFrm.IsDisposed)
            {
                this._correctionFrm.UpdateFont(font);
            }
            // Called without a null check, like the language update; this form must already exist.
            this._commuMessageForm.UpdateFont(font);
            if ((this._dataBaseManager != null) && !this._dataBaseManager.IsDisposed)
            {
                this._dataBaseManager.UpdateFont(font);
            }

            if ((this._frmWriteEDID != null) && !this._frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateFont(font);//更换字体样式
            }
            if ((this._frmHwInfo != null) && !this._frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateFont(font);//更换字体样式
            }
            if ((this._frmCombineManager != null) && !this._frmCombineManager.IsDisposed)
            {
                this._frmCombineManager.UpdateFont(font);
            }
            if ((_frmPointDetect != null) && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateFont(font);//更换字体样式
            }
            if ((_frmStroeSetting != null) && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateFont(font);
            }
            if ((_frmProfessor != null) && !_frmProfessor.IsDisposed)
            {
                _frmProfessor.UpdateFont(font);
            }
            if ((_frmSender660Setting != null) && !_frmSender660Setting.IsDisposed)
            {
                _frmSender660Setting.UpdateFont(font);
            }
            if ((this._loadProgram != null) && !this._loadProgram.IsDisposed)
            {
                this._loadProgram.UpdateFont(font);
            }
            if ((this._multiBatchControl != null) && !this._multiBatchControl.IsDisposed)
            {
                this._multiBatchControl.UpdateFont(font);
            }
            if (uC_HWInfo != null && !uC_HWInfo.IsDisposed)
            {
                uC_HWInfo.UpdateFont(font);
            }
            return true;
        }
    }
}
