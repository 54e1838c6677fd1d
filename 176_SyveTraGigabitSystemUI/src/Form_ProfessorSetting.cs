/*
 * Edits colour settings for LED displays, one display at a time, on four tabbed pages: factory
 * setting, colour gamut, colour temperature table and colour adjust. The display is picked in a
 * combo box. Assigning PhysicalDisplayInfoList fills that combo box. Each selection change either
 * reuses a cached user control per page, keyed by screen name, or builds one. Building the factory
 * page first runs a blocking read of one receiving card, pumping messages while it waits; the chip
 * type, gains and brightness it returns seed the factory and colour-temperature pages. Sender
 * tone, contrast and saturation are read asynchronously and routed into the colour-adjust page by
 * request tag. Colour-restore lists, one file per screen serial, and whole-setting import or
 * export files are written here, while server broadcasts drive the status strip and the operation
 * log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Drawing;
using System.Linq;

using Nova.Drawing;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Control;
using Nova.Lct.Framework.Common;

using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipTypeHelper;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.ChipToolCore;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;

namespace SyveTra.GigabitSystem.UI
{
    // 专家设置 

    public partial class Form_ProfessorSetting : Form
    {
        #region 变量定义
        /// <summary>
        /// Lets ResetPhysicalDisplay re-run itself on the UI thread through Invoke when it is
        /// called from another thread.
        /// </summary>
        private delegate void ResetComSelectByServerDele();
        /// <summary>
        /// Has the same signature as UpdateAdjustColor, which receives the tagged reply of one
        /// sender read.
        /// </summary>
        public delegate void UpdateAdjustColorDele(CompletePackageRequestEventArgs e);
        #region Windows Parameters
        /// <summary>
        /// Static, so every construction through the SenderRedundancyDic constructor replaces the
        /// adjuster that UpdateFont scales, and attaches the new one to that newest form.
        /// </summary>
        public static FontAdjuster FontAdjuster = null;
        /// <summary>
        /// Static language table loaded by UpdateLanguage and shared by all instances.
        /// GetLangControlText looks keys up in lower case, and while the table is null every lookup
        /// returns its default text. The same table is handed to each colour-restore control as
        /// HsTable.
        /// </summary>
        public static Hashtable HsLangTable = null;
        public static Hashtable HsProxyTable = null;
        public static FontAdjuster AdjusterFontObj = new FontAdjuster();
        public static Font WindowsFont = null;
        /// <summary>
        /// Remember the last file names passed to UpdateLanguage. Being static, they are shared
        /// across instances.
        /// </summary>
        public static string LanguageFileName = "";
        public static string ProtocalLangFileName = "";
        /// <summary>
        /// Window title captured in Load. ResetWinText appends DemoStr to it, so until Load runs
        /// the base text is empty.
        /// </summary>
        private string _windowText = "";
        /// <summary>
        /// Suffix shown in the title in demo mode. UpdateLanguage replaces it with the localized
        /// text wrapped in parentheses, for example "(未检测到发送卡)" when the key is missing.
        /// </summary>
        private string DemoStr = "(No Hardware)";
        /// <summary>
        /// Extension used for both the filter and the default extension of the import and export
        /// dialogs, giving a filter such as "专家配置文件(*.fcg)|*.fcg".
        /// </summary>
        private static string ColorTempFileExpend = ".fcg";
        /// <summary>
        /// Static parser, replaced by UpdateLanguage. The broadcast handlers use it to turn reply
        /// results and interface names taken from request tags into display text.
        /// </summary>
        public static ProtocalLanguageParser ProtocalLangParser = new ProtocalLanguageParser("");
        /// <summary>
        /// Markers used only by OutputDebugInfoStr to frame log lines. The serious-error pair
        /// differs from the normal pair so that the two kinds can be told apart in the log.
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
        #endregion

        /// <summary>
        /// Clone of the last receiving-card property read successfully, set only by the completion
        /// handler. UpdateGainToUI, ReadFrequency21Params and ConvertToBin work on this object
        /// after a successful read.
        /// </summary>
        ScanBoardProperty _scanBoardProp;
        /// <summary>
        /// Tooltip text for label_ncpTip. UpdateLanguage overwrites it through an out parameter and
        /// then restores this default when the key is missing.
        /// </summary>
        private string NoSupportNCP = "注意：存在接收卡只允许配置.NCP文件，在此发送接收卡参数会导致黑屏";
        /// <summary>
        /// ConfigCategoryMethod maps 1 to a form showing only the colour-gamut tab and 2 to a form
        /// showing only the colour-temperature tab. Any other value keeps all four tabs.
        /// </summary>
        public byte ConfigCategory;     //0：专家设置    1：gamma设置    2：亮度等级设置
        /// <summary>
        /// Collects the brightness, gain and white-bright values from the reads. It is given to a
        /// new factory page as ColorTemBrightInfo, and to an existing one through Initialize.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        private ColorAdjustInfo _colorAdjustInfo = new ColorAdjustInfo();
        /// <summary>
        /// Reader for the selected display, recreated by every ReadScanBoardParameter call. It
        /// stays null when no receiving card was found, which ReadScanBoardOfGain reports as a
        /// failed read.
        /// </summary>
        private ReadScanBoardParametersNew _readScanBoardParameter;
        /// <summary>
        /// Polled by the wait loops. Completed is set at the end of the completion handler on both
        /// outcomes, while succeeded is set only for a good reply. Both are cleared before each new
        /// read.
        /// </summary>
        private bool _isReadScanBoadCompleted = false;
        private bool _isReadScanBoadSucceed = false;
        /// <summary>
        /// Address of the card that answered, copied from the reply (port name, sender, port index,
        /// card index), so that ReadFrequency21Params queries that same card.
        /// </summary>
        private ScanBoardPositionNew _readFrequency21ScanPos;
        /// <summary>
        /// Once the user answers Yes to the some-screens-missing prompt, this stays true for the
        /// form's life and later checks pass without asking again.
        /// </summary>
        private bool _isContinueWhenSomeScreenInvalid = false;
        /// <summary>
        /// DriverTypePro of the last module read. FindDriverChipType compares it with 1 to choose
        /// the SM16237DS table entry.
        /// </summary>
        private byte _driveChipTypePro = 0;
        /// <summary>
        /// Card capability flags refreshed by GetColorAdjustV2Params. _isSupportScanCBB is reset to
        /// false before each query, so a display without a card leaves it false, while
        /// _isSupportColorAdjustV2 keeps its previous value in that case.
        /// </summary>
        private bool _isSupportColorAdjustV2;
        private bool _isSupportScanCBB = false;
        /// <summary>
        /// These per-page dictionaries are keyed by the name from
        /// ConstructPhysicalDisplaynInfo.GetPhysicalName. That is the same text put into the combo
        /// box, which is why SelectedItem.ToString() finds the page. Two displays with the same
        /// name share the first control stored.
        /// </summary>
        private Dictionary<string, UC_FactroySetting> _ucFactroySettingDic = new Dictionary<string, UC_FactroySetting>();
        private Dictionary<string, UC_OneScr_ColorRestore> _ucColorRestoreDic = new Dictionary<string, UC_OneScr_ColorRestore>();

        /// <summary>
        /// Chip code that IsFrequency21Chip excludes from the frequency reads.
        /// </summary>
        private const int ChipIdMbs7264 = 0x17E;
        /// <summary>
        /// These multiples are passed as the last argument of ReceiveCommandByScanner along with
        /// SENDER_SIMPLYCOMMAND_TIMEOUT. Frequency21ParamTimeoutMultiple also bounds the wait loop
        /// in ReadScanBoardOfGain at 31 passes.
        /// </summary>
        private const int AutobyteFrequency21TimeoutMultiple = 5;
        private const int Frequency21ParamTimeoutMultiple = 30;
        /// <summary>
        /// NeedReadFrequency21Param compares the byte value of FrequencyType with this constant; a
        /// match skips the second frequency read.
        /// </summary>
        private const byte InvalidFrequencyType = 0xFF;

        /// <summary>
        /// Target of the colour-restore load and save. SetColorRestoreConfigInfo recomputes it from
        /// a screen serial before each load and each save.
        /// </summary>
        private string _colorRestoreFilePath = "";
        /// <summary>
        /// Holds either the entries loaded from the current screen's file or, after a save, the
        /// single entry rebuilt for the selected screen. It is null after a load that found
        /// nothing, which makes InitColorRestoreUI fall back to _defaultRestoreInfo.
        /// </summary>
        private List<ColorRestoreInfoList> _colorRestoreInfoList = new List<ColorRestoreInfoList>();
        private List<ColorRestoreInfoList> _defaultRestoreInfo = new List<ColorRestoreInfoList>();
        /// <summary>
        /// True only while the import handler calls SaveColorRestoreListToFile, so that the
        /// OriganalCIE values loaded from the file are not overwritten by the view model.
        /// </summary>
        private bool _isImporting = false;
        /// <summary>
        /// Result of the last colour-restore file save. SaveColorRestoreType reads it to decide
        /// whether to warn.
        /// </summary>
        private bool _isSaveColorRestoreFile = false;
        private ColorTempTable _colorTempTable = new ColorTempTable();
        public readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        /// <summary>
        /// Colour-temperature table pages, one per screen name, created by CreateColorTemPage and
        /// dropped when the form closes.
        /// </summary>
        private Dictionary<string, UC_ConfigColorTempTable> _ucColorTempDic = new Dictionary<string, UC_ConfigColorTempTable>();
        private UC_ConfigColorTempTable _uc_colorTempTable = new UC_ConfigColorTempTable();

        /// <summary>
        ///  将屏体的名称和卡的发送address作为字典的键值
        /// </summary>
        private Dictionary<string, List<ScreenSenderAddrInfo>> _curAllScreenSenderAddrDic;
        /// <summary>
        /// GetAllSenderOfDisplay replaces this dictionary rather than clearing it, so a reference
        /// taken earlier keeps the previous screen's senders.
        /// </summary>
        public Dictionary<string, List<ScreenSenderAddrInfo>> CurAllScreenSenderAddrDic
        {
            get
            {
                return _curAllScreenSenderAddrDic;
            }
            set
            {
                _curAllScreenSenderAddrDic = value;
            }
        }

        // 调节颜色
        private Dictionary<string, UC_AdjustColor> _ucAdjustColorDir = new Dictionary<string, UC_AdjustColor>();
        private UC_AdjustColor _ucAdjustColor = new UC_AdjustColor();

        /// <summary>
        /// Attached to the three sender reads. UpdateAdjustColor routes each reply by comparing
        /// e.Request.Tag with these values.
        /// </summary>
        private readonly string ReadToneValueTag = "ReadToneValueTag";
        private readonly string ReadContrastValueTag = "ReadContrastValueTag";
        private readonly string ReadSaturationValueTag = "ReadSaturationValueTag";

        /// <summary>
        /// Chip information recorded per display by FindDriverChipType and FindDriverChipTypeNew
        /// the first time a display is read. Later reads do not replace the entry because of the
        /// ContainsKey check.
        /// </summary>
        private Dictionary<PhysicalDisplayInfo, CurChipInfo> _physicalDispalyOfGainDic = new Dictionary<PhysicalDisplayInfo, CurChipInfo>();
        /// <summary>
        /// Chip information for the display last read. It is copied into the factory and
        /// colour-temperature pages when they are created and when a later read updates them.
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;

        /// <summary>
        /// Class name written into every line produced by OutputDebugInfoStr.
        /// </summary>
        private readonly String _className = "FrmMain_DisplayAdjustment";

        /// <summary>
        /// 物确屏信息与对应的异形屏接收卡信息确屏信息与异形屏所在的接收卡位置的对应关系
        /// </summary>

        private Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo> _physicalDisplayOfScanBoardInfo;
        /// <summary>
        /// Built in UpdateGainToUI from _scanBoardProp and, for cabinet-tool chips, its generated
        /// parameter bytes. IsNewChip decides which chip-assignment path runs. The completion
        /// handler reads it, so there it still describes the card of the previous UpdateGainToUI
        /// call.
        /// </summary>
        private ProfessorSettingUIChipGainDecorator _curNewChipSystem;
        /// <summary>
        /// All reads and the broadcast subscriptions go through this proxy. It must be set before
        /// Load so that the broadcast handlers get attached.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }
        #endregion

        private List<PhysicalDisplayInfo> _physicalDisplayInfoList = null;
        /// <summary>
        /// Setting the list rebuilds the display-to-card map first, then either hides the no-screen
        /// label and refills the combo box or shows the label. A null list leaves the map null, and
        /// an empty list leaves it empty. Refilling selects index 0, which builds that display's
        /// pages before ReadDataFinishEvent is raised.
        /// </summary>
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            get
            {
                return _physicalDisplayInfoList;
            }
            set
            {
                _physicalDisplayInfoList = value;
                _physicalDisplayOfScanBoardInfo = _physicalDisplayInfoList == null ? null : GetScanBoardInfo(_physicalDisplayInfoList);
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count != 0)
                {
                    ShowNoScreenInfo(false);
                    ResetPhysicalDisplay();
                    if (ReadDataFinishEvent != null)
                    {
                        ReadDataFinishEvent();
                    }
                }
                else
                {
                    ShowNoScreenInfo(true);
                }
            }
        }

        /// <summary>
        /// Raised only from the PhysicalDisplayInfoList setter, after a non-empty list has been
        /// loaded into the combo box.
        /// </summary>
        public event Action ReadDataFinishEvent;

        private string _selectedPortName = "";
        /// <summary>
        /// Passed to each new colour-restore page as SelectedProtName and used as the port name
        /// when ConvertToBin builds the writer.
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }

            set
            {
                _selectedPortName = value;
            }
        }

        private bool _isDemoMode = false;
        /// <summary>
        /// Write-only. Each assignment retitles the window through ResetWinText, on the UI thread.
        /// </summary>
        public bool IsDemoMode
        {
            set
            {
                _isDemoMode = value;
                ResetWinText();
            }
        }
        private Dictionary<ChipType, ChipInfo> _screenGainStepInfoDict = new Dictionary<ChipType, ChipInfo>();
        /// <summary>
        /// Chip table that FindDriverChipType looks the read chip type up in. It is also handed to
        /// every factory page.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ScreenGainStepInfoDict
        {
            get { return _screenGainStepInfoDict; }
            set { _screenGainStepInfoDict = value; }
        }

        private SaveDataToHWInfo _saveDataToHWInfo;
        /// <summary>
        /// Handed to each factory page when it is created. Pages that already exist keep the value
        /// they were given.
        /// </summary>
        public SaveDataToHWInfo SaveInfoToHW
        {
            get { return _saveDataToHWInfo; }
            set { _saveDataToHWInfo = value; }
        }

        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();
        /// <summary>
        /// Sender redundancy lists keyed by comm port. They are given to the reader and to the
        /// factory, colour-restore and colour-adjust pages.
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic
        {
            get { return _senderRedundancyDic; }
            set { _senderRedundancyDic = value; }
        }

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_ProfessorSetting()
        {
            // Builds only the designer controls. timer_SendDataPercent is not created by
            // InitializeComponent, and this constructor does not assign it or FontAdjuster.
            InitializeComponent();
        }
        /// <summary>
        /// 为了让报错指定发送端地址的使用
        /// </summary>
        /// <param name="SenderRedundancyDic"></param>
        public Form_ProfessorSetting(Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic)
        {
            // The timer is created here because InitializeComponent does not create it, and
            // EnableProcessTimer switches it on and off.
            timer_SendDataPercent = new System.Windows.Forms.Timer();
            _senderRedundancyDic = SenderRedundancyDic;
            InitializeComponent();
            // Replaces the static adjuster and attaches it to this instance, so UpdateFont scales
            // this form.
            FontAdjuster = new FontAdjuster();
            FontAdjuster.Attach(this);
        }

        #endregion

        #region  读屏体信息
        /// <summary>
        /// Returns false when the user should stop. If all screens are missing it warns and returns
        /// false. If only some are missing, it returns true without asking when
        /// bOnlyNoticeAllInValid is set or the user already agreed once; otherwise it asks, and Yes
        /// is remembered. For example, with 2 of 5 screens missing the prompt reads
        /// "当前组合屏中有2个屏不存在,是否继续!".
        /// </summary>
        private bool DetectScreenInfoIsValid(bool bOnlyNoticeAllInValid, PhysicalDisplayInfo physicalDisplayInfo)
        {
            int inValidScreenCount = 0;
            ScreenIsValidForDisplay state = StaticFunction.DetectScreenInfoIsValid(physicalDisplayInfo, out inValidScreenCount);
            if (state == ScreenIsValidForDisplay.AllScreenInvalid)
            {
                string scrText = GetLangControlText("AllScreenNotExist", "当前组合屏中的所有屏均不存在!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, scrText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else if (state == ScreenIsValidForDisplay.SomeScreenInvalid)
            {
                if (bOnlyNoticeAllInValid)
                {
                    return true;
                }

                if (_isContinueWhenSomeScreenInvalid)
                {
                    return true;
                }

                string scrText = GetLangControlText("CombineScreenHas", "当前组合屏中有") + inValidScreenCount.ToString() + GetLangControlText("SomeScreenNotExist", "个屏不存在,是否继续!");
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, scrText, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
                {
                    _isContinueWhenSomeScreenInvalid = true;
                    return true;
                }

                return false;
            }
            return true;
        }
        /// <summary>
        /// Picks the first non-null display entry found on the selected physical display, visiting
        /// ports in dictionary order. It prepares a reader for that entry but does not start it. If
        /// the combo box is empty or every entry is null, _readScanBoardParameter stays null.
        /// </summary>
        private void ReadScanBoardParameter()
        {
            _readScanBoardParameter = null;
            if (comboBox_ScreenList.Items.Count > 0)
            {
                bool isReadOneSucceed = false;
                List<SenderRedundancyInfo> tempSenderRedundancyList = null;

                foreach (string commPort in _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic.Keys)
                {
                    if (_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort] != null)
                    {
                        for (int i = 0; i < _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort].Count; i++)
                        {
                            if (_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort][i] != null)
                            {
                                // The redundancy list is looked up by the port the screen hangs on
                                // and passed to the reader.
                                if (_senderRedundancyDic.ContainsKey(commPort))
                                {
                                    tempSenderRedundancyList = _senderRedundancyDic[commPort];
                                }

                                // Runs before the reader exists so that _isSupportColorAdjustV2
                                // and _isSupportScanCBB are current when the completion handler
                                // and IsFrequency21Chip read them.
                                GetColorAdjustV2Params(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort][i], commPort);
                                _readScanBoardParameter = new ReadScanBoardParametersNew(_serverProxy, commPort, _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort][i], tempSenderRedundancyList);
                                _readScanBoardParameter.BeginReadScanBoardParamtersEvent += new BeginReadSBParametersEventHandlerNew(ReadScanBoardParameter_BeginReadParamtersEvent);
                                _readScanBoardParameter.CompleteScanBoardParamtersEvent += new CompleteReadSBParametersEventHandlerNew(ReadScanBoardParameter_CompleteParamtersEvent);
                                // Shows the .NCP warning label when NCPReductionHelper reports
                                // that this screen's card takes only NCP files.
                                label_ncpTip.Visible = NCPReductionHelper.IsSupportNCPSend(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort][i], _serverProxy, commPort);
                                isReadOneSucceed = true;
                                break;
                            }
                        }
                        // The break above leaves only the screen loop; this return also ends the
                        // port loop once a reader has been built.
                        if (isReadOneSucceed)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the first receiving card of the screen for its function flags, then reads the
        /// white-bright bytes. Byte 1 becomes WhiteBright, and the high nibble of byte 0 becomes
        /// WhiteBrightEx; a byte 0 of 0x5A gives 0x50. A screen with no card changes only
        /// _isSupportScanCBB, setting it to false.
        /// </summary>
        private void GetColorAdjustV2Params(ILEDDisplayInfo screenInfo, string commPort)
        {
            _isSupportScanCBB = false;
            screenInfo.GetFirstScanBoardInList(out ScanBoardRegionInfo scanBoardInfo);
            if (scanBoardInfo != null)
            {
                var scanPos = new ScanBoardPositionNew
                {
                    SelectedPortName = commPort,
                    SenderIndex = scanBoardInfo.SenderIndex,
                    PortIndex = scanBoardInfo.PortIndex,
                    ScanBdIndex = scanBoardInfo.ConnectIndex
                };
                var desReceievFunction = (new ScanFunctionList()).GetRvCardFunction(_serverProxy, scanPos);
                _isSupportColorAdjustV2 = desReceievFunction[ScanFunction.IsSupportColorAdjustV2];
                _isSupportScanCBB = desReceievFunction[ScanFunction.IsSupportScanCBB];

                var retData = MarsDataSend.ReceiveCommandByScanner(_serverProxy, scanPos, AddressMappingScanner.Scanner_WhiteBrightAddr, "", AddressMappingScanner.Scanner_WhiteBrightAddr_length);
                if (retData != null && retData.Length > 0)
                {
                    _colorTempBrightInfo.WhiteBright = retData[1];
                    _colorTempBrightInfo.WhiteBrightEx = (byte)(retData[0] & 0xF0);
                }
            }
        }

        /// <summary>
        /// Fills the cabinet-tool frequency fields of scanProp in two steps. First it reads
        /// AutobyteFrequency21 when the chip qualifies, then Frequency21Param when the frequency
        /// type is neither Normal nor InvalidFrequencyType. Each reply must be at least the full
        /// length; its first MAX bytes are copied, and a short or missing reply is only logged. A
        /// failed first read does not stop the second.
        /// </summary>
        private void ReadFrequency21Params(ScanBoardProperty scanProp, ScanBoardPositionNew scanPos)
        {
            if (scanProp == null || scanProp.StandardLedModuleProp == null || _serverProxy == null)
            {
                return;
            }

            ChipType chipType = scanProp.StandardLedModuleProp.DriverChipType;
            if (!IsFrequency21Chip(chipType))
            {
                SystemLogCtrl.Error("Form_ProfessorSetting>>ReadFrequency21Params>>不符合回读02000800的条件");
                return;
            }

            // Uses the card address captured from the completion reply, with
            // AutobyteFrequency21TimeoutMultiple as the timeout multiple.
            byte[] autobyteFrequency21 = MarsDataSend.ReceiveCommandByScanner(_serverProxy, scanPos, Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutobyteFrequency21Addr, "", MaxValue.MAX_AutobyteFrequency21_LEN, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, AutobyteFrequency21TimeoutMultiple);
            if (autobyteFrequency21 != null && autobyteFrequency21.Length >= MaxValue.MAX_AutobyteFrequency21_LEN)
            {
                scanProp.AutobyteFrequency21 = new byte[MaxValue.MAX_AutobyteFrequency21_LEN];
                Array.Copy(autobyteFrequency21, 0, scanProp.AutobyteFrequency21, 0, scanProp.AutobyteFrequency21.Length);
            }
            else
            {
                SystemLogCtrl.Error("Form_ProfessorSetting>>ReadFrequency21Params>>read 0x02000800 failed");
            }

            // The type checked here comes from scanProp as read with the card parameters, not from
            // the bytes just read.
            if (!NeedReadFrequency21Param(scanProp))
            {
                SystemLogCtrl.Error("Form_ProfessorSetting>>ReadFrequency21Params>>不符合回读37000000的条件");
                return;
            }

            // Uses the larger Frequency21ParamTimeoutMultiple for this longer read.
            byte[] frequency21Param = MarsDataSend.ReceiveCommandByScanner(_serverProxy, scanPos, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Frequency21ParamAddr, "", MaxValue.MAX_Frequency21Param_LEN, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, Frequency21ParamTimeoutMultiple);
            if (frequency21Param != null && frequency21Param.Length >= MaxValue.MAX_Frequency21Param_LEN)
            {
                scanProp.Frequency21Param = new byte[MaxValue.MAX_Frequency21Param_LEN];
                Array.Copy(frequency21Param, 0, scanProp.Frequency21Param, 0, scanProp.Frequency21Param.Length);
            }
            else
            {
                SystemLogCtrl.Error("Form_ProfessorSetting>>ReadFrequency21Params>>read 0x37000000 failed");
            }
        }

        /// <summary>
        /// Qualifies only a non-null cabinet-tool chip whose code is not ChipIdMbs7264, on a card
        /// reporting ScanCBB support. GetColorAdjustV2Params must therefore have run for the same
        /// card first, because it sets _isSupportScanCBB.
        /// </summary>
        private bool IsFrequency21Chip(ChipType chipType)
        {
            if (null == chipType || !chipType.IsCabinetToolChip || ChipIdMbs7264 == chipType.ChipCode || !_isSupportScanCBB)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False for a null property, for FrequencyType.Normal, and for a type whose byte value
        /// equals InvalidFrequencyType. Every other type needs the Frequency21Param read.
        /// </summary>
        private static bool NeedReadFrequency21Param(ScanBoardProperty scanProp)
        {
            if (scanProp == null || FrequencyType.Normal == scanProp.FrequencyType || InvalidFrequencyType == (byte)scanProp.FrequencyType)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取当前屏所有发送卡的地址信息
        /// </summary>
        private void GetAllSenderOfDisplay()
        {
            // For each port of the selected display, collects the sender addresses of all its
            // screens, keeping one entry per SenderIndex. For example, screens on senders 0, 0 and
            // 1 give [0, 1]. Ports that yield no sender are left out.
            _curAllScreenSenderAddrDic = new Dictionary<string, List<ScreenSenderAddrInfo>>();
            if (null != _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex])
            {
                foreach (string commPort in _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic.Keys)
                {
                    List<ScreenSenderAddrInfo> senderAddrInfoList = new List<ScreenSenderAddrInfo>();
                    if (_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort] != null && _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort].Count >= 0)
                    {
                        for (int i = 0; i < _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort].Count; i++)
                        {
                            if (_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort][i] != null)
                            {
                                List<ScreenSenderAddrInfo> tempSenderAddrInfoList = new List<ScreenSenderAddrInfo>();
                                _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[commPort][i].GetScreenSenderAddrInfo(out tempSenderAddrInfoList);
                                if (tempSenderAddrInfoList != null && tempSenderAddrInfoList.Count > 0)
                                {
                                    for (int m = 0; m < tempSenderAddrInfoList.Count; m++)
                                    {
                                        ScreenSenderAddrInfo tempSenderInfo = tempSenderAddrInfoList[m];
                                        if (!senderAddrInfoList.Exists(cpItem =>
                                        {
                                            if (cpItem.SenderIndex == tempSenderInfo.SenderIndex)
                                            {
                                                return true;
                                            }
                                            return false;
                                        }))
                                        {
                                            senderAddrInfoList.Add(tempSenderInfo);
                                        }
                                    }
                                }
                            }
                        }
                        // Because ports with no sender never get an entry, ReadSenderBoardOfGain
                        // can index Value[0] without checking for an empty list.
                        if (senderAddrInfoList.Count > 0)
                        {
                            _curAllScreenSenderAddrDic.Add(commPort, senderAddrInfoList);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 读取发送卡的色调、对比度和饱和度
        /// </summary>
        private void ReadSenderBoardOfGain()
        {
            // For each port whose equipment supports image-quality adjustment, sends tone,
            // contrast and saturation reads to the first sender of that port, with 1000 as the
            // timeout argument. The calls return at once, and each reply arrives later in
            // CompeletRequest.
            GetAllSenderOfDisplay();
            foreach (KeyValuePair<string, List<ScreenSenderAddrInfo>> kv in _curAllScreenSenderAddrDic)
            {
                if (kv.Value != null && CustomTransform.IsSupportImageQualityAdjust(_serverProxy.EquipmentTable[kv.Key].ModuleID))
                {
                    PackageRequestReadData request = TGProtocolParser.ReadToneValue(kv.Key, kv.Value[0].SenderIndex, 1000, ReadToneValueTag, null, CompeletRequest);
                    _serverProxy.SendRequestReadData(request);

                    request = TGProtocolParser.ReadContrastValue(kv.Key, kv.Value[0].SenderIndex, 1000, ReadContrastValueTag, null, CompeletRequest);
                    _serverProxy.SendRequestReadData(request);

                    request = TGProtocolParser.ReadSaturationValue(kv.Key, kv.Value[0].SenderIndex, 1000, ReadSaturationValueTag, null, CompeletRequest);
                    _serverProxy.SendRequestReadData(request);
                }
                
            }
        }

        /// <summary>
        /// Passes on only replies with an ok package result, OK communication and a zero ack code.
        /// Failed reads are dropped without a message.
        /// </summary>
        private void CompeletRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if ((e.Request.PackResult == PackageResults.ok) && (e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.OK))
            {
                UpdateAdjustColor(e);
            }
        }

        /// <summary>
        /// Marshals to the UI thread, stores the value in the colour-adjust page according to the
        /// reply tag, then makes the page redraw. The page is chosen by the combo box selection at
        /// reply time, so a reply that arrives after the user switched screens lands on the newly
        /// selected screen.
        /// </summary>
        private void UpdateAdjustColor(CompletePackageRequestEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { this.UpdateAdjustColor(e); }));
                }
                else
                {
                    string tag = e.Request.Tag;
                    PackageRequestReadData pack = e.Request as PackageRequestReadData;
                    if (tag == ReadToneValueTag)
                    {
                        //读回来了，界面需要刷新
                        RefreshAdjustColorForToneValue(pack);
                    }
                    else if (tag == ReadContrastValueTag)
                    {
                        RefreshAdjustColorForContrastValue(pack);
                    }
                    else if (tag == ReadSaturationValueTag)
                    {
                        RefreshAdjustColorForSaturationValue(pack);
                    }

                    // 形成过渡    读哪一屏体的，得跟当前屏幕相匹配
                    string displayName = this.comboBox_ScreenList.SelectedItem.ToString();
                    if (_ucAdjustColorDir.ContainsKey(displayName))
                    {
                        _ucAdjustColorDir[displayName].RefreshAdjustColorValue();
                    }
                }
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error(string.Format("Error {0}: {1}", DateTime.Now.ToString(), err.Message));
            }
        }

        /// <summary>
        /// Saturation values above 100 are stored as 100, so a reading of 130 shows as 100. Values
        /// of 100 and below are stored as read. Nothing happens if parsing fails or the screen has
        /// no colour-adjust page.
        /// </summary>
        private void RefreshAdjustColorForSaturationValue(PackageRequestReadData pack)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.RefreshAdjustColorForSaturationValue(pack); }));
                return;
            }

            if (TGProtocolParser.ParseSaturationValue(pack, out int value))
            {
                //读出来需要变成实际的
                string displayName = this.comboBox_ScreenList.SelectedItem.ToString();
                if (_ucAdjustColorDir.ContainsKey(displayName))
                {
                    if (value > 100)
                    {
                        _ucAdjustColorDir[displayName].ColorAdjustInfo.SaturationValue = 100;
                    }
                    else
                    {
                        _ucAdjustColorDir[displayName].ColorAdjustInfo.SaturationValue = value;
                    }
                }
            }
        }

        /// <summary>
        /// Stores contrast the same way as saturation, with values above 100 cut to 100.
        /// </summary>
        private void RefreshAdjustColorForContrastValue(PackageRequestReadData pack)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.RefreshAdjustColorForContrastValue(pack); }));
                return;
            }

            if (TGProtocolParser.ParseContrastValue(pack, out int value))
            {
                //读出来需要变成实际的
                string displayName = this.comboBox_ScreenList.SelectedItem.ToString();
                if (_ucAdjustColorDir.ContainsKey(displayName))
                {
                    if (value > 100)
                    {
                        _ucAdjustColorDir[displayName].ColorAdjustInfo.ContrastValue = 100;
                    }
                    else
                    {
                        _ucAdjustColorDir[displayName].ColorAdjustInfo.ContrastValue = value;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike saturation and contrast, tone is stored as parsed, with no upper limit.
        /// </summary>
        private void RefreshAdjustColorForToneValue(PackageRequestReadData pack)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.RefreshAdjustColorForToneValue(pack); }));
                return;
            }

            if (TGProtocolParser.ParseToneValue(pack, out int value))
            {
                //读出来需要变成实际的
                string displayName = this.comboBox_ScreenList.SelectedItem.ToString();
                if (_ucAdjustColorDir.ContainsKey(displayName))
                {
                    _ucAdjustColorDir[displayName].ColorAdjustInfo.ToneValue = value;
                }
            }
        }

        //获取和驱动类型相关的信息并进行UI上的刷新
        private void ReadScanBoardOfGain()
        {
            // Prepares a reader for the selected display, starts it, and waits for the completion
            // handler. On success it reads the frequency parameters and then derives the gains and
            // chip information. When no reader could be built, it reports failure and sets RGB
            // brightness to 255.
            ReadScanBoardParameter();
            // 回读扫描板参数
            if (null == _readScanBoardParameter)
            {
                string readScreenInfoFailed = GetLangControlText("ReadScreenInfoFailed", "读屏体信息失败！");
                _colorTempBrightInfo.RedBright = 255;
                _colorTempBrightInfo.GreenBright = 255;
                _colorTempBrightInfo.BlueBright = 255;

                UpdateMessage(true, readScreenInfoFailed);
                return;
            }

            // Clears the previous outcome so the wait loop waits only for this read's completion.
            _isReadScanBoadCompleted = false;
            _isReadScanBoadSucceed = false;
            _readFrequency21ScanPos = new ScanBoardPositionNew();
            // The first read runs from the constructor, before the window exists. Without a handle
            // InvokeRequired is false on the reply thread too, so the completion handler would
            // change the controls there; with it, the reply is posted to this thread.
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }
            _readScanBoardParameter.BeginReadScanBoardParamters();
            // Waits at most 31 passes (i from 0 through 30). Each pass calls
            // CustomTransform.Delay(100, 5) and then Application.DoEvents, so the handler posted
            // with BeginInvoke can run on this thread. The loop ends early once
            // _isReadScanBoadCompleted is set; without a reply both flags stay false and the steps
            // below are skipped.
            for (int i = 0; i <= Frequency21ParamTimeoutMultiple; i++)
            {
                CustomTransform.Delay(100, 5);
                Application.DoEvents();
                if (_isReadScanBoadCompleted)
                {
                    break;
                }
            }

            if (_isReadScanBoadSucceed)
            {
                // Frequency bytes go into _scanBoardProp before UpdateGainToUI, so the parameter
                // bytes that ConvertToBin builds from it include them.
                ReadFrequency21Params(_scanBoardProp, _readFrequency21ScanPos);
                UpdateGainToUI();
            }
        }

        /// <summary>
        /// 更新扫描板Gain到专家设置界面
        /// </summary>
        private void UpdateGainToUI()
        {
            // Starts with the card's own RGB gains. For a new chip that carries current gains,
            // those replace them and FindDriverChipTypeNew runs; otherwise FindDriverChipType
            // looks the chip up in the gain table. Brightness values are copied even when the
            // module property is missing.
            if (null != _scanBoardProp.StandardLedModuleProp)
            {
                _colorTempBrightInfo.RedGain = _scanBoardProp.RedGain;
                _colorTempBrightInfo.GreenGain = _scanBoardProp.GreenGain;
                _colorTempBrightInfo.BlueGain = _scanBoardProp.BlueGain;

                byte[] binScanBoard = null;
                // Only cabinet-tool chips get the generated parameter bytes; other chips pass null
                // to the decorator.
                if (_scanBoardProp.StandardLedModuleProp.DriverChipType.IsCabinetToolChip)
                {
                    binScanBoard = ConvertToBin();
                }
                _curNewChipSystem = new ProfessorSettingUIChipGainDecorator(_scanBoardProp, binScanBoard);

                if (_curNewChipSystem.IsNewChip)
                {
                    FindDriverChipTypeNew(_scanBoardProp.StandardLedModuleProp.DriverChipType);
                    if (_scanBoardProp.ChipPropey is ICurrentGainChip)
                    {
                        _colorTempBrightInfo.RedGain = ((ICurrentGainChip)(_scanBoardProp.ChipPropey)).RedGain;
                        _colorTempBrightInfo.GreenGain = ((ICurrentGainChip)(_scanBoardProp.ChipPropey)).GreenGain;
                        _colorTempBrightInfo.BlueGain = ((ICurrentGainChip)(_scanBoardProp.ChipPropey)).BlueGain;
                    }
                }
                else
                {
                    FindDriverChipType(_isReadScanBoadSucceed, _scanBoardProp.StandardLedModuleProp.DriverChipType);
                }
            }

            // In the default unchecked context these byte casts keep only the low eight bits, so a
            // value of 256 would become 0.
            _colorTempBrightInfo.RedBright = (byte)_scanBoardProp.RedBright;
            _colorTempBrightInfo.GreenBright = (byte)_scanBoardProp.GreenBright;
            _colorTempBrightInfo.BlueBright = (byte)_scanBoardProp.BlueBright;
            _colorTempBrightInfo.RedBrightEx = (byte)_scanBoardProp.RedBrightEx;
            _colorTempBrightInfo.GreenBrightEx = (byte)_scanBoardProp.GreenBrightEx;
            _colorTempBrightInfo.BlueBrightEx = (byte)_scanBoardProp.BlueBrightEx;
        }

        /// <summary>
        /// Generates the parameter bytes for _scanBoardProp by running a writer with IsRecordNoSend
        /// and IsSmartNoSend set. It then converts the records gathered in ScanBdRdNoSendParamsList
        /// into one array with CommonFun.GetScannerBinData. The single position in the list has
        /// every address field set to all ones.
        /// </summary>
        private byte[] ConvertToBin()
        {
            var tmpList = new List<ScanBoardPosition>()
            {
                new ScanBoardPosition()
                {
                    SenderIndex = 0xFF, PortIndex = 0xFF, ScanBdIndex = 0xffff
                }
            };
            var param = new ScannerPropertyWriterNew(Nova.Lct.Framework.Common.SoftwareSystemType.Cabinet, _scanBoardProp,_selectedPortName, 0, null, _scanBoardProp.IrCabinetProp, null)
            {
                IsSendGammaEx = true,
                IsClearGhost = false,
                IsRecordNoSend = true,
                ScanBdPosList = tmpList,
                IsSmartMode = false,
                IsSmartNoSend = true
            };
            param.SendParametersToAllScanBd(new object[] { });
            byte[] binData = CommonFun.GetScannerBinData(param.ScanBdRdNoSendParamsList);
            return binData;
        }

        /// <summary>
        /// 读取扫描板所有的参数
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBoardIndex"></param>
        /// <param name="callBack"></param>
        private void ReadAllParameters(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex, CompletePackageRequestEventHandler callBack)
        {
            // Sends one package read of all parameters of the given card. The reply goes to the
            // callback supplied by the reader's begin event, not to this form.
            string tag = StaticValue.ReadOnePackageSBParametersTag;
            PackageRequestReadData packSearch = TGProtocolParser.ReadOnePackageSBParameters(commPort, senderIndex, portIndex, scanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, callBack);
            _serverProxy.SendRequestReadData(packSearch);
        }

        //开始读取扫描板
        private void ReadScanBoardParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgsNew e)
        {
            // Handles the reader's begin event: it sends the package read, then waits up to 41
            // passes of CustomTransform.Delay(50, 5) plus DoEvents, leaving early once the
            // completion handler has marked the read completed.
            ReadAllParameters(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent);

            // 等待回复 
            for (int i = 0; i <= 40; i++)
            {
                CustomTransform.Delay(50, 5);
                Application.DoEvents();
                if (_isReadScanBoadCompleted)
                {
                    break;
                }
            }
        }

        //处理完成事件信号
        private void ReadScanBoardParameter_CompleteParamtersEvent(object sender, ReadScanBoardParametersCompleteArgsNew e)
        {
            try
            {
                // Starts as an empty property; a good reply replaces it with a clone of
                // e.ScanBDprop.
                ScanBoardProperty scanProp = new ScanBoardProperty();

                // Off the UI thread the handler re-posts itself with BeginInvoke and returns. The
                // waiting loops pump messages, which lets that posted call run.
                if (this.InvokeRequired == false)
                {
                    string tag = e.Request.Tag;
                    // A failed reply resets RGB brightness to 255, clears the ColorAdjustV2 flag
                    // and logs the failure. _isReadScanBoadSucceed stays false, so
                    // ReadScanBoardOfGain skips the gain steps.
                    if ((e.Request.PackResult != PackageResults.ok) || (e.Request.CommResult != CommResults.OK) || (e.Request.AckCode != 0))
                    {
                        if (null != scanProp.StandardLedModuleProp)
                        {
                            // 这里把获取得到的芯片类型赋给UI变量
                            _driveChipTypePro = scanProp.StandardLedModuleProp.DriverTypePro;
                            FindDriverChipType(false, scanProp.StandardLedModuleProp.DriverChipType);
                        }
                        _colorTempBrightInfo.RedBright = 255;
                        _colorTempBrightInfo.GreenBright = 255;
                        _colorTempBrightInfo.BlueBright = 255;
                        _colorTempBrightInfo.IsSupportColorAdjustV2 = false;

                        string readScreenInfoFailed = GetLangControlText("ReadScreenInfoFailed", "读屏体信息失败！");
                        UpdateMessage(true, readScreenInfoFailed);
                    }
                    else
                    {
                        if (e.ScanBDprop != null)
                        {
                            // Two clones are taken: scanProp is local to this handler, and
                            // _scanBoardProp is kept for UpdateGainToUI, ReadFrequency21Params and
                            // ConvertToBin.
                            scanProp = (ScanBoardProperty)e.ScanBDprop.Clone();
                            _scanBoardProp = (ScanBoardProperty)e.ScanBDprop.Clone();
                            // The reply's address fields identify the card that answered;
                            // ReadFrequency21Params reuses them.
                            _readFrequency21ScanPos = new ScanBoardPositionNew();
                            _readFrequency21ScanPos.SelectedPortName = e.Request.PortName;
                            _readFrequency21ScanPos.SenderIndex = e.Request.DesAddr;
                            _readFrequency21ScanPos.PortIndex = e.Request.PortAddr;
                            _readFrequency21ScanPos.ScanBdIndex = e.Request.ScanBoardAddr;
                            if (null != scanProp.StandardLedModuleProp)
                            {
                                _driveChipTypePro = scanProp.StandardLedModuleProp.DriverTypePro;
                            }

                            _colorTempBrightInfo.IsSupportColorAdjustV2 = _isSupportColorAdjustV2;

                            // The page exists only on a refresh. When the factory page is first
                            // being built, this branch is skipped and CreateFactroySetPage hands
                            // the collected values to the new page instead.
                            if (_ucFactroySettingDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
                            {
                                _colorTempBrightInfo.RedBright = (byte)_scanBoardProp.RedBright;
                                _colorTempBrightInfo.GreenBright = (byte)_scanBoardProp.GreenBright;
                                _colorTempBrightInfo.BlueBright = (byte)_scanBoardProp.BlueBright;
                                _colorTempBrightInfo.RedBrightEx = (byte)_scanBoardProp.RedBrightEx;
                                _colorTempBrightInfo.GreenBrightEx = (byte)_scanBoardProp.GreenBrightEx;
                                _colorTempBrightInfo.BlueBrightEx = (byte)_scanBoardProp.BlueBrightEx;
                                _colorTempBrightInfo.RedGain = _scanBoardProp.RedGain;
                                _colorTempBrightInfo.GreenGain = _scanBoardProp.GreenGain;
                                _colorTempBrightInfo.BlueGain = _scanBoardProp.BlueGain;

                                // For a new chip with current gains, the chip's gains replace the
                                // card-level gains, as in UpdateGainToUI.
                                if (_curNewChipSystem.IsNewChip && _scanBoardProp.ChipPropey is ICurrentGainChip)
                                {
                                    _colorTempBrightInfo.RedGain = ((ICurrentGainChip)(_scanBoardProp.ChipPropey)).RedGain;
                                    _colorTempBrightInfo.GreenGain = ((ICurrentGainChip)(_scanBoardProp.ChipPropey)).GreenGain;
                                    _colorTempBrightInfo.BlueGain = ((ICurrentGainChip)(_scanBoardProp.ChipPropey)).BlueGain;
                                }

                                _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].Initialize(_colorTempBrightInfo);
                            }
                            string scrText = GetLangControlText("ReadScreenInfoSucceed", "读屏体信息成功！");
                            UpdateMessage(true, scrText);
                        }
                        // Success is set even when the reply carried no property; in that case the
                        // stored property and the message stay as they were.
                        _isReadScanBoadSucceed = true;
                    }

                    // Set last on both outcomes, so the wait loops stop only after the shared
                    // fields have been written.
                    _isReadScanBoadCompleted = true;
                }
                else
                {
                    CompleteReadSBParametersEventHandlerNew callBack = new CompleteReadSBParametersEventHandlerNew(ReadScanBoardParameter_CompleteParamtersEvent);
                    this.BeginInvoke(callBack, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("Form_ProfessorSetting>>ReadScanBoardParameter_CompleteParamtersEvent>>Error {0}: {1}", DateTime.Now.ToString(), ex.Message));
            }
        }

        /// <summary>
        /// 使用新的芯片赋值
        /// </summary>
        /// <param name="chipType"></param>
        private void FindDriverChipTypeNew(ChipType chipType)
        {
            // Fills _curDisplayChipInfo from the decorator: chip type, gain support, the new-chip
            // wrapper, and the driver-chip info it exposes. It then pushes the result into the
            // selected screen's factory and colour-temperature pages, as FindDriverChipType does.
            _curDisplayChipInfo.ChipType = chipType;
            _curDisplayChipInfo.ReadChipSucAndSupportGain = _curNewChipSystem.ReadChipSucAndSupportGain;
            _curDisplayChipInfo.IsNewChip = true;
            _curDisplayChipInfo.NewChipGain = new CurChipInfoNew { NewChipGain = _curNewChipSystem };
            _curDisplayChipInfo.DriverChipInfo = _curDisplayChipInfo.NewChipGain.NewChipGain.CurChipInfo;

            // The early returns below, on a missing dictionary or missing driver-chip info, also
            // skip the colour-temperature update and the per-display record.
            if (comboBox_ScreenList.Items.Count > 0)
            {
                // 赋值芯片类型和是否回读到增益  用来设置最大灰度用的，外面设一次，里面还设一次，其实只需要设置一次
                if (_ucFactroySettingDic == null)
                {
                    return;
                }

                if (_ucFactroySettingDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
                {
                    if (null == _curDisplayChipInfo.DriverChipInfo)
                    {
                        return;
                    }
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].CurDisplayChipInfo = _curDisplayChipInfo;
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].ScreenGainStepInfoDict = _screenGainStepInfoDict;
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].GetCurrentGainMaxValue(_curDisplayChipInfo.DriverChipInfo.ChipType);
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }

                // 这里赋值芯片类型和是否回读到增益
                if (_ucColorTempDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
                {
                    _ucColorTempDic[this.comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucColorTempDic[this.comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }
            }

            // Records the chip info only the first time this physical display is seen.
            if (comboBox_ScreenList.Items.Count > 0 && !_physicalDispalyOfGainDic.ContainsKey(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]))
            {
                _physicalDispalyOfGainDic.Add(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex], _curDisplayChipInfo);
            }
            return;
        }

        //得到回读芯片的类型
        private void FindDriverChipType(bool res, ChipType getChipType)
        {
            // After a successful read, a chip type found in _screenGainStepInfoDict supplies the
            // driver-chip entry and its current-gain support. A type not found, or a failed read,
            // marks gain as unsupported and keeps the previous driver-chip entry. The result is
            // then pushed to the selected screen's pages, and the first result per display is
            // recorded.
            if (res)
            {
                // 如果读取成功，则需要获取当前接收卡档位
                {
                    // 如果能找到这种类型的芯片，则直接返回钜芯片
                    if (_screenGainStepInfoDict != null && _screenGainStepInfoDict.ContainsKey(getChipType))
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = _screenGainStepInfoDict[getChipType].IsSupportCurrentGain;
                        _curDisplayChipInfo.DriverChipInfo = _screenGainStepInfoDict[getChipType];

                        // An SM16237 whose DriverTypePro is 1 takes the SM16237DS table entry,
                        // with its ChipType set back to SM16237.
                        if (getChipType == ChipType.Chip_SM16237 && _driveChipTypePro == 1)
                        {
                            _curDisplayChipInfo.DriverChipInfo = _screenGainStepInfoDict[ChipType.Chip_SM16237DS];
                            _curDisplayChipInfo.DriverChipInfo.ChipType = ChipType.Chip_SM16237;
                            _curDisplayChipInfo.ChipType = ChipType.Chip_SM16237;
                        }

                        if (null != _curDisplayChipInfo.DriverChipInfo)
                        {
                            _curDisplayChipInfo.ChipType = _curDisplayChipInfo.DriverChipInfo.ChipType;
                        }
                    }
                    else
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                }
            }
            else
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
            }

            // With a factory page present but no driver-chip entry, the method returns before
            // updating the colour-temperature page or the per-display record.
            if (comboBox_ScreenList.Items.Count > 0)
            {
                // 赋值芯片类型和是否回读到增益  用来设置最大灰度用的，外面设一次，里面还设一次，其实只需要设置一次
                if (_ucFactroySettingDic == null)
                {
                    return;
                }

                if (_ucFactroySettingDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
                {
                    if (null == _curDisplayChipInfo.DriverChipInfo)
                    {
                        return;
                    }
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].CurDisplayChipInfo = _curDisplayChipInfo;
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].ScreenGainStepInfoDict = _screenGainStepInfoDict;
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].GetCurrentGainMaxValue(_curDisplayChipInfo.DriverChipInfo.ChipType);
                    _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }

                // 这里赋值芯片类型和是否回读到增益
                if (_ucColorTempDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
                {
                    _ucColorTempDic[this.comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucColorTempDic[this.comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }
            }

            // Only the first reading of each physical display is stored; later reads leave the
            // stored entry unchanged.
            if (comboBox_ScreenList.Items.Count > 0 && !_physicalDispalyOfGainDic.ContainsKey(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]))
            {
                _physicalDispalyOfGainDic.Add(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex], _curDisplayChipInfo);
            }

            return;
        }
        #endregion
        #region 跨线程赋值
        /// <summary>
        /// Refills the combo box with one name per physical display, built the same way as the page
        /// dictionary keys, and selects index 0. Because Items.Clear leaves no selection, setting
        /// index 0 raises SelectedIndexChanged, which builds or shows that display's pages. When
        /// called off the UI thread it re-runs through Invoke and ignores any exception.
        /// </summary>
        private void ResetPhysicalDisplay()
        {
            if (this.InvokeRequired == false)
            {
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count > 0)
                {
                    comboBox_ScreenList.Items.Clear();
                    string scrText = GetLangControlText("Screen", "屏");

                    for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                    {
                        comboBox_ScreenList.Items.Add(ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfoList[i], scrText));
                    }

                    if (comboBox_ScreenList.Items.Count > 0)
                    {
                        comboBox_ScreenList.SelectedIndex = 0;
                    }
                    else
                    {
                        ShowNoScreenInfo(true);
                    }
                }
            }
            else
            {
                try
                {
                    ResetComSelectByServerDele callBack = new ResetComSelectByServerDele(ResetPhysicalDisplay);
                    this.Invoke(callBack);
                }
                catch { }
            }
        }
        /// <summary>
        /// 记录每个物理屏有几个异型屏，以及每个异型屏所在的接收卡的位置
        /// </summary>
        /// <param name="physicDisplayInfoList"></param>
        /// <returns></returns>
        private Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo> GetScanBoardInfo(List<PhysicalDisplayInfo> physicDisplayInfoList)
        {
            // Maps each physical display to the first receiving card found for it. For a combined
            // display, each member screen is found by position: if CurConfigLedInfoIndexDic["P"]
            // is [0, 2] and ScreenIndex is 2, k is 1 and LedInfoDic["P"][1] supplies the card. A
            // member whose port is missing from that dictionary makes the whole method return
            // null.
            Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo> physicDisplaySanBoardInfo = new Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo>();

            List<ILEDDisplayInfo> ledDisplayInfoList = new List<ILEDDisplayInfo>();

            for (int i = 0; i < physicDisplayInfoList.Count; ++i)
            {
                if (physicDisplayInfoList[i].ScreenCombineInfo != null && physicDisplayInfoList[i].ScreenCombineInfo.ScreenCount > 0)
                {
                    for (int j = 0; j < physicDisplayInfoList[i].ScreenCombineInfo.LedScreenInfoList.Count; ++j)
                    {
                        OneScreenInfoOfSupperDisplay oneScreenInfoOfSupper = physicDisplayInfoList[i].ScreenCombineInfo.LedScreenInfoList[j];                      //已知屏接收卡的信息
                        if (oneScreenInfoOfSupper != null)
                        {
                            if (!physicDisplayInfoList[i].CurConfigLedInfoIndexDic.ContainsKey(oneScreenInfoOfSupper.CommPortName))
                            {
                                return null;
                            }
                            // Only the first matching screen of a combined display is stored;
                            // later matches are skipped by the ContainsKey check.
                            List<byte> curLedScreenIndexList = physicDisplayInfoList[i].CurConfigLedInfoIndexDic[oneScreenInfoOfSupper.CommPortName];      //接收卡下的所有屏
                            for (int k = 0; k < curLedScreenIndexList.Count; ++k)
                            {
                                //通过该接收卡下屏的信息来确定该接收卡的芯片信息而不是通过接收卡的下标来确定的
                                if (curLedScreenIndexList[k] == oneScreenInfoOfSupper.ScreenIndex)
                                {
                                    ScanBoardRegionInfo scanBoardInfo;
                                    if (physicDisplayInfoList != null && physicDisplayInfoList[i].LedInfoDic != null && physicDisplayInfoList[i].LedInfoDic[oneScreenInfoOfSupper.CommPortName][k] != null)
                                    {
                                        physicDisplayInfoList[i].LedInfoDic[oneScreenInfoOfSupper.CommPortName][k].GetFirstScanBoardInList(out scanBoardInfo);
                                        //判断是否存在该物理屏的信息，如果存在，则不再添加，因为一个物理屏只对应几个异形屏，所以，这样添加之后，每个异形屏都有在该异形屏上的接收卡信息
                                        if (!physicDisplaySanBoardInfo.ContainsKey(physicDisplayInfoList[i]))
                                        {
                                            physicDisplaySanBoardInfo.Add(physicDisplayInfoList[i], scanBoardInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A plain display takes the first screen of its first port only; both branches
                    // end the port loop after the first pass.
                    foreach (KeyValuePair<string, List<ILEDDisplayInfo>> commPortItem in physicDisplayInfoList[i].LedInfoDic)
                    {
                        commPortItem.Value[0].GetFirstScanBoardInList(out ScanBoardRegionInfo scanBoardInfo);
                        if (physicDisplaySanBoardInfo.ContainsKey(physicDisplayInfoList[i]))
                        {
                            break;
                        }
                        physicDisplaySanBoardInfo.Add(physicDisplayInfoList[i], scanBoardInfo);
                        break;
                    }
                }
            }
            return physicDisplaySanBoardInfo;
        }
        #endregion
        /// <summary>
        /// Shared status callback of the factory and colour-restore pages. It writes the message to
        /// the status strip and log, then re-checks the Refresh button, because these messages may
        /// mean a hardware save started or ended.
        /// </summary>
        private void uc_colorRestore_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                UpdateMessage(true, e.Msg);
                UpdateHwOperationButtonsState();
            }
            else
            {
                try
                {
                    uc_colorRestore_VMCommunicateMsgEventDele callback = new uc_colorRestore_VMCommunicateMsgEventDele(uc_colorRestore_VMCommunicateMsgEvent);
                    // Posted with BeginInvoke, so the page that raised the event does not wait;
                    // exceptions from posting are ignored.
                    this.BeginInvoke(callback, new object[] { sender, e });
                }
                catch { }
            }

        }

        private delegate void uc_colorRestore_VMCommunicateMsgEventDele(object sender, OutPutCommunicateInfoEventArgs e);
        /// <summary>
        /// When a colour-restore page saves its PAL/NTSC configuration, writes the selected
        /// screen's list to file and reloads the page from that file. The page then re-reads its
        /// restore information.
        /// </summary>
        private void ucOneScr_ColorRestore_PALAndNTSCSaveCfgEvent(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                SaveColorRestoreListToFile();
                if (comboBox_ScreenList.Items.Count > 0 && _ucColorRestoreDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    InitColorRestoreUI(_ucColorRestoreDic[comboBox_ScreenList.SelectedItem.ToString()], _ucColorRestoreDic[comboBox_ScreenList.SelectedItem.ToString()].PhyDisplayInfo);
                    _ucColorRestoreDic[comboBox_ScreenList.SelectedItem.ToString()].GetColorRestoreInfo();
                }
            }
            else
            {

                try
                {
                    ucOneScr_ColorRestore_PALAndNTSCSaveCfgEventDele callback = new ucOneScr_ColorRestore_PALAndNTSCSaveCfgEventDele(ucOneScr_ColorRestore_PALAndNTSCSaveCfgEvent);
                    this.Invoke(callback, new object[] { sender, e });
                }
                catch { }
            }
        }

        private delegate void ucOneScr_ColorRestore_PALAndNTSCSaveCfgEventDele(object sender, System.EventArgs e);
        #region 处理广播事件
        /// <summary>
        /// 广播开始发送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Server_BroadcastBeginRequestEvent(object sender, BeginPackageRequestEventArgs e)
        {
            //过滤亮度传感器的请求
            if (e.Request.Tag == StaticValue.ReadSenderLightSensorTag || e.Request.Tag == StaticValue.ReadFCLightSensorTag)
            {
                // Light-sensor reads are excluded so that periodic polling does not flood the
                // status strip.
                return;
            }
            // Only requests whose tag carries this form's frame tag are shown here.
            if (GetFrmTagFromTag(e.Request.Tag) != StaticValue.FrmTag)
            {
                return;
            }

            try
            {
                if (this.InvokeRequired == false)
                {
                    // A starting request shows the progress bar. Known tags get fixed texts, and
                    // other tags are described from their interface part.
                    EnableProcessTimer(false);
                    toolStripStatusLabel_SendDataInfo.ForeColor = Color.Black;
                    if (e.Request.Tag == StaticValue.GetGammaModeInfo)
                    {
                        string scrText = GetLangControlText("BeginGettingGammaModeInfo", "开始获取Gamma模式信息......");
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.GetImageQualityInfo)
                    {
                        string scrText = GetLangControlText("BeginGettingImageQualityInfo", "开始获取画面质量相关信息......");
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.SetGammaMode || e.Request.Tag == StaticValue.SetGammaModeEnd)
                    {
                        string scrText = GetLangControlText("BeginSettingGammaModeInfo", "开始设置Gamma模式......");
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.SetImageQualityInfo || e.Request.Tag == StaticValue.SetImageQualityInfoEnd)
                    {
                        string scrText = GetLangControlText("BeginSettingImageQualityInfo", "开始设置画面质量......");
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.SendGammaTableTag || e.Request.Tag == StaticValue.SendGammaTableEndTag)
                    {
                        string scrText = GetLangControlText("BeginSendGammaTableTag", "开始设置Gamma表......");
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else
                    {
                        string scrText = GetLangControlText("Process_Begin", "开始—");
                        DisplaySendDataStatusInfo(e.Request, scrText, "......", false, true);
                    }
                }
                else
                {
                    BeginPackageRequestEventHandler callBack = new BeginPackageRequestEventHandler(Server_BroadcastBeginRequestEvent);
                    this.BeginInvoke(callBack, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(false, "处理广播开始事件时异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 广播接收数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Server_BroadcastRecvedReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            //过滤亮度传感器的请求
            if (e.Request.Tag == StaticValue.ReadSenderLightSensorTag || e.Request.Tag == StaticValue.ReadFCLightSensorTag)
            {
                return;
            }
            if (GetFrmTagFromTag(e.Request.Tag) != StaticValue.FrmTag)
            {
                return;
            }

            try
            {
                if (this.InvokeRequired == false)
                {
                    bool isSuccess = false;
                    string resultStr = "";
                    // A finished request hides the progress bar. Success needs an ok package, OK
                    // communication and a zero ack code; anything else is shown in red as a
                    // failure.
                    EnableProcessTimer(true);
                    string protocalResult = ProtocalLangParser.GetPackageResultInfo(e.Request);
                    if ((e.Request.PackResult == PackageResults.ok) && (e.Request.CommResult == CommResults.OK) && (e.Request.AckCode == 0))
                    {
                        isSuccess = true;
                        resultStr = GetLangControlText("Successed", "成功!");
                        toolStripStatusLabel_SendDataInfo.ForeColor = Color.Black;
                    }
                    else
                    {
                        isSuccess = false;
                        resultStr = GetLangControlText("Failed", "失败!");
                        toolStripStatusLabel_SendDataInfo.ForeColor = Color.Red;
                    }

                    if (e.Request.Tag == StaticValue.GetGammaModeInfo)
                    {
                        string scrText = GetLangControlText("CompleteGettingGammaModeInfo", "获取Gamma模式信息结束,结果-") + resultStr;
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.GetImageQualityInfo)
                    {
                        string scrText = GetLangControlText("CompleteGettingImageQualityInfo", "获取画面质量相关信息结束,结果-") + resultStr;
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.SetGammaMode || e.Request.Tag == StaticValue.SetGammaModeEnd)
                    {
                        string scrText = GetLangControlText("CompleteSettingGammaModeInfo", "设置Gamma模式结束,结果-") + resultStr;
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.SetImageQualityInfo || e.Request.Tag == StaticValue.SetImageQualityInfoEnd)
                    {
                        string scrText = GetLangControlText("CompleteSettingImageQualityInfo", "设置画面质量结束,结果-") + resultStr;
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else if (e.Request.Tag == StaticValue.SendGammaTableTag || e.Request.Tag == StaticValue.SendGammaTableEndTag)
                    {
                        string scrText = GetLangControlText("CompleteSendGammaTableTag", "设置Gamma表结束,结果-") + resultStr;
                        toolStripStatusLabel_SendDataInfo.Text = scrText;
                    }
                    else
                    {
                        // Other tags show the protocol parser's result text after the interface
                        // description.
                        DisplaySendDataStatusInfo(e.Request, "", protocalResult, true, isSuccess);
                    }

                    Color resultClr;
                    if (isSuccess == true)
                    {
                        resultClr = Color.Green;
                    }
                    else
                    {
                        resultClr = Color.Red;
                    }
                    // Logs the final status text, in green or red, whichever branch produced it.
                    OperInfoDisplayUC.WriteNetInfoToList(toolStripStatusLabel_SendDataInfo.Text, resultClr);
                }
                else
                {
                    CompletePackageRequestEventHandler callBack = new CompletePackageRequestEventHandler(Server_BroadcastRecvedReplyEvent);
                    this.BeginInvoke(callBack, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(false, "处理广播完成事件时异常:" + ex.Message);
            }
        }

        /// <summary>
        /// For a tag made of parts P0, P1, … joined by CommonProtocalTagSeperate, returns P0. A tag
        /// without the separator is returned whole, so it matches FrmTag only if it equals it.
        /// </summary>
        private string GetFrmTagFromTag(string tag)
        {
            string[] splitArray = tag.Split(StaticValue.CommonProtocalTagSeperate);
            if (splitArray.Length >= 2)
            {
                return splitArray[0];
            }
            return tag;
        }

        /// <summary>
        /// Works only for tags containing the separator. The interface part is turned into text by
        /// ProtocalLangParser, and the result text is added only for a completed request; otherwise
        /// the status text is left unchanged.
        /// </summary>
        private void DisplaySendDataStatusInfo(PackageBase request, string beginStr, string endStr, bool isComplete, bool isSuccess)
        {
            if (request.Tag.Contains(StaticValue.CommonProtocalTagSeperate.ToString()))
            {
                string dataInterfaceStr = GetInterfaceStringFromTag(request.Tag);
                string tipInfo = "";
                if (ProtocalLangParser != null)
                {
                    tipInfo = ProtocalLangParser.GetProtocalParseString(dataInterfaceStr);
                }

                if (isComplete == false)
                {
                    toolStripStatusLabel_SendDataInfo.Text = beginStr + tipInfo;
                }
                else
                {
                    toolStripStatusLabel_SendDataInfo.Text = beginStr + tipInfo + "," + GetLangControlText("Result", "结果-") + endStr;
                }
            }
        }

        /// <summary>
        /// Returns P1 of a separated tag, or the whole tag when there is no separator.
        /// </summary>
        private string GetInterfaceStringFromTag(string tag)
        {
            string[] splitArray = tag.Split(StaticValue.CommonProtocalTagSeperate);
            if (splitArray.Length >= 2)
            {
                return splitArray[1];
            }
            return tag;
        }
        #endregion
        #region 字体和语言支持
        // Windows语言与字体更新支持方法
        public bool UpdateFont(Font windowFont)
        {
            // Stores the font in the static WindowsFont and applies it through the static
            // adjuster, which belongs to the newest form built by the redundancy constructor.
            // Always returns true.
            WindowsFont = windowFont;
            FontAdjuster.UpdateFont(WindowsFont);
            return true;
        }

        // Windows语言与字体更新支持方法
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Reloads the control texts, the protocol parser and the static string table, then
            // recomputes DemoStr and the NCP tooltip. Each call creates a new ToolTip for
            // label_ncpTip. Texts already placed in pages or the title are not refreshed. Always
            // returns true.
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            ProtocalLangParser = new ProtocalLanguageParser(proxyLangName);
            // Frm_ProfessorSetting_String 写到 Windows语言资源中了。
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ProfessorSetting_String", out HsLangTable);

            string scrText = "";
            if (false == CustomTransform.GetLanguageString("Screen", HsLangTable, out scrText))
            {
                scrText = "屏";
            }

            string demoStr = "";
            if (false == CustomTransform.GetLanguageString("NoHardware", HsLangTable, out demoStr))
            {
                demoStr = "未检测到发送卡";
            }
            DemoStr = "(" + demoStr + ")";

            // The out argument overwrites NoSupportNCP even on a miss, so the default is assigned
            // again after a failed lookup.
            if (false == CustomTransform.GetLanguageString("NoSupportNCP", HsLangTable, out NoSupportNCP))
            {
                NoSupportNCP = "注意：存在接收卡只允许配置.NCP文件，在此发送接收卡参数会导致黑屏";
            }

            ToolTip tips = new ToolTip();
            tips.SetToolTip(this.label_ncpTip, NoSupportNCP);

            return true;
        }

        // 从语言资源中获取控件文本，找不到时返回默认文本
        public static string GetLangControlText(string controlName, string defaultText)
        {
            // Looks the key up in lower case, so "ReadScreenInfoFailed" is found as
            // "readscreeninfofailed"; otherwise the default text is returned.
            if (HsLangTable != null && HsLangTable.Contains(controlName.ToLower()))
            {
                return (string)HsLangTable[controlName.ToLower()];
            }
            return defaultText;
        }
        #endregion

        #region  窗体加载、关闭、Resize 窗体事件
        private void Form_ProfessorSetting_Load(object sender, EventArgs e)
        {
            // Captures the designer title before any demo suffix is added, then subscribes to
            // broadcasts if a proxy is already set, trims the tabs for ConfigCategory, and adapts
            // the height.
            _windowText = Text;

            // 登记广播消息
            if (_serverProxy != null)
            {
                // FormClosing removes these same handlers, so every subscription made here is
                // undone when the form closes.
                _serverProxy.BroadcastBeginRequestEvent += new BeginPackageRequestEventHandler(Server_BroadcastBeginRequestEvent);
                _serverProxy.BroadcastRecvedReplyEvent += new CompletePackageRequestEventHandler(Server_BroadcastRecvedReplyEvent);
            }

            ConfigCategoryMethod();


            // 小于1024*768界面进一步优化
            AutoDetectFormSize();
        }
        /// <summary>
        /// 获取配置文件中的值来判断是工厂设置还是gamma 设置或者是其他设置
        /// </summary>
        private void ConfigCategoryMethod()
        {
            // Selects the tab first, then detaches pages. Removing [0], [1], [1] from [factory,
            // gamut, temp, adjust] leaves only the colour-gamut tab; the combo box is frozen on
            // its current screen.
            if (ConfigCategory == 1)/////////gamma和屏体设置
            {
                tabControl.SelectedIndex = ConfigCategory;

                this.tabControl.TabPages[0].Parent = null;
                this.tabControl.TabPages[1].Parent = null;
                this.tabControl.TabPages[1].Parent = null;

                comboBox_ScreenList.DropDownStyle = ComboBoxStyle.Simple;

                comboBox_ScreenList.Enabled = false;
            }
            else if (ConfigCategory == 2)//////////工厂设置
            {
                // Removing [0], [0], [1] leaves only the colour-temperature tab, again with the
                // screen choice disabled.
                tabControl.SelectedIndex = ConfigCategory;

                this.tabControl.TabPages[0].Parent = null;
                this.tabControl.TabPages[0].Parent = null;
                this.tabControl.TabPages[1].Parent = null;
                comboBox_ScreenList.DropDownStyle = ComboBoxStyle.Simple;

                comboBox_ScreenList.Enabled = false;
            }
        }

        /// <summary>
        /// 自适应不同的分辨率
        /// </summary>
        private void AutoDetectFormSize()
        {
            // On a primary screen less than 800 pixels high, the window height becomes 710 and the
            // width is kept.
            if (Screen.PrimaryScreen.Bounds.Height < 800)
            {
                this.Size = new Size(this.Width, 710);
            }
        }

        #endregion
        /// <summary>
        /// 刷新按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            // Refresh is ignored while any page is saving to hardware. It asks about missing
            // screens, then either re-reads colour-restore information on the gamut tab or reads
            // the sender colour values and the receiving card.
            if (IsAnySaveToHWInProgress())
            {
                return;
            }

            // The check is skipped when the combo box is empty. ReadScanBoardOfGain then finds no
            // reader and reports the failure.
            if (comboBox_ScreenList.Items.Count > 0 && !DetectScreenInfoIsValid(false, _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]))
            {
                return;
            }
            string scrText = GetLangControlText("BeginReadScreenInfo", "正在读屏体信息......");
            UpdateMessage(false, scrText);
            // The colour gamut page is matched by page, not by index, so it also refreshes itself
            // in ConfigCategory 1, where it is the only tab left.
            if (tabControl.SelectedTab == tabPage_ColorRestore)  //颜色恢复界面刷新添加
            {
                if (comboBox_ScreenList.Items.Count > 0 && _ucColorRestoreDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    _ucColorRestoreDic[comboBox_ScreenList.SelectedItem.ToString()].GetColorRestoreInfo();
                }
            }
            else
            {
                // 读取各种
                ReadSenderBoardOfGain();
                // Sender reads are only queued and answer later, while the card read blocks here
                // until it completes or the wait ends.
                ReadScanBoardOfGain();
            }
        }

        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            // Loads a settings file and, after confirmation, applies it to the selected screen.
            // Colour-restore, factory, colour-temperature and colour-adjust data are each written
            // to that page's own store and reloaded into its controls. A file that fails to load
            // shows no message.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string filterText = GetLangControlText("ProfessorSettingCfg", "专家配置文件");
            openFileDialog.Filter = filterText + "(*" + ColorTempFileExpend + ")|*" + ColorTempFileExpend;
            openFileDialog.DefaultExt = ColorTempFileExpend;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(openFileDialog.FileName))
                {
                    filterText = GetLangControlText("ProfessorSettingNotExist", "选中的文件不存在,路径为:") + openFileDialog.FileName;
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, filterText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                ProfessorSettingParameter settingPara;
                // The overwrite prompt appears only after the file has parsed. Answering No leaves
                // every page as it was.
                if (ProfessorSettingXml.LoadConfigFile(openFileDialog.FileName, out settingPara))
                {
                    filterText = GetLangControlText("AreYouSureLoadTempTable", "载入后当前所有参数将被覆盖,是否继续?");
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, filterText, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    if (settingPara != null && comboBox_ScreenList.Items.Count > 0)
                    {
                        string str = comboBox_ScreenList.SelectedItem.ToString();
                        if (_ucColorRestoreDic.ContainsKey(str))
                        {
                            _ucColorRestoreDic[str].ColorRestoreInfoList = settingPara.ColorRestoreInfoList;
                            // _isImporting keeps the OriganalCIE values that came from the file
                            // while the list is saved.
                            _isImporting = true;
                            SaveColorRestoreListToFile(); // 颜色恢复
                            _isImporting = false;
                            InitColorRestoreUI(_ucColorRestoreDic[str], _ucColorRestoreDic[str].PhyDisplayInfo);
                            _ucColorRestoreDic[str].InitColorRestoreInfoTable();
                            _ucColorRestoreDic[str].RefreshCurrentColorRestoreDisplay();
                        }

                        if (_ucFactroySettingDic.ContainsKey(str))
                        {
                            _ucFactroySettingDic[str].FactorySettingObject = settingPara.FactorySettingValue;    // 出厂设置
                            // Besides saving, the factory page is flagged with IsSendCfgToHW
                            // before it reloads.
                            _ucFactroySettingDic[str].SaveFactroyConfig(settingPara.FactorySettingValue);
                            _ucFactroySettingDic[str].IsSendCfgToHW = true;
                            _ucFactroySettingDic[str].LoadFactroyConfig();
                        }

                        if (_ucColorTempDic.ContainsKey(str))
                        {
                            // A page with no table gets an empty one, so the imported segments
                            // have somewhere to go.
                            if (null == _ucColorTempDic[str].ColorTempTableList)
                            {
                                _ucColorTempDic[str].ColorTempTableList = new ColorTempTable();
                            }
                            _ucColorTempDic[str].ColorTempTableList.ColorTempSegmentList = settingPara.ColorTempTable.ColorTempSegmentList;
                            _ucColorTempDic[str].SaveTempTable();
                            _ucColorTempDic[str].UpdateColorTempControl();
                        }

                        if (_ucAdjustColorDir.ContainsKey(str))
                        {
                            _ucAdjustColorDir[str].ColorAdjustInfo = settingPara.ColorAdjustInfoList;
                            _ucAdjustColorDir[str].SaveColorAdjustConfig(settingPara.ColorAdjustInfoList);
                            _ucAdjustColorDir[str].LoadColorAdjustConfig();
                        }

                        filterText = GetLangControlText("LoadCfgFileSucceed", "导入配置文件成功!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, filterText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else
                    {
                        filterText = GetLangControlText("LoadCfgFileFailed", "导入配置文件失败!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, filterText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
            }
        }

        private void crystalButton_saveFile_Click(object sender, EventArgs e)
        {
            string scrText = "";
            // Exports the selected screen's four pages into one settings file. Nothing happens
            // when the colour-temperature page or its table is missing. Before reading the data,
            // the colour-restore and colour-adjust pages copy what is on screen into their data
            // objects.
            string key = comboBox_ScreenList.SelectedItem.ToString();
            if (!_ucColorTempDic.ContainsKey(key) || null == _ucColorTempDic[key].ColorTempTableList)
            {
                return;
            }

            if (_ucColorRestoreDic.ContainsKey(key))
            {
                _ucColorRestoreDic[key].SaveCurrentUIDataToList();
            }
            if (_ucAdjustColorDir.ContainsKey(key))
            {
                _ucAdjustColorDir[key].SaveCurrentUIDataToColorAdjustInfo();
            }
            ColorTempTable tempTable = _ucColorTempDic[key].ColorTempTableList;
            List<AddColorRestoreInfo> colorRestoreList = _ucColorRestoreDic[key].ColorRestoreInfoList;
            FactroySettingObject factroySetValue = _ucFactroySettingDic[key].FactorySettingObject;
            ColorAdjustInfo colorAdjustInfo = _ucAdjustColorDir[key].ColorAdjustInfo;

            // The "nothing to save" warning appears only when the factory object is null, the
            // restore list is empty or null, and the colour-temperature table has no segments.
            if (null == factroySetValue)
            {
                if (null == colorRestoreList || colorRestoreList.Count == 0)
                {
                    if (null == tempTable || tempTable.ColorTempSegmentList.Count == 0)
                    {
                        scrText = GetLangControlText("TempInfoIsEmpty", "没有需要保存的配置文件，请配置后保存!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, scrText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                }
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            scrText = GetLangControlText("ProfessorSettingCfg", "专家配置文件");
            saveFileDialog.Filter = scrText + "(*" + ColorTempFileExpend + ")|*" + ColorTempFileExpend;
            // The suggested file name is the screen name's text before the first colon, so an item
            // "A:B" proposes "A".
            string[] strs = comboBox_ScreenList.SelectedItem.ToString()?.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            if (strs != null && strs.Length != 0)
            {
                saveFileDialog.FileName = strs.First();
            }
            saveFileDialog.DefaultExt = ColorTempFileExpend;
            ProfessorSettingParameter settingPara = new ProfessorSettingParameter();
            settingPara.ColorRestoreInfoList = colorRestoreList;
            settingPara.ColorTempTable = tempTable;
            settingPara.FactorySettingValue = factroySetValue;      //将出厂的信息保存其中
            settingPara.ColorAdjustInfoList = colorAdjustInfo;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (ProfessorSettingXml.SaveConfigFile(saveFileDialog.FileName, settingPara))
                {
                    scrText = GetLangControlText("SaveCfgSuccess", "保存配置文件成功!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, scrText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    scrText = GetLangControlText("SaveCfgFailed", "保存配置文件失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, scrText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        private void comboBox_ScreenList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For the selected screen name, each tab shows its cached page or builds a new one.
            // The factory page is built first, and its blocking card read sets
            // _curDisplayChipInfo, which the colour-temperature page then copies; changing this
            // order would give that page the previous screen's chip. Any exception is logged and
            // the rest of the tabs are skipped.
            string scrText = comboBox_ScreenList.SelectedItem.ToString();
            try
            {
                // 将当前应该显示的UC_FactroySetting控件添加到 panel_FactroySetting的控件集合中
                if (_ucFactroySettingDic.ContainsKey(scrText))
                {
                    panel_FactroySetting.Controls.Clear();
                    panel_FactroySetting.Controls.Add(_ucFactroySettingDic[scrText]);
                }
                else
                {
                    ShowOneFactroySetting();
                }

                if (_ucColorRestoreDic != null && _ucColorRestoreDic.ContainsKey(scrText))
                {
                    panel_ColourGamut.Controls.Clear();
                    panel_ColourGamut.Controls.Add(_ucColorRestoreDic[scrText]);
                }
                else
                {
                    ShowOneColorRestore();
                }

                // 色温表添加
                if (_ucColorTempDic.ContainsKey(scrText))
                {
                    panel_ColorTemp.Controls.Clear();
                    panel_ColorTemp.Controls.Add(_ucColorTempDic[scrText]);
                }
                else
                {
                    ShowOneColorTemp();
                }

                if (_ucAdjustColorDir.ContainsKey(scrText))
                {
                    panel_AdjustColor.Controls.Clear();
                    panel_AdjustColor.Controls.Add(_ucAdjustColorDir[scrText]);
                }
                else
                {
                    ShowColorAdjustSetting();
                }
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error(string.Format("Error {0}: {1}", DateTime.Now.ToString(), exp.Message));
            }
        }

        private void Form_ProfessorSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dropping the page dictionaries makes later calls that check for null, such as
            // IsAnySaveToHWInProgress, CreateFactroySetPage, CreateColorRestorePage and
            // SaveColorRestoreListToFile, do nothing.
            if (_ucFactroySettingDic != null)
            {
                _ucFactroySettingDic = null;
            }
            if (_ucColorRestoreDic != null)
            {
                _ucColorRestoreDic = null;
            }
            if (_ucColorTempDic != null)
            {
                _ucColorTempDic = null;
            }
            if (_serverProxy != null)
            {
                // Delegates compare equal by target and method, so these new delegates remove the
                // ones added in Load.
                _serverProxy.BroadcastBeginRequestEvent -= new BeginPackageRequestEventHandler(Server_BroadcastBeginRequestEvent);
                _serverProxy.BroadcastRecvedReplyEvent -= new CompletePackageRequestEventHandler(Server_BroadcastRecvedReplyEvent);
            }
            this.Dispose();
        }
        /// <summary>
        /// 系统连不上的时候 提示界面
        /// </summary>
        /// <param name="isShow"></param>
        private void ShowNoScreenInfo(bool isShow)
        {
            // Showing the notice moves the label into the main panel, fills it and brings it to
            // the front over the tabs, and hides the log. Hiding it only toggles visibility back.
            if (isShow)
            {
                label_noScreenInfo.Visible = true;
                label_noScreenInfo.Parent = panel;
                label_noScreenInfo.Dock = DockStyle.Fill;
                label_noScreenInfo.BringToFront();
                OperInfoDisplayUC.Visible = false;
            }
            else
            {
                label_noScreenInfo.Visible = false;
                OperInfoDisplayUC.Visible = true;
            }
        }

        private void ResetWinText()
        {
            // Recomputes the title from _windowText and DemoStr on the UI thread. It uses Invoke
            // when called from another thread and ignores failures there.
            if (this.InvokeRequired == false)
            {
                if (_isDemoMode)
                {
                    Text = _windowText + DemoStr;
                }
                else
                {
                    Text = _windowText;
                }
            }
            else
            {
                try
                {
                    ResetWinTextDele callback = new ResetWinTextDele(ResetWinText);
                    this.Invoke(callback);
                }
                catch
                {
                }
            }
        }
        private delegate void ResetWinTextDele();

        /// <summary>
        /// 显示一般信息
        /// </summary>
        /// <param name="message"></param>
        private delegate void StatusCallBack(bool isComplete);
        /// <summary>
        /// res goes to EnableProcessTimer: false shows the progress bar, true hides it. The log
        /// colour comes from whether the message contains the localized success or failure word;
        /// for example, "读屏体信息失败！" contains "失败" and is logged in red. The status strip text itself
        /// stays black.
        /// </summary>
        private void UpdateMessage(bool res, string message)
        {
            EnableProcessTimer(res);

            string dispInfo = message;

            string successStr = GetLangControlText("Successed", "成功");
            string failedStr = GetLangControlText("Failed", "失败");

            Color statusClr = Color.Black;
            if (message.Contains(successStr))
            {
                statusClr = Color.Green;
            }
            else if (message.Contains(failedStr))
            {
                statusClr = Color.Red;
            }
            toolStripStatusLabel_SendDataInfo.ForeColor = Color.Black;
            toolStripStatusLabel_SendDataInfo.Text = dispInfo;
            OperInfoDisplayUC.WriteNetInfoToList(message, statusClr);            // 显示用户对工作流程的执行情况
        }

        /// <summary>
        /// 开启发送数据进度条
        /// </summary>
        /// <param name="isComplete"></param>
        private void EnableProcessTimer(bool isComplete)
        {
            // Makes the status label visible, then starts the timer and shows the bar for false,
            // or stops it and hides the bar for true. Runs on the UI thread through Invoke, and
            // exceptions are logged or ignored.
            if (this.InvokeRequired == true)
            {
                try
                {
                    StatusCallBack callBack = new StatusCallBack(EnableProcessTimer);
                    this.Invoke(callBack, new object[] { isComplete });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    toolStripStatusLabel_SendDataInfo.Visible = true;
                    if (isComplete == false)
                    {
                        timer_SendDataPercent.Enabled = true;
                        toolStripProgressBar_SendDataPercent.Visible = true;
                    }
                    else
                    {
                        timer_SendDataPercent.Enabled = false;
                        toolStripProgressBar_SendDataPercent.Visible = false;
                    }
                }
                catch (Exception err)
                {
                    OutputDebugInfoStr(false, "设置发送进度条的Visible属性异常:" + err.Message);
                }
            }
        }
        private void CreateColorAdjustPage(int srcIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Builds a colour-adjust page for the display and stores it under its screen name,
            // unless one with that name already exists, in which case the new one is discarded.
            // The page for the current selection is then shown, and the sender colour reads are
            // started to fill it.
            UC_AdjustColor uc_adjsutColor = new UC_AdjustColor();
            uc_adjsutColor.ServerProxy = _serverProxy;
            uc_adjsutColor.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            uc_adjsutColor.SenderRedundancyDic = _senderRedundancyDic;
            uc_adjsutColor.PhyDisplayInfo = dispalyInfo;

            if (!_ucAdjustColorDir.ContainsKey(uc_adjsutColor.ScrName))
            {
                _ucAdjustColorDir.Add(uc_adjsutColor.ScrName, uc_adjsutColor);
            }

            if (_ucAdjustColorDir.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_AdjustColor.Controls.Clear();
                panel_AdjustColor.Controls.Add(_ucAdjustColorDir[this.comboBox_ScreenList.SelectedItem.ToString()]);
            }
            // The reads answer asynchronously, so the page first shows its default values until
            // UpdateAdjustColor stores the replies.
            ReadSenderBoardOfGain();
        }

        private void ShowColorAdjustSetting()
        {
            if (this.comboBox_ScreenList.Items.Count > 0 && this.comboBox_ScreenList.SelectedItem != null && this.comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateColorAdjustPage(this.comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[this.comboBox_ScreenList.SelectedIndex]);
            }
        }

        /// <summary>
        /// Checks only the factory and colour-restore pages; colour-temperature and colour-adjust
        /// pages are not consulted. Null dictionaries after closing count as idle.
        /// </summary>
        private bool IsAnySaveToHWInProgress()
        {
            if (_ucFactroySettingDic != null)
            {
                foreach (UC_FactroySetting uc_FactroySetting in _ucFactroySettingDic.Values)
                {
                    if (uc_FactroySetting.IsSaveToHWInProgress)
                    {
                        return true;
                    }
                }
            }

            if (_ucColorRestoreDic != null)
            {
                foreach (UC_OneScr_ColorRestore uc_ColorRestore in _ucColorRestoreDic.Values)
                {
                    if (uc_ColorRestore.IsSaveToHWInProgress)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void UpdateHwOperationButtonsState()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new MethodInvoker(UpdateHwOperationButtonsState));
                return;
            }

            // Refresh stays disabled while any of those pages is saving to hardware.
            crystalButton_Refresh.Enabled = !IsAnySaveToHWInProgress();
        }

        /// <summary>
        /// 创建出厂设置页面
        /// </summary>
        /// <param name="srcIndex"></param>
        /// <param name="dispalyInfo"></param>
        private void CreateFactroySetPage(int srcIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // The card read runs before the page is built so that the chip information, gains,
            // brightness and read result copied below belong to this display.
            ReadScanBoardOfGain();
            UC_FactroySetting scrUI = new UC_FactroySetting();
            scrUI.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(uc_colorRestore_VMCommunicateMsgEvent);
            scrUI.SaveInfoToHW = _saveDataToHWInfo;
            scrUI.ServerProxy = _serverProxy;
            scrUI.ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;

            scrUI.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            scrUI.ScreenGainStepInfoDict = _screenGainStepInfoDict;
            scrUI.CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
            scrUI.CurDisplayChipInfo = _curDisplayChipInfo;
            scrUI.SenderRedundancyDic = _senderRedundancyDic;
            if (null != _curDisplayChipInfo.DriverChipInfo)
            {
                scrUI.GetCurrentGainMaxValue( _curDisplayChipInfo.DriverChipInfo.ChipType);
            }
            scrUI.ColorTemBrightInfo = _colorTempBrightInfo;
            scrUI.PhyDisplayInfo = dispalyInfo;

            scrUI.IsReadSucceedFromHW = _isReadScanBoadSucceed;

            // After the form has closed, the dictionary is null and the new page is not kept.
            if (_ucFactroySettingDic == null)
            {
                return;
            }

            // Pages are keyed by screen name, so a name already present keeps its existing page.
            if (!_ucFactroySettingDic.ContainsKey(scrUI.ScrName))       // 和多屏管理有关
            {
                _ucFactroySettingDic.Add(scrUI.ScrName, scrUI);
            }

            if (_ucFactroySettingDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_FactroySetting.Controls.Clear();
                panel_FactroySetting.Controls.Add(_ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()]);
            }
        }

        /// <summary>
        /// 显示一个屏体的出厂设置信息。
        /// </summary>
        private void ShowOneFactroySetting()
        {
            if (this.comboBox_ScreenList.Items.Count > 0 && this.comboBox_ScreenList.SelectedItem != null && this.comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateFactroySetPage(this.comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[this.comboBox_ScreenList.SelectedIndex]);
            }
        }

        /// <summary>
        /// 创建一个具体的颜色恢复页面
        /// </summary>
        /// <param name="scrIndex"></param>
        /// <param name="dispalyInfo"></param>
        private void CreateColorRestorePage(int scrIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Builds a colour-restore page, wires its status, PAL/NTSC and add/delete events to
            // this form, and loads its restore list from the screen's file before storing it under
            // the screen name.
            UC_OneScr_ColorRestore uc_colorRestore = new UC_OneScr_ColorRestore();
            uc_colorRestore.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(uc_colorRestore_VMCommunicateMsgEvent);
            uc_colorRestore.PALAndNTSCSaveCfgEvent += new System.EventHandler(ucOneScr_ColorRestore_PALAndNTSCSaveCfgEvent);          // 显示界面加载出厂设置信息需要

            uc_colorRestore.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            uc_colorRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            uc_colorRestore.ServerProxy = _serverProxy;
            uc_colorRestore.SelectedProtName = _selectedPortName;

            uc_colorRestore.PhyDisplayInfo = dispalyInfo;
            uc_colorRestore.SenderRedundancyDic = _senderRedundancyDic;

            uc_colorRestore.HsTable = HsLangTable;
            // After a page adds or deletes an entry, the list is saved and a warning is shown if
            // the save failed.
            uc_colorRestore.ColorRestoreOperateEvent += new ColorRestoreOperateInfoEventHandle(crystalButton_SaveToFile_Click);
            InitColorRestoreUI(uc_colorRestore, dispalyInfo);

            if (_ucColorRestoreDic == null)
            {
                return;
            }

            if (!_ucColorRestoreDic.ContainsKey(uc_colorRestore.ScrName))
            {
                _ucColorRestoreDic.Add(uc_colorRestore.ScrName, uc_colorRestore);
            }

            if (_ucColorRestoreDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_ColourGamut.Controls.Clear();
                panel_ColourGamut.Controls.Add(_ucColorRestoreDic[this.comboBox_ScreenList.SelectedItem.ToString()]);
            }
        }

        private void crystalButton_SaveToFile_Click(object sender, ColorRestoreOperateInfoEventArgs e)
        {
            // Saves the list first because SaveColorRestoreType reports the outcome stored by that
            // save.
            SaveColorRestoreListToFile();
            SaveColorRestoreType(e.ColorResOperate);
        }

        private void InitColorRestoreUI(UC_OneScr_ColorRestore uc_colorRestore, PhysicalDisplayInfo dispalyInfo)
        {
            // Loads the display's list by screen serial. When nothing loads, the default list is
            // used instead. Every entry is assigned in turn, so with three entries the page ends
            // up with the third entry's list.
            LoadAddColorRestoreListFromFile(dispalyInfo.PhysicalScreenSN);

            if (_colorRestoreInfoList == null)
            {
                for (int j = 0; j < _defaultRestoreInfo.Count; j++)
                {
                    uc_colorRestore.ColorRestoreInfoList = ((ColorRestoreInfoList)_defaultRestoreInfo[j].Clone()).AddColorRestoreInfo;
                }
                return;
            }

            for (int i = 0; i < _colorRestoreInfoList.Count; i++)
            {
                uc_colorRestore.ColorRestoreInfoList = ((ColorRestoreInfoList)_colorRestoreInfoList[i].Clone()).AddColorRestoreInfo;
            }
        }
        #region 端口与颜色恢复操作
        /// <summary>
        /// 显示当前屏的颜色恢复信息
        /// </summary>
        private void ShowOneColorRestore()
        {
            if (this.comboBox_ScreenList.Items.Count > 0 && this.comboBox_ScreenList.SelectedItem != null && this.comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateColorRestorePage(this.comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[this.comboBox_ScreenList.SelectedIndex]);
            }
        }
        #endregion
        #region 增加或删除颜色恢复的方法
        private void SaveColorRestoreListToFile()
        {
            // Rebuilds _colorRestoreInfoList with one entry for the selected screen, numbered
            // SelectedIndex + 1, so the first screen is saved as 1. It also copies the page's
            // original RGB CIE into the factory configuration and saves it. The list is then
            // written to the selected screen's file, and the result is stored for
            // SaveColorRestoreType.
            if (_colorRestoreInfoList == null)
            {
                _colorRestoreInfoList = new List<ColorRestoreInfoList>();
            }
            _colorRestoreInfoList.Clear();

            if (_ucColorRestoreDic == null) return;

            string operatePhysicalScreenSN = "";
            if (this.comboBox_ScreenList.Items.Count > 0)
            {
                if (!_ucColorRestoreDic.ContainsKey(this.comboBox_ScreenList.Items[this.comboBox_ScreenList.SelectedIndex].ToString()))
                {
                    return;
                }

                System.Windows.Forms.Control controlItem = _ucColorRestoreDic[this.comboBox_ScreenList.Items[this.comboBox_ScreenList.SelectedIndex].ToString()];
                if (controlItem != null && controlItem is UC_OneScr_ColorRestore)
                {
                    UC_OneScr_ColorRestore uc_oneColortremp = (UC_OneScr_ColorRestore)controlItem;
                    operatePhysicalScreenSN = uc_oneColortremp.PhyDisplayInfo.PhysicalScreenSN;

                    for (int i = 0; i < uc_oneColortremp.ColorRestoreInfoList.Count; ++i)
                    {
                        // Outside an import, each entry takes its original CIE from the page's
                        // view model; during an import the values from the file are kept.
                        if (!_isImporting)
                        {
                            uc_oneColortremp.ColorRestoreInfoList[i].OriganalCIE = uc_oneColortremp.ViewModel.OriganalRGBCIE;
                        }
                    }

                    // 是否处于导入操作以及出厂设置对应的项不为空
                    if (!string.IsNullOrEmpty(comboBox_ScreenList.SelectedItem.ToString()) && _ucFactroySettingDic != null && _ucFactroySettingDic.ContainsKey(this.comboBox_ScreenList.SelectedItem.ToString()))
                    {
                        if (null == _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg)
                        {
                            _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg = new FactroySettingObject();
                        }
                        _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg.OriganalRGBCIE = uc_oneColortremp.ViewModel.OriganalRGBCIE;
                        _ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].SaveFactroyConfig(_ucFactroySettingDic[this.comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg);
                    }

                    _colorRestoreInfoList.Add(new ColorRestoreInfoList(this.comboBox_ScreenList.SelectedIndex + 1, uc_oneColortremp.PhyDisplayInfo.PhysicalScreenSN, uc_oneColortremp.ColorRestoreInfoList));
                }
            }

            // The path is recomputed from the saved screen's serial, so the file goes to that
            // screen's folder.
            SetColorRestoreConfigInfo(operatePhysicalScreenSN);
            _isSaveColorRestoreFile = CustomTransform.SaveColorRestoreInfoListFile(_colorRestoreFilePath, _colorRestoreInfoList);
        }

        private void SaveColorRestoreType(ColorRestoreOperate operateInfo)
        {
            string temp = string.Empty;
            // A warning appears only after a failed save. It uses the localized add or delete
            // text, or the default text when the key is missing.
            if (!_isSaveColorRestoreFile)
            {
                if (operateInfo == ColorRestoreOperate.Add)
                {
                    if (!CustomTransform.GetLanguageString("AddColorResoteError", HsLangTable, out temp))
                    {
                        temp += "增加失败！";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("DeleteColorRestoreError", HsLangTable, out temp))
                    {
                        temp += "删除失败！";
                    }
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, temp, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void LoadAddColorRestoreListFromFile(string sn)
        {
            // The path must be set before loading. When the screen's file gives nothing, the
            // default file is loaded into _defaultRestoreInfo instead.
            SetColorRestoreConfigInfo(sn);
            CustomTransform.LoadColorRestoreInfoListFile(_colorRestoreFilePath, out _colorRestoreInfoList);

            if (_colorRestoreInfoList == null)
            {
                CustomTransform.LoadColorRestoreInfoListFile(ConstValue.COLOR_RESTORE_DEFAULTFILE_NAME, out _defaultRestoreInfo);
            }
        }
        #endregion
        private void SetColorRestoreConfigInfo(string screenSn)
        {
            // A serial with a 16-character first part and exactly one dash is split into
            // four-character groups, and its hex suffix plus 1 becomes the screen number. For
            // example, "ABCDEF0123456789-0A" gives "ABCD-EF01-2345-6789\Screen11". Any other
            // serial uses its part before the first dash as the folder name. A suffix that is not
            // hex makes Convert.ToInt32 throw.
            string[] strs = screenSn.Split('-');
            string sn = strs[0];
            string screenpath = string.Empty;
            if (!string.IsNullOrEmpty(sn) && sn.Length == 16 && strs.Length == 2)
            {
                int index = Convert.ToInt32(strs[1], 16) + 1;
                sn = string.Format("{0}-{1}-{2}-{3}", sn.Substring(0, 4), sn.Substring(4, 4), sn.Substring(8, 4), sn.Substring(12, 4));
                screenpath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + sn + "\\Screen" + index.ToString();
            }
            else
            {
                screenpath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + sn;
            }

            // The folder is created if missing, so a later save has a directory to write into.
            if (!Directory.Exists(screenpath))
            {
                Directory.CreateDirectory(screenpath);
            }
            _colorRestoreFilePath = Path.Combine(screenpath, ConstValue.Color_RESTORE_LIST_FILE_SUFFIX_NAME);
        }
        private void CreateColorTemPage(int scrIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Copies the chip information of the last card read into the new colour-temperature
            // page. It relies on the factory page having been built for this display first, and
            // keeps any page already stored under the same name.
            UC_ConfigColorTempTable ucColorTemp = new UC_ConfigColorTempTable();
            ucColorTemp.CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
            ucColorTemp.CurChipInfoAll = _curDisplayChipInfo;
            ucColorTemp.ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
            ucColorTemp.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            ucColorTemp.PhsicalDisplaySN = dispalyInfo.PhysicalScreenSN;
            ucColorTemp.Dock = System.Windows.Forms.DockStyle.Fill;

            if (!_ucColorTempDic.ContainsKey(ucColorTemp.ScrName))
            {
                _ucColorTempDic.Add(ucColorTemp.ScrName, ucColorTemp);
            }

            if (_ucColorTempDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_ColorTemp.Controls.Clear();
                panel_ColorTemp.Controls.Add(_ucColorTempDic[comboBox_ScreenList.SelectedItem.ToString()]);
            }
        }

        /// <summary>
        /// 显示单屏色温表
        /// </summary>
        private void ShowOneColorTemp()
        {
            if (comboBox_ScreenList.Items.Count > 0 && comboBox_ScreenList.SelectedItem != null && comboBox_ScreenList.SelectedItem.ToString() != "" && _physicalDisplayInfoList != null)
            {
                CreateColorTemPage(comboBox_ScreenList.SelectedIndex, _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]);
            }
        }

        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Writes both kinds through SystemLogCtrl.Error. For example, a normal entry reads
            // FriendlyName + "--" + "FrmMain_DisplayAdjustment" + ": >>>>" + info + "=====", while
            // a serious one uses ":@@@@@@@@" and "XXXXXX".
            if (isSeriousError)
            {
                SystemLogCtrl.Error(AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + _className + SeriousErrorBeginStr + info + SeriousErrorInfEnd);
            }
            else
            {
                SystemLogCtrl.Error(AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + _className + NormalInfoBeginStr + info + NormalInfoEnd);
            }
        }

        private void panel_FactroySetting_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
