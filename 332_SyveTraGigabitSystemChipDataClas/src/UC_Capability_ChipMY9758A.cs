/*
 * Lets the user edit MY9758A chip timing settings: DCLK frequency, phase and duty cycle, GCLK
 * frequency, refresh multiple, black-field stop time, and TB/TC. Values are read from a
 * ScanBoardProperty and a SenderProperty and written back into the ScanBoardProperty.
 * UpdateParameters rebuilds each list with the Init methods and then selects the model's values
 * with the Update methods. While those methods run, `_bInitControl` makes the Save methods skip
 * their writes. Each user edit runs a Save method and then UpdateCapability, which recomputes the
 * scanner capability, raises CapValueChanged and refreshes the brightness-efficiency and
 * refresh-rate read-outs. Nothing is filled in until both properties have been assigned.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipMY9758A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Holds the refresh multiple last saved by SavePatrNumPerRef. UpdateParameters passes it
        /// to InitRefreshRateControl. It is 0 until a multiple has been saved.
        /// </summary>
        private int REFRESH_MULTIPLY;

        /// <summary>
        /// Only its Clock, in MHz, is used, and only when UpdateShiftClock cannot find the model's
        /// unit cycle in the DCLK table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Created once in the constructor. Its ScanBdCap is the capability object that
        /// UpdateCapability recomputes and reads.
        /// </summary>
        ChipMY9758AInfo _chipInfo = null;
   
        /// <summary>
        /// Maps each DCLK combo entry to its unit-cycle byte, in the same order as the combo items.
        /// Built by InitClockControl; SaveShiftClock and UpdateShiftClock search it by UIValue and
        /// by Value.
        /// </summary>
        List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Same mapping for the GCLK combo, built by InitGclkClockControl and searched by
        /// SaveGclkClock.
        /// </summary>
        List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Set to true by the Update methods while they push model values into the controls. The
        /// change events those assignments raise then reach Save methods that return without
        /// writing back.
        /// </summary>
        bool _bInitControl = false;

        /// <summary>
        /// Both properties must be non-null before any Init, Update or capability work runs. The
        /// public paths check this pair before calling into the helpers.
        /// </summary>
        ScanBoardProperty _scanBdProperty = null;
        SenderProperty _senderProperty = null;
        /// <summary>
        /// Raised from UpdateCapability after the capability has been recomputed, before this
        /// control's labels are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;


        /// <summary>
        /// Only sets the chip type and creates the chip info. The controls stay empty until
        /// ScanBdProperty and SenderProperty are assigned.
        /// </summary>
        public UC_Capability_ChipMY9758A()
        {
            InitializeComponent();
            ChipType = ChipType.MY9758A;
            _chipInfo = new ChipMY9758AInfo();
        }

        /// <summary>
        /// Returns the chip info's capability object, which is current as of the last
        /// UpdateCapability call.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Assigning this rebuilds and reselects every control, but only once SenderProperty has
        /// also been set; otherwise only the NumericUpDown texts are refreshed.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// FieldRate from this object drives GetRefreshRate and the capability calculation.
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
        /// Set this before the properties that trigger UpdateParameters, because UpdateShiftClock
        /// reads the clock from it.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// Returns IsAllParasValid from the base class. The SetParametesValid calls in this file
        /// mark each control valid or invalid.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// SaveShiftClock runs before SaveOccupy because SaveOccupy computes DclkHigh from
        /// DclkUnitCycle, which SaveShiftClock may change. Every Save method except
        /// SavePatrNumPerRef does nothing while `_bInitControl` is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveRefreshRate();

            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            SavePatrNumPerRef();
            SaveGclkClock();
        }

        /// <summary>
        /// Refreshes the NumericUpDown texts even when the properties are missing. Everything else
        /// needs both properties.
        /// </summary>
        public void UpdateCapability()
        {
            UpdateNumberUpDownText();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                if (_chipInfo.ScanBdCap is ChipMY9758AScannerCapability)
                {
                    (_chipInfo.ScanBdCap as ChipMY9758AScannerCapability).MY9758UpdateParameters(_scanBdProperty, _senderProperty.FieldRate,GetStopTime());
                }

                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
                Update18BitUI();

                // A negative efficiency is shown as zero. For example, 0.8534 is shown as
                // "85.34%".
                float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0.0f ? _chipInfo.ScanBdCap.BrightEfficiency : 0.00f;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

                // Changing this text runs numTextBox_RefreshRate_TextChanged, which calls
                // UpdateCapability again.
                numTextBox_RefreshRate.Text = GetRefreshRate().ToString();
            }
        }

        /// <summary>
        /// Requires ChipPropey to be a ChipMY9758ARGBVExtendProperty. Assigning Value throws if TB
        /// or TC lies outside the boxes' 0..512 range. Each assignment that changes a value fires
        /// the ValueChanged handler, which writes the same value back and recomputes.
        /// </summary>
        private void UpdateTBTC()
        {
            numericUpDown_TB.Value = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).TB;
            numericUpDown_TC.Value = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).TC;
        }

        /// <summary>
        /// Computes a refresh rate in Hz from the chip's extended timing fields. The whole frames
        /// per field are counted and truncated, then multiplied by the field rate, so the result is
        /// a multiple of FieldRate. Example: real MutiRate 100, vanishing-shadow and compensation
        /// 0, GCKDoubFrequency 0, integer scan type 16, GCLKRate 8, TB = TC = 1, FieldRate 60. Then
        /// T2 = 130, T1 = 2080, T3 = 133120 + 256 = 133376, 16666667 / 133376 truncates to 124, and
        /// the result is 7440.
        /// </summary>
        private int GetRefreshRate()
        {
            int scanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;

            float TB = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).TB;
            float TC = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).TC;
                     

            byte compensationTime = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).CompensationTime;
            byte vanishingShadowTime = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).VanishingShadowTime;
            ushort mutiRate = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).MutiRate;
            byte GCKDoubFrequency = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).RedExtendProperty.GCKDoubFrequency;

            // The stored MutiRate is passed through GetRealMutiRate, and that result is what the
            // formula uses.
            mutiRate = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).GetRealMutiRate(mutiRate);

            // GCKDoubFrequency halves the per-line time for each step; a value of 1 divides T2 by
            // 2.
            float T2 =  (float)((mutiRate + 16 + (8 + 4 * vanishingShadowTime + 6 + 2 * compensationTime)) / System.Math.Pow(2, GCKDoubFrequency));

            float T1 = T2 * scanType;

            float T3 = (float)(_scanBdProperty.GCLKRate * 8 * T1 + (TB + TC) * 8 * (int)_scanBdProperty.StandardLedModuleProp.ScanType);
            
            int dclkCount = (int)(System.Math.Round(1000000000.0f / _senderProperty.FieldRate) / T3);
            
            return Convert.ToInt32(dclkCount * _senderProperty.FieldRate);
        }

        /// <summary>
        /// The Init methods must run before the Update methods: UpdateShiftClock searches the table
        /// that InitClockControl fills, and UpdatePhaseControl selects from the list that
        /// InitPhaseControl builds from DclkUnitCycle.
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitRefreshRateControl(REFRESH_MULTIPLY);
                InitClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                InitPartNumPerRef();

                UpdatePatrNumPerRef();
                UpdateRefreshRate();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();
                UpdateGclkStopTime();
                Update18BitUI();
                UpdateTBTC();

                UpdateCapability();
            }
        }
        #region 事件处理

        /// <summary>
        /// Recomputes the capability whenever the displayed refresh rate text changes.
        /// </summary>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        /// <summary>
        /// A new DCLK cycle changes the stop time in nanoseconds, so its label is rewritten here as
        /// well.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();

            UpdateCapability();

            string timestring = (GetStopTime() / 1000f).ToString("f2");
            label_GclkStopTime.Text = "(" + timestring + "us)";
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();

            UpdateCapability();
        }

        /// <summary>
        /// Saves the new GCLK rate, recomputes, then repaints the control.
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();

            UpdateCapability();

            Refresh();
        }

        /// <summary>
        /// Saving the multiple also recomputes MutiRate on the chip property before the capability
        /// is refreshed.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();

            UpdateCapability();
        }

        /// <summary>
        /// Accepts only whole numbers from 25 to 75. Setting Cancel keeps focus in the combo. The
        /// message is looked up in the language table, with a built-in text as fallback.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int tmpOccupy = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out tmpOccupy))
            {
                e.Cancel = true;
                string errorMessage = string.Empty;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out errorMessage))
                {
                    errorMessage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errorMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (tmpOccupy < 25 || tmpOccupy > 75)
            {
                e.Cancel = true;
                string errorMessage = string.Empty;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out errorMessage))
                {
                    errorMessage = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errorMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }


        /// <summary>
        /// Writes the duty cycle and the derived DclkHigh, then recomputes.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// Makes the box visible and fills it with the rate computed by GetRefreshRate from the
        /// current model.
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            numTextBox_RefreshRate.Visible = true;
            numTextBox_RefreshRate.Text = GetRefreshRate().ToString();
        }

        /// <summary>
        /// Lists DCLK frequencies 125 / (2 × cycle) MHz for cycles 64 down to 4, in rising order.
        /// Strings that round to the same one-decimal text are kept once, for the largest cycle:
        /// cycle 64 gives 0.977, shown "1.0", and cycle 63 also gives "1.0" and is skipped. Cycle 4
        /// gives "15.6".
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte MaxUnitCycle = 64;
                byte MinUnitCycle = 4;
                float clockvalue;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = MaxUnitCycle; i >= MinUnitCycle;--i)
                {
                    clockvalue = 125 / (float)(i * 2);
                    string clockvalueStr = clockvalue.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(clockvalueStr))
                    {
                        comboBox_ShiftClock.Items.Add(clockvalueStr);
                        ShiftClockMapTable scmt = new ShiftClockMapTable();
                        scmt.Value = (byte)i;
                        // Parsing the shown string means UIValue matches float.Parse of the combo
                        // text exactly, which the Save lookup compares with ==.
                        scmt.UIValue = float.Parse(clockvalueStr);
                        stc_ShiftClockUnitCycle.Add(scmt);

                    }
                }
            }
        }

        /// <summary>
        /// Builds entries 0 to DclkUnitCycle − 1, so each item's index equals its phase value. A
        /// cycle of 0 leaves the list empty.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// A phase at or above the unit cycle has no entry in the list, so it is flagged invalid
        /// instead of being selected.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLK相位, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK相位, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Selects the table entry whose cycle matches the model. A cycle missing from the table,
        /// such as 63, which was dropped as a duplicate, is shown as clock / cycle and flagged
        /// invalid. For example, a clock of 125 and a cycle of 63 give "2.0".
        /// </summary>
        private void UpdateShiftClock()
        {
            byte unitCycle = _scanBdProperty.DclkUnitCycle;

            int clock = _clkAndPhase.Clock; //发送器传过来的clk是MHz单位的

            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool ValueFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == unitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        ValueFind = true;
                        break;
                    }
                }
                if (!ValueFind)
                {
                    float realValue = (float)clock / unitCycle;
                    comboBox_ShiftClock.Text = realValue.ToString("f1");
                    SetParametesValid(SBCapNameType.DCLK频率, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK频率, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Lists GCLK frequencies 125 / cycle MHz for cycles 32 down to 4; for example, 32 gives
        /// "3.9" and 5 gives "25.0". `itemIndex` counts every cycle, so it equals 32 − cycle. If
        /// the model's GCLKRate lies outside 4..32, index 10 (cycle 22) is selected. Because
        /// `_bInitControl` is not set here, that selection fires SaveGclkClock and stores 22 in the
        /// model.
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                int defaultIndex = 10;
                int itemIndex = 0;

                byte MaxUnitCycle = 32;
                byte MinUnitCycle = 4;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = MaxUnitCycle; i >= MinUnitCycle; --i)
                {
                    float clock = 125 / (float)(i);
                    string clockStr = clock.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(clockStr))
                    {
                        comboBox_gclkFreq.Items.Add(clockStr);
                        ShiftClockMapTable scmt = new ShiftClockMapTable();
                        scmt.Value = (byte)i;
                        scmt.UIValue = float.Parse(clockStr);
                        stc_GCLKlockUnitCycle.Add(scmt);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defaultIndex = itemIndex;
                        }
                    }
                    itemIndex++;
                }

                if (comboBox_gclkFreq.Items.Count > defaultIndex)
                {
                    comboBox_gclkFreq.SelectedIndex = defaultIndex;
                }

            }
        }

        /// <summary>
        /// Maps the shown GCLK text back to its cycle by exact float match against the table.
        /// Nothing is written when no item is selected or the flag is set.
        /// </summary>
        private void SaveGclkClock()
        {           
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }
                    else
                    {
                        if (_scanBdProperty != null)
                        {
                            float currCycle = float.Parse(comboBox_gclkFreq.Text);
                            for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                            {
                                if (stc_GCLKlockUnitCycle[i].UIValue == currCycle)
                                {
                                    _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                    break;
                                }
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.GCLK频率, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.GCLK频率, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// In 18-bit mode the shown depth is two bits more than GrayDepth; for example, 16 is shown
        /// as "18Bit".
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
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }

            }
        }

        /// <summary>
        /// Shows DclkHighRatio and flags values outside 25..75 as invalid, without changing the
        /// model.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dclkHighRatio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dclkHighRatio.ToString();
                if (dclkHighRatio > 75 || dclkHighRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DCLK占空比, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK占空比, comboBox_Occupy, true);
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// Looks up the cycle for the shown DCLK text, then rebuilds the phase list for that cycle.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    else
                    {
                        if (_scanBdProperty != null)
                        {
                            float currCycle = float.Parse(comboBox_ShiftClock.Text);
                            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                            {
                                if (stc_ShiftClockUnitCycle[i].UIValue == currCycle)
                                {
                                    _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                    break;
                                }
                            }
                            // Rebuilding the list clears the selection, so the old phase index is
                            // read first. It is kept if it is a selected index below the new unit
                            // cycle, otherwise it is clamped to the last entry. Example: phase 10
                            // with a new cycle of 8 becomes 7.
                            int phaseMemroy = comboBox_Phase.SelectedIndex;
                            InitPhaseControl();
                            if (phaseMemroy < 0 || phaseMemroy >= _scanBdProperty.DclkUnitCycle)
                            {
                                comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                            }
                            else
                            {
                                comboBox_Phase.SelectedIndex = phaseMemroy;
                            }
                            // Setting SelectedIndex above also fires the phase handler, but the
                            // phase is written again here so the model matches the clamped
                            // selection.
                            _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
                            SetParametesValid(SBCapNameType.DCLK频率, comboBox_ShiftClock, true);
                        }
                    }
                }

                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DCLK频率, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        //定义占空比，reg写入值和显示之间的转换关系
        private int GetRealValue(int occupy)
        {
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

        /// <summary>
        /// The selected index is stored directly as the phase, since InitPhaseControl lists phases
        /// in index order.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null && comboBox_Phase.SelectedIndex != -1)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// The first entry is "16". SavePatrNumPerRef stores 16 as SubFields 1, which matches no
        /// entry name, so the lookup falls back to index 0 and shows "16" again. Selecting an index
        /// fires SavePatrNumPerRef.
        /// </summary>
        private void InitPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("16", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));

            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                int index = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                    if (item!=null && item.Name == _scanBdProperty.SubFields.ToString())
                    {
                        index = i;
                        break;
                    }
                }
                if (index == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Same SubFields lookup as InitPartNumPerRef, but without rebuilding the list.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int index = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                if (item != null && item.Name == _scanBdProperty.SubFields.ToString())
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = index;
            }
        }

        /// <summary>
        /// A ratio outside 25..75 is stored as 75 and flagged invalid. DclkHigh is the ratio's
        /// share of the unit cycle, capped at cycle − 1. Examples: 75 with cycle 4 gives 3; 50 with
        /// cycle 5 gives 2.5, which Convert.ToByte rounds to even, giving 2.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float value = 0;
                    if (!float.TryParse(comboBox_Occupy.Text, out value))
                    {
                        return;
                    }
                    else if (value > 75.0 || value < 25.00)
                    {
                        value = 75;
                        SetParametesValid(SBCapNameType.DCLK占空比, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLK占空比, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)value;
                        byte dclkHighDivUnitCycle = Convert.ToByte(((value * _scanBdProperty.DclkUnitCycle) / 100.0F));
                        dclkHighDivUnitCycle = (byte)Math.Min(dclkHighDivUnitCycle, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHighDivUnitCycle;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies each directly contained NumericUpDown's Value into its Text, so the shown text
        /// matches the value.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is NumericUpDown)
                {
                    NumericUpDown item = Controls[i] as NumericUpDown;
                    item.Text = item.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Falls back to a multiple of 2 when nothing is selected. A multiple of 16 is stored as
        /// SubFields 1, and any other multiple is stored as itself. MutiRate is then recomputed
        /// from the multiple when the chip property has the MY9758A type.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int partNum = 2;

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                if (item != null)
                {
                    partNum = Convert.ToInt32(item.Name);
                }
            }

            REFRESH_MULTIPLY = partNum;

            InitRefreshRateControl(partNum);

            _scanBdProperty.SubFields = (partNum == 16) ? (byte)1 : (byte)partNum;

            if(_scanBdProperty.ChipPropey!=null && _scanBdProperty.ChipPropey is ChipMY9758ARGBVExtendProperty )
            {
                (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).MutiRate = (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).GetMutiRate(partNum);
            }
        }

        /// <summary>
        /// Copies the stop-time box value into RefNumPerVs.
        /// </summary>
        private void GetRefNumPerVs()
        {
            _scanBdProperty.RefNumPerVs = (int)numericUpDown_GclkStopTime.Value;
        }

        private void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                int refreshRate = 0;
                try
                {
                    if (_senderProperty != null && _scanBdProperty != null)
                    {
                        {
                            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan1)
                            {
                                _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate);
                            }
                            else
                            {
                                _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate);
                            }
                        }

                        _scanBdProperty.RefNumPerVs = Math.Max(1,_scanBdProperty.RefNumPerVs);

                        GetRefNumPerVs();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            _bInitControl = false;
        }

        /// <summary>
        /// Brings RefNumPerVs into the box's 1..255 range, falling back to 1. The handler is called
        /// directly because assigning an unchanged Value raises no event, and the label and
        /// capability still need refreshing.
        /// </summary>
        private void UpdateGclkStopTime()
        {
            _bInitControl = true;

            if(_scanBdProperty!=null)
            {
                int currentValue = _scanBdProperty.RefNumPerVs;
                if (currentValue > 0 && currentValue < 256)
                {
                    numericUpDown_GclkStopTime.Value = currentValue;
                }
                else
                {
                    numericUpDown_GclkStopTime.Value = 1;
                }
                numericUpDown_GclkStopTime_ValueChanged(null, null);
            }

            _bInitControl = false;
        }

        /// <summary>
        /// Refreshes the microsecond label, stores the box value as RefNumPerVs, then recomputes.
        /// The store must come before UpdateCapability, which reads the stop time.
        /// </summary>
        private void numericUpDown_GclkStopTime_ValueChanged(object sender, EventArgs e)
        {
            string timestring = (GetStopTime() / 1000f).ToString("f2");
            label_GclkStopTime.Text = "(" + timestring + "us)";

            GetRefNumPerVs();
            UpdateCapability();
        }

        private int GetStopTime()
        {
            int gclkStopTime = (int)numericUpDown_GclkStopTime.Value;

            // Each step of the box adds 20 DCLKs on top of a base of 24, so the box range 1..255
            // spans 44 to 5124 DCLKs.
            int gclkRefCount = gclkStopTime * 20 + 24;

            // One DCLK lasts 1000 * DclkUnitCycle / 125 ns. Example: stop value 1 and
            // DclkUnitCycle 4 give 44 * 1000 * 4 / 125 = 1408, which is shown as "(1.41us)".
            return gclkRefCount * 1000 * _scanBdProperty.DclkUnitCycle / 125;
        }

        /// <summary>
        /// Writes TB to the chip property and recomputes; this assumes `_scanBdProperty` and its
        /// MY9758A chip property are already set. The box range 0..512 fits in a ushort.
        /// </summary>
        private void numericUpDown_TB_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).TB = (ushort)numericUpDown_TB.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Same as the TB handler, for TC.
        /// </summary>
        private void numericUpDown_TC_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipMY9758ARGBVExtendProperty).TC = (ushort)numericUpDown_TC.Value;
            UpdateCapability();
        }

        #endregion

    }
}
