/*
 * This part of the user control configures a complex-mode LED screen. It holds the control's
 * constants and state, exposes the screen configuration through the I_UC_LEDScreen properties, and
 * switches control visibility when the hardware type or sender properties change. It also matches
 * cabinet records in the binding source against rectangles on the drag grid, builds cabinet
 * display names, sorts cabinet lists and maps the zoom scroll bar to a scale. The _redesignApplied
 * flag is read throughout to choose between two paths. The redesigned path matches cabinets by X/Y
 * position and refreshes the sender, port and DVI panels. The legacy path matches by sender, port
 * and connect index and toggles the older sync and total-size controls.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Control.ExchangePicture;
using Nova.Control.PopButtonPannel;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体配置（复杂模式）。
    /// </summary>
    public partial class UC_LEDScreen_Complex : System.Windows.Forms.UserControl, I_UC_LEDScreen
    {
        #region Constants

        const int MaxDisplaySender = 100;		// 最大发送卡数目
        const int MaxDisplayPort = 40;		    // 单网口最大扫描卡数目
        const int PopBtnCols = 4;
        const int PopBtnVScrollReserve = 18;
        const int PopBtnPadX = 4;
        const int PopBtnPadY = 2;
        const int PopBtnHeight = 24;
        const int PopBtnRowStep = 28;
        const int OrganizeClusterBand = 16;
        const int UndoDepth = 100;
        const int RightColExpanded = 168;
        const int LeftGroupGap = 6;
        const int LeftPopBtnRowH = 28;
        const int LeftGroupChromeH = 26;
        const int LeftPopContentPad = 6;
        const int LeftGroupMinH = 54;
        #endregion

        #region Fields

        private PictureStyleType _pictureStyleType;
        private Frm_VirtualMode _frmVirtualMode;
        private Image _image;
        private UCExchangePicture _exchangePicture_UC;
        private ExchangePictureData _exchangePictureData;
        private Image _exchangeIcon;
        private VirtualModeType _virtualModeType;
        private bool _isPingBossReloadShow;
        private int _defalutVideoTotalScreenWidth;
        private int _defalutVideoTotalScreenHeight;
        public bool isFormLoad;
        private List<ScanBoardRegionInfo> tempList;
        private bool isDoCtrl;
        /// <summary>
        /// Chooses the path for the whole control. When true, HwDeviceType and SenderProp refresh
        /// the redesigned panels, and cabinets are matched to grid cells by X/Y origin. When false,
        /// the legacy controls are toggled, and matching uses sender, port and connect indices.
        /// </summary>
        private bool _redesignApplied;
        private bool _cabinetXyLockedForDrag;
        private Form _hostForm;
        private bool _hostFormKeyPreviewOwned;
        private PonButtonPanel _ponWirePanel;
        private bool _rightCollapsed;
        private ComplexWirePattern _selectedWirePattern;
        private bool _quickWireArmed;
        private Cursor _quickWireOldCursor;
        private Cursor _quickWireBrushCursor;
        private bool _fillingCabinetUi;
        private bool _layoutingCabinetInfo;
        private bool _layoutingScreenInfo;
        private ToolStripMenuItem _toolStripMenuItem_Clear;
        private ToolStripMenuItem _toolStripMenuItem_Copy;
        private ToolStripMenuItem _toolStripMenuItem_Paste;
        private ToolStripMenuItem _toolStripMenuItem_SendToBack;
        private ToolStripMenuItem _toolStripMenuItem_Align;
        private ToolStripMenuItem _toolStripMenuItem_AlignTop;
        private ToolStripMenuItem _toolStripMenuItem_AlignBottom;
        private ToolStripMenuItem _toolStripMenuItem_AlignLeft;
        private ToolStripMenuItem _toolStripMenuItem_AlignRight;
        private ToolStripMenuItem _toolStripMenuItem_Organize;
        private ToolStripSeparator _toolStripSeparator_AfterEdit;
        private ToolStripSeparator _toolStripSeparator_AfterPaste;
        private ToolStripSeparator _toolStripSeparator_AfterSendToBack;
        private bool _topoMenuG1;
        private bool _topoMenuG2;
        private bool _topoMenuG3;
        private bool _topoMenuG4;
        private Font _topologyBoldFont;
        private bool _topoMenuG3Clear;
        private bool _topoMenuG3SendToBack;
        private bool _topoMenuG4Align;
        private bool _topoMenuG4Organize;
        private Point? _topologyContextLogicPoint;
        private bool _topologyContextMenuWired;
        private TopologyArrowKeyFilter _arrowKeyFilter;
        private UC_ComplexLeftBatch _ucLeftBatch;
        private UC_ComplexMainPane _ucMainPane;
        private ScrollableControl _panelLeft;
        private Panel _panelRight;
        private Panel _panelCenter;
        private Panel _panelToolbar;
        private Panel _panelTopologyHost;
        private GroupBox _groupBoxCabinetInfo;
        private GroupBox _groupBoxScreenInfo;
        private GroupBox _gbSender;
        private GroupBox _gbPort;
        private GroupBox _gbWire;
        private GroupBox _gbScanSize;
        private GroupBox _gbDvi;
        private Panel _panelDviContainer;
        private Label _lblCols;
        private Label _lblRows;
        private Label _lblLeftW;
        private Label _lblLeftH;
        private Nova.Control.CrystalButton _btnFullReset;
        private NumericUpDown _nudCols;
        private NumericUpDown _nudRows;
        private NumericUpDown _nudCabWidth;
        private NumericUpDown _nudCabHeight;
        private Nova.Control.CrystalButton _btnApplyWidth;
        private Nova.Control.CrystalButton _btnApplyHeight;
        private Panel _panelSenderScroll;
        private Panel _panelSenderContainer;
        private Panel _panelPortScroll;
        private Panel _panelPortContainer;
        private ComboBox _cmbCabSender;
        private ComboBox _cmbCabPort;
        private NumericUpDown _nudCabConnect;
        private NumericUpDown _nudCabX;
        private NumericUpDown _nudCabY;
        private NumericUpDown _nudCabW;
        private NumericUpDown _nudCabH;
        private Nova.Control.CrystalButton _btnCabApply;
        private Button _btnZoomIn;
        private Button _btnZoomOut;
        private Button _btnZoomReset;
        private Button _btnZoomFit;
        private Button _btnHideLine;
        private Button _btnSnap;
        private Button _btnUndo;
        private Button _btnRedo;
        private Label _lblZoomRatio;
        private TableLayoutPanel _mainLayout;
        private TableLayoutPanel _shellLayout;
        private Panel _panelRightContent;
        private Panel _panelHotkeysLink;
        private LinkLabel _linkHotkeysHelp;
        private Button _btnPanelToggle;
        private Label _lblCabSender;
        private Label _lblCabPort;
        private Label _lblCabConnect;
        private Label _lblCabX;
        private Label _lblCabY;
        private Label _lblCabW;
        private Label _lblCabH;
        private GroupBox _gbScreenTopoSize;
        private Label _lblScreenTopoW;
        private Label _lblScreenTopoFlag;
        private Label _lblScreenTopoH;
        /// <summary>
        /// This field and the flag below are static, so one value is shared by every instance of
        /// this control.
        /// </summary>
        private static FieldInfo _topologyDrawPanelField;
        private static bool _topologyDrawPanelFieldResolved;
        private bool _suppressColsRowsCommit;
        /// <summary>
        /// While true, SelectionChangeEventHandle returns immediately, so grid selection changes do
        /// not move the binding position or resync the cabinet panel.
        /// </summary>
        private bool _wiringFromSelection;
        private LinkLabel _linkDviOffset;
        private bool _leftRelayoutBusy;

        private IContainer components;
        private GroupBox groupBox_scannerSettingCP;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ToolStripMenuItem_Add;
        private ToolStripMenuItem ToolStripMenuItem_Edit;
        private ToolStripMenuItem ToolStripMenuItem_Delete;
        private Label label_VirtualMode;
        private CheckBox checkBox_IsUseVirtual;
        private Button button_VirtualMode;
        private Panel panel1;
        private CheckBox checkBox_Distribute;
        private CheckBox checkBox_3DEnable;
        private Label lb_ScreenTotalSize;
        private Label label_flag;
        private Nova.Control.NumberTextBox numberTextBox_TotalH;
        private Nova.Control.NumberTextBox numberTextBox_TotalW;
        private CheckBox chk_IsEnableSync;
        private ToolTip toolTip1;
        private Nova.Control.DragScreenRectangleGrid dragRectangleGridLayout_Screen;
        private GroupBox groupBox_Zoom;
        private HScrollBar hScrollBar1;
        private Label zoom_count;
        private CheckBox checkBox_NotShowLine;
        private LinkLabel linkLabel1;

        /// <summary>
        /// The index order is fixed by VirtualModeToString: 0 Disable, 1 Led3, 2 Led4Mode1, 3
        /// Led4Mode2, 4 any other value. UpdateComboBoxLaguage overwrites entries in place, and
        /// only for keys found in the language table.
        /// </summary>
        private string[] _strVirtualMode = new string[] { "不虚拟", "3灯虚拟", "4灯虚拟模式一", "4灯虚拟模式二", "未知" };
        private List<int> _displaySeriationList = new List<int>();
        private Dictionary<int, Image> _imageList = new Dictionary<int, Image>();
        private string _imagePath = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "resource", "VirtualLed");
        private string _pathName = "";
        private int _hWPortCount = 4;
        private bool _adsorbEnabled = true;
        private int _selectedSenderUi = 1;
        private int _selectedPortUi = 1;
        private int _topologyContextGridIndex = -1;
        /// <summary>
        /// Both stacks are readonly references, so the list objects are never replaced; each entry
        /// is a whole list of cabinet regions.
        /// </summary>
        private readonly List<List<ScanBoardRegionInfo>> _undoStack = new List<List<ScanBoardRegionInfo>>();
        private readonly List<List<ScanBoardRegionInfo>> _redoStack = new List<List<ScanBoardRegionInfo>>();
        private int _layoutCols = 1;
        private int _layoutRows = 1;
        private int _selectedDviUi = 1;
        private readonly List<CabinetClipItem> _cabinetClipboard = new List<CabinetClipItem>();
        #endregion

        /// <summary>
        /// Language text is applied before LedDisplayType is set. The tables are read from
        /// Form_LEDScreenConfig at construction time, so they must already be loaded.
        /// </summary>
        public UC_LEDScreen_Complex(LEDDisplyType ledDisplayType)
        {
            InitializeComponent();
            UpdateLanguage(Form_LEDScreenConfig.HsLangTable, Form_LEDScreenConfig.HsProtocalTable);
            LedDisplayType = ledDisplayType;
        }

        /// <summary>
        /// Acts only when the flag is true: it disables the no-line checkbox and the virtual
        /// checkbox, hides the distribute checkbox, and detaches the grid position handler. When
        /// the flag is false nothing is restored or re-enabled.
        /// </summary>
        private void HideCtrl_UC_LEDScreen_Complex(bool _IsPingBossReloadShow)
        {
            if (_IsPingBossReloadShow)
            {
                checkBox_NotShowLine.Enabled = false;
                // Removal uses a new delegate instance; this works because delegate equality
                // compares target and method. If the handler was never attached, removing it
                // changes nothing.
                this.dragRectangleGridLayout_Screen.GridPositonChanged -= new Nova.Control.DragRectGridMouseEventHandler(this.dragRectangleGridLayout_Screen_GridPositonChanged);
                this.checkBox_IsUseVirtual.Enabled = false;
                this.checkBox_Distribute.Visible = false;
            }
        }

        #region I_UC_LEDScreen 成员

        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInf
        {
            get
            {
                // Hands out a Clone() of the stored info rather than the stored instance itself,
                // or null when nothing is stored.
                ComplexLEDDisplayInfo inf = _ledDisplayInfo == null ? null : (ComplexLEDDisplayInfo)_ledDisplayInfo.Clone();
                return inf;
            }
            set
            {
                // The cast throws InvalidCastException for any ILEDDisplayInfo that is not a
                // ComplexLEDDisplayInfo. Null passes the cast, so LoadLEDDisplayInfo also runs
                // with a null info.
                this._ledDisplayInfo = (ComplexLEDDisplayInfo)value;
                LoadLEDDisplayInfo();
                if (_ledDisplayInfo != null)
                {
                    if (_ledDisplayInfo.VirtualMode != VirtualModeType.Led4Mode2)
                    {
                        VirtualModeDisplay vmd = new VirtualModeDisplay();
                        vmd.DisplayString = VirtualModeToString(_ledDisplayInfo.VirtualMode);
                        vmd.VirtualMode = _ledDisplayInfo.VirtualMode;
                    }
                }
            }
        }

        //1+n备
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        /// <summary>
        /// The setter stores the caller's list reference as-is. CheckScrReduInfoConflict reads this
        /// list to detect ports already used as redundancy slaves.
        /// </summary>
        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get
            {
                return _senderReduInfoList;
            }
            set
            {
                _senderReduInfoList = value;
            }
        }
        #endregion

        public Dictionary<int, int> PortDic { get; set; }
        private NSCardType _hwDeviceType = NSCardType.NoCard;
        private ComplexLEDDisplayInfo _ledDisplayInfo = new ComplexLEDDisplayInfo();
        private BindingSource _dgvSource = new BindingSource();
        private bool _isDistribute = false;
        public bool IsDistribute
        {
            get { return _isDistribute; }
            set { _isDistribute = value; }
        }

        private bool _isDemoMode = false;
        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set { _isDemoMode = value; }
        }

        public SyveTra.Message.Client.ILCTServerBaseProxy ServerPro = null;
        public string CommPort = null;
        public Dictionary<Byte, Boolean> SenderSerdesPortInfoDic = null;

        private Dictionary<string, int> _maxConnectIndex = new Dictionary<string, int>();

        /// <summary>
        /// On the redesigned path, four refreshes follow from the new card type. On the legacy
        /// path, the sync checkbox is shown only for card types that CustomTransform.IsSupportSync
        /// accepts. The total width/height controls are hidden in both legacy branches.
        /// </summary>
        public NSCardType HwDeviceType
        {
            get { return _hwDeviceType; }
            set
            {
                _hwDeviceType = value;
                if (_redesignApplied)
                {
                    this.UpdateSyncControlsVisibility();
                    this.RefreshSenderPortButtons();
                    this.FillCabinetCombos();
                    this.RefreshDviPanelVisibility();
                }
                else if (CustomTransform.IsSupportSync(_hwDeviceType))
                {
                    chk_IsEnableSync.Visible = true;
                    lb_ScreenTotalSize.Visible = false;
                    this.numberTextBox_TotalW.Visible = false;
                    label_flag.Visible = false;
                    this.numberTextBox_TotalH.Visible = false;
                }
                else
                {
                    //不支持同步的发送卡
                    chk_IsEnableSync.Visible = false;
                    lb_ScreenTotalSize.Visible = false;
                    this.numberTextBox_TotalW.Visible = false;
                    label_flag.Visible = false;
                    this.numberTextBox_TotalH.Visible = false;
                }

                if (!_redesignApplied)
                {
                    // On the legacy path only, the link is hidden for B40S cards and shown for
                    // every other type.
                    linkLabel1.Visible = !(_hwDeviceType == NSCardType.B40S);
                }
            }
        }

        private SenderProperty _senderProp = null;
        [Browsable(false)]
        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            set
            {
                // Only the redesigned path reacts here: the sender/port buttons and DVI panel are
                // rebuilt from the new property. The legacy controls are left unchanged.
                _senderProp = value;
                if (_redesignApplied)
                {
                    this.RefreshSenderPortButtons();
                    this.RefreshDviPanelVisibility();
                }
            }
        }

        public bool SupportHDR10ScanGamma { get; set; }
        public bool SupportScanHDR10BitGamma { get; set; }

        /// <summary>
        /// True only when the binding source exists and holds at least one row; an empty or null
        /// source gives false.
        /// </summary>
        public bool IsHasContent
        {
            get
            {
                if (_dgvSource != null && _dgvSource.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public LEDDisplyType LedDisplayType { get; set; }

        public bool IsPingBossReloadShow
        {
            get { return _isPingBossReloadShow; }
            // The chained assignment sets the backing field and the grid's own flag to the same
            // value. The grid is then told to apply it. The getter reads only the field.
            set
            {
                dragRectangleGridLayout_Screen.IsPingBossReloadShow = _isPingBossReloadShow = value;
                dragRectangleGridLayout_Screen.PingBossReloadShowAux();
            }
        }

        public bool IsVideoSync
        {
            get { return chk_IsEnableSync.Checked; }
            set { chk_IsEnableSync.Checked = value; }
        }

        public int VideoTotalScreenWidth
        {
            // int.Parse throws FormatException for empty or non-numeric text, and
            // OverflowException for values outside the int range.
            get { return int.Parse(this.numberTextBox_TotalW.Text); }
            set
            {
                // The default is stored before validation, because the validator receives it as
                // the fallback value for the text box.
                _defalutVideoTotalScreenWidth = value;
                this.numberTextBox_TotalW.Text = value.ToString();
                NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
            }
        }

        public int VideoTotalScreenHeight
        {
            // Same parsing rules as the width: empty, non-numeric or out-of-range text throws.
            get { return int.Parse(this.numberTextBox_TotalH.Text); }
            set
            {
                _defalutVideoTotalScreenHeight = value;
                this.numberTextBox_TotalH.Text = value.ToString();
                NumberTextBox_Total_Validating(numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
            }
        }

        /// <summary>
        /// Returns true, after showing a warning, when CommonCaculator.CheckNetPortForScrCfg
        /// reports anything other than Valid for this sender/port against SenderReduInfoList.
        /// Returns false otherwise. The indices are zero-based and shown one-based: senderIndex 0
        /// and portIndex 2 appear as 1 and 3. Because byte + 1 is promoted to int, 255 shows as 256
        /// rather than wrapping.
        /// </summary>
        private bool CheckScrReduInfoConflict(byte senderIndex, byte portIndex)
        {
            SenderRedundancyInfo reduInfo;
            if (CommonCaculator.CheckNetPortForScrCfg(senderIndex, portIndex, SenderReduInfoList, out reduInfo) != CommonCaculator.ScrNetPortValidType.Valid)
            {
                string senderText = "";
                // Each label is looked up in the language table; a missing key falls back to the
                // built-in Chinese text.
                if (!CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out senderText))
                {
                    senderText = "发送卡";
                }
                string portText = "";
                if (!CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out portText))
                {
                    portText = "网口";
                }
                string slaveText = "";
                if (!CustomTransform.GetLanguageString("DevUsedAsSlaveDev", _hsLangTable, out slaveText))
                {
                    slaveText = "已经被配置作为冗余设备的从设备！";
                }
                string msg = senderText + ": " + (senderIndex + 1).ToString() + ", " + portText + ": " + (portIndex + 1).ToString() + " " + slaveText;
                // The box is owned by ParentForm, which is null if the control is not yet placed
                // on a form.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only entries whose key is found are replaced. Missing keys keep the previous text, so
        /// calling this again with a partial table mixes languages.
        /// </summary>
        private void UpdateComboBoxLaguage(Hashtable hsTable, Hashtable hsProxyTable)
        {
            string text = string.Empty;
            if (CustomTransform.GetLanguageString("NoVirtual", hsTable, out text))
            {
                _strVirtualMode[0] = text;
            }
            if (CustomTransform.GetLanguageString("ThreeLight", hsTable, out text))
            {
                _strVirtualMode[1] = text;
            }
            if (CustomTransform.GetLanguageString("FourLightFirst", hsTable, out text))
            {
                _strVirtualMode[2] = text;
            }
            if (CustomTransform.GetLanguageString("FourLightSecond", hsTable, out text))
            {
                _strVirtualMode[3] = text;
            }
            if (CustomTransform.GetLanguageString("Unknown", hsTable, out text))
            {
                _strVirtualMode[4] = text;
            }
        }

        /// <summary>
        /// Maps each known mode to its fixed slot in _strVirtualMode. Any undefined enum value
        /// falls to slot 4, the unknown text.
        /// </summary>
        private string VirtualModeToString(VirtualModeType virtualMode)
        {
            string text = "";
            switch (virtualMode)
            {
                case VirtualModeType.Disable:
                    text = _strVirtualMode[0];
                    break;
                case VirtualModeType.Led3:
                    text = _strVirtualMode[1];
                    break;
                case VirtualModeType.Led4Mode1:
                    text = _strVirtualMode[2];
                    break;
                case VirtualModeType.Led4Mode2:
                    text = _strVirtualMode[3];
                    break;
                default:
                    text = _strVirtualMode[4];
                    break;
            }
            return text;
        }

        /// <summary>
        /// Moves the binding position to the first row matching the given cabinet. Null rows are
        /// skipped. With no match, or with a null argument or source, the position stays where it
        /// was. The match rule follows _redesignApplied, in the same way as MatchesGrid.
        /// </summary>
        private void GetGridViewPosition(ScanBoardRegionInfo _scanBoardRegionInfo)
        {
            if (_scanBoardRegionInfo == null || _dgvSource == null)
            {
                return;
            }
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo item = (ScanBoardRegionInfo)_dgvSource[i];
                if (item == null)
                {
                    continue;
                }
                bool matched;
                if (_redesignApplied)
                {
                    matched = item.X == _scanBoardRegionInfo.X && item.Y == _scanBoardRegionInfo.Y;
                }
                else
                {
                    matched = item.SenderIndex == _scanBoardRegionInfo.SenderIndex
                        && item.PortIndex == _scanBoardRegionInfo.PortIndex
                        && item.ConnectIndex == _scanBoardRegionInfo.ConnectIndex;
                }
                if (matched)
                {
                    _dgvSource.Position = i;
                    return;
                }
            }
        }

        private void SelectionChangeEventHandle(object sender, EventArgs e)
        {
            if (_wiringFromSelection)
            {
                return;
            }
            // SelectedGridIndex is -1 when no grid cell is selected, so there is nothing to match.
            if (dragRectangleGridLayout_Screen.SelectedGridIndex == -1)
            {
                return;
            }
            // The index is used directly on CurGridInfoList, so it must be within that list's
            // range.
            Nova.Control.DragRectGridInfo grid = dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex];
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo item = (ScanBoardRegionInfo)_dgvSource[i];
                if (item != null && MatchesGrid(item, grid))
                {
                    _dgvSource.Position = i;
                    // The cabinet panel is synced only after the position moves, so it reads the
                    // newly current row. With no matching row, neither happens.
                    SyncCabinetPanelFromSelection();
                    return;
                }
            }
        }

        /// <summary>
        /// A null on either side never matches. In redesign mode only the top-left X/Y of the
        /// region is compared, so two cabinets sharing an origin would match the same cell.
        /// Otherwise all three indices must be equal.
        /// </summary>
        private bool MatchesGrid(ScanBoardRegionInfo item, Nova.Control.DragRectGridInfo grid)
        {
            if (item == null || grid == null)
            {
                return false;
            }
            if (_redesignApplied)
            {
                return item.X == grid.Region.X && item.Y == grid.Region.Y;
            }
            return item.SenderIndex == grid.SenderIndex
                && item.PortIndex == grid.PortIndex
                && item.ConnectIndex == grid.ConnectIndex;
        }

        /// <summary>
        /// Passes dviIndex 0, which the full overload treats as no DVI, so no DVI part is added to
        /// the name.
        /// </summary>
        private string GetNameStr(byte SenderIndex, byte PortIndex, ushort ConnectIndex, ushort Width, ushort Height)
        {
            return GetNameStr(SenderIndex, PortIndex, ConnectIndex, Width, Height, 0);
        }

        /// <summary>
        /// Sender 1, port 2, connect 3, width 128, height 64 and DVI 2 give
        /// "1-2-3,DVI:2,W:128,H:64". If any of the three indices is 0, the prefix becomes "?-?-?".
        /// A DVI index of 0 or 255 leaves out the DVI part.
        /// </summary>
        private string GetNameStr(byte SenderIndex, byte PortIndex, ushort ConnectIndex, ushort Width, ushort Height, byte dviIndex)
        {
            string name;
            if (SenderIndex == 0 || PortIndex == 0 || ConnectIndex == 0)
            {
                name = "?-?-?";
            }
            else
            {
                name = SenderIndex.ToString() + "-" + PortIndex.ToString() + "-" + ConnectIndex.ToString();
            }
            if (dviIndex != 0 && dviIndex != 255)
            {
                name += ",DVI:" + dviIndex.ToString();
            }
            name += ",W:" + Width.ToString() + ",H:" + Height.ToString();
            return name;
        }

        /// <summary>
        /// A null cabinet gives a fixed placeholder name. The DVI index is shown only when DVI
        /// offset mode is active or the card is DviSenderA, B or C. Even then it must lie in 1..4;
        /// otherwise 0 is passed and the DVI part is left out.
        /// </summary>
        private string GetCabinetDisplayName(ScanBoardRegionInfo info)
        {
            if (info == null)
            {
                return "?-?-?,W:0,H:0";
            }
            byte dviIndex = 0;
            bool dviCapable = IsComplexDviOffsetModeActive()
                || _hwDeviceType == NSCardType.DviSenderA
                || _hwDeviceType == NSCardType.DviSenderB
                || _hwDeviceType == NSCardType.DviSenderC;
            if (dviCapable && info.DVIIndex >= 1 && info.DVIIndex <= 4)
            {
                dviIndex = info.DVIIndex;
            }
            return GetNameStr(info.SenderIndex, info.PortIndex, info.ConnectIndex, info.Width, info.Height, dviIndex);
        }

        /// <summary>
        /// Sorts the cabinet list in place by sender, then port, then connect index, all ascending.
        /// List.Sort is not stable, so cabinets with identical triples may change relative order.
        /// Nothing happens when no display info is set.
        /// </summary>
        private void SortGridView()
        {
            if (_ledDisplayInfo != null)
            {
                _ledDisplayInfo.ScanBoardRegionInfoList.Sort((first, second) =>
                {
                    int result = first.SenderIndex.CompareTo(second.SenderIndex);
                    if (result != 0)
                    {
                        return result;
                    }
                    result = first.PortIndex.CompareTo(second.PortIndex);
                    if (result != 0)
                    {
                        return result;
                    }
                    return first.ConnectIndex.CompareTo(second.ConnectIndex);
                });
            }
        }

        /// <summary>
        /// Uses the same three-key ascending order as SortGridView, applied in place to tempList; a
        /// null list is skipped.
        /// </summary>
        private void SortTempList()
        {
            if (tempList != null)
            {
                tempList.Sort((first, second) =>
                {
                    int result = first.SenderIndex.CompareTo(second.SenderIndex);
                    if (result != 0)
                    {
                        return result;
                    }
                    result = first.PortIndex.CompareTo(second.PortIndex);
                    if (result != 0)
                    {
                        return result;
                    }
                    return first.ConnectIndex.CompareTo(second.ConnectIndex);
                });
            }
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll value is divided by 100 to give the scale, so a value of 150 gives 1.5.
            // The label uses float.ToString, which follows the current culture's decimal
            // separator.
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100f;
            zoom_count.Text = (hScrollBar1.Value / 100f).ToString();
        }
    }
}
