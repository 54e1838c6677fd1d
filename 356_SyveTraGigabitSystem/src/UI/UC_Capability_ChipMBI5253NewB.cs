/*
 * A WinForms user control, exported through MEF as a UC_Capability_Base, that edits the
 * driver-chip timing of a ScanBoardProperty: DCLK frequency, phase and duty, GCLK frequency and
 * multiplier, line multiple, added GCLK level, gray depth and the four blanking/compensation
 * times. Assigning ScanBdProperty and SenderProperty triggers UpdateParameters, which does nothing
 * until both are set; it then rebuilds the option tables, copies property values into the controls
 * and recomputes the capability. While control values are being loaded, _bInitControl is set so
 * that most Save methods return early. User edits go through the event handlers, which call a Save
 * method to map the choice back onto the property and then UpdateCapability. UpdateCapability
 * recomputes the scanner capability, raises CapValueChanged and refreshes the
 * brightness-efficiency and refresh-rate displays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]  //类UC_Capability_ChipMBI5253NewB的导出，表示类MEF的注册开始
    public partial class UC_Capability_ChipMBI5253NewB : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Sets the chip type and creates the chip info that supplies ScanBdCap and
        /// CommonCaculator. It then hands the base's language tables and the PWM flag to the
        /// embedded decode control.
        /// </summary>
        public UC_Capability_ChipMBI5253NewB()
            : base()
        {
            InitializeComponent();
            base.ChipType = ChipType.Chip_MBI5253NewB;
            _chipInfo = new ChipMBI5253NewBInfo();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            // Plain assignment, so any handler set earlier is replaced. Edits in the decode
            // control then recompute this control's capability.
            uC_CapabilityDecode1.DecodeValueChanged = this.OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        #region  ICapability 成员
        /// <summary>
        /// Static, so every instance of this control shares the table, and each InitClockControl
        /// call clears and refills it. Value is the divisor of 125 and UIValue is the rounded
        /// frequency shown in the list, for example divisor 25 gives 5.0.
        /// </summary>
        private static List<UI.NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>(); //DCLK分频表,Value:分频值;UIValue:下拉框显示的频率
        /// <summary>
        /// Filled by InitGclkClockControl with divisors 32 down to 4. It is read back by
        /// SaveGclkClock to turn the selected frequency into a divisor.
        /// </summary>
        private static List<UI.NewChip.ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>(); //GCLK分频表,Value:分频值;UIValue:下拉框显示的频率
        private static List<UI.NewChip.EliminationModeMapTable> stc_EliminationModeMap
        {
            get;
            set;
        } = new List<UI.NewChip.EliminationModeMapTable>();
        /// <summary>
        /// Maps the added-GCLK list text ("0", "4" … "28") to the byte stored in the chip extension
        /// property; both sides hold the same number.
        /// </summary>
        private static List<UI.NewChip.AddedGclkNumberMapTable> stc_AddedGclkNumber = new List<UI.NewChip.AddedGclkNumberMapTable>();
        /// <summary>
        /// 是否在导入文件中
        /// </summary>
        public bool IsLoadingFromFile
        {
            get;
            set;
        }

        /// <summary>
        /// Source of ScanBdCap, which holds the computed capability and brightness efficiency, and
        /// of CommonCaculator, which UpdateCapability uses for GCLK timing.
        /// </summary>
        private ChipMBI5253NewBInfo _chipInfo = null;   //芯片相关参数

        /// <summary>
        /// Set while code writes values into controls. Change handlers that check it, directly or
        /// through their Save method, then skip writing the control value back into the property.
        /// SavePatrNumPerRef and the gray-depth handler's UpdateCapability call do not consult it.
        /// </summary>
        private bool _bInitControl = false;         //初始化控件

        private ScanBoardProperty _scanBdProperty = null; //显示屏属性对象

        private SenderProperty _senderProperty = null; //发送卡属性对象

        /// <summary>
        /// Only its Clock is read here, as the base frequency for a DCLK divisor that has no entry
        /// in the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 属性参数值变化事件
        /// </summary>
        public event EventHandler CapValueChanged = null;  //属性参数值变化事件

        /// <summary>
        /// A missing chip extension is created here because later code casts ChipPropey to
        /// ChipMBI5253NewBRGBVExtendProperty and dereferences it. The decode control receives the
        /// same property object, so both controls edit shared state.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBI5253NewBRGBVExtendProperty();
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        /// <summary>
        /// Sets the sender property and rebuilds the UI. UpdateCapability runs again afterwards so
        /// the refresh rate reflects the new field rate.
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
        /// <summary>
        /// Written only by SavePatrNumPerRef, with the line multiple taken from the combo box's
        /// item Name.
        /// </summary>
        private int REFRESH_MULTIPLY
        {
            get;
            set;
        }
        /// <summary>
        /// True only when this control's own checks pass (the flags recorded through
        /// SetParametesValid) and the decode control also reports valid.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        public IScanBoardNewCapability ScanBdCapability  //属性参数类
        {
            get { return _chipInfo.ScanBdCap; }
        }
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        /// <summary>
        /// 更新界面
        /// </summary>
        public void UpdateParameters()
        {
            // The Init calls fill the combo lists and tables before the Update calls select
            // entries from them, so this order must be kept. UpdateCapability comes last so the
            // computed values reflect everything just loaded.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                InitPartNumPerRef();
                InitAddedGclkNum();
                InitialParam();
                UpdatePatrNumPerRef();
                UpdateRefreshRate();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();
                Update18BitUI();
                UpdateAddedGclkNum();
                uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// 更新属性参数
        /// </summary>
        public void UpdateCapability()
        {
            // Runs even when the properties are unset, since it only touches control text.
            UpdateNumberUpDownText();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The chip extension holds the authoritative gray depth. It is copied onto the
                // scan board before the capability is computed, which requires ChipPropey to be
                // the MBI5253NewB extension type.
                _scanBdProperty.GrayDepth = (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GrayDepth;
                // Recomputes the capability from the current property values and the sender's
                // field rate. Listeners are notified only after this.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                ///更新显示的亮度有效率
                Update18BitUI();
                // A negative efficiency is shown as 0. For example, 0.8765 is displayed as
                // "87.65%".
                float value = (_chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0);
                label_BrightEcyValue.Text = (value * 100).ToString("f2") + "%";
                int refreshRate;
                int clkRate;
                int pharse;
                // Of the three outputs, only clkRate, the GCLK count per refresh, is used below.
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out refreshRate, out clkRate, out pharse);

                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ConstantCurrent)
                {
                    // 125 divided by the GCLK divisor gives MHz, times 1,000,000 gives Hz, and
                    // dividing by the clocks per refresh gives refreshes per second. Example:
                    // divisor 5 gives 25 MHz; with clkRate 10000 this is 2500 Hz. The next line
                    // rounds that down to a multiple of the field rate, so 60 gives 2500/60 = 41
                    // and 41 × 60 = 2460.
                    int tempRefreshRate = Convert.ToInt32(125 / _scanBdProperty.GCLKRate * 1000000 / clkRate);
                    string strRefreshRate = (tempRefreshRate / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    numTextBox_RefreshRate.Text = strRefreshRate;
                }
                else
                {
                    // For other scan types the refresh rate is refreshes per frame times field
                    // rate, truncated to an integer. Setting this text fires
                    // numTextBox_RefreshRate_TextChanged, which calls UpdateCapability again.
                    string strRefreshRate = ((int)((_chipInfo.ScanBdCap as ChipMBI5253NewBScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = strRefreshRate;
                }
            }

        }


        private void UpdateNumberUpDownText()
        {
            // Only direct children of this control are examined. NumericUpDowns nested inside the
            // group boxes or panel are not reached.
            for (int i = 0; i < Controls.Count; i++)
            {
                var num = Controls[i] as NumericUpDown;
                if (num != null)
                {
                    // Rewrites the displayed text from Value, so text that was typed but not
                    // committed shows the committed number again.
                    num.Text = num.Value.ToString();
                }
            }
        }
        /// <summary>
        /// 保存参数到扫描板属性类
        /// </summary>
        public void SaveParameter()
        {
            // DCLK frequency is saved first because SaveOccupy derives DclkHigh from
            // DclkUnitCycle. SaveShiftClock also rebuilds the phase list that SavePhase then
            // reads.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveGclkClock();
            uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// 更换显示模式
        /// </summary>
        public override void Update18BitUI()
        {
            // In 18-bit mode the read-only text box shows the depth plus 2, capped at 16: 13 shows
            // "15Bit", while 14 or more shows "16Bit". Otherwise the editable numeric is shown.
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Visible = true;
                    numericUpDown_gray.Visible = false;
                    numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2 > 16 ? 16 : _scanBdProperty.GrayDepth + 2) + "Bit";
                }
                else
                {
                    numTextBox_GrayScale.Visible = false;
                    numericUpDown_gray.Visible = true;
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }
            }
        }
        #endregion 

        /// <summary>
        /// 初始化DCLK相位
        /// </summary>
        private void InitPhaseControl()
        {
            // Phase choices are 0 to DclkUnitCycle-1, so item index equals phase. For example, a
            // cycle of 10 gives "0" to "9", and a cycle of 0 gives an empty list.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; ++i)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 初始化Dclk选项x
        /// </summary>
        private void InitClockControl()
        {
            // Lists 125/divisor for divisors 64 down to 4, so frequencies ascend. Divisors that
            // round to an existing one-decimal label are skipped, so the largest divisor keeps the
            // label: 125/64 ≈ 1.95 and 125/63 ≈ 1.98 both give "2.0", and only 64 is stored.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte cap = 0x04;
                byte capMax = 0x40;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = capMax; i >= cap; --i)
                {
                    float value = 125.0f / i;
                    string shiftClock = value.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(shiftClock))
                    {
                        comboBox_ShiftClock.Items.Add(shiftClock);
                        // UIValue is parsed back from the rounded string. SaveShiftClock can then
                        // match the parsed combo text with exact float equality.
                        UI.NewChip.ShiftClockMapTable temp = new ShiftClockMapTable() { Value = (byte)i, UIValue = float.Parse(shiftClock) };
                        stc_ShiftClockUnitCycle.Add(temp);
                    }
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 初始化增加GCLK数的显示
        /// </summary>
        private void InitAddedGclkNum()
        {
            // Builds eight levels, 0, 4, 8 … 28. The stored Value equals the displayed number.
            if (_scanBdProperty != null)
            {
                comboBox_AddedGclkNum.Items.Clear();
                stc_AddedGclkNumber.Clear();
                for (int i = 0; i <= 7; i++)
                {
                    string shiftClock = (4 * i).ToString();
                    if (!comboBox_AddedGclkNum.Items.Contains(shiftClock))
                    {
                        comboBox_AddedGclkNum.Items.Add(shiftClock);
                        UI.NewChip.AddedGclkNumberMapTable temp = new AddedGclkNumberMapTable() { Value = (byte)(i * 4), UIValue = shiftClock };
                        stc_AddedGclkNumber.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// When ChipPropey is not the MBI5253NewB extension, value stays 0 and matches the "0"
        /// entry. A stored level that matches no entry, for example 5, falls back to index 0.
        /// </summary>
        private void UpdateAddedGclkNum()
        {
            if (_scanBdProperty == null)
                return;
            byte value = 0;
            int freq = _clkAndPhase.Clock;
            _bInitControl = true;
            bool ifDefaultValue = false;
            if (_scanBdProperty.ChipPropey is ChipMBI5253NewBRGBVExtendProperty)
            {
                value = (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GclkAddedNumer;
            }
            for (int i = 0; i < stc_AddedGclkNumber.Count; ++i)
            {
                if (stc_AddedGclkNumber[i].Value == value)
                {
                    comboBox_AddedGclkNum.Text = stc_AddedGclkNumber[i].UIValue;
                    ifDefaultValue = true;
                    break;
                }
            }

            if (!ifDefaultValue)
            {
                comboBox_AddedGclkNum.SelectedIndex = 0;
            }

            _bInitControl = false;

        }

        private void UpdateShiftClock()
        {
            // No null check here; UpdateParameters calls it only after checking _scanBdProperty
            // and _senderProperty.
            byte value = _scanBdProperty.DclkUnitCycle;
            int freq = _clkAndPhase.Clock;
            _bInitControl = true;
            bool ifDefaultValue = false;
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
            {
                if (stc_ShiftClockUnitCycle[i].Value == value)
                {
                    comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                    ifDefaultValue = true;
                    break;
                }
            }

            if (!ifDefaultValue)
            {
                // The divisor has no table entry, so the frequency is computed from
                // _clkAndPhase.Clock and the field is flagged invalid. The division is in float,
                // so a cycle of 0 yields an infinite value rather than an exception.
                float uiValue = freq / (float)value;
                comboBox_ShiftClock.Text = uiValue.ToString("f1");
                SetParametesValid(SBCapNameType.Dclk_Frequency, comboBox_ShiftClock, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Dclk_Frequency, comboBox_ShiftClock, true);
            }

            _bInitControl = false;

        }
        /// <summary>
        /// 初始化GClk选项
        /// </summary>
        private void InitGclkClockControl()
        {
            // Divisors 32 down to 4 give 29 entries. Index 10 (divisor 22, about 5.7 MHz) is
            // chosen when GCLKRate matches none of them.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte cap = 0x04;
                byte capMax = 0x20;
                int defultGclkIndex = 10;
                int i = 0;
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int commonClock = capMax; commonClock >= cap; --commonClock)
                {
                    float value = 125.0f / commonClock;
                    string shiftClock = value.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(shiftClock))
                    {
                        comboBox_gclkFreq.Items.Add(shiftClock);
                        UI.NewChip.ShiftClockMapTable temp = new ShiftClockMapTable() { Value = (byte)commonClock, UIValue = float.Parse(shiftClock) };
                        stc_GCLKlockUnitCycle.Add(temp);
                        if (_scanBdProperty.GCLKRate == commonClock)
                        {
                            defultGclkIndex = i;
                        }
                    }
                    // i counts every divisor, not only added ones. In this range every divisor
                    // produces a distinct label, so i equals the combo index.
                    i++;
                }
                if (this.comboBox_gclkFreq.Items.Count > defultGclkIndex)
                {
                    // Selecting fires comboBox_gclkFreq_SelectedIndexChanged. SaveGclkClock
                    // returns early because _bInitControl is set, but UpdateCapability and Refresh
                    // still run.
                    this.comboBox_gclkFreq.SelectedIndex = defultGclkIndex;
                }
            }
            _bInitControl = false;
        }
        private void InitialParam()
        {
            // The multiplier checkbox is restored only when the module's driver chip is this chip.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253NewB)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).EnGCLKMutiRate;
            }
            // Values below 1 are raised to 1 in the property itself, matching the numerics'
            // designer minimum of 1 (range 1 to 255).
            if (_scanBdProperty.LowAshCompensationOne < 1)
            {
                _scanBdProperty.LowAshCompensationOne = 1;
            }
            if (_scanBdProperty.LowAshCompensationTwo < 1)
            {
                _scanBdProperty.LowAshCompensationTwo = 1;
            }
            if (_scanBdProperty.LowAshCompensationOne5253 == 0)
            {
                _scanBdProperty.LowAshCompensationOne5253 = 1;
            }
            if (_scanBdProperty.LowAshCompensationTwo5253 == 0)
            {
                _scanBdProperty.LowAshCompensationTwo5253 = 1;
            }
            // The "H" blanking numeric edits LowAshCompensationOne and the "L" numeric edits
            // LowAshCompensationTwo. The 5253 pair edits the LowAshCompensation…5253 fields.
            SetNumericUpDownControlValue(numericUpDown_HBlankingTime, _scanBdProperty.LowAshCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_LBlankingTime, _scanBdProperty.LowAshCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne5253, _scanBdProperty.LowAshCompensationOne5253);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo5253, _scanBdProperty.LowAshCompensationTwo5253);
            // The gray numeric accepts only 13 or 14, its designer range.
            SetNumericUpDownControlValue(numericUpDown_gray, (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GrayDepth);
        }
        /// <summary>
        /// 初始化换行倍率选择项
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Two line-multiple choices: Name "1" with Data 0, and Name "2" with Data 2. Matching
            // and saving use Name, compared as a string with SubFields.
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 2));
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";
            if (_scanBdProperty != null)
            {
                int scanNum = -1;
                for (int index = 0; index < comboBox_partNumPerRef.Items.Count; ++index)
                {
                    ComboBoxDataSet comboB = comboBox_partNumPerRef.Items[index] as ComboBoxDataSet;
                    if (comboB != null && comboB.Name == _scanBdProperty.SubFields.ToString())
                    {
                        scanNum = index;
                        break;
                    }
                }

                if (scanNum == -1)
                {
                    // After Items.Clear the index is -1, so this selection fires
                    // SelectedIndexChanged. SavePatrNumPerRef does not check _bInitControl, so an
                    // unmatched SubFields value such as 3 is written back as 1 during loading.
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = scanNum;
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新刷新率
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                ScanType scanType = _scanBdProperty.StandardLedModuleProp.ScanType;
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新PHASE
        /// </summary>
        private void UpdatePhaseControl()
        {
            // Valid phases are 0 to DclkUnitCycle-1. For example, phase 10 with a cycle of 10 is
            // shown but flagged invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Dclk_Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Dclk_Phase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新DUTY
        /// </summary>
        private void UpdateDutyControl()
        {
            // Duty is valid from 25 to 75 inclusive. Out-of-range values are still displayed, with
            // the field flagged invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int duty = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = duty.ToString();
                if (duty > 75 || duty < 25)
                {
                    SetParametesValid(SBCapNameType.Dclk_Hight_Ratio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Dclk_Hight_Ratio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新PatrNumPerRef
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            // Reselects the line multiple from SubFields. Because Init has just selected the same
            // entry, this normally fires no change event.
            if (_scanBdProperty == null)
                return;
            comboBox_partNumPerRef.Visible = true;
            int scanNum = -1;
            for (int index = 0; index < comboBox_partNumPerRef.Items.Count; ++index)
            {
                ComboBoxDataSet comboB = comboBox_partNumPerRef.Items[index] as ComboBoxDataSet;
                if (comboB != null && comboB.Name == _scanBdProperty.SubFields.ToString())
                {
                    scanNum = index;
                    break;
                }
            }

            if (scanNum == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = scanNum;
            }
        }
        /// <summary>
        /// 保存移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped during loading, and when nothing is selected, because only list entries have
            // table divisors.
            if (_bInitControl)
            {
                return;
            }
            try
            {
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    // Parsed with the same culture used by ToString in InitClockControl, so the
                    // text compares equal to the stored UIValue.
                    float value = float.Parse(comboBox_ShiftClock.Text);
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == value)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // The phase index is captured before InitPhaseControl clears the list, since
                    // Items.Clear resets SelectedIndex to -1.
                    int phase = comboBox_Phase.SelectedIndex;
                    InitPhaseControl();
                    // A phase outside the new range moves to the last valid one. For example,
                    // phase 9 with a new cycle of 6 becomes 5. Setting SelectedIndex fires the
                    // phase handler, which saves and recomputes.
                    if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = phase;
                    }
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                    SetParametesValid(SBCapNameType.Dclk_Frequency, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                // A parse failure flags the field invalid and shows the exception text; the
                // property keeps its previous divisor.
                SetParametesValid(SBCapNameType.Dclk_Frequency, comboBox_ShiftClock, false);
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        /// <summary>
        /// 保存GCLK时钟
        /// </summary>
        private void SaveGclkClock()
        {
            // Same mapping as SaveShiftClock, but for GCLKRate. No dependent list needs
            // rebuilding.
            if (_bInitControl)
            {
                return;
            }
            try
            {
                if (comboBox_gclkFreq.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    float value = float.Parse(comboBox_gclkFreq.Text);
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; ++i)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == value)
                        {
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                            break;
                        }
                    }
                }
                // Marked valid whenever no exception occurred, including when no table entry
                // matched.
                SetParametesValid(SBCapNameType.GCLK_Frequency, comboBox_gclkFreq, true);
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.GCLK_Frequency, comboBox_gclkFreq, false);
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        /// <summary>
        /// 保存占空比设置
        /// </summary>
        private void SaveOccupy()
        {
            // The combo box is editable, so its text may be any string. Non-numbers flag the field
            // invalid and write nothing.
            if (_bInitControl)
            {
                return;
            }
            try
            {
                float value;
                if (float.TryParse(comboBox_Occupy.Text, out value))
                {
                    if (value > 75 || value < 25)
                    {
                        // An out-of-range duty is stored as 75 while the field stays flagged
                        // invalid.
                        value = 75;
                        SetParametesValid(SBCapNameType.Dclk_Hight_Ratio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Dclk_Hight_Ratio, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.Dclk_Hight_Ratio, comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)value;
                    // DclkHigh is the high part of the DCLK cycle in divisor units. Convert.ToByte
                    // rounds half to even: duty 50 with cycle 10 gives 5, and cycle 5 gives 2.5,
                    // which becomes 2.
                    byte val = Convert.ToByte((float)value * _scanBdProperty.DclkUnitCycle / 100);
                    // Capped at cycle-1 so some low time remains. For example, duty 75 with cycle
                    // 1 gives 0.75, which rounds to 1 and is capped to 0.
                    val = (byte)Math.Min(val, (_scanBdProperty.DclkUnitCycle - 1));
                    _scanBdProperty.DclkHigh = val;
                }
            }
            catch (Exception ex)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        /// <summary>
        /// 保存DCLK Fine
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
            {
                return;
            }
            if (_scanBdProperty != null)
            {
                // Item index equals the phase value because the list holds 0 to n-1 in order.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存PatrNumPerRef
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;
            // Defaults to 1 when nothing is selected. The item's Name (1 or 2) becomes SubFields;
            // its Data is not stored.
            int scanNum = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet comBData = comboBox_partNumPerRef.SelectedItem as ComboBoxDataSet;
                if (comBData != null)
                {
                    scanNum = Convert.ToInt32(comBData.Name);
                    int tmp = (int)comBData.Data;
                }
            }
            REFRESH_MULTIPLY = scanNum;
            _scanBdProperty.SubFields = (byte)scanNum;
            // The chip extension's SubField is kept equal to SubFields only for this driver chip.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253NewB)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).SubField = (byte)scanNum;
            }
        }
        /// <summary>
        /// 占空比改变，保存参数，更新控件显示，验证参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Forwards typed text to the same save path, so values entered by hand take effect
            // without picking a list item.
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// 占空比验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the box. Cancelling keeps focus there until the text is an
            // integer from 25 to 75. SaveOccupy by contrast accepts decimals, and stores 75 for
            // out-of-range input.
            int rate = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out rate))
            {
                e.Cancel = true;
                string info = "";
                // Shows the localized text when the key exists in _hsTable, and the built-in
                // Chinese message otherwise.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out info))
                {
                    info = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (rate < 25 || rate > 75)
            {
                e.Cancel = true;
                string info = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out info))
                {
                    info = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        /// <summary>
        /// 移位时钟改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save runs first, so the capability is computed from the new divisor and the
            // re-clamped phase.
            SaveShiftClock();
            UpdateCapability();
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            // Forces an immediate repaint after the GCLK change.
            Refresh();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            // Ignored during loading so that restoring the checkbox in InitialParam does not write
            // back or recompute.
            if (_bInitControl)
                return;

            (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).EnGCLKMutiRate = (checkBox_GclkMutiplier.Checked);
            UpdateCapability();
        }

        private void numericUpDown_LowAshCompensationOne5253_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            if (_bInitControl)
                return;
            // The numeric range of 1 to 255 fits the byte cast without wrapping.
            _scanBdProperty.LowAshCompensationOne5253 = (byte)numericUpDown_LowAshCompensationOne5253.Value;
            UpdateCapability();
        }

        private void numericUpDown_LowAshCompensationTwo5253_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            if (_bInitControl)
                return;
            _scanBdProperty.LowAshCompensationTwo5253 = (byte)numericUpDown_LowAshCompensationTwo5253.Value;
            UpdateCapability();
        }

        private void numericUpDown_HBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            if (_bInitControl)
                return;
            // The "H" blanking time is stored in LowAshCompensationOne.
            _scanBdProperty.LowAshCompensationOne = (byte)numericUpDown_HBlankingTime.Value;
            UpdateCapability();
        }

        private void numericUpDown_LBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            if (_bInitControl)
                return;
            // The "L" blanking time is stored in LowAshCompensationTwo.
            _scanBdProperty.LowAshCompensationTwo = (byte)numericUpDown_LBlankingTime.Value;
            UpdateCapability();
        }

        private void comboBox_AddedGclkNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveAddedGclkNum();
            UpdateCapability();
        }

        /// <summary>
        /// Matches the list text to the table and stores the byte in the chip extension. Nothing is
        /// written when ChipPropey is another type.
        /// </summary>
        private void SaveAddedGclkNum()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                if (comboBox_AddedGclkNum.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    string value = comboBox_AddedGclkNum.Text;
                    for (int i = 0; i < stc_AddedGclkNumber.Count; ++i)
                    {
                        if (stc_AddedGclkNumber[i].UIValue == value)
                        {
                            if (this._scanBdProperty.ChipPropey is ChipMBI5253NewBRGBVExtendProperty)
                            {
                                (this._scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GclkAddedNumer = stc_AddedGclkNumber[i].Value;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void numericUpDown_gray_ValueChanged(object sender, EventArgs e)
        {
            // SaveGrayDepth already calls UpdateCapability when it writes, so one change
            // recomputes twice.
            SaveGrayDepth();
            UpdateCapability();
        }
        private void SaveGrayDepth()
        {
            if (_scanBdProperty == null)
                return;
            if (_bInitControl)
                return;
            // Both copies are written because UpdateCapability overwrites the scan board's
            // GrayDepth with the extension's value. Updating only the scan board would be lost on
            // the next recompute.
            _scanBdProperty.GrayDepth = (byte)numericUpDown_gray.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GrayDepth = (byte)numericUpDown_gray.Value;
            UpdateCapability();
        }
    }
}
