/*
 * A WinForms editor for the scan-board clock and refresh settings of one chip type: data-clock
 * step, two phases, gray-clock P/M/N and the refresh multiple, either picked from a list or typed
 * by hand. Assigning ScanBdProperty runs UpdateParameters, which fills each list and loads its
 * value from the chip property. Setting those selections fires the same change handlers the user
 * does. Each handler writes one control back into the chip property and usually calls
 * UpdateCapability. UpdateCapability recomputes the shared capability, refreshes the read-only
 * results and validity marks, and raises CapValueChanged. SaveParameter writes every editable
 * control back in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_Capability_ICN2260mini : UC_Capability_Base,ICapabilityUserControl
    {
        /// <summary>
        /// Holds ScanBdCap, the capability object that UpdateCapability recomputes and that both
        /// capability properties return.
        /// </summary>
        private ChipICN2260miniInfo _chipInfo;

        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// While true, SaveShiftClock does nothing. UpdatePhaseControl and UpdateDutyControl set it
        /// and clear it again straight away.
        /// </summary>
        private bool _bInitControl;

        private ScanBoardProperty _scanBdProperty;

        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Explicit interface member that reads and writes the inherited IsUseDSignal, so callers
        /// holding only the interface reach the same value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            set { IsUseDSignal = value; }
            get { return IsUseDSignal; }
        }

        /// <summary>
        /// Supplies FieldRate for the capability calculation and the refresh-rate display. Until it
        /// is set, UpdateCapability returns without doing anything.
        /// </summary>
        private SenderProperty _senderProperty;

        private IContainer components;
        private GroupBox groupBox_GrayClock;
        private Label label4;
        private Label label_gclkFreq;
        private GroupBox groupBox_PerformanceParameter;
        private CheckBox checkBox_SettingMySelf;
        private NumericUpDown numericUpDown_SettingMyself;
        private Label label_lineMultiple50;
        private ComboBox numTextBox_GrayScale;
        private TextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private Label label_HZ;
        private Label label_LEDRefreshRate;
        private Label label_GrayScale;
        private Label label_BrightEcyValue;
        private Label label_BrightEfficiency;
        private GroupBox groupBox_DataClock;
        private Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock;
        private Label label_PhaseTwo;
        private Label label_PhaseOne;
        private Label label_P;
        private Label label_N;
        private Label label_M;
        private NumericUpDown comboBox_GrayClockP;
        private NumericUpDown comboBox_GrayClockM;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockN;
        private Label popButton_ManuallySet;
        private TextBox textBox_GclkFreq;
        private NumericUpDown comboBox_PhaseTwo;
        private NumericUpDown comboBox_PhaseOne;

        /// <summary>
        /// Write-only. Assigning it stores the object and then reloads every control from it
        /// through UpdateParameters.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                this._scanBdProperty = value;
                // With no chip property attached, a new one is created and its P, M and N are
                // copied onto the scan board's GclkFreq fields. value and _scanBdProperty are the
                // same object, so the casts read the new instance.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey=new ChipICN2260miniRGBVExtendProperty();
                    _scanBdProperty.GclkFreqP = ((ChipICN2260miniRGBVExtendProperty) value.ChipPropey).P;
                    _scanBdProperty.GclkFreqM = ((ChipICN2260miniRGBVExtendProperty) value.ChipPropey).M;
                    _scanBdProperty.GclkFreqN = ((ChipICN2260miniRGBVExtendProperty)value.ChipPropey).N;
                }
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                this._clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Recomputes at once, because FieldRate feeds both the capability and the refresh
                // rate.
                UpdateCapability();
            }
        }

        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Casts the shared capability to the chip-specific type. A null ScanBdCap yields null,
        /// which makes UpdateCapability return early.
        /// </summary>
        private ChipICN2260miniScannerCapability _scanBdCapability
        {
            get { return (ChipICN2260miniScannerCapability)_chipInfo.ScanBdCap; }
        }

        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Only builds the controls and the chip info. No property is loaded until ScanBdProperty
        /// and SenderProperty are assigned.
        /// </summary>
        public UC_Capability_ICN2260mini()
        {
            InitializeComponent();
            base.ChipType = new ChipType((int) ChipType.EmChipCategory.EmChipCategory_ICN2260mini);
            _chipInfo = new ChipICN2260miniInfo();
        }
        /// <summary>
        /// Each list is filled before its value is chosen, because choosing an index needs the
        /// items to exist. Choosing indexes fires the change handlers, so values are saved and
        /// UpdateCapability may run several times. The final call refreshes with everything loaded.
        /// </summary>
        public virtual void UpdateParameters()
        {

            InitDataClockControl();
            InitGrayControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            InitGclkN();
            InitParameters();
            UpDatapartNumPerRefUI();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateCapability();
        }

        /// <summary>
        /// Marks the clock and refresh-multiple controls invalid when the computed brightness
        /// efficiency exceeds 1, that is, 100%.
        /// </summary>
        private void CheckData(float brightEff)
        {
            if (brightEff > 1)
            {
                SetParametesValid(SBCapNameType.GrayDClk_P, comboBox_GrayClockP, false);
                SetParametesValid(SBCapNameType.GrayDClk_m, comboBox_GrayClockM, false);
                SetParametesValid(SBCapNameType.GrayDClk_n, comboBox_GrayClockN, false);
                // In manual mode both refresh-multiple inputs are flagged. Otherwise only the list
                // is flagged and the hidden manual box is cleared.
                if (checkBox_SettingMySelf.Checked)
                {
                    SetParametesValid(SBCapNameType.line_sub, numericUpDown_SettingMyself, false);
                    SetParametesValid(SBCapNameType.lines_per_ref, comboBox_partNumPerRef, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.lines_per_ref, comboBox_partNumPerRef, false);
                    SetParametesValid(SBCapNameType.line_sub, numericUpDown_SettingMyself, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayDClk_P, comboBox_GrayClockP, true);
                SetParametesValid(SBCapNameType.GrayDClk_m, comboBox_GrayClockM, true);
                SetParametesValid(SBCapNameType.GrayDClk_n, comboBox_GrayClockN, true);
                SetParametesValid(SBCapNameType.line_sub, numericUpDown_SettingMyself, true);
                SetParametesValid(SBCapNameType.lines_per_ref, comboBox_partNumPerRef, true);
            }
        }
        public virtual void UpdateCapability()
        {
            // All three objects are needed. Before ScanBdProperty and SenderProperty are both
            // assigned, nothing is shown or raised.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null) return;

            if (comboBox_ShiftClock.SelectedItem != null &&
               comboBox_GrayClockN.SelectedItem != null)
            {
                // GCLK frequency = shift clock × N × P / M. For example, 20.8 × 2 × 4 / 4 gives
                // "41.60". M is never 0 because its control's minimum is 1.
                textBox_GclkFreq.Text =
                (Convert.ToDouble(comboBox_ShiftClock.SelectedItem) *
                Convert.ToDouble(comboBox_GrayClockN.SelectedItem) *
                (double)comboBox_GrayClockP.Value /
                (double)comboBox_GrayClockM.Value).ToString("0.00");
            }
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // A negative efficiency is clamped to 0. The value is shown as a percentage, so 0.853
            // displays as "85.30%".
            float brightEff = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;

            CheckData(brightEff);

            // Raised before the labels are refreshed, so listeners see the new capability values
            // while the texts still show the old ones.
            if (CapValueChanged != null) CapValueChanged(this, new EventArgs());

            label_BrightEcyValue.Text = (brightEff * 100).ToString("f2") + "%";
            numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

            ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
            if (p != null)
            {
                // Visual refresh rate = (Agent + 1) × FieldRate. For example, Agent 15 at 60 Hz
                // gives 960.
                numTextBox_RefreshRate.Text =
                    ((p.ScanPropertyRegister.Agent + 1) * _senderProperty.FieldRate).ToString();
                // Both calls write to the same frame_point flag, so the second, which tests both
                // Agent >= 15 and RefNumPerVs < 128, decides the final state.
                SetParametesValid(SBCapNameType.frame_point, numTextBox_RefreshRate,
                    _scanBdProperty.RefNumPerVs < 128);
                SetParametesValid(SBCapNameType.frame_point, numTextBox_RefreshRate,
                    p.ScanPropertyRegister.Agent >= 15 && _scanBdProperty.RefNumPerVs < 128);
            }
        }

        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePartNumPerRef();
            SavePMN();
        }

        /// <summary>
        /// Replaces the design-time entries with the strings "11" to "16". The control is disabled
        /// and only displays GrayDepth.
        /// </summary>
        private void InitGrayControl()
        {
            numTextBox_GrayScale.Items.Clear();
            for (int i = 11;i < 17;i++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                ChipICN2260miniRGBVExtendProperty chipProperty =
                    _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (chipProperty !=null)
                {
                    comboBox_PhaseOne.Value = chipProperty.PhaseOne;
                    comboBox_PhaseTwo.Value=chipProperty.PhaseTwo;
                }
            }
        }
        /// <summary>
        /// The three entries are in MHz. The chip's DclkUnitCycle runs opposite to the list order.
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_ShiftClock.Items.Clear();
                comboBox_ShiftClock.Items.Add("15");
                comboBox_ShiftClock.Items.Add("20.8");
                comboBox_ShiftClock.Items.Add("31.25");
                ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null)
                {
                    // Unit cycle 3 gives index 0 (15), 2 gives index 1 (20.8), and 1 gives index 2
                    // (31.25). Only 1 to 3 map onto the three items. Because the list was just
                    // cleared, any index set here fires the shift-clock handler.
                    comboBox_ShiftClock.SelectedIndex = 3 - p.DclkUnitCycle;
                }     
            }
        }

        private void IntialPartNumPerRef()
        {
            // Items are boxed ints, so SavePartNumPerRef can cast SelectedItem straight back to
            // int.
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(1);
            comboBox_partNumPerRef.Items.Add(2);
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
            if (this._scanBdProperty != null)
            {
                try
                {
                    // IndexOf matches by Equals against the boxed items. A SubFields value that is
                    // not 1, 2, 4 or 8 falls back to the first item, 1.
                    int selectedIndex = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (selectedIndex != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                    
                }
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        private void InitParameters()
        {
            if (_scanBdProperty != null)
            {
                ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null)
                {
                    // Changing Checked here fires checkBox_SettingMySelf_CheckedChanged, which
                    // toggles the manual controls.
                    checkBox_SettingMySelf.Checked = p.GclkNumberEn;
                    SetNumericUpDownControlValue(numericUpDown_SettingMyself, p.SubFields);
                }
            }
        }

        private void InitGclkN()
        {
            // N is stored as an index into the list {1, 2, 4, 8}, not as the multiplier itself. N
            // = 2 selects 4.
            ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
            comboBox_GrayClockN.Items.Clear();
            comboBox_GrayClockN.Items.Add(1);
            comboBox_GrayClockN.Items.Add(2);
            comboBox_GrayClockN.Items.Add(4);
            comboBox_GrayClockN.Items.Add(8);

            comboBox_GrayClockN.SelectedIndex = p.N;
            // Zero is raised to 1 because both controls have a minimum of 1. The correction is
            // also written back into the chip property.
            if (p.P == 0) p.P = 1;
            if (p.M == 0) p.M = 1;
            comboBox_GrayClockP.Value = p.P;
            comboBox_GrayClockM.Value = p.M;
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            _bInitControl = false;

        }

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            _bInitControl = false;

        }

        /// <summary>
        /// Maps the chosen data-clock step onto DclkUnitCycle and DclkHigh in both property
        /// objects, resets DclkPhase to 0 and caps the two phase controls. Nothing happens while
        /// _bInitControl is set or when no item is chosen.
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
                    if (_scanBdProperty != null)
                    {
                        ChipICN2260miniRGBVExtendProperty p =
                            _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                        if (p != null)
                        {
                            if (comboBox_ShiftClock.SelectedIndex == 0)
                            {
                                _scanBdProperty.DclkUnitCycle =
                                (byte)(p.DclkUnitCycle= 3);
                                _scanBdProperty.DclkPhase = 0;
                                _scanBdProperty.DclkHigh = 3;
                                // Lowering a NumericUpDown Maximum pulls a larger current value
                                // down to it, which fires that phase control's ValueChanged
                                // handler and stores the clamped phase.
                                comboBox_PhaseOne.Maximum = 5;
                                comboBox_PhaseTwo.Maximum = 7;
                            }
                            else if(comboBox_ShiftClock.SelectedIndex ==1)
                            {
                                p.DclkUnitCycle=2;
                                _scanBdProperty.DclkPhase = 0;
                                _scanBdProperty.DclkHigh = 2;
                                comboBox_PhaseOne.Maximum = 4;
                                comboBox_PhaseTwo.Maximum = 5;
                                _scanBdProperty.DclkUnitCycle=2;
                            }
                            else
                            {
                                _scanBdProperty.DclkUnitCycle = 1;
                                p.DclkUnitCycle=1;
                                _scanBdProperty.DclkPhase = 0;
                                _scanBdProperty.DclkHigh = 1;
                                comboBox_PhaseOne.Maximum = 2;
                                comboBox_PhaseTwo.Maximum = 3;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.ShiftClk_P, comboBox_ShiftClock, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                    return;
                }
            }
        }

        private void SaveOccupy()
        {
        }

        private void SavePhase()
        {
        }

        /// <summary>
        /// Writes the chosen multiple to the scan board, defaulting to 1 when nothing is selected.
        /// It then derives the chip's SubFields unless manual mode keeps the typed value.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null) return;

            int subFields = 1;

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                subFields = (int)comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = subFields;
            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p =
                    _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                byte tmpVal;
                if (p != null)
                {
                    if (p.GclkNumberEn)
                    {
                        tmpVal = p.SubFields;
                    }
                    else if (subFields == 1)
                    {
                        tmpVal = 128;
                    }
                    else if (subFields == 2)
                    {
                        tmpVal = 64;
                    }
                    else if (subFields == 4)
                    {
                        tmpVal = 32;
                    }
                    else if (subFields == 8)
                    {
                        tmpVal = 16;
                    }
                    else
                    {
                        // Any other multiple switches to manual mode. It ticks the checkbox, which
                        // fires its handler, and keeps the chip's current SubFields.
                        p.GclkNumberEn = true;
                        checkBox_SettingMySelf.Checked = true;
                        numericUpDown_SettingMyself.Value = p.SubFields;
                        tmpVal =(byte)numericUpDown_SettingMyself.Value;
                    }
                    p.SubFields = tmpVal;
                }    
            }
        }

        /// <summary>
        /// Stores P and M as bytes and stores N as the list index. For example, choosing 8 saves N
        /// = 3.
        /// </summary>
        private void SavePMN()
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null)
                {
                    p.P = (byte) comboBox_GrayClockP.Value;
                    p.M = (byte)comboBox_GrayClockM.Value;
                    p.N = Convert.ToByte(comboBox_GrayClockN.SelectedIndex.ToString());
                }
            }
        }
        /// <summary>
        /// Saves the new step first so that the recomputed capability uses the updated unit cycle.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }
        /// <summary>
        /// Stores the index, as SavePMN does, and recomputes so the GCLK frequency and efficiency
        /// follow the change.
        /// </summary>
        private void comboBox_GrayClockN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p =
                    _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null) p.N = Convert.ToByte(comboBox_GrayClockN.SelectedIndex.ToString());
            }
            UpdateCapability();
        }
        
        private void comboBox_GrayClockM_ValueChanged(object sender, EventArgs e)
        {

            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p =
                    _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null) p.M=Convert.ToByte(comboBox_GrayClockM.Value);
            }
            UpdateCapability();
        }

        private void comboBox_GrayClockP_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p =
                    _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null) p.P=Convert.ToByte(comboBox_GrayClockP.Value);
            }
            UpdateCapability();
        }

        /// <summary>
        /// Toggles manual mode. Checking it shows the chip's SubFields in the manual box, which
        /// also fires that box's handler. Unchecking it reruns the list handler, so SubFields is
        /// derived again from the list (4 gives 32).
        /// </summary>
        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null) return;
            ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
            if (p != null)
            {
                p.GclkNumberEn = checkBox_SettingMySelf.Checked;
                UpDatapartNumPerRefUI();

                if (checkBox_SettingMySelf.Checked)
                {
                    numericUpDown_SettingMyself.Value = p.SubFields;
                }
                else
                {
                    comboBox_partNumPerRef_SelectedIndexChanged(null,null);   
                }
                UpdateCapability();
            }
        }

        /// <summary>
        /// The typed value, from 1 to 255, becomes the chip's SubFields directly.
        /// </summary>
        private void numericUpDown_SettingMyself_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null) return;
            ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
            if (p != null)
            {
                p.SubFields = Convert.ToByte(numericUpDown_SettingMyself.Value);
                UpdateCapability();
            }
        }

        /// <summary>
        /// Manual mode shows the manual box and its label and locks the list. List mode hides them
        /// and unlocks the list. Nothing changes while the list has no selection.
        /// </summary>
        private void UpDatapartNumPerRefUI()
        {
            if (_scanBdProperty == null ||comboBox_partNumPerRef.SelectedIndex == -1) return;
            ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
            if (p != null)
            {
                if (p.GclkNumberEn)
                {
                    popButton_ManuallySet.Visible = numericUpDown_SettingMyself.Visible = true;
                    comboBox_partNumPerRef.Enabled = false;
                }
                else
                {
                    popButton_ManuallySet.Visible = numericUpDown_SettingMyself.Visible = false;
                    comboBox_partNumPerRef.Enabled = true; 
                }
            }
        }

        /// <summary>
        /// Saves the multiple before recomputing, so the capability sees the new SubFields values.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Phase edits update only the chip property. They do not call UpdateCapability or raise
        /// CapValueChanged.
        /// </summary>
        private void comboBox_PhaseOne_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null) p.PhaseOne =(int)comboBox_PhaseOne.Value;
            }
        }
        private void comboBox_PhaseTwo_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                ChipICN2260miniRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (p != null)
                {
                    p.PhaseTwo = (int)comboBox_PhaseTwo.Value;
                    // Keeps phase one strictly below phase two. Phase two at 4 caps phase one at
                    // 3, overriding the caps SaveShiftClock set.
                    comboBox_PhaseOne.Maximum = comboBox_PhaseTwo.Value-1;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three group boxes. Control ranges are P 1–31, M 1–15, manual multiple 1–255,
        /// phase two 1–31 and phase one 0–31. The gray-scale presets added here are replaced by
        /// InitGrayControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_GrayClock = new GroupBox();
            this.textBox_GclkFreq = new TextBox();
            this.comboBox_GrayClockN = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GrayClockP = new NumericUpDown();
            this.comboBox_GrayClockM = new NumericUpDown();
            this.label_N = new Label();
            this.label_M = new Label();
            this.label_P = new Label();
            this.label4 = new Label();
            this.label_gclkFreq = new Label();
            this.groupBox_PerformanceParameter = new GroupBox();
            this.popButton_ManuallySet = new Label();
            this.checkBox_SettingMySelf = new CheckBox();
            this.numericUpDown_SettingMyself = new NumericUpDown();
            this.label_lineMultiple50 = new Label();
            this.numTextBox_GrayScale = new ComboBox();
            this.numTextBox_RefreshRate = new TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_HZ = new Label();
            this.label_LEDRefreshRate = new Label();
            this.label_GrayScale = new Label();
            this.label_BrightEcyValue = new Label();
            this.label_BrightEfficiency = new Label();
            this.groupBox_DataClock = new GroupBox();
            this.comboBox_PhaseTwo = new NumericUpDown();
            this.comboBox_PhaseOne = new NumericUpDown();
            this.label_MHZ = new Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new Label();
            this.label_PhaseTwo = new Label();
            this.label_PhaseOne = new Label();
            this.groupBox_GrayClock.SuspendLayout();
            ((ISupportInitialize)(this.comboBox_GrayClockP)).BeginInit();
            ((ISupportInitialize)(this.comboBox_GrayClockM)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_SettingMyself)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            ((ISupportInitialize)(this.comboBox_PhaseTwo)).BeginInit();
            ((ISupportInitialize)(this.comboBox_PhaseOne)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockN);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockM);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.label_P);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new Point(314, 11);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new Size(334, 121);
            this.groupBox_GrayClock.TabIndex = 162;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new Point(153, 13);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new Size(81, 21);
            this.textBox_GclkFreq.TabIndex = 273;
            // 
            // comboBox_GrayClockN
            // 
            this.comboBox_GrayClockN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockN.FormattingEnabled = true;
            this.comboBox_GrayClockN.Location = new Point(153, 92);
            this.comboBox_GrayClockN.Name = "comboBox_GrayClockN";
            this.comboBox_GrayClockN.Size = new Size(81, 20);
            this.comboBox_GrayClockN.TabIndex = 272;
            this.comboBox_GrayClockN.SelectedIndexChanged += new EventHandler(this.comboBox_GrayClockN_SelectedIndexChanged);
            // 
            // comboBox_GrayClockP
            // 
            this.comboBox_GrayClockP.Location = new Point(154, 40);
            this.comboBox_GrayClockP.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.comboBox_GrayClockP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox_GrayClockP.Name = "comboBox_GrayClockP";
            this.comboBox_GrayClockP.Size = new Size(81, 21);
            this.comboBox_GrayClockP.TabIndex = 272;
            this.comboBox_GrayClockP.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_GrayClockP.ValueChanged += new EventHandler(this.comboBox_GrayClockP_ValueChanged);
            // 
            // comboBox_GrayClockM
            // 
            this.comboBox_GrayClockM.Location = new Point(153, 66);
            this.comboBox_GrayClockM.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_GrayClockM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox_GrayClockM.Name = "comboBox_GrayClockM";
            this.comboBox_GrayClockM.Size = new Size(81, 21);
            this.comboBox_GrayClockM.TabIndex = 270;
            this.comboBox_GrayClockM.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_GrayClockM.ValueChanged += new EventHandler(this.comboBox_GrayClockM_ValueChanged);
            // 
            // label_N
            // 
            this.label_N.AutoEllipsis = true;
            this.label_N.Location = new Point(9, 93);
            this.label_N.Name = "label_N";
            this.label_N.Size = new Size(83, 20);
            this.label_N.TabIndex = 156;
            this.label_N.Text = "N:";
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new Point(9, 67);
            this.label_M.Name = "label_M";
            this.label_M.Size = new Size(83, 20);
            this.label_M.TabIndex = 154;
            this.label_M.Text = "M:";
            // 
            // label_P
            // 
            this.label_P.AutoEllipsis = true;
            this.label_P.Location = new Point(10, 41);
            this.label_P.Name = "label_P";
            this.label_P.Size = new Size(83, 20);
            this.label_P.TabIndex = 148;
            this.label_P.Text = "P:";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new Point(251, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 18);
            this.label4.TabIndex = 134;
            this.label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new Point(10, 17);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.popButton_ManuallySet);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_SettingMyself);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new Point(20, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new Size(287, 144);
            this.groupBox_PerformanceParameter.TabIndex = 161;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.Location = new Point(9, 114);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new Size(89, 20);
            this.popButton_ManuallySet.TabIndex = 270;
            this.popButton_ManuallySet.Text = "手动设置:";
            this.popButton_ManuallySet.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoSize = true;
            this.checkBox_SettingMySelf.Location = new Point(207, 92);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new Size(72, 16);
            this.checkBox_SettingMySelf.TabIndex = 161;
            this.checkBox_SettingMySelf.Text = "手动设置";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // 
            // numericUpDown_SettingMyself
            // 
            this.numericUpDown_SettingMyself.Location = new Point(116, 113);
            this.numericUpDown_SettingMyself.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_SettingMyself.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SettingMyself.Name = "numericUpDown_SettingMyself";
            this.numericUpDown_SettingMyself.Size = new Size(81, 21);
            this.numericUpDown_SettingMyself.TabIndex = 269;
            this.numericUpDown_SettingMyself.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_SettingMyself.ValueChanged += new EventHandler(this.numericUpDown_SettingMyself_ValueChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new Point(9, 88);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.FormattingEnabled = true;
            this.numTextBox_GrayScale.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.numTextBox_GrayScale.Location = new Point(115, 41);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new Size(81, 20);
            this.numTextBox_GrayScale.TabIndex = 150;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new Point(115, 87);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new Size(81, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new Point(207, 15);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new Point(8, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new Point(9, 40);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new Point(113, 67);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new Point(10, 63);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.comboBox_PhaseTwo);
            this.groupBox_DataClock.Controls.Add(this.comboBox_PhaseOne);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_PhaseTwo);
            this.groupBox_DataClock.Controls.Add(this.label_PhaseOne);
            this.groupBox_DataClock.Location = new Point(20, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new Size(287, 100);
            this.groupBox_DataClock.TabIndex = 160;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // comboBox_PhaseTwo
            // 
            this.comboBox_PhaseTwo.Location = new Point(116, 73);
            this.comboBox_PhaseTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.comboBox_PhaseTwo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox_PhaseTwo.Name = "comboBox_PhaseTwo";
            this.comboBox_PhaseTwo.Size = new Size(81, 21);
            this.comboBox_PhaseTwo.TabIndex = 275;
            this.comboBox_PhaseTwo.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_PhaseTwo.ValueChanged += new EventHandler(this.comboBox_PhaseTwo_ValueChanged);
            // 
            // comboBox_PhaseOne
            // 
            this.comboBox_PhaseOne.Location = new Point(116, 45);
            this.comboBox_PhaseOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.comboBox_PhaseOne.Name = "comboBox_PhaseOne";
            this.comboBox_PhaseOne.Size = new Size(81, 21);
            this.comboBox_PhaseOne.TabIndex = 274;
            this.comboBox_PhaseOne.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_PhaseOne.ValueChanged += new EventHandler(this.comboBox_PhaseOne_ValueChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new Point(207, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new Point(115, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new Point(6, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK档位:";
            this.label_ShiftClock.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_PhaseTwo
            // 
            this.label_PhaseTwo.AutoEllipsis = true;
            this.label_PhaseTwo.Location = new Point(6, 72);
            this.label_PhaseTwo.Name = "label_PhaseTwo";
            this.label_PhaseTwo.Size = new Size(81, 20);
            this.label_PhaseTwo.TabIndex = 91;
            this.label_PhaseTwo.Text = "相位2:";
            this.label_PhaseTwo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_PhaseOne
            // 
            this.label_PhaseOne.AutoEllipsis = true;
            this.label_PhaseOne.Location = new Point(6, 46);
            this.label_PhaseOne.Name = "label_PhaseOne";
            this.label_PhaseOne.Size = new Size(84, 20);
            this.label_PhaseOne.TabIndex = 92;
            this.label_PhaseOne.Text = "相位1:";
            this.label_PhaseOne.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ICN2260mini
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ICN2260mini";
            this.Size = new Size(665, 267);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((ISupportInitialize)(this.comboBox_GrayClockP)).EndInit();
            ((ISupportInitialize)(this.comboBox_GrayClockM)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_SettingMyself)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBox_PhaseTwo)).EndInit();
            ((ISupportInitialize)(this.comboBox_PhaseOne)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
