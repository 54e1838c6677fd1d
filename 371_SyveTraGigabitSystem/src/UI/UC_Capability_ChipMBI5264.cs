/*
 * Edits the scan-board timing, clock and gray-depth settings for an MBI5264 driver chip and shows
 * the capability figures that follow from them. The caller supplies a ScanBoardProperty and a
 * SenderProperty. Once both are set, UpdateParameters fills the combo lists and numeric limits
 * from the board, selects the stored values, and UpdateCapability recomputes the GCLK frequency,
 * refresh rate, brightness efficiency and validity flags, then raises CapValueChanged. Each
 * control's change handler writes its value straight back into the shared ScanBoardProperty or its
 * ChipMBI5264RGBVExtendProperty and usually reruns UpdateCapability. While code fills controls it
 * sets _bInitControl so that most save paths skip writing, and extra panels are shown, placed and
 * range-checked by decode type.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ModuleCabinetControl;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipMBI5264 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 全局变量
        /// <summary>
        /// Capability object whose ScanBdCap is recalculated from the board and the sender's field
        /// rate on every UpdateCapability, and exposed through ScanBdCapability.
        /// </summary>
        ChipDataClass.ChipMBI5264Info _chipInfo = null;

        /// <summary>
        /// Set to true while code fills or selects controls, so that the guarded Save methods and
        /// handlers return without writing programmatic selections back to the board. Not every
        /// handler checks it: the line-blank, row-change, control-end and sub-field handlers save
        /// regardless.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Raised at the end of a successful UpdateCapability so the host can refresh anything that
        /// depends on the recomputed capability.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Maps each DCLK frequency string shown in comboBox_ShiftClock to its DclkUnitCycle
        /// multiplier. The lists are static, so all instances share them, and each Init call clears
        /// and refills the same list.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Maps the elimination-mode numbers shown for DT7266 modules to the values stored in
        /// EliminateMode. InitD7266EliminationMode refills it on every refresh.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        private static List<AddedGclkNumberMapTable> stc_AddedGclkNumber = new List<AddedGclkNumberMapTable>();
        /// <summary>
        /// Last sub-field count chosen in comboBox_partNumPerRef, written by SavePatrNumPerRef.
        /// </summary>
        private int REFRESH_MULTIPLY;
        private byte  GrayDepth = 13;

        /// <summary>
        /// Board settings being edited. Handlers write into this object directly, so every change
        /// lands in the instance the caller passed in, with no separate commit step.
        /// </summary>
        Common.ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate for the refresh and capability calculations. UpdateParameters does
        /// nothing until both this and _scanBdProperty are set.
        /// </summary>
        SenderProperty _senderProperty = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Sets the chip type and an empty capability object. Nothing board-specific is shown until
        /// ScanBdProperty and SenderProperty are assigned.
        /// </summary>
        public UC_Capability_ChipMBI5264()
        {
            InitializeComponent();
            ChipType = Common.ChipType.MBI5264;
            _chipInfo = new ChipDataClass.ChipMBI5264Info();
            // Double buffering paints through an off-screen buffer, which reduces flicker while
            // UpdateParameters shows, hides and moves many controls.
            this.DoubleBuffered = true;
        }
        #endregion

        public bool  IsLoadingFromFile
        {
            get;
            set;
        }

        #region 属性
        /// <summary>
        /// Write-only entry point for the board being edited. A missing ChipPropey is replaced with
        /// a new ChipMBI5264RGBVExtendProperty, because the rest of the class casts ChipPropey with
        /// as and dereferences the result directly. Setting it reruns UpdateParameters, which only
        /// acts once SenderProperty is also set, and then UpdateCapability.
        /// </summary>
        public Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipDataClass.ChipMBI5264RGBVExtendProperty();
                }
                UpdateParameters();
                UpdateCapability();
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Only read by UpdateShiftClock. There, its Clock value produces a DCLK frequency for
        /// display when the board's multiplier is not in the frequency table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { this._clkAndPhase = value; }
        }
        /// <summary>
        /// Setting the sender reruns the same refresh as ScanBdProperty. Whichever of the two is
        /// assigned second leaves the control fully populated.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        /// <summary>
        /// Capability computed for the board and field rate passed through the last
        /// UpdateCapability call.
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        #region new UI Controls

        /// <summary>
        /// 行换点控制 
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)this.numericUpDown_lineOccation.Value;
            }
            // The setter clamps to the field's current Minimum and Maximum instead of letting
            // NumericUpDown throw; with the range 0 to 9, a value of 12 is stored as 9. An equal
            // value returns early so no ValueChanged fires. Any other value raises ValueChanged,
            // which saves the row-change point and reruns UpdateCapability.
            set
            {
                if (value == this.numericUpDown_lineOccation.Value)
                    return;
                if (value > numericUpDown_lineOccation.Maximum)
                {
                    this.numericUpDown_lineOccation.Value = this.numericUpDown_lineOccation.Maximum;
                }
                else if (value < numericUpDown_lineOccation.Minimum)
                {
                    this.numericUpDown_lineOccation.Value = this.numericUpDown_lineOccation.Minimum;
                }
                else
                {
                    this.numericUpDown_lineOccation.Value = value;
                }
            }
        }
        /// <summary>
        /// 行消隐
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)this.numericUpDown_lineBlank.Value;
            }
            // Same clamp as the row-change setter. The minimum is the one last set by
            // SetValidateBlinkTime or SetLineBlankValueRange, so with a range of 5 to 300 a value
            // of 2 becomes 5.
            set
            {
                if (value == this.numericUpDown_lineBlank.Value)
                    return;
                else if (value > numericUpDown_lineBlank.Maximum)
                {
                    this.numericUpDown_lineBlank.Value = this.numericUpDown_lineBlank.Maximum;
                }
                else if (value < numericUpDown_lineBlank.Minimum)
                {
                    this.numericUpDown_lineBlank.Value = this.numericUpDown_lineBlank.Minimum;
                }
                else
                {
                    this.numericUpDown_lineBlank.Value = value;
                }
            }
        }
        /// <summary>
        /// 余辉控制结束时刻
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)this.numericUpDown_ctrlEndPoint.Value;
            }
            // Clamped like the row-change setter. The limits are whatever UpdateCtrlEndPoint,
            // SaveLineBlank or SetCtrEndPointRange set last, so the same value can be clamped
            // differently after the blank time changes.
            set
            {
                if (value == this.numericUpDown_ctrlEndPoint.Value)
                    return;
                else if (value > numericUpDown_ctrlEndPoint.Maximum)
                {
                    this.numericUpDown_ctrlEndPoint.Value = this.numericUpDown_ctrlEndPoint.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint.Minimum)
                {
                    this.numericUpDown_ctrlEndPoint.Value = this.numericUpDown_ctrlEndPoint.Minimum;
                }
                else
                {
                    this.numericUpDown_ctrlEndPoint.Value = value;
                }
            }
        }
        /// <summary>
        /// 行消隐电压值
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)this.numericUpDown_LineBlankVoltage.Value;
            }
            // The byte is compared against the designer range of 0 to 7. A changed value raises
            // the handler that stores LineBlankVoltage on the board.
            set
            {
                if (value == this.numericUpDown_LineBlankVoltage.Value)
                    return;
                else if (value > numericUpDown_LineBlankVoltage.Maximum)
                {
                    this.numericUpDown_LineBlankVoltage.Value = this.numericUpDown_LineBlankVoltage.Maximum;
                }
                else if (value < numericUpDown_LineBlankVoltage.Minimum)
                {
                    this.numericUpDown_LineBlankVoltage.Value = this.numericUpDown_LineBlankVoltage.Minimum;
                }
                else
                {
                    this.numericUpDown_LineBlankVoltage.Value = value;
                }
            }
        }
        /// <summary>
        /// 起始扫描1
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)this.numericUpDown_StartScan1.Value;
            }
            // Range 0 to 31 from the designer. An out-of-range board value is pulled to the
            // nearest limit, and the change handler then writes the clamped value back to the
            // board.
            set
            {
                if (value == this.numericUpDown_StartScan1.Value)
                    return;
                else if (value > numericUpDown_StartScan1.Maximum)
                {
                    this.numericUpDown_StartScan1.Value = this.numericUpDown_StartScan1.Maximum;
                }
                else if (value < numericUpDown_StartScan1.Minimum)
                {
                    this.numericUpDown_StartScan1.Value = this.numericUpDown_StartScan1.Minimum;
                }
                else
                {
                    this.numericUpDown_StartScan1.Value = value;
                }
            }
        }
        /// <summary>
        /// 起始扫描2
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)this.numericUpDown_StartScan2.Value;
            }
            // Same clamp as StartScan1, also 0 to 31, with the clamped value written back by its
            // change handler.
            set
            {
                if (value == this.numericUpDown_StartScan2.Value)
                    return;
                else if (value > numericUpDown_StartScan2.Maximum)
                {
                    this.numericUpDown_StartScan2.Value = this.numericUpDown_StartScan2.Maximum;
                }
                else if (value < numericUpDown_StartScan2.Minimum)
                {
                    this.numericUpDown_StartScan2.Value = this.numericUpDown_StartScan2.Minimum;
                }
                else
                {
                    this.numericUpDown_StartScan2.Value = value;
                }
            }
        }
        /// <summary>
        /// 余辉控制结束时刻微调
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (ushort)this.numericUpDown_ctrlEndPoint1.Value;
            }
            // The ushort input cannot be negative. The upper limit is the one last set by
            // SetValidateControl in the AleaLian branches, which may have widened it to an
            // out-of-range stored value.
            set
            {
                if (value == this.numericUpDown_ctrlEndPoint1.Value)
                    return;
                else if (value > numericUpDown_ctrlEndPoint1.Maximum)
                {
                    this.numericUpDown_ctrlEndPoint1.Value = this.numericUpDown_ctrlEndPoint1.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint1.Minimum)
                {
                    this.numericUpDown_ctrlEndPoint1.Value = this.numericUpDown_ctrlEndPoint1.Minimum;
                }
                else
                {
                    this.numericUpDown_ctrlEndPoint1.Value = value;
                }
            }
        }
        /// <summary>
        /// 换行时刻微调
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get
            {
                return (ushort)this.numericUpDown_lineOccation1.Value;
            }
            // Same as the control-end fine tune. The limit here is the line-feed offset maximum
            // computed from CtrlEndPoint, TinyAfterglowMoment and RowChangePoint.
            set
            {
                if (value == this.numericUpDown_lineOccation1.Value)
                    return;
                else if (value > numericUpDown_lineOccation1.Maximum)
                {
                    this.numericUpDown_lineOccation1.Value = this.numericUpDown_lineOccation1.Maximum;
                }
                else if (value < numericUpDown_lineOccation1.Minimum)
                {
                    this.numericUpDown_lineOccation1.Value = this.numericUpDown_lineOccation1.Minimum;
                }
                else
                {
                    this.numericUpDown_lineOccation1.Value = value;
                }
            }
        }
        /// <summary>
        /// 消影模式
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            get
            {
                return (ushort)this.numericUpDown_EliminateMode.Value;
            }
            // Range 0 to 3. Updata2012DecodeUIShow passes EliminateMode through here, so a larger
            // stored value is shown as 3 and the change handler saves 3 back.
            set
            {
                if (value == this.numericUpDown_EliminateMode.Value)
                    return;
                else if (value > numericUpDown_EliminateMode.Maximum)
                {
                    this.numericUpDown_EliminateMode.Value = this.numericUpDown_EliminateMode.Maximum;
                }
                else if (value < numericUpDown_EliminateMode.Minimum)
                {
                    this.numericUpDown_EliminateMode.Value = this.numericUpDown_EliminateMode.Minimum;
                }
                else
                {
                    this.numericUpDown_EliminateMode.Value = value;
                }
            }
        }
        /// <summary>
        /// 消影电位
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (ushort)this.numericUpDown_EliminatePotential.Value;
            }
            // Range 0 to 3 as well; a clamped value is saved back through
            // numericUpDown_EliminatePotential_ValueChanged.
            set
            {
                if (value == this.numericUpDown_EliminatePotential.Value)
                    return;
                else if (value > numericUpDown_EliminatePotential.Maximum)
                {
                    this.numericUpDown_EliminatePotential.Value = this.numericUpDown_EliminatePotential.Maximum;
                }
                else if (value < numericUpDown_EliminatePotential.Minimum)
                {
                    this.numericUpDown_EliminatePotential.Value = this.numericUpDown_EliminatePotential.Minimum;
                }
                else
                {
                    this.numericUpDown_EliminatePotential.Value = value;
                }
            }
        }
        /// <summary>
        /// 消影增强
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            // Setting Checked raises CheckedChanged only when the state actually changes. That
            // handler copies the state to ShadowEliminationEnhancedEnable.
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }
        /// <summary>
        /// 消影电位等级
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)this.numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
            // Range 0 to 7. A clamped value is written back to ShadowEliminationPotentialLevel by
            // the change handler.
            set
            {
                if (value == this.numericUpDown_ShadowEliminationPotentialLevel.Value)
                    return;
                else if (value > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                {
                    this.numericUpDown_ShadowEliminationPotentialLevel.Value = this.numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                {
                    this.numericUpDown_ShadowEliminationPotentialLevel.Value = this.numericUpDown_ShadowEliminationPotentialLevel.Minimum;
                }
                else
                {
                    this.numericUpDown_ShadowEliminationPotentialLevel.Value = value;
                }
            }
        }
        /// <summary>
        /// 换行时刻微调
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)this.numericUpDown_TDelayNum.Value;
            }
            // UpdateSM5266DecodeUIShow recomputes Maximum for each board before assigning here, so
            // LineScanTime is clamped into 1 up to that limit. The change handler stores it only
            // when _bInitControl is false.
            set
            {
                if (value == this.numericUpDown_TDelayNum.Value)
                    return;
                else if (value > numericUpDown_TDelayNum.Maximum)
                {
                    this.numericUpDown_TDelayNum.Value = this.numericUpDown_TDelayNum.Maximum;
                }
                else if (value < numericUpDown_TDelayNum.Minimum)
                {
                    this.numericUpDown_TDelayNum.Value = this.numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    this.numericUpDown_TDelayNum.Value = value;
                }
            }
        }

        #endregion
        #endregion

        #region UI事件 + 功能函数

        /// <summary>
        /// Full refresh of the UI from the current board and sender; does nothing until both are
        /// set. Init methods run first because they build the combo items, maps and numeric limits
        /// that the Update methods then search when selecting stored values. The line-blank,
        /// control-end and row-change updates run in that order because each range derives from the
        /// value validated just before it.
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // InitGrayDepth sets _bInitControl and leaves it set. InitClockControl, called
                // next, clears it at its end.
                InitGrayDepth();
                InitClockControl();
                InitPhaseControl();
                InitLinkBlankControl();
                InitPartNumPerRef();
                InitialParam();
                InitDiv();

                // Selections made from here can fire change handlers. Those that check
                // _bInitControl skip saving; others, such as the line-blank handler, write the
                // validated value back to the board.
                UpdateGrayDepth();
                UpdatePatrNumPerRef();
                UpdateLineBlank();
                UpdateCtrlEndPoint();
                UpdateRowChangePoint();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();
                Update18BitUI();
                UpdateAddedGclkNum();
                UpdateGrayEnhacendMode();
                // Runs once the shared timing values are settled. Some panel updates below
                // reassign shared fields, such as the control-end point or TDelay, and their
                // handlers rerun it.
                UpdateCapability();

                //业务逻辑相关
                Update9739DecodeUIShow();
                Update2018DecodeUIShow();
                Updata2012DecodeUIShow();
                Update5958DecodeUIShow();
                // Runs after the other panel methods so that, for Decode_2013, its hiding of all
                // four panels is the final state.
                UpdateSM5266DecodeUIShow();

                // Runs last. It clears the shared elimination-mode map for every board, not only
                // for DT7266 modules.
                InitD7266EliminationMode();
            }
        }

        /// <summary>
        /// Copies the stored gray-enhanced flag into the check box and reapplies it through
        /// SaveGrayEhanced. That call decides whether the fixed gray-scale box or the depth combo
        /// is shown.
        /// </summary>
        private void UpdateGrayEnhacendMode()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            // A state change fires checkBox_GrayEhanced_CheckedChanged, which returns while
            // _bInitControl is set and otherwise runs the same save again.
            checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).IsGrayEnhncedMode;
            SaveGrayEhanced();
        }



        /// <summary>
        /// 显示9739解码参数
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // Shows the line-blank voltage and start-scan fields only for DT9739 modules.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
                panel_9739Decode.Visible = true;
                // Every decode panel is placed 5 pixels below label_ShadowEliminationTime, so
                // whichever panel is visible takes the same slot.
                this.panel_9739Decode.Location = new Point(label_ShadowEliminationTime.Location.X, this.label_ShadowEliminationTime.Location.Y + this.label_ShadowEliminationTime.Size.Height + 5);
                
                // Values go through the clamping properties. Any value that changes raises
                // ValueChanged and is written straight back to the board.
                this.NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                this.NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                this.NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            // Returns while no board is set, which covers any value changes made during
            // InitializeComponent.
            if (_scanBdProperty == null) return;

            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null) return;

            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;

        }
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null) return;

            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        /// <summary>
        /// Shows panel_Decode2019, with its enhancement check box and potential-level field, only
        /// when the decode type is DT2019, and loads both values from the board. The child controls
        /// are shown or hidden together with the panel.
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT2019)
                {
                    panel_Decode2019.Visible = true;
                    this.panel_Decode2019.Location = new Point(label_ShadowEliminationTime.Location.X, this.label_ShadowEliminationTime.Location.Y + this.label_ShadowEliminationTime.Size.Height + 5);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
                    

                    // Loaded through the properties so the CheckedChanged and ValueChanged
                    // handlers store the clamped values back on the board.
                    this.CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    this.NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
                  
                }
                else
                {
                    panel_Decode2019.Visible = false;
                    label_ShadowEliminationEnhanced.Visible = false;
                    label_ShadowEliminationPotentialLevel.Visible = false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = false;
                   

                }
            }
        }

        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        /// <summary>
        /// Shows the elimination mode and potential fields for Decode_2012. It reads
        /// _scanBdProperty without a null check, so it relies on UpdateParameters calling it only
        /// when a board is set.
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2012)
            {
                panel_Decode2012.Visible = true;
                this.panel_Decode2012.Location = new Point(label_ShadowEliminationTime.Location.X, this.label_ShadowEliminationTime.Location.Y + this.label_ShadowEliminationTime.Size.Height + 5);
                // The int board values are cast to ushort for the clamping setters, so with the 0
                // to 3 range a stored 5 is shown as 3.
                this.NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                this.NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // Writes without a board check. This relies on the field changing only after a board
            // is set; InitializeComponent assigns no Value to this field.
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// For the AleaLian and AleaLianDuLe decode types, shows the fine-tune panel for the
        /// control-end and line-feed moments.
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLian || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLianDuLe)
            {
                panel_5958Decode.Visible = true;
                this.panel_5958Decode.Location = new Point(label_ShadowEliminationTime.Location.X, this.label_ShadowEliminationTime.Location.Y + this.label_ShadowEliminationTime.Size.Height + 5);
                // Reassigns the main control-end field, not the panel's own field. A changed value
                // fires numericUpDown_ctrlEndPoint_ValueChanged, which saves it and refreshes the
                // fine-tune limits.
                this.NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }
        /// <summary>
        /// Stores the fine control-end offset and, for AleaLian types, recomputes both fine-tune
        /// ranges in GCLKDuty steps. With BlankUnitNumPerScan 10, CtrlEndPoint 7, RowChangePoint 5,
        /// GCLKDuty 4 and offset 2, the control-end offset may go up to 10*4 - 7*4 = 12 and the
        /// line-feed offset up to 7*4 + 2 - 5*4 = 10.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null) return;
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLian || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLianDuLe)
            {
                // Shows the line-feed offset's upper limit, which grows with the control-end
                // offset just stored.
                label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment) - (_scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty)).ToString() + ")";
                bool isValid = false;
                // SetValidateControl widens the range to an out-of-range value rather than
                // clamping it, and marks the field red and invalid.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty) - (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty),
                                   _scanBdProperty.TinyAfterglowMoment, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPointMoment, numericUpDown_ctrlEndPoint1, isValid);

                // SetValidateControl resets isValid to true on entry, so reusing the variable does
                // not carry over the first result.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +_scanBdProperty.TinyAfterglowMoment
                                   - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid);

            }
        }
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }
        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        /// <summary>
        /// 换行时刻微调
        /// </summary>
        private void SaveRowChangePoint1()
        {
            // Stores the fine line-feed offset. A negative RowChangePoint found on the board is
            // reset to 0, in both the board and the row-change field, before the range is
            // computed.
            if (_scanBdProperty == null) return;
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool isValid = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLian || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLianDuLe)
            {
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                                   - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid);
            }
        }

        /// <summary>
        /// For Decode_2013, hides every decode panel and shows the TDelay field, with a maximum
        /// derived from the blank time, the DCLK multiplier and the scan type. For other types it
        /// hides only the TDelay controls.
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2013)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;
                // maxLineScanValue = BlankUnitNumPerScan * DclkUnitCycle - 63 - 16 * (8 - scan %
                // 8), where scan is the ScanType's integer value. For example, 20 blank units, a
                // multiplier of 8 and scan % 8 equal to 4 give 160 - 63 - 64 = 33.
                int maxLineScanValue = (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - (68 - 5) - 16 * (8 - ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8));
               
                // When scan % 8 is 0, the last term is dropped instead of subtracting a full 16 *
                // 8 = 128. With 20 and 8 that gives 160 - 63 = 97, which is then capped to 64.
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    maxLineScanValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - (68 - 5);
                }
                // Clamped to 1 to 64, so a short blank time that drives the formula negative still
                // yields a maximum at or above the field's minimum of 1.
                if (maxLineScanValue < 1)
                    maxLineScanValue = 1;
                if (maxLineScanValue > 64)
                    maxLineScanValue = 64;
                numericUpDown_TDelayNum.Maximum = maxLineScanValue;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                // Assigned after the maximum is set, so a stored LineScanTime above it is pulled
                // down to the new limit and saved back by the change handler.
                NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                label_TDelay.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }
        }
        private void InitLineScanTime()
        {
            // Copies LineScanTime into the TDelay field clamped to the field's current range,
            // writing Value directly instead of going through the property.
            if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
            {
                numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
            }
            else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
            {
                numericUpDown_TDelayNum.Value = (int)numericUpDown_TDelayNum.Minimum;
            }
            else
            {
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
        }
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            // Saves the line-scan time, which can reshape the blank, control-end and row-change
            // ranges, and then recomputes the capability.
            SaveLineScanTime();
            UpdateCapability();
        }

        private void SaveLineScanTime()
        {
            // Acts only for Decode_2013 and outside initialization. The three range methods run in
            // this order because the control-end range reads the blank time just stored, and the
            // row-change range reads the control-end point just stored.
            if (_scanBdProperty == null || _bInitControl) return;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2013)
            {
                _scanBdProperty.LineScanTime =  NumericUpDown_TDelayNumValue;
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();

            }
        }
        private void SetLineBlankValueRange()
        {
            // For Decode_2013, limits the line-blank field to a minimum derived from LineScanTime
            // and a maximum of 300, then writes the field's value back as BlankUnitNumPerScan.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2013)
            {
                int maxValue = 300;
                //默认最小的换行消隐时间
                int lineFeedBlankUnitNumPerScan = (1024 + (20 + _scanBdProperty.LineScanTime + 2) * 8) / 8 / 10;
                // The minimum is (1024 + (22 + LineScanTime) * 8) / 8 / 10 in integer arithmetic.
                // LineScanTime 1 gives 1208 / 8 = 151, then 15; LineScanTime 64 gives 1712 / 8 =
                // 214, then 21.
                int minValue = lineFeedBlankUnitNumPerScan;

                bool isValid = false;
                // SetControlValueRange only moves the limits, and NumericUpDown clamps the current
                // value into them; that clamped value is what gets stored two lines below. The
                // validity flag it returns is true in every case.
                SetControlValueRange(numericUpDown_lineBlank, minValue, maxValue, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
                SetParametesValid(SBCapNameType.LineBlankTimeUnit, numericUpDown_lineBlank, isValid);
                _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
                // Converts blank units to microseconds as GCLKRate * units * 8 / 1000; with
                // GCLKRate 10 and 20 units that is 1.60us. UpdateCapability later rewrites this
                // label using a fixed factor of 10.
                label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000.0f).ToString("f2") + "us)";

            }
        }
        private void SetCtrEndPointRange()
        {
            // For Decode_2013, bounds the control-end point between the minimum line-feed blank
            // plus RowChangePoint and one less than the blank time, then stores the clamped value.
            // With LineScanTime 1 (minimum 15), RowChangePoint 3 and BlankUnitNumPerScan 20, the
            // range is 18 to 19.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2013)
            {
                //最小值
                int lineFeedBlankUnitNumPerScan = (1024 + (20 + _scanBdProperty.LineScanTime + 2) * 8) / 8 / 10;
                int minValue = lineFeedBlankUnitNumPerScan;
                //控制开始最大要比行消隐多上换行间隔
                int maxValue = (_scanBdProperty.BlankUnitNumPerScan - 1);
                minValue = minValue + _scanBdProperty.RowChangePoint;

                bool isValid = false;
                // If the minimum exceeds the maximum, SetControlValueRange collapses both limits
                // to the maximum when it is not negative, so 18 to 16 becomes 16 to 16.
                SetControlValueRange(numericUpDown_ctrlEndPoint, minValue, maxValue, _scanBdProperty.CtrlEndPoint, ref isValid);
                // The validity flag is applied to the control-end control.
                SetParametesValid(SBCapNameType.CtrlEndPointMoment, numericUpDown_ctrlEndPoint, isValid);
                _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
                // The label shows the limits actually applied, including collapsed ones.
                label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";


            }
        }

        private void SetLineMomentRange()
        {
            // For Decode_2013, bounds the row-change point between 0 and CtrlEndPoint minus the
            // minimum line-feed blank, then stores the clamped value. With CtrlEndPoint 19 and
            // LineScanTime 1 the range is 0 to 4. With CtrlEndPoint 10 the maximum would be -5,
            // and SetControlValueRange sets both limits to 0.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2013)
            {
                //行换行个数
                int minValue = 0;
                //最大值
                int lineFeedBlankUnitNumPerScan = (1024 + (20 + _scanBdProperty.LineScanTime + 2) * 8) / 8 / 10;
                int minLineScan = lineFeedBlankUnitNumPerScan;
                int maxValue = _scanBdProperty.CtrlEndPoint - minLineScan;

                bool isValid = false;
                SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref isValid);
                // Read back through the property, which returns the value after NumericUpDown
                // clamped it to the new limits.
                _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
                label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            }
        }

        private void InitD7266EliminationMode()
        {
            // Rebuilds the shared elimination-mode map on every refresh and, for DT7266 only,
            // fills the combo and selects the stored mode. Shown entries 1 to 4 map to stored
            // values 1, 4, 5 and 6: entry 1 keeps its own number and each other entry adds 2.
            if (_scanBdProperty == null)
            {
                return;
            }
            // Items and map are cleared before the type check, so both stay empty for other decode
            // types.
            comboBox_EliminationMode.Items.Clear();
            stc_EliminationModeMap.Clear();
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT7266)
            {
                label_EliminationMode.Visible = true;
                comboBox_EliminationMode.Visible = true;
                for (int i = 1; i <= 4; i++)
                {
                    //工具实际接收的值
                    byte value = (byte)(i + 2);
                    string uiValue = i.ToString();
                    if (i == 1)
                    {
                        //无消隐模式
                        value = (byte)i;
                    }
                    // Skips any entry whose stored value is already mapped. With the values 1, 4,
                    // 5 and 6, no entry is skipped.
                    bool isHaveNoValue = false;
                    foreach (EliminationModeMapTable map in stc_EliminationModeMap)
                    {
                        if (map.Value == value)
                        {
                            isHaveNoValue = true;
                            break;
                        }
                    }

                    if (!isHaveNoValue)
                    {
                        comboBox_EliminationMode.Items.Add(uiValue);
                        EliminationModeMapTable map = new EliminationModeMapTable();
                        map.Value = value;
                        map.UIValue = uiValue;
                        stc_EliminationModeMap.Add(map);
                    }
                }

                // Runs after the map is complete because it searches the map for EliminateMode.
                UpdateD7266EliminationMode();
            }
            else
            {
                label_EliminationMode.Visible = false;
                comboBox_EliminationMode.Visible = false;
            }
        }
        private void UpdateD7266EliminationMode()
        {
            // Selects the entry whose stored value equals EliminateMode, or the first entry when
            // none does. This happens under _bInitControl, so the selection handler does not save.
            // With the fallback, the board keeps its EliminateMode while entry 1 is shown, until
            // the user picks an entry.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isHaveMapValue = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        // Setting Text on a drop-down list combo selects the item with that text.
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        isHaveMapValue = true;
                        break;
                    }
                }

                if (!isHaveMapValue)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }

            }
            _bInitControl = false;
        }

        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the shown entry back to its stored value by matching its text in the map;
            // for example, entry 3 stores 5. Any exception is only written to the debug output.
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {

                        string selStr = comboBox_EliminationMode.Text;
                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == selStr)
                            {
                               _scanBdProperty.EliminateMode= stc_EliminationModeMap[i].Value;
                               break;
                            }
                        }
                       
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }

        public void UpdateCapability()
        {
            // Recomputes the chip capability and every derived read-out, then flags the clock and
            // timing controls and raises CapValueChanged. This first step runs before the null
            // check, so the numeric text refresh happens even without a board.
            UpdateNumberUpDownText();

            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            // The capability must be updated before BrightEfficiency is read below. An exception
            // anywhere inside the following try block is swallowed, which also skips
            // CapValueChanged.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            try
            {
                //显示消隐 走的频率
                Update18BitUI();
                // Falls back to a fresh extended property when the board has none, so the
                // frequency line still has M, N and Div to use.
                ChipDataClass.ChipMBI5264RGBVExtendProperty mbi5264Extend = new ChipDataClass.ChipMBI5264RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null)
                {
                    mbi5264Extend = _scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty;
                }
                // GCLK frequency in MHz = 125 / (DclkUnitCycle * 2) * M / (N * Div). With
                // DclkUnitCycle 4, M 2, N 2 and Div 1: 125 / 8 = 15.625, times 2 is 31.25, divided
                // by 2 gives 15.625, shown as 15.6.
                float gclkFreq = (125.0f / (_scanBdProperty.DclkUnitCycle * 2.0f) * mbi5264Extend.M) / (mbi5264Extend.N * mbi5264Extend.Div);
                numTextBox_gclkFreq.Text = gclkFreq.ToString("f1");
                // A negative efficiency from the capability is shown as 0.00%; 0.9234 would be
                // shown as 92.34%.
                float efficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0.0f ? _chipInfo.ScanBdCap.BrightEfficiency : 0.0f;
                label_BrightEcyValue.Text = (efficiency * 100f).ToString("f2") + "%";
                // Refresh rate is the refreshes per frame times the sender's field rate, for
                // example 8 * 60 = 480 Hz.
                numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                // Blank time in microseconds as 10 * units * 8 / 1000, so 10 units read (=0.80us).
                // This overwrites the GCLKRate-based text from SetLineBlankValueRange.
                label_blankTimeUnit.Text = "(=" + (10 * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000.0f).ToString("f2") + "us)";
                // The shadow-elimination time is CompsentionTime GCLK periods, shown in
                // nanoseconds. At 15.625 MHz one period is 64 ns, so 3 gives 192.00ns; the
                // unrounded frequency is used, not the one-decimal text.
                label_ShadowEliminationTimeUnit.Text = "(" + ((1.0f / gclkFreq)*1000 *mbi5264Extend.CompsentionTime).ToString("f2")+ "ns)";
                // Same period conversion for the gradient-transition time.
                label_GradualTransitionOptimizationUnit.Text = "(" + ((1.0f / gclkFreq) * 1000 * mbi5264Extend.GradientTransitionOptimizationTime).ToString("f2") + "ns)";

                // One combined check decides the flag for all seven clock and timing controls at
                // once, not only the line-blank field.
                bool isHaveParmaValue = CheckParamIsValid();
                SetParametesValid5264(SBCapNameType.LineBlankTimeUnit, this.numericUpDown_lineBlank, isHaveParmaValue);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 功能函数
        /// </summary>
        /// <param name="sBCapNameType"></param>
        /// <param name="control"></param>
        /// <param name="isValid"></param>
        private void SetParametesValid5264(SBCapNameType sBCapNameType, System.Windows.Forms.Control control, bool isValid)
        {
            // Applies isValid to the M, N, Div, DCLK frequency, line-blank and two GCLK-time
            // controls together. When the combined check fails, every one of them is flagged,
            // whichever field was changed.
            if (isValid)
            {
                SetParametesValid(SBCapNameType.M, numericUpDown_M, true);
                SetParametesValid(SBCapNameType.N, numericUpDown_N, true);
                SetParametesValid(SBCapNameType.Div, comboBox_DVI, true);
                SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, true);
                SetParametesValid(SBCapNameType.LineBlankTimeUnit, numericUpDown_lineBlank, true);
                SetParametesValid(SBCapNameType.GradientTransitionOptimizationTime, numericUpDown_GradientTransitionOptimizationTime, true);
                SetParametesValid(SBCapNameType.ShadowEliminationTime, numericUpDown_CompsentionTime, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.M, numericUpDown_M, false);
                SetParametesValid(SBCapNameType.N, numericUpDown_N, false);
                SetParametesValid(SBCapNameType.Div, comboBox_DVI, false);
                SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, false);
                SetParametesValid(SBCapNameType.LineBlankTimeUnit, numericUpDown_lineBlank, false);
                SetParametesValid(SBCapNameType.GradientTransitionOptimizationTime, numericUpDown_GradientTransitionOptimizationTime, false);
                SetParametesValid(SBCapNameType.ShadowEliminationTime, numericUpDown_CompsentionTime, false);
            }

        }
        /// <summary>
        /// 刷新numbericupdown.text
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            // Rewrites the text of each NumericUpDown that is a direct child of this control from
            // its Value, so the display matches the committed value. Fields inside the decode
            // panels are children of those panels and are not visited.
            for (int i = 0; i < Controls.Count; i++)
            {
                NumericUpDown numUP = this.Controls[i] as NumericUpDown;
                if (numUP != null)
                {
                    numUP.Text = numUP.Value.ToString();
                }
            }
        }
        public void SaveParameter()
        {
            // Pushes the current selections into the board. The DCLK multiplier goes first because
            // SaveShiftClock rebuilds the phase list and SaveOccupy scales DclkHigh by
            // DclkUnitCycle. The saves that check _bInitControl do nothing while it is set.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveLineScanTime();
        }
        /// <summary>
        /// Empty override, so the calls from UpdateParameters and UpdateCapability change nothing
        /// for this chip.
        /// </summary>
        public override void Update18BitUI()
        {

        }
        #region 消影参数

        private void InitDiv()
        {
            // Fills the divider list with 1, 2, 4 and 8 (2 to the power 3 - i as i counts down
            // from 3 to 0), and selects the board's Div, or 1 when Div is not among them. Items
            // are boxed bytes, which comboBox_DVI_SelectedIndexChanged and CheckParamIsValid
            // unbox.
            this.comboBox_DVI.Items.Clear();
      
            for (int i = 3; i >= 0; i--)
            {
                //DIV为byte类型
                comboBox_DVI.Items.Add((byte)Math.Pow(2, 3 - i));
            }
            bool isFind = false;
            for (int i = 0; i < comboBox_DVI.Items.Count; i++)
            {
                int value = Convert.ToInt32(comboBox_DVI.Items[i]);
                if (value == (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).Div)
                {
                    comboBox_DVI.SelectedIndex = i;
                    isFind = true;
                    break;
                }

            }
            if (isFind == false)
            {
                // This selection is not made under _bInitControl, so
                // comboBox_DVI_SelectedIndexChanged stores it. When Div was not in the list, the
                // board's Div becomes 1.
                comboBox_DVI.SelectedIndex = 0;
            }
        }

        #endregion

        private void InitPhaseControl()
        {
            // Lists phases 0 to DclkUnitCycle - 1 as strings, so an item's index equals its phase
            // value; SavePhase and UpdatePhaseControl rely on that.
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化时钟控制
        /// </summary>
        private void InitClockControl()
        {
            // Builds the DCLK frequency list from multipliers 64 down to 4 as 125 / (mul * 2) MHz,
            // so frequencies ascend from 0.98 (mul 64) to 15.63 (mul 4). A frequency string
            // already present is skipped, which keeps the first multiplier that produced it.
            _bInitControl = true;
            if (_scanBdProperty != null )
            {
                byte maxMultiplier = 64;
                byte minMultiplier = 4;
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int mul = maxMultiplier; mul >= minMultiplier; mul--)
                {
                    float frequency = 125.0f / (mul * 2);
                    string frequencyStr = frequency.ToString("f2");
                    if (!this.comboBox_ShiftClock.Items.Contains(frequencyStr))
                    {
                        this.comboBox_ShiftClock.Items.Add(frequencyStr);
                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = (byte)mul;
                        // UIValue is parsed back from the two-decimal string, so SaveShiftClock,
                        // which parses the combo text, finds it with exact float equality.
                        map.UIValue = float.Parse(frequencyStr);
                        stc_ShiftClockUnitCycle.Add(map);
                    }
                }
            }
            _bInitControl = false;

        }

        /// <summary>
        /// 灰度控制
        /// </summary>
        private void UpdateAddedGclkNum()
        {
            // Loads GclkAddedNumer into its field under _bInitControl, so SaveAddedGclkNum does
            // not write it straight back.
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;

            if (_scanBdProperty.ChipPropey is ChipDataClass.ChipMBI5264RGBVExtendProperty)
            {
                SetNumericUpDownControlValue(numericUpDown_AddedGclkNum, (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GclkAddedNumer);
            }
            _bInitControl = false;

        }

        /// <summary>
        /// 更新时钟频率，显示和SCAN相关
        /// </summary>
        private void UpdateShiftClock()
        {
            // Shows the frequency that matches the board's DCLK multiplier. When the multiplier is
            // not in the table, for example 3, the text becomes ClkAndPhase.Clock / 3 and the
            // field is flagged invalid. The board is read before its own null check, so this
            // relies on UpdateParameters having a board.
            byte unitCycle = _scanBdProperty.DclkUnitCycle;
            int frequency = _clkAndPhase.Clock;
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte mulSel = unitCycle;

                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == mulSel)
                    {
                        // Setting Text on the drop-down list selects the matching item, and
                        // _bInitControl keeps SaveShiftClock from reacting.
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    float value = frequency / (float)unitCycle;

                    comboBox_ShiftClock.Text = value.ToString("f2");
                    SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the duty and recomputes the capability.
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Forwards every text change to the selection handler, so typing in the editable duty
            // box saves on each keystroke, not only when an item is picked.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Blocks leaving the duty box unless the text is a whole number from 25 to 75. The
            // message comes from the language table, with built-in text when the table has no
            // entry.
            int occpy = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out occpy))
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                
                // Cancelling keeps the focus in the box. The earlier text changes have already run
                // SaveOccupy, which stores 75 for any out-of-range number.
                e.Cancel = true;
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);

            }
            else if (occpy < 25 || occpy > 75)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }

                e.Cancel = true;
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the new multiplier, which also rebuilds the phase list, recomputes the
            // capability, and then flags the clock and timing controls from the combined check.
            SaveShiftClock();
            UpdateCapability();

            bool isHaveParmaValue = CheckParamIsValid();
            SetParametesValid5264(SBCapNameType.DCLKFrequency, this.comboBox_ShiftClock, isHaveParmaValue);
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected phase and recomputes the capability.
            SavePhase();
            UpdateCapability();
        }

        private void InitLinkBlankControl()
        {
            // Sets up the line-blank, control-end and row-change fields. Scan_0202 modules get
            // fixed values of 5, 4 and 3 and the fields are locked. Other modules get editable
            // fields with ranges taken from the board. For Decode_2013 the ranges are then
            // recomputed from the line-scan time.
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0202)
            {
                bool isValid = false;
                // Board values are set before the fields, so the change handlers fired by the
                // field updates below read consistent numbers.
                _scanBdProperty.BlankUnitNumPerScan = 0x05;
                _scanBdProperty.CtrlEndPoint = 0x04;
                _scanBdProperty.RowChangePoint = 0x03;
                SetValidateBlinkTime(_scanBdProperty, 0x05, ref isValid);
                SetValidateControl(numericUpDown_ctrlEndPoint, 0x01, 0x04, 0x04, ref isValid);
                SetValidateControl(numericUpDown_lineOccation, 0x00, 0x03, 0x03, ref isValid);
                // Reasserted after the field updates, whose change handlers write the field values
                // back to the board.
                _scanBdProperty.BlankUnitNumPerScan = 0x05;
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;

            }
            else
            {
                //默认为可编辑
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;

                if (_scanBdProperty != null)
                {
                    bool isValid = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
                    SetParametesValid(SBCapNameType.LineBlankTimeUnit, this.numericUpDown_lineBlank, isValid);
                    // For an MBI5268 driver, the upper limit is one more than the current
                    // control-end value instead of the blank time minus 1.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.MBI5268)
                    {
                        //MBI5268余晖控制结束时刻要大于或者等于行消隐
                        numericUpDown_ctrlEndPoint.Maximum = numericUpDown_ctrlEndPoint.Value + 1;
                        label_ctrlEndPointMax.Text = "(1~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    }
                    // The row-change limit shown is CtrlEndPoint - 1, matching the 0 to
                    // CtrlEndPoint - 1 range used by UpdateRowChangePoint.
                    label_lineCPCount50.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint - 1)).ToString() + ")";
                    // Goes through the clamping property, and a changed value is saved by
                    // numericUpDown_ctrlEndPoint_ValueChanged.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                    
                }
            }
            // Runs after both branches above, so a Scan_0202 module with Decode_2013 also gets the
            // derived ranges.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_2013)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                // InitialLineMomentRange is used here instead of SetLineMomentRange; it also
                // reloads the stored row-change point into the field.
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// 初始化换行时刻范围
        /// </summary>
        private void InitialLineMomentRange()
        {
            //行换行个数
            int minValue = 0;
            //最大值


            int lineFeedBlankUnitNumPerScan = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8
                   / _scanBdProperty.GCLKRate;
            // The minimum line-feed blank here divides by GCLKRate instead of the fixed 10 used
            // elsewhere: (1024 + (2 * GCLKRate + LineScanTime + 2) * 8) / 8 / GCLKRate. With
            // GCLKRate 10 it equals the other formula. With GCLKRate 20 and LineScanTime 1 it is
            // 1368 / 8 = 171, then 171 / 20 = 8.
            int minLineScan = lineFeedBlankUnitNumPerScan;
            // The row-change point may go up to CtrlEndPoint minus that minimum. A negative result
            // is lifted to 0 by SetControlValueRange.
            int maxValue = _scanBdProperty.CtrlEndPoint - minLineScan;

            bool isValid = false;
            SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref isValid);
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            // Loaded after the limits are set, so the stored point is clamped into them, and a
            // changed value is saved by the row-change handler.
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        private void InitialParam()
        {
           
            // Loads the two GCLK-period times, M and N under _bInitControl, so their change
            // handlers neither save nor recompute during loading.
            _bInitControl = true;
            SetNumericUpDownControlValue(numericUpDown_CompsentionTime, (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).CompsentionTime);
            SetNumericUpDownControlValue(numericUpDown_GradientTransitionOptimizationTime, (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GradientTransitionOptimizationTime);
            SetNumericUpDownControlValue(numericUpDown_M, (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).M);
            SetNumericUpDownControlValue(numericUpDown_N, (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).N);
           
            _bInitControl = false;
        }
        private void InitPartNumPerRef()
        {
            // Offers sub-field counts 1 and 2 (Data 0 and 2) and selects the one whose name equals
            // the board's SubFields, or 1 otherwise. comboBox_partNumPerRef_SelectedIndexChanged
            // does not check _bInitControl, so this selection is saved and triggers
            // UpdateCapability; with the fallback, SubFields becomes 1.
            _bInitControl = true;
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(new Common.ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new Common.ComboBoxDataSet("2", 2));
            this.comboBox_partNumPerRef.DisplayMember = "Name";
            this.comboBox_partNumPerRef.ValueMember = "Data";
            if (_scanBdProperty != null)
            {
                int selIndex = -1;
                for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
                {
                    Common.ComboBoxDataSet dataSet = this.comboBox_partNumPerRef.Items[i] as Common.ComboBoxDataSet;
                    if (dataSet != null)
                    {
                        if (dataSet.Name == _scanBdProperty.SubFields.ToString())
                        {
                            selIndex = i;
                            break;
                        }
                    }
                }
                if (selIndex == -1)
                {
                    this.comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_partNumPerRef.SelectedIndex = selIndex;
                }
            }
            _bInitControl = false;
        }

        private void InitGrayDepth()
        {
            // Offers gray depths 13 to 16 as byte items and shows the combo in place of the fixed
            // gray-scale box.
            _bInitControl = true;
            this.numTextBox_GrayScale.Visible = false;
            this.comboBox_GrayDepth.Visible = true;

            this.comboBox_GrayDepth.Items.Clear();
            for (byte i = 13; i <= 16; i++)
            {
                this.comboBox_GrayDepth.Items.Add(i);
            }
        }
        private void UpdateGrayDepth()
        {
            // Selects the board's GrayDepth, or 13 when it is not 13 to 16. IndexOf matches
            // because the items and the looked-up value are both boxed bytes; an int would not
            // match. The flag stays set until after the selection, so SaveGrayDepth ignores the
            // SelectedIndexChanged it causes.
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                try
                {
                    byte bitValue = (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GrayDepth;
                    bool iGrayEnhanced = (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).IsGrayEnhncedMode;

                    int index = this.comboBox_GrayDepth.Items.IndexOf(bitValue);
                    if (index == -1)
                    {
                        this.comboBox_GrayDepth.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBox_GrayDepth.SelectedIndex = index;
                    }
                    _bInitControl = false;

                }
                catch (Exception ex)
                {
                    // Cleared on failure as well, so a failed cast does not leave every guarded
                    // handler disabled.
                    _bInitControl = false;

                    Debug.WriteLine(ex.ToString());
                }
            }
        }

        private void UpdatePhaseControl()
        {
            // Shows the stored phase. A phase at or beyond DclkUnitCycle has no list item, so it
            // stays as text only and is flagged invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    this.comboBox_Phase.SelectedIndex = _scanBdProperty.DclkPhase;
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            // Shows the stored duty percentage and flags it when outside 25 to 75. The text change
            // still reaches SaveOccupy, which returns while _bInitControl is set, and then
            // UpdateCapability.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dclkHighRatio = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = dclkHighRatio.ToString();
                if (dclkHighRatio > 75 || dclkHighRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DCLKHigh, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKHigh, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdatePatrNumPerRef()
        {
            // Repeats the selection made by InitPartNumPerRef. When the index is unchanged, no
            // selection event fires.
            if (_scanBdProperty == null)
                return;
            comboBox_partNumPerRef.Visible = true;
            int selIndex = -1;
            for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
            {
                Common.ComboBoxDataSet dataSet = this.comboBox_partNumPerRef.Items[i] as Common.ComboBoxDataSet;
                if (dataSet != null)
                {
                    if (dataSet.Name == _scanBdProperty.SubFields.ToString())
                    {
                        selIndex = i;
                        break;
                    }
                }
            }
            if (selIndex == -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = selIndex;
            }
        }
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            else
            {
                // Scan_0202 modules use 5 blank units regardless of the stored value.
                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0202)
                {
                    _scanBdProperty.BlankUnitNumPerScan = 0x05;
                }
                bool isValid = false;
                // Validation can widen the field's range to show an out-of-range stored value in
                // red instead of changing it.
                SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
                SetParametesValid(SBCapNameType.LineBlankTimeUnit, this.numericUpDown_lineBlank, isValid);
            }
        }

        private void UpdateRowChangePoint()
        {
            // Checks the row-change point against 0 to CtrlEndPoint - 1. Scan_0202 modules are
            // skipped because InitLinkBlankControl already fixed their values.
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0202)
            {
                return;
            }
            bool isValid = false;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
            SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);
        }
        private void UpdateCtrlEndPoint()
        {
            // Checks the control-end point against 1 to BlankUnitNumPerScan - 1; with 10 blank
            // units that is 1 to 9. Scan_0202 modules are skipped.
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0202)
            {
                return;
            }
            bool isValid = false;
            SetValidateControl(numericUpDown_ctrlEndPoint, 0x01, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.CtrlEndPointMoment, numericUpDown_ctrlEndPoint, isValid);
        }

        private void SetValidateBlinkTime(Common.ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // Validates a blank time against a minimum of 5 and a maximum of 300. For serial
            // decode types other than AleaLian and AleaLianDuLe, the minimum is the serial-decode
            // default for the scan type and repeat count. The field is loaded with blankTime even
            // when out of range, so its change handler may save it.
            int minValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) && scanBdProp.StandardLedModuleProp.DecType != Common.DecodeType.AleaLian && scanBdProp.StandardLedModuleProp.DecType != Common.DecodeType.AleaLianDuLe)
            {
                minValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            SetValidateControl(numericUpDown_lineBlank, minValue, 300, blankTime, ref isValid);
            SetParametesValid(SBCapNameType.LineBlankTimeUnit, numericUpDown_lineBlank, isValid);
        }



        private void numTextBox_partNumPerRef_TextChanged(object sender, EventArgs e)
        {
            // Same save and recompute as the sub-field combo handler.
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            // Saves the blank time and re-ranges the dependent fields, recomputes the capability,
            // and then flags all clock and timing controls from the combined check.
            SaveLineBlank();
            UpdateCapability();

            bool isHaveParmaValue = CheckParamIsValid();
            SetParametesValid5264(SBCapNameType.LineBlankTimeUnit, this.numericUpDown_lineBlank, isHaveParmaValue);
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            // Saves and re-checks the row-change point, then recomputes the capability.
            SaveRowChangePoint();
            UpdateCapability();

        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            // Saves the control-end point, which also re-checks the row-change point, then
            // recomputes the capability.
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the sub-field count and recomputes the capability; this also runs during
            // InitPartNumPerRef and UpdatePatrNumPerRef.
            SavePatrNumPerRef();
            UpdateCapability();
        }

        #region 属性存储

        private void SaveShiftClock()
        {
            // Maps the shown frequency back to its multiplier and rebuilds the phase list for the
            // new cycle length. The previous phase index is kept when it still fits; otherwise the
            // last phase is chosen, so phase 5 with a new cycle of 4 becomes 3.
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // A parse failure goes to the catch, which flags the clock field and shows
                        // the exception message.
                        float selValue = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == selValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Read before InitPhaseControl, because rebuilding the list clears the
                        // items and the selection.
                        int index = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (index < 0 || index >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = index;
                        }

                        // The phase is re-derived on each frequency change, because a new cycle
                        // length can leave the old phase out of range.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, true);
                        SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);

                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SaveOccupy()
        {
            // Converts the duty percentage into a high-time count of DCLK units. With 50% and
            // DclkUnitCycle 4: 50 * 4 / 100 = 2, kept because it is below 4 - 1 = 3. With 75% and
            // a cycle of 6, 4.5 rounds to 4, since Convert rounds halves to even.
            if (!_bInitControl)
            {
                try
                {
                    float selValue;
                    if (float.TryParse(this.comboBox_Occupy.Text, out selValue))
                    {
                        // Duty outside 25..75 is stored as 75 and marked invalid. Text that is not
                        // a number is marked invalid and nothing is stored.
                        if (selValue > 75 || selValue < 25)
                        {
                            selValue = 75;
                            SetParametesValid(SBCapNameType.DCLKHigh, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DCLKHigh, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLKHigh, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)selValue;
                        byte highValue = Convert.ToByte(((selValue * _scanBdProperty.DclkUnitCycle) / 100));
                        // Capped at DclkUnitCycle - 1; 75% of 4 gives 3, which equals the cap and
                        // is kept.
                        highValue = (byte)Math.Min(highValue, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = highValue;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            // Stores the selected index as the phase, which equals the phase value because
            // InitPhaseControl lists phases from 0 upward.
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {

                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        private void SavePatrNumPerRef()
        {
            // Writes the chosen sub-field count to REFRESH_MULTIPLY, the board's SubFields and the
            // chip property's SubField. With no selection, the count defaults to 1.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            int subField = 1;
            int oneColumnChipNum = 0;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                SyveTra.GigabitSystem.Common.ComboBoxDataSet dataSet = this.comboBox_partNumPerRef.SelectedItem as SyveTra.GigabitSystem.Common.ComboBoxDataSet;
                if (dataSet != null)
                {
                    subField = System.Convert.ToInt32(dataSet.Name);
                    oneColumnChipNum = (int)dataSet.Data;
                }
            }
            REFRESH_MULTIPLY = subField;
            _scanBdProperty.SubFields = (byte)subField;
            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).SubField = (byte)subField;
        }

        private void SaveLineBlank()
        {
            // Stores the blank time, then re-ranges the dependent fields. Decode_2013 recomputes
            // the blank, control-end and row-change ranges, and DT9739 stops here. Other types
            // bound the control-end point to 1 to blank - 1 and, for AleaLian types, also the
            // fine-tune offsets in GCLKDuty units.
            if (_scanBdProperty == null) return;
            _scanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;

            if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Decode_2013)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();

            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
                return;
            }
            else
            {
                bool isValid = false;
                // The label is set from the blank time before the control-end point is validated
                // against the same limit.
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPointMoment, this.numericUpDown_ctrlEndPoint, isValid);
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLian || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLianDuLe)
                {
                    // The shown limits follow the formulas in SaveCtrlEndPoint1:
                    // BlankUnitNumPerScan * GCLKDuty - CtrlEndPoint * GCLKDuty for the control-end
                    // offset, and CtrlEndPoint * GCLKDuty + TinyAfterglowMoment - RowChangePoint *
                    // GCLKDuty for the line-feed offset.
                    label_ctrlEndPointMax1.Text = "(0~"+ ((_scanBdProperty.BlankUnitNumPerScan *_scanBdProperty.GCLKDuty) -
                        (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty)).ToString()+ ")";
                    label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment) - 
                        (_scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty)).ToString()+")";
                    bool isValid1 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty) -
                        (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty), _scanBdProperty.TinyAfterglowMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.CtrlEndPointMoment, numericUpDown_ctrlEndPoint1, isValid1);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                                   - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid1);
                }
                else
                {
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                    SetParametesValid(SBCapNameType.CtrlEndPointMoment, this.numericUpDown_ctrlEndPoint, isValid);
                }
            }
        }
        private void SaveRowChangePoint()
        {
            // Stores the row-change point and re-checks it. Decode_2013 only re-ranges the
            // control-end point, whose minimum includes RowChangePoint, and DT9739 stops. Other
            // types check 0 to CtrlEndPoint - 1 and, for AleaLian types, the line-feed offset
            // range, which shrinks as RowChangePoint grows.
            if (_scanBdProperty == null) return;
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Decode_2013)
            {
                SetCtrEndPointRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
                return;
            }
            else
            {
                bool isValid = false;
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);
                bool isValid1 = false;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLian || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLianDuLe)
                {
                    label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment) - 
                        (_scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty)).ToString()+ ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                                   - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValid1);

                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid1);
                }
            }
        }
        private void SaveCtrlEndPoint()
        {
            // Stores the control-end point and re-checks the values that depend on it. For
            // Decode_2013 it re-ranges both the control-end and row-change points. For other types
            // it updates the AleaLian fine-tune ranges when needed, then checks the control-end
            // point against 1 to blank - 1 and the row-change point against 0 to CtrlEndPoint - 1.
            if (_scanBdProperty == null) return;
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
                return;
            }
            // Written before the Decode_2013 branch, where SetLineMomentRange then replaces it
            // with the derived range.
            label_lineCPCount50.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint - 1)).ToString() + ")";
            //5266
            if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Decode_2013)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();

            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLian || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AleaLianDuLe)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + ((_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty) -
                       (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty)).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment) -
                        (_scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty)).ToString() +")";
                    bool isValid1 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty) 
                        - (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty), _scanBdProperty.TinyAfterglowMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.CtrlEndPointMoment, numericUpDown_ctrlEndPoint1, isValid1);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                                   - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid1);
                }

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
                {
                    return;
                }
                bool isValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPointMoment, numericUpDown_ctrlEndPoint, isValid);

                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);
            }
         

        }

        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Sets a NumericUpDown to realValue and reports whether the value lies in minValue to
            // maxValue. An out-of-range value is not clamped: the violated limit moves to
            // realValue, the text turns red and isValidate becomes false, while the other limit
            // keeps its previous setting. For example, with 1 to 9 and 12 the maximum becomes 12
            // and 12 is shown in red. Other control types leave isValidate true.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isOverControl = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    isOverControl = true;
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    isOverControl = true;
                }
                else
                {
                    // Maximum is set before Minimum. If the old minimum is above the new maximum,
                    // NumericUpDown lowers it first, and the next line then sets the intended
                    // minimum.
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }

                if (isOverControl)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                // Assigning Value raises ValueChanged when it differs from the current value, so
                // the field's own save handler can run from here.
                numCtrl.Value = realValue;
            }
        }

        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Sets only the limits, leaving NumericUpDown to clamp Value into them, and never
            // reports invalid. When minValue exceeds maxValue, both limits become maxValue if it
            // is not negative, otherwise both become minValue: 18 to 16 becomes 16 to 16, and 0 to
            // -5 becomes 0 to 0.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (minValue > maxValue)
                {

                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }
                numCtrl.Maximum = maxValue;
                numCtrl.Minimum = minValue;
                numCtrl.ForeColor = Color.Black;
            }
        }
        #endregion

        private void numericUpDown_GradientTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while loading. Otherwise it stores the time on the chip property, recomputes
            // the capability, and flags the clock and timing controls from the combined check.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GradientTransitionOptimizationTime =(ushort)numericUpDown_GradientTransitionOptimizationTime.Value;
            UpdateCapability();

            bool isHaveParmaValue = CheckParamIsValid();
            SetParametesValid5264(SBCapNameType.GradientTransitionOptimizationTime, this.numericUpDown_GradientTransitionOptimizationTime, isHaveParmaValue);
        }

        private void numericUpDown_CompsentionTime_ValueChanged(object sender, EventArgs e)
        {
            // Same flow as the gradient-transition handler, for the shadow-elimination time.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).CompsentionTime = (ushort)numericUpDown_CompsentionTime.Value;
            UpdateCapability();

            bool isHaveParmaValue = CheckParamIsValid();
            SetParametesValid5264(SBCapNameType.ShadowEliminationTime, this.numericUpDown_CompsentionTime, isHaveParmaValue);
        }

        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the depth, which can toggle the gray-enhanced box, and then recomputes the
            // capability.
            SaveGrayDepth();
            UpdateCapability();
        }
        private void SaveGrayDepth()
        {
            // Stores the selected depth on both the board and the chip property. Only 14 and 15
            // allow gray enhancement. For 13 and 16 the box is disabled and unchecked, and
            // unchecking a checked box fires checkBox_GrayEhanced_CheckedChanged, which saves
            // IsGrayEnhncedMode as false.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || comboBox_GrayDepth.Items == null || comboBox_GrayDepth.Items.Count == 0)
            {
                return;
            }
            if (_bInitControl)
            {
                return;
            }
            byte selValue = 16;
            if (comboBox_GrayDepth.SelectedIndex != -1)
            {
                selValue = (byte)comboBox_GrayDepth.SelectedItem;
                _scanBdProperty.GrayDepth = selValue;
                (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GrayDepth = selValue;
                //灰度增强模式
                if (selValue == 13 || selValue == 16)
                {
                    this.checkBox_GrayEhanced.Enabled = false;
                    this.checkBox_GrayEhanced.Checked = false;
                }
                else
                {
                    this.checkBox_GrayEhanced.Enabled = true;
                    // For 14 and 15, the box is restored from the stored flag. If that checks it,
                    // the CheckedChanged handler switches the display to the enhanced depth.
                    this.checkBox_GrayEhanced.Checked =(_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).IsGrayEnhncedMode;
                }
            }
        }

        private void numericUpDown_AddedGclkNum_ValueChanged(object sender, EventArgs e)
        {
            // Stores the added GCLK count and recomputes the capability.
            SaveAddedGclkNum();
            UpdateCapability();
        }

        private void comboBox_AddedGclkNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveAddedGclkNum();
            UpdateCapability();
        }

        private void SaveAddedGclkNum()
        {
            // Writes the field to GclkAddedNumer only outside initialization and only when the
            // board's chip property is the MBI5264 extended type. Failures are shown in a message
            // box.
            if (!_bInitControl)
            {
                try
                {
                    if (_scanBdProperty != null)
                    {
                        if (_scanBdProperty.ChipPropey is ChipDataClass.ChipMBI5264RGBVExtendProperty)
                        {
                            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GclkAddedNumer =(byte) numericUpDown_AddedGclkNum.Value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void UC_Capability_ChipMBI5254_Load(object sender, EventArgs e)
        {

        }

        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            // Stores M and re-checks the clock combination. CheckParamIsValid gives the ranges
            // that M, N and Div must satisfy together.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).M = (byte)numericUpDown_M.Value;
            UpdateCapability();

            bool isHaveParmaValue = CheckParamIsValid();
            SetParametesValid5264(SBCapNameType.M, this.numericUpDown_M, isHaveParmaValue);
        }

        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            // Same flow for N, which divides both the DCLK reference check and the GCLK frequency.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).N = (byte)numericUpDown_N.Value;
            UpdateCapability();

            bool isHaveParmaValue = CheckParamIsValid();
            SetParametesValid5264(SBCapNameType.N, this.numericUpDown_N, isHaveParmaValue);
        }

        private void comboBox_DVI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are boxed bytes from InitDiv, so the cast unboxes directly. Any exception,
            // such as unboxing a null selection, is ignored and nothing is saved.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            try
            {
                (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).Div = (byte)comboBox_DVI.SelectedItem;
                UpdateCapability();

                bool isHaveParmaValue = CheckParamIsValid();
                SetParametesValid5264(SBCapNameType.Div, this.comboBox_DVI, isHaveParmaValue);
            }
            catch
            {
            }
        }
        private bool CheckParamIsValid()
        {
            // Checks that the DCLK, M, N and Div combination and the per-scan GCLK count are
            // within limits, and returns false without a board or before the clock list is filled.
            // DCLK / N must be from 0.5 to 2 MHz. When Div is 1, DCLK * M / N must lie strictly
            // between 60 and 200. The GCLK frequency DCLK * M / (N * Div) must not exceed 200, and
            // TotalGclkUnitNumPerScan must not exceed the capability's maximum.
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
            {
                return false;
            }
            // Uses the displayed DCLK text, which UpdateShiftClock may have filled with a computed
            // frequency that is not in the list.
            float clockFrequecny = float.Parse(comboBox_ShiftClock.Text);//将系统参数DCLK传进来，区分显示和系统的
            // comboBox_DVI must have a selection here; InitDiv selects one on every refresh.
            byte div = (byte)comboBox_DVI.SelectedItem;
            float gclkFrequency = (float)((clockFrequecny * (float)numericUpDown_M.Value) / ((float)numericUpDown_N.Value * (byte)comboBox_DVI.SelectedItem));
            // Multiplying by 10 and checking 5 to 20 tests DCLK / N between 0.5 and 2 MHz. For
            // DCLK 15.63 and N 10 the value is 15.63 and passes; with N 2 it is 78.15 and fails.
            if (clockFrequecny / (float)numericUpDown_N.Value * 10 > 20 || (clockFrequecny / (float)numericUpDown_N.Value * 10 < 5))
            {
                return false;
            }
            float dCLK_N = clockFrequecny * (float)numericUpDown_M.Value / (float)numericUpDown_N.Value;

            // Example: DCLK 15.63, M 60 and N 10 give 93.78, inside 60 to 200, so Div 1 is
            // accepted; the same with M 30 gives 46.89 and Div 1 fails.
            if (div == 1 && (dCLK_N <= 60 || dCLK_N >= 200))
            {
                return false;
            }
            // With Div 1 and 93.78 MHz this limit of 200 passes; larger Div values only lower the
            // figure.
            if (gclkFrequency > 200)
            {
                return false;
            }

            //每禎刷新率
            if (_scanBdProperty.TotalGclkUnitNumPerScan > ((ChipDataClass.ChipMBI5264ScannerCapability)_chipInfo.ScanBdCap).MaxTotalGclkUnitNumPerScan)
            {
                // The capability is cast to ChipMBI5264ScannerCapability to read its maximum GCLK
                // units per scan, and exceeding it fails the whole check.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 灰度增强
        /// </summary>
        private void checkBox_GrayEhanced_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while loading; otherwise it saves the flag, switches which depth display is
            // shown, and recomputes the capability.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            SaveGrayEhanced();
            UpdateCapability();
        }

        /// <summary>
        /// 灰度增强保存
        /// </summary>
        private void SaveGrayEhanced()
        {
            // Stores the gray-enhanced flag and decides which depth is shown and written to the
            // board's GrayDepth. For 14 or 15 with enhancement on, the combo is replaced by the
            // read-only box showing one bit more, and the board gets that depth while the chip
            // property keeps the base one, so 14 becomes 15Bit. Any other depth disables and
            // unchecks the box and writes the base depth.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).IsGrayEnhncedMode = checkBox_GrayEhanced.Checked;
            byte bitValue = (_scanBdProperty.ChipPropey as ChipDataClass.ChipMBI5264RGBVExtendProperty).GrayDepth;
            if (bitValue == 14 || bitValue == 15)
            {
                checkBox_GrayEhanced.Enabled = true;
                if (checkBox_GrayEhanced.Checked)
                {
                    this.numTextBox_GrayScale.Visible = true;
                    this.comboBox_GrayDepth.Visible = false;
                    numTextBox_GrayScale.Text = (bitValue + 1) + "Bit";
                    _scanBdProperty.GrayDepth = (byte)(bitValue + 1);
                }
                else
                {
                    this.numTextBox_GrayScale.Visible = false;
                    this.comboBox_GrayDepth.Visible = true;
                    _scanBdProperty.GrayDepth = bitValue;
                }
            }
            else
            {
                this.numTextBox_GrayScale.Visible = false;
                this.comboBox_GrayDepth.Visible = true;
                checkBox_GrayEhanced.Enabled = false;
                // Unchecking a checked box here re-enters this method through CheckedChanged when
                // _bInitControl is clear; that pass stores IsGrayEnhncedMode as false and takes
                // this same branch again.
                checkBox_GrayEhanced.Checked = false;
                _scanBdProperty.GrayDepth = bitValue;
            }
        }
        #endregion
    }
}
