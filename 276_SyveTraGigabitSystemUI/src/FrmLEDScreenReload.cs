/*
 * Hosts a tabbed window for restoring a saved configuration, with one child control each for the
 * send card, the receive (scan board) card and the screen connection. The constructor creates the
 * three children, adds them to their tab pages, and passes each shared input through a property
 * setter that copies the value into some or all of the children. On load it starts the send-card
 * control, sizes the window for the selected tab and fills the backup file, version and date
 * labels from the VersionConfig. Closing only hides the form unless Windows is shutting down. Each
 * child's ShenCe action is repackaged and passed to ShenceDataTransfer under a key that depends on
 * whether the restore came from the web or from a local file.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.Message.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.CloudServerManager;

namespace SyveTra.GigabitSystem.UI
{
    public class FrmLEDScreenReload : Form,IHardwareConfig, ILCTFunctionForm
    {
        public Point ThisLocation;
        public Size ThisSize;
        private DirScannerPropertyGroup _dirScannerPropertyGroup;
        private ILCTServerBaseProxy _serverProxy;
        private SenderProperty _senderProp;
        private ScanBoardProperty _scanBdProperty;
        private NSCardType _hwCardType;
        private ModuleCabinetDataBase _moduleCabinetDB;
        private GraphicsDVIPortInfo _graphicsDVIInfo;
        private List<ILEDDisplayInfo> _ledDisplayInfo;
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        private VersionConfig _versionConfig;
        private SaveDataToHWInfo _saveDataToHWInfo;
        /// <summary>
        /// Only affects the window title: SelectedPortName and UpdateLanguage both read it to
        /// choose the title suffix.
        /// </summary>
        private bool _isDemoMode;
        private bool _isTestMode;
        /// <summary>
        /// Starts as an empty list so the getter does not return null before the setter is first
        /// used.
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();

        private IContainer components = null;
        private TabControl tabControl_LEDSCreenReload;
        private TabPage tabPage_SendCard;
        private TabPage tabPage_ReceiveCard;
        private TabPage tabPage_LEDScreen;
        public UCScanBoardPingBoss ucScanBoardConfig;
        public UCSendCardPingBoss ucSendCardConfig;
        public UC_LEDScreen_Multiply ucScreenConfig;
        private Panel panel_container;
        private Label lblBKTimeTip;
        private Label lblVersionTip;
        private Label lblBKTime;
        private Label lblVersion;
        private Label lblFileName;
        private Label lblFileNameTip;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lblSpace1;
        private Label lblSpace2;
        private Label label_ncpTip;

        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            // Write-only, and it copies the proxy into all three children, so the children must
            // already exist; the constructor creates them before calling this setter.
            set
            {
                _serverProxy = value;
                ucScanBoardConfig.ServerProxy = value;
                ucSendCardConfig.ServerProxy = value;
                ucScreenConfig.ServerProxy = value;
            }
        }

        [Browsable(false)]
        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            // The same SenderProperty instance is handed to all three children.
            set
            {
                _senderProp = value;
                ucSendCardConfig.SenderProp = value;
                ucScanBoardConfig.SenderProp = value;
                ucScreenConfig.SenderProp = value;
            }
        }

        [Browsable(false)]
        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                ucSendCardConfig.ScanBoardProp = value;
                ucScanBoardConfig.ScanBoardProp = value;
                ucScreenConfig.ScanBoardProp = value;
            }
        }

        [Browsable(false)]
        public NSCardType HWCardType
        {
            get
            {
                return _hwCardType;
            }
            set
            {
                // Pumps pending window messages before the card type changes and a tab may be
                // removed.
                Application.DoEvents();
                _hwCardType = value;
                // For an asynchronous card type with no sender form, the send-card tab is removed,
                // which leaves two tabs; the resize handler reads that count. The Contains check
                // means a second set with such a type does not try to remove the tab again.
                if (SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous(Convert.ToInt32(_hwCardType))
                    && !SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.HasSenderForm(_hwCardType)
                    && this.tabControl_LEDSCreenReload.TabPages.Contains(tabPage_SendCard))
                {
                    this.tabControl_LEDSCreenReload.TabPages.Remove(tabPage_SendCard);
                }
                ucScreenConfig.HWDeviceType = value;
                ucSendCardConfig.HWCardType = value;
                ucScanBoardConfig.HWCardType = value;
            }
        }

        private string _windowText = String.Empty;
        private string _selectedPortName = String.Empty;

        [Browsable(false)]
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            // Sets the title from _windowText, which stays empty until UpdateLanguage runs. When
            // the constructor sets port "COM3", the designer title is therefore replaced by
            // "-COM3" in normal mode. In demo mode the title uses the static _textStr suffix
            // instead of the port.
            set
            {
                _selectedPortName = value;
                ucScanBoardConfig.SelectedPortName = value;
                ucSendCardConfig.SelectedPortName = value;
                ucScreenConfig.SelectedPortName = value;
                if (_isDemoMode)
                {
                    this.Text = _windowText + _textStr;
                }
                else
                {
                    this.Text = _windowText + "-" + _selectedPortName;
                }
            }
        }

        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            // Goes only to the send-card and screen controls; the scan-board control does not
            // receive it.
            set
            {
                _senderReduInfoList = value;
                ucSendCardConfig.SenderReduInfoList = value;
                ucScreenConfig.SenderReduInfoList = value;
            }
        }

        [Browsable(false)]
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
            // Only the screen control receives the modulation list.
            set
            {
                _senderModulationInfoList = value;
                ucScreenConfig.SenderModulationInfoList = value;
            }
        }

        [Browsable(false)]
        public ModuleCabinetDataBase ModuleCabinetDB
        {
            get { return _moduleCabinetDB; }
            // Only the scan-board control receives the module and cabinet database.
            set
            {
                _moduleCabinetDB = value;
                ucScanBoardConfig.ModuleCabinetDB = _moduleCabinetDB;
            }
        }

        [Browsable(false)]
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get { return _graphicsDVIInfo; }
            // Only the screen control receives the DVI port info.
            set
            {
                _graphicsDVIInfo = value;
                ucScreenConfig.GraphicsDVIInfo= value;
            }
        }

        [Browsable(false)]
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set
            {
                _chipBuildInAttributeDict = value;
                ucScanBoardConfig.ChipBuildInAttributeDict = _chipBuildInAttributeDict;
            }
        }

        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            // Unlike the other setters, this one checks each child for null before copying the
            // list into it.
            set
            {
                _ledDisplayInfo = value;
                if (ucScreenConfig != null)
                {
                    ucScreenConfig.LedDisplayList = _ledDisplayInfo;
                }
                if (ucScanBoardConfig != null)
                {
                    ucScanBoardConfig.LedDisplayInfoList = _ledDisplayInfo;
                }
                if (ucSendCardConfig != null)
                {
                    ucSendCardConfig.LedDisplayInfoList = _ledDisplayInfo;
                }
            }
        }

        public DirScannerPropertyGroup DirScannerPropertyGroupInfo
        {
            get { return _dirScannerPropertyGroup; }
            set
            {
                _dirScannerPropertyGroup = value;
                ucScanBoardConfig.DirScannerPropertyGroupInfo = _dirScannerPropertyGroup;
            }
        }

        [Browsable(false)]
        public VersionConfig VersionConfigInfo
        {
            get { return _versionConfig; }
            // Only stored here; Form_LEDScreenReload_Load reads it to fill the version labels.
            set
            {
                _versionConfig = value;
            }
        }

        [Browsable(false)]
        public SaveDataToHWInfo SaveDataToHW
        {
            get { return _saveDataToHWInfo; }
            set { _saveDataToHWInfo = value; }
        }

        /// <summary>
        /// 是否为演示模式
        /// </summary>
        public bool IsDemoMode
        {
            // The comparison has the same effect as a plain assignment. The value also goes to
            // every child. Changing it after construction updates the title only when
            // SelectedPortName or UpdateLanguage next runs.
            set
            {
                if (_isDemoMode != value)
                    _isDemoMode = value;
                if (this.ucSendCardConfig != null)
                {
                    this.ucSendCardConfig.IsDemoMode = value;
                }
                if (this.ucScanBoardConfig != null)
                {
                    this.ucScanBoardConfig.IsDemoMode = value;
                }

                if (this.ucScreenConfig != null)
                {
                    this.ucScreenConfig.IsDemoMode = value;
                }
            }
        }

        /// <summary>
        /// 是否是产线测试模式
        /// </summary>
        public bool IsTestMode
        {
            // Stored and copied into the children; nothing else in this form reads _isTestMode.
            set
            {
                if (_isTestMode != value)
                    _isTestMode = value;

                if (this.ucScreenConfig != null)//连接屏
                {
                    this.ucScreenConfig.IsTestMode = value;
                }
                if (this.ucSendCardConfig != null)//发送卡
                {
                    this.ucSendCardConfig.IsTestMode = value;
                }
                if (this.ucScanBoardConfig != null)//接收卡
                {
                    this.ucScanBoardConfig.IsTestMode = value;
                }
            }
        }

        /// <summary>
        /// Called from FormClosing before the close is cancelled, so a subscriber learns of the
        /// close even though the form is only hidden.
        /// </summary>
        public EventHandler WhenCloseCall;

        /// <summary>
        /// Static and shared by every instance. Each constructor replaces both values, so
        /// UpdateFont acts on the adjuster of the most recently built form. Both are null until one
        /// form has been constructed.
        /// </summary>
        public static Nova.Drawing.FontAdjuster FontAdjuster = null;//字体自动调整器
        public static Font CurrentFont = null;//当前字体
        private bool _isFromWeb = false;
        private string _nodeStr = null;
        private string _filePath = null;

        /// <summary>
        /// 恢复配置文件 - for lct sdk
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="senderProp"></param>
        /// <param name="scanBoardProp"></param>
        /// <param name="moduleCabinetDB"></param>
        /// <param name="graphicsDVIInfo"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="chipBuildInAttributeDict"></param>
        /// <param name="hwCardType"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="versionConfig"></param>
        public FrmLEDScreenReload(ILCTServerBaseProxy serverProxy, SenderProperty senderProp, ScanBoardProperty scanBoardProp, ModuleCabinetDataBase moduleCabinetDB, GraphicsDVIPortInfo graphicsDVIInfo, List<ILEDDisplayInfo> ledDisplayInfo, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, NSCardType hwCardType, string selectedPortName, VersionConfig versionConfig, DirScannerPropertyGroup dirScannerPropertyGroup ,bool ExistSenderCfgFile,bool ExistScanCfgFile,bool ExistScreenCfgFile)
        {
            // The children are created before InitializeComponent and the property setters below,
            // because those setters dereference them.
            ucScanBoardConfig = new UCScanBoardPingBoss();
            ucSendCardConfig = new UCSendCardPingBoss();
            ucScreenConfig = new UC_LEDScreen_Multiply(true);
            InitializeComponent();
            tabPage_SendCard.Controls.Add(this.ucSendCardConfig);
            tabPage_ReceiveCard.Controls.Add(this.ucScanBoardConfig);
            tabPage_LEDScreen.Controls.Add(this.ucScreenConfig);
            ucSendCardConfig.ExistSenderCfgFile = ExistSenderCfgFile;
            ucScanBoardConfig.ExistScanCfgFile = ExistScanCfgFile;
            // Order matters. SelectedPortName writes the title. HWCardType may remove the
            // send-card tab. LEDDisplayInfo comes after the children have received their other
            // inputs.
            this.ServerProxy = serverProxy;
            this.SenderProp = senderProp;
            this.ScanBoardProp = scanBoardProp;
            this.ModuleCabinetDB = moduleCabinetDB;
            this.GraphicsDVIInfo = graphicsDVIInfo;
            this.DirScannerPropertyGroupInfo = dirScannerPropertyGroup;
            this.ChipBuildInAttributeDict = chipBuildInAttributeDict;
            this.SelectedPortName = selectedPortName;
            this.HWCardType = hwCardType;
            this.LEDDisplayInfo = ledDisplayInfo;
            // Assigned to the field directly; this has the same effect as the VersionConfigInfo
            // setter.
            _versionConfig = versionConfig;
            // Records the designer font and attaches a new static FontAdjuster to this form, so
            // later UpdateFont calls change this form's font.
            CurrentFont = this.Font;
            FontAdjuster = new Nova.Drawing.FontAdjuster();//字体自动调整器
            FontAdjuster.Attach(this);
            if(ucScreenConfig.GraphicsDVIInfo==null)
            {
                ucScreenConfig.GraphicsDVIInfo = _graphicsDVIInfo;
            }
            // Connects the children's report actions to handlers that pick the report key and add
            // the restore source.
            ucScanBoardConfig.ScandBoardShenCeAction += ScandBoardShenCeData;
            ucSendCardConfig.SendCardShenCeAction += SendCardShenCeData;
            ucScreenConfig.ScreenShenCeAction += ScreenShenCeData;
        }

        /// <summary>
        /// LED屏连接配置界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Form_LEDScreenReload_Load(object sender, EventArgs e)
        {
            // Any exception is logged and not rethrown, and the remaining steps after the failing
            // one are skipped.
            try
            {
                // The send-card control's load routine is called directly with null arguments
                // rather than through its own Load event.
                this.ucSendCardConfig.UC_SendCard_Load(null, null);

                this.ucSendCardConfig.Dock = DockStyle.Fill;
                this.ucScanBoardConfig.Dock = DockStyle.Fill;
                this.ucScreenConfig.Dock = DockStyle.Fill;
                // Calls the tab handler with nulls so the window gets the size for the tab that is
                // selected at start.
                this.tabControl_LEDSCreenReload_SelectedIndexChanged(null, null);


                #region 软件版本信息等初始化
                // Clears the designer's sample texts so the labels show nothing when there is no
                // version config.
                lblFileName.Text = "";
                lblBKTime.Text = "";
                lblVersion.Text = "";
                if (_versionConfig != null)
                {
                    lblFileName.Text = _versionConfig.ZipFileName;
                    // LCTVersion is split on '-': part 0 is shown as the version and part 1 is
                    // parsed as a date. For "V5.4.3-2021/11/10" the labels show "V5.4.3" and
                    // "2021-11-10". If there is no '-', the index throws and the catch logs it,
                    // leaving the file name filled and the other two labels empty.
                    lblBKTime.Text =Convert.ToDateTime(_versionConfig.LCTVersion.Split('-')[1]).ToString("yyyy-MM-dd");
                    lblVersion.Text = _versionConfig.LCTVersion.Split('-')[0];
                }
                
                #endregion

            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error("Form_LEDScreenReload_Load Error:" +ex.ToString());
            }
           
        }

        #region 向外部提供接口

        /// <summary>
        /// 向外部提供接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLEDScreenReload_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A failing subscriber is logged, so the close handling below still runs.
                if (WhenCloseCall != null)
                    WhenCloseCall(sender, e);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
            // Cancels every close except one caused by Windows shutdown. In both cases the form is
            // hidden, so it can be shown again with its state intact.
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true; //取消"关闭窗口"事件
            }
            this.Hide();
        }

        #endregion

        public void SetNCPTipVisible(bool visible)
        {
            // Shows or hides the green notice about receive cards that can only be configured with
            // .NCP files.
            label_ncpTip.Visible = visible;
        }

        private void tabControl_LEDSCreenReload_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A count of 2 means HWCardType removed the send-card tab, so index 0 is the receive
            // card and index 1 is the screen. With three tabs and a card type other than CVNA2S,
            // index 0 gives 705x720, index 1 gives 765x730 and index 2 gives 1024x720. For CVNA2S,
            // every index other than the checked one falls to the else size. For other card types
            // with two tabs, an index of -1 leaves the size unchanged.
            if (tabControl_LEDSCreenReload.TabPages.Count == 2)
            {
                if (_hwCardType == NSCardType.CVNA2S)
                {
                    if (tabControl_LEDSCreenReload.SelectedIndex == 0)
                        this.Size = new System.Drawing.Size(760, 727);
                    else
                        this.Size = new System.Drawing.Size(1024, 727);
                }
                else
                {
                    if (tabControl_LEDSCreenReload.SelectedIndex == 0)
                        this.Size = new System.Drawing.Size(760, 727);
                    else if (tabControl_LEDSCreenReload.SelectedIndex == 1)
                        this.Size = new System.Drawing.Size(1024, 727);
                }
            }
            else
            {
                if (_hwCardType == NSCardType.CVNA2S)
                {
                    if (tabControl_LEDSCreenReload.SelectedIndex == 1)
                        this.Size = new System.Drawing.Size(765, 730);
                    else
                        this.Size = new System.Drawing.Size(1024, 725);
                }
                else
                {
                    if (tabControl_LEDSCreenReload.SelectedIndex == 1)
                        this.Size = new System.Drawing.Size(765, 730);
                    else if (tabControl_LEDSCreenReload.SelectedIndex == 2)
                        this.Size = new System.Drawing.Size(1024, 720);
                    else
                        this.Size = new System.Drawing.Size(705, 720);
                }
            }
        }
        #region 多语言更新

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName , string proxyLangName)
        {
            // The language utility rewrites the form's texts, including Text. The new title is
            // then kept as the base _windowText, and the demo or port suffix is added to it.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //窗口title
            _windowText = this.Text;
            if (_isDemoMode)
            {
                this.Text = _windowText + _textStr;
            }
            else
            {
                this.Text = _windowText + "-" + _selectedPortName;
            }
            this.ucSendCardConfig.UpdateLanguage(langFileName , proxyLangName);
            this.ucScanBoardConfig.UpdateLanguage(langFileName, proxyLangName);
            // The screen control does not use langFileName; it gets its own resource path built
            // from the base directory and ConstValue.LangType. For LangType "en" that path ends in
            // Lang\en\LEDScreenConfig.en.resources.
            string langFileName1 = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\"
                + SyveTra.GigabitSystem.Common.ConstValue.LangType + "\\"
                + "LEDScreenConfig." + SyveTra.GigabitSystem.Common.ConstValue.LangType + ".resources";
            this.ucScreenConfig.UpdateLanguage(langFileName1 , proxyLangName);
            // The method always returns true.
            return true;
        }

        #endregion

        #region 更新Font

        /// <summary>
        /// 更新Font
        /// </summary>
        /// <param name="Font"></param>
        /// <returns></returns>
        public bool UpdateFont(Font font)
        {
            CurrentFont = font;
            // Uses the static adjuster, so this form must have been constructed first; otherwise
            // FontAdjuster is null.
            FontAdjuster.UpdateFont(font);
            return true;
        }

        #endregion

        #region 恢复来源信息

        [Browsable(false)]
        public bool IsFromWeb
        {
            get { return _isFromWeb; }
            set { _isFromWeb = value; }
        }

        public string NodeStr { get => _nodeStr; set => _nodeStr = value; }

        public static Hashtable HsLangTable = null;//多语言管理表
        private static string _textStr = string.Empty;


        public string FilePath { get => _filePath; set => _filePath = value; }

        #endregion

        private void SendCardShenCeData(Hashtable obj)
        {
            // Each of these three handlers only chooses the report key for its tab and the restore
            // source, then forwards the child's table unchanged.
            string key = _isFromWeb ? "云端恢复发送卡" : "本地恢复发送卡";
            ReportShenceData(key, obj);
        }

        private void ScreenShenCeData(Hashtable obj)
        {
            string key = _isFromWeb ? "云端恢复连屏" : "本地恢复连屏";
            ReportShenceData(key, obj);
        }

        private void ScandBoardShenCeData(Hashtable obj)
        {
            string key = _isFromWeb ? "云端恢复接收卡" : "本地恢复接收卡";
            ReportShenceData(key, obj);
        }

        /// <summary>
        /// Builds a new table that copies only "context" and "result_var" from the child's table; a
        /// missing key yields a null value because the Hashtable indexer returns null. The node
        /// string is sent only for a web restore and the file path only for a local one, and the
        /// other field is sent as an empty string.
        /// </summary>
        private void ReportShenceData(string key, Hashtable obj)
        {
            Hashtable ht = new Hashtable();
            ht.Add("context", obj["context"]);
            ht.Add("lct_node_var", _isFromWeb ? _nodeStr : "");
            ht.Add("file_name_var", _isFromWeb ? "" : _filePath);
            ht.Add("result_var", obj["result_var"]);
            ShenceDataTransfer.TransferData(key, ht);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The children are disposed as ordinary
            // child controls of their tab pages.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order in which the pages are added gives send card index 0, receive
        /// card index 1 and screen index 2, which the resize handler relies on. The sample label
        /// texts set here are cleared in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_LEDSCreenReload = new System.Windows.Forms.TabControl();
            this.tabPage_SendCard = new System.Windows.Forms.TabPage();
            this.tabPage_ReceiveCard = new System.Windows.Forms.TabPage();
            this.tabPage_LEDScreen = new System.Windows.Forms.TabPage();
            this.panel_container = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFileNameTip = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblSpace1 = new System.Windows.Forms.Label();
            this.lblVersionTip = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSpace2 = new System.Windows.Forms.Label();
            this.lblBKTimeTip = new System.Windows.Forms.Label();
            this.lblBKTime = new System.Windows.Forms.Label();
            this.label_ncpTip = new System.Windows.Forms.Label();
            this.tabControl_LEDSCreenReload.SuspendLayout();
            this.panel_container.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_LEDSCreenReload
            // 
            this.tabControl_LEDSCreenReload.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl_LEDSCreenReload.Controls.Add(this.tabPage_SendCard);
            this.tabControl_LEDSCreenReload.Controls.Add(this.tabPage_ReceiveCard);
            this.tabControl_LEDSCreenReload.Controls.Add(this.tabPage_LEDScreen);
            this.tabControl_LEDSCreenReload.Location = new System.Drawing.Point(0, 0);
            this.tabControl_LEDSCreenReload.Name = "tabControl_LEDSCreenReload";
            this.tabControl_LEDSCreenReload.SelectedIndex = 0;
            this.tabControl_LEDSCreenReload.Size = new System.Drawing.Size(663, 428);
            this.tabControl_LEDSCreenReload.TabIndex = 0;
            this.tabControl_LEDSCreenReload.SelectedIndexChanged += new System.EventHandler(this.tabControl_LEDSCreenReload_SelectedIndexChanged);
            // 
            // tabPage_SendCard
            // 
            this.tabPage_SendCard.AutoScroll = true;
            this.tabPage_SendCard.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_SendCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_SendCard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SendCard.Name = "tabPage_SendCard";
            this.tabPage_SendCard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SendCard.Size = new System.Drawing.Size(655, 402);
            this.tabPage_SendCard.TabIndex = 0;
            this.tabPage_SendCard.Text = "发送卡";
            // 
            // tabPage_ReceiveCard
            // 
            this.tabPage_ReceiveCard.AutoScroll = true;
            this.tabPage_ReceiveCard.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ReceiveCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_ReceiveCard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ReceiveCard.Name = "tabPage_ReceiveCard";
            this.tabPage_ReceiveCard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ReceiveCard.Size = new System.Drawing.Size(655, 402);
            this.tabPage_ReceiveCard.TabIndex = 1;
            this.tabPage_ReceiveCard.Text = "接收卡";
            // 
            // tabPage_LEDScreen
            // 
            this.tabPage_LEDScreen.AutoScroll = true;
            this.tabPage_LEDScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_LEDScreen.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LEDScreen.Name = "tabPage_LEDScreen";
            this.tabPage_LEDScreen.Size = new System.Drawing.Size(655, 402);
            this.tabPage_LEDScreen.TabIndex = 2;
            this.tabPage_LEDScreen.Text = "显示屏连接";
            this.tabPage_LEDScreen.UseVisualStyleBackColor = true;
            // 
            // panel_container
            // 
            this.panel_container.AutoScroll = true;
            this.panel_container.Controls.Add(this.label_ncpTip);
            this.panel_container.Controls.Add(this.flowLayoutPanel1);
            this.panel_container.Controls.Add(this.tabControl_LEDSCreenReload);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new System.Drawing.Size(663, 476);
            this.panel_container.TabIndex = 12;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.flowLayoutPanel1.Controls.Add(this.lblFileNameTip);
            this.flowLayoutPanel1.Controls.Add(this.lblFileName);
            this.flowLayoutPanel1.Controls.Add(this.lblSpace1);
            this.flowLayoutPanel1.Controls.Add(this.lblVersionTip);
            this.flowLayoutPanel1.Controls.Add(this.lblVersion);
            this.flowLayoutPanel1.Controls.Add(this.lblSpace2);
            this.flowLayoutPanel1.Controls.Add(this.lblBKTimeTip);
            this.flowLayoutPanel1.Controls.Add(this.lblBKTime);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 454);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(659, 19);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // lblFileNameTip
            // 
            this.lblFileNameTip.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblFileNameTip.AutoSize = true;
            this.lblFileNameTip.Location = new System.Drawing.Point(3, 0);
            this.lblFileNameTip.Name = "lblFileNameTip";
            this.lblFileNameTip.Size = new System.Drawing.Size(89, 12);
            this.lblFileNameTip.TabIndex = 1;
            this.lblFileNameTip.Text = "备份文件名称：";
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(98, 0);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(125, 12);
            this.lblFileName.TabIndex = 13;
            this.lblFileName.Text = "示例备份文件";
            // 
            // lblSpace1
            // 
            this.lblSpace1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblSpace1.AutoSize = true;
            this.lblSpace1.Location = new System.Drawing.Point(229, 0);
            this.lblSpace1.Name = "lblSpace1";
            this.lblSpace1.Size = new System.Drawing.Size(23, 12);
            this.lblSpace1.TabIndex = 18;
            this.lblSpace1.Text = "   ";
            // 
            // lblVersionTip
            // 
            this.lblVersionTip.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblVersionTip.AutoSize = true;
            this.lblVersionTip.Location = new System.Drawing.Point(258, 0);
            this.lblVersionTip.Name = "lblVersionTip";
            this.lblVersionTip.Size = new System.Drawing.Size(65, 12);
            this.lblVersionTip.TabIndex = 14;
            this.lblVersionTip.Text = "软件版本：";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(329, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(89, 12);
            this.lblVersion.TabIndex = 15;
            this.lblVersion.Text = "SyveTra V5.4.3";
            // 
            // lblSpace2
            // 
            this.lblSpace2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblSpace2.AutoSize = true;
            this.lblSpace2.Location = new System.Drawing.Point(424, 0);
            this.lblSpace2.Name = "lblSpace2";
            this.lblSpace2.Size = new System.Drawing.Size(23, 12);
            this.lblSpace2.TabIndex = 19;
            this.lblSpace2.Text = "   ";
            // 
            // lblBKTimeTip
            // 
            this.lblBKTimeTip.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblBKTimeTip.AutoSize = true;
            this.lblBKTimeTip.Location = new System.Drawing.Point(453, 0);
            this.lblBKTimeTip.Name = "lblBKTimeTip";
            this.lblBKTimeTip.Size = new System.Drawing.Size(65, 12);
            this.lblBKTimeTip.TabIndex = 16;
            this.lblBKTimeTip.Text = "备份时间：";
            // 
            // lblBKTime
            // 
            this.lblBKTime.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblBKTime.AutoSize = true;
            this.lblBKTime.Location = new System.Drawing.Point(524, 0);
            this.lblBKTime.Name = "lblBKTime";
            this.lblBKTime.Size = new System.Drawing.Size(65, 12);
            this.lblBKTime.TabIndex = 17;
            this.lblBKTime.Text = "2021-11-10";
            // 
            // label_ncpTip
            // 
            this.label_ncpTip.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ncpTip.AutoEllipsis = true;
            this.label_ncpTip.AutoSize = true;
            this.label_ncpTip.ForeColor = System.Drawing.Color.Green;
            this.label_ncpTip.Location = new System.Drawing.Point(4, 434);
            this.label_ncpTip.Name = "label_ncpTip";
            this.label_ncpTip.Size = new System.Drawing.Size(395, 12);
            this.label_ncpTip.TabIndex = 13;
            this.label_ncpTip.Text = "请注意：部分接收卡只允许配置.NCP文件，无法在此回读/下发接收卡参数";
            this.label_ncpTip.Visible = false;
            // 
            // FrmLEDScreenReload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(663, 476);
            this.Controls.Add(this.panel_container);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.KeyPreview = true;
            this.Name = "FrmLEDScreenReload";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "恢复配置文件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLEDScreenReload_FormClosing);
            this.Load += new System.EventHandler(this.Form_LEDScreenReload_Load);
            this.tabControl_LEDSCreenReload.ResumeLayout(false);
            this.panel_container.ResumeLayout(false);
            this.panel_container.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
