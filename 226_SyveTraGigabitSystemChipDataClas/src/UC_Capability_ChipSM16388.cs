/*
 * Edits the SM16388 settings held in a ScanBoardProperty: DCLK unit cycle, phase and high ratio,
 * GCLK rate, the frequency-doubling flag and the sub-field count. It also shows the figures
 * derived from them: refresh rate, gray depth and brightness efficiency. Setting ScanBdProperty
 * (after SenderProperty) calls UpdateParameters, which fills the combo boxes and selects the
 * stored values with _bInitControl raised. User edits then run the Save* methods, which write back
 * to the property and call UpdateCapability. UpdateCapability recomputes through _chipInfo and
 * raises CapValueChanged. The static tables map each combo string back to the cycle count it came
 * from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.Linq;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
// (unused usings of SyveTra.GigabitSystem.ChipDataClass.ChipSSD1682Protocol and SyveTra.GigabitSystem.UI.Chip dropped:
// nothing here names a type of theirs, and no part holds those namespaces)

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipSM16388 : UC_Capability_Base, ICapabilityUserControl
    {     
        /// <summary>
        /// Constructed once in the constructor and never replaced, so ScanBdCapability and
        /// CommonCaculator always refer to the same calculator.
        /// </summary>
        private ChipSM16388Info _chipInfo = null; //芯片信息
        private ClockAndPhaseValue _clkAndPhase;                                                    // 最大最小频率显示
        /// <summary>
        /// Static, so every instance of this control shares the list; InitClockControl clears and
        /// refills it, and SaveShiftClock and UpdateShiftClock search it to turn combo text back
        /// into a DclkUnitCycle.
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();// 移位频率对应关系表            
        /// <summary>
        /// Shared, like the shift-clock table, but filled by InitGclkClockControl and read by
        /// SaveGclkClock to turn combo text into a GCLKRate.
        /// </summary>
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();// /灰度时钟对应关系表
        /// <summary>
        /// Raised while code sets control values, so the change events those assignments fire
        /// return from the Save* methods without writing back into _scanBdProperty.
        /// </summary>
        private bool _bInitControl = false; //初始控件标志(EnableChanged中使用)          
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private static  List <EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable >();        

        /// <summary>
        /// 显卡能力改变事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Reads the calculator's current results, which are only refreshed when UpdateCapability
        /// runs with both properties set.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability { get { return _chipInfo.ScanBdCap; } }

        /// <summary>
        /// 初始化属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // Supplies a default SM16388 extension object when none is present, so
                // UpdateGrayScaleFrequencyDoubling and the Save* methods can cast ChipPropey to
                // that type.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipSM16388RGBVExtendProperty();
                }

                // The decode control gets the same property instance, so its edits and this
                // control's edits land on one object.
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // Does nothing until SenderProperty has also been set, so callers must assign
                // SenderProperty before ScanBdProperty for the combo boxes to be filled.
                UpdateParameters();
            }
        }
        public ClockAndPhaseValue ClkAndPhase { set { _clkAndPhase = value; } }

        public SenderProperty SenderProperty
        {
            set
            {
                this._senderProperty = value;
                // Only recomputes the derived figures; it does not refill the combo boxes, which
                // only the ScanBdProperty setter does.
                UpdateCapability();
            }
        }
        

        public UC_Capability_ChipSM16388()
        {
            InitializeComponent();
            // Selects which chip this capability page is for; the decode control is told
            // separately through IsPWMChip below.
            ChipType = ChipType.Chip_SM16388;

            _chipInfo = new ChipSM16388Info();

            // _hsTable and _hsProtocalTable come from the base class and give the decode control
            // its localized text.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            // A change on the decode control recomputes this control's capability figures through
            // UpdateCapability.
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
            
        }


        /// <summary>
        /// 判断当前界面上所有参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Checks this control's own parameter flags set through SetParametesValid, then
                // the decode control's; either one failing makes the whole page invalid.
                if (!this.IsAllParasValid())
                {
                    return false;
                }
                if (!this.uC_CapabilityDecode1.IsParametersValidate)
                {
                    return false;
                }
                return true;
            }
        }

        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because it rebuilds the phase list and sets DclkPhase,
            // and SaveOccupy then needs the new DclkUnitCycle to compute DclkHigh.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkClock();
            SaveGrayScaleFrequencyDoubling();
            SavePatrNumPerRef();
            // 保存解码口参数设置
            this.uC_CapabilityDecode1.SaveParameter();
        }

        public void UpdateParameters()
        {
            // Both properties are needed: the combo contents come from the scan-board property and
            // the refresh figures use the sender's FieldRate.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The lookup table must be filled before UpdateShiftClock searches it for the
                // stored DclkUnitCycle.
                InitClockControl();
                UpdateShiftClock();

                // The phase list is built after the shift clock is shown because its range, 0 to
                // DclkUnitCycle - 1, depends on the unit cycle.
                InitPhaseControl();
                UpdatePhaseControl();

                UpdateDutyControl();

                // The GCLK combo gets its selection inside InitGclkClockControl without
                // _bInitControl raised, so that selection runs SaveGclkClock and UpdateCapability
                // straight away.
                InitGclkClockControl();
                UpdateGrayScaleFrequencyDoubling();
                InitPartNumPerRef();
                UpdatePatrNumPerRef();

                // 解码口默认选项需要根据扫描板属性和发送卡类型（大卡/小卡）进行联动计算
                this.uC_CapabilityDecode1.UpdateParameters();

                // 通过参数联动计算器计算并更新界面上显示的参数信息
                UpdateCapability();
            }
        }

        /// <summary>
        /// 根据sender类型和扫描板属性更新显卡能力
        /// </summary>
        public void UpdateCapability()
        {
            // 所有的数字控件变更时，内容不会自动更新。需要由程序手动显示所有Text内容，以免变更控件内容为空，造成炸弹
            UpdateNumberUpDownText();

            // 无扫描板属性或无显卡属性类不做后续操作
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The chip calculator recomputes from the current property and field rate; every
                // figure shown below reads its results, so this call must come first.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Listeners receive the event after the calculator has updated and before the
                // labels below are refreshed.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                Update18BitUI();

                // A negative efficiency is shown as 0; for example 0.8 becomes "80.00%".
                float fEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (fEfficiency * 100).ToString("f2") + "%";

                int displayReps, grayReps, brightReps;
                // Only grayReps is used below, as the divisor in the in-order-scan refresh rate.
                this._chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out displayReps, out grayReps, out brightReps);

                // In-order scan derives the rate from the GCLK setting; for any other scan type it
                // is RefNumPerVs times FieldRate, e.g. 4 × 60 = 240 Hz.
                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.In_Order_Scan)
                {
                    //全串刷新率计算
                    long FrameRate = Convert.ToInt32(125f / _scanBdProperty.GCLKRate * 1000000 / grayReps);
                    // Integer division rounds the rate down to a whole multiple of the field rate;
                    // for example GCLKRate 8 and grayReps 65536 give 15,625,000 / 65536 ≈ 238,
                    // which becomes 180 at a field rate of 60.
                    string ledShowRefRate = (FrameRate / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    this.numTextBox_RefreshRate.Text = ledShowRefRate;
                }
                else
                {
                    //隔半刷新率计算
                    string ledShowRefRate = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    this.numTextBox_RefreshRate.Text = ledShowRefRate;
                }

                // Duty is half the GCLK rate, truncated: a rate of 8 gives 4, a rate of 5 gives 2.
                _scanBdProperty.GCLKDuty = (byte)(_scanBdProperty.GCLKRate / 2);
                // Fewer than one GCLK unit per scan marks the decode control invalid; otherwise it
                // is marked valid again.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    this.uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    this.uC_CapabilityDecode1.SetUCValid(true);
                }

            }

        }

        private void UpdateNumberUpDownText()
        {
            // 所有的数字控件变更时，内容不会自动更新。需要由程序手动显示所有Text内容，以免变更控件内容为空，造成炸弹
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Only direct children of this control are checked; controls nested inside the
                // group boxes are not reached by this loop.
                NumericUpDown numericUpDown = this.Controls[i] as NumericUpDown;

                if (numericUpDown != null)
                {
                    numericUpDown.Text = numericUpDown.Value.ToString();
                }
            }          
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.Enable18BitModel)
            {
                // 18-bit mode shows two extra bits, capped at 16: depth 12 shows "14Bit", depth 15
                // shows "16Bit".
                numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2 > 16 ? 16 : _scanBdProperty.GrayDepth + 2) + "Bit";
            }
            else
            {
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
            }
        } 

        #region 数据成员更新到机箱
        /// <summary>
        /// 初始化移位清空频率比例
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // The cycle range 4 to 64 yields choices from 125/64 ≈ 2.0 up to 125/4 = 31.3, in
                // the MHz unit shown beside the combo box.
                byte minPeriod = 4;
                byte maxPeriod = 64;

                // 初始化移动时钟相关的下拉选项
                this.comboBox_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();

                // Counts down, so the list runs from the slowest to the fastest rate.
                for (int i = maxPeriod; i >= minPeriod; i--)
                {
                    // Several cycles round to the same one-decimal text, e.g. 64 gives 1.953 and
                    // 63 gives 1.984, both "2.0"; only the first, 64, is kept, so each string maps
                    // to exactly one cycle.
                    float f = 125 / (float)i;
                    string szValue = f.ToString("f1");
                    if ( !this.comboBox_ShiftClock.Items.Contains(szValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(szValue);
                        ShiftClockMapTable item = new ShiftClockMapTable();
                        item.Value = (byte)i;
                        // Storing the parsed string rather than f lets SaveShiftClock compare
                        // against float.Parse of the combo text with ==.
                        item.UIValue = float.Parse(szValue);
                        stc_ShiftClockUnitCycle.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 更新移位时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            // _scanBdProperty is dereferenced here, so this method must only run after it has been
            // set, as UpdateParameters ensures.
            byte unitCycle = this._scanBdProperty.DclkUnitCycle;
            int clk = this._clkAndPhase.Clock;

            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == unitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }

                // A cycle outside the table, e.g. 2, still shows a rate computed from
                // _clkAndPhase.Clock (125 / 2 = "62.5") but is flagged invalid.
                if (!isFind)
                {
                    float f = (float)clk / unitCycle;
                    this.comboBox_ShiftClock.Text = f.ToString("f1");
                    this.SetParametesValid(SBCapNameType.SBCapShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.SBCapShiftClock, this.comboBox_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 初始化时钟相位相关选项
        /// </summary>
        private void InitPhaseControl()
        {
            // Clearing the items also clears the selection, which is why SaveShiftClock captures
            // the old phase index before calling this.
            if (_scanBdProperty != null)
            {
                // 初始化时钟相位相关的下拉选项
                this.comboBox_Phase.Items.Clear();

                // 根据移动时钟，更新时钟相位有效范围
                for (byte phase = 0; phase < _scanBdProperty.DclkUnitCycle; phase++)
                {
                    this.comboBox_Phase.Items.Add(phase.ToString());
                }
            }
        }

        /// <summary>
        /// 更新时钟相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();    // 时钟相位

                // Valid phases are 0 to DclkUnitCycle - 1, the same range InitPhaseControl offers;
                // e.g. phase 8 with cycle 8 is flagged invalid.
                if (this._scanBdProperty.DclkPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.SBCapPhase, this.comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.SBCapPhase, this.comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 更新时钟占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                int percent = this._scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = percent.ToString();

                // Same 25 to 75 bounds as the Validating handler and SaveOccupy.
                if (percent > 75 || percent < 25)
                {
                    this.SetParametesValid(SBCapNameType.SBCapOccupy, this.comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.SBCapOccupy, this.comboBox_Occupy, true);
                }
            }
            this._bInitControl = false;
        }


        /// <summary>
        /// 初始化灰度时钟
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                // RefNum counts loop passes and GclkDefaltUNitNum is the index to select, left at
                // 10 when GCLKRate matches none of the kept cycles.
                byte minPeriod = 4, maxPeriod;
                short RefNum = 0;
                int GclkDefaltUNitNum = 10;


                maxPeriod = 32; 
                

                // 初始化灰度时钟相关的下拉选项
                this.comboBox_gclkFreq.Items.Clear();

                stc_GCLKlockUnitCycle.Clear();

                // Cycles 32 down to 4 give 125/32 ≈ "3.9" up to "31.3", with the same first-wins
                // de-duplication as the shift-clock list.
                for (int i = maxPeriod; i >= minPeriod; i--)
                {
                    float f = 125 / (float)i;
                    string szValue = f.ToString("f1");
                    if (!this.comboBox_gclkFreq.Items.Contains(szValue))
                    {
                        this.comboBox_gclkFreq.Items.Add(szValue);
                        ShiftClockMapTable item = new ShiftClockMapTable();
                        item.Value = (byte)i;
                        item.UIValue = float.Parse(szValue);
                        stc_GCLKlockUnitCycle.Add(item);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            GclkDefaltUNitNum = RefNum;
                        }
                    }
                    RefNum++;
                }
                // The selection is set only when the list is longer than the chosen index;
                // otherwise the combo box keeps no selection.
                if (comboBox_gclkFreq.Items.Count > GclkDefaltUNitNum)
                {
                    comboBox_gclkFreq.SelectedIndex = GclkDefaltUNitNum;
                }
            }
        }

        /// <summary>
        /// 灰度倍频
        /// </summary>
        private void UpdateGrayScaleFrequencyDoubling()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // Relies on the ScanBdProperty setter having put an SM16388 extension in
                // ChipPropey.
                this.checkBox_GrayScaleFrequencyDoubling.Checked= (this._scanBdProperty.ChipPropey as ChipSM16388RGBVExtendProperty).FrequencyDoublingEn;
            }
            this._bInitControl = false;
        }
        private void InitPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            // Each entry shows a count as Name and carries a separate Data code; Save and Update
            // match on Name, not on Data.
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("16", 0));

            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";
        }
        private void UpdatePatrNumPerRef()
        {
            this._bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            int selectIndex = -1;

            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                if (item == null)
                {
                    continue;
                }
                // Matches the stored SubFields against the displayed text, e.g. SubFields 8
                // selects "8".
                if (item.Name == _scanBdProperty.SubFields.ToString())
                {
                    selectIndex = i;
                    break;
                }
            }
            // An unmatched SubFields value selects the first entry, "2".
            if (selectIndex == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = selectIndex;
            }
            _bInitControl = false;
        }
        #endregion

        #region 界面数据更新机箱后刷新界面    
        /// <summary>
        /// 移位时钟
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 如果在初始化控件的情况下，则不进行参数保存
            this.SaveShiftClock();
            // Recomputes after the save so the refresh figures reflect the new unit cycle.
            this.UpdateCapability();

            // The decode control's ranges depend on the shift clock, so they are refreshed after
            // each change.
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 如果在初始化控件的情况下，则不进行参数保存
            this.SavePhase();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 如果在初始化控件的情况下，则不进行参数保存
            SaveOccupy();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text goes through the same save path as picking an item, so values that are
            // not in the list are also written.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int value = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out value))
            {
                // Cancelling keeps focus in the combo box until the text parses as an integer.
                e.Cancel = true;
                string strLanguage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strLanguage))
                {
                    strLanguage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                return;
            }
            else
            {
                // Parsable values outside 25 to 75 are rejected the same way, with their own
                // message.
                if (value < 25 || value > 75)
                {
                    e.Cancel = true;
                    string strLanguage = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strLanguage))
                    {
                        strLanguage = "占空比必须在25-75之间！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sub-field count feeds the calculator, so the capability figures are recomputed
            // after saving.
            this.SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 灰度时钟
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveGclkClock();
            this.UpdateCapability();
        }

        private void checkBox_GrayScaleFrequencyDoubling_Click(object sender, EventArgs e)
        {
            SaveGrayScaleFrequencyDoubling();
            this.UpdateCapability();
        }
        #endregion


        #region 界面数据更新机箱
        /// <summary>
        /// 移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    // With no selection there is nothing to look up, so the property is left
                    // unchanged.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        // A text that matches no table entry leaves DclkUnitCycle unchanged, but
                        // the phase list is still rebuilt from it below.
                        float f = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == f)
                            {
                                this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Read before InitPhaseControl clears the items. The old phase is kept if
                        // it is still below the new cycle, otherwise the last valid phase is
                        // chosen; e.g. phase 10 with new cycle 8 becomes 7.
                        int oldPhaseIndex = this.comboBox_Phase.SelectedIndex;
                        this.InitPhaseControl();
                        if (oldPhaseIndex < 0 || oldPhaseIndex >= this._scanBdProperty.DclkUnitCycle)
                        {
                            // Setting SelectedIndex here fires
                            // comboBox_Phase_SelectedIndexChanged, which runs SavePhase while
                            // _bInitControl is false.
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = oldPhaseIndex;
                        }


                        // Writes the phase again after the selection change, so DclkPhase matches
                        // the adjusted index.
                        this._scanBdProperty.DclkPhase =  (byte)this.comboBox_Phase.SelectedIndex;

                        this.SetParametesValid(SBCapNameType.SBCapShiftClock, this.comboBox_ShiftClock, true);
                    }          
                }         
                catch (Exception e)
                {
                    // Any exception, such as a text that fails float.Parse, flags the control
                    // invalid and shows the message instead of propagating.
                    this.SetParametesValid(SBCapNameType.SBCapShiftClock, this.comboBox_ShiftClock, false);  
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
                }    
            }
        }

        private void SaveOccupy()
        {
            if (!this._bInitControl)
            {
                try
                {
                    float percent;
                    // Unparsable text flags the control and writes nothing.
                    if (!float.TryParse(this.comboBox_Occupy.Text, out percent))
                    {
                        this.SetParametesValid(SBCapNameType.SBCapOccupy, this.comboBox_Occupy, false);
                        return;
                    }
                    else if (percent > 75 || percent < 25)
                    {
                        // Out-of-range values are stored as 75 while the control is flagged
                        // invalid, so the property never leaves 25 to 75.
                        percent = 75;
                        this.SetParametesValid(SBCapNameType.SBCapOccupy, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.SBCapOccupy, this.comboBox_Occupy, true);
                    }
                    if (this._scanBdProperty != null)
                    {
                        this._scanBdProperty.DclkHighRatio = (byte)percent;
                        // High time is the ratio's share of the unit cycle, rounded: 50% of 10
                        // gives 5.
                        byte high = Convert.ToByte(percent * this._scanBdProperty.DclkUnitCycle / 100f);
                        // Capped at one below the cycle so at least one low period remains; 75% of
                        // 2 rounds to 2 and is cut to 1.
                        high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                        this._scanBdProperty.DclkHigh = high;
                    }
                }
                catch (Exception e)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (!this._bInitControl)
            {
                if (this._scanBdProperty != null)
                {
                    // No selection gives index -1, which the byte cast turns into 255.
                    this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// 灰度时钟
        /// </summary>
        private void SaveGclkClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    if (this.comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        // A text matching no table entry leaves GCLKRate unchanged, yet the
                        // control is still marked valid below.
                        float f = float.Parse(this.comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == f)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    // Reached as well when _scanBdProperty is null, so the control is flagged
                    // valid even though nothing was saved.
                    this.SetParametesValid(SBCapNameType.SBCapGclk, this.comboBox_gclkFreq, true);
                }
                catch (Exception e)
                {
                    this.SetParametesValid(SBCapNameType.SBCapGclk, this.comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
                }
            }
        }

        /// <summary>
        /// 灰度倍频
        /// </summary>
        private void SaveGrayScaleFrequencyDoubling()
        {
            if (!this._bInitControl)
            {
                if (this._scanBdProperty == null)
                {
                    return;
                }
                // The type check means a ChipPropey of another type is left untouched.
                if (this._scanBdProperty.ChipPropey is ChipSM16388RGBVExtendProperty)
                {
                    ((ChipSM16388RGBVExtendProperty)this._scanBdProperty.ChipPropey).FrequencyDoublingEn = this.checkBox_GrayScaleFrequencyDoubling.Checked;
                }
            }
        }

        private void SavePatrNumPerRef()
        {
            if (!this._bInitControl)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                // Falls back to 2 when nothing is selected.
                int ScanData = 2;
                if (comboBox_partNumPerRef.SelectedIndex != -1)
                {
                    ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                    if (item != null)
                    {
                        // Stores the displayed count (2, 4, 8 or 16), not the item's Data code.
                        ScanData = Convert.ToInt32(item.Name);
                    }
                }

                // The count is written to both the scan-board property and the SM16388 extension
                // when present.
                _scanBdProperty.SubFields = (byte)ScanData;
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipSM16388RGBVExtendProperty)
                {
                    ((ChipSM16388RGBVExtendProperty)_scanBdProperty.ChipPropey).SubFields = (byte)ScanData;
                }
            }
        }
        #endregion
        #region 设置校验        

        private void SetControlValueRange(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // The flag is always returned true; only the control's range and colour change.
            isValidate = true;

            if (ctrl is System.Windows.Forms.NumericUpDown)
            {
                NumericUpDown numControl = (NumericUpDown)ctrl;
                // An inverted range collapses to one value: min 10 and max 5 become 5..5; min -1
                // and max -3 become -1..-1.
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

                numControl.Maximum = maxValue;
                numControl.Minimum = minValue;

                numControl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Widens the NumericUpDown's range so the real value fits and flags the control when it
        /// falls outside the given range. The check is skipped when the driver chip is MY9348.
        /// </summary>
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // 传进来的最小值、最大值和当前值 是用于描述控件取值范围的。
            // 如果控件范围中不包含下发值，异或中谈判时，返回的频率参数将会失败，引发后面的炸弹
            //所以现在的处理方式是：如果控件范围包括下发值，则设置控件范围即可
            //如果控件范围不包含下发值，则：如果控件范围小于下发值，则将控件最大值改为下发值；如果控件范围大于下发值，则将控件最小值改为下发值。
            //然后我们知道了这个控件谈判失败，只需要将其变成红色，显示失败信息即可。
            isValidate = true;
            if (ctrl is System.Windows.Forms.NumericUpDown)
            {
                bool bShowErr = false;

                NumericUpDown numControl = (NumericUpDown)ctrl;
                // The range is widened rather than the value clamped: with range 1..10 and value
                // 12, Maximum becomes 12 and the control turns red.
                if (realValue > maxValue)
                {
                    numControl.Maximum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        bShowErr = true;
                    }
                }
                else if (realValue < minValue)
                {
                    numControl.Minimum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        bShowErr = true;
                    }
                }
                else
                {
                    numControl.Maximum = maxValue;
                    numControl.Minimum = minValue;
                }

                if (bShowErr)
                {
                    numControl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numControl.ForeColor = Color.Black;
                }
                
                // Setting Value is possible because the branches above widened the range to
                // include realValue; Text is then set by hand so it is not left empty.
                numControl.Value = realValue;
                numControl.Text = numControl.Value.ToString();
            }
        }
        #endregion
    }
}
