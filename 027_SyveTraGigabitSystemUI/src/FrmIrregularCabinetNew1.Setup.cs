namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Nova.Control;
    using Nova.Control.Button;
    using Nova.Control.Grid;
    using Nova.Drawing;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Control;
    using SyveTra.GigabitSystem.DataBase;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.Message.Client;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;

    public partial class FrmIrregularCabinetNew1 : Form, ILCTFunctionForm
    {
        private string _selectedPortName = string.Empty;
        private ILCTServerBaseProxy _serverProxy = null;
        protected Form_ProcessingEx _processForm = null;
        private int DefaultCursorImageWidth = 47;
        private int DefaultCursorImageHeight = 47;

        private bool _isMouseEnterValidErea = false;
        private Point _curMousePos = Point.Empty;   

        private Point _lastPasteOffset = Point.Empty;
        private System.Collections.Generic.List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> _copyModuleList;
        private OperatePathType _lastOperateType = OperatePathType.File;

        private Point _lastAddModulePos = Point.Empty;
#if MODULECOMMINFO_SHORT
        // repeats ModuleCommInfo, which FrmIrregularCabinetNew1.StaticFields.cs holds with the fields the form sets
        private struct ModuleCommInfo
        {
            public EnumDataDirectType DataDirect;
            public EnumDecType DecodeMode;
            public EnumScanType ScanMode;
            public EnumDriverChip DriverChip;
            public bool IsHasCommInfo;
        }
#endif
        private ModuleCommInfo _moduleCommInfo;

        private System.Windows.Forms.ToolTip toolTip_ShowOperate;
        private Panel panel1;
        private PictureBox button_Sub;
        private PictureBox button_Add;
        private Nova.Control.CrystalButton crystalButton_AddModule;
        private Nova.Control.CrystalButton crystalButton_deleteSelectedModules;
        private Nova.Control.CrystalButton crystalButton_deleteAllDGCon;

        private int _currentSelectedDG = -1;
        private int _currentSelectedHUB = -1;
        private System.Collections.Generic.List<CabinetHubInfo> _cabinetHubInfos = new List<CabinetHubInfo>();
        private ScreenDriveType _screenDriveType;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxDock;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox_ModuleInfo;
        private GroupBox groupBox_dataGroupOperate;
        private TableLayoutPanel tableLayoutPanel3;
        private Nova.Control.PopButtonBoard popButtonBoard_popButtonShow;
        private GroupBox groupBoxCabinetInfo;
        private Label label_CahinetPhysicalGroupNum;
        private Label label_ModuleCnt;
        private Label label_PhysicalGroupNum;
        private Label label_ModuleCntValue;
        private TableLayoutPanel tableLayoutPanel_Layout;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel4;
        private Nova.Control.CrystalButton crystalButton_Save;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private LinkLabel linkLabel_KeyTip;

        private Nova.Control.CrystalButton btnBack;
        private Label lblVolume;
        private Label label_CabinetSizeValue;
        private Label label_CabinetPosition;
        private Label lblPoint;
        private Nova.Control.CrystalButton crystalButton_Load;
        private GroupBox groupBox_Edit;
        private Nova.Control.CrystalButton btnEdit;
        private GroupBox groupBox_Zoom;
        private Label lblLEDVolumeValue;
        private Label lblLEDName;
        private Label lblLEDVolume;
        private Label lblChipNameValue;
        private Label lblLEDNameValue;
        private Label lblScannerCount;
        private Label lblChipName;
        private Label lblScanCountValue;
        private Label lblLEDPointValue;
        private Label lblLEDPoint;
        private Nova.Control.CrystalButton btnHubMapping;
        private CheckBox chkModuleExtend;
        private Label lblDataModuleType;
        private Label label_DataGroupDriverType;
        private CheckBox checkBox_ConnectLine;
        private CheckBox checkBox_GroupShow;
        private CheckBox chkDrawRectange;

        private SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase _moduleCabinetDB = null;
        /// <summary>
        /// The database path is only replaced when a non-null database is assigned. Assigning null
        /// keeps the previous path.
        /// </summary>
        public ModuleCabinetDataBase ModuleCabinetDB
        {
            get
            {
                return _moduleCabinetDB;
            }
            set
            {
                _moduleCabinetDB = value;
                if (null != _moduleCabinetDB)
                {
                    _cabinetDataBasePath = _moduleCabinetDB.DataBaseName;
                }
            }
        }
        private Panel panel2;
        private SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion irRegularCabinetConstruction_build;

        private IrRegularCabinetPumpProperty _cabinetPumpInfo;

        private LEDModuleProperty _moduleProperty;

        private IrRegularCabinetProperty _cabinetInfo;
        private Nova.Control.CrystalButton btnDockBottom;
        private Nova.Control.CrystalButton btnDockRight;
        private Nova.Control.CrystalButton btnDockCenterH;
        private Nova.Control.CrystalButton btnDockCenterV;
        private Nova.Control.CrystalButton btnDockTop;
        private Nova.Control.CrystalButton btnDockLeft;
        private NumericUpDown numericUpDown_ModuleRotateValue;
        private ComboBoxWithTooltip comboBox_MorrorMode;
        private Nova.Control.CrystalButton crystalButton_Apply;
        private RadioButton radioButton_Mirror;
        private RadioButton radioButton_Rotate;
        private Label label_AngleUnit;
        private Nova.Control.CrystalButton crystalButton_Redo;
        private NumericUpDown numericUpDown_Sector;
        private Nova.Control.CrystalButton crystalButton_SectorRotate;
        private Nova.Control.CrystalButton crystalButton_ToSector;
        private Label label_ArcHeartDistance;
        private Label label2;
        private NumericUpDown numericUpDown_ModuleArcRotate;

        public IrRegularCabinetProperty CabinetInfo
        {
            get
            {
                if (null == _cabinetInfo)
                {
                    return null;
                }
                try
                {
                    //出传输口转为实际带范围透传接口问题
                    IrRegularCabinetProperty _carbinetInfo_Real = InvertedModuleConnectIndex.GetNewCabinetInfo(_cabinetInfo);
                    // The editor works on module-local group numbers; this converts the copy back
                    // to real transfer-port groups, reversing what the constructors did, so
                    // callers never see the editing numbering.
                    InvertedModuleConnectIndex.ModuleGroupToRealGroup(ref _carbinetInfo_Real);
                    //添加多口带载信息
                    if (null != _cabinetPumpInfo
                        && PumpModel.None != _cabinetPumpInfo.pumpModel 
                        && (PumpModel.SeparatePump != _cabinetPumpInfo.pumpModel 
                            || (null != _cabinetPumpInfo.pumpGroupsLines
                            && 0 != _cabinetPumpInfo.pumpGroupsLines.Count))
                        && (PumpModel.CommonCabinetPump != _cabinetPumpInfo.pumpModel 
                            || ((null != _cabinetPumpInfo.pumpLinesByCabinet)
                            && 0 != _cabinetPumpInfo.pumpLinesByCabinet.Count))
                       )
                    {
                        _carbinetInfo_Real.PumpModel = (byte)_cabinetPumpInfo.pumpModel;
                        if (PumpModel.SeparatePump == _cabinetPumpInfo.pumpModel)
                        {
                            _carbinetInfo_Real.pumpGroupsLines = GetpumpGroupsLines(_cabinetPumpInfo.pumpGroupsLines);
                        }
                        else
                        {
                            _carbinetInfo_Real.pumpGroupsLines = GetpumpLinesByCabinet(_cabinetPumpInfo.pumpLinesByCabinet);
                        }
                    }
                    else
                    {
                        _carbinetInfo_Real.PumpModel = (byte)PumpModel.None;
                    }

                    // A clone is returned so the caller can change the result without touching the
                    // editor's working copy. Any failure in the conversion makes the getter return
                    // null, the same as when no cabinet is loaded.
                    return (IrRegularCabinetProperty)_carbinetInfo_Real.Clone();
                }
                catch
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// Packs each entry as three bytes in the order group, connect, line. Two entries (1,0,5)
        /// and (2,1,7) give 01 00 05 02 01 07. Each value is cast to byte, so anything above 255
        /// keeps only its low 8 bits. A null or empty list gives null, not an empty array.
        /// </summary>
        byte[] GetpumpGroupsLines(List<PumpGroupsLine> pumpGroupsLines)
        {
            if (pumpGroupsLines == null || pumpGroupsLines.Count == 0)
            {
                return null;
            }
            else
            {
                byte[] ret = new byte[pumpGroupsLines.Count * 3];
                for (int index = 0; index < ret.Length / 3; index++)
                {
                    ret[3 * index] = (byte)pumpGroupsLines[index].Group;
                    ret[3 * index + 1] = (byte)pumpGroupsLines[index].Connect;
                    ret[3 * index + 2] = (byte)pumpGroupsLines[index].Line;
                }
                return ret;
            }
        }


        /// <summary>
        /// Packs each line count as two bytes, high byte first. 300 becomes 0x01 0x2C. Values above
        /// 65535 lose their upper bits. A null or empty list gives null.
        /// </summary>
        byte[] GetpumpLinesByCabinet(List<int> pumpLinesByCabinet)
        {
            if (pumpLinesByCabinet == null || pumpLinesByCabinet.Count == 0)
            {
                return null;
            }
            else
            {
                byte[] ret = new byte[pumpLinesByCabinet.Count * 2];
                for (int index = 0; index < pumpLinesByCabinet.Count; index++)
                {
                    ret[2 * index] = (byte)(pumpLinesByCabinet[index] >> 8);
                    ret[2 * index + 1] = (byte)(pumpLinesByCabinet[index]);
                }
                return ret;
            }
        }

        /// <summary>
        /// 获取当前在对话框中选中的串口号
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

        public ILCTServerBaseProxy ServerProxy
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

        #region 构造函数
        /// <summary>
        /// 实例化不规则箱体编辑窗体
        /// </summary>
        /// <param name="cabinetInfo">不规则箱体信息</param>
        /// <param name="isSupportHighLoad">是否支持多口带载</param>
        public FrmIrregularCabinetNew1(IrRegularCabinetProperty cabinetInfo,bool isSupportHighLoad)
        {
            InitializeComponent();
            AdjusterFontObj = new FontAdjuster();
            AdjusterFontObj.Attach(this);
            this.popButtonBoard_popButtonShow.PopButtonDownBackColor = Color.Yellow;
            irRegularCabinetConstruction_build.SelectedModuleChangedEvent += new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion.SelectedModuleChangedEventHandler(ShowModuleInfo);

            // The incoming cabinet is copied first and the copy is renumbered from real groups to
            // module groups. The caller's object is not edited, and CabinetInfo applies the
            // inverse step on the way out.
            _cabinetInfo = InvertedModuleConnectIndex.GetNewCabinetInfo(cabinetInfo);
            InvertedModuleConnectIndex.RealGroupToModuleGroup(ref _cabinetInfo);
            _moduleCommInfo = new ModuleCommInfo();
            _moduleCommInfo.IsHasCommInfo = false;           
            CurrentFont = this.Font;
            // Called with null arguments only to fill in the shortcut tip text at start-up. The
            // handler must not rely on sender or e.
            this.linkLabel_KeyTip_LinkClicked(null, null);
            this.MouseWheel += FrmIrregularCabinet_MouseWheel;

            // Pump (multi-port load) state is set up only in this constructor. The other
            // constructor leaves _cabinetPumpInfo unset, so CabinetInfo then reports PumpModel
            // None.
            InitPumpInfo(isSupportHighLoad, _cabinetInfo);
        }
        public FrmIrregularCabinetNew1(IrRegularCabinetProperty cabinetInfo, LEDModuleProperty moduleProperty, bool isSupportHighLoad)
        {
            InitializeComponent();
            AdjusterFontObj = new FontAdjuster();
            AdjusterFontObj.Attach(this);
            irRegularCabinetConstruction_build.SelectedModuleChangedEvent += new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion.SelectedModuleChangedEventHandler(ShowModuleInfo);
            irRegularCabinetConstruction_build.SelectedModuleSetGroupFinishEvent += new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion.SelectedModuleSetGroupFinishEventHandler(SelectedModuleSetGroupFinish);
            irRegularCabinetConstruction_build.SelectedModuleEditEvent += new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion.SelectedModuleEditEventHandler(SelectedModuleEdit);
            this.popButtonBoard_popButtonShow.PopButtonDownBackColor = Color.Yellow;
            _moduleProperty = moduleProperty;
            _cabinetInfo = InvertedModuleConnectIndex.GetNewCabinetInfo(cabinetInfo);
            InvertedModuleConnectIndex.RealGroupToModuleGroup(ref _cabinetInfo);

            _moduleCommInfo = new ModuleCommInfo();
            CurrentFont = this.Font;
            this.MouseWheel += FrmIrregularCabinet_MouseWheel;
            // When no module property is given, one data group per hub is assumed. The
            // construction control must get the same value, so both are set together.
            OneHubDataGruop = (null == _moduleProperty) ? (byte)1 : _moduleProperty.DataGroup;
            irRegularCabinetConstruction_build.OneHubGroupCunt = OneHubDataGruop;
            UpdateDataGroupMode(_moduleProperty);
        }
        
        #endregion

        #region 设置,放大和缩小的文本提示

        /// <summary>
        /// 设置,放大和缩小的文本提示
        /// </summary>
        public  void SetZoomInAndOut()
        {
            string toolTipText = "";

            SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ZoomIn", _hsLangTable, out toolTipText);
            this.toolTip_ShowOperate.SetToolTip(this.button_Add, toolTipText);

            SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ZoomOut", _hsLangTable, out toolTipText);
            this.toolTip_ShowOperate.SetToolTip(this.button_Sub, toolTipText);

        }

        #endregion

        #region 窗体方法的实现--多语言支持以及工作区调整

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _lanFileName = langFileName;
            _proxyLangName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmIrregularCabinet_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProxyTable);
            linkLabel_KeyTip.Text = GetLangControlText("ShowTipInfo", "快捷键提示");
            InitComboBox_MorrorModeList();
            UpdateDataGroupMode(_moduleProperty);
            irRegularCabinetConstruction_build.UpdateLanguage(langFileName, proxyLangName);
            this.linkLabel_KeyTip_LinkClicked(null, null);

            SetZoomInAndOut();  // 放大缩小提示

            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            CurrentFont = windowFont;
            AdjusterFontObj.UpdateFont(CurrentFont);
            return true;
        }
        #endregion

        /// <summary>
        /// Keys in the language table are looked up in lower case, so controlName is
        /// case-insensitive. A missing table or key falls back to defaultText.
        /// </summary>
        public static string GetLangControlText(string controlName, string defaultText)
        {
            if (_hsLangTable != null && _hsLangTable.Contains(controlName.ToLower()))
            {
                return (string)_hsLangTable[controlName.ToLower()];
            }
            else
                return defaultText;
        }

        #region 窗体加载
        private void FrmIrregularCabinet_Load(object sender, EventArgs e)
        {
            irRegularCabinetConstruction_build.ModuleHeight = DefaultPixelLength;
            irRegularCabinetConstruction_build.ModuleWidth = DefaultPixelLength;
            // When the cabinet cannot be loaded, an empty work area of default size is set up.
            // Standard label-information drive gets 64 data groups, every other drive type gets
            // 32.
            if (!LoadCabinetInfo(_cabinetInfo))
            {
                DefaultDataGroup= ((_moduleProperty != null) && (_moduleProperty.ScreenDriveType == ScreenDriveType.StandardLabelInformationGroup)) ? 64 : 32;
                irRegularCabinetConstruction_build.SetCabinetInfo(DefautAppWorkSize, DefautAppWorkSize, DefaultDataGroup,false);
            }
            this.comboBox_MorrorMode.SelectedIndex = 0;
            InitHUBPopButtonList((_moduleProperty != null) ? _moduleProperty.ScreenDriveType : _screenDriveType);
            UpdateCabinetHubInfos();
            UpdateLanguage(_lanFileName, _proxyLangName);
            // The start position for added modules is reset on each load. Each later add from file
            // moves it by one in X and Y first, so the first added module lands at (1,1) and the
            // next ones do not lie exactly on top of each other.
            _lastAddModulePos = new Point(0, 0);
        }
        #endregion

        #region 陈列数据组的按钮的事件响应

        /// <summary>
        /// 陈列数据组的按钮的Click对应的事件响应函数（原始）
        /// </summary>
        /// <param name="serder"></param>
        /// <param name="e"></param>
        private void popButtonBoard_popButtonShow_PopButtonClick(object serder, PopButtonClickEventArgs e)
        {
            // The clicked button index is used both as the data group and as the hub index. It is
            // a zero-based index.
            _currentSelectedDG = e.Index;
            _currentSelectedHUB = e.Index;
            // Collects every data group already mapped to the selected hub, so the construction
            // control can show those existing connections.
            List<int> indexList = new List<int>();
            if(_cabinetHubInfos!=null)
            foreach (CabinetHubInfo cabinetHubInfo in _cabinetHubInfos)
            {
                if (cabinetHubInfo.HubIndex == _currentSelectedHUB)
                {
                    indexList.Add(cabinetHubInfo.DataGroupIndex);
                }
            }

            PopButton temp = serder as PopButton;
            if (temp != null)
            {
                // A button that still has a border is reset to no border before the hub is
                // selected.
                if (temp.ButtonBorderStyle == ButtonBorderStyleType.None)
                {
                    irRegularCabinetConstruction_build.SetCabinetCurrentHUBIndex((byte)e.Index, indexList);
                }
                else
                {
                    temp.ButtonBorderStyle = ButtonBorderStyleType.None;
                    irRegularCabinetConstruction_build.SetCabinetCurrentHUBIndex((byte)_currentSelectedHUB, indexList);
                }
            }
            // The cursor label shows the hub and its next connection one-based, e.g. hub index 0
            // with connected index 2 reads "J1-3", plus the Esc hint.
            Bitmap cursorImage = DrawHelper.Instance.CreateWordImage(DefaultCursorImageWidth, DefaultCursorImageHeight, SpaceStr + string.Format("J{0}-{1}\r\nEsc", (_currentSelectedHUB + 1), GetCurrentHuBConnectedIndex(_currentSelectedHUB) + 1) + GetLangControlText("Exit", "退出"), CursorBackgroundColor, CursorFontColor, CursorFontSize);
            CursorHelper.Instance.SetCursor(this, cursorImage, new Point(0, 0));
            List<PopButton> _smallCabinetList = new List<PopButton>();
            this.popButtonBoard_popButtonShow.GetGrooveButtonRange(out _smallCabinetList);
            PopButton _selectedButton = this.popButtonBoard_popButtonShow.GetPopButton(_currentSelectedHUB);

            // Turning this on is what makes the mouse-enter and mouse-leave handlers swap the
            // cursor. Outside this mode they leave the cursor alone.
            irRegularCabinetConstruction_build.IsMannulHubMappingMode = true;
        }

        private void popButtonBoard_popButtonShow_MouseEnter(object sender, EventArgs e)
        {
            if (irRegularCabinetConstruction_build.IsMannulHubMappingMode)
            {
                Bitmap cursorImage = DrawHelper.Instance.CreateWordImage(DefaultCursorImageWidth, DefaultCursorImageHeight, SpaceStr + string.Format("J{0}-{1}\r\nEsc退出", (_currentSelectedHUB + 1), GetCurrentHuBConnectedIndex(_currentSelectedHUB) + 1), CursorBackgroundColor, CursorFontColor, CursorFontSize);
                CursorHelper.Instance.SetCursor(this, cursorImage, new Point(0, 0));
            }
        }

        private void popButtonBoard_popButtonShow_MouseLeave(object sender, EventArgs e)
        {
            if (irRegularCabinetConstruction_build.IsMannulHubMappingMode)
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion


        #region 加载
        /// <summary>
        /// 从文件载入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_loadFromFile_Click(object sender, EventArgs e)
        {
            string _infoStr = string.Empty;
            string _filter = GetLangControlText("ModuleConfigFile", "灯板配置文件");
            OpenFileDialog _openDlg = new OpenFileDialog();
            _openDlg.Filter = _filter + "(*.module)|*.module";
            if (_openDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A receiver-card configuration file carries a whole irregular cabinet. Its groups are
            // renumbered to module groups before merging, the same as in the constructors.
            if (Path.GetExtension(_openDlg.FileName) == ".rcfgx")
            {
                ScanBoardProperty scanBoardInfo = new ScanBoardProperty();
                if (!RcfgxFileOperation.GetScanBordInfo(_openDlg.FileName, out _infoStr, out scanBoardInfo))
                {
                    _infoStr = GetLangControlText("LoadFileFault", "载入文件失败!");
                    CustomMessageBox.ShowCustomMessageBox(this, _infoStr, "", MessageBoxButtons.OK);
                    return;
                }
                scanBoardInfo.IrCabinetProp = InvertedModuleConnectIndex.GetNewCabinetInfo(scanBoardInfo.IrCabinetProp);
                InvertedModuleConnectIndex.RealGroupToModuleGroup(ref scanBoardInfo.IrCabinetProp);
                UpdateCabinetInfo(scanBoardInfo);   
            }
            else
            {
                LEDModuleProperty _moduleProp = new LEDModuleProperty();
                if (!ModuleXml.DeserializeXml(_openDlg.FileName, ref _moduleProp))
                {
                    _infoStr = GetLangControlText("LoadFileFault", "载入文件失败!");
                    CustomMessageBox.ShowCustomMessageBox(this, _infoStr, "", MessageBoxButtons.OK);
                    return;
                }
                // Only modules marked irregular (IsIrregular above zero) can be placed in this
                // cabinet.
                if (_moduleProp.IsIrregular <= 0)
                {
                    string infoStr = GetLangControlText("AddModuleFailed", "添加灯板失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, infoStr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }
                int _curModuleCnt = GetCurModuleCnt();
                // For the first module in an empty cabinet, the user must confirm its information.
                // Cancelling the form aborts the add.
                if (_curModuleCnt <= 0)
                {
                    if (!ShowModuleInfoFrm(_moduleProp))
                    {
                        return;
                    }
                }
                if (_curModuleCnt >= MaxModuleCnt)
                {
                    string infoStr = GetLangControlText("ModuleCntIsNotBeyondMaxValue", "箱体中最大灯板个数为:") + MaxModuleCnt.ToString()+ GetLangControlText("CantContinueAdd", ",无法继续添加！");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, infoStr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }
                // Both coordinates are increased before use, so each add from file sits one unit
                // further down and right.
                AddModuleInfo(_moduleProp, ++_lastAddModulePos.X, ++_lastAddModulePos.Y,true);
            }
        }
        
        private void UpdateCabinetInfo(ScanBoardProperty scanBoard)
        {
            if (null == scanBoard
                || !scanBoard.IsIrRegular
                || null == scanBoard.IrCabinetProp
                || null == scanBoard.IrCabinetProp.ModuleListInCabinet
                || 0 == scanBoard.IrCabinetProp.ModuleListInCabinet.Count)
            {
                return;
            }
            // Only cabinets with CommonIrCabinetMode 0 are merged. Any other mode is ignored
            // without a message.
            if (scanBoard.CommonIrCabinetMode != 0)
                return;
            LEDModuleProperty module = scanBoard.StandardLedModuleProp;
            // Once the cabinet has modules, a new one must match the existing data direction,
            // decoding, driver chip and scan type. The names of all differing fields are joined
            // with commas into one message, and nothing is added.
            if (_moduleCommInfo.IsHasCommInfo)
            {
                string showStr = "";
                bool isFound = false;
                if (module.DataDirectType != _moduleCommInfo.DataDirect)
                {
                    isFound = true;
                    showStr += GetLangControlText("DataDirectTypeDifferent", "灯板数据传输方向");
                }
                if (module.DecType != _moduleCommInfo.DecodeMode)
                {
                    if (isFound)
                    {
                        showStr += ",";
                    }
                    isFound = true;
                    showStr += GetLangControlText("DecTypeDifferent", "编码方式");
                }               
                if (module.DriverChipType != _moduleCommInfo.DriverChip)
                {
                    if (isFound)
                    {
                        showStr += ",";
                    }
                    isFound = true;
                    showStr += GetLangControlText("DriverChipTypeDifferent", "驱动芯片");
                }
                if (module.ScanType != _moduleCommInfo.ScanMode)
                {
                    if (isFound)
                    {
                        showStr += ",";
                    }
                    isFound = true;
                    showStr += GetLangControlText("ScanTypeDifferent", "扫描方式");
                }
                if (isFound)
                {
                    string infoStr = GetLangControlText("SomeInfoDifferentAndCantAdd", "添加的灯板与现有灯板的信息不同，无法添加(不同的信息为:") + showStr + GetLangControlText("IsViewAllInfo", "),是否需要查看详细信息?");
                    using (Frm_NoticeDifferentInfo frmNoticeDifferentInfo = new Frm_NoticeDifferentInfo(infoStr))
                    {
                        frmNoticeDifferentInfo.StartPosition = FormStartPosition.CenterParent;
                        frmNoticeDifferentInfo.UpdateLanguage(_lanFileName);
                        if (frmNoticeDifferentInfo.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            ShowModuleInfoFrm(module);
                        }
                    }
                    return;
                }
            }
            int curModuleCnt = GetCurModuleCnt();
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            // An empty cabinet takes over the loaded layout as a whole, including its group
            // connections and positions.
            if (curModuleCnt <= 0)
            {
                scanBoard.IrCabinetProp.ModuleListInCabinet.ForEach(oneModuleInCabinet =>
                    moduleList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)oneModuleInCabinet.Clone()));
                if (!LoadCabinetInfo(scanBoard.IrCabinetProp))
                {
                    DefaultDataGroup = ((_moduleProperty != null) && (_moduleProperty.ScreenDriveType == ScreenDriveType.StandardLabelInformationGroup)) ? 64 : 32;
                    irRegularCabinetConstruction_build.SetCabinetInfo(DefautAppWorkSize, DefautAppWorkSize, DefaultDataGroup, false);
                }
            }
            else
            {
                // Modules merged into a non-empty cabinet lose their group connections, hub and
                // Id. They are shifted by the last add position, so they need to be wired again.
                // Note that the loaded objects themselves are changed before they are cloned.
                scanBoard.IrCabinetProp.ModuleListInCabinet.ForEach(oneModuleInCabinet =>
                {
                    oneModuleInCabinet.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                    oneModuleInCabinet.XInCabinet += _lastAddModulePos.X;
                    oneModuleInCabinet.YInCabinet += _lastAddModulePos.Y;
                    oneModuleInCabinet.HubIndex = -1;
                    oneModuleInCabinet.Id = 0;
                    moduleList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)oneModuleInCabinet.Clone());
                });
                // The common info is recorded before the add. It stays set even if
                // AddModulesToCabinet fails.
                SetModuleCommInfo(module);
                if (!irRegularCabinetConstruction_build.AddModulesToCabinet(moduleList))
                {
                    string infoStr = GetLangControlText("AddModuleFailed", "添加灯板失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, infoStr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
            }
        }
        #endregion

        #region 增加删除模块

        /// <summary>
        /// 删除选中的模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_deleteSelectedModule_Click(object sender, EventArgs e)
        {
            if (!(this.irRegularCabinetConstruction_build.CurModuleCount > 0))
                return;
            System.Collections.Generic.List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet;
            if (!irRegularCabinetConstruction_build.GetSelectedModuleInfo(out moduleListInCabinet))
            {
                return;
            }
            if (moduleListInCabinet == null || moduleListInCabinet.Count <= 0)
            {
                string infoStr = GetLangControlText("PleaseChooseDeleteInfo", "请选中需要删除的灯板!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, infoStr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.None);
                return;
            }
            string infoStrDelSelModule = GetLangControlText("SureDelSelectedModule", "确认是否删除已经选中的灯板？");
            DialogResult _dialogResult = CustomMessageBox.ShowCustomMessageBox(this, infoStrDelSelModule, "", MessageBoxButtons.OKCancel);
            if (_dialogResult != DialogResult.OK)
            {
                return;
            }
            if (!irRegularCabinetConstruction_build.DeleteSelectedModule())
            {
                return;
            }
            int curModuleCnt = GetCurModuleCnt();
            label_ModuleCntValue.Text = curModuleCnt.ToString();
            // When the last module is gone, the common module info is cleared, so the next module
            // added may define new values.
            if(curModuleCnt<=0)
            {
                _moduleCommInfo.IsHasCommInfo = false;
            }
        }

        /// <summary>
        /// 删除所有灯板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_deleteAllModules_Click(object sender, EventArgs e)
        {
            if (!(irRegularCabinetConstruction_build.CurModuleCount > 0))
                return;
            string infoStr = GetLangControlText("SureDelAllModules", "确认是否删除所有的灯板?");
            DialogResult _dialogResult = CustomMessageBox.ShowCustomMessageBox(this, infoStr, "", MessageBoxButtons.OKCancel);
            if (_dialogResult != DialogResult.OK)
            {
                return;
            }
            if (irRegularCabinetConstruction_build.DeleteAllModule()==true)
            {
                label_ModuleCntValue.Text = "0";
                // The common info is cleared only when the control reports the delete as
                // successful.
                _moduleCommInfo.IsHasCommInfo = false;
            }
        }

        /// <summary>
        /// 删除所有数据组连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_deleteAllDGCon_Click(object sender, EventArgs e)
        {
            string infoStr = GetLangControlText("SureDelAllDataGoup", "确认是否删除所有数据组的连接？");
            DialogResult _dialogResult = CustomMessageBox.ShowCustomMessageBox(this, infoStr, "", MessageBoxButtons.OKCancel);
            if (_dialogResult != DialogResult.OK)
            {
                return;
            }
            // Only the connections are removed; the modules stay in place.
            this.irRegularCabinetConstruction_build.ClearAllConnection();
        }
        #endregion

    }
}
