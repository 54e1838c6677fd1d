/*
 * Provides the MY9748 extended-settings panel: per-colour register options chosen in combo boxes,
 * GCLK timing steps T1 to T5, current-gain scroll bars, and an advanced view of three register
 * groups as hex bytes. The combo boxes are data-bound to the red, green and blue sub-objects of
 * the extend property. Gains and timings are converted by hand to and from the scan-board
 * property. ScanBdProp must be set before Load, which fills the lists, binds them, reads timing
 * and gains, then shows basic or advanced mode. Moving a gain bar recomputes the register gains
 * and patches them into the first advanced register group. The send button builds all registers
 * through the chip register factory, broadcasts nine write requests plus one asynchronous 24-byte
 * write, and counts the replies to report success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MY9748扩展部分
    /// </summary>
    public partial class UC_MY9748Extend : UserControl
    {
        /// <summary>
        /// Working copy of the chip extend settings. The combo boxes, the FailureLEDElimination
        /// up-downs and the advanced hex boxes all read and write this one instance.
        /// GetScanBordData copies it into the scan-board chip property before any register build.
        /// </summary>
        private Chip9748RGBVExtendPropey _extendProperty = new Chip9748RGBVExtendPropey();

        #region 扩展属性
        /// <summary>
        /// The getter hands out the live instance, so a caller's edits go straight into the bound
        /// settings. The setter stores a clone, so the caller's own object stays detached. Bindings
        /// are made in Load against whatever instance is held at that moment, so assign this before
        /// the control loads.
        /// </summary>
        public Chip9748RGBVExtendPropey ExtendProperty
        {
            get
            {
                return _extendProperty;
            }

            set
            {
                _extendProperty = (Chip9748RGBVExtendPropey)value.Clone();
            }
        }

        #endregion

        #region 扩展属性
        /// <summary>
        /// Built-in chip descriptions keyed by chip type. When this is null, InitialGain skips all
        /// chip lookup, so the bars keep their range of 0 to 255 and the gain calculation returns
        /// false without writing any gain text.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }
        /// <summary>
        /// Scan-board settings that the control edits in place. Load reads gains and GCLK timing
        /// from it, the T1 to T4 handlers and GetGclkValues write timing back, and SendExtendData
        /// writes the gains back. Load dereferences it without a null check, so it must be set
        /// first.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        /// <summary>
        /// Proxy used by every write request in SendExtendData and by the broadcast in SendData.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        /// <summary>
        /// Port name passed with every write request and with the asynchronous 0x1B000000 write.
        /// </summary>
        private String _selectedPortName = null;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        #endregion

        #region 绑定和变量
        protected enum  ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        /// <summary>
        /// One list per combo box: combos sharing a BindingSource would also share its current
        /// position and move together, so each colour of each row gets its own source.
        /// </summary>
        private BindingSource _currentSet1R = new BindingSource();
        private BindingSource _currentSet1G = new BindingSource();
        private BindingSource _currentSet1B = new BindingSource();
        private BindingSource _currentSet2R = new BindingSource();
        private BindingSource _currentSet2G = new BindingSource();
        private BindingSource _currentSet2B = new BindingSource();
        private BindingSource _currentSet3R = new BindingSource();
        private BindingSource _currentSet3G = new BindingSource();
        private BindingSource _currentSet3B = new BindingSource();

        private BindingSource _currentGainR = new BindingSource();  //分时消隐
        private BindingSource _currentGainG = new BindingSource();  //分时消隐
        private BindingSource _currentGainB = new BindingSource();  //分时消隐

        private BindingSource _lowGrayscaleCompensationR = new BindingSource();
        private BindingSource _lowGrayscaleCompensationG = new BindingSource();
        private BindingSource _lowGrayscaleCompensationB = new BindingSource();
        private BindingSource _firstScanCompensationR = new BindingSource();
        private BindingSource _firstScanCompensationG = new BindingSource();
        private BindingSource _firstScanCompensationB = new BindingSource();

        private BindingSource _compensationModeR = new BindingSource();
        private BindingSource _compensationModeG = new BindingSource();
        private BindingSource _compensationModeB = new BindingSource();
        private BindingSource _nextGhostAbatementR = new BindingSource();
        private BindingSource _nextGhostAbatementG = new BindingSource();
        private BindingSource _nextGhostAbatementB = new BindingSource();
        private BindingSource _adjustmentR = new BindingSource();
        private BindingSource _adjustmentG = new BindingSource();
        private BindingSource _adjustmentB = new BindingSource();
        private BindingSource _grayscaleSelect = new BindingSource();

        private BindingSource _lastGhostAbatement1R = new BindingSource();
        private BindingSource _lastGhostAbatement1G = new BindingSource();
        private BindingSource _lastGhostAbatement1B = new BindingSource();
        private BindingSource _lastGhostAbatement2R = new BindingSource();
        private BindingSource _lastGhostAbatement2G = new BindingSource();
        private BindingSource _lastGhostAbatement2B = new BindingSource();
        #endregion

        /// <summary>
        /// Chip picked by FindDriverChipType: its type, its description and whether gain steps are
        /// usable. The gain helpers check ChipType and DriverChipInfo before every lookup.
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;
        /// <summary>
        /// Counts successful write callbacks in CompleteRequestSendExtendData. SendExtendData
        /// resets it to zero before sending.
        /// </summary>
        private int _iSendSuccessCount = 0;
        /// <summary>
        /// Equals the nine SendRequestWriteData calls in SendExtendData, so the success message
        /// appears only after every one of them has replied OK. Adding or removing a write there
        /// needs this changed too.
        /// </summary>
        private readonly int iSendToHWTime = 9;
        /// <summary>
        /// Filled by UpdateLanguage at the end of InitUIControls. The first EnabledControl call
        /// from Load runs after that, so its text lookups already see the table.
        /// </summary>
        private Hashtable _hsTable;                 //多语言键值表
        /// <summary>
        /// Register values (not step indexes) for red, green and blue from the last gain
        /// calculation; VRedGain copies red. Read by GetConfigData, GatGainFormUI and
        /// SendExtendData.
        /// </summary>
        private GainInfo _sendGainInfo;
        /// <summary>
        /// Scroll-bar step positions for the three colours, refreshed by
        /// CaculateShowAndSendGainInfo and GetDefaulCurrentGainStep.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>
        /// Set only by the mode button. When the click leaves advanced mode, the hex boxes are
        /// parsed back into the extend property; the call from Load never does this.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while a send is running. It stops the scroll handlers from rewriting the advanced
        /// register boxes when the gains are refreshed from the sent bytes.
        /// </summary>
        private bool _isSendData = false;
        /// <summary>
        /// One flag shared by the three gain boxes, set on any text change, including text written
        /// by CaculateShowAndSendGainInfo. The LostFocus handlers clear it and apply the text of
        /// the box that lost focus.
        /// </summary>
        private bool _textValueIsChanged = false;
        #region 初始化和举列方法
        public UC_MY9748Extend()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The order matters: lists and bindings are built first, then the mode switch runs with
        /// isInital true. In advanced mode the hex boxes therefore show the stored register values
        /// rather than recomputed ones.
        /// </summary>
        private void UC_MY9748Extend_Load(object sender, EventArgs e)
        {
            // 绑定界面显示

            InitUIControls();
            // 是否显示高级按钮
            EnabledControl(_extendProperty.IsAdvancedMode,true);
        }

        /// <summary>
        /// Fills each combo's item list and binds SelectedValue to the matching per-colour property
        /// with OnPropertyChanged, so a selection writes through at once. It then loads timing,
        /// gain and language state. Item values are bytes 0 to n-1 and item names are their decimal
        /// text, e.g. current set 3 offers 0 to 7.
        /// </summary>
        private void InitUIControls()
        {
            Binding binding = null;
            ComboBoxDataSet item = null;

            #region 电流设定1
            // Current sets 1 and 2 are single-bit choices: values 0 and 1 only.
            for (int i = 0; i < 2; i++)
            {
                byte value = (byte)i;

                // A fresh item is made for each list, so no item object is shared between the
                // three colours' sources.
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet1R.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet1G.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet1B.Add(item);
            }
            #endregion

            #region 电流设定2
            for (int i = 0; i < 2; i++)
            {
                byte value = (byte)i;

                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet2R.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet2G.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet2B.Add(item);
            }
            #endregion

            #region 电流设定3
            // Current set 3 has eight levels, 0 to 7.
            for (int i = 0; i < 8; i++)
            {
                byte value = (byte)i;

                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet3R.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet3G.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _currentSet3B.Add(item);
            }
            #endregion

            #region 低灰补偿、第一扫补偿、下行消影、上行消影
            // Sixteen levels, 0 to 15, for low-grey compensation, first-scan compensation and all
            // three ghost-abatement rows.
            for (int i = 0; i < 16; i++)
            {
                byte value = (byte)i;

                item = new ComboBoxDataSet(i.ToString(), value);
                _lowGrayscaleCompensationR.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lowGrayscaleCompensationG.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lowGrayscaleCompensationB.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _firstScanCompensationR.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _firstScanCompensationG.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _firstScanCompensationB.Add(item);

                item = new ComboBoxDataSet(i.ToString(), value);
                _nextGhostAbatementR.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _nextGhostAbatementG.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _nextGhostAbatementB.Add(item);

                item = new ComboBoxDataSet(i.ToString(), value);
                _lastGhostAbatement1R.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lastGhostAbatement1G.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lastGhostAbatement1B.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lastGhostAbatement2R.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lastGhostAbatement2G.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _lastGhostAbatement2B.Add(item);
            }
            #endregion

            #region 补偿模式、微调
            // Four levels, 0 to 3, for compensation mode, adjustment and the single grayscale
            // select.
            for (int i = 0; i < 4; i++)
            {
                byte value = (byte)i;

                item = new ComboBoxDataSet(i.ToString(), value);
                _compensationModeR.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _compensationModeG.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _compensationModeB.Add(item);

                item = new ComboBoxDataSet(i.ToString(), value);
                _adjustmentR.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _adjustmentG.Add(item);
                item = new ComboBoxDataSet(i.ToString(), value);
                _adjustmentB.Add(item);

                item = new ComboBoxDataSet(i.ToString(), value);
                _grayscaleSelect.Add(item);
            }
            #endregion

            #region 绑定电流设定1
            // Display and value members are named before DataSource is assigned, so the list binds
            // once with the right fields. SelectedValue then carries the item's byte Data into the
            // bound property.
            comboCurrentSet1R.DisplayMember = "Name";
            comboCurrentSet1R.ValueMember = "Data";
            comboCurrentSet1R.DataSource = _currentSet1R;
            // The binding keeps a reference to the RedProperty object that exists now; later
            // replacing _extendProperty does not move it.
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CurrentSet1", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet1R.DataBindings.Add(binding);

            comboCurrentSet1G.DisplayMember = "Name";
            comboCurrentSet1G.ValueMember = "Data";
            comboCurrentSet1G.DataSource = _currentSet1G;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CurrentSet1", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet1G.DataBindings.Add(binding);


            comboCurrentSet1B.DisplayMember = "Name";
            comboCurrentSet1B.ValueMember = "Data";
            comboCurrentSet1B.DataSource = _currentSet1B;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CurrentSet1", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet1B.DataBindings.Add(binding);
            #endregion

            #region 绑定电流设定2
            comboCurrentSet2R.DisplayMember = "Name";
            comboCurrentSet2R.ValueMember = "Data";
            comboCurrentSet2R.DataSource = _currentSet2R;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CurrentSet2", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet2R.DataBindings.Add(binding);

            comboCurrentSet2G.DisplayMember = "Name";
            comboCurrentSet2G.ValueMember = "Data";
            comboCurrentSet2G.DataSource = _currentSet2G;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CurrentSet2", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet2G.DataBindings.Add(binding);


            comboCurrentSet2B.DisplayMember = "Name";
            comboCurrentSet2B.ValueMember = "Data";
            comboCurrentSet2B.DataSource = _currentSet2B;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CurrentSet2", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet2B.DataBindings.Add(binding);
            #endregion

            #region 绑定电流设定3
            comboCurrentSet3R.DisplayMember = "Name";
            comboCurrentSet3R.ValueMember = "Data";
            comboCurrentSet3R.DataSource = _currentSet3R;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CurrentSet3", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet3R.DataBindings.Add(binding);

            comboCurrentSet3G.DisplayMember = "Name";
            comboCurrentSet3G.ValueMember = "Data";
            comboCurrentSet3G.DataSource = _currentSet3G;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CurrentSet3", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet3G.DataBindings.Add(binding);


            comboCurrentSet3B.DisplayMember = "Name";
            comboCurrentSet3B.ValueMember = "Data";
            comboCurrentSet3B.DataSource = _currentSet3B;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CurrentSet3", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet3B.DataBindings.Add(binding);
            #endregion

            #region 绑定低灰补偿、第一扫补偿、下行消影、上行消影
            comboLowGrayscaleCompensationR.DisplayMember = "Name";
            comboLowGrayscaleCompensationR.ValueMember = "Data";
            comboLowGrayscaleCompensationR.DataSource = _lowGrayscaleCompensationR;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "LowGrayscaleCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLowGrayscaleCompensationR.DataBindings.Add(binding);

            comboLowGrayscaleCompensationG.DisplayMember = "Name";
            comboLowGrayscaleCompensationG.ValueMember = "Data";
            comboLowGrayscaleCompensationG.DataSource = _lowGrayscaleCompensationG;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "LowGrayscaleCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLowGrayscaleCompensationG.DataBindings.Add(binding);


            comboLowGrayscaleCompensationB.DisplayMember = "Name";
            comboLowGrayscaleCompensationB.ValueMember = "Data";
            comboLowGrayscaleCompensationB.DataSource = _lowGrayscaleCompensationB;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "LowGrayscaleCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLowGrayscaleCompensationB.DataBindings.Add(binding);


            comboFirstScanCompensationR.DisplayMember = "Name";
            comboFirstScanCompensationR.ValueMember = "Data";
            comboFirstScanCompensationR.DataSource = _firstScanCompensationR;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "FirstScanCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboFirstScanCompensationR.DataBindings.Add(binding);

            comboFirstScanCompensationG.DisplayMember = "Name";
            comboFirstScanCompensationG.ValueMember = "Data";
            comboFirstScanCompensationG.DataSource = _firstScanCompensationG;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "FirstScanCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboFirstScanCompensationG.DataBindings.Add(binding);


            comboFirstScanCompensationB.DisplayMember = "Name";
            comboFirstScanCompensationB.ValueMember = "Data";
            comboFirstScanCompensationB.DataSource = _firstScanCompensationB;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "FirstScanCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboFirstScanCompensationB.DataBindings.Add(binding);

            comboNextGhostAbatementR.DisplayMember = "Name";
            comboNextGhostAbatementR.ValueMember = "Data";
            comboNextGhostAbatementR.DataSource = _nextGhostAbatementR;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "NextGhostAbatement", false, DataSourceUpdateMode.OnPropertyChanged);
            comboNextGhostAbatementR.DataBindings.Add(binding);

            comboNextGhostAbatementG.DisplayMember = "Name";
            comboNextGhostAbatementG.ValueMember = "Data";
            comboNextGhostAbatementG.DataSource = _nextGhostAbatementG;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "NextGhostAbatement", false, DataSourceUpdateMode.OnPropertyChanged);
            comboNextGhostAbatementG.DataBindings.Add(binding);


            comboNextGhostAbatementB.DisplayMember = "Name";
            comboNextGhostAbatementB.ValueMember = "Data";
            comboNextGhostAbatementB.DataSource = _nextGhostAbatementB;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "NextGhostAbatement", false, DataSourceUpdateMode.OnPropertyChanged);
            comboNextGhostAbatementB.DataBindings.Add(binding);


            comboLastGhostAbatement1R.DisplayMember = "Name";
            comboLastGhostAbatement1R.ValueMember = "Data";
            comboLastGhostAbatement1R.DataSource = _lastGhostAbatement1R;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "LastGhostAbatement1", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement1R.DataBindings.Add(binding);

            comboLastGhostAbatement1G.DisplayMember = "Name";
            comboLastGhostAbatement1G.ValueMember = "Data";
            comboLastGhostAbatement1G.DataSource = _lastGhostAbatement1G;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "LastGhostAbatement1", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement1G.DataBindings.Add(binding);


            comboLastGhostAbatement1B.DisplayMember = "Name";
            comboLastGhostAbatement1B.ValueMember = "Data";
            comboLastGhostAbatement1B.DataSource = _lastGhostAbatement1B;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "LastGhostAbatement1", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement1B.DataBindings.Add(binding);


            comboLastGhostAbatement2R.DisplayMember = "Name";
            comboLastGhostAbatement2R.ValueMember = "Data";
            comboLastGhostAbatement2R.DataSource = _lastGhostAbatement2R;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "LastGhostAbatement2", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement2R.DataBindings.Add(binding);

            comboLastGhostAbatement2G.DisplayMember = "Name";
            comboLastGhostAbatement2G.ValueMember = "Data";
            comboLastGhostAbatement2G.DataSource = _lastGhostAbatement2G;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "LastGhostAbatement2", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement2G.DataBindings.Add(binding);


            comboLastGhostAbatement2B.DisplayMember = "Name";
            comboLastGhostAbatement2B.ValueMember = "Data";
            comboLastGhostAbatement2B.DataSource = _lastGhostAbatement2B;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "LastGhostAbatement2", false, DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement2B.DataBindings.Add(binding);
            #endregion

            #region 绑定补偿模式、微调
            comboCompensationModeR.DisplayMember = "Name";
            comboCompensationModeR.ValueMember = "Data";
            comboCompensationModeR.DataSource = _compensationModeR;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCompensationModeR.DataBindings.Add(binding);


            comboCompensationModeG.DisplayMember = "Name";
            comboCompensationModeG.ValueMember = "Data";
            comboCompensationModeG.DataSource = _compensationModeG;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCompensationModeG.DataBindings.Add(binding);


            comboCompensationModeB.DisplayMember = "Name";
            comboCompensationModeB.ValueMember = "Data";
            comboCompensationModeB.DataSource = _compensationModeB;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboCompensationModeB.DataBindings.Add(binding);


            comAdjustmentR.DisplayMember = "Name";
            comAdjustmentR.ValueMember = "Data";
            comAdjustmentR.DataSource = _adjustmentR;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "Adjustment", false, DataSourceUpdateMode.OnPropertyChanged);
            comAdjustmentR.DataBindings.Add(binding);

            comAdjustmentG.DisplayMember = "Name";
            comAdjustmentG.ValueMember = "Data";
            comAdjustmentG.DataSource = _adjustmentG;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "Adjustment", false, DataSourceUpdateMode.OnPropertyChanged);
            comAdjustmentG.DataBindings.Add(binding);


            comAdjustmentB.DisplayMember = "Name";
            comAdjustmentB.ValueMember = "Data";
            comAdjustmentB.DataSource = _adjustmentB;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "Adjustment", false, DataSourceUpdateMode.OnPropertyChanged);
            comAdjustmentB.DataBindings.Add(binding);


            comboGrayscaleSelect.DisplayMember = "Name";
            comboGrayscaleSelect.ValueMember = "Data";
            comboGrayscaleSelect.DataSource = _grayscaleSelect;
            // Grayscale select is one chip-wide setting, bound to the extend property itself
            // rather than to a colour sub-object.
            binding = new Binding("SelectedValue", _extendProperty, "GrayscaleSelect", false, DataSourceUpdateMode.OnPropertyChanged);
            comboGrayscaleSelect.DataBindings.Add(binding);
            #endregion


            #region 绑定开路消除变量
            //开路消除颜色控件如果隐藏，那么控制仍然有值
            binding = new Binding("Value", _extendProperty.RedProperty, "FailureLEDElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            // The designer range of 0 to 3 on these up-downs limits what a user can write to
            // FailureLEDElimination.
            numericUpDownch_FailureLEDEliminationR.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GreenProperty, "FailureLEDElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDownch_FailureLEDEliminationG.DataBindings.Add(binding);

            //用来传输值给显示控件，当显示控件隐藏的时候，它只用来传递值
            binding = new Binding("Value", _extendProperty.BlueProperty, "FailureLEDElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDownch_FailureLEDEliminationB.DataBindings.Add(binding);
            #endregion

            // Timing, then gains, then the language table, in that order. The table is needed by
            // the EnabledControl call that follows in Load.
            InitGCLKTimeValues();

            // 绑定数值到界面
            InitialGain();

            // 更新按钮文字的多语言
            UpdateLanguage();
        }

        /// <summary>
        /// 初始化高级界面数值
        /// </summary>
        private void InitGCLKTimeValues()
        {
            int tvalue = 0;
            // Each value is clamped to its up-down's designer range before assignment, because an
            // out-of-range Value would throw. T1 falls back to 0 outside 0..63; T2 falls back to
            // 25 outside 0..31.
            tvalue = _scanBdProp.MBI515xDeltaT;
            tvalue = (tvalue > 63 || tvalue < 0) ? 0 : tvalue;
            // Assigning Value fires numericUpDownGCLKT1_ValueChanged when the number differs from
            // the current one, and that handler writes the same number back to MBI515xDeltaT.
            numericUpDownGCLKT1.Value = tvalue;
            // T1 and T2 steps are 8 ns each, so T1 = 5 shows (=40ns).
            ShowGlckValueResults(tvalue * 8, lbResT1);

            tvalue = _scanBdProp.MBI515xDhT;
            tvalue = (tvalue > 31 || tvalue < 0) ? 25 : tvalue;
            numericUpDownGCLKT2.Value = tvalue;
            ShowGlckValueResults(tvalue * 8, lbResT2);

            // RowChangePoint is in scan-board units; multiplying by GCLKRate/12 and adding 0.5
            // rounds it to T3 steps. Example: RowChangePoint 5 at rate 24 gives 10.5, so T3 = 10
            // and the label reads (=960ns) at 96 ns per step.
            tvalue = (int)((_scanBdProp.RowChangePoint) * _scanBdProp.GCLKRate / 12f + 0.5);
            tvalue = (tvalue > 83 || tvalue < 1) ? 10 : tvalue;
            // If this changes T3, its handler recomputes RowChangePoint from T3 (10 at rate 24
            // gives back 5) and rebuilds T5.
            numericUpDownGCLKT3.Value = tvalue;
            ShowGlckValueResults(tvalue * 96, lbResT3);

            // T4 is the span from the row change point to CtrlEndPoint, so T3's control value is
            // subtracted after converting; T3 must already be set. Example: CtrlEndPoint 8 at rate
            // 24 gives 16, minus T3 10, so T4 = 6. Outside 1..83 it falls back to 5.
            tvalue = (int)((_scanBdProp.CtrlEndPoint) * _scanBdProp.GCLKRate / 12f + 0.5) - (int)numericUpDownGCLKT3.Value;
            tvalue = (tvalue > 83 || tvalue < 1) ? 5 : tvalue;
            numericUpDownGCLKT4.Value = tvalue;
            ShowGlckValueResults(tvalue * 96, lbResT4);

            // T5 is derived from the other values, so it is computed last.
            SetGCLKT5Value();
        }

        /// <summary>
        /// 展示计算后的GCLK结果
        /// </summary>
        /// <param name="igclkValue"></param>
        /// <param name="lbRes"></param>
        private void ShowGlckValueResults(int igclkValue, Label lbRes)
        {
            // Formats the nanosecond count as (=Nns), e.g. 480 gives (=480ns). Callers pass the
            // step count times 8 or times 96.
            string sReturnValue = "";
            sReturnValue = "(=" + igclkValue.ToString() + "ns)";
            lbRes.Text = sReturnValue;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            // 读取语言表
            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;

            // 更新多语言表
            _hsTable = hsTable;
        }

        /// <summary>
        /// 初始化电流增益滚动条
        /// </summary>
        private void InitialGain()
        {
            // Assigning Value does not raise Scroll, so no gain is computed on these three lines.
            // The scroll handlers are called explicitly further down.
            hScrollBar_RGain.Value = _scanBdProp.RedGain;
            hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            hScrollBar_BGain.Value = _scanBdProp.BlueGain;
            // LostFocus is attached here, each time InitialGain runs. A typed value is then
            // applied when the user tabs away without pressing Enter.
            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);
            // Without chip descriptions the bars keep their designer range of 0 to 255 and no gain
            // text is computed.
            if (_chipBuildInAttributeDict != null)
            {
                // FindDriverChipType first sets the bar maxima to the chip's step count, so the
                // default and stored step indexes assigned next fit the range.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                // 获取默认电流增益值
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);

                // 读取IC电流增益成功，更新UI显示
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // The stored register gains then override the defaults. If the chip has no
                    // usable step table, the defaults stay on screen.
                    UpdataUIData();
                }
            }
        }
        /// <summary>
        /// 更新窗口控件的数据
        /// </summary>
        private void UpdataUIData()
        {
            // Casts the scan-board gains to byte before looking up their steps.
            UpdateGain((byte)_scanBdProp.RedGain,
                (byte)_scanBdProp.GreenGain,
                (byte)_scanBdProp.BlueGain);
        }

        /// <summary>
        /// 依据IC厂ID
        /// </summary>
        /// <param name="redGain"></param>
        /// <param name="greenGain"></param>
        /// <param name="blueGain"></param>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            #region 更新电流档位显示
            // GetStepCurrentGain maps a register value to a step index for the bar. fCurrent is
            // discarded because the scroll handler recomputes the text from the step. Each handler
            // call recomputes all three colours, so with sync checked the last colour handled,
            // blue, decides all three bars.
            int stepIndex = 0;
            float fCurrent = 0;
            //红芯片控制电流
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out stepIndex, out fCurrent);
            hScrollBar_RGain.Value = stepIndex;
            // The handlers are called with null arguments, which is enough because they read only
            // the bars. They refresh the text, _sendGainInfo and, unless a send is running, the
            // advanced boxes.
            hScrollBar_RGain_Scroll(null, null);

            //绿芯片控制电流
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out stepIndex, out fCurrent);
            hScrollBar_GGain.Value = stepIndex;
            hScrollBar_GGain_Scroll(null, null);

            //蓝芯片控制电流
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out stepIndex, out fCurrent);
            hScrollBar_BGain.Value = stepIndex;
            hScrollBar_BGain_Scroll(null, null);
            #endregion
        }

        /// <summary>
        /// Reads only the red default from the chip description and applies that step to all three
        /// bars. Returns false, changing nothing, when the chip type is not in the dictionary.
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int redStepIndex = 255;
            int redRegValue = 255;
            float redDefaultGain = 0;
            // 如果芯片类型在内置库中存在，则读取它的数据
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out //红芯片
                    redStepIndex, out redRegValue,out redDefaultGain);
                // The step index is cast to byte, so it must be below 256 to survive unchanged.
                _colorTempBrightInfo.RedGain = (byte)redStepIndex;
                _colorTempBrightInfo.GreenGain = (byte)redStepIndex;
                _colorTempBrightInfo.BlueGain = (byte)redStepIndex;
                //更新显示
                hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;
                // Value assignment raises no Scroll event, so each handler is run by hand to
                // refresh the texts and _sendGainInfo.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 寻找驱动芯片类型
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // Records the chip and whether it supports gain. A supported chip without a step table
            // is downgraded to unsupported but still reports found (true), leaving the bars at
            // their previous range.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;

                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                //如果IC支持
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // IC没找到将处理
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                        return true;
                    }

                    // Step indexes run from 0 to Count-1, so a 64-entry table gives a Maximum of
                    // 63 on each bar.
                    hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                    hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                    hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;


                    //更新UI显示
                    hScrollBar_RGain_Scroll(null, null);
                    hScrollBar_GGain_Scroll(null, null);
                    hScrollBar_BGain_Scroll(null, null);
                }
                return true;
            }
            return false;
        }
        #endregion

        #region 电流增益
        /// <summary>
        /// Runs only when some gain text changed since the flag was last cleared. The text rewrite
        /// done by the scroll handler afterwards sets the flag again.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }
        /// <summary>
        /// Computes all three colours from the bars, copying this bar to the others when sync is
        /// checked. Unless a send is running, it then patches the new gain bits into the first
        /// advanced register group. Stops early when no chip step table is known.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value) == false) return;
            if (_isSendData) return;
            GatGainFormUI();
        }
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value) == false) return;
            if (_isSendData) return;
            GatGainFormUI();
        }
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value) == false) return;
            if (_isSendData) return;
            GatGainFormUI();
        }
        /// <summary>
        /// Resets all three bars to the chip's default step; does nothing when the chip type is not
        /// in the dictionary.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // 获取默认电流档位等
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// _isClick must be set before EnabledControl, so that switching from advanced to basic
        /// here parses the hex boxes into the extend property.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode,false);
        }


        /// <summary>
        /// _isSendData stays true until SendExtendData has finished; that method clears it on its
        /// last line.
        /// </summary>
        private void crystalButton_SendData_Click(object sender, EventArgs e)
        {
            _isSendData = true;
            SendExtendData();
            
        }
        #region 测试下发
        /// <summary>
        /// 将具体格式的数据发送到扫描板上
        /// </summary>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2,byte[] reg3, byte[] gain)
        {
            // Overwrites bytes 3 to 10 of reg1 in place with the register values from gain. reg1
            // is the caller's firstRegData, so the later SetConfigRegister request in
            // SendExtendData carries these bytes too. Both arrays need at least 11 bytes.
            for (int i = 3; i <= 10; i++)
            {
                reg1[i] = gain[i];
            }
            // Packs bytes 3..10 of each group into 24 bytes: group one at 0..7, group two at
            // 8..15, group three at 16..23.
            byte[] readBackBytes = new byte[24];
            Array.Copy(reg1, 3, readBackBytes, 0, 8);
            Array.Copy(reg2, 3, readBackBytes, 8, 8);
            Array.Copy(reg3, 3, readBackBytes, 16, 8);
            // Sent with an empty tag to address 0x1B000000 on all scan boards. This path reports
            // through a wait form, not through CompleteRequestSendExtendData, so it is not one of
            // the nine counted replies.
            SendRegDataToScanBoard(0x1B000000, "", readBackBytes);
        }
        #region 第三种下发实现方式
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            // Runs SendData through the framework's async command template, with a wait form over
            // the parent form. The inner args array is handed to SendData, which reads address,
            // tag and data from positions 2, 3 and 4. The reply is mapped to true only on Success.
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(new object[] { 
                new List<Func<object[],Nova.Lct.Framework.Common.ResultData>>(){SendData}, 
                new List<string>(){string.Empty},
                new Func<Nova.Lct.Framework.Common.ResultData, object[]>(res=>new object[] { res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success }),
                new object[]{_serverProxy,_selectedPortName ,Addr,Tag,Data}, 
                this.ParentForm, false },
                        Nova.Lct.Framework.Common.AsyncCommandType.WithWaitForm);
        }

        /// <summary>
        /// Uses the fields for proxy and port rather than args 0 and 1. Sender, port and scan board
        /// are all broadcast addresses, so every board receives the same bytes. Returns a Fail
        /// result tagged with Tag when the send call reports false.
        /// </summary>
        private Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];

            if (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy, 
                    _selectedPortName,  DeviceTypes.Screen , new ScanBoardPosition() { 
                                        SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                        ScanBdIndex =SystemAddress.SCANBOARD_BROADCAST_ADDRESS }, 
                    Addr,Tag, Data))
            {
                return new Nova.Lct.Framework.Common.ResultData() { 
                    ReplyPackageResult=Nova.Lct.Framework.Common.ReplyPackageResult.Fail, 
                    ResultMsg = Tag + Nova.Lct.Framework.Common.ReplyPackageResult.Fail };
            }
            return new Nova.Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Success,
                ResultMsg = "SendData  " + Tag + " success: " + Nova.Lct.Framework.Common.ReplyPackageResult.Success
            };
        }

        #endregion

        #endregion
        #endregion

        #region 电流增益
        /// <summary>
        /// Converts the typed percentage to the nearest gain step, moves the bar, then runs the
        /// same path as a finished scroll. An empty or unmatched entry stops here and leaves the
        /// bar where it was.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;

            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text,0,//红芯片
                out currentStepIndex)) return;
            hScrollBar_RGain.Value = currentStepIndex;
            hScrollBar_RGain_Scroll(this,
                         new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));

        }
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text,0,
                out currentStepIndex)) return;
            hScrollBar_GGain.Value = currentStepIndex;
            hScrollBar_GGain_Scroll(this,
                         new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));

        }
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text,0,
                out currentStepIndex)) return;
            hScrollBar_BGain.Value = currentStepIndex;
            hScrollBar_BGain_Scroll(this,
                         new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }
        /// <summary>
        /// Any text change, typed or programmatic, marks the gain text as changed for the LostFocus
        /// handlers.
        /// </summary>
        private  void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        #endregion

        #region 高级界面中方法定义部分
        /// <summary>
        /// 界面中高级与普通之间显示模式的转换
        /// </summary>
        /// <param name="enable">true时为高级模式 false时为普通模式</param>
        private  void EnabledControl(bool enable ,bool isInital)
        {
            // The button shows the mode it will switch to: advanced mode labels it with the
            // ordinary-mode text and the other way round. The Chinese literals are the fallback
            // when the language table lacks the key.
            string tempText = string.Empty;
            if (enable)  //高级模式
            {
                // The hex boxes are filled only on entering advanced mode. isInital picks the
                // stored values (from Load) or values recomputed from the basic settings (from the
                // button).
                GetConfigData(isInital);
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out tempText))
                {
                    tempText = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out tempText))
                {
                    tempText = "高级模式";
                }
            }

            crystalButton_expert.Text = tempText;
            // The expert panel is added to Controls first and so sits in front of the basic
            // controls. The T1 to T5 up-downs are also hidden while it shows.
            pnlExpert.Visible = (enable);
            //高级与普通之间的按钮扰乱
            numericUpDownGCLKT1.Visible = !enable;
            numericUpDownGCLKT2.Visible = !enable;
            numericUpDownGCLKT3.Visible = !enable;
            numericUpDownGCLKT4.Visible = !enable;
            numericUpDownGCLKT5.Visible = !enable;
            // Only a click out of advanced mode parses the hex boxes back. Load with advanced mode
            // off never overwrites the extend property from empty boxes.
            if (!enable && _isClick)
            {
                
                GetFormToBytes();
                _isClick = false;
            }
            if (_extendProperty != null)
            {
                // Written again here so that both callers leave IsAdvancedMode equal to the mode
                // on screen.
                _extendProperty.IsAdvancedMode = enable;
            }
            
        }
        /// <summary>
        /// 获取扫描板数值到显示控件上
        /// </summary>
        private void GetConfigData(bool isInital)
        {
            //将芯片扩展属性传入进去，获取寄存器数据
            ScanBoardProperty prop = (ScanBoardProperty)ScanBdProp.Clone();
            // Works on a clone of the scan-board property, so recomputing registers leaves the
            // live one alone. The extend settings are copied into the clone's chip property first.
            _extendProperty.CopyTo(prop.ChipPropey as Chip9748RGBVExtendPropey);
            (prop.ChipPropey as Chip9748RGBVExtendPropey).IsAdvancedMode = false;
            // The clone's copy is marked non-advanced before the factory builds the register
            // config, while the live extend property keeps its mode. The gains come from the last
            // scroll calculation.
            ChipRegistorConfigBase regConfigApi = ChipRegistorConfigFactory.GetChipRegistorConfig(prop);
            regConfigApi.RedGain = _sendGainInfo.RedGain;
            regConfigApi.GreenGain = _sendGainInfo.GreenGain;
            regConfigApi.BlueGain = _sendGainInfo.BlueGain;
            
            byte[] firstRegData = null;
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            byte[] specialRegData = null;
            //将读到的数据进行转换
            byte[] regBytes = regConfigApi.ToBytes();
            // 获取寄存器掩码
            if (!(regConfigApi.GetMask(out firstRegData) & regConfigApi.GetMaskSecondReg(out secondRegData) & regConfigApi.GetMaskThirdReg(out thirdRegData)))
            {
                // The three mask calls are joined with & rather than &&, so all three run and fill
                // their arrays. If any reports false the boxes are left as they are, even on the
                // Load path.
                return;
            }
            // Bytes 0 to 2 keep the mask header; from byte 3 on, the computed register bytes are
            // ORed into the first group's mask. firstRegData must be at least as long as regBytes.
            for (int i = 0; i < regBytes.Length; i++ )
            {
                if (i > 2)
                {
                    firstRegData[i] = (byte)((firstRegData[i]) | (regBytes[i]));
                }
            }
                Initialize(isInital,firstRegData, secondRegData,thirdRegData,specialRegData);
        }

        private void Initialize(bool isInital,byte[] firstRegData,byte[] secondRegData ,byte[] thirdRegData,byte[] specialRegData)
        {
            // Bytes are laid out low then high for each colour: red at 3 and 4, green at 5 and 6,
            // blue at 7 and 8. They are shown as two lowercase hex digits.
            if (!isInital)
            {
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");

                textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");

                textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2"); 
            }
            else
            {
                // On Load each stored 16-bit value is split: the high byte by shifting right 8,
                // the low byte by casting to byte, both shown in uppercase hex. Example: 0x1A2B
                // gives 1A and 2B.
                textBox_redHighReg.Text = (_extendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)(_extendProperty.RedRegValueConfigFirst)).ToString("X2");
                textBox_greenHighReg.Text = (_extendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)(_extendProperty.GreenRegValueConfigFirst)).ToString("X2");
                textBox_blueHighReg.Text = (_extendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)(_extendProperty.BlueRegValueConfigFirst)).ToString("X2");

                textBox_redHighRegs.Text = (_extendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegs.Text = ((byte)(_extendProperty.RedRegValueConfigSecond)).ToString("X2");
                textBox_greenHighRegs.Text = (_extendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegs.Text = ((byte)(_extendProperty.GreenRegValueConfigSecond)).ToString("X2");
                textBox_blueHighRegs.Text = (_extendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegs.Text = ((byte)(_extendProperty.BlueRegValueConfigSecond)).ToString("X2");

                textBox_RthirdhightByte.Text = (_extendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                textBox_RthirdlowByte.Text = ((byte)(_extendProperty.RedRegValueConfigThird)).ToString("X2");
                textBox_GthirdhightByte.Text = (_extendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                textBox_GthirdLowByte.Text = ((byte)(_extendProperty.GreenRegValueConfigThird)).ToString("X2");
                textBox_BthirdhightByte.Text = (_extendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                textBox_BthirdLowByte.Text = ((byte)(_extendProperty.BlueRegValueConfigThird)).ToString("X2"); 
            }
        }

        /// <summary>
        /// 对窗口高级数据的设置
        /// </summary>
        private void GetFormToBytes()
        {

            // Rebuilds 11-byte register arrays from the hex boxes, in the same low/high layout
            // Initialize displays. The chip type goes in byte 0 and bytes 1 and 2 stay zero.
            byte[] firstRegData = new byte[11];
            byte[] secondRegData = new byte[11];
            byte[] thirdRegData = new byte[11];
            byte[] specialRegData = new byte[9];

            //驱动芯片状态
            firstRegData[0] = (byte)(this.ScanBdProp.StandardLedModuleProp.DriverChipType);
            // Convert.ToByte with base 16 throws on text that is not valid hex. The Validating
            // handler holds focus in a box until its text parses.
            firstRegData[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstRegData[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            firstRegData[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstRegData[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            firstRegData[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstRegData[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            //驱动芯片状态
            secondRegData[0] = (byte)(this.ScanBdProp.StandardLedModuleProp.DriverChipType);
            secondRegData[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondRegData[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);
            secondRegData[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            secondRegData[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);
            secondRegData[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            secondRegData[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);
            // Groups two and three also repeat the red low and high bytes in positions 9 and 10.
            secondRegData[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondRegData[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            //驱动芯片状态
            thirdRegData[0] = (byte)(this.ScanBdProp.StandardLedModuleProp.DriverChipType);
            thirdRegData[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdRegData[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
            thirdRegData[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            thirdRegData[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);
            thirdRegData[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
            thirdRegData[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);
            thirdRegData[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdRegData[10] =Convert.ToByte(textBox_RthirdhightByte.Text, 16);


            // A fresh register config built from a clone decodes the arrays. For an MY9748 config,
            // the decoded extend settings are copied into ExtendProperty, the same object the
            // combos are bound to.
            ChipRegistorConfigBase regConfigApi = ChipRegistorConfigFactory.GetChipRegistorConfig(
                (ScanBoardProperty)ScanBdProp.Clone());
            regConfigApi.FromBytes(firstRegData);
            regConfigApi.FromBytesSecondReg(secondRegData);
            regConfigApi.FromBytesThirdReg(thirdRegData);
            regConfigApi.FromBytesSpecialReg(specialRegData);

            if ( regConfigApi is ChipMY9748RegistorConfig )
            {
                (regConfigApi as ChipMY9748RegistorConfig).ChipExtend.CopyTo (ExtendProperty);
            }
        }
        #endregion

        #region 电流增益方法
        /// <summary>
        /// 计算电流增益
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float showCurrent = 0;
            string showStr = "";
            float fcurrentResistantValue = 0;
            float fColorTemp = 0;
            float fBrightTemp = 0;

            //如果是同步修改增益值
            if (checkBox_GainSynchronous.Checked)
            {
                // With sync checked, the bar that moved drives all three. Setting Value raises no
                // Scroll event, so this does not recurse.
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }
            // 计算红芯片的滚动条的电流增益
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value,
                fcurrentResistantValue,out showCurrent,out _sendGainInfo.RedGain)) return false;
            // Each colour's step maps to a current factor and a register value: the factor is
            // shown as a percentage and the register value goes to _sendGainInfo. A false return
            // stops before the later colours are touched.
            showStr = GetCurrentDisplayStr(showCurrent);
            floatNumberTextbox_RedGain.Text = showStr;
            
            // 计算绿芯片的滚动条的电流增益
            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value,
                fColorTemp, out showCurrent,out _sendGainInfo.GreenGain)) return false;
            showStr = GetCurrentDisplayStr(showCurrent);
            floatNumberTextbox_GreenGain.Text = showStr;

            
            // 计算蓝芯片的滚动条的电流增益
            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value,
                fBrightTemp, out showCurrent,out _sendGainInfo.BlueGain)) return false;
            showStr = GetCurrentDisplayStr(showCurrent);
            floatNumberTextbox_BlueGain.Text = showStr;
            // VRed uses the red register value.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;

            // 计算红芯片的滚动条的电流增益
            _colorTempBrightInfo.RedGain = (byte)(hScrollBar_RGain.Value);
            // 计算绿芯片的滚动条的电流增益
            _colorTempBrightInfo.GreenGain = (byte)(hScrollBar_GGain.Value);
            // 计算蓝芯片的滚动条的电流增益
            _colorTempBrightInfo.BlueGain = (byte)(hScrollBar_BGain.Value);
            return true;
        }
        /// <summary>
        /// 获取显示的字符串(电流和灰度值)
        /// </summary>
        /// <param name="fCurrentGain"></param>
        /// <returns></returns>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // Shows the factor as a percentage with two decimals: 0.8543 becomes 85.43.
            // GetGainStepBySetting divides by 100 to reverse this.
            return ((float)(fCurrentGain * 100f)).ToString("f2");
        }

        /// <summary>
        /// 获得显示值和下发参数
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            // The outputs stay 0 and false is returned when the chip is unknown or has no step
            // table. Otherwise the clamped step is looked up by key in GainStepMapping, which must
            // hold every key from 0 to TotalStep - 1.
            showValue = 0;
            sendValue = 0;

            if (_curDisplayChipInfo.ChipType == ChipType.Unknown) return false;
            if (_curDisplayChipInfo.DriverChipInfo == null) return false;

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null) return false;

            int stepSeq = GetGainStepFromList(scrollValue);

            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepSeq].CurrentGain;
            // The register value is narrowed to ushort for _sendGainInfo.
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepSeq].RegistorValue;
            return true;
        }

        /// <summary>
        /// 获取电流档位步数
        /// </summary>
        /// <param name="scrollBarValue"></param>
        /// <returns></returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (_curDisplayChipInfo.DriverChipInfo == null) return 0;

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }

            // Only the upper end is clamped, to the last step: with TotalStep 64, a bar value of
            // 70 becomes 63.
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }


        /// <summary>
        /// 初始化电流增益值
        /// </summary>
        private void InitCurrentGainList()
        {
            // Builds an identity table of 256 steps: step i has current factor i and register
            // value i, for i from 0 to 255.
            if (_curDisplayChipInfo.DriverChipInfo == null) return;

            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping =
                    new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping item = null;
            for (int i = 0; i <= 255; i++)
            {
                item = new RegistorGainMapping();
                item.CurrentGain = i;

                item.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, item);
            }

        }

        /// <summary>
        /// 获取电流档位
        /// </summary>
        /// <param name="setCurrent"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="currentStepIndex"></param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;
            // An empty box shows the format message and fails, leaving the bar unchanged.
            if (setCurrent == "")
            {
                string tempStr = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out tempStr))
                {
                    tempStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            // Convert.ToSingle parses with the current culture's number format.
            float tempDouble = Convert.ToSingle(setCurrent);

            float fcurrent = 0;
            //计算实际要设置的电流值
            fcurrent = (float)(tempDouble) / 100f;

            // The text was a percentage, so 85.43 has become 0.8543 before it is matched against
            // CurrentGain. Without a step table there is nothing to match, so this returns false.
            if (_curDisplayChipInfo.DriverChipInfo == null
                || _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null) return false;

            Dictionary<int, RegistorGainMapping> gainStepMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            // Walks the keys, relying on them running 0..Count-1 in ascending current order. An
            // exact match, or reaching the last key, returns that key; a value below the first
            // step returns 0. A value strictly between steps i and i+1 returns the nearer one, and
            // a tie goes to i+1. Example: with steps 0.50 and 0.55, input 52 gives i and input 53
            // gives i+1.
            foreach (int i in gainStepMapping.Keys)
            {
                RegistorGainMapping tempGainMapping = gainStepMapping[i];
                RegistorGainMapping tempGainMappingNext = new RegistorGainMapping();
                // The next entry is read only when it exists. The last key never reaches the
                // between-steps comparison, because it returns just before.
                if (i < gainStepMapping.Count - 1)
                {
                    tempGainMappingNext = gainStepMapping[i + 1];
                }


                if (fcurrent == tempGainMapping.CurrentGain ||
                    i == gainStepMapping.Count - 1)
                {
                    // The step index is returned as a byte, matching the byte casts on the bars
                    // elsewhere.
                    currentStepIndex = (byte)i;
                    return true;
                }
                else
                {
                    if (i == 0 && fcurrent < tempGainMapping.CurrentGain)
                    {
                        currentStepIndex = 0;
                        return true;
                    }
                }

                if (fcurrent > tempGainMapping.CurrentGain && fcurrent < tempGainMappingNext.CurrentGain)
                {
                    int index = Math.Abs(tempGainMapping.CurrentGain - fcurrent) < Math.Abs(tempGainMappingNext.CurrentGain - fcurrent) ? i : i + 1;
                    currentStepIndex = (byte)index;
                    return true;
                }
            }
            // With keys 0..Count-1 this is reached only for an empty table; the index then stays
            // 0.
            return true;
        }
        /// <summary>
        /// 更新高级界面
        /// </summary>
        private void GatGainFormUI()
        {
            // Syncs the extend settings into the scan-board property first, parsing the hex boxes
            // in advanced mode. It then builds registers from a non-advanced clone with the
            // current gains and merges only the gain bits into the first-group boxes.
            GetScanBordData();
            ScanBoardProperty prop = (ScanBoardProperty)ScanBdProp.Clone();
            (prop.ChipPropey as Chip9748RGBVExtendPropey).IsAdvancedMode = false;
            ChipRegistorConfigBase regConfigApi = ChipRegistorConfigFactory.GetChipRegistorConfig(prop);
            // These gain writes go to the clone only; the live ScanBdProp gains are changed in
            // SendExtendData.
            prop.RedGain = _sendGainInfo.RedGain;
            prop.GreenGain = _sendGainInfo.GreenGain;
            prop.BlueGain = _sendGainInfo.BlueGain;

            regConfigApi.RedGain = _sendGainInfo.RedGain;
            regConfigApi.GreenGain = _sendGainInfo.GreenGain;
            regConfigApi.BlueGain = _sendGainInfo.BlueGain;
            byte[] firstReg = null;
            firstReg = regConfigApi.ToBytes();
            GetFirstRegConfigData(firstReg);
        }

        /// <summary>
        /// 从第一组寄存器读取电流增益档位
        /// </summary>
        /// <param name="firstReg"></param>
        private void GetFirstRegConfigData(byte[] firstReg)
        {
            // There is nothing to merge until all six first-group boxes hold text, for example
            // before advanced mode has been shown once.
            if (textBox_redLowReg.Text == "" || textBox_greenLowReg.Text == "" || textBox_blueLowReg.Text == ""
                || textBox_redHighReg.Text == "" || textBox_greenHighReg.Text == "" || textBox_blueHighReg.Text == "")
            {
                return;
            }

            // The bits set in byte 1 are cleared from each low-byte box and replaced from the new
            // register bytes; the other bits are kept. Byte 2 does the same for the high bytes.
            // Example: box f3, byte 1 0x0F, new byte 0x05 gives f5.
            byte chipMask = (byte)~(firstReg[1]);
            textBox_redLowReg.Text = ((byte)(Convert.ToByte(textBox_redLowReg.Text, 16) & chipMask | firstReg[3])).ToString("x2");
            textBox_greenLowReg.Text = ((byte)(Convert.ToByte(textBox_greenLowReg.Text, 16) & chipMask | firstReg[5])).ToString("x2");
            textBox_blueLowReg.Text = ((byte)(Convert.ToByte(textBox_blueLowReg.Text, 16) & chipMask | firstReg[7])).ToString("x2");

            chipMask = (byte)~(firstReg[2]);
            textBox_redHighReg.Text = ((byte)(Convert.ToByte(textBox_redHighReg.Text, 16) & chipMask | firstReg[4])).ToString("x2");
            textBox_greenHighReg.Text = ((byte)(Convert.ToByte(textBox_greenHighReg.Text, 16) & chipMask | firstReg[6])).ToString("x2");
            textBox_blueHighReg.Text = ((byte)(Convert.ToByte(textBox_blueHighReg.Text, 16) & chipMask | firstReg[8])).ToString("x2");
        }

        //更新一般电流增益
        private void GetGainFormByte(byte[] firstRegData)
        {
            // Decodes the sent first-group bytes with a fresh config and moves the bars to the
            // matching steps. The screen then shows the gains that were actually encoded.
            ChipRegistorConfigBase regConfigApi =
             ChipRegistorConfigFactory.GetChipRegistorConfig(
            (ScanBoardProperty)ScanBdProp.Clone());
            regConfigApi.FromBytes(firstRegData);
            UpdateGain((byte)regConfigApi.RedGain,
                (byte)regConfigApi.GreenGain,
                (byte)regConfigApi.BlueGain);
        }
        #endregion

        #region 高级界面
        private void GetScanBordData()
        {
            // Both branches copy the extend settings into the scan-board chip property; advanced
            // mode first reads the hex boxes into them. If the low-byte boxes are empty, that read
            // is skipped and the existing values are copied.
            if (_extendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip9748RGBVExtendPropey);
            }
            else
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip9748RGBVExtendPropey);
            }
        }
        /// <summary>
        /// 高级模式下下发方法是获取窗口的数值
        /// </summary>
        public bool GetDataFromUI()
        {

            // Only the three first-group low-byte boxes are checked; the other fifteen boxes are
            // parsed without a check.
            if (textBox_redLowReg.Text == "" || textBox_greenLowReg.Text == ""
                || textBox_blueLowReg.Text == "")
            {
                return false;
            }

            //高级模式下设定值
            _extendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            // Each register is the high byte times 256 plus the low byte: boxes 1a and 2b give
            // 0x1A2B.
            _extendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            _extendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
            // VRed mirrors red in every group.
            _extendProperty.VRedRegValueConfigFirst = _extendProperty.RedRegValueConfigFirst;

            _extendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
            _extendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
            _extendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
            _extendProperty.VRedRegValueConfigSecond = _extendProperty.RedRegValueConfigSecond;

            _extendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
            _extendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
            _extendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));
            _extendProperty.VRedRegValueConfigThird = _extendProperty.RedRegValueConfigThird;
            // DummyGclkEn follows bit 3 of the second group's red register, which is bit 3 of its
            // low byte: low byte 08 sets it and 00 clears it.
            if ((_extendProperty.RedRegValueConfigSecond & 0x0008) == 0x0008)
            {
                ExtendProperty.DummyGclkEn = true;
            }
            else
            {
                ExtendProperty.DummyGclkEn = false;
            }
            return true;
        }
        #endregion

        #region  全局方法
        /// <summary>
        /// 发送消息控制扫描板
        /// </summary>
        private void SendExtendData()
        {
            // The order is: reset the reply counter, push the extend settings and T1 to T4 into
            // ScanBdProp, then build registers from the live ScanBdProp itself, not from a clone.
            _iSendSuccessCount = 0;
            GetScanBordData();
            GetGclkValues();

            // This flag is set on the live scan-board property before the register config reads
            // it.
            ScanBdProp.IsLowAshOptimization = true;
            ChipRegistorConfigBase regConfigApi = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            // In basic mode the scroll-bar gains override the register gains. In advanced mode the
            // gains already encoded in the hex registers are kept.
            if (!_extendProperty.IsAdvancedMode)
            {
                regConfigApi.RedGain = _sendGainInfo.RedGain;
                regConfigApi.GreenGain = _sendGainInfo.GreenGain;
                regConfigApi.BlueGain = _sendGainInfo.BlueGain;
            }
            byte[] firstRegData = null;
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            // readBackBytes holds the encoded register values; the three mask arrays come from the
            // same config.
            byte[] readBackBytes = regConfigApi.ToBytes();
            regConfigApi.GetMask(out firstRegData);
            regConfigApi.GetMaskSecondReg(out secondRegData);
            regConfigApi.GetMaskThirdReg(out thirdRegData);
            // This also overwrites bytes 3 to 10 of firstRegData with register values before the
            // first request below uses it.
            SendRegDataTo1B00(firstRegData,secondRegData,thirdRegData,readBackBytes);

            // Nine requests follow, all broadcast and all reporting to
            // CompleteRequestSendExtendData; iSendToHWTime must match their count.
            Nova.Message.Common.PackageRequestWriteData packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetConfigRegister", false, firstRegData, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetConfigRegisterWriteType2", false, readBackBytes, null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(packageReqW);

            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetConfigRegisterWrite3", false, secondRegData, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);


            // Group three is sent as its bytes 3 to 10 only, eight bytes in all.
            byte[] updata = new byte[8];
            Array.Copy(thirdRegData,3,updata,0,updata.Length);
            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite4(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetConfigRegisterWrite4", false, updata, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            // The timing values sent from here on were written into ScanBdProp by GetGclkValues
            // above. BlankUnitNumPerScan is sent as stored, since T5 is never written back.
            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetDHTValue(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetDHTValue", false, _scanBdProp.MBI515xDhT, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetRowChangePoint(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetRowChangePoint", false, _scanBdProp.RowChangePoint, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBlankUnitNumPerScan(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetBlankUnitNumPerScan", false, _scanBdProp.BlankUnitNumPerScan, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCtrlEndPoint(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetCtrlEndPoint", false, _scanBdProp.CtrlEndPoint, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            packageReqW =
                 Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetDeltaTValue(_selectedPortName,
                 SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                 SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetDeltaTValue", false, _scanBdProp.MBI515xDeltaT, null, CompleteRequestSendExtendData);

                _serverProxy.SendRequestWriteData(packageReqW);

            GetGainFormByte(readBackBytes);//下发完成后，重新获取增益值进行校准
            // The gains from that refresh are stored into ScanBdProp, so the next Load starts from
            // them.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            // Cleared last, so the refresh above could not rewrite the advanced boxes.
            _isSendData = false;
        }
        /// <summary>
        /// 下发完数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // Callbacks may arrive off the UI thread. They are re-run through Invoke so the
            // counter and the message boxes are touched only on the UI thread.
            if (!this.InvokeRequired)
            {
                string tempStr = string.Empty;
                // A reply counts only with ack code 0, a successful transfer and an OK package.
                // Each failing reply shows its own error box; the success box appears once, on the
                // ninth success.
                if (e.Request.AckCode == 0x00
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Success
                    && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    _iSendSuccessCount++;
                    if (_iSendSuccessCount == iSendToHWTime)
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out tempStr))
                        {
                            tempStr = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out tempStr))
                    {
                        tempStr = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                return;
            }
            Nova.Message.Common.CompletePackageRequestEventHandler theDelegate = CompleteRequestSendExtendData;
            this.Invoke(theDelegate, new object[] { sender, e });
        }

        #endregion

        #region 计算

        #region GCLK部分周期价格计算
        /// <summary>
        /// The designer also attaches this handler to the three FailureLEDElimination up-downs, so
        /// changing any of them re-applies the T1 value. T1 is shown at 8 ns per step and stored
        /// unconverted as MBI515xDeltaT.
        /// </summary>
        private void numericUpDownGCLKT1_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT1.Value * 8;
            ShowGlckValueResults(value, lbResT1);
            _scanBdProp.MBI515xDeltaT = (byte)numericUpDownGCLKT1.Value;
        }
        /// <summary>
        /// T2 is shown at 8 ns per step and stored unconverted as MBI515xDhT.
        /// </summary>
        private void numericUpDownGCLKT2_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT2.Value * 8;
            ShowGlckValueResults(value, lbResT2);
            _scanBdProp.MBI515xDhT = (byte)numericUpDownGCLKT2.Value;
        }
        /// <summary>
        /// T3 steps are 96 ns each. RowChangePoint is T3 converted back by 12/GCLKRate and kept at
        /// least 1, then T5 is rebuilt.
        /// </summary>
        private void numericUpDownGCLKT3_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT3.Value * 96;
            ShowGlckValueResults(value, lbResT3);
            // Rounded the same way as GetGclkValues. Example: T3 11 at rate 24 gives 6.
            value = (int)((int)numericUpDownGCLKT3.Value * 12f / _scanBdProp.GCLKRate + 0.5);
            value = value <= 0 ? 1 : value;
            _scanBdProp.RowChangePoint = value;
            SetGCLKT5Value();
        }
        /// <summary>
        /// CtrlEndPoint covers T3 plus T4: T3 10 and T4 6 at rate 24 give 16 * 12 / 24 + 0.5 = 8.5,
        /// stored as 8. RowChangePoint is not touched here.
        /// </summary>
        private void numericUpDownGCLKT4_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT4.Value * 96;
            ShowGlckValueResults(value, lbResT4);
            value = ((int)numericUpDownGCLKT4.Value + (int)numericUpDownGCLKT3.Value);
            value = (int)(value * 12f / _scanBdProp.GCLKRate + 0.5);
            value = value <= 0 ? 1 : value;
            _scanBdProp.CtrlEndPoint = value;
            SetGCLKT5Value();
        }
        /// <summary>
        /// 根据显示控件的值设置_scanBdProp里的值
        /// </summary>
        private void SetGCLKT5Value()
        {
            // Reads BlankUnitNumPerScan and writes only to the T5 up-down: T5 is the blank span
            // converted to steps, minus T4 and T3. Example: 10 units at rate 24 give 20, minus T4
            // 5 and T3 10, so T5 = 5, shown as (=480ns).
            int vlaue = (int)(_scanBdProp.BlankUnitNumPerScan * (float)_scanBdProp.GCLKRate / 12f + 0.5)
                - (int)numericUpDownGCLKT4.Value - (int)numericUpDownGCLKT3.Value;
            // 如果有一次扫描空白单元数大于01值
            if (vlaue > (int)numericUpDownGCLKT5.Maximum)
            {
                // The maximum is raised rather than the value clipped, so a long blank span shows
                // in full; the maximum is never lowered again here.
                numericUpDownGCLKT5.Maximum = vlaue;
            }
            //如果它比他小于最小值
            if (vlaue < numericUpDownGCLKT5.Minimum)
            {
                // A negative span, where T3 plus T4 exceed the blank span, shows the minimum
                // instead.
                numericUpDownGCLKT5.Value = numericUpDownGCLKT5.Minimum;
            }
            else
            {
                numericUpDownGCLKT5.Value = vlaue;
            }

            // The label is built from the value actually held, after any clamping.
            vlaue = (int)numericUpDownGCLKT5.Value;
            ShowGlckValueResults(vlaue * 96, lbResT5);
        }

        /// <summary>
        /// 根据UI的滚动条的值来计算扫描板的值
        /// </summary>
        public void GetGclkValues()
        {
            // Same conversions as the ValueChanged handlers, run together before sending, so
            // ScanBdProp matches the up-downs even if no handler fired. Example: T3 10 and T4 6 at
            // rate 24 give RowChangePoint 5 and CtrlEndPoint 8.
            int value = (int)numericUpDownGCLKT1.Value;
            _scanBdProp.MBI515xDeltaT = (byte)value;
            value = (int)numericUpDownGCLKT2.Value;
            _scanBdProp.MBI515xDhT = (byte)value;
            value = (int)numericUpDownGCLKT3.Value;
            value = (int)(value * 12f / _scanBdProp.GCLKRate + 0.5);
            // 扫描板点转化
            value = value <= 0 ? 1 : value;
            _scanBdProp.RowChangePoint = value;
            // T3 and T4 are added as decimals before the cast; the sum is converted like T3, with
            // the same floor of 1.
            value = (int)(numericUpDownGCLKT3.Value + numericUpDownGCLKT4.Value);
            value = (int)(value * 12f / _scanBdProp.GCLKRate + 0.5);
            value = value <= 0 ? 1 : value;
            _scanBdProp.CtrlEndPoint = value;
        }
        #endregion

        /// <summary>
        /// 限制输入的值必须十六进制数据，并且在0x00~0xFF范围中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            // Shared by all eighteen register boxes. Text longer than two characters is reset to
            // 00 and focus is held. Text that does not parse as hex keeps its text, and focus is
            // held. An accepted entry is left as typed.
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                string tempStr=string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out tempStr))
                {
                    tempStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                if (tb.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    tb.Text =0.ToString("x2");
                    e.Cancel = true;
                    return;
                }
                try
                {
                    Convert.ToByte(tb.Text,16);
                }
                catch (Exception)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
