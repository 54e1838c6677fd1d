/*
 * A WinForms user control, exported through MEF as a UC_Capability_Base, edits the scan-board
 * timing for the TLC5945 chip type: DCLK frequency, phase and duty cycle, GCLK frequency, gray
 * depth and refresh count. Assigning ScanBdProperty or SenderProperty calls UpdateParameters,
 * which does nothing until both are set; it then rebuilds the option lists, copies the stored
 * values into the controls, and calls UpdateCapability to recompute the refresh rate and
 * brightness efficiency and raise CapValueChanged. User edits go back through the Save* methods
 * into the shared ScanBoardProperty object. While controls are being filled, _bInitControl is set
 * so the change handlers skip those Save* methods. Both clock lists offer 125 divided by a divider
 * from 64 down to 4, and static tables map each displayed string back to its divider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported under the base type so a MEF import of UC_Capability_Base can discover this control
    /// among other chip controls.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipTLC5945 : UC_Capability_Base, ICapabilityUserControl
    {
        public UC_Capability_ChipTLC5945()
        {
            // The designer controls must exist before the decode sub-control is configured below.
            InitializeComponent();
            ChipType = ChipType.Chip_TLC5945;
            _chipInfo = new ChipTLC5945Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // The decode sub-control calls back here, so any decode change also recomputes refresh
            // rate, efficiency and validity.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
        }

        #region property
        /// <summary>
        /// 是否从文件中加载参数
        /// </summary>
        public bool IsLoadingFromFile { get; set; }
        
        private ChipTLC5945Info _chipInfo;

        /// <summary>
        /// Static, so every instance shares these tables; each Init*ClockControl call clears and
        /// refills them. Each entry pairs a divider (Value) with the parsed display string
        /// (UIValue); Save* methods match the parsed combo text against UIValue to recover the
        /// divider.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// True while code fills controls, so the SelectedIndexChanged handlers do not write
        /// intermediate values back into _scanBdProperty.
        /// </summary>
        private bool _bInitControl;

        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Write-only; the decode sub-control gets the same object, and the refresh runs only once
        /// SenderProperty is also set.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                UpdateParameters();
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Stored without a refresh; read only by UpdateDClock to show a frequency when the stored
        /// divider is not in the table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
          set
          {
            _clkAndPhase = value;
          }
        }

        private SenderProperty _senderProperty;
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
        /// Explicit interface implementation that forwards to the base property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        #endregion

        #region public function
        public bool IsParametersValidate
        {
            get
            {
                // Valid only when this control's own checks and the decode sub-control both pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        } 

        /// <summary>
        /// Each Save* call reads the current control text and returns early while _bInitControl is
        /// set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveGclkClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 根据 _scanBdProperty 更新界面上的所有参数 
        /// </summary>
        public void UpdateParameters()
        {
            // The Init* calls run before the Update* calls because UpdateDClock looks dividers up
            // in the table that InitDClockControl builds. The phase list length also depends on
            // DclkUnitCycle.
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                InitDClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                InitPrame();

                UpdateDClock();
                UpdatePhase();
                UpdateOccupy();

                uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 更新各种性能/带载/延时/占空比
        /// </summary>
        public void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                // The capability object is recomputed first, because CheckParamIsValid reads
                // TotalUnitNumPerSubField from it.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                try
                {
                    // For example, RefNumPerVs 4 at a field rate of 60 shows 240.
                    textBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                    // This is 4096 GCLK periods divided by the time to shift one scan's data
                    // (TotalUnitNum × 12 plus blank units, over DCLK). For example, with GCLK
                    // "5.0", DCLK "25.00", TotalUnitNum 1024 and no blank units: 819.2 / (12288 /
                    // 25 = 491.52) ≈ 1.6667, which is shown as "166.67%".
                    float 充电时长 = 4096 / float.Parse(comboBox_gclkFreq.Text) / ((_scanBdProperty.TotalUnitNum * 12 + _scanBdProperty.BlankUnitNumPerScan) / float.Parse(this.comboBox_ShiftClock.Text));
                    label_BrightEcyValue.Text = (充电时长 * 100).ToString("f2") + "%";
                    bool isValid = CheckParamIsValid();
                    SetParametesValid5945(isValid);
                }
                catch 
                { 
                }

                // This runs even when the try block failed, for example when a combo is still
                // empty and float.Parse throws. In that case the labels keep their old text, but
                // listeners are still notified.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }
        #endregion

        #region private function
        private bool CheckParamIsValid()
        {
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text=="")
            {
                return false;
            }
            // A parse failure here is not caught locally; it propagates to the catch in
            // UpdateCapability.
            float dclk = float.Parse(this.comboBox_ShiftClock.Text);
            float gclk = float.Parse(comboBox_gclkFreq.Text);


            // The check fails when shifting one subfield (TotalUnitNumPerSubField × 12 / dclk)
            // takes no longer than 4096 GCLK periods (4096 / gclk). The multiplication is done in
            // int before the float division.
            if (((ChipTLC5945ScannerCapability)_chipInfo.ScanBdCap).TotalUnitNumPerSubField * 12 / dclk <= 4096 / gclk)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The three fields depend on each other, so they are always marked valid or invalid
        /// together.
        /// </summary>
        private void SetParametesValid5945(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.SBCapGclk, comboBox_gclkFreq, true);
                SetParametesValid(SBCapNameType.SBCapDclk, comboBox_ShiftClock, true);
                SetParametesValid(SBCapNameType.SBCapLedRefRate, textBox_RefreshRate, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCapGclk, comboBox_gclkFreq, false);
                SetParametesValid(SBCapNameType.SBCapDclk, comboBox_ShiftClock, false);
                SetParametesValid(SBCapNameType.SBCapLedRefRate, textBox_RefreshRate, false);
            }
        }
        #endregion

        #region event function
        /// <summary>
        /// The divider is saved first so UpdateCapability computes with the new DclkUnitCycle.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }
        /// <summary>
        /// Setting Cancel keeps focus in the combo until the text is an integer from 25 to 75. The
        /// message text comes from the language table, falling back to the built-in text when the
        /// key is missing.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int occupy = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                e.Cancel = true;
                string errorInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out errorInfo))
                {
                    errorInfo = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

            }
            else if (occupy <25 || occupy > 75)
            {
                e.Cancel = true;
                string errorInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out errorInfo))
                {
                    errorInfo = "占空比必须在25-75之间！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);


            }
        }
        #endregion

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Each text edit goes through SaveOccupy immediately. Out-of-range text is therefore
            // flagged and written as 75 even before Validating runs.
            comboBox_Occupy_SelectedIndexChanged(null, null);

        }
        private void numericUpDown_GrayDepth_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits this control to 10–12, so the byte cast cannot overflow.
            _scanBdProperty.GrayDepth = (byte)this.numericUpDown_GrayDepth.Value;
            UpdateCapability();
        }
        private void numericUpDown_Refresh_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.RefNumPerVs = (int)this.numericUpDown_Refresh.Value;
            UpdateCapability();
        	
        }
        /// <summary>
        /// Builds the DCLK list from the largest divider down, so frequencies ascend. A string
        /// already in the list is skipped, which keeps the larger divider for that string.
        /// </summary>
        private void InitDClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte minShiftClock = 4;
                int maxShiftClock = 64;

                comboBox_ShiftClock.Items.Clear();       
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxShiftClock; i >= minShiftClock; i--)
                {
                    // For example, i = 64 gives "1.95" and i = 5 gives "25.00".
                    float mhzFreq = 125.0f / i;
                    string mhz = mhzFreq.ToString("f2");
                    if (comboBox_ShiftClock.Items.Contains(mhz) == false)
                    {
                        comboBox_ShiftClock.Items.Add(mhz);
                        ShiftClockMapTable shiftClockmap = new ShiftClockMapTable();
                        shiftClockmap.Value = (byte)i;
                        shiftClockmap.UIValue = float.Parse(mhz);
                        stc_ShiftClockUnitCycle.Add(shiftClockmap);
                    }
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// Selects the table entry whose divider equals DclkUnitCycle. If none matches, it shows
        /// _clkAndPhase.Clock divided by the divider and flags the field invalid.
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool hasFound = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        hasFound = true;
                        break;
                    }
                }
                if(!hasFound)
                {
                    float dClkInMHz = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = dClkInMHz.ToString("f2");
                    SetParametesValid(SBCapNameType.SBCapDclk, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCapDclk, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Offers phases 0 through DclkUnitCycle − 1, so a divider of 5 gives "0" to "4" and each
        /// item's index equals its phase.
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

        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase at or above the divider cannot be offered by the list, so it is flagged
                // rather than changed.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SBCapDclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCapDclkPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = occupy.ToString();

                // Uses the same 25–75 range as comboBox_Occupy_Validating and SaveOccupy.
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.SBCapDclkRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCapDclkRatio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Builds the GCLK list the same way as the DCLK list, but rounds to one decimal, so
        /// collisions are common. For example, 125/64 and 125/63 both round to "2.0", and only
        /// divider 64 is kept.
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int minValue = 0;
                // Used when GCLKRate matches no kept divider, including a divider dropped as a
                // duplicate.
                int defaultindex = 10;
                byte minGclockCycle = 4;
                int maxGclockCycle = 64;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = maxGclockCycle; i >= minGclockCycle; i--)
                {
                    float mhzFreq = 125.0f / i;
                    string mhz = mhzFreq.ToString("f1");
                    if (comboBox_gclkFreq.Items.Contains(mhz) == false)
                    {
                        comboBox_gclkFreq.Items.Add(mhz);
                        ShiftClockMapTable gclkmap = new ShiftClockMapTable();
                        gclkmap.Value = (byte)i;
                        gclkmap.UIValue = float.Parse(mhz);
                        stc_GCLKlockUnitCycle.Add(gclkmap);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defaultindex = minValue;
                        }

                        // minValue counts only the items actually added, so it equals the new
                        // item's list index.
                        minValue++;
                    }
                }

                if (comboBox_gclkFreq.Items.Count > defaultindex)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged. SaveGclkClock returns
                    // because _bInitControl is set, but UpdateCapability still runs.
                    comboBox_gclkFreq.SelectedIndex = defaultindex;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Copies gray depth and refresh count into the numeric controls with _bInitControl set.
        /// The ValueChanged handlers do not check that flag, so they may still write these values
        /// back and recompute.
        /// </summary>
        private void InitPrame()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            SetNumericUpDownControlValue(numericUpDown_GrayDepth, _scanBdProperty.GrayDepth);
            SetNumericUpDownControlValue(numericUpDown_Refresh, _scanBdProperty.RefNumPerVs);
  
            _bInitControl = false;
        }

        /// <summary>
        /// 保存移位时钟信息
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // Nothing is saved until an item is selected, for example right after Items.Clear.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    float uiValue = float.Parse(comboBox_ShiftClock.Text);
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // Exact float equality works here because UIValue was made by float.Parse
                        // of the same two-decimal string that the combo displays.
                        if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    int preSelectIndex = comboBox_Phase.SelectedIndex;
                    // The phase list length depends on the new divider, so it is rebuilt. A
                    // previous phase that is still in range is kept; otherwise the last phase
                    // (divider − 1) is selected. For example, phase 6 with a new divider of 5
                    // becomes 4.
                    InitPhaseControl();
                    if (preSelectIndex < 0 || preSelectIndex >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = preSelectIndex;
                    }

                    // Written explicitly here because SavePhase, reached through the phase combo's
                    // handler, is only one route to this value.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                    SetParametesValid(SBCapNameType.SBCapDclk, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.SBCapDclk, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }

        }

        /// <summary>
        /// 保存灰度时钟信息
        /// </summary>
        private void SaveGclkClock()
        {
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
                    float uiValue = float.Parse(comboBox_gclkFreq.Text);
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        // Uses the same exact-match lookup as SaveShiftClock, with one-decimal
                        // strings.
                        if (stc_GCLKlockUnitCycle[i].UIValue == uiValue)
                        {
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                            break;
                        }
                    }
                }
                // This is marked valid even if no table entry matched and GCLKRate was left
                // unchanged.
                SetParametesValid(SBCapNameType.SBCapGclk, comboBox_gclkFreq, true);
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.SBCapGclk, comboBox_gclkFreq, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// 保存相位信息
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if ( _scanBdProperty != null)
            {
                // The selected index is written as the phase because the items run 0, 1, 2, and so
                // on.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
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
                // When the text does not parse, the field is flagged invalid and nothing is
                // written.
                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    // An out-of-range value is flagged and replaced with 75, and that 75 is still
                    // written to the property below.
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = 75;
                        SetParametesValid(SBCapNameType.SBCapDclkRatio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCapDclkRatio, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCapDclkRatio, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)occupy;
                    // DclkHigh is the high-time share of the divider. Convert.ToByte rounds halves
                    // to even, and the result is capped at divider − 1. For example, 50% of 5 is
                    // 2.5, which gives 2; 75% of 4 is 3.0, which gives 3 (the cap, 3, does not
                    // lower it).
                    byte hnum = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100);
                    hnum = (byte)Math.Min(hnum, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = hnum;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        #region Auto generate
        private IContainer components;

        /// <summary>
        /// Releases the designer component container, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GroupBox groupBox_GrayClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private Label lb_GCLKMHZ;
        private Label label_gclkFreq50;
        private GroupBox groupBox_DataClock;
        private Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock50;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private GroupBox groupBox_PerformanceParameter;
        private Label label_GrayScale50;
        private Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Label label_Occupy50;
        private Label label_Phase50;
        private NumericUpDown numericUpDown_GrayDepth;
        private TextBox textBox_RefreshRate;
        private Label lb_HZ;
        private Label label_LEDRefreshRate50;
        private Label label_BrightEfficiency50;
        private Label label_BrightEcyValue;
        private NumericUpDown numericUpDown_Refresh;
        private Label label_RefNumber;

        /// <summary>
        /// Designer layout. Both clock combos and the phase combo are drop-down lists, so only
        /// listed values can be chosen. The duty-cycle combo accepts free text with 25/50/75
        /// presets. Refresh count is limited to 1–32 and gray depth to 10–12. Handlers are attached
        /// after the initial values are set, so those values fire no events.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox_GrayClock = new GroupBox();
            comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            lb_GCLKMHZ = new Label();
            label_gclkFreq50 = new Label();
            groupBox_DataClock = new GroupBox();
            lb_OccupyPercent = new Label();
            lb_MHZ = new Label();
            comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            label_ShiftClock50 = new Label();
            label_Occupy50 = new Label();
            label_Phase50 = new Label();
            uC_CapabilityDecode1 = new UC_CapabilityDecode();
            groupBox_PerformanceParameter = new GroupBox();
            numericUpDown_Refresh = new NumericUpDown();
            label_RefNumber = new Label();
            label_BrightEfficiency50 = new Label();
            label_BrightEcyValue = new Label();
            numericUpDown_GrayDepth = new NumericUpDown();
            textBox_RefreshRate = new TextBox();
            lb_HZ = new Label();
            label_LEDRefreshRate50 = new Label();
            label_GrayScale50 = new Label();
            groupBox_GrayClock.SuspendLayout();
            groupBox_DataClock.SuspendLayout();
            groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Refresh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_GrayDepth).BeginInit();
            SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            groupBox_GrayClock.Controls.Add(comboBox_gclkFreq);
            groupBox_GrayClock.Controls.Add(lb_GCLKMHZ);
            groupBox_GrayClock.Controls.Add(label_gclkFreq50);
            groupBox_GrayClock.Location = new Point(320, 7);
            groupBox_GrayClock.Name = "groupBox_GrayClock";
            groupBox_GrayClock.Size = new Size(333, 51);
            groupBox_GrayClock.TabIndex = 71;
            groupBox_GrayClock.TabStop = false;
            groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_gclkFreq
            // 
            comboBox_gclkFreq.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_gclkFreq.FormattingEnabled = true;
            comboBox_gclkFreq.Location = new Point(141, 18);
            comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            comboBox_gclkFreq.Size = new Size(82, 20);
            comboBox_gclkFreq.TabIndex = 369;
            comboBox_gclkFreq.SelectedIndexChanged += comboBox_gclkFreq_SelectedIndexChanged;
            // 
            // lb_GCLKMHZ
            // 
            lb_GCLKMHZ.AutoEllipsis = true;
            lb_GCLKMHZ.Location = new Point(232, 21);
            lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            lb_GCLKMHZ.Size = new Size(56, 20);
            lb_GCLKMHZ.TabIndex = 134;
            lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            label_gclkFreq50.AutoEllipsis = true;
            label_gclkFreq50.Location = new Point(10, 20);
            label_gclkFreq50.Name = "label_gclkFreq50";
            label_gclkFreq50.Size = new Size(116, 20);
            label_gclkFreq50.TabIndex = 133;
            label_gclkFreq50.Text = "GCLK频率:";
            label_gclkFreq50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            groupBox_DataClock.Controls.Add(lb_OccupyPercent);
            groupBox_DataClock.Controls.Add(lb_MHZ);
            groupBox_DataClock.Controls.Add(comboBox_Occupy);
            groupBox_DataClock.Controls.Add(comboBox_ShiftClock);
            groupBox_DataClock.Controls.Add(comboBox_Phase);
            groupBox_DataClock.Controls.Add(label_ShiftClock50);
            groupBox_DataClock.Controls.Add(label_Occupy50);
            groupBox_DataClock.Controls.Add(label_Phase50);
            groupBox_DataClock.Location = new Point(4, 7);
            groupBox_DataClock.Name = "groupBox_DataClock";
            groupBox_DataClock.Size = new Size(310, 104);
            groupBox_DataClock.TabIndex = 69;
            groupBox_DataClock.TabStop = false;
            groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            lb_OccupyPercent.AutoEllipsis = true;
            lb_OccupyPercent.Location = new Point(230, 74);
            lb_OccupyPercent.Name = "lb_OccupyPercent";
            lb_OccupyPercent.Size = new Size(70, 20);
            lb_OccupyPercent.TabIndex = 374;
            lb_OccupyPercent.Text = "(25~75) %";
            lb_OccupyPercent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lb_MHZ
            // 
            lb_MHZ.AutoEllipsis = true;
            lb_MHZ.Location = new Point(232, 20);
            lb_MHZ.Name = "lb_MHZ";
            lb_MHZ.Size = new Size(56, 20);
            lb_MHZ.TabIndex = 95;
            lb_MHZ.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            comboBox_Occupy.FormattingEnabled = true;
            comboBox_Occupy.Items.AddRange(new object[]
                {
                    "25", "50", "75"
                });
            comboBox_Occupy.Location = new Point(141, 74);
            comboBox_Occupy.Name = "comboBox_Occupy";
            comboBox_Occupy.Size = new Size(83, 20);
            comboBox_Occupy.TabIndex = 373;
            comboBox_Occupy.SelectedIndexChanged += comboBox_Occupy_SelectedIndexChanged;
            comboBox_Occupy.TextChanged += comboBox_Occupy_TextChanged;
            comboBox_Occupy.Validating += comboBox_Occupy_Validating;
            // 
            // comboBox_ShiftClock
            // 
            comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ShiftClock.FormattingEnabled = true;
            comboBox_ShiftClock.Location = new Point(141, 18);
            comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            comboBox_ShiftClock.Size = new Size(82, 20);
            comboBox_ShiftClock.TabIndex = 94;
            comboBox_ShiftClock.SelectedIndexChanged += comboBox_ShiftClock_SelectedIndexChanged;
            // 
            // comboBox_Phase
            // 
            comboBox_Phase.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Phase.FormattingEnabled = true;
            comboBox_Phase.Location = new Point(141, 47);
            comboBox_Phase.Name = "comboBox_Phase";
            comboBox_Phase.Size = new Size(82, 20);
            comboBox_Phase.TabIndex = 372;
            comboBox_Phase.SelectedIndexChanged += comboBox_Phase_SelectedIndexChanged;
            // 
            // label_ShiftClock50
            // 
            label_ShiftClock50.AutoEllipsis = true;
            label_ShiftClock50.Location = new Point(10, 20);
            label_ShiftClock50.Name = "label_ShiftClock50";
            label_ShiftClock50.Size = new Size(116, 20);
            label_ShiftClock50.TabIndex = 90;
            label_ShiftClock50.Text = "DCLK频率:";
            label_ShiftClock50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            label_Occupy50.AutoEllipsis = true;
            label_Occupy50.Location = new Point(10, 75);
            label_Occupy50.Name = "label_Occupy50";
            label_Occupy50.Size = new Size(116, 20);
            label_Occupy50.TabIndex = 370;
            label_Occupy50.Text = "DCLK占空比:";
            label_Occupy50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            label_Phase50.AutoEllipsis = true;
            label_Phase50.Location = new Point(10, 49);
            label_Phase50.Name = "label_Phase50";
            label_Phase50.Size = new Size(116, 20);
            label_Phase50.TabIndex = 371;
            label_Phase50.Text = "DCLK相位:";
            label_Phase50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            uC_CapabilityDecode1.AutoSize = true;
            uC_CapabilityDecode1.DecodeChipType = ChipType.Chip_CommonBase;
            uC_CapabilityDecode1.IsPWMChip = false; 
            uC_CapabilityDecode1.Location = new Point(317, 58);
            uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            uC_CapabilityDecode1.Size = new Size(336, 192);
            uC_CapabilityDecode1.TabIndex = 368;
            // 
            // groupBox_PerformanceParameter
            // 
            groupBox_PerformanceParameter.Controls.Add(numericUpDown_Refresh);
            groupBox_PerformanceParameter.Controls.Add(label_RefNumber);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEfficiency50);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEcyValue);
            groupBox_PerformanceParameter.Controls.Add(numericUpDown_GrayDepth);
            groupBox_PerformanceParameter.Controls.Add(textBox_RefreshRate);
            groupBox_PerformanceParameter.Controls.Add(lb_HZ);
            groupBox_PerformanceParameter.Controls.Add(label_LEDRefreshRate50);
            groupBox_PerformanceParameter.Controls.Add(label_GrayScale50);
            groupBox_PerformanceParameter.Location = new Point(5, 112);
            groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            groupBox_PerformanceParameter.Size = new Size(310, 124);
            groupBox_PerformanceParameter.TabIndex = 369;
            groupBox_PerformanceParameter.TabStop = false;
            groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // numericUpDown_Refresh
            // 
            numericUpDown_Refresh.Location = new Point(140, 46);
            numericUpDown_Refresh.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            numericUpDown_Refresh.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_Refresh.Name = "numericUpDown_Refresh";
            numericUpDown_Refresh.Size = new Size(82, 21);
            numericUpDown_Refresh.TabIndex = 397;
            numericUpDown_Refresh.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_Refresh.ValueChanged += numericUpDown_Refresh_ValueChanged;
            // 
            // label_RefNumber
            // 
            label_RefNumber.AutoEllipsis = true;
            label_RefNumber.Location = new Point(7, 47);
            label_RefNumber.Name = "label_RefNumber";
            label_RefNumber.Size = new Size(118, 20);
            label_RefNumber.TabIndex = 396;
            label_RefNumber.Text = "刷新次数:";
            label_RefNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            label_BrightEfficiency50.Location = new Point(7, 98);
            label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            label_BrightEfficiency50.Size = new Size(118, 20);
            label_BrightEfficiency50.TabIndex = 394;
            label_BrightEfficiency50.Text = "亮度有效率:";
            label_BrightEfficiency50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            label_BrightEcyValue.AutoSize = true;
            label_BrightEcyValue.Location = new Point(140, 98);
            label_BrightEcyValue.Name = "label_BrightEcyValue";
            label_BrightEcyValue.Size = new Size(11, 12);
            label_BrightEcyValue.TabIndex = 395;
            label_BrightEcyValue.Text = "5";
            label_BrightEcyValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GrayDepth
            // 
            numericUpDown_GrayDepth.Location = new Point(140, 72);
            numericUpDown_GrayDepth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            numericUpDown_GrayDepth.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
            numericUpDown_GrayDepth.Size = new Size(82, 21);
            numericUpDown_GrayDepth.TabIndex = 393;
            numericUpDown_GrayDepth.Value = new decimal(new int[] { 12, 0, 0, 0 });
            numericUpDown_GrayDepth.ValueChanged += numericUpDown_GrayDepth_ValueChanged;
            // 
            // textBox_RefreshRate
            // 
            textBox_RefreshRate.Enabled = false;
            textBox_RefreshRate.Location = new Point(140, 20);
            textBox_RefreshRate.Name = "textBox_RefreshRate";
            textBox_RefreshRate.Size = new Size(80, 21);
            textBox_RefreshRate.TabIndex = 390;
            // 
            // lb_HZ
            // 
            lb_HZ.AutoEllipsis = true;
            lb_HZ.Location = new Point(230, 20);
            lb_HZ.Name = "lb_HZ";
            lb_HZ.Size = new Size(51, 20);
            lb_HZ.TabIndex = 392;
            lb_HZ.Text = "Hz";
            lb_HZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            label_LEDRefreshRate50.AutoEllipsis = true;
            label_LEDRefreshRate50.Location = new Point(7, 20);
            label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            label_LEDRefreshRate50.Size = new Size(118, 20);
            label_LEDRefreshRate50.TabIndex = 391;
            label_LEDRefreshRate50.Text = "视觉刷新频率:";
            label_LEDRefreshRate50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            label_GrayScale50.AutoEllipsis = true;
            label_GrayScale50.Location = new Point(7, 72);
            label_GrayScale50.Name = "label_GrayScale50";
            label_GrayScale50.Size = new Size(118, 20);
            label_GrayScale50.TabIndex = 145;
            label_GrayScale50.Text = "灰度级数:";
            label_GrayScale50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipTLC5945
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            AutoSize = true;
            BackColor = Color.AliceBlue;
            Controls.Add(groupBox_PerformanceParameter);
            Controls.Add(uC_CapabilityDecode1);
            Controls.Add(groupBox_GrayClock);
            Controls.Add(groupBox_DataClock);
            Name = "UC_Capability_ChipTLC5945";
            Size = new Size(656, 253);
            groupBox_GrayClock.ResumeLayout(false);
            groupBox_DataClock.ResumeLayout(false);
            groupBox_PerformanceParameter.ResumeLayout(false);
            groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Refresh).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_GrayDepth).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
