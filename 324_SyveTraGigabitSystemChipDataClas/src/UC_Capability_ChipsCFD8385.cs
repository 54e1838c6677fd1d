/*
 * Provides the WinForms panel that shows and edits the data-clock, gray-clock, refresh-segment and
 * gray-depth settings of a ScanBoardProperty and its ChipCFD8385RGBVExtendProperty. Setting
 * ScanBdProperty or SenderProperty calls UpdateParameters, which builds each combo box's item
 * list, selects items from the stored values and ends in UpdateCapability. Most change handlers
 * write the edited value back through a Save method and then call UpdateCapability.
 * UpdateCapability recomputes the GCLK frequency, refresh rate and brightness efficiency, raises
 * CapValueChanged and flags controls that are out of range. The _bInitControl flag stops the Save
 * methods that check it from running while Update methods set selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Registered with MEF under the UC_Capability_Base contract, so it is exported as that base
    /// type rather than as this class.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipsCFD8385 : SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base, SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl
    {
        /// <summary>
        /// Created in the constructor and never replaced. Its ScanBdCap object does the capability
        /// calculation in UpdateCapability and is exposed through ScanBdCapability.
        /// </summary>
        readonly ChipCFD8385Info _chipInfo;
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Set while Update methods assign selections in code. SaveShiftClock, SavePhase,
        /// SaveOccupy and both PLL save methods do nothing while it is true, so the
        /// SelectedIndexChanged events those assignments raise don't write half-loaded values back.
        /// </summary>
        bool _bInitControl = false;

        /// <summary>
        /// Maps each DCLK frequency string in comboBox_ShiftClock to its unit-cycle count. Because
        /// it is static, every instance of the panel shares one list, and each InitDataClockControl
        /// call clears and rebuilds it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Chip-specific view of ScanBdCap, used in UpdateCapability to read
        /// TotalGclkUnitNumPerScan.
        /// </summary>
        private ChipCFD8385ScannerCapability _scanBdCapability
        {
            get
            {
                return ((ChipCFD8385ScannerCapability)_chipInfo.ScanBdCap);
            }
        }

        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// The setter replaces a null ChipPropey with a new extend property, because many methods
        /// here cast ChipPropey and dereference the result. It then hands the same object to the
        /// decode sub-control and reloads every control.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (null == _scanBdProperty.ChipPropey)
                {
                    _scanBdProperty.ChipPropey = new ChipCFD8385RGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
            get { return _scanBdProperty; }
        }

        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Only Clock is read, by UpdateShiftClock, when the stored cycle count has no entry in the
        /// list. Setting it does not refresh the controls.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        private SenderProperty _senderProperty;
        /// <summary>
        /// UpdateCapability reads FieldRate from this. UpdateParameters and UpdateCapability do
        /// nothing until both this and ScanBdProperty are set.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        public event EventHandler CapValueChanged;

        #region 基本参数正确校验

        /// <summary>
        /// Combines this panel's IsAllParasValid result with the decode sub-control's own validity
        /// check.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return (IsAllParasValid()
                        && uC_CapabilityDecode1.IsParametersValidate);
            }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label_GrayScale;
        private Label label_BrightEcyValue;
        private Label label_BrightEfficiency;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_Occupy;
        private Label label_Phase;
        private Label label_ShiftClock;
        private Label label_OccupyPercent;
        private GroupBox groupBox_DataClock;
        private ToolTip toolTip1;
        private GroupBox groupBox_PerformanceParameter;
        private Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private TextBox TextBox_RefreshRate;
        private Label label_HZ;
        private Label label_LEDRefreshRate;
        private Label label_gclkFreq;
        private Label label_GCLKMHZ;
        private TextBox TextBox_gclkFreq;
        private GroupBox groupBox_GrayClock;
        private ComboBox cb_PLLFreqDivision;
        private Label label_ICLKDIVNum;
        private ComboBox cb_PLLFreqDoubling;
        private Label label_FreqDoublingFactor;
        private CheckBox checkBox_GrayEhanced;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private TextBox textBox_GrayDepth;
        private CheckBox checkBox_DataBitSys;
        private CheckBox checkBox_lowGrayOptimize;

        /// <summary>
        /// InitializeComponent must run first because it creates uC_CapabilityDecode1, which the
        /// following lines configure. Edits in the decode sub-control reach UpdateCapability
        /// through the DecodeValueChanged callback.
        /// </summary>
        public UC_Capability_ChipsCFD8385()
        {
            this.InitializeComponent();

            ChipType = new ChipType(363, false);

            _chipInfo = new ChipCFD8385Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            // This is assigned after InitializeComponent, so it overrides the designer's false.
            uC_CapabilityDecode1.IsDclkOrGclk = true; //是否扫描板内部时钟
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// The order matters. SaveShiftClock stores DclkUnitCycle before SaveOccupy uses it to
        /// derive DclkHigh. SaveShiftClock also rebuilds the phase list and stores DclkPhase before
        /// SavePhase reads the phase selection.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            SavePLLFreqDivision();
            SavePLLFreqqDoubling();
            SaveGraydepth();
            SavePartNumPerRef();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// Item lists are filled by the Init/Inti methods before the Update methods select from
        /// them. Assigning checkBox_GrayEhanced.Checked first raises its CheckedChanged handler
        /// when the value differs, which runs UpdateCapability early.
        /// </summary>
        public virtual void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).RedProperty.GrayStrength;
                InitDataClockControl();
                InitPhaseControl();
                IntiPLLFreqDivision();
                IntiPLLFreqDoubling();
                IntiPartNumPerRef();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateOccupyControl();
                UpdateDivsion();
                UpdateDoubling();
                UpdatePatrNumPerRef();

                uC_CapabilityDecode1.UpdateParameters();
                checkBox_lowGrayOptimize.Checked = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).IsOpenLowGrayOptimize;
                UpdateCapability();
            }
        }

        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Rounds 125 / DclkUnitCycle to one decimal, the same way the DCLK list displays
                // it, so GCLK is computed from the shown frequency. For example, DclkUnitCycle 5
                // gives 25.0.
                float tmpDclkUnitNsCycle = float.Parse((125f / _scanBdProperty.DclkUnitCycle).ToString("f1"));

                // GCLK is DCLK × doubling factor ÷ division factor, where each factor is the
                // stored index plus one, matching the item lists. For example, 25.0 with doubling
                // index 3 and division index 1 gives 25.0 × 4 ÷ 2 = 50.0.
                TextBox_gclkFreq.Text = (tmpDclkUnitNsCycle * (((_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling) + 1)
                    / (((_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDivision) + 1)).ToString("f1");
                _scanBdProperty.GCLKRate = (byte)(125f / (tmpDclkUnitNsCycle * (((_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling) + 1)
                    / (((_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDivision) + 1)));


                // The capability is recomputed from the updated property and field rate before
                // CapValueChanged is raised, so listeners read the new results.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // The segment count is capped at 256 before it is multiplied by the field rate.
                // For example, 16 segments at 60 Hz displays 960.
                int partNumPerRef = _scanBdProperty.RefNumPerVs > 256 ? 256 : _scanBdProperty.RefNumPerVs;
                TextBox_RefreshRate.Text = (partNumPerRef * _senderProperty.FieldRate).ToString("f0");

                Update18BitUI();

                // A negative efficiency from the calculation is displayed as 0.00%.
                if (_chipInfo.ScanBdCap.BrightEfficiency < 0)
                {
                    label_BrightEcyValue.Text = (0.0f).ToString("f2") + "%";
                }
                else
                {
                    label_BrightEcyValue.Text = (_chipInfo.ScanBdCap.BrightEfficiency * 100).ToString("f2") + "%";
                }


                label_HZ.Text = "Hz";
                label_GCLKMHZ.Text = "MHz";

                //ChipCFD8385扫描板，DCLK即为GCLK
                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;

                //当GCLK时钟个数或频率超出限制时，使能状态设为false
                {
                    // The GCLK box, segment combo and refresh-rate box are flagged invalid
                    // together when the per-scan GCLK count exceeds the chip's total or the GCLK
                    // text just written exceeds 200 MHz.
                    ChipCFD8385ScannerCapability tmpScanBdCap = _scanBdCapability;
                    if ((null != tmpScanBdCap && ScanBdProperty.GclkNumPerScan > tmpScanBdCap.TotalGclkUnitNumPerScan)
                        || Convert.ToDouble(TextBox_gclkFreq.Text) > 200)
                    {
                        SetParametesValid(SBCapNameType.CapAll, TextBox_gclkFreq, false);
                        SetParametesValid(SBCapNameType.CapRefNumPerVs, comboBox_partNumPerRef, false);
                        SetParametesValid(SBCapNameType.CapRefNumPerVs, TextBox_RefreshRate, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CapAll, TextBox_gclkFreq, true);
                        SetParametesValid(SBCapNameType.CapRefNumPerVs, comboBox_partNumPerRef, true);
                        SetParametesValid(SBCapNameType.CapRefNumPerVs, TextBox_RefreshRate, true);
                    }
                    // The gray-depth box's validity is whatever SaveDateToReg returns.
                    SetParametesValid(SBCapNameType.CapGrayDepth, textBox_GrayDepth, SaveDateToReg());
                }
            }
        }

        /// <summary>
        /// 18-bit mode shows two more gray bits than stored; for example, GrayDepth 14 is displayed
        /// as 16.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
                return;
            int exGrayDepth = 0;
            if (_scanBdProperty.Enable18BitModel)
                exGrayDepth = 2;
            textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth + exGrayDepth).ToString();
        }

        /// <summary>
        /// Copies the gray-enhancement checkbox into the red, green and blue channel properties and
        /// returns the result of syncing the gray registers. It returns false when ChipPropey is
        /// not the CFD8385 extend type.
        /// </summary>
        private bool SaveDateToReg()
        {
            ChipCFD8385RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty;
            if (null == chip)
                return false;

            chip.RedProperty.GrayStrength = checkBox_GrayEhanced.Checked;
            chip.GreenProperty.GrayStrength = checkBox_GrayEhanced.Checked;
            chip.BlueProperty.GrayStrength = checkBox_GrayEhanced.Checked;

            return chip.SyncGrayLinkRegisters(_scanBdProperty);
        }

        #region Events

        private void UC_Capability_ChipsCFD8385_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Besides saving and recalculating, a DCLK change asks the decode sub-control to refresh
        /// its ranges through UpdateParamsRange.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Because comboBox_Occupy is editable, typing saves and recalculates on every text change,
        /// not only when a list item is picked.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Cancels leaving the box when the text is not an integer or lies outside 25–75. The
        /// message comes from _hsTable, or from a built-in fallback text when the key is missing.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {

            int occupy = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                e.Cancel = true;

                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "",
                     MessageBoxButtons.OK, MessageBoxIconType.information);
            }
            else
            {
                if (occupy < 25 || occupy > 75)
                {
                    e.Cancel = true;

                    string msg = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                    {
                        msg = "占空比必须在25-75之间！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "",
                         MessageBoxButtons.OK, MessageBoxIconType.information);
                }
            }
        }

        private void cb_RPLLFreqDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLLFreqDivision();
            UpdateCapability();
        }

        private void cb_RPLLFreqDoubling_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLLFreqqDoubling();
            UpdateCapability();
        }

        /// <summary>
        /// 每刷新周期刷新IC段数（每行DRAM个数）
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        #endregion

        #region 数据时钟

        /// <summary>
        /// Lists unit-cycle counts from 64 down to 4, or down to 6 when IsUseDSignal, displayed as
        /// 125 / i to one decimal, so frequencies run from lowest to highest. A count whose string
        /// is already listed is skipped, so the larger count keeps it. For example, 125/64 and
        /// 125/63 both give "2.0", which maps to 64.
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minDotClockUnitCycle = 4/*125M*/;
                int maxDotClockUnitCycle = 64;

                if (IsUseDSignal)
                {
                    minDotClockUnitCycle = 6;
                }

                this.comboBox_ShiftClock.Items.Clear(); stc_ShiftClockUnitCycle.Clear();
                for (int i = maxDotClockUnitCycle; i >= minDotClockUnitCycle; i--)
                {
                    float uintCycleValue = 125.0f / i;
                    string uiValue = uintCycleValue.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(uiValue))
                    {
                        comboBox_ShiftClock.Items.Add(uiValue);
                        ShiftClockMapTable stcShiftClockMap;
                        stcShiftClockMap.Value = (byte)i;
                        stcShiftClockMap.UIValue = float.Parse(uiValue);
                        stc_ShiftClockUnitCycle.Add(stcShiftClockMap);
                    }
                }
            }
        }

        /// <summary>
        /// Items run from 0 to DclkUnitCycle − 1, so a selected index equals its phase value. The
        /// list is empty when DclkUnitCycle is 0.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                //最大为频率单位周期数
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// Selects the entry whose cycle count equals DclkUnitCycle. If there is none, it shows
        /// _clkAndPhase.Clock / DclkUnitCycle and flags the DCLK control invalid.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true; //开始初始化
            if (_scanBdProperty != null)
            {
                bool bHasLocateUiValue = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bHasLocateUiValue = true;
                        break;
                    }
                }

                if (bHasLocateUiValue == false)
                {
                    float uiValue = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = uiValue.ToString("f1");
                    SetParametesValid(SBCapNameType.CapDclkFreq, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CapDclkFreq, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false; //初始化结束

        }

        /// <summary>
        /// The stored phase is always shown, but it is flagged invalid when it is not below
        /// DclkUnitCycle.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true; //开始初始化
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.CapDclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CapDclkPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false; //初始化结束

        }

        /// <summary>
        /// The stored ratio is always shown and is flagged invalid outside 25–75.
        /// </summary>
        private void UpdateOccupyControl()
        {
            _bInitControl = true; //开始初始化
            if (_scanBdProperty != null)
            {
                int dotHighRatio = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = dotHighRatio.ToString();
                if (dotHighRatio > 75 || dotHighRatio < 25)
                {
                    SetParametesValid(SBCapNameType.CapDclkDutyCycle, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CapDclkDutyCycle, comboBox_Occupy, true);
                }
            }
            _bInitControl = false; //初始化结束
        }

        /// <summary>
        /// Returns without change when nothing is selected. Otherwise it finds the cycle count
        /// whose display value equals the parsed text. Any exception flags the DCLK control invalid
        /// and is shown in a message box.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float uiValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The phase list is rebuilt for the new cycle count. The old phase is kept
                        // if it is still below the count; otherwise the last item is chosen. For
                        // example, phase 5 with a new count of 4 lists 0–3 and selects 3. Setting
                        // SelectedIndex can raise the phase handler, which saves and recalculates.
                        int phaseBuf = this.comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (phaseBuf < 0 || phaseBuf >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = phaseBuf;
                        }

                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.CapDclkFreq, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.CapDclkFreq, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores the selected index directly, relying on InitPhaseControl making index and phase
        /// value equal.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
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
                    float uiValue;
                    // Text that does not parse is flagged invalid and nothing is stored. A value
                    // outside 25–75 is stored as 75 and flagged.
                    if (float.TryParse(this.comboBox_Occupy.Text, out uiValue))
                    {
                        if ((uiValue > 75.0f) || (uiValue < 25.0f))
                        {
                            uiValue = 75.0f;
                            SetParametesValid(SBCapNameType.CapDclkDutyCycle, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.CapDclkDutyCycle, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CapDclkDutyCycle, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)uiValue;

                        // DclkHigh is ratio × cycles ÷ 100, rounded by Convert.ToByte with ties to
                        // even, then capped at DclkUnitCycle − 1. For example, 50% of 5 is 2.5,
                        // which becomes 2; 75% of 4 is 3, which the cap of 3 leaves unchanged.
                        byte dotHigh = Convert.ToByte((uiValue * _scanBdProperty.DclkUnitCycle) / 100f);
                        dotHigh = (byte)Math.Min(dotHigh, (_scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = dotHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        #endregion

        #region 灰度时钟

        /// <summary>
        /// Shows division factors 1–4. The stored PLLFreqDivision is the index, so the factor is
        /// index + 1, as UpdateCapability assumes.
        /// </summary>
        private void IntiPLLFreqDivision()
        {
            this.cb_PLLFreqDivision.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                cb_PLLFreqDivision.Items.Add(i + 1);
            }
            cb_PLLFreqDivision.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDivision;
        }

        /// <summary>
        /// Shows doubling factors 1–16, or 1–64 when DriverTypePro is 1, and selects the stored
        /// index only when it fits the list. It also loads the data-bit-sync checkbox from
        /// DataByteSys.
        /// </summary>
        private void IntiPLLFreqDoubling()
        {
            this.cb_PLLFreqDoubling.Items.Clear();
            int lineMaxMultiplier = 17;
            if (_scanBdProperty.StandardLedModuleProp.DriverTypePro == 1)
                lineMaxMultiplier = 65;
            for (int i = 1; i < lineMaxMultiplier; i++)
            {
                cb_PLLFreqDoubling.Items.Add(i);
            }
            if ((_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling < cb_PLLFreqDoubling.Items.Count)
                cb_PLLFreqDoubling.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling;
            checkBox_DataBitSys.Checked = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).DataByteSys == 1 ? true : false;
        }

        /// <summary>
        /// Selects the stored division index while _bInitControl blocks the resulting save.
        /// </summary>
        private void UpdateDivsion()
        {
            _bInitControl = true; //开始初始化
            if (_scanBdProperty == null)
            {
                return;
            }
            this.cb_PLLFreqDivision.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDivision;
            _bInitControl = false; //初始化结束
        }

        /// <summary>
        /// Finds the item whose index equals the stored doubling value. If the stored value is
        /// beyond the list, it falls back to the first item, factor 1.
        /// </summary>
        private void UpdateDoubling()
        {
            _bInitControl = true; //开始初始化
            if (_scanBdProperty == null)
            {
                return;
            }
            bool bHasLocateUiValue = false;
            for (int i = 0; i < cb_PLLFreqDoubling.Items.Count; i++)
            {
                if (Convert.ToByte(i) == (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling)
                {
                    this.cb_PLLFreqDoubling.SelectedItem = cb_PLLFreqDoubling.Items[i];
                    bHasLocateUiValue = true;
                    break;
                }
            }

            if (bHasLocateUiValue == false)
            {
                cb_PLLFreqDoubling.SelectedIndex = 0;
            }
            _bInitControl = false; //初始化结束
        }

        /// <summary>
        /// Stores the selected index, not the displayed factor.
        /// </summary>
        private void SavePLLFreqDivision()
        {
            if (!_bInitControl && (_scanBdProperty != null))
            {
                (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDivision = (byte)this.cb_PLLFreqDivision.SelectedIndex;
            }
        }

        /// <summary>
        /// Stores the selected index; the displayed doubling factor is one more than that.
        /// </summary>
        private void SavePLLFreqqDoubling()
        {
            if (!_bInitControl && (_scanBdProperty != null))
            {
                (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling = (byte)this.cb_PLLFreqDoubling.SelectedIndex;
            }
        }

        #endregion

        #region 每刷新周期刷新IC段数

        /// <summary>
        /// Offers segment counts 2, 4, 8 and 16 (2^1 to 2^4). RedProperty.SubField holds the
        /// selected index.
        /// </summary>
        private void IntiPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();

            for (int i = 1; i < 5; i++)//此寄存器最大刷新4段
            {
                int indexValue = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(indexValue);
            }

            comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).RedProperty.SubField;
        }

        /// <summary>
        /// Selects the item equal to SubFields, or the first item (2) when none matches. It does
        /// not set _bInitControl, and SavePartNumPerRef does not check it, so a changed selection
        /// here can run that save and UpdateCapability.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int index = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            if (index != -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = index;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writes the segment count to SubFields, or 1 when nothing is selected. It also writes the
        /// index to RedProperty.SubField, which IntiPartNumPerRef later selects from.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int partNumPerRef = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                partNumPerRef = (int)this.comboBox_partNumPerRef.SelectedItem;
            }

            _scanBdProperty.SubFields = partNumPerRef;
            (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).RedProperty.SubField = (byte)comboBox_partNumPerRef.SelectedIndex;
        }

        #endregion

        /// <summary>
        /// Copies the checkbox state to the blue, green and red channel properties, then
        /// recalculates. UpdateCapability's SaveDateToReg writes the same state again and resyncs
        /// the gray registers.
        /// </summary>
        private void checkBox_GrayScaleEnhancementEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool state;
            ChipCFD8385ExtendProperty tmpExtendbase = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).RedProperty;
            (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).BlueProperty.GrayStrength = state =
            (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).GreenProperty.GrayStrength = checkBox_GrayEhanced.Checked;
            tmpExtendbase.GrayStrength = state;
            UpdateCapability();
        }

        /// <summary>
        /// Turns GrayDepth into the chip's gray-depth register value; gray enhancement lowers the
        /// depth by one first.
        /// </summary>
        private void SaveGraydepth()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int newGrayLevel = checkBox_GrayEhanced.Checked ? _scanBdProperty.GrayDepth - 1 : _scanBdProperty.GrayDepth;

            // When DriverTypePro > 0 and ChipPropey.SubField is below 8, the level is raised to at
            // least 13 and the register gets 16 − level. For example, depth 14 with enhancement
            // gives 13, stored as 3. Otherwise the level is capped at 14 and the register gets 14
            // − level; for example, depth 12 is stored as 2.
            if (_scanBdProperty.StandardLedModuleProp.DriverTypePro > 0)
            {
                if ((_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).SubField < 8)
                {
                    newGrayLevel = newGrayLevel < 13 ? 13 : newGrayLevel;
                    (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).GrayDepth = (byte)(16 - newGrayLevel);
                }
                else
                {
                    newGrayLevel = newGrayLevel > 14 ? 14 : newGrayLevel;
                    (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).GrayDepth = (byte)(14 - newGrayLevel);
                }
            }
            else
            {
                newGrayLevel = newGrayLevel > 14 ? 14 : newGrayLevel;
                (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).GrayDepth = (byte)(14 - newGrayLevel);
            }
        }

        /// <summary>
        /// Checked sets DataByteSys to 1 and DataBit to 5; unchecked sets both to 0. It then
        /// recalculates.
        /// </summary>
        private void checkBox_DataBitSys_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).DataByteSys = (byte)(checkBox_DataBitSys.Checked ? 1 : 0);
            (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).DataBit = (byte)(checkBox_DataBitSys.Checked ? 5 : 0);

            UpdateCapability();
        }

        /// <summary>
        /// Stores the low-gray optimization flag on the extend property, then recalculates.
        /// </summary>
        private void checkBox_lowGrayOptimize_CheckedChanged(object sender, EventArgs e)
        {
            bool status;
            ChipCFD8385RGBVExtendProperty tmpExtendbase = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty);
            (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).IsOpenLowGrayOptimize = status = (_scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty).IsOpenLowGrayOptimize = checkBox_lowGrayOptimize.Checked;

            tmpExtendbase.IsOpenLowGrayOptimize = status;
            UpdateCapability();
        }

        /// <summary>
        /// Disposes the designer component container along with the control.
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
        /// Builds the three group boxes (data clock, performance, gray clock) and the decode
        /// sub-control. The occupy combo is editable with presets 25, 50 and 75; the other combos
        /// are drop-down lists. The refresh-rate, gray-depth and GCLK text boxes are disabled and
        /// only display computed values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipsCFD8385));
            this.label_GrayScale = new Label();
            this.label_BrightEcyValue = new Label();
            this.label_BrightEfficiency = new Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy = new Label();
            this.label_Phase = new Label();
            this.label_ShiftClock = new Label();
            this.label_OccupyPercent = new Label();
            this.groupBox_DataClock = new GroupBox();
            this.toolTip1 = new ToolTip();
            this.groupBox_PerformanceParameter = new GroupBox();
            this.checkBox_DataBitSys = new CheckBox();
            this.checkBox_GrayEhanced = new CheckBox();
            this.label_lineMultiple50 = new Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.TextBox_RefreshRate = new TextBox();
            this.label_HZ = new Label();
            this.label_LEDRefreshRate = new Label();
            this.textBox_GrayDepth = new TextBox();
            this.label_gclkFreq = new Label();
            this.label_GCLKMHZ = new Label();
            this.TextBox_gclkFreq = new TextBox();
            this.groupBox_GrayClock = new GroupBox();
            this.cb_PLLFreqDoubling = new ComboBox();
            this.label_FreqDoublingFactor = new Label();
            this.cb_PLLFreqDivision = new ComboBox();
            this.label_ICLKDIVNum = new Label();
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.checkBox_lowGrayOptimize = new CheckBox();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new Point(10, 68);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new Point(121, 97);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new Point(10, 92);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new Point(119, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new Point(119, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new Point(211, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new Point(119, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new Point(10, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new Point(10, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new Point(10, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new Point(211, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = ContentAlignment.MiddleLeft;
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
            this.groupBox_DataClock.Location = new Point(3, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new Size(333, 104);
            this.groupBox_DataClock.TabIndex = 58;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_lowGrayOptimize);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_DataBitSys);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.TextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Location = new Point(3, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new Size(333, 150);
            this.groupBox_PerformanceParameter.TabIndex = 62;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_DataBitSys
            // 
            this.checkBox_DataBitSys.AutoSize = true;
            this.checkBox_DataBitSys.Location = new Point(12, 128);
            this.checkBox_DataBitSys.Name = "checkBox_DataBitSys";
            this.checkBox_DataBitSys.Size = new Size(96, 16);
            this.checkBox_DataBitSys.TabIndex = 372;
            this.checkBox_DataBitSys.Text = "数据位宽同步";
            this.checkBox_DataBitSys.UseVisualStyleBackColor = true;
            this.checkBox_DataBitSys.CheckedChanged += new EventHandler(this.checkBox_DataBitSys_CheckedChanged);
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoSize = true;
            this.checkBox_GrayEhanced.Location = new Point(211, 72);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new Size(72, 16);
            this.checkBox_GrayEhanced.TabIndex = 155;
            this.checkBox_GrayEhanced.Text = "灰度增强";
            this.checkBox_GrayEhanced.UseVisualStyleBackColor = true;
            this.checkBox_GrayEhanced.CheckedChanged += new EventHandler(this.checkBox_GrayScaleEnhancementEnable_CheckedChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new Point(10, 44);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new Point(116, 44);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // TextBox_RefreshRate
            // 
            this.TextBox_RefreshRate.Enabled = false;
            this.TextBox_RefreshRate.Location = new Point(116, 17);
            this.TextBox_RefreshRate.Name = "TextBox_RefreshRate";
            this.TextBox_RefreshRate.Size = new Size(82, 21);
            this.TextBox_RefreshRate.TabIndex = 146;
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new Point(211, 18);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new Point(8, 18);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new Point(116, 70);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 371;
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new Point(9, 18);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMHZ
            // 
            this.label_GCLKMHZ.AutoEllipsis = true;
            this.label_GCLKMHZ.Location = new Point(268, 19);
            this.label_GCLKMHZ.Name = "label_GCLKMHZ";
            this.label_GCLKMHZ.Size = new Size(44, 18);
            this.label_GCLKMHZ.TabIndex = 134;
            this.label_GCLKMHZ.Text = "MHz";
            // 
            // TextBox_gclkFreq
            // 
            this.TextBox_gclkFreq.Enabled = false;
            this.TextBox_gclkFreq.Location = new Point(173, 15);
            this.TextBox_gclkFreq.Name = "TextBox_gclkFreq";
            this.TextBox_gclkFreq.Size = new Size(83, 21);
            this.TextBox_gclkFreq.TabIndex = 147;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.cb_PLLFreqDoubling);
            this.groupBox_GrayClock.Controls.Add(this.label_FreqDoublingFactor);
            this.groupBox_GrayClock.Controls.Add(this.cb_PLLFreqDivision);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.TextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new Point(342, 3);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new Size(333, 92);
            this.groupBox_GrayClock.TabIndex = 59;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // cb_PLLFreqDoubling
            // 
            this.cb_PLLFreqDoubling.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_PLLFreqDoubling.FormattingEnabled = true;
            this.cb_PLLFreqDoubling.Location = new Point(173, 69);
            this.cb_PLLFreqDoubling.Name = "cb_PLLFreqDoubling";
            this.cb_PLLFreqDoubling.Size = new Size(83, 20);
            this.cb_PLLFreqDoubling.TabIndex = 505;
            this.cb_PLLFreqDoubling.SelectedIndexChanged += new EventHandler(this.cb_RPLLFreqDoubling_SelectedIndexChanged);
            // 
            // label_FreqDoublingFactor
            // 
            this.label_FreqDoublingFactor.AutoEllipsis = true;
            this.label_FreqDoublingFactor.Location = new Point(9, 69);
            this.label_FreqDoublingFactor.Name = "label_FreqDoublingFactor";
            this.label_FreqDoublingFactor.Size = new Size(109, 20);
            this.label_FreqDoublingFactor.TabIndex = 504;
            this.label_FreqDoublingFactor.Text = "倍频系数:";
            this.label_FreqDoublingFactor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cb_PLLFreqDivision
            // 
            this.cb_PLLFreqDivision.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_PLLFreqDivision.FormattingEnabled = true;
            this.cb_PLLFreqDivision.Location = new Point(173, 42);
            this.cb_PLLFreqDivision.Name = "cb_PLLFreqDivision";
            this.cb_PLLFreqDivision.Size = new Size(83, 20);
            this.cb_PLLFreqDivision.TabIndex = 485;
            this.cb_PLLFreqDivision.SelectedIndexChanged += new EventHandler(this.cb_RPLLFreqDivision_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new Point(9, 41);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new Size(109, 23);
            this.label_ICLKDIVNum.TabIndex = 484;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new Point(342, 95);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new Size(346, 171);
            this.uC_CapabilityDecode1.TabIndex = 369;
            // 
            // checkBox_lowGrayOptimize
            // 
            this.checkBox_lowGrayOptimize.AutoEllipsis = true;
            this.checkBox_lowGrayOptimize.Location = new Point(211, 92);
            this.checkBox_lowGrayOptimize.Name = "checkBox_lowGrayOptimize";
            this.checkBox_lowGrayOptimize.Size = new Size(96, 23);
            this.checkBox_lowGrayOptimize.TabIndex = 695;
            this.checkBox_lowGrayOptimize.Text = "低灰刷新优化";
            this.checkBox_lowGrayOptimize.UseVisualStyleBackColor = true;
            this.checkBox_lowGrayOptimize.CheckedChanged += new EventHandler(this.checkBox_lowGrayOptimize_CheckedChanged);
            // 
            // UC_Capability_ChipsCFD8385
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Name = "UC_Capability_ChipsCFD8385";
            this.Size = new Size(692, 266);
            this.Load += new EventHandler(this.UC_Capability_ChipsCFD8385_Load);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
