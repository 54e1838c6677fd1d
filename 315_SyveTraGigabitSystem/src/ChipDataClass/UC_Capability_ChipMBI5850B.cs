/*
 * Provides the capability settings panel for the MBI5850B chip, exported through MEF as a
 * UC_Capability_Base so a host can discover it. The host passes in the module property, the sender
 * property and a clock/phase pair. Setting the module property fills every chip control from it,
 * and both property setters recompute the capability. Each control's change handler writes its
 * value back into the module property or its chip-specific extended property, then calls
 * UpdateCapability. That method reruns the capability calculation, raises CapValueChanged and
 * refreshes the derived read-only fields and warning marks. The grayscale clock on screen is
 * derived from the shift-clock unit cycle and the M, N, Div and nDiv controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 5850B芯片的能力配置
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipMBI5850B : UC_Capability_Base, ICapabilityUserControl
    {
        #region

        /// <summary>
        /// Raised while UpdateShiftClock, UpdatePhaseControl, UpdateDutyControl and InitParameters
        /// push stored values into controls. SaveShiftClock and SaveOccupy return without writing
        /// while it is set, so the events fired by those assignments don't write the displayed
        /// values straight back.
        /// </summary>
        private bool _bInitControl = false;
        //芯片信息
        private ChipMBI5850BInfo _chipInfo;
        // 当前配置的模组属性
        private ScanBoardProperty _scanBdProperty;
        //根据接收卡信息来的 
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Only FieldRate is read from this, as input to the capability calculation and to the
        /// displayed refresh rate. UpdateCapability does nothing until this and the module property
        /// are both set.
        /// </summary>
        private SenderProperty _senderProperty;

        #endregion

        #region 属性

        /// <summary>
        /// 获得接口类型对象
        /// </summary>
        private ChipMBI5850BScannerCapability _scanBdCapability
        {
            get
            {
                // Casts the chip info's capability object to the MBI5850B-specific type so
                // RefNumPerVs and BrightEfficiency can be read. A capability object of any other
                // type makes this cast throw InvalidCastException.
                return (ChipMBI5850BScannerCapability)_chipInfo.ScanBdCap;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Returns the same capability object through its interface type, without the cast.
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// 设置模组配置属性值
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // A module property with no chip-specific part gets a fresh MBI5850B extended
                // property. The handlers and InitParameters cast ChipPropey to that type and read
                // its fields directly.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBI5850BRGBVExtendProperty();
                }
                // UpdateParameters repopulates every list and control from the new property and
                // already ends with UpdateCapability, so the calculation runs once more on the
                // next line.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 获取数据时钟，相位数据
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored here. UpdateShiftClock reads it as the fallback clock when the
                // property's unit cycle has no entry in the shift-clock table.
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 获取接收卡的配置属性值
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Recomputes because FieldRate feeds both the capability calculation and the
                // refresh-rate field.
                UpdateCapability();
            }
        }

        #endregion

        #region 自定义事件

        /// <summary>
        /// 触发芯片能力参数更新事件
        /// </summary>
        public event EventHandler CapValueChanged;

        #endregion

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // The interface member forwards to the base class property in both directions.
                return base.IsUseDSignal;
            }

            set
            {
                base.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// 检查参数值是否符合正常范围
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Uses IsAllParasValid from the base class, not CheckParamIsValid below.
                return IsAllParasValid();
            }
        }

        public UC_Capability_ChipMBI5850B()
        {
            InitializeComponent();
            // The chip type is fixed here, and _chipInfo is created once and never reassigned in
            // this class.
            ChipType = ChipType.Chip_MBI5850B;
            _chipInfo = new ChipMBI5850BInfo();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first because it rebuilds the phase list and phase for the
            // new unit cycle, and SaveOccupy then converts the duty ratio using that unit cycle.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveDiv();
            SavenDiv();
        }

        #region 画面控制

        /// <summary>
        /// 更新UI画面数据到界面显示
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The Init calls rebuild the drop-down lists before the Update calls select values in
            // them. InitPhaseControl sizes the phase list from DclkUnitCycle, and InitDiv must
            // fill the Div and nDiv lists before GetGclk parses their texts.
            InitDataClockControl();
            InitPhaseControl();
            InitDiv();

            InitParameters();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdataDiv();
            UpdateCapability();
        }

        /// <summary>
        /// 更新能力参数控件
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Nothing is computed until the module and sender properties have both been supplied
            // and the capability object is present.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // Recomputes the chip capability from the module settings and the field rate before
            // any value derived from it is read.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // Listeners are notified before the display refresh below, so they see the recomputed
            // capability even if that refresh throws.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // Any exception in the display refresh is swallowed, such as the FormatException from
            // GetGclk when the Div or nDiv text is empty. The remaining texts and warning marks
            // are then left unchanged.
            try
            {
                // Keeps the chip property's ICVLEDNumber one above the module's ICNumber, so an
                // ICNumber of 7 gives 8. The type test guards the cast.
                if (_scanBdProperty.ChipPropey is ChipMBI5850BRGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).ChipMBI5850BCustomExtendProperty.ICVLEDNumber = _scanBdProperty.ICNumber + 1;
                }

                textBox_gclkFreq.Text = GetGclk().ToString("f2");
                // These counts are in GCLK cycles and GetGclk returns MHz, so dividing a count by
                // the frequency gives microseconds. For example, 48 cycles at 75 MHz shows
                // (=0.64us).
                label_ExcessiveTimeValue.Text = "(=" + ((float)numericUpDown_GradualTransitionOptimizationTime.Value / GetGclk()).ToString("f2") + "us)";
                label_blankTimeUnit.Text = "(=" + ((float)numericUpDown_LineBlanking.Value / GetGclk()).ToString("f2") + "us)";
                label_LineOccationNS.Text = "(=" + ((float)numericUpDown_LineOccation.Value / GetGclk()).ToString("f2") + "us)";

                //视觉刷新率
                numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * _scanBdCapability.RefNumPerVs).ToString("f0");
                //亮度有效率
                float tmp = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0f;
                // A negative efficiency from the capability object is shown as 0.00%, and 87.456
                // is shown as 87.46%.
                label_BrightEcyValue.Text = tmp.ToString("f2") + "%";
                //针对参数可能超出正常范围设置报警
                bool isValid = CheckParamIsValid();
                // Marks all eight clock and timing controls valid or invalid together. This can
                // overwrite the shift-clock mark set earlier by UpdateShiftClock or
                // SaveShiftClock.
                SetParametesValid5850B(isValid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 检查参数值是否符合正常范围
        /// </summary>
        /// <returns></returns>
        private bool CheckParamIsValid()
        {
            // Returns false without further checks when there is no module property or no shift
            // clock is listed or selected, since every later rule needs the DCLK text.
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
            {
                return false;
            }

            //1、渐变过渡优化时间/GCLK <= 0.8
            if ((float)numericUpDown_GradualTransitionOptimizationTime.Value / GetGclk() > 0.8)
            {
                // Rules 1 and 6 together keep this ratio within 0.5–0.8. With GCLK at 75 MHz, the
                // allowed counts run from 37.5 to 60.
                return false;
            }
            //2、行占用时间/GCLK <= 0.8
            if ((float)numericUpDown_LineOccation.Value / GetGclk() > 0.8)
            {
                return false;
            }

            // Reads DCLK in MHz back from the shift-clock text, which InitDataClockControl formats
            // with one decimal.
            float fDCLK = float.Parse(comboBox_ShiftClock.Text);
            //3、数据时钟频率范围4～12.5 Mhz
            if (fDCLK > 12.5 || fDCLK < 4)
            {
                return false;
            }

            // N is at least 1 by its control's minimum, so this never divides by zero. For
            // example, DCLK 12.5 and N 8 give 1.5625, which lies inside 0.7–1.7.
            float DVI_value = (float)(fDCLK / (float)numericUpDown_N.Value);
            //4、DCLK/N范围0.7～1.7M
            if (DVI_value > 1.7 || DVI_value < 0.7)
            {
                return false;
            }

            // This product DCLK·M/N is checked against 60–200 and, unlike GetGclk, leaves out Div
            // and nDiv. DCLK 12.5, M 48 and N 8 give 75, which passes.
            float ShiftOut_value = (float)((fDCLK * (float)numericUpDown_M.Value) / (float)numericUpDown_N.Value);

            //5、GCLK取值范围60~200Mhz
            if (ShiftOut_value > 200 || ShiftOut_value < 60)
            {
                return false;
            }

            //6、渐变过渡优化时间/GCLK> = 0.5
            if ((float)numericUpDown_GradualTransitionOptimizationTime.Value / GetGclk() < 0.5)
            {
                return false;
            }

            //7、行消隐时间/GCLK> = 0.5
            if ((float)numericUpDown_LineBlanking.Value / GetGclk() < 0.5)
            {
                // Blanking has only a lower bound. With GCLK at 75 MHz, any count of 38 or more
                // passes.
                return false;
            }

            //8、行占用时间/GCLK <=渐变过渡优化时间/GCLK
            if ((float)numericUpDown_LineOccation.Value / GetGclk() > (float)numericUpDown_GradualTransitionOptimizationTime.Value / GetGclk())
            {
                // Both sides share the same divisor, so for a positive GCLK this requires the
                // line-occupation count not to exceed the gradual-transition count.
                return false;
            }

            return true;
        }


        /// <summary>
        /// 针对参数可能超出正常范围设置报警
        /// </summary>
        /// <param name="isValid"></param>
        private void SetParametesValid5850B(bool isValid)
        {
            // Passes the same flag for every control, so this method never marks one control
            // differently from the others.
            if (isValid)
            {
                //数据时钟配置数据时钟
                SetParametesValid(SBCapNameType.SHIFT_CLOCK, comboBox_ShiftClock, true);
                //M
                SetParametesValid(SBCapNameType.M, numericUpDown_M, true);
                //N
                SetParametesValid(SBCapNameType.N, numericUpDown_N, true);
                //nDiv
                SetParametesValid(SBCapNameType.NDIV, comboBoxWithTooltip_nDiv, true);
                //Div
                SetParametesValid(SBCapNameType.DIV, comboBoxWithTooltip_Div, true);
                //渐变过渡优化时间
                SetParametesValid(SBCapNameType.GRADUAL_TRANSITION_OPTIMIZATION_TIME, numericUpDown_GradualTransitionOptimizationTime, true);
                //行消隐时间
                SetParametesValid(SBCapNameType.LINE_BLANKING, numericUpDown_LineBlanking, true);
                //行占用时间
                SetParametesValid(SBCapNameType.LINE_OCCATION, numericUpDown_LineOccation, true);
            }
            else
            {
                //数据时钟配置数据时钟
                SetParametesValid(SBCapNameType.SHIFT_CLOCK, comboBox_ShiftClock, false);
                //M
                SetParametesValid(SBCapNameType.M, numericUpDown_M, false);
                //N
                SetParametesValid(SBCapNameType.N, numericUpDown_N, false);
                //nDiv
                SetParametesValid(SBCapNameType.NDIV, comboBoxWithTooltip_nDiv, false);
                //Div
                SetParametesValid(SBCapNameType.DIV, comboBoxWithTooltip_Div, false);
                //渐变过渡优化时间
                SetParametesValid(SBCapNameType.GRADUAL_TRANSITION_OPTIMIZATION_TIME, numericUpDown_GradualTransitionOptimizationTime, false);
                //行消隐时间
                SetParametesValid(SBCapNameType.LINE_BLANKING, numericUpDown_LineBlanking, false);
                //行占用时间
                SetParametesValid(SBCapNameType.LINE_OCCATION, numericUpDown_LineOccation, false);
            }
        }

        /// <summary>
        /// 获取GCLK频率(MHZ)
        /// </summary>
        /// <returns></returns>
        private float GetGclk()
        {
            // fGCLK = 125 / (2 * iSHIFT_CLKUINT_CYCLE)
            float fGclk = 1.0F * 125 / (2 * _scanBdProperty.DclkUnitCycle);

            // Multiplies the base clock 125/(2·unit cycle) by M over N·Div·nDiv, using the divisor
            // values shown in the lists rather than the stored indexes. Unit cycle 5 gives 12.5
            // MHz; with M 48, N 8, Div 1 and nDiv 1 the ratio is 6, so GCLK is 75 MHz. A parse
            // failure propagates to the caller.
            float fActiveRatio = (float)numericUpDown_M.Value / ((float)numericUpDown_N.Value * float.Parse(comboBoxWithTooltip_Div.Text) * float.Parse(comboBoxWithTooltip_nDiv.Text));

            fGclk = 1.0F * fGclk * fActiveRatio;

            return fGclk;
        }

        #endregion

        #region 中间参数接口

        /// <summary>
        /// 更改辅助数据时钟
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the chosen frequency back to a unit cycle, which also resets the phase
            // list, before recomputing.
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// 更改数据时钟移相
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePhase has no _bInitControl check, so a phase selected by code is stored as well.
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 更改数据时钟使用率
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// 更改数据时钟使用率
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Handles typed text in the editable duty box like a list selection, so each edit is
            // saved and recomputed. The target handler ignores its arguments, so null is passed.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs when focus leaves the duty box. Non-integer text such as "50.5", or a value outside
        /// 25–75, cancels the focus change and shows a warning. The message comes from the language
        /// table, with the built-in text used when the key isn't found.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int percent = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out percent))
            {
                e.Cancel = true;
                string message = "";
                if (!Common.CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out message))
                {
                    //开发人员需要额外多语言支持的文字。
                    message = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (percent < 25 || percent > 75)
            {
                e.Cancel = true;
                string message = "";
                if (!Common.CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out message))
                {
                    //开发人员需要额外多语言支持的文字。
                    message = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 改变灰度深度
        /// </summary>
        private void numericUpDown_GrayDepth_ValueChanged(object sender, EventArgs e)
        {
            // Stores the gray depth on both the module property and the chip extended property.
            _scanBdProperty.GrayDepth = (Byte)numericUpDown_GrayDepth.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).GrayDepth = (Byte)numericUpDown_GrayDepth.Value;
            UpdateCapability();
        }

        /// <summary>
        /// 改变渐变过渡优化时间
        /// </summary>
        private void numericUpDown_GradualTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).GradualTransitionOptimizationTime = (Byte)numericUpDown_GradualTransitionOptimizationTime.Value;
            // The designer ranges keep every Byte cast in these handlers within 0–255: 3–129 here,
            // 3–255 for blanking, 0–255 for line occupation, 20–127 for M, 1–31 for N and 13–16
            // for gray depth.
            UpdateCapability();
        }

        /// <summary>
        /// 改变行消隐时间
        /// </summary>
        private void numericUpDown_LineBlanking_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).LineBlanking = (Byte)numericUpDown_LineBlanking.Value;
            UpdateCapability();
        }

        /// <summary>
        /// 改变行占用时间
        /// </summary>
        private void numericUpDown_LineOccation_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).LineOccation = (Byte)numericUpDown_LineOccation.Value;
            UpdateCapability();
        }

        /// <summary>
        /// 是否开启双倍刷新设置
        /// </summary>
        private void checkBox_EnDoubleRefresh_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).EnDoubleRefresh = checkBox_EnDoubleRefresh.Checked;
            UpdateCapability();
        }

        /// <summary>
        /// 修改M值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).M = (Byte)numericUpDown_M.Value;
            // Changing M or N alters both GetGclk and the DCLK·M/N check, so the recompute
            // refreshes every GCLK-based label and the warning marks.
            UpdateCapability();
        }

        /// <summary>
        /// 修改N值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).N = (Byte)numericUpDown_N.Value;
            UpdateCapability();
        }

        /// <summary>
        /// 修改Div值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_Div_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected list index, not the divisor value, then recomputes.
            SaveDiv();
            UpdateCapability();
        }

        /// <summary>
        /// 修改nDiv值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_nDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavenDiv();
            UpdateCapability();
        }

        /// <summary>
        /// 初始化数据时钟设置参数
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Lists every distinct one-decimal frequency 125/(2·i) for unit cycles i from 64
                // down to 4, running from 1.0 up to 15.6 MHz. For example, i = 64 gives 0.977,
                // shown as 1.0, and i = 5 gives 12.5.
                byte min_iUnitCycle = 4;
                int max_iUnitCycle = 64;
                // The shared table is cleared together with the list, so the two stay aligned
                // entry for entry.
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Counting down keeps the largest unit cycle when several round to the same text.
                // For example, i = 63 also gives 1.0 (0.992) and is skipped, so unit cycle 63 has
                // no table entry.
                for (int i = max_iUnitCycle; i >= min_iUnitCycle; i --)
                {
                    float dClk = 125.0f / (i * 2);
                    string strDclk = dClk.ToString("f1");
                    //strDclk为string类型  Items.Contains比较string，所以strDclk不能为短整型
                    if (!comboBox_ShiftClock.Items.Contains(strDclk))  
                    {
                        comboBox_ShiftClock.Items.Add(strDclk);
                        ShiftClockMapTable clockData = default(ShiftClockMapTable);
                        clockData.Value = (Byte)i;
                        // UIValue is parsed from the same text shown in the list, so
                        // SaveShiftClock can compare the parsed list text against it exactly.
                        clockData.UIValue = float.Parse(strDclk);
                        stc_ShiftClockUnitCycle.Add(clockData);
                    }
                }
            }
        }

        /// <summary>
        /// 更新数据时钟设置参数
        /// </summary>
        private void UpdateShiftClock()
        {
            // Prevents the selection change caused below from being saved back by SaveShiftClock.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isSpecialValue = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks up the stored unit cycle in the table. A cycle dropped as a duplicate,
                    // such as 63, or one outside 4–64, is not found.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isSpecialValue = true;
                        break;
                    }
                }
                if (!isSpecialValue) // 默认值
                {
                    //初始化时钟
                    float DefaultClk = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = DefaultClk.ToString("f1");
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化数据时钟相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // Adds one entry for each phase from 0 to unit cycle − 1, so an entry's index
                // equals its phase value. A unit cycle of 0 leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新数据时钟相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or beyond the unit cycle has no list entry and is flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK_PHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK_PHASE, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新数据时钟使用率
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int property = _scanBdProperty.DclkHighRatio;
                // Setting the text fires the TextChanged route into SaveOccupy, which is skipped
                // under the flag, but UpdateCapability still runs. A stored value outside 25–75 is
                // shown as it is but flagged.
                this.comboBox_Occupy.Text = property.ToString();
                if (property > 75 || property < 25)
                {
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK_OCCUPY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK_OCCUPY, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }


        private void InitParameters()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // These reads require ChipPropey to be an MBI5850B extended property, because the
            // as-cast gives null for any other type.
            _bInitControl = true;
            SetNumericUpDownControlValue(numericUpDown_GrayDepth, _scanBdProperty.GrayDepth);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimizationTime, (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).GradualTransitionOptimizationTime);
            SetNumericUpDownControlValue(numericUpDown_LineBlanking, (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).LineBlanking);
            SetNumericUpDownControlValue(numericUpDown_LineOccation, (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).LineOccation);
            checkBox_EnDoubleRefresh.Checked = (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).EnDoubleRefresh;
            checkBox_grayBetter.Checked = (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).GrayBetter;
            SetNumericUpDownControlValue(numericUpDown_M, (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).M);
            SetNumericUpDownControlValue(numericUpDown_N, (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).N);
            _bInitControl = false;
        }

        private void InitDiv()
        {
            this.comboBoxWithTooltip_Div.Items.Clear();
            this.comboBoxWithTooltip_nDiv.Items.Clear();

            // Div offers 1, 2, 4 and 8, and nDiv offers 1, 2 and 8. The property stores the list
            // index, so nDiv index 2 stands for divisor 8.
            comboBoxWithTooltip_Div.Items.Add(1);
            comboBoxWithTooltip_Div.Items.Add(2);
            comboBoxWithTooltip_Div.Items.Add(4);
            comboBoxWithTooltip_Div.Items.Add(8);

            comboBoxWithTooltip_nDiv.Items.Add(1);
            comboBoxWithTooltip_nDiv.Items.Add(2);
            comboBoxWithTooltip_nDiv.Items.Add(8);

        }

        private void UpdataDiv()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int property = (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).Div;
            int propertyX = (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).nDiv;
            // A stored index outside the list falls back to the first entry. InitDiv has just
            // cleared the lists, so setting SelectedIndex always changes it and fires the Div or
            // nDiv handler, which saves the index back and recomputes.
            if (property >= 0 && property < comboBoxWithTooltip_Div.Items.Count)
            {
                comboBoxWithTooltip_Div.SelectedIndex = property;
            }
            else
            {
                comboBoxWithTooltip_Div.SelectedIndex = 0;
            }

            if (propertyX >= 0 && propertyX < comboBoxWithTooltip_nDiv.Items.Count)
            {
                comboBoxWithTooltip_nDiv.SelectedIndex = propertyX;
            }
            else
            {
                comboBoxWithTooltip_nDiv.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 保存数据时钟设置参数
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no selection there is nothing to convert, so the stored unit cycle is
                    // left as it is.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // Maps the shown frequency back to its unit cycle. Text with no table
                        // entry leaves DclkUnitCycle unchanged.
                        float screenFreq = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == screenFreq)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        //记录移位时钟单位周期改变前的相位
                        int preDclkPhase = comboBox_Phase.SelectedIndex;
                        // The phase is captured before InitPhaseControl clears the list. With no
                        // selection, the stored phase is used instead.
                        if (preDclkPhase == -1)
                        {
                            preDclkPhase = _scanBdProperty.DclkPhase;
                        }
                        //改变移位时钟单位周期
                        InitPhaseControl();

                        //清除相位设置并赋值新范围
                        if (preDclkPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            //相位范围变窄时选中最大值
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            // Otherwise the previous phase is kept. For example, phase 7 with a
                            // new unit cycle of 5 gives entries 0–4, so the branch above selects
                            // 4, while phase 3 stays 3. Each assignment fires
                            // comboBox_Phase_SelectedIndexChanged, which saves and recomputes
                            // before the phase is written again below.
                            comboBox_Phase.SelectedIndex = preDclkPhase;
                        }

                        //赋值前已保证正确性
                        _scanBdProperty.DclkPhase = (Byte)comboBox_Phase.SelectedIndex;

                        // Clears the invalid mark on success. Any exception above instead marks
                        // the box invalid and shows the exception's message.
                        SetParametesValid(SBCapNameType.SHIFT_CLOCK, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.SHIFT_CLOCK, comboBox_ShiftClock, false);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存数据时钟设置参数
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null && comboBox_Phase.SelectedIndex != -1)
            {
                // The list index is the phase value because InitPhaseControl adds phases from 0
                // upward.
                _scanBdProperty.DclkPhase = (Byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存数据时钟设置参数
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float LenWidthDutyValue;
                    // Text that is not a number is flagged and nothing is stored.
                    if (float.TryParse(comboBox_Occupy.Text, out LenWidthDutyValue))
                    {
                        //范围校验已在合具体业务到保存
                        if (LenWidthDutyValue > 75 || LenWidthDutyValue < 25)
                        {
                            // A parsed value outside 25–75 is replaced by 75 before storing, and
                            // the box is flagged.
                            LenWidthDutyValue = 75;
                            SetParametesValid(SBCapNameType.SHIFT_CLOCK_OCCUPY, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.SHIFT_CLOCK_OCCUPY, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SHIFT_CLOCK_OCCUPY, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The cast to Byte drops any fraction, so 50.7 is stored as 50.
                        _scanBdProperty.DclkHighRatio = (Byte)LenWidthDutyValue;
                        // Converts the percentage into a count of unit-cycle clocks.
                        // Convert.ToByte rounds to nearest with ties to even, so 50% of 5 gives
                        // 2.5 → 2, and 75% of 5 gives 3.75 → 4.
                        Byte oDclkHigh = Convert.ToByte(LenWidthDutyValue * _scanBdProperty.DclkUnitCycle / 100);
                        // Caps the count at unit cycle − 1, so 75% of 2 rounds to 2 and is then
                        // capped to 1.
                        oDclkHigh = (Byte)Math.Min(oDclkHigh, _scanBdProperty.DclkUnitCycle - 1);    //降范围值转换为时钟计数  
                        _scanBdProperty.DclkHigh = oDclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is reported in a message box rather than thrown.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存Div设置参数
        /// </summary>
        private void SaveDiv()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // With nothing selected, index 1 is stored, which UpdataDiv shows as the second entry,
            // divisor 2.
            int DivValue = 1; //定义DIv的value1/2/4/8   

            if (comboBoxWithTooltip_Div.SelectedIndex != -1)
            {
                DivValue = comboBoxWithTooltip_Div.SelectedIndex;
            }
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).Div = (Byte)DivValue;

        }

        /// <summary>
        /// 保存nDiv设置参数
        /// </summary>
        private void SavenDiv()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Same rule as SaveDiv: the index is stored, and with no selection index 1 is stored,
            // which shows nDiv divisor 2.
            int DivValue = 1; //定义nDIv的value1/2/8   

            if (comboBoxWithTooltip_nDiv.SelectedIndex != -1)
            {
                DivValue = comboBoxWithTooltip_nDiv.SelectedIndex;
            }
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).nDiv = (Byte)DivValue;
        }

        /// <summary>
        /// 改变灰度深度是否强化
        /// </summary>
        private void checkBox_grayBetter_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).GrayBetter = checkBox_grayBetter.Checked;
            // Writes the current gray depth to both properties together with the enhancement flag,
            // as numericUpDown_GrayDepth_ValueChanged does.
            _scanBdProperty.GrayDepth = (Byte)numericUpDown_GrayDepth.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty).GrayDepth = (Byte)numericUpDown_GrayDepth.Value;
            //9~16bit为正常模式(1块640*320模组下, 带宽为16*64x320x60=19.66M)
            //13~18bit为灰度增强模式(1块640*320模组下, 带宽为18*64x320x60=22.1176M)
            if (checkBox_grayBetter.Checked)
            {
                // When enhanced, the numeric box is hidden and the read-only text shows depth + 1,
                // so 16 shows 17. Otherwise the numeric box returns, and the hidden text is set to
                // depth − 1.
                this.numericUpDown_GrayDepth.Visible = false;
                this.textBox_GrayBetter.Visible = true;
                this.textBox_GrayBetter.Text = (_scanBdProperty.GrayDepth + 1).ToString();
            }
            else
            {
                this.numericUpDown_GrayDepth.Visible = true;
                this.textBox_GrayBetter.Visible = false;
                this.textBox_GrayBetter.Text = (_scanBdProperty.GrayDepth - 1).ToString();
            }
            UpdateCapability();
        }
        #endregion

        #region Win 生成器生成的代码

        /// <summary>
        /// Disposes the designer components when called with disposing true, then lets the base
        /// class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout; its value ranges are what the handlers' casts and checks
        /// depend on. Shift clock, phase, Div and nDiv are drop-down lists. The duty box is
        /// editable, with presets 25, 50 and 75, and is checked by its Validating handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_nDiv = new Nova.Control.ComboBoxWithTooltip();
            this.comboBoxWithTooltip_Div = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_N = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_M = new System.Windows.Forms.NumericUpDown();
            this.label_nDVI = new System.Windows.Forms.Label();
            this.label_DVI = new System.Windows.Forms.Label();
            this.label_N = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_GrayBetter = new System.Windows.Forms.TextBox();
            this.checkBox_grayBetter = new System.Windows.Forms.CheckBox();
            this.label_LineOccationNS = new System.Windows.Forms.Label();
            this.label_ExcessiveTimeValue = new System.Windows.Forms.Label();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_GrayDepth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineOccation = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlanking = new System.Windows.Forms.NumericUpDown();
            this.checkBox_EnDoubleRefresh = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GradualTransitionOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_GradualTransitionOptimizationTime = new System.Windows.Forms.Label();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationTime)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_nDiv);
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_Div);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_N);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_M);
            this.groupBox_GrayClock.Controls.Add(this.label_nDVI);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(317, 109);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(325, 143);
            this.groupBox_GrayClock.TabIndex = 162;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBoxWithTooltip_nDiv
            // 
            this.comboBoxWithTooltip_nDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_nDiv.FormattingEnabled = true;
            this.comboBoxWithTooltip_nDiv.Location = new System.Drawing.Point(115, 121);
            this.comboBoxWithTooltip_nDiv.Name = "comboBoxWithTooltip_nDiv";
            this.comboBoxWithTooltip_nDiv.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_nDiv.TabIndex = 287;
            this.comboBoxWithTooltip_nDiv.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_nDiv_SelectedIndexChanged);
            // 
            // comboBoxWithTooltip_Div
            // 
            this.comboBoxWithTooltip_Div.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_Div.FormattingEnabled = true;
            this.comboBoxWithTooltip_Div.Location = new System.Drawing.Point(115, 96);
            this.comboBoxWithTooltip_Div.Name = "comboBoxWithTooltip_Div";
            this.comboBoxWithTooltip_Div.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_Div.TabIndex = 286;
            this.comboBoxWithTooltip_Div.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_Div_SelectedIndexChanged);
            // 
            // numericUpDown_N
            // 
            this.numericUpDown_N.Location = new System.Drawing.Point(115, 68);
            this.numericUpDown_N.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_N.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_N.Name = "numericUpDown_N";
            this.numericUpDown_N.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_N.TabIndex = 283;
            this.numericUpDown_N.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_N.ValueChanged += new System.EventHandler(this.numericUpDown_N_ValueChanged);
            // 
            // numericUpDown_M
            // 
            this.numericUpDown_M.Location = new System.Drawing.Point(115, 41);
            this.numericUpDown_M.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_M.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown_M.Name = "numericUpDown_M";
            this.numericUpDown_M.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_M.TabIndex = 282;
            this.numericUpDown_M.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown_M.ValueChanged += new System.EventHandler(this.numericUpDown_M_ValueChanged);
            // 
            // label_nDVI
            // 
            this.label_nDVI.AutoEllipsis = true;
            this.label_nDVI.Location = new System.Drawing.Point(10, 121);
            this.label_nDVI.Name = "label_nDVI";
            this.label_nDVI.Size = new System.Drawing.Size(80, 20);
            this.label_nDVI.TabIndex = 151;
            this.label_nDVI.Text = "nDiv：";
            this.label_nDVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DVI
            // 
            this.label_DVI.AutoEllipsis = true;
            this.label_DVI.Location = new System.Drawing.Point(10, 95);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(80, 20);
            this.label_DVI.TabIndex = 150;
            this.label_DVI.Text = "Div：";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N
            // 
            this.label_N.AutoEllipsis = true;
            this.label_N.Location = new System.Drawing.Point(10, 69);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(80, 20);
            this.label_N.TabIndex = 149;
            this.label_N.Text = "N：";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new System.Drawing.Point(10, 43);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(80, 20);
            this.label_M.TabIndex = 148;
            this.label_M.Text = "M：";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(115, 14);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(205, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.TabIndex = 134;
            this.label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new System.Drawing.Point(10, 17);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayBetter);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_grayBetter);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineOccationNS);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ExcessiveTimeValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_blankTimeUnit);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_LineOccation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineCP);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_LineBlanking);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_EnDoubleRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GradualTransitionOptimizationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineBlanking);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimizationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 2);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(308, 211);
            this.groupBox_PerformanceParameter.TabIndex = 160;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_GrayBetter
            // 
            this.textBox_GrayBetter.Enabled = false;
            this.textBox_GrayBetter.Location = new System.Drawing.Point(138, 45);
            this.textBox_GrayBetter.Name = "textBox_GrayBetter";
            this.textBox_GrayBetter.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayBetter.TabIndex = 403;
            this.textBox_GrayBetter.Visible = false;
            // 
            // checkBox_grayBetter
            // 
            this.checkBox_grayBetter.AutoSize = true;
            this.checkBox_grayBetter.Location = new System.Drawing.Point(224, 45);
            this.checkBox_grayBetter.Name = "checkBox_grayBetter";
            this.checkBox_grayBetter.Size = new System.Drawing.Size(72, 16);
            this.checkBox_grayBetter.TabIndex = 402;
            this.checkBox_grayBetter.Text = "灰度强化";
            this.checkBox_grayBetter.UseVisualStyleBackColor = true;
            this.checkBox_grayBetter.CheckedChanged += new System.EventHandler(this.checkBox_grayBetter_CheckedChanged);
            // 
            // label_LineOccationNS
            // 
            this.label_LineOccationNS.AutoEllipsis = true;
            this.label_LineOccationNS.Location = new System.Drawing.Point(227, 129);
            this.label_LineOccationNS.Name = "label_LineOccationNS";
            this.label_LineOccationNS.Size = new System.Drawing.Size(73, 20);
            this.label_LineOccationNS.TabIndex = 401;
            this.label_LineOccationNS.Text = "ns";
            this.label_LineOccationNS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ExcessiveTimeValue
            // 
            this.label_ExcessiveTimeValue.AutoEllipsis = true;
            this.label_ExcessiveTimeValue.Location = new System.Drawing.Point(227, 73);
            this.label_ExcessiveTimeValue.Name = "label_ExcessiveTimeValue";
            this.label_ExcessiveTimeValue.Size = new System.Drawing.Size(73, 20);
            this.label_ExcessiveTimeValue.TabIndex = 400;
            this.label_ExcessiveTimeValue.Text = "ns";
            this.label_ExcessiveTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(227, 101);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(73, 20);
            this.label_blankTimeUnit.TabIndex = 399;
            this.label_blankTimeUnit.Text = "ns";
            this.label_blankTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GrayDepth
            // 
            this.numericUpDown_GrayDepth.Location = new System.Drawing.Point(138, 45);
            this.numericUpDown_GrayDepth.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_GrayDepth.Minimum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
            this.numericUpDown_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GrayDepth.TabIndex = 398;
            this.numericUpDown_GrayDepth.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericUpDown_GrayDepth.ValueChanged += new System.EventHandler(this.numericUpDown_GrayDepth_ValueChanged);
            // 
            // numericUpDown_LineOccation
            // 
            this.numericUpDown_LineOccation.Location = new System.Drawing.Point(138, 129);
            this.numericUpDown_LineOccation.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LineOccation.Name = "numericUpDown_LineOccation";
            this.numericUpDown_LineOccation.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_LineOccation.TabIndex = 397;
            this.numericUpDown_LineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_LineOccation_ValueChanged);
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(9, 129);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(124, 20);
            this.label_lineCP.TabIndex = 396;
            this.label_lineCP.Text = "换行时刻：";
            this.label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineBlanking
            // 
            this.numericUpDown_LineBlanking.Location = new System.Drawing.Point(139, 101);
            this.numericUpDown_LineBlanking.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LineBlanking.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LineBlanking.Name = "numericUpDown_LineBlanking";
            this.numericUpDown_LineBlanking.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_LineBlanking.TabIndex = 289;
            this.numericUpDown_LineBlanking.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LineBlanking.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlanking_ValueChanged);
            // 
            // checkBox_EnDoubleRefresh
            // 
            this.checkBox_EnDoubleRefresh.AutoSize = true;
            this.checkBox_EnDoubleRefresh.Location = new System.Drawing.Point(12, 157);
            this.checkBox_EnDoubleRefresh.Name = "checkBox_EnDoubleRefresh";
            this.checkBox_EnDoubleRefresh.Size = new System.Drawing.Size(84, 16);
            this.checkBox_EnDoubleRefresh.TabIndex = 395;
            this.checkBox_EnDoubleRefresh.Text = "双倍刷新率";
            this.checkBox_EnDoubleRefresh.UseVisualStyleBackColor = true;
            this.checkBox_EnDoubleRefresh.CheckedChanged += new System.EventHandler(this.checkBox_EnDoubleRefresh_CheckedChanged);
            // 
            // numericUpDown_GradualTransitionOptimizationTime
            // 
            this.numericUpDown_GradualTransitionOptimizationTime.Location = new System.Drawing.Point(139, 73);
            this.numericUpDown_GradualTransitionOptimizationTime.Maximum = new decimal(new int[] { 129, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimizationTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimizationTime.Name = "numericUpDown_GradualTransitionOptimizationTime";
            this.numericUpDown_GradualTransitionOptimizationTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GradualTransitionOptimizationTime.TabIndex = 288;
            this.numericUpDown_GradualTransitionOptimizationTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimizationTime.ValueChanged += new System.EventHandler(this.numericUpDown_GradualTransitionOptimizationTime_ValueChanged);
            // 
            // label_LineBlanking
            // 
            this.label_LineBlanking.AutoEllipsis = true;
            this.label_LineBlanking.Location = new System.Drawing.Point(10, 101);
            this.label_LineBlanking.Name = "label_LineBlanking";
            this.label_LineBlanking.Size = new System.Drawing.Size(124, 20);
            this.label_LineBlanking.TabIndex = 287;
            this.label_LineBlanking.Text = "行消隐时间：";
            this.label_LineBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(138, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // label_GradualTransitionOptimizationTime
            // 
            this.label_GradualTransitionOptimizationTime.AutoEllipsis = true;
            this.label_GradualTransitionOptimizationTime.Location = new System.Drawing.Point(10, 73);
            this.label_GradualTransitionOptimizationTime.Name = "label_GradualTransitionOptimizationTime";
            this.label_GradualTransitionOptimizationTime.Size = new System.Drawing.Size(124, 20);
            this.label_GradualTransitionOptimizationTime.TabIndex = 286;
            this.label_GradualTransitionOptimizationTime.Text = "渐变过渡优化时间：";
            this.label_GradualTransitionOptimizationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(227, 17);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(73, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(124, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(9, 45);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(124, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(136, 187);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new System.Drawing.Point(9, 181);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(124, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Phase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(317, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(325, 100);
            this.groupBox_DataClock.TabIndex = 159;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(205, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(115, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(207, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(115, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(6, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new System.Drawing.Point(6, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(6, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipMBI5850B
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI5850B";
            this.Size = new System.Drawing.Size(652, 260);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationTime)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds designer components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private ComboBoxWithTooltip comboBox_Occupy;
        private ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.NumericUpDown numericUpDown_N;
        private System.Windows.Forms.NumericUpDown numericUpDown_M;
        private System.Windows.Forms.Label label_nDVI;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlanking;
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimizationTime;
        private System.Windows.Forms.Label label_LineBlanking;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineOccation;
        private ComboBoxWithTooltip comboBoxWithTooltip_nDiv;
        private ComboBoxWithTooltip comboBoxWithTooltip_Div;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayDepth;
        private System.Windows.Forms.Label label_ExcessiveTimeValue;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.Label label_LineOccationNS;
        private System.Windows.Forms.Label label_lineCP;
        private System.Windows.Forms.CheckBox checkBox_grayBetter;
        /// <summary>
        /// Shows the enhanced gray depth in place of numericUpDown_GrayDepth, at the same position,
        /// while checkBox_grayBetter is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GrayBetter;

        /// <summary>
        /// Static, so every instance of this control shares one table, and each
        /// InitDataClockControl call clears and refills it. Each entry pairs a unit cycle (Value)
        /// with its displayed frequency (UIValue).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        
        #endregion
    }
}
