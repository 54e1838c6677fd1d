/*
 * Lets a user tune per-channel LED current gain and RGB brightness for a combined display and push
 * each change to the hardware through the server proxy, while keeping the panel's state in a
 * per-screen XML file. Assigning PhyDisplayInfo builds the port map `_curAllScreenPortAddrDic` and
 * the config file path. Assigning SenderRedundancyDic builds a lookup keyed by "sender-port-", and
 * the brightness and older-chip gain senders use it to repeat every write on the backup sender of
 * each port. Scroll handlers refresh labels and text boxes on every move but only send on
 * EndScroll, after the server and the screens pass their checks. Text boxes feed into the same
 * handlers through synthetic EndScroll events. Gain code splits into an older path built on
 * DriverChipInfo and a newer path built on NewChipGain, chosen by `_curDisplayChipInfo.IsNewChip`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.UI {
    public partial class UC_FactroySetting : UserControl
    {
        /// <summary>
        /// Shared gain buffer that CaculateShowAndSendGainInfo fills with register values for all
        /// three channels, with VRed copied from red. The gain scroll handlers then send the whole
        /// buffer, so moving one bar still writes all three channels.
        /// </summary>
        private GainInfo _sendGainInfo = new GainInfo();
        
        /// <summary>
        /// Once the user answers Yes to the partial-screen warning, DetectScreenInfoIsValid returns
        /// true for later partial cases without asking again, for the lifetime of this control.
        /// </summary>
        private bool _isContinueWhenSomeScreenInvalid = false;

        /// <summary>
        /// Lock object taken only by GetSenderRedundancyInfoDic while it creates, clears and fills
        /// `_redundancyInfoDicDic`.
        /// </summary>
        private object _redundancyInfoObj = new object();//获取冗余模式的缓存对象

        /// <summary>
        /// Register layout for the older-chip gain path, picked by chip type whenever CurChipInfo
        /// is set to a non-null value. While it is null, SendConfigRegisterWrite returns before
        /// sending anything on that path.
        /// </summary>
        private ChipRegistorConfigBase _chipRegistorInfo = null;
        /// <summary>
        /// Bytes serialized from `_chipRegistorInfo` by the last older-chip gain send. The same
        /// array goes to every port and backup port in that send.
        /// </summary>
        private byte[] _gainDataBytes = null;

        /// <summary>
        /// Created in the constructor. It receives the server proxy and the display info through
        /// their property setters, performs the save-to-hardware request and holds the original CIE
        /// values used by the config save and reset paths.
        /// </summary>
        private UC_OneScr_ColorRestore_VM _viewModel = null;

        /// <summary>
        /// A single dirty flag shared by all six text boxes. Any TextChanged sets it, and whichever
        /// box loses focus next clears it and applies its own text. Typing in one box and then
        /// leaving a different box therefore applies the second box.
        /// </summary>
        private bool _textValueIsChanged = false;//文本框的值是否发生了变化
        /// <summary>
        /// Tag placed after the application name in every debug line written by OutputDebugInfoStr.
        /// </summary>
        private readonly string CLASS_NAME = "UC_MannualAdjust";

        /// <summary>
        /// Brightness percentage shown beside each bar is value * MaxBrightPercent /
        /// MaxFixeledBrightValue. For example 128 * 100 / 255 = 50.196, which is shown as
        /// "(50.2%)", and 255 is shown as "(100.0%)".
        /// </summary>
        private static float MaxBrightPercent = 100f;
        private static float MaxFixeledBrightValue = 255f;
        /// <summary>
        /// Separator used by GetRedundancyAddStr. Sender 2 and port 3 give the key "2-3-".
        /// </summary>
        private static readonly char SCANBORDADDR_SEPERATE = '-';
        /// <summary>
        /// These four strings frame debug lines. A normal line reads application name, "--", the
        /// class tag, ": &gt;&gt;&gt;&gt;", the message and "=====".
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
       

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_FactroySetting()
        {
            // InitializeComponent has to run first because the view model's callbacks and the font
            // adjuster work on the controls it creates. InvokeUIThread is handed to the view model
            // so that it can run work on the UI thread.
            InitializeComponent();
            _viewModel = new UC_OneScr_ColorRestore_VM(InvokeUIThread);
            // Messages raised by the view model are routed through
            // `_viewModel_VMCommunicateMsgEvent`, which prefixes the screen name and re-raises
            // them on this control's VMCommunicateMsgEvent.
            _viewModel.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(_viewModel_VMCommunicateMsgEvent);

            // Registers the control with the shared font adjuster, so a later UpdateFont call also
            // reaches these controls.
            Form_ProfessorSetting.FontAdjuster.Attach( this );
        }

        #endregion


        #region 基本信息
        /// <summary>
        /// Full path of the XML settings file. SetConfigInfo builds it when PhyDisplayInfo is
        /// assigned, and LoadFactroyConfig and SaveFactroyConfig read it.
        /// </summary>
        private string _configFileName = "";//配置文件名
        /// <summary>
        /// Holds the result returned by the last FactroyConfigXml.SaveConfigFile call.
        /// </summary>
        private bool _isSaveFactroyCfg = false;//是否保存工程模式
        #endregion

        #region 属性

        /// <summary>
        /// Settings read from XML by LoadFactroyConfig. LoadCfgToUI(true) takes the sync flags and
        /// the brightness and gain values from here. The FactorySettingObject property uses a
        /// different field, `_factorySettingObject`.
        /// </summary>
        FactroySettingObject _factroySettingCfg = new FactroySettingObject();//保存配置状态
        public FactroySettingObject FactroySettingCfg
        {
            get { return _factroySettingCfg; }
            set { _factroySettingCfg = value; }
        }

        private ChipInfo _curChipInfo = null;
        public ChipInfo CurChipInfo
        {
            get
            {
                return _curChipInfo;
            }
            set
            {
                _curChipInfo = value;

                if (_curChipInfo != null)
                {
                    // Picks the register layout for the older-chip send path from the chip type.
                    _chipRegistorInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(_curChipInfo.ChipType);
                    
                    // Resets the gain bars to the chip's default step. Whether the new or old path
                    // runs is decided by `_curDisplayChipInfo`, which is set separately through
                    // CurDisplayChipInfo, not by the value just assigned.
                    GetDefaulCurrentGainStep(_curChipInfo.ChipType);
                }
            }
        }
        //获取是否支持电流增益和是否读取芯片成功刷新界面控件的增益使能
        public bool ReadChipSuccAndSuppGain
        {
            get
            {
                return _readChipSuccAndSuppGain;
            }
            set
            {
                _readChipSuccAndSuppGain = value;
                // Enables or disables the whole gain group box, so every gain bar, gain text box
                // and the default button follow this flag together.
                groupBox_Gain.Enabled = _readChipSuccAndSuppGain;
            }
        }
        private bool _readChipSuccAndSuppGain = false;
        /// <summary>
        /// Gain step tables per chip type, used by the older path. GetDefaulCurrentGainStep checks
        /// that the key exists before use, while GetCurrentGainMaxValue reads
        /// `_screenGainStepInfoDict[getChipType]` directly, so the key must be present when it
        /// runs.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _screenGainStepInfoDict = new Dictionary<ChipType, ChipInfo>();
        public Dictionary<ChipType, ChipInfo> ScreenGainStepInfoDict
        {
            get { return _screenGainStepInfoDict; }
            set { _screenGainStepInfoDict = value; }
        }
        private CurChipInfo _curDisplayChipInfo = default(CurChipInfo);//当前在界面中展示的芯片信息
        /// <summary>
        /// 当前屏正在使用的芯片类型及是否可以修改电流增益，所有在界面上的操作都是使用此参数，另外该参数包含了当前驱动芯片的电流增益信息，创建单屏界面时赋值
        /// </summary>
        public CurChipInfo CurDisplayChipInfo
        {
            get { return _curDisplayChipInfo; }
            set { _curDisplayChipInfo = value;
                // Recalculates the gain bar maxima from the new chip info. Only a new chip with a
                // step table changes them.
                UpdateGaiaRange(value);
            }
        }

        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _physicalDisplayInfo; }
            set
            {
                _physicalDisplayInfo = value;
                // Order matters here: the view model gets the display, the port map is rebuilt,
                // and then the config path is built from PhysicalScreenSN. The value must not be
                // null, because its serial number is read.
                _viewModel.PhyDisInfo = _physicalDisplayInfo;
                GetAllPortOfDisplay();
                SetConfigInfo( _physicalDisplayInfo.PhysicalScreenSN );
            }
        }
        private string _scrName = "";

        /// <summary>
        /// 当前光色调节的显示屏名称
        /// </summary>
        public string ScrName
        {
            get { return _scrName; }
            set { _scrName = value; }
        }

        private FactroySettingObject _factorySettingObject = new FactroySettingObject();
        


        public FactroySettingObject FactorySettingObject
        {
            get
            {
                // Every read first copies the live brightness model, sync checkboxes and original
                // CIE into the object, so callers always get the panel's current state.
                InitCfgToObject();
              
                return _factorySettingObject;

            }
            set
            {
                _factorySettingObject = value;
            }
        }

        /// <summary>
        /// Send methods and DetectSeverWhenSetInfo set IsSaveBrightAdjustInfo to true on this
        /// object when it is present, so the holder can tell that there are unsaved hardware
        /// adjustments.
        /// </summary>
        private SaveDataToHWInfo _saveDataToHWInfo = null;
        /// <summary>
        /// 保存硬件配置信息
        /// </summary>
        public SaveDataToHWInfo SaveInfoToHW
        {
            get { return _saveDataToHWInfo; }
            set { _saveDataToHWInfo = value; }
        }
        /// <summary>
        /// 组合屏中冗余卡的信息
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();
        /// <summary>
        /// 保存发送卡冗余信息
        /// </summary> 
        public Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic
        {
            get { return _senderRedundancyDic; }
            set { _senderRedundancyDic = value;
            // Rebuilds `_redundancyInfoDicDic` from the new list, so the next sends use the new
            // backup ports.
            GetSenderRedundancyInfoDic();
            }
        }

        private ColorTempBrightInfo _colorTemBrightInfo = new ColorTempBrightInfo();

        public ColorTempBrightInfo ColorTemBrightInfo
        {
            get { return _colorTemBrightInfo; }
            set { _colorTemBrightInfo = value;

            // Assigning the model pushes its gains and brightness into the bars. When
            // `_isSendCfgToHW` is true, this also sends them to the hardware.
            Initialize(_colorTemBrightInfo);
            }
        }
        

        /// <summary>
        /// Read by the Load handler. When it is true the bars are filled from
        /// `_colorTemBrightInfo`; otherwise they are filled from the XML file.
        /// </summary>
        private bool _isReadSucceedFromHW = false;
        /// <summary>
        /// 获取或者设置是否读取硬件数据成功并写入到界面，用于辅助界面判断如果失败硬件数据，那么跳转到用户模式是初始化界面
        /// </summary>
        public bool IsReadSucceedFromHW
        {
            set { _isReadSucceedFromHW = value; }
            get { return _isReadSucceedFromHW; }
        }

        /// <summary>
        /// When true, Initialize, UpdateBright and UpdateGain raise EndScroll on each bar, so the
        /// loaded values are also written to hardware. LoadCfgToUI sets it back to false at the
        /// end.
        /// </summary>
        private bool _isSendCfgToHW = false;
        public bool IsSendCfgToHW
        {
            get { return _isSendCfgToHW; }
            set { _isSendCfgToHW = value; }
        }

        /// <summary>
        /// Keys come from `_physicalDisplayInfo.LedInfoDic` and are passed as the port name in
        /// every request. Each value lists the sender index and port index pairs that drive screens
        /// behind that key.
        /// </summary>
        private Dictionary<string, List<ScreenPortAddrInfo>> _curAllScreenPortAddrDic = null;
        /// <summary>
        /// Same outer keys as the port map. The inner key is GetRedundancyAddStr of the master
        /// sender and port, and the inner value is a cloned backup entry holding SlaveSenderIndex
        /// and SlavePortIndex.
        /// </summary>
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic = null;


        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 设置或者读取主控服务
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value;
            // The view model receives the same proxy, because it sends the save-to-hardware
            // request itself.
            _viewModel.ServerProxy = _serverProxy;
            }
        }
        private string _selectedPortName = "";
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        #endregion
        private void GetAllPortOfDisplay()
        {
            // The map is rebuilt from scratch on each call. If `_physicalDisplayInfo` is null it
            // stays empty rather than null, and the send loops then iterate nothing.
            _curAllScreenPortAddrDic = new Dictionary<string, List<ScreenPortAddrInfo>>();

            List<ScreenPortAddrInfo> screenAddrListInfo = null;

            int endCount = 0;

            if (_physicalDisplayInfo != null)
            {
            foreach (string colorstring in _physicalDisplayInfo.LedInfoDic.Keys)
            {
                if (_physicalDisplayInfo.LedInfoDic[colorstring] == null ||
                    _physicalDisplayInfo.LedInfoDic[colorstring].Count < 0)
                {//没有显示屏，继续执行
                    // Keys whose list is null are skipped and get no entry in the map.
                    continue;
                }
                endCount = 0;

                _curAllScreenPortAddrDic.Add(colorstring, new List<ScreenPortAddrInfo>());

                for (int i = 0; i < _physicalDisplayInfo.LedInfoDic[colorstring].Count; i++)
                {
                    if (_physicalDisplayInfo.LedInfoDic[colorstring][i] == null)
                    {//这个位置上没有屏，继续执行
                        continue;
                    }
                    screenAddrListInfo = new List<ScreenPortAddrInfo>();
                    // Each screen reports the sender and port pairs that feed it, and those pairs
                    // are appended to its key's list.
                    _physicalDisplayInfo.LedInfoDic[colorstring][i].GetScreenPortAddrInfo(out screenAddrListInfo);

                    if ( screenAddrListInfo == null || screenAddrListInfo.Count == 0 )
                    {
                        continue;
                    }

                    endCount = _curAllScreenPortAddrDic[colorstring].Count;
                    // Inserting at the current Count appends, so pairs keep screen order. Two
                    // screens on the same port add the pair twice, and each send then writes that
                    // port twice.
                    _curAllScreenPortAddrDic[colorstring].InsertRange(endCount, screenAddrListInfo);
                }

                //如果查询了显示屏中所有的发送卡端口，但是没有发现，那么将不发送
                if ( !(_curAllScreenPortAddrDic[colorstring].Count > 0 ))
                {
                    // Keys that gathered no ports are removed, so every list left in the map has
                    // at least one pair.
                    _curAllScreenPortAddrDic.Remove( colorstring );
                }
            }
            }
        }

        #region 获取冗余卡信息
        /// <summary>
        /// 获取冗余模式字串,组成格式发送卡序号+横杠+网口序号+横杠+方便构建字典
        /// </summary>
        /// <param name="sendIndex">发送卡序号</param>
        /// <param name="portIndex">网口序号</param>
        /// <returns></returns>
        private static string GetRedundancyAddStr(int sendIndex, int portIndex)
        {
            // Sender 1 and port 0 give "1-0-". The result is used both when filling the redundancy
            // lookup and when searching it during sends, so both sides must build the key here.
            return sendIndex.ToString() + SCANBORDADDR_SEPERATE + portIndex.ToString() + SCANBORDADDR_SEPERATE;
        }

        /// <summary>
        /// 获取网口列表中的冗余模式
        /// </summary>
        /// <returns></returns>
        private void GetSenderRedundancyInfoDic()
        {
            //获取冗余模式
            lock (_redundancyInfoObj)
            {
                if (_redundancyInfoDicDic == null)
                {
                    // The lookup is created on first use. Later calls clear it instead, so backups
                    // from an earlier assignment do not survive.
                    _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
                }
                else
                {
                    _redundancyInfoDicDic.Clear();
                }
            }
            // A null or empty source leaves the lookup empty, and then no send finds a backup
            // port.
            if (_senderRedundancyDic != null && _senderRedundancyDic.Count > 0)
            {
                #region 建立显示屏的冗余信息
                string curRedundStrKey = "";
                foreach (string colorKey in _senderRedundancyDic.Keys)
                {
                    if (_senderRedundancyDic[colorKey] == null || !(_senderRedundancyDic[colorKey].Count > 0))
                    {//此颜色驱动芯片对应的冗余信息不存在
                        // Keys with no backup entries get no inner dictionary, so ContainsKey on
                        // that key returns false in the send methods.
                        continue;
                    }
                    lock (_redundancyInfoObj)
                    {
                        _redundancyInfoDicDic.Add(colorKey, new Dictionary<string, SenderRedundancyInfo>());
                    }

                    for (int i = 0; i < _senderRedundancyDic[colorKey].Count; i++)
                    {//获取一个颜色中所有的冗余信息
                        // The backup is stored under its master's sender and port, which is the
                        // pair the send loops look up.
                        curRedundStrKey = GetRedundancyAddStr(_senderRedundancyDic[colorKey][i].MasterSenderIndex, _senderRedundancyDic[colorKey][i].MasterPortIndex);
                        lock (_redundancyInfoObj)
                        {
                            // Dictionary.Add throws ArgumentException if two entries in one list
                            // share the same master sender and port. Clone keeps later edits to
                            // the source list out of the lookup.
                            _redundancyInfoDicDic[colorKey].Add(curRedundStrKey, (SenderRedundancyInfo)_senderRedundancyDic[colorKey][i].Clone());
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #region 发送与校正时共用的函数
        #region 探查屏体组成是否发生变化
        /// <summary>
        /// 探查屏体组成是否发生变化
        /// </summary>
        /// <returns></returns>
        private bool DetectScreenInfoIsValid(bool bOnlyNoticeAllInValid)
        {
            int invalidCount = 0;
            // Returns whether all, some or none of the screens in the combined display are
            // missing, and gives the missing count through invalidCount.
            ScreenIsValidForDisplay screenExist = StaticFunction.DetectScreenInfoIsValid(_physicalDisplayInfo, out invalidCount);
            if (screenExist == ScreenIsValidForDisplay.AllScreenInvalid)
            {
                // When every screen is missing, an error box is shown and false is returned, so
                // the caller sends nothing.
                string invalidInfoStr = Form_ProfessorSetting.GetLangControlText("AllScreenNotExist", "当前组合屏中的所有屏均不存在!");

                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, invalidInfoStr, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            else if (screenExist == ScreenIsValidForDisplay.SomeScreenInvalid)
            {
                // With bOnlyNoticeAllInValid true, a partial loss is accepted without asking.
                // Every caller shown here passes false.
                if (bOnlyNoticeAllInValid)
                {
                    return true;
                }
                if (_isContinueWhenSomeScreenInvalid)
                {
                    return true;
                }
                // Builds a message such as "3 screens missing, continue?" from two localized parts
                // with the count between them.
                string invalidInfoStr = Form_ProfessorSetting.GetLangControlText("CombineScreenHas", "当前组合屏中有") +
                    invalidCount.ToString() + Form_ProfessorSetting.GetLangControlText("SomeScreenNotExist", "个屏不存在,是否继续!");

                if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, invalidInfoStr, "",
                    MessageBoxButtons.YesNo, MessageBoxIconType.Error) == DialogResult.Yes)
                {
                    // Remembered so that later checks in this control do not show the Yes/No
                    // prompt again.
                    _isContinueWhenSomeScreenInvalid = true;
                    return true;
                }
                return false;
            }
            // Any other result, including no missing screens, lets the operation go ahead.
            return true;
        }
        #endregion
        #region 检查服务器是否通信正常
        /// <summary>
        /// 检查服务器是否通信正常
        /// </summary>
        /// <returns></returns>
        private bool DetectSeverWhenSetInfo()
        {
            if (_serverProxy == null)
            {
                // A null proxy blocks the send without showing any message.
                return false;
            }
            // An equipment table that is null or empty means no control system is connected, so a
            // localized error is shown and the send is blocked.
            if (_serverProxy.EquipmentTable == null ||
                _serverProxy.EquipmentTable.Count <= 0)
            {
                string invalidInfoStr = "！";

                invalidInfoStr = "当前未连接到控制系统!";
                invalidInfoStr = Form_ProfessorSetting.GetLangControlText("CurHasNoContrlSystem", invalidInfoStr);
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, invalidInfoStr, "",
                                       MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            //初始设置一次，变化后再更新
            if (_saveDataToHWInfo != null)
            {
                // Marks adjustments as needing a save as soon as a send is allowed, before any
                // request goes out.
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// 更新当前光色调节的日志信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _viewModel_VMCommunicateMsgEvent( object sender, OutPutCommunicateInfoEventArgs e ) {
            // Prefixes the screen name, for example "Screen1 " followed by the original text,
            // before forwarding, so listeners can tell which screen's panel reported it.
            e.Msg = this.ScrName + " " + e.Msg;
            NotifyCommunicateMsg( this, e );
        }
        #region 做初始化

        #region 获取窗口中最大显示范围
        /// <summary>
        /// 刷新界面控件的显示范围
        /// </summary>
        /// <param name="curChipInfo"></param>
        private void UpdateGaiaRange(CurChipInfo curChipInfo)
        {//UI界面没加载时，数值是0，发送控件的值变化事件，但是其他参数还没生成--- 发生空引用
            //如果是新驱动芯片的情况
            if (curChipInfo.IsNewChip &&
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo != null)
            {
                // Each gain bar's range becomes 0 to TotalStep - 1. A table with 64 steps gives
                // bars from 0 to 63. Old chips keep their range until GetCurrentGainMaxValue runs.
                hScrollBar_RGain.Maximum = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
                hScrollBar_GGain.Maximum = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
                hScrollBar_BGain.Maximum = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
        }
        #endregion

        #region 界面Load时做的工作
        /// <summary>
        /// 界面Load时做的工作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_FactroySetting_Load(object sender, EventArgs e)
        {
            // Language and font are applied before any values are shown, so labels and text boxes
            // are laid out in the final language.
            UpdateLanguage(Form_ProfessorSetting.LanguageFileName);//更新界面显示

            UpdateFont(Form_ProfessorSetting.WindowsFont);

            // Values read from hardware take precedence. Otherwise the saved XML values for this
            // screen are loaded.
            if (_isReadSucceedFromHW)
            {
                Initialize(_colorTemBrightInfo);
            }
            else
            {//从硬盘中获取色温、亮度信息
                LoadFactroyConfig();
            }

            // Without a chip, the gain support flag is left as it is.
            if (_curChipInfo == null)
            {
                return;
            }
            //初始化支持的增益值信息
            if (_curChipInfo.CurrentGainStepInfo == null)
            {
                // A chip with no gain step table is marked as not supporting gain, which makes
                // GetShowAndSendCurrentGainNew refuse to compute values.
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
            }
        }
        #endregion
        #endregion
        #region 界面控件响应事件
        #region 保存到硬件
        /// <summary>
        /// 保存到硬件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveToHW_Click(object sender, EventArgs e)
        {
            // Saving is refused when all screens are missing, or when some are missing and the
            // user declines to continue.
            if (!DetectScreenInfoIsValid(false))
            {
                return ;
            }

            string outStr = Form_ProfessorSetting.GetLangControlText("SaveGainAndBrightConfigToHW", "将电流增益和RGB分亮度保存到硬件，是否继续？");


            if (Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, outStr,
                "", MessageBoxButtons.YesNo,
                MessageBoxIconType.Question) == DialogResult.No)
            {
                return;
            }
         
            // The view model gets the current redundancy lookup so that its save request can also
            // reach backup ports, and then it issues the save.
            _viewModel.RedundancyInfoDicDic = _redundancyInfoDicDic;
            _viewModel.SendSaveToHW();
        }
        #endregion

        #region 红色亮度滚动条值改变时触发事件
        /// <summary>
        /// Runs on every drag step to update the model, the text box and the percentage. It sends
        /// only when e is a real EndScroll. UpdateBright passes null for e to refresh the display
        /// without sending.
        /// </summary>
        private void hScrollBar_RBrightValue_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The bar range is 0 to 255 in the designer, so the byte cast keeps the value.
            _colorTemBrightInfo.RedBright = (byte)hScrollBar_RBrightValue.Value;
            numberTextBox_RedBright.Text = hScrollBar_RBrightValue.Value.ToString();
            label_RedBright.Text = "(" + (hScrollBar_RBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";

            // With sync on, the other two bars copy red's value. Setting Value in code does not
            // raise their Scroll events, so their text and labels are updated here. Only RedBright
            // is written into `_colorTemBrightInfo` by this handler.
            if (checkBox_BrightSynchronous.Checked)
            {
                hScrollBar_GBrightValue.Value = hScrollBar_RBrightValue.Value;
                hScrollBar_BBrightValue.Value = hScrollBar_RBrightValue.Value;



                numberTextBox_GreenBright.Text = hScrollBar_GBrightValue.Value.ToString();
                label_GreenBright.Text = "(" + (hScrollBar_GBrightValue.Value * MaxBrightPercent /  MaxFixeledBrightValue).ToString("f1") + "%)";

                numberTextBox_BlueBright.Text = hScrollBar_BBrightValue.Value.ToString();
                label_BlueBright.Text = "(" + (hScrollBar_BBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";
            }

            #region 发送红色指令到显示器

            // A send happens only when the drag ends or a synthetic EndScroll arrives. The server
            // and screen checks run before any request is built.
            if (e != null && e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }

                SendRedBrightness((byte)hScrollBar_RBrightValue.Value);
                
                // With sync on, green and blue receive red's value as separate requests.
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendGreenBrightness((byte)hScrollBar_RBrightValue.Value);
                    SendBlueBrightness((byte)hScrollBar_RBrightValue.Value);
                }
            }
            #endregion
        }
        #endregion

        #region 绿色亮度滚动条值改变时触发事件
        /// <summary>
        /// Mirrors the red handler for green: every move updates the display, and sending happens
        /// only on EndScroll. With sync on, red and blue follow green.
        /// </summary>
        private void hScrollBar_GBrightValue_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            _colorTemBrightInfo.GreenBright = (byte)hScrollBar_GBrightValue.Value;
            numberTextBox_GreenBright.Text = hScrollBar_GBrightValue.Value.ToString();
            label_GreenBright.Text = "(" + (hScrollBar_GBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";

            if (checkBox_BrightSynchronous.Checked)
            {
                hScrollBar_RBrightValue.Value = hScrollBar_GBrightValue.Value;
                hScrollBar_BBrightValue.Value = hScrollBar_GBrightValue.Value;



                numberTextBox_BlueBright.Text = hScrollBar_BBrightValue.Value.ToString();
                label_BlueBright.Text = "(" + (hScrollBar_BBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";

                numberTextBox_RedBright.Text = hScrollBar_RBrightValue.Value.ToString();
                label_RedBright.Text = "(" + (hScrollBar_RBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";
            }

            #region 发送绿色指令到显示器

            if (e != null && e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // Green is sent first, then red and blue with the same value when sync is on.
                SendGreenBrightness((byte)hScrollBar_GBrightValue.Value);
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendRedBrightness((byte)hScrollBar_GBrightValue.Value);
                    SendBlueBrightness((byte)hScrollBar_GBrightValue.Value);
                }
                
            }
            #endregion
        } 
        #endregion

        #region 蓝色亮度滚动条值改变时触发事件
        /// <summary>
        /// Mirrors the red handler for blue. With sync on, red and green follow blue and are also
        /// sent on EndScroll.
        /// </summary>
        private void hScrollBar_BBrightValue_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            _colorTemBrightInfo.BlueBright = (byte)hScrollBar_BBrightValue.Value;
            numberTextBox_BlueBright.Text = hScrollBar_BBrightValue.Value.ToString();
            label_BlueBright.Text = "(" + (hScrollBar_BBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";

            if (checkBox_BrightSynchronous.Checked)
            {
                hScrollBar_RBrightValue.Value = hScrollBar_BBrightValue.Value;
                hScrollBar_GBrightValue.Value = hScrollBar_BBrightValue.Value;



                numberTextBox_GreenBright.Text = hScrollBar_GBrightValue.Value.ToString();
                label_GreenBright.Text = "(" + (hScrollBar_GBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";

                numberTextBox_RedBright.Text = hScrollBar_RBrightValue.Value.ToString();
                label_RedBright.Text = "(" + (hScrollBar_RBrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue).ToString("f1") + "%)";
            }

            #region 发送指令到显示器

            if (e != null && e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }

                // Blue is sent first, then red and green with the same value when sync is on.
                SendBlueBrightness((byte)hScrollBar_BBrightValue.Value);
                if (checkBox_BrightSynchronous.Checked)
                {
                    SendRedBrightness((byte)hScrollBar_BBrightValue.Value);
                    SendGreenBrightness((byte)hScrollBar_BBrightValue.Value);
                }
                
            }
            #endregion
        } 
        #endregion

        #region 红色色温滚动条值改变时触发事件
        /// <summary>
        /// Every move recomputes all three gain text boxes and `_sendGainInfo`. If the chip has no
        /// usable step table, the handler stops and nothing is sent.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            OutputDebugInfoStr(false, "红增益滚动条的值:" + hScrollBar_RGain.Value.ToString());
            if (!CaculateShowAndSendGainInfo(hScrollBar_RGain.Value))
            {
                return ;
            }
            if (e != null && e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // Only the red gain is stored in the model, but the full three-channel buffer is
                // written to the hardware.
                _colorTemBrightInfo.RedGain = _sendGainInfo.RedGain;
                SendConfigRegisterWrite(_sendGainInfo);
            }
        } 
        #endregion

        #region 绿色色温滚动条值改变时触发事件
        /// <summary>
        /// Same flow as the red gain handler. On EndScroll only GreenGain is copied into the model
        /// before the whole buffer is sent.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            OutputDebugInfoStr(false, "绿增益滚动条的值:" + hScrollBar_GGain.Value.ToString());
            if (!CaculateShowAndSendGainInfo(hScrollBar_GGain.Value))
            {
                return ;
            }
            //如果滚动条松开时产生过滚动事件
              if (e != null && e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return ;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return ;
                }
                _colorTemBrightInfo.GreenGain = _sendGainInfo.GreenGain;
                SendConfigRegisterWrite(_sendGainInfo);
            }
        } 
        #endregion

        #region 蓝色色温滚动条值改变时触发事件
        /// <summary>
        /// Same flow as the red gain handler. On EndScroll only BlueGain is copied into the model
        /// before the whole buffer is sent.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            OutputDebugInfoStr(false, "蓝增益滚动条的值:" + hScrollBar_BGain.Value.ToString());
            if (!CaculateShowAndSendGainInfo(hScrollBar_BGain.Value))
            {
                return ;
            }
            //如果滚动条松开时产生过滚动事件
            if (e != null && e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return ;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return ;
                }
                _colorTemBrightInfo.BlueGain = _sendGainInfo.BlueGain;
                SendConfigRegisterWrite(_sendGainInfo);
            }
        } 
        #endregion

        #region 红色色温文本框值改变时触发事件
        /// <summary>
        /// Typing only marks the text as changed. The value is applied on Enter or when focus
        /// leaves the box.
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        #endregion

        #region 绿色色温文本框值改变时触发事件
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        } 
        #endregion

        #region 蓝色色温文本框值改变时触发事件
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        #endregion

        #region 红色色温文本框失去焦点时触发事件
        /// <summary>
        /// Applies typed text once. The flag is cleared first, and the Enter handler is then called
        /// with null arguments, which it does not use.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus( object sende, EventArgs e )
        {
            if ( _textValueIsChanged )
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent( null, null );
            }
        } 
        #endregion

        #region 绿色色温文本框失去焦点时触发事件
        private void floatNumberTextbox_GreenGain_LostFocus( object sende, EventArgs e )
        {
            if ( _textValueIsChanged )
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent( null, null );
            }
        } 
        #endregion

        #region 蓝色色温文本框失去焦点时触发事件
        private void floatNumberTextbox_BlueGain_LostFocus( object sende, EventArgs e )
        {
            if ( _textValueIsChanged )
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent( null, null );
            }
        } 
        #endregion

        #region 红色色温文本框回车时触发事件
        /// <summary>
        /// Turns the typed percentage into the nearest gain step, moves the bar, and then raises a
        /// synthetic EndScroll. Typed values therefore go through the same compute, check and send
        /// path as a finished drag.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resCurrentStep = 0;
            
            float redGain = 0f;
            
            // Empty text shows a message and stops. Non-numeric text stops without a message, and
            // the bar and hardware are left unchanged.
            if ( !GetGainStepBySetting(floatNumberTextbox_RedGain.Text, redGain, out resCurrentStep ) ) {
                return ;
            }
            hScrollBar_RGain.Value = resCurrentStep;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, resCurrentStep));
            
        } 
        #endregion

        #region 绿色色温文本框回车时触发事件
        /// <summary>
        /// Green version of the typed-gain path: find the nearest step, move the bar, then send
        /// through a synthetic EndScroll.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resCurrentStep = 0;
           
            float greenGain = 0f;
            if ( !GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, greenGain, out resCurrentStep ) ) {
                return ;
            }
            hScrollBar_GGain.Value = resCurrentStep;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, resCurrentStep));
        } 
        #endregion

        #region 蓝色色温文本框回车时触发事件
        /// <summary>
        /// Blue version of the typed-gain path: find the nearest step, move the bar, then send
        /// through a synthetic EndScroll.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resCurrentStep = 0;
           
            float blueGain = 0f;
            
            if ( !GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, blueGain, out resCurrentStep ) ) {
                return ;
            }
              hScrollBar_BGain.Value = resCurrentStep;
              hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, resCurrentStep));
        }
        #endregion

        #region 默认值按钮点击触发事件
        /// <summary>
        /// 默认值按钮点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // The bars and text boxes are reset to the chip default before the checks run, so they
            // change even if sending is then refused. The reset also refills `_sendGainInfo`
            // through the null-argument scroll calls, so the buffer sent below holds the default
            // values.
            GetDefaulCurrentGainStep( _curDisplayChipInfo.ChipType );

            if ( !DetectSeverWhenSetInfo() )
            {
                return ;
            }
            if ( !DetectScreenInfoIsValid( false ) )
            {
                return ;
            }
            SendConfigRegisterWrite( _sendGainInfo );
        }
        #endregion
        #endregion

        #region Public功能函数

        #region 更新字体
        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="windowFont"></param>
        /// <returns></returns>
        public bool UpdateFont( Font windowFont )
        {
            Form_ProfessorSetting.FontAdjuster.UpdateFont( windowFont );

            // Returns true whatever the font.
            return true;
        }

        #endregion

        #region 更新显示语言
        /// <summary>
        /// 更新显示语言
        /// </summary>
        /// <param name="fileName"></param>
        private void UpdateLanguage( string fileName )
        {
            //更新显示语言
            MultiLanguageUtils.UpdateLanguage( fileName, this );

            // Passes the language table to the view model as well, so its messages use the same
            // language.
            if ( null != _viewModel ) {
                _viewModel.UpdateLanguage( Form_ProfessorSetting.HsLangTable, null );
                
            }
        }
        #endregion


        #region 更新工程模式
        /// <summary>
        /// 更新工程模式
        /// </summary>
        /// <param name="info"></param>
        public void Initialize(ColorTempBrightInfo info)
        {
            // A null model changes nothing.
            if (info == null)
            {
                return;
            }
            //红色色温滚动条
             UpdateGain( (int)info.RedGain, (int)info.GreenGain, (int)info.BlueGain );
            // Gains are applied before brightness. Each step sends to hardware only when
            // `_isSendCfgToHW` is true.
            UpdateBright( info.RedBright, info.GreenBright, info.BlueBright );
          
                // Removing a handler that was never added does nothing, so unsubscribing before
                // subscribing leaves exactly one LostFocus handler per box however many times
                // Initialize runs.
                numberTextBox_RedBright.LostFocus -= numberTextBox_RedBright_LostFocus;
                numberTextBox_GreenBright.LostFocus -= numberTextBox_GreenBright_LostFocus;
                numberTextBox_BlueBright.LostFocus -= numberTextBox_BlueBright_LostFocus;

                numberTextBox_RedBright.LostFocus += numberTextBox_RedBright_LostFocus;
                numberTextBox_GreenBright.LostFocus += numberTextBox_GreenBright_LostFocus;
                numberTextBox_BlueBright.LostFocus += numberTextBox_BlueBright_LostFocus;

                floatNumberTextbox_RedGain.LostFocus -= floatNumberTextbox_RedGain_LostFocus;
                floatNumberTextbox_GreenGain.LostFocus -= floatNumberTextbox_GreenGain_LostFocus;
                floatNumberTextbox_BlueGain.LostFocus -= floatNumberTextbox_BlueGain_LostFocus;

                floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
                floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
                floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;
        }
        /// <summary>
        /// 修改亮度信息
        /// </summary>
        /// <param name="redBright"></param>
        /// <param name="greenBright"></param>
        /// <param name="blueBright"></param>
        private void UpdateBright(byte redBright, byte greenBright, byte blueBright)
        {
            // HScrollBar throws ArgumentOutOfRangeException outside Minimum to Maximum. A byte
            // value always fits the designer range of 0 to 255.
            hScrollBar_RBrightValue.Value = redBright;
            hScrollBar_GBrightValue.Value = greenBright;
            hScrollBar_BBrightValue.Value = blueBright;


            // When sending is enabled, each channel is sent through its own EndScroll. Otherwise
            // null arguments only refresh the text and labels.
            if (_isSendCfgToHW)
            {
                hScrollBar_RBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RBrightValue.Value));
                hScrollBar_GBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GBrightValue.Value));
                hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BBrightValue.Value));

            }
            else
            {
                hScrollBar_RBrightValue_Scroll(null, null);
                hScrollBar_GBrightValue_Scroll(null, null);
                hScrollBar_BBrightValue_Scroll(null, null);

            }
        }

        /// <summary>
        /// 修改电流增益信息
        /// </summary>
        /// <param name="redGain"></param>
        /// <param name="greenGain"></param>
        /// <param name="blueGain"></param>
        private void UpdateGain(int redGain, int greenGain, int blueGain)
        {
            //如果是新芯片的情况
            if ( _curDisplayChipInfo.IsNewChip )
            {
                // New chips use NewChipGain's step table instead of DriverChipInfo.
                UpDateGainNew( redGain, greenGain, blueGain );
                return;
            }
            //老芯片的情况
            if ( null == _curDisplayChipInfo.DriverChipInfo )
            {
                return;
            }
            int resCurrentStep = 0;
            float resCurrentGain = 0;

            if ( null == _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo )
            {
                return;
            }

            // Converts a register value into a bar step; the matching gain value is not used here.
            // Each bar keeps its own step.
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain( redGain, out resCurrentStep, out resCurrentGain );
            hScrollBar_RGain.Value = resCurrentStep;

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain( greenGain, out resCurrentStep, out resCurrentGain );
            hScrollBar_GGain.Value = resCurrentStep;

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain( blueGain, out resCurrentStep, out resCurrentGain );
            hScrollBar_BGain.Value = resCurrentStep;

                // As in UpdateBright, EndScroll sends each channel, and null arguments only
                // refresh the display and `_sendGainInfo`.
                if (_isSendCfgToHW)
                {
                    hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
                    hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GGain.Value));
                    hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BGain.Value));

                }
                else
                {
                    hScrollBar_RGain_Scroll(null, null);
                    hScrollBar_GGain_Scroll(null, null);
                    hScrollBar_BGain_Scroll(null, null);

                }
            
        }

        private void UpDateGainNew( int redGain, int greenGain, int blueGain )
        {
            // Guard for direct callers. NewChipGain must already be set whenever IsNewChip is
            // true, because it is read without a null check below.
            if ( !_curDisplayChipInfo.IsNewChip )
            {
                return;
            }

            int resCurrentStep = 0;
            float resCurrentGain = 0;

            if ( null == _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo )
            {
                return;
            }

            // Maps each channel's register value to a step in the new chip's table and moves that
            // bar.
            _curDisplayChipInfo.NewChipGain.NewChipGain.GetStepCurrentGain( redGain, out resCurrentStep, out resCurrentGain );
            hScrollBar_RGain.Value = resCurrentStep;

            _curDisplayChipInfo.NewChipGain.NewChipGain.GetStepCurrentGain( greenGain, out resCurrentStep, out resCurrentGain );
            hScrollBar_GGain.Value = resCurrentStep;

            _curDisplayChipInfo.NewChipGain.NewChipGain.GetStepCurrentGain( blueGain, out resCurrentStep, out resCurrentGain );
            hScrollBar_BGain.Value = resCurrentStep;

            // Sends or only refreshes, following the same rule as the older path.
            if ( _isSendCfgToHW )
            {
                hScrollBar_RGain_Scroll( this, new ScrollEventArgs( ScrollEventType.EndScroll, hScrollBar_RGain.Value ) );
                hScrollBar_GGain_Scroll( this, new ScrollEventArgs( ScrollEventType.EndScroll, hScrollBar_GGain.Value ) );
                hScrollBar_BGain_Scroll( this, new ScrollEventArgs( ScrollEventType.EndScroll, hScrollBar_BGain.Value ) );

            }
            else
            {
                hScrollBar_RGain_Scroll( null, null );
                hScrollBar_GGain_Scroll( null, null );
                hScrollBar_BGain_Scroll( null, null );

            }
        }
        #endregion
        #endregion

        #region Private功能函数
        #region 发送部分
        #region 设置红色亮度
        /// <summary>
        /// 设置红色亮度
        /// </summary>
        /// <param name="sendData"></param>
        private void SendRedBrightness(byte sendData)
        {
            // Checks the server again even though the scroll handler already did. A null display
            // also stops the send.
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            
            PackageRequestWriteData request = null;
            // Each key is passed as the port name. Every sender and port pair behind it gets a red
            // write and then a VRed write with the same value, both to the scan board broadcast
            // address.
            foreach ( string comport in _curAllScreenPortAddrDic.Keys )
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[comport].Count; i++)
                {
                    request = TGProtocolParser.SetRedBrightness(comport, 
                    _curAllScreenPortAddrDic[comport][i].SenderIndex,
                    _curAllScreenPortAddrDic[comport][i].PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    StaticValue.SendRedBrightTag,
                     false, 
                     sendData,
                     SetBeginRequest, 
                     SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    //发送VRed亮度信息
                    request = TGProtocolParser.SetVRedBrightness(comport, _curAllScreenPortAddrDic[comport][i].SenderIndex, 
                    _curAllScreenPortAddrDic[comport][i].PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    StaticValue.SendVRedBrightTag, false, sendData,
                     SetBeginRequest, SetCompleteRequestWriteData);
                    // The VRed write carries the same brightness byte as the red write.
                    _serverProxy.SendRequestWriteData(request);
                    //发送冗余卡信息
                   if (_redundancyInfoDicDic.ContainsKey(comport))
                    {//有此发送卡中存在冗余卡信息，可以继续查找发送卡序号+横杠+网口序号+横杠+作为key是否存在
                        // `_redundancyInfoDicDic` must already have been built through
                        // SenderRedundancyDic, because it is read without a null check. The key is
                        // built from the master sender and port.
                        string curRedundStrKey = "";
                        curRedundStrKey = GetRedundancyAddStr(
                                _curAllScreenPortAddrDic[comport][i].SenderIndex,
                                _curAllScreenPortAddrDic[comport][i].PortIndex);
                        if (_redundancyInfoDicDic[comport].ContainsKey(curRedundStrKey))
                        {//当前对应的字典中存在以此发送卡序号+横杠+网口序号+横杠+为key的冗余信息
                            // The backup sender and port receive the same red and VRed pair as the
                            // master.
                            request = TGProtocolParser.SetRedBrightness(comport,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendRedBrightTag, false, sendData,
                                SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                            //发送VRed亮度信息
                            request = TGProtocolParser.SetVRedBrightness(comport,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendVRedBrightTag, false, sendData,
                                SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                        
                        }
                    }
                }
            }
            
            // Marks the adjustment as unsaved after all requests are queued.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        } 
        #endregion

        #region 发送绿色亮度
        /// <summary>
        /// 发送绿色亮度
        /// </summary>
        /// <param name="sendData"></param>
        private void SendGreenBrightness(byte sendData)
        {
            // Same fan-out as the red send, including backup ports, but green has a single write
            // with no VRed counterpart.
            if (!DetectSeverWhenSetInfo())
            {
                return ;
            }

            if (_physicalDisplayInfo == null)
            {
                return ;
            }
            
            PackageRequestWriteData request = null;
            foreach ( string comport in _curAllScreenPortAddrDic.Keys )
            {
                for ( int i = 0; i < _curAllScreenPortAddrDic[comport].Count; i++ )
                {
                    request = TGProtocolParser.SetGreenBrightness(comport, 
                    _curAllScreenPortAddrDic[comport][i].SenderIndex,
                    _curAllScreenPortAddrDic[comport][i].PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    StaticValue.SendGreenBrightTag, false, sendData,
                    SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                  
                   if (_redundancyInfoDicDic.ContainsKey(comport))
                    {//有此发送卡中存在冗余卡信息，可以继续查找发送卡序号+横杠+网口序号+横杠+作为key是否存在
                        string curRedundStrKey = "";
                        curRedundStrKey = GetRedundancyAddStr(
                                _curAllScreenPortAddrDic[comport][i].SenderIndex,
                                _curAllScreenPortAddrDic[comport][i].PortIndex);
                        if (_redundancyInfoDicDic[comport].ContainsKey(curRedundStrKey))
                        {//当前对应的字典中存在以此发送卡序号+横杠+网口序号+横杠+为key的冗余信息
                            request = TGProtocolParser.SetGreenBrightness(comport,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendGreenBrightTag, false, sendData,
                                SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                        }
                    }
                }
            }
            
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        } 
        #endregion

        #region 发送蓝色亮度
        /// <summary>
        /// 发送蓝色亮度
        /// </summary>
        /// <param name="sendData"></param>
        private void SendBlueBrightness(byte sendData)
        {
            // Same fan-out as the green send, for blue.
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            
            PackageRequestWriteData request = null;

            foreach ( string comport in _curAllScreenPortAddrDic.Keys )
            {
                for ( int i = 0; i < _curAllScreenPortAddrDic[comport].Count; i++ )
                {
                    request = TGProtocolParser.SetBlueBrightness(comport, 
                        _curAllScreenPortAddrDic[comport][i].SenderIndex,
                        _curAllScreenPortAddrDic[comport][i].PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendBlueBrightTag, false, sendData,
                        SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                   if (_redundancyInfoDicDic.ContainsKey(comport))
                    {//有此发送卡中存在冗余卡信息，可以继续查找发送卡序号+横杠+网口序号+横杠+作为key是否存在
                        string curRedundStrKey = "";
                        curRedundStrKey = GetRedundancyAddStr(
                                _curAllScreenPortAddrDic[comport][i].SenderIndex,
                                _curAllScreenPortAddrDic[comport][i].PortIndex);
                        if (_redundancyInfoDicDic[comport].ContainsKey(curRedundStrKey))
                        {//当前对应的字典中存在以此发送卡序号+横杠+网口序号+横杠+为key的冗余信息
                            request = TGProtocolParser.SetBlueBrightness(comport,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendBlueBrightTag, false, sendData,
                                SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                        }
                    }
                }
            }
           
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        } 
        #endregion

        #region 发送增益值
        private void SendConfigRegisterWrite( GainInfo sendGainInfo ) {

            // New chips are handed off before any check here, because the new path runs its own
            // server and display checks.
            if ( _curDisplayChipInfo.IsNewChip )
            {
                SendConfigRegisterWriteNew( sendGainInfo );
                return;
            }
            if ( !DetectSeverWhenSetInfo() )
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }

            // Without a register layout for the chip, nothing is sent.
            if ( null == _chipRegistorInfo ) {
                
                return ;
            }
            // The four gains are written into the register layout, with VRed taken from red by
            // CaculateShowAndSendGainInfo, and then serialized.
            _chipRegistorInfo.RedGain = sendGainInfo.RedGain;
            _chipRegistorInfo.GreenGain = sendGainInfo.GreenGain;
            _chipRegistorInfo.BlueGain = sendGainInfo.BlueGain;
            _chipRegistorInfo.VRedGain  = sendGainInfo.VRedGain;
            _gainDataBytes = _chipRegistorInfo.ToBytes();
            // The six listed chip types replace the first serialization with their second register
            // layout.
            if ( _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 || 
                _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237 ||
                _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153 ||
                _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P)
            {
                _gainDataBytes = _chipRegistorInfo.ToBytesSecondReg();
            }
            OutputDebugInfoStr( false, "准备开始发送电流增益信息-,RedGain:" + sendGainInfo.RedGain.ToString() + 
                ",GreenGain:" + sendGainInfo.GreenGain.ToString() + ",BlueGain:" + sendGainInfo.BlueGain.ToString()
                + ",VRedGain:" + sendGainInfo.VRedGain.ToString() );
            PackageRequestWriteData request = null;
            // Command choice for the same six chip types: they always use SetConfigRegisterWrite3.
            // Other chips use SetConfigRegister when IsExtendCfgCmd is false and
            // SetConfigRegisterWriteType2 when it is true.
            foreach ( string comport in _curAllScreenPortAddrDic.Keys )
            {
                for ( int i = 0; i < _curAllScreenPortAddrDic[comport].Count; i++ )
                {
                    if (!_chipRegistorInfo.IsExtendCfgCmd)
                    {
                        if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                            _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                            _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153 ||
                            _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237 ||
                            _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P ||
                            _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050)
                        {//ICN2053芯片配置命令
                            request = TGProtocolParser.SetConfigRegisterWrite3(comport,
                            _curAllScreenPortAddrDic[comport][i].SenderIndex,
                            _curAllScreenPortAddrDic[comport][i].PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                            SetBeginRequest, SetCompleteRequestWriteData);
                        }
                        else
                        {//老芯片的配置命令
                            request = TGProtocolParser.SetConfigRegister(comport,
                            _curAllScreenPortAddrDic[comport][i].SenderIndex,
                            _curAllScreenPortAddrDic[comport][i].PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                            SetBeginRequest, SetCompleteRequestWriteData);
                        }
                    }
                    else 
                    {//扩展配置芯片命令
                       if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                           _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                           _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                           _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153 ||
                           _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237||
                           _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P)
                       {//ICN2053芯片配置命令
                            request = TGProtocolParser.SetConfigRegisterWrite3(comport,
                            _curAllScreenPortAddrDic[comport][i].SenderIndex,
                            _curAllScreenPortAddrDic[comport][i].PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                            SetBeginRequest, SetCompleteRequestWriteData);
                        }
                        else
                        {
                            request = TGProtocolParser.SetConfigRegisterWriteType2(comport, 
                                _curAllScreenPortAddrDic[comport][i].SenderIndex,
                                _curAllScreenPortAddrDic[comport][i].PortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                                    SetBeginRequest, SetCompleteRequestWriteData);
                        }
                    }
                    // One request per sender and port pair, all carrying the same
                    // `_gainDataBytes`.
                    _serverProxy.SendRequestWriteData(request);
                   // A port with a backup repeats the write on the backup sender and port, using
                   // the same command choice as the master.
                   if (_redundancyInfoDicDic.ContainsKey(comport))
                    {//有此发送卡中存在冗余卡信息，可以继续查找发送卡序号+横杠+网口序号+横杠+作为key是否存在
                        string curRedundStrKey = "";
                        curRedundStrKey = GetRedundancyAddStr(
                                _curAllScreenPortAddrDic[comport][i].SenderIndex,
                                _curAllScreenPortAddrDic[comport][i].PortIndex);
                        if (_redundancyInfoDicDic[comport].ContainsKey(curRedundStrKey))
                        {//当前对应的字典中存在以此发送卡序号+横杠+网口序号+横杠+为key的冗余信息
                            if (!_chipRegistorInfo.IsExtendCfgCmd)
                            {
                                if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P)
                                {//ICN2053芯片配置命令
                                    request = TGProtocolParser.SetConfigRegisterWrite3(comport,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                                    SetBeginRequest, SetCompleteRequestWriteData);
                                }
                                else
                                {//老芯片的配置命令
                                    request = TGProtocolParser.SetConfigRegister(comport,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                                    SetBeginRequest, SetCompleteRequestWriteData);
                                }
                            }
                            else
                            {//扩展配置芯片命令
                                if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153 ||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237||
                                    _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P)
                                {//ICN2053芯片配置命令
                                    request = TGProtocolParser.SetConfigRegisterWrite3(comport,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                                    SetBeginRequest, SetCompleteRequestWriteData);
                                }
                                else
                                {
                                    request = TGProtocolParser.SetConfigRegisterWriteType2(comport,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlaveSenderIndex,
                                    _redundancyInfoDicDic[comport][curRedundStrKey].SlavePortIndex,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        StaticValue.SendConfigRegisterTag, false, _gainDataBytes,
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                }
                            
                            }
                            _serverProxy.SendRequestWriteData(request);
                        }
                    }
                }
            }
            // Marks the gain change as unsaved after all requests are queued.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        #endregion

        private void SendConfigRegisterWriteNew( GainInfo sendGainInfo ) {

            // Both a working server connection and a display are required. Otherwise the new-chip
            // gain is neither stored nor sent.
            if ( !( DetectSeverWhenSetInfo() && null != _physicalDisplayInfo ) )
            {
                return;
            }

            if ( !_curDisplayChipInfo.IsNewChip )
            {
                return;
            }

            // The gain is stored in the new chip model, because GetCurrentGainParam builds the
            // register commands from that model.
            _curDisplayChipInfo.NewChipGain.NewChipGain.GainInfo = sendGainInfo;
            // When the chip's extended property takes current gain, the three register values are
            // copied to it as integers. VRed is not passed on.
            if ( null != _curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey &&
                _curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey is ICurrentGainChip ) {
                ( _curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ICurrentGainChip ).RedGain = (int)sendGainInfo.RedGain;
                ( _curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ICurrentGainChip ).GreenGain = (int)sendGainInfo.GreenGain;
                ( _curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ICurrentGainChip ).BlueGain = (int)sendGainInfo.BlueGain;
            }
            OutputDebugInfoStr( false, "准备开始发送电流增益信息-,RedGain:" + sendGainInfo.RedGain.ToString() +
                ",GreenGain:" + sendGainInfo.GreenGain.ToString() + ",BlueGain:" + sendGainInfo.BlueGain.ToString()
                + ",VRedGain:" + sendGainInfo.VRedGain.ToString() );

            #region 发送新增益
            SendNewChipGain();
            #endregion
            if ( null != _saveDataToHWInfo ) {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }

        /// <summary>
        /// Sends every register command from the new chip model to every port. This path does not
        /// look up backup ports.
        /// </summary>
        private void SendNewChipGain() {
            List<RegisterCmdInfo> redGroup = _curDisplayChipInfo.NewChipGain.NewChipGain.GetCurrentGainParam( );
            // A null or empty command list sends nothing.
            if ( null == redGroup || redGroup.Count <= 0 ) {
                return ;
            }

            foreach ( KeyValuePair<string, List<ScreenPortAddrInfo>> comPortListInfo in _curAllScreenPortAddrDic ) {
                string comPort = comPortListInfo.Key;
                List<ScreenPortAddrInfo> senderPortInfoList = comPortListInfo.Value;
                foreach ( ScreenPortAddrInfo senderPortInfo in senderPortInfoList ) {
                    byte senderIndex = senderPortInfo.SenderIndex;
                    byte portIndex = senderPortInfo.PortIndex;
                    foreach ( RegisterCmdInfo cmdInfo in redGroup ) {
                        // Null commands in the list are skipped, and the rest are sent in list
                        // order.
                        if ( null == cmdInfo ) {
                            continue;
                        }
                        SendGroupGainInfo( comPort, senderIndex, portIndex, cmdInfo );
                    }
                }
            }
        }

        private void SendGroupGainInfo( string comPort, byte senderIndex, byte portIndex, RegisterCmdInfo param ) {
            // Builds the write request directly. The register's high and low address bytes come
            // from the command, and the payload length is taken from RegisterData.Length. It goes
            // to the scan board broadcast address behind the given sender and port.
            PackageRequestWriteData request = new PackageRequestWriteData( comPort, 0xFE, senderIndex, 0x01, portIndex, 
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, param.Address.HightAddress, param.Address.LowAddress, 0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendConfigRegisterTag, false, param.RegisterData, param.RegisterData.Length,
                SetBeginRequest, SetCompleteRequestWriteData );
            _serverProxy.SendRequestWriteData( request );
        }

        /// <summary>
        /// Writes one register command with SetConfigRegisterWriteType2 to the broadcast address
        /// behind one sender and port.
        /// </summary>
        private void SendThirdGroupGain( string comPort, byte senderIndex, byte portIndex, RegisterCmdInfo param ) {
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterWriteType2( comPort,
                senderIndex, portIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendConfigRegisterTag, false, param.RegisterData,
                SetBeginRequest, SetCompleteRequestWriteData );
            _serverProxy.SendRequestWriteData( request );
        }

        /// <summary>
        /// Writes one register command with SetConfigRegisterWrite3 to the broadcast address behind
        /// one sender and port.
        /// </summary>
        private void SendSecondGroupGain( string comPort, byte senderIndex, byte portIndex, RegisterCmdInfo param ) {
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterWrite3( comPort,
                senderIndex, portIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendConfigRegisterTag, false, param.RegisterData,
                SetBeginRequest, SetCompleteRequestWriteData );
            _serverProxy.SendRequestWriteData( request );
        }

        /// <summary>
        /// Writes one register command with SetConfigRegister to the broadcast address behind one
        /// sender and port.
        /// </summary>
        private void SendFirstGroupGain( string comPort, byte senderIndex, byte portIndex, RegisterCmdInfo param ) {
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister( comPort,
                senderIndex, portIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                StaticValue.SendConfigRegisterTag, false, param.RegisterData,
                SetBeginRequest, SetCompleteRequestWriteData );
            _serverProxy.SendRequestWriteData( request );
        }


        #endregion
        #region 处理改变电流增益的工作
        #region 初始化支持增益列表
        /// <summary>
        /// 初始化支持增益列表
        /// </summary>
        private void InitCurrentGainList()
        {//先以256个为主
            // Builds a 256-entry identity table in which step i has gain i and register value i,
            // so step 100 maps to gain 100 and register 100.
            if ( null == _curDisplayChipInfo.DriverChipInfo ) {
                return;
            }
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping registorGain = null;
            {
                for ( int i = 0; i <= 255; i++ )
                {
                    registorGain = new RegistorGainMapping();
                    registorGain.CurrentGain = i;
                    registorGain.RegistorValue = i;
                    _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add( i, registorGain );
                }
            }

        }
        #endregion

        #region 更新显示器增益区间
        /// <summary>
        /// 获取电流增益最大值
        /// </summary>
        public void GetCurrentGainMaxValue(ChipType getChipType)
        {
            // New chips with NewChipGain take the new-table path.
            if ( _curDisplayChipInfo.IsNewChip && null != _curDisplayChipInfo.NewChipGain )
            {
                GetCurrentGainMaxValueNew( getChipType );
                return;
            }
            // The chip type has to be a key in `_screenGainStepInfoDict`, because the indexer
            // throws KeyNotFoundException otherwise.
            if (_screenGainStepInfoDict[getChipType].CurrentGainStepInfo == null)
            {
                return;
            }
            // Each bar's maximum becomes the table size minus one. A 32-entry table gives steps 0
            // to 31.
            hScrollBar_BGain.Maximum = _screenGainStepInfoDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
            hScrollBar_GGain.Maximum = _screenGainStepInfoDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
            hScrollBar_RGain.Maximum = _screenGainStepInfoDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

            //因为读取到的增益值不等于255，所以要触发滚动条滚动到最大值，相当于滚动了一下
            hScrollBar_RGain_Scroll(null, null);
            // Null-argument scroll calls recompute the text boxes and `_sendGainInfo` for the
            // current bar values without sending.
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        public void GetCurrentGainMaxValueNew(ChipType getChipType )
        {
            if ( _curDisplayChipInfo.IsNewChip && null != _curDisplayChipInfo.NewChipGain )
            {
                if ( null == _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo )
                {
                    return;
                }
                // Same range update as the older path, using the new chip's table size.
                hScrollBar_BGain.Maximum = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping.Count - 1;
                hScrollBar_GGain.Maximum = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping.Count - 1;
                hScrollBar_RGain.Maximum = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping.Count - 1;

                //因为读取到的增益值不等于255，所以要触发滚动条滚动到最大值，相当于滚动了一下
                hScrollBar_RGain_Scroll(null, null);
                // Refreshes the display and `_sendGainInfo` without sending.
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
            }
        }
        #endregion
        #region 获取默认增益列表
        /// <summary>
        /// 获取默认增益列
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStepNew( ChipType getChipType ) {
            if ( _curDisplayChipInfo.IsNewChip && null != _curDisplayChipInfo.NewChipGain ) {
                int greenOrBlueDefaultCurrentStep = 0;
                int redDefaultCurrentStep = 0;
                float defaultCurrentValue = 0f;
                if ( null != _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo ) {
                    // Only the green/blue default step is used, for all three bars. The red
                    // default step and the default value are not applied here.
                    _curDisplayChipInfo.NewChipGain.NewChipGain.GetDefaultGain( out greenOrBlueDefaultCurrentStep, out redDefaultCurrentStep, out defaultCurrentValue );
                    // The range is set before the values so the default step fits inside it. It is
                    // set again afterwards so that its null-argument scroll calls recompute the
                    // text and `_sendGainInfo` from the new values.
                    GetCurrentGainMaxValueNew( getChipType );
                    hScrollBar_RGain.Value = greenOrBlueDefaultCurrentStep;
                    hScrollBar_GGain.Value = greenOrBlueDefaultCurrentStep;
                    hScrollBar_BGain.Value = greenOrBlueDefaultCurrentStep;
                    GetCurrentGainMaxValueNew( getChipType );
                }
                else {
                    // Without a step table, the chip is marked as not supporting gain.
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                }
                // Returns true whenever the new path applies, even when no table existed.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取默认增益列
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // New chips are redirected. Older chips use the per-type table from
            // `_screenGainStepInfoDict`.
            if ( _curDisplayChipInfo.IsNewChip && null != _curDisplayChipInfo.NewChipGain ) {
                return GetDefaulCurrentGainStepNew( getChipType );
            }
            int greenOrBlueDefaultCurrentStep = 0;
            int redDefaultCurrentStep = 0;
            float defaultCurrentValue = 0f;
            if (_screenGainStepInfoDict.ContainsKey(getChipType))
            {
                if ( null != _screenGainStepInfoDict[getChipType].CurrentGainStepInfo )
                {
                    // Same two-pass order as the new path: set the range, set all bars to the
                    // green/blue default step, then set the range again to refresh the text and
                    // `_sendGainInfo`.
                    _screenGainStepInfoDict[getChipType].GetDefaultGain(out greenOrBlueDefaultCurrentStep, out redDefaultCurrentStep, out defaultCurrentValue);

                    GetCurrentGainMaxValue(getChipType);
                    hScrollBar_RGain.Value = greenOrBlueDefaultCurrentStep;
                    hScrollBar_GGain.Value = greenOrBlueDefaultCurrentStep;
                    hScrollBar_BGain.Value = greenOrBlueDefaultCurrentStep;
                    GetCurrentGainMaxValue(getChipType);
                }
                else
                {
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                }
                return true;
            }
            // False means the chip type has no table in `_screenGainStepInfoDict`, and the bars
            // are left unchanged.
            return false;
        }
        #endregion

        #region 计算电流增益红、绿、蓝
        /// <summary>
        /// 计算电流增益
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        private bool CaculateShowAndSendGainInfo(int operHcrollBarValue)
        {
            // The three resistance values stay 0 and are only passed through.
            string strCurrentGain = "";
            float resShowValue = 0;
            float redResistanceValue = 0;
            float greenResistanceValue = 0;
            float blueResistanceValue = 0;
            //如果是同步的情况下，三个滚动条使用操作的值
            if (checkBox_GainSynchronous.Checked)
            {
                // With sync on, the value of the bar that moved is copied to all three bars first.
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }
            // Each channel's step yields a display gain for its text box and a register value for
            // `_sendGainInfo`. The first failure stops the method, leaving earlier channels
            // already updated.
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, redResistanceValue, out resShowValue, out _sendGainInfo.RedGain))
            {
                return false;
            }
            strCurrentGain = GetCurrentDisplayStr(resShowValue);
            floatNumberTextbox_RedGain.Text = strCurrentGain;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenResistanceValue, out resShowValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            strCurrentGain = GetCurrentDisplayStr(resShowValue);
            floatNumberTextbox_GreenGain.Text = strCurrentGain;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResistanceValue, out resShowValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            strCurrentGain = GetCurrentDisplayStr(resShowValue);
            floatNumberTextbox_BlueGain.Text = strCurrentGain;

            // VRed always follows red.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            
            return true;
        }
        #endregion

        #region 结合阻值计算电流增益
        /// <summary>
        /// 结合阻值计算电流增益
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            // Both outputs are 0 on any failure path.
            showValue = 0;
            sendValue = 0;

            //获取第几个增益值
            if ( _curDisplayChipInfo.IsNewChip || null != _curDisplayChipInfo.NewChipGain ) {
                // Either flag sends the call to the new path, which itself requires both flags.
                return GetShowAndSendCurrentGainNew( scrollValue, resistanceValue, out showValue, out sendValue );
            }

            // An unknown chip type, a missing driver chip or a missing step table makes the method
            // return false, which stops the caller before any send.
            if ( _curDisplayChipInfo.ChipType == ChipType.Unknown )
            {//如果芯片未知直接返回
                return false;
            }
            if ( null == _curDisplayChipInfo.DriverChipInfo )
            {//如果芯片未知直接返回
                return false;
            }

            if ( null == _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo )
            {
                return false;
            }

            int currentStep = GetGainStepFromList(scrollValue);

            // The step indexes the mapping, which must contain it. If step 10 maps to gain 0.5 and
            // register 40, the text box shows "50.00" and 40 is sent.
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[currentStep].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[currentStep].RegistorValue;
            return true;
        }

        /// <summary>
        /// 获取调色温时第几步增益值
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        private bool GetShowAndSendCurrentGainNew( int scrollValue, float resistanceValue, out float showValue, out ushort sendValue ) {
            showValue = 0;
            sendValue = 0;

            //获取第几个增益值
            if ( !_curDisplayChipInfo.IsNewChip || null == _curDisplayChipInfo.NewChipGain ) {
                return false;
            }

            // Without confirmed chip read and gain support, no value is produced.
            if ( !_curDisplayChipInfo.ReadChipSucAndSupportGain ) {
                return false;
            }

            int currentStep = GetGainStepFromList( scrollValue );
            // Reads the display gain and register value for the clamped step from the new chip's
            // table.
            showValue = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping[currentStep].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping[currentStep].RegistorValue;
            return true;
        }
        #endregion

        #region 获取当前电流增益显示字符串
        /// <summary>
        /// 获取当前电流增益显示字符串
        /// </summary>
        /// <param name="fCurrentGain"></param>
        /// <returns></returns>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            string curCurrentGain = fCurrentGain.ToString();
            // The gain is a fraction shown as a percentage with two decimals, so 0.855 becomes
            // "85.50". The decimal separator follows the current culture.
            curCurrentGain = (fCurrentGain * 100).ToString("f2");
            return curCurrentGain;
        }
        #endregion

        #region 获取指定增益阶梯
        /// <summary>
        /// 获取滚动条当前代表的增益阶梯值
        /// </summary>
        /// <param name="scrollBarValue"></param>
        /// <returns></returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if ( _curDisplayChipInfo.IsNewChip || null != _curDisplayChipInfo.NewChipGain ) {
                return GetGainStepFromListNew( scrollBarValue );
            }
            // Without driver chip info, step 0 is returned.
            if ( null == _curDisplayChipInfo.DriverChipInfo ) {
                return 0;
            }
            if ( null == _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo )
            {
                InitCurrentGainList();
            }
            // Only the upper end is clamped. With TotalStep 64, a bar value of 70 becomes 63. Bar
            // values are never below 0.
            if ( scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep )
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        /// <summary>
        /// 获取滚动条当前代表的增益阶梯值
        /// </summary>
        /// <param name="scrollBarValue"></param>
        /// <returns></returns>
        private int GetGainStepFromListNew( int scrollBarValue ) {
            // Step 0 is returned when the new path does not apply.
            if ( !_curDisplayChipInfo.IsNewChip || null == _curDisplayChipInfo.NewChipGain ) {
                return 0;
            }

            if ( !_curDisplayChipInfo.ReadChipSucAndSupportGain ) {
                InitCurrentGainList();
            }
            // Clamps to the new table's last step, with the same rule as the older path.
            if ( scrollBarValue >= _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.TotalStep ) {
                scrollBarValue = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }
        #endregion

        #region 获取根据设置的电流确实的阶梯值，实际电流值和寄存器值
        /// <summary>
        /// 获取根据设置的电流确定的阶梯值
        /// </summary>
        /// <param name="setCurrent"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="currentStepIndex"></param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty text shows a localized message and returns false, so the bar stays where it
            // is.
            if (setCurrent == "")
            {//增加空值判断
                string emptyCurrentInfoStr = Form_ProfessorSetting.GetLangControlText("CurrentIsNotEmpty","电流值不能为空，请重新输入!");

                CustomMessageBox.ShowTopMostCustomMessageBox( ParentForm, emptyCurrentInfoStr, "",MessageBoxButtons.OK,
                                                                        MessageBoxIconType.Information);
                return false;
            }
           
             float fCurrentSet = 0;
             // Text that is not a number returns false without a message.
             if (!float.TryParse(setCurrent, out fCurrentSet))
             {
                 return false;
             }
             float fResCurrentValue = 0;
  
            bool isStepIndexFind = false;

            // The box holds a percentage, so "85" becomes 0.85, which is compared with the
            // CurrentGain values in the table.
            fResCurrentValue = fCurrentSet / 100;

            OutputDebugInfoStr(false, "由于未使用电阻调节，所以电流增益为设置的值除以100:" + fResCurrentValue.ToString());
            // Uses DriverChipInfo's table by default and the new chip's table when NewChipGain is
            // set and IsNewChip is true.
            Dictionary<int,RegistorGainMapping> curGainMap = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            if ( null!= _curDisplayChipInfo.NewChipGain && _curDisplayChipInfo.IsNewChip ) {
                curGainMap = _curDisplayChipInfo.NewChipGain.NewChipGain.CurrentGainStepInfo.GainStepMapping;

            }

            // The table's keys are expected to run from 0 to Count - 1, because the next entry is
            // read as key + 1. An exact match, the last key, or a value below the first entry
            // returns that key directly.
            foreach (int key in curGainMap.Keys)
            {
                RegistorGainMapping curRegistorMapping = curGainMap[key];

                RegistorGainMapping nextRegistorMapping = new RegistorGainMapping();
                if (key < curGainMap.Count - 1)
                {
                    nextRegistorMapping = curGainMap[key + 1];
                }
                if (fResCurrentValue == curRegistorMapping.CurrentGain ||
                    key == curGainMap.Count - 1||
                    (key == 0 && fResCurrentValue < curRegistorMapping.CurrentGain))
                {//找到相等的值或者是最后一个
                    currentStepIndex = key;
                    OutputDebugInfoStr(false, "获取的增益滚动条的值为" + key.ToString());
                    isStepIndexFind = true;
                    return true;
                }
                // Between two entries the nearer one wins, and a tie goes to the upper step. With
                // 0.80 at step 5, 0.90 at step 6 and input 0.86, the distances are 0.06 and 0.04,
                // so the result is step 6.
                if ( fResCurrentValue > curRegistorMapping.CurrentGain && fResCurrentValue < nextRegistorMapping.CurrentGain )
                {
                    int sameValue = (Math.Abs(curRegistorMapping.CurrentGain - fResCurrentValue) < Math.Abs(nextRegistorMapping.CurrentGain - fResCurrentValue)) ? key : (key + 1);
                    currentStepIndex = sameValue;
                    OutputDebugInfoStr( false, "获取的增益滚动条的值为" + sameValue.ToString());

                    isStepIndexFind = true;
                    return true;
                }
            }
            // Reached only when the table is empty, because the last key always matches. The
            // result is then the bar's Minimum, and the method still returns true.
            if (!isStepIndexFind)
            {
                currentStepIndex = hScrollBar_RGain.Minimum;
            }
            return true;
        }
        #endregion
        #endregion

        #region 处理设置参数的回调
        #region 处理开始请求
        /// <summary>
        /// 处理开始请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Logs the request tag when the server starts a request.
            OutputDebugInfoStr(false, "开始发送显示屏调节信息" + e.Request.Tag);
        }
        #endregion 处理开始请求

        #region 处理数据完成请求
        /// <summary>
        /// 处理数据完成请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetCompleteRequestWriteData(object sender, CompletePackageRequestEventArgs e)
        {
            try
            {
                // The completion can arrive on another thread. In that case the handler re-invokes
                // itself on the UI thread with the same arguments.
                if (!this.InvokeRequired)
                {
                    // Success requires the packing, communication and acknowledgement results all
                    // to be SUCCESS. On success the payload is logged as hex; otherwise the three
                    // statuses are logged.
                    if (e.Request.PackResult == PackageResults.SUCCESS
                        && e.Request.CommResult == CommResults.SUCCESS
                        && e.Request.AckCode == (byte)AckResults.SUCCESS)
                    {
                        PackageRequestWriteData tmpRequest = (PackageRequestWriteData)e.Request;
                        // The broadcast flag only changes the wording of the log line.
                        if (tmpRequest.bBroadcast)//广播
                        {
                            DisplaySendInfo("广播发送数据成功====", e.Request.Tag, e.Request.DesAddr, e.Request.PortAddr,
                                e.Request.ScanBoardAddr, Converts.ByteArrayToHexString(tmpRequest.Data));
                        }
                        else
                        {
                            DisplaySendInfo("非广播发送数据成功====", e.Request.Tag, e.Request.DesAddr, e.Request.PortAddr,
                                e.Request.ScanBoardAddr, Converts.ByteArrayToHexString(tmpRequest.Data));
                        }
                    }
                    else
                    {
                        string ackStatus = "PackResult:" + e.Request.PackResult.ToString() + ",CommResult:" + e.Request.CommResult.ToString()
                            + ",AckCode:" + ((AckResults)e.Request.AckCode).ToString();
                        DisplaySendInfo("发送数据失败XXXX", e.Request.Tag, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, ackStatus);
                    }
                }
                else
                {
                    CompletePackageRequestEventHandler ucDelegate = new CompletePackageRequestEventHandler(SetCompleteRequestWriteData);
                    Invoke(ucDelegate, new object[2] { sender, e });
                }
            }
            catch (Exception err)
            {
                // Any exception while handling the completion is written to the debug log and not
                // rethrown.
                OutputDebugInfoStr(false, "处理设置数据完成事件时异常:" + err.Message);
            }
        }
        #endregion 处理数据完成请求
        #endregion

        #region 工厂模式文件存取
        #region 设置配置文件存放的路径
        /// <summary>
        /// 设置配置文件存放的路径
        /// </summary>
        private void SetConfigInfo(string screenSn)
        {
            char[] splitChar = { '-' };

            // A serial with a 16-character first part and exactly one suffix, such as
            // "AAAABBBBCCCCDDDD-0A", becomes the folder "AAAA-BBBB-CCCC-DDDD\Screen11", because
            // the suffix is read as hex and one is added (0x0A + 1 = 11). Any other serial uses
            // its first part as the folder.
            string[] splitScreenSn = screenSn.Split(splitChar);
            string curSn = splitScreenSn[0];
            string curPath = "";

            if ( !string.IsNullOrEmpty( curSn ) && ( curSn.Length == 16 && splitScreenSn.Length == 2 ) )
            {
                // A suffix that is not valid hex makes Convert.ToInt32 throw FormatException.
                int endIndex = Convert.ToInt32( splitScreenSn[1], 16 ) + 1;
                curSn = string.Format( "{0}-{1}-{2}-{3}", curSn.Substring( 0, 4 ), curSn.Substring( 4, 4 ), curSn.Substring( 8, 4 ), curSn.Substring( 12, 4 ) );
                curPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + curSn + "\\Screen" + endIndex.ToString();
            }
            else
            {
                curPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + curSn;
            }
            // The folder is created if needed, so a later save can write the file.
            if (!System.IO.Directory.Exists(curPath))
            {
                System.IO.Directory.CreateDirectory(curPath);
            }
            _configFileName = System.IO.Path.Combine(curPath, ConstValue.FACTROYCFG);
        }
        #endregion
        #region 保存配置到XML文件中
        /// <summary>
        /// 保存配置到xml文件中
        /// </summary>
        public void SaveFactroyConfig(FactroySettingObject config)
        {
            // The success flag is kept in `_isSaveFactroyCfg`.
            _isSaveFactroyCfg = FactroyConfigXml.SaveConfigFile(_configFileName, config);
        }
        #endregion
        #region 从XML文件中获取配置
        /// <summary>
        /// 从XML文件中获取配置
        /// </summary>
        public void LoadFactroyConfig()
        {

            // The out parameter replaces `_factroySettingCfg`. A null result leaves the panel
            // unchanged.
            FactroyConfigXml.LoadConfigFile(_configFileName, out _factroySettingCfg);
            if (_factroySettingCfg != null)
            {//用于在最初切换光色调节就获取色温、亮度信息
                LoadCfgToUI(true);
            }
        }
        #endregion
        #region 加载配置到界面
        /// <summary>
        /// 加载配置文件
        /// </summary>
        public void LoadCfgToUI(bool res)
        {
            // With true, the sync checkboxes and the saved brightness and gains are restored. With
            // false, the sync checkboxes are cleared, brightness goes to 255 on all channels,
            // gains go to the chip default when the chip supports gain, and the original CIE goes
            // back to the view model's default.
            if (res)
            {
                checkBox_GainSynchronous.Checked = _factroySettingCfg.IsGainSynchronous;
                checkBox_BrightSynchronous.Checked = _factroySettingCfg.IsBrightSynchronous;

                Initialize(_factroySettingCfg.ColorBrightInfo);
            }
            else
            {
                checkBox_GainSynchronous.Checked = false;
                checkBox_BrightSynchronous.Checked = false;
                //亮度
                UpdateBright(255, 255, 255);
                //增益
                if (_curDisplayChipInfo.IsNewChip)
                {
                    if ( null != _curDisplayChipInfo.NewChipGain &&
                        _curDisplayChipInfo.NewChipGain.NewChipGain.IsSupportCurrentGain )
                    {
                        // For new chips the default is applied only when NewChipGain reports
                        // current gain support.
                        GetDefaulCurrentGainStep(_curChipInfo.ChipType);
                    }
                }
                else
                {
                    if (_curChipInfo != null && _curChipInfo.CurrentGainStepInfo != null &&
                        _curChipInfo.IsSupportCurrentGain)
                    {
                        GetDefaulCurrentGainStep(_curChipInfo.ChipType);
                    }
                }
                // Resets the original CIE to the view model's default values.
                _viewModel.SetOriginalRGBCIE( _viewModel.DefaultRestoreInfo.OriganalCIE );
            }
            // Cleared at the end, so a restore with sending enabled sends once and later
            // Initialize calls only refresh the display.
            _isSendCfgToHW = false;
        }

        private void InitCfgToObject() {
            // Copies the brightness and gain model, the two sync checkbox states and the view
            // model's original CIE into the object returned by FactorySettingObject.
            _factorySettingObject.ColorBrightInfo = _colorTemBrightInfo;
            _factorySettingObject.IsGainSynchronous = checkBox_GainSynchronous.Checked;
            _factorySettingObject.IsBrightSynchronous = checkBox_BrightSynchronous.Checked;
            _factorySettingObject.OriganalRGBCIE = _viewModel.OriganalRGBCIE;
        }
        #endregion
        #endregion

        #region 打印通信信息
        #region 打印发送信息
        private void DisplaySendInfo(string code, string operateTypeStr, int senderIndex, int portIndex, int scanboarderIndex, string data)
        {
            // One line per request, giving the status text, the request tag, the sender, port and
            // scan board indexes, and the data or status details.
            string outStr = code + operateTypeStr + "**** 发送卡序号" + senderIndex.ToString() + ",网口序号：" + portIndex.ToString() +
                            ",扫描板序号：" + scanboarderIndex.ToString() + ",值为：" + data;
            OutputDebugInfoStr(false, outStr);
        }
        #endregion

        #region 打印Debug输出信息
        /// <summary>
        /// 打印Debug输出信息
        /// </summary>
        /// <param name="isSeriousError">是否严重错误</param>
        /// <param name="info">打印信息</param>
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            string printInfoStr = "";
            // A serious error only builds the prefix. Normal messages go to Debug.WriteLine, which
            // writes only in builds that define DEBUG.
            if (isSeriousError)
            {
                printInfoStr = System.AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;
                
            }
            else
            {
                printInfoStr = System.AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;
                System.Diagnostics.Debug.WriteLine(printInfoStr + info + NormalInfoEnd);
            }
        }
        #endregion
        #endregion
        #endregion

        #region 亮度调节区域的文本框响应事件
        #region 红色亮度文本框回车事件
        /// <summary>
        /// Parses and clamps the typed brightness, moves the bar, then raises a synthetic EndScroll
        /// so the value is sent by the same path as a finished drag.
        /// </summary>
        private void numberTextBox_RedBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resCurrentStep = 0;
            
            if (!GetBrightValueBySetting(numberTextBox_RedBright.Text, out resCurrentStep ) ) {
                return;
            }
            hScrollBar_RBrightValue.Value = resCurrentStep;
            hScrollBar_RBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, resCurrentStep));

        }
        #endregion 红色亮度文本框回车事件

        #region 绿色亮度文本框回车响应
        /// <summary>
        /// Green version of the typed-brightness path: parse and clamp, move the bar, then send
        /// through a synthetic EndScroll.
        /// </summary>
        private void numberTextBox_GreenBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resCurrentStep = 0;
           
            if (!GetBrightValueBySetting(numberTextBox_GreenBright.Text, out resCurrentStep ) ) {
                return;
            }

            hScrollBar_GBrightValue.Value = resCurrentStep;
            hScrollBar_GBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, resCurrentStep));

        } 
        #endregion

        #region 蓝色亮度文本框回车响应
        /// <summary>
        /// Blue version of the typed-brightness path: parse and clamp, move the bar, then send
        /// through a synthetic EndScroll.
        /// </summary>
        private void numberTextBox_BlueBright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resCurrentStep = 0;
        
            if (!GetBrightValueBySetting(numberTextBox_BlueBright.Text, out resCurrentStep ) ) {
                return ;
            }
            
            hScrollBar_BBrightValue.Value = resCurrentStep;
            hScrollBar_BBrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, resCurrentStep));
        } 
        #endregion

        #region 文本框文本改变触发事件
        /// <summary>
        /// 红色亮度文本框文本改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_RedBright_TextChanged(object sender, EventArgs e)
        {
            // Marks the text as changed so that the next LostFocus applies it.
            _textValueIsChanged = true;
        }
        /// <summary>
        /// 绿色亮度文本框文本改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_GreenBright_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// 蓝色亮度文本框文本改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_BlueBright_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        #endregion

        #region 文本框失去焦点触发事件
        /// <summary>
        /// 红色亮度文本框失去焦点时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_RedBright_LostFocus(object sender, EventArgs e)
        {
            // Applies typed brightness once when the box loses focus after an edit. The shared
            // flag is cleared before the Enter handler runs.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_RedBright_EnterKeyDownEvent(null, null);
            }
        }
        /// <summary>
        /// 绿色亮度文本框失去焦点时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_GreenBright_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_GreenBright_EnterKeyDownEvent(null, null);
            }
        }
        /// <summary>
        /// 蓝色亮度文本框失去焦点时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_BlueBright_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                numberTextBox_BlueBright_EnterKeyDownEvent(null, null);
            }
        }
        #endregion

        #region 获取亮度值
        /// <summary>
        /// 获取亮度值
        /// </summary>
        /// <param name="strBright"></param>
        /// <param name="nBright"></param>
        /// <returns></returns>
        private bool GetBrightValueBySetting(string strBright, out int nBright)
        {
            // Empty text returns false. Text that is not an integer makes Convert.ToInt32 throw,
            // which is caught and returns false. Values are clamped, so "300" becomes 255 and "-5"
            // becomes 0.
            nBright = 0;
            if (strBright == "")
            {
                return false;
            }
            try
            {
                nBright = Convert.ToInt32(strBright);
                if (nBright > 255)
                {
                    nBright = 255;
                }
                if (nBright < 0)
                {
                    nBright = 0;
                }
                return true;
            }
            catch (Exception err)
            {
                err.ToString();
                return false;
            }

        }

        #endregion

        #endregion

    }
}
