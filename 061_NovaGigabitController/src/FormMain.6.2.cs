/*
 * Connects the main form to the local LCT server through a proxy chosen by system type, registers
 * with it, and retries on a timer when registration fails or the server process restarts. Once
 * registered, proxy events rebuild the device list. Each equipment change also starts asynchronous
 * reads of screen, sender and modulation data from the first system-controller port. Finished
 * protocol requests come back through CompleteRequestDealing, which marshals onto the UI thread
 * before RequestComplete reacts to each tag. The same partial class also saves scan-board
 * properties to XML, builds call-chain strings for logs, releases resources on exit and handles
 * several menu and toolbar clicks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;

using NovaMsgReader = SyveTra.Message.Client.LCTServerMessageProxy;
using CustomMessageBox = Nova.Windows.Forms.CustomMessageBox;
using Nova.Lct.Config;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Config;
using Nova.Lct.Framework.DataTransport;
using Nova.Lct.Framework.Global;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.AlarmExportHelper;
using SyveTra.GigabitSystem.Asyn;
using SyveTra.GigabitSystem.Asyn.CommonOPR;
using SyveTra.GigabitSystem.Asyn.UI;
using SyveTra.GigabitSystem.BarCodeLabelPrint;
using SyveTra.GigabitSystem.BIZ;
using SyveTra.GigabitSystem.BoardConnectState;
using SyveTra.GigabitSystem.BoxDehumidification;
using SyveTra.GigabitSystem.CceOPR;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.Control.FlashRunInfoDisplay;
using SyveTra.GigabitSystem.Control.FlashRunInfoDisplay.DataControl;
using SyveTra.GigabitSystem.Control.FlashRunInfoDisplay.DlgControl;
using SyveTra.GigabitSystem.Control.FlashRunInfoDisplay.PackageControl;
using SyveTra.GigabitSystem.DataTransform;
using SyveTra.GigabitSystem.Dealer;
using SyveTra.GigabitSystem.FirstIntegrationConfig;
using SyveTra.GigabitSystem.GmaConfigControl;
using SyveTra.GigabitSystem.GPRS;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.CCE;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using SyveTra.GigabitSystem.HWConfigAccessor.PT;
using SyveTra.GigabitSystem.HWConfigAccessor.SI;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using SyveTra.GigabitSystem.ImagequalityEngine;
using SyveTra.GigabitSystem.InputSourceSetting;
using SyveTra.GigabitSystem.InputSourceSignal;
using SyveTra.GigabitSystem.IntelligentFansStrategySetting;
using SyveTra.GigabitSystem.ISFirstConfigBusinessFlow;
using SyveTra.GigabitSystem.LampLightTestExportReportTool;
using SyveTra.GigabitSystem.LampLightTestUI;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.LedFlash;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.MonitorErrHelper;
using SyveTra.GigabitSystem.MonitorErrHelper.Uc;
using SyveTra.GigabitSystem.MonitorErrHelper.UcFormat;
using SyveTra.GigabitSystem.MultiRegionalLoading;
using SyveTra.GigabitSystem.Parser;
using SyveTra.GigabitSystem.PowerTuningTool;
using SyveTra.GigabitSystem.ProfessorCalibration;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ScreenOPR;
using SyveTra.GigabitSystem.ScreenOPRHandler;
using SyveTra.GigabitSystem.SI;
using SyveTra.GigabitSystem.ST;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.Topology;
using SyveTra.GigabitSystem.Treenode;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.CCE.RCGM.ModuelDump.RcgmModuleDump;
using SyveTra.GigabitSystem.UI.RCGM.RcgmBatterSetting;
using SyveTra.GigabitSystem.UI.RCGM.RcgmConfigConvert;
using SyveTra.GigabitSystem.UI.Treenode.CCETreeNodes;
using SyveTra.GigabitSystem.UI.Treenode.SITreenodes;
using SyveTra.GigabitSystem.UI.Treenode.STTreenodes;
using SyveTra.GigabitSystem.Whitelist;
using Nova.Diagnostics.ExceptionHandle;
using SyveTra.GigabitSystem.IntelligentFansStrategySetting.Vm;
using SyveTra.VM.Commont;
using Nova.Lct.Framework.EventHandling;
using SyveTra.GigabitSystem.UI.Treenode.EqualizingTreenode;
using SyveTra.GigabitSystem.UI.SystemInfo;
using SyveTra.VM.SI;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 菜单加载,菜单项选择,主页面加载,工具栏选择等响应函数

        /// <summary>
        /// 保存ScanProp文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>true: 保存成功,false: 保存失败</returns>
        private bool SaveScanProFile(string fileName, ScanBoardProperty _scanBdProp)
        {
            // The caller's object is copied first, so the version stamp and the chip-property
            // fill-in below change only the copy that is written, not the fields of _scanBdProp.
            ScanBoardProperty scanBoardPropTemp = new ScanBoardProperty();
            _scanBdProp.CopyTo(scanBoardPropTemp); //复制_scanBdProp到scanBoardPropTemp

            // Every saved file is stamped with this version string, whatever the source object
            // held.
            scanBoardPropTemp.ProgramVersion = @"V2.0";

            // A missing chip property is rebuilt from the standard LED module's driver chip type.
            // When both are null, the copy is written with no chip property.
            if (scanBoardPropTemp.ChipPropey == null && scanBoardPropTemp.StandardLedModuleProp != null)
            {
                scanBoardPropTemp.ChipPropey = ScanBoardProperty.GetChipPropeyByChipType(scanBoardPropTemp.StandardLedModuleProp.DriverChipType);
            }

            StreamWriter streamWriter = null;
            string filestr = string.Empty;
            try
            {
                // The target folder is created on demand, so a path into a directory that does not
                // exist yet can still be saved.
                string dir = System.IO.Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // The extra types from ChipDataMaker are passed to the serializer so that derived
                // property types held in the object can be written. XmlSerializer throws when it
                // meets a derived type it was not given.
                List<Type> typeArr = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                //创建XML序列化对象
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ScanBoardProperty), typeArr.ToArray());
                streamWriter = new StreamWriter(fileName);
                XmlWriter writer = XmlWriter.Create(streamWriter); //写文件
                // Serialization writes straight through streamWriter. Any exception here or
                // earlier is logged and turns into a false return.
                xmlSerializer.Serialize(streamWriter, scanBoardPropTemp); //序列化
                streamWriter.Close(); //关闭
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                //关闭流
                if (streamWriter != null)
                {
                    // The finally block closes and disposes the writer on both the success and
                    // failure paths. Closing a StreamWriter that is already closed has no further
                    // effect, so the second close after a successful save is harmless.
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
            }
        }
        #endregion

        #region 建立与LCTServer通讯连接

        /// <summary>
        /// 初始化LCTServerProxy
        /// </summary>
        private void InitalizeServerProxy(SystemType sysType)
        {
            // Order matters: createProxy must build the proxy for the system type before
            // initalizeProxy can initialize it and attach the handlers.
            createProxy(sysType);
            initalizeProxy();
        }


        /// <summary>
        /// 创建相关代理
        /// </summary>
        /// <param name="sysType">系统类型，目前有单机、网络、GiBe系统</param>
        private void createProxy(SystemType sysType)
        {
            // An existing proxy is torn down first, so its handlers are detached and it is
            // terminated before a new one replaces it.
            if (_proxy != null)
                TerminateServerProxy();

            // 在这，根据系统类型，产生不同的代理
            if (sysType == SystemType.Standalone)
            {
                // Standalone gets the async-device proxy, with handlers for device login state and
                // server process changes. TestAY gets the test proxy with no extra handlers.
                // GiBExtend gets the special proxy, which also reports server process changes.
                Proxy = new LCTServerMessageProxyAsyncDevice();
                _curSystemType = SystemType.Standalone;
                (Proxy as LCTServerMessageProxyAsyncDevice).OnAsyncDeviceLoginStateChange += new EventHandler<AsyncDeviceLoginStateChangeEventArgs>(FormMain_OnAsyncDeviceLoginStateChange);
                ((LCTServerMessageProxy)Proxy).ServerProcessChanged += FormMain_ServerProcessChanged;
            }
            else if (sysType == SystemType.TestAY)
            {
                Proxy = new LCTServerProxyTest();
                _curSystemType = SystemType.TestAY;
            }
            else if (sysType == SystemType.GiBExtend)
            {
                Proxy = new LCTServerMessageProxySpecial();
                _curSystemType = SystemType.GiBExtend;
                ((LCTServerMessageProxy)(LCTServerMessageProxySpecial)Proxy).ServerProcessChanged += FormMain_ServerProcessChanged;
            }

            // The global system type mirrors _curSystemType, so code outside this form can read
            // which mode is active.
            Nova.Lct.Framework.Global.Global.G_SystemType = _curSystemType;
        }

        /// <summary>
        /// 初始化ServerProxy
        /// </summary>
        private void initalizeProxy()
        {
            //异步调用解决无线连屏非主线程操作UI页面问题
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the recursive call.
                // That call finds InvokeRequired false and does the actual work.
                this.Invoke(new MethodInvoker(() =>
                {
                    initalizeProxy();
                }));
                return;
            }

            // Initalize runs before the handshake interval is set and the handlers are attached.
            _proxy.Initalize();

            // The handshake interval uses the same REGISTER_TO_SERVER_INTERVAL value as the
            // re-register timer period.
            _proxy.HandshakeServerProviderInterval = REGISTER_TO_SERVER_INTERVAL;
            _proxy.NotifyRegisterErrEvent += OnNotifyRegisterErrEvent;
            _proxy.CompleteConnectAllController += OnCompleteConnectAllController; //通讯口连接成功，产生事件
            _proxy.CompleteConnectEquipment += OnCompleteConnectEquipment; //用户操作当前通讯口连接成功，产生事件
            _proxy.EquipmentChangeEvent += OnEquipmentChangeEvent; //设备发生变更
            // A second subscriber to CompleteConnectAllController lets the upgrade device check
            // react each time all controllers finish connecting.
            _proxy.CompleteConnectAllController += SyveTra.GigabitSystem.UI.UpgradeDeviceCheck.GetInstance().OnDeviceChangeEvent;

            // The new proxy is handed to the Windows-message adapter under the Lct system type.
            // That adapter is then set on the PD application service, so both routes use this
            // proxy.
            SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication.MarsServiceCommunicationWindowsMessageAdapter.Instance().SetServerProxyDic(SoftwareSystemType.Lct, _proxy);
            SyveTra.GigabitSystem.HWConfigAccessor.PD.ApplicationService.Instance().SetMarsServiceCommunicationAdapter(SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication.MarsServiceCommunicationWindowsMessageAdapter.Instance());
        }

        /// <summary>
        /// 释放ServerProxy
        /// </summary>
        private void TerminateServerProxy()
        {
            // Errors during teardown are discarded, so the caller goes on to build a new proxy
            // regardless.
            try
            {
                if (_proxy == null)
                {
                    return;
                }
                // ServerProcessChanged is detached only for Standalone and GiBExtend, the two
                // types for which createProxy attached it.
                if (_curSystemType == SystemType.Standalone || _curSystemType == SystemType.GiBExtend)
                {
                    ((LCTServerMessageProxy)Proxy).ServerProcessChanged -= FormMain_ServerProcessChanged;
                }
                _proxy.NotifyRegisterErrEvent -= OnNotifyRegisterErrEvent;
                _proxy.CompleteConnectAllController -= OnCompleteConnectAllController; //通讯口连接成功，产生事件
                _proxy.CompleteConnectEquipment -= OnCompleteConnectEquipment; //用户操作当前通讯口连接成功，产生事件
                _proxy.EquipmentChangeEvent -= OnEquipmentChangeEvent; //设备发生变更

                // After Terminate, the field is cleared and the adapter is given the cleared
                // field, so it stops referring to the terminated proxy.
                _proxy.Terminate();
                _proxy = null;
                SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication.MarsServiceCommunicationWindowsMessageAdapter.Instance().SetServerProxyDic(SoftwareSystemType.Lct, _proxy);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 向LCT Server服务端注册
        /// 这里也进行IP和端口连接的操作
        /// </summary>
        /// <param name="sysType"></param>
        /// <returns></returns>
        private bool RegisterToServer(SystemType sysType)
        {
            //异步调用解决无线连屏非主线程操作UI页面问题
            if (!this.InvokeRequired)
            {
                // On the UI thread the registration runs here directly. From any other thread, the
                // else branch invokes this same method on the UI thread and returns its result.
                string statusInfo = string.Empty;

                // Status texts come from the language table. The built-in text is used when the
                // key is missing.
                if (!CustomTransform.GetLanguageString("ConnectingToServer", _hsLangTable, out statusInfo))
                    statusInfo = "正在连接服务底层...";

                ChangeProcessStatus(statusInfo);

                bool res = false;
                // Each system type registers through its own proxy class. The message proxies
                // register under a server form name and return the server version through the out
                // parameter. The Net proxy registers with the configured IP and port instead.
                if (sysType == SystemType.Standalone)
                {
                    res = (_proxy as LCTServerMessageProxy).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                else if (sysType == SystemType.TestAY)
                {
                    res = (_proxy as LCTServerProxyTest).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                else if (sysType == SystemType.Net)
                {
                    res = (_proxy as LCTServerNetProxy).Register(_asySystemIP, _asySystemPort);
                }
                else if (sysType == SystemType.GiBExtend)
                {
                    // For the Lite product, the GiBExtend proxy registers under
                    // SERVER_FORM_NAME_Lite instead of SERVER_FORM_NAME.
                    if (Nova.Lct.Framework.Global.Global.G_ProductType == ProductType.Lite)
                    {
                        res = (_proxy as LCTServerMessageProxySpecial).Register(SERVER_FORM_NAME_Lite, out _serverVersion);
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("开始注册客户端；名称【" + SERVER_FORM_NAME_Lite + "】");
                    }
                    else
                    {
                        res = (_proxy as LCTServerMessageProxySpecial).Register(SERVER_FORM_NAME, out _serverVersion);
                    }
                }

                statusInfo = $"连接服务结果：{res}";
                SystemLogCtrl.Info(statusInfo);

                // On failure, controls are disabled and the re-register timer gets
                // REGISTER_TO_SERVER_INTERVAL as both its due time and period, so
                // TimerRegisterToServerCallBack keeps retrying.
                if (!res)
                {
                    EnabledControl(false);
                    _isConnectServer = false;

                    if (!CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out statusInfo))
                        statusInfo = "未连接到底层服务，请打开服务！";

                    _reRegisterTimer.Change(REGISTER_TO_SERVER_INTERVAL, REGISTER_TO_SERVER_INTERVAL);
                    ChangeSoftwareMode(true);
                    ChangeSystemDisplay();
                }
                else
                {
                    if (sysType == SystemType.Net)
                    {
                        // The Net proxy's Register gives no version output, so after success the
                        // version is read from ServerVer.
                        _serverVersion = (_proxy as LCTServerNetProxy).ServerVer;
                    }
                    EnabledControl(true);

                    _isConnectServer = true;

                    if (!CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out statusInfo))
                        statusInfo = "连接到底层服务,服务版本:";
                    statusInfo += _serverVersion;

                    // A successful registration stops the retry timer by setting both due time and
                    // period to Infinite.
                    _reRegisterTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    CustomTransform.Delay(DELAYTIME, 5);
                    ChangeSystemDisplay();
                }
                ChangeProcessStatus(statusInfo);

                return res;
            }
            else
            {
                // Invoke blocks until the UI thread returns, and its object result is cast back to
                // bool.
                RegisterToServerDele regSer = new RegisterToServerDele(RegisterToServer);
                bool result = (bool)this.Invoke(regSer, new object[] { sysType });
                return result;
            }
        }

        /// <summary>
        /// 通讯服务注册错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            //异步调用解决无线连屏非主线程操作UI页面问题
            if (!this.InvokeRequired)
            {
                // A register error raised by a manual system switch is consumed once: the flag is
                // cleared and no retry is scheduled.
                if (_bManualChangeSys)
                {
                    _bManualChangeSys = false;
                    return;
                }

                // Otherwise the asynchronous controls are updated with false and the countdown
                // restarts from TOTAL_COUNTDOWN. The retry timer is then scheduled to fire first
                // after 7000 ms and then every REGISTER_TO_SERVER_INTERVAL.
                UpdateAsynControl(false);
                _currentCount = TOTAL_COUNTDOWN;
                timer_countDown.Start();
                _reRegisterTimer.Change(7000, REGISTER_TO_SERVER_INTERVAL);
            }
            else
            {
                NotifyRegisterErrEventHandler errorHandler = new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                this.Invoke(errorHandler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// LCTServer注册定时器回调函数
        /// 检测并重启服务后重新注册，用Interlocked防止多次进入
        /// </summary>
        /// <param name="state">存储定时器的传递类型</param>
        private void TimerRegisterToServerCallBack(object state)
        {
            // _interlocked acts as a gate. Exchange sets it to 0, and only a caller that saw 1
            // proceeds, so overlapping timer ticks skip the work while a retry runs. It is set
            // back to 1 at the end, and it must start at 1 for any retry to happen.
            if (Interlocked.Exchange(ref _interlocked, 0) == 1)
            {

                // The process check runs on a separate task and is not awaited. The proxy is
                // therefore rebuilt and registration attempted while the server process may still
                // be starting.
                Task.Factory.StartNew(() =>
                {
                    CheckAndOpenExe("MarsServerProvider");
                });
                // Each retry builds a fresh proxy for the current system type and registers it.
                // RegisterToServer marshals onto the UI thread and either stops or reschedules
                // this timer.
                InitalizeServerProxy(_curSystemType);

                RegisterToServer(_curSystemType);

                //重新遍历连接，涉及ui操作兼容了非主线程
                OnEquipmentChangeEvent(null, null);
                Interlocked.Exchange(ref _interlocked, 1);
            }
        }

        /// <summary>
        /// 检测并且重启exe
        /// </summary>
        /// <returns>exe是否正常</returns>
        private bool CheckAndOpenExe(string exeName)
        {
            // Any running process with this name counts as present. The server is started only
            // when none is found.
            Process[] myproc = Process.GetProcessesByName(exeName);
            if (myproc.Length == 0)
            {
                SystemLogCtrl.Info("服务检测，当前服务不存在");
                return OpenExe();//打开exe
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 重启exe
        /// </summary>
        /// <returns>exe是否正常</returns>
        private bool OpenExe()
        {
            Process p = new Process();
            try
            {
                p.StartInfo.FileName = string.Format("{0}", SERVER_PATH);
                p.Start();
                return true;
            }
            catch
            {
                return true;
            }
            finally
            {
                // Close frees only the Process component's resources. The started server keeps
                // running.
                if (p != null)
                { p.Close(); }
            }
        }

        /// <summary>
        /// 当异并通讯口连接所有设备完成时，产生此事件，在所有设备连接完成后，有一个0.5S的附加时间, 用来读取一些硬件发的数据
        /// For SDK2.0
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void OnCompleteConnectAllController(object sender, EventArgs e)
        {
            // The count logged is the number of entries in the proxy's equipment table at the
            // moment all ports finished connecting.
            SystemLogCtrl.Info(string.Format("连接所有通讯口完成，通讯口数量【{0}】", _proxy.EquipmentTable.Count));

            // The local equipment table is refreshed before the device list is rebuilt from the
            // proxy's table.
            UpdateEqumentTable();
            ChangeDeviceList(_proxy.EquipmentTable);

            // After the list is rebuilt, a connect event and a start event are reported to the
            // cloud data transfer.
            reportShenCeData("连屏");//请参考ShenceDataTransfer类

            //云服务上传
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("启动", new Hashtable());
        }

        /// <summary>
        /// 当设备个数发生变化时，产生此事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        public void OnEquipmentChangeEvent(object sender, EventArgs e)
        {
            SystemLogCtrl.Info(string.Format("设备表发生变更【{0}】;更新设备列表", _proxy.EquipmentTable.Count));
            UpdateEqumentTable();
            ChangeDeviceList(_proxy.EquipmentTable);
            // With neither control systems nor other devices counted, the software switches mode.
            // The LED display map is also replaced by an empty one, so no screens from earlier
            // devices remain.
            if (_controlSystemCount == 0 && _otherDeviceCount == 0)
            {
                ChangeSoftwareMode(true);
                _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
            }
            else
            {
                ChangeSoftwareMode(false);
                //查询当前连接中系统卡的数量
                if (_proxy.IsRegisted)
                {
                    // All per-port read state is rebuilt and both read indices are reset to 0, so
                    // a new read pass starts from the first controller port.
                    _sysCOMReadList = new List<ReadSysCOMInfo>();
                    _sysCOMSenderDict = new Dictionary<string, SenderProperty>();
                    _sysCOMNameList = new List<string>();
                    _curReadComIndex = 0;
                    _curReadSenderIndex = 0;
                    // The equipment table is scanned under the lock object the proxy exposes for
                    // it, and only ports whose module ID maps to a system controller are
                    // collected. For example, ports COM3 (system controller) and COM5 (another
                    // card) leave all three lists holding only COM3.
                    lock (_proxy.EquimentObject)
                    {
                        foreach (string portName in _proxy.EquipmentTable.Keys)
                        {
                            NSCardType type = CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[portName].ModuleID);

                            if (CustomTransform.IsSystemController(type))
                            {
                                _sysCOMReadList.Add(new ReadSysCOMInfo(portName, type));
                                _sysCOMSenderDict.Add(portName, new SenderProperty());
                                _sysCOMNameList.Add(portName);
                            }
                        }
                    }

                    // Screen info is read only from the first collected port, with fresh maps for
                    // display and redundancy results. The result arrives in
                    // OnReadScreenInfoCompelete.
                    if (_sysCOMReadList.Count > 0)
                    {
                        string portName = _sysCOMReadList[0].PortName;
                        NSCardType type = _sysCOMReadList[0].HWCardType;
                        _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                        _tempRedundancyDict = new Dictionary<string, List<SenderRedundancyInfo>>();
                        ReadOneCommPortScreenInfo(portName, type);
                    }

                    // Inherent sender settings and modulation info also start from the first port.
                    // These reads run through their accessors and finish in their callbacks.
                    if (_sysCOMNameList.Count > 0)
                    {
                        ReadOneCommPortSenderInherent(_sysCOMNameList[0]);
                    }

                    if (_sysCOMNameList.Count > 0)
                    {
                        _tempSenderModulationDict = new Dictionary<string, List<SenderModulationInfo>>();
                        // The card type is taken from _sysCOMReadList, which holds the same ports
                        // in the same order as _sysCOMNameList, so index 0 refers to the same port
                        // in both.
                        ReadOneCommPortSenderModulation(_sysCOMNameList[0], _sysCOMReadList[0].HWCardType);
                    }
                }

                ResetSendDVIEnableTimer();

                // Only an Installer login makes the light tool visible. When the login info is
                // null, the check is false and the tool is skipped.
                if (_userLoginInfo?.UserLoginType == UserLoginType.Installer)
                {
                    VisbleLightTool();
                }
            }
        }

        private void FormMain_ServerProcessChanged(object sender, EventArgs e)
        {
            SystemLogCtrl.Info("服务重启......");
            // A server restart is handled like a registration error, which starts the countdown
            // and the delayed retry. The null event args are never read there.
            OnNotifyRegisterErrEvent(sender, null);
            ResetSendDVIEnableTimer();
        }

        private void ResetSendDVIEnableTimer()
        {
        }

        /// <summary>
        /// 设备连接完成时触发,主要是屏体,或者点码盘进入或者更新屏数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            // Only a connection on the port currently selected in the UI refreshes the tables.
            // Other ports are ignored here.
            if (e.PortName == _selectedPortName)
            {
                SystemLogCtrl.Info(string.Format("当前操作的通讯口发生变更【{0}】;通讯口数量【{1}】", _selectedPortName, _proxy.EquipmentTable.Count));
                UpdateEqumentTable();
                ChangeDeviceList(_proxy.EquipmentTable);
            }
        }

        #endregion

        #region 设备通讯接受包的解析

        /// <summary>
        /// 当开始处理一个数据包(向上层传送数据包)时，产生事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void BeginRequestDealing(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
        }


        /// <summary>
        /// 当处理一个数据包结束时，产生事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void CompleteRequestDealing(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // A completion without a request is dropped. Otherwise the ack code is cast to
                // AckResults and passed on, together with the tag that identifies the operation.
                if (e.Request != null)
                {
                    string tag = e.Request.Tag;
                    RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tag, e.Request);
                }
            }
            else
            {
                CompletePackageRequestEventHandler completeRequestDealing = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(completeRequestDealing, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 请求处理完成
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        /// <param name="strTag"></param>
        /// <param name="pack"></param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            //写失败
            if (ackType != AckResults.Success || comRes != CommResults.SUCCESS || packageRes != PackageResults.SUCCESS)
            {
                // A request counts as failed if any one of the ack, communication or package
                // results is not success. The tag then decides which error message, if any, is
                // shown.
                if (strTag == @"SetSender_SoftwareSpace")
                {
                    string outInfo = string.Empty;
                    if (!CustomTransform.GetLanguageString("SaveScreenInfoFault", _hsLangTable, out outInfo))
                        outInfo = "屏体信息存储到硬件失败！";
                    CustomMessageBox.ShowCustomMessageBox(this, outInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
                else if (strTag == @"ReadControllerModelId")
                {
                    string outInfo = string.Empty;
                    if (!CustomTransform.GetLanguageString("UnknownDeviceType", _hsLangTable, out outInfo))
                        outInfo = "读取硬件类型失败，无法判断硬件种类！";
                    CustomMessageBox.ShowCustomMessageBox(this, outInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    // A failed model-ID read leaves the hardware type unknown, so controls are
                    // disabled.
                    EnabledControl(false);
                }
            }
            else
            {
                // Among successful requests, only the scanner XY completion shows a confirmation
                // and ReadControllerModelId updates the card type. Other tags pass silently.
                if (strTag == @"SetEthernetPortScannerXY_Complete")
                {
                    string outInfo = string.Empty;
                    if (!CustomTransform.GetLanguageString("SendScreenInfoSuccessful", _hsLangTable, out outInfo))
                        outInfo = "发送屏体信息到硬件成功！";

                    CustomMessageBox.ShowCustomMessageBox(this, outInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                }
                else if (strTag == @"ReadControllerModelId")
                {
                    int moduleId;
                    // The model ID is parsed from the response package and mapped to a card type
                    // through the HWCardType property. The log line then reads the _hwCardType
                    // field.
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseControllerModelId(pack as PackageRequestReadData, out moduleId);
                    HWCardType = CustomTransform.ModelIdToNSCarType(moduleId);//根据ModelId区分是CORETM还是CE还是CARD
                    SystemLogCtrl.Info(@"读取到设备类型:" + _hwCardType.ToString());

                    // A mapped type whose integer value is 65535 is treated as unknown: an error
                    // box is shown and controls are disabled.
                    if ((int)_hwCardType == 65535)
                    {
                        string outInfo = string.Empty;
                        if (!CustomTransform.GetLanguageString("NoModuleID", _hsLangTable, out outInfo))
                            outInfo = "设备类型未知，无法继续操作！";
                        CustomMessageBox.ShowCustomMessageBox(this, outInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        EnabledControl(false);
                    }
                }
            }
        }

        #endregion

        #region 屏幕信息从硬件读取


        /// <summary>
        /// 从指定通讯口读取屏幕信息
        /// </summary>
        /// <param name="commPort">通讯口</param>
        /// <param name="cardType">硬件类型</param>
        private void ReadOneCommPortScreenInfo(string commPort, NSCardType cardType)
        {
            // The accessor is stored in a field, replacing any earlier one, and the load reports
            // back through OnReadScreenInfoCompelete.
            _screenInfoAccessor = new ScreenInfoAccessor(_proxy, cardType, commPort);
            _screenInfoAccessor.LoadDviScreenInfoFromHW(OnReadScreenInfoCompelete);
            return;

        }

        /// <summary>
        /// 从指定通讯口读取冗余信息
        /// </summary>
        /// <param name="commPort">通讯口</param>
        /// <param name="cardType">硬件类型</param>
        private void ReadOneCommPortRedundancyInfo(string commPort, NSCardType cardType)
        {
            // Unlike the screen reader, this accessor is held only in a local variable. The load
            // reports through OnReadReduInfoComplete.
            RedundancyInfoAccessor redundancyInfoAccessor = new RedundancyInfoAccessor(_proxy, cardType, commPort);
            redundancyInfoAccessor.LoadReduInfoFromHW(OnReadReduInfoComplete);
            return;
        }

        private void ReadOneCommPortSenderInherent(string commPort)
        {
            // The accessor is stored in _senderPropAccessor, which ReadOneCommPortHDMIInfo reuses,
            // so this method must run before HDMI settings can be read. Sender port 0 is requested
            // and the comm port name is passed along to the call.
            _senderPropAccessor = new SenderPropertyAccessor(_proxy, commPort);
            byte port = 0;
            _senderPropAccessor.GetInherentSetting(port, OnCompleteReadSenderInherent, commPort);
        }

        private void ReadOneCommPortHDMIInfo(string commPort)
        {
            // Reuses the accessor built by ReadOneCommPortSenderInherent to read HDMI settings for
            // sender port 0.
            byte port = 0;
            _senderPropAccessor.GetHDMISetting(port, OnCompleteReadHDMISetting, commPort);
        }

        /// <summary>
        /// 从指定通讯口读取发送卡调制信息
        /// </summary>
        /// <param name="commPort">通讯口</param>
        /// <param name="cardType">硬件类型</param>
        private void ReadOneCommPortSenderModulation(string commPort, NSCardType cardType)
        {
            // Replaces any previous modulation accessor. Results arrive in
            // OnReadSenderModulationInfoComplete.
            _senderModulationInfoAccessor = new SenderModulationInfoAccessor(_proxy, cardType, commPort);
            _senderModulationInfoAccessor.LoadSenderModulationInfoFromHW(OnReadSenderModulationInfoComplete);
        }
        #endregion

        #region 其他辅助函数

        /// <summary>
        /// Builds a chain of method names from the current stack, outermost caller first. Frame 0
        /// is this method and is skipped, and the loop stops at the first frame whose IL offset is
        /// unknown (-1).
        /// </summary>
        private static string GetStackTraceModelName()
        {
            // 这一段代码主要是打印出函数的调用堆栈流程
            StackFrame[] st = new StackTrace().GetFrames();
            // Names are filtered by substring match against this comma list. ResponseWrite and
            // ResponseWriteError are left out, as is any name contained in the list.
            string filterStackTrace = @"ResponseWrite,ResponseWriteError,";
            string stackTrace = string.Empty;
            string strTemp = string.Empty;
            for (int i = 1; i < st.Length; i++)
            {
                if (st[i].GetILOffset() == -1)
                    break;

                // Each name is prepended. With Foo at index 1 and its caller Bar at index 2, the
                // string becomes Bar()->Foo()->, and TrimEnd then strips the trailing '-' and '>'
                // characters to leave Bar()->Foo().
                strTemp = st[i].GetMethod().Name;
                if (!filterStackTrace.Contains(strTemp))
                    stackTrace = strTemp + "()->" + stackTrace;
            }
            st = null;
            strTemp = null;
            filterStackTrace = null;

            return stackTrace.TrimEnd(new char[] { '-', '>' });
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        private void FinallyClearResource()
        {
            // All cleanup steps share one try block, so an exception in an earlier step skips the
            // remaining steps and is only logged.
            try
            {
                if (_uc_MonitorInfo != null)
                {
                    // The error-info click handler is detached from the monitor control's error
                    // form before shutdown.
                    _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent -= OnOneErrInfoFrm_ClickErrInfoEvent;
                }
                if (_proxy != null)
                {
                    // Unregistration uses the proxy class that matches the current system type.
                    // TestAY has no unregister branch and goes straight to Terminate.
                    if (_curSystemType == SystemType.Standalone)
                    {
                        (_proxy as NovaMsgReader).UnRegister();
                    }
                    else if (_curSystemType == SystemType.Net)
                    {
                        (_proxy as LCTServerNetProxy).UnRegister();
                    }
                    else if (_curSystemType == SystemType.GiBExtend)
                    {
                        (_proxy as LCTServerMessageProxySpecial).UnRegister();
                    }

                    _proxy.Terminate();
                }

                if (_moduleCabinetDB != null)
                    _moduleCabinetDB.Close();

                if (_reRegisterTimer != null)
                {
                    _reRegisterTimer.Dispose();
                }

                // The program configuration is written back to the application config file
                // whenever shutdown reaches this step.
                ProgramConfig.SaveConfigFile(ConstValue.APPLICATION_CONFIG_FILE, _programConfig);

                //关闭之前启动的进程
                if (_myStartProcessList != null)
                {
                    // Started processes that are still running are asked to close through their
                    // main window rather than being killed.
                    for (int i = 0; i < _myStartProcessList.Count; i++)
                    {
                        if (!_myStartProcessList[i].HasExited)
                        {
                            _myStartProcessList[i].CloseMainWindow();
                        }
                    }
                }

                //杀死我们程序进程
                KillProcess(NEWPLUGNAME);

                //屏体点准PC端采集软件关闭
                if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
                {
                    // The point-detect form is only flagged with IsCloseWindow, and only while it
                    // exists and is not disposed.
                    _frmPointDetect.IsCloseWindow = true;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Error:" + ex.ToString());
            }
        }

        #endregion

        private void toolStripMenuItem_Reconnect_Click(object sender, EventArgs e)
        {
            // The reconnect click is reported to the cloud data transfer even in TestAY mode,
            // which then returns without reconnecting.
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("重新连接", new Hashtable());

            if (_curSystemType == SystemType.TestAY)
            {
                return;
            }
            string stateMessage = "";
            // All five status labels show the localized Unknown text until the reconnection
            // updates them.
            if (!CustomTransform.GetLanguageString("Unknown", _hsLangTable, out stateMessage))
                stateMessage = "未知";
            label_ControlSystemCount.Text = stateMessage;
            label_AsynComInfo.Text = stateMessage;
            label_OtherDeviceCount.Text = stateMessage;
            label_AsynTypeInfo.Text = stateMessage;
            label_AsynTypeCountInfo.Text = stateMessage;

            if (_curSystemType == SystemType.Standalone)
            {
                // Standalone first asks the proxy to reconnect to the controllers, then waits
                // through CustomTransform.Delay(1000, 20) before contacting the monitor client.
                _proxy.ConnectController();
                //监测通讯
                try
                {
                    //等待驱动连接
                    CustomTransform.Delay(1000, 20);
                    // BeginInvoke followed directly by EndInvoke makes the click wait until the
                    // Update command has been sent to the monitor client. Any exception is logged.
                    Action action = () =>
                    {
                        MonitorClient.Instance().SendCommand(2, @"Update", null);
                    };
                    IAsyncResult isResult = action.BeginInvoke(null, null);
                    action.EndInvoke(isResult);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
            }
            else if (_curSystemType == SystemType.Net || _curSystemType == SystemType.GiBExtend)
            {
                // Net and GiBExtend only reconnect through the proxy, without the monitor client
                // update.
                _proxy.ConnectController();
            }
        }

        private void toolStripMenuItem_CommuMessageList_Click(object sender, EventArgs e)
        {
            // The communication message form is shown without its own taskbar entry.
            _commuMessageForm.ShowInTaskbar = false;
            _commuMessageForm.Show();
        }

        private void OnReShowMessageForm(object sender, EventArgs e)
        {
            // A pending request to show the message form is served once and its flag cleared.
            // Otherwise the main form is brought to the front.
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

        private void toolStripButton_dataBaseManager_Click(object sender, EventArgs e)
        {
            // The database must be open before the manager is shown. If it is closed and the
            // selection dialog does not succeed, the click ends here.
            if (_moduleCabinetDB == null || _moduleCabinetDB.IsOpenDataBase == false)
            {
                if (SelectDataBase(Frm_SelectDataBase.CreateType.EnumT_CreateType_Connect) == false)
                {
                    return;
                }
            }

            // _stripBtLockState guards against re-entry: only a caller that swaps 0 for 1
            // proceeds, and every exit path inside resets it to 0.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The manager form is created lazily and recreated after it has been disposed. It
                // receives the database, language files and font only when created.
                if (_dataBaseManager == null || _dataBaseManager.IsDisposed)
                {
                    _dataBaseManager = new Nova.Control.ModuleCabinetControl.Form_ModuleCabinet();

                    _dataBaseManager.ModuleCabinetDataBse = _moduleCabinetDB;

                    _dataBaseManager.UpdateLanguage(_databaseLangFile, _protocalLangFile);
                    _dataBaseManager.UpdateFont(_softwareFont);
                }

                // HideOtherModules runs before the first-time check, so its effect applies on the
                // first click too.
                bool isHide = HideOtherModules(FormMain.CurDisplayModule.LibraryManager);

                // The first time through, the flag is only flipped and the method returns after
                // resetting _stripBtLockState.
                if (!_isColseDisplayAdjustment)
                {
                    _isColseDisplayAdjustment = !_isColseDisplayAdjustment;
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                    return;
                }

                // The manager is centered on the main form only when HideOtherModules returned
                // true.
                if (isHide)
                {
                    SetChildFrmShowCenter(this, _dataBaseManager);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }

        }
    }
}
