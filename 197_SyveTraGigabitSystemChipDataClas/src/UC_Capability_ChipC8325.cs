/*
 * Backs a WinForms panel that edits scan-board timing for one chip type: the data clock (DCLK)
 * divider, phase and duty cycle, the gray clock (GCLK) divider and option, the sub-field count and
 * the low-gray switch. Both ScanBdProperty and SenderProperty must be set before UpdateParameters
 * does anything; whichever setter runs last rebuilds the option lists and loads the stored values
 * into them. Each user change goes through a Save* method that writes into the ScanBoardProperty
 * and its extended chip property, then UpdateCapability recomputes the derived figures and raises
 * CapValueChanged. While the Update* methods fill controls, _bInitControl is true, so the change
 * handlers they trigger do not write back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipC8325: UC_Capability_Base, ICapabilityUserControl
    {
        private ChipC8325Info _chipInfo;
        /// <summary>
        /// True only while an Update* method is setting a control, so the Save* methods skip
        /// programmatic changes and save only user edits.
        /// </summary>
        private bool _bInitControl;
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Read only by UpdateShiftClock, to show a frequency when the stored DCLK divider has no
        /// list entry, so set it before the properties that trigger a refresh.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Static, so every instance of this control shares these two lists, and each Init call
        /// clears and refills the shared copy. Each entry pairs a divider (Value) with its
        /// one-decimal MHz label (UIValue).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private SenderProperty _senderProperty;
        #region ICapabilityUserControl 成员

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// Null when the chip info's capability object is not a ChipC8325ScannerCapability.
        /// </summary>
        private ChipC8325ScannerCapability _scanBdCapability
        {
            get { return _chipInfo.ScanBdCap as ChipC8325ScannerCapability; }
        }
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                // Assigning triggers a full refresh. If the incoming property has no chip
                // extension, a default one is created, so later code can always cast ChipPropey to
                // the extended type.
                _scanBdProperty = value;

                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipC8325RGBVExtendProperty();
                }

                // The decode sub-control needs the same property instance before UpdateParameters
                // calls its own UpdateParameters.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // No refresh here, unlike the other two setters.
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Forwards to the base flag. InitDataClockControl reads it only on the next
        /// UpdateParameters, so changing it does not rebuild the DCLK list by itself.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal { get => base.IsUseDSignal; set => base.IsUseDSignal = value; }

        public bool IsParametersValidate
        {
            // Valid only if this panel's fields and the decode sub-control's fields are all valid.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// Labels for the three GCLK options, whose indices 0 to 2 are stored as GclkSelection.
        /// Translate overwrites entries 1 and 2 in place, and entry 0 is never translated.
        /// </summary>
        private String[] _strMultipleFrequcy = new string[] { "GCLK", "2倍频", "4倍频" };

        #endregion
        public UC_Capability_ChipC8325()
        {
            InitializeComponent();

            ChipType = new ChipType(349, false);
            _chipInfo = new ChipC8325Info();

            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.IsDclkOrGclk = true;
            // A decode change recomputes this panel's capability figures as well.
            uC_CapabilityDecode1.DecodeValueChanged = new DecodeValueChangedHandler(OnDecodeValueChanged);

            DoubleBuffered = true;
        }
        /// <summary>
        /// 翻译选项1显示消息
        /// </summary>
        private void Translate()
        {
            // Each call passes the current entry as the fallback, so after the first translation
            // the fallback is already the translated text.
            _strMultipleFrequcy[1] = CustomTransform.GetLanguageStringDefault("Clock2Multiplier", _hsTable, _strMultipleFrequcy[1]);
            _strMultipleFrequcy[2] = CustomTransform.GetLanguageStringDefault("Clock4Multiplier", _hsTable, _strMultipleFrequcy[2]);
        }


        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        public override void Update18BitUI()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            // In 18-bit mode a read-only text box replaces the combo and shows GrayDepth plus 2,
            // capped at 16: depth 13 shows "15", and depth 15 gives 17, which shows "16".
            if (_scanBdProperty.Enable18BitModel)
            {
                textBox_GrayScale.Visible = true;
                numTextBox_GrayScale.Visible = false;

                int extendValue = (_scanBdProperty.Enable18BitModel) ? 2 : 0;

                textBox_GrayScale.Text = ((_scanBdProperty.GrayDepth + extendValue) > 16) ? 16.ToString() : (_scanBdProperty.GrayDepth + extendValue).ToString();
            }
            else
            {
                textBox_GrayScale.Visible = false;
                numTextBox_GrayScale.Visible = true;
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

            }
        }

        /// <summary>
        /// Order matters: the shift clock goes first because it sets DclkUnitCycle and rebuilds the
        /// phase list, and SaveOccupy then uses the new DclkUnitCycle to derive DclkHigh.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePartNumPerRef();

            uC_CapabilityDecode1.SaveParameter();
        }

        private void InitGclkClockControl()
        {

            if (_scanBdProperty != null)
            {
                // The GCLK list covers dividers 32 down to 4 of 125 MHz, so it runs from 125/32 =
                // 3.9 up to 125/5 = 25.0 and then 125/4.
                byte minGclkRate = 4;
                // Despite the name, this is the list position to select. If GCLKRate matches no
                // divider, it keeps position 10, which is divider 22 (125/22 gives "5.7").
                int minDifference = 10;
                int index = 0;
               
                // 灰度时钟合并
                int clkCount = 32;
                this.comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                                         
                for (int iTemp = clkCount; iTemp >= minGclkRate; iTemp--)
                {
                    float ftemp = (125.0F / iTemp);

                    String strTemp = ftemp.ToString("f1");
                    // Dividers that round to an existing label are skipped, so the first (larger)
                    // divider keeps that label.
                    if (!this.comboBox_gclkFreq.Items.Contains(strTemp))
                    {
                        this.comboBox_gclkFreq.Items.Add(strTemp);

                        ShiftClockMapTable pValue = new ShiftClockMapTable();
                        pValue.Value = (byte)iTemp;
                        pValue.UIValue = float.Parse(strTemp);

                        stc_GCLKlockUnitCycle.Add(pValue);

                        if (_scanBdProperty.GCLKRate == iTemp)
                        {
                            minDifference = index;
                        }
                    }

                    // Counts every iteration, not just added items. In this 32-to-4 range no two
                    // labels coincide, so it equals the combo position.
                    ++index;
                }

                if (this.comboBox_gclkFreq.Items.Count > minDifference)
                {
                    // Setting SelectedIndex fires comboBox_gclkFreq_SelectedIndexChanged.
                    // _bInitControl is false here, so the selection is saved back into GCLKRate.
                    this.comboBox_gclkFreq.SelectedIndex = minDifference;
                }
            }
        }
        /// <summary>
        /// 同步界面参数

        /// </summary>
        public virtual void UpdateParameters()
        {
            // Returns silently until both properties are present. The list-building Init calls
            // must run before the Update calls that select values in them.
            if (null != _scanBdProperty && _senderProperty != null)
            {
                Translate();
                InitDataClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                
                // Selects by the stored RefreshRate index first. UpdatePatrNumPerRef later
                // reselects by SubFields, so SubFields wins.
                IntiPartNumPerRef();
                InitGrayTimeChoice();
                // Setting Checked fires checkBox_lowGrayOptimize_CheckedChanged, which writes the
                // same value back and calls UpdateCapability.
                checkBox_lowGrayOptimize.Checked = (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).IsOpenLowGrayOptimize;
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateOccupyControl();
                UpdatePatrNumPerRef();

                uC_CapabilityDecode1.UpdateParameters();

                UpdateCapability();
                Update18BitUI();
            }
        }

        /// <summary>
        /// 计算并显示LED刷新率、当前LED刷新率、扫描频率、亮度有效率
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (null != _scanBdProperty && _senderProperty != null)
            {
                // Recomputes the capability figures from the current property and the sender's
                // field rate before anything below reads them.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                int fieldWaitTimes = ChipC8325Caculator._fieldWaitTimes;
                // Clamps the stored RefNumPerVs to at most 255.
                _scanBdProperty.RefNumPerVs = (_scanBdProperty.RefNumPerVs >= 255)
                    ? 255
                    : _scanBdProperty.RefNumPerVs;
                // The displayed refresh rate is the field wait count times the field rate, e.g. 4
                // × 60 = "240".
                numTextBox_RefreshRate1.Text = (fieldWaitTimes * _senderProperty.FieldRate).ToString("f0");
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

                // Negative efficiency shows as 0. For example, 0.8532 displays as "85.32%".
                var brightEfficiency = (_chipInfo.ScanBdCap.BrightEfficiency >= 0) ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + @"%";

                var hasGclkFreq = Convert.ToDouble(this.comboBox_gclkFreq.Text);
                // The GCLK frequency is flagged invalid above 200 MHz, or when a scan needs more
                // GCLK units than the capability allows.
                if (hasGclkFreq > 200 || this.ScanBdProperty.GclkNumPerScan > this._scanBdCapability.TotalGclkUnitNumPerScan)
                {
                    this.SetParametesValid(SBCapNameType.gclkFreq, comboBox_gclkFreq, false);

                }
                else
                {
                    this.SetParametesValid(SBCapNameType.gclkFreq, comboBox_gclkFreq, true);

                }

                // The refresh-rate controls are flagged by the same GCLK-unit limit, and also when
                // the field wait count exceeds 255.
                if ((null != _scanBdCapability && this.ScanBdProperty.GclkNumPerScan > _scanBdCapability.TotalGclkUnitNumPerScan)
                    || fieldWaitTimes > 255)
                {
                    this.SetParametesValid(SBCapNameType.refreshFreq, comboBox_partNumPerRef, false);
                    this.SetParametesValid(SBCapNameType.refreshFreq, numTextBox_RefreshRate1, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.refreshFreq, comboBox_partNumPerRef, true);
                    this.SetParametesValid(SBCapNameType.refreshFreq, numTextBox_RefreshRate1, true);
                }

                Update18BitUI();
                // Runs last, so the extended chip property always carries the GrayDepth at the end
                // of each recompute.
                SaveDataToReg();
            }
        }

        /// <summary>
        /// Copies GrayDepth into the chip extension, the copy this control keeps in step on every
        /// UpdateCapability.
        /// </summary>
        private void SaveDataToReg()
        {
            (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).GrayDepth = _scanBdProperty.GrayDepth;
        }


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
                        // Maps the label back to a divider by exact float equality. This works
                        // because UIValue was parsed from the same one-decimal string the combo
                        // shows.
                        float gclkFreq = float.Parse(this.comboBox_gclkFreq.Text);
                        for (int idx = 0; idx < stc_GCLKlockUnitCycle.Count; ++idx)
                        {
                            if (stc_GCLKlockUnitCycle[idx].UIValue == gclkFreq)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[idx].Value;
                                break;
                            }
                        }
                    }

                    this.SetParametesValid(SBCapNameType.gclkFreq, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    // A parse failure marks the combo invalid and reports the exception text
                    // instead of throwing.
                    this.SetParametesValid(SBCapNameType.gclkFreq, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            this.Refresh();
        }

        private void UC_Capability_ChipsCFD555A_Load(object sender, EventArgs e)
        {
            // Replaces the preset items from the designer with gray depths 13 to 16.
            numTextBox_GrayScale.Items.Clear();
            for (int i = 13; i <= 16; i++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// DCLK排队事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // A new DCLK divider changes the ranges the decode sub-control allows, so they are
            // refreshed after the capability update.
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// DCLK相位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// 文本框修改触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Routes typed text through the same save path, so a typed duty value is stored while
            // it is being typed.
            ComboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void ComboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int value;
            if (!int.TryParse(this.comboBox_Occupy.Text, out value))
            {
                // Cancelling keeps focus in the combo until the text is a whole number from 25 to
                // 75. The message falls back to the built-in text when no translation exists.
                e.Cancel = true;
                string info = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out info))
                {
                    info = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "",
                    System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            if (value < 25
                || value > 75)
            {
                e.Cancel = true;

                string info = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out info))
                {
                    info = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "",
                    System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);

            }
        }

        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void InitDataClockControl()
        {
            if (null != _scanBdProperty)
            {
                // The DCLK list covers dividers 64 down to 4 of 125 MHz. With D signal on, the
                // smallest divider is 6, which caps the list at 125/6 = 20.8 MHz.
                byte minShiftRateValue = 4;
                int iMaxVaule = 64;

                if (base.IsUseDSignal)
                {
                    minShiftRateValue = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int iTemp = iMaxVaule; iTemp >= minShiftRateValue; iTemp--)
                {
                    float ftemp = (125.0F / iTemp);

                    String strTemp = ftemp.ToString("f1");
                    // 125/64 and 125/63 both round to "2.0", so only divider 64 is listed and 63
                    // has no entry. UpdateShiftClock then treats 63 as not in the list.
                    if (!this.comboBox_ShiftClock.Items.Contains(strTemp))
                    {
                        this.comboBox_ShiftClock.Items.Add(strTemp);

                        ShiftClockMapTable pValue = new ShiftClockMapTable();
                        pValue.Value = (byte)iTemp;
                        pValue.UIValue = float.Parse(strTemp);

                        stc_ShiftClockUnitCycle.Add(pValue);
                    }
                }
            }
        }

        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                this.comboBox_Phase.Items.Clear();
                // Phase choices are 0 to DclkUnitCycle−1, so each item's index equals its phase
                // value. SavePhase relies on this.
                int maxPhase = _scanBdProperty.DclkUnitCycle;
                for (Byte iTemp = 0; iTemp < maxPhase; iTemp++)
                {
                    this.comboBox_Phase.Items.Add(iTemp.ToString());
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bColumbHaveClock = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bColumbHaveClock = true;
                        break;
                    }
                }

                // With no matching entry, the frequency is computed from the clock value and the
                // divider, and the combo is flagged invalid.
                if (!bColumbHaveClock)//不在下拉框列表中，进行重新计算

                {
                    float columnClockFloat = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = columnClockFloat.ToString("f1");

                    this.SetParametesValid(SBCapNameType.columnClkFreq, comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.columnClkFreq, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase must be below the divider. For example, phase 8 with divider 8 is
                // flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        private void UpdateOccupyControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = occupy.ToString();

                // Same 25 to 75 range that the Validating handler enforces.
                if (occupy > 75 || occupy < 25)
                {
                    this.SetParametesValid(SBCapNameType.DCLKDuty, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLKDuty, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing is saved when no item is selected.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float columnClock = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int idx = 0; idx < stc_ShiftClockUnitCycle.Count; ++idx)
                        {
                            if (stc_ShiftClockUnitCycle[idx].UIValue == columnClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[idx].Value;

                                break;
                            }
                        }

                        // The phase list depends on the divider, so it is rebuilt. The old phase
                        // is kept if it is still below the new divider; otherwise the last phase
                        // is used. For example, old phase 10 with new divider 8 becomes phase 7.
                        int iOldPhaseSelectedIndex = this.comboBox_Phase.SelectedIndex;

                        InitPhaseControl();
                        if (iOldPhaseSelectedIndex < 0 || iOldPhaseSelectedIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            // Setting SelectedIndex fires comboBox_Phase_SelectedIndexChanged,
                            // which saves the phase and recomputes before the explicit write
                            // below.
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = iOldPhaseSelectedIndex;
                        }

                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                        this.SetParametesValid(SBCapNameType.columnClkFreq, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.columnClkFreq, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The selected index is the phase value, because InitPhaseControl lists phases
                    // 0 upward.
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float dutyOccupy;

                    if (!float.TryParse(this.comboBox_Occupy.Text, out dutyOccupy))
                    {
                        // Unparsable text falls back to 25%, while an out-of-range value becomes
                        // 75% and is flagged invalid.
                        dutyOccupy = 25;
                    }
                    else if (dutyOccupy > 75 || dutyOccupy < 25)
                    {
                        dutyOccupy = 75;
                        this.SetParametesValid(SBCapNameType.DCLKDuty, comboBox_Occupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.DCLKDuty, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)dutyOccupy;
                        // The high time in DCLK units is the duty times the divider, rounded, then
                        // capped at divider−1 so it stays below the full cycle. For example, 50%
                        // of 10 gives 5.
                        byte dclkHigh = Convert.ToByte(dutyOccupy * _scanBdProperty.DclkUnitCycle / 100);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void InitGrayTimeChoice()
        {
            // The three GCLK options are rebuilt each refresh from the possibly translated labels.
            numericUpDown_CouplingOptimizationSettingR.Items.Clear();
            numericUpDown_CouplingOptimizationSettingR.Items.Add(_strMultipleFrequcy[0]);
            numericUpDown_CouplingOptimizationSettingR.Items.Add(_strMultipleFrequcy[1]);
            numericUpDown_CouplingOptimizationSettingR.Items.Add(_strMultipleFrequcy[2]);

            // Setting SelectedIndex fires the option handler, which writes GclkSelection back and
            // recomputes.
            numericUpDown_CouplingOptimizationSettingR.SelectedIndex = (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).GclkSelection;
        }

        private void IntiPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            // The items are the boxed ints 1, 2, 4 and 8 (2^0 to 2^3). SavePartNumPerRef casts
            // SelectedItem back to int.
            for (int idx = 0; idx < 4; ++idx)
            {
                int value = (int)Math.Pow(2, idx);
                this.comboBox_partNumPerRef.Items.Add(value);
            }
            this.comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).RedProperty.RefreshRate;
        }

        private void UpdatePatrNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            // Looks up the stored SubFields value among 1, 2, 4 and 8. An unlisted value selects 1
            // at index 0.
            int iIndex = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            if (iIndex != -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = iIndex;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Defaults to 1 when nothing is selected. The value is stored both as SubFields and as
            // the extension's byte SubField.
            int partNumPerRef = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                partNumPerRef = (int)(this.comboBox_partNumPerRef.SelectedItem);
            }

            _scanBdProperty.SubFields = partNumPerRef;
            (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).SubField = (byte)partNumPerRef;
        }

        /// <summary>
        /// Stores the option index, 0 to 2, as GclkSelection, which InitGrayTimeChoice uses to
        /// reselect it.
        /// </summary>
        private void numericUpDown_CouplingOptimizationSettingR_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).GclkSelection = (byte)(this.numericUpDown_CouplingOptimizationSettingR.SelectedIndex);
            UpdateCapability();
        }

        private void checkBox_lowGrayOptimize_CheckedChanged(object sender, EventArgs e)
        {
            // All three writes set IsOpenLowGrayOptimize on the same extension object to the
            // checkbox state.
            ChipC8325RGBVExtendProperty c8325RGBVExtendProperty = _scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty;
            (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).IsOpenLowGrayOptimize = (_scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty).IsOpenLowGrayOptimize = checkBox_lowGrayOptimize.Checked;
            c8325RGBVExtendProperty.IsOpenLowGrayOptimize = checkBox_lowGrayOptimize.Checked;
            UpdateCapability();
        }
    }
}
