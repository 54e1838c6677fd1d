using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LCT.Utils.Models;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using System.Drawing;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// Holds per-run state (_param, _updateStep, the selection flag and the batch port list) that
    /// the worker-thread callbacks read and change only after moving onto _formImpl's UI thread.
    /// </summary>
    public class UpgradeFramwareImp
    {
        /// <summary>
        /// Set only by SetLargeDevice. When true, completion and failure move on to the next port
        /// in _devices instead of ending the run, and the progress text shows the port name instead
        /// of the card address.
        /// </summary>
        private bool _isBatch = false; //是否批量更新
        /// <summary>
        /// Built fresh by each HardwareUpdateProcessor call and reused by every batch restart;
        /// Step_Complete and Step_Fail change only its PortName before queuing the next port.
        /// </summary>
        private HWUpdateProcessorParam _param;
        /// <summary>
        /// Reset to false at the start of each run and set once the user confirms the address
        /// dialog in SelectDeviceAddrEvent, so that dialog appears at most once per successful
        /// selection in a run.
        /// </summary>
        private bool haveSelectScanner = false;
        #region 成员变量

        /// <summary>
        /// Batch port list; the IsEnd and IsSuccessed flags of its entries track which ports are
        /// pending, finished and successful. SetLargeDevice replaces it with the caller's list
        /// reference.
        /// </summary>
        private List<DevicePortInfo> _devices = new List<DevicePortInfo>();

        /// <summary>
        /// 硬件更新步骤
        /// </summary>
        private HardwareUpdateProcessorStep _updateStep = new HardwareUpdateProcessorStep();

        /// <summary>
        /// Passed into every HWUpdateProcessorParam as ServerProxy; assigned only in the
        /// constructor.
        /// </summary>
        private readonly ILCTServerBaseProxy _serverProxy; //客户端代理

        /// <summary>
        /// Address chosen in the first dialog of a run, copied onto later address requests in batch
        /// mode.
        /// </summary>
        private ScannerInfo _scannerInfo = new ScannerInfo();


        /// <summary>
        /// 硬件更新结果返回回调函数
        /// </summary>
        private readonly Dictionary<StepResultType, HardwareUpdateCompeletCallBack> _updateSateFuncMapping = new Dictionary<StepResultType, HardwareUpdateCompeletCallBack>();

        /// <summary>
        /// 多语言资源
        /// </summary>
        private Hashtable _hsTable = null;

        /// <summary>
        /// 进度窗体
        /// </summary>
        Form_ProcessingEx _processForm = null;

        /// <summary>
        /// 当前更新进度：
        /// </summary>
        private string _CURRUNTPROGRESS_STR = "";

        /// <summary>
        /// 当前设备序号：
        /// </summary>
        private string _DEVICEINDEX_STR = "";

        /// <summary>
        /// 当前通讯口：
        /// </summary>
        private string _CURRUNTPORT_STR = "";

        /// <summary>
        /// 所有设备
        /// </summary>
        private string _ALLDEVICE_STR = "";

        /// <summary>
        /// 发送卡
        /// </summary>
        private string _SENDERINDEX_STR = "";

        /// <summary>
        /// 输出口
        /// </summary>
        private string _PORTINDEX_STR = "";

        /// <summary>
        /// 接收卡
        /// </summary>
        private string _SCANNERINDEX_STR = "";

        /// <summary>
        /// 多语言包的文件名
        /// </summary>
        private string _languageFileName { get; set;}

        /// <summary>
        /// 字体
        /// </summary>
        private Font _currentFont { get; set; }

        /// <summary>
        /// 窗体实例
        /// </summary>
        private Form _formImpl { get; set; }

        /// <summary>
        /// 选中的串口名称
        /// </summary>
        private string _selectedPortName { get; set; }

        #endregion


        #region ==============事件============
        /// <summary>
        ///  开始更新节目事件
        /// </summary>
        public event UpdateProgramChangeEventHandle BegainUpdateProgramEvent;

        /// <summary>
        /// 更新节目结束事件
        /// </summary>
        public event UpdateProgramChangeEventHandle EndUpdateProgramEvent;
        #endregion

        #region ===介面操作相关===

        /// <summary>
        /// 大屏设备
        /// </summary>
        /// <param name="isBatch"></param>
        /// <param name="devices"></param>
        public void SetLargeDevice(bool isBatch,List<DevicePortInfo> devices)
        {
            // Only stored here; the next HardwareUpdateProcessor call resets the flags of these
            // entries through InitDevicePort and starts at the selected port if it is listed.
            _isBatch = isBatch;
            _devices = devices;
        }

        /// <summary>
        /// 硬件更新处理者
        /// </summary>
        public void HardwareUpdateProcessor(string frimwareDir)
        {
            // Cleared so the address dialog in SelectDeviceAddrEvent is shown again for this run.
            haveSelectScanner = false;
            // Used as a path holder: MatchingChipModel receives it, and its SelectedPath is read
            // afterwards as the package folder.
            var explorerForm = new FolderBrowserDialog();
            explorerForm.SelectedPath = frimwareDir;  // 文件默认更录
            List<HWFileInfo> listHwFile;
            // A parse failure is reported only when a path is set; a failure with an empty
            // SelectedPath does not stop here.
            if (!MatchingChipModel.MatchingChipProgramPath(explorerForm, out listHwFile) &&
                !string.IsNullOrEmpty(explorerForm.SelectedPath))
            {
                ShowMessageInfo(GetLanguageStringTip("ParseFilError", "文件解析出错:"), MessageBoxIconType.Warning);
                return;
            }

            // When the model reports a chip match, MatchingChipPath is appended to the folder, or
            // replaces it entirely when IsAllMatchingPath is set; either result must exist as a
            // directory before the run starts.
            if (MatchingChipModel.IsMatchingChipProgram) //选择的目录和芯片匹配
            {
                explorerForm.SelectedPath += MatchingChipModel.MatchingChipPath;
                if (MatchingChipModel.IsAllMatchingPath)
                {
                    explorerForm.SelectedPath = MatchingChipModel.MatchingChipPath;
                }
                if (!Directory.Exists(explorerForm.SelectedPath))//不存在升级的目录
                {
                    ShowMessageInfo(GetLanguageStringTip("ParseFilError", "文件解析出错:"), MessageBoxIconType.Warning);
                    return;
                }
            }
            // A new step object per run keeps a single SelectDeviceAddrEvent subscription on the
            // object that does the work.
            _updateStep = new HardwareUpdateProcessorStep();
            _updateStep.SelectDeviceAddrEvent += SelectDeviceAddrEvent;
            _param = new HWUpdateProcessorParam();
            _param.PackPath = explorerForm.SelectedPath;
            _param.PortName = _selectedPortName;
            _param.ServerProxy = _serverProxy;
            _param.UnSendFileList = null;
            // In batch mode the first port is the selected one if it appears in _devices,
            // otherwise the first listed port; all listed ports are then marked pending.
            if (_isBatch)
            {
                if (_devices?.Count > 0)
                {
                    var dev = _devices.Find(c => c.PortName == _selectedPortName);
                    if (dev == null)
                        _param.PortName = _devices[0].PortName;
                    InitDevicePort();
                }
            }
            // The begin event fires before the work is queued, so listeners run ahead of any step
            // callback.
            OnBeginUpdateProgram();
            // The work must be queued before the progress dialog opens, because on the UI thread
            // ShowDialog blocks this method until the dialog closes; step results arrive on the
            // pool thread and are marshalled back by HardwareUpdateResultCallBack.
            ThreadPool.QueueUserWorkItem(s
                => _updateStep.StartUpdateStep(_param, HardwareUpdateResultCallBack));
            // Opens the progress dialog; when called on the UI thread this returns only after a
            // handler closes it through CloseProcessForm.
            ProcessFrmShow(ShowType.IsShow, GetLanguageStringTip("StartUpdate", "开始更新程序..."));
        }

        #endregion

        #region =====硬件更新处理=====

        /// <summary>
        /// Entry point for every step result from the worker. Invoke waits until the UI thread has
        /// run the handler, so the worker is held while a handler shows a message box or a prompt.
        /// </summary>
        private void HardwareUpdateResultCallBack(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { HardwareUpdateResultCallBack(ResultBase); });
                return;
            }
            // Results that arrive after the host form is disposed are dropped.
            if (_formImpl.IsDisposed)
                return;
            var state = ResultBase.StepResultType;

            // Result types without a registered handler are ignored.
            if (_updateSateFuncMapping.ContainsKey(state) && _updateSateFuncMapping[state] != null)
            {
                _updateSateFuncMapping[state](ResultBase);
            }
        }

        #endregion

        #region =依赖注入=

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="formImpl">窗体指针</param>
        /// <param name="serverProxy">通讯代理</param>
        /// <param name="selectedPortName">选中的端口号</param>
        /// <param name="languageFileName">多语言包的文件名</param>
        /// <param name="currentFont">字体</param>

        public UpgradeFramwareImp(Form formImpl, ILCTServerBaseProxy serverProxy, string selectedPortName, string languageFileName, Font currentFont)
        {
            _formImpl = formImpl;
            _selectedPortName = selectedPortName;
            _serverProxy = serverProxy;
            _languageFileName = languageFileName;
            _currentFont = currentFont;

            // The handler table must exist before any run, and Dictionary.Add throws on a repeated
            // key, so it is filled exactly once here.
            InitFucRes();
            // Loads the language table before the labels that read from it.
            InitUpdateSource();
        }

        #endregion

        #region =方法实现=

        /// <summary>
        /// Maps each StepResultType the worker can report to its UI handler; the start, matching
        /// and device-phase results only change the progress text, while the error types end the
        /// run.
        /// </summary>
        private void InitFucRes()
        {
            //文件解密出错
            _updateSateFuncMapping.Add(StepResultType.ParseFileError, Step_ParseFileError);
            //未选择硬件程序文件
            _updateSateFuncMapping.Add(StepResultType.NoFile, Step_NoFile);
            //文件解密出错，文件可能损坏
            _updateSateFuncMapping.Add(StepResultType.DecryptError, Step_DecryptError);
            //未检查到硬件设备
            _updateSateFuncMapping.Add(StepResultType.HaveNoneEquipment, Step_HaveNoneEquipment);
            //建立升级链表出错
            _updateSateFuncMapping.Add(StepResultType.CreateStepError, Step_CreateStepError);
            //LCT返回错误的端口，或LCT服务关闭
            _updateSateFuncMapping.Add(StepResultType.ServerEixt, Step_ServerEixt);
            //发送卡地址与串口号不匹配
            _updateSateFuncMapping.Add(StepResultType.PortConfilError, Step_PortConfilError);
            // A sender ModuleID mismatch with the package configuration ends the run with a
            // warning.
            _updateSateFuncMapping.Add(StepResultType.MatchingSenderModuleIDError, Step_MatchingSenderModuleIDError);
            //开始匹配级联设备
            _updateSateFuncMapping.Add(StepResultType.BeginMatch, Step_BeginMatch);
            //ModuleID不匹配
            _updateSateFuncMapping.Add(StepResultType.Mismatching, Step_Mismatching);
            // TurnToStartUpdate and StartUpdate show the same progress text.
            _updateSateFuncMapping.Add(StepResultType.TurnToStartUpdate, Step_TurnToStartUpdate);
            _updateSateFuncMapping.Add(StepResultType.StartUpdate, Step_StartUpdate);
            // Fail and Complete decide between moving to the next batch port and finishing the
            // run.
            _updateSateFuncMapping.Add(StepResultType.Fail, Step_Fail);
            _updateSateFuncMapping.Add(StepResultType.Complete, Step_Complete);
            // Going carries the file-sending progress shown in the dialog.
            _updateSateFuncMapping.Add(StepResultType.Going, Step_Going);
            // The four device phases after sending only replace the progress text.
            _updateSateFuncMapping.Add(StepResultType.UpdateDeviceReload, Step_BeginDeviceReload);
            _updateSateFuncMapping.Add(StepResultType.UpdateDeviceSave, Step_BeginDeviceSave);
            _updateSateFuncMapping.Add(StepResultType.UpdateDeviceRestart, Step_BeginDeviceRestart);
            _updateSateFuncMapping.Add(StepResultType.UpdateDeviceHandshake, Step_BeginSoftwareHandshake);
        }

        private void InitUpdateSource()
        {
            // Reads the Form_LEDScreenConfig_String section into _hsTable; both GetLanguageInfo
            // and GetLanguageStringTip read from that table.
            MultiLanguageUtils.ReadLanguageResource(_languageFileName, "Form_LEDScreenConfig_String", out _hsTable);
            // Each label falls back to its built-in Chinese text when its key is missing.
            _CURRUNTPROGRESS_STR = GetLanguageStringTip("CurruntUpdateProgressStr", "当前更新进度：");
            _DEVICEINDEX_STR = GetLanguageStringTip("DeviceIndxStr", "当前设备序号：");
            _CURRUNTPORT_STR = GetLanguageStringTip("CurruntUpdatePortStr", "当前通讯口：");
            _ALLDEVICE_STR = GetLanguageStringTip("AllDeviceStr", "所有设备");
            _SENDERINDEX_STR = GetLanguageStringTip("ToolTipInfoTag_0", "发送卡");
            _PORTINDEX_STR = GetLanguageStringTip("ToolTipInfoTag_1", "输出口");
            _SCANNERINDEX_STR = GetLanguageStringTip("ToolTipInfoTag_2", "接收卡");
        }

        #endregion

        #region ===更新文件的结果处理===
        /// <summary>
        /// 发送节目文件处理中
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_Going(StepResultBase ResultBase)
        {
            // Reached through HardwareUpdateResultCallBack this already runs on the UI thread, so
            // this branch is taken only on a direct call from another thread; the other handlers
            // follow the same pattern.
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_Going(ResultBase); });
                return;
            }
            // The cast expects Going results to be FileSendStepResult; any other type yields null
            // here.
            FileSendStepResult TempResultBase = ResultBase as FileSendStepResult;
            string persentInfo = string.Empty;
            // Convert.ToInt32 turns the percent into an integer and it becomes a string before
            // formatting, so the F specifier has no effect: a value of 42 gives "42 %".
            string PersentStr = new StringBuilder().AppendFormat("{0:F} %", System.Convert.ToInt32(TempResultBase.SentPercent).ToString()).ToString();
            string ScannerInfo = string.Empty;
            string PortName = TempResultBase.DeviceAddr.PortName;
            // Device types other than Controller and Scanboard leave ScannerInfo empty.
            switch (TempResultBase.DeviceTypes)
            {
                case DeviceTypes.Controller:
                    // Sender address 255 shows the all-devices label; any other address is shown
                    // one-based, so address 0 displays as 1.
                    ScannerInfo = TempResultBase.DeviceAddr.SenderAddr == 255 ? _ALLDEVICE_STR : (TempResultBase.DeviceAddr.SenderAddr + 1).ToString();
                    break;
                case DeviceTypes.Scanboard:
                    {
                        string sender = TempResultBase.DeviceAddr.SenderAddr == 255 ? _ALLDEVICE_STR : (TempResultBase.DeviceAddr.SenderAddr + 1).ToString();
                        string port = TempResultBase.DeviceAddr.PortAddr == 255 ? _ALLDEVICE_STR : (TempResultBase.DeviceAddr.PortAddr + 1).ToString();
                        // Example: sender 0, port 2 and scan board 65535 display as the sender
                        // label with 1, the port label with 3, and the scan board label with the
                        // all-devices text.
                        string scanner = TempResultBase.DeviceAddr.ScanBoardAddr == 65535 ? _ALLDEVICE_STR : (TempResultBase.DeviceAddr.ScanBoardAddr + 1).ToString();
                        ScannerInfo = new StringBuilder().AppendFormat(_SENDERINDEX_STR + ":{0}  " + _PORTINDEX_STR + ":{1}  " + _SCANNERINDEX_STR + ":{2}", sender, port, scanner).ToString();
                    }
                    break;
            }

            // Batch progress names the port instead of the card address. Example: 42 percent of
            // the second of five files gives the progress label, "42 % (2/5)", then the port label
            // and the port name.
            if (_isBatch)
            {
                persentInfo = new StringBuilder().AppendFormat(_CURRUNTPROGRESS_STR + "{0} ({1}/{2}) {3}{4}", PersentStr, TempResultBase.CurrntFileIndex, TempResultBase.FileCount, _CURRUNTPORT_STR, PortName).ToString();
            }
            else
            {
                persentInfo = new StringBuilder().AppendFormat(_CURRUNTPROGRESS_STR + "{0} ({1}/{2}) {3}{4}", PersentStr, TempResultBase.CurrntFileIndex, TempResultBase.FileCount, _DEVICEINDEX_STR, ScannerInfo).ToString();
            }
            // Posted asynchronously; if the progress dialog is already closed the text is dropped.
            ResetProcessFormText(persentInfo);
        }

        /// <summary>
        /// 开始发送二进制文件软件握手
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_BeginSoftwareHandshake(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_BeginSoftwareHandshake(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("BeginSoftwareHandshake", "正在重新连接设备，请稍候..."));
        }

        /// <summary>
        /// 重启设备
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_BeginDeviceRestart(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_BeginDeviceRestart(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("BeginDeviceRestart", "设备正在重启，请稍候..."));
        }

        /// <summary>
        /// 保存数据到flash
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_BeginDeviceSave(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_BeginDeviceSave(ResultBase); });
                return;
            }
            // Blocks the UI thread for 5000 ms before the text changes, and the worker waiting in
            // Invoke is held for the same time.
            Thread.Sleep(5000);
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("BeginDeviceSave", "设备正在固化数据，请稍候..."));
        }

        /// <summary>
        /// 开始重新加载设备器件
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_BeginDeviceReload(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_BeginDeviceReload(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("BeginDeviceReload", "设备器件正在重新加载，请稍候..."));
        }

        /// <summary>
        /// 更新完成
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_Complete(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_Complete(ResultBase); });
                return;
            }
            // In batch mode the current port is marked finished and successful, then the first
            // still-pending port in list order is started with the same step object and parameter;
            // the progress dialog stays open across ports.
            if (_isBatch)
            {
                // HardwareUpdateProcessor sets _param.PortName to a listed port whenever the list
                // is non-empty, so this lookup finds the port just updated.
                var portInfo = _devices.Find(c => c.PortName == _param.PortName);
                portInfo.IsEnd = true;
                portInfo.IsSuccessed = true;
                var devs = _devices.FindAll(c => c.IsEnd == false);
                if (devs != null && devs.Count > 0)
                {
                    _param.PortName = devs[0].PortName;
                    // Queued on the pool like the first port, so this handler returns and the UI
                    // thread stays free while the next port runs.
                    ThreadPool.QueueUserWorkItem(s
                               => _updateStep.StartUpdateStep(_param, HardwareUpdateResultCallBack));
                    return;
                }
                // No pending port is left, so the run ends with the batch summary instead of the
                // single-device success path.
                UpdateDevicesInfo();
                return;
            }
            UpdateSuccess();
        }

        private void UpdateSuccess()
        {
            // 增加最后延时2000ms操作，强行让产品再等待2秒钟，可能是由于通讯库问题，导致收到AA返回确认包时，
            // LCT还在等待剩余的AA包返回，导致UI界面提示用户升级完成即关闭升级界面，产品接收到的升级完成报文未有发送，
            // 最终产生LCT升级结束，但是产品未有相关的升级响应，而出现LCT卡死BUG，
            // 已验证发送升级指令前，关闭网络升级口，网口会响应大量的arp包，出现LCT卡死现象。
            CustomTransform.Delay(2000, 50);
            // Order: close the progress dialog, show the result, raise the end event, remove the
            // temporary hardware directory, then close the host form.
            ProcessFrmShow(ShowType.IsClose, "");
            CustomMessageBox.ShowCustomMessageBox(_formImpl, GetLanguageStringTip("FrimwareUpdateSuccess", "升级成功！"), "", MessageBoxButtons.OK, MessageBoxIconType.None);
            OnEndUpdateProgram(true);
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _formImpl.Close();
        }

        /// <summary>
        /// Batch summary shown once every port has finished, whatever each port's outcome.
        /// </summary>
        private void UpdateDevicesInfo()
        {
            CustomTransform.Delay(2000, 50);
            ProcessFrmShow(ShowType.IsClose, "");
            // FindAll returns an empty list rather than null when nothing matches, so the count
            // stays 0 in that case.
            var successDevs = _devices.FindAll(c => c.IsSuccessed && c.IsEnd);
            int sucessCount = 0;
            if (successDevs?.Count > 0)
            {
                sucessCount = successDevs.Count;
            }
            // The UpgradeportStr text receives total, succeeded and failed counts: 5 ports with 3
            // successes give 5, 3, 2. If the key is missing, the key itself comes back and is
            // shown without placeholders filled.
            string messageInfo = string.Format(GetLanguageInfo("UpgradeportStr"), _devices.Count, sucessCount, _devices.Count - sucessCount);
            CustomMessageBox.ShowCustomMessageBox(_formImpl, messageInfo, "", MessageBoxButtons.OK, MessageBoxIconType.None);
            OnEndUpdateProgram(true);
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _formImpl.Close();
        }

        /// <summary>
        /// 升级失败
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_Fail(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_Fail(ResultBase); });
                return;
            }
            // Same batch hand-off as Step_Complete, except the finished port is recorded as failed
            // before the next pending port starts.
            if (_isBatch)
            {
                var portInfo = _devices.Find(c => c.PortName == _param.PortName);
                portInfo.IsEnd = true;
                portInfo.IsSuccessed = false;
                var devs = _devices.FindAll(c => c.IsEnd == false);
                if (devs != null && devs.Count > 0)
                {
                    _param.PortName = devs[0].PortName;
                    ThreadPool.QueueUserWorkItem(s
                               => _updateStep.StartUpdateStep(_param, HardwareUpdateResultCallBack));
                    return;
                }
                UpdateDevicesInfo();
                return;
            }
            UpdateFail();
        }

        private void UpdateFail()
        {
            // Unlike UpdateSuccess, the host form stays open after a single-device failure.
            CustomMessageBox.ShowCustomMessageBox(_formImpl, GetLanguageStringTip("FrimwareUpdateFail", "升级失败！"), "", MessageBoxButtons.OK, MessageBoxIconType.None);
            ProcessFrmShow(ShowType.IsClose, "");
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 更新文件开始发送
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_StartUpdate(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_StartUpdate(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("StartUpdate", "开始更新程序..."));
        }

        /// <summary>
        /// 进入更新过程
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_TurnToStartUpdate(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_TurnToStartUpdate(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("StartUpdate", "开始更新程序..."));
        }

        /// <summary>
        /// 硬件ModuleID不匹配
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_Mismatching(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_Mismatching(ResultBase); });
                return;
            }
            // Terminal handlers close the progress dialog first, which ends the ShowDialog started
            // by HardwareUpdateProcessor, then warn, report failure through the end event and
            // remove the temporary directory.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("DifferentSenderModuleID", "级联设备的ModuleID不匹配！"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 硬件ModuleID与配置文件PID匹配中
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_BeginMatch(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_BeginMatch(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, GetLanguageStringTip("ShowMatchingModuleIDState", "正在匹配级联设备..."));
        }

        /// <summary>
        /// 发送端ModuleID错误
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_MatchingSenderModuleIDError(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_MatchingSenderModuleIDError(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("MatchingSenderModuleIDError", "程序包配置文件ID与设备ID不匹配！"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();

        }

        /// <summary>
        /// 串口配置错误
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_PortConfilError(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_PortConfilError(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("PortConfilError", "程序包配置文件ID与设备ID不匹配串口配置出错!"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// LCT服务退出
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_ServerEixt(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_ServerEixt(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("ServerEixt", "LCT服务未正确启动或已经退出，无法执行此操作!"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 创建升级流程步骤出错
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_CreateStepError(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_CreateStepError(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("CreateStepError", "创建更新流程失败！"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 无硬件设备
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_HaveNoneEquipment(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_HaveNoneEquipment(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("HaveNoneEquipment", "没有连接设备，请连接设备！"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 解析出错
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_DecryptError(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_DecryptError(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("ParseFilError", "文件解析出错:"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 未找到需要更新的硬件程序文件
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_NoFile(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_NoFile(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo(GetLanguageStringTip("ReadRightLoadFile", "请选择正确的程序文件!"), MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
        }

        /// <summary>
        /// 错误的硬件程序包或程序包被破坏
        /// </summary>
        /// <param name="ResultBase"></param>
        private void Step_ParseFileError(StepResultBase ResultBase)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.Invoke((MethodInvoker)delegate () { Step_ParseFileError(ResultBase); });
                return;
            }
            ProcessFrmShow(ShowType.IsClose, "");
            // The key itself is passed; ShowMessageInfo looks it up through GetLanguageInfo and
            // shows the key text if no translation exists.
            ShowMessageInfo("ParseFilError", MessageBoxIconType.Warning);
            OnEndUpdateProgram(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void ShowMessageInfo(string info, MessageBoxIconType messageBoxIconType)
        {
            // Callers mostly pass text already resolved by GetLanguageStringTip; a string not
            // found as a lower-case key in the table is shown unchanged.
            var msg = GetLanguageInfo(info);
            CustomMessageBox.ShowCustomMessageBox(_formImpl, msg, "", MessageBoxButtons.OK, messageBoxIconType);
        }

        #endregion

        #region 进度显示界面处理

        /// <summary>
        /// Posts with BeginInvoke, so a worker-thread caller does not wait for the text change.
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.BeginInvoke((MethodInvoker)delegate () { ResetProcessFormText(msg); });
                return;
            }
            // Text changes with no live progress dialog are dropped.
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.ProcessText = msg;
            }
        }
        /// <summary>
        /// Public entry that opens a new progress dialog centred on the host form, replacing any
        /// previous one.
        /// </summary>
        public void ShowProcessForm(string msg, bool isShowCancelButton = false)
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.BeginInvoke((MethodInvoker)delegate () { ShowProcessForm(msg, isShowCancelButton); });
                return;
            }
            //关闭先前窗口
            if (_processForm == null || _processForm.IsDisposed)
            {
                _processForm = new Form_ProcessingEx();
            }
            else
            {
                _processForm.Dispose();
            }

            _processForm = new Form_ProcessingEx();
            _processForm.IsShowCancelButton = isShowCancelButton;
            _processForm.ProcessText = msg;
            var locationXDest = _formImpl.Location.X;
            var locationYDest = _formImpl.Location.Y;

            var formWidthSource = _formImpl.Size.Width;
            var formHeightSource = _formImpl.Size.Height;

            var formWidthDest = _processForm.Size.Width;
            var formHeightDest = _processForm.Size.Height;
            // Centring uses integer division: a host at (100, 100) sized 800x600 and a 400x150
            // dialog give (100+400-200, 100+300-75) = (300, 325).
            var tempLocationX = locationXDest + formWidthSource / 2 - formWidthDest / 2;
            var tempLocationY = locationYDest + formHeightSource / 2 - formHeightDest / 2;

            _processForm.Location = new System.Drawing.Point(tempLocationX, tempLocationY);
            // Modal: the calling UI code waits here, while the dialog's message loop still runs
            // the Invoke calls coming from the update worker.
            _processForm.ShowDialog();
        }

        /// <summary>
        /// IsShow opens the dialog, IsChangeInfo replaces its text, and any other value closes it.
        /// </summary>
        private void ProcessFrmShow(ShowType showType, string info)
        {
            if (showType == ShowType.IsShow)
            {
                ShowProcessForm(info);
            }
            else if (showType == ShowType.IsChangeInfo)
            {
                // The text passes through GetLanguageInfo again; text that is not a table key is
                // kept as it is.
                var msg = GetLanguageInfo(info);
                ResetProcessFormText(msg);
            }
            else
            {
                CloseProcessForm();
                return;
            }
        }

        /// <summary>
        /// Looks up the lower-cased mark in _hsTable and falls back to the mark itself when the
        /// table is missing or lacks that key.
        /// </summary>
        private string GetLanguageInfo(string mark)
        {
            if (_hsTable != null && _hsTable.Contains(mark.ToLower()))
            {
                return (string)_hsTable[mark.ToLower()];
            }
            return mark;
        }
        /// <summary>
        /// Public so the host can also close the progress dialog; closing ends its ShowDialog call.
        /// </summary>
        public void CloseProcessForm()
        {
            if (_formImpl.InvokeRequired)
            {
                _formImpl.BeginInvoke((MethodInvoker)delegate () { CloseProcessForm(); });
                return;
            }
            //关闭先前窗口
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.Close();
                _processForm.Dispose();
            }
        }
        #endregion

        #region 通知事件
        /// <summary>
        /// Raises the begin event with the host form as sender; Comport is the constructor's
        /// selected port, even in batch mode.
        /// </summary>
        private void OnBeginUpdateProgram()
        {
            if (BegainUpdateProgramEvent != null)
            {
                BegainUpdateProgramEvent(_formImpl, new UpdateProgramNewEventArgs() { Comport = _selectedPortName });
            }
        }
        /// <summary>
        /// Raised by every handler that ends a run; IsSuccess is true only from the single-device
        /// success path and the batch summary.
        /// </summary>
        private void OnEndUpdateProgram(bool isSuccess = false)
        {
            if (EndUpdateProgramEvent != null)
            {
                EndUpdateProgramEvent(_formImpl, new UpdateProgramNewEventArgs() { Comport = _selectedPortName, IsSuccess = isSuccess });
            }
        }

        #endregion

        /// <summary>
        /// Marks every batch port as pending and unsuccessful, which the Complete and Fail handlers
        /// rely on when picking the next port with IsEnd == false.
        /// </summary>
        private void InitDevicePort()
        {
            for (int i = 0; i < _devices?.Count; i++)
            {
                _devices[i].IsEnd = false;
                _devices[i].IsSuccessed = false;
            }
        }

        /// <summary>
        /// Called by the step object when it needs a target card address; its bool result goes back
        /// to the step object, and false is returned when the user cancels.
        /// </summary>
        private bool SelectDeviceAddrEvent(object sender, SelectIndexEventArgs args)
        {
            if (_formImpl.InvokeRequired)
            {
                // Invoke returns the handler's bool boxed as object, so the worker waits for the
                // user's answer.
                return (bool)_formImpl.Invoke(delegate () { return SelectDeviceAddrEvent(sender, args); });
            }

            if (!_isBatch)
            {
                // Single-device runs target the selected port.
                args.ScannerInfo.PortName = _selectedPortName;
            }
            if (!haveSelectScanner)
            {
                using (var fomr = new Frm_SpecifyScanner())//弹框选择设备
                {
                    fomr.UpdateLanguage(_languageFileName, _currentFont);
                    fomr.StartPosition = FormStartPosition.CenterParent;
                    // Cancel closes the progress dialog and returns false without recording a
                    // selection, so a later request in this run prompts again.
                    if (fomr.ShowDialog(_formImpl) == DialogResult.Cancel)
                    {
                        ProcessFrmShow(ShowType.IsClose, "");
                        return false;
                    }

                    // Appoint copies the chosen indices, cast to byte for sender and port and to
                    // ushort for the scan board; Boardcast uses the SystemAddress broadcast
                    // constants; any other send type leaves the incoming address unchanged.
                    if (fomr.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.Appoint)
                    {
                        //发送端
                        args.ScannerInfo.SenderAddr = (byte)fomr.SendIndex;
                        //输出口
                        args.ScannerInfo.PortAddr = (byte)fomr.PortIndex;
                        //扫描板
                        args.ScannerInfo.ScanBoardAddr = (ushort)fomr.ScannerIndex;
                    }
                    else if (fomr.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.Boardcast)
                    {
                        args.ScannerInfo.SenderAddr = SystemAddress.SENDER_BROADCAST_ADDRESS;
                        args.ScannerInfo.PortAddr = SystemAddress.PORT_BROADCAST_ADDRESS;
                        args.ScannerInfo.ScanBoardAddr = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                    }
                    // The address is remembered for the rest of the run.
                    haveSelectScanner = true;
                    _scannerInfo.SenderAddr = args.ScannerInfo.SenderAddr;
                    _scannerInfo.PortAddr = args.ScannerInfo.PortAddr;
                    _scannerInfo.ScanBoardAddr = args.ScannerInfo.ScanBoardAddr;
                }
            }
            // Later batch ports reuse the remembered address without prompting.
            if (_isBatch && haveSelectScanner)
            {
                args.ScannerInfo.SenderAddr = _scannerInfo.SenderAddr;
                args.ScannerInfo.PortAddr = _scannerInfo.PortAddr;
                args.ScannerInfo.ScanBoardAddr = _scannerInfo.ScanBoardAddr;
            }
            return true;
        }

        /// <summary>
        /// Returns the translated text when CustomTransform.GetLanguageString finds the key in
        /// _hsTable, otherwise the given default.
        /// </summary>
        private string GetLanguageStringTip(string key, string defaul)
        {
            string str = "";
            if (!CustomTransform.GetLanguageString(key, _hsTable, out str))
            {
                str = defaul;
            }
            return str;
        }
    }
}
