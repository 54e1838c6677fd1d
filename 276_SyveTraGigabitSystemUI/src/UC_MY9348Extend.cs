/*
 * Edits the MY9348 RGBV extended registers for every scan board at once. Combo boxes are bound to
 * ExtendProperty, scroll bars pick steps from the chip's gain table, spinners convert GCLK counts
 * into ScanBdProp timing fields, and an advanced panel shows three register groups as hex bytes.
 * ChipBuildInAttributeDict, ScanBdProp, ServerProxy and SelectedPortName must be set before Load.
 * Edits flow into ExtendProperty, _sendGainInfo and ScanBdProp. ChipRegistorConfigFactory then
 * encodes ScanBdProp into value and mask bytes, which either refresh the hex boxes or are
 * broadcast as nine counted write requests plus one asynchronous 24-byte block write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MY9348RGBV芯片扩展配置用户控件
    /// </summary>
    public partial class UC_MY9348Extend : UserControl
    {
        /// <summary>
        /// Built-in attributes for each driver chip type. InitialGain only touches the gain scroll
        /// bars when this is non-null. The entry for the module's DriverChipType supplies the
        /// gain-step table, the default step and whether current gain is supported.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;

        /// <summary>
        /// Must be set before Load for the gain section to use the chip's step table; assigning it
        /// later does not rerun InitialGain.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// Scan board settings the control reads on Load and writes back to. The GCLK spinners,
        /// GetScanBordData and SendExtendData all modify the object held here, and the setter
        /// stores the caller's reference. It must be non-null before Load, because
        /// InitGCLKTimeValues and InitialGain dereference it without checks.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// Message proxy used by both send paths: SendData hands it to CommonSendCommand, and
        /// SendExtendData queues each write request through SendRequestWriteData.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// Each combo box gets its own BindingSource, even where the item lists are identical.
        /// Combos that share one BindingSource share its current position and would change
        /// selection together. All lists are filled once in InitUIControls.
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

        private BindingSource _currentGainR = new BindingSource();
        private BindingSource _currentGainG = new BindingSource();
        private BindingSource _currentGainB = new BindingSource();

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

        private BindingSource _lastGhostAbatement1 = new BindingSource();
        private BindingSource _lastGhostAbatement2 = new BindingSource();

        /// <summary>
        /// Target of every combo box and check box binding. The bindings capture the instance held
        /// here when InitUIControls runs, so an object assigned after Load is not bound to the
        /// controls; assign it before the control loads.
        /// </summary>
        private Chip9348RGBVExtendPropey _extendProperty = new Chip9348RGBVExtendPropey();
        public Chip9348RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// Chip currently used for the gain display, filled by FindDriverChipType. The gain helpers
        /// refuse to compute while its ChipType is Unknown or its DriverChipInfo or step table is
        /// missing.
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;
        /// <summary>
        /// Port the requests go out on; every write in SendExtendData and SendData passes it
        /// unchanged.
        /// </summary>
        private string _selectedPortName;
        /// <summary>
        /// Number of acknowledged requests in the current send round. It is reset to zero at the
        /// start of SendExtendData and compared with iSendToHWTime in the completion handler.
        /// </summary>
        private int _iSendSuccessCount;

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        // 计数发送次数为9；
        private readonly int iSendToHWTime = 9;
        /// <summary>
        /// Language table taken from Form_LEDScreenConfig in UpdateLanguage. Every lookup through
        /// CustomTransform.GetLanguageString falls back to a built-in Chinese string when the key
        /// is not found.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Last scroll-bar positions of the three colours, written by GetDefaulCurrentGainStep and
        /// CaculateShowAndSendGainInfo.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>
        /// Register values for red, green, blue and VRed gain, derived from the scroll bars by
        /// CaculateShowAndSendGainInfo. GatGainFormUI, GetConfigData and SendExtendData read them
        /// to build register bytes, and SendExtendData also stores them into ScanBdProp.
        /// </summary>
        private GainInfo _sendGainInfo;
        /// <summary>
        /// Set only by the advanced-mode button, so that leaving advanced mode parses the hex boxes
        /// back into ExtendProperty. The call made on Load leaves it false, so no parse happens
        /// then.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True from the send button until the end of SendExtendData. While it is set, the scroll
        /// handlers still recompute gains but skip GatGainFormUI, so the gain refresh done by
        /// GetGainFormByte during sending does not rewrite the first-group hex boxes.
        /// </summary>
        private bool _isSendData;
        /// <summary>
        /// One flag shared by the three gain text boxes. TextChanged sets it, and the LostFocus
        /// handlers consume it to apply a value the user left without pressing Enter. Text written
        /// by CaculateShowAndSendGainInfo also raises TextChanged, so the flag can be set without
        /// any typing.
        /// </summary>
        private bool _textValueIsChanged;


        protected enum ColorType
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red = 0,
            /// <summary>
            /// 绿色
            /// </summary>
            Green = 1,
            /// <summary>
            /// 蓝色
            /// </summary>
            Blue = 2,
            /// <summary>
            /// VRed
            /// </summary>
            VRed = 3
        }

        /// <summary>
        /// Only builds the designer controls; data lists, bindings and gain setup wait for Load so
        /// that the caller can assign the properties first.
        /// </summary>
        public UC_MY9348Extend()
        {
            InitializeComponent();
        }

        private void UC_MY9348Extend_Load(object sender, EventArgs e)
        {
            // InitUIControls must run first because it loads _hsTable, which EnabledControl uses
            // for the button caption. Passing isInital true makes an advanced-mode start show the
            // register values stored in ExtendProperty rather than values rebuilt from masks.
            InitUIControls();
            EnabledControl(_extendProperty.IsAdvancedMode, true);
        }

        #region 界面初始化
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitUIControls()
        {
            // Builds the value lists for every combo box and binds each combo's SelectedValue
            // two-way to a field of ExtendProperty or one of its per-colour properties.
            // OnPropertyChanged writes a new selection at once. Each item pairs its decimal text
            // with the same number as a byte, and ValueMember Data makes that byte the bound
            // value; the loop bounds below set each range.
            Binding currentSetBinding = null;
            ComboBoxDataSet tmp = null;

            // Current set 1 and 2 accept only 0 and 1, so these six lists hold two items each.
            for (int i = 0; i < 2; ++i)
            {
                byte data = (byte)i;
                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet1R.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet1G.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet1B.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet2R.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet2G.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet2B.Add(tmp);
            }
            comboCurrentSet1R.DisplayMember = "Name";
            comboCurrentSet1R.ValueMember = "Data";
            comboCurrentSet1R.DataSource = this._currentSet1R;
            // formattingEnabled is false, so the byte from the selected item goes to
            // RedProperty.CurrentSet1 without format conversion; the remaining bindings follow the
            // same pattern.
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "CurrentSet1", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet1R.DataBindings.Add(currentSetBinding);

            comboCurrentSet1G.DisplayMember = "Name";
            comboCurrentSet1G.ValueMember = "Data";
            comboCurrentSet1G.DataSource = this._currentSet1G;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "CurrentSet1", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet1G.DataBindings.Add(currentSetBinding);

            comboCurrentSet1B.DisplayMember = "Name";
            comboCurrentSet1B.ValueMember = "Data";
            comboCurrentSet1B.DataSource = this._currentSet1B;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "CurrentSet1", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet1B.DataBindings.Add(currentSetBinding);

            comboCurrentSet2R.DisplayMember = "Name";
            comboCurrentSet2R.ValueMember = "Data";
            comboCurrentSet2R.DataSource = this._currentSet2R;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "CurrentSet2", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet2R.DataBindings.Add(currentSetBinding);

            comboCurrentSet2G.DisplayMember = "Name";
            comboCurrentSet2G.ValueMember = "Data";
            comboCurrentSet2G.DataSource = this._currentSet2G;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "CurrentSet2", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet2G.DataBindings.Add(currentSetBinding);

            comboCurrentSet2B.DisplayMember = "Name";
            comboCurrentSet2B.ValueMember = "Data";
            comboCurrentSet2B.DataSource = this._currentSet2B;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "CurrentSet2", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet2B.DataBindings.Add(currentSetBinding);

            // Current set 3 offers eight values, 0 through 7.
            for (int i = 0; i < 8; ++i)
            {
                byte data = (byte)i;
                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet3R.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet3G.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._currentSet3B.Add(tmp);
            }

            comboCurrentSet3R.DisplayMember = "Name";
            comboCurrentSet3R.ValueMember = "Data";
            comboCurrentSet3R.DataSource = this._currentSet3R;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "CurrentSet3", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet3R.DataBindings.Add(currentSetBinding);

            comboCurrentSet3G.DisplayMember = "Name";
            comboCurrentSet3G.ValueMember = "Data";
            comboCurrentSet3G.DataSource = this._currentSet3G;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "CurrentSet3", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet3G.DataBindings.Add(currentSetBinding);

            comboCurrentSet3B.DisplayMember = "Name";
            comboCurrentSet3B.ValueMember = "Data";
            comboCurrentSet3B.DataSource = this._currentSet3B;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "CurrentSet3", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCurrentSet3B.DataBindings.Add(currentSetBinding);

            // Sixteen values, 0 through 15, are shared by low grayscale compensation, first scan
            // compensation, next ghost abatement and both last ghost abatement lists.
            for (int i = 0; i < 16; ++i)
            {
                byte data = (byte)i;
                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._lowGrayscaleCompensationR.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._lowGrayscaleCompensationG.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._lowGrayscaleCompensationB.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._firstScanCompensationR.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._firstScanCompensationG.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._firstScanCompensationB.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._nextGhostAbatementR.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._nextGhostAbatementG.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._nextGhostAbatementB.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._lastGhostAbatement1.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._lastGhostAbatement2.Add(tmp);
            }

            comboLowGrayscaleCompensationR.DisplayMember = "Name";
            comboLowGrayscaleCompensationR.ValueMember = "Data";
            comboLowGrayscaleCompensationR.DataSource = this._lowGrayscaleCompensationR;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "LowGrayscaleCompensation", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboLowGrayscaleCompensationR.DataBindings.Add(currentSetBinding);

            comboLowGrayscaleCompensationG.DisplayMember = "Name";
            comboLowGrayscaleCompensationG.ValueMember = "Data";
            comboLowGrayscaleCompensationG.DataSource = this._lowGrayscaleCompensationG;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "LowGrayscaleCompensation", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboLowGrayscaleCompensationG.DataBindings.Add(currentSetBinding);

            comboLowGrayscaleCompensationB.DisplayMember = "Name";
            comboLowGrayscaleCompensationB.ValueMember = "Data";
            comboLowGrayscaleCompensationB.DataSource = this._lowGrayscaleCompensationB;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "LowGrayscaleCompensation", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboLowGrayscaleCompensationB.DataBindings.Add(currentSetBinding);

            comboFirstScanCompensationR.DisplayMember = "Name";
            comboFirstScanCompensationR.ValueMember = "Data";
            comboFirstScanCompensationR.DataSource = this._firstScanCompensationR;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "FirstScanCompensation", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboFirstScanCompensationR.DataBindings.Add(currentSetBinding);

            comboFirstScanCompensationG.DisplayMember = "Name";
            comboFirstScanCompensationG.ValueMember = "Data";
            comboFirstScanCompensationG.DataSource = this._firstScanCompensationG;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "FirstScanCompensation", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboFirstScanCompensationG.DataBindings.Add(currentSetBinding);

            comboFirstScanCompensationB.DisplayMember = "Name";
            comboFirstScanCompensationB.ValueMember = "Data";
            comboFirstScanCompensationB.DataSource = this._firstScanCompensationB;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "FirstScanCompensation", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboFirstScanCompensationB.DataBindings.Add(currentSetBinding);

            comboNextGhostAbatementR.DisplayMember = "Name";
            comboNextGhostAbatementR.ValueMember = "Data";
            comboNextGhostAbatementR.DataSource = this._nextGhostAbatementR;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "NextGhostAbatement", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboNextGhostAbatementR.DataBindings.Add(currentSetBinding);

            comboNextGhostAbatementG.DisplayMember = "Name";
            comboNextGhostAbatementG.ValueMember = "Data";
            comboNextGhostAbatementG.DataSource = this._nextGhostAbatementG;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "NextGhostAbatement", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboNextGhostAbatementG.DataBindings.Add(currentSetBinding);

            comboNextGhostAbatementB.DisplayMember = "Name";
            comboNextGhostAbatementB.ValueMember = "Data";
            comboNextGhostAbatementB.DataSource = this._nextGhostAbatementB;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "NextGhostAbatement", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboNextGhostAbatementB.DataBindings.Add(currentSetBinding);

            comboLastGhostAbatement1.DisplayMember = "Name";
            comboLastGhostAbatement1.ValueMember = "Data";
            comboLastGhostAbatement1.DataSource = this._lastGhostAbatement1;
            // Last ghost abatement is one setting for all colours, so it binds to ExtendProperty
            // itself instead of a per-colour property.
            currentSetBinding = new Binding("SelectedValue", this._extendProperty, "LastGhostAbatement1", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement1.DataBindings.Add(currentSetBinding);

            comboLastGhostAbatement2.DisplayMember = "Name";
            comboLastGhostAbatement2.ValueMember = "Data";
            comboLastGhostAbatement2.DataSource = this._lastGhostAbatement2;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty, "LastGhostAbatement2", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboLastGhostAbatement2.DataBindings.Add(currentSetBinding);

            // Four values, 0 through 3, for compensation mode, adjustment and grayscale select.
            for (int i = 0; i < 4; ++i)
            {
                byte data = (byte)i;
                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._compensationModeR.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._compensationModeG.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._compensationModeB.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._adjustmentR.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._adjustmentG.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._adjustmentB.Add(tmp);

                tmp = new ComboBoxDataSet(i.ToString(), data);
                this._grayscaleSelect.Add(tmp);
            }

            comboCompensationModeR.DisplayMember = "Name";
            comboCompensationModeR.ValueMember = "Data";
            comboCompensationModeR.DataSource = this._compensationModeR;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "CompensationMode", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCompensationModeR.DataBindings.Add(currentSetBinding);

            comboCompensationModeG.DisplayMember = "Name";
            comboCompensationModeG.ValueMember = "Data";
            comboCompensationModeG.DataSource = this._compensationModeG;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "CompensationMode", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCompensationModeG.DataBindings.Add(currentSetBinding);

            comboCompensationModeB.DisplayMember = "Name";
            comboCompensationModeB.ValueMember = "Data";
            comboCompensationModeB.DataSource = this._compensationModeB;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "CompensationMode", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboCompensationModeB.DataBindings.Add(currentSetBinding);

            comAdjustmentR.DisplayMember = "Name";
            comAdjustmentR.ValueMember = "Data";
            comAdjustmentR.DataSource = this._adjustmentR;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.RedProperty, "Adjustment", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comAdjustmentR.DataBindings.Add(currentSetBinding);

            comAdjustmentG.DisplayMember = "Name";
            comAdjustmentG.ValueMember = "Data";
            comAdjustmentG.DataSource = this._adjustmentG;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.GreenProperty, "Adjustment", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comAdjustmentG.DataBindings.Add(currentSetBinding);

            comAdjustmentB.DisplayMember = "Name";
            comAdjustmentB.ValueMember = "Data";
            comAdjustmentB.DataSource = this._adjustmentB;
            currentSetBinding = new Binding("SelectedValue", this._extendProperty.BlueProperty, "Adjustment", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comAdjustmentB.DataBindings.Add(currentSetBinding);

            comboGrayscaleSelect.DisplayMember = "Name";
            comboGrayscaleSelect.ValueMember = "Data";
            comboGrayscaleSelect.DataSource = this._grayscaleSelect;
            // Grayscale select, like the last ghost abatement values, is a single shared field of
            // ExtendProperty.
            currentSetBinding = new Binding("SelectedValue", this._extendProperty, "GrayscaleSelect", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            comboGrayscaleSelect.DataBindings.Add(currentSetBinding);

            // The check box binds Checked, not SelectedValue, to FailureLEDElimination.
            currentSetBinding = new Binding("Checked", this._extendProperty, "FailureLEDElimination", false,
                            DataSourceUpdateMode.OnPropertyChanged);
            chboxFailureLEDElimination.DataBindings.Add(currentSetBinding);

            // Timing spinners are set before the gain section, and UpdateLanguage runs last; none
            // of the earlier steps shows localized text.
            this.InitGCLKTimeValues();
            
            this.InitialGain();
            this.UpdateLanguage(); 
        }


        /// <summary>
        /// Loads T1 to T4 from ScanBdProp, replacing out-of-range values with fixed defaults, then
        /// derives T5. Assigning a spinner Value raises its ValueChanged handler when the value
        /// changes, and that handler writes back into ScanBdProp. The T3 handler can move a valid
        /// stored value: RowChangePoint 21 at GCLKRate 6 gives T3 = (int)(10.5 + 0.5) = 11, and the
        /// handler then stores 11 * 12 / 6 = 22.
        /// </summary>
        private void InitGCLKTimeValues()
        {
            int value = 0;
            // T1 comes from MBI515xDeltaT in GCLK units limited to 0..31, with out-of-range values
            // becoming 0. Each unit is shown as 8 ns, so 4 reads "(=32ns)".
            value = _scanBdProp.MBI515xDeltaT;
            value = (value > 31 || value < 0) ? 0 : value;
            this.numericUpDownGCLKT1.Value = value;

            this.ShowGlckValueResults(value * 8, lbResT1);

            // T2 from MBI515xDhT uses the same 0..31 range and 8 ns per unit, but falls back to
            // 25.
            value = this._scanBdProp.MBI515xDhT;
            value = (value > 31 || value < 0) ? 25 : value;
            this.numericUpDownGCLKT2.Value = value;

            this.ShowGlckValueResults(value * 8, lbResT2);

            // T3 converts RowChangePoint to units of 12 over GCLKRate, rounding by adding 0.5
            // before truncating: RowChangePoint 20 at GCLKRate 6 gives 20 * 6 / 12 = 10. Values
            // outside 1..83 fall back to 10, and each unit is shown as 96 ns.
            value = (int)(this._scanBdProp.RowChangePoint * this._scanBdProp.GCLKRate / 12f + 0.5);
            value = (value > 83 || value < 1) ? 10 : value;
            this.numericUpDownGCLKT3.Value = value;

            this.ShowGlckValueResults(value * 96, lbResT3);

            // T4 is the span from the row change point to CtrlEndPoint in the same units, so the
            // T3 already assigned is subtracted: CtrlEndPoint 30 at GCLKRate 6 gives 15 - 10 = 5.
            // Outside 1..83 it falls back to 5.
            value = (int)(this._scanBdProp.CtrlEndPoint * this._scanBdProp.GCLKRate / 12f + 0.5) - (int)this.numericUpDownGCLKT3.Value;
            value = (value > 83 || value < 1) ? 5 : value;
            this.numericUpDownGCLKT4.Value = value;

            this.ShowGlckValueResults(value * 96, lbResT4);

            // T5 is not read from ScanBdProp; it is recomputed from BlankUnitNumPerScan and the T3
            // and T4 spinners.
            this.SetGCLKT5Value();
        }

        /// <summary>
        /// Writes a nanosecond figure into a result label in the form "(=&lt;n&gt;ns)", e.g. 480
        /// gives "(=480ns)". Callers pass the spinner value already multiplied by 8 or 96.
        /// </summary>
        private void ShowGlckValueResults(int igclkValue, Label lbRes)
        {
            string strResult = "";
            strResult = "(=" + igclkValue.ToString() + "ns)";
            lbRes.Text = strResult;
        }

        private void UpdateLanguage()
        {
            // Holds a reference to the static table rather than a copy, so later changes to it are
            // visible here.
            Hashtable hsLangTable = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = hsLangTable;
        }
        #endregion

        #region 增益设置
        /// <summary>
        /// Sets up the gain scroll bars in three passes: the raw stored gains, then the chip's
        /// default step for all colours, then, if the chip supports current gain, the step matching
        /// each stored register value, which overrides the default. Setting a scroll bar's Value in
        /// code does not raise its Scroll event, so the later passes call the Scroll handlers by
        /// hand to refresh the text boxes and _sendGainInfo.
        /// </summary>
        private void InitialGain()
        {
            // These assignments happen while Maximum is still the designer value 255, so the
            // stored gains must lie within 0..255 here; assigning a Value above Maximum throws
            // ArgumentOutOfRangeException.
            this.hScrollBar_RGain.Value = _scanBdProp.RedGain;
            this.hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            this.hScrollBar_BGain.Value = _scanBdProp.BlueGain;
            // LostFocus handlers are attached in code here, not in the designer; they apply a
            // typed gain when the box loses focus.
            this.floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            this.floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            this.floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;


            if (_chipBuildInAttributeDict != null)
            {
                // FindDriverChipType must run first: it fills _curDisplayChipInfo and resizes the
                // scroll bars, and both GetDefaulCurrentGainStep and UpdataUIData rely on that.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                GetDefaulCurrentGainStep(this._scanBdProp.StandardLedModuleProp.DriverChipType);
                // Without a usable step table the stored gains are not mapped, so the bars stay on
                // the default step.
                if (this._curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    this.UpdataUIData();
                }
            }
        }

        private void UpdataUIData()
        {
            // The byte casts mean only the low eight bits of each stored gain are used.
            this.UpdateGain((byte)this._scanBdProp.RedGain, (byte)this._scanBdProp.GreenGain, (byte)this._scanBdProp.BlueGain);
        }

        /// <summary>
        /// Maps each register gain to a step through the chip's GetStepCurrentGain, moves the bar,
        /// and runs that colour's Scroll handler to refresh its text and _sendGainInfo. With the
        /// synchronize box checked, each handler forces all three bars to its own step, so after
        /// this method every bar ends on the blue step.
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            int iStepTmp = 0;
            float gainTmp = 0;

            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out iStepTmp, out gainTmp);
            hScrollBar_RGain.Value = iStepTmp;
            hScrollBar_RGain_Scroll(null, null);

            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out iStepTmp, out gainTmp);
            hScrollBar_GGain.Value = iStepTmp;
            hScrollBar_GGain_Scroll(null, null);

            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out iStepTmp, out gainTmp);
            hScrollBar_BGain.Value = iStepTmp;
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Resets all three colours to the chip's default gain step, as reported by GetDefaultGain,
        /// and refreshes the display through the Scroll handlers. Returns false and changes nothing
        /// when the dictionary has no entry for the chip type.
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int defaultGainStep;
            int redGain;
            float gain;

            if (this._chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                this._chipBuildInAttributeDict[getChipType].GetDefaultGain(out defaultGainStep, out redGain, out gain);
                this._colorTempBrightInfo.RedGain = (byte)defaultGainStep;
                this._colorTempBrightInfo.GreenGain = (byte)defaultGainStep;
                this._colorTempBrightInfo.BlueGain = (byte)defaultGainStep;
                // The bars move before any handler runs, because each handler reads all three bar
                // positions.
                this.hScrollBar_RGain.Value = this._colorTempBrightInfo.RedGain;
                this.hScrollBar_GGain.Value = this._colorTempBrightInfo.GreenGain;
                this.hScrollBar_BGain.Value = this._colorTempBrightInfo.BlueGain;
                this.hScrollBar_RGain_Scroll(null, null);
                this.hScrollBar_GGain_Scroll(null, null);
                this.hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the chip type and records its info in _curDisplayChipInfo. Gain support is kept
        /// only when the chip has a CurrentGainStepInfo. Each bar's Maximum then becomes the table
        /// size minus one, so a 64-entry table gives steps 0..63, reachable because LargeChange is
        /// 1. Returns true whenever the type is found, even if gain is unsupported, and false
        /// without changes otherwise.
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            if (this._chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                this._curDisplayChipInfo.ReadChipSucAndSupportGain = this._chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                this._curDisplayChipInfo.DriverChipInfo = this._chipBuildInAttributeDict[getChipType];
                this._curDisplayChipInfo.ChipType = getChipType;
                if (this._curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        this._curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        this.hScrollBar_BGain.Maximum = this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        this.hScrollBar_GGain.Maximum = this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        this.hScrollBar_RGain.Maximum = this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        // The handlers are called by hand to refresh the text boxes for the new
                        // range.
                        this.hScrollBar_RGain_Scroll(null, null);
                        this.hScrollBar_GGain_Scroll(null, null);
                        this.hScrollBar_BGain_Scroll(null, null);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary> 
        /// 文本框控件失去焦点 
        /// </summary> 
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // Applies a typed value when focus leaves, the same way as pressing Enter. The flag is
            // cleared before applying, and the apply path writes new text, which can set it again.
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                // The Enter handler does not read its arguments, so null is passed.
                this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            // Same logic as the red handler, using the green text box and Enter handler.
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            // Same logic as the red handler, using the blue text box and Enter handler.
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // CaculateShowAndSendGainInfo recomputes all three colours from their bars, not only
            // red. A false result means the chip info or step table is missing, and then nothing
            // else runs.
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value))
            {
                return;
            }

            // During a send only the gain values are refreshed; the first-group hex boxes are left
            // alone.
            if (this._isSendData)
            {
                return;
            }
            // Folds the new gain bits into the first-group hex boxes.
            this.GatGainFormUI();
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
           // Same sequence as the red handler, passing the green bar's position for
           // synchronization.
           if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value))
            {
                return;
            }

            if (this._isSendData)
            {
                return;
            }
            this.GatGainFormUI();
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same sequence as the red handler, passing the blue bar's position for
            // synchronization.
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value))
            {
                return;
            }

            if (this._isSendData)
            {
                return;
            }

            this.GatGainFormUI();
        }

        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // The result is ignored, so nothing happens for a chip type missing from the
            // dictionary.
            this.GetDefaulCurrentGainStep(this._scanBdProp.StandardLedModuleProp.DriverChipType);
        }
        #endregion

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag must be set before EnabledControl so that leaving advanced mode parses the
            // hex boxes. isInital false makes entering advanced mode fill them from freshly built
            // register bytes rather than the stored values.
            this._isClick = true;
            this.ExtendProperty.IsAdvancedMode = !this.ExtendProperty.IsAdvancedMode;
            this.EnabledControl(this.ExtendProperty.IsAdvancedMode, false);
        }

        private void crystalButton_SendData_Click(object sender, EventArgs e)
        {
            // Set before sending so the gain refresh at the end of SendExtendData skips
            // GatGainFormUI; SendExtendData clears it when done.
            this._isSendData = true;
            this.SendExtendData();
        }

        /// <summary>
        /// 发送1B00扩展寄存器
        /// </summary>
        /// <param name="reg1">扩展型寄存器第一组</param>
        /// <param name="reg2">扩展型寄存器第二组</param>
        /// <param name="reg3">扩展型寄存器第三组</param>
        /// <param name="gain">增益</param>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] reg3, byte[] gain)
        {
            // Merges the gain value bytes into the first-group mask array in place, then packs
            // bytes 3..10 of each group into one 24-byte block: group one at 0..7, group two at
            // 8..15, group three at 16..23. All four arrays need at least 11 bytes. Because reg1
            // is changed in place, SendExtendData's next request sends the merged first-group
            // array.
            for (int i = 3; i <= 10; i++)
            {
                reg1[i] |= gain[i];
            }
            byte[] bytes = new byte[8 * 3];
            Array.Copy(reg1, 3, bytes, 0, 8);
            Array.Copy(reg2, 3, bytes, 8, 8);
            Array.Copy(reg3, 3, bytes, 2 * 8, 8);
            // Goes through the asynchronous command path, not the counted write requests, so its
            // outcome never changes _iSendSuccessCount.
            SendRegDataToScanBoard(0x1B000000, SystemAddress.RECV_CARD_SPEC_TAG_4_MY9348_VIRTUAL_CHIP_EXTENDED_REGISTER, bytes);
        }

        /// <summary>
        /// Runs SendData through Global.AsyncCommandTemplateMethod as a send command without a
        /// progress bar. The argument array is positional: SendData reads the address, tag and data
        /// from indexes 2, 3 and 4, so the order here must stay in step with it. The result
        /// converter reduces the reply to one bool, true only for ReplyPackageResult.Success.
        /// </summary>
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            Global.AsyncCommandTemplateMethod(
             new object[]{
                    new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>(){SendData},
                    new List<String>(){string.Empty},
                    new Func<Nova.Lct.Framework.Common.ResultData,object[]>(
                        (Nova.Lct.Framework.Common.ResultData res)=> {
                            return new object[] { res.ReplyPackageResult==ReplyPackageResult.Success };
                        }
                        ),
 
                    new object[]{this._serverProxy,this._selectedPortName,Addr,Tag,Data},
                    this.ParentForm,
                false//不显示进度条
                
             },
             AsyncCommandType.SendCommand
             );

        }

        private Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            // Unpacks the address, tag and payload placed at indexes 2 to 4 by
            // SendRegDataToScanBoard.
            int Addr = (int)args[2];
            string Token = (string)args[3];
            byte[] Data = (byte[])args[4];
            // Broadcasts to every sender, port and scan board. A false return is reported as
            // Failed, with the tag at the start of the message.
            if (!CommonMarsTransportOperate.CommonSendCommand(
                    this._serverProxy, this._selectedPortName, DeviceTypes.SCANBOARD,
                    new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }, 
                    Addr, Token, Data))
            {
                return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Token + ReplyPackageResult.Failed.ToString() };
            }
            return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Token + " success: " + ReplyPackageResult.Success.ToString() };
        }

        /// <summary>
        /// 文本框控件按下回车键事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">按键事件参数</param>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Converts the typed percentage to the nearest step, moves the bar and runs the Scroll
            // handler as an EndScroll. That updates _sendGainInfo and, outside a send, the hex
            // boxes. Empty text shows a warning and leaves the bar unchanged.
            byte GainBagTemp = 0;
            float temp = 0f;

            if (!this.GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, temp, out GainBagTemp))
            {
                return;
            }

            // Value is set first because the Scroll handler reads the bar itself, not the event's
            // NewValue.
            this.hScrollBar_RGain.Value = GainBagTemp;
            this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, GainBagTemp));
        }

        /// <summary>
        /// 文本框控件按下回车键事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">按键事件参数</param>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Green counterpart of the red Enter handler, with the same steps and the same
            // empty-text warning.
            byte GainBagTemp = 0;
            float temp = 0f;

            if (!this.GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, temp, out GainBagTemp))
            {
                return;
            }


            this.hScrollBar_GGain.Value = GainBagTemp;
            this.hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, GainBagTemp));
        }

        /// <summary>
        /// 文本框控件按下回车键事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">按键事件参数</param>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Blue counterpart of the red Enter handler, with the same steps and the same
            // empty-text warning.
            byte GainBagTemp = 0;
            float temp = 0f;

            if (!this.GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, temp, out GainBagTemp))
            {
                return;
            }

            this.hScrollBar_BGain.Value = GainBagTemp;
            this.hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, GainBagTemp));
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Marks the gain text as edited so the next LostFocus reapplies it.
            this._textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }

        /// <summary>
        /// 根据pnlExpert是否显示设置相关控件的状态
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Switches between the advanced panel and the ordinary controls and records the mode
            // in ExtendProperty. The panel sits at the top-left over the ordinary settings area,
            // and the five GCLK spinners are hidden while it shows. Entering fills the hex boxes
            // through GetConfigData. Leaving after a button click parses them back through
            // GetFormToBytes, so panel edits reach ExtendProperty.
            string advanMode = string.Empty;
            if (enable)
            {
                // The button always names the mode it switches to, so in advanced mode it offers
                // the ordinary mode.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out advanMode))
                {
                    advanMode = "普通模式";
                }
                this.crystalButton_expert.Text = advanMode;
                // The panel is shown before GetConfigData fills it.
                this.pnlExpert.Visible = true;
                this.GetConfigData(isInital);
                this.numericUpDownGCLKT1.Visible = false;
                this.numericUpDownGCLKT2.Visible = false;
                this.numericUpDownGCLKT3.Visible = false;
                this.numericUpDownGCLKT4.Visible = false;
                this.numericUpDownGCLKT5.Visible = false;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out advanMode))
                {
                    advanMode = "高级模式";
                }
                this.pnlExpert.Visible = false;
                this.crystalButton_expert.Text = advanMode;

                // Only a button click parses the hex boxes; the call from Load leaves
                // ExtendProperty as it is.
                if (this._isClick)
                {
                    GetFormToBytes();
                    this._isClick = false;
                }
                this.numericUpDownGCLKT1.Visible = true;
                this.numericUpDownGCLKT2.Visible = true;
                this.numericUpDownGCLKT3.Visible = true;
                this.numericUpDownGCLKT4.Visible = true;
                this.numericUpDownGCLKT5.Visible = true;
            }

            // Records the mode for later sends. After a button click it repeats the value the
            // handler already toggled.
            if (this.ExtendProperty != null)
            {
                this.ExtendProperty.IsAdvancedMode = enable;
            }

        }

        /// <summary>
        /// Rebuilds the register bytes that the current ordinary settings and gains produce and
        /// shows them in the hex boxes. A clone of ScanBdProp receives a copy of ExtendProperty,
        /// and IsAdvancedMode is forced off on the clone's chip property before the factory builds
        /// the register config.
        /// </summary>
        private void GetConfigData(bool isInital)
        {
            ScanBoardProperty tempProp = (ScanBoardProperty)ScanBdProp.Clone();
            ExtendProperty.CopyTo(tempProp.ChipPropey as Chip9348RGBVExtendPropey);
            (tempProp.ChipPropey as Chip9348RGBVExtendPropey).IsAdvancedMode = false;
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(tempProp);

            chipRegistorConfig.RedGain = _sendGainInfo.RedGain;
            chipRegistorConfig.GreenGain = _sendGainInfo.GreenGain;
            chipRegistorConfig.BlueGain = this._sendGainInfo.BlueGain;

            byte[] firstRegData = null;//bytesData间8位屏蔽位
            byte[] secondRegData = null;//扩展寄存器间8位屏蔽位
            byte[] thirdRegData = null;//第三组寄存器间8位屏蔽位
            byte[] specialRegData = null;
            byte[] bytesData = chipRegistorConfig.ToBytes();//bytesData数值
            // Uses & rather than &&, so all three mask calls run. If any reports failure, the hex
            // boxes are left untouched.
            if (!(chipRegistorConfig.GetMask(out firstRegData) & chipRegistorConfig.GetMaskSecondReg(out secondRegData) & chipRegistorConfig.GetMaskThirdReg(out thirdRegData)))
            {
                return;
            }

            // Value bytes from index 3 on are ORed into the first-group mask array, while indexes
            // 0..2 keep their header bytes, which Initialize does not display. firstRegData must
            // be at least as long as bytesData.
            for (int i = 0; i < bytesData.Length; i++)
            {
                if (i > 2)
                {
                    firstRegData[i] |= bytesData[i];
                }
            }

            // specialRegData is still null here; Initialize accepts it but only displays the three
            // register groups.
            this.Initialize(isInital, firstRegData, secondRegData, thirdRegData, specialRegData);

        }

        /// <param name="isInital">true时扩展寄存器有自己默认值，而false会有UI默认值</param>
        /// <param name="firstRegData">0x1800/0x1801寄存器的mask，用于第一组寄存器</param>
        /// <param name="secondRegData">0x1800/0x1801寄存器的mask,用于扩展型第二组寄存器</param>
        /// <param name="thirdRegData">扩展型第三组寄存器</param>
        private void Initialize(bool isInital, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] specialRegData)
        {

            // With isInital false, the boxes show the built arrays as two lowercase hex digits.
            // Low and high bytes sit at 3/4 for red, 5/6 for green and 7/8 for blue. With isInital
            // true, they show ExtendProperty's stored 16-bit values split into high and low bytes
            // in uppercase, e.g. 0x1A2B shows "1A" and "2B".
            if (!isInital)
            {
                this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");

                this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");

                this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");


                this.textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                this.textBox_redLowRegs.Text = secondRegData[3].ToString("x2");

                this.textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                this.textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");

                this.textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                this.textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");

                //扩展型第三组寄存器
                this.textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                this.textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");

                this.textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                this.textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");

                this.textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                this.textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");
            }
            else
            {
                // The high byte comes from shifting right by 8, and the low byte from the byte
                // cast, which keeps the bottom eight bits.
                this.textBox_redHighReg.Text = (this.ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                this.textBox_redLowReg.Text = ((byte)this.ExtendProperty.RedRegValueConfigFirst).ToString("X2");

                this.textBox_greenHighReg.Text = (this.ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                this.textBox_greenLowReg.Text = ((byte)this.ExtendProperty.GreenRegValueConfigFirst).ToString("X2");

                this.textBox_blueHighReg.Text = (this.ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                this.textBox_blueLowReg.Text = ((byte)this.ExtendProperty.BlueRegValueConfigFirst).ToString("X2");


                //扩展型第二组寄存器
                this.textBox_redHighRegs.Text = (this.ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                this.textBox_redLowRegs.Text = ((byte)this.ExtendProperty.RedRegValueConfigSecond).ToString("X2");

                this.textBox_greenHighRegs.Text = (this.ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                this.textBox_greenLowRegs.Text = ((byte)this.ExtendProperty.GreenRegValueConfigSecond).ToString("X2");

                this.textBox_blueHighRegs.Text = (this.ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                this.textBox_blueLowRegs.Text = ((byte)this.ExtendProperty.BlueRegValueConfigSecond).ToString("X2");

                //扩展型第三组寄存器
                this.textBox_RthirdhightByte.Text = (this.ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                this.textBox_RthirdlowByte.Text = ((byte)this.ExtendProperty.RedRegValueConfigThird).ToString("X2");

                this.textBox_GthirdhightByte.Text = (this.ExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                this.textBox_GthirdLowByte.Text = ((byte)this.ExtendProperty.GreenRegValueConfigThird).ToString("X2");

                this.textBox_BthirdhightByte.Text = (this.ExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                this.textBox_BthirdLowByte.Text = ((byte)this.ExtendProperty.BlueRegValueConfigThird).ToString("X2");

            }
        }

        /// <summary>
        /// Parses the 18 hex boxes into three 11-byte arrays: chip type at 0 and the red, green and
        /// blue low/high bytes at 3..8, with indexes 1 and 2 left zero. It feeds them, plus nine
        /// zero special bytes, to a fresh register config and copies the decoded extension settings
        /// into ExtendProperty. Convert.ToByte throws on text that is not hex; the Validated
        /// handler resets such text to "00" when focus leaves a box.
        /// </summary>
        private void GetFormToBytes()
        {
            byte[] firstRegData = new byte[11];
            byte[] secondRegData = new byte[11];
            byte[] specialRegData = new byte[9];
            byte[] thirdRegData = new byte[11];

            // Index 0 carries the module's driver chip type as a byte in every group.
            firstRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            firstRegData[3] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            firstRegData[4] = Convert.ToByte(this.textBox_redHighReg.Text, 16);

            firstRegData[5] = Convert.ToByte(this.textBox_greenLowReg.Text, 16);
            firstRegData[6] = Convert.ToByte(this.textBox_greenHighReg.Text, 16);

            firstRegData[7] = Convert.ToByte(this.textBox_blueLowReg.Text, 16);
            firstRegData[8] = Convert.ToByte(this.textBox_blueHighReg.Text, 16);

            secondRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            secondRegData[3] = Convert.ToByte(this.textBox_redLowRegs.Text, 16);
            secondRegData[4] = Convert.ToByte(this.textBox_redHighRegs.Text, 16);

            secondRegData[5] = Convert.ToByte(this.textBox_greenLowRegs.Text, 16);
            secondRegData[6] = Convert.ToByte(this.textBox_greenHighRegs.Text, 16);

            secondRegData[7] = Convert.ToByte(this.textBox_blueLowRegs.Text, 16);
            secondRegData[8] = Convert.ToByte(this.textBox_blueHighRegs.Text, 16);

            //根据文档secondRegData[9]和secondRegData[10]应设置为与secondRegData[3]、secondRegData[4]一样
            secondRegData[9] = Convert.ToByte(this.textBox_redLowRegs.Text, 16);
            secondRegData[10] = Convert.ToByte(this.textBox_redHighRegs.Text, 16);

            //扩展型第三组寄存器
            thirdRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            thirdRegData[3] = Convert.ToByte(this.textBox_RthirdlowByte.Text, 16);
            thirdRegData[4] = Convert.ToByte(this.textBox_RthirdhightByte.Text, 16);

            thirdRegData[5] = Convert.ToByte(this.textBox_GthirdLowByte.Text, 16);
            thirdRegData[6] = Convert.ToByte(this.textBox_GthirdhightByte.Text, 16);

            thirdRegData[7] = Convert.ToByte(this.textBox_BthirdLowByte.Text, 16);
            thirdRegData[8] = Convert.ToByte(this.textBox_BthirdhightByte.Text, 16);

            //根据文档thirdRegData[9]和thirdRegData[10]应设置为与thirdRegData[3]、thirdRegData[4]一样
            thirdRegData[9] = Convert.ToByte(this.textBox_RthirdlowByte.Text, 16);
            thirdRegData[10] = Convert.ToByte(this.textBox_RthirdhightByte.Text, 16);

            ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            chipRegConfig.FromBytes(firstRegData);
            chipRegConfig.FromBytesSecondReg(secondRegData);
            chipRegConfig.FromBytesThirdReg(thirdRegData);
            chipRegConfig.FromBytesSpecialReg(specialRegData);
            // ExtendProperty is updated only when the factory returns an MY9348 config; any other
            // config leaves it unchanged.
            if (chipRegConfig is ChipMY9348RegistorConfig)
            {
                (chipRegConfig as ChipMY9348RegistorConfig).ChipExtend.CopyTo(this.ExtendProperty);
            }

        }

        #region 增益控制操作
        /// <summary>
        /// 计算显示和发送值
        /// </summary>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float gainTmp = 0;
            string diaplayStr = "";
            float showRedGain = 0f;
            float showGreenGain = 0f;
            float showBlueGain = 0f;

            if (this.checkBox_GainSynchronous.Checked)
            {
                // Setting Value in code raises no Scroll event, so these assignments do not
                // re-enter the handlers.
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }

            //红灯
            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_RGain.Value, showRedGain, out gainTmp, out this._sendGainInfo.RedGain))
            {
                return false;
            }

            diaplayStr = this.GetCurrentDisplayStr(gainTmp);
            this.floatNumberTextbox_RedGain.Text = diaplayStr;

            //绿灯
            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_GGain.Value, showGreenGain, out gainTmp, out this._sendGainInfo.GreenGain))
            {
                return false;
            }

            diaplayStr = this.GetCurrentDisplayStr(gainTmp);
            this.floatNumberTextbox_GreenGain.Text = diaplayStr;

            //蓝灯
            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_BGain.Value, showBlueGain, out gainTmp, out this._sendGainInfo.BlueGain))
            {
                return false;
            }

            diaplayStr = this.GetCurrentDisplayStr(gainTmp);
            this.floatNumberTextbox_BlueGain.Text = diaplayStr;

            //VRED
            this._sendGainInfo.VRedGain = this._sendGainInfo.RedGain;

            // Positions are stored only after all three lookups have succeeded.
            this._colorTempBrightInfo.RedGain = (byte)this.hScrollBar_RGain.Value;
            this._colorTempBrightInfo.GreenGain = (byte)this.hScrollBar_GGain.Value;
            this._colorTempBrightInfo.BlueGain = (byte)this.hScrollBar_BGain.Value;

            return true;
        }

        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // Gains are held as fractions and shown as percentages with two decimals, so 1.25
            // shows "125.00". ToString uses the current culture, matching Convert.ToSingle when
            // the text is read back.
            string strDisplayCurrent = (fCurrentGain * 100).ToString("f2");
            return strDisplayCurrent;
        }

        /// <summary>
        /// 获得发送值和计算机上的显示值
        /// </summary>
        /// <param name="showValue">显示获取的电流值</param>
        /// <param name="sendValue">发送的字节码值</param>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
            if (this._curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if (this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            int stepTemp = this.GetGainStepFromList(scrollValue);

            showValue = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepTemp].CurrentGain;
            // The register value is cast to ushort to fit _sendGainInfo.
            sendValue = (ushort)this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepTemp].RegistorValue;
            return true;
        }

        /// <summary>
        /// 从电流增益表里获取档位值
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }
            if (this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                this.InitCurrentGainList();
            }
            if (scrollBarValue >= this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }

        /// <summary>
        /// 初始化电流增益步进表
        /// </summary>
        private void InitCurrentGainList()
        {
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping tempMappongInfo = null;
            for (int i = 0; i <= 255; i++)
            {
                tempMappongInfo = new RegistorGainMapping();
                tempMappongInfo.CurrentGain = i;
                tempMappongInfo.RegistorValue = (byte)i;
                this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, tempMappongInfo);
            }
        }

        /// <summary>
        /// 通过键盘输入获得档位Step
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty text is rejected with a warning and false, so the bar keeps its position.
            if (setCurrent == "")
            {
                string strHint = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out strHint))
                {
                    strHint = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            // Convert.ToSingle uses the current culture and throws on text that is not a number.
            float fTmp = Convert.ToSingle(setCurrent);
            float iStep = 0;

            // Display text is a percentage, so 125 becomes 1.25 in the table's units.
            iStep = fTmp / 100;

            Dictionary<int, RegistorGainMapping> tmp = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            foreach (int key in tmp.Keys)
            {
                RegistorGainMapping current = tmp[key];
                RegistorGainMapping next = new RegistorGainMapping();
                if (key < tmp.Count - 1)
                {
                    next = tmp[key + 1];
                }
                if (iStep == current.CurrentGain || key == tmp.Count - 1 || (key == 0 && iStep < current.CurrentGain))
                {
                    // The key is cast to byte, so this path covers tables of up to 256 steps.
                    currentStepIndex = (byte)key;
                    return true;
                }

                if (iStep > current.CurrentGain && iStep < next.CurrentGain)
                {
                    int temp = Math.Abs(current.CurrentGain - iStep) < Math.Abs(next.CurrentGain - iStep) ? key : key + 1;
                    currentStepIndex = (byte)temp;
                    return true;
                }
            }

            // Reached only when the table is empty, which returns true with step 0.
            return true;
        }
        #endregion

        #region 界面展示
        /// <summary>
        /// 根据当前增益更新第一组寄存器界面数据
        /// </summary>
        private void GatGainFormUI()
        {
            this.GetScanBordData();
            //获得UI数据
            ScanBoardProperty topScanBdPos = (ScanBoardProperty)this._scanBdProp.Clone();
            (topScanBdPos.ChipPropey as Chip9348RGBVExtendPropey).IsAdvancedMode = false;
            ChipRegistorConfigBase regCfg = ChipRegistorConfigFactory.GetChipRegistorConfig(topScanBdPos);
            topScanBdPos.RedGain = this._sendGainInfo.RedGain;
            topScanBdPos.GreenGain = this._sendGainInfo.GreenGain;
            topScanBdPos.BlueGain = this._sendGainInfo.BlueGain;
            regCfg.RedGain = this._sendGainInfo.RedGain;
            regCfg.GreenGain = this._sendGainInfo.GreenGain;
            regCfg.BlueGain = this._sendGainInfo.BlueGain;

            byte[] bytesData = null;
            bytesData = regCfg.ToBytes();
            GetFirstRegConfigData(bytesData);
            return;
        }

        /// <summary>
        /// Overwrites only the masked bits of the six first-group hex boxes. Bytes 1 and 2 of the
        /// array act as low-byte and high-byte masks: bits set there are cleared from the box
        /// value, which is then ORed with the array's byte at 3..8. Example: box "f3", mask 0x0F
        /// and new byte 0x05 give (0xF3 &amp; 0xF0) | 0x05 = 0xF5, shown "f5". If any box is empty,
        /// nothing changes.
        /// </summary>
        private void GetFirstRegConfigData(byte[] firstReg)
        {
            if ((string.IsNullOrEmpty(this.textBox_redLowReg.Text)) || (string.IsNullOrEmpty(this.textBox_greenLowReg.Text)) || (string.IsNullOrEmpty(this.textBox_blueLowReg.Text))
             || (string.IsNullOrEmpty(this.textBox_redHighReg.Text)) || (string.IsNullOrEmpty(this.textBox_greenHighReg.Text)) || (string.IsNullOrEmpty(this.textBox_blueHighReg.Text)))
            {
                return;
            }

            byte lowMask = (byte)~firstReg[1];
            this.textBox_redLowReg.Text = ((((Convert.ToByte(this.textBox_redLowReg.Text, 16) & lowMask)) | (firstReg[3]))).ToString("x2");
            this.textBox_greenLowReg.Text = ((((Convert.ToByte(this.textBox_greenLowReg.Text, 16) & lowMask)) | (firstReg[5]))).ToString("x2");
            this.textBox_blueLowReg.Text = (((Convert.ToByte(this.textBox_blueLowReg.Text, 16) & lowMask) | (firstReg[7]))).ToString("x2");

            byte highMask = (byte)~firstReg[2];
            this.textBox_redHighReg.Text = ((((Convert.ToByte(this.textBox_redHighReg.Text, 16) & highMask)) | (firstReg[4]))).ToString("x2");
            this.textBox_greenHighReg.Text = ((((Convert.ToByte(this.textBox_greenHighReg.Text, 16) & highMask)) | (firstReg[6]))).ToString("x2");
            this.textBox_blueHighReg.Text = ((((Convert.ToByte(this.textBox_blueHighReg.Text, 16) & highMask)) | (firstReg[8]))).ToString("x2");
        }

        /// <summary>
        /// Decodes first-group bytes into a register config built from a ScanBdProp clone and moves
        /// the bars to the gains it reports. SendExtendData uses it to show the gains just sent.
        /// </summary>
        private void GetGainFormByte(byte[] firstRegData)
        {
            ChipRegistorConfigBase regCfg = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)this._scanBdProp.Clone());
            regCfg.FromBytes(firstRegData);
            UpdateGain((byte)regCfg.RedGain, (byte)regCfg.GreenGain, (byte)regCfg.BlueGain);
        }
        #endregion

        #region 发送控制
        /// <summary>
        /// Pushes ExtendProperty into ScanBdProp's chip property. In advanced mode the hex boxes
        /// are parsed into ExtendProperty first; if that parse declines because a first-group low
        /// box is empty, the copy still goes ahead with the previous values.
        /// </summary>
        private void GetScanBordData()
        {
            if (this.ExtendProperty.IsAdvancedMode)
            {
                this.GetDataFromUI();
                this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip9348RGBVExtendPropey);
            }
            else
            {
                this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip9348RGBVExtendPropey);
            }
        }

        /// <summary>
        /// 得到界面的所有数据
        /// </summary>
        public bool GetDataFromUI()
        {
            if ((string.IsNullOrEmpty(this.textBox_redLowReg.Text)) || (string.IsNullOrEmpty(this.textBox_greenLowReg.Text)) || (string.IsNullOrEmpty(this.textBox_blueLowReg.Text)))
            {
                return false;
            }

            this.ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_redLowReg.Text, 16));
            this.ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_greenLowReg.Text, 16));
            this.ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_blueLowReg.Text, 16));
            this.ExtendProperty.VRedRegValueConfigFirst = this.ExtendProperty.RedRegValueConfigFirst;

            this.ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(this.textBox_redLowRegs.Text, 16));
            this.ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(this.textBox_greenLowRegs.Text, 16));
            this.ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(this.textBox_blueLowRegs.Text, 16));
            this.ExtendProperty.VRedRegValueConfigSecond = this.ExtendProperty.RedRegValueConfigSecond;

            //扩展型第三组寄存器
            this.ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_RthirdlowByte.Text, 16));
            this.ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_GthirdLowByte.Text, 16));
            this.ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_BthirdLowByte.Text, 16));
            this.ExtendProperty.VRedRegValueConfigThird = this.ExtendProperty.RedRegValueConfigThird;

            return true;
        }

        /// <summary>
        /// Writes the whole configuration to every scan board. ExtendProperty and the spinners are
        /// pushed into ScanBdProp, and the factory encodes ScanBdProp itself, not a clone.
        /// SendRegDataTo1B00 merges the value bytes into the first-group mask array, and nine write
        /// requests are then queued. ScanBdProp's gains and the bars are updated at the end without
        /// waiting for any acknowledgement.
        /// </summary>
        private void SendExtendData()
        {
            // The counter is reset first so this round's acknowledgements count from zero.
            this._iSendSuccessCount = 0;
            this.GetScanBordData();

            // GetGclkValues rounds when converting T3 and T4, while the spinner handlers truncate,
            // so the values sent can differ by one from those stored during editing.
            this.GetGclkValues();
            // Set on ScanBdProp before the config is built, and it stays set after the send.
            this._scanBdProp.IsLowAshOptimization = true;
            ChipRegistorConfigBase regCfg = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);

            // In ordinary mode the gains come from the bars; in advanced mode these assignments
            // are skipped.
            if (!this.ExtendProperty.IsAdvancedMode)
            {
                regCfg.RedGain = this._sendGainInfo.RedGain;
                regCfg.GreenGain = this._sendGainInfo.GreenGain;
                regCfg.BlueGain = this._sendGainInfo.BlueGain;
            }
            
            //中扫寄存器mask
            byte[] firstRegData = null;
            //扩展寄存器mask
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            byte[] bytesData = regCfg.ToBytes();
            regCfg.GetMask(out firstRegData);
            regCfg.GetMaskSecondReg(out secondRegData);
            regCfg.GetMaskThirdReg(out thirdRegData);
            // Must run before the first SetConfigRegister request, because it changes firstRegData
            // in place and that request sends the changed array.
            SendRegDataTo1B00(firstRegData, secondRegData, thirdRegData, bytesData);

            // First of the nine counted writes. Each names CompleteRequestSendExtendData as its
            // completion handler and is broadcast to all senders, ports and scan boards.
            PackageRequestWriteData dataRequest = TGProtocolParser.SetConfigRegister(
                 this.SelectedPortName
                , SystemAddress.SENDER_BROADCAST_ADDRESS
                , SystemAddress.PORT_BROADCAST_ADDRESS
                , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , "SetConfigRegister"
                , false
                , firstRegData
                , null
                , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
                );

            // Queued, not awaited; the result arrives later through CompleteRequestSendExtendData.
            this._serverProxy.SendRequestWriteData(dataRequest);

            // The second write sends the value bytes from ToBytes without the mask header merge.
            dataRequest = TGProtocolParser.SetConfigRegister(
                this.SelectedPortName
               , SystemAddress.SENDER_BROADCAST_ADDRESS
               , SystemAddress.PORT_BROADCAST_ADDRESS
               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
               , "SetConfigRegisterWriteType2"
               , false
               , bytesData
               , null
               , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
               );

            this._serverProxy.SendRequestWriteData(dataRequest);

            //扩展型第二组寄存器
            dataRequest = TGProtocolParser.SetConfigRegisterWrite3(
                this.SelectedPortName
               , SystemAddress.SENDER_BROADCAST_ADDRESS
               , SystemAddress.PORT_BROADCAST_ADDRESS
               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
               , "SetConfigRegisterWrite3"
               , false
               , secondRegData
               , null
               , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
               );
            this._serverProxy.SendRequestWriteData(dataRequest);

            // The third group is sent as 8 bytes, indexes 3..10, while the second group went as
            // the full array.
            byte[] tmpByte = new byte[8];
            Array.Copy(thirdRegData, 3, tmpByte, 0, tmpByte.Length);
            //扩展型第三组寄存器
            dataRequest = TGProtocolParser.SetConfigRegisterWrite4(
                this.SelectedPortName
               , SystemAddress.SENDER_BROADCAST_ADDRESS
               , SystemAddress.PORT_BROADCAST_ADDRESS
               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
               , "SetConfigRegisterWrite4"
               , false
               , tmpByte
               , null
               , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
               );
            this._serverProxy.SendRequestWriteData(dataRequest);


            // The remaining five writes send the timing fields DhT, RowChangePoint,
            // BlankUnitNumPerScan, CtrlEndPoint and DeltaT in that order. That brings the total to
            // nine, matching iSendToHWTime.
            dataRequest = TGProtocolParser.SetDHTValue(
                 this.SelectedPortName
            , SystemAddress.SENDER_BROADCAST_ADDRESS
            , SystemAddress.PORT_BROADCAST_ADDRESS
            , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
            , "SetDHTValue"
            , false
            , this._scanBdProp.MBI515xDhT
            , null
            , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
            );
            this._serverProxy.SendRequestWriteData(dataRequest);

            dataRequest = TGProtocolParser.SetRowChangePoint(
                this.SelectedPortName
               , SystemAddress.SENDER_BROADCAST_ADDRESS
               , SystemAddress.PORT_BROADCAST_ADDRESS
               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
               , "SetRowChangePoint"
               , false
               , this._scanBdProp.RowChangePoint
               , null
               , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
               );
            this._serverProxy.SendRequestWriteData(dataRequest);

            dataRequest = TGProtocolParser.SetBlankUnitNumPerScan(
                 this.SelectedPortName
                , SystemAddress.SENDER_BROADCAST_ADDRESS
                , SystemAddress.PORT_BROADCAST_ADDRESS
                , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , "SetBlankUnitNumPerScan"
                , false
                , this._scanBdProp.BlankUnitNumPerScan
                , null
                , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
                );
            this._serverProxy.SendRequestWriteData(dataRequest);

            dataRequest = TGProtocolParser.SetCtrlEndPoint(
                this.SelectedPortName
               , SystemAddress.SENDER_BROADCAST_ADDRESS
               , SystemAddress.PORT_BROADCAST_ADDRESS
               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
               , "SetCtrlEndPoint"
               , false
               , this._scanBdProp.CtrlEndPoint
               , null
               , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
               );
            this._serverProxy.SendRequestWriteData(dataRequest);
            
            dataRequest = TGProtocolParser.SetDeltaTValue(
                 this.SelectedPortName
                , SystemAddress.SENDER_BROADCAST_ADDRESS
                , SystemAddress.PORT_BROADCAST_ADDRESS
                , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , "SetDeltaTValue"
                , false
                , this._scanBdProp.MBI515xDeltaT
                , null
                , new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
                );
            this._serverProxy.SendRequestWriteData(dataRequest);

            //_scanBdProp赋值
            this._scanBdProp.BlueGain = this._sendGainInfo.BlueGain;
            this._scanBdProp.RedGain = this._sendGainInfo.RedGain;
            this._scanBdProp.GreenGain = this._sendGainInfo.GreenGain;
            // _isSendData is still true here, so the Scroll handlers do not rewrite the
            // first-group hex boxes while the bars move to the gains decoded from bytesData.
            // Clearing the flag is the last step.
            this.GetGainFormByte(bytesData);
            this._isSendData = false;
        }

        //发送数据完成响应函数
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Called once per queued write, possibly off the UI thread; in that case it re-invokes
            // itself through Invoke, so the counter and message boxes are handled on the UI
            // thread. A reply counts as success only with AckCode 0, CommResults.Successed and
            // PackageResults.ok. The success box appears when the ninth success arrives. A failure
            // shows its own error box and keeps that round from reaching nine.
            if (!this.InvokeRequired)
            {
                string strHint = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Successed && e.Request.PackResult == PackageResults.ok)
                {
                    this._iSendSuccessCount++;
                    if (this._iSendSuccessCount == this.iSendToHWTime)
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable, out strHint))
                        {
                            strHint = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out strHint))
                    {
                        strHint = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                this.Invoke(handler, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// Shows T1 at 8 ns per unit and stores it straight into MBI515xDeltaT.
        /// </summary>
        private void numericUpDownGCLKT1_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT1.Value * 8;
            this.ShowGlckValueResults(value, lbResT1);
            this._scanBdProp.MBI515xDeltaT = (byte)this.numericUpDownGCLKT1.Value;
        }

        /// <summary>
        /// T2 likewise goes to MBI515xDhT at 8 ns per unit.
        /// </summary>
        private void numericUpDownGCLKT2_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT2.Value * 8;
            this.ShowGlckValueResults(value, lbResT2);
            this._scanBdProp.MBI515xDhT = (byte)this.numericUpDownGCLKT2.Value;
        }

        /// <summary>
        /// Shows T3 at 96 ns per unit and converts it back to RowChangePoint by truncating
        /// division, so T3 10 at GCLKRate 7 gives 120 / 7 = 17. A result of 0 becomes 1, and
        /// GCLKRate must be non-zero. T5 depends on T3, so it is refreshed.
        /// </summary>
        private void numericUpDownGCLKT3_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT3.Value * 96;
            this.ShowGlckValueResults(value, lbResT3);
            value = (int)numericUpDownGCLKT3.Value * 12 / this._scanBdProp.GCLKRate;//不加0.5
            value = value <= 0 ? 1 : value;
            this._scanBdProp.RowChangePoint = value;
            this.SetGCLKT5Value();
        }

        /// <summary>
        /// CtrlEndPoint is counted from the start, so T4 is added to T3 before the same truncating
        /// conversion: T3 10 and T4 5 at GCLKRate 6 give 15 * 12 / 6 = 30.
        /// </summary>
        private void numericUpDownGCLKT4_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)numericUpDownGCLKT4.Value * 96;
            this.ShowGlckValueResults(value, lbResT4);
            value = (int)numericUpDownGCLKT4.Value + (int)numericUpDownGCLKT3.Value;
            value = value * 12 / this._scanBdProp.GCLKRate;//不加0.5
            value = value <= 0 ? 1 : value;
            this._scanBdProp.CtrlEndPoint = value;
            this.SetGCLKT5Value();
        }

        /// <summary>
        /// Derives T5 as the blank time left after T3 and T4: round(BlankUnitNumPerScan * GCLKRate
        /// / 12) - T4 - T3. Example: 40 at GCLKRate 6 gives 20 - 10 - 5 = 5, shown "(=480ns)". The
        /// spinner's Maximum grows to fit a larger result, and a result below Minimum is clamped to
        /// it. The spinner is disabled in the designer, so it only displays the value.
        /// </summary>
        private void SetGCLKT5Value()
        {
            int value = (int)(_scanBdProp.BlankUnitNumPerScan * (float)this._scanBdProp.GCLKRate / 12f + 0.5) - (int)this.numericUpDownGCLKT4.Value - (int)this.numericUpDownGCLKT3.Value;
            if (value > this.numericUpDownGCLKT5.Maximum)
            {
                this.numericUpDownGCLKT5.Maximum = value;
            }
            if (value < this.numericUpDownGCLKT5.Minimum)
            {
                this.numericUpDownGCLKT5.Value = this.numericUpDownGCLKT5.Minimum;
            }
            else
            {
                this.numericUpDownGCLKT5.Value = value;
            }
            value = (int)numericUpDownGCLKT5.Value;
            this.ShowGlckValueResults(value * 96, lbResT5);
        }

        /// <summary>
        /// Copies the four editable spinners into ScanBdProp just before sending. Unlike the
        /// ValueChanged handlers, T3 and T3 + T4 are converted with float division and +0.5
        /// rounding. T3 11 at GCLKRate 7 gives 132 / 7 = 18.86, rounded to 19, where the handler
        /// stored 18. Results of 0 become 1.
        /// </summary>
        public void GetGclkValues()
        {
            int value = (int)numericUpDownGCLKT1.Value;
            this._scanBdProp.MBI515xDeltaT = (byte)value;
            value = (int)numericUpDownGCLKT2.Value;
            this._scanBdProp.MBI515xDhT = (byte)value;
            value = (int)numericUpDownGCLKT3.Value;
            value = (int)(value * 12 / (float)this._scanBdProp.GCLKRate + 0.5);
            value = value <= 0 ? 1 : value;
            this._scanBdProp.RowChangePoint = value;
            value = (int)numericUpDownGCLKT4.Value + (int)numericUpDownGCLKT3.Value;
            value = (int)(value * 12 / (float)this._scanBdProp.GCLKRate + 0.5);
            value = value <= 0 ? 1 : value;
            this._scanBdProp.CtrlEndPoint = value;
        }

        private void textBox_redHighReg_Validated(object sender, EventArgs e)
        {
            // One Validated handler is wired to all 18 hex boxes, so it works on the sender;
            // Validated runs after focus has left the box.
            if (sender is TextBox)
            {
                TextBox textBox_Gray = (TextBox)sender;
                string strHint = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out strHint))
                {
                    strHint = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                // Text longer than two characters is reset to "00". Empty text or text with
                // non-hex characters raises the warning and is also reset to "00".
                if (textBox_Gray.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    textBox_Gray.Text = 0.ToString("x2");
                    return;
                }
                try
                {
                    // The parsed byte is discarded; the call only tests that the text is hex, so
                    // "a" passes as 0x0A.
                    Convert.ToByte(textBox_Gray.Text, 16);
                }
                catch (Exception)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    textBox_Gray.Text = 0.ToString("x2");
                }
            }
        }
    }
}
