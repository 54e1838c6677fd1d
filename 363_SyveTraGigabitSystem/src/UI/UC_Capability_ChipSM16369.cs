using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 2.7 SM16369 负责SM16369容量参数的显示控制。
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipSM16369 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量

        /// <summary>
        /// Holds the chip's capability objects; ScanBdCap and CommonCaculator are read from it
        /// whenever brightness efficiency and refresh rate are recomputed.
        /// </summary>
        private ChipSM16369Info _chipInfo = null;
        /// <summary>
        /// Read only by UpdateShiftClock, for its Clock value, when the stored DCLK divisor has no
        /// entry in the shift-clock list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Sub-field count taken from the partition combo box by SavePatrNumPerRef; it stays 0
        /// until that method first runs and is then passed to InitRefreshRateControl by
        /// UpdateParameters.
        /// </summary>
        private int REFRESH_MULTIPLY;
        /// <summary>
        /// True while the Update* methods write values into controls, so the Save* methods that
        /// test it skip storing those same values back. SaveLineBlank, SaveRowChangePoint,
        /// SaveCtrlEndPoint and SavePatrNumPerRef do not test it and still write during such
        /// updates.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Every Save* method writes into this object and every Update* method reads from it. Most
        /// methods return early while it is null, but several D7266 and 2012 helpers dereference it
        /// directly and rely on their callers having checked it.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate for the refresh-rate arithmetic; UpdateParameters and the capability
        /// part of UpdateCapability only run once both this and _scanBdProperty are set.
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// Static, so one list is shared by every instance. It maps each displayed DCLK frequency
        /// (UIValue) back to its divisor (Value); InitClockControl clears and refills it, and
        /// SaveShiftClock and UpdateShiftClock search it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// The same kind of mapping for the GCLK combo box; InitGclkClockControl rebuilds it over
        /// divisors 32 down to 4, and SaveGclkClock searches it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Maps the one-based text shown in comboBox_EliminationMode to the byte stored in
        /// EliminateMode; InitD7266EliminationMode clears and refills it.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// 容量参数发生变化
        /// </summary>
        public event EventHandler CapValueChanged;

        #endregion 成员变量

        #region 成员函数

        public UC_Capability_ChipSM16369()
        {
            // Designer setup runs first so the controls exist. No property data is loaded here;
            // the control stays empty until ScanBdProperty and SenderProperty are both assigned.
            InitializeComponent();
            this.ChipType = Common.ChipType.CHIP_SM16369;
            _chipInfo = new ChipSM16369Info();
            // Double buffering limits flicker while many labels and boxes are rewritten in one
            // update pass.
            this.DoubleBuffered = true;
        }

        #endregion 成员函数

        #region 成员属性

        public bool IsLoadingFromFile
        {
            get;
            set;
        }

        /// <summary>
        /// 设置扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // Each assignment reloads every control through UpdateParameters, which does
                // nothing until SenderProperty is also set, and then recomputes capability.
                // UpdateParameters already ends with UpdateCapability, so CapValueChanged can be
                // raised twice for one assignment.
                _scanBdProperty = value;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// 外部传入需要显示的时钟相位值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stores the value; nothing is redisplayed until the next UpdateParameters
                // pass reaches UpdateShiftClock.
                this._clkAndPhase = value;
            }
        }

        /// <summary>
        /// 设置发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                // Mirrors the ScanBdProperty setter, so the two properties can be assigned in
                // either order; the second assignment is the one that actually loads the controls.
                _senderProperty = value;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// 判断控件中的所有参数是否已经被正确设置
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// 取得或者设置扫描板的能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Returns the capability object that UpdateCapability refreshes from
                // _scanBdProperty, so it reflects the latest edit only after that call.
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// 换行时刻
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)this.numericUpDown_lineOccation.Value;
            }
            set
            {
                // An equal value returns early. Values outside the control's current
                // Minimum..Maximum are clamped rather than handed to NumericUpDown, which would
                // throw ArgumentOutOfRangeException. With the designer range 0..9, setting 12
                // stores 9. A real change raises ValueChanged and so reaches SaveRowChangePoint.
                if (value == (int)this.numericUpDown_lineOccation.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_lineOccation.Maximum)
                {
                    this.numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                }
                else if (value < this.numericUpDown_lineOccation.Minimum)
                {
                    this.numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                }
                else
                {
                    this.numericUpDown_lineOccation.Value = value;
                }
            }
        }

        /// <summary>
        /// 行消黑时间
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)this.numericUpDown_lineBlank.Value;
            }
            set
            {
                // Same clamp pattern. The designer range is 1..300, but SetValidateControl and
                // SetControlValueRange move both bounds at run time, so the clamp uses whatever
                // bounds are in force at the call. A change reaches SaveLineBlank through
                // ValueChanged.
                if (value == (int)this.numericUpDown_lineBlank.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_lineBlank.Maximum)
                {
                    this.numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                }
                else if (value < this.numericUpDown_lineBlank.Minimum)
                {
                    this.numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Minimum;
                }
                else
                {
                    this.numericUpDown_lineBlank.Value = value;
                }
            }
        }

        /// <summary>
        /// 控制余晖时间
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)this.numericUpDown_ctrlEndPoint.Value;
            }
            set
            {
                // Same clamp over the end-point control's current bounds (1..9 from the designer).
                // InitLinkBlankControl and Update5958DecodeUIShow load CtrlEndPoint through here,
                // and a change triggers SaveCtrlEndPoint.
                if (value == (int)this.numericUpDown_ctrlEndPoint.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_ctrlEndPoint.Maximum)
                {
                    this.numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                }
                else if (value < this.numericUpDown_ctrlEndPoint.Minimum)
                {
                    this.numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Minimum;
                }
                else
                {
                    this.numericUpDown_ctrlEndPoint.Value = value;
                }
            }
        }

        /// <summary>
        /// 行消隐电压控制
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                // The byte result assumes the control's range stays within 0..255; the designer
                // sets 0..7.
                return (byte)this.numericUpDown_LineBlankVoltage.Value;
            }
            set
            {
                // Same clamp pattern; the byte is widened to int for the equality test and to
                // decimal for the range tests.
                if (value == (int)this.numericUpDown_LineBlankVoltage.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_LineBlankVoltage.Maximum)
                {
                    this.numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Maximum;
                }
                else if (value < this.numericUpDown_LineBlankVoltage.Minimum)
                {
                    this.numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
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
            set
            {
                // Clamped to the control's bounds (0..31 from the designer); a change raises
                // ValueChanged, whose handler copies the value into StartScan1.
                if (value == (int)this.numericUpDown_StartScan1.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_StartScan1.Maximum)
                {
                    this.numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Maximum;
                }
                else if (value < this.numericUpDown_StartScan1.Minimum)
                {
                    this.numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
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
            set
            {
                // Same clamp over 0..31, feeding StartScan2 through its ValueChanged handler.
                if (value == (int)this.numericUpDown_StartScan2.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_StartScan2.Maximum)
                {
                    this.numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Maximum;
                }
                else if (value < this.numericUpDown_StartScan2.Minimum)
                {
                    this.numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
                else
                {
                    this.numericUpDown_StartScan2.Value = value;
                }
            }
        }

        /// <summary>
        /// 控制余辉时间-余辉时间微调
        /// </summary>
        public UInt16 NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (UInt16)this.numericUpDown_ctrlEndPoint1.Value;
            }
            set
            {
                // Same clamp; this control sits in panel_5958Decode with a designer range of 1..9,
                // and its handler runs SaveCtrlEndPoint1.
                if (value == (UInt16)this.numericUpDown_ctrlEndPoint1.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_ctrlEndPoint1.Maximum)
                {
                    this.numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Maximum;
                }
                else if (value < this.numericUpDown_ctrlEndPoint1.Minimum)
                {
                    this.numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Minimum;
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
        public UInt16 NumericUpDown_lineOccation1Value
        {
            get
            {
                return (UInt16)this.numericUpDown_lineOccation1.Value;
            }
            set
            {
                // Same clamp over the line-feed fine-tune control, designer range 0..9; its
                // ValueChanged handler runs SaveRowChangePoint1.
                if (value == (UInt16)this.numericUpDown_lineOccation1.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_lineOccation1.Maximum)
                {
                    this.numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Maximum;
                }
                else if (value < this.numericUpDown_lineOccation1.Minimum)
                {
                    this.numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Minimum;
                }
                else
                {
                    this.numericUpDown_lineOccation1.Value = value;
                }
            }
        }

        /// <summary>
        /// 2012消隐模式
        /// </summary>
        public UInt16 NumericUpDown_EliminateModeValue
        {
            get
            {
                return (UInt16)this.numericUpDown_EliminateMode.Value;
            }
            set
            {
                // Same clamp. Updata2012DecodeUIShow narrows this control to 0..3 or 1..2,
                // depending on the 2012 variant, before values are loaded.
                if (value == (UInt16)this.numericUpDown_EliminateMode.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_EliminateMode.Maximum)
                {
                    this.numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Maximum;
                }
                else if (value < this.numericUpDown_EliminateMode.Minimum)
                {
                    this.numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Minimum;
                }
                else
                {
                    this.numericUpDown_EliminateMode.Value = value;
                }
            }
        }

        /// <summary>
        /// 2012消隐电位
        /// </summary>
        public UInt16 NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (UInt16)this.numericUpDown_EliminatePotential.Value;
            }
            set
            {
                // Same clamp; the upper bound is 3 or 15, depending on the 2012 variant.
                if (value == (UInt16)this.numericUpDown_EliminatePotential.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_EliminatePotential.Maximum)
                {
                    this.numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Maximum;
                }
                else if (value < this.numericUpDown_EliminatePotential.Minimum)
                {
                    this.numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Minimum;
                }
                else
                {
                    this.numericUpDown_EliminatePotential.Value = value;
                }
            }
        }

        /// <summary>
        /// 2019消影增强使能
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return this.checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            set
            {
                // Setting Checked to a different value raises CheckedChanged, which copies it into
                // ShadowEliminationEnhancedEnable.
                this.checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }

        /// <summary>
        /// 2019消影电位等级
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)this.numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
            set
            {
                // Same clamp over the designer range 0..7; a change is copied into
                // ShadowEliminationPotentialLevel by the ValueChanged handler.
                if (value == (byte)this.numericUpDown_ShadowEliminationPotentialLevel.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                {
                    this.numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < this.numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                {
                    this.numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Minimum;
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
            set
            {
                // Same clamp. UpdateSM5266DecodeUIShow resets Maximum to a value between 1 and 64
                // before loading LineScanTime through here, so a stored time out of range shows as
                // the nearer bound.
                if (value == (int)this.numericUpDown_TDelayNum.Value)
                {
                    return;
                }
                else if (value > this.numericUpDown_TDelayNum.Maximum)
                {
                    this.numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                }
                else if (value < this.numericUpDown_TDelayNum.Minimum)
                {
                    this.numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    this.numericUpDown_TDelayNum.Value = value;
                }
            }
        }

        #endregion 成员属性

        #region 实现ICapabilityUserControl的属性与函数

        public void UpdateParameters()
        {
            // Runs only when both property objects are set. The Init* calls come first because
            // they fill combo lists and set ranges that the Update* calls then select from and
            // validate against. Among the decode-specific calls, UpdateSM5266DecodeUIShow comes
            // last because for D7266 it hides every panel the earlier calls may have shown.
            // Several Init calls set SelectedIndex while _bInitControl is false, so their change
            // handlers also write back into _scanBdProperty during this pass.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                this.InitRefreshRateControl(REFRESH_MULTIPLY);
                this.InitClockControl();
                this.InitGclkClockControl();
                this.InitPhaseControl();
                this.InitLinkBlankControl();
                this.InitPartNumPerRef();

                this.UpdatePatrNumPerRef();
                this.UpdateLineBlank();
                this.UpdateCtrlEndPoint();
                this.UpdateRowChangePoint();

                this.UpdateRefreshRate();
                this.UpdateShiftClock();
                this.UpdatePhaseControl();
                this.UpdateDutyControl();
                this.Update18BitUI();
                this.UpdateGclk();
                this.UpdateCapability();
                this.Update9739DecodeUIShow();
                this.Update2018DecodeUIShow();
                this.Updata2012DecodeUIShow();
                this.Update5958DecodeUIShow();
                this.UpdateSM5266DecodeUIShow();

                this.InitD7266EliminationMode();
            }
        }

        /// <summary>
        /// 9739译码方式下显示
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null &&
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739DECODE)
            {
                // The panel is placed 20 pixels below the afterglow end-point label; the 2012,
                // 2019 and 5958 panels use the same spot, so DecType decides which of them shows
                // there.
                panel_9739Decode.Visible = true;

                panel_9739Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);
                SetNumericUpDownControlValue(numericUpDown_LineBlankVoltage, _scanBdProperty.LineBlankVoltage);
                SetNumericUpDownControlValue(numericUpDown_StartScan1, _scanBdProperty.StartScan1);
                SetNumericUpDownControlValue(numericUpDown_StartScan2, _scanBdProperty.StartScan2);
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// 2053行消隐电压
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                // Returns without effect until a ScanBoardProperty is attached.
                return;
            }
            this._scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        /// <summary>
        /// 起始扫描1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this._scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        /// <summary>
        /// 起始扫描2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this._scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        /// <summary>
        /// 2019译码方式下显示
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            if (_scanBdProperty != null)
            {
                // Only SM2019 shows the shadow-elimination controls and loads them from the
                // property. The panel, both labels, the check box and the numeric box are toggled
                // one by one. A null property leaves their visibility as it was.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2019)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
                    // Assigning through the property raises CheckedChanged when the value differs,
                    // and that handler writes the same value straight back.
                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    SetNumericUpDownControlValue(numericUpDown_ShadowEliminationPotentialLevel, _scanBdProperty.ShadowEliminationPotentialLevel);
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

        /// <summary>
        /// 2019消影增强
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }

        }

        /// <summary>
        /// 2019消影电位等级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        /// <summary>
        /// 2012译码方式下显示
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            // No null check; UpdateParameters, the only caller, tests _scanBdProperty first.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2012 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2012T)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);
                // Ranges are set before values so the stored numbers land inside the current
                // variant's bounds: SM2012 gets mode 0..3 and potential 0..3, SM2012T gets mode
                // 1..2 and potential 0..15. Raising Minimum to 1 makes NumericUpDown lift a
                // current value of 0 to 1, which raises ValueChanged and writes 1 into
                // EliminateMode.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2012)
                {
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

                SetNumericUpDownControlValue(numericUpDown_EliminateMode, _scanBdProperty.EliminateMode);
                SetNumericUpDownControlValue(numericUpDown_EliminatePotential, _scanBdProperty.EliminatePotential);

            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// 2012消隐模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {

            // Writes without a null check, so a ScanBoardProperty must be attached before this
            // value can change.
            this._scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// 2012消隐电位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// 5958译码方式下显示
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT4 ||
                (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT8))
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);
                // Loads the main afterglow end point, not the panel's fine-tune controls. A change
                // triggers SaveCtrlEndPoint, which rebuilds the fine-tune ranges for the 5958
                // types.
                this.NumericUpDown_ctrlEndPointValue = (UInt16)_scanBdProperty.CtrlEndPoint;
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// 保存余辉时间-余辉时间微调
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if(_scanBdProperty == null)
            {
                return;
            }
            // The fine-tune is stored first, because the range label and the line-feed range below
            // both include TinyAfterglowMoment.
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT4 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT8)
            {
                // The line-feed fine-tune range is 0 up to CtrlEndPoint*GCLKDuty +
                // TinyAfterglowMoment - RowChangePoint*GCLKDuty. With CtrlEndPoint 7, GCLKDuty 2,
                // TinyAfterglowMoment 3 and RowChangePoint 5 that is 14 + 3 - 10 = 7, shown as
                // (0~7).
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                        - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                bool bValidate = false;
                // The afterglow fine-tune may span what is left of the blank period in GCLK-duty
                // units, BlankUnitNumPerScan*GCLKDuty - CtrlEndPoint*GCLKDuty; for example 10*2 -
                // 7*2 = 6. SetValidateControl writes TinyAfterglowMoment back into the control,
                // widening a bound and turning it red if it lies outside.
                this.SetValidateControl(numericUpDown_ctrlEndPoint1, 0,
                _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                    _scanBdProperty.TinyAfterglowMoment, ref bValidate);
                // bValidate is reused: the result recorded here is for the afterglow fine-tune,
                // and the next check overwrites it for the line-feed fine-tune.
                SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint1, bValidate);

                //存余辉时间-换行时刻微调
                this.SetValidateControl(numericUpDown_lineOccation1, 0,
                   _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                   - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bValidate);
                //在执行保存之后对参数进行验证
                this.SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation1, bValidate);
            }

        }

        /// <summary>
        /// Runs on every change of the afterglow fine-tune, including changes caused when
        /// SetValidateControl assigns Value.
        /// </summary>
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            //存余辉时间-余辉时间微调
            this.SaveCtrlEndPoint1();

        }

        /// <summary>
        /// Runs on every change of the line-feed fine-tune, including those made by
        /// SetValidateControl from the other Save* methods.
        /// </summary>
        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            //存换行时刻微调
            this.SaveRowChangePoint1();
        }

        /// <summary>
        /// 保存换行时刻微调
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The fine-tune is stored before validation so the range below is built from current
            // values.
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            // A negative row change point is forced to 0 in both the control and the property.
            // Writing the control raises its ValueChanged, so SaveRowChangePoint runs before this
            // method continues.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool bValidate = false;
            // Only the two 5958 decode types validate the fine-tune, against the same upper bound
            // SaveCtrlEndPoint1 uses. The value is then read back from the control, so the stored
            // and displayed values agree.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT4 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT8)
            {
                // 验证换行时刻是否有效
                this.SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                        - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bValidate);
                //执行保存动作之后再设置解码与余辉时间
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation1, bValidate);
            }
        }

        /// <summary>
        /// 微透,2012,2019,D7266
        /// 译码方式下显示
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            // No null check; reached from UpdateParameters after its null test. D7266 hides all
            // four decode panels and shows the delay row instead.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;

                label_TDelay.Visible = true;
                this.numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                this.label_TDelay.Visible = true;
                // The delay's upper bound is BlankUnitNumPerScan*DclkUnitCycle - 63, less 16 for
                // each step that ScanType's integer value falls short of the next multiple of 8.
                // With blank 10 and DclkUnitCycle 10 the base is 37; a ScanType value with
                // remainder 6 gives 37 - 16*2 = 5.
                int maxRang = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - ((int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8));
                // A remainder of 0 would otherwise subtract 16*8 = 128, so that case uses the base
                // value alone.
                if (((int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8) == 0)
                {
                    maxRang = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
                // The bound is clamped to 1..64; with the remainder 4 in the example above, 37 -
                // 64 = -27 becomes 1, leaving a range of 1..1.
                if(maxRang < 1)
                    maxRang = 1;
                if(maxRang > 64)
                    maxRang = 64;
                // Lowering Maximum pulls a larger current Value down, which raises ValueChanged
                // and runs SaveLineScanTime.
                numericUpDown_TDelayNum.Maximum = maxRang;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                // Loads the stored delay into the new range through the clamping setter.
                this.NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                this.label_TDelay.Visible = false;
                this.numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                this.label_TDelay.Visible = false;
            }
        }

        /// <summary>
        /// 显示微透时间
        /// </summary>
        private void InitLineScanTime()
        {
            // Clamps LineScanTime into the control's current range before assigning, because
            // NumericUpDown rejects out-of-range values. Only the control is written, and
            // _scanBdProperty is dereferenced without a check.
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
            // Saving comes first because UpdateCapability recomputes from _scanBdProperty, which
            // must already hold the new delay and the ranges derived from it.
            this.SaveLineScanTime();
            this.UpdateCapability();
        }

        /// <summary>
        /// No null check; the callers are the delay control's handler and SaveParameter. The three
        /// range setters run in this order because each reads what the previous one stores:
        /// BlankUnitNumPerScan is set first, the end-point range uses it and stores CtrlEndPoint,
        /// and the line-moment range then uses CtrlEndPoint.
        /// </summary>
        private void SaveLineScanTime()
        {
            _scanBdProperty.LineScanTime = this.NumericUpDown_TDelayNumValue;
            this.SetLineBlankValueRange();
            this.SetCtrEndPointRange();
            this.SetLineMomentRange();
        }

        /// <summary>
        /// 微透行消黑区间
        /// </summary>
        private void SetLineBlankValueRange() 
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                // Only D7266 narrows the blank range this way, with a fixed upper bound of 300;
                // other decode types keep the bounds from SetValidateBlinkTime.
                int maxValue = 300;
                // 可解码的最小blank = [1024 + ((2D + TPn +2)*8)]/8/D
                int init_line_blank = (1024 + ((2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8)) / 8 / _scanBdProperty.GCLKRate;
                // The minimum uses integer division throughout. With GCLKRate 8 and LineScanTime
                // 1: (1024 + (16 + 1 + 2)*8) = 1176, 1176/8 = 147, 147/8 = 18 blank units.
                int minValue = init_line_blank;
                bool validate = false;
                // SetControlValueRange only moves the bounds; NumericUpDown pulls an out-of-range
                // Value inside them, and that coerced Value is what the next statement stores.
                this.SetControlValueRange(numericUpDown_lineBlank, minValue, maxValue, _scanBdProperty.BlankUnitNumPerScan, ref validate);
                SetParametesValid(SBCapNameType.SB_CAP_BLANK_NUM, this.numericUpDown_lineBlank, validate);

                //维持执行存储动作
                _scanBdProperty.BlankUnitNumPerScan = (int)this.numericUpDown_lineBlank.Value;
                // Blank time is shown as GCLKRate*blank*8/1000 microseconds to two places;
                // 8*18*8/1000 = 1.152 is shown as (=1.15us).
                label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000.0f).ToString("f2") + "us)";
            }
        }

        /// <summary>
        /// 微透余辉区间保存
        /// </summary>
        private void SetCtrEndPointRange()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                // Uses the same minimum blank as SetLineBlankValueRange. The end point must also
                // clear the row change point, so the lower bound is that minimum plus
                // RowChangePoint and the upper bound is one below the blank count: minimum 18,
                // RowChangePoint 5 and blank 30 give 23..29.
                int init_line_blank = (1024 + ((2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8)) / 8 / _scanBdProperty.GCLKRate;
                int minValue = init_line_blank;

                int maxValue = _scanBdProperty.BlankUnitNumPerScan - 1;
                int editValue = minValue + _scanBdProperty.RowChangePoint;
                bool validate = false;
                // If the lower bound exceeds the upper, SetControlValueRange collapses them to a
                // single value; the coerced control value is then stored in CtrlEndPoint.
                this.SetControlValueRange(numericUpDown_ctrlEndPoint, editValue, maxValue, _scanBdProperty.CtrlEndPoint, ref validate);
                SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint, validate);

                //维持执行存储动作
                _scanBdProperty.CtrlEndPoint = (int)this.numericUpDown_ctrlEndPoint.Value;
                // Built from the bounds actually applied, which can differ from the computed ones
                // after that collapse.
                label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
            }
        }
        /// <summary>
        /// 微透换行时刻保存
        /// </summary>
        private void SetLineMomentRange()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                int minValue = 0;
                int init_line_blank = (1024 + ((2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8)) / 8 / _scanBdProperty.GCLKRate;
                int init_control = init_line_blank;
                // The row change point may run from 0 up to CtrlEndPoint minus the minimum blank:
                // CtrlEndPoint 25 with minimum 18 gives 0..7. A negative result such as -2 makes
                // SetControlValueRange set both bounds to 0.
                int maxValue = _scanBdProperty.CtrlEndPoint - init_control;

                bool validate = false;
                // After narrowing, the control's value, coerced by NumericUpDown if it fell
                // outside, is copied back into RowChangePoint, so the property never keeps a value
                // the control cannot show.
                this.SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref validate);

                //维持执行存储动作
                _scanBdProperty.RowChangePoint = this.NumericUpDown_lineOccationValue;
                label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            }
        }

        private void InitD7266EliminationMode()
        {
            // The combo box and its label appear only for DecType GOHE5433. For any other type
            // they are hidden, but the list and the static map are still emptied.
            if (_scanBdProperty != null)
            {
                comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.GOHE5433)
                {
                    label_EliminationMode.Visible = true;
                    comboBox_EliminationMode.Visible = true;

                    // Builds four entries shown as 1..4. Entry 1 stores byte 1, and entries 2..4
                    // store i + 2, that is 4, 5 and 6.
                    for (int i = 1; i <= 4; i++)
                    {
                        byte value = (byte)(i + 2);
                        string UIValue = i.ToString();

                        if (i == 1)
                        {
                            value = (byte)i;
                        }

                        // An entry is added only if its stored byte is not already in the map; the
                        // four bytes differ, so all four are added.
                        bool bFound = false;
                        foreach (EliminationModeMapTable item in stc_EliminationModeMap)
                        {
                            if (item.Value == value)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            comboBox_EliminationMode.Items.Add(UIValue);
                            EliminationModeMapTable eliminationModeMap = new EliminationModeMapTable();
                            eliminationModeMap.Value = value;
                            eliminationModeMap.UIValue = UIValue;
                            stc_EliminationModeMap.Add(eliminationModeMap);
                        }
                    }

                    // Once the list is complete, selects the entry that matches the stored
                    // EliminateMode.
                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    comboBox_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// 解析decatEliminationMode_Mode
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Holding _bInitControl keeps the SelectedIndexChanged raised by the selection below
            // from writing EliminateMode back.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFound = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        // Setting Text on a DropDownList combo box selects the item with that
                        // text.
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        bFound = true;
                        break;
                    }
                }
                // A stored value not in the map, such as 2 or 3, selects the first entry;
                // EliminateMode itself stays unchanged because the handler is suppressed.
                if (!bFound)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }

            _bInitControl = false;
        }

        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    // Ignored while nothing is selected. Otherwise the chosen text is mapped back
                    // to its byte, so "2" stores 4, and any exception goes only to debug output.
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        string editValue = comboBox_EliminationMode.Text;
                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == editValue)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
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

        /// <summary>
        /// 更新容量参数
        /// </summary>
        public void UpdateCapability()
        {
            // Runs even without property objects. It rewrites the Text of each NumericUpDown
            // directly on this control from its Value; controls inside the decode panels are not
            // in this Controls collection and are skipped.
            UpdateNumberUpDownText();

            // Capability is recomputed from the property objects before CapValueChanged is raised,
            // so listeners read values that already reflect the latest change.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // 通过扫描板参数更新扫描板原始能力
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (this.CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                this.Update18BitUI();

                // 更新UI界面显示
                float brightEfc = _chipInfo.ScanBdCap.BrightEfficiency < 0 ? 0 : _chipInfo.ScanBdCap.BrightEfficiency;
                // A negative brightness efficiency is shown as 0; 0.8734 appears as 87.34%.
                label_BrightEcyValue.Text = (brightEfc * 100).ToString("f2") + "%";

                int clock = 0;
                int refreshMultiply = 0;
                int count = 0;
                // Of the three outputs, only refreshMultiply is used below, and only for 32-scan
                // modules.
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out clock, out refreshMultiply, out count);

                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S)
                {
                    // For 32-scan modules, the rate comes from the GCLK divisor: 125/GCLKRate
                    // times one million, divided by refreshMultiply, rounded, then cut down to a
                    // multiple of FieldRate. With GCLKRate 8, refreshMultiply 4000 and FieldRate
                    // 60: 15,625,000/4000 = 3906.25, rounded to 3906; 3906/60 = 65, and 65*60 =
                    // 3900.
                    int upStandard = Convert.ToInt32(125.0f / _scanBdProperty.GCLKRate * 1000000 / refreshMultiply);
                    string notSideBySide = (upStandard / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    // Writing the refresh box raises TextChanged, which calls UpdateCapability
                    // again; that nested pass writes the same text, so no further TextChanged
                    // follows.
                    numTextBox_RefreshRate.Text = notSideBySide;
                
                }
                else
                {
                    // Other scan types show refreshes per frame times the frame rate, for example
                    // 64 * 60 = 3840. The blank-time label that follows uses the same microsecond
                    // formula as SetLineBlankValueRange.
                    string sideBySide = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = sideBySide;
                }

                // 给行消隐时间对应的时间显示
                label_blankTimeUnit.Text = "("+ "=" + (_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000.0f).ToString("f2") + "us" + ")";
                
            }
        }

        private void UpdateNumberUpDownText()
        {
            // Walks only the direct children of this control, by index.
            for (int i = 0; i < Controls.Count; i++)
            {
                NumericUpDown numericUpDown = Controls[i] as NumericUpDown;
                if (numericUpDown != null)
                {
                    numericUpDown.Text = numericUpDown.Value.ToString();
                }
            }
        }

        /// <summary>
        /// 当刷新率等等发生改变的时候，需要更新GAMMA表格
        /// </summary>
        /// <param name="subFields"></param>
        /// <param name="refreshRate"></param>
        private void GetDefaultGamma(int subFields, string refreshRate)
        {
            // Gamma values 254 and 255 skip table selection entirely. A table file is loaded only
            // for sub-field counts 2, 4 or 8 together with one of six refresh-rate strings, which
            // must match exactly. Unlike SaveGammaTable, only the red table is replaced.
            if (_scanBdProperty.GammaValue != 255 && _scanBdProperty.GammaValue != 254)
            {
                // The | operators evaluate all three comparisons; the result is the same as with
                // ||.
                if (((_scanBdProperty.SubFields == 2) | (_scanBdProperty.SubFields == 4) | (_scanBdProperty.SubFields == 8)) == false)
                {
                    return;
                }
                if ((refreshRate != "3840") && (refreshRate != "2940") &&
                         (refreshRate != "1920") && (refreshRate != "2460") &&
                        (refreshRate != "2880") && (refreshRate != "3180"))
                {
                    return;
                }
                string gammaFileName;
                int[] piValue;
                if (_scanBdProperty.SubFields == 2
                        && refreshRate == "3840")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma1;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 4
                    && refreshRate == "2940")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma2;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 4
                    && refreshRate == "3840")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma3;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 8
                && refreshRate == "1920")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma5;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 8
                && refreshRate == "2460")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma6;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 8
                && refreshRate == "2880")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma7;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 8
                && refreshRate == "3180")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma8;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
                else if (_scanBdProperty.SubFields == 8
                && refreshRate == "3840")
                {
                    gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma9;
                    piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                    _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                }
            }
        }

        /// <summary>
        /// 存储能力中的控制值到数据结构中
        /// </summary>
        public void SaveParameter()
        {
            // Pushes every editable value into _scanBdProperty in one pass. A ScanBoardProperty
            // must be attached, because SaveLineScanTime and the SubFields argument below
            // dereference it without a check.
            this.SaveRefreshRate();
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SavePatrNumPerRef();
            this.SaveLineBlank();
            this.SaveRowChangePoint();
            this.SaveGclkClock();
            this.SaveGclkOccupy();
            this.SaveGCLKPhase();
            this.SaveLineScanTime();

            // The refresh rate reaches gamma selection as the text of the refresh box, so it must
            // match the exact strings SaveGammaTable compares against.
            this.SaveGammaTable(_scanBdProperty.SubFields, numTextBox_RefreshRate.Text);
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                // With 18-bit mode on, 2 is added to GrayDepth before the text is built. The
                // integer addition happens before string concatenation, so GrayDepth 16 shows
                // 18Bit.
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + 2 + "Bit";
                }
                else
                {
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }
            }
        }

        #endregion 实现ICapabilityUserControl的属性与函数

        #region 初始化控件内容

        /// <summary>
        /// 初始化相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                // One entry per phase 0..DclkUnitCycle-1, so an item's index equals its phase
                // value; SavePhase and SaveShiftClock rely on that. A divisor of 5 gives items 0
                // to 4.
                this.comboBox_Phase.Items.Clear();
                // 根据当前时钟来确定下拉相位的可选择个数
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    this.comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化时钟
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Divisors 64 down to 4 are listed as 125/divisor MHz to one decimal, so the list
                // runs from the lowest to the highest frequency. When two divisors round to the
                // same text, only the first, larger divisor is kept: 64 (1.953) and 63 (1.984)
                // both show 2.0, and 2.0 maps to 64.
                byte minValue = 4;
                byte maxValue = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int index = maxValue; index >= minValue; index--)
                {
                    float shiftClock = 125.0f / index;
                    string strShiftClock = shiftClock.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(strShiftClock))
                    {
                        this.comboBox_ShiftClock.Items.Add(strShiftClock);
                        ShiftClockMapTable tempShiftClockMapTable = new ShiftClockMapTable();
                        tempShiftClockMapTable.Value = (byte)index;
                        // UIValue is parsed back from the formatted text, so SaveShiftClock, which
                        // parses the combo text, compares equal floats.
                        tempShiftClockMapTable.UIValue = float.Parse(strShiftClock);
                        stc_ShiftClockUnitCycle.Add(tempShiftClockMapTable);
                    }
                }
            }
        }

        /// <summary>
        /// 更新时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            // Reads _scanBdProperty and _clkAndPhase before the null test, so both must already be
            // set when this runs.
            byte dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            int realClock = _clkAndPhase.Clock;
            // With _bInitControl set, the SelectedIndexChanged raised by assigning Text skips
            // SaveShiftClock, although that handler still runs UpdateCapability.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFound = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == dclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFound = true;
                        break;
                    }
                }
                // A divisor whose text was dropped as a duplicate, such as 63, is not found. The
                // box then shows Clock divided by the divisor as text, and the shift clock is
                // marked invalid.
                if (!bFound)
                {
                    float maxClock = realClock / (float)dclkUnitCycle;
                    comboBox_ShiftClock.Text = maxClock.ToString("f1");
                    SetParametesValid(SBCapNameType.SB_CAP_SHIFT_CLOCK, this.comboBox_ShiftClock, false);

                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_CAP_SHIFT_CLOCK, this.comboBox_ShiftClock, true);

                }
            }
            _bInitControl = false;
        }


        /// <summary>
        /// 占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves and recomputes on each selection and, through the TextChanged handler below,
            // on each edit of the text.
            this.SaveOccupy();
            this.UpdateCapability();
        }

        /// <summary>
        /// 占空比文本改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Forwards with null arguments; the target does not read them.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 验证占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Focus cannot leave the box while its text is not an integer or lies outside 25..75.
            // Each failure shows a warning, using the localized message from _hsTable when one
            // exists and the built-in text otherwise. Text such as 50.5 fails here even though
            // SaveOccupy parses floats.
            int value = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;
                string promoteMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out promoteMsg))
                {
                    promoteMsg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, promoteMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (value < 25 || value > 75)
            {
                e.Cancel = true;
                string promoteMsg1 = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out promoteMsg1))
                {
                    promoteMsg1 = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, promoteMsg1, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// DCLK时钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the new divisor, which also rebuilds the phase list, then recomputes
            // capability.
            SaveShiftClock();
            this.UpdateCapability();
        }

        /// <summary>
        /// 选相器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the phase index, then recomputes capability.
            SavePhase();
            this.UpdateCapability();
        }

        /// <summary>
        /// 初始化视觉刷新频率
        /// </summary>
        /// <param name="partNum">分区倍数</param>
        private void InitRefreshRateControl(int partNum)
        {
            // Uses the same formula as the 32-scan branch of UpdateCapability but does not cut to
            // a multiple of FieldRate, so the example there gives 3906, not 3900. _scanBdProperty
            // must be set.
            this.numTextBox_RefreshRate.Visible = true;
            int clock = 0;
            int refreshRate = 0;
            int count = 0;

            _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out clock, out refreshRate, out count);
            // Setting the text raises TextChanged and so a full UpdateCapability pass.
            numTextBox_RefreshRate.Text = Convert.ToInt32((125.0f / _scanBdProperty.GCLKRate) * 1000000 / refreshRate).ToString();
            
        }

        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Divisors 32 down to 4 produce the GCLK frequency list the same way
                // InitClockControl does. i records the position of the divisor equal to GCLKRate
                // and starts at 10, so an unmatched GCLKRate selects the eleventh entry, divisor
                // 22.
                byte minValue = 4;
                byte maxValue = 32;
                int i = 10;
                int count = 0;
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int index = maxValue; index >= minValue; index--)
                {
                    float gclkClock = 125.0f / index;
                    string strShiftClock = gclkClock.ToString("f1");
                    if (!this.comboBox_gclkFreq.Items.Contains(strShiftClock))
                    {
                        this.comboBox_gclkFreq.Items.Add(strShiftClock);
                        ShiftClockMapTable tempShiftClockMapTable = new ShiftClockMapTable();
                        tempShiftClockMapTable.Value = (byte)index;
                        tempShiftClockMapTable.UIValue = float.Parse(strShiftClock);
                        stc_GCLKlockUnitCycle.Add(tempShiftClockMapTable);
                        if (_scanBdProperty.GCLKRate == index)
                        {
                            i = count;
                        }
                    }
                    ++count;
                }
                if (comboBox_gclkFreq.Items.Count > i)
                {
                    // This runs with _bInitControl false, so the SelectedIndexChanged it raises
                    // calls SaveGclkClock, which writes the selected entry's divisor into
                    // GCLKRate. In the fallback case, that replaces the stored rate with 22.
                    comboBox_gclkFreq.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// 初始化连通行消黑的值
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            // For 32-scan modules, fixed values (blank 5, end point 4, row change 3) are written
            // to the property, loaded into the controls, and the three controls are then disabled.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S)
            {
                //如果为32扫，置灰下面几个能力值，不让调节，值固定死
                bool refreshRateIsvalid = true;
                // 首先给出默认值
                this._scanBdProperty.BlankUnitNumPerScan = 5;
                this._scanBdProperty.CtrlEndPoint = 4;
                this._scanBdProperty.RowChangePoint = 3; 
                
                this.SetValidateBlinkTime(_scanBdProperty, 5, ref refreshRateIsvalid);
                this.SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref refreshRateIsvalid);
                this.SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref refreshRateIsvalid);
                _scanBdProperty.BlankUnitNumPerScan = 5;
                this.numericUpDown_lineBlank.Enabled = false;
                this.numericUpDown_lineOccation.Enabled = false;
                this.numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                // Other scan types re-enable the three controls and load the stored blank count,
                // checking it against the minimum from SetValidateBlinkTime.
                this.numericUpDown_lineBlank.Enabled = true;
                this.numericUpDown_lineOccation.Enabled = true;
                this.numericUpDown_ctrlEndPoint.Enabled = true;
                // 获得当前行消隐值，并将其更新到控件以及设置行消隐值有效性
                if (_scanBdProperty != null)
                {
                    bool validate = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref validate);
                    SetParametesValid(SBCapNameType.SB_CAP_BLANK_NUM, this.numericUpDown_lineBlank, validate);
                    // For ICND2055 drivers, the end-point maximum becomes one above the control's
                    // current value, read before CtrlEndPoint is loaded below. Other chips show
                    // the range 1..blank-1 in the label only.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_ICND2055)
                    {
                        numericUpDown_ctrlEndPoint.Maximum = this.numericUpDown_ctrlEndPoint.Value + 1;
                        this.label_ctrlEndPointMax.Text = "(1~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                    }
                    // 显示换行时刻区间
                    this.label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";

                    // 赋值更新控件
                    this.NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;      
                }
            }
          

            // 微透模式下初始化范围
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                //设置微透模式下行消隐值范围
                this.SetLineBlankValueRange();
                //设置微透模式下余辉区间
                this.SetCtrEndPointRange();
                //设置微透模式下换行时刻区间
                this.InitialLineMomentRange();
            }
        }

        /// <summary>
        /// Uses the same bounds as SetLineMomentRange, but then loads the stored RowChangePoint
        /// into the control through the clamping setter instead of copying the control's value into
        /// the property. There is no null check; only InitLinkBlankControl calls it, after its own
        /// check.
        /// </summary>
        private void InitialLineMomentRange()
        {
            int minValue = 0;
            int init_line_blank = (1024 + ((2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8)) / 8 / _scanBdProperty.GCLKRate;
            int init_control = init_line_blank;
            int maxValue = _scanBdProperty.CtrlEndPoint - init_control ;

            bool validate = false;
            this.SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref validate);
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            this.NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// 初始化每参考周期出现的增强型场序信号数
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Rebuilds the four partition choices. Each is shown by its sub-field count (Name) and
            // carries a separate Data code. Selecting an entry raises SelectedIndexChanged when
            // the index changes, and that handler stores the choice in SubFields.
            comboBox_partNumPerRef.Items.Clear();

            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("16", 0));
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                int selectItemIndex = -1;
                for (int index = 0; index < comboBox_partNumPerRef.Items.Count; index++)
                {
                    ComboBoxDataSet tempComboBoxDataSet = (ComboBoxDataSet)comboBox_partNumPerRef.Items[index];
                    if (tempComboBoxDataSet != null)
                    {
                        if (tempComboBoxDataSet.Name == _scanBdProperty.SubFields.ToString())
                        {
                            selectItemIndex = index;
                            break;
                        }
                    }
                }

                // A stored SubFields with no matching entry selects the first item, 2.
                if (selectItemIndex == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = selectItemIndex;
                }
            }
        }
        #endregion 初始化控件内容

        #region 根据保存的数据来更新控件显示

        /// <summary>
        /// 更新刷新率
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool bValid = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S ? false : true;
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // On a DropDownList box, text with no matching item leaves nothing selected. A
                // phase at or above DclkUnitCycle has no item and is marked invalid, for example
                // phase 5 with divisor 5.
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLK_PHASE, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLK_PHASE, this.comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // The stored percentage is shown as it is and marked invalid outside 25..75;
                // _bInitControl keeps the resulting change events from saving it back.
                int realDuty = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = realDuty.ToString();
                if (realDuty > 75 || realDuty < 25)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLK_OCCUPANCY, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLK_OCCUPANCY, this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Uses the same selection rule as InitPartNumPerRef on the already filled list. An
            // unknown SubFields selects 2, and the selection handler then stores 2 in SubFields.
            int selectItemIndex = -1;
            for (int index = 0; index < comboBox_partNumPerRef.Items.Count; index++)
            {
                ComboBoxDataSet tempComboBoxDataSet = (ComboBoxDataSet)comboBox_partNumPerRef.Items[index];
                if (tempComboBoxDataSet != null)
                {
                    if (tempComboBoxDataSet.Name == _scanBdProperty.SubFields.ToString())
                    {
                        selectItemIndex = index;
                        break;
                    }
                }
            }

            if (selectItemIndex == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = selectItemIndex;
            }
        }

        /// <summary>
        /// 行消隐时间
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // 使用535扫描时，固定行消隐值为5
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S)
            {
                // 32-scan modules get the fixed blank of 5 in the property before validation, so
                // the control shows the fixed value.
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }

            bool validate = true;
            // Validation widens a bound and marks the blank count invalid if the stored value lies
            // outside the allowed range.
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref validate);
            SetParametesValid(SBCapNameType.SB_CAP_BLANK_NUM, this.numericUpDown_lineBlank, validate);
        }

        private void UpdateRowChangePoint()
        {
           
            if (_scanBdProperty == null)
            {
                return;
            }
            // 使用535扫描时，换行时刻存储，控件不操作
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S)
            {
                // For 32-scan modules, InitLinkBlankControl has already fixed and locked this
                // control, so it is left as it is.
                return;
            }
     
            // The row change point must lie below the end point, in 0..CtrlEndPoint-1. With
            // CtrlEndPoint 7 and RowChangePoint 8, Maximum widens to 8 and the value is marked
            // invalid.
            bool validate = true;
            this.SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,
                _scanBdProperty.RowChangePoint, ref validate);
            SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation, validate);
        }

        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // 使用535扫描时，余辉时间区间存储，控件不操作
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S)
            {
                return;
            }
            bool validate = true;
            // The end point must be at least 1 and below the blank count, so a blank of 10 gives
            // 1..9.
            this.SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1,
                _scanBdProperty.CtrlEndPoint, ref validate);
            SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint, validate);

        }

        /// <summary>
        /// 对行消隐值的验证
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="blankTime"></param>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // The minimum blank is 5, except for serial decode types other than the two 5958 ones,
            // whose minimum comes from the scan type and SerialDecodeRepeatTimes. The maximum is
            // always 300.
            int blankTimeMinValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType)
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.SM5958OUT4
                && scanBdProp.StandardLedModuleProp.DecType != DecodeType.SM5958OUT8))
            {
                blankTimeMinValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType,
                    scanBdProp.SerialDecodeRepeatTimes);
            }

            SetValidateControl(numericUpDown_lineBlank, blankTimeMinValue, 300, blankTime, ref isValid);
        }

        #endregion 根据保存的数据来更新控件显示

        #region 当参数发生变化时保存变化后的值

        /// <summary>
        /// 刷新频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numTextBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the refresh rate and recomputes. For an ICND2053E driver whose chip property
            // is a Chip2053ExtendPropety, it also calls GenerateGammaTable.
            this.SaveRefreshRate();
            this.UpdateCapability();
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is Chip2053ExtendPropety)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_ICND2053E)
                {
                    GenerateGammaTable();
                }
            }
        }

        private void GenerateGammaTable()
        {
        }

        /// <summary>
        /// 获取Gamma表中的最大值
        /// </summary>
        /// <returns>Gamma表中的最大值</returns>
        private static UInt16 GetGammaDataMaxValue(byte[] gammaArray)
        {
            // Reads the byte array as little-endian 16-bit words, low byte first: bytes 0x34, 0x12
            // become 0x1234. i advances twice per word, so an even length is expected, and
            // GetGammaTableMaxValue then needs at least 256 words, that is 512 bytes.
            ushort gammaMaxValue = 0;

            ushort[] tempArray = new ushort[gammaArray.Length / 2];

            for (int i = 0, j = 0; i < gammaArray.Length; i++, j++)
            {
                tempArray[j] = gammaArray[i];
                i++;
                tempArray[j] += (ushort)(gammaArray[i] << 8);
            }
            gammaMaxValue = GetGammaTableMaxValue(tempArray);

            return gammaMaxValue;
        }

        /// <summary>
        /// 获取Gamma表中的最大值
        /// </summary>
        /// <returns>Gamma表中的最大值</returns>
        private static UInt16 GetGammaTableMaxValue(UInt16[] gammaTable)
        {
            UInt16 maxValue = 0;

            // Scans exactly the first 256 entries. A shorter table throws
            // IndexOutOfRangeException, and entries past 255 are not examined.
            for (int i = 0; i < 256; i++)
            {
                if (gammaTable[i] > maxValue)
                {
                    maxValue = gammaTable[i];
                }
            }

            return maxValue;
        }


        /// <summary>
        /// 刷新频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            // The refresh box is disabled in the designer, so its text changes come from code, and
            // each one triggers a full recompute.
            this.UpdateCapability();
        }

        /// <summary>
        /// 视觉倍频setp1
        /// 自定义概念，实际描述为每参考周期出现的场同步信号数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numTextBox_partNumPerRef_TextChanged(object sender, EventArgs e)
        {
            this.SavePatrNumPerRef();
            this.UpdateCapability();
        }

        /// <summary>
        /// 视觉倍频setp2
        /// 自定义概念，实际描述为每参考周期出现的场同步信号数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not guarded by _bInitControl, so selections made in code by InitPartNumPerRef and
            // UpdatePatrNumPerRef also store SubFields and recompute.
            this.SavePatrNumPerRef();
            this.UpdateCapability();
        }

        /// <summary>
        /// 行消隐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            //保存key值
            this.SaveLineBlank();
            //更新容量
            this.UpdateCapability();
        }

        /// <summary>
        /// 换行时刻
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            //保存key值
            this.SaveRowChangePoint();
            //更新容量
            this.UpdateCapability();
        }

        /// <summary>
        /// 余辉控制结束时刻
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            //保存key值
            this.SaveCtrlEndPoint();
            //更新容量
            this.UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refresh forces an immediate repaint after the recompute.
            SaveGclkClock();
            this.UpdateCapability();
            this.Refresh();
        }

        /// <summary>
        /// 保存刷新率系数
        /// </summary>
        private void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                int refreshRate = 0;
                // Text that does not parse leaves refreshRate at 0. The stored refreshes per frame
                // is the rate divided by FieldRate, for example 3840/60 = 64, and never less than
                // 1, so text of 0 or garbage stores 1. A quotient above 255 makes Convert.ToByte
                // throw; the exception is traced and the old value stays.
                int.TryParse(numTextBox_RefreshRate.Text, out refreshRate);
                try
                {
                    if (_senderProperty != null && _scanBdProperty != null)
                    {
                        //字面分为与下扫描方式，其实实际代码处理相同
                        if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_32S)
                            {
                                 _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate);
                            }
                            else
                            {
                                    _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate);
                            }
                            _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                        
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 保存时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The parsed combo text is matched against UIValue to recover the divisor;
                        // text with no match leaves DclkUnitCycle unchanged.
                        float editValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == editValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // A new divisor changes how many phases exist, so the phase list is
                        // rebuilt. The previous phase is kept only if it is still below the
                        // divisor; otherwise the last phase is chosen, so phase 7 under a new
                        // divisor of 5 becomes 4. Setting SelectedIndex runs comboBox_Phase's
                        // handler, which saves the phase and recomputes before this method
                        // finishes.
                        int lastPhase = this.comboBox_Phase.SelectedIndex;
                        this.InitPhaseControl();
                        if (lastPhase < 0 || lastPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = lastPhase;
                        }
                        _scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
                        SetParametesValid(SBCapNameType.SB_CAP_SHIFT_CLOCK, this.comboBox_ShiftClock, true);
                    }

                }
                catch (Exception ex)
                {
                    // A parse failure marks the shift clock invalid and shows the exception
                    // message.
                    SetParametesValid(SBCapNameType.SB_CAP_SHIFT_CLOCK, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 计算GCLK时钟频率
        /// </summary>
        private void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // Recovers the divisor from the chosen text through the GCLK map; the
                        // control is marked valid once parsing succeeds, whether or not an entry
                        // matched.
                        float editValue = float.Parse(this.comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == editValue)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.SB_CAP_GCLOCK_FREQUENCY, this.comboBox_gclkFreq, true);

                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_GCLOCK_FREQUENCY, this.comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float dutyV = 0;
                    // Text that does not parse is marked invalid and nothing is stored. Text
                    // out of range stores 75 and is marked invalid.
                    if (!float.TryParse(comboBox_Occupy.Text, out dutyV))
                    {
                        SetParametesValid(SBCapNameType.SB_CAP_DCLK_OCCUPANCY, this.comboBox_Occupy, false);
                        return;
                    }
                    else if (dutyV > 75 || dutyV < 25)
                    {
                        dutyV = 75;
                        SetParametesValid(SBCapNameType.SB_CAP_DCLK_OCCUPANCY, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SB_CAP_DCLK_OCCUPANCY, this.comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        // The percentage is stored as given, and the high time in divisor units is
                        // rounded from it: 50% of 5 is 2.5, which Convert.ToByte rounds to the
                        // even value 2.
                        _scanBdProperty.DclkHighRatio = (byte)dutyV;
                        byte dclkHigh = Convert.ToByte(dutyV * _scanBdProperty.DclkUnitCycle / 100);
                        // 如果结果比允许的最大值要大，那么设置为最大值
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        // The cap at DclkUnitCycle - 1 keeps at least one low unit: 75% of 2
                        // rounds to 2 and is cut to 1.
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }

                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存调相
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The selected index is the phase itself, because InitPhaseControl lists
                    // phases 0..n-1 in order.
                    _scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
                }
            }
        }

        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Defaults to 2 sub-fields when nothing is selected. The selected item's Name, not its
            // Data code, becomes the multiplier.
            int refreshMul = 2;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet tempComboBoxDataSet = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;

                if (tempComboBoxDataSet != null)
                {
                    refreshMul = Convert.ToInt32(tempComboBoxDataSet.Name);
                }
            }

            this.REFRESH_MULTIPLY = refreshMul;
            // The refresh box is recomputed and SubFields is set. When the chip property is the
            // extended SM16369 RGBV type, it receives the same multiplier as MutiRate.
            this.InitRefreshRateControl(refreshMul);
            _scanBdProperty.SubFields = (byte)refreshMul;
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipSM16369RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipSM16369RGBVExtendProperty).MutiRate = (byte)refreshMul;
            }
        }

        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // BlankUnitNumPerScan is stored first because every range below depends on it. D7266
            // recomputes its three derived ranges, SM9739DECODE changes nothing else, and the
            // other types re-validate the end point against 1..blank-1.
            _scanBdProperty.BlankUnitNumPerScan = this.NumericUpDown_lineBlankValue;
            // 设置行消隐值范围
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                this.SetLineBlankValueRange();
                this.SetCtrEndPointRange();
                this.SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739DECODE)
            {
                // 该译码方式下不操作以下控件
            }
            else
            {
                bool validate = false;
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                this.SetValidateControl(numericUpDown_ctrlEndPoint, 1,
                    _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref validate);
                SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint, validate);
                //5958复用了余辉时间与余辉微调，在这里做二次验证
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT4 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT8)
                {
                    // For 5958 decoding, the fine-tune ranges are rebuilt as in SaveCtrlEndPoint1;
                    // blank 10, CtrlEndPoint 7 and GCLKDuty 2 give an afterglow fine-tune range of
                    // (0~6).
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                        - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    bool bValidate = false;
                    this.SetValidateControl(numericUpDown_ctrlEndPoint1, 0,
                    _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyAfterglowMoment, ref bValidate);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint1, bValidate);

                    //存余辉时间-换行时刻微调
                    this.SetValidateControl(numericUpDown_lineOccation1, 0,
                       _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                       - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bValidate);
                    //在执行保存之后对参数进行验证
                    this.SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation1, bValidate);
                }
                else
                {
                    // SetCtrEndPointRange acts only for D7266, so for these types the validation
                    // that follows decides the end-point range.
                    this.SetCtrEndPointRange();
                    this.SetValidateControl(numericUpDown_ctrlEndPoint, 1,
                        _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref validate);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint, validate);
                }

            }
        }

        /// <summary>
        /// 保存换行时刻
        /// </summary>
        private void SaveRowChangePoint()
        {
            // For ICND2055 drivers, the row change point is never stored from this control.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_ICND2055)
            {
                return;
            }
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            // For D7266, the end-point lower bound includes RowChangePoint, so that range is
            // recomputed. Other types except SM9739DECODE validate the row change against
            // 0..CtrlEndPoint-1 and, for 5958, rebuild the line-feed fine-tune range.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                this.SetCtrEndPointRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739DECODE)
            {
                // 该译码方式下不操作以下控件
            }
            else
            {
                // 验证换行时刻是否有效
                bool bValidate = false;
                this.SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,
                        _scanBdProperty.RowChangePoint, ref bValidate);
                SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation, bValidate);
                //5958复用了余辉时间与余辉微调，在这里做二次验证
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT4 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT8)
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                        - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    //存余辉时间-换行时刻微调
                    this.SetValidateControl(numericUpDown_lineOccation1, 0,
                       _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                       - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bValidate);
                    //在执行保存之后对参数进行验证
                    this.SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation1, bValidate);
                }
            }
        }

        /// <summary>
        /// 保存余辉时间
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            // Same ICND2055 exclusion; for SM9739DECODE the value is stored without updating any
            // range.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_ICND2055)
            {
                return;
            }
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739DECODE)
            {
                return;
            }
            // The label first shows the row change range 0..CtrlEndPoint-1; for D7266,
            // SetLineMomentRange then overwrites it with its own bounds.
            label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
            // 微透下的余辉时间微透区间为（所有固定时间+换行时刻+CP的匹配时间  ,行消隐 - 2 ）,微透时间总范围为（0，50）
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.D7266)
            {
                this.SetCtrEndPointRange();
                this.SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT4 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958OUT8)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                        - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    bool bValidate = false;
                    this.SetValidateControl(numericUpDown_ctrlEndPoint1, 0,
                    _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyAfterglowMoment, ref bValidate);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint1, bValidate);

                    //存余辉时间-换行时刻微调
                    this.SetValidateControl(numericUpDown_lineOccation1, 0,
                       _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment
                       - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bValidate);
                    //在执行保存之后对参数进行验证
                    this.SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation1, bValidate);
                }
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.SM9739DECODE)
                {
                    // 验证余辉时间与换行时刻是否有效
                    bool bValidate = false;
                    // Both values are re-validated because the row change bound depends on the new
                    // end point: an end point of 6 with a row change of 6 widens the row control's
                    // Maximum to 6 and marks it invalid.
                    this.SetValidateControl(numericUpDown_ctrlEndPoint, 1,
                        _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bValidate);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRL_END_POINT, this.numericUpDown_ctrlEndPoint, bValidate);

                    this.SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,
                            _scanBdProperty.RowChangePoint, ref bValidate);
                    SetParametesValid(SBCapNameType.SB_CAP_RW_OCCATION, this.numericUpDown_lineOccation, bValidate);

                }
            }

        }

        /// <summary>
        /// 验证后设置控件的值
        /// </summary>
        /// <param name="ctrl">需要设置值的控件</param>
        /// <param name="minValue">可设置的控件最小值</param>
        /// <param name="maxValue">可设置的控件最大值</param>
        /// <param name="realValue">保存到文件的实际值</param>
        /// <param name="isValidate">是否有效</param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Unlike SetControlValueRange, this keeps the given value. A value outside
            // minValue..maxValue widens only the bound it breaks, turns the text red and reports
            // invalid; bounds 1..9 with value 12 give Maximum 12. A value in range sets both
            // bounds and black text.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool hasExceeded = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    hasExceeded = true;
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    hasExceeded = true;
                }
                else
                {
                    // NumericUpDown moves the other bound when one is set past it, so setting
                    // Maximum first and then Minimum always ends with minValue..maxValue here.
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }

                if (hasExceeded)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                // Assigning Value raises ValueChanged when it differs, so calling this on a
                // control re-enters that control's Save* handler.
                numCtrl.Value = realValue;
            }
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            this.SaveGCLKPhase();
        }

        /// <summary>
        /// 保存GCLK相位
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (!this._bInitControl)
            {
                if (this._scanBdProperty != null)
                {
                    // Stored as a byte straight from the 0..9 control.
                    this._scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
                }
            }
        }

        /// <summary>
        /// 更新GCLK控件状态与数据
        /// </summary>
        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // A stored GCLK phase outside 0..9 is shown as 5, and because _bInitControl is set
                // it is not written back.
                int gclkPhase = _scanBdProperty.GCLKPhase;
                if (gclkPhase < 0 || gclkPhase > 9)
                {
                    gclkPhase = 5;
                }
                this.numericUpDown_GCLKPhase.Value = gclkPhase;

                int gclkDuty = _scanBdProperty.GCLKDuty;
                // The duty is taken as a percentage of the GCLK divisor and truncated, so duty 3
                // of 10 gives 30. If 25, 50 or 75 percent of the divisor rounds to exactly the
                // stored duty, that percentage wins: duty 2 of 10 matches 25, since 2.5 rounds to
                // the even value 2.
                int gpulckOccupy = (int)(gclkDuty / (float)(_scanBdProperty.GCLKRate) * 100);
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == gclkDuty)
                    {
                        gpulckOccupy = v;
                    }
                }

                // GetRealValue snaps the result to 25, 50 or 75, so 30 becomes 50.
                this.comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(gpulckOccupy).ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 获取真实有效的GCLK占空比
        /// </summary>
        /// <param name="occupy">原始占空比</param>
        /// <returns>实际使用的占空比</returns>
        private int GetRealValue(int occupy)
        {
            // Values within one of 25, 50 or 75 snap to that value; everything else, such as 30 or
            // 60, returns 50.
            int realValue = 50;

            if (occupy > 76 || occupy < 24)
            {
                realValue = 50;
            }

            if (occupy <= 76 && occupy >= 74)
            {
                realValue = 75;
            }

            if (occupy <= 51 && occupy >= 49)
            {
                realValue = 50;
            }

            if (occupy <= 26 && occupy >= 24)
            {
                realValue = 25;
            }

            return realValue;
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            // Typing saves on each change, the same as a selection does.
            this.SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveGclkOccupy();
        }

        private void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (this._scanBdProperty != null)
                {
                    float dutyV = 0;
                    // Text that does not parse leaves dutyV at 0 and is marked invalid like any
                    // value outside 25..75; invalid input leaves GCLKDuty unchanged.
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out dutyV);

                    if (dutyV > 75 || dutyV < 25)
                    {
                        SetParametesValid(SBCapNameType.SB_CAP_GCLK_OCCUPY, this.comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SB_CAP_GCLK_OCCUPY, this.comboBoxWithTooltip_GCLKOccupy, true);
                        // The duty in divisor units is rounded to the nearest integer, ties to
                        // even: 75% of 10 is 7.5 and stores 8, while 25% of 10 is 2.5 and stores
                        // 2.
                        byte gclkDuty = Convert.ToByte(dutyV * this._scanBdProperty.GCLKRate / 100);
                        _scanBdProperty.GCLKDuty = gclkDuty;
                    }
                }
            }
        }


        private void comboBoxWithTooltip_ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion 当参数发生变化时保存变化后的值

        /// <summary>
        /// 对控件的最大值，最小值，当前值做计算与显示，会设置控件中的数值，不会进行验证
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="realValue"></param>
        /// <param name="isValidate"></param>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Only the bounds are moved. NumericUpDown pulls a current Value outside them onto the
            // nearer bound, which raises ValueChanged. An inverted pair collapses to one value:
            // minValue 23 with maxValue 20 gives 20..20, and minValue 0 with a negative maxValue
            // such as -2 gives 0..0. The text colour is reset to black.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool hasExceeded = false;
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

        /// <summary>
        /// 保存2053Gamma表值
        /// </summary>
        /// <param name="subFields">分区</param>
        /// <param name="refreshRate">刷新率</param>
        private void SaveGammaTable(int subFields, string refreshRate)
        {
            if (_scanBdProperty != null)
            {
                // GammaValue 254 or 255 leaves the tables alone. Otherwise a table file is chosen
                // by SubFields and the exact refresh-rate string, eleven combinations in all, and
                // loaded into all three colours, each colour getting its own result from
                // GetGammaTableValue.
                if (_scanBdProperty.GammaValue != 255 && _scanBdProperty.GammaValue != 254)
                {
                    try
                    {
                        string gammaFileName;
                        int[] piValue;

                        // 如果是2分区补偿表
                        if (_scanBdProperty.SubFields == 2
                                && refreshRate == "3840")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_2_3840;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        } // 如果是4分区补偿表
                        else if (_scanBdProperty.SubFields == 4
                            && refreshRate == "2940")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_4_2940;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 4
                            && refreshRate == "3840")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_4_3840;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 8
                        && refreshRate == "1920")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_8_1920;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 8
                        && refreshRate == "2460")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_8_2460;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 8
                        && refreshRate == "2880")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_8_2880;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 8
                        && refreshRate == "3180")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_8_3180;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 8
                        && refreshRate == "3840")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_8_3840;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 16
                        && refreshRate == "1920")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_16_1920;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 16
                        && refreshRate == "3180")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_16_3180;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else if (_scanBdProperty.SubFields == 16
                        && refreshRate == "3840")
                        {
                            gammaFileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.GAMMA_16_3840;
                            piValue = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
                            _scanBdProperty.RedGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.GreenGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                            _scanBdProperty.BlueGammaTable = GammaTableInfo.GetGammaTableValue(piValue);
                        }
                        else
                        {
                            bool isLowGrayU;
                            bool isLowGrayM;
                            bool isAvoid0;
                            // Any other combination builds a table from the gamma value.
                            // RealGammaToLogicalGamma's result replaces the initial 28 and is
                            // divided by 10 to form the exponent, so a result of 22 becomes 2.2.
                            byte realGamma = 28;
                            realGamma = CustomTransform.RealGammaToLogicalGamma(_scanBdProperty.GammaValue, out isLowGrayU, out isLowGrayM, out isAvoid0);

                            // Gamma文件保存在临时文件中
                            _scanBdProperty.RedGammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                                    realGamma / 10.0f, _scanBdProperty.GrayDepth, 1.0, isLowGrayM, isAvoid0, _scanBdProperty.LowGrayQuery, _scanBdProperty.GrayRealize);
                            // Green and blue receive copies of the red table; Array.Copy requires
                            // both arrays to exist and to be at least as long as the red one.
                            Array.Copy(_scanBdProperty.RedGammaTable, _scanBdProperty.GreenGammaTable, _scanBdProperty.RedGammaTable.Length);
                            Array.Copy(_scanBdProperty.RedGammaTable, _scanBdProperty.BlueGammaTable, _scanBdProperty.RedGammaTable.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure anywhere in the block is only written to debug output; tables
                        // assigned before the failure keep their new contents.
                        Debug.WriteLine("Save Gamma File failed: " + ex.Message);
                    }
                }
            }
        }

       
    }
}
