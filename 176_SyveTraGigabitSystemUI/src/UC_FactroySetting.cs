/*
 * Provides the factory-setting panel for one LED display. Current gain and per-channel brightness
 * (R, G, B, plus W when the 12-bit mode is on) are edited through scroll bars or text boxes and
 * written as protocol requests to the sender-card ports of the display; for brightness and
 * older-chip gain they also go to each matching backup port. The host sets the chip properties,
 * PhyDisplayInfo (which builds the port map and the per-screen config path), SenderRedundancyDic
 * (the backup lookup) and ServerProxy. The Load event then fills the controls from a hardware read
 * or from the saved XML file. Each scroll handler refreshes text and labels on every event but
 * sends only on EndScroll. Programmatic refreshes pass null arguments to skip sending unless
 * _isSendCfgToHW is set. Saving to hardware and status messages go through a view model whose
 * events are relayed to the parent settings form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Resource.Language;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using System.Reflection;
using System.ComponentModel;
using SyveTra.Message.Client;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Most gain methods dereference _curDisplayChipInfo without a null check, so
    /// CurDisplayChipInfo must be assigned before Load runs or any gain control is touched.
    /// PhyDisplayInfo relies on _viewModel, which the constructor creates, and it must be set
    /// before Load so that LoadFactroyConfig reads the right file.
    /// </summary>
    public class UC_FactroySetting : UserControl
    {
        #region const val

        /// <summary>
        /// Numerator of every percentage label: value * 100 / maximum brightness, formatted with
        /// one decimal.
        /// </summary>
        static float MaxBrightPercent = 100;

        /// <summary>
        /// Upper bound of a brightness channel in the 8-bit mode. It is also the base scale of the
        /// low-blue presets, so a preset of 77 stays 77 in this mode.
        /// </summary>
        static float MaxFixeledBrightValue = 255;
        /// <summary>
        /// Upper bound of a brightness channel in the 12-bit mode. The white channel always uses it
        /// for its percentage, even when the others are 8-bit.
        /// </summary>
        static float MaxFixeledBrightValueNew = 4095;
        /// <summary>
        /// Joins sender and port indexes in the backup lookup key built by GetRedundancyAddStr, for
        /// example sender 1, port 3 gives "1-3-".
        /// </summary>
        private static readonly char SCANBORDADDR_SEPERATE = '-';

        /// <summary>
        /// Marker around a normal log line written by OutputDebugInfoStr; NormalInfoEnd closes it.
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";
        /// <summary>
        /// Marker that opens a serious-error log line, closed by SeriousErrorInfEnd. It is used
        /// only when OutputDebugInfoStr gets true, which no call in this class passes.
        /// </summary>
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        /// <summary>
        /// Separator placed between the application domain name and CLASS_NAME in every log line.
        /// </summary>
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
        #endregion

        #region variable define
        /// <summary>
        /// Lock object taken around each mutation of _redundancyInfoDicDic while
        /// GetSenderRedundancyInfoDic rebuilds it.
        /// </summary>
        private object _redundancyInfoObj = new object();

        /// <summary>
        /// Full path of the per-screen XML file, set by SetConfigInfo from the PhyDisplayInfo
        /// setter. It stays empty until then, so SaveFactroyConfig and LoadFactroyConfig receive ""
        /// if they are called earlier.
        /// </summary>
        private string _configFileName = "";

        /// <summary>
        /// Tag written into every log line, not used for anything else.
        /// </summary>
        private readonly string CLASS_NAME = "UC_MannualAdjust";

        /// <summary>
        /// Register values computed from the three gain bars by CaculateShowAndSendGainInfo. This
        /// is the object SendConfigRegisterWrite sends, so it must be recomputed before a send.
        /// VRedGain is copied from RedGain.
        /// </summary>
        private GainInfo _sendGainInfo = new GainInfo();
        /// <summary>
        /// Set once the user answers Yes to the partly-missing-screens prompt. Later checks then
        /// pass without asking again for the life of the control.
        /// </summary>
        private bool _isContinueWhenSomeScreenInvalid = false;
        /// <summary>
        /// Register layout of the older-chip driver, obtained from the factory in the CurChipInfo
        /// setter. When null, SendConfigRegisterWrite sends nothing for older chips.
        /// </summary>
        private ChipRegistorConfigBase _chipRegistorInfo;

        /// <summary>
        /// Bytes last serialized from _chipRegistorInfo. The same array goes to master and backup
        /// ports in one SendConfigRegisterWrite call.
        /// </summary>
        private byte[] _gainDataBytes;

        private UC_OneScr_ColorRestore_VM _viewModel;
        /// <summary>
        /// Parent settings form, cached by ResolveProfessorForm and re-resolved once it is
        /// disposed.
        /// </summary>
        private Form_ProfessorSetting _professorForm;
        /// <summary>
        /// True when a button-state refresh was requested before the control had a settings form as
        /// parent. ParentChanged then retries the refresh.
        /// </summary>
        private bool _pendingProfessorFormButtonStateUpdate;
        /// <summary>
        /// Result of the last SaveFactroyConfig call; nothing in this class reads it.
        /// </summary>
        private bool _isSaveFactroyCfg;
        /// <summary>
        /// Dirty flag shared by all seven numeric text boxes. TextChanged on any box sets it.
        /// Whichever box next loses focus clears it and applies its own text, so one edit is
        /// applied once.
        /// </summary>
        private bool _textValueIsChanged;
        /// <summary>
        /// Selects 12-bit brightness (value split into a high byte plus a low nibble, white channel
        /// shown) or 8-bit brightness. Initialize sets it from
        /// ColorTempBrightInfo.IsSupportColorAdjustV2.
        /// </summary>
        private bool _isSupportColorAdjustV2;
        /// <summary>
        /// Comm port name to the list of sender/port addresses of the current display. Built by
        /// GetAllPortOfDisplay; every send loop walks it.
        /// </summary>
        private Dictionary<string, List<ScreenPortAddrInfo>> _curAllScreenPortAddrDic;
        /// <summary>
        /// Comm port name to a dictionary keyed by the master "sender-port-" string, whose values
        /// give the backup (slave) sender and port for that master.
        /// </summary>
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic;
        private ChipInfo _curChipInfo;
        private bool _readChipSuccAndSuppGain;
        private CurChipInfo _curDisplayChipInfo;
        private PhysicalDisplayInfo _physicalDisplayInfo;
        private SaveDataToHWInfo _saveDataToHWInfo;
        /// <summary>
        /// Set by the host when hardware values were read. Load then shows _colorTemBrightInfo
        /// instead of the saved file.
        /// </summary>
        private bool _isReadSucceedFromHW;
        /// <summary>
        /// When true, the refresh helpers call the scroll handlers as EndScroll, so loading values
        /// also writes them to the hardware. LoadCfgToUI resets it to false when it finishes.
        /// </summary>
        private bool _isSendCfgToHW;
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Gain step tables per chip type. Used only for older chips, by GetCurrentGainMaxValue and
        /// GetDefaulCurrentGainStep.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _screenGainStepInfoDict = new Dictionary<ChipType, ChipInfo>();
        private string _scrName = "";
        /// <summary>
        /// Snapshot of the UI state, refreshed on each read of FactorySettingObject. It is a
        /// different object from _factroySettingCfg, which holds what was loaded from file.
        /// </summary>
        private FactroySettingObject _factorySettingObject = new FactroySettingObject();
        /// <summary>
        /// Raw backup list per comm port as given by the host. GetSenderRedundancyInfoDic turns it
        /// into the keyed lookup.
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();
        /// <summary>
        /// Working brightness and gain values. The scroll handlers update the channel they handle,
        /// and InitCfgToObject puts this object into the saved snapshot.
        /// </summary>
        private ColorTempBrightInfo _colorTemBrightInfo = new ColorTempBrightInfo();
        private string _selectedPortName = "";

        private delegate void VMCommunicateMsgDele(object sender, OutPutCommunicateInfoEventArgs e);

        #endregion

        #region property

        /// <summary>
        /// 选中的网口名字
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// Configuration loaded from the XML file by LoadFactroyConfig and applied to the controls
        /// by LoadCfgToUI(true).
        /// </summary>
        public FactroySettingObject FactroySettingCfg
        {
            get { return _factroySettingCfg; }
            set { _factroySettingCfg = value; }
        }//fs-001

        FactroySettingObject _factroySettingCfg = new FactroySettingObject();//fs-001

        /// <summary>
        /// 当前驱动信息
        /// </summary>
        public ChipInfo CurChipInfo
        {
            get { return _curChipInfo; }
            set
            {
                _curChipInfo = value;
                // A null value is stored but leaves the previous register layout in place.
                if (_curChipInfo != null)
                {
                    // Picks the register layout that matches the new chip type; older-chip gain
                    // sends serialize this object.
                    _chipRegistorInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(_curChipInfo.ChipType);
                }
            }
        }

        /// <summary>
        /// 读取芯片信息成功并且支持增益
        /// </summary>
        public bool ReadChipSuccAndSuppGain
        {
            get { return _readChipSuccAndSuppGain; }
            set
            {
                _readChipSuccAndSuppGain = value;

                // Turning the flag off disables the whole gain group, so no gain scroll or text
                // event can fire.
                this.groupBox_Gain.Enabled = _readChipSuccAndSuppGain;
            }
        }

        /// <summary>
        /// 模组类型增益表
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ScreenGainStepInfoDict
        {
            get { return this._screenGainStepInfoDict; }
            set { this._screenGainStepInfoDict = value; }
        }

        public CurChipInfo CurDisplayChipInfo
        {
            get { return _curDisplayChipInfo; }
            set
            {
                _curDisplayChipInfo = value;

                // Resizes the gain bars for new chips, using the table of the value just stored.
                UpdateGaiaRange(value);
            }
        }

        /// <summary>
        /// 选中的显示屏
        /// </summary>
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _physicalDisplayInfo; }
            set
            {
                _physicalDisplayInfo = value;

                // The view model needs the display before a save to hardware. The two calls below
                // rebuild the port map and the config file path for the new screen.
                _viewModel.PhyDisInfo = _physicalDisplayInfo;

                GetAllPortOfDisplay();
                SetConfigInfo(_physicalDisplayInfo.PhysicalScreenSN);
            }
        } 

        /// <summary>
        /// 显示屏名称
        /// </summary>
        public string ScrName
        {
            get { return _scrName; }
            set
            {
                _scrName = value;
            }
        }

        /// <summary>
        /// 出厂设置数据
        /// </summary>
        public FactroySettingObject FactorySettingObject
        {
            get
            {
                // Rebuilds the snapshot from the current controls on each read, so callers get the
                // live state rather than what was loaded.
                InitCfgToObject();
                return _factorySettingObject;
            }
            set
            {
                this._factorySettingObject = value;
            }
        }//fs-001

        /// <summary>
        /// 保存出厂数据到硬件的信息
        /// </summary>
        public SaveDataToHWInfo SaveInfoToHW
        {
            get { return _saveDataToHWInfo; }
            set
            {
                _saveDataToHWInfo = value;
            }
        }

        /// <summary>
        /// 所有的发送热备份信息
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic
        {
            get { return _senderRedundancyDic; }
            set
            {
                _senderRedundancyDic = value;
                // The keyed lookup is rebuilt at once, so later sends pick up the new backup
                // cards.
                GetSenderRedundancyInfoDic();
            }
        }

        /// <summary>
        /// 上次保存的颜色温度亮度
        /// </summary>
        public ColorTempBrightInfo ColorTemBrightInfo
        {
            get { return _colorTemBrightInfo; }
            set
            {
                _colorTemBrightInfo = value;
                // Loads these values into the controls. With _isSendCfgToHW set it also sends them
                // to the hardware.
                Initialize(_colorTemBrightInfo);
            }
        }

        public bool IsReadSucceedFromHW
        {
            get { return _isReadSucceedFromHW; }
            set
            {
                _isReadSucceedFromHW = value;
            }
        }

        public bool IsSendCfgToHW
        {
            get { return _isSendCfgToHW; }
            set
            {
                _isSendCfgToHW = value;
            }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                // The view model sends its own requests, so it must share the same proxy.
                _viewModel.ServerProxy = _serverProxy;
            }
        }

        /// <summary>
        /// 是否正在保存到硬件
        /// </summary>
        public bool IsSaveToHWInProgress
        {
            // False before the view model exists; otherwise reports whether a save to hardware is
            // still running.
            get { return _viewModel != null && _viewModel.IsSaveToHWInProgress; }
        }

        #endregion

        #region 数据收发函数

        // 获取屏的所有网口地址信息
        private void GetAllPortOfDisplay()
        {
            // A new dictionary on each call, so ports from an earlier display never remain.
            _curAllScreenPortAddrDic = new Dictionary<string, List<ScreenPortAddrInfo>>();
            List<ScreenPortAddrInfo> screenPortAddrList = null;
            int nInsertIndex = 0;

            if (_physicalDisplayInfo != null)
            {
                foreach (string commPort in _physicalDisplayInfo.LedInfoDic.Keys)
                {
                    // A null LED list for a comm port is skipped and the port gets no entry.
                    if (_physicalDisplayInfo.LedInfoDic[commPort] != null && _physicalDisplayInfo.LedInfoDic[commPort].Count >= 0)
                    {
                        nInsertIndex = 0;
                        _curAllScreenPortAddrDic.Add(commPort, new List<ScreenPortAddrInfo>());
                        for (int n = 0; n < _physicalDisplayInfo.LedInfoDic[commPort].Count; n++)
                        {
                            // Null LED entries are skipped; the others add their addresses in list
                            // order.
                            if (_physicalDisplayInfo.LedInfoDic[commPort][n] != null)
                            {
                                screenPortAddrList = new List<ScreenPortAddrInfo>();
                                //获取网口信息
                                _physicalDisplayInfo.LedInfoDic[commPort][n].GetScreenPortAddrInfo(out screenPortAddrList);
                                // Only non-empty results are added. Inserting at the current Count
                                // appends, so addresses keep the order of the LED entries.
                                if (screenPortAddrList != null && screenPortAddrList.Count != 0)
                                {
                                    nInsertIndex = _curAllScreenPortAddrDic[commPort].Count;
                                    _curAllScreenPortAddrDic[commPort].InsertRange(nInsertIndex, screenPortAddrList);
                                }
                            }
                        }
                        //清除无数据的节点
                        if (_curAllScreenPortAddrDic[commPort].Count <= 0)
                        {
                            // A comm port left with no addresses is dropped, so the send loops
                            // never walk an empty list.
                            _curAllScreenPortAddrDic.Remove(commPort);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取热备份字符串
        /// </summary>
        /// <param name="sendIndex"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        private static string GetRedundancyAddStr(int sendIndex, int portIndex)
        {
            // Builds the backup lookup key from a master sender and port, for example sender 2,
            // port 0 gives "2-0-".
            return sendIndex.ToString() + SCANBORDADDR_SEPERATE + portIndex.ToString() + SCANBORDADDR_SEPERATE;
        }

        /// <summary>
        /// 获取所有组合屏发送卡的热备份对应信息
        /// </summary>
        private void GetSenderRedundancyInfoDic()
        {
            // The lookup is created on first use and cleared afterwards, so stale backup entries
            // vanish even when the new list is empty.
            lock (_redundancyInfoObj)
            {
                if (_redundancyInfoDicDic == null)
                {
                    _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
                }
                else
                {
                    _redundancyInfoDicDic.Clear();
                }
            }
            // With a null or empty list the lookup stays empty, and each backup send returns at
            // its ContainsKey check.
            if (_senderRedundancyDic != null && _senderRedundancyDic.Count > 0)
            {
                string redundancyStr = "";
                foreach (string commPort in _senderRedundancyDic.Keys)
                {
                    if (_senderRedundancyDic[commPort] != null && _senderRedundancyDic[commPort].Count > 0)
                    {
                        lock (_redundancyInfoObj)
                        {
                            _redundancyInfoDicDic.Add(commPort, new Dictionary<string, SenderRedundancyInfo>());
                        }
                        for (int n = 0; n < _senderRedundancyDic[commPort].Count; n++)
                        {
                            // Entries are keyed by the master address because the send paths look
                            // them up with the master sender and port they are writing.
                            redundancyStr = GetRedundancyAddStr(_senderRedundancyDic[commPort][n].MasterSenderIndex, _senderRedundancyDic[commPort][n].MasterPortIndex);
                            lock (_redundancyInfoObj)
                            {
                                // Stores a clone, so later changes to the host list do not affect
                                // the lookup. Dictionary.Add throws if two entries share the same
                                // master sender and port on one comm port.
                                _redundancyInfoDicDic[commPort].Add(redundancyStr, (SenderRedundancyInfo)_senderRedundancyDic[commPort][n].Clone());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检测组合屏显示信息是否有效
        /// </summary>
        /// <returns></returns>
        private bool DetectScreenInfoIsValid(bool bOnlyNoticeAllInValid)
        {
            //检测当前组合屏信息是否有效
            int nInvalidScreenCnt = 0;
            // Also returns how many screens are missing, used in the prompt text.
            ScreenIsValidForDisplay screenIsValidDis = StaticFunction.DetectScreenInfoIsValid(_physicalDisplayInfo, out nInvalidScreenCnt);

            // When no screen exists, a warning is shown and the caller must stop.
            if (screenIsValidDis == ScreenIsValidForDisplay.AllScreenInvalid)
            {
                string sNoticeMsg = Form_ProfessorSetting.GetLangControlText("AllScreenNotExist", "当前组合屏中的所有屏均不存在!");

                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, sNoticeMsg, "",
                                                     MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else if (screenIsValidDis == ScreenIsValidForDisplay.SomeScreenInvalid)
            {
                // The quiet mode passes partly missing displays without asking; every caller in
                // this class passes false.
                if (bOnlyNoticeAllInValid)
                {
                    return true;
                }

                // A Yes given earlier is reused, so repeated scroll sends do not prompt again.
                if (_isContinueWhenSomeScreenInvalid)
                {
                    return true;
                }

                string sNoticeMsg = Form_ProfessorSetting.GetLangControlText("CombineScreenHas", "当前组合屏中有") + nInvalidScreenCnt.ToString()
                    + Form_ProfessorSetting.GetLangControlText("SomeScreenNotExist", "个屏不存在,是否继续!");
                // A Yes is remembered in _isContinueWhenSomeScreenInvalid; No cancels this one
                // operation only.
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, sNoticeMsg, "",
                                                     MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
                {
                    _isContinueWhenSomeScreenInvalid = true;
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool DetectSeverWhenSetInfo()
        {
            // Without a proxy the check fails silently, with no message.
            if (_serverProxy == null)
            {
                return false;
            }
            string sMsg = "！";
            // An empty equipment table means no control system is connected; the user is warned
            // and nothing is sent.
            if (_serverProxy.EquipmentTable.Count <= 0)
            {
                sMsg = "当前未连接到控制系统!";
                sMsg = Form_ProfessorSetting.GetLangControlText("CurHasNoContrlSystem", sMsg);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, sMsg, "",
                                                MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            //发送数据时将标志置为true
            if (_saveDataToHWInfo != null)
            { _saveDataToHWInfo.IsSaveBrightAdjustInfo = true; }

            return true;
        }
        #endregion

        #region 事件
        /// <summary>
        ///  通讯输出数据的消息
        /// </summary>
        public event OutPutCommunicateInfoEventHandler VMCommunicateMsgEvent;

        /// <summary>
        /// 抛出发送数据的通讯信息
        /// </summary>
        private void NotifyCommunicateMsg(object sender, OutPutCommunicateInfoEventArgs args)
        {
            // Copy-free null check; with no subscriber the message is dropped.
            if (VMCommunicateMsgEvent != null)
            {
                VMCommunicateMsgEvent(sender, args);
            }
        }

        private void _viewModel_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
        {
            // The screen name is prefixed to the message before it is forwarded.
            e = new OutPutCommunicateInfoEventArgs(ScrName + " " + e.Msg, e.MsgLevel);
            NotifyCommunicateMsg(this, e);

            // Each relayed message also refreshes the hardware buttons of the parent form, since a
            // message can mean a save step finished.
            UpdateProfessorFormHwOperationButtonsState();
        }

        private void _viewModel_SaveToHWOperationCompleted(object sender, EventArgs e)
        {
            // Re-enables the parent form buttons when the view model reports that the save is
            // complete.
            UpdateProfessorFormHwOperationButtonsState();
        }

        private void OnParentChangedForProfessorFormButtonState(object sender, EventArgs e)
        {
            // Runs only when an earlier refresh found no settings form; a new parent may now
            // provide one.
            if (_pendingProfessorFormButtonStateUpdate)
            {
                UpdateProfessorFormHwOperationButtonsState();
            }
        }

        private Form_ProfessorSetting ResolveProfessorForm()
        {
            // Reuses the cached form until it is disposed.
            if (_professorForm != null && !_professorForm.IsDisposed)
            {
                return _professorForm;
            }

            // ParentForm is tried first. FindForm walks the parent chain, which covers a control
            // nested inside another container.
            var professorForm = this.ParentForm as Form_ProfessorSetting;
            if (professorForm == null)
            {
                professorForm = this.FindForm() as Form_ProfessorSetting;
            }

            if (professorForm != null && !professorForm.IsDisposed)
            {
                // Only a live form is cached. If none is found, the old cached value, which may be
                // null or disposed, is returned unchanged.
                _professorForm = professorForm;
            }

            return _professorForm;
        }

        private void UpdateProfessorFormHwOperationButtonsState()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Calls from view-model threads are posted to the UI thread with BeginInvoke, so the
            // caller does not wait for the refresh.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateProfessorFormHwOperationButtonsState));
                return;
            }

            var professorForm = ResolveProfessorForm();
            if (professorForm != null)
            {
                _pendingProfessorFormButtonStateUpdate = false;
                // Clearing the pending flag first means a later ParentChanged does not refresh
                // again.
                professorForm.UpdateHwOperationButtonsState();
                return;
            }

            if (!this.IsDisposed)
            {
                // No form yet: remember the request so OnParentChangedForProfessorFormButtonState
                // can finish it when the control is attached.
                _pendingProfessorFormButtonStateUpdate = true;
            }
        }

        private void UnsubscribeViewModelEvents()
        {
            // Detaches the handlers added in the constructor so a disposed control is not called
            // back.
            this.ParentChanged -= OnParentChangedForProfessorFormButtonState;
            if (_viewModel != null)
            {
                _viewModel.SaveToHWOperationCompleted -= _viewModel_SaveToHWOperationCompleted;
            }
        }
        #endregion

        #region 构造函数
        public UC_FactroySetting()
        {
            // Builds the child controls first, because the handlers and the font adjuster attached
            // below work on them.
            InitializeComponent();
            // The view model gets InvokeUIThread as its way to run code on the UI thread.
            _viewModel = new UC_OneScr_ColorRestore_VM(InvokeUIThread);
            _viewModel.VMCommunicateMsgEvent += _viewModel_VMCommunicateMsgEvent;
            _viewModel.SaveToHWOperationCompleted += _viewModel_SaveToHWOperationCompleted;
            // Lets a refresh requested before the control was placed in its form complete once the
            // parent changes.
            this.ParentChanged += OnParentChangedForProfessorFormButtonState;
            Form_ProfessorSetting.FontAdjuster.Attach(this);  // 为该自定义控件下的所有子控件添加字体自适应功能
        }

        private void UpdateGaiaRange(CurChipInfo curChipInfo)
        {
            // Only new chips with a step table are resized here. Older chips get their maximum
            // from GetCurrentGainMaxValue.
            if (curChipInfo.IsNewChip && _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo != null)
            {
                // The bar range is 0 to TotalStep - 1, for example 64 steps give 0..63.
                hScrollBar_RGain.Maximum = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
                hScrollBar_GGain.Maximum = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
                hScrollBar_BGain.Maximum = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
        }
        #endregion

        private void UC_FactroySetting_Load(object sender, EventArgs e)
        {
            //加载语言
            UpdateLanguage(Form_ProfessorSetting.LanguageFileName);
            UpdateFont(Form_ProfessorSetting.WindowsFont);
            //从硬件读取成功时使用硬件数据，否则加载默认配置
            if (_isReadSucceedFromHW)
            {
                Initialize(_colorTemBrightInfo);
            }
            else
            {
                LoadFactroyConfig();
            }

            // Without chip info the low-blue layout below is left untouched.
            if (_curChipInfo == null)
                return;
            if (_curChipInfo.CurrentGainStepInfo == null)
            {
                // No gain table means the gain cannot be adjusted, so the display chip info is
                // marked unsupported and the layout step is skipped.
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                return;
            }

            // The low-blue presets appear only when the "TemperatureHumidityMonitoring" setting is
            // exactly 1.
            if (Config.GetSetting("TemperatureHumidityMonitoring") != ""
                && Convert.ToInt16(Config.GetSetting("TemperatureHumidityMonitoring")) == 1)
            {
                groupBox_lowBlue.Visible = true;
            }
            else
            {
                // Without the presets the brightness group shrinks by 70 pixels to close the gap
                // they would occupy.
                groupBox_RGBBrightness.Size = new Size(groupBox_RGBBrightness.Size.Width, groupBox_RGBBrightness.Size.Height - 70);
            }
            // The presets change blue alone, so they are disabled while brightness sync ties all
            // channels together.
            groupBox_lowBlue.Enabled = !checkBox_BrightSynchronous.Checked;
        }

        /// <summary>
        /// 将电流增益和RGB分亮度保存到硬件
        /// </summary>
        private void crystalButton_SaveToHW_Click(object sender, EventArgs e)
        {
            // Missing screens are checked before the in-progress guard, so the prompt can appear
            // even during a running save.
            if (!DetectScreenInfoIsValid(false))
            {
                return;
            }

            // A second click while a save runs is ignored rather than starting another.
            if (IsSaveToHWInProgress)
            {
                return;
            }

            string msg = Form_ProfessorSetting.GetLangControlText("SaveGainAndBrightConfigToHW", "将电流增益和RGB分亮度保存到硬件，是否继续？");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.YesNo, MessageBoxIconType.Information) == DialogResult.No)
            {
                return;
            }

            // The view model needs the current backup lookup to save on backup cards as well.
            _viewModel.RedundancyInfoDicDic = _redundancyInfoDicDic;
            _viewModel.SendSaveToHW();
            // Refreshes the parent buttons at once so they reflect the save that just started.
            UpdateProfessorFormHwOperationButtonsState();
        }

        //工厂设置模块-RGB亮度
        private void hScrollBar_RBrightValue_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isSupportColorAdjustV2)
            {
                // In the 12-bit mode the value is split: the high 8 bits go to RedBright and the
                // low nibble, moved to the top of a byte, to RedBrightEx. For example 0xABC gives
                // 0xAB and 0xC0.
                _colorTemBrightInfo.RedBright = (byte)(hScrollBar_RBrightValue.Value >> 4);
                _colorTemBrightInfo.RedBrightEx = (byte)(hScrollBar_RBrightValue.Value << 4);
            }
            else
            {
                // In the 8-bit mode the bar maximum is 255, so the value fits one byte.
                _colorTemBrightInfo.RedBright = (byte)(hScrollBar_RBrightValue.Value);
            }
            numberTextBox_RedBright.Text = hScrollBar_RBrightValue.Value.ToString();
            // For example 2048 on the 4095 scale shows "(50.0%)", and 128 on the 255 scale shows
            // "(50.2%)".
            label_RedBright.Text = "(" + (hScrollBar_RBrightValue.Value * MaxBrightPercent / GetMaxBrightValue()).ToString("f1") + "%)";
            // Sync mirrors this value into the other bars. Setting ScrollBar.Value from code
            // raises no Scroll event, so the other handlers do not run. The white bar is skipped
            // in the 8-bit mode.
            if (checkBox_BrightSynchronous.Checked)
            {
                SetHScrollBarBrightScorUI(hScrollBar_GBrightValue, numberTextBox_GreenBright, label_GreenBright, (ushort)hScrollBar_RBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_BBrightValue, numberTextBox_BlueBright, label_BlueBright, (ushort)hScrollBar_RBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_WBrightValue, numberTextBox_WhiteBright, label_WhiteBright, (ushort)hScrollBar_RBrightValue.Value, true);
            }

            // Dragging only updates the display. Requests go out once per drag, at EndScroll. A
            // null e comes from the refresh helpers and never sends.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //发送数据 
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // The own channel is sent first; with sync the others get the same value. White is
                // sent only in the 12-bit mode.
                SendRedBrightness((ushort)hScrollBar_RBrightValue.Value);
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendGreenBrightness((ushort)hScrollBar_RBrightValue.Value);
                    SendBlueBrightness((ushort)hScrollBar_RBrightValue.Value);
                    SendWhiteBrightValue((ushort)hScrollBar_RBrightValue.Value);
                }
            }
        }

        //工厂设置模块-RGB亮度
        private void hScrollBar_GBrightValue_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isSupportColorAdjustV2)
            {
                // Same 12-bit split as the red channel, stored in the green fields.
                _colorTemBrightInfo.GreenBright = (byte)(hScrollBar_GBrightValue.Value >> 4);
                _colorTemBrightInfo.GreenBrightEx = (byte)(hScrollBar_GBrightValue.Value << 4);
            }
            else
            {
                _colorTemBrightInfo.GreenBright = (byte)hScrollBar_GBrightValue.Value;
            }
            numberTextBox_GreenBright.Text = hScrollBar_GBrightValue.Value.ToString();
            label_GreenBright.Text = "(" + (hScrollBar_GBrightValue.Value * MaxBrightPercent / GetMaxBrightValue()).ToString("f1") + "%)";
            // Mirrors green into red, blue and, in the 12-bit mode, white, without firing their
            // handlers.
            if (checkBox_BrightSynchronous.Checked)
            {
                SetHScrollBarBrightScorUI(hScrollBar_RBrightValue, numberTextBox_RedBright, label_RedBright, (ushort)hScrollBar_GBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_BBrightValue, numberTextBox_BlueBright, label_BlueBright, (ushort)hScrollBar_GBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_WBrightValue, numberTextBox_WhiteBright, label_WhiteBright, (ushort)hScrollBar_GBrightValue.Value, true);
            }

            // Sends only at the end of a drag or for EndScroll calls made from code.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //发送数据
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                SendGreenBrightness((ushort)hScrollBar_GBrightValue.Value);
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendRedBrightness((ushort)hScrollBar_GBrightValue.Value);
                    SendBlueBrightness((ushort)hScrollBar_GBrightValue.Value);
                    SendWhiteBrightValue((ushort)hScrollBar_GBrightValue.Value);
                }
            }
        }

        //工厂设置模块-RGB亮度
        private void hScrollBar_BBrightValue_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isSupportColorAdjustV2)
            {
                // Same 12-bit split as red, stored in the blue fields; the low-blue presets also
                // go through this handler.
                _colorTemBrightInfo.BlueBright = (byte)(hScrollBar_BBrightValue.Value >> 4);
                _colorTemBrightInfo.BlueBrightEx = (byte)(hScrollBar_BBrightValue.Value << 4);
            }
            else
            {
                _colorTemBrightInfo.BlueBright = (byte)hScrollBar_BBrightValue.Value;
            }
            numberTextBox_BlueBright.Text = hScrollBar_BBrightValue.Value.ToString();
            label_BlueBright.Text = "(" + (hScrollBar_BBrightValue.Value * MaxBrightPercent / GetMaxBrightValue()).ToString("f1") + "%)";
            // Mirrors blue into the other bars when sync is on.
            if (checkBox_BrightSynchronous.Checked)
            {
                SetHScrollBarBrightScorUI(hScrollBar_RBrightValue, numberTextBox_RedBright, label_RedBright, (ushort)hScrollBar_BBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_GBrightValue, numberTextBox_GreenBright, label_GreenBright, (ushort)hScrollBar_BBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_WBrightValue, numberTextBox_WhiteBright, label_WhiteBright, (ushort)hScrollBar_BBrightValue.Value, true);
            }

            // Sends blue, and with sync also the other channels, only at EndScroll.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //发送数据
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                SendBlueBrightness((ushort)hScrollBar_BBrightValue.Value);
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendRedBrightness((ushort)hScrollBar_BBrightValue.Value);
                    SendGreenBrightness((ushort)hScrollBar_BBrightValue.Value);
                    SendWhiteBrightValue((ushort)hScrollBar_BBrightValue.Value);
                }
            }
        }

        //工厂设置模块-RGB电流增益
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            //发送红电流增益值
            OutputDebugInfoStr(false, "红增益滚动条的值:" + hScrollBar_RGain.Value.ToString());
            // Recomputes all three gain texts and _sendGainInfo on every event. A failure, such as
            // an unknown chip or missing table, stops both display and send.
            if (!CaculateShowAndSendGainInfo(hScrollBar_RGain.Value))
            {
                return;
            }
            // At EndScroll _sendGainInfo already holds all three channels, so one register write
            // carries R, G and B together.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // Only this channel is stored in _colorTemBrightInfo, although the register write
                // below carries every channel.
                _colorTemBrightInfo.RedGain = _sendGainInfo.RedGain;
                SendConfigRegisterWrite(_sendGainInfo);
            }
        }

        //工厂设置模块-RGB电流增益
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            //发送绿电流增益值
            OutputDebugInfoStr(false, "绿增益滚动条的值:" + hScrollBar_GGain.Value.ToString());
            // Same flow as red: recompute every channel, then send once at EndScroll.
            if (!CaculateShowAndSendGainInfo(hScrollBar_GGain.Value))
            {
                return;
            }
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // Keeps the green register value for the saved snapshot.
                _colorTemBrightInfo.GreenGain = _sendGainInfo.GreenGain;
                SendConfigRegisterWrite(_sendGainInfo);
            }

        }

        //工厂设置模块-RGB电流增益
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            //发送蓝电流增益值
            OutputDebugInfoStr(false, "蓝增益滚动条的值:" + hScrollBar_BGain.Value.ToString());
            // Same flow as red for the blue bar.
            if (!CaculateShowAndSendGainInfo(hScrollBar_BGain.Value))
            {
                return;
            }
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // Keeps the blue register value for the saved snapshot.
                _colorTemBrightInfo.BlueGain = _sendGainInfo.BlueGain;
                SendConfigRegisterWrite(_sendGainInfo);
            }
        }

        /// <summary>
        /// 红色电流文本被修改事件
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Only marks the edit; the value is applied on Enter or when the box loses focus.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 绿色电流文本被修改事件
        /// </summary>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 蓝色电流文本被修改事件
        /// </summary>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sende, EventArgs e)
        {
            // Applies the text only if something was typed since the last apply, so plain tabbing
            // through the boxes sends nothing.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sende, EventArgs e)
        {
            // Same deferred apply as red, for the green gain box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sende, EventArgs e)
        {
            // Same deferred apply as red, for the blue gain box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 输入红色电流增益值
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int curruentStepIndex = 0;
            float setValue = 0;
            // Turns the typed percentage into the nearest gain step. An empty box shows a message;
            // unparsable text returns quietly and leaves the bar unchanged.
            if (!GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, setValue, out curruentStepIndex))
            {
                return;
            }
            // The step is written to the bar first, and then the handler is called as EndScroll so
            // the new gain is computed and sent.
            hScrollBar_RGain.Value = curruentStepIndex;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, curruentStepIndex));
        }

        /// <summary>
        /// 输入绿色电流增益值
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int curruentStepIndex = 0;
            float setValue = 0;
            if (!GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, setValue, out curruentStepIndex))
            {
                return;
            }
            // Same path as red: move the bar, then send through the scroll handler.
            hScrollBar_GGain.Value = curruentStepIndex;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, curruentStepIndex));
        }

        /// <summary>
        /// 输入蓝色电流增益值
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int curruentStepIndex = 0;
            float setValue = 0;
            if (!GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, setValue, out curruentStepIndex))
            {
                return;
            }
            // Same path as red: move the bar, then send through the scroll handler.
            hScrollBar_BGain.Value = curruentStepIndex;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, curruentStepIndex));
        }

        /// <summary>
        /// 当前设置恢复默认值
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // Moves all three bars to the default step, and its refresh recomputes _sendGainInfo
            // through the scroll handlers with null arguments, without sending.
            GetDefaulCurrentGainStep(_curDisplayChipInfo.ChipType);
            //发送数据
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (!DetectScreenInfoIsValid(false))
            {
                return;
            }
            // Sends the defaults just computed in one register write.
            SendConfigRegisterWrite(_sendGainInfo);
        }

        #region 界面刷新函数

        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="windowFont">字体</param>
        public bool UpdateFont(Font windowFont)
        {
            // Delegates to the shared font adjuster attached in the constructor; the result is
            // always true.
            Form_ProfessorSetting.FontAdjuster.UpdateFont(windowFont);

            return true;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="fileName">语言文件</param>
        private void UpdateLanguage(string fileName)
        {
            // Relabels the controls from the language file, then passes the parent language table
            // to the view model.
            MultiLanguageUtils.UpdateLanguage(fileName, this);
            if (_viewModel != null)
            {
                _viewModel.UpdateLanguage(Form_ProfessorSetting.HsLangTable, null);
            }
        }

        private void InvokeUIThread(Action<object> callBack)
        {
            // Already on the UI thread: the callback runs directly.
            if (this.InvokeRequired == false)
            {
                callBack(null);
            }
            else
            {
                // Invoke blocks the calling thread until the callback has run on the UI thread.
                // The callback always receives null.
                this.Invoke(callBack, new object[] { null });
            } 
        }

        /// <summary>
        /// 根据颜色温度亮度信息初始化界面
        /// </summary>
        /// <param name="info">颜色温度亮度信息</param>
        public void Initialize(ColorTempBrightInfo info)
        {
            // A null info leaves every control as it was.
            if (info == null)
            {
                return;
            }
            // Gain goes first because it does not depend on the brightness mode.
            UpdateGain(info.RedGain, info.GreenGain, info.BlueGain);
            _isSupportColorAdjustV2 = info.IsSupportColorAdjustV2;
            // The mode and the bar maxima must be in place before the values are written. Setting
            // ScrollBar.Value above Maximum throws, for example 4000 on a 255 bar.
            SetHScrollBarMaxValue(info.IsSupportColorAdjustV2);
            SetWBrightVisiable(info.IsSupportColorAdjustV2);
            if (info.IsSupportColorAdjustV2)
            {
                // Rebuilds each 12-bit value from its stored byte pair; the Ex byte holds the low
                // nibble.
                UpdateBright(GetDataToUshort(info.RedBrightEx, info.RedBright),
                    GetDataToUshort(info.GreenBrightEx, info.GreenBright),
                    GetDataToUshort(info.BlueBrightEx, info.BlueBright),
                    GetDataToUshort(info.WhiteBrightEx, info.WhiteBright));
            }
            else
            {
                // In the 8-bit mode the stored byte is the whole value.
                UpdateBright(info.RedBright, info.GreenBright, info.BlueBright);
            }

            //重新挂接失去焦点事件，避免重复订阅
            numberTextBox_RedBright.LostFocus -= numberTextBox_RedBright_LostFocus;
            numberTextBox_GreenBright.LostFocus -= numberTextBox_GreenBright_LostFocus;
            numberTextBox_BlueBright.LostFocus -= numberTextBox_BlueBright_LostFocus;
            numberTextBox_WhiteBright.LostFocus -= numberTextBox_WhiteBright_LostFocus;
            numberTextBox_RedBright.LostFocus += numberTextBox_RedBright_LostFocus;
            numberTextBox_GreenBright.LostFocus += numberTextBox_GreenBright_LostFocus;
            numberTextBox_BlueBright.LostFocus += numberTextBox_BlueBright_LostFocus;
            numberTextBox_WhiteBright.LostFocus += numberTextBox_WhiteBright_LostFocus;

            floatNumberTextbox_RedGain.LostFocus -= floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus -= floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus -= floatNumberTextbox_BlueGain_LostFocus;
            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;
        }

        /// <summary>
        /// 将高低字节合成12位亮度值
        /// </summary>
        private ushort GetDataToUshort(byte low, byte high)
        {
            // Inverse of the split in the scroll handlers: low 0xC0 and high 0xAB give 0xC | 0xAB0
            // = 0xABC.
            ushort value = (ushort)(low >> 4 | high << 4);
            // The result is capped at 4095, the largest 12-bit value.
            if (value > MaxFixeledBrightValueNew)
            {
                value = (ushort)MaxFixeledBrightValueNew;
            }
            return value;
        }

        private void UpdateBright(ushort redBright, ushort greenBright, ushort blueBright)
        {
            hScrollBar_RBrightValue.Value = redBright;
            hScrollBar_GBrightValue.Value = greenBright;
            hScrollBar_BBrightValue.Value = blueBright;
            // With _isSendCfgToHW the handlers run as EndScroll, so the loaded values also go to
            // the hardware.
            if (_isSendCfgToHW)
            {
                hScrollBar_RBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RBrightValue.Value));
                hScrollBar_GBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GBrightValue.Value));
                hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BBrightValue.Value));
                return;
            }
            // Null arguments refresh text and labels only, without sending.
            hScrollBar_RBrightValue_Scroll(null, null);
            hScrollBar_GBrightValue_Scroll(null, null);
            hScrollBar_BBrightValue_Scroll(null, null);
        }

        private void UpdateBright(ushort redBright, ushort greenBright, ushort blueBright, ushort whiteBright)
        {
            // RGB are applied first, then white with the same send or refresh rule.
            UpdateBright(redBright, greenBright, blueBright);
            hScrollBar_WBrightValue.Value = whiteBright;
            if (_isSendCfgToHW)
            {
                hScrollBar_WBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_WBrightValue.Value));
                return;
            }
            hScrollBar_WBrightValue_Scroll(null, null);
        }

        private float GetMaxBrightValue()
        {
            // Divisor for percentages and preset scaling: 255 in the 8-bit mode, 4095 in the
            // 12-bit mode.
            if (!_isSupportColorAdjustV2)
            {
                return MaxFixeledBrightValue;
            }
            return MaxFixeledBrightValueNew;
        }

        private void SendWhiteBrightValue(ushort brightValue)
        {
            // White exists only in the 12-bit mode, so in the 8-bit mode nothing is sent.
            if (_isSupportColorAdjustV2)
            {
                SendWhiteBrightness(brightValue);
            }
        }

        private void SetHScrollBarBrightScorUI(HScrollBar hScrollBar, NumberTextBox numberTextBox, Label label, ushort brightValue, bool isWhite)
        {
            // White is not mirrored in the 8-bit mode, because its bar is hidden then.
            if (!_isSupportColorAdjustV2 && isWhite)
            {
                return;
            }
            // Setting Value raises no Scroll event, so mirroring cannot recurse into the handlers.
            hScrollBar.Value = brightValue;
            numberTextBox.Text = brightValue.ToString();
            label.Text = "(" + (brightValue * MaxBrightPercent / GetMaxBrightValue()).ToString("f1") + "%)";
        }

        private void SetHScrollBarMaxValue(bool isSupportColorAdjustV2)
        {
            if (isSupportColorAdjustV2)
            {
                // The RGB maxima follow the mode; the white bar is fixed at 4095 in the layout.
                hScrollBar_RBrightValue.Maximum = 4095;
                hScrollBar_GBrightValue.Maximum = 4095;
                hScrollBar_BBrightValue.Maximum = 4095;
            }
            else
            {
                hScrollBar_RBrightValue.Maximum = 255;
                hScrollBar_GBrightValue.Maximum = 255;
                hScrollBar_BBrightValue.Maximum = 255;
            }
        }

        private void SetWBrightVisiable(bool enable)
        {
            label_WBright.Visible = enable;
            hScrollBar_WBrightValue.Visible = enable;
            numberTextBox_WhiteBright.Visible = enable;
            label_WhiteBright.Visible = enable;
            if (enable)
            {
                // With the white row visible, the sync check box moves 40 pixels below the W
                // label; otherwise it takes the label's place.
                checkBox_BrightSynchronous.Location = new Point(checkBox_BrightSynchronous.Location.X, label_WBright.Location.Y + 40);
            }
            else
            {
                checkBox_BrightSynchronous.Location = new Point(checkBox_BrightSynchronous.Location.X, label_WBright.Location.Y);
            }
            // The low-blue group always sits 33 pixels below the sync check box.
            groupBox_lowBlue.Location = new Point(groupBox_lowBlue.Location.X, checkBox_BrightSynchronous.Location.Y + 33);
        }

        private void UpdateGain(int redGain, int greenGain, int blueGain)
        {
            // New chips use their own gain table and return here.
            if (_curDisplayChipInfo.IsNewChip)
            {
                UpDateGainNew(redGain, greenGain, blueGain);
                return;
            }
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            int stepIndex = 0;
            float currentGain = 0;
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return;
            }
            // Maps each stored register gain back to a bar step; the current gain output is not
            // used.
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out stepIndex, out currentGain);
            hScrollBar_RGain.Value = stepIndex;
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out stepIndex, out currentGain);
            hScrollBar_GGain.Value = stepIndex;
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out stepIndex, out currentGain);
            hScrollBar_BGain.Value = stepIndex;
            // Refreshes the gain texts and, when _isSendCfgToHW is set, sends the gains.
            RefreshGainScrollBars();
        }

        private void UpDateGainNew(int redGain, int greenGain, int blueGain)
        {
            if (!_curDisplayChipInfo.IsNewChip)
            {
                return;
            }
            int stepIndex = 0;
            float currentGain = 0;
            if (_curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo == null)
            {
                return;
            }
            // Same mapping as older chips, using the new-chip gain table.
            _curDisplayChipInfo.NewChipGain.NewChipGain.GetStepCurrentGain(redGain, out stepIndex, out currentGain);
            hScrollBar_RGain.Value = stepIndex;
            _curDisplayChipInfo.NewChipGain.NewChipGain.GetStepCurrentGain(greenGain, out stepIndex, out currentGain);
            hScrollBar_GGain.Value = stepIndex;
            _curDisplayChipInfo.NewChipGain.NewChipGain.GetStepCurrentGain(blueGain, out stepIndex, out currentGain);
            hScrollBar_BGain.Value = stepIndex;
            RefreshGainScrollBars();
        }

        /// <summary>
        /// 刷新增益显示，需要发送配置时同时发送到硬件
        /// </summary>
        private void RefreshGainScrollBars()
        {
            // EndScroll calls make each handler send. Because every handler recomputes all three
            // channels, with sending on the same gains are written three times.
            if (_isSendCfgToHW)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
                hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GGain.Value));
                hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BGain.Value));
                return;
            }
            // Null arguments only recompute text and _sendGainInfo.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }
        #endregion

        #region 亮度和增益发送

        private void SendRedBrightness(ushort sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            // Without a display there are no ports to address.
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            // The high byte is computed once and reused for every port.
            byte highByte = GetSendBrightHighByte(sendData);
            PackageRequestWriteData request = null;
            // Every port of every comm port is written, with the scan-board broadcast address, so
            // all receiving cards behind a port take the value.
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int n = 0; n < _curAllScreenPortAddrDic[commPort].Count; n++)
                {
                    ScreenPortAddrInfo portAddr = _curAllScreenPortAddrDic[commPort][n];
                    // SetRedBrightness and SetVRedBrightness both receive the same high byte.
                    request = TGProtocolParser.SetRedBrightness(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendRedBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    request = TGProtocolParser.SetVRedBrightness(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendVRedBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    // The 12-bit mode adds a second request with the low nibble, for example 0xABC
                    // sends 0xAB and then 0xC0.
                    if (_isSupportColorAdjustV2)
                    {
                        request = TGProtocolParser.SetRedBrightnessEx(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendRedBrightTag, false, GetSendBrightLowByte(sendData), SetBeginRequest, SetCompleteRequestWriteData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    // Repeats the same writes for the backup card of this master port, if one
                    // exists.
                    SendRedBrightRedu(sendData, commPort, n);
                }
            }
            // Marks that adjusted data is waiting to be saved.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 向热备份发送卡发送红色亮度
        /// </summary>
        private void SendRedBrightRedu(ushort sendData, string commPort, int index)
        {
            // Comm ports with no backups are skipped.
            if (!_redundancyInfoDicDic.ContainsKey(commPort))
            {
                return;
            }
            // Builds the key from the master address at this index in the port list, matching how
            // GetSenderRedundancyInfoDic stored it.
            string redundancyStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[commPort][index].SenderIndex, _curAllScreenPortAddrDic[commPort][index].PortIndex);
            if (!_redundancyInfoDicDic[commPort].ContainsKey(redundancyStr))
            {
                return;
            }
            SenderRedundancyInfo redundancyInfo = _redundancyInfoDicDic[commPort][redundancyStr];
            byte highByte = GetSendBrightHighByte(sendData);
            // Same request sequence as for the master, addressed to the backup sender and port.
            PackageRequestWriteData request = TGProtocolParser.SetRedBrightness(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendRedBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
            _serverProxy.SendRequestWriteData(request);
            request = TGProtocolParser.SetVRedBrightness(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendVRedBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
            _serverProxy.SendRequestWriteData(request);
            if (_isSupportColorAdjustV2)
            {
                request = TGProtocolParser.SetRedBrightnessEx(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    StaticValue.SendRedBrightTag, false, GetSendBrightLowByte(sendData), SetBeginRequest, SetCompleteRequestWriteData);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        private byte GetSendBrightHighByte(ushort sendData)
        {
            // In the 8-bit mode the value is cast directly, keeping its low 8 bits.
            byte highByte = (byte)sendData;
            if (_isSupportColorAdjustV2)
            {
                // In the 12-bit mode the top 8 of 12 bits are sent, for example 4095 gives 255 and
                // 0xABC gives 0xAB.
                highByte = (byte)(sendData >> 4);
            }
            return highByte;
        }

        private byte GetSendBrightLowByte(ushort sendData)
        {
            // Low nibble moved to the upper half of a byte, for example 0xABC gives 0xC0 and 4095
            // gives 0xF0.
            return (byte)((sendData & 0x0F) << 4);
        }

        private void SendGreenBrightness(ushort sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            // Same per-port loop as red, without a second ("V") request.
            byte highByte = GetSendBrightHighByte(sendData);
            PackageRequestWriteData request = null;
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int n = 0; n < _curAllScreenPortAddrDic[commPort].Count; n++)
                {
                    ScreenPortAddrInfo portAddr = _curAllScreenPortAddrDic[commPort][n];
                    request = TGProtocolParser.SetGreenBrightness(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendGreenBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    // The low-nibble request is sent only in the 12-bit mode.
                    if (_isSupportColorAdjustV2)
                    {
                        request = TGProtocolParser.SetGreenBrightnessEx(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendRedBrightTag, false, GetSendBrightLowByte(sendData), SetBeginRequest, SetCompleteRequestWriteData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    // Then writes the backup card of this port.
                    SendGreenBrightRedu(sendData, commPort, n);
                }
            }
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 向热备份发送卡发送绿色亮度
        /// </summary>
        private void SendGreenBrightRedu(ushort sendData, string commPort, int index)
        {
            // Comm ports with no backups are skipped.
            if (!_redundancyInfoDicDic.ContainsKey(commPort))
            {
                return;
            }
            string redundancyStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[commPort][index].SenderIndex, _curAllScreenPortAddrDic[commPort][index].PortIndex);
            if (!_redundancyInfoDicDic[commPort].ContainsKey(redundancyStr))
            {
                return;
            }
            SenderRedundancyInfo redundancyInfo = _redundancyInfoDicDic[commPort][redundancyStr];
            byte highByte = GetSendBrightHighByte(sendData);
            // Same green requests, addressed to the backup sender and port.
            PackageRequestWriteData request = TGProtocolParser.SetGreenBrightness(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendGreenBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
            _serverProxy.SendRequestWriteData(request);
            if (_isSupportColorAdjustV2)
            {
                request = TGProtocolParser.SetGreenBrightnessEx(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    StaticValue.SendGreenBrightTag, false, GetSendBrightLowByte(sendData), SetBeginRequest, SetCompleteRequestWriteData);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        private void SendBlueBrightness(ushort sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            // Same per-port loop as green, for blue.
            byte highByte = GetSendBrightHighByte(sendData);
            PackageRequestWriteData request = null;
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int n = 0; n < _curAllScreenPortAddrDic[commPort].Count; n++)
                {
                    ScreenPortAddrInfo portAddr = _curAllScreenPortAddrDic[commPort][n];
                    request = TGProtocolParser.SetBlueBrightness(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendBlueBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    if (_isSupportColorAdjustV2)
                    {
                        request = TGProtocolParser.SetBlueBrightnessEx(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendRedBrightTag, false, GetSendBrightLowByte(sendData), SetBeginRequest, SetCompleteRequestWriteData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    // Then writes the backup card of this port.
                    SendBlueBrightRedu(sendData, commPort, n);
                }
            }
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 向热备份发送卡发送蓝色亮度
        /// </summary>
        private void SendBlueBrightRedu(ushort sendData, string commPort, int index)
        {
            // Comm ports with no backups are skipped.
            if (!_redundancyInfoDicDic.ContainsKey(commPort))
            {
                return;
            }
            string redundancyStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[commPort][index].SenderIndex, _curAllScreenPortAddrDic[commPort][index].PortIndex);
            if (!_redundancyInfoDicDic[commPort].ContainsKey(redundancyStr))
            {
                return;
            }
            SenderRedundancyInfo redundancyInfo = _redundancyInfoDicDic[commPort][redundancyStr];
            byte highByte = GetSendBrightHighByte(sendData);
            // Same blue requests, addressed to the backup sender and port.
            PackageRequestWriteData request = TGProtocolParser.SetBlueBrightness(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendBlueBrightTag, false, highByte, SetBeginRequest, SetCompleteRequestWriteData);
            _serverProxy.SendRequestWriteData(request);
            if (_isSupportColorAdjustV2)
            {
                request = TGProtocolParser.SetBlueBrightnessEx(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    StaticValue.SendBlueBrightTag, false, GetSendBrightLowByte(sendData), SetBeginRequest, SetCompleteRequestWriteData);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        private void SendWhiteBrightness(ushort sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            PackageRequestWriteData request = null;
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int n = 0; n < _curAllScreenPortAddrDic[commPort].Count; n++)
                {
                    ScreenPortAddrInfo portAddr = _curAllScreenPortAddrDic[commPort][n];
                    // White is sent as one value shifted left by 4 instead of a byte pair, for
                    // example 4095 becomes 65520.
                    request = TGProtocolParser.SetWhiteBrightness(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendWhiteBrightTag, false, sendData << 4, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    // Then writes the backup card of this port.
                    SendWhiteBrightRedu(sendData, commPort, n);
                }
            }
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 向热备份发送卡发送白色亮度
        /// </summary>
        private void SendWhiteBrightRedu(ushort sendData, string commPort, int index)
        {
            // Comm ports with no backups are skipped.
            if (!_redundancyInfoDicDic.ContainsKey(commPort))
            {
                return;
            }
            string redundancyStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[commPort][index].SenderIndex, _curAllScreenPortAddrDic[commPort][index].PortIndex);
            if (!_redundancyInfoDicDic[commPort].ContainsKey(redundancyStr))
            {
                return;
            }
            SenderRedundancyInfo redundancyInfo = _redundancyInfoDicDic[commPort][redundancyStr];
            // Same shifted white value, addressed to the backup sender and port.
            PackageRequestWriteData request = TGProtocolParser.SetWhiteBrightness(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendWhiteBrightTag, false, sendData << 4, SetBeginRequest, SetCompleteRequestWriteData);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送电流增益配置寄存器
        /// </summary>
        private void SendConfigRegisterWrite(GainInfo sendGainInfo)
        {
            // New chips take a register-list path, and the register layout below is not used for
            // them.
            if (_curDisplayChipInfo.IsNewChip)
            {
                SendConfigRegisterWriteNew(sendGainInfo);
                return;
            }
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            if (_chipRegistorInfo == null)
            {
                return;
            }
            // Copies the gains into the register layout. VRedGain comes from RedGain through
            // _sendGainInfo.
            _chipRegistorInfo.RedGain = sendGainInfo.RedGain;
            _chipRegistorInfo.GreenGain = sendGainInfo.GreenGain;
            _chipRegistorInfo.BlueGain = sendGainInfo.BlueGain;
            _chipRegistorInfo.VRedGain = sendGainInfo.VRedGain;
            _gainDataBytes = _chipRegistorInfo.ToBytes();

            // Both chip lists below name the same six types, so isMasterWrite3 is true for exactly
            // those six. For example ICN2053 gets Write3; an unlisted chip gets WriteType2 with
            // the extended command and SetConfigRegister without it.
            ChipType configChipType = _chipRegistorInfo.ConfigChipType;
            //使用第二组寄存器的芯片
            bool isSecondRegChip = configChipType == ChipType.Chip_ICN2053 || configChipType == ChipType.Chip_ICN2050
                || configChipType == ChipType.Chip_SM16237 || configChipType == ChipType.Chip_ICND2163
                || configChipType == ChipType.Chip_VOD5153 || configChipType == ChipType.Chip_SM16237P;
            //非扩展命令时使用Write3的芯片
            bool isWrite3Chip = configChipType == ChipType.Chip_ICN2053 || configChipType == ChipType.Chip_ICND2163
                || configChipType == ChipType.Chip_VOD5153 || configChipType == ChipType.Chip_ICN2050
                || configChipType == ChipType.Chip_SM16237 || configChipType == ChipType.Chip_SM16237P;
            bool isExtendCfgCmd = _chipRegistorInfo.IsExtendCfgCmd;
            // Command choice for master cards. With the extended command, second-register chips
            // use Write3 and all other chips use WriteType2. Without it, the Write3 list uses
            // Write3 and every other chip uses the plain SetConfigRegister.
            bool isMasterWrite3 = isExtendCfgCmd ? isSecondRegChip : isWrite3Chip;

            // These chips need the second-register serialization, which replaces the bytes built
            // above.
            if (isSecondRegChip)
            {
                _gainDataBytes = _chipRegistorInfo.ToBytesSecondReg();
            }

            OutputDebugInfoStr(false, "准备开始发送电流增益信息-,RedGain:" + sendGainInfo.RedGain.ToString()
                + ",GreenGain:" + sendGainInfo.GreenGain.ToString()
                + ",BlueGain:" + sendGainInfo.BlueGain.ToString()
                + ",VRedGain:" + sendGainInfo.VRedGain.ToString());

            PackageRequestWriteData request = null;
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int n = 0; n < _curAllScreenPortAddrDic[commPort].Count; n++)
                {
                    ScreenPortAddrInfo portAddr = _curAllScreenPortAddrDic[commPort][n];
                    // The command choice is made once per call, so every master port gets the same
                    // command and bytes.
                    if (isMasterWrite3)
                    {
                        request = TGProtocolParser.SetConfigRegisterWrite3(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                    }
                    else if (!isExtendCfgCmd)
                    {
                        request = TGProtocolParser.SetConfigRegister(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                    }
                    else
                    {
                        request = TGProtocolParser.SetConfigRegisterWriteType2(commPort, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                    }
                    _serverProxy.SendRequestWriteData(request);

                    //热备份
                    if (!_redundancyInfoDicDic.ContainsKey(commPort))
                    {
                        continue;
                    }
                    string redundancyStr = GetRedundancyAddStr(portAddr.SenderIndex, portAddr.PortIndex);
                    if (!_redundancyInfoDicDic[commPort].ContainsKey(redundancyStr))
                    {
                        continue;
                    }
                    SenderRedundancyInfo redundancyInfo = _redundancyInfoDicDic[commPort][redundancyStr];
                    // The backup command choice keys on isMasterWrite3, so the backup card gets
                    // the same command as its master port.
                    if (isMasterWrite3)
                    {
                        request = TGProtocolParser.SetConfigRegisterWrite3(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                    }
                    else if (!isExtendCfgCmd)
                    {
                        request = TGProtocolParser.SetConfigRegister(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                    }
                    else
                    {
                        request = TGProtocolParser.SetConfigRegisterWriteType2(commPort, redundancyInfo.SlaveSenderIndex, redundancyInfo.SlavePortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes, SetBeginRequest, SetCompleteRequestWriteData);
                    }
                    _serverProxy.SendRequestWriteData(request);
                }
            }
            // Marks that adjusted data is waiting to be saved.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// 新芯片发送电流增益
        /// </summary>
        private void SendConfigRegisterWriteNew(GainInfo sendGainInfo)
        {
            // Checks the connection first, so a missing control system still shows its warning
            // before the other checks.
            if (!DetectSeverWhenSetInfo() || _physicalDisplayInfo == null || !_curDisplayChipInfo.IsNewChip)
            {
                return;
            }
            // Stores the gains in the new-chip model so it can build its register commands.
            _curDisplayChipInfo.NewChipGain.NewChipGain.GainInfo = sendGainInfo;
            object chipExtendProperty = _curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey;
            // If the chip extension object exposes ICurrentGainChip, the gains are also written
            // there. Otherwise only GainInfo carries them.
            ICurrentGainChip currentGainChip = chipExtendProperty as ICurrentGainChip;
            if (currentGainChip != null)
            {
                currentGainChip.RedGain = sendGainInfo.RedGain;
                currentGainChip.GreenGain = sendGainInfo.GreenGain;
                currentGainChip.BlueGain = sendGainInfo.BlueGain;
            }
            OutputDebugInfoStr(false, "准备开始发送电流增益信息-,RedGain:" + sendGainInfo.RedGain.ToString()
                + ",GreenGain:" + sendGainInfo.GreenGain.ToString()
                + ",BlueGain:" + sendGainInfo.BlueGain.ToString()
                + ",VRedGain:" + sendGainInfo.VRedGain.ToString());
            // Sends the register commands produced from the values just stored.
            SendNewChipGain();
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        private void SendNewChipGain()
        {
            // An empty or null command list means there is nothing to write.
            List<RegisterCmdInfo> gainParamList = _curDisplayChipInfo.NewChipGain.NewChipGain.GetCurrentGainParam();
            if (gainParamList == null || gainParamList.Count <= 0)
            {
                return;
            }
            // Every command goes to every port: for example 2 ports and 3 commands give 6
            // requests.
            foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> portAddrPair in _curAllScreenPortAddrDic)
            {
                string commPort = portAddrPair.Key;
                foreach (ScreenPortAddrInfo portAddr in portAddrPair.Value)
                {
                    byte senderIndex = portAddr.SenderIndex;
                    byte portIndex = portAddr.PortIndex;
                    foreach (RegisterCmdInfo param in gainParamList)
                    {
                        // Null entries in the command list are skipped.
                        if (param != null)
                        {
                            SendGroupGainInfo(commPort, senderIndex, portIndex, param);
                        }
                    }
                }
            }
        }

        private void SendGroupGainInfo(string comPort, byte senderIndex, byte portIndex, RegisterCmdInfo param)
        {
            // Builds a raw write request for one register command. The high and low register
            // address come from the command, and the data length equals the register data length.
            PackageRequestWriteData request = new PackageRequestWriteData(comPort, 254, senderIndex, 1, portIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, param.Address.HightAddress, param.Address.LowAddress, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag, false,
                param.RegisterData, param.RegisterData.Length, SetBeginRequest, SetCompleteRequestWriteData);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 初始化默认的电流增益表
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            // Replaces the old-chip table with 256 identity steps: step n maps to gain n and
            // register value n.
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping gainMapping = null;
            for (int n = 0; n <= 255; n++)
            {
                gainMapping = new RegistorGainMapping();
                gainMapping.CurrentGain = n;
                gainMapping.RegistorValue = n;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(n, gainMapping);
            }
        }
        #endregion

        #region 数据刷新函数

        /// <summary>
        /// 根据芯片类型 初始化电流增益滚动条的最大值
        /// </summary>
        /// <param name="getChipType"></param>
        public void GetCurrentGainMaxValue(ChipType getChipType)
        {
            // New chips take their range from their own table.
            if (_curDisplayChipInfo.IsNewChip && _curDisplayChipInfo.NewChipGain != null)
            {
                GetCurrentGainMaxValueNew(getChipType);
                return;
            }
            // The dictionary indexer throws if the chip type is absent; the caller in this class
            // checks ContainsKey first.
            if (_screenGainStepInfoDict[getChipType].CurrentGainStepInfo == null)
            {
                return;
            }
            // The range becomes 0 to table size - 1. The handlers are then called with null
            // arguments, which rechecks the texts and _sendGainInfo against the new range without
            // sending.
            hScrollBar_BGain.Maximum = _screenGainStepInfoDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
            hScrollBar_GGain.Maximum = _screenGainStepInfoDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
            hScrollBar_RGain.Maximum = _screenGainStepInfoDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

            //重新计算当前电流并显示
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 根据芯片类型 初始化电流增益滚动条的最大值
        /// </summary>
        /// <param name="getChipType"></param>
        public void GetCurrentGainMaxValueNew(ChipType getChipType)
        {
            // Does nothing for older chips.
            if (_curDisplayChipInfo.IsNewChip && _curDisplayChipInfo.NewChipGain != null)
            {
                if (_curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo == null)
                {
                    return;
                }
                // Same sizing as for older chips, from the new-chip table.
                hScrollBar_BGain.Maximum = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping.Count - 1;
                hScrollBar_GGain.Maximum = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping.Count - 1;
                hScrollBar_RGain.Maximum = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping.Count - 1;

                // Refreshes the texts for the new range without sending.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
            }
        }

        private bool GetDefaulCurrentGainStepNew(ChipType getChipType)
        {
            if (_curDisplayChipInfo.IsNewChip && _curDisplayChipInfo.NewChipGain != null)
            {
                int curruentStepIndex = 0, step = 0;
                float resistanceValue = 0;
                //根据机箱型号获取电流增益默认值
                if (_curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo != null)
                {
                    // Only the step index is used; the step and resistance outputs are ignored.
                    _curDisplayChipInfo.NewChipGain.NewChipGain.GetDefaultGain(out curruentStepIndex, out step, out resistanceValue);

                    // The range is set before the bars take the default index, because a value
                    // above Maximum would throw.
                    GetCurrentGainMaxValueNew(getChipType);

                    // All three channels get the same default step.
                    hScrollBar_RGain.Value = curruentStepIndex;
                    hScrollBar_GGain.Value = curruentStepIndex;
                    hScrollBar_BGain.Value = curruentStepIndex;

                    //处理界面数据刷新
                    GetCurrentGainMaxValueNew(getChipType);
                }
                else
                {
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                }

                // True means a new chip was handled, even when its table was missing and gain was
                // marked unsupported.
                return true;
            }
            return false;
        }

        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // New chips go to their own method.
            if (_curDisplayChipInfo.IsNewChip && _curDisplayChipInfo.NewChipGain != null)
            {
                return GetDefaulCurrentGainStepNew(getChipType);
            }

            int curruentStepIndex = 0, step = 0;
            float resistanceValue = 0;
            //根据机箱型号获取电流增益默认值
            if (_screenGainStepInfoDict.ContainsKey(getChipType))
            {
                if (_screenGainStepInfoDict[getChipType].CurrentGainStepInfo != null)
                {
                    // Reads the default step for this chip type from the table.
                    _screenGainStepInfoDict[getChipType].GetDefaultGain(out curruentStepIndex, out step, out resistanceValue);

                    // The range is applied first so the default index fits the bars; the second
                    // call refreshes text for the new values.
                    GetCurrentGainMaxValue(getChipType);

                    hScrollBar_RGain.Value = curruentStepIndex;
                    hScrollBar_GGain.Value = curruentStepIndex;
                    hScrollBar_BGain.Value = curruentStepIndex;

                    //处理界面数据刷新
                    GetCurrentGainMaxValue(getChipType);
                }
                else
                {
                    // A known chip type without a step table is marked unsupported.
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                }

                // True whenever the chip type is known, even if gain was marked unsupported. An
                // unknown chip type returns false and leaves the bars unchanged.
                return true;
            }
            return false;
        }
        #endregion

        #region 界面数据获取

        /// <summary>
        /// 计算显示和发送的电流增益
        /// </summary>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(int operHcrollBarValue)
        {
            float showCurrentGain = 0;
            string sShowCurrentGain = "";

            float resistanceValue = 0;
            //处理滚动条联动
            if (checkBox_GainSynchronous.Checked)
            {
                // With gain sync every bar takes the value of the bar the user moved, before any
                // channel is computed.
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            //处理电流增益数据

            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, resistanceValue, out showCurrentGain, out _sendGainInfo.RedGain))
            {
                return false;
            }
            // Each channel's text is written only after its mapping succeeds, so a failure part
            // way leaves later texts unchanged.
            sShowCurrentGain = GetCurrentDisplayStr(showCurrentGain);
            floatNumberTextbox_RedGain.Text = sShowCurrentGain;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, resistanceValue, out showCurrentGain, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            sShowCurrentGain = GetCurrentDisplayStr(showCurrentGain);
            floatNumberTextbox_GreenGain.Text = sShowCurrentGain;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, resistanceValue, out showCurrentGain, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            sShowCurrentGain = GetCurrentDisplayStr(showCurrentGain);
            floatNumberTextbox_BlueGain.Text = sShowCurrentGain;

            // The value sent as VRedGain always equals the red value.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;

            return true;
        }

        /// <summary>
        /// 获取用于显示用的电流增益值和用来发送到硬件中电流增益值
        /// </summary>
        /// <param name="scrollValue">当前的滚动条的值 如果未接电阻 获取mapping表的index 如果接了电阻 那么是电阻阻值</param>
        /// <param name="showValue">用来显示的电流增益值</param>
        /// <param name="sendValue">用来发送到硬件中电流增益值</param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
            // Either marker routes to the new-chip method, which then fails unless both the flag
            // and the gain object are present.
            if (_curDisplayChipInfo.IsNewChip || _curDisplayChipInfo.NewChipGain != null)
            {
                return GetShowAndSendCurrentGainNew(scrollValue, resistanceValue, out showValue, out sendValue);
            }
            // Older chips need a known type, a driver record and a step table, or nothing is shown
            // or sent.
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }
            // The bar value is capped to the table size before the lookup.
            int gainStepIndex = GetGainStepFromList(scrollValue);
            // The display value is the table's gain for the step; the register value is what the
            // hardware receives.
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStepIndex].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStepIndex].RegistorValue;
            return true;
        }

        /// <summary>
        /// 获取用于显示用的电流增益值和用来发送到硬件中电流增益值
        /// </summary>
        /// <param name="scrollValue">当前的滚动条的值 如果未接电阻 获取mapping表的index 如果接了电阻 那么是电阻阻值</param>
        /// <param name="showValue">用来显示的电流增益值</param>
        /// <param name="sendValue">用来发送到硬件中电流增益值</param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGainNew(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
            // Fails unless the chip is new and has a gain object.
            if (!(_curDisplayChipInfo.IsNewChip && _curDisplayChipInfo.NewChipGain != null))
            {
                return false;
            }

            // No values are produced when the chip read did not confirm gain support.
            if (!_curDisplayChipInfo.ReadChipSucAndSupportGain)
            {
                return false;
            }
            // Caps the bar value before the lookup in the new-chip table.
            int gainStepIndex = GetGainStepFromList(scrollValue);

            showValue = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping[gainStepIndex].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping[gainStepIndex].RegistorValue;

            return true;
        }

        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();
            // Turns a gain fraction into the percentage text of the boxes, for example 0.875
            // becomes "87.50".
            return (fCurrentGain * 100).ToString("f2");
        }

        /// <summary>
        /// 根据 全局的电流增益表mapping 获取滚动条范围内的电流增益
        /// </summary>
        /// <param name="scrollBarValue">滚动条当前的值</param>
        /// <returns></returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // Same routing rule as GetShowAndSendCurrentGain.
            if (_curDisplayChipInfo.IsNewChip || _curDisplayChipInfo.NewChipGain != null)
            {
                return GetGainStepFromListNew(scrollBarValue);
            }

            // Without a driver record, step 0 is used.
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }

            // Values past the table end are capped to the last step, for example 100 with 64 steps
            // gives 63.
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        private int GetGainStepFromListNew(int scrollBarValue)
        {
            if (!(_curDisplayChipInfo.IsNewChip && _curDisplayChipInfo.NewChipGain != null))
            {
                return 0;
            }

            if (!_curDisplayChipInfo.ReadChipSucAndSupportGain)
            {
                InitCurrentGainList();
            }

            // Caps to the last step of the new-chip table in the same way.
            if (scrollBarValue >= _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        /// <summary>
        /// 根据当有设置的电流增益和电阻值 获取电流增益滚动条坐标
        /// </summary>
        /// <param name="setCurrent">电流增益</param>
        /// <param name="resistanceValue">电阻值</param>
        /// <param name="currentStepIndex">电流增益滚动条坐标</param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            currentStepIndex = 0;

            // An empty box is rejected with a message; the caller leaves the bar where it was.
            if (setCurrent == "")
            {
                string sNoticeMsg = Form_ProfessorSetting.GetLangControlText("CurrentIsNotEmpty", "电流值不能为空，请重新输入!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, sNoticeMsg, "",
                                                  MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            float fSetCurrent = 0;
            // Unparsable text is rejected without a message.
            if (!float.TryParse(setCurrent, out fSetCurrent))
            {
                return false;
            }
            float currentValue = 0;
            bool isFind = false;

            // The box holds a percentage, so "87.5" becomes 0.875 to compare with table gains.
            currentValue = fSetCurrent / 100;
            OutputDebugInfoStr(false, "由于未使用电阻调节，所以电流增益为设置的值除以100:" + currentValue.ToString());

            //查找终点之间的一个点
            Dictionary<int, RegistorGainMapping> curGainStepMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            // New chips search their own table instead of the older-chip one.
            if (_curDisplayChipInfo.NewChipGain != null && _curDisplayChipInfo.IsNewChip)
            {
                curGainStepMapping = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping;
            }
            // Keys are taken as step indexes, and the neighbour of key k is looked up as key k +
            // 1.
            foreach (int curGainStep in curGainStepMapping.Keys)
            {
                RegistorGainMapping startRegGainMapping = curGainStepMapping[curGainStep];
                RegistorGainMapping nextRegGainMapping = new RegistorGainMapping();
                // The last step has no neighbour, so an empty mapping stands in for it.
                if (curGainStep < curGainStepMapping.Count - 1)
                {
                    nextRegGainMapping = curGainStepMapping[curGainStep + 1];
                }
                // An exact match returns that step. Reaching the last key returns the last step,
                // and a value below step 0 returns step 0.
                if (currentValue == startRegGainMapping.CurrentGain
                    || curGainStep == curGainStepMapping.Count - 1 || (curGainStep == 0 && currentValue < startRegGainMapping.CurrentGain))
                {
                    currentStepIndex = curGainStep;
                    OutputDebugInfoStr(false, "获取的增益滚动条的值为" + curGainStep.ToString());
                    isFind = true;
                    return true;
                }
                else if (currentValue > startRegGainMapping.CurrentGain && currentValue < nextRegGainMapping.CurrentGain)
                {
                    // Between two steps, the nearer one wins and a tie goes to the upper step. For
                    // example 0.86 between 0.80 and 0.90 gives the upper step (0.04 is less than
                    // 0.06).
                    int retValue = (Math.Abs(startRegGainMapping.CurrentGain - currentValue)
                        < Math.Abs(nextRegGainMapping.CurrentGain - currentValue)) ? curGainStep : curGainStep + 1;
                    currentStepIndex = retValue;
                    OutputDebugInfoStr(false, "获取的增益滚动条的值为" + retValue.ToString());
                    isFind = true;
                    return true;
                }
            }
            if (!isFind)
            {
                // No match falls back to the red bar's minimum, which is used for whichever
                // channel called.
                currentStepIndex = this.hScrollBar_RGain.Minimum;
            }
            // Reports success even for that fallback, so the caller still moves the bar and sends.
            return true;
        }
        #endregion

        #region 协议数据收发
        /// <summary>
        /// 开始发送请求事件 
        /// 当一个数据包通过Socket开始发送数据时, 调用此方法
        /// </summary>
        /// <param name="sender">消息发布者对象</param>
        /// <param name="e">包含信息的参数</param>
        private void SetBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Logs the request tag when the proxy starts sending a package.
            this.OutputDebugInfoStr(false, "开始发送显示屏调节信息" + e.Request.Tag);
        }

        /// <summary>
        /// 完成发送请求事件 
        /// 当客户端一个数据包响应它的远程仪器和一个数据包完成时被调用 
        /// 他可能是成功的或失败的
        /// </summary>
        /// <param name="sender">消息发布者对象</param>
        /// <param name="e">包含信息的参数</param>
        private void SetCompleteRequestWriteData(object sender, CompletePackageRequestEventArgs e)
        {
            // Errors in this callback are logged and not rethrown, so a bad completion cannot
            // break the proxy's loop.
            try
            {
                // 如果需要跨线程执行,使用委托调用当前方法
                if (!this.InvokeRequired)
                {
                    // 如果执行成功
                    if (e.Request.PackResult == PackageResults.ok &&
                        e.Request.CommResult == CommResults.Succeed &&
                        e.Request.AckCode == 0)
                    {
                        PackageRequestWriteData writeRequest = (PackageRequestWriteData)e.Request;
                        // Broadcast and addressed writes are logged the same way, with the data
                        // bytes as hex; a null payload logs as empty.
                        if (writeRequest.bBroadcast)
                        {
                            DisplaySendInfo("广播发送数据成功====", e.Request.Tag, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, Nova.Converts.ByteArrayToHexString(writeRequest.Data == null ? new byte[0] : writeRequest.Data));

                        }
                        else
                        {
                            DisplaySendInfo("非广播发送数据成功====", e.Request.Tag, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, Nova.Converts.ByteArrayToHexString(writeRequest.Data == null ? new byte[0] : writeRequest.Data));
                        }
                    }
                    else
                    {
                        // Failures log the package, transfer and acknowledgement results by name.
                        string tempStr = "PackResult:" + e.Request.PackResult.ToString() + ",CommResult:" + e.Request.CommResult.ToString()
                            + ",AckCode:" + ((AckResults)e.Request.AckCode).ToString();
                        DisplaySendInfo("发送数据失败XXXX", e.Request.Tag, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, tempStr);
                    }

                }
                else
                {
                    // Completions from other threads are re-run on the UI thread. Invoke waits for
                    // that call to finish.
                    CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(SetCompleteRequestWriteData);
                    this.Invoke(handler, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(false, "处理设置数据完成事件时异常:" + ex.Message);
            }
        }
        #endregion

        #region 参数设置-增加参数设置各个页面保存和加载的功能 
        /// <summary>
        /// 獲取恢復出廠配置文件位置
        /// </summary>
        /// <param name="screenSn">屏幕唯一碼</param>
        private void SetConfigInfo(string screenSn)
        {
            // The serial is split on '-': the first part is the physical serial and the second, if
            // present, a hex screen index.
            string[] screenSnStrArry = screenSn.Split(new char[] { '-' });

            string sScreenPhySn = screenSnStrArry[0];
            string fileSavePath = "";

            // A 16-character serial with an index gets a grouped folder and a per-screen
            // subfolder. For example "AAAABBBBCCCCDDDD-0A" gives "AAAA-BBBB-CCCC-DDDD\Screen11",
            // since hex 0A plus 1 is 11.
            if (!string.IsNullOrEmpty(sScreenPhySn) && sScreenPhySn.Length == 16 && screenSnStrArry.Length >= 2)
            {
                int screenIndex = Convert.ToInt32(screenSnStrArry[1], 16) + 1;
                sScreenPhySn = string.Format("{0}-{1}-{2}-{3}", sScreenPhySn.Substring(0, 4), sScreenPhySn.Substring(4, 4),
                    sScreenPhySn.Substring(8, 4), sScreenPhySn.Substring(12, 4));
                fileSavePath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + sScreenPhySn + "\\Screen" + screenIndex.ToString();
            }
            else
            {
                // Any other serial uses its first part as the folder name.
                fileSavePath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + sScreenPhySn;
            }

            // The folder is created here, so a later save never fails for a missing directory.
            if (!Directory.Exists(fileSavePath))
            {
                Directory.CreateDirectory(fileSavePath);
            }

            // The file name is fixed by ConstValue.FACTROYCFG; only the folder changes per screen.
            _configFileName = Path.Combine(fileSavePath, ConstValue.FACTROYCFG);
        }

        /// <summary>
        /// 保存工厂设置配置
        /// </summary>
        public void SaveFactroyConfig(FactroySettingObject config)
        {
            // Writes to the path chosen by SetConfigInfo and keeps the success result.
            _isSaveFactroyCfg = FactroyConfigXml.SaveConfigFile(_configFileName, config);
        }

        /// <summary>
        /// 加载工厂设置配置
        /// </summary>
        public void LoadFactroyConfig()
        {
            // The loader replaces _factroySettingCfg. A null result leaves the controls as they
            // are.
            FactroyConfigXml.LoadConfigFile(_configFileName, out _factroySettingCfg);
            if (_factroySettingCfg != null)
            {
                LoadCfgToUI(true);
            }
        }

        /// <summary>
        /// 加载配置信息到界面
        /// </summary>
        public void LoadCfgToUI(bool res)
        {
            // true loads the saved state; false resets to defaults.
            if (res)
            {
                checkBox_GainSynchronous.Checked = _factroySettingCfg.IsGainSynchronous;
                checkBox_BrightSynchronous.Checked = _factroySettingCfg.IsBrightSynchronous;
                // Initialize applies gain and brightness, and sends them too if _isSendCfgToHW is
                // set at this moment.
                Initialize(_factroySettingCfg.ColorBrightInfo);
            }
            else
            {
                checkBox_GainSynchronous.Checked = false;
                checkBox_BrightSynchronous.Checked = false;

                // The defaults use 255 per RGB channel with white hidden. The bar maxima are left
                // unchanged, so on a 4095 bar 255 shows as about 6.2%.
                UpdateBright(255, 255, 255);
                SetWBrightVisiable(false);

                // The default gain is applied only when the chip reports gain support and has a
                // table.
                if (_curDisplayChipInfo.IsNewChip)
                {
                    if (_curDisplayChipInfo.NewChipGain != null && _curDisplayChipInfo.NewChipGain.NewChipGain.IsSupportCurrentGain)
                    {
                        GetDefaulCurrentGainStep(_curChipInfo.ChipType);
                    }
                }
                else
                {
                    if (_curChipInfo != null && _curChipInfo.CurrentGainStepInfo != null && _curChipInfo.IsSupportCurrentGain)
                    {
                        GetDefaulCurrentGainStep(_curChipInfo.ChipType);
                    }
                }
                // Restores the original colour coordinates from the view model defaults.
                _viewModel.SetOriginalRGBCIE(_viewModel.DefaultRestoreInfo.OriganalCIE);
            }
            // Sending is turned off after each load, so later refreshes only update the screen
            // until the host sets IsSendCfgToHW again.
            _isSendCfgToHW = false;
        }

        /// <summary>
        /// 从界面初始化到配置文件实体
        /// </summary>
        private void InitCfgToObject()
        {
            // Records the current mode so a reload rebuilds the values with the same bit width.
            _colorTemBrightInfo.IsSupportColorAdjustV2 = _isSupportColorAdjustV2;
            // The working object is stored by reference, so later scroll changes also appear in
            // this snapshot.
            _factorySettingObject.ColorBrightInfo = _colorTemBrightInfo;
            _factorySettingObject.IsGainSynchronous = checkBox_GainSynchronous.Checked;
            _factorySettingObject.IsBrightSynchronous = checkBox_BrightSynchronous.Checked;
            // The original colour coordinates come from the view model, not from the controls.
            _factorySettingObject.OriganalRGBCIE = _viewModel.OriganalRGBCIE;
        }
        #endregion

        #region 调试显示信息
        private void DisplaySendInfo(string code, string operateTypeStr, int senderIndex, int portIndex, int scanboarderIndex, string data)
        {

            // The log line holds the destination, port and scan-board address of the request and
            // the data or the error text.
            string showStr = code + operateTypeStr + "**** 发送卡序号" + senderIndex.ToString()
             + ",网口序号：" + portIndex.ToString()
             + ",扫描板序号：" + scanboarderIndex.ToString() + ",值为：" + data;
            OutputDebugInfoStr(false, showStr);
        }

        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Both branches log through Info. For example a normal message becomes
            // "<domain>--UC_MannualAdjust: >>>>text=====".
            if (isSeriousError)
            {
                SystemLogCtrl.Info(AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr + info + SeriousErrorInfEnd);
            }
            else
            {
                SystemLogCtrl.Info(AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr + info + NormalInfoEnd);
            }
        }
        #endregion

        private void numberTextBox_RedBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int hSrollValue = 0;
            // Invalid text leaves the bar unchanged; otherwise the clamped value moves the bar and
            // is sent as EndScroll.
            if (!GetBrightValueBySetting(this.numberTextBox_RedBright.Text, out hSrollValue))
            {
                return;
            }
            // The value is clamped to the current mode's range, so assigning it cannot exceed the
            // 255 or 4095 bar maximum.
            hScrollBar_RBrightValue.Value = hSrollValue;
            hScrollBar_RBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hSrollValue));
        }

        private void numberTextBox_GreenBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int hSrollValue = 0;
            if (!GetBrightValueBySetting(this.numberTextBox_GreenBright.Text, out hSrollValue))
            {
                return;
            }
            // Same path as red for the green box.
            hScrollBar_GBrightValue.Value = hSrollValue;
            hScrollBar_GBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hSrollValue));
        }

        private void numberTextBox_BlueBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int hSrollValue = 0;
            if (!GetBrightValueBySetting(this.numberTextBox_BlueBright.Text, out hSrollValue))
            {
                return;
            }

            // Same path as red for the blue box.
            hScrollBar_BBrightValue.Value = hSrollValue;
            hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hSrollValue));
        }

        /// <summary>
        /// 亮度文本被修改事件
        /// </summary>
        private void numberTextBox_RedBright_TextChanged(object sender, EventArgs e)
        {
            // Marks the edit; applying waits for Enter or focus loss.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 亮度文本被修改事件
        /// </summary>
        private void numberTextBox_GreenBright_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 亮度文本被修改事件
        /// </summary>
        private void numberTextBox_BlueBright_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void numberTextBox_RedBright_LostFocus(object sender, EventArgs e)
        {
            // Applies only when there was an edit, through the same path as Enter.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_RedBright_EnterKeyDownEvent(null, null);
            }
        }

        private void numberTextBox_GreenBright_LostFocus(object sender, EventArgs e)
        {
            // Deferred apply for the green box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_GreenBright_EnterKeyDownEvent(null, null);
            }
        }

        private void numberTextBox_BlueBright_LostFocus(object sender, EventArgs e)
        {
            // Deferred apply for the blue box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_BlueBright_EnterKeyDownEvent(null, null);
            }
        }

        private void numberTextBox_WhiteBright_LostFocus(object sender, EventArgs e)
        {
            // Deferred apply for the white box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_WhiteBright_EnterKeyDownEvent(null, null);
            }
        }

        private bool GetBrightValueBySetting(string strBright, out int nBright)
        {
            nBright = 0;
            // An empty box is rejected without a message.
            if (strBright == "")
            {
                return false;
            }
            try
            {
                // Convert.ToInt32 throws on non-numeric or out-of-range text; the catch below
                // turns that into false.
                nBright = Convert.ToInt32(strBright);

                // Clamps to the top of the current mode, for example "5000" gives 4095 in the
                // 12-bit mode and 255 in the 8-bit mode.
                if (_isSupportColorAdjustV2)
                {
                    if (nBright > 4095)
                    {
                        nBright = 4095;
                    }
                }
                else if (nBright > 255)
                {
                    nBright = 255;
                }

                // Negative input becomes 0, for example "-3" gives 0.
                if (nBright < 0)
                {
                    nBright = 0;
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        //白色光
        private void hScrollBar_WBrightValue_Scroll(object sender, ScrollEventArgs e)
        {
            // White always uses the 12-bit split, whatever _isSupportColorAdjustV2 is, since its
            // bar is shown only in that mode.
            _colorTemBrightInfo.WhiteBright = (byte)(hScrollBar_WBrightValue.Value >> 4);
            _colorTemBrightInfo.WhiteBrightEx = (byte)(hScrollBar_WBrightValue.Value << 4);

            numberTextBox_WhiteBright.Text = hScrollBar_WBrightValue.Value.ToString();
            // The percentage uses 4095 directly, for example 4095 shows "(100.0%)".
            label_WhiteBright.Text = "(" + (hScrollBar_WBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValueNew).ToString("f1") + "%)";

            // Sync copies white into R, G and B without firing their handlers.
            if (checkBox_BrightSynchronous.Checked)
            {
                SetHScrollBarBrightScorUI(hScrollBar_RBrightValue, numberTextBox_RedBright, label_RedBright, (ushort)hScrollBar_WBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_GBrightValue, numberTextBox_GreenBright, label_GreenBright, (ushort)hScrollBar_WBrightValue.Value, false);
                SetHScrollBarBrightScorUI(hScrollBar_BBrightValue, numberTextBox_BlueBright, label_BlueBright, (ushort)hScrollBar_WBrightValue.Value, false);
            }

            //完成时发送数据
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //发送数据
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // White is sent first; with sync, R, G and B are then sent from their bars, which
                // now hold the white value.
                SendWhiteBrightness((ushort)hScrollBar_WBrightValue.Value);
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendRedBrightness((ushort)hScrollBar_RBrightValue.Value);
                    SendGreenBrightness((ushort)hScrollBar_GBrightValue.Value);
                    SendBlueBrightness((ushort)hScrollBar_BBrightValue.Value);
                }
            }
        }

        //白色光
        private void numberTextBox_WhiteBright_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        //输入白光亮度值
        private void numberTextBox_WhiteBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            //判断值是否合法
            int hSrollValue = 0;
            // Same path as the other brightness boxes: clamp, move the bar, send as EndScroll.
            if (!GetBrightValueBySetting(this.numberTextBox_WhiteBright.Text, out hSrollValue))
            {
                return;
            }

            hScrollBar_WBrightValue.Value = hSrollValue;
            hScrollBar_WBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hSrollValue));
        }

        /// <summary>
        /// 颜色预设值
        /// </summary>
        private void crystalButton_model1_Click(object sender, EventArgs e)
        {
            // The three preset buttons share this handler and are told apart by reference.
            Button button = (Button)sender;

            if (button == crystalButton_model1)
            {
                // Blue-only presets given on the 255 scale and scaled to the current maximum: 77,
                // 102 and 179 are about 30.2%, 40.0% and 70.2%, matching the button captions.
                // Setting Value raises no Scroll event, so the handler is called as an EndScroll
                // to send the preset.
                hScrollBar_BBrightValue.Value = GetLowBluePresetValue(77);
                hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BBrightValue.Value));
            }
            else if (button == crystalButton_model2)
            {
                hScrollBar_BBrightValue.Value = GetLowBluePresetValue(102);
                hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BBrightValue.Value));
            }
            else if (button == crystalButton_model3)
            {
                hScrollBar_BBrightValue.Value = GetLowBluePresetValue(179);
                hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BBrightValue.Value));
            }
        }


        private int GetLowBluePresetValue(int presetValue)
        {
            // In the 8-bit mode the result equals the preset, for example 77 * 255 / 255 = 77; the
            // cast to int truncates.
            return (int)(presetValue * GetMaxBrightValue() / MaxFixeledBrightValue);
        }

        private void checkBox_BrightSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Presets change blue only, so they are locked while sync would tie every channel to
            // one value.
            this.groupBox_lowBlue.Enabled = !checkBox_BrightSynchronous.Checked;
        }

        /// <summary>
        /// 清理正在使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view-model and ParentChanged handlers are removed before the child
                // components are disposed.
                UnsubscribeViewModelEvents();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_RGBBrightness = new System.Windows.Forms.GroupBox();
            this.groupBox_lowBlue = new System.Windows.Forms.GroupBox();
            this.crystalButton_model3 = new Nova.Control.CrystalButton();
            this.crystalButton_model2 = new Nova.Control.CrystalButton();
            this.crystalButton_model1 = new Nova.Control.CrystalButton();
            this.numberTextBox_WhiteBright = new Nova.Control.NumberTextBox();
            this.label_WhiteBright = new System.Windows.Forms.Label();
            this.label_WBright = new System.Windows.Forms.Label();
            this.hScrollBar_WBrightValue = new System.Windows.Forms.HScrollBar();
            this.numberTextBox_RedBright = new Nova.Control.NumberTextBox();
            this.numberTextBox_GreenBright = new Nova.Control.NumberTextBox();
            this.numberTextBox_BlueBright = new Nova.Control.NumberTextBox();
            this.label_BlueBright = new System.Windows.Forms.Label();
            this.label_GreenBright = new System.Windows.Forms.Label();
            this.label_RedBright = new System.Windows.Forms.Label();
            this.checkBox_BrightSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BBright = new System.Windows.Forms.Label();
            this.label_GBright = new System.Windows.Forms.Label();
            this.label_RBight = new System.Windows.Forms.Label();
            this.hScrollBar_BBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.originalWhiteBs = new System.Windows.Forms.BindingSource(this.components);
            this.originalBlueBs = new System.Windows.Forms.BindingSource(this.components);
            this.originalGreenBs = new System.Windows.Forms.BindingSource(this.components);
            this.originalRedBs = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox_RGBBrightness.SuspendLayout();
            this.groupBox_lowBlue.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalWhiteBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalBlueBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalGreenBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalRedBs)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_RGBBrightness
            // 
            this.groupBox_RGBBrightness.Controls.Add(this.groupBox_lowBlue);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_WhiteBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_WhiteBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_WBright);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_WBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_GreenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GreenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.checkBox_BrightSynchronous);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RBight);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_BBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_GBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_RBrightValue);
            this.groupBox_RGBBrightness.ForeColor = System.Drawing.Color.Black;
            this.groupBox_RGBBrightness.Location = new System.Drawing.Point(18, 219);
            this.groupBox_RGBBrightness.Name = "groupBox_RGBBrightness";
            this.groupBox_RGBBrightness.Size = new System.Drawing.Size(835, 308);
            this.groupBox_RGBBrightness.TabIndex = 40;
            this.groupBox_RGBBrightness.TabStop = false;
            this.groupBox_RGBBrightness.Text = "RGB 亮度";
            // 
            // groupBox_lowBlue
            // 
            this.groupBox_lowBlue.Controls.Add(this.crystalButton_model3);
            this.groupBox_lowBlue.Controls.Add(this.crystalButton_model2);
            this.groupBox_lowBlue.Controls.Add(this.crystalButton_model1);
            this.groupBox_lowBlue.Location = new System.Drawing.Point(32, 234);
            this.groupBox_lowBlue.Name = "groupBox_lowBlue";
            this.groupBox_lowBlue.Size = new System.Drawing.Size(751, 69);
            this.groupBox_lowBlue.TabIndex = 83;
            this.groupBox_lowBlue.TabStop = false;
            this.groupBox_lowBlue.Text = "低蓝光模式";
            this.groupBox_lowBlue.Visible = false;
            // 
            // crystalButton_model3
            // 
            this.crystalButton_model3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_model3.AutoEllipsis = true;
            this.crystalButton_model3.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_model3.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_model3.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_model3.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_model3.ButtonCornorRadius = 3;
            this.crystalButton_model3.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_model3.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_model3.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_model3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_model3.IsButtonFoucs = false;
            this.crystalButton_model3.Location = new System.Drawing.Point(505, 20);
            this.crystalButton_model3.Name = "crystalButton_model3";
            this.crystalButton_model3.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_model3.TabIndex = 85;
            this.crystalButton_model3.Text = "模式3(70%)";
            this.crystalButton_model3.Transparency = 50;
            this.crystalButton_model3.UseVisualStyleBackColor = false;
            this.crystalButton_model3.Click += new System.EventHandler(this.crystalButton_model1_Click);
            // 
            // crystalButton_model2
            // 
            this.crystalButton_model2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_model2.AutoEllipsis = true;
            this.crystalButton_model2.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_model2.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_model2.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_model2.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_model2.ButtonCornorRadius = 3;
            this.crystalButton_model2.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_model2.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_model2.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_model2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_model2.IsButtonFoucs = false;
            this.crystalButton_model2.Location = new System.Drawing.Point(305, 20);
            this.crystalButton_model2.Name = "crystalButton_model2";
            this.crystalButton_model2.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_model2.TabIndex = 84;
            this.crystalButton_model2.Text = "模式2(40%)";
            this.crystalButton_model2.Transparency = 50;
            this.crystalButton_model2.UseVisualStyleBackColor = false;
            this.crystalButton_model2.Click += new System.EventHandler(this.crystalButton_model1_Click);
            // 
            // crystalButton_model1
            // 
            this.crystalButton_model1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_model1.AutoEllipsis = true;
            this.crystalButton_model1.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_model1.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_model1.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_model1.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_model1.ButtonCornorRadius = 3;
            this.crystalButton_model1.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_model1.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_model1.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_model1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_model1.IsButtonFoucs = false;
            this.crystalButton_model1.Location = new System.Drawing.Point(110, 20);
            this.crystalButton_model1.Name = "crystalButton_model1";
            this.crystalButton_model1.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_model1.TabIndex = 83;
            this.crystalButton_model1.Text = "模式1(30%)";
            this.crystalButton_model1.Transparency = 50;
            this.crystalButton_model1.UseVisualStyleBackColor = false;
            this.crystalButton_model1.Click += new System.EventHandler(this.crystalButton_model1_Click);
            // 
            // numberTextBox_WhiteBright
            // 
            this.numberTextBox_WhiteBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.numberTextBox_WhiteBright.IsTrimZeroBefore = true;
            this.numberTextBox_WhiteBright.Location = new System.Drawing.Point(725, 163);
            this.numberTextBox_WhiteBright.Name = "numberTextBox_WhiteBright";
            this.numberTextBox_WhiteBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_WhiteBright.TabIndex = 32;
            this.numberTextBox_WhiteBright.Text = "255";
            this.numberTextBox_WhiteBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_WhiteBright_EnterKeyDownEvent);
            this.numberTextBox_WhiteBright.TextChanged += new System.EventHandler(this.numberTextBox_WhiteBright_TextChanged);
            // 
            // label_WhiteBright
            // 
            this.label_WhiteBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_WhiteBright.AutoEllipsis = true;
            this.label_WhiteBright.AutoSize = true;
            this.label_WhiteBright.Location = new System.Drawing.Point(776, 166);
            this.label_WhiteBright.Name = "label_WhiteBright";
            this.label_WhiteBright.Size = new System.Drawing.Size(53, 12);
            this.label_WhiteBright.TabIndex = 33;
            this.label_WhiteBright.Text = "(100.0%)";
            // 
            // label_WBright
            // 
            this.label_WBright.BackColor = System.Drawing.Color.White;
            this.label_WBright.Location = new System.Drawing.Point(33, 161);
            this.label_WBright.Name = "label_WBright";
            this.label_WBright.Size = new System.Drawing.Size(29, 25);
            this.label_WBright.TabIndex = 34;
            this.label_WBright.Tag = "47,28";
            this.label_WBright.Text = "W";
            this.label_WBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_WBrightValue
            // 
            this.hScrollBar_WBrightValue.LargeChange = 1;
            this.hScrollBar_WBrightValue.Location = new System.Drawing.Point(89, 162);
            this.hScrollBar_WBrightValue.Maximum = 4095;
            this.hScrollBar_WBrightValue.Name = "hScrollBar_WBrightValue";
            this.hScrollBar_WBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_WBrightValue.TabIndex = 31;
            this.hScrollBar_WBrightValue.TabStop = true;
            this.hScrollBar_WBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_WBrightValue_Scroll);
            // 
            // numberTextBox_RedBright
            // 
            this.numberTextBox_RedBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.numberTextBox_RedBright.IsTrimZeroBefore = true;
            this.numberTextBox_RedBright.Location = new System.Drawing.Point(725, 39);
            this.numberTextBox_RedBright.Name = "numberTextBox_RedBright";
            this.numberTextBox_RedBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_RedBright.TabIndex = 1;
            this.numberTextBox_RedBright.Text = "255";
            this.numberTextBox_RedBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_RedBright_EnterKeyDownEvent);
            this.numberTextBox_RedBright.TextChanged += new System.EventHandler(this.numberTextBox_RedBright_TextChanged);
            // 
            // numberTextBox_GreenBright
            // 
            this.numberTextBox_GreenBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.numberTextBox_GreenBright.IsTrimZeroBefore = true;
            this.numberTextBox_GreenBright.Location = new System.Drawing.Point(725, 80);
            this.numberTextBox_GreenBright.Name = "numberTextBox_GreenBright";
            this.numberTextBox_GreenBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_GreenBright.TabIndex = 4;
            this.numberTextBox_GreenBright.Text = "255";
            this.numberTextBox_GreenBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_GreenBright_EnterKeyDownEvent);
            this.numberTextBox_GreenBright.TextChanged += new System.EventHandler(this.numberTextBox_GreenBright_TextChanged);
            // 
            // numberTextBox_BlueBright
            // 
            this.numberTextBox_BlueBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.numberTextBox_BlueBright.IsTrimZeroBefore = true;
            this.numberTextBox_BlueBright.Location = new System.Drawing.Point(725, 120);
            this.numberTextBox_BlueBright.Name = "numberTextBox_BlueBright";
            this.numberTextBox_BlueBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_BlueBright.TabIndex = 7;
            this.numberTextBox_BlueBright.Text = "255";
            this.numberTextBox_BlueBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_BlueBright_EnterKeyDownEvent);
            this.numberTextBox_BlueBright.TextChanged += new System.EventHandler(this.numberTextBox_BlueBright_TextChanged);
            // 
            // label_BlueBright
            // 
            this.label_BlueBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BlueBright.AutoEllipsis = true;
            this.label_BlueBright.AutoSize = true;
            this.label_BlueBright.Location = new System.Drawing.Point(776, 123);
            this.label_BlueBright.Name = "label_BlueBright";
            this.label_BlueBright.Size = new System.Drawing.Size(53, 12);
            this.label_BlueBright.TabIndex = 8;
            this.label_BlueBright.Text = "(100.0%)";
            // 
            // label_GreenBright
            // 
            this.label_GreenBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GreenBright.AutoSize = true;
            this.label_GreenBright.Location = new System.Drawing.Point(776, 85);
            this.label_GreenBright.Name = "label_GreenBright";
            this.label_GreenBright.Size = new System.Drawing.Size(53, 12);
            this.label_GreenBright.TabIndex = 5;
            this.label_GreenBright.Text = "(100.0%)";
            // 
            // label_RedBright
            // 
            this.label_RedBright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RedBright.AutoSize = true;
            this.label_RedBright.Location = new System.Drawing.Point(776, 42);
            this.label_RedBright.Name = "label_RedBright";
            this.label_RedBright.Size = new System.Drawing.Size(53, 12);
            this.label_RedBright.TabIndex = 2;
            this.label_RedBright.Text = "(100.0%)";
            // 
            // checkBox_BrightSynchronous
            // 
            this.checkBox_BrightSynchronous.AutoEllipsis = true;
            this.checkBox_BrightSynchronous.Location = new System.Drawing.Point(35, 201);
            this.checkBox_BrightSynchronous.Name = "checkBox_BrightSynchronous";
            this.checkBox_BrightSynchronous.Size = new System.Drawing.Size(167, 20);
            this.checkBox_BrightSynchronous.TabIndex = 30;
            this.checkBox_BrightSynchronous.Text = "同步";
            this.checkBox_BrightSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_BrightSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_BrightSynchronous_CheckedChanged);
            // 
            // label_BBright
            // 
            this.label_BBright.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BBright.Location = new System.Drawing.Point(33, 118);
            this.label_BBright.Name = "label_BBright";
            this.label_BBright.Size = new System.Drawing.Size(29, 25);
            this.label_BBright.TabIndex = 14;
            this.label_BBright.Tag = "47,28";
            this.label_BBright.Text = "B";
            this.label_BBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GBright
            // 
            this.label_GBright.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GBright.Location = new System.Drawing.Point(33, 78);
            this.label_GBright.Name = "label_GBright";
            this.label_GBright.Size = new System.Drawing.Size(29, 25);
            this.label_GBright.TabIndex = 13;
            this.label_GBright.Tag = "47,28";
            this.label_GBright.Text = "G";
            this.label_GBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RBight
            // 
            this.label_RBight.BackColor = System.Drawing.Color.Red;
            this.label_RBight.Location = new System.Drawing.Point(33, 38);
            this.label_RBight.Name = "label_RBight";
            this.label_RBight.Size = new System.Drawing.Size(29, 25);
            this.label_RBight.TabIndex = 12;
            this.label_RBight.Tag = "47,28";
            this.label_RBight.Text = "R";
            this.label_RBight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BBrightValue
            // 
            this.hScrollBar_BBrightValue.LargeChange = 1;
            this.hScrollBar_BBrightValue.Location = new System.Drawing.Point(89, 119);
            this.hScrollBar_BBrightValue.Maximum = 255;
            this.hScrollBar_BBrightValue.Name = "hScrollBar_BBrightValue";
            this.hScrollBar_BBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_BBrightValue.TabIndex = 6;
            this.hScrollBar_BBrightValue.TabStop = true;
            this.hScrollBar_BBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BBrightValue_Scroll);
            // 
            // hScrollBar_GBrightValue
            // 
            this.hScrollBar_GBrightValue.LargeChange = 1;
            this.hScrollBar_GBrightValue.Location = new System.Drawing.Point(89, 77);
            this.hScrollBar_GBrightValue.Maximum = 255;
            this.hScrollBar_GBrightValue.Name = "hScrollBar_GBrightValue";
            this.hScrollBar_GBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_GBrightValue.TabIndex = 3;
            this.hScrollBar_GBrightValue.TabStop = true;
            this.hScrollBar_GBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GBrightValue_Scroll);
            // 
            // hScrollBar_RBrightValue
            // 
            this.hScrollBar_RBrightValue.LargeChange = 1;
            this.hScrollBar_RBrightValue.Location = new System.Drawing.Point(89, 38);
            this.hScrollBar_RBrightValue.Maximum = 255;
            this.hScrollBar_RBrightValue.Name = "hScrollBar_RBrightValue";
            this.hScrollBar_RBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_RBrightValue.TabIndex = 0;
            this.hScrollBar_RBrightValue.TabStop = true;
            this.hScrollBar_RBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RBrightValue_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(89, 31);
            this.hScrollBar_RGain.Maximum = 4095;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(89, 75);
            this.hScrollBar_GGain.Maximum = 4095;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(89, 119);
            this.hScrollBar_BGain.Maximum = 4095;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(33, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 25);
            this.label12.TabIndex = 9;
            this.label12.Tag = "";
            this.label12.Text = "R";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LimeGreen;
            this.label11.Location = new System.Drawing.Point(33, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 25);
            this.label11.TabIndex = 10;
            this.label11.Tag = "";
            this.label11.Text = "G";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(33, 117);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 25);
            this.label10.TabIndex = 11;
            this.label10.Tag = "";
            this.label10.Text = "B";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(32, 157);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(146, 20);
            this.checkBox_GainSynchronous.TabIndex = 10;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(725, 31);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(725, 75);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(725, 119);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // label7
            // 
            this.label7.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label7.AutoEllipsis = true;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(796, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "%";
            // 
            // label6
            // 
            this.label6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(796, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "%";
            // 
            // label5
            // 
            this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(796, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "%";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label5);
            this.groupBox_Gain.Controls.Add(this.label6);
            this.groupBox_Gain.Controls.Add(this.label7);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label10);
            this.groupBox_Gain.Controls.Add(this.label11);
            this.groupBox_Gain.Controls.Add(this.label12);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(18, 18);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(835, 188);
            this.groupBox_Gain.TabIndex = 39;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(701, 152);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 82;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_saveToHW.AutoEllipsis = true;
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 3;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(719, 543);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_saveToHW.TabIndex = 81;
            this.crystalButton_saveToHW.Text = "保存到硬件";
            this.crystalButton_saveToHW.Transparency = 50;
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_SaveToHW_Click);
            // 
            // originalWhiteBs
            // 
            this.originalWhiteBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // originalBlueBs
            // 
            this.originalBlueBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // originalGreenBs
            // 
            this.originalGreenBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // originalRedBs
            // 
            this.originalRedBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // UC_FactroySetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.crystalButton_saveToHW);
            this.Controls.Add(this.groupBox_RGBBrightness);
            this.Controls.Add(this.groupBox_Gain);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.Name = "UC_FactroySetting";
            this.Size = new System.Drawing.Size(869, 585);
            this.Load += new System.EventHandler(this.UC_FactroySetting_Load);
            this.groupBox_RGBBrightness.ResumeLayout(false);
            this.groupBox_RGBBrightness.PerformLayout();
            this.groupBox_lowBlue.ResumeLayout(false);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalWhiteBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalBlueBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalGreenBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalRedBs)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Owns the BindingSource components created in the layout method; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_RGBBrightness;
        private Nova.Control.NumberTextBox numberTextBox_RedBright;
        private Nova.Control.NumberTextBox numberTextBox_GreenBright;
        private Nova.Control.NumberTextBox numberTextBox_BlueBright;
        private System.Windows.Forms.Label label_BlueBright;
        private System.Windows.Forms.Label label_GreenBright;
        private System.Windows.Forms.Label label_RedBright;
        private System.Windows.Forms.CheckBox checkBox_BrightSynchronous;
        private System.Windows.Forms.Label label_BBright;
        private System.Windows.Forms.Label label_GBright;
        private System.Windows.Forms.Label label_RBight;
        private System.Windows.Forms.HScrollBar hScrollBar_BBrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_GBrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_RBrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        /// <summary>
        /// Four BindingSources typed to CIEValue, one per original colour. No data source instance
        /// is assigned to them in this file.
        /// </summary>
        private System.Windows.Forms.BindingSource originalWhiteBs;
        private System.Windows.Forms.BindingSource originalRedBs;
        private System.Windows.Forms.BindingSource originalGreenBs;
        private System.Windows.Forms.BindingSource originalBlueBs;
        private Nova.Control.CrystalButton crystalButton_saveToHW;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private Nova.Control.NumberTextBox numberTextBox_WhiteBright;
        private System.Windows.Forms.Label label_WhiteBright;
        private System.Windows.Forms.Label label_WBright;
        private System.Windows.Forms.HScrollBar hScrollBar_WBrightValue;
        private System.Windows.Forms.GroupBox groupBox_lowBlue;
        private Nova.Control.CrystalButton crystalButton_model3;
        private Nova.Control.CrystalButton crystalButton_model2;
        private Nova.Control.CrystalButton crystalButton_model1;
    }
}
