/*
 * Edits the driver-chip timing parameters of one scan board and shows values derived from them.
 * Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which rebuilds the option
 * lists and then pushes the stored values into the controls. Change handlers write edited values
 * straight back into the shared _scanBdProperty and call UpdateCapability, which recalculates
 * _chipInfo.ScanBdCap, raises CapValueChanged and refreshes the derived labels. While the Update
 * methods fill controls they set _bInitControl, so save paths that test it do not write back. Two
 * static lists map the frequency text in the DCLK and GCLK combo boxes to the cycle counts that
 * are stored in the property.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// UC_Capability_DriverChip5759 的摘要说明
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChip5759 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Capability object owned by _chipInfo. Its figures are recalculated only inside
        /// UpdateCapability, so read it after a property assignment or a control change.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Holds the scan-board property object by reference. Every save path and handler writes
        /// into this same object, so the caller sees edits without an explicit save.
        /// UpdateParameters already ends with UpdateCapability, so one assignment recalculates the
        /// capability twice.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// Null until assigned. Nearly every Init, Update and Save method returns early or skips
        /// its body while it is null.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Write-only. It is read only in UpdateShiftClock, when the stored DCLK cycle count
        /// matches no list entry.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Supplies FieldRate to UpdateCapability. Like ScanBdProperty, assigning it rebuilds every
        /// control and recalculates. UpdateCapability does nothing until both properties are
        /// non-null.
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
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 是否所有参数都有效
        /// </summary>
        public bool IsParametersValidate
        {
            // Evaluated on each read through IsAllParasValid, so it reflects the control states at
            // that moment.
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Explicit interface member forwarding to the base flag. InitClockControl reads this flag
        /// to raise the lowest DCLK cycle count from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// Raised by UpdateCapability right after the capability is recalculated. That happens only
        /// when both properties are set.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Maps each DCLK combo entry (UIValue, the parsed display text) to the cycle count stored
        /// in DclkUnitCycle (Value). Items and map entries are appended together, so combo index k
        /// and list index k describe the same choice. The list is static, so every instance of this
        /// control shares it, and the latest InitClockControl call on any instance decides its
        /// contents.
        /// </summary>
        private static System.Collections.Generic.List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new System.Collections.Generic.List<ShiftClockMapTable>();
        /// <summary>
        /// Same pairing as the DCLK map, for comboBox_gclkFreq and GCLKRate. It is filled by
        /// InitGclkClockControl and shared across instances.
        /// </summary>
        private static System.Collections.Generic.List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new System.Collections.Generic.List<ShiftClockMapTable>();
        /// <summary>
        /// Created once in the constructor. SaveGrayScale and UpdateCapability cast its ScanBdCap
        /// to ChipMBI5759ScannerCapability to read GrayDepth.
        /// </summary>
        private ChipMBI5759Info _chipInfo = null;

        /// <summary>
        /// 是否处于初始化控件过程中(在此过程中，下拉框、value等控件变化不作处理)
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// The chip info and ChipType are set after InitializeComponent. No property data exists
        /// yet, so every control keeps its designer value until ScanBdProperty is assigned.
        /// </summary>
        public UC_Capability_DriverChip5759()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_MBI5759;
            _chipInfo = new ChipMBI5759Info();

            DoubleBuffered = true; //设置本窗体
        }

        #region 初始化结键盘
        /// <summary>
        /// 初始化结键盘
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Build lists before selecting values. UpdateShiftClock searches the map that
            // InitClockControl fills, and UpdatePhaseControl picks from the items InitPhaseControl
            // creates for the current DclkUnitCycle. InitLinkBlankControl sets the ctrlEndPoint
            // maximum that UpdateCtrlEndPoint validates against. InitGclkClockControl selects an
            // entry while _bInitControl is false, so its change handler saves GCLKRate and
            // recalculates immediately.
            InitClockControl();
            InitGclkClockControl();
            InitPhaseControl();
            InitLinkBlankControl();
            InitPartNumPerRef();

            // Each Update method copies stored values into controls. Value writes that change a
            // control raise its handler, which may write the value back into _scanBdProperty,
            // clamped to the control's range. The methods that set _bInitControl stop those
            // handlers from saving. The others do not.
            UpdateGrayConrol();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateGclk();
            UpdatePatrNumPerRef();
            // Initia9348ChipExtend runs after InitLinkBlankControl, so it decides the final
            // Enabled state of lineOccation and ctrlEndPoint. For example, a VirtualCommon board
            // whose chip is not MBI9348 or MBI5366 is disabled first and then enabled again.
            Initia5353ChipExtend();
            Initia9348ChipExtend();
            UpdateDHT();
            UpdateLowAshCompensation();
            Update9739DecodeUIShow();

            // The final recalculation, after every control and stored value has settled.
            UpdateCapability();
        }

        public void Updata18BitModel()
        {
        }
        #endregion

        #region 刷新MBI5359显示
        /// <summary>
        /// 刷新显示
        /// </summary>
        public virtual void UpdateCapability()
        {
            // No recalculation and no CapValueChanged until both the scan-board and sender
            // properties exist.
            if (_scanBdProperty == null || _senderProperty == null)
                return;

            // Must run before any read of BrightEfficiency or GrayDepth below, because they come
            // from this recalculation.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            if (CapValueChanged != null)
            {
                // Handlers run before the labels below are rewritten. They see the new capability
                // values while the labels still show the old ones.
                CapValueChanged(this, new EventArgs());
            }

            //亮度有效率
            float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
            // A negative efficiency is shown as 0. For example, 0.8734 becomes "87.34%". The
            // refresh rate that follows is RefNumPerVs times FieldRate, truncated to int (32 × 60
            // gives "1920"). When that text changes, its TextChanged handler calls
            // UpdateCapability again. The blank-time label is GCLKRate × BlankUnitNumPerScan × 8 /
            // 1000 with two decimals. GCLKRate 10 and 10 blank units give "(=0.80us)", replacing
            // the designer text "ms".
            label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

            //刷新频率
            numTextBox_RefreshRate.Text = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();

            //消隐时间
            label_blankTimeUnit.Text =
                "(=" + (_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";

            // Throws InvalidCastException if ScanBdCap is not a ChipMBI5759ScannerCapability. A
            // depth of 16 is shown as "16Bit".
            numTextBox_GrayScale.Text = string.Format("{0}Bit", ((ChipMBI5759ScannerCapability)_chipInfo.ScanBdCap).GrayDepth);
        }
        #endregion

        /// <summary>
        /// 根据当前的译码方式，显示相应的ui属性
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // The extra panel is shown only for the MBI9739_2 decode type. It is moved 20 pixels
            // below label_ctrlEndPoint, over the area used by the row-change controls.
            if (_scanBdProperty != null &&
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.MBI9739_2)
            {
                panel_9739Decode.Visible = true;
                panel_9739Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);

                // Each wrapper clamps to its control's range. A value change raises the control's
                // ValueChanged handler, which writes the clamped value back. For example, a stored
                // LineBlankVoltage of 12 shows as 10, and the property becomes 10.
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
                NumericUpDown_StartScan3Value = _scanBdProperty.StartScan3;
                NumericUpDown_StartScan4Value = _scanBdProperty.StartScan4;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        #region 9739译码扩展属性
        /// <summary>
        /// The getter truncates the decimal Value to byte. The setter returns without touching the
        /// control when the value is unchanged, so no ValueChanged fires. Otherwise it clamps into
        /// Minimum..Maximum before assigning, so the assignment cannot throw. With the designer
        /// Minimum of 0, the lower branch matters only if Minimum is raised.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get { return (byte)numericUpDown_LineBlankVoltage.Value; }
            set
            {
                if (value == numericUpDown_LineBlankVoltage.Value)
                    return;
                if (value > numericUpDown_LineBlankVoltage.Maximum)
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Maximum;
                else if (value < numericUpDown_LineBlankVoltage.Minimum)
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                else
                    numericUpDown_LineBlankVoltage.Value = value;
            }
        }
        /// <summary>
        /// Same clamp-and-assign pattern. The designer range here is 0..31, so 40 becomes 31.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get { return (byte)numericUpDown_StartScan1.Value; }
            set
            {
                if (value == numericUpDown_StartScan1.Value)
                    return;
                if (value > numericUpDown_StartScan1.Maximum)
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Maximum;
                else if (value < numericUpDown_StartScan1.Minimum)
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                else
                    numericUpDown_StartScan1.Value = value;
            }
        }
        /// <summary>
        /// Same pattern, with a designer range of 0..31.
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get { return (byte)numericUpDown_StartScan2.Value; }
            set
            {
                if (value == numericUpDown_StartScan2.Value)
                    return;
                if (value > numericUpDown_StartScan2.Maximum)
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Maximum;
                else if (value < numericUpDown_StartScan2.Minimum)
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                else
                    numericUpDown_StartScan2.Value = value;
            }
        }
        /// <summary>
        /// Same pattern, with a designer range of 0..63.
        /// </summary>
        public byte NumericUpDown_StartScan3Value
        {
            get { return (byte)numericUpDown_StartScan3.Value; }
            set
            {
                if (value == numericUpDown_StartScan3.Value)
                    return;
                if (value > numericUpDown_StartScan3.Maximum)
                    numericUpDown_StartScan3.Value = numericUpDown_StartScan3.Maximum;
                else if (value < numericUpDown_StartScan3.Minimum)
                    numericUpDown_StartScan3.Value = numericUpDown_StartScan3.Minimum;
                else
                    numericUpDown_StartScan3.Value = value;
            }
        }
        /// <summary>
        /// Same pattern, with a designer range of 0..63.
        /// </summary>
        public byte NumericUpDown_StartScan4Value
        {
            get { return (byte)numericUpDown_StartScan4.Value; }
            set
            {
                if (value == numericUpDown_StartScan4.Value)
                    return;
                if (value > numericUpDown_StartScan4.Maximum)
                    numericUpDown_StartScan4.Value = numericUpDown_StartScan4.Maximum;
                else if (value < numericUpDown_StartScan4.Minimum)
                    numericUpDown_StartScan4.Value = numericUpDown_StartScan4.Minimum;
                else
                    numericUpDown_StartScan4.Value = value;
            }
        }

        #endregion

        /// <summary>
        /// 读取屏参属性
        /// </summary>
        private void Initia5353ChipExtend()
        {
            // Requires the property, its module properties and ChipPropey. Only ICN2037BM boards
            // show the GCLK multiplier box, and no code here hides it again.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp == null || null == _scanBdProperty.ChipPropey)
                return;

            // If ChipPropey is not a ChipMBI5759ExtendProperty, the as-cast gives null and the
            // call throws. Changing Checked raises checkBox_GclkMutiplier_CheckedChanged, which
            // stores the flag and runs UpdateParameters again. The nested pass sets the same
            // Checked value, so it does not recurse further.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICN2037BM)
            {
                //GCLK倍频属性
                checkBox_GclkMutiplier.Checked =
                    (_scanBdProperty.ChipPropey as ChipMBI5759ExtendProperty).GetGCLKMutiplierEnable();
                checkBox_GclkMutiplier.Visible = true;
            }
        }

        /// <summary>
        /// 9348模组换行用的是刷新频率  ID:84078
        /// </summary>
        private void Initia9348ChipExtend()
        {
            // Disables the row-change and afterglow-end controls for MBI9348 and MBI5366.
            // SaveRowChangePoint and SaveCtrlEndPoint also skip those chip types. With no
            // property, both controls are enabled.
            if (_scanBdProperty == null)
            {
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.MBI9348 //9348
                     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.MBI5366//5366BC
                )
            {
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
            }
        }

        #region ---- 初始化时钟Clock控件 --------------------------------------------------------
        /// <summary>
        /// 初始化时钟Clock控件
        /// </summary>
        private void InitClockControl()
        {
            // Builds the DCLK list from cycle count 64 down to the minimum, so the display values
            // rise. Each display value is 125 / i with one decimal: i = 64 gives 1.953, shown as
            // "2.0". The minimum is 4, or 6 with D signal, or 8 for Chip_ICN2053 and ICN2037BM.
            if (_scanBdProperty != null)
            {
                byte minUnitCycle = 4;
                byte maxUnitCycle = 64;

                if (IsUseDSignal)
                {
                    minUnitCycle = 6;
                }

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 /*2053chip*/
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICN2037BM) /*兼容联合型*/
                {
                    // For these two chips the stored Value is not i. It is 125 divided by twice
                    // the rounded display value, truncated to byte. For example, i = 64 gives
                    // "2.0", then 125 / 4.0 = 31.25, stored as 31. An entry is dropped when its
                    // byte is already present. i = 9 gives "13.9" and 4, so i = 8 ("15.6", also 4)
                    // is not listed.
                    minUnitCycle = 8;

                    //pdclk可以选择的UI覆盖区间[8,最大DCLK-1]
                    for (int i = maxUnitCycle; i >= minUnitCycle; --i)
                    {
                        float temp = 125f / i;
                        string strTemp = temp.ToString("f1"); //精确到小数点后俩位

                        byte sourceDClkValue = (byte)(125.0f / (Convert.ToDouble(strTemp) * 2));
                        bool isContainValue = false;
                        //对于2053/2053A,需要去除一些重复值等控制
                        foreach (ShiftClockMapTable variable in stc_ShiftClockUnitCycle)
                        {
                            if (variable.Value == sourceDClkValue)
                            {
                                isContainValue = true;
                                break;
                            }
                        }

                        //若值重复，则不显示该项
                        if (!isContainValue)
                        {
                            // The combo item and its map entry are added together to keep the
                            // index pairing that SaveShiftClock and UpdateShiftClock rely on.
                            comboBox_ShiftClock.Items.Add(strTemp);

                            ShiftClockMapTable stcItem = new ShiftClockMapTable();
                            stcItem.Value = sourceDClkValue;
                            stcItem.UIValue = float.Parse(strTemp);
                            stc_ShiftClockUnitCycle.Add(stcItem);
                        }
                    }
                }
                else
                {
                    // 针对“ID83302：2053A扫描板UI显示问题”，DClk频率的UI覆盖值逆序
                    for (int i = maxUnitCycle; i >= minUnitCycle; --i)
                    {
                        // Here the stored Value is the cycle count i itself. A repeated display
                        // text keeps only the first, larger i. Both 64 and 63 show "2.0", so only
                        // 64 is listed.
                        float temp = 125f / i;
                        string strTemp = temp.ToString("f1");
                        if (!comboBox_ShiftClock.Items.Contains(strTemp))
                        {
                            comboBox_ShiftClock.Items.Add(strTemp);
                            ShiftClockMapTable stcItem = new ShiftClockMapTable();
                            stcItem.Value = (byte)i;
                            stcItem.UIValue = float.Parse(strTemp);
                            stc_ShiftClockUnitCycle.Add(stcItem);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Only ICN2037BM gets sub-field choices. They are boxed ints 1 and 2, which SaveSubField
        /// unboxes with an int cast. For other chips the list stays as it was, empty by default,
        /// and the sub-field methods return early.
        /// </summary>
        private void InitPartNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICN2037BM)
            {
                comboBox_partNumPerRef.Items.Clear();
                comboBox_partNumPerRef.Items.Add(1);
                comboBox_partNumPerRef.Items.Add(2);
            }
        }

        /// <summary>
        /// Builds the GCLK list for cycle counts 32 down to 4, each shown as 125 / i with one
        /// decimal, and stores i itself. It then selects the entry whose i equals GCLKRate. If
        /// nothing matches, index 10 is kept, which is i = 22 ("5.7").
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minUnitCycle = 4/*小于4,GCLK输出很窄,无法触发D2S.*/;
                byte maxUnitCycle = 32;
                float temp;
                string strTemp;
                int nGclkIndex = 10;
                int nCount = 0;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = maxUnitCycle; i >= minUnitCycle; --i)
                {
                    temp = 125f / i;
                    strTemp = temp.ToString("f1"); //精确到小数点后俩位
                    if (!comboBox_gclkFreq.Items.Contains(strTemp))
                    {
                        comboBox_gclkFreq.Items.Add(strTemp);

                        ShiftClockMapTable stcItem = new ShiftClockMapTable();
                        stcItem.Value = (byte)i;
                        stcItem.UIValue = float.Parse(strTemp);
                        stc_GCLKlockUnitCycle.Add(stcItem);
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            nGclkIndex = nCount;
                        }
                    }
                    nCount++;
                }

                // Selecting an entry raises comboBox_gclkFreq_SelectedIndexChanged. When
                // _bInitControl is false, SaveGclkClock then writes that entry's i into GCLKRate.
                // An unmatched rate is therefore replaced by 22.
                if (comboBox_gclkFreq.Items.Count > nGclkIndex)
                {
                    comboBox_gclkFreq.SelectedIndex = nGclkIndex;
                }
            }
        }

        #region ---- 初始化相位phase控件 ----------------------------------------------------------
        /// <summary>
        /// 初始化相位Phase控件
        /// </summary>
        /// 
        private void InitPhaseControl()
        {
            // One item per phase, "0" up to DclkUnitCycle − 1, so a combo index equals the phase
            // value. SavePhase and SaveShiftClock store SelectedIndex directly. A cycle count of 4
            // gives items 0..3.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        #endregion

        #region ---- 初始化响应开始前后
        /// <summary>
        /// Sets the ranges and enabled state of the blanking, row-change and afterglow-end
        /// controls. VirtualCommon scan types get fixed values and locked controls. All other types
        /// are validated against their stored values.
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
                return;

            //特殊屏体无需LinkAesc2037 add 2014-06-14
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VirtualCommon)
            {
                bool isForSpecialScreen = true; //对于特殊屏体参数无效

                // VirtualCommon forces 5 blank units, end point 4 and row change 3. The control
                // writes below raise ValueChanged handlers that save these values back through
                // SaveLineBlank, SaveCtrlEndPoint and SaveRowChangePoint.
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                SetValidateBlinkTime(_scanBdProperty, 5, ref isForSpecialScreen);
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.MBI9739_2)
                {
                    // The end-point range 1..4 is applied before the row-change range 0..3,
                    // matching the rule that the row change lies below the end point. MBI9739_2
                    // boards skip both writes.
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isForSpecialScreen);
                    SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isForSpecialScreen);
                }
                // Re-applies 5 after the handlers raised by the control writes above have run.
                _scanBdProperty.BlankUnitNumPerScan = 5;

                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;

                if (_scanBdProperty != null)
                {
                    bool bTemp = false;
                    // Checks the stored blank count against the blanking control's range.
                    // Out-of-range counts widen the range and turn the text red, rather than being
                    // clamped.
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref bTemp);
                    SetParametesValid(SBCapNameType.NameType_BlankUnitNumPerScan, numericUpDown_lineBlank, bTemp);
                    // The end point must stay below the blank count. With 10 blank units the label
                    // reads "(1~9)" and Maximum becomes 9. A stored end point outside 1..9 is
                    // replaced by 9, and the resulting ValueChanged stores it through
                    // SaveCtrlEndPoint.
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    numericUpDown_ctrlEndPoint.Maximum = _scanBdProperty.BlankUnitNumPerScan - 1;

                    if (_scanBdProperty.CtrlEndPoint > numericUpDown_ctrlEndPoint.Maximum
                        || _scanBdProperty.CtrlEndPoint < numericUpDown_ctrlEndPoint.Minimum)
                    {
                        numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                    }
                    else
                    {
                        numericUpDown_ctrlEndPoint.Value = _scanBdProperty.CtrlEndPoint;
                    }

                    // Shows the row-change range from the end point, which the Value write above
                    // may have just updated. An end point of 7 gives "(0~6)".
                    label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                }
            }
        }
        #endregion
        #region MBI5359

        /// <summary>
        /// 更新DHT值
        /// </summary>
        private void UpdateDHT()
        {
            // The DHT controls are made visible even when no property is assigned.
            label_DHTValue.Visible = true;
            numericUpDown_DHT.Visible = true;
            label_DHT.Visible = true;
            if (_scanBdProperty == null)
                return;
            // DHT is clamped to the control range of 2 to 32. The Value write raises
            // numericUpDown_DHT_ValueChanged, which stores the value back; for MBI5252 the stored
            // value includes GCLKDuty, so it is taken off here.
            int dht = _scanBdProperty.MBI515xDhT;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                dht -= _scanBdProperty.GCLKDuty;
            }
            // For MBI5252 with a stored value of 40 and GCLKDuty 8, the control shows 32, and the
            // handler stores 32 + 8 = 40 again. For other chips, 40 is clamped to 32 and the
            // handler stores 32.
            if (dht < numericUpDown_DHT.Minimum)
            {
                numericUpDown_DHT.Value = numericUpDown_DHT.Minimum;
            }
            else if (dht > numericUpDown_DHT.Maximum)
            {
                numericUpDown_DHT.Value = numericUpDown_DHT.Maximum;
            }
            else
            {
                numericUpDown_DHT.Value = dht;
            }
            // Rebuilt from the control bounds, so it reads "(2~32)" with the designer range.
            label_DHTValue.Text = "(" + numericUpDown_DHT.Minimum.ToString() + "~" + numericUpDown_DHT.Maximum.ToString() + ")";
        }

        /// <summary>
        /// 更新低灰补偿
        /// </summary>
        private void UpdateLowAshCompensation()
        {
            // Both numeric controls have a designer minimum of 1. Writing 0 into Value would throw
            // ArgumentOutOfRangeException, so zero or negative stored values are raised to 1
            // first.
            if (_scanBdProperty == null)
                return;

            //补偿值不大于0时取1
            if (_scanBdProperty.LowAshCompensationOne <= 0)
            {
                _scanBdProperty.LowAshCompensationOne = 1;
            }
            if (_scanBdProperty.LowAshCompensationTwo <= 0)
            {
                _scanBdProperty.LowAshCompensationTwo = 1;
            }

            panel_LowAshCompensation.Visible = true;
            checkBox_IsOpenLowAshCompensation.Visible = true;
            label_LowAshCompensationOne.Visible = true;
            numericUpDown_LowAshCompensationOne.Visible = true;
            label10.Visible = true;
            label_LowAshCompensationTwo.Visible = true;
            numericUpDown_LowAshCompensationTwo.Visible = true;
            label11.Visible = true;

            // Setting Checked raises the CheckedChanged handler only when the state changes. The
            // Enabled branch below repeats its work for the case where no event fires.
            checkBox_IsOpenLowAshCompensation.Checked = _scanBdProperty.IsOpenLowAshCompensation;
            // A changed Value raises that control's ValueChanged handler, which stores the same
            // number back as a byte.
            numericUpDown_LowAshCompensationOne.Value = _scanBdProperty.LowAshCompensationOne;
            numericUpDown_LowAshCompensationTwo.Value = _scanBdProperty.LowAshCompensationTwo;

            if (checkBox_IsOpenLowAshCompensation.Checked)
            {
                numericUpDown_LowAshCompensationOne.Enabled = true;
                numericUpDown_LowAshCompensationTwo.Enabled = true;
            }
            else
            {
                numericUpDown_LowAshCompensationOne.Enabled = false;
                numericUpDown_LowAshCompensationTwo.Enabled = false;
            }
        }
        #endregion

        #region ---- 刷新视觉频 numTextBox_RefreshRate 显示 --------------------------------------


        /// <summary>
        /// 刷新视觉频
        /// </summary>
        private void UpdateRefreshRate()
        {
            // Sets _bInitControl around its body. The displayed refresh rate itself is written by
            // UpdateCapability.
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool isAllValid = true;
                if (isAllValid)
                {
                    isAllValid = (_scanBdProperty.StandardLedModuleProp.ScanType != ScanType.VirtualCommon);
                }
            }
            _bInitControl = false;
        }

        #endregion

        #region ---+ 刷新pdclk频率 comboBox_ShiftClock ---------------
        /// <summary>
        /// 刷新shiftClock
        /// </summary>
        private void UpdateShiftClock()
        {
            // _bInitControl is set, so selecting an item through the Text write does not run
            // SaveShiftClock. The combo text is found by matching DclkUnitCycle against the stored
            // Value of each map entry. For Chip_ICN2053 and ICN2037BM, that stored Value is the
            // halved byte rather than the cycle count.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isDefined = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isDefined = true;
                        break;
                    }
                }

                if (!isDefined)
                {
                    // No entry matches, so the text is computed from the clock and cycle count,
                    // and the field is flagged invalid. A clock of 125 and 3 cycles give "41.7".
                    float temp = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = temp.ToString("f1");
                    SetParametesValid(SBCapNameType.NameType_DCLKFrequency, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.NameType_DCLKFrequency, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        /// <summary>
        /// Selects the sub-field count read from the chip extension, or 1 if there is none. pat is
        /// an int, so IndexOf matches the boxed int items. An unknown count selects index 0, which
        /// is 1. The selection raises SelectedIndexChanged, and SaveSubField writes the chosen
        /// count back.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (comboBox_partNumPerRef.Items.Count == 0)
            {
                return;
            }

            int pat = 1;
            if (_scanBdProperty.ChipPropey is ChipMBI5759ExtendProperty)
            {
                pat = (_scanBdProperty.ChipPropey as ChipMBI5759ExtendProperty).GetSubField();
            }

            int index = comboBox_partNumPerRef.Items.IndexOf(pat);
            if (index == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = index;
            }
        }

        #region ---+ 刷新相位phase.comboBox_Phase ----------------------------------------------------
        /// <summary>
        /// 刷新相位 phase comboBox_Phase
        /// </summary>
        private void UpdatePhaseControl()
        {
            // A phase at or above the cycle count has no matching item and is flagged invalid.
            // With 4 cycles, phase 5 is invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                string strPhase = _scanBdProperty.DclkPhase.ToString();
                comboBox_Phase.Text = strPhase;

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.NameType_PhaseDelay, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.NameType_PhaseDelay, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region ---+ 刷新占空比 comboBox_Occupy ------------------------------------

        /// <summary>
        /// 刷新占空比模块 comboBox_Occupy
        /// </summary>
        private void UpdateDutyControl()
        {
            // comboBox_Occupy is editable, so any stored ratio appears as text, and values outside
            // 25..75 are flagged. The Text write raises TextChanged. SaveOccupy skips because
            // _bInitControl is set, but UpdateCapability still runs.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int temp = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = temp.ToString();
                if (temp > 75 || temp < 25)
                {
                    SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region ---+ 刷新灰度等级 comboBox_GrayScale --------------------------------
        /// <summary>
        /// 刷新灰度等级模块 comboBox_GrayScale
        /// </summary>
        private void UpdateGrayConrol()
        {

        }
        #endregion

        #region ---+ 刷新行消隐时间 numericUpDown_lineBlank --------------------------
        /// <summary>
        /// 刷新行消隐模块 numericUpDown_lineBlank
        /// </summary>
        private void UpdateLineBlank()
        {
            // VirtualCommon forces 5 blank units before validation. Out-of-range counts extend the
            // control range and mark the field invalid.
            if (_scanBdProperty == null)
                return;

            //特殊屏体无需LinkAesc2037 add 2014-06-14
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VirtualCommon)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }

            bool isAllValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isAllValid);
            SetParametesValid(SBCapNameType.NameType_BlankUnitNumPerScan, numericUpDown_lineBlank, isAllValid);
        }
        #endregion

        #region ---+ 刷新换行时刻 numericUpDown_lineOccation --------------------------
        /// <summary>
        /// 刷新换行模块
        /// </summary>
        private void UpdateRowChangePoint()
        {
            // Skipped for VirtualCommon, whose values InitLinkBlankControl fixes, and for
            // MBI9739_2. The row change must lie in 0..CtrlEndPoint − 1. For example, end point 7
            // with row change 8 raises Maximum to 8 and flags the field red, except on MBI9348 and
            // MBI5366.
            if (_scanBdProperty == null)
                return;

            //特殊屏体无需LinkAesc2037 add 2014-06-14
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VirtualCommon)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.MBI9739_2)
            {
                bool isAllValid = true;
                SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, ref isAllValid);
                SetParametesValid(SBCapNameType.NameType_ChangeEndPoint, numericUpDown_lineOccation, isAllValid);
            }
        }
        #endregion

        #region ---+ 刷新余辉控制结束时刻 numericUpDown_ctrlEndPoint --------------------
        /// <summary>
        /// 刷新 余辉控制结束时刻 numericUpDown_ctrlEndPoint
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            // Validates the end point against 1..BlankUnitNumPerScan − 1. Ten blank units and an
            // end point of 12 extend the maximum to 12 and flag the field.
            if (_scanBdProperty == null)
                return;

            //特殊屏体无需LinkAesc2037 add 2014-06-14
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.VirtualCommon)
            {
                return;
            }

            bool isAllValid = true;
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, ref isAllValid);
            SetParametesValid(SBCapNameType.NameType_CtrlEndPoint, numericUpDown_ctrlEndPoint, isAllValid);
        }
        #endregion


        /// <summary>
        /// 设置默认的blank time
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="blankTime"></param>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // The lowest blank count is 5. Serial decode types other than the two MBI5045 variants
            // instead take a minimum from the scan type and repeat count. The upper bound 300
            // matches the designer maximum.
            int defaultValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                if (scanBdProp.StandardLedModuleProp.DecType != DecodeType.MBI5038P_MBI5045_MBI6123
                    && scanBdProp.StandardLedModuleProp.DecType != DecodeType.MBI5045_MBI6123)
                {
                    defaultValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
                }
            }
            SetValidateControl(numericUpDown_lineBlank, defaultValue, 300, blankTime, ref isValid);
        }
        #region ---- 保持所有参数值 ----------------------------------------------------------
        /// <summary>
        /// 保持所有参数值
        /// </summary>
        public void SaveParameter()
        {
            // Copies control values into the property in dependency order. SaveShiftClock rebuilds
            // the phase list before SavePhase reads it, and SavePatrNumPerRef reselects the GCLK
            // entry before SaveGclkClock reads it. Save methods that test _bInitControl write
            // nothing while it is set.
            SaveGrayScale();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();
        }

        private void SaveGrayScale()
        {
            // Copies the depth from the recalculated capability, not from a control. It uses the
            // same cast as UpdateCapability.
            _scanBdProperty.GrayDepth = ((ChipMBI5759ScannerCapability)_chipInfo.ScanBdCap).GrayDepth;
        }

        //保存ShifClock值，并且在ShifClock改变时更新相应的相位值
        private void SaveShiftClock()
        {
            // Does nothing during initialization or when the typed text matches no item. The float
            // comparison with UIValue works because both numbers come from parsing the same
            // one-decimal text.
            if (_bInitControl == false)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {//组合框中不能识别的值，直接返回
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float temp = float.Parse(comboBox_ShiftClock.Text);
                        //最大Pdclk
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == temp)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        //如果保存前相位小于新保存的PDCLK，则使用保存前相位，
                        //否则相位置为最大相位
                        int nPhaseIndex = comboBox_Phase.SelectedIndex;
                        // Keeps the old phase if the new cycle count still allows it, otherwise
                        // uses the last phase. For example, phase 5 with a new cycle count of 4
                        // rebuilds items 0..3 and selects 3. Setting SelectedIndex raises
                        // comboBox_Phase_SelectedIndexChanged, which also stores the phase.
                        if (nPhaseIndex == -1)
                        {
                            nPhaseIndex = _scanBdProperty.DclkPhase;
                        }
                        InitPhaseControl();
                        if (nPhaseIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = nPhaseIndex;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;


                        SetParametesValid(SBCapNameType.NameType_DCLKFrequency, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a parse failure, flags the field invalid and shows
                    // the message to the user instead of propagating.
                    SetParametesValid(SBCapNameType.NameType_DCLKFrequency, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SaveGclkClock()
        {
            // Same guard and lookup as the DCLK path, but against the GCLK map. The chosen i
            // becomes GCLKRate.
            if (_bInitControl == false)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {//组合框中不能识别的值，直接返回
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float temp = float.Parse(comboBox_gclkFreq.Text);
                        //最大Gclk
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == temp)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Rebuilds the DHT range text from the control's current bounds.
                        label_DHTValue.Text = "(" + numericUpDown_DHT.Minimum.ToString() + "~" + numericUpDown_DHT.Maximum.ToString() + ")";
                    }

                    SetParametesValid(SBCapNameType.NameType_GCLK, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.NameType_GCLK, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Outside 25..75 the field is flagged and 75 is stored. Non-numeric text stores nothing.
        /// The high time is the ratio times the cycle count, rounded to the nearest integer with
        /// ties to even by Convert.ToByte, then kept below the cycle count. 25% of 10 gives 2.5, so
        /// 2. 75% of 4 gives 3, capped at 3.
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float tempValue;
                    if (float.TryParse(comboBox_Occupy.Text, out tempValue))
                    {
                        if (tempValue > 75 || tempValue < 25)
                        {
                            tempValue = 75;
                            SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)tempValue;
                        byte dClkHighTime = Convert.ToByte(tempValue * _scanBdProperty.DclkUnitCycle / 100);
                        dClkHighTime = (byte)Math.Min(dClkHighTime, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dClkHighTime;
                    }

                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Because items are "0".."n−1", the selected index is the phase. A typed-only or empty
        /// selection (−1) leaves DclkPhase unchanged.
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null && comboBox_Phase.SelectedIndex != -1)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        private void SavePatrNumPerRef()
        {
            // The sub-field count itself is written by SaveSubField. This step only rebuilds the
            // GCLK list, whose reselection saves GCLKRate through its change handler.
            InitGclkClockControl();// 子场数影响pclock/gclk的频度，需要刷新频度 ID:88387 add 2014-09-23
        }

        /// <summary>
        /// 保存blank time单元格的值
        /// </summary>
        private void SaveLineBlank()
        {
            // Stores the blank count, then narrows the end-point range to 1..count − 1. With 10
            // units the label reads "(1~9)". The Value write inside SetValidateControl can raise
            // ValueChanged, which runs SaveCtrlEndPoint. MBI9739_2 boards skip the range update.
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;

            bool isAllValid = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.MBI9739_2)
            {
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, ref isAllValid);
                SetParametesValid(SBCapNameType.NameType_CtrlEndPoint, numericUpDown_ctrlEndPoint, isAllValid);
            }
        }

        /// <summary>
        /// 保存换行时刻变量单元格的值
        /// </summary>
        private void SaveRowChangePoint()
        {
            // MBI9348 and MBI5366 keep their stored row change, because their control is disabled.
            if (_scanBdProperty != null
                && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI9348
                && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI5366)
            {
                _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;

                //若status的第32位为1,则若换行时刻为0时调节正标器，重新回读参数后，换行时刻为24.
                //调节屏体，当换行时刻调到0之后，调节正标器就会报错.
                if (_scanBdProperty.RowChangePoint < 0)
                {
                    // The control minimum can be below 0 when SetValidateControl widened it.
                    // Writing 0 raises ValueChanged again, so this method re-enters once with the
                    // corrected value.
                    numericUpDown_lineOccation.Value = 0;
                    _scanBdProperty.RowChangePoint = 0;
                }

                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.MBI9739_2)
                {
                    bool isAllValid = false;
                    SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, ref isAllValid);
                    SetParametesValid(SBCapNameType.NameType_ChangeEndPoint, numericUpDown_lineOccation, isAllValid);
                }
            }
        }

        /// <summary>
        /// 保存余辉控制结束时刻变量单元格的值
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            // Stores the end point and updates the row-change label, so end point 7 shows "(0~6)".
            // The end point is revalidated first, then the row change against the new end point.
            // SetValidateControl resets isAllValid to true at its start, so each pair records its
            // own result.
            if (_scanBdProperty != null
                && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI9348
                && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI5366)
            {
                _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
                label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";

                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.MBI9739_2)
                {
                    bool isAllValid = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, ref isAllValid);
                    SetParametesValid(SBCapNameType.NameType_CtrlEndPoint, numericUpDown_ctrlEndPoint, isAllValid);

                    SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, ref isAllValid);
                    SetParametesValid(SBCapNameType.NameType_ChangeEndPoint, numericUpDown_lineOccation, isAllValid);
                }
            }
        }


        /// <summary>
        ///  设置参数值,超出最小、最大值的范围时扩展范围并显示为红色
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="realValue"></param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Controls other than NumericUpDown are only reported valid. An out-of-range value
            // moves just the crossed bound to that value instead of clamping, so the final Value
            // write cannot throw. It is flagged red and invalid except on MBI9348 and MBI5366. In
            // range, Maximum is set before Minimum. When the new Maximum is below the old Minimum,
            // NumericUpDown lowers Minimum too, so going from 5..300 to 1..4 works.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isRed = false;
                NumericUpDown numCombox = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numCombox.Maximum = realValue;
                    // This branch reads _scanBdProperty, so out-of-range values require a property
                    // to be assigned.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI9348 &&
                        _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI5366)
                    {
                        isRed = true;
                    }
                }
                else if (realValue < minValue)
                {
                    numCombox.Minimum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI9348 &&
                        _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.MBI5366)
                    {
                        isRed = true;
                    }
                }
                else
                {
                    numCombox.Maximum = maxValue;
                    numCombox.Minimum = minValue;
                }

                if (isRed)
                {
                    numCombox.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCombox.ForeColor = System.Drawing.Color.Black;
                }

                // A changed Value raises the control's ValueChanged handler, which saves into
                // _scanBdProperty unless that save path is blocked.
                numCombox.Value = realValue;
            }
        }

        /// <summary>
        /// 保存GCLK PHASE       ID83322  2014-12-23   2053A当前咱立刻显示0 
        /// </summary>
        private void SaveGCLKPhase()
        {
            // Stores the control value directly. The designer range 0..9 bounds it.
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
                }
            }
        }

        private void UpdateGclk()
        {
            // A stored GCLK phase outside 0..9 is shown as 5. The resulting ValueChanged reaches
            // SaveGCLKPhase while _bInitControl is set, so the stored value is left unchanged.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int temp = _scanBdProperty.GCLKPhase;

                if (temp < 0 || temp > 9)
                {
                    temp = 5;
                }

                numericUpDown_GCLKPhase.Value = temp;

                int tempValue = _scanBdProperty.GCLKDuty;
                // The duty percent is GCLKDuty / GCLKRate × 100, truncated, then clamped to
                // 25..75. Duty 3 with rate 8 gives 37.5, shown as "37". Duty 1 with rate 8 gives
                // 12, shown as "25".
                int nGClkHigh = (int)((tempValue / (float)_scanBdProperty.GCLKRate) * 100);
                if (nGClkHigh < 25)
                {
                    nGClkHigh = 25;
                }

                if (nGClkHigh > 75)
                {
                    nGClkHigh = 75;
                }

                comboBoxWithTooltip_GCLKOccupy.Text = nGClkHigh.ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存GCLK占空比
        /// </summary>
        private void SaveGclkOccupy()
        {
            // Unlike the DCLK path, the parsed value is stored even when flagged out of range, and
            // failed parsing leaves 0. The stored duty is percent × GCLKRate / 100, rounded by
            // Convert.ToByte. 50% of 10 gives 5. UpdateCapability runs even during initialization.
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    float tempValue;
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out tempValue);
                    if (tempValue > 75 || tempValue < 25)
                    {
                        SetParametesValid(SBCapNameType.NameType_GCLK, comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.NameType_GCLK, comboBoxWithTooltip_GCLKOccupy, true);
                    }

                    byte dClkHighTime = Convert.ToByte(tempValue * _scanBdProperty.GCLKRate / 100);
                    _scanBdProperty.GCLKDuty = dClkHighTime;
                }
            }

            UpdateCapability();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised when a list entry is picked, or when a text write matches an item.
            SaveGclkOccupy();
        }

        /// <summary>
        /// MBI5252 stores the displayed value plus GCLKDuty, reversing the subtraction in
        /// UpdateDHT. 32 with duty 8 stores 40. Other chips store the value unchanged.
        /// </summary>
        private void numericUpDown_DHT_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                _scanBdProperty.MBI515xDhT = (byte)(numericUpDown_DHT.Value + _scanBdProperty.GCLKDuty);
            }
            else
            {
                _scanBdProperty.MBI515xDhT = (byte)numericUpDown_DHT.Value;
            }
        }

        /// <summary>
        /// The designer range 1..255 keeps the byte cast lossless.
        /// </summary>
        private void numericUpDown_LowAshCompensationTwo_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo.Value;
        }

        /// <summary>
        /// Same range and storage as compensation two.
        /// </summary>
        private void numericUpDown_LowAshCompensationOne_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne.Value;
        }

        /// <summary>
        /// Makes the two compensation values editable only while enabled, and stores the flag.
        /// </summary>
        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            //使能低灰偏移补偿
            if (checkBox_IsOpenLowAshCompensation.Checked)
            {
                numericUpDown_LowAshCompensationOne.Enabled = true;
                numericUpDown_LowAshCompensationTwo.Enabled = true;
            }
            else//low_gray_comp_en = 0
            {
                numericUpDown_LowAshCompensationOne.Enabled = false;
                numericUpDown_LowAshCompensationTwo.Enabled = false;
            }
            _scanBdProperty.IsOpenLowAshCompensation = checkBox_IsOpenLowAshCompensation.Checked;
        }

        /// <summary>
        /// Runs on each key release in the DCLK duty box. Non-numeric text is replaced by "25" and
        /// 25 is used. That text write also raises TextChanged, which runs SaveOccupy and
        /// UpdateCapability. The range check and high-time calculation match SaveOccupy.
        /// </summary>
        private void comboBox_Occupy_KeyUp(object sender, KeyEventArgs e)
        {
            string strTemp = comboBox_Occupy.Text;
            if (_bInitControl == false)
            {
                try
                {
                    float tempValue;
                    if (!float.TryParse(comboBox_Occupy.Text, out tempValue))
                    {
                        comboBox_Occupy.Text = 25.ToString();
                        tempValue = 25;
                    }
                    else
                    {
                        if (tempValue > 75 || tempValue < 25)
                        {
                            tempValue = 75;
                            SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, true);
                        }
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)tempValue;
                        byte dClkHighTime = Convert.ToByte(tempValue * _scanBdProperty.DclkUnitCycle / 100);
                        dClkHighTime = (byte)Math.Min(dClkHighTime, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dClkHighTime;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 占空比直接输入响应KEYUP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_GCLKOccupy_KeyUp(object sender, KeyEventArgs e)
        {
            // This path does not test _bInitControl. Non-numeric text becomes "25", and
            // out-of-range numbers store 75 and are flagged. The duty is percent × GCLKRate / 100,
            // rounded, so 75% of 8 stores 6. The recalculation follows.
            try
            {
                float tempValue;
                if (!float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out tempValue))
                {
                    comboBoxWithTooltip_GCLKOccupy.Text = 25.ToString();
                    tempValue = 25;
                }
                else
                {
                    if (tempValue > 75 || tempValue < 25)
                    {
                        tempValue = 75;
                        SetParametesValid(SBCapNameType.NameType_GCLK, comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.NameType_GCLK, comboBoxWithTooltip_GCLKOccupy, true);
                    }
                }

                if (_scanBdProperty != null)
                {
                    byte dClkHighTime = Convert.ToByte(tempValue * _scanBdProperty.GCLKRate / 100);
                    _scanBdProperty.GCLKDuty = dClkHighTime;
                }

                UpdateCapability();
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// Stores the capability depth, then rebuilds every control and recalculates.
        /// </summary>
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayScale();
            UpdateParameters();
        }
        #endregion


        //设置倍频
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the multiplier flag in the chip extension, then rebuilds everything. The
            // rebuild sets Checked to the value just stored, so the event does not fire again.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICN2037BM)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5759ExtendProperty).SetGCLKMutiplierEnable(checkBox_GclkMutiplier.Checked);
            }
            UpdateParameters();
        }

        //GCLK相位
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the GCLK phase spinner is saved at once.
            SaveGCLKPhase();
        }

        #region 焦点获取/改变事件

        private void UC_Capability_Sum2030_Load(object sender, EventArgs e)
        {
        }

        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            // UpdateCapability rewrites this same text. When the computed rate is unchanged the
            // text does not change, so the two do not loop.
            UpdateCapability();
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the DCLK choice, which may also change the phase, then recalculates.
            SaveShiftClock();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Each edit of the DCLK duty text runs the same save and recalculation as picking an
            // item.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveOccupy returns early during initialization, but the recalculation still runs.
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the phase, unless the control is being initialized, and recalculates.
            SavePhase();
            UpdateCapability();
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            // Saves the blank count, narrows the end-point range, then recalculates.
            SaveLineBlank();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            // Saves the row change, then recalculates.
            SaveRowChangePoint();
            UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            // Saves the end point, revalidates the row change, then recalculates.
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves GCLKRate from the selected entry, then recalculates.
            SaveGclkClock();
            UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised by user selection and by UpdatePatrNumPerRef. The sub-field count is stored
            // before the recalculation reads it.
            SaveSubField();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the chosen sub-field count in SubFields and in the chip extension, if present.
        /// The int unbox relies on InitPartNumPerRef adding int items. A null SelectedItem would
        /// throw.
        /// </summary>
        private void SaveSubField()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_partNumPerRef.Items == null || comboBox_partNumPerRef.Items.Count == 0)
            {
                return;
            }
            // SelectedItem is the boxed int added by InitPartNumPerRef, either 1 or 2.
            int parNum = (int)comboBox_partNumPerRef.SelectedItem;
            _scanBdProperty.SubFields = parNum;
            if (_scanBdProperty.ChipPropey is ChipMBI5759ExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5759ExtendProperty).SetSubField((byte)parNum);
            }
        }
        #endregion

        #region 9739端口的属性

        /// <summary>
        /// The 9739 handlers copy their control's value as a byte into the matching property field.
        /// They do nothing until a property is assigned.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        /// <summary>
        /// StartScan1 follows the control's designer range 0..31.
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        /// <summary>
        /// StartScan2 follows the control's designer range 0..31.
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        /// <summary>
        /// StartScan3 follows the control's designer range 0..63.
        /// </summary>
        private void numericUpDown_StartScan3_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan3 = NumericUpDown_StartScan3Value;
        }

        /// <summary>
        /// StartScan4 follows the control's designer range 0..63.
        /// </summary>
        private void numericUpDown_StartScan4_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan4 = NumericUpDown_StartScan4Value;
        }

        #endregion
    }
}
