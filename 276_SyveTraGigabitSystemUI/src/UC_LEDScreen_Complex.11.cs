/*
 * Edits the list of receiving-card regions of one LED screen. Each region is keyed by a sender,
 * port and connection index and carries an X/Y/width/height rectangle, and it is shown both as a
 * data-grid row and as a draggable rectangle on a DragScreenRectangleGrid canvas. Assigning
 * LEDDisplayInf copies the stored regions into a BindingSource and redraws the canvas, adding 1 to
 * each index when isFormLoad is set. Add, edit, delete, in-cell edits and canvas drags then change
 * that bound list, and UpdateValueToLedInfo writes it back, 0-based, into the held
 * ComplexLEDDisplayInfo. Grid and canvas selections follow each other by matching the index
 * triple, with handlers detached while one side selects the other. Changed keys are checked for
 * duplicates and for sender/port pairs already used as redundancy slaves, while virtual mode, the
 * 3D flag, tags, zoom and the sync screen size live on the same info object or canvas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.ExchangePicture;
using SyveTra.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.MaxLoadOfPort;
using SyveTra.Message.Client;
using Nova.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Lx.CSharp.Common;
using Nova.Control.ControlPointCoefficientGetter;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;
using SyveTra.LctCommon;



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Implements I_UC_LEDScreen so the hosting screen can switch layouts through one interface;
    /// PreShowSelectDisplay expects this control to sit two Parent levels below a UC_LEDScreen and
    /// reaches sibling layout controls through that parent's UcLedScreenDic.
    /// </summary>
    public class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        #region 属性
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInf
        {
            // Hands out a Clone() of the held info rather than the field itself, so a caller that
            // changes the returned object does not alter this control until it assigns the object
            // back; the field must be non-null here.
            get
            {
                return (ComplexLEDDisplayInfo)_ledDisplayInfo.Clone();
            }
            set
            {
                // The cast throws InvalidCastException for any ILEDDisplayInfo that is not a
                // ComplexLEDDisplayInfo; a null value passes the cast, and LoadLEDDisplayInfo then
                // skips its body and only applies HideCtrl_UC_LEDScreen_Complex.
                _ledDisplayInfo = (ComplexLEDDisplayInfo)value;
                // Must follow the assignment, because LoadLEDDisplayInfo rebuilds the grid, canvas
                // and virtual-mode button entirely from _ledDisplayInfo.
                LoadLEDDisplayInfo();
                if (_ledDisplayInfo != null && _ledDisplayInfo.VirtualMode != VirtualModeType.VirtualFourTwo)
                {
                    VirtualModeDisplay virtualInfo = new VirtualModeDisplay();
                    virtualInfo.DisplayString = VirtualModeToString(_ledDisplayInfo.VirtualMode);
                    virtualInfo.VirtualMode = _ledDisplayInfo.VirtualMode;
                }
            }
        }

        /// <summary>
        /// Redundancy settings that CheckScrReduInfoConflict passes to CheckNetPortForScrCfg; the
        /// setter keeps the caller's list reference, so later changes the caller makes to that list
        /// are seen by the next check.
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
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

        /// <summary>
        /// 设置计算HWPortCount
        /// </summary>
        public Dictionary<int, int> PortDic { get; set; }

        /// <summary>
        /// Kept in step with checkBox_Distribute: the Load handler copies this value into the
        /// checkbox, and the checkbox handler writes its state back here.
        /// </summary>
        private bool _isDistribute = false;
        public bool IsDistribute
        {
            get { return _isDistribute; }
            set { _isDistribute = value; }
        }

        private bool _isDemoMode = false;


        /// <summary>
        /// Setter only; it stores into _isDemoMode.
        /// </summary>
        public bool IsDemoMode
        {
            set
            {
                _isDemoMode = value;
            }
        }

        /// <summary>
        /// The explicit interface member is its own auto-property, so a value set through
        /// I_UC_LEDScreen does not reach _isDemoMode and the reverse.
        /// </summary>
        bool I_UC_LEDScreen.IsDemoMode { get; set; }


        /// <summary>
        /// Starts as NotCard; the grid columns and the sync controls are laid out again each time
        /// HwDeviceType is assigned.
        /// </summary>
        NSCardType _hwDeviceType = NSCardType.NotCard;
        public NSCardType HwDeviceType
        {
            get { return _hwDeviceType; }
            set
            {
                _hwDeviceType = value;//设备类型
                // IsSupportSync alone decides whether the six controls for synchronous sending and
                // total screen size are shown or hidden together.
                if (SyveTra.GigabitSystem.Common.CustomTransform.IsSupportSync(_hwDeviceType))//可同步发送卡
                {
                    chk_IsEnableSync.Visible = true;
                    lb_ScreenTotalSize.Visible = true;
                    numberTextBox_TotalW.Visible = true;
                    label_flag.Visible = true;
                    numberTextBox_TotalH.Visible = true;
                    groupBox_screenPositionSP.Visible = true;
                }
                else
                {
                    chk_IsEnableSync.Visible = false;
                    lb_ScreenTotalSize.Visible = false;
                    numberTextBox_TotalW.Visible = false;
                    label_flag.Visible = false;
                    numberTextBox_TotalH.Visible = false;
                    groupBox_screenPositionSP.Visible = false;
                }
                // The port-load link is hidden only for NS_5201 and shown for every other device
                // type.
                linkLabel1.Visible = _hwDeviceType != NSCardType.NS_5201;
                // Runs after _hwDeviceType is stored because InitFormControl reads it to decide
                // whether the sender and port columns exist; the columns are cleared and rebuilt
                // on each assignment.
                InitFormControl();
            }
        }
        /// <summary>
        /// Supplies LoadSelect to the add/edit dialogs and to the port-count rule; the add and edit
        /// handlers read SenderProp.LoadSelect directly, so it must be set before either dialog
        /// opens, while the port checks skip it when null.
        /// </summary>
        SenderProperty _senderProp = null;
        [Browsable(false)]
        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            set
            {
                _senderProp = value;
            }
        }

        /// <summary>
        /// True as soon as the grid shows any row; PreShowSelectDisplay imports data from another
        /// layout only while this is false.
        /// </summary>
        public bool IsHasContent
        {
            get
            {
                if (dataGridView_scanBdInfo.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 界面类型
        /// </summary>
        public LEDDisplyType LedDisplayType { get; set; }

        public bool IsPingBossReloadShow
        {
            get
            {
                return _isPingBossReloadShow;
            }
            // Pushes the flag into the canvas and lets the canvas apply it; the grid buttons and
            // checkboxes are disabled later, when LoadLEDDisplayInfo or the Load handler calls
            // HideCtrl_UC_LEDScreen_Complex.
            set
            {
                dragRectangleGridLayout_Screen.IsPingBossReloadShow = _isPingBossReloadShow = value;
                dragRectangleGridLayout_Screen.PingBossReloadShowAux();
            }
        }

        /// <summary>
        /// Seven default header texts in the logical column order sender, port, connection, X, Y,
        /// width, height; UpdateLanguage replaces them with translations, and CellValidating
        /// identifies the edited column by comparing HeaderText with these entries, so all seven
        /// must stay distinct.
        /// </summary>
        private string[] _scannerBdListHeadNames = new string[] { "发送卡序号", "网口序号", "接收卡序号", "起始X", "起始Y", "宽度", "高度" };

        /// <summary>
        /// Display names for virtual modes, read by index in VirtualModeToString;
        /// UpdateComboBoxLaguage overwrites each entry whose key is found in the language table.
        /// </summary>
        private string[] _strVirtualMode = new string[5] { "不虚拟", "3灯虚拟", "4灯虚拟模式一", "4灯虚拟模式二", "未知" };

        /// <summary>
        /// Background colour given to a cell's editing control while the user types in it.
        /// </summary>
        private Color _cellInputBackColor = Color.Cyan;
        #endregion 属性

        #region 变量

        /// <summary>
        /// Static, so every instance shares the tables stored by the most recent UpdateLanguage
        /// call on any instance.
        /// </summary>
        private static Hashtable _hsLangTable;
        private static Hashtable _hsProtocalTable;
        /// <summary>
        /// Layout of the colour-slot picture (two, three or four slots), passed to
        /// ExchangePictureData and to Frm_VirtualMode.
        /// </summary>
        private PictureStyleType _pictureStyleType;
        private Frm_VirtualMode _frmVirtualMode;
        private Image _image;
        private UCExchangePicture _exchangePicture_UC;
        private ExchangePictureData _exchangePictureData;
        private Image _exchangeIcon;
        /// <summary>
        /// Last virtual mode chosen; checkBox_IsUseVirtual_Click restores it when virtual mode is
        /// switched back on.
        /// </summary>
        private VirtualModeType _virtualModeType;
        /// <summary>
        /// True while the CellValidating handler is attached after a cell click; CellValidating and
        /// CheckScrReduInfoConflict clear it when they detach the handler.
        /// </summary>
        private bool _isSelectItem;
        public ILCTServerBaseProxy ServerPro;
        public string CommPort;
        public Dictionary<byte, bool> SenderSerdesPortInfoDic;
        private bool _isPingBossReloadShow;
        /// <summary>
        /// Fallback values written back into the total-size boxes when they are left empty; set by
        /// the VideoTotalScreenWidth and VideoTotalScreenHeight setters.
        /// </summary>
        private int _defalutVideoTotalScreenWidth;
        private int _defalutVideoTotalScreenHeight;
        /// <summary>
        /// When true, the next LoadLEDDisplayInfo treats the stored indices as 0-based and adds 1
        /// to each, then resets the flag; the Load handler and SetLedDisplayInfoAux set it.
        /// </summary>
        public bool isFormLoad;
        /// <summary>
        /// Copies made by the last LoadLEDDisplayInfo; after that load the binding source wraps
        /// this list, so its sort, add and remove calls act on it.
        /// </summary>
        private List<ScanBoardRegionInfo> tempList;
        /// <summary>
        /// Set by the parent form's KeyDown while Ctrl is held and cleared on any KeyUp;
        /// mouse-wheel zoom acts only while it is true.
        /// </summary>
        private bool isDoCtrl;

        /// <summary>
        /// Stores sender, port and connection indices 0-based, while the grid rows and canvas
        /// rectangles use the same values plus 1.
        /// </summary>
        private ComplexLEDDisplayInfo _ledDisplayInfo = new ComplexLEDDisplayInfo();
        private BindingSource _dgvSource = new BindingSource();

        /// <summary>
        /// Order of colour slots 0 to 3 decoded from VirtualMap by IntToVirtualMap; three-slot
        /// styles drop the value 3.
        /// </summary>
        List<int> _displaySeriationList = new List<int>();
        /// <summary>
        /// Slot images keyed by slot value, filled by AddImageList and shared with
        /// ExchangePictureData as its PictureDataList.
        /// </summary>
        Dictionary<int, Image> _imageList = new Dictionary<int, Image>();
        /// <summary>
        /// Folder "resource\VirtualLed" under the application base directory, holding the slot
        /// images and the Refresh icon.
        /// </summary>
        string _imagePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "resource" + "\\" + "VirtualLed";
        string _pathName = string.Empty;

        /// <summary>
        /// Starts at 4; checkBox_Distribute sets it to 64 when checked and to
        /// Form_LEDScreenConfig.HWPortCount otherwise.
        /// </summary>
        int _hWPortCount = 4;
        #endregion 变量

        #region 控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_scannerSettingCP;
        private Nova.Control.CrystalButton crystalButton_clearScanBoardCP;
        private Nova.Control.CrystalButton crystalButton_addScanBoardCP;
        private Nova.Control.CrystalButton crystalButton_deleteScanBoardCP;
        private Nova.Control.CrystalButton crystalButton_editScanBoardCP;
        private Nova.Control.DataGridViewBaseEx dataGridView_scanBdInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Add;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.Label label_VirtualMode;
        private System.Windows.Forms.CheckBox checkBox_IsUseVirtual;
        private System.Windows.Forms.Button button_VirtualMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_Distribute;
        private System.Windows.Forms.CheckBox checkBox_3DEnable;
        private System.Windows.Forms.GroupBox groupBox_screenPositionSP;
        private System.Windows.Forms.Label lb_ScreenTotalSize;
        private System.Windows.Forms.Label label_flag;
        private Nova.Control.NumberTextBox numberTextBox_TotalH;
        private Nova.Control.NumberTextBox numberTextBox_TotalW;
        private System.Windows.Forms.CheckBox chk_IsEnableSync;
        private System.Windows.Forms.ToolTip toolTip1;
        private Nova.Control.DragScreenRectangleGrid dragRectangleGridLayout_Screen;
        private System.Windows.Forms.GroupBox groupBox_Zoom;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Label zoom_count;
        private System.Windows.Forms.Button button_Sign;
        private System.Windows.Forms.ComboBox comboBox_tag;
        private System.Windows.Forms.CheckBox checkBox_NotShowLine;
        private System.Windows.Forms.LinkLabel linkLabel1;
        #endregion 控件

        #region 构造函数 UC_LEDScreen_Complex
        /// <summary>
        /// Builds the controls first so that UpdateLanguage can write translated texts into them,
        /// then selects the first tag colour.
        /// </summary>
        public UC_LEDScreen_Complex(LEDDisplyType ledDisplayType)
        {
            InitializeComponent();
            UpdateLanguage(Form_LEDScreenConfig.HsLangTable, Form_LEDScreenConfig.HsProtocalTable);
            // Moving from no selection to index 0 raises SelectedIndexChanged, which puts the red
            // tag image on button_Sign.
            comboBox_tag.SelectedIndex = 0;
            dataGridView_scanBdInfo.RowHeadersVisible = false;
            LedDisplayType = ledDisplayType;
        }
        #endregion 构造函数 UC_LEDScreen_Complex

        #region 属性
        /// <summary>
        /// Reads and writes the sync checkbox directly, with no field of its own.
        /// </summary>
        public bool IsVideoSync
        {
            get
            {
                return chk_IsEnableSync.Checked;
            }
            set
            {
                chk_IsEnableSync.Checked = value;
            }
        }

        public int VideoTotalScreenWidth
        {
            get
            {
                // int.Parse throws FormatException when the box text is not an integer.
                return int.Parse(numberTextBox_TotalW.Text);
            }
            // Stores the value as the fallback for an empty box, then clamps the shown text into
            // 128..24576; for example, 100 becomes 128 and 30000 becomes 24576.
            set
            {
                _defalutVideoTotalScreenWidth = value;
                numberTextBox_TotalW.Text = value.ToString();
                NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
            }
        }
        public int VideoTotalScreenHeight
        {
            get
            {
                return int.Parse(numberTextBox_TotalH.Text);
            }
            set
            {
                _defalutVideoTotalScreenHeight = value;
                numberTextBox_TotalH.Text = value.ToString();
                NumberTextBox_Total_Validating(numberTextBox_TotalH, _defalutVideoTotalScreenHeight);

            }
        }
        #endregion 属性

        /// <summary>
        /// Only disables; with a false argument nothing is re-enabled. Unhooking GridPositonChanged
        /// stops canvas drags from writing X/Y back into the bound rows.
        /// </summary>
        private void HideCtrl_UC_LEDScreen_Complex(bool isPingBossReloadShow)
        {
            if (isPingBossReloadShow)
            {
                groupBox_screenPositionSP.Visible = false;
                comboBox_tag.Enabled = false;
                button_Sign.Enabled = false;
                checkBox_NotShowLine.Enabled = false;
                dragRectangleGridLayout_Screen.GridPositonChanged -= dragRectangleGridLayout_Screen_GridPositonChanged;
                checkBox_IsUseVirtual.Enabled = false;
                checkBox_Distribute.Visible = false;
                crystalButton_addScanBoardCP.Enabled = false;
                crystalButton_editScanBoardCP.Enabled = false;
                crystalButton_deleteScanBoardCP.Enabled = false;
                crystalButton_clearScanBoardCP.Enabled = false;
                dataGridView_scanBdInfo.Enabled = false;
            }
        }

        // <检查扫描板信息是否被设为冗余从>
        /// <summary>
        /// 检查扫描板信息是否被设为冗余从
        /// </summary>
        /// <param name="senderIndex">发送卡序号 0~n</param>
        /// <param name="portIndex">网口序号 0~n</param>
        /// <returns>true--已设为冗余; false--没有设为冗余</returns>
        private bool CheckScrReduInfoConflict(byte senderIndex, byte portIndex)
        {
            // Indices arrive 0-based, since callers subtract 1 from the grid values. Any result
            // other than Valid counts as a conflict, and the message adds 1 back: grid sender 2,
            // port 3 arrives as 1, 2 and is shown as "2" and "3".
            SenderRedundancyInfo redundancyInfo;
            CommonCaculator.ScrNetPortValidType retType = CommonCaculator.CheckNetPortForScrCfg(
                senderIndex, portIndex, SenderReduInfoList, out redundancyInfo);
            if (retType != CommonCaculator.ScrNetPortValidType.Valid)
            {
                string szSenderIndex = "";
                if (!CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out szSenderIndex))
                {
                    szSenderIndex = "发送卡";
                }

                string szNetPortIndex = "";
                if (!CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out szNetPortIndex))
                {
                    szNetPortIndex = "网口";
                }

                string szDevUsedAsSlaveDev = "";
                if (!CustomTransform.GetLanguageString("DevUsedAsSlaveDev", _hsLangTable, out szDevUsedAsSlaveDev))
                {
                    szDevUsedAsSlaveDev = "已经被配置作为冗余设备的从设备！";
                }

                string szMsg = szSenderIndex + ": " + (senderIndex + 1).ToString() + ", "
                    + szNetPortIndex + ": " + (portIndex + 1).ToString() + " " + szDevUsedAsSlaveDev;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIconType.Warning);
                // After warning, the validator is detached and the flag cleared, so no further
                // cell validation happens until the next cell click attaches it again.
                dataGridView_scanBdInfo.CellValidating -= new DataGridViewCellValidatingEventHandler(dataGridView_scanBdInfo_CellValidating);
                _isSelectItem = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only names whose keys exist in the table are replaced; any missing key keeps the
        /// previous name for that slot.
        /// </summary>
        private void UpdateComboBoxLaguage(Hashtable hsTable, Hashtable hsProxyTable)
        {
            string _temp = string.Empty;
            if (CustomTransform.GetLanguageString("NoVirtual", hsTable, out _temp))
            {
                _strVirtualMode[0] = _temp;
            }
            if (CustomTransform.GetLanguageString("ThreeLight", hsTable, out _temp))
            {
                _strVirtualMode[1] = _temp;
            }
            if (CustomTransform.GetLanguageString("FourLightFirst", hsTable, out _temp))
            {
                _strVirtualMode[2] = _temp;
            }
            if (CustomTransform.GetLanguageString("FourLightSecond", hsTable, out _temp))
            {
                _strVirtualMode[3] = _temp;
            }
            if (CustomTransform.GetLanguageString("Unknown", hsTable, out _temp))
            {
                _strVirtualMode[4] = _temp;
            }
        }

        /// <summary>
        /// Any mode not listed, VirtualTwo included, falls to the default case and takes the fifth
        /// name.
        /// </summary>
        private string VirtualModeToString(VirtualModeType virtualMode)
        {
            string _virtualModeString = "";
            switch (virtualMode)
            {
                case VirtualModeType.VirtualNon:
                    _virtualModeString = _strVirtualMode[0];
                    break;
                case VirtualModeType.VirtualThree:
                    _virtualModeString = _strVirtualMode[1];
                    break;
                case VirtualModeType.VirtualFourOne:
                    _virtualModeString = _strVirtualMode[2];
                    break;
                case VirtualModeType.VirtualFourTwo:
                    _virtualModeString = _strVirtualMode[3];
                    break;
                default:
                    _virtualModeString = _strVirtualMode[4];
                    break;
            }
            return _virtualModeString;
        }

        /// <summary>
        /// Rebuilds the grid columns in logical order and binds them to _dgvSource; called from the
        /// HwDeviceType setter and from the Load handler.
        /// </summary>
        private void InitFormControl()
        {
            // Clears first, so that repeated calls do not stack duplicate columns.
            dataGridView_scanBdInfo.Columns.Clear();
            int displayIndex = 0;
            // NS_4K has no sender or port columns, so its five columns map to logical positions
            // 2..6, which the validation and value-change handlers make up for by adding 2.
            if (_hwDeviceType != NSCardType.NS_4K)
            {
                DataGridViewTextBoxColumn SenderIndex = new DataGridViewTextBoxColumn();
                SenderIndex.DataPropertyName = "SenderIndex";
                SenderIndex.HeaderText = _scannerBdListHeadNames[0];
                SenderIndex.Name = "SenderIndex";
                SenderIndex.DisplayIndex = displayIndex++;
                dataGridView_scanBdInfo.Columns.Add(SenderIndex);

                DataGridViewTextBoxColumn PortIndex = new DataGridViewTextBoxColumn();
                PortIndex.DataPropertyName = "PortIndex";
                PortIndex.HeaderText = _scannerBdListHeadNames[1];
                PortIndex.Name = "PortIndex";
                PortIndex.DisplayIndex = displayIndex++;
                dataGridView_scanBdInfo.Columns.Add(PortIndex);
            }
            DataGridViewTextBoxColumn ConnectIndex = new DataGridViewTextBoxColumn();
            ConnectIndex.DataPropertyName = "ConnectIndex";
            ConnectIndex.HeaderText = _scannerBdListHeadNames[2];
            ConnectIndex.Name = "ConnectIndex";
            ConnectIndex.ReadOnly = false;
            ConnectIndex.DisplayIndex = displayIndex++;
            dataGridView_scanBdInfo.Columns.Add(ConnectIndex);
            DataGridViewTextBoxColumn X = new DataGridViewTextBoxColumn();
            X.DataPropertyName = "X";
            X.HeaderText = _scannerBdListHeadNames[3];
            X.Name = "X";
            X.ReadOnly = false;
            X.DisplayIndex = displayIndex++;
            dataGridView_scanBdInfo.Columns.Add(X);
            DataGridViewTextBoxColumn Y = new DataGridViewTextBoxColumn();
            Y.DataPropertyName = "Y";
            Y.HeaderText = _scannerBdListHeadNames[4];
            Y.Name = "Y";
            Y.ReadOnly = false;
            Y.DisplayIndex = displayIndex++;
            dataGridView_scanBdInfo.Columns.Add(Y);
            DataGridViewTextBoxColumn Width = new DataGridViewTextBoxColumn();
            Width.DataPropertyName = "Width";
            Width.HeaderText = _scannerBdListHeadNames[5];
            Width.Name = "Width";
            Width.ReadOnly = false;
            Width.DisplayIndex = displayIndex++;
            dataGridView_scanBdInfo.Columns.Add(Width);
            DataGridViewTextBoxColumn Height = new DataGridViewTextBoxColumn();
            Height.DataPropertyName = "Height";
            Height.HeaderText = _scannerBdListHeadNames[6];
            Height.Name = "Height";
            Height.ReadOnly = false;
            Height.DisplayIndex = displayIndex++;
            dataGridView_scanBdInfo.Columns.Add(Height);

            // With auto-generation off, only the seven named columns appear, even though bound
            // items carry more properties such as TagInfo.
            dataGridView_scanBdInfo.AutoGenerateColumns = false;

            dataGridView_scanBdInfo.DataSource = _dgvSource;
            dataGridView_scanBdInfo.RowHeadersWidth = 4;
            // Fixed starting width; dataGridView_scanBdInfo_SizeChanged shares the width out again
            // whenever the grid is resized.
            foreach (DataGridViewColumn col in dataGridView_scanBdInfo.Columns)
            {
                col.Width = 40;
            }
            ChangeComboBoxtagLug();
        }

        /// <summary>
        /// 控制点选择列表中文语言改变
        /// </summary>
        private void ChangeComboBoxtagLug()
        {
            // Renames only when exactly three items exist; indices 0, 1 and 2 are the red, green
            // and blue choices that button_Sign_Click and comboBox_tag_SelectedIndexChanged read.
            if (comboBox_tag.Items != null && comboBox_tag.Items.Count == 3)
            {
                string _str = "";
                if (!CustomTransform.GetLanguageString("Red_tag", _hsLangTable, out _str))
                { _str = TagColor.Red.ToString(); }
                comboBox_tag.Items[0] = _str;
                if (!CustomTransform.GetLanguageString("Green_tag", _hsLangTable, out _str))
                { _str = TagColor.Green.ToString(); }
                comboBox_tag.Items[1] = _str;
                if (!CustomTransform.GetLanguageString("Blue_tag", _hsLangTable, out _str))
                { _str = TagColor.Blue.ToString(); }
                comboBox_tag.Items[2] = _str;
            }
        }

        /// <summary>
        /// Finds the bound row whose sender, port and connection indices equal the given entry and
        /// makes it the selected and current row; used after a sort has moved rows.
        /// </summary>
        private void GetGridViewPosition(ScanBoardRegionInfo _scanBoardRegionInfo)
        {
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo _temp = (ScanBoardRegionInfo)_dgvSource[i];

                if (_temp.SenderIndex == _scanBoardRegionInfo.SenderIndex && _temp.PortIndex == _scanBoardRegionInfo.PortIndex && _temp.ConnectIndex == _scanBoardRegionInfo.ConnectIndex)
                {
                    // Detached around the selection so that GridSlectChangeEventHandle does not
                    // fire and move the canvas selection during this update.
                    dataGridView_scanBdInfo.SelectionChanged -= GridSlectChangeEventHandle;
                    dataGridView_scanBdInfo.Rows[i].Selected = true;
                    _dgvSource.Position = i;
                    dataGridView_scanBdInfo.SelectionChanged += GridSlectChangeEventHandle;
                    break;
                }
            }
        }

        #region 选中bdListControl
        /// <summary>
        /// DragScreenRectangleGrid选中选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionChangeEventHandle(object sender, EventArgs e)
        {
            // -1 means no rectangle is selected on the canvas.
            if (dragRectangleGridLayout_Screen.SelectedGridIndex != -1)
            {
                // SelectedGridIndex indexes CurGridInfoList, and the row to select is the one with
                // the same index triple.
                DragRectGridInfo _temp = dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex];

                for (int i = 0; i < _dgvSource.Count; i++)
                {
                    ScanBoardRegionInfo _temp_scaninfo = (ScanBoardRegionInfo)_dgvSource[i];
                    if (_temp_scaninfo.SenderIndex == _temp.SenderIndex && _temp_scaninfo.PortIndex == _temp.PortIndex && _temp_scaninfo.ConnectIndex == _temp.ConnectIndex)
                    {
                        dataGridView_scanBdInfo.SelectionChanged -= GridSlectChangeEventHandle;
                        dataGridView_scanBdInfo.Rows[i].Selected = true;
                        _dgvSource.Position = i;
                        dataGridView_scanBdInfo.SelectionChanged += GridSlectChangeEventHandle;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// bdListControl选中选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSlectChangeEventHandle(object sender, EventArgs e)
        {
            // Current is null when the binding list is empty, and the cast of null yields null, so
            // an empty grid does nothing.
            if (_dgvSource != null && (ScanBoardRegionInfo)_dgvSource.Current != null)
            {
                ScanBoardRegionInfo _dgvSource_Current = (ScanBoardRegionInfo)_dgvSource.Current;

                for (int i = 0; i < dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
                {
                    if (dragRectangleGridLayout_Screen.CurGridInfoList[i].SenderIndex == _dgvSource_Current.SenderIndex && dragRectangleGridLayout_Screen.CurGridInfoList[i].PortIndex == _dgvSource_Current.PortIndex && dragRectangleGridLayout_Screen.CurGridInfoList[i].ConnectIndex == _dgvSource_Current.ConnectIndex)
                    {
                        dragRectangleGridLayout_Screen.SelectedGridIndex = i;
                        // Redraws so the new canvas selection is visible.
                        dragRectangleGridLayout_Screen.InvallidateDraw();
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Grid显示
        /// </summary>
        /// <param name="SenderIndex"></param>
        /// <param name="PortIndex"></param>
        /// <param name="ConnectIndex"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        private string GetNameStr(byte SenderIndex, byte PortIndex, ushort ConnectIndex, ushort Width, ushort Height)
        {
            // Builds a rectangle label such as "1-2-3,Width：128,Height：64" for sender 1, port 2,
            // connection 3 and a 128 by 64 region, using translated width and height words where
            // found.
            string returnstr = "";
            string szWidth = "";
            string szHeight = "";

            if (!CustomTransform.GetLanguageString("Width", _hsLangTable, out szWidth))
            {
                szWidth = "宽度width";
            }
            if (!CustomTransform.GetLanguageString("Height", _hsLangTable, out szHeight))
            {
                szHeight = "高度height";
            }
            returnstr = SenderIndex.ToString() + "-" + PortIndex.ToString() + "-" + ConnectIndex.ToString() + "," + szWidth + "：" + Width.ToString() + "," + szHeight + "：" + Height.ToString();
            return returnstr;
        }

        /// <summary>
        /// Sorts the stored list in place by sender, then port, then connection index; for example,
        /// 1-2-5 comes before 1-3-1, and equal triples compare as 0.
        /// </summary>
        private void SortGridView()
        {
            if (_ledDisplayInfo != null)
            {
                _ledDisplayInfo.ScanBoardRegionInfoList.Sort((first, second) =>
                {
                    if (first.SenderIndex > second.SenderIndex)
                    {
                        return 1;
                    }
                    else if (first.SenderIndex < second.SenderIndex)
                    {
                        return -1;
                    }
                    else
                    {
                        if (first.PortIndex > second.PortIndex)
                        {
                            return 1;
                        }
                        else if (first.PortIndex < second.PortIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            if (first.ConnectIndex > second.ConnectIndex)
                            {
                                return 1;
                            }
                            else if (first.ConnectIndex < second.ConnectIndex)
                            {
                                return -1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Same ordering as SortGridView, applied to the list the grid is bound to after a load, so
        /// rows appear in order once the bindings are reset.
        /// </summary>
        private void SortTempList()
        {
            if (tempList != null)
            {
                tempList.Sort((first, second) =>
                {
                    if (first.SenderIndex > second.SenderIndex)
                    {
                        return 1;
                    }
                    else if (first.SenderIndex < second.SenderIndex)
                    {
                        return -1;
                    }
                    else
                    {
                        if (first.PortIndex > second.PortIndex)
                        {
                            return 1;
                        }
                        else if (first.PortIndex < second.PortIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            if (first.ConnectIndex > second.ConnectIndex)
                            {
                                return 1;
                            }
                            else if (first.ConnectIndex < second.ConnectIndex)
                            {
                                return -1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Scale is the bar value divided by 100; the designer range 30..200 gives 0.3 to 2.0, and
        /// the starting value 50 gives 0.5.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100.0f;
            zoom_count.Text = (hScrollBar1.Value / 100.0f).ToString();
        }

        /// <summary>
        /// Rebuilds rows, canvas rectangles, zoom, the 3D checkbox and the virtual-mode thumbnail
        /// from _ledDisplayInfo; every step needs a non-null info, except the final HideCtrl call.
        /// </summary>
        private void LoadLEDDisplayInfo()
        {
            if (_ledDisplayInfo != null)
            {
                // Empties the current binding list before the copies are made, so rows from the
                // previous load do not remain.
                _dgvSource.Clear();
                // Sorting the source first makes the copies, and therefore the rows and
                // rectangles, follow sender/port/connection order.
                SortGridView();
                // Both selection handlers are detached while all rectangles are deleted, so
                // clearing the canvas cannot trigger grid/canvas selection sync against rows that
                // are about to go.
                dragRectangleGridLayout_Screen.GridSelectionChanged -= SelectionChangeEventHandle;
                dataGridView_scanBdInfo.SelectionChanged -= GridSlectChangeEventHandle;
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                dragRectangleGridLayout_Screen.GridSelectionChanged += SelectionChangeEventHandle;
                dataGridView_scanBdInfo.SelectionChanged += GridSlectChangeEventHandle;
                tempList = new List<ScanBoardRegionInfo>();
                // Picks between the two copy loops: with isFormLoad set, the stored 0-based
                // indices are shifted up by 1; otherwise they are copied unchanged.
                if (isFormLoad)
                {
                    for (int count = 0; count < _ledDisplayInfo.ScanBoardRegionInfoList.Count; count++)
                    {
                        ScanBoardRegionInfo _temp = (ScanBoardRegionInfo)_ledDisplayInfo.ScanBoardRegionInfoList[count].Clone();
                        // Example: a stored 0-0-0 becomes 1-1-1 in the grid and on the canvas.
                        _temp.SenderIndex++;
                        _temp.PortIndex++;
                        _temp.ConnectIndex++;
                        tempList.Add(_temp);
                        // An entry with a zero sender, port, width or height is not added to the
                        // binding source here, but it still goes into tempList and still gets a
                        // canvas rectangle.
                        if (_temp.SenderIndex != 0 && _temp.PortIndex != 0 && _temp.Width != 0 && _temp.Height != 0)
                        {
                            _dgvSource.Add(_temp);
                        }
                        Rectangle region = new Rectangle(_temp.X, _temp.Y, _temp.Width, _temp.Height);

                        string name = GetNameStr(_temp.SenderIndex, _temp.PortIndex, _temp.ConnectIndex, _temp.Width, _temp.Height);
                        //存在sender和port值为0的异常现象
                        dragRectangleGridLayout_Screen.AddGrid(name, _temp.SenderIndex, _temp.PortIndex, _temp.ConnectIndex, _temp.TagInfo, _temp.TagInfoColor, region, null);
                    }
                    // Cleared so the next load copies indices without shifting again.
                    isFormLoad = false;
                }
                else
                {
                    for (int count = 0; count < _ledDisplayInfo.ScanBoardRegionInfoList.Count; count++)
                    {
                        ScanBoardRegionInfo _temp = (ScanBoardRegionInfo)_ledDisplayInfo.ScanBoardRegionInfoList[count].Clone();
                        tempList.Add(_temp);
                        if (_temp.SenderIndex != 0 && _temp.PortIndex != 0 && _temp.Width != 0 && _temp.Height != 0)
                        {
                            _dgvSource.Add(_temp);
                        }
                        Rectangle region = new Rectangle(_temp.X, _temp.Y, _temp.Width, _temp.Height);

                        string name = GetNameStr(_temp.SenderIndex, _temp.PortIndex, _temp.ConnectIndex, _temp.Width, _temp.Height);
                        //存在sender和port值为0的异常现象

                        dragRectangleGridLayout_Screen.AddGrid(name, _temp.SenderIndex, _temp.PortIndex,
                            _temp.ConnectIndex, _temp.TagInfo, _temp.TagInfoColor, region, null);
                    }
                }
                // From here on, the binding source wraps tempList, which holds every copied entry;
                // later Add, RemoveAt and sort calls act on tempList.
                _dgvSource.DataSource = tempList;
                // Makes the grid re-read the whole list and its structure after the data source
                // was switched.
                _dgvSource.ResetBindings(false);
                dragRectangleGridLayout_Screen.InvallidateDraw();
                // Applies the current zoom to the freshly added rectangles and shows it as text.
                dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100.0f;
                zoom_count.Text = (hScrollBar1.Value / 100.0f).ToString();

                // 168 equals the 0xA8 that checkBox_3DEnable_Click writes, so the checkbox shows
                // exactly whether that value is stored.
                if (_ledDisplayInfo.ScrAdjustParams.ThreeD == 168)
                {
                    checkBox_3DEnable.Checked = true;
                }
                else
                {
                    checkBox_3DEnable.Checked = false;
                }
                _virtualModeType = _ledDisplayInfo.VirtualMode;
                // Checked first; only the VirtualNon branch below unchecks it again.
                checkBox_IsUseVirtual.Checked = true;
                // A zero map is replaced by 228 (0xE4), which IntToVirtualMap decodes to the same
                // list [0, 1, 2, 3] built here.
                if (_ledDisplayInfo.ScrAdjustParams.VirtualMap == 0)
                {
                    _displaySeriationList.Clear();
                    _displaySeriationList.Add(0);
                    _displaySeriationList.Add(1);
                    _displaySeriationList.Add(2);
                    _displaySeriationList.Add(3);
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = 228;
                }
                else
                {
                    // Decodes each 2-bit field of the stored map into the slot order.
                    _displaySeriationList = IntToVirtualMap(_ledDisplayInfo.ScrAdjustParams.VirtualMap);
                }
                

                // Remove(3) removes the value 3, not the item at index 3, so three-slot styles
                // keep three entries whatever their order; for example, [3, 2, 1, 0] becomes [2,
                // 1, 0].
                if (_ledDisplayInfo.VirtualMode == VirtualModeType.VirtualThree)
                {
                    _pictureStyleType = PictureStyleType.Three;
                    if (_displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                }
                else if (_ledDisplayInfo.VirtualMode == VirtualModeType.VirtualTwo)
                {
                    _pictureStyleType = PictureStyleType.Two;
                    if (_displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                }
                else if (_ledDisplayInfo.VirtualMode == VirtualModeType.VirtualFourOne || _ledDisplayInfo.VirtualMode == VirtualModeType.VirtualFourTwo)
                {
                    // Both four-light modes keep all four slots.
                    _pictureStyleType = PictureStyleType.Four;
                }
                else if (_ledDisplayInfo.VirtualMode == VirtualModeType.VirtualNon)
                {
                    if (_displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                    _pictureStyleType = PictureStyleType.Three;
                    checkBox_IsUseVirtual.Checked = false;
                }
                // Called directly, because CheckedChanged fires only when Checked actually
                // changes; this makes the button's enabled state match the checkbox even when the
                // value stayed the same.
                checkBox_IsUseVirtual_CheckedChanged(null, null);
                // Images are loaded for the final slot list before the exchange-picture data that
                // refers to them is built.
                AddImageList(_displaySeriationList);
                // A new picture control and data object are made on each load; the slot order is
                // copied item by item into the new data.
                _exchangePicture_UC = new UCExchangePicture();
                _exchangePictureData = new ExchangePictureData();
                _exchangePictureData.PictureDataList = _imageList;
                _exchangePictureData.PictureStyle = _pictureStyleType;
                _exchangePicture_UC.ExchangeIcon = _exchangeIcon;
                for (int i = 0; i < _displaySeriationList.Count; i++)
                {
                    _exchangePictureData.DisplaySeriationList.Add(_displaySeriationList[i]);
                }
                _exchangePicture_UC.SetDisplayUCData(_exchangePictureData);
                // The button shows the picture control's thumbnail stretched over its background.
                button_VirtualMode.BackgroundImage = _exchangePicture_UC.GetThumbnailImage_UC();
                button_VirtualMode.BackgroundImageLayout = ImageLayout.Stretch;
            }

            // Runs even when the info is null, so the reload-display mode's disabling is applied
            // again after every load.
            HideCtrl_UC_LEDScreen_Complex(_isPingBossReloadShow);
        }

        /// <summary>
        /// 添加板卡扫描信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_addScanBoard_Click(object sender, EventArgs e)
        {
            ScanBoardRegionInfo _scanBoardRegionInfo = new ScanBoardRegionInfo();
            // With no current row, the dialog starts from sender 1, port 1, connection 1 at 0,0
            // with a 128 by 128 region.
            if (dataGridView_scanBdInfo.CurrentRow == null)
            {
                _scanBoardRegionInfo.SenderIndex = 1;
                _scanBoardRegionInfo.PortIndex = 1;
                _scanBoardRegionInfo.ConnectIndex = 1;
                _scanBoardRegionInfo.X = 0;
                _scanBoardRegionInfo.Y = 0;
                _scanBoardRegionInfo.Width = 128;
                _scanBoardRegionInfo.Height = 128;
            }
            else
            {
                // Otherwise, the selected row's own bound object is handed to the dialog as the
                // starting values; the completion handler clones what the dialog returns before
                // adding it.
                _scanBoardRegionInfo = (ScanBoardRegionInfo)_dgvSource[dataGridView_scanBdInfo.CurrentRow.Index];
            }

            // Row index -1 marks an add, so the duplicate check in the completion handler compares
            // against every row.
            Frm_ComplexSetting _frmSetting = new Frm_ComplexSetting(_scanBoardRegionInfo, Frm_ComplexSetting.ComplexSettingType.Add, -1, SenderProp.LoadSelect);
            _frmSetting.HWDeviceType = _hwDeviceType;
            _frmSetting.PortDic = PortDic;
            // The completion handler is attached only for the modal call and detached as soon as
            // ShowDialog returns.
            _frmSetting.ComplexSettingCompelete += frmSetting_ComplexSettingCompelete;
            _frmSetting.ShowDialog();
            _frmSetting.ComplexSettingCompelete -= frmSetting_ComplexSettingCompelete;
        }
        /// <summary>
        /// 编辑板卡扫描信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_editScanBoard_Click(object sender, EventArgs e)
        {
            string szMsg = string.Empty;

            // Edit needs a current row and only warns without one.
            if (dataGridView_scanBdInfo.CurrentRow == null)
            {
                if (!CustomTransform.GetLanguageString("ChooseEditRow", _hsLangTable, out szMsg))
                {
                    szMsg = "请选择要编辑的行！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            int _dgvSource_index = dataGridView_scanBdInfo.CurrentRow.Index;
            // The row index goes into the dialog and comes back as SettingRowIndex, so the
            // duplicate check skips this row and the update targets it.
            Frm_ComplexSetting _frmSetting = new Frm_ComplexSetting((ScanBoardRegionInfo)_dgvSource[_dgvSource_index], Frm_ComplexSetting.ComplexSettingType.Edit, _dgvSource_index, SenderProp.LoadSelect);
            _frmSetting.HWDeviceType = _hwDeviceType;
            _frmSetting.PortDic = PortDic;
            _frmSetting.ComplexSettingCompelete += frmSetting_ComplexSettingCompelete;
            _frmSetting.ShowDialog();
            _frmSetting.ComplexSettingCompelete -= frmSetting_ComplexSettingCompelete;
        }
        /// <summary>
        /// 显示扫描信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool frmSetting_ComplexSettingCompelete(object sender, Frm_ComplexSetting.ComplexSettingCompleteEventArgs e)
        {
            // Returns false to reject the entry, leaving grid and canvas unchanged, and true once
            // the row and rectangle have been added or updated.
            if (e.SettingType == Frm_ComplexSetting.ComplexSettingType.Add)//添加
            {
                ScanBoardRegionInfo temp = (ScanBoardRegionInfo)e.ScanBdRegionInfo.Clone();

                // -1 skips no row, so any existing row with the same sender/port/connection triple
                // rejects the addition.
                if (CheckLEDDisplayInfoExist(temp, -1))
                {
                    return false;
                }

                // 设为冗余检测: 是否允许添加
                if (CheckScrReduInfoConflict((byte)(temp.SenderIndex - 1), (byte)(temp.PortIndex - 1)))
                {
                    return false;
                }

                // A second clone is stored in the binding list, so the bound row and temp, which
                // feeds the rectangle, are separate objects.
                _dgvSource.Add((ScanBoardRegionInfo)e.ScanBdRegionInfo.Clone());


                Rectangle region = new Rectangle(temp.X, temp.Y, temp.Width, temp.Height);
                string name = GetNameStr(temp.SenderIndex, temp.PortIndex, temp.ConnectIndex, temp.Width, temp.Height);
                // Zoom is reapplied before adding, so the new rectangle is placed at the current
                // scale.
                dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100.0f;
                dragRectangleGridLayout_Screen.AddGrid(name, temp.SenderIndex, temp.PortIndex, temp.ConnectIndex, temp.TagInfo, temp.TagInfoColor, region, null);
            }
            else//编辑
            {
                ScanBoardRegionInfo temp = (ScanBoardRegionInfo)e.ScanBdRegionInfo.Clone();
                // Skips the edited row itself, so saving unchanged keys is not reported as a
                // duplicate.
                if (CheckLEDDisplayInfoExist(temp, e.SettingRowIndex))
                {
                    return false;
                }

                // 设为冗余检测: 是否允许修改
                if (CheckScrReduInfoConflict((byte)(temp.SenderIndex - 1), (byte)(temp.PortIndex - 1)))
                {
                    return false;
                }

                ScanBoardRegionInfo _dgvSourceTemp = (ScanBoardRegionInfo)_dgvSource[e.SettingRowIndex];
                // CopyTo overwrites the existing bound object in place, so the binding keeps the
                // same item at the same position.
                e.ScanBdRegionInfo.CopyTo(_dgvSourceTemp);

                // Updates the canvas rectangle at the canvas's selected index, which matches the
                // edited row only while grid and canvas selection are in step.
                dragRectangleGridLayout_Screen.SetGridInfo(dragRectangleGridLayout_Screen.SelectedGridIndex, GetNameStr(_dgvSourceTemp.SenderIndex, _dgvSourceTemp.PortIndex, _dgvSourceTemp.ConnectIndex, _dgvSourceTemp.Width, _dgvSourceTemp.Height), _dgvSourceTemp.SenderIndex, _dgvSourceTemp.PortIndex, _dgvSourceTemp.ConnectIndex, _dgvSourceTemp.X, _dgvSourceTemp.Y, new Size(_dgvSourceTemp.Width, _dgvSourceTemp.Height), null);
                dragRectangleGridLayout_Screen.InvallidateDraw();
            }
            // Sorting may move the changed row, so the row is then found again by its index triple
            // and reselected before the grid refreshes.
            SortTempList();
            GetGridViewPosition(e.ScanBdRegionInfo);
            _dgvSource.ResetBindings(false);
            return true;
        }

        /// <summary>
        /// Checks one edited cell. Text must be non-empty. Logical column 0 must be 1..20, column 1
        /// from 1 to the sender's port count, column 2 from 1 to 1024, and X/Y up to 32767. Width
        /// times height must not exceed MAX_SCANNER_AREA. Key changes must also be unique and free
        /// of redundancy conflicts. A failure warns, cancels the edit and keeps focus in the cell.
        /// </summary>
        private void dataGridView_scanBdInfo_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            #region 输入合理性检验
            int headerIndex = e.ColumnIndex;
            if (_hwDeviceType == NSCardType.NS_4K)
            {
                // Maps the visible column to its logical position; on NS_4K the visible column 0
                // is the connection column, logical 2.
                headerIndex += 2;
            }
            string formattedValue = e.FormattedValue.ToString();
            string szMsg = string.Empty;

            // An empty value is rejected before any column-specific rule is applied.
            if (formattedValue == string.Empty || formattedValue == null)
            {
                if (!CustomTransform.GetLanguageString("NoNullValue", _hsLangTable, out szMsg))
                {
                    szMsg = "输入值不能为空!";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIconType.Warning);
                dataGridView_scanBdInfo.CancelEdit();
                e.Cancel = true;
                return;
            }

            if (headerIndex == 0)
            {
                byte maxSenderIndex = 0;
                // Accepts only a byte from 1 to 20; "0", "21" and non-numbers are all rejected
                // with the range in the message.
                if (!byte.TryParse(formattedValue, out maxSenderIndex) || maxSenderIndex <= 0 || maxSenderIndex > 20)
                {
                    string szMaxValRange = string.Empty;
                    if (!CustomTransform.GetLanguageString("FormatError", _hsLangTable, out szMsg))
                    {
                        szMsg = "输入值格式错误！";
                    }
                    if (!CustomTransform.GetLanguageString("ValueRange", _hsLangTable, out szMaxValRange))
                    {
                        szMaxValRange = "输入值范围：";
                    }
                    szMsg += "(" + szMaxValRange + "1~20)";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }
            else if (headerIndex == 1)
            {
                byte SenderIndex = 0;
                // The port range depends on the row's sender; if the sender cell is empty or not a
                // byte, the method returns here and every later check for this edit is skipped.
                object SenderIndex_obj = dataGridView_scanBdInfo[0, e.RowIndex].Value;
                if (SenderIndex_obj == null || string.IsNullOrEmpty(SenderIndex_obj.ToString()) || !byte.TryParse(SenderIndex_obj.ToString(), out SenderIndex))
                {
                    return;
                }
                // 异步发送卡 端口数动态计算
                int MaxNetInterfaceCount = 0;
                // PortDic is keyed by the 0-based sender, so grid sender 2 looks up key 1; when it
                // has no entry, the device type's port count, adjusted for LoadSelect when
                // SenderProp is set, is used instead.
                if (PortDic != null && PortDic.Count > 0 && PortDic.ContainsKey(SenderIndex - 1))
                {
                    MaxNetInterfaceCount = PortDic[SenderIndex - 1];
                }
                else
                {
                    MaxNetInterfaceCount = CustomTransform.GetPortNumber(_hwDeviceType);
                    if (SenderProp != null)
                    {
                        MaxNetInterfaceCount = CustomTransform.UpdatePortCount(MaxNetInterfaceCount, _hwDeviceType, SenderProp.LoadSelect);
                    }
                }
                byte maxPortIndex = 0;
                // Accepts 1..MaxNetInterfaceCount; for example, with 4 ports, "5" is rejected, and
                // with a count of 0 every value is rejected.
                if (!byte.TryParse(formattedValue, out maxPortIndex) || maxPortIndex <= 0 || maxPortIndex > MaxNetInterfaceCount)
                {
                    string szMaxValRange = string.Empty;
                    if (!CustomTransform.GetLanguageString("FormatError", _hsLangTable, out szMsg))
                    {
                        szMsg = "输入值格式错误！";
                    }
                    if (!CustomTransform.GetLanguageString("ValueRange", _hsLangTable, out szMaxValRange))
                    {
                        szMaxValRange = "输入值范围：";
                    }
                    szMsg += string.Format("(" + szMaxValRange + "1~{0})", MaxNetInterfaceCount);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }

            if (headerIndex == 2)
            {
                ushort maxConnectIndex = 0;
                // Connection index must be a ushort from 1 to 1024.
                if (!ushort.TryParse(formattedValue, out maxConnectIndex) || maxConnectIndex <= 0 || maxConnectIndex > 1024)
                {
                    string szMaxValRange = string.Empty;
                    if (!CustomTransform.GetLanguageString("FormatError", _hsLangTable, out szMsg))
                    {
                        szMsg = "输入值格式错误！";
                    }
                    if (!CustomTransform.GetLanguageString("ValueRange", _hsLangTable, out szMaxValRange))
                    {
                        szMaxValRange = "输入值范围：";
                    }
                    szMsg += "(" + szMaxValRange + "1~1024)";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }

            /// 检查重复 (未编辑前数值根据坐标有关, 允许修改以下括号内的信息.)
            if (headerIndex >= 0 && headerIndex < 3)
            {
                // Assembles the key triple from the edited text plus the row's other key cells, so
                // the duplicate and redundancy checks see the value as it would be after the edit.
                ScanBoardRegionInfo _scanBoardRegionInfo = new ScanBoardRegionInfo();

                // The edited column is recognised by header text; the other key cells are read
                // with Byte.Parse and UInt16.Parse, which throw if those cells hold non-numeric
                // text.
                if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[0])//发送卡序号
                {
                    _scanBoardRegionInfo.SenderIndex = Byte.Parse(e.FormattedValue.ToString());
                    _scanBoardRegionInfo.PortIndex = Byte.Parse(dataGridView_scanBdInfo[1, e.RowIndex].Value.ToString());
                    _scanBoardRegionInfo.ConnectIndex = UInt16.Parse(dataGridView_scanBdInfo[2, e.RowIndex].Value.ToString());
                }
                else if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[1])//网口序号
                {
                    _scanBoardRegionInfo.SenderIndex = Byte.Parse(dataGridView_scanBdInfo[0, e.RowIndex].Value.ToString());
                    _scanBoardRegionInfo.PortIndex = Byte.Parse(e.FormattedValue.ToString());
                    _scanBoardRegionInfo.ConnectIndex = UInt16.Parse(dataGridView_scanBdInfo[2, e.RowIndex].Value.ToString());
                }
                else if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[2])//接收卡序号
                {
                    // On NS_4K there are no sender or port columns, so the key is built with fixed
                    // sender 1 and port 1.
                    if (_hwDeviceType == NSCardType.NS_4K)
                    {
                        _scanBoardRegionInfo.SenderIndex = 1;
                        _scanBoardRegionInfo.PortIndex = 1;
                    }
                    else
                    {
                        _scanBoardRegionInfo.SenderIndex = Byte.Parse(dataGridView_scanBdInfo[0, e.RowIndex].Value.ToString());
                        _scanBoardRegionInfo.PortIndex = Byte.Parse(dataGridView_scanBdInfo[1, e.RowIndex].Value.ToString());
                    }
                    _scanBoardRegionInfo.ConnectIndex = UInt16.Parse(e.FormattedValue.ToString());
                }


                // Passing the row index skips the row being edited, so only a collision with
                // another row cancels the edit.
                if (CheckLEDDisplayInfoExist(_scanBoardRegionInfo, e.RowIndex))
                {
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }
                // 设为冗余检测: 是否允许修改
                if (CheckScrReduInfoConflict((byte)(_scanBoardRegionInfo.SenderIndex - 1), (byte)(_scanBoardRegionInfo.PortIndex - 1)))
                {
                    // A redundancy conflict also detaches the validator inside
                    // CheckScrReduInfoConflict, so it stays off until the next cell click.
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }

            // Covers logical columns 3 to 6: X, Y, width and height.
            if (headerIndex >= 3 && headerIndex <= _scannerBdListHeadNames.Length)
            {
                ushort position = 0;
                string szMaxValRange;
                // Anything that is not a ushort, such as a negative number or a value above 65535,
                // is rejected here.
                if (!ushort.TryParse(formattedValue, out position))
                {
                    if (!CustomTransform.GetLanguageString("FormatError", _hsLangTable, out szMsg))
                    {
                        szMsg = "输入值格式错误！";
                    }

                    if (!CustomTransform.GetLanguageString("ValueRange", _hsLangTable, out szMaxValRange))
                    {
                        szMaxValRange = "输入值范围：";
                    }
                    szMsg += "(" + szMaxValRange + "1~32767)";

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }

                ushort checkWidth = 0;
                ushort checkHeight = 0;

                // Width and height are the last two columns in both layouts, so the unedited one
                // is read from its fixed position at the end of the row.
                if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[5])//宽度
                {
                    checkWidth = UInt16.Parse(e.FormattedValue.ToString());
                    checkHeight = UInt16.Parse(dataGridView_scanBdInfo[dataGridView_scanBdInfo.Columns.Count - 1, e.RowIndex].Value.ToString());
                }
                else if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[6])//高度
                {
                    checkWidth = UInt16.Parse(dataGridView_scanBdInfo[dataGridView_scanBdInfo.Columns.Count - 2, e.RowIndex].Value.ToString());
                    checkHeight = UInt16.Parse(e.FormattedValue.ToString());
                }
                else if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[3] || dataGridView_scanBdInfo.Columns[e.ColumnIndex].HeaderText == _scannerBdListHeadNames[4])
                {
                    // X and Y above 32767 are rejected; for these columns checkWidth and
                    // checkHeight stay 0, so the area test below passes.
                    if (UInt16.Parse(e.FormattedValue.ToString()) > 32767)
                    {
                        if (!CustomTransform.GetLanguageString("FormatError", _hsLangTable, out szMsg))
                        {
                            szMsg = "输入值格式错误！";
                        }
                        if (!CustomTransform.GetLanguageString("ValueRange", _hsLangTable, out szMaxValRange))
                        {
                            szMaxValRange = "输入值范围：";
                        }
                        szMsg += "(" + szMaxValRange + "1~32767)";

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        dataGridView_scanBdInfo.CancelEdit();
                        e.Cancel = true;
                        return;
                    }

                }

                // Example: editing width to 128 with a height of 128 gives 16384, which is then
                // compared against MAX_SCANNER_AREA.
                if (checkWidth * checkHeight > SyveTra.GigabitSystem.Common.MaxValue.MAX_SCANNER_AREA)
                {
                    if (!CustomTransform.GetLanguageString("ScanerSumPixOverFlow", _hsLangTable, out szMsg))
                    {
                        szMsg = "接收卡的总像素点超出了最大值192 * 192!";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, "Error", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    dataGridView_scanBdInfo.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }

            // After an edit passes, the validator detaches itself, so each cell click arms
            // validation for one edit.
            if (_isSelectItem)
            {
                dataGridView_scanBdInfo.CellValidating -= new DataGridViewCellValidatingEventHandler(dataGridView_scanBdInfo_CellValidating);
                _isSelectItem = false;
            }
            #endregion 输入合理性检验

        }
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_deleteScanBoard_Click(object sender, EventArgs e)
        {
            string szMsg = string.Empty;

            // Delete needs a current row and only informs without one.
            if (dataGridView_scanBdInfo.CurrentRow == null)
            {
                if (!CustomTransform.GetLanguageString("ChooseDeleteRow", _hsLangTable, out szMsg))
                {
                    szMsg = "请选择要删除的行！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            if (!CustomTransform.GetLanguageString("SureToDeleteRow", _hsLangTable, out szMsg))
            {
                szMsg = "确定删除这一行数据？";
            }

            // Any answer other than OK leaves everything unchanged.
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }

            // Removes the canvas rectangle at the canvas selection and the grid row at the current
            // row, which are the same entry only while the two selections are in step.
            dragRectangleGridLayout_Screen.RemoveGrid(dragRectangleGridLayout_Screen.SelectedGridIndex);

            _dgvSource.RemoveAt(dataGridView_scanBdInfo.CurrentRow.Index);
            // Once the last row is gone, the canvas is cleared completely and redrawn.
            if (dataGridView_scanBdInfo.Rows != null && dataGridView_scanBdInfo.Rows.Count == 0)
            {
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                dragRectangleGridLayout_Screen.InvallidateDraw();
            }
            _dgvSource.ResetBindings(false);
        }

        private void crystalButton_clearScanBoard_Click(object sender, EventArgs e)
        {
            string szMsg = string.Empty;

            if (!CustomTransform.GetLanguageString("SureToClearRows", _hsLangTable, out szMsg))
            {
                szMsg = "确定清空接收卡的信息？";
            }

            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szMsg, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }
            // After confirmation, empties the binding list and every canvas rectangle together.
            _dgvSource.Clear();
            dragRectangleGridLayout_Screen.DeleteAllGrid();
            dragRectangleGridLayout_Screen.InvallidateDraw();
            _dgvSource.ResetBindings(false);
        }

        /// <summary>
        /// 将界面数据转化为LED数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateValueToLedInfo()
        {
            // Returns false only when the stored list is null; an empty grid writes an empty list
            // and returns true.
            if (_ledDisplayInfo.ScanBoardRegionInfoList == null)
            {
                return false;
            }
            // Rebuilds the stored list from clones of the bound rows, shifting each index down by
            // 1; row 1-2-3 is stored as 0-1-2, and a 0 would become 255 through the byte cast in
            // an unchecked context.
            _ledDisplayInfo.ScanBoardRegionInfoList.Clear();
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo _temp = (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[i]).Clone();
                _temp.SenderIndex = (byte)(_temp.SenderIndex - 1);
                _temp.PortIndex = (byte)(_temp.PortIndex - 1);
                _temp.ConnectIndex = (ushort)(_temp.ConnectIndex - 1);
                _ledDisplayInfo.ScanBoardRegionInfoList.Add(_temp);
            }
            return true;
        }

        /// <summary>
        /// Stores both tables in the shared static fields, then replaces header names, tooltips,
        /// menu texts, virtual-mode names, tag names and canvas labels wherever a key is found.
        /// </summary>
        public bool UpdateLanguage(Hashtable hsLangTable, Hashtable hsProxyLangTable)
        {
            _hsLangTable = hsLangTable;
            _hsProtocalTable = hsProxyLangTable;
            string comStr = string.Empty;

            if (CustomTransform.GetLanguageString("SenderIndex", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[0] = comStr;
            }
            if (CustomTransform.GetLanguageString("NetPortIndex", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[1] = comStr;
            }
            if (CustomTransform.GetLanguageString("ScannerIndex", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[2] = comStr;
            }
            if (CustomTransform.GetLanguageString("StartX", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[3] = comStr;
            }
            if (CustomTransform.GetLanguageString("StartY", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[4] = comStr;
            }
            if (CustomTransform.GetLanguageString("Width", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[5] = comStr;
            }
            if (CustomTransform.GetLanguageString("Height", hsLangTable, out comStr))
            {
                _scannerBdListHeadNames[6] = comStr;
            }
            //ToolTip显示
            if (CustomTransform.GetLanguageString("chk_IsEnableSync_ToolTip", hsLangTable, out comStr))
            {
                toolTip1.SetToolTip(this.chk_IsEnableSync, comStr);
            }
            if (CustomTransform.GetLanguageString("lb_ScreenTotalSize_ToolTip", hsLangTable, out comStr))
            {
                toolTip1.SetToolTip(this.lb_ScreenTotalSize, comStr);
            }

            for (int i = 0; i < dataGridView_scanBdInfo.Columns.Count; i++)
            {
                // On NS_4K the five visible columns take header names from position 2 onwards,
                // matching the logical mapping used in validation.
                if (_hwDeviceType == NSCardType.NS_4K)
                {
                    dataGridView_scanBdInfo.Columns[i].HeaderText = _scannerBdListHeadNames[i + 2];
                }
                else
                {
                    dataGridView_scanBdInfo.Columns[i].HeaderText = _scannerBdListHeadNames[i];
                }
            }

            if (CustomTransform.GetLanguageString("Add", hsLangTable, out comStr))
            {
                ToolStripMenuItem_Add.Text = comStr;
            }
            if (CustomTransform.GetLanguageString("Edit", hsLangTable, out comStr))
            {
                ToolStripMenuItem_Edit.Text = comStr;
            }
            if (CustomTransform.GetLanguageString("Delete", hsLangTable, out comStr))
            {
                ToolStripMenuItem_Delete.Text = comStr;
            }
            UpdateComboBoxLaguage(hsLangTable, hsProxyLangTable);
            ChangeComboBoxtagLug();
            string szWidth;
            string szHeight;
            if (!CustomTransform.GetLanguageString("Width", hsLangTable, out szWidth))
            {
                szWidth = "宽度Width";
            }
            if (!CustomTransform.GetLanguageString("Height", hsLangTable, out szHeight))
            {
                szHeight = "高度Height";
            }
            // Gives the canvas the translated width and height words for its rectangle labels,
            // with the built-in texts as fallback.
            this.dragRectangleGridLayout_Screen.InvaChangeNameShow(szWidth, szHeight);
            return true;
        }

        /// <summary>
        /// Scans every bound row except curIndex and, at the first row with the same sender, port
        /// and connection, warns and returns true; with curIndex -1 no row is skipped.
        /// </summary>
        private bool CheckLEDDisplayInfoExist(ScanBoardRegionInfo scanBoardInfo, int curIndex)
        {
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                if (i == curIndex)
                {
                    continue;
                }
                ScanBoardRegionInfo _temp = (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[i]).Clone();
                if (_temp != null)
                {
                    if (_temp.SenderIndex == scanBoardInfo.SenderIndex && _temp.PortIndex == scanBoardInfo.PortIndex && _temp.ConnectIndex == scanBoardInfo.ConnectIndex)
                    {
                        string szCheckLEDDisplayInfoExist = "";
                        if (!CustomTransform.GetLanguageString("LEDDisplayInfoExist", _hsLangTable, out szCheckLEDDisplayInfoExist))
                        {
                            szCheckLEDDisplayInfoExist = "信息已经存在，不允许重复";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, szCheckLEDDisplayInfoExist, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return true;
                    }
                }
            }
            return false;
        }

        private void dataGridView_scanBdInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on row or column headers are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            // Attaches the validator once per armed edit; the flag prevents attaching it twice
            // when cells are clicked again before validation runs.
            if (!_isSelectItem)
            {
                _isSelectItem = true;

                this.dataGridView_scanBdInfo.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridView_scanBdInfo_CellValidating);
            }
            // Opens the editor straight away without selecting its text.
            dataGridView_scanBdInfo.BeginEdit(false);
        }
        /// <summary>
        /// 改变大小的时候，列重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_scanBdInfo_SizeChanged(object sender, EventArgs e)
        {
            // Shares the width out evenly and gives the remainder to the last column; the designer
            // width 284 with 7 columns gives (284 - 4 - 10) / 7 = 38 each, and the last column
            // gets 284 - 4 - 38 * 6 - 2 = 50.
            int columNum = dataGridView_scanBdInfo.Columns.Count;
            dataGridView_scanBdInfo.RowHeadersWidth = 4;
            if (columNum != 0)
            {
                int width = (dataGridView_scanBdInfo.Width - dataGridView_scanBdInfo.RowHeadersWidth - 10) / columNum;

                for (int i = 0; i < columNum; i++)
                {
                    if (i == columNum - 1)//最后一列
                    {
                        width = (dataGridView_scanBdInfo.Width - dataGridView_scanBdInfo.RowHeadersWidth - width * i - 2);
                    }
                    dataGridView_scanBdInfo.Columns[i].Width = width;
                }
            }
        }

        private void ToolStripMenuItem_Add_Click(object sender, EventArgs e)
        {
            // The menu items reuse the button handlers, which ignore their arguments.
            this.crystalButton_addScanBoard_Click(null, null);
        }

        private void ToolStripMenuItem_Edit_Click(object sender, EventArgs e)
        {
            this.crystalButton_editScanBoard_Click(null, null);
        }

        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            this.crystalButton_deleteScanBoard_Click(null, null);
        }

        private void dataGridView_scanBdInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // Right click only: no menu appears on the current cell itself, and otherwise it
            // appears only over a row that is already selected.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = dataGridView_scanBdInfo.HitTest(e.X, e.Y);
                if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                {
                    if (hitTest.RowIndex == dataGridView_scanBdInfo.CurrentCell.RowIndex && hitTest.ColumnIndex == dataGridView_scanBdInfo.CurrentCell.ColumnIndex)
                    {
                        return;
                    }
                    if (dataGridView_scanBdInfo.Rows[hitTest.RowIndex].Selected)
                    {
                        contextMenuStrip.Show(dataGridView_scanBdInfo, e.Location);
                    }
                }
            }
        }

        private void comboBox_VirtualType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView_scanBdInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Tints the editor while a cell is being edited.
            e.CellStyle.BackColor = _cellInputBackColor;
        }

        /// <summary>
        /// w发送卡号和端口冲突会将背景设成红色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_scanBdInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours cells from the bound item's values: a port above the sender's port count or
            // a sender above HWSenderCount turns red, other checked cells turn white.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                ScanBoardRegionInfo ds = (ScanBoardRegionInfo)_dgvSource[e.RowIndex];
                if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].Name == "PortIndex")
                {
                    byte portindex = 0;
                    object o = dataGridView_scanBdInfo[e.ColumnIndex, e.RowIndex].Value;
                    // A port cell that is empty or not a byte is marked red straight away.
                    if (o == null || string.IsNullOrEmpty(o.ToString()) || !byte.TryParse(o.ToString(), out portindex))
                    {
                        e.CellStyle.BackColor = Color.Red;
                        return;
                    }

                    int maxPort = 0;
                    // Uses the same port-count rule as validation: PortDic by 0-based sender
                    // first, otherwise the device count adjusted for LoadSelect.
                    if (PortDic != null && PortDic.Count > 0 && PortDic.ContainsKey(ds.SenderIndex - 1))
                    {
                        maxPort = PortDic[ds.SenderIndex - 1];
                    }
                    else
                    {
                        maxPort = CustomTransform.GetPortNumber(_hwDeviceType);
                        if (SenderProp != null)
                        {
                            maxPort = CustomTransform.UpdatePortCount(maxPort, _hwDeviceType, SenderProp.LoadSelect);
                        }
                    }

                    // Example: with 4 ports available, a row with port 5 shows red.
                    if (ds.PortIndex > maxPort)
                    {
                        e.CellStyle.BackColor = Color.Red;
                        return;
                    }
                    e.CellStyle.BackColor = Color.White;
                }

                if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].Name == "SenderIndex")
                {
                    // Senders above Form_LEDScreenConfig.HWSenderCount are marked red.
                    if (ds.SenderIndex > Form_LEDScreenConfig.HWSenderCount)
                    {
                        e.CellStyle.BackColor = Color.Red;
                        return;
                    }
                    e.CellStyle.BackColor = Color.White;
                }
            }
        }
        private void button_VirtualMode_Click(object sender, EventArgs e)
        {
            int i;
            // Releases the current slot images, looked up by keys 0 up to Count - 1, before the
            // dialog opens.
            if (_imageList != null)
            {
                for (i = 0; i < _imageList.Count; i++)
                {
                    _imageList[i].Dispose();
                }
            }
            // The dialog is seeded with the stored map, picture style and mode, and is disposed
            // when the using block ends.
            using (_frmVirtualMode = new Frm_VirtualMode(_ledDisplayInfo.ScrAdjustParams.VirtualMap, _pictureStyleType, _ledDisplayInfo.VirtualMode))
            {
                _frmVirtualMode.StartPosition = FormStartPosition.CenterParent;
                _frmVirtualMode.ShowInTaskbar = false;
                // Only OK copies the chosen mode, map, picture and style back into the control and
                // the info.
                if (_frmVirtualMode.ShowDialog() == DialogResult.OK)
                {
                    _virtualModeType = _frmVirtualMode.VirtualMode;
                    _ledDisplayInfo.VirtualMode = _frmVirtualMode.VirtualMode;
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = _frmVirtualMode.VirtualMap;
                    _image = _frmVirtualMode.pixture;
                    _pictureStyleType = _frmVirtualMode.pictureStyleType;
                    // The new map is decoded into a slot order before the images are loaded.
                    _displaySeriationList = IntToVirtualMap(_ledDisplayInfo.ScrAdjustParams.VirtualMap);

                    // Images for all decoded slots are loaded first; three- and two-slot styles
                    // then drop the value 3 from the list.
                    AddImageList(_displaySeriationList);
                    if (_pictureStyleType != PictureStyleType.Four)
                    {
                        if (_displaySeriationList.Count > 3)
                        {
                            _displaySeriationList.Remove(3);
                        }
                    }
                    _exchangePicture_UC = new UCExchangePicture();
                    _exchangePictureData = new ExchangePictureData();
                    _exchangePictureData.PictureDataList = _imageList;
                    _exchangePictureData.PictureStyle = _pictureStyleType;
                    _exchangePicture_UC.ExchangeIcon = _exchangeIcon;
                    for (int i2 = 0; i2 < _displaySeriationList.Count; i2++)
                    {
                        _exchangePictureData.DisplaySeriationList.Add(_displaySeriationList[i2]);
                    }
                    _exchangePicture_UC.SetDisplayUCData(_exchangePictureData);
                    button_VirtualMode.BackgroundImage = _exchangePicture_UC.GetThumbnailImage_UC();
                    button_VirtualMode.BackgroundImageLayout = ImageLayout.Stretch;
                    // Releases the slot images after the thumbnail has been taken from the picture
                    // control.
                    if (_imageList != null)
                    {
                        for (i = 0; i < _imageList.Count; i++)
                        {
                            _imageList[i].Dispose();
                        }
                    }
                }
            }
        }

        private void checkBox_IsUseVirtual_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the mode button; the stored mode is changed by the Click
            // handler.
            if (checkBox_IsUseVirtual.Checked == false)
            {
                button_VirtualMode.Enabled = false;
            }
            else
            {
                button_VirtualMode.Enabled = true;
            }
        }

        /// <summary>
        /// Click is raised only by the user, so the programmatic Checked changes in
        /// LoadLEDDisplayInfo do not alter the stored mode.
        /// </summary>
        private void checkBox_IsUseVirtual_Click(object sender, EventArgs e)
        {
            if (checkBox_IsUseVirtual.Checked == false)
            {
                _ledDisplayInfo.VirtualMode = VirtualModeType.VirtualNon;
                button_VirtualMode.Enabled = false;
            }
            else
            {
                // Turning virtual mode on with no earlier mode picks three-light with map 0xE4,
                // which IntToVirtualMap decodes to [0, 1, 2, 3]; otherwise the remembered mode is
                // restored.
                if (_virtualModeType == VirtualModeType.VirtualNon)
                {
                    _ledDisplayInfo.VirtualMode = VirtualModeType.VirtualThree;
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = 0xe4;
                }
                else
                {
                    _ledDisplayInfo.VirtualMode = _virtualModeType;
                }
                button_VirtualMode.Enabled = true;
            }
        }


        private void AddImageList(List<int> displaySeriationList)
        {
            // Releases the previous images, looked up by keys 0 up to Count - 1, before the
            // dictionary is emptied.
            if (_imageList != null)
            {
                for (int i = 0; i < _imageList.Count; i++)
                {
                    _imageList[i].Dispose();
                }
            }
            _imageList.Clear();
            _pathName = _imagePath + "\\" + "Refresh" + ".png";
            for (int i = 0; i < displaySeriationList.Count; i++)
            {
                // Maps slot values to files: 0 red, 1 green, 2 blue, 3 VRed; other values are
                // skipped, and a repeated value makes Dictionary.Add throw ArgumentException.
                switch (displaySeriationList[i])
                {
                    case 0:
                         _imageList.Add(0, Image.FromFile(_imagePath + "\\" + "Red" + ".png"));
                        break;
                    case 1:
                        _imageList.Add(1, Image.FromFile(_imagePath + "\\" + "Green" + ".png"));
                        break;
                    case 2:
                        _imageList.Add(2, Image.FromFile(_imagePath + "\\" + "Blue" + ".png"));
                        break;
                    case 3:
                        _imageList.Add(3, Image.FromFile(_imagePath + "\\" + "VRed" + ".png"));
                        break;
                    default:
                        break;
                }
            }
            // The exchange icon is disposed and loaded again on each call.
            if (_exchangeIcon != null)
            {
                _exchangeIcon.Dispose();
            }
            _exchangeIcon = Image.FromFile(_pathName);
        }

        //VirtualMap int转换成list集合
        //设置：拿到需要扫描模块号连续存储到List集合中
        private List<int> IntToVirtualMap(int virtualMap)
        {
            List<int> seriationList = new List<int>();
            int[] seriationTemp = new int[4];
            // Field i (two bits at position 2i) names the slot that takes value i, which inverts
            // the map; for example, 0x1B gives fields 3, 2, 1, 0 and the list [3, 2, 1, 0]. If two
            // fields are equal, the later write wins and the untouched slot keeps 0.
            for (int i = 0; i < 4; i++)
            {
                int a = (virtualMap >> (i * 2)) & 0x03;//居然有54321这种虚拟效果,所以只能用int数组做下标
                seriationTemp[a] = i;
            }
            for (int i = 0; i < 4; i++)
            {
                seriationList.Add(seriationTemp[i]);
            }
            return seriationList;
        }

        private void checkBox_Distribute_CheckedChanged(object sender, EventArgs e)
        {
            // Checked allows 64 ports; unchecked falls back to the configured hardware port count,
            // and the state is mirrored into IsDistribute.
            if (checkBox_Distribute.Checked)
            {
                _hWPortCount = 64;
            }
            else
            {
                _hWPortCount = Form_LEDScreenConfig.HWPortCount;
            }
            IsDistribute = checkBox_Distribute.Checked;
        }

        private void UC_LEDScreen_Complex_Load(object sender, EventArgs e)
        {
            // Builds the columns, copies IsDistribute into its checkbox, then sets isFormLoad so
            // the next LEDDisplayInf assignment shifts the stored indices to 1-based.
            InitFormControl();
            checkBox_Distribute.Checked = IsDistribute;
            isFormLoad = true;
            // Removes the validator the designer attached, so cell validation starts only after a
            // cell click.
            dataGridView_scanBdInfo.CellValidating -= new DataGridViewCellValidatingEventHandler(dataGridView_scanBdInfo_CellValidating);
            this.MouseWheel += new MouseEventHandler(HScrollBar_zoom_MouseWheel);
            // Ctrl state comes from the parent form's key events, so wheel zoom depends on the
            // form delivering them; skipped when the control has no form yet.
            Form _form = this.FindForm();
            if (_form != null)
            {
                _form.KeyDown += new KeyEventHandler(UC_LEDScreen_Complex_KeyDown);
                _form.KeyUp += new KeyEventHandler(UC_LEDScreen_Complex_KeyUp);
            }
            // Applies the reload-display restrictions once the controls exist.
            HideCtrl_UC_LEDScreen_Complex(this._isPingBossReloadShow);
        }


        private void HScrollBar_zoom_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only zooms while Ctrl is held. Wheel up lowers the bar by 1, not below 30, and wheel
            // down raises it by 1, not above 200; for example, 50 becomes 51, and the scale
            // becomes 0.51.
            if (isDoCtrl)
            {
                if (e.Delta > 0)
                {
                    if (hScrollBar1.Value > 30)
                    {
                        hScrollBar1.Value -= 1;
                    }
                }
                else if (e.Delta < 0)
                {
                    if (hScrollBar1.Value < 200)
                    {
                        hScrollBar1.Value += 1;
                    }
                }
                else
                {
                    return;
                }
                hScrollBar1_Scroll(null, null);
            }
        }

        private void UC_LEDScreen_Complex_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed without Ctrl clears the flag as well.
            if (e.Control)
            {
                isDoCtrl = true;
            }
            else
            {
                isDoCtrl = false;
            }
        }

        private void UC_LEDScreen_Complex_KeyUp(object sender, KeyEventArgs e)
        {
            isDoCtrl = false;
        }

        private void checkBox_3DEnable_Click(object sender, EventArgs e)
        {
            // Stores 0xA8 when checked and 0 when unchecked; LoadLEDDisplayInfo compares against
            // the same value, 168.
            if (checkBox_3DEnable.Checked == true)
            {
                _ledDisplayInfo.ScrAdjustParams.ThreeD = (byte)0xA8;
            }
            else
            {
                _ledDisplayInfo.ScrAdjustParams.ThreeD = 0x00;
            }
        }

        private void numberTextBox_TotalW_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking, pressing Return or leaving either box clamps it against its stored
            // default.
            NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
        }
        private void numberTextBox_TotalW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
            }
        }

        private void numberTextBox_TotalW_Leave(object sender, EventArgs e)
        {
            NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
        }

        private void numberTextBox_TotalH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumberTextBox_Total_Validating(numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
            }
        }

        private void numberTextBox_TotalH_Leave(object sender, EventArgs e)
        {
            NumberTextBox_Total_Validating(numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
        }

        /// <summary>
        /// 检测大屏总长与总宽
        /// </summary>
        /// <param name="number"></param>
        /// <param name="defaultValue"></param>
        private void NumberTextBox_Total_Validating(NumberTextBox number, int defaultValue)
        {
            // Empty text becomes the default; numbers below 128 become 128 and numbers above 24576
            // become 24576, so 50 becomes 128; text that is not an integer is left as it is.
            if (string.IsNullOrEmpty(number.Text) || number.Text == "")
            {
                number.Text = defaultValue.ToString();
            }
            int value;
            if (int.TryParse(number.Text, out value))
            {
                if (value < 128)
                {
                    number.Text = "128";
                    value = 128;
                    return;
                }
                else if (value > 24576)
                {
                    number.Text = "24576";
                    value = 24576;
                }
            }
        }

        /// <summary>
        /// 启用同步发送卡的触发条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_IsEnableSync_CheckedChanged(object sender, EventArgs e)
        {
            // The total-size boxes can be edited only while sync is enabled.
            numberTextBox_TotalW.Enabled = chk_IsEnableSync.Checked;
            numberTextBox_TotalH.Enabled = chk_IsEnableSync.Checked;
        }

        /// <summary>
        /// 带载Excel编辑后触发改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_scanBdInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                ushort d = 0;
                byte c = 0;
                // Columns 0 and 1 hold byte values and the others ushort, so the column index is
                // first mapped to the full seven-column layout.
                int headerIndex = e.ColumnIndex;
                if (_hwDeviceType == NSCardType.NS_4K)
                {
                    headerIndex += 2;
                }
                if (headerIndex == 0 || headerIndex == 1)
                {
                    // The unboxing casts succeed only when the cell holds a boxed byte for columns
                    // 0 and 1 and a boxed ushort for the others; any other type throws
                    // InvalidCastException.
                    c = (byte)dataGridView_scanBdInfo[e.ColumnIndex, e.RowIndex].Value;
                }
                else
                {
                    d = (ushort)dataGridView_scanBdInfo[e.ColumnIndex, e.RowIndex].Value;
                }

                // Writes into the binding source's current item rather than the row at e.RowIndex,
                // relying on the edited row being current.
                ScanBoardRegionInfo info = (ScanBoardRegionInfo)_dgvSource.Current;

                if (headerIndex == 0)//发送卡序号
                {
                    info.SenderIndex = c;
                }
                else if (headerIndex == 1)//网口序号
                {
                    info.PortIndex = c;
                }

                if (headerIndex == 2)//接收卡序号
                {
                    info.ConnectIndex = d;
                }
                else if (headerIndex == 3)//起始X
                {
                    info.X = d;
                }
                else if (headerIndex == 4)//起始Y
                {
                    info.Y = d;
                }
                else if (headerIndex == 5)//宽
                {
                    info.Width = d;
                }
                else if (headerIndex == 6)//高
                {
                    info.Height = d;
                }
                // Re-sorts the bound list, reselects the row by its triple, then updates the
                // canvas rectangle at the canvas selection with the new values and label.
                SortTempList();
                GetGridViewPosition(info);
                dragRectangleGridLayout_Screen.SetGridInfo(dragRectangleGridLayout_Screen.SelectedGridIndex, GetNameStr(info.SenderIndex, info.PortIndex, info.ConnectIndex, info.Width, info.Height), info.SenderIndex, info.PortIndex, info.ConnectIndex, info.X, info.Y, new Size(info.Width, info.Height), null);
                dragRectangleGridLayout_Screen.InvallidateDraw();
            }
        }

        private void button_Sign_Click(object sender, EventArgs e)
        {
            // Toggles the tag on the selected rectangle; turning it on takes the colour from the
            // tag list: 0 red, 1 lime green, anything else blue.
            if (dragRectangleGridLayout_Screen.SelectedGridIndex != -1)
            {
                if (dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex].TagInfo == true)
                {
                    dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex].TagInfo = false;
                }
                else
                {
                    dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex].TagInfo = true;
                    if (comboBox_tag.SelectedIndex == 0)
                    {
                        dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex].TagInfo_Color = Color.Red;
                    }
                    else if (comboBox_tag.SelectedIndex == 1)
                    {
                        dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex].TagInfo_Color = Color.LimeGreen;
                    }
                    else
                    {
                        dragRectangleGridLayout_Screen.CurGridInfoList[dragRectangleGridLayout_Screen.SelectedGridIndex].TagInfo_Color = Color.Blue;
                    }
                }
                dragRectangleGridLayout_Screen.InvallidateDraw();
            }
        }

        private void comboBox_tag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indices 0 to 2 change the button image.
            if (comboBox_tag.SelectedIndex == 0)
            {
                button_Sign.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Redtag;
            }
            else if (comboBox_tag.SelectedIndex == 1)
            {
                button_Sign.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Greentag;
            }
            else if (comboBox_tag.SelectedIndex == 2)
            {
                button_Sign.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Bluetag;
            }
        }

        private void checkBox_NotShowLine_CheckedChanged(object sender, EventArgs e)
        {
            // Checked hides the connecting lines between rectangles; the canvas is redrawn either
            // way.
            if (checkBox_NotShowLine.Checked)
            {
                dragRectangleGridLayout_Screen.IsConnectLine = false;
            }
            else
            {
                dragRectangleGridLayout_Screen.IsConnectLine = true;
            }
            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        private void dataGridView_scanBdInfo_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a cell moves the canvas selection to the current row's rectangle.
            GridSlectChangeEventHandle(null, null);
        }

        private void dragRectangleGridLayout_Screen_GridPositonChanged(object sender, DragRectGridMouseEventArgs e)
        {
            // Acts only when the binding source wraps a List<ScanBoardRegionInfo>, as after
            // LoadLEDDisplayInfo; the dragged rectangle's new X/Y go into the row with the same
            // index triple.
            List<ScanBoardRegionInfo> list = _dgvSource.DataSource as List<ScanBoardRegionInfo>;
            if (list != null)
            {
                ScanBoardRegionInfo info = list.Find(item => item.SenderIndex == e.GridInfo.SenderIndex && item.PortIndex == e.GridInfo.PortIndex && item.ConnectIndex == e.GridInfo.ConnectIndex);
                if (info != null)
                {
                    info.X = (ushort)e.GridInfo.Region.X;
                    info.Y = (ushort)e.GridInfo.Region.Y;
                    _dgvSource.ResetBindings(false);
                }
            }
        }

        #region I_UC_LEDScreen 成员

        public bool UpdateLanguage(object[] args)
        {
            // Expects the language table at args[0] and the protocol table at args[1].
            return this.UpdateLanguage((Hashtable)args[0], (Hashtable)args[1]);
        }

        public void SetLedDisplayInfoAux(GraphicsDVIPortInfo graphicsDviInf, ILEDDisplayInfo displayInfo)
        {
            // Ignores both arguments and only marks the next LEDDisplayInf assignment for the
            // 0-based to 1-based shift.
            this.isFormLoad = true;
        }

        public void PreShowSelectDisplay(LEDDisplyType ledDisplayTypeLast, LEDDisplyType ledDisplayTypeNow)
        {
            // Imports only into an empty grid, so rows already entered here are kept when
            // switching back.
            if (this != null && this.IsHasContent == false)
            {
                ILEDDisplayInfo ledDisplayInfo = null;
                // Standard and Normal layouts are first asked to write their UI values into their
                // own info, which is then read from them.
                if (ledDisplayTypeLast == LEDDisplyType.Standard || ledDisplayTypeLast == LEDDisplyType.Normal)
                {
                    (this.Parent.Parent as UC_LEDScreen).UcLedScreenDic.Value[ledDisplayTypeLast].UpdateValueToLedInfo();
                    ledDisplayInfo = (this.Parent.Parent as UC_LEDScreen).UcLedScreenDic.Value[ledDisplayTypeLast].LEDDisplayInf;
                }
                
                if(ledDisplayTypeLast != LEDDisplyType.Multiply)
                {
                    ComplexLEDDisplayInfo tempComplexLEDDisplayInfo = new ComplexLEDDisplayInfo();
                    if (ledDisplayTypeLast == LEDDisplyType.Standard)
                    {
                        // Standard entries are cloned as they are, without the +1 shift applied to
                        // Normal entries; entries with SenderIndex 255 are skipped.
                        Dictionary<string, ScanBoardRegionInfo> scannerInfoList = (((this.Parent.Parent as UC_LEDScreen).UcLedScreenDic.Value[ledDisplayTypeLast]) as UC_LEDScreen_Standard).FindAllScanerInfoList();
                        foreach (var item in scannerInfoList)
                        {
                            if (item.Value.SenderIndex != 255)
                            {
                                tempComplexLEDDisplayInfo.ScanBoardRegionInfoList.Add((ScanBoardRegionInfo)item.Value.Clone());
                            }
                        }
                    }
                    else if (ledDisplayTypeLast == LEDDisplyType.Normal)
                    {
                        // Normal entries are shifted up by 1 to match the grid; a stored 0-0-0
                        // becomes 1-1-1, and SenderIndex 255 entries are skipped.
                        for (int i = 0; i < ledDisplayInfo.ScannerCount; i++)
                        {
                            if (ledDisplayInfo[i].SenderIndex != 255)
                            {
                                ScanBoardRegionInfo _temp = (ScanBoardRegionInfo)ledDisplayInfo[i].Clone();
                                _temp.SenderIndex = (byte)(_temp.SenderIndex + 1);
                                _temp.PortIndex = (byte)(_temp.PortIndex + 1);
                                _temp.ConnectIndex = (ushort)(_temp.ConnectIndex + 1);
                                tempComplexLEDDisplayInfo.ScanBoardRegionInfoList.Add(_temp);
                            }
                        }
                        this.LEDDisplayInf = tempComplexLEDDisplayInfo;
                    }
                    this.isFormLoad = false;//在LEDDisplayInf赋值完成之前不要设置，否则导致SortGridView()执行时ScanBoardRegionInfoList为空#发送卡序号#冲突
                    // Loads the imported list; with isFormLoad cleared, the indices are taken as
                    // they are, with no further shift.
                    this.LEDDisplayInf = tempComplexLEDDisplayInfo;
                }
            }

            //无限级联时，切复杂界面会将标准界面设置成不可用
            UC_LEDScreen_Multiply ucLEDScreenMultiply = this.Parent?.Parent?.Parent?.Parent?.Parent as UC_LEDScreen_Multiply;
            // When a UC_LEDScreen_Multiply is found five Parent levels up, it is told whether the
            // radio button of the layout now shown is checked.
            if (ucLEDScreenMultiply != null)
            {
                ucLEDScreenMultiply.SetLastSettingEnabledValue((this.Parent.Parent as UC_LEDScreen).RadioButtonDic.Value[ledDisplayTypeNow].Checked);
            }
        }

        /// <summary>
        /// 查找当前所有屏下最大最小起始连接序号 
        /// </summary>
        public void GetMaxAndMinConnectIndexInCurrentScreen(
            out Dictionary<string, int> maxConnectIndexList, out Dictionary<string, int> minConnectIndexList)
        {
            // Both dictionaries are always returned empty.
            maxConnectIndexList = new Dictionary<string, int>();

            minConnectIndexList = new Dictionary<string, int>();
        }

        /// <summary>
        ///  设置当前屏下起始连接序号
        /// </summary>
        public void SetStartConnectIndexInCurrentScreen(Dictionary<string, int> maxConnectIndex,
            Dictionary<string, int> minConnectIndexInfo)
        {

        }

        public bool IsHaveDefineScannerRegion()
        {
            // Always returns false.
            return false;
        }

        public bool CorrectLEDScreenDefineScannerRegionInfo()
        {
            // Always returns false.
            return false;
        }

        #endregion

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Writes the grid back first, so the port-load dialog receives the current rows as
            // 0-based indices; demo mode is on when the global setting equals "Demo".
            UpdateValueToLedInfo();
            using (LoadOfPort frm = new LoadOfPort(Form_LEDScreenConfig.LanguageFileName, _ledDisplayInfo, SenderProp, ServerPro, CommPort, SenderSerdesPortInfoDic) { IsDemoMode = Nova.Lct.Framework.Global.Global.ImagequityIsDemo == "Demo" })
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when disposing, then lets the base class
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every child control. The zoom bar runs 30..200 starting at 50, so
        /// the starting scale is 0.5. The designer attaches CellValidating here, which the Load
        /// handler removes again, and the tag list starts with Red, Green and Blue for
        /// ChangeComboBoxtagLug to rename.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_scannerSettingCP = new System.Windows.Forms.GroupBox();
            this.groupBox_Zoom = new System.Windows.Forms.GroupBox();
            this.zoom_count = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.dragRectangleGridLayout_Screen = new Nova.Control.DragScreenRectangleGrid();
            this.checkBox_3DEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_Distribute = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_VirtualMode = new System.Windows.Forms.Label();
            this.button_VirtualMode = new System.Windows.Forms.Button();
            this.checkBox_IsUseVirtual = new System.Windows.Forms.CheckBox();
            this.dataGridView_scanBdInfo = new Nova.Control.DataGridViewBaseEx();
            this.crystalButton_clearScanBoardCP = new Nova.Control.CrystalButton();
            this.crystalButton_addScanBoardCP = new Nova.Control.CrystalButton();
            this.crystalButton_deleteScanBoardCP = new Nova.Control.CrystalButton();
            this.crystalButton_editScanBoardCP = new Nova.Control.CrystalButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_screenPositionSP = new System.Windows.Forms.GroupBox();
            this.lb_ScreenTotalSize = new System.Windows.Forms.Label();
            this.label_flag = new System.Windows.Forms.Label();
            this.numberTextBox_TotalH = new Nova.Control.NumberTextBox();
            this.numberTextBox_TotalW = new Nova.Control.NumberTextBox();
            this.chk_IsEnableSync = new System.Windows.Forms.CheckBox();
            this.comboBox_tag = new System.Windows.Forms.ComboBox();
            this.button_Sign = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_NotShowLine = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox_scannerSettingCP.SuspendLayout();
            this.groupBox_Zoom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_scanBdInfo)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox_screenPositionSP.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_scannerSettingCP
            // 
            this.groupBox_scannerSettingCP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_scannerSettingCP.Controls.Add(this.groupBox_Zoom);
            this.groupBox_scannerSettingCP.Controls.Add(this.dragRectangleGridLayout_Screen);
            this.groupBox_scannerSettingCP.Controls.Add(this.checkBox_3DEnable);
            this.groupBox_scannerSettingCP.Controls.Add(this.checkBox_Distribute);
            this.groupBox_scannerSettingCP.Controls.Add(this.panel1);
            this.groupBox_scannerSettingCP.Controls.Add(this.dataGridView_scanBdInfo);
            this.groupBox_scannerSettingCP.Controls.Add(this.crystalButton_clearScanBoardCP);
            this.groupBox_scannerSettingCP.Controls.Add(this.crystalButton_addScanBoardCP);
            this.groupBox_scannerSettingCP.Controls.Add(this.crystalButton_deleteScanBoardCP);
            this.groupBox_scannerSettingCP.Controls.Add(this.crystalButton_editScanBoardCP);
            this.groupBox_scannerSettingCP.Location = new System.Drawing.Point(0, 56);
            this.groupBox_scannerSettingCP.Name = "groupBox_scannerSettingCP";
            this.groupBox_scannerSettingCP.Size = new System.Drawing.Size(846, 427);
            this.groupBox_scannerSettingCP.TabIndex = 0;
            this.groupBox_scannerSettingCP.TabStop = false;
            this.groupBox_scannerSettingCP.Text = "接收卡设置";
            // 
            // groupBox_Zoom
            // 
            this.groupBox_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_Zoom.Controls.Add(this.zoom_count);
            this.groupBox_Zoom.Controls.Add(this.hScrollBar1);
            this.groupBox_Zoom.Location = new System.Drawing.Point(321, 385);
            this.groupBox_Zoom.Name = "groupBox_Zoom";
            this.groupBox_Zoom.Size = new System.Drawing.Size(169, 36);
            this.groupBox_Zoom.TabIndex = 30;
            this.groupBox_Zoom.TabStop = false;
            this.groupBox_Zoom.Text = "缩放";
            // 
            // zoom_count
            // 
            this.zoom_count.AutoSize = true;
            this.zoom_count.Location = new System.Drawing.Point(138, 17);
            this.zoom_count.Name = "zoom_count";
            this.zoom_count.Size = new System.Drawing.Size(11, 12);
            this.zoom_count.TabIndex = 33;
            this.zoom_count.Text = "1";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(11, 14);
            this.hScrollBar1.Maximum = 200;
            this.hScrollBar1.Minimum = 30;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(124, 16);
            this.hScrollBar1.TabIndex = 32;
            this.hScrollBar1.Value = 50;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // dragRectangleGridLayout_Screen
            // 
            this.dragRectangleGridLayout_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dragRectangleGridLayout_Screen.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dragRectangleGridLayout_Screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dragRectangleGridLayout_Screen.DefaultGridSize = new System.Drawing.Size(100, 100);
            this.dragRectangleGridLayout_Screen.IsPingBossReloadShow = false;
            this.dragRectangleGridLayout_Screen.IsShowRuler = true;
            this.dragRectangleGridLayout_Screen.IsSupportDragItem = true;
            this.dragRectangleGridLayout_Screen.ItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(208)))), ((int)(((byte)(206)))));
            this.dragRectangleGridLayout_Screen.LengthForOnePixel = 1F;
            this.dragRectangleGridLayout_Screen.Location = new System.Drawing.Point(0, 20);
            this.dragRectangleGridLayout_Screen.Name = "dragRectangleGridLayout_Screen";
            this.dragRectangleGridLayout_Screen.SelectedGridIndex = -1;
            this.dragRectangleGridLayout_Screen.Size = new System.Drawing.Size(488, 364);
            this.dragRectangleGridLayout_Screen.TabIndex = 29;
            this.dragRectangleGridLayout_Screen.GridPositonChanged += new Nova.Control.DragRectGridMouseEventHandler(this.dragRectangleGridLayout_Screen_GridPositonChanged);
            // 
            // checkBox_3DEnable
            // 
            this.checkBox_3DEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_3DEnable.AutoEllipsis = true;
            this.checkBox_3DEnable.Location = new System.Drawing.Point(224, 449);
            this.checkBox_3DEnable.Name = "checkBox_3DEnable";
            this.checkBox_3DEnable.Size = new System.Drawing.Size(80, 20);
            this.checkBox_3DEnable.TabIndex = 27;
            this.checkBox_3DEnable.Text = "启用3D";
            this.checkBox_3DEnable.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox_3DEnable.UseVisualStyleBackColor = true;
            this.checkBox_3DEnable.Visible = false;
            this.checkBox_3DEnable.Click += new System.EventHandler(this.checkBox_3DEnable_Click);
            // 
            // checkBox_Distribute
            // 
            this.checkBox_Distribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Distribute.AutoEllipsis = true;
            this.checkBox_Distribute.Location = new System.Drawing.Point(231, 394);
            this.checkBox_Distribute.Name = "checkBox_Distribute";
            this.checkBox_Distribute.Size = new System.Drawing.Size(87, 20);
            this.checkBox_Distribute.TabIndex = 11;
            this.checkBox_Distribute.Text = "连接分配器";
            this.checkBox_Distribute.UseVisualStyleBackColor = true;
            this.checkBox_Distribute.Visible = false;
            this.checkBox_Distribute.CheckedChanged += new System.EventHandler(this.checkBox_Distribute_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.label_VirtualMode);
            this.panel1.Controls.Add(this.button_VirtualMode);
            this.panel1.Controls.Add(this.checkBox_IsUseVirtual);
            this.panel1.Location = new System.Drawing.Point(8, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 30);
            this.panel1.TabIndex = 1;
            // 
            // label_VirtualMode
            // 
            this.label_VirtualMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_VirtualMode.AutoEllipsis = true;
            this.label_VirtualMode.Location = new System.Drawing.Point(4, 8);
            this.label_VirtualMode.Name = "label_VirtualMode";
            this.label_VirtualMode.Size = new System.Drawing.Size(64, 19);
            this.label_VirtualMode.TabIndex = 26;
            this.label_VirtualMode.Text = "虚拟模式:";
            this.label_VirtualMode.Visible = false;
            // 
            // button_VirtualMode
            // 
            this.button_VirtualMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_VirtualMode.Location = new System.Drawing.Point(168, 2);
            this.button_VirtualMode.Name = "button_VirtualMode";
            this.button_VirtualMode.Size = new System.Drawing.Size(42, 28);
            this.button_VirtualMode.TabIndex = 1;
            this.button_VirtualMode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button_VirtualMode.UseVisualStyleBackColor = true;
            this.button_VirtualMode.Visible = false;
            this.button_VirtualMode.Click += new System.EventHandler(this.button_VirtualMode_Click);
            // 
            // checkBox_IsUseVirtual
            // 
            this.checkBox_IsUseVirtual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_IsUseVirtual.AutoEllipsis = true;
            this.checkBox_IsUseVirtual.Location = new System.Drawing.Point(74, 5);
            this.checkBox_IsUseVirtual.Name = "checkBox_IsUseVirtual";
            this.checkBox_IsUseVirtual.Size = new System.Drawing.Size(88, 20);
            this.checkBox_IsUseVirtual.TabIndex = 0;
            this.checkBox_IsUseVirtual.Text = "启用";
            this.checkBox_IsUseVirtual.UseVisualStyleBackColor = true;
            this.checkBox_IsUseVirtual.Visible = false;
            this.checkBox_IsUseVirtual.CheckedChanged += new System.EventHandler(this.checkBox_IsUseVirtual_CheckedChanged);
            this.checkBox_IsUseVirtual.Click += new System.EventHandler(this.checkBox_IsUseVirtual_Click);
            // 
            // dataGridView_scanBdInfo
            // 
            this.dataGridView_scanBdInfo.AllowUserToAddRows = false;
            this.dataGridView_scanBdInfo.AllowUserToResizeColumns = false;
            this.dataGridView_scanBdInfo.AllowUserToResizeRows = false;
            this.dataGridView_scanBdInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_scanBdInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_scanBdInfo.ColumnHeadersHeight = 33;
            this.dataGridView_scanBdInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_scanBdInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_scanBdInfo.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.dataGridView_scanBdInfo.DivideLineWidth = 1;
            this.dataGridView_scanBdInfo.EnableHeadersVisualStyles = false;
            this.dataGridView_scanBdInfo.Location = new System.Drawing.Point(547, 20);
            this.dataGridView_scanBdInfo.MultiSelect = false;
            this.dataGridView_scanBdInfo.Name = "dataGridView_scanBdInfo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_scanBdInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_scanBdInfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_scanBdInfo.RowTemplate.Height = 23;
            this.dataGridView_scanBdInfo.SelectCellBorderColor = System.Drawing.Color.Green;
            this.dataGridView_scanBdInfo.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.dataGridView_scanBdInfo.SelectCellLineWidth = 1;
            this.dataGridView_scanBdInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_scanBdInfo.Size = new System.Drawing.Size(284, 364);
            this.dataGridView_scanBdInfo.TabIndex = 0;
            this.dataGridView_scanBdInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_scanBdInfo_CellClick);
            this.dataGridView_scanBdInfo.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_scanBdInfo_CellEnter);
            this.dataGridView_scanBdInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_scanBdInfo_CellFormatting);
            this.dataGridView_scanBdInfo.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_scanBdInfo_CellValidating);
            this.dataGridView_scanBdInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_scanBdInfo_CellValueChanged);
            this.dataGridView_scanBdInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_scanBdInfo_EditingControlShowing);
            this.dataGridView_scanBdInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_scanBdInfo_MouseDown);
            // 
            // crystalButton_clearScanBoardCP
            // 
            this.crystalButton_clearScanBoardCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_clearScanBoardCP.AutoEllipsis = true;
            this.crystalButton_clearScanBoardCP.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_clearScanBoardCP.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_clearScanBoardCP.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_clearScanBoardCP.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_clearScanBoardCP.ButtonCornorRadius = 5;
            this.crystalButton_clearScanBoardCP.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_clearScanBoardCP.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_clearScanBoardCP.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_clearScanBoardCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_clearScanBoardCP.IsButtonFoucs = false;
            this.crystalButton_clearScanBoardCP.Location = new System.Drawing.Point(771, 392);
            this.crystalButton_clearScanBoardCP.Name = "crystalButton_clearScanBoardCP";
            this.crystalButton_clearScanBoardCP.Size = new System.Drawing.Size(60, 28);
            this.crystalButton_clearScanBoardCP.TabIndex = 5;
            this.crystalButton_clearScanBoardCP.Text = "清空";
            this.crystalButton_clearScanBoardCP.Transparency = 50;
            this.crystalButton_clearScanBoardCP.UseVisualStyleBackColor = false;
            this.crystalButton_clearScanBoardCP.Click += new System.EventHandler(this.crystalButton_clearScanBoard_Click);
            // 
            // crystalButton_addScanBoardCP
            // 
            this.crystalButton_addScanBoardCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_addScanBoardCP.AutoEllipsis = true;
            this.crystalButton_addScanBoardCP.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_addScanBoardCP.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addScanBoardCP.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addScanBoardCP.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_addScanBoardCP.ButtonCornorRadius = 5;
            this.crystalButton_addScanBoardCP.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addScanBoardCP.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addScanBoardCP.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_addScanBoardCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_addScanBoardCP.IsButtonFoucs = false;
            this.crystalButton_addScanBoardCP.Location = new System.Drawing.Point(573, 392);
            this.crystalButton_addScanBoardCP.Name = "crystalButton_addScanBoardCP";
            this.crystalButton_addScanBoardCP.Size = new System.Drawing.Size(60, 28);
            this.crystalButton_addScanBoardCP.TabIndex = 2;
            this.crystalButton_addScanBoardCP.Text = "添加";
            this.crystalButton_addScanBoardCP.Transparency = 50;
            this.crystalButton_addScanBoardCP.UseVisualStyleBackColor = false;
            this.crystalButton_addScanBoardCP.Click += new System.EventHandler(this.crystalButton_addScanBoard_Click);
            // 
            // crystalButton_deleteScanBoardCP
            // 
            this.crystalButton_deleteScanBoardCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_deleteScanBoardCP.AutoEllipsis = true;
            this.crystalButton_deleteScanBoardCP.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleteScanBoardCP.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteScanBoardCP.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteScanBoardCP.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleteScanBoardCP.ButtonCornorRadius = 5;
            this.crystalButton_deleteScanBoardCP.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteScanBoardCP.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteScanBoardCP.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleteScanBoardCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleteScanBoardCP.IsButtonFoucs = false;
            this.crystalButton_deleteScanBoardCP.Location = new System.Drawing.Point(705, 392);
            this.crystalButton_deleteScanBoardCP.Name = "crystalButton_deleteScanBoardCP";
            this.crystalButton_deleteScanBoardCP.Size = new System.Drawing.Size(60, 28);
            this.crystalButton_deleteScanBoardCP.TabIndex = 4;
            this.crystalButton_deleteScanBoardCP.Text = "删除";
            this.crystalButton_deleteScanBoardCP.Transparency = 50;
            this.crystalButton_deleteScanBoardCP.UseVisualStyleBackColor = false;
            this.crystalButton_deleteScanBoardCP.Click += new System.EventHandler(this.crystalButton_deleteScanBoard_Click);
            // 
            // crystalButton_editScanBoardCP
            // 
            this.crystalButton_editScanBoardCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_editScanBoardCP.AutoEllipsis = true;
            this.crystalButton_editScanBoardCP.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_editScanBoardCP.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_editScanBoardCP.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_editScanBoardCP.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_editScanBoardCP.ButtonCornorRadius = 5;
            this.crystalButton_editScanBoardCP.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_editScanBoardCP.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_editScanBoardCP.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_editScanBoardCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_editScanBoardCP.IsButtonFoucs = false;
            this.crystalButton_editScanBoardCP.Location = new System.Drawing.Point(639, 392);
            this.crystalButton_editScanBoardCP.Name = "crystalButton_editScanBoardCP";
            this.crystalButton_editScanBoardCP.Size = new System.Drawing.Size(60, 28);
            this.crystalButton_editScanBoardCP.TabIndex = 3;
            this.crystalButton_editScanBoardCP.Text = "编辑";
            this.crystalButton_editScanBoardCP.Transparency = 50;
            this.crystalButton_editScanBoardCP.UseVisualStyleBackColor = false;
            this.crystalButton_editScanBoardCP.Click += new System.EventHandler(this.crystalButton_editScanBoard_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Add,
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 70);
            // 
            // ToolStripMenuItem_Add
            // 
            this.ToolStripMenuItem_Add.Name = "ToolStripMenuItem_Add";
            this.ToolStripMenuItem_Add.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Add.Text = "添加";
            this.ToolStripMenuItem_Add.Click += new System.EventHandler(this.ToolStripMenuItem_Add_Click);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Edit.Text = "编辑";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_Edit_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Delete.Text = "删除";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // groupBox_screenPositionSP
            // 
            this.groupBox_screenPositionSP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_screenPositionSP.Controls.Add(this.lb_ScreenTotalSize);
            this.groupBox_screenPositionSP.Controls.Add(this.label_flag);
            this.groupBox_screenPositionSP.Controls.Add(this.numberTextBox_TotalH);
            this.groupBox_screenPositionSP.Controls.Add(this.numberTextBox_TotalW);
            this.groupBox_screenPositionSP.Controls.Add(this.chk_IsEnableSync);
            this.groupBox_screenPositionSP.Location = new System.Drawing.Point(0, 0);
            this.groupBox_screenPositionSP.Name = "groupBox_screenPositionSP";
            this.groupBox_screenPositionSP.Size = new System.Drawing.Size(421, 50);
            this.groupBox_screenPositionSP.TabIndex = 1;
            this.groupBox_screenPositionSP.TabStop = false;
            this.groupBox_screenPositionSP.Text = "基本信息";
            // 
            // lb_ScreenTotalSize
            // 
            this.lb_ScreenTotalSize.AutoEllipsis = true;
            this.lb_ScreenTotalSize.Location = new System.Drawing.Point(117, 20);
            this.lb_ScreenTotalSize.Name = "lb_ScreenTotalSize";
            this.lb_ScreenTotalSize.Size = new System.Drawing.Size(84, 20);
            this.lb_ScreenTotalSize.TabIndex = 39;
            this.lb_ScreenTotalSize.Text = "总屏大小";
            this.lb_ScreenTotalSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_flag
            // 
            this.label_flag.AutoSize = true;
            this.label_flag.Location = new System.Drawing.Point(256, 25);
            this.label_flag.Name = "label_flag";
            this.label_flag.Size = new System.Drawing.Size(11, 12);
            this.label_flag.TabIndex = 38;
            this.label_flag.Text = "x";
            // 
            // numberTextBox_TotalH
            // 
            this.numberTextBox_TotalH.Enabled = false;
            this.numberTextBox_TotalH.IsTrimZeroBefore = true;
            this.numberTextBox_TotalH.Location = new System.Drawing.Point(271, 20);
            this.numberTextBox_TotalH.Name = "numberTextBox_TotalH";
            this.numberTextBox_TotalH.Size = new System.Drawing.Size(47, 21);
            this.numberTextBox_TotalH.TabIndex = 37;
            this.numberTextBox_TotalH.Text = "128";
            this.numberTextBox_TotalH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_TotalH_KeyDown);
            this.numberTextBox_TotalH.Leave += new System.EventHandler(this.numberTextBox_TotalH_Leave);
            // 
            // numberTextBox_TotalW
            // 
            this.numberTextBox_TotalW.Enabled = false;
            this.numberTextBox_TotalW.IsTrimZeroBefore = true;
            this.numberTextBox_TotalW.Location = new System.Drawing.Point(205, 20);
            this.numberTextBox_TotalW.Name = "numberTextBox_TotalW";
            this.numberTextBox_TotalW.Size = new System.Drawing.Size(47, 21);
            this.numberTextBox_TotalW.TabIndex = 36;
            this.numberTextBox_TotalW.Text = "128";
            this.numberTextBox_TotalW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_TotalW_KeyDown);
            this.numberTextBox_TotalW.Leave += new System.EventHandler(this.numberTextBox_TotalW_Leave);
            // 
            // chk_IsEnableSync
            // 
            this.chk_IsEnableSync.AutoEllipsis = true;
            this.chk_IsEnableSync.Location = new System.Drawing.Point(14, 20);
            this.chk_IsEnableSync.Name = "chk_IsEnableSync";
            this.chk_IsEnableSync.Size = new System.Drawing.Size(97, 20);
            this.chk_IsEnableSync.TabIndex = 35;
            this.chk_IsEnableSync.Text = "启用同步";
            this.chk_IsEnableSync.UseVisualStyleBackColor = true;
            this.chk_IsEnableSync.CheckedChanged += new System.EventHandler(this.chk_IsEnableSync_CheckedChanged);
            // 
            // comboBox_tag
            // 
            this.comboBox_tag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tag.FormattingEnabled = true;
            this.comboBox_tag.Items.AddRange(new object[] {
            "Red",
            "Green",
            "Blue"});
            this.comboBox_tag.Location = new System.Drawing.Point(427, 20);
            this.comboBox_tag.Name = "comboBox_tag";
            this.comboBox_tag.Size = new System.Drawing.Size(63, 20);
            this.comboBox_tag.TabIndex = 62;
            this.comboBox_tag.SelectedIndexChanged += new System.EventHandler(this.comboBox_tag_SelectedIndexChanged);
            // 
            // button_Sign
            // 
            this.button_Sign.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Redtag;
            this.button_Sign.Location = new System.Drawing.Point(496, 17);
            this.button_Sign.Name = "button_Sign";
            this.button_Sign.Size = new System.Drawing.Size(24, 27);
            this.button_Sign.TabIndex = 36;
            this.button_Sign.UseVisualStyleBackColor = true;
            this.button_Sign.Click += new System.EventHandler(this.button_Sign_Click);
            // 
            // checkBox_NotShowLine
            // 
            this.checkBox_NotShowLine.AutoEllipsis = true;
            this.checkBox_NotShowLine.Location = new System.Drawing.Point(560, 21);
            this.checkBox_NotShowLine.Name = "checkBox_NotShowLine";
            this.checkBox_NotShowLine.Size = new System.Drawing.Size(97, 20);
            this.checkBox_NotShowLine.TabIndex = 40;
            this.checkBox_NotShowLine.Text = "隐藏走线";
            this.checkBox_NotShowLine.UseVisualStyleBackColor = true;
            this.checkBox_NotShowLine.CheckedChanged += new System.EventHandler(this.checkBox_NotShowLine_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoEllipsis = true;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(778, 25);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 65;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "网口带载";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // UC_LEDScreen_Complex
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox_NotShowLine);
            this.Controls.Add(this.comboBox_tag);
            this.Controls.Add(this.button_Sign);
            this.Controls.Add(this.groupBox_screenPositionSP);
            this.Controls.Add(this.groupBox_scannerSettingCP);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_LEDScreen_Complex";
            this.Size = new System.Drawing.Size(849, 486);
            this.Load += new System.EventHandler(this.UC_LEDScreen_Complex_Load);
            this.groupBox_scannerSettingCP.ResumeLayout(false);
            this.groupBox_Zoom.ResumeLayout(false);
            this.groupBox_Zoom.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_scanBdInfo)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox_screenPositionSP.ResumeLayout(false);
            this.groupBox_screenPositionSP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
