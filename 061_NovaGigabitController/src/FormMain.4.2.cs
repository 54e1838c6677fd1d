/*
 * Part of the main window that keeps the title and child windows in step with the hardware and
 * demo state, rebuilds controller counts from the device table, and manages child-window lifetimes
 * and the language files. Methods that touch controls check InvokeRequired. When the call comes
 * from another thread, they re-enter through a delegate on the UI thread. ChangeDeviceList drives
 * ChangeSoftwareMode once it finds a controller, and UpdateLanguage repeats the same title rules
 * after a language switch. Shared state includes _proxy.EquipmentTable, read under a lock on
 * _proxy.EquimentObject, and _hsLangTable, which supplies every display string with a hard-coded
 * Chinese fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using SyveTra.GigabitSystem.MonitorClient;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using SyveTra.Message.MessageSystem.GigabitMessage;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SmartControl;
using SyveTra.Gigabit;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.DBManagerment;
using SyveTra.GigabitSystem.Language;
using Nova.Control.ExternalProgram;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Util.Encryption;
using Nova.FuncCard.UI;
using LCT.Global.Global;
using Nova.GigabitController;
using SyveTra.View;
using CommonBusinessController;
using System.Linq;
using System.Security.Cryptography;
using SyveTra.GigabitSystem.WhiteBalance;
using global::LCT.Common.SqliteDB;

namespace Nova.GigabitController
{
    using SyveTra.GigabitSystem.UI.QuicklyAdjustLines;
    using System.Runtime.CompilerServices;

    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 更新软件状态，将演示和真实区别开
        /// <summary>
        /// Sets the window to real or no-hardware mode. isNoHardware only picks the title suffix
        /// and the no-hardware flags. The demo flag is not taken from the parameter: it is cleared
        /// first and set again only when _curSystemType is Demo.
        /// </summary>
        private void ChangeSoftwareMode(bool isNoHardware)
        {
            // On the UI thread the work runs directly. From any other thread the else branch
            // repeats the call through Invoke, so every control and child-form update happens on
            // the UI thread.
            if (!this.InvokeRequired)
            {
                _isDemoMode = false;

                // Reset to a single space here and set to "Demo" further down only in demo mode,
                // so the global always matches the current system type after this call.
                Nova.Lct.Framework.Global.Global.ImagequityIsDemo = " ";

                _isNoHardware = isNoHardware;
                // 软件标题信息
                if (isNoHardware)
                {
                    string noHardware = "";
                    // GetLanguageString returns false when the key is missing from _hsLangTable.
                    // The Chinese literal is then used as the fallback text, and every language
                    // lookup in this file follows the same pattern.
                    if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out noHardware))
                    {
                        noHardware = "未检测到发送卡";
                    }
                    // For the BT1000 product type the no-hardware suffix is left out, so the title
                    // stays the bare window name even without a sender card.
                    if (Nova.Lct.Framework.Global.Global.G_ProductType != ProductType.BT1000)
                    {
                        this.Text = _windowsName + "(" + noHardware + ")";
                    }
                    else
                    {
                        this.Text = _windowsName;
                    }
                }
                else
                {
                    this.Text = _windowsName;
                }

                // 演示模式，软件标题
                if (_curSystemType == SystemType.Demo)
                {
                    // Demo mode overrides the title built above. For a window name "X" the result
                    // is "X--" plus the demo label, and any no-hardware suffix is dropped.
                    string displayDemoMode = "";
                    if (!CustomTransform.GetLanguageString("DisplayDemoMode", _hsLangTable, out displayDemoMode))
                    {
                        displayDemoMode = "演示模式";
                    }
                    this.Text = _windowsName + "--" + displayDemoMode;
                    _isDemoMode = true;

                    Nova.Lct.Framework.Global.Global.ImagequityIsDemo = "Demo";
                }
                // Publishes the demo flag as the common IsTest value, so other modules can read
                // the same state.
                global::LCT.Global.Global.CommonGlobal.IsTest = _isDemoMode;
                // 修改屏配置对应信息
                if (_ledScreenConfig != null)
                {
                    // 2.4软件下的修改屏配置对选中串口号的依赖问题
                    lock (_proxy.EquimentObject)
                    {
                        // Fills in a port only when none is selected and at least one device is
                        // known. It takes the first key that the dictionary enumerates, read under
                        // the proxy's equipment lock.
                        if (_proxy.EquipmentTable.Count > 0 && SelectedPortName == "")
                        {
                            SelectedPortName = _proxy.EquipmentTable.Keys.FirstOrDefault();
                        }
                    }

                    // The children get two different flags under the same property name. On this
                    // window, and on the global-setting, correction, store-setting, professor and
                    // 660 windows, IsDemoMode carries the no-hardware state. IsTestMode here
                    // carries demo mode.
                    _ledScreenConfig.IsDemoMode = _isNoHardware;
                    _ledScreenConfig.IsTestMode = _isDemoMode;
                }
                if (_frmGlobalSetting != null)
                {
                    _frmGlobalSetting.IsDemoMode = isNoHardware;
                }
                if (_correctionFrm != null)
                {
                    _correctionFrm.IsDemoMode = isNoHardware;
                }

                //发送卡信息
                if (_frmHwInfo != null)
                {
                    // The hardware-info and point-detection windows receive both flags separately:
                    // the demo flag and the no-hardware flag.
                    _frmHwInfo.IsDemoMode = _isDemoMode;
                    _frmHwInfo.IsNoHardware = isNoHardware;
                }
                // 点检测
                if (_frmPointDetect != null)
                {
                    _frmPointDetect.IsDemoMode = _isDemoMode;
                    _frmPointDetect.IsNoHardWare = isNoHardware;
                }
                // 发送卡参数存储设置界面
                if (_frmStroeSetting != null)
                {
                    _frmStroeSetting.IsDemoMode = isNoHardware;
                }
                // 专家调试
                if (_frmProfessor != null)
                {
                    _frmProfessor.IsDemoMode = isNoHardware;
                }
                if (_frmSender660Setting != null)
                {
                    _frmSender660Setting.IsDemoMode = isNoHardware;
                }
                if (_displayAdjustment != null)
                {
                    // Display adjustment gets the demo flag, not the no-hardware flag.
                    _displayAdjustment.IsDemoMode = _isDemoMode;
                }
            }
            else
            {
                // The delegate wraps this same method. Invoke blocks the calling thread until the
                // UI-thread run finishes.
                ChangeSoftwareModeDele hw = new ChangeSoftwareModeDele(ChangeSoftwareMode);
                this.Invoke(hw, new object[] { isNoHardware });
            }
        }
        #endregion

        /// <summary>
        /// 关闭各个子模块
        /// </summary>
        /// <returns></returns>
        private bool CloseAllModule()
        {
            // Closes the child windows in a fixed order. The config, reload, quick-config,
            // display-adjustment, database, correction, screen-control and display-test windows
            // are closed and their references cleared. The others are closed but keep their
            // references, and the communication window is only hidden. The method returns true on
            // every path.
            if (_ledScreenConfig != null)
            {
                // The config and quick-config windows get SetCloseWindow(true) before Close is
                // called.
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
                // Hidden rather than closed, so UpdateLanguage can keep using this instance
                // without a null check.
                _commuMessageForm.Hide();
            }
            if (_frmFuncCard != null)
            {
                // IsCloseFrm is set before Close, as in StopCustomPowerControl. Here the power
                // thread is not stopped and the reference is kept.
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

            // The image-quality engine is shut down only when ImagequalityEditPID is non-zero and
            // PingBossPrivatizationSwitch is off. Its true or false result does not change this
            // method's return value.
            if (!Nova.Lct.Framework.Global.Global.ImagequalityEditPID.Equals(0) && !SystemConfigHelper.PingBossPrivatizationSwitch)
            {
                CloseImageQuilty();
            }

            // Brings the main window back in front after the child windows have gone.
            this.BringToFront();

            return true;
        }

        #region 关闭画质引擎
        /// <summary>
        /// Looks for a running process named "ImageQualityWindow" and acts on the first one found.
        /// If the user declines the Yes/No prompt, it returns false and leaves the process running.
        /// On Yes it kills the process, waits, then polls until IsCloseImagequality reports true,
        /// clears Imagequality and returns true. It returns true when no such process exists, and
        /// false on any exception.
        /// </summary>
        private bool CloseImageQuilty()
        {
            try
            {
                foreach (Process p in Process.GetProcesses())
                {
                    if (p.ProcessName == "ImageQualityWindow")
                    {
                        string exitimagequalityEngine = string.Empty;
                        if (!CustomTransform.GetLanguageString("ExitimagequalityEngine", _hsLangTable, out exitimagequalityEngine))
                        {
                            exitimagequalityEngine = "是否退出画质引擎？";
                        }
                        // Any answer other than Yes, including closing the box, counts as a
                        // refusal.
                        if (CustomMessageBox.ShowCustomMessageBox(this, exitimagequalityEngine, "",
                          MessageBoxButtons.YesNo, MessageBoxIconType.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return false;
                        }
                        p.Kill();
                        // A longer first delay after Kill, followed by shorter delays between
                        // checks.
                        CustomTransform.Delay(1000, 20);
                        // The loop ends only when IsCloseImagequality returns true or an exception
                        // is thrown, which the catch turns into false.
                        while (true)
                        {
                            if (IsCloseImagequality())
                            {
                                Imagequality = null;
                                return true;
                            }
                            CustomTransform.Delay(100, 20);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 写打印调试信息
        private void OutPutDebugInfo(string info)
        {
        }
        #endregion

        #region 更新当前设备表
        /// <summary>
        /// 更新设备列表
        /// </summary>
        /// <param name="equipmentTable"></param>
        private void ChangeDeviceList(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            // The counts are reset on every call, even for system types outside the three below.
            // Those other types leave the labels and title untouched.
            if (!this.InvokeRequired)
            {
                _controlSystemCount = 0;
                _otherDeviceCount = 0;
                //如果是控制系统状态
                if (_curSystemType == SystemType.Real ||
                    _curSystemType == SystemType.Demo ||
                    _curSystemType == SystemType.DemoNoSoftFunction)
                {
                    // Rebuilt from scratch each time, mapping each port name to that port's
                    // FirstSenderSN. Ports that have vanished drop out this way.
                    _commPortSNDic.Clear();
                    if (equipmentTable == null)
                    {
                        // A null table is only logged. Both counts then stay 0, so the no-hardware
                        // title branch below runs and ChangeSoftwareMode is not called.
                        SystemLogCtrl.Info("ChangeDeviceList:equipmentTable为空，这样会导致异常");
                    }
                    else
                    {
                        SystemLogCtrl.Info("FromMain===_commPortSNDic===开始");
                        //判定设备数量，把控制系统算入
                        foreach (string commPort in equipmentTable.Keys)
                        {
                            EquipmentInfo equipmentInfo = equipmentTable[commPort];
                            if (_commPortSNDic.ContainsKey(commPort))
                            {
                                _commPortSNDic[commPort] = equipmentInfo.FirstSenderSN;
                            }
                            else
                            {
                                _commPortSNDic.Add(commPort, equipmentInfo.FirstSenderSN);
                            }

                            // Logs each port and serial number between the start and end markers,
                            // one line per port.
                            SystemLogCtrl.Info(string.Format("FromMain===_commPortSNDic===key:{0}===value:{1}", commPort, equipmentInfo.FirstSenderSN));

                            // 该型号发送卡不支持视频预览功能
                            if (equipmentTable[commPort].ModuleID == (int)ENModuleType_GTA.AMCTR101F)
                            {
                                // If any port reports the AMCTR101F module, video preview is
                                // disabled and hidden. Nothing in this method re-enables it when
                                // that device later disappears.
                                ToolStripMenuItem_VideoControl.Enabled = false;
                                ToolStripMenuItem_VideoControl.Visible = false;
                            }

                            // Each port is counted exactly once, either as a controller or as
                            // another device. For example, three ports where two module IDs are
                            // controllers display "2" and "1".
                            if (CustomTransform.IsSystemController((int)equipmentInfo.ModuleID))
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

                    // Runs after the counts are known, on every refresh in the three handled
                    // system types.
                    Hide1600ProConfigFunction();

                    //如果控制系统数量大于0
                    if (_controlSystemCount > 0)
                    {
                        //设软件为正常模式
                        ChangeSoftwareMode(false);
                        // Runs only with at least one controller, after ChangeSoftwareMode(false).
                        // If the selected port is still in the table, its ModuleID is mapped to an
                        // NSCardType. The lock keeps the table stable while it is checked and
                        // read.
                        lock (_proxy.EquimentObject)
                        {
                            if (_proxy.EquipmentTable.ContainsKey(_selectedPortName))
                            {
                                //更新发送卡类型，各子UI界面确定需要显示的配置内容
                                NSCardType tempHwCardType = CustomTransform.ModelIdToNSCarType((int)_proxy.EquipmentTable[_selectedPortName].ModuleID);
                                // HWCardType is assigned only when the type actually differs, so
                                // an unchanged card type causes no reassignment.
                                if (tempHwCardType != HWCardType)
                                {
                                    HWCardType = tempHwCardType;
                                }
                            }
                        }
                    }
                    //如果控制系统数量小于等于0
                    if (_controlSystemCount <= 0)
                    {
                        // With no controllers the title gets the no-hardware suffix directly.
                        // ChangeSoftwareMode is not called on this path, so _isNoHardware keeps
                        // its previous value.
                        string noHardware = "";
                        if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out noHardware))
                        {
                            noHardware = "未检测到发送卡";
                        }
                        //软件标题条
                        if (Nova.Lct.Framework.Global.Global.G_ProductType != ProductType.BT1000)
                        {
                            this.Text = _windowsName + "(" + noHardware + ")";
                        }
                        else
                        {
                            this.Text = _windowsName;
                        }
                    }
                    else if (_curSystemType != SystemType.Demo)
                    {
                        // With controllers outside demo mode the title is the plain name. In demo
                        // mode, the "--" demo title set by ChangeSoftwareMode is kept.
                        this.Text = _windowsName;
                    }

                    // Writes the controller count with a fixed marker through WriteText on every
                    // refresh.
                    WriteText("  5555  " + label_ControlSystemCount.Text);
                }
            }
            else
            {
                ChangeDeviceListDele hw = new ChangeDeviceListDele(ChangeDeviceList);
                // Re-enters through Invoke with the same table when called off the UI thread.
                this.Invoke(hw, new object[] { equipmentTable });
            }
        }
        #endregion

        #region 转换为显示字符串
        /// <summary>
        /// 转换为显示字符串
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        private string NSCardTypeToString(NSCardType cardType)
        {
            // The three controller-type values share one label. FeatureCard and NovaOEMTV each
            // have their own label, and any other value maps to the Unknown label.
            string cardTypeString = string.Empty;

            switch (cardType)
            {
                case NSCardType.ControllerSystem:
                case NSCardType.NovaTPCS:
                case NSCardType.NovaSDCS:
                    if (!CustomTransform.GetLanguageString("ControllerSystem", _hsLangTable, out cardTypeString))
                    {
                        cardTypeString = "控制系统";
                    }
                    break;
                case NSCardType.FeatureCard:
                    if (!CustomTransform.GetLanguageString("FunctionCard", _hsLangTable, out cardTypeString))
                    {
                        cardTypeString = "多功能卡";
                    }
                    break;
                case NSCardType.NovaOEMTV:
                    if (!CustomTransform.GetLanguageString("TVCard", _hsLangTable, out cardTypeString))
                    {
                        cardTypeString = "电视卡";
                    }
                    break;
                default:
                    if (!CustomTransform.GetLanguageString("Unknown", _hsLangTable, out cardTypeString))
                    {
                        cardTypeString = "未知";
                    }
                    break;
            }
            return cardTypeString;
        }

        /// <summary>
        /// 转换为显示字符串
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        private string PortNameToString(string portName)
        {
            string nameString = string.Empty;

            // Null and empty port names both map to the "HaveNone" label. Any other name, even
            // whitespace, is returned unchanged.
            if (portName == null || portName == string.Empty)
            {
                if (!CustomTransform.GetLanguageString("HaveNone", _hsLangTable, out nameString))
                {
                    nameString = "无";
                }
            }
            else
            {
                nameString = portName;
            }

            return nameString;
        }

        /// <summary>
        /// 转换为显示字符串
        /// </summary>
        /// <param name="equipmentCount"></param>
        /// <returns></returns>
        private string EquipmentCountToString(int equipmentCount)
        {
            string equipmentString = string.Empty;

            // Zero maps to the Unknown label instead of "0". Any other value, negative included,
            // is printed as a number, so 3 becomes "3".
            if (equipmentCount == 0)
            {
                if (!CustomTransform.GetLanguageString("Unknown", _hsLangTable, out equipmentString))
                {
                    equipmentString = "未知";
                }
            }
            else
            {
                equipmentString = equipmentCount.ToString();
            }

            return equipmentString;
        }
        #endregion

        #region CLientConfig UI 数据库按钮
        /// <summary>
        /// 数据库Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataBaseChangeEvent(object sender, EventArgs e)
        {
            // Copies the config form's ModuleCabinetDB reference. _ledScreenConfig must be
            // non-null when this handler runs, because there is no null check.
            _moduleCabinetDB = _ledScreenConfig.ModuleCabinetDB;
        }
        #endregion

        #region LED屏信息改变事件
        /// <summary>
        /// LED屏信息改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoChangedEvent(object sender, ScreenInfoChangedEventArgs e)
        {
            // Failed notifications are ignored entirely: the cached list and the panel stay as
            // they were.
            if (e.IsSuccessful)
            {
                // The event's list becomes the current list, and the per-port caches are refreshed
                // before the empty-screen check below.
                _ledDisplayInfoList = e.LEDDisplayInfoList;

                // 更新整个软件的信息
                ResetCommDisplayInfoList(e.CommPortName, e.LEDDisplayInfoList);

                // LED屏信息为空时，显示“请点击设计”界面
                // 为解决2511U合并屏服发时，选择多线卡连接时弹出 没有LED屏信息，请点击设计的问题，需要在弹出“没有LED屏信息，请点击设计”的时候判断下其余串口有没有屏信息
                bool isHaveOtherCOM = false;
                // Only when the current port has no screens does it scan every port's cached list.
                // It stops at the first non-null, non-empty one.
                if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count == 0)
                {
                    if (AllCommPortLedDisplayDic.Count > 0)
                    {
                        foreach (string com in AllCommPortLedDisplayDic.Keys)
                        {
                            if (AllCommPortLedDisplayDic[com] != null && AllCommPortLedDisplayDic[com].Count != 0)
                            {
                                isHaveOtherCOM = true;
                                break;
                            }
                        }
                    }
                }

                // The "no screen info" panel is shown only when the current list is empty and no
                // other port has screens. For example, an empty current port while another port
                // holds 2 screens keeps the panel hidden.
                if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count <= 0)
                {
                    if (isHaveOtherCOM)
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
        #endregion

        #region 接收卡的调制信息
        /// <summary>
        /// 接收卡的调制信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSenderModulationInfoChangedEvent(object sender, SenderModulationInfoChangedEventArgs e)
        {
            // Same pattern as the screen event: unsuccessful results change nothing, and
            // successful ones update both the current list and the per-port cache.
            if (e.IsSuccessful)
            {
                SenderModulationInfoList = e.SenderModulationInfoList;
                // 更新整个软件的信息
                ResetCommSenderModulationInfoList(e.CommPortName, e.SenderModulationInfoList);
            }
        }
        #endregion

        #region LED屏冗余信息改变事件
        /// <summary>
        /// LED屏冗余信息改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReduInformationChangeEvent(object sender, EventArgs e)
        {
            // 更新整个软件的信息
            SenderReduInfoList = _ledScreenConfig.SenderReduInfoList;
            // The port name and list come from _ledScreenConfig, not from the event arguments, so
            // that form must exist when this event fires.
            ResetCommReduInfo(_ledScreenConfig.SelectedPortName, _ledScreenConfig.SenderReduInfoList);
        }

        #endregion

        #region 修改硬件参数
        /// <summary>
        /// 修改硬件参数
        /// </summary>
        private void SaveHWParameters()
        {
            // 演示模式弹出对话框不显示，没有实际作用
            if (_proxy != null && !_isNoHardware && _ledScreenConfig != null)
            {
                // LED屏配置完成以后，发送到设备时，需要对当前设备串口进行判断。
                _ledScreenConfig.SaveToHardware();
            }
        }
        #endregion

        #region 显示自定义消息窗口
        /// <summary>
        /// 显示自定义消息窗口
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="sMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="Button"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        private DialogResult ShowCustomMessageBox(System.Windows.Forms.Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            // Shows the box on the UI thread. From another thread, Invoke returns the result boxed
            // as object, which is cast back to DialogResult, and the caller blocks until the user
            // answers.
            if (!this.InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                ShowCustomMessageBoxDele wh = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                return (DialogResult)this.Invoke(wh, new object[] { parent, sMsg, sTitle, Button, messageType });
            }
        }
        #endregion

        #region 线程同步菜单过程
        /// <summary>
        /// 线程同步菜单过程
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Always leaves a freshly created Form_ProcessingEx in _processForm, and disposes an
            // existing undisposed instance first. The dialog is centred on its parent and shows
            // the given text and, optionally, a cancel button.
            if (!this.InvokeRequired)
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
                // ShowDialog blocks until the form closes, so whatever closes it must already be
                // queued or running elsewhere. When reached through Invoke, the worker thread
                // blocks as well.
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele wh = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(wh, new object[] { msg, isShowCancelButton });
            }
        }
        #endregion

        #region 关闭菜单过程
        /// <summary>
        /// 关闭菜单过程
        /// </summary>
        private void CloseProcessForm()
        {
            // Closes and disposes only a live form. The reference is kept, so the next
            // ShowProcessForm sees IsDisposed and replaces it.
            if (!this.InvokeRequired)
            {
                if (_processForm != null)
                {
                    if (!_processForm.IsDisposed)
                    {
                        _processForm.Close();
                        _processForm.Dispose();
                    }
                }
            }
            else
            {
                CloseProcessFormDele wh = new CloseProcessFormDele(CloseProcessForm);
                // The delegate takes no arguments, so Invoke is called without an argument array.
                this.Invoke(wh);
            }
        }
        #endregion

        #region 错误提示界面点击了Led屏，需要先切换到对应的界面，再切换对应的窗口
        /// <summary>
        /// Opens monitoring for one display after an error entry is clicked. The open action is
        /// posted with BeginInvoke before the modal processing form is shown. Because ShowDialog
        /// keeps pumping messages, the posted action runs while the dialog is on screen.
        /// </summary>
        private void OnOneErrInfoFrm_ClickErrInfoEvent(string displayName, SyveTra.GigabitSystem.Common.MonitorDisplayType curType)
        {
            Action OpenMonitorAction = new Action(() =>
            {
                CustomTransform.Delay(100, 20);
                // Builds the command as name and type number. For example, display "S1" with a
                // type value of 2 gives "OpenMonitoring|S1,2".
                AsyscOpenMonitor(true, string.Format("OpenMonitoring|{0},{1}", displayName, (int)curType));
            });
            string OpenMonitorFunc = string.Empty;
            // Must come before ShowProcessForm, because the modal dialog blocks this method until
            // it is closed.
            this.BeginInvoke(OpenMonitorAction);
            if (!CustomTransform.GetLanguageString("OpenMonitorFunc", _hsLangTable, out OpenMonitorFunc))
            {
                OpenMonitorFunc = "正在启动监控功能，请稍候...";
            }
            ShowProcessForm(OpenMonitorFunc, false);
        }
        #endregion

        #region 自定义功能卡
        /// <summary>
        /// 启动自定义功能卡
        /// </summary>
        /// <param name="isShowFrm"></param>
        private void StartCustomPowerControl(bool isShowFrm)
        {
            // Works only with an LCTServerMessageProxy. Any other proxy type returns without
            // creating or showing the card window.
            if (!(_proxy is LCTServerMessageProxy))
            {
                return;
            }

            // A new window and its power thread are created only when none exists or the old one
            // is disposed. A live instance is reused, so the thread is started once per instance.
            if ((_frmFuncCard == null) || _frmFuncCard.IsDisposed)
            {
                _frmFuncCard = new Frm_FuncCardManagement((LCTServerMessageProxy)_proxy);

                _frmFuncCard.StartCustomPowerThread();
            }
            // Language and font are reapplied on every call, even when the window already existed.
            _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
            _frmFuncCard.UpdateFont(_softwareFont);

            //需不需要显示自定义功能卡界面
            if (isShowFrm)
            {
                // Shows the window only when asked and not already visible. isShowFrm false just
                // ensures the window and thread exist.
                if (!_frmFuncCard.Visible)
                {
                    _frmFuncCard.Show();
                }
            }
        }

        /// <summary>
        /// 关闭自定义功能卡
        /// </summary>
        private void StopCustomPowerControl()
        {
            if (_frmFuncCard != null)
            {
                // Stops the power thread before closing, then clears the reference so the next
                // start builds a new window.
                _frmFuncCard.StopCustomPowerThread();
                _frmFuncCard.IsCloseFrm = true;
                _frmFuncCard.Close();
                _frmFuncCard = null;
            }
        }
        #endregion

        #region 更改语言
        /// <summary>
        /// 更改语言
        /// </summary>
        /// <param name="langFlag"></param>
        private void UpdateLanguage(string langFlag)
        {
            // Every resource path is the language folder plus the module name, then "." plus the
            // flag and ".resources". For example, flag "en" gives the folder APPLICATION_LANG_PATH
            // + "en\" and the file STR_DATABASE + ".en.resources" inside it.
            string path = APPLICATION_LANG_PATH + langFlag + "\\";

            _curLangFlag = langFlag;

            // Publishes the language flag globally before any child form is refreshed.
            ConstValue.LangType = _curLangFlag;

            // 固件生成器的语言单独显示
            _testToolsLangFlag = langFlag;

            // 更新对应级联模块的语言
            _distributorLangFile = path + STR_DISTRIBUTOR + "." + _curLangFlag + ".resources";
            // 更新三维虚拟的语言
            _sender3DLangFile = path + STR_SENDER3D + "." + _curLangFlag + ".resources";
            // 更新智能屏配置的语言
            _ledScreenConfigLangFile = path + STR_SCREEN_CONFIG + "." + _curLangFlag + ".resources";
            // The reload window has its own resource file, but unlike the config window it has no
            // static fallback below.
            _pingBossReloadLangFile = path + STR_PingBossReload_CONFIG + "." + _curLangFlag + ".resources";
            // 更新一键配屏的语言
            _quickScreenConfigLangFile = path + STR_QUICK_SCREEN_CONFIG + "." + _curLangFlag + ".resources";
            // 更新PROHD的语言
            _proHDLangFile = path + STR_PROHD_LOADP + "." + _curLangFlag + ".resources";
            // 更新校正调节的语言
            _displayAdjustLangFile = path + STR_DISPLAY_ADJUST + "." + _curLangFlag + ".resources";
            // 更新数据库的语言
            _databaseLangFile = path + STR_DATABASE + "." + _curLangFlag + ".resources";
            // 更新协议字典的语言
            _protocalLangFile = path + STR_PROTOCAL + "." + _curLangFlag + ".resources";
            // 更新校正文件生成器的语言
            _correctionLangFile = path + STR_CORRECTION + "." + _curLangFlag + ".resources";
            // 更新屏幕控制系统的语言
            _screenCtrlLangFile = path + STR_SCREEN_CONTROL + "." + _curLangFlag + ".resources";
            // 更新主界面的语言
            _frmMainLangFile = path + STR_FORMMAIN + "." + _curLangFlag + ".resources";
            // 更新监控一致性检测界面的语言
            _monitorStatusLangFile = path + STR_MONITOR + "." + _curLangFlag + ".resources";
            // 功能卡调试界面
            _frmFuncCardLangFile = path + STR_FUNC_CARD + "." + _curLangFlag + ".resources";
            // Login, async login and global settings read their strings from the main form's
            // resource file.
            _frmUserLoginLangFile = _frmMainLangFile;
            _frmAsyncLoginLangFile = _frmMainLangFile;
            _frmGlobalLangFile = _frmMainLangFile;
            // 读取发送卡信息
            _frmHWInfoLangFile = path + STR_HWINFO + "." + _curLangFlag + ".resources";
            // 通讯管理器
            _frmCommunicationLangFile = path + STR_COMMUNICATION + "." + _curLangFlag + ".resources";

            // 更新写入EDID Helper的语言
            _frmWriteEDIDLangFile = path + STR_EDID + "." + _curLangFlag + ".resources";
            // 更新屏管理界面的语言
            _frmScreenManagerLangFile = path + STR_SCREENMANAGER + "." + _curLangFlag + ".resources";
            // 点检测
            _frmPointDetectLangFile = path + STR_POINTDETECT + "." + _curLangFlag + ".resources";
            // 发送卡参数存储
            _frmStroeSettingFile = path + STR_STORESETTING + "." + _curLangFlag + ".resources";
            // 专家调试
            _frmProfessorFile = path + STR_PROFESSOR + "." + _curLangFlag + ".resources";
            // 外部程序管理
            _frmExternalProgramLangFile = path + STR_EXTERNALPROGRAM + "." + _curLangFlag + ".resources";
            // 灯板闪亮
            _frmLightPlankFlashLangFile = path + STR_LIGHTPLANKFLASH + "." + _curLangFlag + ".resources";
            // 虚拟连接模式
            _frmVirtualModeLangFile = path + STR_VIRTUALMODE + "." + _curLangFlag + ".resources";
            // 扫描板中继
            _frmScanBdRelayLangFile = path + STR_SCANBDREPLAY + "." + _curLangFlag + ".resources";
            // 660 参数
            _frmSender660LangFile = path + STR_SENDER660_CFG + "." + _curLangFlag + ".resources";
            // 批量控制器
            _multiBatchControlFile = path + STR_MULTIBATCHCONTROL + "." + _curLangFlag + ".resources";
            // 灯珠油墨一致性校正
            _frm_LightspotCorrectionFile = path + STR_LIGHTSPOT_CORRECTION + "." + _curLangFlag + ".resources";
            // 快速拉线界面
            _frm_AdjustLinesFile = path + STR_ADJUSTLINES + "." + _curLangFlag + ".resources";
            // 一键加载
            _frmLoadProgram = path + STR_FRMLOADPROGRAM + "." + _curLangFlag + ".resources";
            // 视频预览
            _frm_VideoControl = path + STR_VIDEOCONTROL + "." + _curLangFlag + ".resources";
            // 屏幕效果调节
            _form_ScreenEffectAdjustLangFile = path + STR_SCREENEFFECT_ADJUST + "." + _curLangFlag + ".resources";
            // 读取发送卡详细信息
            _hwInfoFile = path + STR_HWVERINFO + "." + _curLangFlag + ".resources";
            // 误码率检测
            _bitErrorRateDetectionLangFile = path + STR_BITRATEDETECTION + "." + _curLangFlag + ".resources";
            // 除湿模块
            _boxDehumidLangFile = path + STR_BOX_DEHUMID + "." + _curLangFlag + ".resources";
            // 箱体隔空识别
            _blackScreenSleepLangFile = path + STR_BLACKSCREENSLEEP + "." + _curLangFlag + ".resources";

            // 更新common的路径
            global::LCT.Global.Global.CommonGlobal.DistributorLangFile = _distributorLangFile;
            // Only these six paths are copied into CommonGlobal. The other path fields are read
            // only inside this form.
            global::LCT.Global.Global.CommonGlobal.Sender3DLangFile = _sender3DLangFile;
            global::LCT.Global.Global.CommonGlobal.LedScreenConfigLangFile = _ledScreenConfigLangFile;
            global::LCT.Global.Global.CommonGlobal.ProHDLangFile = _proHDLangFile;
            global::LCT.Global.Global.CommonGlobal.ProtocalLangFile = _protocalLangFile;
            global::LCT.Global.Global.CommonGlobal.HwInfoFile = _hwInfoFile;

            // 更新智能配置的语言文件
            if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
            {
                // An open config window is refreshed directly. Otherwise the static
                // UpdateStaticLanguage receives the same two files.
                _ledScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }
            else
            {
                Form_LEDScreenConfig.UpdateStaticLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }

            // 更新PingBoss加载的语言文件
            if (_ledScreenReload != null && !_ledScreenReload.IsDisposed)
            {
                _ledScreenReload.UpdateLanguage(_pingBossReloadLangFile, _protocalLangFile);
            }

            // 更新快捷配置的语言文件
            if (_quickScreenConfig != null && !_quickScreenConfig.IsDisposed)
            {
                // The quick-config window is given the config window's resource file, and its
                // fallback is the same static call on Form_LEDScreenConfig.
                _quickScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }
            else
            {
                Form_LEDScreenConfig.UpdateStaticLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }
            // 更新校正调节的语言文件
            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.UpdateLanguage(_displayAdjustLangFile, _protocalLangFile);
            }

            // 更新屏幕控制系统的语言文件
            if (_screenCtrl != null && !_screenCtrl.IsDisposed)
            {
                _screenCtrl.UpdateLanguage(_screenCtrlLangFile, _protocalLangFile);
            }
            // 功能卡
            if (_frmFuncCard != null && !_frmFuncCard.IsDisposed)
            {
                _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
            }
            // 更新全局设置的语言文件
            if (_frmGlobalSetting != null && !_frmGlobalSetting.IsDisposed)
            {
                _frmGlobalSetting.UpdateLanguage(_frmGlobalLangFile, _protocalLangFile);
            }
            // 更新校正文件生成器的语言文件
            if (_correctionFrm != null && !_correctionFrm.IsDisposed)
            {
                _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
            }

            // 通讯框
            _commuMessageForm.UpdateLanguage(_frmCommunicationLangFile, _protocalLangFile);
            // The communication window is updated without a null check. Processing dialogs then
            // take their language file name from the communication resource file.
            Nova.Lct.Framework.Global.Global.Form_ProcessingEx_LangFileName = _frmCommunicationLangFile;
            // 更新数据库管理界面的语言文件
            if (_dataBaseManager != null && !_dataBaseManager.IsDisposed)
            {
                _dataBaseManager.UpdateLanguage(_databaseLangFile, _protocalLangFile);
            }
            // 更新写入EDID Helper的语言文件
            if (_frmWriteEDID != null && !_frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateLanguage(_frmWriteEDIDLangFile, _protocalLangFile);
            }
            // 更新发送卡信息的语言文件
            if (_frmHwInfo != null && !_frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);
            }
            // 更新屏管理界面的语言文件
            if (_frmCombineManager != null && !_frmCombineManager.IsDisposed)
            {
                _frmCombineManager.UpdateLanguage(_frmScreenManagerLangFile, _protocalLangFile);
            }
            if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateLanguage(_frmPointDetectLangFile, _protocalLangFile);
            }
            if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateLanguage(_frmStroeSettingFile, _protocalLangFile);
            }
            // 专家调试
            if (_frmProfessor != null && !_frmProfessor.IsDisposed)
            {
                _frmProfessor.UpdateLanguage(_frmProfessorFile, _protocalLangFile);
            }
            // 更新扫描板中继的语言文件
            if (_frmScanBdRelay != null && !_frmScanBdRelay.IsDisposed)
            {
                _frmScanBdRelay.UpdateLanguage(_frmScanBdRelayLangFile, _protocalLangFile);
            }
            // 更新660 配置的语言文件
            if ((_frmSender660Setting != null) && !_frmSender660Setting.IsDisposed)
            {
                _frmSender660Setting.UpdateLanguage(_frmSender660LangFile, _protocalLangFile);
            }
            // 更新批量控制器的语言文件
            if (_multiBatchControl != null && !_multiBatchControl.IsDisposed)
            {
                _multiBatchControl.UpdateLanguage(_multiBatchControlFile, _protocalLangFile);
            }
            // 更新一键加载的语言文件
            if (_loadProgram != null && !_loadProgram.IsDisposed)
            {
                _loadProgram.UpdateLanguage(_frmLoadProgram, _protocalLangFile);
            }

            // 更新快速拉线的语言文件
            if (_frm_AdjustLines != null && !_frm_AdjustLines.IsDisposed)
            {
                _frm_AdjustLines.UpdateLanguage(_frm_AdjustLinesFile, _protocalLangFile);
            }

            // 更新灯珠油墨校正的语言文件
            if (_lightspotCorrectionFrm != null && !_lightspotCorrectionFrm.IsDisposed)
            {
                _lightspotCorrectionFrm.UpdateLanguage(_frm_LightspotCorrectionFile, _protocalLangFile);
            }

            // 更新发送卡详细信息的语言文件
            if (uC_HWInfo != null && !uC_HWInfo.IsDisposed)
            {
                uC_HWInfo.UpdateLanguage(_hwInfoFile, _protocalLangFile);
            }

            // The two-argument overload reloads the main window's own strings from the main
            // resource file.
            UpdateLanguage(_frmMainLangFile, _protocalLangFile);

            // Picks the font by comparing the flag case-insensitively with the Chinese and Korean
            // constants. Any other language gets the English font.
            if (langFlag.ToLower() == STR_LANG_ZHCN.ToLower())
            {
                _softwareFont = _zhchFont;
            }
            else if (langFlag.ToLower() == STR_LANG_KOKR.ToLower())
            {
                _softwareFont = _kokrFont;
            }
            else
            {
                _softwareFont = _enFont;
            }
            // Published globally and then applied to this form. StartCustomPowerControl later
            // passes the same _softwareFont to the function-card window.
            global::LCT.Global.Global.CommonGlobal.SoftwareFont = _softwareFont;

            // 设置软件的字体信息
            UpdateFont(_softwareFont);

            //字符串中Hashtable
            MultiLanguageUtils.ReadLanguageResource(_frmMainLangFile, "Form_ErrorNotice", out _errorFrmHashTable);
            //软件标题信息
            if (this._isNoHardware)
            {
                // The title is rebuilt in the new language with the same BT1000 and no-hardware
                // rules as ChangeSoftwareMode.
                string noHardware = "";
                if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out noHardware))
                {
                    noHardware = "未检测到发送卡";
                }
                if (Nova.Lct.Framework.Global.Global.G_ProductType != ProductType.BT1000)
                {
                    this.Text = _windowsName + "(" + noHardware + ")";
                }
                else
                {
                    this.Text = _windowsName;
                }
            }
            else
            {
                this.Text = _windowsName;
            }
            //演示模式，软件标题条
            if (_curSystemType == SystemType.Demo)
            {
                string socketDemoMode = "";
                if (!CustomTransform.GetLanguageString("DisplayDemoMode", _hsLangTable, out socketDemoMode))
                {
                    socketDemoMode = "演示模式";
                }
                // Appends, where ChangeSoftwareMode replaces. With no hardware in demo mode this
                // gives "X(no-hardware label)--demo label" for a window named "X".
                this.Text += "--" + socketDemoMode;
            }

            // The helper receives the new flag last, after all forms and fonts have been updated.
            SyveTra.GigabitSystem.SystemConfig.PingBossHelper.UpdateLanguage(_curLangFlag);
        }
        #endregion
    }
}
