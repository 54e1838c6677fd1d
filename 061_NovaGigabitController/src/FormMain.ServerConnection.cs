/*
 * Manages the form's link to the backend service proxy. It registers the proxy by system type,
 * detaches and terminates it, and retries registration on _reRegisterTimer after a registration
 * error or service restart. When equipment changes, it starts reads of screen, sender-inherent and
 * modulation data from the first system-controller port. It also reacts to completed protocol
 * requests and handles toolbar actions such as reconnect, database manager and brightness. A
 * countdown closes all modules once the service has gone. The methods share _proxy, _curSystemType
 * and the timers, and use _interlocked and _stripBtLockState as 0/1 gates so that overlapping
 * retries and overlapping toolbar clicks are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.IO.Ports;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.DataBase;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.MonitorClientManager;
using Nova.Message.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.HardwareFiles;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;

namespace Nova.GigabitController
{
    /// <summary>
    /// 数模主窗体
    /// </summary>
    public partial class FormMain : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        #region Public Function

        /// <summary>
        /// 终止服务连接代理
        /// </summary>
        private void TerminateServerProxy()
        {
            // Any exception during teardown is swallowed, so a partly detached proxy still leaves
            // this method without error.
            try
            {
                // With no proxy there is nothing subscribed, so returning early makes repeated
                // calls harmless.
                if (_proxy == null)
                {
                    return;
                }
                // ServerProcessChanged is only detached in Local_System mode, where the proxy is
                // an LCTServerMessageProxy; the other handlers below are common to every proxy
                // type.
                if (_curSystemType == SystemType.Local_System)
                {
                    ((LCTServerMessageProxy)Proxy).ServerProcessChanged -= FormMain_ServerProcessChanged;
                }
                // Handlers are removed before Terminate, so events the proxy raises while shutting
                // down no longer reach this form.
                _proxy.NotifyRegisterErrEvent -= OnNotifyRegisterErrEvent;
                _proxy.CompleteConnectAllController -= OnCompleteConnectAllController;
                _proxy.CompleteConnectEquipment -= OnCompleteConnectEquipment;
                _proxy.EquipmentChangeEvent -= OnEquipmentChangeEvent;
                ///终止代理
                _proxy.Terminate();
                _proxy = null;
                // The adapter is handed the field after it was nulled, so it receives null for
                // GigabitCorrect rather than the terminated proxy.
                MarsServiceCommunicationWindowsMessageAdapter.Instance().SetServerProxyDic(SoftwareSystemType.GigabitCorrect, _proxy);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 用于连接节目服务
        /// </summary>
        /// <returns>连接状态</returns>
        private bool RegisterToServer(SystemType sysType)
        {
            string strLanguageValue;
            // On the UI thread the work runs directly. From any other thread, such as the
            // re-register timer callback, the method re-enters itself through Invoke and returns
            // the UI thread's result.
            if (!this.InvokeRequired)
            {
                strLanguageValue = string.Empty;
                // Every language lookup in this file falls back to built-in Chinese text when the
                // key is missing from _hsLangTable.
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ConnectingToServer", _hsLangTable, out strLanguageValue))
                {
                    strLanguageValue = "正在连接服务底层...";
                }
                ChangeProcessStatus(strLanguageValue); ;
                bool bRegister = false;
                // The cast depends on the system type. Local and frame-grabber proxies register by
                // form name and output the server version. The network proxy registers with IP and
                // port, and its version is read afterwards from ServerVer. Any other type leaves
                // bRegister false and takes the failure path.
                if (sysType == SystemType.Local_System)
                {
                    bRegister = ((LCTServerMessageProxy)_proxy).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                else if (sysType == SystemType.FrameGrabber)
                {
                    bRegister = ((SyveTra.GigabitSystem.Test.LCTServerProxyTest)_proxy).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                else if (sysType == SystemType.NetWork)
                {
                    bRegister = ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).Register(_asySystemIP, _asySystemPort);
                }

                strLanguageValue = "连接服务结果：" + bRegister.ToString();
                SystemLogCtrl.Info(strLanguageValue);

                // On failure, controls are disabled and the form is marked disconnected. The timer
                // is then armed to fire after REGISTER_TO_SERVER_INTERVAL and to repeat at that
                // period, so TimerRegisterToServerCallBack keeps retrying.
                if (!bRegister)
                {
                    EnabledControl(false);
                    _isConnectServer = false;
                    if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out strLanguageValue))
                    {
                        strLanguageValue = "未连接到底层服务，请打开服务！";
                    }
                    _reRegisterTimer.Change(REGISTER_TO_SERVER_INTERVAL, REGISTER_TO_SERVER_INTERVAL);
                    ChangeSoftwareMode(true);
                    SystemLogCtrl.Error("未连接到底层服务，请打开服务！");
                    ChangeSystemDisplay();
                }
                else
                {
                    if (sysType == SystemType.NetWork)
                    {
                        _serverVersion = ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).ServerVer;
                    }
                    EnabledControl(true);
                    _isConnectServer = true;
                    if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out strLanguageValue))
                    {
                        strLanguageValue = "连接到底层服务,服务版本:";
                    }
                    strLanguageValue += _serverVersion;
                    // -1 is Timeout.Infinite for both due time and period, so a successful
                    // registration stops further retries.
                    _reRegisterTimer.Change(-1, -1);
                    CustomTransform.Delay(DELAYTIME, 5);
                    ChangeSystemDisplay();
                }
                // The status bar ends with either the "not connected" text or the "connected" text
                // with the server version appended.
                ChangeProcessStatus(strLanguageValue);
                return bRegister;
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread finishes, and the boxed
                // result is unboxed to bool.
                RegisterToServerDele registerDele = new RegisterToServerDele(RegisterToServer);
                return (bool)Invoke(registerDele, new object[] { sysType });
            }
        }

        #endregion

        #region ILEDDisplayConfig

        /// <summary>
        /// 服务端未准备好消息响应
        /// </summary>
        /// <param name="sender">引发事件的节目服务代理</param>
        /// <param name="e">参数</param>
        private void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            // Runs on the UI thread because it starts a WinForms timer and updates controls; calls
            // from other threads are marshalled through Invoke.
            if (!this.InvokeRequired)
            {
                //手动模式时上次切换模式时也会导致掉服务
                if (_bManualChangeSys)
                {
                    _bManualChangeSys = false;
                    return;
                }
                // Otherwise the countdown restarts at TOTAL_COUNTDOWN, and timer_countDown_Tick
                // closes all modules when it reaches zero.
                UpdateAsynControl(false);

                _currentCount = TOTAL_COUNTDOWN;
                timer_countDown.Start();
                // The first retry comes 3000 ms earlier than the normal interval, then repeats at
                // the full interval. For example, an interval of 10000 would give a first retry at
                // 7000 ms, then one every 10000 ms.
                _reRegisterTimer.Change(REGISTER_TO_SERVER_INTERVAL - 3000, REGISTER_TO_SERVER_INTERVAL);
            }
            else
            {
                NotifyRegisterErrEventHandler registerErrHandler = new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                Invoke(registerErrHandler, new object[] { sender, e });
            }
        }
        #endregion

        //重连服务的回调方法
        private void TimerRegisterToServerCallBack(object state)
        {
            // _interlocked is a gate. Exchanging in 0 returns 1 only for the caller that found it
            // open, so a tick that overlaps a running retry sees 0 and does nothing. The field
            // must hold 1 for any retry to run, and it is set back to 1 after the attempt.
            if (Interlocked.Exchange(ref _interlocked, 0) == 1)
            {
                // Order matters: rebuild the proxy for the current system type, register it, then
                // replay the equipment-change handler with null arguments so the device list and
                // reads are refreshed.
                InitalizeServerProxy(_curSystemType);
                RegisterToServer(_curSystemType);
                OnEquipmentChangeEvent(null, null);
                Interlocked.Exchange(ref _interlocked, 1);
            }
        }

        /// <summary>
        /// 完成所有设备的连接
        /// add:加速线把板子的属性信息单独读取出来
        /// </summary>
        /// <param name="sender">引发事件的节目服务代理</param>
        /// <param name="e">参数</param>
        private void OnCompleteConnectAllController(object sender, EventArgs e)
        {
            // Logged at Error level as a marker. The device list is then rebuilt from the proxy's
            // table and two usage reports are sent.
            SystemLogCtrl.Error("所有设备完成重新连接");
            ChangeDeviceList(_proxy.EquipmentTable);
            reportShenCeData("连屏");
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("启动", new Hashtable());
        }

        /// <summary>
        /// 设备变更事件的响应
        /// </summary>
        /// <param name="sender">引发事件的节目服务代理</param>
        /// <param name="e">参数</param>
        public void OnEquipmentChangeEvent(object sender, EventArgs e)
        {
            SystemLogCtrl.Error("设备变更事件的响应");
            ChangeDeviceList(_proxy.EquipmentTable);
            // The device counts are checked after ChangeDeviceList has been given the current
            // table. With no control systems and no other devices, software mode is switched on
            // and an empty per-port display dictionary is published. The early return also skips
            // the timer reset and the professional-user button below.
            if (_controlSystemCount == 0 && _otherDeviceCount == 0)
            {
                ChangeSoftwareMode(true);
                SystemLogCtrl.Error("设备变更,数量为0!!!");
                _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                return;
            }
            else
            {
                ChangeSoftwareMode(false);
                // Reads only start on a registered proxy. The lists and read indices are reset so
                // that each change begins a fresh round from index 0.
                if (_proxy.IsRegisted)
                {
                    _sysCOMReadList = new List<ReadSysCOMInfo>();
                    _sysCOMSenderDict = new Dictionary<string, SenderProperty>();
                    _sysCOMNameList = new List<string>();
                    _curReadComIndex = 0;
                    _curReadSenderIndex = 0;

                    // The table is enumerated under the proxy's EquimentObject lock. The three
                    // collections are filled in the same order, so index 0 names the same port in
                    // each.
                    lock (_proxy.EquimentObject)
                    {
                        //发送消息前，获取这些系统控制器的哪些属性
                        foreach (string portName in _proxy.EquipmentTable.Keys)
                        {
                            EquipmentInfo aDev = _proxy.EquipmentTable[portName];
                            NSCardType aCardType = CustomTransform.ModelIdToNSCarType(aDev.ModuleID);
                            // Only ports whose module ID maps to a system-controller card type are
                            // collected; other equipment is left out of the reads.
                            if (CustomTransform.IsSystemController((int)aCardType))
                            {
                                _sysCOMReadList.Add(new ReadSysCOMInfo(portName, aCardType));
                                _sysCOMSenderDict.Add(portName, new SenderProperty());
                                _sysCOMNameList.Add(portName);
                            }
                        }
                    }
                    // Only the first collected port is read here. The results arrive through the
                    // completion callbacks handed to each accessor.
                    if (_sysCOMReadList.Count > 0)
                    {
                        string pName = _sysCOMReadList[0].PortName;
                        NSCardType cType = _sysCOMReadList[0].HWCardType;
                        // Fresh temporary dictionaries keep results from an earlier round out of
                        // this one.
                        _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                        _tempRedundancyDict = new Dictionary<string, List<SenderRedundancyInfo>>();
                        ReadOneCommPortScreenInfo(pName, cType);//读取屏体信息
                    }
                    if (_sysCOMNameList.Count > 0)
                    {
                        ReadOneCommPortSenderInherent(_sysCOMNameList[0]);//读取硬件属性
                    }
                    // _sysCOMReadList and _sysCOMNameList always receive the same number of
                    // entries, so _sysCOMReadList[0] is in range whenever this check passes.
                    if (_sysCOMNameList.Count > 0)//调制方式
                    {
                        _tempSenderModulationDict = new Dictionary<string, List<SenderModulationInfo>>();
                        ReadOneCommPortSenderModulation(_sysCOMNameList[0], _sysCOMReadList[0].HWCardType);
                    }
                }
            }
            ResetSendDVIEnableTimer();
            // With a null _userLoginInfo, the null-conditional comparison is false and the button
            // stays hidden.
            if (_userLoginInfo?.UserLoginType == UserLoginType.Professional)
            {
                //添加显示变速线按钮
                VisbleLightTool();
            }
        }

        /// <summary>
        /// 服务重启事件的响应
        /// </summary>
        /// <param name="sender">引发事件的节目服务代理</param>
        /// <param name="e">参数</param>
        private void FormMain_ServerProcessChanged(object sender, EventArgs e)
        {
            SystemLogCtrl.Info("服务重启......");
            // A service restart is handled like a registration error, with null arguments, so the
            // same countdown and faster retry start unless a manual switch consumes the event.
            OnNotifyRegisterErrEvent(sender, null);
            ResetSendDVIEnableTimer();
        }

        private void ResetSendDVIEnableTimer()
        {
        }

        private void OnCompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            // Only completion on the currently selected port refreshes the device list;
            // completions on other ports are ignored.
            if (e.PortName == _selectedPortName)
            {
                SystemLogCtrl.Error("OnCompleteConnectEquipment");
                ChangeDeviceList(_proxy.EquipmentTable);
            }
        }
        #region 发送数据包及接收分析处理过程

        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
            
        }

        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // A completion with no Request is ignored; otherwise its packet, communication and
                // ack results and its tag are passed to RequestComplete.
                if (e.Request != null)
                {
                    string requestTag = e.Request.Tag;
                    RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, requestTag, e.Request);
                }
            }
            else
            {
                CompletePackageRequestEventHandler completeHandler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(completeHandler, new object[] { sender, e });
            }
        }

        private void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // A request counts as failed if any of the three results is not success. The tag then
            // picks which message, if any, to show. Tags not named below produce nothing on either
            // path.
            if (ackType != AckResults.SUCCESS || comRes != Nova.IO.Port.CommResults.RESULT_OK || packageRes != PackageResults.ok)
            {
                if (strTag == "SetSender_SoftwareSpace")
                {
                    string strTip = string.Empty;
                    if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SaveScreenInfoFault", _hsLangTable, out strTip))
                    {
                        strTip = "屏体信息存储到硬件失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strTip, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
                else if (strTag == "ReadControllerModelId")
                {
                    string strTip = string.Empty;
                    if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("UnknownDeviceType", _hsLangTable, out strTip))
                    {
                        strTip = "读取硬件类型失败，无法判断硬件种类！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strTip, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    // A failed model-ID read leaves the hardware type unknown, so controls are
                    // disabled.
                    EnabledControl(false);
                }
            }
            else
            {
                if (strTag == "SetEthernetPortScannerXY_Complete")
                {
                    string strTip = string.Empty;
                    if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SendScreenInfoSuccessful", _hsLangTable, out strTip))
                    {
                        strTip = "发送屏体信息到硬件成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strTip, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                }
                else if (strTag == "ReadControllerModelId")
                {
                    int modelID;
                    // The model ID is parsed from the read packet and mapped to a card type. An ID
                    // that maps to Unknown disables controls, the same as a failed read.
                    TGProtocolParser.ParseControllerModelId((PackageRequestReadData)pack, out modelID);

                    HWCardType = CustomTransform.ModelIdToNSCarType(modelID);
                    SystemLogCtrl.Info("读取到设备类型:" + _hwCardType.ToString());
                    if (_hwCardType == NSCardType.Unknown)
                    {
                        string strTip = string.Empty;
                        if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("NoModuleID", _hsLangTable, out strTip))
                        {
                            strTip = "设备类型未知，无法继续操作！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this, strTip, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        EnabledControl(false);
                    }
                }
            }
        }
        #endregion


        #region 读信息配置过程

        /// <summary>
        /// 读取屏体
        /// </summary>
        /// <param name="commPort"></param>
        private void ReadOneCommPortScreenInfo(string commPort, NSCardType cardType)
        {
            // Each read builds an accessor over _proxy for one port and hands it a completion
            // callback. The screen, sender and modulation accessors replace the form's fields,
            // while the redundancy accessor is a local.
            _screenInfoAccessor = new ScreenInfoAccessor(_proxy, cardType, commPort);
            _screenInfoAccessor.LoadDviScreenInfoFromHW(OnReadScreenInfoCompelete);
        }

        /// <summary>
        /// 读取驱动卡冗余信息
        /// </summary>
        /// <param name="commPort"></param>
        private void ReadOneCommPortRedundancyInfo(string commPort, NSCardType cardType)
        {
            RedundancyInfoAccessor _redundancyInfoAccessor = new RedundancyInfoAccessor(_proxy, cardType, commPort);
            _redundancyInfoAccessor.LoadReduInfoFromHW(OnReadReduInfoComplete);
        }

        /// <summary>
        /// 读取硬件固有属性
        /// </summary>
        /// <param name="commPort"></param>
        private void ReadOneCommPortSenderInherent(string commPort)
        {
            _senderPropAccessor = new SenderPropertyAccessor(_proxy, commPort);
            _senderPropAccessor.GetInherentSetting(0x00, OnCompleteReadSenderInherent, commPort);
        }

        private void ReadOneCommPortHDMIInfo(string commPort)
        {
            // Reuses _senderPropAccessor, so ReadOneCommPortSenderInherent must have run first;
            // otherwise this reads through whatever port the last accessor was built for.
            _senderPropAccessor.GetHDMISetting(0x00, OnCompleteReadHDMISetting, commPort);
        }
        /// <summary>
        /// 读取发送卡调制方式
        /// </summary>
        /// <param name="commPort"></param>
        private void ReadOneCommPortSenderModulation(string commPort, NSCardType cardType)
        {
            _senderModulationInfoAccessor = new SenderModulationInfoAccessor(_proxy, cardType, commPort);
            _senderModulationInfoAccessor.LoadSenderModulationInfoFromHW(OnReadSenderModulationInfoComplete);
        }
        #endregion

        /// <summary>
        /// 获取当前调用链上的方法名
        /// </summary>
        /// <returns></returns>
        private static string GetStackTraceModelName()
        {
            //当前方法上一方法
            StackFrame[] stackFrames = new StackTrace().GetFrames();
            // Frame names found in this comma-separated text are left out. Contains is a substring
            // test, so any method name that appears inside the text is also left out.
            string strMethodName = "ResponseWrite,ResponseWriteError,";
            string strTemp = string.Empty;
            string strFrameName = string.Empty;
            // Starts at 1 to skip this method's own frame. It stops at the first frame whose IL
            // offset is -1, meaning unknown.
            for (int i = 1; i < stackFrames.Length; i++)
            {
                if (stackFrames[i].GetILOffset() == -1)
                {
                    break;
                }
                strFrameName = stackFrames[i].GetMethod().Name;
                if (!strMethodName.Contains(strFrameName))
                {
                    // Each name is prepended, so the result reads outermost first. For a chain A
                    // calls B calls this method, frame 1 gives "B()->", frame 2 gives
                    // "A()->B()->", and trimming yields "A()->B()".
                    strTemp = strFrameName + "()->" + strTemp;
                }
            }
            stackFrames = null;
            strFrameName = null;
            strMethodName = null;
            // TrimEnd removes the trailing "->". With no usable frames the result is an empty
            // string.
            return strTemp.TrimEnd('-', '>');
        }

        /// <summary>
        /// 释放程序中各种资源
        /// </summary>
        private void FinallyClearResource()
        {
            // All cleanup shares one try block. An exception at any step is logged, and the steps
            // after it are skipped.
            try
            {
                if (_uc_MonitorInfo != null)
                {
                    _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent -= OnOneErrInfoFrm_ClickErrInfoEvent;
                }
                if (_proxy != null)
                {
                    // Local and network proxies are unregistered before Terminate. A frame-grabber
                    // proxy is only terminated.
                    if (_curSystemType == SystemType.Local_System)
                    {
                        ((LCTServerMessageProxy)_proxy).UnRegister();
                    }
                    else if (_curSystemType == SystemType.NetWork)
                    {
                        ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).UnRegister();
                    }
                    _proxy.Terminate();
                }

                if (_moduleCabinetDB != null)
                {
                    _moduleCabinetDB.Close();
                }
                if (_reRegisterTimer != null)
                {
                    _reRegisterTimer.Dispose();
                }

                //保存用户界面size
                ProgramConfig.SaveConfigFile(SyveTra.GigabitSystem.Common.ConstValue.APPLICATION_CONFIG_FILE, _programConfig);

                // CloseMainWindow is only sent to started processes that are still running. Exited
                // ones are skipped, and none is waited for.
                if (_myStartProcessList != null)
                {
                    for (int i = 0; i < _myStartProcessList.Count; i++)
                    {
                        if (!_myStartProcessList[i].HasExited)
                        {
                            _myStartProcessList[i].CloseMainWindow();
                        }
                    }
                }
                KillProgramProc(NEWPLUGNAME);

                // The point-detection form is only flagged to close; it is not disposed here.
                if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
                {
                    _frmPointDetect.IsCloseWindow = true;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Error:" + ex.ToString());
            }
        }

        #region 工具栏事件响应
        /// <summary>
        /// 响应重新连接菜单栏的点击事件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void toolStripMenuItem_Reconnect_Click(object sender, EventArgs e)
        {
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("重新连接", new Hashtable());
            // The click is reported first, but a frame-grabber system does nothing further.
            if (_curSystemType == SystemType.FrameGrabber)
            {
                return;
            }
            // 初始化状态栏内容
            string newText = "";
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("Unknown", _hsLangTable, out newText))
            {
                newText = "未知";
            }
            // The status labels show "unknown" until new device information replaces them.
            label_ControlSystemCount.Text = newText;
            label_AsynComInfo.Text = newText;
            label_OtherDeviceCount.Text = newText;
            label_AsynTypeInfo.Text = newText;
            label_AsynTypeCountInfo.Text = newText;
            //用连接控制卡会话来重新获取服务信息，对于背靠背这样的自动读取设备参数很重要
            if (_curSystemType == SystemType.Local_System)
            {
                // In local mode the controller session is reconnected, then a status-update
                // command goes to the monitor client after CustomTransform.Delay.
                _proxy.ConnectController();
                try
                {
                    CustomTransform.Delay(1000, 20);
                    Action requestStatus = () =>
                    {
                        MonitorClient.Instance().SendCommand((int)LCTMonitorCommands.LCT_RequestSpecialStatus, "Update", null);
                    };
                    // BeginInvoke followed at once by EndInvoke blocks until the command finishes.
                    // Any exception it throws is rethrown by EndInvoke and logged by the catch.
                    IAsyncResult resultAsync = requestStatus.BeginInvoke(null, null);
                    requestStatus.EndInvoke(resultAsync);

                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
            }
            else if (_curSystemType == SystemType.NetWork)
            {
                // Network mode only reconnects the controller, with no delay or status command.
                _proxy.ConnectController();
            }        
        }

        /// <summary>
        /// 通信内容
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void toolStripMenuItem_CommuMessageList_Click(object sender, EventArgs e)
        {
            // The message form is kept off the taskbar and shown modeless each time; the instance
            // is reused.
            _commuMessageForm.ShowInTaskbar = false;
            _commuMessageForm.Show();
        }

        /// <summary>
        /// 软件中其他Form窗体关闭时,显示消息窗体,如果此消息窗体已经显示过了,则将此窗体放置于顶端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReShowMessageForm(object sender, EventArgs e)
        {
            // _bShowMessageForm is one-shot. The first call after it is set shows the message form
            // and clears it, and later calls just bring the main form to the front.
            if (_bShowMessageForm)
            {
                _commuMessageForm.Show();
                _bShowMessageForm = false;
            }
            else
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// 响应数据库管理界面按钮的点击事件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void toolStripButton_dataBaseManager_Click(object sender, EventArgs e)
        {
            // With no open database, the selection dialog must succeed first; cancelling or
            // failing to open ends the click.
            if (_moduleCabinetDB == null || !_moduleCabinetDB.IsOpenDataBase)
            {
                if (!SelectDataBase(SyveTra.GigabitSystem.UI.Frm_SelectDataBase.CreateType.Empty))
                {
                    return;
                }
            }
            // _stripBtLockState is 0 when free and 1 when busy. Only the click that swaps in 1 and
            // gets back 0 proceeds, and clicks arriving while it is held do nothing. The
            // brightness button and the adjustment-window close event share this lock.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The manager form is reused unless it was never created or has been disposed. The
                // database, language and font are only set on creation.
                if (_dataBaseManager == null || _dataBaseManager.IsDisposed)
                {
                    _dataBaseManager = new Nova.Control.ModuleCabinetControl.Form_ModuleCabinet();
                    _dataBaseManager.ModuleCabinetDataBse = _moduleCabinetDB;
                    _dataBaseManager.UpdateLanguage(_databaseLangFile,_protocalLangFile);
                    _dataBaseManager.UpdateFont(_softwareFont);
                }

                //隐藏其他功能模块，成功后继续执行
                bool isHideModule = HideOtherModules(CurDisplayModule.LibraryManager);

                // If _isColseDisplayAdjustment is false, this click only flips it to true and
                // releases the lock. The manager is then centred on a later click, once
                // HideOtherModules succeeds.
                if (!_isColseDisplayAdjustment)
                {
                    _isColseDisplayAdjustment = !_isColseDisplayAdjustment;
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                    return;
                }
                else
                {
                    if (isHideModule)
                    {
                        SetChildFrmShowCenter(this, _dataBaseManager);
                    }
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 选择并打开模组箱体库：false when the user cancels or the library cannot be opened.
        /// </summary>
        private bool SelectDataBase(Frm_SelectDataBase.CreateType createType)
        {
            using (Frm_SelectDataBase frm = new Frm_SelectDataBase(createType))
            {
                frm.Font = _softwareFont;
                // Cancelling returns false without touching the database. Otherwise the database
                // object is created lazily, and the result is whatever Open returns.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                if (_moduleCabinetDB == null)
                {
                    _moduleCabinetDB = new ModuleCabinetDataBase();
                }
                return _moduleCabinetDB.Open(frm.DataBaseName, frm.DataBaseFileMode);
            }
        }

        /// <summary>
        /// 响应颜色校正按钮的点击事件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void toolStripButton_Brightness_Click(object sender, EventArgs e)
        {
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("亮度", new Hashtable());
            // Three cases. A system-controller card uses one shared modeless window under the
            // button lock. An NS_MCTRL600 gets a new modal window that is disposed when it closes.
            // Any other card type does nothing beyond the report.
            if (CustomTransform.IsSystemController((int)_hwCardType))
            {
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    if (_displayAdjustment == null || _displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment = new FrmMain_DisplayAdjustment(_proxy, _scanBoardProp, _senderProp, _hwCardType,
                            _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic, _sysCOMSenderDict);
                        // Removing the handler before adding it keeps exactly one subscription on
                        // the new window.
                        _displayAdjustment.ColseDisplayAdjustFormEvent -= _displayAdjustment_ColseDisplayAdjustFormEvent;
                        _displayAdjustment.ColseDisplayAdjustFormEvent += _displayAdjustment_ColseDisplayAdjustFormEvent;
                    }

                    if (_userLoginInfo != null)
                    {
                        // A frame-grabber login is presented to the window as a network system,
                        // and a consumer login sets IsLogin to false. These settings are reapplied
                        // on every click, even to a reused window.
                        _displayAdjustment.CurSystemType = _userLoginInfo.UserLoginType == UserLoginType.FrameGrabber ? SystemType.NetWork : _curSystemType;
                        _displayAdjustment.IsLogin = _userLoginInfo.UserLoginType != UserLoginType.Consumer;
                    }
                    _displayAdjustment.Font = Font;
                    _displayAdjustment.SaveDataToHW = _saveDataToHWInfo;
                    _displayAdjustment.IsDemoMode = _isDemoMode;
                    _displayAdjustment.UpdateLanguage(_displayAdjustLangFile, _protocalLangFile);
                    _displayAdjustment.IsEnableAutoAdjust = _isEnableAutoAdjust;

                    if (HideOtherModules(CurDisplayModule.Brightness))
                    {
                        SetChildFrmShowCenter(this, _displayAdjustment);
                        _displayAdjustment.UpdateFont(_softwareFont);
                    }
                    // The lock is released whether or not HideOtherModules allowed the window to
                    // be shown.
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
            else if (_hwCardType == NSCardType.NS_MCTRL600)
            {
                FrmMain_DisplayAdjustment holdFrm = new FrmMain_DisplayAdjustment(_proxy, _scanBoardProp, _senderProp, _hwCardType,
                     _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic, _sysCOMSenderDict);
                holdFrm.IsDemoMode = _isDemoMode;
                holdFrm.ShowDialog();
                holdFrm.Dispose();
            }
        }

        /// <summary>
        /// 手动关闭校正窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _displayAdjustment_ColseDisplayAdjustFormEvent(object sender, EventArgs e)
        {
            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                // The event passes its flag through sender. A boxed bool is read through ToString
                // and bool.Parse; anything else counts as false.
                if (sender is bool)
                {
                    _isColseDisplayAdjustment = bool.Parse(sender.ToString());
                }
                else
                {
                    _isColseDisplayAdjustment = false;
                }

                // Closing the adjustment window also frees the toolbar lock, so another module can
                // be opened.
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }
        #endregion

        //强制重启前的倒计时
        private void timer_countDown_Tick(object sender, EventArgs e)
        {

            // A disposed or missing box is recreated, and each tick rewrites its message with the
            // remaining seconds.
            if (_countdownForm == null || _countdownForm.IsDisposed)
            {
                _countdownForm = new CustomMessageBox();
            }

            string laninfo = string.Empty;
            string message = string.Empty;

            if (!CustomTransform.GetLanguageString("CloseAllWindows", _hsLangTable, out laninfo))
            {
                laninfo = "底层服务已经退出，需要关闭所有操作窗口！";
            }
            message = laninfo + " \r\n\r\n";

            if (!CustomTransform.GetLanguageString("CountDown", _hsLangTable, out laninfo))
            {
                laninfo = "            倒计时：";
            }
            message += laninfo + _currentCount.ToString() + " s";

            _countdownForm.Message = message;

            // On the first tick the box is centred over the main form. For example, with Left 100,
            // Width 800 and a box width of 400, the box's Left is 100 + 200 = 300. It is shown at
            // opacity 0 and made opaque only after it is positioned.
            if (_currentCount == TOTAL_COUNTDOWN)
            {
                _countdownForm.Opacity = 0;
                _countdownForm.StartPosition = FormStartPosition.Manual;

                _countdownForm.Left = Left + ((Width - _countdownForm.Width) / 2);
                _countdownForm.Top = Top + ((Height - _countdownForm.Height) / 2);

                if (!_countdownForm.Visible)
                {
                    _countdownForm.Show(this);
                }
                _countdownForm.Opacity = 1;
            }

            // At zero the timer stops, all modules are closed and the box is hidden.
            if (_currentCount == 0)
            {
                timer_countDown.Enabled = false;
                CloseAllModule();
                _countdownForm.Opacity = 0;
                _countdownForm.Hide();
            }
            // The decrement comes after the checks. With TOTAL_COUNTDOWN = N, ticks display N down
            // to 0 over N + 1 ticks, and the field ends at -1 until the next error resets it.
            _currentCount--;
        }
    }
}
