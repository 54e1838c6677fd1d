/*
 * Edits the MBI5850 driver-chip timing settings of a scan board and shows the capability figures
 * derived from them. Callers set ScanBdProperty and SenderProperty, and each setter reruns
 * UpdateParameters and UpdateCapability. UpdateParameters first rebuilds the combo box item lists
 * and then loads the current values into the controls. Control event handlers write edits back
 * into the shared ScanBoardProperty and its MBI5850 extended property, check the clock and
 * blank-time limits, and mark controls through SetParametesValid. They then call UpdateCapability,
 * which recomputes the chip capability, raises CapValueChanged and refreshes the read-only
 * displays. The _bInitControl flag marks programmatic updates so that the Save* methods skip
 * writing them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChip5850 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 定义数据结构及成员

        /// <summary>
        /// Supplied through ClkAndPhase. Read only by UpdateShiftClock, which uses its Clock to
        /// build a fallback display when DclkUnitCycle has no entry in the shift clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        #region 控件所需
        /// <summary>
        /// 所有灰度级数表
        /// </summary>
        private struct GrayDepthTable
        {
            /// <summary>
            /// 名称
            /// </summary>
            public String Name;
            /// <summary>
            /// 值
            /// </summary>
            public int Value;
        };
        /// <summary>
        /// 位移时钟单位值与实际值
        /// </summary>
        private List<ShiftClockMapTable> _stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 数据接口方便访问
        /// </summary>
        private ChipMBI5850Caculator commonCaculator
        {
            get
            {
                // The cast relies on the constructor having created a ChipMBI5850Info, whose
                // calculator is the MBI5850 one; any other calculator type would throw
                // InvalidCastException here.
                return (ChipMBI5850Caculator)_chipInfo.CommonCaculator;
            }
        }
        #endregion
        /// <summary>
        /// 初始化标志
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// 芯片特征信息
        /// </summary>
        private ChipMBI5850Info _chipInfo = null;

        /// <summary>
        /// 数据接口方便访问
        /// </summary>
        private ChipMBI5850ScannerCapability _scanBdCapability
        {
            // Same capability object as ScanBdCapability, cast to the MBI5850 type so that
            // DclkFeq, PllFeq, GclkFeq and BrightEfficiency can be read.
            get { return (ChipMBI5850ScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 数据接口方便访问
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Public, uncast view of the capability that UpdateCapability recomputes.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 数据接口方便访问
        /// </summary>
        private ChipMBI5850ExtendProperty _extendProperty
        {
            get
            {
                // If the scan board already carries an RGBV extended property, its nested MBI5850
                // part is returned, so edits go straight into the scan board's data.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipMBI5850RGBVExtendProperty)
                {
                    return ((ChipMBI5850RGBVExtendProperty)_scanBdProperty.ChipPropey).ChipMBI5850ExtendProperty;
                }
                else
                {
                    // Otherwise the scan board's ChipPropey is replaced with a fresh RGBV
                    // property, so merely reading this getter can discard a chip property of
                    // another type. The getter also needs _scanBdProperty to be non-null.
                    _scanBdProperty.ChipPropey = new ChipMBI5850RGBVExtendProperty();
                    return ((ChipMBI5850RGBVExtendProperty)_scanBdProperty.ChipPropey).ChipMBI5850ExtendProperty;
                }
            }
        }

        /// <summary>
        /// 接收箱体属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // UpdateParameters already ends with UpdateCapability, so the next line repeats
                // the capability pass and raises CapValueChanged a second time.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟与相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 箱体属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                // UpdateParameters starts with InitRefreshRateControl, which reads _scanBdProperty
                // without a null check, so ScanBdProperty must be set before this setter runs.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 能力值发生变化
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// 返回参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            // Delegates to IsAllParasValid, which reflects the per-control validity recorded by
            // the SetParametesValid calls in this class.
            get { return IsAllParasValid(); }
        }
        #region 控件属性
        private float comboBox_ShiftClockValue
        {
            get
            {
                float value;
                // The combo box text is the shift clock frequency formatted with "f2". Unparsable
                // text yields 1.
                if (float.TryParse(this.comboBox_ShiftClock.Text, out value))
                {
                    return value;
                }
                else
                {
                    return 1;
                }
            }
        }

        private byte comboBox_PhaseValue
        {
            get
            {
                // Phase items are the strings "0" to DclkUnitCycle-1 in order, so the selected
                // index equals the phase value.
                byte value = (byte)this.comboBox_Phase.SelectedIndex;
                if (value < 0)
                {
                    return 1;
                }
                return value;
            }
        }

        private ushort numericUpDown_lineOccationValue
        {
            get
            {
                return (ushort)numericUpDown_lineOccation.Value;
            }

            set
            {
                // Out-of-range values are clamped to the control's limits of 1 to 256 instead of
                // throwing. For example, a RowChangePoint of 300 shows as 256.
                if (value > numericUpDown_lineOccation.Maximum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                }
                else if (value < numericUpDown_lineOccation.Minimum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                }
                else
                {
                    // The control is assigned only when the value differs, so its ValueChanged
                    // handler runs only on a real change.
                    if (numericUpDown_lineOccation.Value != value)
                    {
                        numericUpDown_lineOccation.Value = value;
                    }
                }
            }
        }

        private ushort comboBox_DVIValue
        {
            get
            {
                // The order matches the items that InitDVI adds, 8, 4, 2 and 1. Index 0 gives 8
                // and index 3 gives 1; no selection (-1) or any other index falls back to 1.
                int value = this.comboBox_DVI.SelectedIndex;
                switch (value)
                {
                    case 0:
                        return 8;

                    case 1:
                        return 4;

                    case 2:
                        return 2;

                    case 3:
                        return 1;
                }

                return 1;
            }
        }

        private ushort numericUpDown_ExcessiveTimeValue
        {
            get
            {
                return (ushort)numericUpDown_ExcessiveTime.Value;
            }

            set
            {
                // Clamped to the designer range of 1 to 64.
                if (value > numericUpDown_ExcessiveTime.Maximum)
                {
                    numericUpDown_ExcessiveTime.Value = numericUpDown_ExcessiveTime.Maximum;
                }
                else if (value < numericUpDown_ExcessiveTime.Minimum)
                {
                    numericUpDown_ExcessiveTime.Value = numericUpDown_ExcessiveTime.Minimum;
                }
                else
                {
                    if (numericUpDown_ExcessiveTime.Value != value)
                    {
                        numericUpDown_ExcessiveTime.Value = value;
                    }
                }
            }
        }

        private ushort numericUpDown_MValue
        {
            get
            {
                return (ushort)numericUpDown_M.Value;
            }

            set
            {
                // Clamped to the designer range of 2 to 127, the limits of the M divider used by
                // ExplosionLimit5850.
                if (value > numericUpDown_M.Maximum)
                {
                    numericUpDown_M.Value = numericUpDown_M.Maximum;
                }
                else if (value < numericUpDown_M.Minimum)
                {
                    numericUpDown_M.Value = numericUpDown_M.Minimum;
                }
                else
                {
                    if (numericUpDown_M.Value != value)
                    {
                        numericUpDown_M.Value = value;
                    }
                }
            }
        }

        private ushort numericUpDown_NValue
        {
            get
            {
                return (ushort)numericUpDown_N.Value;
            }

            set
            {
                // Clamped to the designer range of 2 to 31, the limits of the N divider used by
                // ExplosionLimit5850.
                if (value > numericUpDown_N.Maximum)
                {
                    numericUpDown_N.Value = numericUpDown_N.Maximum;
                }
                else if (value < numericUpDown_N.Minimum)
                {
                    numericUpDown_N.Value = numericUpDown_N.Minimum;
                }
                else
                {
                    if (numericUpDown_N.Value != value)
                    {
                        numericUpDown_N.Value = value;
                    }
                }
            }
        }

        private ushort numericUpDown_lineBlankValue
        {
            get
            {
                return (ushort)numericUpDown_lineBlank.Value;
            }

            set
            {
                // Clamped to 1 to 256. The box shows BlankUnitNumPerScan + 1, so stored values 0
                // to 255 map onto the full range.
                if (value > numericUpDown_lineBlank.Maximum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                }
                else if (value < numericUpDown_lineBlank.Minimum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Minimum;
                }
                else
                {
                    if (numericUpDown_lineBlank.Value != value)
                    {
                        numericUpDown_lineBlank.Value = value;
                    }
                }
            }
        }

        private bool checkBox_EnDoubleRefreshCheck
        {
            get
            {
                return checkBox_EnDoubleRefresh.Checked;
            }

            set
            {
                // Assigned only on change, so checkBox_EnDoubleRefresh_CheckedChanged does not
                // rerun for the same state.
                if (checkBox_EnDoubleRefresh.Checked != value)
                {
                    checkBox_EnDoubleRefresh.Checked = value;
                }
            }
        }

        private float comboBox_OccupyValue
        {
            get
            {
                float value = 0;
                // Used as a percentage. Unparsable text yields 1, which lies outside the 25 to 75
                // range checked elsewhere.
                if (float.TryParse(this.comboBox_Occupy.Text, out value))
                {
                    return value;
                }
                else
                {
                    return 1;
                }


            }
        }
        private byte numTextBox_GrayScaleValue
        {
            set
            {
                // Only depths from 11 to 16 are shown, for example 14 as "14Bit". Any other value
                // leaves the previous text in place.
                if (value <= 16 && value >= 11)
                {
                    numTextBox_GrayScale.Text = string.Format("{0}Bit", value);
                }
            }
        }
        private float numTextBox_RefreshRateValue
        {
            set
            {
                numTextBox_RefreshRate.Text = value.ToString();
            }
        }

        private float numTextBox_gclkFreqValue
        {
            set
            {
                // Two decimals, for example 31.25.
                numTextBox_gclkFreq.Text = value.ToString("f2");
            }
        }

        private float label_BrightEcyValueValue
        {
            set
            {
                // Expects a percentage already multiplied by 100, for example 85.32 shows as
                // "85.32%".
                label_BrightEcyValue.Text = value.ToString("f2") + "%";
            }
        }
        #endregion

        #endregion

        #region 接口函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_DriverChip5850()
        {
            InitializeComponent();
            // ChipType is inherited from UC_Capability_Base. The ChipMBI5850Info created next
            // supplies the calculator and the capability behind the cast properties above.
            ChipType = ChipType.Chip_MBI5850;
            _chipInfo = new ChipMBI5850Info();
        }

        /// <summary>
        /// 参数发生变化后
        /// </summary>
        public virtual void UpdateParameters()
        {
            //初始化控件数据
            InitRefreshRateControl();
            // The Init* steps rebuild the item lists (shift clock table, phase list, DVI list) and
            // must run before the Update* steps, which select values from those lists.
            InitGrayControl();
            InitClockControl();
            InitPhaseControl();
            InitDVI();
            Init5850Control();

            //更新界面数据
            UpdateLineBlank();
            // Several Update* and Init* methods here have empty bodies. The order still matters
            // for UpdateLineBlank, UpdateShiftClock, UpdatePhaseControl and UpdateDutyControl.
            UpDateGrayDepth();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateGrayConrol();
            UpdateOccupy();

            //最后更新属性
            UpdateLightTime();
            // Runs last so the displayed capability reflects any values that the steps above
            // forced, such as the VS blank time in UpdateLineBlank.
            UpdateCapability();
        }

        /// <summary>
        /// 更新能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Nothing is computed until both the scan board and the sender are known, because the
            // calculation needs the sender's FieldRate.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // Recomputes every capability figure from the current scan board settings. The figures
            // read below depend on this call having run first.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                // Listeners are notified before the display fields below are refreshed.
                CapValueChanged(this, new EventArgs());
            }

            // Keeps the custom extended property's ICVLEDNumber one above the scan board's
            // ICNumber; for example, an ICNumber of 15 gives 16.
            if (_scanBdProperty.ChipPropey is ChipMBI5850RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5850RGBVExtendProperty).ChipMBI5850CustomExtendProperty.ICVLEDNumber =
                    _scanBdProperty.ICNumber + 1;
            }

            numTextBox_RefreshRateValue = _scanBdCapability.RefreshRate;
            numTextBox_gclkFreqValue = _scanBdCapability.GclkFeq;
            // Converts the blank unit count into a time by multiplying by PllFeq. For example, 5
            // units × 0.2 gives "(=1.00us)".
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdCapability.PllFeq).ToString("f2") + "us)";

            label_ExcessiveTimeValue.Text = "(=" + (_extendProperty.ExcessiveTime * _scanBdCapability.PllFeq).ToString("f2") + "us)";
            label_lineOccation.Text = "(=" + (_extendProperty.RowChangePoint * _scanBdCapability.PllFeq).ToString("f2") + "us)";

            // A negative efficiency is shown as 0. A value of 0.8532 becomes 85.32 and shows as
            // "85.32%".
            label_BrightEcyValueValue = (_scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0) * 100;
            numTextBox_GrayScaleValue = _scanBdCapability.GrayDepth;
        }

        #endregion

        #region 更新控件显示

        /// <summary>
        /// 初始化刷新率
        /// </summary>
        private void InitRefreshRateControl()
        {
            // In VS scan mode the refresh rate is derived from the GCLK rate and the part count.
            // Otherwise it comes from refreshes per vertical sync times the sender's field rate.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VS)
            {
                numTextBox_RefreshRate.Visible = true;
                int gclkNumPerPart = 0;
                int PartNumPerRAS = 0;
                int gclkNumPerRef = 0;
                // Only the PartNumPerRAS output is used by the formula on the next line.
                commonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerPart, out PartNumPerRAS, out gclkNumPerRef);
                // For example, a GCLKRate of 5 and a PartNumPerRAS of 1000 give 125 / 5 ×
                // 1,000,000 / 1000 = 25000.
                numTextBox_RefreshRateValue = (125.0f / (_scanBdProperty.GCLKRate) * 1000000 / (PartNumPerRAS));
            }
            else
            {
                if (_senderProperty == null)
                {
                    return;
                }
                // For example, a RefNumPerVs of 64 at a 60 Hz field rate gives 3840.
                numTextBox_RefreshRateValue = _scanBdCapability.RefNumPerVs * _senderProperty.FieldRate;
            }
        }

        /// <summary>
        /// 初始化灰度控件
        /// </summary>
        private void InitGrayControl()
        {
        }

        /// <summary>
        /// 初始化时钟控件
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            byte iMinClock = 4;
            byte iMaxClock = 64;

            // The item list and _stc_ShiftClockUnitCycle are cleared and filled together, so item
            // i and table entry i describe the same divisor.
            comboBox_ShiftClock.Items.Clear();
            _stc_ShiftClockUnitCycle.Clear();
            for (int i = iMaxClock; i >= iMinClock; i--)
            {
                // Frequency = 125 / (2 × divisor). Divisor 10 gives 6.25 and divisor 5 gives
                // 12.50. Because the loop counts down from 64 to 4, the items run from the lowest
                // frequency to the highest.
                float fvalue = 125.0f / (i * 2);
                string strValue = fvalue.ToString("f2");
                // If two divisors round to the same two-decimal text, only the first one, which is
                // the larger divisor, is kept.
                if (!comboBox_ShiftClock.Items.Contains(strValue))
                {
                    comboBox_ShiftClock.Items.Add(strValue);
                    ShiftClockMapTable value = new ShiftClockMapTable();
                    value.Value = (byte)i;
                    // UIValue is parsed back from the same rounded text, so SaveShiftClock can
                    // match the combo box text with exact float equality.
                    value.UIValue = float.Parse(strValue);
                    _stc_ShiftClockUnitCycle.Add(value);
                }
            }
        }

        /// <summary>
        /// 初始化相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // One phase item per DCLK unit cycle. For example, a DclkUnitCycle of 8 gives the
                // items "0" to "7"; a DclkUnitCycle of 0 leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化DIV控件
        /// </summary>
        private void InitDVI()
        {
            comboBox_DVI.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Adds 8, 4, 2 and 1 as double values, matching the index mapping in
                // comboBox_DVIValue.
                comboBox_DVI.Items.Add(Math.Pow(2, 3 - i));
            }

            bool haveFindData = false;
            if (_extendProperty != null)
            {
                for (int i = 0; i < comboBox_DVI.Items.Count; i++)
                {
                    int DVIValue = Convert.ToInt32(comboBox_DVI.Items[i]);
                    // Setting SelectedIndex here can raise comboBox_DVI_SelectedIndexChanged,
                    // which writes DVI back and rechecks the clock limits.
                    if (DVIValue == _extendProperty.DVI)
                    {
                        comboBox_DVI.SelectedIndex = i;
                        haveFindData = true;
                    }
                }

                if (!haveFindData)
                {
                    // A stored DVI that is not 8, 4, 2 or 1 falls back to the first item, 8.
                    comboBox_DVI.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox_DVI.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化MBI5850的控件
        /// </summary>
        private void Init5850Control()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Only the Save* methods consult _bInitControl. The numeric ValueChanged handlers
            // still run when the assignments below change a value.
            _bInitControl = true;

            numericUpDown_NValue = _extendProperty.N;
            numericUpDown_MValue = _extendProperty.M;
            numericUpDown_ExcessiveTimeValue = _extendProperty.ExcessiveTime;
            // The scan board stores one less than the displayed blank value. A stored 2 shows as
            // 3.
            numericUpDown_lineBlankValue = (ushort)(_scanBdProperty.BlankUnitNumPerScan + 1);
            checkBox_EnDoubleRefreshCheck = _extendProperty.EnDoubleRefresh;
            // Values outside 1 to 256 are clamped by the setter, and that clamped value is then
            // written back by the ValueChanged handler.
            numericUpDown_lineOccationValue = (ushort)_scanBdProperty.RowChangePoint;

            _bInitControl = false;
        }

        /// <summary>
        /// 刷新刷新率
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool bfind = true;
                if (bfind)
                {
                    bfind = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VS ? false : true;

                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 刷新移位时钟。
        /// </summary>
        private void UpdateShiftClock()
        {
            // Setting the Text below can raise comboBox_ShiftClock_SelectedIndexChanged. The flag
            // makes its SaveShiftClock call return without saving.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFind = false;

                for (int i = 0; i < _stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks up the divisor that matches the scan board. For example, a
                    // DclkUnitCycle of 10 displays "6.25".
                    if (_stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = _stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    // A divisor outside the table, for example 3, is shown as Clock / 3 and the
                    // control is marked invalid.
                    float value = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = value.ToString("f2");
                    SetParametesValid(SBCapNameType.SBCAP_SHIFTCLOCK, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_SHIFTCLOCK, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 刷新刷新灰度级
        /// </summary>
        private void UpDateGrayDepth()
        {
        }

        /// <summary>
        /// 刷新相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // On a drop-down list, setting Text selects the item with the same text if one
                // exists.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase must be below DclkUnitCycle. With a cycle of 8, phases 0 to 7 are valid
                // and 8 is flagged.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKPHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKPHASE, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 刷新占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int value = _scanBdProperty.DclkHighRatio;
                // The duty cycle is valid from 25 to 75 inclusive, the same range that
                // comboBox_Occupy_Validating enforces.
                comboBox_Occupy.Text = value.ToString();
                if (value > 75 || value < 25)
                {
                    SetParametesValid(SBCapNameType.SBCAP_HIGHLEVELPULSN, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_HIGHLEVELPULSN, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度控制
        /// </summary>
        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;
            _bInitControl = false;
        }

        /// <summary>
        /// 灰度级数转化字符串
        /// </summary>
        /// <returns>字符串</returns>
        private string GrayScaleToString()
        {
            string strGray = string.Empty;

            // The localized suffix is looked up in _hsTable. The built-in Chinese text is used
            // when no entry is found.
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out strGray))
            {
                strGray = "位灰度";
            }
            string strValue = string.Empty;
            int gclkNumPerRef = _scanBdCapability.GclkNumPerRef;
            // The gray scale is derived from the GCLK count per refresh of the last computed
            // capability, so UpdateCapability should have run first.
            int grayScale = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, gclkNumPerRef);
            strValue = grayScale.ToString();
            strValue = strValue + strGray;
            return strValue;
        }

        /// <summary>
        /// 更新行消隐
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VS)
            {
                // VS scan mode forces five blank units per scan, which displays as 6.
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            numericUpDown_lineBlankValue = (ushort)(_scanBdProperty.BlankUnitNumPerScan + 1);
        }

        private void UpdateRowChangePoint()
        {
        }

        /// <summary>
        /// 更新控制行结束点
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
        }

        /// <summary>
        /// 更新灌亮时间
        /// </summary>
        private void UpdateLightTime()
        {
        }

        /// <summary>
        /// 刷新占空比。
        /// </summary>
        private void UpdateOccupy()
        {

        }
        #endregion
        /// <summary>
        /// Copies control values into the scan board property. Several of these steps have empty
        /// bodies, and the shift clock, occupy and phase steps do nothing while _bInitControl is
        /// set.
        /// </summary>
        public void SaveParameter()
        {
            SaveRefreshRate();
            SaveGrayScale();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveLightTime();
            SaveGclkClock();
        }
        #region 保存属性参数

        /// <summary>
        /// 保存刷新率
        /// </summary>
        private void SaveRefreshRate()
        {
        }
        /// <summary>
        /// 保存灰度级数
        /// </summary>
        private void SaveGrayScale()
        {
        }

        /// <summary>
        /// 保存移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            // Skips programmatic updates made by UpdateShiftClock, so a displayed value is not
            // written back while it is being loaded.
            if (_bInitControl)
                return;

            try
            {
                // Typed text that is not one of the items gives index -1, and nothing is saved.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    float selectedUI = float.Parse(this.comboBox_ShiftClock.Text);
                    for (int i = 0; i < _stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // Maps the chosen frequency text back to its divisor. For example, "6.25"
                        // sets DclkUnitCycle to 10.
                        if (_stc_ShiftClockUnitCycle[i].UIValue == selectedUI)
                        {
                            _scanBdProperty.DclkUnitCycle = _stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    int value = comboBox_Phase.SelectedIndex;
                    // The phase list depends on DclkUnitCycle, so it is rebuilt after the divisor
                    // changes. The old index is captured first because rebuilding clears the
                    // selection.
                    this.InitPhaseControl();

                    // A phase that no longer fits is moved to the last valid one. For example,
                    // phase 9 with a new cycle of 8 becomes 7.
                    if (value >= _scanBdProperty.DclkUnitCycle)
                    {
                        // Changing SelectedIndex raises comboBox_Phase_SelectedIndexChanged, which
                        // also saves the phase and refreshes the capability.
                        comboBox_Phase.SelectedIndex = (comboBox_Phase.Items.Count - 1);
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = (value);
                    }

                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.SBCAP_SHIFTCLOCK, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                // A parse or conversion failure marks the shift clock invalid and shows the
                // exception message.
                SetParametesValid(SBCapNameType.SBCAP_SHIFTCLOCK, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }


        private void SaveGclkClock()
        {

        }
        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
                return;
            try
            {
                float m_occupyValue;
                if (float.TryParse(comboBox_Occupy.Text, out m_occupyValue))
                {
                    // An out-of-range value is flagged and then stored as 75, so the scan board
                    // always receives a duty cycle from 25 to 75.
                    if (m_occupyValue > 75 || m_occupyValue < 25)
                    {
                        m_occupyValue = 75;
                        SetParametesValid(SBCapNameType.SBCAP_HIGHLEVELPULSN, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCAP_HIGHLEVELPULSN, comboBox_Occupy, true);
                    }
                }
                else
                {
                    // Text that is not a number is flagged and nothing is stored.
                    SetParametesValid(SBCapNameType.SBCAP_HIGHLEVELPULSN, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)m_occupyValue;

                    // The high time is the percentage of the DCLK cycle, capped at one less than
                    // the cycle. For example, 75% of 8 gives 6, and min(6, 7) keeps 6.
                    byte m_occupyMaxValue = Convert.ToByte((m_occupyValue * _scanBdProperty.DclkUnitCycle) / 100);
                    m_occupyMaxValue = (byte)Math.Min(m_occupyMaxValue, (_scanBdProperty.DclkUnitCycle - 1));
                    _scanBdProperty.DclkHigh = m_occupyMaxValue;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                // The phase equals the index because the phase items run from 0 upward.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存分场数
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int subFieldValue = 1;
            // Recomputes the displayed refresh rate before the sub-field layout is reset.
            InitRefreshRateControl();

            // Always stores one sub-field with 16 in the first part and 0 in every other part.
            _scanBdProperty.SubFields = (byte)subFieldValue;

            for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
            {
                if (i == 0)
                {
                    _scanBdProperty.SubFieldPart[i] = 16;
                }
                else
                {
                    _scanBdProperty.SubFieldPart[i] = 0;
                }
            }
        }

        /// <summary>
        /// 保存行消隐
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The display value is stored minus one on the scan board and unchanged on the
            // extended property. For example, a shown 6 stores 5 and 6.
            _scanBdProperty.BlankUnitNumPerScan = (byte)(numericUpDown_lineBlankValue - 1);
            _extendProperty.BlankUnitNumPerScan = numericUpDown_lineBlankValue;
        }

        /// <summary>
        /// 保存换行时刻
        /// </summary>
        private void SaveRowChangePoint()
        {
        }

        /// <summary>
        /// 保存灌亮时间
        /// </summary>
        private void SaveLightTime()
        {
        }

        #region 5850

        /// <summary>
        /// 保存双倍刷新率
        /// </summary>
        private void checkBox_EnDoubleRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // Writes straight to the extended property without checking _bInitControl, so
            // programmatic changes made by Init5850Control are saved as well.
            _extendProperty.EnDoubleRefresh = checkBox_EnDoubleRefreshCheck;
            UpdateCapability();
        }

        /// <summary>
        /// Outclk分频系数
        /// </summary>
        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            // The new M is stored before the limit check, so an illegal value stays in the
            // property; only the capability refresh is skipped.
            _extendProperty.M = numericUpDown_MValue;
            bool bIslegal = true;
            bIslegal = ExplosionLimit5850();
            SetParametesValid5850(SBCapNameType.SBCAP_OUTCLOCKFENPINB_5850, numericUpDown_M, bIslegal);
            if (bIslegal)
            {
                UpdateCapability();
            }
        }

        /// <summary>
        /// Excess Time
        /// </summary>
        private void numericUpDown_ExcessiveTime_ValueChanged(object sender, EventArgs e)
        {
            // The capability refresh also updates the microsecond label next to this box.
            _extendProperty.ExcessiveTime = numericUpDown_ExcessiveTimeValue;
            UpdateCapability();
        }

        /// <summary>
        /// Outclk分频系数
        /// </summary>
        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as M: store the value, check the clock limits, and refresh only when
            // they hold.
            _extendProperty.N = numericUpDown_NValue;
            bool bIslegal = true;
            bIslegal = ExplosionLimit5850();
            SetParametesValid5850(SBCapNameType.SBCAP_OUTCLOCKFENPINA_5850, numericUpDown_N, bIslegal);
            if (bIslegal)
            {
                UpdateCapability();
            }
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            // The row change point is kept on both the scan board and the extended property.
            _scanBdProperty.RowChangePoint = numericUpDown_lineOccationValue;
            _extendProperty.RowChangePoint = numericUpDown_lineOccationValue;
            // The row change point must stay below the displayed blank value. Only the row change
            // control is flagged when it does not.
            this.SetRowChangePointLimit(SBCapNameType.SBCAP_ROWCHANGEPOINT_5850);
            UpdateCapability();
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            // Saves the new blank value first, so the check below compares against the updated
            // BlankUnitNumPerScan.
            SaveLineBlank();
            this.SetRowChangePointLimit(SBCapNameType.SBCAP_BLANKUNITINSCAN_5850);
            UpdateCapability();
        }

        private void comboBox_DVI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // comboBox_DVIValue turns the selected index into 8, 4, 2 or 1.
            _extendProperty.DVI = comboBox_DVIValue;
            bool bIslegal = true;
            bIslegal = ExplosionLimit5850();
            SetParametesValid5850(SBCapNameType.SBCAP_DIVIDEDOUTPUTSLEWTEA_5850, comboBox_DVI, bIslegal);
            if (bIslegal)
            {
                UpdateCapability();
            }
        }

        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int m_occupyTempValue;
            // Cancelling the Validating event keeps focus in the combo box until the text is an
            // integer from 25 to 75.
            if (!int.TryParse(comboBox_Occupy.Text, out m_occupyTempValue))
            {
                e.Cancel = true;
                string strInfo = "";
                // The localized message is used if _hsTable has one; otherwise the Chinese
                // fallback text is shown.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strInfo))
                {
                    strInfo = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (m_occupyTempValue < 25 || m_occupyTempValue > 75)
            {
                e.Cancel = true;
                string strInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strInfo))
                {
                    strInfo = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveOccupy returns early while _bInitControl is set, but the capability is still
            // refreshed.
            SaveOccupy();
            this.UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            this.UpdateCapability();
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the divisor first, so ExplosionLimit5850 reads a DclkFeq computed from the new
            // setting.
            SaveShiftClock();
            bool bIslegal = true;
            bIslegal = ExplosionLimit5850();
            SetParametesValid5850(SBCapNameType.SBCAP_SHIFTCLOCK, comboBox_ShiftClock, bIslegal);
            if (bIslegal)
            {
                UpdateCapability();
            }
        }
        #endregion
        #endregion

        #region 风格更新
        public void Updata18BitModel()
        {
        }
        #endregion

        private void UC_Capability_DriverChip5850_Load(object sender, EventArgs e)
        {
        }
        #region 功能函数

        /// <summary>
        /// 满足的条件
        /// </summary>
        /// <returns>是否满足爆表</returns>
        private bool ExplosionLimit5850()
        {
            //白屏的移位时钟频率 = (数据输出时钟 * M) / (N * DIV)
            //Outclk分频后 <= 1/2 * fib，即（数据输出时钟 * M）/ N <= 1/2 * fib，其中数据输出时钟由寄存器OUTCLK_DIV计算获得，
            //fib为单个驱动芯片的输入时钟频率
            //Outclk分频后 >= 60M
            //FIFO_CK分频后 <= 160M，FIFO_CK由的计算公式，即白屏的移位时钟频率 / DIV <= 160M
            float fDclkSignal = _scanBdCapability.DclkFeq;
            // Worked example: a DclkFeq of 25, M of 10, N of 2 and DIV of 1 give 25 × 10 / (2 × 1)
            // = 125.
            float fFIFOCLK = (float)((fDclkSignal * numericUpDown_MValue) / (numericUpDown_NValue * comboBox_DVIValue));
            // Rejects an N that leaves 1 or less after dividing DclkFeq. With DclkFeq 25 and N 2
            // this gives 12.5, which passes.
            if (fDclkSignal / numericUpDown_NValue <= 1)
            {
                return false;
            }
            float fValue = (fDclkSignal * numericUpDown_MValue) / numericUpDown_NValue;
            // The divided output clock must lie strictly between 60 and 200. 125 passes, while M =
            // 20 gives 250 and fails.
            if (fValue <= 60 || fValue >= 200)
            {
                return false;
            }
            // The FIFO clock must not exceed 160. With DIV = 1 the example gives 125, and smaller
            // divisors only lower it.
            if (fFIFOCLK > 160)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 满足约束，设置控件颜色
        /// </summary>
        /// <param name="sBCapNameType">条件名字</param>
        /// <param name="control">控件</param>
        /// <param name="isValid">是否满足爆表</param>
        private void SetParametesValid5850(SBCapNameType sBCapNameType, System.Windows.Forms.Control control, bool isValid)
        {
            // When the clock limits hold, all four controls that feed them are marked valid
            // together, clearing a flag left on another one.
            if (isValid)
            {
                SetParametesValid(SBCapNameType.SBCAP_OUTCLOCKFENPINB_5850, numericUpDown_M, true);
                SetParametesValid(SBCapNameType.SBCAP_OUTCLOCKFENPINA_5850, numericUpDown_N, true);
                SetParametesValid(SBCapNameType.SBCAP_DIVIDEDOUTPUTSLEWTEA_5850, comboBox_DVI, true);
                SetParametesValid(SBCapNameType.SBCAP_SHIFTCLOCK, comboBox_ShiftClock, true);
            }
            else
            {
                // When the limits fail, only the control that triggered the check is marked
                // invalid.
                SetParametesValid(sBCapNameType, control, false);
            }
        }

        /// <summary>
        /// 设置约束
        /// </summary>
        /// <param name="sBCapNameType">约束类型</param>
        private void SetRowChangePointLimit(SBCapNameType sBCapNameType)
        {
            // Valid when RowChangePoint is below the displayed blank value (BlankUnitNumPerScan +
            // 1). For example, with a blank of 6, a row change of 4 passes and 6 fails.
            if (_scanBdProperty.RowChangePoint < (_scanBdProperty.BlankUnitNumPerScan + 1))
            {
                SetParametesValid(SBCapNameType.SBCAP_BLANKUNITINSCAN_5850, numericUpDown_lineBlank, true);
                SetParametesValid(SBCapNameType.SBCAP_ROWCHANGEPOINT_5850, numericUpDown_lineOccation, true);
            }
            else
            {
                // On failure, only the control named by the caller is flagged, so the other one
                // keeps its previous state.
                if (sBCapNameType == SBCapNameType.SBCAP_BLANKUNITINSCAN_5850)
                {
                    SetParametesValid(SBCapNameType.SBCAP_BLANKUNITINSCAN_5850, numericUpDown_lineBlank, false);
                }
                else if (sBCapNameType == SBCapNameType.SBCAP_ROWCHANGEPOINT_5850)
                {
                    SetParametesValid(SBCapNameType.SBCAP_ROWCHANGEPOINT_5850, numericUpDown_lineOccation, false);
                }
            }
        }
        #endregion
    }
}
