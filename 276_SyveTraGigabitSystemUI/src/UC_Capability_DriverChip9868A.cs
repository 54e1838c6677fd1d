/*
 * A WinForms settings panel that mirrors one ScanBoardProperty for a driver chip. Assigning
 * ScanBdProperty runs UpdateParameters, which runs a series of Init and Update steps and then
 * decoder- and chip-specific passes. Those passes show or hide rows and copy stored values into
 * the controls, range-checking values where NumericUpDown would reject them. Control event
 * handlers write user changes straight back into the same property object, so this control and its
 * caller share that state. The _bInitControl flag is raised around some programmatic selections so
 * that the matching handlers skip their write-back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_DriverChip9868A : UC_Capability_Base, ICapabilityUserControl
    {
        #region 属性

        /// <summary>
        /// 扫描板能力接口
        /// </summary>
        public IScanBoardCapability ScanBdCapability
        {
            // Returns the ScanBoard9868ACapability instance created when the field is initialised;
            // with no setter it stays the same object for the life of the control.
            get
            {
                return this._scanBdCapability;
            }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            // Assigning starts the whole refresh: UpdateParameters rebuilds and fills the controls
            // (and itself calls UpdateCapability), UpdateCapability then runs once more, and
            // UpdateLatDelay sets the latch-delay row last. Several steps reached from
            // UpdateParameters read the property without a null check.
            set
            {
                _scanBdProperty = value;

                UpdateParameters();
                UpdateCapability();
                UpdateLatDelay();
            }
        }

        private ScanBoardProperty _scanBdProperty;

        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stores the value; unlike the scan board and sender setters it triggers no
            // refresh of the controls.
            set
            {
                this._clkAndPhase = value;
            }
        }

        ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Refreshes parameters and capability only once a scan board property is present;
            // unlike the ScanBdProperty setter it does not rerun UpdateLatDelay.
            set
            {
                this._senderProperty = value;

                if (null != _scanBdProperty)
                {
                    UpdateParameters();
                    UpdateCapability();
                }
            }
        }

        public event EventHandler CapValueChanged;

        /// <summary>
        /// 所有参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            // Computed through IsAllParasValid on every read; nothing is cached.
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// 刷新率旋钮更改值事件
        /// </summary>
        public event EventHandler RefreshRateEvent;

        /// <summary>
        /// 灰度变化
        /// </summary>
        public event EventHandler GrayScaleEvent;
        #endregion

        #region 变量
        private SenderProperty _senderProperty;

        /// <summary>
        /// 扫描板能力接口
        /// </summary>
        private IScanBoardCapability _scanBdCapability = new ScanBoard9868ACapability();
        private GrayModeType _grayMode = GrayModeType.Fixed;
        private byte _grayBits = 8;
        /// <summary>
        /// Starts at Type2. UpdateParameters overwrites it from GrayRealize when a property is set,
        /// and UpdateGrayRealizeType then selects the matching combo entry, falling back to Type2.
        /// </summary>
        private GrayRealizeType _grayRealizeType = GrayRealizeType.Type2;
        private ToolTip toolTip;
        
        /// <summary>
        /// Passed to InitRefreshRateControl at the start of every UpdateParameters call, even when
        /// no property is set.
        /// </summary>
        private int REFRESH_MULTIPLY = 4;
        /// <summary>
        /// 每个最小刷新子场对应的子场数
        /// </summary>
        private int SUBFILES_FIRST = 32;
        private LowGrayQueryMode _lowGrayQueryMode;
        /// <summary>
        /// The default matches the first entry of _origialPatrNumPerRefList.
        /// </summary>
        private int _partNumPreRef = 16;
        /// <summary>
        /// Raised while code sets control values so that guarded handlers, such as
        /// comboBox_EliminationMode_SelectedIndexChanged, do not write the programmatic selection
        /// back into _scanBdProperty.
        /// </summary>
        private bool _bInitControl = false;               
        private bool _isSetNewItem = false;
        private bool _bRefreshMultiply = true;
        private BindingSource _grayScaleDs = new BindingSource();
        
        /// <summary>
        /// 原始的，寄存器支持的每行点数
        /// </summary>
        private List<int> _origialPatrNumPerRefList = new List<int>();
        /// <summary>
        /// 根据灰度类型和实现类型，判断后的，可选的每行点数. 
        /// 用以更新每行点数combox控件
        /// </summary>
        private List<int> _newPatrNumPerRefList = new List<int>();

        #endregion
        
        #region 构造/初始化
        /// <summary>
        /// InitializeComponent runs first so every control field exists before any property setter
        /// touches it. The list then receives the 15 supported point counts: 16 to 56 in steps of
        /// 4, followed by 64, 80, 128 and 160, with no 60.
        /// </summary>
        public UC_Capability_DriverChip9868A()
        {
            InitializeComponent();
            _origialPatrNumPerRefList.Add(16);
            _origialPatrNumPerRefList.Add(20);
            _origialPatrNumPerRefList.Add(24);
            _origialPatrNumPerRefList.Add(28);
            _origialPatrNumPerRefList.Add(32);
            _origialPatrNumPerRefList.Add(36);
            _origialPatrNumPerRefList.Add(40);
            _origialPatrNumPerRefList.Add(44);
            _origialPatrNumPerRefList.Add(48);
            _origialPatrNumPerRefList.Add(52);
            _origialPatrNumPerRefList.Add(56);
            _origialPatrNumPerRefList.Add(64);
            _origialPatrNumPerRefList.Add(80);
            _origialPatrNumPerRefList.Add(128);
            _origialPatrNumPerRefList.Add(160);
        }

        #endregion
        /// <summary>
        /// The latch-delay row is shown only for the one chip type tested here, and takes its value
        /// from LatDelay. For every other chip the row is hidden and LatDelay in the property is
        /// forced to 0, so switching chips discards any earlier delay. Does nothing while no
        /// property is set.
        /// </summary>
        public void UpdateLatDelay()
        {
            if(null != _scanBdProperty)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126)
                {
                    numericUpDown_LatDelay.Value = _scanBdProperty.LatDelay;
                    label_LatDelay.Visible = true;
                    numericUpDown_LatDelay.Visible = true;
                    label_Lattip.Visible = true;
                }
                else
                {
                    _scanBdProperty.LatDelay = 0;
                    label_LatDelay.Visible = false;
                    numericUpDown_LatDelay.Visible = false;
                    label_Lattip.Visible = false;
                }
            }
        }
        public virtual void UpdateParameters()
        {
            // Refresh-rate setup runs even with no property set. The guarded block copies
            // SubFields into SUBFILES_FIRST and GrayRealize into _grayRealizeType before any later
            // step reads them.
            InitRefreshRateControl(REFRESH_MULTIPLY);
            if (null != _scanBdProperty)
            {
                // InitGrayControl is handed GrayRealize directly, because _grayRealizeType is
                // updated only two lines further down.
                InitGrayControl(_scanBdProperty.GrayRealize,false);
                SUBFILES_FIRST = _scanBdProperty.SubFields;
                this._grayRealizeType = _scanBdProperty.GrayRealize;
            }
            // These Init steps run whether or not a property is set; InitGrayRealizeType, reached
            // here, reads the property's chip type without a null check.
            InitClockControl();
            InitPhaseControl();
            InitLinkBlankControl();
            InitLightTime();
            InitPartNumPerRef();
            InitLowGrayQueryMode();
            InitGrayRealizeType();

            // Runs after the Init group and before the Update group, once SUBFILES_FIRST holds the
            // current SubFields value.
            GetGrayBitsAndModeFromSubFiled();
            UpdateGrayConrol();
            UpdateRowChangePoint();
            UpdateCtrlEndPoint();
            UpdateLineBlank();
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateLowGrayQueryMode();
            UpdateOccupy();
            UpdateLightTime();
            UpdateLowGrayCompensation();
            UpdateGrayRealizeType();
            InitTinyAfterglowMomentAndTinyLineFeedMoment();
            UpdateLineScanTime();

            // The decoder- and chip-specific visibility passes come after all Update steps, so
            // they decide the final shown or hidden state of their rows. Update9739DecodeUIShow,
            // for example, overrides any visibility set earlier for the first change-point and
            // end-point rows.
            InitControl();

            UpData2012DecodeUIShow();
            UpdateCapability();

            Update9739DecodeUIShow();

            UpdateBlankOptimization();

            InitD7266EliminationMode();
        }

        /// <summary>
        /// For the 9739 decoder, the panel holding the line-blank voltage and the four start-line
        /// signals replaces the first change-point and end-point rows. For any other decoder the
        /// panel is hidden and those rows are shown again.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if (null != _scanBdProperty && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode9739)
            {
                panel_9739Decode.Visible = true;

                label_ctrlEndPoint.Visible = false;
                numericUpDown_ctrlEndPoint.Visible = false;
                label_ctrlEndPointMax.Visible = false;
                label_lineChangePoint36.Visible = false;
                numericUpDown_lineOccation.Visible = false;
                label_lineOccation36.Visible = false;

                // NumericUpDown.Value throws when set outside Minimum..Maximum, so each stored
                // value is checked first. An out-of-range value shows as Minimum: StartScan1 = -1
                // with a Minimum of 0 shows 0, while the property itself keeps -1.
                if (_scanBdProperty.LineBlankVoltage >= (int)numericUpDown_LineBlankVoltage.Minimum &&
                    _scanBdProperty.LineBlankVoltage <= (int)numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                }
                else
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }

                if (_scanBdProperty.StartScan1 >= (int)numericUpDown_StartScan1.Minimum &&
                    _scanBdProperty.StartScan1 <= (int)numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                }
                else
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }

                if (_scanBdProperty.StartScan2 >= (int)numericUpDown_StartScan2.Minimum &&
                    _scanBdProperty.StartScan2 <= (int)numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                }
                else
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }

                if (_scanBdProperty.StartScan3 >= (int)numericUpDown_StartScan3.Minimum &&
                    _scanBdProperty.StartScan3 <= (int)numericUpDown_StartScan3.Maximum)
                {
                    numericUpDown_StartScan3.Value = _scanBdProperty.StartScan3;
                }
                else
                {
                    numericUpDown_StartScan3.Value = numericUpDown_StartScan3.Minimum;
                }

                if (_scanBdProperty.StartScan4 >= (int)numericUpDown_StartScan4.Minimum &&
                    _scanBdProperty.StartScan4 <= (int)numericUpDown_StartScan4.Maximum)
                {
                    numericUpDown_StartScan4.Value = _scanBdProperty.StartScan4;
                }
                else
                {
                    numericUpDown_StartScan4.Value = numericUpDown_StartScan4.Minimum;
                }
            }
            else
            {
                panel_9739Decode.Visible = false;

                label_ctrlEndPoint.Visible = true;
                numericUpDown_ctrlEndPoint.Visible = true;
                label_ctrlEndPointMax.Visible = true;
                label_lineChangePoint36.Visible = true;
                numericUpDown_lineOccation.Visible = true;
                label_lineOccation36.Visible = true;
            }
        }

        /// <summary>
        /// Shows the elimination mode and level rows only for the 16384 and 65038 decoders, which
        /// get different limits. 16384 allows mode 0..3 and a level up to 3; 65038 allows mode 1..2
        /// and a level up to 15. Reads _scanBdProperty without a null check.
        /// </summary>
        private void UpData2012DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode16384
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode65038)
            {
                label_EliminateMode.Visible = true;
                label_EliminatePotential.Visible = true;
                numericUpDown_EliminateMode.Visible = true;
                numericUpDown_EliminatePotential.Visible = true;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode16384)
                {
                    // The limits are set before Value. When a new limit excludes the current
                    // Value, NumericUpDown moves the value inside the range and raises
                    // ValueChanged, and the handler below writes that clamped number into the
                    // property before the range test reads it.
                    numericUpDown_EliminateMode.Minimum = 0;
                    numericUpDown_EliminateMode.Maximum = 3;
                    numericUpDown_EliminatePotential.Maximum = 3;
                }
                else
                {
                    numericUpDown_EliminateMode.Minimum = 1;
                    numericUpDown_EliminateMode.Maximum = 2;
                    numericUpDown_EliminatePotential.Maximum = 15;
                }
                // A stored value outside the new limits leaves the control's Value unchanged, so
                // the control and the property can differ until the user edits the value.
                if (_scanBdProperty.EliminateMode <= numericUpDown_EliminateMode.Maximum && _scanBdProperty.EliminateMode >= (int)numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }
                if (_scanBdProperty.EliminatePotential <= numericUpDown_EliminatePotential.Maximum && _scanBdProperty.EliminatePotential >= (int)numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = _scanBdProperty.EliminatePotential;
                }
            }
            else
            {
                label_EliminateMode.Visible = false;
                label_EliminatePotential.Visible = false;
                numericUpDown_EliminateMode.Visible = false;
                numericUpDown_EliminatePotential.Visible = false;
            }
        }

        /// <summary>
        /// There is no _bInitControl guard, so every change is written into EliminateMode,
        /// including changes made by code in UpData2012DecodeUIShow. comboBox_ShadowMode writes to
        /// the same property for the 1812 decoder.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// The same unguarded write-back, here for EliminatePotential.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// D7266芯片消影能力初始化(根据译码类型确定该选项的显示和隐藏，以及初始化下拉列表内容)
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (null != _scanBdProperty)
            {
                // 清除控件中原有的所有消影优化模式选项
                comboBox_ShadowMode.Items.Clear();
                // The map is cleared together with the combo items, so that the items and the map
                // entries stay aligned index for index.
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode1812)
                {
                    label_ShadowMode.Visible = true;
                    this.comboBox_ShadowMode.Visible = true;
                    // Display values 1 to 4 map to stored values 1, 4, 5 and 6: each is UIValue +
                    // 2, except display 1, which keeps 1.
                    for (int UIValue = 1; UIValue <= 4; UIValue++)
                    {
                        byte realValue = (byte)(UIValue + 2); 
                        string displayStr = UIValue.ToString();

                        if (UIValue == 1)
                        {
                            realValue = (byte)UIValue;
                        }
                        // The scan skips a stored value that is already mapped. Because the map
                        // was just cleared and the four values differ, all four entries are added.
                        bool containValue = false;
                        foreach (var eliminationMap in stc_EliminationModeMap)
                        {
                            if (realValue == eliminationMap.Value)
                            {
                                containValue = true;
                                break;
                            }
                        }
                        if (!containValue)
                        {
                            // 设置控件界面
                            this.comboBox_ShadowMode.Items.Add(displayStr);

                            EliminationModeMapTable map = default(EliminationModeMapTable);
                            map.Value = realValue;
                            map.UIValue = displayStr;
                            stc_EliminationModeMap.Add(map);
                        }
                    }
                    // Selection is made only after the map is complete, because
                    // UpdateD7266EliminationMode looks values up in it.
                    UpdateD7266EliminationMode();
                }
                else
                {
                    // For any other decoder the row is hidden, and the items and the map are left
                    // empty.
                    label_ShadowMode.Visible = false;
                    this.comboBox_ShadowMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// 在每次新的模组显示时，更新我们的控件值
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Raised so that the Text and SelectedIndex changes below do not run the selection
            // handler's write-back.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // 根据属性值(内码)查找对应的UI显示值
                bool containValue = false;
                for (int index = 0; index < stc_EliminationModeMap.Count; index++)
                {
                    // Matches by stored value: EliminateMode 5 sets Text to "3", which in a
                    // DropDownList combo selects the item with that text.
                    if (stc_EliminationModeMap[index].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_ShadowMode.Text = stc_EliminationModeMap[index].UIValue;
                        containValue = true;
                        break;
                    }
                }
                if (!containValue)
                {
                    // An unmapped EliminateMode, such as 0 or 2, shows the first item "1". With
                    // the guard raised, the property keeps its old value until the user picks an
                    // item.
                    comboBox_ShadowMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 消影优化模式下拉框内容变更
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the chosen display text back through stc_EliminationModeMap and stores the
            // result; picking "2", for example, stores 4.
            if (!_bInitControl)
            {
                try
                {
                    // An index of -1 means no item is selected, so there is nothing to map.
                    if (comboBox_ShadowMode.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        string strUIValue = comboBox_ShadowMode.Text;
                        for (int index = 0; index < stc_EliminationModeMap.Count; index++)
                        {
                            if (stc_EliminationModeMap[index].UIValue == strUIValue)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[index].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception is logged and swallowed; the property then keeps its previous
                    // mode.
                    SystemLogCtrl.Error(exception.ToString());
                }
            }
        }
        /// <summary>
        /// The row is shown for double-latch chips only. The control is filled when the stored
        /// level lies in 0..Maximum; otherwise it keeps its current value. For other chips the row
        /// is hidden and the else branch sets LatDelay to 0.
        /// </summary>
        public void UpdateBlankOptimization()
        {
            if (null != _scanBdProperty)
            {
                if (ChipInherentProperty.IsDoubleLatChip(_scanBdProperty.StandardLedModuleProp.DriverChipType))
                {
                    if (_scanBdProperty.BlankOptimizationLevel >= 0 &&
                        _scanBdProperty.BlankOptimizationLevel <= (int)numericUpDown_BlankOptimizationLevel.Maximum)
                    {
                        numericUpDown_BlankOptimizationLevel.Value = _scanBdProperty.BlankOptimizationLevel;
                    }

                    label_BlankOptimizationLevel.Visible = true;
                    numericUpDown_BlankOptimizationLevel.Visible = true;
                    label_LevelRange.Visible = true;
                }
                else
                {
                    _scanBdProperty.LatDelay = 0;
                    label_BlankOptimizationLevel.Visible = false;
                    numericUpDown_BlankOptimizationLevel.Visible = false;
                    label_LevelRange.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shown and enabled only for chips that support photograph mode. For those chips the enum
        /// values are filtered so that a double-latch chip lists just Type2 and Type9, and any
        /// other such chip gets an empty list.
        /// </summary>
        private void InitGrayRealizeType()
        {
            if (false== ChipInherentProperty.IsSupportPhotographMode(_scanBdProperty.StandardLedModuleProp.DriverChipType))
            {
                label_grayRealizeType.Visible = false;
                comboBox_grayRealType.Visible = false;
                comboBox_grayRealType.Enabled = false;
            }
            else
            {
                label_grayRealizeType.Visible = true;
                comboBox_grayRealType.Visible = true;
                comboBox_grayRealType.Enabled = true;

                comboBox_grayRealType.Items.Clear();
                // Items are GrayRealizeDisplay objects shown through their DisplayName member,
                // named from GrayRealizeName indexed by the enum's integer value.
                comboBox_grayRealType.DisplayMember = "DisplayName";

                foreach (GrayRealizeType type in Enum.GetValues(typeof(GrayRealizeType)))
                {
                    if (null != _scanBdProperty)
                    {
                        if (ChipInherentProperty.IsDoubleLatChip(_scanBdProperty.StandardLedModuleProp.DriverChipType))
                        {
                            if (type == GrayRealizeType.Type2 ||
                                type == GrayRealizeType.Type9)
                            {
                                comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(type, GrayRealizeName[(int)type]));
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Selects _grayRealizeType under the guard flag. Items.Contains compares items with
        /// Equals, so a newly built GrayRealizeDisplay is found only through that type's equality.
        /// If it is not found, a Type2 entry is assigned instead.
        /// </summary>
        private void UpdateGrayRealizeType()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _bInitControl = true;
            GrayRealizeDisplay disPlay = new GrayRealizeDisplay(_grayRealizeType, GrayRealizeName[(int)_grayRealizeType]);
            if (comboBox_grayRealType.Items.Contains(disPlay))
            {
                comboBox_grayRealType.SelectedItem = disPlay;
            }
            else
            {
               
                    comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(GrayRealizeType.Type2, GrayRealizeName[(int)GrayRealizeType.Type2]);
              
            }
            // Runs after the selection is made and while the guard is still raised.
            UpdatePatrNumPerRef();
            _bInitControl = false;
        }

        /// <summary>
        /// With a property set, this applies the 2019-decoder visibility and copies the
        /// shadow-elimination enable flag and potential level into their controls; without one,
        /// both are reset to off and 0.
        /// </summary>
        private void InitControl()
        {
            if(null != _scanBdProperty)
            {
                Init20182019CodeControl();
                checkBox_ShadowEliminationEnhancedEnable.Checked = _scanBdProperty.ShadowEliminationEnhancedEnable;
                numericUpDown_ShadowEliminationPotentialLevel.Value = _scanBdProperty.ShadowEliminationPotentialLevel;

            }
            else
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = false;
                numericUpDown_ShadowEliminationPotentialLevel.Value = 0;
            }

        }

        /// <summary>
        /// Shows the five shadow-elimination-enhancement controls only for the 2019 decoder; with
        /// no property set, their visibility is left as it was.
        /// </summary>
        private void Init20182019CodeControl()
        {
            bool visible = false;
            if(null != _scanBdProperty)
            {
                if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode2019)
                {
                    visible = true;
                }
                else
                {
                    visible = false;
                }
                label_ValueRange.Visible = visible;
                label_ShadowEliminationPotentialLevel.Visible = visible;
                checkBox_ShadowEliminationEnhancedEnable.Visible = visible;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = visible;
                label_ShadowEliminationEnhanced.Visible = visible;
            }

        }

        /// <summary>
        /// 对UI控件 线顺层延时进行更新
        /// </summary>
        private void UpdateLineScanTime()
        {
            // Only the 5958 decoder shows the line-order delay row, and its upper limit is derived
            // from the blanking and clock fields of the property.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode5958)
            {
                label_LineScanTime1.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                // max = BlankUnitNumPerScan × DclkUnitCycle − 63 − 16 × (8 − ScanType mod 8); for
                // example, 10 × 12 − 63 − 16 × (8 − 6) = 25 when (int)ScanType is 6.
                int max = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle
                    - 63
                    - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);
                // When (int)ScanType is a multiple of 8, the 16 × (8 − 0) term is dropped, so 10 ×
                // 12 gives 57.
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    max = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle
                    - 63;
                }
                // Clamped to 1..64, so a negative result such as 10 × 6 − 63 = −3 still yields the
                // range 1..1.
                if (max < 1)
                {
                    max = 1;
                }
                if (max > 64)
                {
                    max = 64;
                }
                numericUpDown_TDelayNum.Maximum = max;
                // Replaces the fixed range hint with the computed limit.
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum + ")";
                // The stored LineScanTime is clamped into the control's range and written back to
                // the property before Value is set, because NumericUpDown rejects values outside
                // Minimum..Maximum.
                if (_scanBdProperty.LineScanTime > (int)numericUpDown_TDelayNum.Maximum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Maximum;
                }
                else if (_scanBdProperty.LineScanTime < (int)numericUpDown_TDelayNum.Minimum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Minimum;
                }
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
            else
            {
                label_LineScanTime1.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
            }
        }

        private void InitTinyAfterglowMomentAndTinyLineFeedMoment()
        {
            // The second change-point and end-point rows appear only for a fixed list of twenty
            // chip types driven through the 595 or 2753 decoder; in every other case they are
            // hidden and disabled. Reads _scanBdProperty without a null check.
            ChipType chipType = _scanBdProperty.StandardLedModuleProp.DriverChipType;
            if (chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_MBI5124
                || chipType == ChipType.Chip_ICN2038
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046
                || chipType == ChipType.Chip_ICND2047
                || chipType == ChipType.Chip_FM6126
                || chipType == ChipType.Chip_MY9866
                || chipType == ChipType.Chip_FM6182
                || chipType == ChipType.Chip_ICN2038S_Common
                || chipType == ChipType.Chip_MY9868A
                || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_SUM2117
                || chipType == ChipType.Chip_SUM2017TD)
            {
                // Both conditions are required: a listed chip with another decoder ends in the
                // same hidden, disabled state as an unlisted chip.
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode595
                    || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode2753))
                {
                    label_ctrlEndPoint1.Visible = true;
                    label_lineCP51.Visible = true;
                    this.numericUpDown_lineOccation1.Visible = true;
                    numericUpDown_ctrlEndPoint1.Visible = true;
                    label_lineCPCount501.Visible = true;
                    label_ctrlEndPointMax1.Visible = true;

                    this.numericUpDown_lineOccation1.Enabled = true;
                    numericUpDown_ctrlEndPoint1.Enabled = true;
                    label_lineCPCount501.Enabled = true;
                    label_ctrlEndPointMax1.Enabled = true;
                }
                else
                {
                    label_ctrlEndPoint1.Visible = false;
                    label_lineCP51.Visible = false;
                    this.numericUpDown_lineOccation1.Visible = false;
                    numericUpDown_ctrlEndPoint1.Visible = false;
                    label_lineCPCount501.Visible = false;
                    label_ctrlEndPointMax1.Visible = false;

                    this.numericUpDown_lineOccation1.Enabled = false;
                    numericUpDown_ctrlEndPoint1.Enabled = false;
                    label_lineCPCount501.Enabled = false;
                    label_ctrlEndPointMax1.Enabled = false;
                }
            }
            else
            {
                label_ctrlEndPoint1.Visible = false;
                label_lineCP51.Visible = false;
                this.numericUpDown_lineOccation1.Visible = false;
                numericUpDown_ctrlEndPoint1.Visible = false;
                label_lineCPCount501.Visible = false;
                label_ctrlEndPointMax1.Visible = false;

                this.numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
                label_lineCPCount501.Enabled = false;
                label_ctrlEndPointMax1.Enabled = false;
            }
        }
    }
}
