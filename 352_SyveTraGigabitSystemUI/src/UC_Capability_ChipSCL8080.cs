/*
 * Provides the capability settings panel for the SCL8080 driver chip. It copies values between its
 * input controls and a ScanBoardProperty, and shows derived figures such as refresh rate,
 * grayscale and brightness efficiency. The host must assign ScanBdProperty before SenderProperty
 * for derived values to appear, because UpdateCapability needs both. UpdateParameters first
 * rebuilds control ranges and item lists (Init*) and then loads the stored values (Update*).
 * Control events call the matching Save* method to write the value back, then UpdateCapability to
 * recompute through _chipInfo.ScanBdCap and raise CapValueChanged. SetValidateControl and
 * SetParametesValid mark values that fall outside their allowed ranges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipSCL8080 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 变量 ******************************************************
        /// <summary>
        /// Owns the chip-specific capability calculator; created once in the constructor and never
        /// replaced, so ScanBdCapability always returns the same ScanBdCap instance.
        /// </summary>
        private ChipSCL8080Info _chipInfo = null;
        /// <summary>
        /// Raised by UpdateCapability after ScanBdCap has been recomputed and before the grayscale,
        /// efficiency and refresh-rate displays are refilled.
        /// </summary>
        public event System.EventHandler CapValueChanged = null;
        /// <summary>
        /// Only ever assigned 1, by SavePatrNumPerRef.
        /// </summary>
        private int REFRESH_MULTIPLY = 1;

        /// <summary>
        /// The scan-board settings this control edits in place; every Save* method writes straight
        /// into this object.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate for UpdateCapability; while it is null, no capability recomputation
        /// or derived display takes place.
        /// </summary>
        private Common.SenderProperty _senderProperty = null;

        // 移位时钟映射关系表
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();


        /// <summary>
        /// Only its Clock is read, in UpdateShiftClock, to show a frequency when DclkUnitCycle is
        /// not one of the listed divider values.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// True while Update* methods set control text from stored values, so SaveShiftClock,
        /// SaveOccupy and SavePhase return early instead of writing the same values back; the
        /// numeric-box Save methods do not check it.
        /// </summary>
        private bool _bInitControl = false;
        #endregion

        #region 属性 ******************************************************

        /// <summary>
        /// Reads through _chipInfo, so it is available right after construction, before any
        /// property has been assigned.
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }



        /// <summary>
        /// Dereferences the assigned value at once, so null is not accepted.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // Creates the chip's auto-refresh parameters only when absent, seeding them from
                // the property's chip data; an existing object is kept as is.
                if (_scanBdProperty.ChipAutoAdjustRefreshRateParam == null)
                {
                    _scanBdProperty.ChipAutoAdjustRefreshRateParam = new ChipSCL8080AutoRefreshRataParam();
                    _scanBdProperty.ChipAutoAdjustRefreshRateParam.InitialRefrehRateParam(_scanBdProperty.ChipPropey);
                }
                // Rebuilds all controls from the new property before recomputing the capability.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base class flag; InitClockControl
        /// reads it to raise the minimum DCLK divider.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// Write-only; the value is read on the next UpdateShiftClock, not when it is assigned.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Rebuilds the controls as well, because the sender's field rate feeds the refresh-rate
        /// display.
        /// </summary>
        public Common.SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 参数有效性判断
        /// </summary>
        public bool IsParametersValidate
        {
            // Delegates to the base class check, which covers the validity states recorded through
            // SetParametesValid.
            get
            {
                return IsAllParasValid();
            }
        }
        #endregion

        #region 构造

        /// <summary>
        /// InitializeComponent must run first so the controls exist; ChipType is set before any
        /// property assignment triggers UpdateParameters.
        /// </summary>
        public UC_Capability_ChipSCL8080()
        {
            InitializeComponent();

            ChipType = ChipType.NovaChipSCL8080;
            _chipInfo = new ChipSCL8080Info();
        }
        #endregion

        #region 界面显示更新

        /// <summary>
        /// 更新界面控件显示参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The Init* calls must precede the Update* calls: UpdateShiftClock searches the
            // divider table that InitClockControl fills, and UpdatePhaseControl relies on the
            // phase list that InitPhaseControl builds.
            InitGrayControl();
            InitClockControl();
            InitPhaseControl();
            InitLinkBlankControl();
            // InitLinkBlankControl forces blank, end-point and row-change values that the later
            // UpdateLineBlank, UpdateCtrlEndPoint and UpdateRowChangePoint calls then validate.
            InitPartNumPerRef();
            // Unlike the other Init methods, InitICNumberControl reads _scanBdProperty without a
            // null check.
            InitICNumberControl();

            GetGrayBitsAndModeFromSubFiled();
            UpdatePatrNumPerRef();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateGrayConrol();
            UpdateOccupy();
            // Runs after the generic updates, so it decides the final visibility of the end-point
            // and row-change controls.
            Update9739DecodeUIShow();
            UpdateCapability();
        }

        /// <summary>
        /// 更新9739译码的界面显示
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // Serial 9X decoding swaps the afterglow end-point and row-change controls for the
            // panel holding line-blank voltage and the two start-scan values.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL_DECODE_9X)
            {
                panel_9739Decode.Visible = true;
                //24	余辉结束时刻
                label_ctrlEndPoint.Visible = false;
                numericUpDown_ctrlEndPoint.Visible = false;
                label_ctrlEndPointMax.Visible = false;
                //28	换行时刻
                label_lineCP50.Visible = false;
                numericUpDown_lineOccation.Visible = false;
                label_lineCPCount50.Visible = false;
                // Out-of-range stored values are not rejected here; the control falls back to its
                // Minimum instead. For example, StartScan1 = 40 exceeds the maximum of 31, so the
                // control shows 0, the NumericUpDown default minimum.
                if (_scanBdProperty.LineBlankVoltage >= numericUpDown_LineBlankVoltage.Minimum && _scanBdProperty.LineBlankVoltage <= numericUpDown_LineBlankVoltage.Maximum)
                    numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                else
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                if (_scanBdProperty.StartScan1 >= numericUpDown_StartScan1.Minimum && _scanBdProperty.StartScan1 <= numericUpDown_StartScan1.Maximum)
                    numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                else
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                if (_scanBdProperty.StartScan2 >= numericUpDown_StartScan2.Minimum && _scanBdProperty.StartScan2 <= numericUpDown_StartScan2.Maximum)
                    numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                else
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
            }
            else
            {
                panel_9739Decode.Visible = false;
                //24	余辉结束时刻
                label_ctrlEndPoint.Visible = true;
                numericUpDown_ctrlEndPoint.Visible = true;
                label_ctrlEndPointMax.Visible = true;
                //28	换行时刻
                label_lineCP50.Visible = true;
                numericUpDown_lineOccation.Visible = true;
                label_lineCPCount50.Visible = true;
            }
        }

        /// <summary>
        /// 更新界面控件定义参数范围
        /// </summary>
        public virtual void UpdateCapability()
        {
            // 更新界面显示的数字显示
            this.UpdateNumberUpDownText();
            // 更新参数
            if (_scanBdProperty != null && _senderProperty != null)
            {
                try
                {
                    // Recomputes the capability from the current scan-board settings and field
                    // rate; everything below reads the results.
                    _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);


                    if (CapValueChanged != null)
                    {
                        CapValueChanged(this, new EventArgs());
                    }

                    // 填充灰度级
                    string strGrayScale = GrayScaleToString();
                    numTextBox_GrayScale.Text = strGrayScale;

                    //填充亮度有效率
                    float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency <= 0 ? 0 : _chipInfo.ScanBdCap.BrightEfficiency;
                    // Negative efficiency is shown as zero; for example, 0.8567 becomes "85.67%".
                    label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

                    // 扫描频率/GCLK频率 = 125ns/checkNum/clockunit
                    int gclkRate = Convert.ToInt32(125 / _scanBdProperty.GCLKRate * 1000000 / 1024);

                    //单级换行扫描需要除以一个水平倍乘
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.NovaChipD3)
                    {
                        // For the D3 driver chip, the rate is instead derived from the DCLK
                        // divider and divided by the module's scan type value.
                        gclkRate = Convert.ToInt32(125.0f / _scanBdProperty.DclkUnitCycle * 4 * 1000000 / 2052 / (byte)_scanBdProperty.StandardLedModuleProp.ScanType);
                    }

                    // Integer division rounds the rate down to a whole multiple of the field rate:
                    // 3850 with FieldRate 60 gives 3850 / 60 = 64, then 64 * 60 = 3840. A zero
                    // field rate throws here, and the catch below silently skips the remaining
                    // display updates.
                    string strRefreshRate = (gclkRate / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    numTextBox_RefreshRate.Text = strRefreshRate;
                    // Shows the line blank length in microseconds, GCLKRate × BlankUnitNumPerScan
                    // × 8 / 1000, rounded to two decimals.
                    label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000).ToString("f2") + "us)";
                }
                catch
                {
                }
            }
        }
        #region 界面数字显示临时解决方法
        /// <summary>
        /// 更新NumericUpDown显示的数字，临时解决界面显示问题
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            // Walks only direct children of this control, so the NumericUpDowns inside
            // panel_9739Decode are not refreshed.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                NumericUpDown numUpDown = this.Controls[i] as NumericUpDown;
                if (numUpDown != null)
                {
                    // Rewrites Text from Value so the displayed number matches the stored value.
                    numUpDown.Text = numUpDown.Value.ToString();
                }
            }
        }
        #endregion


        /// <summary>
        /// In 18-bit mode the box shows GrayDepth plus 2 (a depth of 14 shows "16Bit"); otherwise
        /// it shows the calculated grayscale string.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2) + "Bit";
                }
                else
                {
                    numTextBox_GrayScale.Text = GrayScaleToString();
                }
            }
        }


        private void InitICNumberControl()
        {
            bool isValidate = false;
            // Allowed range is 1 to 32; a stored value outside that widens the control's range and
            // marks it invalid instead of being clamped.
            SetValidateControl(numericUpDown_IcNumber, 1, 32, _scanBdProperty.ICNumber, ref isValidate);
            SetParametesValid(SBCapNameType.ICNumber, numericUpDown_IcNumber, isValidate);
        }

        /// <summary>
        /// 初始化灰度级控灰度模式
        /// </summary>
        private void InitGrayControl()
        {
            // Placeholder only; UpdateGrayConrol replaces it with the calculated value later in
            // UpdateParameters.
            numTextBox_GrayScale.Text = "65535";
        }

        /// <summary>
        /// 初始化移位时钟控件
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Divider range 4 to 64. The D3 chip raises the minimum to 10, and any other chip
                // with the D signal raises it to 6.
                byte minShiftClock = 4;
                byte maxShiftClock = 0x40;

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.NovaChipD3)
                {
                    minShiftClock = 10;
                }
                else
                {
                    if (IsUseDSignal)
                    {
                        minShiftClock = 6;
                    }
                }

                // The table is static and shared by every instance of this control, so each
                // rebuild here replaces it for all of them.
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Walks from the largest divider down, so the list runs from the lowest frequency
                // to the highest.
                for (int i = maxShiftClock; i >= minShiftClock; --i)
                {
                    // Frequency in MHz is 125 divided by the divider; for example, a divider of 10
                    // gives 12.5.
                    float value = 125.0f / i;
                    string strValue = value.ToString("f1");
                    // Dividers whose rounded text collides are dropped, keeping the first (larger)
                    // divider: 125/64 = 1.95 and 125/63 = 1.98 both show "2.0", so 63 gets no
                    // entry.
                    if (!comboBox_ShiftClock.Items.Contains(strValue))
                    {
                        comboBox_ShiftClock.Items.Add(strValue);

                        ShiftClockMapTable table = new ShiftClockMapTable();
                        table.Value = (byte)i;
                        // UIValue is parsed from the same displayed string, so SaveShiftClock can
                        // match it exactly by float equality.
                        table.UIValue = float.Parse(strValue);
                        stc_ShiftClockUnitCycle.Add(table);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化DCLK相位参数控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                // Offers one phase per DCLK unit cycle, 0 through DclkUnitCycle − 1, so item index
                // equals phase value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化行消隐，控灭结束时刻，换行时刻，控制参数
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            bool isValidate = true;
            // These forced values overwrite whatever the property held: blank 5, afterglow end
            // point 4, row change point 3.
            _scanBdProperty.BlankUnitNumPerScan = 5;
            _scanBdProperty.CtrlEndPoint = 4;
            _scanBdProperty.RowChangePoint = 3;
            // 行消隐
            SetValidateBlinkTime(_scanBdProperty, 5, ref isValidate);
            // 余辉控制结束时刻
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValidate);
            // 换行时刻
            SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isValidate);

            _scanBdProperty.BlankUnitNumPerScan = 5;
            // The three timing controls are made read-only, so only the code above changes their
            // values.
            numericUpDown_lineBlank.Enabled = false;
            numericUpDown_lineOccation.Enabled = false;
            numericUpDown_ctrlEndPoint.Enabled = false;
        }

        /// <summary>
        /// 初始化屏体的分割数
        /// </summary>
        private void InitPartNumPerRef()
        {
            // The subdivision count is fixed at 1 and cannot be edited.
            numTextBox_partNumPerRef.Enabled = false;
            numTextBox_partNumPerRef.Text = "1";
        }


        #region 界面显示更新

        /// <summary>
        /// 更新移位时钟频率
        /// </summary>
        private void UpdateShiftClock()
        {
            // Suppresses SaveShiftClock while the combo box text is set from the stored divider.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Matches the stored divider against the table that InitClockControl built.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        //计算DCLK频率所用的周期个数来源于参数	*4，4表示一共时钟分频到GCLK一共需要4分频
                        this.numTextBox_dclkToGclk.Text = (stc_ShiftClockUnitCycle[i].UIValue * 4).ToString("f1");
                        isFind = true;
                        break;
                    }
                }

                try
                {
                    // A divider that is not listed, such as one dropped as a duplicate or outside
                    // the range, is still shown as a frequency but marked invalid.
                    if (!isFind) // 特殊值时
                    {
                        float shiftClockFre = 12.5f;
                        // A zero divider keeps the 12.5 default rather than dividing by zero.
                        if (_scanBdProperty.DclkUnitCycle > 0)
                        {
                            // Uses the externally supplied clock, not the fixed 125, for the
                            // unlisted case.
                            shiftClockFre = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                        }
                        comboBox_ShiftClock.Text = shiftClockFre.ToString("f1");

                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch
                {
                    Debug.WriteLine("参数计算异常");
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新相位参数
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();
                // Valid phases run from 0 to DclkUnitCycle − 1, matching the items that
                // InitPhaseControl builds.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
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
                int duty = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = duty.ToString();
                // The valid duty range is 25 to 75 inclusive, the same as the Validating handler
                // and SaveOccupy.
                if (duty > 75 || duty < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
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
            string strGrayScale = GrayScaleToString();
            numTextBox_GrayScale.Text = strGrayScale;
            _bInitControl = false;
        }

        /// <summary>
        /// 将灰度控制参数转换位字符串
        /// </summary>
        private string GrayScaleToString()
        {
            string strBitsofGray = string.Empty;
            // Looks up the localized suffix in the base class language table, with a built-in
            // fallback when the key is missing.
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out strBitsofGray))
            {
                strBitsofGray = "位灰度";
            }

            string strGrayScale = string.Empty;
            int gclkNumPerRef = _chipInfo.ScanBdCap.GclkNumPerRef;
            // Converts the capability's GCLK count per refresh into a grayscale number using the
            // current scan-board settings; it therefore needs ScanBdCap to be current.
            int grayScale = _chipInfo.CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, gclkNumPerRef);

            strGrayScale = grayScale.ToString();
            strGrayScale += strBitsofGray;

            return strGrayScale;
        }

        /// <summary>
        /// 更新屏体驱动次数
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // SubFields ends up as 1 for every scan type, and the box stays disabled.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_NORMAL)
            {
                _scanBdProperty.SubFields = 1;
                numTextBox_partNumPerRef.Enabled = false;
            }
            else
            {
                _scanBdProperty.SubFields = 1;
                numTextBox_partNumPerRef.Enabled = false;
            }

            numTextBox_partNumPerRef.Text = _scanBdProperty.SubFields.ToString();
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

            // Normal scan and the D3 chip always use a blank of 5 units; other cases keep the
            // stored value and only validate it.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_NORMAL || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.NovaChipD3)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValidate = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.LineBlank, numericUpDown_lineBlank, isValidate);
        }

        /// <summary>
        /// 更新换行时刻
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Normal-scan modules skip the row change check and keep the control's current range.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_NORMAL)
            {
                return;
            }

            bool isValidate = true;
            // Row change must come before the afterglow end point: range 0..CtrlEndPoint − 1, so
            // an end point of 4 allows 0 to 3.
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
            SetParametesValid(SBCapNameType.LineOccation, numericUpDown_lineOccation, isValidate);
        }

        /// <summary>
        /// 更新余辉控制结束时刻参数
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_NORMAL)
            {
                return;
            }
            bool isValidate = true;
            // End point must lie inside the line blank: range 1..BlankUnitNumPerScan − 1, so a
            // blank of 10 allows 1 to 9.
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.LampPoint, numericUpDown_ctrlEndPoint, isValidate);
        }


        /// <summary>
        /// 更新控制参数
        /// </summary>
        private void UpdateOccupy()
        {
        }
        #endregion

        /// <summary>
        /// 将组成子场参数转换位灰度参数
        /// </summary>
        private void GetGrayBitsAndModeFromSubFiled()
        {
            if (_scanBdProperty != null && _scanBdProperty.SubFieldPart != null)
            {
                // Sums the subfield parts into a local total.
                int checkSum = 0;
                for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
                {
                    checkSum += _scanBdProperty.SubFieldPart[i];
                }
            }
        }

        /// <summary>
        /// 判断blinkTime有效性
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // The default minimum blank is 5; serial-decode types take theirs from the scan type
            // and repeat count.
            int minBlinkTime = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                minBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            // The upper bound is fixed at 300, matching the designer's Maximum.
            SetValidateControl(numericUpDown_lineBlank, minBlinkTime, 300, blankTime, ref isValid);
        }

        #endregion

        #region 界面事件响应

        private void UC_Capability_DriverChip5036_Load(object sender, EventArgs e)
        {

        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int occupy;
            // Cancelling keeps focus on the combo box until the text is a whole number between 25
            // and 75.
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                e.Cancel = true;

                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                {
                    str = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                   str, "",
                   MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;

                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                {
                    str = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                   str, "",
                   MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Passes null arguments so typed text goes through the same save-and-recalculate path
            // as a list selection.
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            this.UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void numTextBox_partNumPerRef_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }
        #endregion

        #region 界面保存参数
        /// <summary>
        /// 保存界面控件参数到属性中
        /// </summary>
        public void SaveParameter()
        {
            // Writes every editable control back into the property; each Save method applies its
            // own null checks and range adjustments.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            // Unlike the others, this line does not guard against a null _scanBdProperty.
            _scanBdProperty.ICNumber = (byte)numericUpDown_IcNumber.Value;
        }

        /// <summary>
        /// 保存移位时钟参数
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // Nothing is selected, which happens right after the item list is rebuilt, so
                // there is nothing to save.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    // Parses the text shown in the combo box; this is the table's own formatting,
                    // so the equality lookup below finds its entry.
                    float uiValue = float.Parse(comboBox_ShiftClock.Text);

                    // 怪异写法，switch匹配值要为const值
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            //计算DCLK频率所用的周期个数来源于参数	*4，4表示一共时钟分频到GCLK一共需要4分频
                            this.numTextBox_dclkToGclk.Text = (stc_ShiftClockUnitCycle[i].UIValue * 4).ToString("f1");
                            break;
                        }
                    }

                    // 保存原始相位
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
                    // Setting SelectedIndex above raises the phase combo box's own event, which
                    // saves and recalculates as well.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                // Any parse or lookup failure marks the clock invalid and shows the exception
                // message instead of propagating it.
                SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float occupy;
                // Text that does not parse leaves the property unchanged; the Validating handler
                // reports that case to the user.
                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    if (occupy > 75 || occupy < 25)
                    {
                        // An out-of-range duty is saved as the nearest bound and the combo box is marked invalid,
                        // rather than the input being rejected.
                        occupy = occupy > 75 ? 75 : 25;
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                    }
                }
                else
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)occupy;
                    // DCLK high time in unit cycles is the duty share of the divider, rounded: 50%
                    // of 10 cycles gives 5.
                    byte dclkHigh = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0F);
                    // Capped at one below the divider so at least one low cycle remains: 75% of 4
                    // gives 3, and min(3, 3) = 3.
                    dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = dclkHigh;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SavePhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The subdivision count is fixed at 1 regardless of the text box.
            int refreshMultiply = 1;

            REFRESH_MULTIPLY = refreshMultiply;

            _scanBdProperty.SubFields = (byte)(refreshMultiply);
            //扫描方式，9739无效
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

        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Saved before the decode check so 9X-decoded modules still store the blank value.
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            // 9X decoding hides the end-point and row-change controls, so their ranges are not
            // recomputed.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL_DECODE_9X)
            {
                return;
            }
            // 更新行消隐可控制值 = (0~正常行消隐 - 1)
            label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";

            bool isValidate = false;
            // Changing the blank changes the end point's upper bound; an end point now out of
            // range widens the control and is shown red rather than being altered.
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.LampPoint, numericUpDown_ctrlEndPoint, isValidate);
        }

        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            // Negative input is clamped to 0 in both the control and the property.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL_DECODE_9X)
            {
                return;
            }

            bool isValidate = false;
            // Checks the row change against the current afterglow end point.
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
            SetParametesValid(SBCapNameType.LineOccation, numericUpDown_lineOccation, isValidate);
        }

        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Stored before the 9X check, as in SaveLineBlank.
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL_DECODE_9X)
            {
                return;
            }

            // 更新换行时刻可控制值 = (0~余辉控制结束时刻 - 1)
            label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";

            bool isValidate = false;
            // The end point itself and the row change range that depends on it are checked again;
            // each SetValidateControl call resets isValidate, so reusing the variable is fine.
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.LampPoint, numericUpDown_ctrlEndPoint, isValidate);

            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
            SetParametesValid(SBCapNameType.LineOccation, numericUpDown_lineOccation, isValidate);
        }

        /// <summary>
        /// 单参数有效性处理
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Non-NumericUpDown controls are left unchanged and always reported as valid.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool bSetColor = false;
                NumericUpDown numUpDown = (NumericUpDown)ctrl;
                // An out-of-range value is never clamped. The violated bound is moved to the
                // value, so assigning Value cannot throw, and the text turns red: min 1, max 4,
                // value 6 gives Maximum 6 and invalid.
                if (realValue > maxValue)
                {
                    numUpDown.Maximum = realValue;
                    bSetColor = true;
                }
                else if (realValue < minValue)
                {
                    numUpDown.Minimum = realValue;
                    bSetColor = true;
                }
                else
                {
                    // For an in-range value both bounds are restored to the nominal range, undoing
                    // any earlier widening.
                    numUpDown.Maximum = maxValue;
                    numUpDown.Minimum = minValue;
                }

                if (bSetColor)
                {
                    numUpDown.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numUpDown.ForeColor = Color.Black;
                }
                // When the value differs from the current one, assigning it raises ValueChanged,
                // which runs that control's Save handler and UpdateCapability.
                numUpDown.Value = realValue;
            }
        }

        #endregion

        #region 界面事件处理
        private void label_blankTimeUnit_Click(object sender, EventArgs e)
        {

        }

        private void numericUpDown_IcNumber_ValueChanged(object sender, EventArgs e)
        {
            bool isValidate = true;
            // Stored as a byte and then checked against 1 to 32; this handler reads
            // _scanBdProperty without a null check.
            _scanBdProperty.ICNumber = (byte)numericUpDown_IcNumber.Value;
            SetValidateControl(numericUpDown_IcNumber, 1, 32, _scanBdProperty.ICNumber, ref isValidate);
            SetParametesValid(SBCapNameType.ICNumber, numericUpDown_IcNumber, isValidate);
        }

        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            // The 9X decode values are only stored here; no recalculation or CapValueChanged
            // follows.
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }

        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }
        #endregion
    }
}
