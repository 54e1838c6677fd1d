/*
 * A WinForms user control for editing per-colour (red, green, blue) driver-chip settings and
 * current gain for a scan board. InitialUI binds check boxes, spinners and ghost-elimination combo
 * boxes to one Chip5153ExtendProperty object per colour, so every edit is written straight into
 * that object. It then loads the gain and reset state from the ScanBoardProperty. For gain,
 * FindDriverChipType looks up the board's chip type in ChipBuildInAttributeDict and sizes the
 * three scroll bars. GetDefaulCurrentGainStep moves all three bars to the default step, and
 * UpdataUIData/UpdateGain then turn the board's stored gains into step positions.
 * ChipBuildInAttributeDict and ScanBdProp must be assigned before InitialUI runs, and three
 * setters pass their values on to a shared BadPointEnToHW helper.
 */
using Nova.Control;
using Nova.Control.Button;


namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using SyveTra.GigabitSystem.Common;
    using Nova.Drawing;
    using SyveTra.Message.Client;

    using Nova.Windows.Forms;
    using GainData = System.Windows.Forms.BindingSource;
    using System.Collections;
    using System.Drawing.Design;

    public partial class UC_MBI5153Extend : UserControl
    {
        #region 变量和属性


        #region private Fields

        /// <summary>
        /// 内建芯片信息
        /// </summary>
        Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        /// <summary>
        /// 模组属性
        /// </summary>
        ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// Server proxy for this control; the ServerProxy setter also hands the same instance to
        /// _badPointEnToHW, so both talk through one proxy.
        /// </summary>
        ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 切换按钮
        /// </summary>
        private PopButton _popButton = null;
        /// <summary>
        /// 记录当前芯片或灰度个数
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;

        /// <summary>
        /// 电脑COM口
        /// </summary>
        private string _selectedPortName;

        private bool _textValueIsChanged;

        private Hashtable _hsTable;
        /// <summary>
        /// GAMMA表
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// 记录箱体Gain信息
        /// </summary>
        public GainInfo _sendGainInfo;
        /// <summary>
        /// 改变是否为发送
        /// </summary>
        bool _isSendData = false;

        private byte[] mask;
        /// <summary>
        /// 控制改变Gain触发事件
        /// </summary>
        bool _isInitalPar;
        /// <summary>
        /// 判断Check是否点击
        /// </summary>
        bool _isClick = false;

        /// <summary>
        /// Created when the control is constructed, so the ScanBdProp, ServerProxy and
        /// SelectedPortName setters can always pass their values to it without a null check.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        /// <summary>
        /// 复位成功和失败提示信息
        /// </summary>
        string[] Restoration = new string[] { "复位成功","自动复位设置成功",
            "自动复位时间设置成功","复位失败","自动复位设置失败","自动复位时间设置失败"};
        #endregion

        #region Internal Properties
        /// <summary>
        /// Each colour's combo box gets its own BindingSource, so each keeps its own list position;
        /// if the three combos shared one source, choosing an item in one would move the other two
        /// as well.
        /// </summary>
        private BindingSource _RUnderEliminateGhost = new BindingSource();
        private BindingSource _GUnderEliminateGhost = new BindingSource();
        private BindingSource _BUnderEliminateGhost = new BindingSource();

        /// <summary>
        /// Red settings object; InitialUI binds every red control to this instance.
        /// </summary>
        private Chip5153ExtendProperty _red5153ExtendProperty = new Chip5153ExtendProperty();

        /// <summary>
        /// Bindings keep the object they were created with, so assigning a new instance here after
        /// InitialUI leaves the red controls editing the old object.
        /// </summary>
        public Chip5153ExtendProperty Red5153ExtendProperty
        {
            get { return _red5153ExtendProperty; }
            set { _red5153ExtendProperty = value; }
        }
        /// <summary>
        /// Green settings object; InitialUI binds every green control to this instance.
        /// </summary>
        private Chip5153ExtendProperty _green5153ExtendProperty = new Chip5153ExtendProperty();

        /// <summary>
        /// As with red, replacing this object after InitialUI does not rebind the green controls.
        /// </summary>
        public Chip5153ExtendProperty Green5153ExtendProperty
        {
            get { return _green5153ExtendProperty; }
            set { _green5153ExtendProperty = value; }
        }
        /// <summary>
        /// Blue settings object; InitialUI binds every blue control to this instance.
        /// </summary>
        private Chip5153ExtendProperty _blue5153ExtendProperty = new Chip5153ExtendProperty();

        /// <summary>
        /// As with red, replacing this object after InitialUI does not rebind the blue controls.
        /// </summary>
        public Chip5153ExtendProperty Blue5153ExtendProperty
        {
            get { return _blue5153ExtendProperty; }
            set { _blue5153ExtendProperty = value; }
        }
        /// <summary>
        /// A fourth settings object; InitialUI binds no control to it, and in this class it is
        /// reached only through its property.
        /// </summary>
        private Chip5153ExtendProperty _vRed5153ExtendProperty = new Chip5153ExtendProperty();

        public Chip5153ExtendProperty VRed5153ExtendProperty
        {
            get { return _vRed5153ExtendProperty; }
            set { _vRed5153ExtendProperty = value; }
        }

        /// <summary>
        /// Chip lookup table keyed by chip type; when it is null, InitialGain skips all chip lookup
        /// and the scroll bars keep the raw stored gains.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// Holds the default step that GetDefaulCurrentGainStep writes into all three colour gains
        /// before copying them to the scroll bars.
        /// </summary>
        ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();

        /// <summary>
        /// Must be set before InitialUI, because Initial5252Reset and InitialGain both read from it
        /// with no null check.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set 
            { 
                _scanBdProp = value;
                // Keeps the helper on the same board-property object as this control.
                _badPointEnToHW.ScanBdProp = _scanBdProp;
     
            }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                // Hands the new proxy to the helper so the two never hold different proxies.
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set 
            { 
                _selectedPortName = value;
                // Passes the chosen port name on to the helper as well.
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }
        #endregion
        #endregion
        public UC_MBI5153Extend()
        {
            // Only the designer controls are created here; bindings, gain limits and reset state
            // are set up later, when InitialUI runs.
            InitializeComponent();
        }
        #region Private Methods



        /// <summary>
        /// 初始化扫描板亮度界面
        /// </summary> 
        private void InitialUI()
        {
            // Binds each colour's controls to its Chip5153ExtendProperty, fills the
            // ghost-elimination combos, then loads gain and reset state and hooks the
            // SwapErrorPoint spinners. Every binding uses OnPropertyChanged, so the property
            // object is updated on each change of the control rather than only when the control is
            // validated.
            System.Windows.Forms.Binding dataBinding = null;
            ComboBoxDataSet data = null;
                     
            // Builds six entries shown as "0" to "5" with byte data 0 to 5; the i == 0 branch
            // gives 0, the same value (byte)i would give. Each colour gets its own ComboBoxDataSet
            // instances.
            for (int i = 0; i < 6; i++)
            {
                byte temp;
                if (i == 0)
                    temp = 0;
                else
                {
                    temp = (byte)i;
                }
                data = new ComboBoxDataSet(i.ToString(), temp);
                _RUnderEliminateGhost.Add(data);
                data = new ComboBoxDataSet(i.ToString(), temp);
                _GUnderEliminateGhost.Add(data);
                data = new ComboBoxDataSet(i.ToString(), temp);
                _BUnderEliminateGhost.Add(data);
            }
            // Name is the shown text and Data, the byte, becomes SelectedValue, which the binding
            // then writes into EliminateAfterLow.
            comboBox_RUnderEliminateGhost.DisplayMember = "Name";
            comboBox_RUnderEliminateGhost.ValueMember = "Data";
            comboBox_RUnderEliminateGhost.DataSource = _RUnderEliminateGhost;
            dataBinding = new System.Windows.Forms.Binding("SelectedValue", _red5153ExtendProperty,
                "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RUnderEliminateGhost.DataBindings.Add(dataBinding);

            // Blue is wired before green; the order does not matter, because each combo has its
            // own source and its own binding.
            comboBox_BUnderEliminateGhost.DisplayMember = "Name";
            comboBox_BUnderEliminateGhost.ValueMember = "Data";
            comboBox_BUnderEliminateGhost.DataSource = _BUnderEliminateGhost;
            dataBinding = new System.Windows.Forms.Binding("SelectedValue", _blue5153ExtendProperty,
                "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BUnderEliminateGhost.DataBindings.Add(dataBinding);

            comboBox_GUnderEliminateGhost.DisplayMember = "Name";
            comboBox_GUnderEliminateGhost.ValueMember = "Data";
            comboBox_GUnderEliminateGhost.DataSource = _GUnderEliminateGhost;
            dataBinding = new System.Windows.Forms.Binding("SelectedValue", _green5153ExtendProperty,
                "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GUnderEliminateGhost.DataBindings.Add(dataBinding);

            // First enhanced-mode check box for each colour, bound to its Checked state.
            dataBinding = new System.Windows.Forms.Binding("Checked", _red5153ExtendProperty,
                   "EnhancedModeOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _green5153ExtendProperty,
                "EnhancedModeOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _blue5153ExtendProperty,
                "EnhancedModeOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.DataBindings.Add(dataBinding);

            // Second enhanced-mode check box for each colour, bound the same way as the first.
            dataBinding = new System.Windows.Forms.Binding("Checked", _red5153ExtendProperty,
                   "EnhancedModeTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _green5153ExtendProperty,
                "EnhancedModeTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _blue5153ExtendProperty,
                "EnhancedModeTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.DataBindings.Add(dataBinding);

            // A NumericUpDown clamps what is entered to its own Minimum and Maximum, so only
            // values inside that range reach FirstSweepEliminationMaster.
            dataBinding = new System.Windows.Forms.Binding("Value", _red5153ExtendProperty,
                           "FirstSweepEliminationMaster", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RFirstSweepDimElimination.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _green5153ExtendProperty,
                "FirstSweepEliminationMaster", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GFirstSweepDimElimination.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _blue5153ExtendProperty,
                "FirstSweepEliminationMaster", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BFirstSweepDimElimination.DataBindings.Add(dataBinding);

            // In this group the middle setting is a check box, while FirstSweepEliminationMaster
            // and FirstSweepEliminationSecond are spinners.
            dataBinding = new System.Windows.Forms.Binding("Checked", _red5153ExtendProperty,
                           "FirstSweepEliminationMedium", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RFirstSweepEliminationMedium.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _green5153ExtendProperty,
                "FirstSweepEliminationMedium", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GFirstSweepEliminationMedium.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _blue5153ExtendProperty,
                "FirstSweepEliminationMedium", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BFirstSweepEliminationMedium.DataBindings.Add(dataBinding);

            dataBinding = new System.Windows.Forms.Binding("Value", _red5153ExtendProperty,
                           "FirstSweepEliminationSecond", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RFirstSweepEliminationSecond.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _green5153ExtendProperty,
                "FirstSweepEliminationSecond", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GFirstSweepEliminationSecond.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _blue5153ExtendProperty,
                "FirstSweepEliminationSecond", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BFirstSweepEliminationSecond.DataBindings.Add(dataBinding);

            // Two spinners per colour, bound to LowAshColorCompensationOne and
            // LowAshColorCompensationTwo.
            dataBinding = new System.Windows.Forms.Binding("Value", _red5153ExtendProperty,
                           "LowAshColorCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RLowAshColorCastCompensation1.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _green5153ExtendProperty,
                "LowAshColorCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GLowAshColorCastCompensation1.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _blue5153ExtendProperty,
                "LowAshColorCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BLowAshColorCastCompensation1.DataBindings.Add(dataBinding);

            dataBinding = new System.Windows.Forms.Binding("Value", _red5153ExtendProperty,
                           "LowAshColorCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RLowAshColorCastCompensation2.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _green5153ExtendProperty,
                "LowAshColorCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GLowAshColorCastCompensation2.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _blue5153ExtendProperty,
                "LowAshColorCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BLowAshColorCastCompensation2.DataBindings.Add(dataBinding);

            // Check boxes for LowAshEnhanceUniformity, GrayHorizontalStripesEliminate and SlowOpen
            // follow, each bound per colour.
            dataBinding = new System.Windows.Forms.Binding("Checked", _red5153ExtendProperty,
              "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RLowAshEnhanceUniformity.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _green5153ExtendProperty,
                "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GLowAshEnhanceUniformity.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _blue5153ExtendProperty,
                "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BLowAshEnhanceUniformity.DataBindings.Add(dataBinding);

            dataBinding = new System.Windows.Forms.Binding("Checked", _red5153ExtendProperty,
                "GrayHorizontalStripesEliminate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RGrayHorizontalStripesEliminateLow.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _green5153ExtendProperty,
                "GrayHorizontalStripesEliminate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GGrayHorizontalStripesEliminateLow.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _blue5153ExtendProperty,
                "GrayHorizontalStripesEliminate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BGrayHorizontalStripesEliminateLow.DataBindings.Add(dataBinding);

            dataBinding = new System.Windows.Forms.Binding("Checked", _red5153ExtendProperty,
                "SlowOpen", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RSlowOpen.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _green5153ExtendProperty,
                "SlowOpen", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GSlowOpen.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Checked", _blue5153ExtendProperty,
                "SlowOpen", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BSlowOpen.DataBindings.Add(dataBinding);

            // SwapErrorPoint is bound like the other spinners; its ValueChanged handlers are
            // attached further down, after the bindings.
            dataBinding = new System.Windows.Forms.Binding("Value", _red5153ExtendProperty,
                           "SwapErrorPoint", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RSwapErrorPoint.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _green5153ExtendProperty,
                "SwapErrorPoint", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GSwapErrorPoint.DataBindings.Add(dataBinding);
            dataBinding = new System.Windows.Forms.Binding("Value", _blue5153ExtendProperty,
                "SwapErrorPoint", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BSwapErrorPoint.DataBindings.Add(dataBinding);

            // Both calls read _scanBdProp, so it must already be set by this point.
            InitialGain();
            Initial5252Reset();
            // A single handler serves all three colour spinners, so it gets the spinner that
            // changed as its sender. The += adds another subscription every time InitialUI runs.
            this.numericUpDown_RSwapErrorPoint.ValueChanged += new System.EventHandler(numericUpDown_RSwapErrorPoint_ValueChanged);
            this.numericUpDown_GSwapErrorPoint.ValueChanged += new System.EventHandler(numericUpDown_RSwapErrorPoint_ValueChanged);
            this.numericUpDown_BSwapErrorPoint.ValueChanged += new System.EventHandler(numericUpDown_RSwapErrorPoint_ValueChanged);
        }

        /// <summary>
        /// Sets the auto-reset check box from the board's stored switch. It enables exactly one of
        /// the two reset buttons: the auto-reset settings button in auto mode, or the manual reset
        /// button otherwise.
        /// </summary>
        private void Initial5252Reset()
        {
            checkBox_AutoRester.Checked = _scanBdProp.AutoOrManual5252ResetSwitch;
            if (checkBox_AutoRester.Checked)
            {
                this.crystalButton_AutoResterSet.Enabled = true;
                this.crystalButton_Rester.Enabled = false;
            }
            else
            {
                this.crystalButton_AutoResterSet.Enabled = false;
                this.crystalButton_Rester.Enabled = true;
            }
        }

        /// <summary>
        /// 初始化Gain
        /// </summary>
        private void InitialGain()
        {
            // Sets the scroll bars from the raw stored gains, then hooks the gain text boxes,
            // then, if a chip table is present, recalculates positions in steps. Assigning
            // HScrollBar.Value outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException, and at this point Maximum has not yet been taken from
            // the chip table.
            hScrollBar_RGain.Value = _scanBdProp.RedGain;
            hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            hScrollBar_BGain.Value = _scanBdProp.BlueGain;

            // Handlers are added with +=, so each call of this method adds one more subscription
            // per text box.
            floatNumberTextbox_RedGain.LostFocus += new System.EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new System.EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus +=new EventHandler(floatNumberTextbox_BlueGain_LostFocus);
            // 电流增益
            if (_chipBuildInAttributeDict != null)
            {
                // The order is needed: FindDriverChipType sets the scroll-bar Maximum and the
                // current chip info first, the default step is applied next, and the stored gains
                // then override it. Both return values are ignored, so an unknown chip type leaves
                // the bars at the raw stored gains.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                // Step conversion runs only when the chip supports current gain and has a step
                // table, because UpdateGain needs DriverChipInfo to map gains to steps.
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    UpdataUIData();
                }
            }

        }
        /// <summary>
        /// The int gains are cast to byte without a check, which keeps only the low 8 bits; for
        /// example, a stored 300 becomes 44.
        /// </summary>
        private void UpdataUIData()
        {
            UpdateGain((byte)_scanBdProp.RedGain, (byte)_scanBdProp.GreenGain, (byte)_scanBdProp.BlueGain);
        }

        /// <summary>
        /// For each colour, GetStepCurrentGain turns a register gain into a scroll-bar step, which
        /// is written to the bar; the current value it returns is not used. It needs
        /// _curDisplayChipInfo.DriverChipInfo, which is set by FindDriverChipType.
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            #region 更新 stepInfo
            int gainStep = 0;
            float gainCurrent = 0.0f;
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out gainStep, out gainCurrent);
            hScrollBar_RGain.Value = gainStep;
            // A WinForms scroll bar raises Scroll only on user action, not when Value is set in
            // code, so the handler is called directly with null arguments to refresh the display
            // that depends on the bar.
            hScrollBar_RGain_Scroll(null,null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out gainStep, out gainCurrent);
            hScrollBar_GGain.Value = gainStep;
            hScrollBar_GGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out gainStep, out gainCurrent);
            hScrollBar_BGain.Value = gainStep;
            hScrollBar_BGain_Scroll(null, null);
            #endregion
        }

        /// <summary>
        /// 设置默认电流
        /// </summary>
        /// <param name="getChipType">驱动芯片类型</param>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // Applies the chip's default gain step to all three colours and returns true. It
            // returns false and changes nothing when the chip type is not in the table. The
            // redGain and gainCurrent outputs of GetDefaultGain are not used here.
            int gainStep = 0, redGain = 0;
            float gainCurrent = 0;
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out gainStep, out redGain, out gainCurrent);
                // All colours get the same step, cast to byte; for example, a default step of 20
                // puts all three bars at 20.
                _colorTempBrightInfo.RedGain = (byte)gainStep;
                _colorTempBrightInfo.GreenGain = (byte)gainStep;
                _colorTempBrightInfo.BlueGain = (byte)gainStep;
                hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;
                // Setting Value in code does not raise Scroll, so each handler is called by hand
                // to keep the display in step with the bar.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 找到驱动芯片 获取最小 默认 最大值Gain
        /// </summary>
        /// <returns>是否成功</returns>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // Records the chip's info in _curDisplayChipInfo and, when gain is supported, sizes
            // the three scroll bars to the chip's step table. It returns true whenever the chip
            // type is found, even if gain turns out to be unsupported, and false when it is not in
            // the table.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                // Gain counts as supported only when the chip says it supports current gain and it
                // also has a CurrentGainStepInfo; a null step table turns support off again below.
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // The bars index the mapping from 0, so Maximum is Count - 1; a table of
                        // 32 entries gives steps 0 to 31. By dragging, a user reaches only Maximum
                        // - LargeChange + 1, while code can set Value as high as Maximum.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        // The new Maximum does not raise Scroll, so the handlers are called to
                        // refresh each bar's display.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }
                return true;
            }
            return false;
        }

        #endregion

        #region 控件

        /// <summary>
        /// Designer container for components that need disposal along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.CheckBox checkBox_RLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_BLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        /// <summary>
        /// Controls created by the designer; the ones that InitialUI binds are the per-colour check
        /// boxes, spinners and combo boxes further down.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        /// <summary>
        /// Colour-cast compensation spinners, bound to LowAshColorCompensationTwo and
        /// LowAshColorCompensationOne for each colour in InitialUI.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        /// <summary>
        /// Spinners bound to FirstSweepEliminationMaster for each colour.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepDimElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepDimElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepDimElimination;
        private System.Windows.Forms.Label label_FirstSweepDimEliminationMaster;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_BType;
        private Nova.Control.Button.PopButton popButton_AType;
        private System.Windows.Forms.Label label_Proposal1;
        private System.Windows.Forms.Label label_Proposal2;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        /// <summary>
        /// SwapErrorPoint spinners, bound in InitialUI and also sharing one ValueChanged handler.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BSwapErrorPoint;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_GSwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RSwapErrorPoint;
        private System.Windows.Forms.Label label_SlowOpen;
        private System.Windows.Forms.CheckBox checkBox_BSlowOpen;
        private System.Windows.Forms.CheckBox checkBox_RSlowOpen;
        private System.Windows.Forms.CheckBox checkBox_GSlowOpen;
        private System.Windows.Forms.Label label_FirstSweepDimEliminationSecond;
        /// <summary>
        /// Spinners bound to FirstSweepEliminationSecond for each colour.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepEliminationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepEliminationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepEliminationSecond;
        private System.Windows.Forms.CheckBox checkBox_RFirstSweepEliminationMedium;
        private System.Windows.Forms.Label label_FirstSweepDimEliminationMedium;
        private System.Windows.Forms.Label label_FirstSweepEliminationSecondTxt;
        private System.Windows.Forms.Label label_FirstSweepEliminationMediumTxt;
        private System.Windows.Forms.Label label_FirstSweepDimEliminationTxt;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1Txt;
        private System.Windows.Forms.Label label_SwapErrorPointTxt;
        private System.Windows.Forms.Label label_SlowOpenTxt;
        private System.Windows.Forms.Label label_ox_BGrayHorizontalStripesEliminateLowTxt;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformityTxt;
        /// <summary>
        /// Gain controls: each colour's scroll bar holds a step index into the chip's gain mapping,
        /// and its float text box gets a LostFocus handler in InitialGain.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        /// <summary>
        /// Maximum for these bars is set by FindDriverChipType from the size of the chip's step
        /// table.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.GroupBox groupBox_LowAshEnhanceUniformity;
        private System.Windows.Forms.GroupBox groupBox_LowAshColorCastCompensation;
        private System.Windows.Forms.GroupBox groupBox_UnderEliminateGhosting;
        private System.Windows.Forms.CheckBox checkBox_BFirstSweepEliminationMedium;
        private System.Windows.Forms.CheckBox checkBox_GFirstSweepEliminationMedium;
        /// <summary>
        /// Each combo reads from its own BindingSource, and its SelectedValue is bound to
        /// EliminateAfterLow.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_RUnderEliminateGhost;
        private System.Windows.Forms.ComboBox comboBox_BUnderEliminateGhost;
        private System.Windows.Forms.ComboBox comboBox_GUnderEliminateGhost;
        /// <summary>
        /// Loaded from AutoOrManual5252ResetSwitch; its state decides which one of the two reset
        /// buttons below is enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_AutoRester;
        private Nova.Control.CrystalButton crystalButton_AutoResterSet;
        private Nova.Control.CrystalButton crystalButton_Rester;

        #endregion
    }
}
