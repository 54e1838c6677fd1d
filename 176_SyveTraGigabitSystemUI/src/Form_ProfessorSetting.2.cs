/*
 * Runs the advanced colour dialog: a screen list and four tabs (factory setting, colour gamut,
 * colour temperature, colour adjustment), each showing a per-screen user control that is built on
 * first selection and cached under the screen's display name. Selecting a screen or refreshing
 * reads the scan board and sender boards through the server proxy. The replies fill shared fields
 * such as the current chip info and brightness, which are then copied into those controls. Proxy
 * broadcasts and control callbacks are marshalled to the UI thread to drive the status label, a
 * looping progress bar and the operation log. Settings travel through .fcg files and per-screen
 * gamut files.
 */
namespace SyveTra.GigabitSystem.UI
{
    using DevComponents.DotNetBar.Controls;
    using Nova.Control;
    using Nova.Drawing;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.ProtocolCommon;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public class Form_ProfessorSetting : Form
    {
        /// <summary>
        /// Holds a clone of the scan board property from the last successful read, kept apart from
        /// the working copy that fills the gain and brightness fields.
        /// </summary>
        private ScanBoardProperty _scanBoardProp;
        /// <summary>
        /// Wraps the last read scan board property. Its IsNewChip flag decides whether the new-chip
        /// path or the gain-table lookup resolves the chip info, and on the new-chip path its chip
        /// info becomes DriverChipInfo.
        /// </summary>
        private ProfessorSettingUIChipGainDecorator _curNewChipSystem;

        private System.Windows.Forms.StatusStrip miniToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_SendDataInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_SendDataPercent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private UC_OperInfoDisplay OperInfoDisplayUC;
        private System.Windows.Forms.Timer timer_SendDataPercent;
        private System.Windows.Forms.Panel panel;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        private Nova.Control.CrystalButton crystalButton_LoadFile;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_FactroySetting;
        private System.Windows.Forms.Panel panel_FactroySetting;
        private System.Windows.Forms.TabPage tabPage_ColorRestore;
        private System.Windows.Forms.Panel panel_ColourGamut;
        private System.Windows.Forms.TabPage tabPage_ColorTemp;
        private System.Windows.Forms.Panel panel_ColorTemp;
        private Nova.Control.CrystalButton crystalButton_saveFile;
        private System.Windows.Forms.Label label_noScreenInfo;
        private System.Windows.Forms.Label label_Screen;
        private Nova.Control.ComboBoxWithTooltip comboBox_ScreenList;
        private System.Windows.Forms.TabPage tabPage_AdjustColor;
        private System.Windows.Forms.Panel panel_AdjustColor;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so every instance shares it. Each form built with the redundancy-dictionary
        /// constructor replaces it, and UpdateFont depends on it being set.
        /// </summary>
        public static FontAdjuster FontAdjuster = null;
        private string _windowText = "";
        /// <summary>
        /// Localized strings with lower-case keys, filled by UpdateLanguage and read by
        /// GetLangControlText. While it is null, every lookup falls back to the built-in default
        /// text.
        /// </summary>
        public static Hashtable HsLangTable = null;
        public static Hashtable HsProxyTable = null;
        /// <summary>
        /// Suffix added to the window title in demo mode. UpdateLanguage rebuilds it from the
        /// localized text, wrapped in parentheses.
        /// </summary>
        private String DemoStr = "(No Hardware)";
        public static FontAdjuster AdjusterFontObj = new FontAdjuster();
        public static System.Drawing.Font WindowsFont = null;
        public static String LanguageFileName = "";
        public static string ProtocalLangFileName = "";
        /// <summary>
        /// Extension used by both the import dialog and the export dialog for the combined settings
        /// file.
        /// </summary>
        private static string ColorTempFileExpend = ".fcg";
        /// <summary>
        /// Translates protocol interface names into status text. UpdateLanguage replaces it with a
        /// parser for the chosen protocol language file.
        /// </summary>
        public static SyveTra.GigabitSystem.Language.ProtocalLanguageParser ProtocalLangParser = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser("");
        /// <summary>
        /// Red, green and blue gain and brightness of the current screen. The scan board read fills
        /// it, and it is handed to the factory-setting control. A failed read sets all three
        /// brightness values to 255.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        private ColorAdjustInfo _colorAdjustInfo = new ColorAdjustInfo();
        private ReadScanBoardParametersNew _readScanBoardParameter = null;
        private Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo> _physicalDisplayOfScanBoardInfo;
        /// <summary>
        /// Set to false when a scan board read starts and to true by the completion handler. The
        /// begin handler polls it so it can stop waiting early.
        /// </summary>
        private bool _isReadScanBoadCompleted = false;
        /// <summary>
        /// Result of the last scan board read, copied into each newly created factory-setting
        /// control as IsReadSucceedFromHW.
        /// </summary>
        private bool _isReadScanBoadSucceed = false;
        /// <summary>
        /// Once the user agrees to continue with some screens missing, later validity checks skip
        /// the question. This class never clears the flag.
        /// </summary>
        private bool _isContinueWhenSomeScreenInvalid = false;
        /// <summary>
        /// Request tags that let UpdateAdjustColor send each sender read reply to the tone,
        /// contrast or saturation refresh.
        /// </summary>
        private readonly string ReadToneValueTag = "ReadToneValueTag";
        private readonly string ReadContrastValueTag = "ReadContrastValueTag";
        private readonly string ReadSaturationValueTag = "ReadSaturationValueTag";
        /// <summary>
        /// DriverTypePro of the last read LED module. A value of 1 together with an SM16237 chip
        /// makes FindDriverChipType use the SM16237DS gain entry.
        /// </summary>
        private byte _driveChipTypePro = 0;
        /// <summary>
        /// Per-screen factory-setting controls, keyed by the display name shown in the screen list.
        /// The gamut, temperature and adjust dictionaries use the same key. The factory, gamut and
        /// temperature dictionaries are set to null when the form closes.
        /// </summary>
        private Dictionary<string, UC_FactroySetting> _ucFactroySettingDic = new Dictionary<string, UC_FactroySetting>();
        private Dictionary<string, UC_OneScr_ColorRestore> _ucColorRestoreDic = new Dictionary<string, UC_OneScr_ColorRestore>();
        private string _colorRestoreFilePath = "";
        /// <summary>
        /// Colour gamut lists for the current screen, as loaded from or written to
        /// _colorRestoreFilePath. The loader may leave it null when no file was read.
        /// </summary>
        private List<SyveTra.GigabitSystem.Common.ColorRestoreInfoList> _colorRestoreInfoList = new List<SyveTra.GigabitSystem.Common.ColorRestoreInfoList>();
        /// <summary>
        /// Fallback gamut lists read from the default file. InitColorRestoreUI uses them only when
        /// no per-screen list could be loaded.
        /// </summary>
        private List<SyveTra.GigabitSystem.Common.ColorRestoreInfoList> _defaultRestoreInfo = new List<SyveTra.GigabitSystem.Common.ColorRestoreInfoList>();
        /// <summary>
        /// True only around the save done during import, so SaveColorRestoreListToFile keeps the
        /// imported OriganalCIE values instead of stamping the view model's current ones over them.
        /// </summary>
        private bool _isImporting = false;
        // 色温表部分
        private ColorTempTable _colorTempTable = new ColorTempTable();
        public readonly String CORTEMPFILENAME = "ClrTempFile.clrtemp";
        private Dictionary<string, UC_ConfigColorTempTable> _ucColorTempDic = new Dictionary<string, UC_ConfigColorTempTable>();
        /// <summary>
        /// Outcome of the last gamut list save. SaveColorRestoreType checks it to decide whether to
        /// warn about a failed add or delete.
        /// </summary>
        private bool _isSaveColorRestoreFile = false;

        private UC_ConfigColorTempTable _uc_colorTempTable = new UC_ConfigColorTempTable();

        private Dictionary<String, UC_AdjustColor> _ucAdjustColorDir = new Dictionary<string, UC_AdjustColor>();
        private UC_AdjustColor _ucAdjustColor = new UC_AdjustColor();

        /// <summary>
        /// Maps each sender IP address to the distinct senders that drive the selected display.
        /// GetAllSenderOfDisplay rebuilds it before each sender read.
        /// </summary>
        private Dictionary<string, List<ScreenSenderAddrInfo>> _curAllScreenSenderAddrDic = null;
        public Dictionary<string, List<ScreenSenderAddrInfo>> CurAllScreenSenderAddrDic
        {
            get { return _curAllScreenSenderAddrDic; }
            set { _curAllScreenSenderAddrDic = value; }
        }

        /// <summary>
        /// Chip info of the selected screen, filled by FindDriverChipType or FindDriverChipTypeNew
        /// and passed to the factory-setting and colour-temperature controls.
        /// </summary>
        private CurChipInfo _curDisplayChipInfo = new CurChipInfo();
        /// <summary>
        /// Chip info recorded per physical display. Only the first lookup for a display is stored;
        /// later lookups leave the existing entry as it is.
        /// </summary>
        private Dictionary<PhysicalDisplayInfo, CurChipInfo> _physicalDispalyOfGainDic = new Dictionary<PhysicalDisplayInfo, CurChipInfo>();

        /// <summary>
        /// Class label written into every debug line by OutputDebugInfoStr.
        /// </summary>
        readonly string CLASS_NAME = "FrmMain_DisplayAdjustment";
        private ILCTServerBaseProxy _serverProxy = null;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        private List<PhysicalDisplayInfo> _physicalDisplayInfoList = null;
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            get { return _physicalDisplayInfoList; }
            set
            {
                // Assigning the list rebuilds the scan board map. An empty or null list only shows
                // the no-screen label. Otherwise the label is hidden and the screen list is
                // refilled, which selects the first screen and builds its pages.
                _physicalDisplayInfoList = value;
                // GetScanBoardInfo can return null when a combined display lacks a port entry, and
                // that null is stored as is.
                _physicalDisplayOfScanBoardInfo = GetScanBoardInfo(_physicalDisplayInfoList);
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count != 0)
                {
                    ShowNoScreenInfo(false);
                    ResetPhysicalDisplay();
                }
                else
                {
                    ShowNoScreenInfo(true);
                }
            }
        }
        private string _selectedPortName = "";
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        private bool _isDemoMode = false;
        public bool IsDemoMode
        {
            set
            {
                // The property is write-only. Setting it rewrites the window title at once, adding
                // DemoStr in demo mode.
                _isDemoMode = value;
                ResetWinText();
            }
        }

        /// <summary>
        /// Gain step data and current-gain support per chip type, supplied by the caller. The
        /// table-based path resolves chip info from it.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _screenGainStepInfoDict = new Dictionary<ChipType, ChipInfo>();
        public Dictionary<ChipType, ChipInfo> ScreenGainStepInfoDict
        {
            get { return _screenGainStepInfoDict; }
            set { _screenGainStepInfoDict = value; }
        }
        private SaveDataToHWInfo _saveDataToHWInfo = null;
        public SaveDataToHWInfo SaveInfoToHW
        {
            get { return _saveDataToHWInfo; }
            set { _saveDataToHWInfo = value; }
        }

        // 冗余信息
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();
        public Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic
        {
            get
            {
                return _senderRedundancyDic;
            }
            set
            {
                _senderRedundancyDic = value;
            }
        }

        public Form_ProfessorSetting()
        {
            // The timer is created and hooked here, before InitializeComponent, because the
            // designer code does not create it. This constructor leaves the static FontAdjuster
            // untouched.
            timer_SendDataPercent = new System.Windows.Forms.Timer();
            timer_SendDataPercent.Tick += timer_SendDataPercent_Tick;
            this.InitializeComponent();
        }

        public Form_ProfessorSetting(Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic)
        {
            timer_SendDataPercent = new System.Windows.Forms.Timer();
            timer_SendDataPercent.Tick += timer_SendDataPercent_Tick;
            // Keeps the caller's redundancy dictionary as given. Then it creates a FontAdjuster
            // attached to this form, which UpdateFont needs.
            _senderRedundancyDic = SenderRedundancyDic;
            this.InitializeComponent();
            FontAdjuster = new FontAdjuster();
            FontAdjuster.Attach(this);
        }

        
        private bool DetectScreenInfoIsValid(bool bOnlyNoticeAllInValid, PhysicalDisplayInfo physicalDisplayInfo)
        {
            // Returns whether work on the display may go on. If every screen is missing, it warns
            // and returns false. If only some are missing, it returns true at once when
            // bOnlyNoticeAllInValid is set; otherwise it asks Yes/No, and a Yes is remembered for
            // later calls. A display with all screens present returns true without a prompt.
            int inValindNum = 0;
            ScreenIsValidForDisplay screenValidInfo = StaticFunction.DetectScreenInfoIsValid(physicalDisplayInfo, out inValindNum);
            // 组合屏中有屏不存在时进行提示
            if (screenValidInfo == ScreenIsValidForDisplay.AllScreenInvalid)
            {
                string allScreenIsValid = GetLangControlText("AllScreenNotExist", "当前组合屏中的所有屏均不存在!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, allScreenIsValid, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else if (screenValidInfo == ScreenIsValidForDisplay.SomeScreenInvalid)
            {
                if (bOnlyNoticeAllInValid)
                {
                    return true;
                }
                else
                {
                    if (_isContinueWhenSomeScreenInvalid)
                    {
                        return true;
                    }
                    string someScreenIsValid = GetLangControlText("CombineScreenHas", "当前组合屏中有") + inValindNum.ToString() + GetLangControlText("SomeScreenNotExist", "个屏不存在,是否继续!");
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, someScreenIsValid, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
                    {
                        _isContinueWhenSomeScreenInvalid = true;
                        return true;
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        private void ReadScanBoardParameter()
        {
            // Builds a scan board reader for the first non-null LED info on the selected display,
            // walking the comm-port keys in dictionary order, and subscribes its begin and
            // complete events. If no LED info exists or no screen is listed,
            // _readScanBoardParameter stays null. The selected index must be valid while the list
            // has items.
            _readScanBoardParameter = null;
            if (comboBox_ScreenList.Items.Count > 0)
            {
                List<SenderRedundancyInfo> senderRedundancyInfo = null;
                bool isBreak = false;
                foreach (string ipAddr in this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic.Keys)
                {
                    if (this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr] == null)
                    {
                        continue;
                    }

                    for (int i = 0; i < this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr].Count; i++)
                    {
                        if (this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr][i] == null)
                        {
                            continue;
                        }
                        // Redundancy info is attached only when the redundancy dictionary has an
                        // entry for this address; otherwise the reader gets null.
                        if (_senderRedundancyDic.ContainsKey(ipAddr))
                            senderRedundancyInfo = _senderRedundancyDic[ipAddr];
                        _readScanBoardParameter = new ReadScanBoardParametersNew(_serverProxy, ipAddr, this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr][i],senderRedundancyInfo);
                        _readScanBoardParameter.BeginReadScanBoardParamtersEvent += ReadScanBoardParameter_BeginReadParamtersEvent;
                        _readScanBoardParameter.CompleteScanBoardParamtersEvent += ReadScanBoardParameter_CompleteParamtersEvent;
                        // Only one reader is made. The flag ends the outer key loop as well as the
                        // inner one.
                        isBreak = true;
                        break;
                    }
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
        }

        private void GetAllSenderOfDisplay()
        {
            // Groups the senders that drive the selected display by IP address, keeping each
            // SenderIndex once per address in first-seen order. Example: two LED infos on one
            // address reporting sender indexes 0,1 and 1,2 give the list 0,1,2. Addresses that end
            // up with no senders are left out of the dictionary.
            this._curAllScreenSenderAddrDic = new Dictionary<string, List<ScreenSenderAddrInfo>>();
            if (this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex] != null)
            {
                foreach (string ipAddr in this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic.Keys)
                {
                    List<ScreenSenderAddrInfo> curScreenSenderAddrList = new List<ScreenSenderAddrInfo>();
                    if (this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr] == null || (this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr].Count) < 0)
                    {
                        continue;
                    }

                    for (int i = 0; i < this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr].Count; i++)
                    {
                        if (this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr][i] == null)
                        {
                            continue;
                        }
                        List<ScreenSenderAddrInfo> senderAddrList = new List<ScreenSenderAddrInfo>();
                        this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex].LedInfoDic[ipAddr][i].GetScreenSenderAddrInfo(out senderAddrList);
                        // An LED info that reports no senders adds nothing and the loop moves on
                        // to the next one.
                        if (senderAddrList == null || senderAddrList.Count == 0) continue;

                        for (int senderIndex = 0; senderIndex < senderAddrList.Count; senderIndex++)
                        {
                            ScreenSenderAddrInfo tempSenderInfo = senderAddrList[senderIndex];
                            bool isExist = curScreenSenderAddrList.Exists(cpItem =>
                            {
                                if (cpItem.SenderIndex == tempSenderInfo.SenderIndex)
                                {
                                    return true;
                                }
                                return false;
                            });
                            if (!isExist)
                            {
                                curScreenSenderAddrList.Add(tempSenderInfo);
                            }
                        }
                    }
                    if (curScreenSenderAddrList.Count != 0)
                    {
                        this._curAllScreenSenderAddrDic.Add(ipAddr, curScreenSenderAddrList);
                    }
                }
            }
        }

        private void ReadSenderBoardOfGain()
        {
            // Sends tone, contrast and saturation reads for every address whose equipment module
            // supports image quality adjustment. Each read goes to the first sender listed for
            // that address, with a timeout of 1000 and its own tag. Replies come back through
            // CompeletRequest, possibly on another thread.
            GetAllSenderOfDisplay();
            foreach (var item in this._curAllScreenSenderAddrDic)
            {
                // EquipmentTable is indexed by the address, so every address in the display must
                // be present in the proxy's equipment table.
                if (item.Value == null || !CustomTransform.IsSupportImageQualityAdjust((int)_serverProxy.EquipmentTable[item.Key].ModuleID))
                {
                    continue;
                }
                PackageRequestReadData req1 = TGProtocolParser.ReadToneValue(item.Key, item.Value[0].SenderIndex, 1000, ReadToneValueTag, null, CompeletRequest);
                _serverProxy.SendRequestReadData(req1);

                PackageRequestReadData req2 = TGProtocolParser.ReadContrastValue(item.Key, item.Value[0].SenderIndex, 1000, ReadContrastValueTag, null, CompeletRequest);
                _serverProxy.SendRequestReadData(req2);

                PackageRequestReadData req3 = TGProtocolParser.ReadSaturationValue(item.Key, item.Value[0].SenderIndex, 1000, ReadSaturationValueTag, null, CompeletRequest);
                _serverProxy.SendRequestReadData(req3);
            }
        }

        private void CompeletRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Only a reply with a successful package result, successful communication and an ack
            // code of 0 reaches the UI. Any other reply is dropped without a message.
            if (e.Request.PackResult == PackageResults.Success && e.Request.AckCode == 0
                && e.Request.CommResult == CommResults.Success)
            {
                UpdateAdjustColor(e);
            }
        }

        public delegate void UpdateAdjustColorDele( CompletePackageRequestEventArgs e);

        private void UpdateAdjustColor(CompletePackageRequestEventArgs e)
        {
            try
            {
                // Marshals to the UI thread, then sends the reply by its tag to the matching
                // refresh. The values land on the control of whichever screen is selected when the
                // reply arrives. Exceptions are logged, not rethrown.
                if (this.InvokeRequired)
                {
                    Invoke((MethodInvoker)delegate { UpdateAdjustColor(e); });
                    return;
                }
                string tag = e.Request.Tag;

                PackageRequestReadData pack = e.Request as PackageRequestReadData;
                if (tag == ReadToneValueTag)
                {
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

                // After any one of the three values is stored, the colour-adjust control redraws.
                // Each reply therefore causes its own redraw.
                String key = comboBox_ScreenList.SelectedItem.ToString();
                if (_ucAdjustColorDir.ContainsKey(key))
                {
                    _ucAdjustColorDir[key].RefreshAdjustColorValue();
                }
            }
            catch (Exception ex)
            {
                string errInfo = string.Format("Error {0}: {1}", DateTime.Now.ToString(), ex.Message);
                SystemLogCtrl.Error(errInfo);
            }
        }

        private void RefreshAdjustColorForSaturationValue(PackageRequestReadData pack)
        {
            // Parses the saturation and stores it on the selected screen's colour-adjust control,
            // capped at 100: a reply of 130 is stored as 100, and 80 is stored as 80. A reply that
            // fails to parse changes nothing.
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { RefreshAdjustColorForSaturationValue(pack); });
            }
            else
            {
                int saturationValue;
                if (TGProtocolParser.ParseSaturationValue(pack, out saturationValue))
                {
                    String key = comboBox_ScreenList.SelectedItem.ToString();
                    if (_ucAdjustColorDir.ContainsKey(key))
                    {
                        if (saturationValue > 100)
                        {
                            _ucAdjustColorDir[key].ColorAdjustInfo.SaturationValue = 100;
                        }
                        else
                        {
                            _ucAdjustColorDir[key].ColorAdjustInfo.SaturationValue = saturationValue;
                        }
                    }
                }
            }
        }

        private void RefreshAdjustColorForContrastValue(PackageRequestReadData pack)
        {
            // Same flow as the saturation refresh, applied to contrast, with the same cap of 100.
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { RefreshAdjustColorForContrastValue(pack); });
            }
            else
            {
                int contrastValue;
                if (TGProtocolParser.ParseContrastValue(pack, out contrastValue))
                {
                    String key = comboBox_ScreenList.SelectedItem.ToString();
                    if (_ucAdjustColorDir.ContainsKey(key))
                    {
                        if (contrastValue > 100)
                        {
                            _ucAdjustColorDir[key].ColorAdjustInfo.ContrastValue = 100;
                        }
                        else
                        {
                            _ucAdjustColorDir[key].ColorAdjustInfo.ContrastValue = contrastValue;
                        }
                    }
                }
            }
        }

        private void RefreshAdjustColorForToneValue(PackageRequestReadData pack)
        {
            // Stores the parsed tone value without any cap, unlike contrast and saturation.
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { RefreshAdjustColorForToneValue(pack); });
            }
            else
            {
                int toneValue;
                if (TGProtocolParser.ParseToneValue(pack, out toneValue))
                {
                    String key = comboBox_ScreenList.SelectedItem.ToString();
                    if (_ucAdjustColorDir.ContainsKey(key))
                    {
                        _ucAdjustColorDir[key].ColorAdjustInfo.ToneValue = toneValue;
                    }
                }
            }
        }

        private void ReadScanBoardOfGain()
        {
            // Starts the scan board read for the selected display. Without a reader, it sets all
            // three brightness values to 255 and posts the failure text. Posting with true also
            // stops the progress bar.
            ReadScanBoardParameter();
            if (null == _readScanBoardParameter)
            {
                String readScIfo = GetLangControlText("ReadScreenInfoFailed", "读屏体信息失败！");
                this._colorTempBrightInfo.RedBright = 255;
                this._colorTempBrightInfo.GreenBright = 255;
                this._colorTempBrightInfo.BlueBright = 255;

                this.UpdateMessage(true, readScIfo);
            }
            else
                _readScanBoardParameter.BeginReadScanBoardParamters();
        }

        private void ReadAllParameters(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex, CompletePackageRequestEventHandler callBack)
        {
            // Sends one request for all scan board parameters at the given sender, port and board
            // index. The reply goes to the reader's own completion callback, not to a handler of
            // this form.
            string tag = StaticValue.ReadOnePackageSBParametersTag;
            PackageRequestReadData req = TGProtocolParser.ReadOnePackageSBParameters(commPort, senderIndex,
                portIndex, scanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, callBack);

            bool res = _serverProxy.SendRequestReadData(req);
        }

        private void ReadScanBoardParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgsNew e)
        {
            // Sends the read, then waits on the UI thread.
            this._isReadScanBoadCompleted = false;
            ReadAllParameters(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent);

            // Up to 41 passes (i runs from 0 to 2000 in steps of 50). Each pass calls
            // CustomTransform.Delay(50, 5) and pumps messages, so a completion handler posted with
            // BeginInvoke can run and set the flag that ends the wait early.
            for (int i = 0; i <= 2000; i += 50)
            {
                CustomTransform.Delay(50, 5);
                Application.DoEvents();
                if (this._isReadScanBoadCompleted)
                {
                    break;
                }
            }
        }

        private void ReadScanBoardParameter_CompleteParamtersEvent(object sender, ReadScanBoardParametersCompleteArgsNew e)
        {
            // Runs on the UI thread and reposts itself with BeginInvoke otherwise. On success it
            // copies gains, brightness and driver type into the shared fields, resolves the chip
            // info, refreshes the selected factory-setting control and reports success. On failure
            // it resets brightness to 255 and reports failure. Either way it sets the completed
            // flag last.
            try
            {
                ScanBoardProperty scanBoardPro = new ScanBoardProperty();
                if (!this.InvokeRequired)
                {
                    string tag = e.Request.Tag;
                    if (e.Request.PackResult == PackageResults.Success && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0)
                    {
                        if (e.ScanBDprop != null)
                        {
                            // The property is cloned twice, so the working copy and the stored
                            // _scanBoardProp are separate objects from the event argument and from
                            // each other.
                            scanBoardPro = (ScanBoardProperty)e.ScanBDprop.Clone();
                            _scanBoardProp = (ScanBoardProperty)e.ScanBDprop.Clone();
                            if (scanBoardPro.StandardLedModuleProp != null)
                            {
                                _driveChipTypePro = scanBoardPro.StandardLedModuleProp.DriverTypePro;
                                _colorTempBrightInfo.RedGain = scanBoardPro.RedGain;
                                _colorTempBrightInfo.GreenGain = scanBoardPro.GreenGain;
                                _colorTempBrightInfo.BlueGain = scanBoardPro.BlueGain;

                                _curNewChipSystem = new ProfessorSettingUIChipGainDecorator(scanBoardPro);
                                // New chips take their gains from the chip object when it
                                // implements ICurrentGainChip, overriding the scan board gains set
                                // just above. Other chips keep the scan board gains and are looked
                                // up in the gain step table.
                                if (_curNewChipSystem.IsNewChip)
                                {
                                    FindDriverChipTypeNew(scanBoardPro.StandardLedModuleProp.DriverChipType);
                                    if (scanBoardPro.ChipPropey != null && scanBoardPro.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip)
                                    {
                                        _colorTempBrightInfo.RedGain = (scanBoardPro.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip).RedGain;
                                        _colorTempBrightInfo.GreenGain = (scanBoardPro.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip).GreenGain;
                                        _colorTempBrightInfo.BlueGain = (scanBoardPro.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip).BlueGain;
                                    }
                                }
                                else
                                    FindDriverChipType(true, scanBoardPro.StandardLedModuleProp.DriverChipType);
                            }
                            // The byte casts keep the low eight bits of each brightness value.
                            this._colorTempBrightInfo.RedBright = (byte)scanBoardPro.RedBright;
                            this._colorTempBrightInfo.GreenBright = (byte)scanBoardPro.GreenBright;
                            this._colorTempBrightInfo.BlueBright = (byte)scanBoardPro.BlueBright;
                            // Only an already created factory-setting control is refreshed; a
                            // screen without one picks up the values when its page is built.
                            if (_ucFactroySettingDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                            {
                                _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].Initialize(_colorTempBrightInfo);
                            }

                            String readScIfo = GetLangControlText("ReadScreenInfoSucceed", "读屏体信息成功！");
                            this.UpdateMessage(true, readScIfo);

                        }
                        // Success is recorded even when the reply carries no scan board property.
                        // In that case no field, control or message is updated.
                        _isReadScanBoadSucceed = true;
                    }
                    else
                    {
                        _isReadScanBoadSucceed = false;
                        // Here scanBoardPro is still the object built at the top of the method,
                        // because the reply was not successful.
                        if (null != scanBoardPro.StandardLedModuleProp)
                        {
                            this._driveChipTypePro = scanBoardPro.StandardLedModuleProp.DriverTypePro;
                            FindDriverChipType(false, scanBoardPro.StandardLedModuleProp.DriverChipType);
                        }
                        this._colorTempBrightInfo.RedBright = 255;
                        this._colorTempBrightInfo.GreenBright = 255;
                        this._colorTempBrightInfo.BlueBright = 255;

                        String readScIfo = GetLangControlText("ReadScreenInfoFailed", "读屏体信息失败！");
                        this.UpdateMessage(true, readScIfo);
                    }
                    // Set last, so the wait loop in the begin handler stops only after the shared
                    // fields and messages are updated.
                    this._isReadScanBoadCompleted = true;
                }
                else
                {
                    // Posted rather than invoked, so the calling thread is not blocked. The wait
                    // loop's message pumping lets the posted call run before the wait runs out.
                    CompleteReadSBParametersEventHandlerNew HandleReadScanBoardComplete = new CompleteReadSBParametersEventHandlerNew(this.ReadScanBoardParameter_CompleteParamtersEvent);
                    this.BeginInvoke(HandleReadScanBoardComplete, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                string errInfo = string.Format("Form_ProfessorSetting>>ReadScanBoardParameter_CompleteParamtersEvent>>Error {0}: {1}", DateTime.Now.ToString(), ex.Message);
                SystemLogCtrl.Error(errInfo);
            }
        }

        private void FindDriverChipTypeNew(ChipType chipType)
        {
            // Fills the shared chip info from the new-chip decorator and pushes it into the
            // selected screen's factory-setting and colour-temperature controls. If the factory
            // dictionary is null (after closing), or DriverChipInfo is null for a listed factory
            // control, the method returns early. That skips the colour-temperature update and the
            // per-display record.
            _curDisplayChipInfo.ChipType = chipType;
            _curDisplayChipInfo.ReadChipSucAndSupportGain = _curNewChipSystem.ReadChipSucAndSupportGain;
            _curDisplayChipInfo.IsNewChip = true;
            _curDisplayChipInfo.NewChipGain = new CurChipInfoNew() { NewChipGain = _curNewChipSystem };
            _curDisplayChipInfo.DriverChipInfo = _curDisplayChipInfo.NewChipGain.NewChipGain.CurChipInfo;

            if (comboBox_ScreenList.Items.Count > 0)
            {
                if (_ucFactroySettingDic == null) return;
                if (_ucFactroySettingDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    if (null == _curDisplayChipInfo.DriverChipInfo)
                    {
                        return;
                    }
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].CurDisplayChipInfo = _curDisplayChipInfo;
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].ScreenGainStepInfoDict = _screenGainStepInfoDict;
                    // Called before CurChipInfo is assigned, with the chip type passed in
                    // explicitly; the control's gain limits are set from that type.
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].GetCurrentGainMaxValue(_curDisplayChipInfo.DriverChipInfo.ChipType);
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }
                if (_ucColorTempDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    _ucColorTempDic[comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucColorTempDic[comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }
            }
            // The per-display record is added only once; a later chip lookup for the same display
            // leaves the first entry in place.
            if (comboBox_ScreenList.Items.Count > 0 && !_physicalDispalyOfGainDic.ContainsKey(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]))
            {
                _physicalDispalyOfGainDic.Add(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex], _curDisplayChipInfo);
            }
        }

        private void FindDriverChipType(bool res, ChipType getChipType)
        {
            // Resolves chip info from the gain step table. With a successful read and a known chip
            // type, it takes the table entry and its current-gain support. Otherwise it only
            // clears the support flag and keeps the previous DriverChipInfo. It then updates the
            // controls and the per-display record, with the same early returns as
            // FindDriverChipTypeNew.
            if (res)
            {
                if (_screenGainStepInfoDict != null && _screenGainStepInfoDict.ContainsKey(getChipType))
                {
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = _screenGainStepInfoDict[getChipType].IsSupportCurrentGain;
                    _curDisplayChipInfo.DriverChipInfo = _screenGainStepInfoDict[getChipType];
                    // An SM16237 whose driver type is 1 uses the SM16237DS table entry, which must
                    // exist in the table. The entry is relabelled as SM16237, so the gain maximum
                    // lookup and later checks see the plain type.
                    if (getChipType == ChipType.Chip_SM16237 && this._driveChipTypePro == 1)
                    {
                        _curDisplayChipInfo.DriverChipInfo = _screenGainStepInfoDict[ChipType.Chip_SM16237DS];
                        _curDisplayChipInfo.DriverChipInfo.ChipType = ChipType.Chip_SM16237;
                        _curDisplayChipInfo.ChipType = ChipType.Chip_SM16237;
                    }
                    // For every other chip the reported type is replaced by the type stored in the
                    // table entry.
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
            else
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
            }

            if (comboBox_ScreenList.Items.Count > 0)
            {
                if (_ucFactroySettingDic == null) return;
                if (_ucFactroySettingDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    if (null == _curDisplayChipInfo.DriverChipInfo)
                    {
                        return;
                    }
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].CurDisplayChipInfo = _curDisplayChipInfo;
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].ScreenGainStepInfoDict = _screenGainStepInfoDict;
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].GetCurrentGainMaxValue(_curDisplayChipInfo.DriverChipInfo.ChipType);
                    _ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }
                if (_ucColorTempDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    _ucColorTempDic[comboBox_ScreenList.SelectedItem.ToString()].ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
                    _ucColorTempDic[comboBox_ScreenList.SelectedItem.ToString()].CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
                }
            }
            if(comboBox_ScreenList.Items.Count>0 && !_physicalDispalyOfGainDic.ContainsKey(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]))
            {
                _physicalDispalyOfGainDic.Add(_physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex], _curDisplayChipInfo);
            }
        }

        private delegate void ResetComSelectByServerDele();
        private void ResetPhysicalDisplay()
        {
            // Marshals to the UI thread, then refills the screen list from
            // _physicalDisplayInfoList. Exceptions from the cross-thread Invoke are swallowed.
            if (!this.InvokeRequired)
            {
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count > 0)
                {
                    comboBox_ScreenList.Items.Clear();
                    for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                    {
                        comboBox_ScreenList.Items.Add(ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfoList[i], GetLangControlText("Screen", "屏")));
                    }
                    if (comboBox_ScreenList.Items.Count > 0)
                    {
                        // Clearing the items reset the selection, so setting index 0 raises
                        // SelectedIndexChanged, which builds or reuses the pages for the first
                        // screen.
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
                    ResetComSelectByServerDele ResetComSelectHandle = new ResetComSelectByServerDele(this.ResetPhysicalDisplay);
                    this.Invoke(ResetComSelectHandle);
                }
                catch
                { }
            }
        }

        // 获取扫描板的地址信息[物理屏编号][一个屏体的行列数]
        private Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo> GetScanBoardInfo(List<PhysicalDisplayInfo> physicDisplayInfoList)
        {
            // Maps each display to the region of the first scan board found on it. A null list
            // yields an empty map. Displays that are not combined use element 0 of the first
            // LedInfoDic entry.
            Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo> scanBoardInfo = new Dictionary<PhysicalDisplayInfo, ScanBoardRegionInfo>();
            OneScreenInfoOfSupperDisplay screenInfo;
            List<ILEDDisplayInfo> ledInfoList = new List<ILEDDisplayInfo>();
            ScanBoardRegionInfo data;

            if (physicDisplayInfoList == null)
            {
                return scanBoardInfo;
            }

            for (int i = 0; i < physicDisplayInfoList.Count; i++)
            {
                #region 有多个屏
                if (physicDisplayInfoList[i].ScreenCombineInfo != null && physicDisplayInfoList[i].ScreenCombineInfo.ScreenCount > 0)
                {
                    for (int j = 0; j < physicDisplayInfoList[i].ScreenCombineInfo.LedScreenInfoList.Count; j++)
                    {
                        screenInfo = physicDisplayInfoList[i].ScreenCombineInfo.LedScreenInfoList[j];
                        if (null == screenInfo)
                        {
                            continue;
                        }
                        if (!physicDisplayInfoList[i].CurConfigLedInfoIndexDic.ContainsKey(screenInfo.CommPortName))
                        {
                            // Returning null here drops the entries already found for earlier
                            // displays as well.
                            return null;
                        }
                        // 通讯端口相同的屏的显示index集合
                        List<byte> screenIndexInSameComPort = physicDisplayInfoList[i].CurConfigLedInfoIndexDic[screenInfo.CommPortName];
                        // Finds the LED info whose position in the port's index list matches the
                        // screen. Example: with an index list of 2,5,7 and a ScreenIndex of 5, k
                        // is 1, so LedInfoDic[port][1] supplies the scan board.
                        for (int k = 0; k < screenIndexInSameComPort.Count; k++)
                        {
                            if (screenIndexInSameComPort[k] != screenInfo.ScreenIndex)
                            {
                                continue;
                            }

                            else if (physicDisplayInfoList != null &&
                                     physicDisplayInfoList[i].LedInfoDic != null &&
                                     null != physicDisplayInfoList[i].LedInfoDic[screenInfo.CommPortName][k])
                            {
                                physicDisplayInfoList[i].LedInfoDic[screenInfo.CommPortName][k].GetFirstScanBoardInList(out data);
                                // The first scan board found for a display wins; later screens of
                                // the same display are ignored.
                                if (!scanBoardInfo.ContainsKey(physicDisplayInfoList[i]))
                                {
                                    scanBoardInfo.Add(physicDisplayInfoList[i], data);
                                }
                            }
                        }
                    }
                }
                #endregion
                else
                {
                    foreach (var item in physicDisplayInfoList[i].LedInfoDic)
                    {
                        // Only the first entry is read, because the break leaves the loop after
                        // one pass.
                        item.Value[0].GetFirstScanBoardInList(out data);
                        if (!scanBoardInfo.ContainsKey(physicDisplayInfoList[i]))
                        {
                            scanBoardInfo.Add(physicDisplayInfoList[i], data);
                        }
                        break;
                    }
                }
            }
            return scanBoardInfo;
        }

        private delegate void uc_colorRestore_VMCommunicateMsgEventDele(object sender, OutPutCommunicateInfoEventArgs e);
        // 获取反灰设置界面的通讯信息
        private void uc_colorRestore_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
        {
            // Messages from the factory-setting and colour gamut controls are treated as finished
            // steps. UpdateMessage(true) hides the progress bar and logs the text in a colour
            // chosen by its wording.
            if (!this.InvokeRequired)
            {
                UpdateMessage(true, e.Msg);
            }
            else
            {
                try
                {
                    uc_colorRestore_VMCommunicateMsgEventDele UC_VMCommunicateMsgEvent = new uc_colorRestore_VMCommunicateMsgEventDele(this.uc_colorRestore_VMCommunicateMsgEvent);
                    this.Invoke(UC_VMCommunicateMsgEvent, new object[] { sender, e });
                }
                catch (Exception ex)
                { }
            }
        }

        private delegate void ucOneScr_ColorRestore_PALAndNTSCSaveCfgEventDele(object sender, EventArgs e);
        // pal ntsc色域界面中的两个tab页配置色域文件成功后会回调此事件
        private void ucOneScr_ColorRestore_PALAndNTSCSaveCfgEvent(object sender, EventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // After a PAL/NTSC configuration is saved, the gamut list is written to file first
                // and then reloaded into the selected screen's control, so the control shows what
                // the file now holds.
                SaveColorRestoreListToFile();

                // pal ntsc 配置过后，当前色域界面中的配置状态有变化，所以从文件中重新获取（这么做可以免于缓存）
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
                    ucOneScr_ColorRestore_PALAndNTSCSaveCfgEventDele UC_PALAndNTSCSaveCfgEvent = new ucOneScr_ColorRestore_PALAndNTSCSaveCfgEventDele(this.ucOneScr_ColorRestore_PALAndNTSCSaveCfgEvent);
                    this.Invoke(UC_PALAndNTSCSaveCfgEvent, new object[] { sender, e });
                }
                catch (Exception ex)
                { }
            }
        }

        // 广播请求开始
        private void Server_BroadcastBeginRequestEvent(object sender, BeginPackageRequestEventArgs e)
        {
            // Light-sensor read tags are ignored, and so are tags whose form prefix differs from
            // StaticValue.FrmTag, so only requests tagged for this form change the status bar.
            if (e.Request.Tag == StaticValue.ReadSenderLightSensorTag || e.Request.Tag == StaticValue.ReadFCLightSensorTag)
            {
                return;
            }
            string frmTag = GetFrmTagFromTag(e.Request.Tag);
            if (frmTag != StaticValue.FrmTag)
            { return; }
            try
            {
                if (!this.InvokeRequired)
                {
                    // Starting a request shows the progress bar and starts its timer. Known gamma
                    // and image-quality tags get fixed text; any other tag is described through
                    // the protocol parser.
                    this.EnableProcessTimer(false);
                    toolStripStatusLabel_SendDataInfo.ForeColor = Color.Black;

                    if (e.Request.Tag == StaticValue.GetGammaModeInfo)
                    {
                        String gammaModeBeginStr = GetLangControlText("BeginGettingGammaModeInfo", "开始获取Gamma模式信息......");
                        toolStripStatusLabel_SendDataInfo.Text = gammaModeBeginStr;
                    }
                    else if (e.Request.Tag == StaticValue.GetImageQualityInfo)
                    {
                        String imageQualityBeginStr = GetLangControlText("BeginGettingImageQualityInfo", "开始获取画面质量相关信息......");
                        toolStripStatusLabel_SendDataInfo.Text = imageQualityBeginStr;
                    }
                    else if (e.Request.Tag == StaticValue.SetGammaMode || e.Request.Tag == StaticValue.SetGammaModeEnd)
                    {
                        String gammaModeBeginStr = GetLangControlText("BeginSettingGammaModeInfo", "开始设置Gamma模式......");
                        toolStripStatusLabel_SendDataInfo.Text = gammaModeBeginStr;
                    }
                    else if (e.Request.Tag == StaticValue.SetImageQualityInfo || e.Request.Tag == StaticValue.SetImageQualityInfoEnd)
                    {
                        String imageQualityBeginStr = GetLangControlText("BeginSettingImageQualityInfo", "开始设置画面质量......");
                        toolStripStatusLabel_SendDataInfo.Text = imageQualityBeginStr;
                    }
                    else if (e.Request.Tag == StaticValue.SendGammaTableTag || e.Request.Tag == StaticValue.SendGammaTableEndTag)
                    {
                        String gammaTableBeginStr = GetLangControlText("BeginSendGammaTableTag", "开始设置Gamma表......");
                        toolStripStatusLabel_SendDataInfo.Text = gammaTableBeginStr;
                    }
                    else
                    {
                        String processStr = GetLangControlText("Process_Begin", "开始—");
                        this.DisplaySendDataStatusInfo(e.Request, processStr, "......", false, true);
                    }
                }
                else
                {
                    BeginPackageRequestEventHandler ReqEventHandle = new BeginPackageRequestEventHandler(this.Server_BroadcastBeginRequestEvent);
                    // BeginInvoke posts the handler to the UI thread without blocking the proxy's
                    // thread.
                    this.BeginInvoke(ReqEventHandle, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                this.OutputDebugInfoStr(false, "处理广播开始事件时异常:" + ex.Message);
            }
        }

        // 广播请求完成
        private void Server_BroadcastRecvedReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.Tag == StaticValue.ReadSenderLightSensorTag || e.Request.Tag == StaticValue.ReadFCLightSensorTag)
            {
                return;
            }

            string frmTag = GetFrmTagFromTag(e.Request.Tag);
            if (frmTag != StaticValue.FrmTag)
            { return; }

            try
            {
                if (!this.InvokeRequired)
                {
                    bool bSucRead = false;
                    string info = "";
                    // A reply hides the progress bar. The final status text is also appended to
                    // the operation log, green on success and red on failure.
                    this.EnableProcessTimer(true);
                    string resStr = ProtocalLangParser.GetPackageResultInfo(e.Request);
                    if (e.Request.PackResult == PackageResults.Success && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0)
                    {
                        bSucRead = true;
                        info = GetLangControlText("Successed", "成功!");
                        this.toolStripStatusLabel_SendDataInfo.ForeColor = Color.Black;
                    }
                    else
                    {
                        bSucRead = false;
                        info = GetLangControlText("Failed", "失败!");
                        this.toolStripStatusLabel_SendDataInfo.ForeColor = Color.Red;
                    }

                    if (e.Request.Tag == StaticValue.GetGammaModeInfo)
                    {
                        String gammaModeFinishStr = GetLangControlText("CompleteGettingGammaModeInfo", "获取Gamma模式信息结束,结果-") + info;
                        toolStripStatusLabel_SendDataInfo.Text = gammaModeFinishStr;
                    }
                    else if (e.Request.Tag == StaticValue.GetImageQualityInfo)
                    {
                        String gammaModeFinishStr = GetLangControlText("CompleteGettingImageQualityInfo", "获取画面质量相关信息结束,结果-") + info;
                        toolStripStatusLabel_SendDataInfo.Text = gammaModeFinishStr;
                    }
                    else if (e.Request.Tag == StaticValue.SetGammaMode || e.Request.Tag == StaticValue.SetGammaModeEnd)
                    {
                        String gammaModeFinishStr = GetLangControlText("CompleteSettingGammaModeInfo", "设置Gamma模式结束,结果-") + info;
                        toolStripStatusLabel_SendDataInfo.Text = gammaModeFinishStr;
                    }
                    else if (e.Request.Tag == StaticValue.SetImageQualityInfo || e.Request.Tag == StaticValue.SetImageQualityInfoEnd)
                    {
                        String imageQualityFinishStr = GetLangControlText("CompleteSettingImageQualityInfo", "设置画面质量结束,结果-") + info;
                        toolStripStatusLabel_SendDataInfo.Text = imageQualityFinishStr;
                    }
                    else if (e.Request.Tag == StaticValue.SendGammaTableTag || e.Request.Tag == StaticValue.SendGammaTableEndTag)
                    {
                        String gammaTableFinishStr = GetLangControlText("CompleteSendGammaTableTag", "设置Gamma表结束,结果-") + info;
                        toolStripStatusLabel_SendDataInfo.Text = gammaTableFinishStr;
                    }
                    else
                    {
                        // Other tags show the protocol parser's description followed by the result
                        // text from GetPackageResultInfo.
                        this.DisplaySendDataStatusInfo(e.Request, "", resStr, true, bSucRead);
                    }

                    Color resInfoColor;
                    if (bSucRead)
                    {
                        resInfoColor = Color.Green;
                    }
                    else
                    {
                        resInfoColor = Color.Red;
                    }
                    OperInfoDisplayUC.WriteNetInfoToList(this.toolStripStatusLabel_SendDataInfo.Text, resInfoColor);
                }
                else
                {
                    CompletePackageRequestEventHandler ReqEventHandle = new CompletePackageRequestEventHandler(this.Server_BroadcastRecvedReplyEvent);
                    this.BeginInvoke(ReqEventHandle, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                this.OutputDebugInfoStr(false, "处理广播完成事件时异常:" + ex.Message);
            }
        }


        private String GetFrmTagFromTag(String tag)
        {
            // Returns the part before the first separator when the tag has at least two parts,
            // else the whole tag. Example: a tag built as a form tag, the separator, then an
            // interface name yields the form tag.
            string[] tagInfo = tag.Split(new char[] { StaticValue.CommonProtocalTagSeperate });
            if (tagInfo.Length >= 2)
            {
                return tagInfo[0];
            }
            else
                return tag;
        }

        private void DisplaySendDataStatusInfo(PackageBase request, string beginStr, string endStr, bool isComplete, bool isSuccess)
        {
            // Tags without the separator leave the status text as it was. Otherwise the second tag
            // part is translated by the protocol parser, and a finished request gets the result
            // text appended after a localized result label.
            if (request.Tag.Contains(StaticValue.CommonProtocalTagSeperate.ToString()))
            {
                // 获取当前主协议包的说明
                string interName = GetInterfaceStringFromTag(request.Tag);
                string protocalStr = "";
                if (ProtocalLangParser != null)
                {
                    protocalStr = ProtocalLangParser.GetProtocalParseString(interName);
                }

                if (isComplete)
                {
                    toolStripStatusLabel_SendDataInfo.Text = beginStr + protocalStr + "," + GetLangControlText("Result", "结果-") + endStr;
                }
                else
                {
                    toolStripStatusLabel_SendDataInfo.Text = beginStr + protocalStr;
                }
            }
        }


        private string GetInterfaceStringFromTag(string tag)
        {
            // Counterpart of GetFrmTagFromTag that returns the second part; a tag with only one
            // part comes back whole.
            string[] tagInfo = tag.Split(new char[] { StaticValue.CommonProtocalTagSeperate });
            if (tagInfo.Length >= 2)
            {
                return tagInfo[1];
            }
            else
                return tag;
        }

        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            // Stores the font in the static WindowsFont and applies it through the static
            // FontAdjuster, so a form built with the redundancy-dictionary constructor must exist.
            // It always returns true.
            WindowsFont = windowFont;
            FontAdjuster.UpdateFont(WindowsFont);
            return true;
        }

        public bool UpdateLanguage(String langFileName, String proxyLangName)
        {
            // Applies the language file to the form's controls, replaces the protocol parser and
            // reloads the string table from the Frm_ProfessorSetting_String section. Then it
            // rebuilds the demo suffix. Because the table is static, later lookups from any
            // instance see the new language.
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            ProtocalLangParser = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser(proxyLangName);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ProfessorSetting_String", ref HsLangTable);
            string screenStr;
            if (!CustomTransform.GetLanguageString("Screen", HsLangTable, out screenStr))
            {
                screenStr = "屏";
            }

            string DemoStrT;
            if (!CustomTransform.GetLanguageString("NoHardware", HsLangTable, out DemoStrT))
            {
                DemoStrT = "未检测到发送卡";
            }
            this.DemoStr = "(" + DemoStrT + ")";
            return true;
        }

        static public string GetLangControlText(string controlName, string defaultText)
        {
            // Keys are compared in lower case, so the caller's casing does not matter. A missing
            // table or key returns defaultText.
            if (HsLangTable != null && HsLangTable.Contains(controlName.ToLower()))
            {
                return (string)HsLangTable[controlName.ToLower()];
            }
            else
                return defaultText;
        }

        private void Form_ProfessorSetting_Load(object sender, EventArgs e)
        {
            // Captures the designer title before anything appends the demo suffix. It subscribes
            // to the proxy's broadcast events, which FormClosing removes, then applies the
            // category restriction and the size check.
            _windowText = this.Text;

            if (_serverProxy != null)
            {
                _serverProxy.BroadcastBeginRequestEvent += Server_BroadcastBeginRequestEvent;
                _serverProxy.BroadcastRecvedReplyEvent += Server_BroadcastRecvedReplyEvent;
            }

            ConfigCategoryMethod();

            AutoDetectFormSize();
        }
        /// <summary>
        /// Must be set before the form loads. The colour gamut and colour temperature categories
        /// leave one tab and lock the screen list; any other value keeps all four tabs.
        /// </summary>
        public byte ConfigCategory = 0;
        private void ConfigCategoryMethod()
        {
            if (this.ConfigCategory == (byte)ProfessorConfigCategory.ColorGamut)
            {
                // The category value is used directly as a tab index here. Its order must
                // therefore match the tab order: factory settings, colour
                // gamut, colour temperature, colour adjustment.
                tabControl.SelectedIndex = (int)this.ConfigCategory;
                // Pages shift left as each one is removed. Factory setting goes first; then index
                // 1 holds colour temperature, and after that colour adjustment, leaving only the
                // colour gamut page.
                tabControl.TabPages[0].Parent = null;
                tabControl.TabPages[1].Parent = null;
                tabControl.TabPages[1].Parent = null;
                comboBox_ScreenList.DropDownStyle = ComboBoxStyle.Simple;
                comboBox_ScreenList.Enabled = false;
            }
            else if (this.ConfigCategory == (byte)ProfessorConfigCategory.Temperature)
            {
                tabControl.SelectedIndex = (int)this.ConfigCategory;
                // Here index 0 drops factory setting, index 0 again drops colour gamut, and index
                // 1 then drops colour adjustment, leaving only colour temperature.
                tabControl.TabPages[0].Parent = null;
                tabControl.TabPages[0].Parent = null;
                tabControl.TabPages[1].Parent = null;
                comboBox_ScreenList.DropDownStyle = ComboBoxStyle.Simple;
                comboBox_ScreenList.Enabled = false;
            }
        }

        #region 自动调整窗体大小

        private void AutoDetectFormSize()
        {
            int iLocalPixelY = Screen.PrimaryScreen.Bounds.Height;//得到显示器的垂直分辨率
            if (iLocalPixelY < 800)//垂直分辨率低于800时缩小窗体高度
            {
                // Only the height changes; the width is kept, and taller screens keep the designer
                // size.
                this.Size = new Size(this.Width, 710);
            }
        }

        #endregion

        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            // A display with missing screens may stop here after the prompt. On the colour gamut
            // tab only that control's own refresh runs. Every other tab rereads both the sender
            // values and the scan board.
            if (comboBox_ScreenList.Items.Count > 0)
            {
                if (!DetectScreenInfoIsValid(false, _physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]))
                {
                    return;
                }
            }

            String readScreenInfo = GetLangControlText("BeginReadScreenInfo", "正在读屏体信息......");
            this.UpdateMessage(false, readScreenInfo);
            if (tabControl.SelectedTab == tabPage_ColorRestore)
            {
                if (comboBox_ScreenList.Items.Count > 0 && _ucColorRestoreDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                {
                    _ucColorRestoreDic[comboBox_ScreenList.SelectedItem.ToString()].crystalButton_refresh_Click(null, null);
                }
            }
            else
            {
                ReadSenderBoardOfGain();
                ReadScanBoardOfGain();
            }
        }

        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            // Imports a .fcg file into the selected screen's controls after the user confirms the
            // overwrite: the gamut list is saved to file and reloaded, the factory setting is
            // saved and flagged for sending to hardware, and the colour temperature segments and
            // colour adjust values are stored. Controls not yet created for the screen are
            // skipped.
            OpenFileDialog open = new OpenFileDialog();
            string professorStr = GetLangControlText("ProfessorSettingCfg", "专家配置文件");
            open.Filter = professorStr + "(*" + ColorTempFileExpend + ")|*" + ColorTempFileExpend; ;
            open.DefaultExt = ColorTempFileExpend;
            if (open.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(open.FileName))
                {
                    professorStr = GetLangControlText("ProfessorSettingNotExist", "选中的文件不存在,路径为:") + open.FileName;
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, professorStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                ProfessorSettingParameter addInfo = new ProfessorSettingParameter();
                if (ProfessorSettingXml.LoadConfigFile(open.FileName, out addInfo))
                {
                    String cfgInfoStr = GetLangControlText("AreYouSureLoadTempTable", "载入后当前所有参数将被覆盖,是否继续?");
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, cfgInfoStr, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    // The success message appears whenever a parameter object was read and a
                    // screen is listed, even if none of the four controls existed yet.
                    if (null != addInfo && comboBox_ScreenList.Items.Count > 0)
                    {
                        string curScr = comboBox_ScreenList.SelectedItem.ToString();
                        if (_ucColorRestoreDic.ContainsKey(curScr))
                        {
                            _ucColorRestoreDic[curScr].ColorRestoreInfoList = addInfo.ColorRestoreInfoList;
                            // The flag makes the save keep the imported OriganalCIE values, and it
                            // is cleared straight after.
                            _isImporting = true;
                            SaveColorRestoreListToFile();
                            _isImporting = false;
                            InitColorRestoreUI(_ucColorRestoreDic[curScr], _ucColorRestoreDic[curScr].PhyDisplayInfo);
                            _ucColorRestoreDic[curScr].InitColorRestoreInfoTable();
                        }
                        if (_ucFactroySettingDic.ContainsKey(curScr))
                        {
                            _ucFactroySettingDic[curScr].FactorySettingObject = addInfo.FactorySettingValue;
                            _ucFactroySettingDic[curScr].SaveFactroyConfig(addInfo.FactorySettingValue);
                            _ucFactroySettingDic[curScr].IsSendCfgToHW = true;
                            _ucFactroySettingDic[curScr].LoadFactroyConfig();
                        }
                        if (_ucColorTempDic.ContainsKey(curScr))
                        {
                            // The temperature control may not have a table yet, so one is created
                            // before the imported segments are set on it.
                            if (null == _ucColorTempDic[curScr].ColorTempTableList)
                            {
                                _ucColorTempDic[curScr].ColorTempTableList = new ColorTempTable();
                            }
                            _ucColorTempDic[curScr].ColorTempTableList.ColorTempSegmentList = addInfo.ColorTempTable.ColorTempSegmentList;
                            _ucColorTempDic[curScr].SaveTempTable();
                            _ucColorTempDic[curScr].UpdateColorTempControl();
                        }
                        if (_ucAdjustColorDir.ContainsKey(curScr))
                        {
                            _ucAdjustColorDir[curScr].ColorAdjustInfo = addInfo.ColorAdjustInfoList;
                            _ucAdjustColorDir[curScr].SaveColorAdjustConfig(addInfo.ColorAdjustInfoList);
                            _ucAdjustColorDir[curScr].LoadColorAdjustConfig();
                        }

                        cfgInfoStr = GetLangControlText("LoadCfgFileSucceed", "导入配置文件成功!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, cfgInfoStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else
                    {
                        cfgInfoStr = GetLangControlText("LoadCfgFileFailed", "导入配置文件失败!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, cfgInfoStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
            }
        }

        private void crystalButton_saveFile_Click(object sender, EventArgs e)
        {
            // Exports the selected screen's four settings into one .fcg file. It stops quietly
            // when the colour-temperature control or its table is missing. The other three
            // dictionaries are indexed directly, so all four controls must already exist for the
            // screen.
            string professorStr = "";
            string curScr = comboBox_ScreenList.SelectedItem.ToString();
            if (!_ucColorTempDic.ContainsKey(curScr) || null == _ucColorTempDic[curScr].ColorTempTableList)
            {
                return;
            }
            ColorTempTable colorTempTable = _ucColorTempDic[curScr].ColorTempTableList;
            List<AddColorRestoreInfo> uc_AddColorRestoreInfo = _ucColorRestoreDic[curScr].ColorRestoreInfoList;
            FactroySettingObject uc_FactorySettingObject = _ucFactroySettingDic[curScr].FactorySettingObject;
            ColorAdjustInfo uc_colorAdjustInfo = _ucAdjustColorDir[curScr].ColorAdjustInfo;
            // Warns only when factory setting, gamut list and temperature segments are all empty.
            // Colour adjust values alone do not count as something to save.
            if ((null == uc_FactorySettingObject) && (uc_AddColorRestoreInfo == null || uc_AddColorRestoreInfo.Count == 0) && (colorTempTable == null || colorTempTable.ColorTempSegmentList.Count == 0))
            {
                professorStr = GetLangControlText("TempInfoIsEmpty", "没有需要保存的配置文件，请配置后保存!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, professorStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                SaveFileDialog save = new SaveFileDialog();
                professorStr = GetLangControlText("ProfessorSettingCfg", "专家配置文件");
                save.Filter = professorStr + "(*" + ColorTempFileExpend + ")|*" + ColorTempFileExpend;
                // The proposed file name is the screen name up to its first colon; for a name A:B
                // the dialog proposes A.
                var temp = comboBox_ScreenList.SelectedItem.ToString().Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (temp != null && temp.Length > 0)
                    save.FileName = temp.First();
                save.DefaultExt = ColorTempFileExpend;
                
                ProfessorSettingParameter professorSetting = new ProfessorSettingParameter();
                professorSetting.ColorRestoreInfoList = uc_AddColorRestoreInfo;
                professorSetting.ColorTempTable = colorTempTable;
                professorSetting.FactorySettingValue = uc_FactorySettingObject;
                professorSetting.ColorAdjustInfoList = uc_colorAdjustInfo;

                if (save.ShowDialog() == DialogResult.OK)
                {
                    if (ProfessorSettingXml.SaveConfigFile(save.FileName, professorSetting))
                    {
                        professorStr = GetLangControlText("SaveCfgSuccess", "保存配置文件成功!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, professorStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else
                    {
                        professorStr = GetLangControlText("SaveCfgFailed", "保存配置文件失败!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, professorStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
            }
        }

        private void comboBox_ScreenList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the selected screen's cached control on each tab, creating it on first
            // selection. Creation order matters: the factory page starts the scan board read
            // before the colour-temperature page copies the shared chip info. Errors are logged.
            String key = comboBox_ScreenList.SelectedItem.ToString();
            try
            {
                if (_ucFactroySettingDic.ContainsKey(key))
                {
                    panel_FactroySetting.Controls.Clear();
                    panel_FactroySetting.Controls.Add(_ucFactroySettingDic[key]);
                }
                else
                {
                    ShowOneFactroySetting();
                }
                if (_ucColorRestoreDic.ContainsKey(key))
                {
                    panel_ColourGamut.Controls.Clear();
                    panel_ColourGamut.Controls.Add(_ucColorRestoreDic[key]);
                }
                else
                {
                    ShowOneColorRestore();
                }

                if (_ucColorTempDic.ContainsKey(key))
                {
                    panel_ColorTemp.Controls.Clear();
                    panel_ColorTemp.Controls.Add(_ucColorTempDic[key]);
                }
                else
                {
                    ShowOneColorTemp();
                }

                if (_ucAdjustColorDir.ContainsKey(key))
                {
                    panel_AdjustColor.Controls.Clear();
                    panel_AdjustColor.Controls.Add(_ucAdjustColorDir[key]);
                }
                else
                {
                    ShowColorAdjustSetting();
                }
            }
            catch (Exception ex)
            {
                string errInfo = string.Format("Error {0}: {1}", DateTime.Now.ToString(), ex.Message);
                SystemLogCtrl.Error(errInfo);
            }
        }

        private void Form_ProfessorSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dropping the per-screen dictionaries makes later callbacks that check for null skip
            // their work. The broadcast handlers are unsubscribed so the proxy stops calling this
            // form, and then the form disposes itself.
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
                _serverProxy.BroadcastBeginRequestEvent -= Server_BroadcastBeginRequestEvent;
                _serverProxy.BroadcastRecvedReplyEvent -= Server_BroadcastRecvedReplyEvent;
            }
            this.Dispose();
        }

        #region 无屏体信息时当前界面提示“无屏体信息！”

        private void ShowNoScreenInfo(bool isShow)
        {
            // Moves the no-screen label onto the top panel, fills it and brings it to the front
            // while hiding the operation log. Hiding the label restores the log.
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

        #endregion

        delegate void ResetWinTextDele();
        private void ResetWinText()
        {
            // Appends DemoStr to the title captured at load when in demo mode, marshalling to the
            // UI thread first. A failed Invoke is ignored.
            if (!this.InvokeRequired)
            {
                if (!_isDemoMode)
                {
                    this.Text = this._windowText;
                }
                else
                {
                    this.Text = this._windowText + DemoStr;
                }
            }
            else
            {
                try
                {
                    ResetWinTextDele ResetWinTextHandle = new ResetWinTextDele(this.ResetWinText);
                    this.Invoke(ResetWinTextHandle);
                }
                catch
                { }
            }
        }

        // 反色页面状态提示
        private void UpdateMessage(bool res, string message)
        {
            // res is passed on as isComplete, so true hides the progress bar and false shows it.
            // The log colour comes from the wording: text containing the localized success word is
            // green, the failure word red, anything else black. The status label itself stays
            // black.
            this.EnableProcessTimer(res);
            string str = message;
            string successStr = GetLangControlText("Successed", "成功");
            string failedStr = GetLangControlText("Failed", "失败");
            Color infoColor = Color.Black;
            if (message.Contains(successStr))
            {
                infoColor = Color.Green;
            }
            else if (message.Contains(failedStr))
            {
                infoColor = Color.Red;
            }

            toolStripStatusLabel_SendDataInfo.ForeColor = Color.Black;
            toolStripStatusLabel_SendDataInfo.Text = str;

            OperInfoDisplayUC.WriteNetInfoToList(message, infoColor);
        }

        #region 进度条
        delegate void StatusCallBack(bool isComplete);
        // 设置进度条的状态
        private void EnableProcessTimer(bool isComplete)
        {
            // Callable from any thread: it marshals with Invoke and swallows Invoke errors, and
            // control errors go to the debug log. A not-complete call shows the bar and starts the
            // timer; a complete call stops and hides both.
            if (this.InvokeRequired)
            {
                try
                {
                    StatusCallBack CallBack = new StatusCallBack(EnableProcessTimer);
                    this.Invoke(CallBack, new object[] { isComplete });
                }
                catch
                { }
            }
            else
            {
                try
                {
                    toolStripStatusLabel_SendDataInfo.Visible = true;
                    if (!isComplete)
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
                catch (Exception ex)
                {
                    this.OutputDebugInfoStr(false, "设置发送进度条的Visible属性异常:" + ex.Message);
                }
            }
        }

        private void timer_SendDataPercent_Tick(object sender, EventArgs e)
        {
            try
            {
                // Makes the bar loop as a busy indicator: each tick steps it, and a bar that
                // reaches its maximum restarts at 0.
                this.toolStripProgressBar_SendDataPercent.PerformStep();
                if (this.toolStripProgressBar_SendDataPercent.Value == this.toolStripProgressBar_SendDataPercent.Maximum)
                    this.toolStripProgressBar_SendDataPercent.Value = 0;
            }
            catch
            { }
        }
        #endregion

        #region 色彩调节
        private void CreateColorAdjustPage(int srcIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Registers a colour-adjust control for the display under its name, keeping the first
            // one if the name is already taken. It shows the selected screen's control, then reads
            // tone, contrast and saturation so the new control gets current values.
            UC_AdjustColor uc_AdjustColor = new UC_AdjustColor();
            uc_AdjustColor.ServerProxy = this._serverProxy;
            uc_AdjustColor.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            uc_AdjustColor.SenderRedundancyDic = this._senderRedundancyDic;
            uc_AdjustColor.PhyDisplayInfo = dispalyInfo;
            if (!_ucAdjustColorDir.ContainsKey(uc_AdjustColor.ScrName))
            {
                _ucAdjustColorDir.Add(uc_AdjustColor.ScrName, uc_AdjustColor);
            }

            if (_ucAdjustColorDir.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_AdjustColor.Controls.Clear();
                panel_AdjustColor.Controls.Add(_ucAdjustColorDir[comboBox_ScreenList.SelectedItem.ToString()]);
            }

            ReadSenderBoardOfGain();
        }

        private void ShowColorAdjustSetting()
        {
            // Builds the colour-adjust page only when a non-empty screen is selected and the
            // display list is set.
            if (comboBox_ScreenList.Items.Count > 0 && comboBox_ScreenList.SelectedItem != null
                && comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateColorAdjustPage(comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]);
            }
        }
        #endregion
        #region 出厂设置与配置色域
        private void CreateFactroySetPage(int srcIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Reads the scan board first, so the shared chip info, brightness values and read
            // result describe this screen when they are copied into the new control.
            ReadScanBoardOfGain();
            UC_FactroySetting uc_FactroySettingP = new UC_FactroySetting();
            uc_FactroySettingP.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(this.uc_colorRestore_VMCommunicateMsgEvent);
            uc_FactroySettingP.SaveInfoToHW = _saveDataToHWInfo;
            uc_FactroySettingP.ServerProxy = this._serverProxy;
            uc_FactroySettingP.ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
            uc_FactroySettingP.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            uc_FactroySettingP.ScreenGainStepInfoDict = _screenGainStepInfoDict;
            uc_FactroySettingP.CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
            uc_FactroySettingP.CurDisplayChipInfo = _curDisplayChipInfo;
            uc_FactroySettingP.SenderRedundancyDic = _senderRedundancyDic;
            uc_FactroySettingP.ColorTemBrightInfo = _colorTempBrightInfo;
            uc_FactroySettingP.PhyDisplayInfo = dispalyInfo;
            uc_FactroySettingP.IsReadSucceedFromHW = this._isReadScanBoadSucceed;

            // After closing, the dictionary is null and the new control is dropped without being
            // shown.
            if (_ucFactroySettingDic == null)
            {
                return;
            }
            if (!_ucFactroySettingDic.ContainsKey(uc_FactroySettingP.ScrName))
            {
                _ucFactroySettingDic.Add(uc_FactroySettingP.ScrName, uc_FactroySettingP);
            }

            if (_ucFactroySettingDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_FactroySetting.Controls.Clear();
                panel_FactroySetting.Controls.Add(_ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()]);
            }
        }

        private void ShowOneFactroySetting()
        {
            if (comboBox_ScreenList.Items.Count > 0 && comboBox_ScreenList.SelectedItem != null
                && comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateFactroySetPage(comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]);
            }
        }

        // 配置色域
        private void CreateColorRestorePage(int scrIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Builds the colour gamut control for the display, wires its message, PAL/NTSC and
            // add/delete events, and loads its list from the per-screen file. It is then
            // registered by name, keeping any existing control with the same name.
            UC_OneScr_ColorRestore uc_oneColorRestore = new UC_OneScr_ColorRestore();
            uc_oneColorRestore.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(this.uc_colorRestore_VMCommunicateMsgEvent);
            uc_oneColorRestore.PALAndNTSCSaveCfgEvent += new EventHandler(this.ucOneScr_ColorRestore_PALAndNTSCSaveCfgEvent);
            uc_oneColorRestore.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            uc_oneColorRestore.Dock = DockStyle.Fill;
            uc_oneColorRestore.ServerProxy = this._serverProxy;
            uc_oneColorRestore.SelectedProtName = this._selectedPortName;
            uc_oneColorRestore.PhyDisplayInfo = dispalyInfo;
            uc_oneColorRestore.SenderRedundancyDic = _senderRedundancyDic;
            uc_oneColorRestore.HsTable = HsLangTable;

            // Each add or delete in the control immediately saves the list and reports a failed
            // save.
            uc_oneColorRestore.ColorRestoreOperateEvent += crystalButton_SaveToFile_Click;
    
            InitColorRestoreUI(uc_oneColorRestore, dispalyInfo);
            if (!_ucColorRestoreDic.ContainsKey(uc_oneColorRestore.ScrName))
            {
                _ucColorRestoreDic.Add(uc_oneColorRestore.ScrName, uc_oneColorRestore);
            }
            if (_ucColorRestoreDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_ColourGamut.Controls.Clear();
                panel_ColourGamut.Controls.Add(_ucColorRestoreDic[comboBox_ScreenList.SelectedItem.ToString()]);
            }
        }

        // UC_OneScr_ColorRestore修改相关行，需要立即保存
        private void crystalButton_SaveToFile_Click(object sender, ColorRestoreOperateInfoEventArgs e)
        {
            SaveColorRestoreListToFile();
            this.SaveColorRestoreType(e.ColorResOperate);
        }

        // 加载色域显示UI
        private void InitColorRestoreUI(UC_OneScr_ColorRestore colorRestore, PhysicalDisplayInfo dispalyInfo)
        {
            // Loads the display's gamut file and falls back to the default lists when nothing was
            // loaded. Each pass assigns a clone's entries to the control, so the last list wins,
            // and an empty list leaves the control unchanged.
            LoadAddColorRestoreListFromFile(dispalyInfo.PhysicalScreenSN);

            if (_colorRestoreInfoList == null)
            {
                for (int i = 0; i < _defaultRestoreInfo.Count; i++)
                {
                    colorRestore.ColorRestoreInfoList = ((SyveTra.GigabitSystem.Common.ColorRestoreInfoList)_defaultRestoreInfo[i].Clone()).AddColorRestoreInfo;
                }
            }
            else
            {
                for (int i = 0; i < _colorRestoreInfoList.Count; i++)
                {
                    colorRestore.ColorRestoreInfoList = ((SyveTra.GigabitSystem.Common.ColorRestoreInfoList)_colorRestoreInfoList[i].Clone()).AddColorRestoreInfo;

                }
            }
        }

        private void ShowOneColorRestore()
        {
            // Same guards as the other page builders: a non-empty selected screen and a set
            // display list.
            if (comboBox_ScreenList.Items.Count > 0 && comboBox_ScreenList.SelectedItem != null
                && comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateColorRestorePage(comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]);
            }
        }

        private void SaveColorRestoreListToFile()
        {
            // Writes the selected screen's gamut list to its per-screen file as one
            // ColorRestoreInfoList, whose index is the list position plus one, so the first screen
            // is 1. With no screens listed, the path falls back to the base folder and an empty
            // list is written.
            if (_colorRestoreInfoList == null)
            {
                _colorRestoreInfoList = new List<SyveTra.GigabitSystem.Common.ColorRestoreInfoList>();
            }
            _colorRestoreInfoList.Clear();

            // After closing, the dictionary is null and nothing is written.
            if (_ucColorRestoreDic == null)
            {
                return;
            }
            string physicalScreenSn = "";
            if (comboBox_ScreenList.Items.Count > 0)
            {
                if (!_ucColorRestoreDic.ContainsKey(comboBox_ScreenList.Items[comboBox_ScreenList.SelectedIndex].ToString()))
                {
                    return;
                }
                Control uc = _ucColorRestoreDic[comboBox_ScreenList.Items[comboBox_ScreenList.SelectedIndex].ToString()];
                if (uc != null && uc is UC_OneScr_ColorRestore)
                {
                    UC_OneScr_ColorRestore ucOneScrColorRestor = (UC_OneScr_ColorRestore)uc;
                    physicalScreenSn = ucOneScrColorRestor.PhyDisplayInfo.PhysicalScreenSN;
                    for (int i = 0; i < ucOneScrColorRestor.ColorRestoreInfoList.Count; i++)
                    {
                        // Unless importing, each entry's OriganalCIE is set from the view model.
                        // That same value is also saved into the factory-setting config below.
                        if (!_isImporting)
                        {
                            ucOneScrColorRestor.ColorRestoreInfoList[i].OriganalCIE = ucOneScrColorRestor.ViewModel.OriganalRGBCIE;
                        }
                    }

                    if (!string.IsNullOrEmpty(comboBox_ScreenList.SelectedItem.ToString()))
                        if (this._ucFactroySettingDic != null && this._ucFactroySettingDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
                        {
                            if (null == this._ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg)
                            {
                                this._ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg = new FactroySettingObject();
                            }

                            this._ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg.OriganalRGBCIE = ucOneScrColorRestor.ViewModel.OriganalRGBCIE;
                            this._ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].SaveFactroyConfig(this._ucFactroySettingDic[comboBox_ScreenList.SelectedItem.ToString()].FactroySettingCfg);
                        }
                    
                    _colorRestoreInfoList.Add(new ColorRestoreInfoList(comboBox_ScreenList.SelectedIndex + 1, ucOneScrColorRestor.PhyDisplayInfo.PhysicalScreenSN, ucOneScrColorRestor.ColorRestoreInfoList));
                }
            }

            SetColorRestoreConfigInfo(physicalScreenSn);
            // The save result is kept for SaveColorRestoreType.
            _isSaveColorRestoreFile = CustomTransform.SaveColorRestoreInfoListFile(_colorRestoreFilePath, _colorRestoreInfoList);
        }

        private void SaveColorRestoreType(ColorRestoreOperate operateInfo)
        {
            // Warns only when the last save failed; any operation other than Add is reported as a
            // delete failure. The text comes from the language table, with a built-in fallback
            // appended when the key is missing.
            string message = string.Empty;
            if (!_isSaveColorRestoreFile)
            {
                if (operateInfo == ColorRestoreOperate.Add)
                {
                    if (!CustomTransform.GetLanguageString("AddColorResoteError", HsLangTable, out message))
                        message += "增加失败！";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("DeleteColorRestoreError", HsLangTable, out message))
                        message += "删除失败！";
                }               
                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        // 初始化色域
        private void LoadAddColorRestoreListFromFile(string sn)
        {
            // Points the path at the display's folder and loads from it. Only when nothing was
            // loaded are the defaults read into _defaultRestoreInfo.
            SetColorRestoreConfigInfo(sn);
            CustomTransform.LoadColorRestoreInfoListFile(_colorRestoreFilePath, out _colorRestoreInfoList);
            if (_colorRestoreInfoList == null)
            {
                CustomTransform.LoadColorRestoreInfoListFile(ConstValue.COLOR_RESTORE_DEFAULTFILE_NAME, out _defaultRestoreInfo);
            }
        }

        private void SetColorRestoreConfigInfo(string screenSn)
        {
            // Derives the gamut folder from a serial made of 16 characters, a dash and a hex
            // screen number. Example: 0123456789ABCDEF-0A gives 0123-4567-89AB-CDEF\Screen11 under
            // the base folder, since 0x0A plus 1 is 11. Any other form uses the part before the
            // first dash. The folder is created when missing.
            string[] statusArr = screenSn.Split(new char[] { '-' });
            string configFGuid = statusArr[0];
            string colorRestoreFolder = "";
            if (!string.IsNullOrEmpty(configFGuid) && ((configFGuid.Length == 16 && statusArr.Length == 2)))
            {
                // Convert.ToInt32 with base 16 throws when the second part is not valid hex.
                int scrIndex = Convert.ToInt32(statusArr[1], 16) + 1;
                configFGuid = string.Format("{0}-{1}-{2}-{3}",
                    configFGuid.Substring(0, 4), configFGuid.Substring(4, 4),
                    configFGuid.Substring(8, 4), configFGuid.Substring(12, 4));
                colorRestoreFolder = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + configFGuid + @"\Screen" + scrIndex.ToString();
            }
            else
            {
                colorRestoreFolder = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + configFGuid;
            }

            if (!Directory.Exists(colorRestoreFolder))
            {
                Directory.CreateDirectory(colorRestoreFolder);
            }
            _colorRestoreFilePath = Path.Combine(colorRestoreFolder, ConstValue.Color_RESTORE_LIST_FILE_SUFFIX_NAME);
        }
        #endregion

        #region 色温转换
        private void CreateColorTemPage(int scrIndex, PhysicalDisplayInfo dispalyInfo)
        {
            // Copies the shared chip info as it stands when the page is built. Later reads reach
            // this control only through FindDriverChipType or FindDriverChipTypeNew.
            UC_ConfigColorTempTable uc_Temp = new UC_ConfigColorTempTable();
            uc_Temp.CurChipInfo = _curDisplayChipInfo.DriverChipInfo;
            uc_Temp.CurChipInfoAll = _curDisplayChipInfo;
            uc_Temp.ReadChipSuccAndSuppGain = _curDisplayChipInfo.ReadChipSucAndSupportGain;
            uc_Temp.ScrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(dispalyInfo, GetLangControlText("Screen", "屏"));
            uc_Temp.PhsicalDisplaySN = dispalyInfo.PhysicalScreenSN;
            uc_Temp.Dock = DockStyle.Fill;
            if (!_ucColorTempDic.ContainsKey(uc_Temp.ScrName))
            {
                _ucColorTempDic.Add(uc_Temp.ScrName, uc_Temp);
            }
            if (_ucColorTempDic.ContainsKey(comboBox_ScreenList.SelectedItem.ToString()))
            {
                panel_ColorTemp.Controls.Clear();
                panel_ColorTemp.Controls.Add(_ucColorTempDic[comboBox_ScreenList.SelectedItem.ToString()]);
            }
        }

        private void ShowOneColorTemp()
        {
            // Same guards as the other page builders.
            if (comboBox_ScreenList.Items.Count > 0 && comboBox_ScreenList.SelectedItem != null
                && comboBox_ScreenList.SelectedItem.ToString() != "" && this._physicalDisplayInfoList != null)
            {
                CreateColorTemPage(comboBox_ScreenList.SelectedIndex, this._physicalDisplayInfoList[comboBox_ScreenList.SelectedIndex]);
            }
        }
        #endregion


        /// <summary>
        /// Markers wrapped around debug lines: a normal line reads name--class:
        /// &gt;&gt;&gt;&gt;text=====, and a serious one swaps in the @ and X markers.
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Writes only to the debug output, prefixed by the app domain name and CLASS_NAME;
            // isSeriousError picks the marker pair.
            string infoPreStr = "";
            if (isSeriousError)
            {
                infoPreStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;
                Debug.WriteLine(infoPreStr + info + SeriousErrorInfEnd);
            }
            else
            {
                infoPreStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;
                Debug.WriteLine(infoPreStr + info + NormalInfoEnd);
            }
        }

        private void panel_FactroySetting_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components. FormClosing calls Dispose on the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.miniToolStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_SendDataInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_SendDataPercent = new System.Windows.Forms.ToolStripProgressBar();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.panel = new System.Windows.Forms.Panel();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.crystalButton_LoadFile = new Nova.Control.CrystalButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_FactroySetting = new System.Windows.Forms.TabPage();
            this.panel_FactroySetting = new System.Windows.Forms.Panel();
            this.tabPage_ColorRestore = new System.Windows.Forms.TabPage();
            this.panel_ColourGamut = new System.Windows.Forms.Panel();
            this.tabPage_ColorTemp = new System.Windows.Forms.TabPage();
            this.panel_ColorTemp = new System.Windows.Forms.Panel();
            this.tabPage_AdjustColor = new System.Windows.Forms.TabPage();
            this.panel_AdjustColor = new System.Windows.Forms.Panel();
            this.crystalButton_saveFile = new Nova.Control.CrystalButton();
            this.label_noScreenInfo = new System.Windows.Forms.Label();
            this.label_Screen = new System.Windows.Forms.Label();
            this.comboBox_ScreenList = new Nova.Control.ComboBoxWithTooltip();
            this.OperInfoDisplayUC = new UC_OperInfoDisplay();
            this.tableLayoutPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_FactroySetting.SuspendLayout();
            this.tabPage_ColorRestore.SuspendLayout();
            this.tabPage_ColorTemp.SuspendLayout();
            this.tabPage_AdjustColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Location = new System.Drawing.Point(569, 20);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(567, 19);
            this.miniToolStrip.TabIndex = 7;
            // 
            // toolStripStatusLabel_SendDataInfo
            // 
            this.toolStripStatusLabel_SendDataInfo.Name = "toolStripStatusLabel_SendDataInfo";
            this.toolStripStatusLabel_SendDataInfo.Size = new System.Drawing.Size(817, 13);
            this.toolStripStatusLabel_SendDataInfo.Spring = true;
            this.toolStripStatusLabel_SendDataInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_SendDataInfo.Visible = false;
            // 
            // toolStripProgressBar_SendDataPercent
            // 
            this.toolStripProgressBar_SendDataPercent.Name = "toolStripProgressBar_SendDataPercent";
            this.toolStripProgressBar_SendDataPercent.Size = new System.Drawing.Size(100, 12);
            this.toolStripProgressBar_SendDataPercent.Visible = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.statusStrip, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.OperInfoDisplayUC, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(934, 727);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_SendDataInfo,
            this.toolStripProgressBar_SendDataPercent});
            this.statusStrip.Location = new System.Drawing.Point(0, 709);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(934, 18);
            this.statusStrip.TabIndex = 7;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.crystalButton_Refresh);
            this.panel.Controls.Add(this.crystalButton_LoadFile);
            this.panel.Controls.Add(this.tabControl);
            this.panel.Controls.Add(this.crystalButton_saveFile);
            this.panel.Controls.Add(this.label_noScreenInfo);
            this.panel.Controls.Add(this.label_Screen);
            this.panel.Controls.Add(this.comboBox_ScreenList);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(928, 644);
            this.panel.TabIndex = 2;
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 3;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(819, 9);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_Refresh.TabIndex = 20;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // crystalButton_LoadFile
            // 
            this.crystalButton_LoadFile.AutoEllipsis = true;
            this.crystalButton_LoadFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFile.ButtonCornorRadius = 3;
            this.crystalButton_LoadFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFile.IsButtonFoucs = false;
            this.crystalButton_LoadFile.Location = new System.Drawing.Point(339, 9);
            this.crystalButton_LoadFile.Name = "crystalButton_LoadFile";
            this.crystalButton_LoadFile.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_LoadFile.TabIndex = 12;
            this.crystalButton_LoadFile.Text = "导入";
            this.crystalButton_LoadFile.Transparency = 50;
            this.crystalButton_LoadFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFile.Click += new System.EventHandler(this.crystalButton_LoadFile_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage_FactroySetting);
            this.tabControl.Controls.Add(this.tabPage_ColorRestore);
            this.tabControl.Controls.Add(this.tabPage_ColorTemp);
            this.tabControl.Controls.Add(this.tabPage_AdjustColor);
            this.tabControl.Location = new System.Drawing.Point(0, 43);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(925, 601);
            this.tabControl.TabIndex = 18;
            // 
            // tabPage_FactroySetting
            // 
            this.tabPage_FactroySetting.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_FactroySetting.Controls.Add(this.panel_FactroySetting);
            this.tabPage_FactroySetting.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FactroySetting.Name = "tabPage_FactroySetting";
            this.tabPage_FactroySetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FactroySetting.Size = new System.Drawing.Size(917, 575);
            this.tabPage_FactroySetting.TabIndex = 0;
            this.tabPage_FactroySetting.Text = "出厂设置";
            // 
            // panel_FactroySetting
            // 
            this.panel_FactroySetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FactroySetting.Location = new System.Drawing.Point(3, 3);
            this.panel_FactroySetting.Name = "panel_FactroySetting";
            this.panel_FactroySetting.Size = new System.Drawing.Size(911, 569);
            this.panel_FactroySetting.TabIndex = 0;
            this.panel_FactroySetting.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_FactroySetting_Paint);
            // 
            // tabPage_ColorRestore
            // 
            this.tabPage_ColorRestore.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ColorRestore.Controls.Add(this.panel_ColourGamut);
            this.tabPage_ColorRestore.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ColorRestore.Name = "tabPage_ColorRestore";
            this.tabPage_ColorRestore.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ColorRestore.Size = new System.Drawing.Size(917, 575);
            this.tabPage_ColorRestore.TabIndex = 1;
            this.tabPage_ColorRestore.Text = "配置色域";
            // 
            // panel_ColourGamut
            // 
            this.panel_ColourGamut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ColourGamut.Location = new System.Drawing.Point(3, 3);
            this.panel_ColourGamut.Name = "panel_ColourGamut";
            this.panel_ColourGamut.Size = new System.Drawing.Size(911, 569);
            this.panel_ColourGamut.TabIndex = 2;
            // 
            // tabPage_ColorTemp
            // 
            this.tabPage_ColorTemp.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ColorTemp.Controls.Add(this.panel_ColorTemp);
            this.tabPage_ColorTemp.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ColorTemp.Name = "tabPage_ColorTemp";
            this.tabPage_ColorTemp.Size = new System.Drawing.Size(917, 575);
            this.tabPage_ColorTemp.TabIndex = 2;
            this.tabPage_ColorTemp.Text = "色温表";
            // 
            // panel_ColorTemp
            // 
            this.panel_ColorTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ColorTemp.Location = new System.Drawing.Point(0, 0);
            this.panel_ColorTemp.Name = "panel_ColorTemp";
            this.panel_ColorTemp.Size = new System.Drawing.Size(917, 575);
            this.panel_ColorTemp.TabIndex = 0;
            // 
            // tabPage_AdjustColor
            // 
            this.tabPage_AdjustColor.Controls.Add(this.panel_AdjustColor);
            this.tabPage_AdjustColor.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AdjustColor.Name = "tabPage_AdjustColor";
            this.tabPage_AdjustColor.Size = new System.Drawing.Size(917, 575);
            this.tabPage_AdjustColor.TabIndex = 3;
            this.tabPage_AdjustColor.Text = "调节颜色";
            this.tabPage_AdjustColor.UseVisualStyleBackColor = true;
            // 
            // panel_AdjustColor
            // 
            this.panel_AdjustColor.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_AdjustColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AdjustColor.ForeColor = System.Drawing.Color.AliceBlue;
            this.panel_AdjustColor.Location = new System.Drawing.Point(0, 0);
            this.panel_AdjustColor.Name = "panel_AdjustColor";
            this.panel_AdjustColor.Size = new System.Drawing.Size(917, 575);
            this.panel_AdjustColor.TabIndex = 0;
            // 
            // crystalButton_saveFile
            // 
            this.crystalButton_saveFile.AutoEllipsis = true;
            this.crystalButton_saveFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveFile.ButtonCornorRadius = 3;
            this.crystalButton_saveFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveFile.IsButtonFoucs = false;
            this.crystalButton_saveFile.Location = new System.Drawing.Point(455, 9);
            this.crystalButton_saveFile.Name = "crystalButton_saveFile";
            this.crystalButton_saveFile.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_saveFile.TabIndex = 13;
            this.crystalButton_saveFile.Text = "导出";
            this.crystalButton_saveFile.Transparency = 50;
            this.crystalButton_saveFile.UseVisualStyleBackColor = false;
            this.crystalButton_saveFile.Click += new System.EventHandler(this.crystalButton_saveFile_Click);
            // 
            // label_noScreenInfo
            // 
            this.label_noScreenInfo.AutoEllipsis = true;
            this.label_noScreenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_noScreenInfo.ForeColor = System.Drawing.Color.Green;
            this.label_noScreenInfo.Location = new System.Drawing.Point(576, 9);
            this.label_noScreenInfo.Name = "label_noScreenInfo";
            this.label_noScreenInfo.Size = new System.Drawing.Size(207, 36);
            this.label_noScreenInfo.TabIndex = 17;
            this.label_noScreenInfo.Text = "无屏体信息！";
            this.label_noScreenInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Screen
            // 
            this.label_Screen.AutoEllipsis = true;
            this.label_Screen.Location = new System.Drawing.Point(8, 16);
            this.label_Screen.Name = "label_Screen";
            this.label_Screen.Size = new System.Drawing.Size(74, 20);
            this.label_Screen.TabIndex = 16;
            this.label_Screen.Text = "屏:";
            // 
            // comboBox_ScreenList
            // 
            this.comboBox_ScreenList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScreenList.FormattingEnabled = true;
            this.comboBox_ScreenList.Location = new System.Drawing.Point(88, 14);
            this.comboBox_ScreenList.Name = "comboBox_ScreenList";
            this.comboBox_ScreenList.Size = new System.Drawing.Size(228, 20);
            this.comboBox_ScreenList.TabIndex = 14;
            this.comboBox_ScreenList.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScreenList_SelectedIndexChanged);
            // 
            // OperInfoDisplayUC
            // 
            this.OperInfoDisplayUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OperInfoDisplayUC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OperInfoDisplayUC.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.OperInfoDisplayUC.Location = new System.Drawing.Point(3, 653);
            this.OperInfoDisplayUC.Name = "OperInfoDisplayUC";
            this.OperInfoDisplayUC.Size = new System.Drawing.Size(928, 53);
            this.OperInfoDisplayUC.TabIndex = 6;
            // 
            // Form_ProfessorSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(934, 727);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_ProfessorSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级颜色配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ProfessorSetting_FormClosing);
            this.Load += new System.EventHandler(this.Form_ProfessorSetting_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage_FactroySetting.ResumeLayout(false);
            this.tabPage_ColorRestore.ResumeLayout(false);
            this.tabPage_ColorTemp.ResumeLayout(false);
            this.tabPage_AdjustColor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
