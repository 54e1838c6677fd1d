/*
 * Edits the driver-chip timing and gray-scale settings held in a ScanBoardProperty through a
 * WinForms user control. Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which
 * first fills each control's choices and ranges (Init*) and then loads the stored values into them
 * (Update*). It ends with UpdateCapability, which has the capability object recompute, raises
 * CapValueChanged and refreshes the derived labels. User edits travel back through event handlers
 * into Save* methods, which write to the same ScanBoardProperty and call UpdateCapability again.
 * The _bInitControl flag stops several Save* methods from writing back while code fills controls,
 * and two static lookup lists translate displayed values into stored register values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The MEF export lets a container that imports UC_Capability_Base discover this control; the
    /// constructor fixes its ChipType, and the ScanBdProperty and SenderProperty setters supply the
    /// data it edits.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_DriverChipCS2017S : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Maps each shift-clock string shown in comboBox_ShiftClock to the DclkUnitCycle divider
        /// that produced it. InitClockControl rebuilds it, and SaveShiftClock and UpdateShiftClock
        /// read it. Because the list is static, every instance shares it and the most recent
        /// rebuild wins.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Maps the elimination-mode labels "1".."4" shown in comboBox_EliminationMode to the byte
        /// stored in EliminateMode. InitD7266EliminationMode fills it in the same order as the
        /// combo items. Like the clock table it is static and shared by all instances.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// Despite the constant-style name, this field changes: SavePatrNumPerRef sets it to the
        /// chosen part count. The displayed refresh rate is RefNumPerVs * REFRESH_MULTIPLY *
        /// FieldRate, so RefNumPerVs 2 with multiplier 4 and a 60 Hz field shows 480, and
        /// SaveRefreshRate divides by the same two factors to get back to 2.
        /// </summary>
        private int REFRESH_MULTIPLY = 4;
        /// <summary>
        /// Holds the settings being edited. Assigning the property replaces the reference, and
        /// every Save* method writes directly into that object.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Sender settings; only FieldRate is read, for the refresh-rate list and the capability
        /// recalculation.
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Stored by ClkAndPhase. It is read only when UpdateShiftClock finds no table entry for
        /// the current DclkUnitCycle and must compute a clock to display.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Created in the constructor. ScanBdCapability reads its ScanBdCap for brightness, minimum
        /// OE and light-time figures.
        /// </summary>
        private ChipCS2017SInfo _chipInfo = null;
        /// <summary>
        /// Cached gray mode from the selected gray-scale entry. SaveGrayScale copies it into
        /// ScanBoardProperty.GrayMode, and UpdateGrayConrol reloads it from there.
        /// </summary>
        private GrayModeType _grayMode = GrayModeType.Gray16384;
        /// <summary>
        /// Cached gray bit depth, paired with _grayMode. GetGrayBitsAndModeFromSubFiled resets the
        /// two to 8 and Gray16384 before UpdateGrayConrol loads the stored values.
        /// </summary>
        private byte _grayBits = 8;
        /// <summary>
        /// Gamma file name, joined to ConstValue.COMMONDATA_PATH in GetFileGammaTable.
        /// UpdateCapability loads it for two chip types.
        /// </summary>
        private readonly static string MBI5124GAMANAME = "MBI5124Gamma.gamdat";
        /// <summary>
        /// Last gray realize type read from or written to the property. SaveGrayRealizeType
        /// compares it with ScanBoardProperty.GrayRealize to detect a change.
        /// </summary>
        private GrayRealizeType _grayRealizeType = GrayRealizeType.DuplicatedMode;
        /// <summary>
        /// Cached low-gray query mode. IsSupportLowGrayQuery tests this field rather than the
        /// property, so SaveLowGrayQueryMode or UpdateLowGrayQueryMode must run first.
        /// </summary>
        private LowGrayQueryMode _lowGrayQueryMode = LowGrayQueryMode.OpenWithout;

        /// <summary>
        /// 在窗体设计器中设置不成功，在构造函数中设置又会复原
        /// </summary>
        private static int s_max_linetime = 65535;

        /// <summary>
        /// OE description entries, replaced by the Load handler. Before Load runs the list is
        /// empty, so NotRounded lookups in GetBlanceModeSubFields and GetSubFieldNumPerRef find
        /// nothing and yield 0.
        /// </summary>
        public List<OEDiscriptionItem> OEDiscriptionItemList = new List<OEDiscriptionItem>();
        //LCT3代新芯片数据

        private bool _bInitControl = false;
        /// <summary>
        /// InitRefreshRateControl sets this to true just before testing it, so the refresh list is
        /// built with the part count as its multiplier.
        /// </summary>
        private bool _bRefreshMultiply = true;
        /// <summary>
        /// Backing list for comboBox_GrayScale. Each item is a ComboBoxDataSet whose Name is the
        /// display text and whose Data is a GrayLightScale, which matches the DisplayMember and
        /// ValueMember set when the list is filled.
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();

        #region 自定义属性

        /// <summary>
        /// 扫描板能力(New)(3代)
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Returns the capability from _chipInfo. Since _chipInfo is created in the
            // constructor, this getter can be used as soon as construction finishes.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板属性(New)(3代)
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The setter triggers a full refresh, so assigning ScanBdProperty rebuilds every
            // control and recomputes capability at once.
            set
            {
                // The field has to be stored before the refresh, because every Init* and Update*
                // method reads _scanBdProperty.
                _scanBdProperty = value;
                // Rebuilds the choices and loads the values. UpdateParameters already ends with
                // UpdateCapability.
                UpdateParameters();
                // A second capability pass after the refresh, which raises CapValueChanged again
                // when the recalculation succeeds.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟和相位的值(New)(3代)
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stores the value with no refresh, so a new clock shows up in the shift-clock
            // fallback only on the next UpdateShiftClock.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// 显示屏参数(New)(3代)
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Same refresh path as ScanBdProperty. Refresh-rate items and capability need both
            // properties, so whichever is set second completes the picture.
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 参数的有效性(New)（3代）
        /// </summary>
        public bool IsParametersValidate
        {
            // Recomputed on every read by IsAllParasValid, which collects the validity flags set
            // through SetParametesValid.
            get { return IsAllParasValid(); }
        }
        /// <summary>
        /// 函数功能改变(New)(3代)
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion
        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first so that the controls exist. The designer attaches
        /// ValueChanged handlers after setting initial values, so construction writes nothing to a
        /// property.
        /// </summary>
        public UC_Capability_DriverChipCS2017S()
        {
            InitializeComponent();
            // Sets the inherited chip type this capability control reports.
            ChipType = ChipType.eCS2015PWM;
            // Created after the controls. No ScanBoardProperty exists yet, so the handlers that
            // null-check it do nothing until ScanBdProperty is assigned.
            _chipInfo = new ChipCS2017SInfo();
        }
        #endregion
        #region 函数接口实现
        /// <summary>(New)(3代)
        /// 更新相关的参数(New)(3代)
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Order matters: the Init* calls fill lists and ranges first, then the Update* calls
            // select values in them. Reversing this would select into empty or stale lists.
            // Several later steps read _scanBdProperty without a null check, so this sequence
            // expects ScanBdProperty to be set.
            InitRefreshRateControl(REFRESH_MULTIPLY);
            if (_scanBdProperty != null)
            {
                // Gray list built without restoring the previous selection; UpdateGrayConrol
                // selects the stored value afterwards.
                InitGrayControl(_scanBdProperty.GrayRealize, false);
            }
            // Must run before UpdateGrayRealizeType, which selects an item by equality in the list
            // built here.
            InitGrayRealizeType();
            // Rebuilds stc_ShiftClockUnitCycle, which UpdateShiftClock needs in order to find
            // DclkUnitCycle.
            InitClockControl();
            // Phase list length depends on DclkUnitCycle, so it is rebuilt before
            // UpdatePhaseControl selects a phase.
            InitPhaseControl();
            // Sets line blank, end point and row change ranges. Voltage scan forces fixed values
            // here, and PT6056_768 derives its ranges from timing.
            InitLinkBlankControl();
            InitLightTime();
            InitPartNumPerRef();
            InitLowGrayQueryMode();
            InitOpenEnhance();

            // Resets the cached gray bits and mode to defaults; UpdateGrayConrol overwrites them
            // at once with the stored values.
            GetGrayBitsAndModeFromSubFiled();
            // Selects the stored gray depth and mode in the list built by InitGrayControl.
            UpdateGrayConrol();
            UpdateGrayRealizeType();
            // Part-count selection fires comboBox_partNumPerRef_SelectedIndexChanged, which
            // rebuilds SubFieldPart and the refresh-rate list.
            UpdatePatrNumPerRef();
            UpdateRowChangePoint();
            UpdateCtrlEndPoint();
            UpdateLineBlank();
            // Runs after the part count is chosen, because REFRESH_MULTIPLY is part of the
            // displayed rate.
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateLowGrayQueryMode();
            UpdateOccupy();
            UpdateLightTime();
            UpdateLowGrayCompensation();
            UpdatePatrNumPerRef();
            // Runs after InitLinkBlankControl, so for ND_M and ND_MM decoding it re-enables the
            // two fine-tune inputs that the voltage-scan branch there disables.
            InitTinyAfterglowMomentAndTinyLineFeedMoment();
            // PT6056_768 delay range; it uses CtrlEndPoint and RowChangePoint, which the calls
            // above have settled.
            UpdateLineScanTime();
            // The following decode-specific calls each show or hide their own controls; each
            // checks the decode type itself.
            Update2018DecodeUIShow();
            UpData2012DecodeUIShow();
            Update9739DecodeUIShow();
            InitD7266EliminationMode();
            // Final recalculation once every value is loaded; it fires CapValueChanged when the
            // capability accepts the parameters.
            UpdateCapability();
        }

        /// <summary>
        /// For ND_Z9739 decoding, shows the start-scan and blanking-voltage panel and hides the end
        /// point and row-change inputs it replaces. Stored values outside a control's range are
        /// shown as the control's Minimum, not the nearer bound. The Value assignments fire the
        /// panel's ValueChanged handlers, which write the shown value back into the property.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null
                && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_Z9739)
            {
                panel_9739Decode.Visible = true;
                label_ctrlEndPoint.Visible = false;
                numericUpDown_ctrlEndPoint.Visible = false;
                label_ctrlEndPointMax.Visible = false;

                label_lineChangePoint36.Visible = false;
                numericUpDown_lineOccation.Visible = false;
                label_lineOccation36.Visible = false;

                // Example: with the designer range 0..7, a stored LineBlankVoltage of 9 shows 0,
                // and the ValueChanged handler then stores 0.
                if (_scanBdProperty.LineBlankVoltage >= numericUpDown_LineBlankVoltage.Minimum &&
                    _scanBdProperty.LineBlankVoltage <= numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                }
                else
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }

                // StartScan1 and StartScan2 follow the same rule with the designer range 0..31.
                if (_scanBdProperty.StartScan1 >= numericUpDown_StartScan1.Minimum &&
                    _scanBdProperty.StartScan1 <= numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                }
                else
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }

                if (_scanBdProperty.StartScan2 >= numericUpDown_StartScan2.Minimum &&
                    _scanBdProperty.StartScan2 <= numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                }
                else
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
            }
            else
            {
                // Any other decode type restores the standard end point and row-change controls.
                panel_9739Decode.Visible = false;
                label_ctrlEndPoint.Visible = true;
                numericUpDown_ctrlEndPoint.Visible = true;
                label_ctrlEndPointMax.Visible = true;

                label_lineChangePoint36.Visible = true;
                numericUpDown_lineOccation.Visible = true;
                label_lineOccation36.Visible = true;
            }
        }

        /// <summary>
        /// For NationStar decoding, shows the shadow-elimination controls and loads their values.
        /// Unlike the ND_Z9739 panel, an out-of-range level is clamped to the nearer bound: with
        /// the designer range 0..7 a stored 9 shows 7. The Checked and Value assignments fire
        /// handlers that copy the shown values back into the property.
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            if (_scanBdProperty != null
                && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.NationStar)
            {
                label_ShadowEliminationEnhanced.Visible = true;
                checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                label_ShadowEliminationPotentialLevel.Visible = true;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
                label_ValueRange.Visible = true;

                checkBox_ShadowEliminationEnhancedEnable.Checked = _scanBdProperty.ShadowEliminationEnhancedEnable;
                if (_scanBdProperty.ShadowEliminationPotentialLevel < numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Minimum;
                }
                else if (_scanBdProperty.ShadowEliminationPotentialLevel > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                }
                else
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = _scanBdProperty.ShadowEliminationPotentialLevel;
                }
            }
            else
            {
                label_ShadowEliminationEnhanced.Visible = false;
                checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                label_ShadowEliminationPotentialLevel.Visible = false;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = false;
                label_ValueRange.Visible = false;
            }
        }

        /// <summary>
        /// For ABC138 and ND_Xi decoding, shows the eliminate mode and potential inputs with ranges
        /// set per decoder: ABC138 allows mode 0..3 and potential 0..3, ND_Xi allows mode 1..2 and
        /// potential 0..15. A stored value outside the range leaves the input at its current value.
        /// </summary>
        private void UpData2012DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ABC138
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_Xi)
            {
                label_EliminateMode.Visible = true;
                label_EliminatePotential.Visible = true;
                numericUpDown_EliminateMode.Visible = true;
                numericUpDown_EliminatePotential.Visible = true;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ABC138)
                {
                    // NumericUpDown pulls its Value into a new Minimum..Maximum range and raises
                    // ValueChanged. Switching from ABC138 to ND_Xi while the input shows 0
                    // therefore makes it 1, and the handler stores 1 in EliminateMode.
                    numericUpDown_EliminateMode.Minimum = 0;
                    numericUpDown_EliminateMode.Maximum = 3;
                    numericUpDown_EliminatePotential.Maximum = 3;
                }
                else
                {
                    numericUpDown_EliminateMode.Minimum = 1;
                    numericUpDown_EliminateMode.Maximum = 2;
                    numericUpDown_EliminatePotential.Maximum = 15;
                }
                if (_scanBdProperty.EliminateMode <= numericUpDown_EliminateMode.Maximum
                    && _scanBdProperty.EliminateMode >= numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }
                if (_scanBdProperty.EliminatePotential <= numericUpDown_EliminatePotential.Maximum
                   && _scanBdProperty.EliminatePotential >= numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = _scanBdProperty.EliminatePotential;
                }
            }
            else
            {
                label_EliminateMode.Visible = false;
                label_EliminatePotential.Visible = false;
                numericUpDown_EliminateMode.Visible = false;
                numericUpDown_EliminatePotential.Visible = false;
            }
        }

        /// <summary>
        /// Writes on every ValueChanged, including changes made by code and range coercion in
        /// UpData2012DecodeUIShow, because it does not test _bInitControl.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// Same unconditional write-back for the eliminate potential.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// 初始化消隐模式
        /// </summary>
        private void InitD7266EliminationMode()
        {
            // Only for the MBI5166 decode type: rebuilds the elimination-mode combo and its map
            // together, so item index and map index stay aligned. The combo items and the map are
            // cleared whenever a property is present, even when the controls are then hidden.
            if (_scanBdProperty != null)
            {
                comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.MBI5166)
                {
                    label_EliminationMode.Visible = true;
                    comboBox_EliminationMode.Visible = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        // Label i maps to stored value i + 2, except label 1, which maps to 1. The
                        // result is "1"->1, "2"->4, "3"->5, "4"->6.
                        byte value = (byte)(i + 2);
                        string uiValue = i.ToString();
                        if (i == 1)
                        {
                            value = (byte)i;
                        }

                        // Skips a value already in the map; with the four values above each one is
                        // distinct, so all four are added.
                        bool isFound = false;
                        foreach (EliminationModeMapTable smt in stc_EliminationModeMap)
                        {
                            if (smt.Value == value)
                            {
                                isFound = true;
                                break;
                            }
                        }

                        if (!isFound)
                        {
                            comboBox_EliminationMode.Items.Add(uiValue);

                            EliminationModeMapTable table;
                            table.Value = value;
                            table.UIValue = uiValue;
                            stc_EliminationModeMap.Add(table);
                        }
                    }

                    // Selects the stored mode once the list exists.
                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    comboBox_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// 更新消隐模式实际值
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Selects the label whose mapped value equals EliminateMode. Because _bInitControl is
            // set, the combo handler does not write during this selection. If no entry matches,
            // the first item ("1") is shown and EliminateMode keeps its stored value, for example
            // 2, until the user picks an entry.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFound = false;

                for (int index = 0; index < stc_EliminationModeMap.Count; index++)
                {
                    if (stc_EliminationModeMap[index].Value == _scanBdProperty.EliminateMode)
                    {
                        // Setting Text on this drop-down-list combo selects the item with that
                        // text.
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[index].UIValue;
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存消隐模式枚举量
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reverse lookup turns the chosen label back into its stored value, for example
            // "3" to 5. It is skipped while code is filling the combo, and when nothing is
            // selected, which happens after Items.Clear.
            if (_bInitControl)
            {
                return;
            }
            try
            {
                if (comboBox_EliminationMode.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    string uiValue = comboBox_EliminationMode.Text;
                    for (int index = 0; index < stc_EliminationModeMap.Count; index++)
                    {
                        if (stc_EliminationModeMap[index].UIValue == uiValue)
                        {
                            _scanBdProperty.EliminateMode = stc_EliminationModeMap[index].Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only traced to the debug output; the property keeps its previous
                // value.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// For PT6056_768 decoding, shows the delay input and limits it to (CtrlEndPoint - 2 -
        /// RowChangePoint) * DclkUnitCycle - 130, floored at 1. Example: end point 40, row change 3
        /// and divider 8 give 35 * 8 - 130 = 150, so the label reads "(1~150)".
        /// </summary>
        private void UpdateLineScanTime()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.PT6056_768)
            {
                label_LineScanTime1.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;

                int maxValue = (_scanBdProperty.CtrlEndPoint - 2 - _scanBdProperty.RowChangePoint) * _scanBdProperty.DclkUnitCycle - 130;

                if (maxValue < 1)
                {
                    maxValue = 1;
                }

                // Lowering Maximum below the current Value makes the control clamp it and raise
                // ValueChanged, which saves the new delay and recomputes capability. That
                // recalculation calls this method again, and the chain stops once Value no longer
                // changes.
                numericUpDown_TDelayNum.Maximum = maxValue;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";

                // An out-of-range stored delay is clamped in the property only; the control keeps
                // its clamped Value.
                if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Maximum;
                }
                else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
                }
            }
            else
            {
                label_LineScanTime1.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
            }
        }

        /// <summary>
        /// 初始化换行时刻微调和余辉微调
        /// </summary>
        private void InitTinyAfterglowMomentAndTinyLineFeedMoment()
        {
            // Shows and enables the afterglow-end and line-feed fine-tune inputs with their labels
            // only for ND_M and ND_MM decoding, and hides and disables them for any other decoder.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM)
            {
                label_ctrlEndPoint1.Visible = true;
                label_lineCP51.Visible = true;
                numericUpDown_lineOccation1.Visible = true;
                numericUpDown_ctrlEndPoint1.Visible = true;
                label_lineCPCount501.Visible = true;
                label_ctrlEndPointMax1.Visible = true;
                numericUpDown_lineOccation1.Enabled = true;
                numericUpDown_ctrlEndPoint1.Enabled = true;
                label_lineCPCount501.Enabled = true;
                label_ctrlEndPointMax1.Enabled = true;
            }
            else
            {
                label_ctrlEndPoint1.Visible = false;
                label_lineCP51.Visible = false;
                numericUpDown_lineOccation1.Visible = false;
                numericUpDown_ctrlEndPoint1.Visible = false;
                label_lineCPCount501.Visible = false;
                label_ctrlEndPointMax1.Visible = false;
                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
                label_lineCPCount501.Enabled = false;
                label_ctrlEndPointMax1.Enabled = false;
            }
        }

        /// <summary>
        /// Needs both properties. If the capability object rejects the parameters, nothing is shown
        /// and CapValueChanged is not raised. Otherwise the derived labels are refreshed, the gamma
        /// table is replaced for two chip types, and the delay range is recomputed. Most handlers
        /// call this after their Save* step.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                if (!ScanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate))
                {
                    return;
                }
                else
                {
                    if (CapValueChanged != null)
                    {
                        CapValueChanged(this, new EventArgs());
                    }

                    // BrightEfficiency * 100 * percent / 100 comes down to BrightEfficiency *
                    // percent. An efficiency of 0.8 at 50 % light time shows "40.00%", and
                    // negative results show 0.
                    float brightEffictive = ScanBdCapability.BrightEfficiency * 100 * (float)numericUpDown_lightTime.Value / 100;
                    brightEffictive = (brightEffictive >= 0) ? brightEffictive : 0;
                    label_BrightEcyValue.Text = brightEffictive.ToString("f2") + "%";

                    label_MinOEVaue.Visible = ScanBdCapability.IsHasMinimumOE;
                    label_MinOE.Visible = ScanBdCapability.IsHasMinimumOE;

                    if (ScanBdCapability.IsHasMinimumOE)
                    {
                        // Minimum OE is scaled by the light-time percent: 200 at 50 % shows "100
                        // ns".
                        int mieOEValue = (ScanBdCapability.MinimumOE > 0) ? ScanBdCapability.MinimumOE : 0;
                        label_MinOEVaue.Text = (mieOEValue * (float)numericUpDown_lightTime.Value / 100).ToString() + " ns";

                        comboBox_RefreshRate.Enabled = true;

                    }
                    // Blank time in microseconds is DclkUnitCycle * BlankUnitNumPerScan * 8 /
                    // 1000. A divider of 8 with 10 blank units shows "(=0.64us)".
                    label_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * (float)_scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5124 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eTLC5958)
                    {
                        // The file table replaces the start of RedGammaTable. Array.Copy throws if
                        // RedGammaTable is shorter than the loaded table.
                        byte[] gamTable = GetFileGammaTable(MBI5124GAMANAME);

                        Array.Copy(gamTable, _scanBdProperty.RedGammaTable, gamTable.Length);
                    }
                    // Recomputed last because the delay limit depends on the end point and row
                    // change values that the handler before this may have just saved.
                    UpdateLineScanTime();
                }
            }
        }

        /// <summary>
        ///刷新率
        /// </summary>
        /// <param name="partNum"></param>
        private void InitRefreshRateControl(int partNum)
        {
            // Fills 200 entries of index * FieldRate * partNum: a 60 Hz field with 4 parts gives
            // 240, 480 and so on up to 48000. The items are ints, so SaveRefreshRate parses the
            // combo text rather than casting the item. The list is left empty when either property
            // is missing.
            comboBox_RefreshRate.Items.Clear();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _bRefreshMultiply = true;
                if (_bRefreshMultiply)
                {
                    for (int index = 1; index <= 200; index++)
                    {
                        comboBox_RefreshRate.Items.Add((index * _senderProperty.FieldRate * partNum));
                    }
                }
                else
                {
                    for (int index = 1; index <= 200; index++)
                    {
                        comboBox_RefreshRate.Items.Add((index * _senderProperty.FieldRate));
                    }
                }
            }
        }

        /// <summary>
        /// 灰度等级
        /// </summary>
        /// <param name="grayRealize"></param>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            // Rebuilds the gray-scale list while _bInitControl is set, so rebinding does not save.
            // Bit depths run 8..16 with three modes each (27 entries). For NotRounded they run
            // 13..15 with an extra GrayNotRound entry first (12 entries). When selectedLast is
            // set, the previous selection is restored by equality, or else the second-to-last
            // entry is chosen.
            _bInitControl = true;
            object grayScaleSelectedValue = comboBox_GrayScale.SelectedValue;
            _grayScaleDs.Clear();

            comboBox_GrayScale.DisplayMember = "Name";
            comboBox_GrayScale.ValueMember = "Data";

            // Range bounds used when the realize type is not NotRounded.
            int minGrayVlue = 8;
            int maxGrayValue = 16;
            bool isSupportHuigang = false;
            if (grayRealize == GrayRealizeType.NotRounded)
            {
                minGrayVlue = 13;
                maxGrayValue = 15;
                isSupportHuigang = true;
            }

            // Entries for each depth are added in the order GrayNotRound (NotRounded only),
            // Gray65535, Gray16384, Gray4096. The fallback index below relies on this order.
            for (int index = minGrayVlue; index <= maxGrayValue; index++)
            {
                GrayLightScale grayLightScale = null;

                string grayScaleDisplayString = "";
                ComboBoxDataSet comboBoxData = null;

                if (isSupportHuigang)
                {
                    grayLightScale = new GrayLightScale(GrayModeType.GrayNotRound, (byte)index);
                    grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                    comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                    _grayScaleDs.Add(comboBoxData);
                }
                grayLightScale = new GrayLightScale(GrayModeType.Gray65535, (byte)index);
                grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                _grayScaleDs.Add(comboBoxData);

                grayLightScale = new GrayLightScale(GrayModeType.Gray16384, (byte)index);
                grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                _grayScaleDs.Add(comboBoxData);

                grayLightScale = new GrayLightScale(GrayModeType.Gray4096, (byte)index);
                grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                _grayScaleDs.Add(comboBoxData);
            }
            comboBox_GrayScale.DataSource = _grayScaleDs;

            // The flag is cleared before the reselection, so restoring a selection here does fire
            // comboBox_GrayScale_SelectedIndexChanged and saves the gray scale.
            _bInitControl = false;
            /*2016-01-27 序列化的 最大灰度*/
            if (grayScaleSelectedValue != null && selectedLast)
            {
                int selectIndex = -1;
                for (int index = 0; index < _grayScaleDs.Count; ++index)
                {
                    ComboBoxDataSet comboBoxData = (ComboBoxDataSet)_grayScaleDs[index];
                    GrayLightScale grayLightScale = (GrayLightScale)comboBoxData.Data;
                    if (grayLightScale.Equals(grayScaleSelectedValue))
                    {
                        selectIndex = index;
                        break;
                    }
                }

                // Fallback: with 27 entries, index 25 is Gray16384 at 16 bits; with 12 NotRounded
                // entries, index 10 is Gray16384 at 15 bits. With fewer than two entries nothing
                // is selected.
                if ((selectIndex == -1))
                {
                    int count = comboBox_GrayScale.Items.Count;
                    if (count >= 2)
                    {
                        comboBox_GrayScale.SelectedIndex = count - 2;
                    }
                }
                else
                {
                    comboBox_GrayScale.SelectedValue = grayScaleSelectedValue;
                }
            }
        }

        /// <summary>
        /// Same rebuild as InitGrayControl, but driven by the part count. Depths run 12..16, giving
        /// 15 entries, or only 14 when the part count is 30, giving 3 entries. isSupportHuigang is
        /// fixed at false, so GrayNotRound entries are not added. The count-2 fallback picks
        /// Gray16384 at 16 bits (index 13) or Gray16384 at 14 bits (index 1).
        /// </summary>
        private void UpdateGrayScaleByPartNumPerRef(int partNumPerRef, GrayRealizeType grayRealize, bool selectedLast)
        {
            _bInitControl = true;

            object grayScaleSelectedValue = comboBox_GrayScale.SelectedValue;
            _grayScaleDs.Clear();

            comboBox_GrayScale.DisplayMember = "Name";
            comboBox_GrayScale.ValueMember = "Data";

            int minGrayVlue = 12;
            int maxGrayValue = 16;
            if (partNumPerRef == 30)
            {
                minGrayVlue = 14;
                maxGrayValue = 14;
            }
            bool isSupportHuigang = false;
            for (int index = minGrayVlue; index <= maxGrayValue; index++)
            {
                GrayLightScale grayLightScale = null;
                string grayScaleDisplayString = "";
                ComboBoxDataSet comboBoxData = null;
                if (isSupportHuigang)
                {
                    grayLightScale = new GrayLightScale(GrayModeType.GrayNotRound, (byte)index);
                    grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                    comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                    _grayScaleDs.Add(comboBoxData);
                }
                grayLightScale = new GrayLightScale(GrayModeType.Gray65535, (byte)index);
                grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                _grayScaleDs.Add(comboBoxData);

                grayLightScale = new GrayLightScale(GrayModeType.Gray16384, (byte)index);
                grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                _grayScaleDs.Add(comboBoxData);

                grayLightScale = new GrayLightScale(GrayModeType.Gray4096, (byte)index);
                grayScaleDisplayString = GetGrayScaleDisplayString(grayLightScale.GrayMode, grayLightScale.GrayBit);
                comboBoxData = new ComboBoxDataSet(grayScaleDisplayString, grayLightScale);
                _grayScaleDs.Add(comboBoxData);
            }
            comboBox_GrayScale.DataSource = _grayScaleDs;

            _bInitControl = false;
            /*2016-01-27 序列化的 最大灰度*/
            if (grayScaleSelectedValue != null && selectedLast)
            {
                int selectIndex = -1;
                for (int index = 0; index < _grayScaleDs.Count; ++index)
                {
                    ComboBoxDataSet comboBoxData = (ComboBoxDataSet)_grayScaleDs[index];
                    GrayLightScale grayLightScale = (GrayLightScale)comboBoxData.Data;
                    if (grayLightScale.Equals(grayScaleSelectedValue))
                    {
                        selectIndex = index;
                        break;
                    }
                }

                if ((selectIndex == -1))
                {
                    int count = comboBox_GrayScale.Items.Count;
                    if (count >= 2)
                    {
                        comboBox_GrayScale.SelectedIndex = count - 2;
                    }
                }
                else
                {
                    comboBox_GrayScale.SelectedValue = grayScaleSelectedValue;
                }
            }
        }

        /// <summary>
        /// Builds the text "&lt;mode name&gt; &lt;2^bits&gt;" from the inherited GrayModeName
        /// array, using index 3, 0, 1 and 2 for GrayNotRound, Gray65535, Gray16384 and Gray4096.
        /// Example: Gray16384 with 14 bits gives GrayModeName[1] + " 16384". Any other mode gives
        /// an empty prefix before the space.
        /// </summary>
        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            string strGrayMode = "";
            if (grayMode == GrayModeType.GrayNotRound)
            {
                strGrayMode = GrayModeName[3];
            }
            else if (grayMode == GrayModeType.Gray65535)
            {
                strGrayMode = GrayModeName[0];
            }
            else if (grayMode == GrayModeType.Gray16384)
            {
                strGrayMode = GrayModeName[1];
            }
            else if (grayMode == GrayModeType.Gray4096)
            {
                strGrayMode = GrayModeName[2];
            }
            return strGrayMode + " " + Math.Pow(2, grayBit).ToString();
        }

        /// <summary>
        /// 拆分信道
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Five fixed part counts stored as ints. UpdatePatrNumPerRef treats the last one (16)
            // as the maximum, and SavePatrNumPerRef unboxes the selection as int.
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(1);
            comboBox_partNumPerRef.Items.Add(2);
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
            comboBox_partNumPerRef.Items.Add(16);
        }

        /// <summary>
        /// 灰度实现类型
        /// </summary>
        private void InitGrayRealizeType()
        {
            // Adds one entry per GrayRealizeType value except GammaRoundInVideo and ExtendedMode,
            // and except NotRounded for the seven chip types listed. Names come from
            // GrayRealizeName indexed by the enum's integer value, so that array must follow the
            // enum's numbering.
            comboBox_grayRealType.Items.Clear();
            comboBox_grayRealType.DisplayMember = "DisplayName";
            foreach (GrayRealizeType grayRealizeType in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if (((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5166
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5126
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5126RGB
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5129
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5135
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5139
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eTLC6558)
                      && (grayRealizeType == GrayRealizeType.NotRounded))
                     || (grayRealizeType == GrayRealizeType.GammaRoundInVideo)
                     || (grayRealizeType == GrayRealizeType.ExtendedMode))
                {
                    continue;
                }
                else
                {
                    comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(grayRealizeType
                        , GrayRealizeName[((int)(grayRealizeType))]));
                }
            }

            if (_scanBdProperty != null)
            {
                // For the same seven chip types the realize type cannot be changed by the user.
                if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5166
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5126
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5126RGB
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5129
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5135
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5139) || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eTLC6558))
                {
                    comboBox_grayRealType.Enabled = false;
                }
                else
                {
                    comboBox_grayRealType.Enabled = true;
                }
            }
        }

        /// <summary>
        /// One entry per LowGrayQueryMode value, named from LowGrayQueryName by the enum's integer
        /// value; selection is done by equality in UpdateLowGrayQueryMode.
        /// </summary>
        private void InitLowGrayQueryMode()
        {
            comboBox_grayEnhance.Items.Clear();
            comboBox_grayEnhance.DisplayMember = "DisplayName";
            foreach (LowGrayQueryMode lowGrayQuery in Enum.GetValues(typeof(LowGrayQueryMode)))
            {
                comboBox_grayEnhance.Items.Add(new LowGrayQueryDisplay(lowGrayQuery
                    , LowGrayQueryName[((int)(lowGrayQuery))]));
            }
        }

        /// <summary>
        /// 时钟(有修改)
        /// </summary>
        private void InitClockControl()
        {
            // Lists shift clocks for dividers 64 down to 4, or down to 6 when IsUseDSignal is set.
            // Each clock is 125 / divider MHz, or 125 / (2 * divider) for the two chip types
            // named. Clocks are rounded to one decimal, and a rounded value is kept only the first
            // time it appears, so each string maps to the largest divider that produces it.
            if (_scanBdProperty != null)
            {
                byte minDotClkCycle = 4;
                byte maxDotClkCycle = 64;

                #region
                if (IsUseDSignal)
                {
                    minDotClkCycle = 6;
                }
                #endregion

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int index = maxDotClkCycle; index >= minDotClkCycle; index--)
                {
                    float clockVlaue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eICND2057||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eTLC6558)
                    {
                        clockVlaue = 125.0f / (index * 2);
                    }
                    else
                    {
                        clockVlaue = 125.0f / (index);
                    }
                    // Example: 125 / 64 = 1.95 and 125 / 63 = 1.98 both round to "2.0", so "2.0"
                    // maps to 64 and divider 63 gets no entry.
                    string strClkVlaue = clockVlaue.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(strClkVlaue))
                    {
                        comboBox_ShiftClock.Items.Add(strClkVlaue);

                        ShiftClockMapTable table;
                        table.Value = (byte)index;
                        // UIValue is parsed back from the same rounded string, so SaveShiftClock,
                        // which parses the combo text the same way, finds an exact float match.
                        table.UIValue = float.Parse(strClkVlaue);
                        stc_ShiftClockUnitCycle.Add(table);
                    }
                }
            }
        }

        /// <summary>
        /// 扫描板相位
        /// </summary>
        private void InitPhaseControl()
        {
            // Lists phases 0..DclkUnitCycle-1, so an item's index equals its phase and SavePhase
            // can store SelectedIndex directly. A divider of 0 leaves the list empty.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }

        /// <summary>
        /// 消影隐
        /// </summary>
        private void InitLinkBlankControl()
        {
            // With voltage scanning, blank, end point and row change are forced to 5, 4 and 3,
            // their inputs are pinned to those values and disabled, and the ND_M and ND_MM
            // fine-tune inputs are pinned to 0. Otherwise the inputs are enabled, the stored blank
            // is validated, and the range labels are refreshed. The PT6056_768 timing ranges are
            // applied last in both cases.
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.eVoltageScan)
            {

                // The property is set before the controls so that the ValueChanged handlers fired
                // by SetValidateControl write back the same forced values.
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                bool isValidate = true;

                SetValidateBlinkTime(_scanBdProperty, 5, ref isValidate);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValidate);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isValidate);
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM)
                {
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, 0, 0, ref isValidate);
                    SetValidateControl(numericUpDown_lineOccation1, 0, 0, 0, ref isValidate);
                }

                SetParametesValid(SBCapNameType.LineBlank, numericUpDown_lineBlank, isValidate);
                _scanBdProperty.BlankUnitNumPerScan = 5;
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
            }
            else
            {
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                numericUpDown_lineOccation1.Enabled = true;
                numericUpDown_ctrlEndPoint1.Enabled = true;
                if (_scanBdProperty != null)
                {
                    bool isValidate = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
                    SetParametesValid(SBCapNameType.LineBlank, numericUpDown_lineBlank, isValidate);

                    if (_scanBdProperty.CtrlEndPoint <= numericUpDown_ctrlEndPoint.Maximum
                        && _scanBdProperty.CtrlEndPoint >= numericUpDown_ctrlEndPoint.Minimum)
                    {
                        numericUpDown_ctrlEndPoint.Value = _scanBdProperty.CtrlEndPoint;
                    }
                    // End point runs 1..blank-1 and row change runs 0..end point-1, so blank 10
                    // with end point 7 gives "(1~9)" and "(0~6)".
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    label_lineOccation36.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint - 1).ToString()) + ")";
                    if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                    {
                        // Fine-tune limits use GCLKDuty on PWM chips and DclkUnitCycle otherwise.
                        // The afterglow limit is (blank - end point) * unit, and the line-feed
                        // limit is end point * unit + TinyAfterglowMoment - row change * unit.
                        // With blank 10, end point 7, row change 5, unit 8 and afterglow 4, that
                        // gives 24 and 20.
                        label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                        label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    }
                    else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                    {
                        label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    }
                }
            }
            // PT6056_768 timing limits override the ranges set above; each helper stores back
            // whatever value its control is clamped to.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.PT6056_768)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// 初始换行时刻的范围
        /// </summary>
        private void InitialLineMomentRange()
        {
            // Row change may run from 0 to CtrlEndPoint minus a minimum gap. The gap is (1024 + (2
            // * divider + LineScanTime + 2) * 8) / 8 / divider in integer math. With divider 8 and
            // delay 1, 1024 + 19 * 8 = 1176, /8 = 147, /8 = 18, so an end point of 40 allows
            // 0..22. An out-of-range stored row change is reset to 0 in both control and property.
            int minValue = 0;
            int value = 1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8;
            int dotOccatuion = (value / 8) / (_scanBdProperty.DclkUnitCycle);
            int maxValue = dotOccatuion;
            int maxValue1 = _scanBdProperty.CtrlEndPoint - maxValue;
            bool isValidate1 = false;

            SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue1, _scanBdProperty.RowChangePoint, ref isValidate1);

            label_lineOccation36.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + ((numericUpDown_lineOccation.Maximum).ToString()).ToString() + ")";

            if (_scanBdProperty.RowChangePoint > numericUpDown_lineOccation.Maximum || _scanBdProperty.RowChangePoint < numericUpDown_lineOccation.Minimum)
            {
                numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            }
            else
            {
                numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            }
        }

        /// <summary>
        /// 亮灭时间
        /// </summary>
        private void InitLightTime()
        {
            if (_scanBdProperty != null)
            {
                IScanBoardNewCapability capability = ScanBdCapability;
                // A capability without a light time per subfield leaves the input at its current
                // value.
                if (capability.LightTimePerSubField == 0)
                    return;
                // Values above 100 are shown as 100; the designer range of this input is 20..100.
                int percent = _scanBdProperty.LightTimeRatio;
                if (percent > 100)
                {
                    numericUpDown_lightTime.Value = 100;
                }
                else
                {
                    numericUpDown_lightTime.Value = percent;
                }
            }
        }

        /// <summary>
        /// 初始化是否启用灰度增强接口
        /// </summary>
        private void InitOpenEnhance()
        {
            // Only hides the enhance checkbox and label for chips outside the seven listed; the
            // designer already starts them hidden, so nothing here shows them.
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5166
                  && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5126
                  && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5126RGB
                  && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5129
                  && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5135
                  && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5139
                  && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eTLC6558)
                {
                    checkBox_OpenEnhance.Visible = false;
                    label_EnhanceType.Visible = false;
                }
            }
        }
        /// <summary>
        /// 视觉刷新频率
        /// </summary>
        private void UpdateRefreshRate()
        {
            // Shows RefNumPerVs * REFRESH_MULTIPLY * FieldRate, for example 2 * 4 * 60 = 480.
            // Setting Text selects the matching int item and fires the refresh handlers, and
            // _bInitControl makes SaveRefreshRate skip the write during this.
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool isValidate = true;

                if (isValidate)
                {
                    isValidate &= (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.eVoltageScan) ? false : true;
                }
                if (isValidate)
                {
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
                else
                {
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }                
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 移位时钟频率
        /// </summary>
        private void UpdateShiftClock()
        {
            // Shows the table string whose divider equals DclkUnitCycle and marks the clock valid.
            // When there is none, as for divider 63 after the rounding in InitClockControl, it
            // shows _clkAndPhase.Clock / divider and marks the clock invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFound = false;
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                {
                    float fValue = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = fValue.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        ///相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            // Phase is invalid when it is not below the divider, since InitPhaseControl offers
            // only 0..divider-1.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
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
        /// 占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            // Duty percent outside 25..75 is shown but flagged invalid, matching the limits in
            // SaveOccupy and the Validating handler.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int cyccleDutyPercent = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = cyccleDutyPercent.ToString();
                if (cyccleDutyPercent > 75 || cyccleDutyPercent < 25)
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
        /// 灰度
        /// </summary>
        private void UpdateGrayConrol()
        {
            // Selects by a new GrayLightScale value, so it relies on GrayLightScale equality to
            // find the matching entry in _grayScaleDs. The flag keeps SaveGrayScale from rewriting
            // the property during the selection.
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            _grayBits = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;

            comboBox_GrayScale.SelectedValue = new GrayLightScale(_grayMode, _grayBits);
            _bInitControl = false;
        }

        /// <summary>
        /// 灰度实现类型
        /// </summary>
        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            // GrayRealizeDisplay.Equals compares only the realize type, so a fresh instance
            // selects the existing item. A type filtered out by InitGrayRealizeType has no item to
            // select.
            _grayRealizeType = _scanBdProperty.GrayRealize;

            comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(_grayRealizeType
                    , GrayRealizeName[(int)_grayRealizeType]);
            _bInitControl = false;

        }

        private void UpdateLowGrayQueryMode()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Selects through LowGrayQueryDisplay.Equals, which compares only the mode.
            _bInitControl = true;
            _lowGrayQueryMode = _scanBdProperty.LowGrayQuery;

            comboBox_grayEnhance.SelectedItem = new LowGrayQueryDisplay(_lowGrayQueryMode
                    , LowGrayQueryName[(int)_lowGrayQueryMode]);

        }
        /// <summary>
        /// 拆分信道
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            // For NotRounded, SelectedDisplayPartNumber first overwrites SubFields with the count
            // from the OE description. The selection then picks the last entry when SubFields
            // exceeds 16 (30 becomes 16), 8 when the value is not listed (3 becomes 8), or the
            // matching entry. Any selection change fires the part-count handler, which rebuilds
            // SubFieldPart.
            if (_scanBdProperty == null)
            {
                return;
            }
            // Passing SubFields by ref requires it to be an int field of ScanBoardProperty, not a
            // property.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            int maxValue = (int)comboBox_partNumPerRef.Items[comboBox_partNumPerRef.Items.Count - 1];
            if (_scanBdProperty.SubFields > maxValue)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
                int selectedIndex = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                if (selectedIndex == -1)
                {
                    comboBox_partNumPerRef.SelectedItem = 8;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// 消隐
        /// </summary>
        private void UpdateLineBlank()
        {
            // Voltage scan forces five blank units. The stored value is then checked against
            // 5..65535, and SetValidateControl assigns it to the input, whose handler saves it
            // back.
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.eVoltageScan)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValidate = true;

            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.LineBlank, numericUpDown_lineBlank, isValidate);
        }

        /// <summary>
        /// 换行时刻
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Voltage scan leaves the pinned values from InitLinkBlankControl untouched.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.eVoltageScan)
            {
            }
            else
            {
                bool isValidate = true;

                // Row change must be below the end point: 0..CtrlEndPoint-1.
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1
                , _scanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation, isValidate);
                isValidate = true;
                if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    // The PWM line-feed fine-tune limit here uses GCLKDuty.
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - (_scanBdProperty.RowChangePoint) * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                }
                else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - (_scanBdProperty.RowChangePoint) * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                }
            }

        }

        /// <summary>
        /// 末行数据锁存时刻
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            // End point must be 1..BlankUnitNumPerScan-1; voltage scan is skipped for the same
            // reason as in UpdateRowChangePoint.
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.eVoltageScan)
            {
            }
            else
            {
                bool isValidate = true;

                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1
                    , _scanBdProperty.CtrlEndPoint, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
                isValidate = true;

                if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    // The afterglow fine-tune limit is (blank - end point) * unit, where the unit
                    // is GCLKDuty on PWM chips and the divider otherwise.
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_ctrlEndPoint1, isValidate);
                }
                else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_ctrlEndPoint1, isValidate);
                }
            }
        }

        /// <summary>
        /// 亮灭时间
        /// </summary>
        private void UpdateLightTime()
        {
            // An out-of-range ratio is shown as 100. SaveLightTime then recomputes LightTime from
            // the shown percent, so a bad stored ratio is replaced by 100 in the property as well.
            if (_scanBdProperty == null)
            {
                return;
            }
            int value = _scanBdProperty.LightTimeRatio;
            if (value < numericUpDown_lightTime.Minimum || value > numericUpDown_lightTime.Maximum)
            {
                numericUpDown_lightTime.Value = 100;
            }
            else
            {
                numericUpDown_lightTime.Value = value;
            }
            SaveLightTime();
        }

        /// <summary>
        /// 亮度有效率
        /// </summary>
        private void UpdateOccupy()
        { }

        /// <summary>
        /// MBI5124DL灰度补偿
        /// </summary>
        private void UpdateLowGrayCompensation()
        {
            // Range checking applies to every chip except eMBI5124DL, for which the input is
            // disabled. eMBI5139 and eTLC6558 require 3..16 and the others 0..16. A stored 2 on a
            // 3..16 chip lowers the Minimum to 2, shows it in red and marks it invalid.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.eMBI5124DL)
            {
                _bInitControl = true;
                if (_scanBdProperty != null)
                {
                    byte realLowGray = _scanBdProperty.LowGrayCompensation;

                    bool isValidate = true;
                    if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5139
                        ||(_scanBdProperty.StandardLedModuleProp.DriverChipType==ChipType.eTLC6558)))
                    {

                        SetValidateControl(numericUpDown_lowGrayCompensation, 3, 16, _scanBdProperty.LowGrayCompensation, ref isValidate);
                    }
                    else
                    {
                        SetValidateControl(numericUpDown_lowGrayCompensation, 0, 16, _scanBdProperty.LowGrayCompensation, ref isValidate);
                    }
                    SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValidate);
                }
                label_lowGrayCompensation.Enabled = true;
                numericUpDown_lowGrayCompensation.Enabled = true;
                _bInitControl = false;
            }
            else
            {
                label_lowGrayCompensation.Enabled = false;
                numericUpDown_lowGrayCompensation.Enabled = false;
                _bInitControl = false;
            }

        }
        #endregion
        #region 从子场拆分取得的参数
        /// <summary>
        /// 从子场拆分取得灰度值和灰度模式
        /// </summary>
        private void GetGrayBitsAndModeFromSubFiled()
        {
            // Resets the cached bits and mode to 8 and Gray16384. The subfield parts are summed
            // into a local variable only, and UpdateGrayConrol supplies the real cached values
            // right after.
            _grayBits = 8;
            _grayMode = GrayModeType.Gray16384;
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.SubFieldPart != null)
                {
                    int total = 0;
                    for (int index = 0; index < _scanBdProperty.SubFieldPart.Length; index++)
                    {
                        total += _scanBdProperty.SubFieldPart[index];
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads the current gray-scale selection and defers to CustomTransform.IsSupportHGHRMode.
        /// It needs a selected entry, since the cast result is dereferenced.
        /// </summary>
        private bool IsSupportHRHG()
        {
            GrayLightScale grayScale = (GrayLightScale)comboBox_GrayScale.SelectedValue;
            byte grayBits = grayScale.GrayBit;
            GrayModeType grayMode = grayScale.GrayMode;

            return CustomTransform.IsSupportHGHRMode(grayBits, grayMode);
        }

        /// <summary>
        /// Support depends on the selected bit depth, the part count and the driver chip type.
        /// </summary>
        private bool IsSupportPartNumPerRef(int partNumPerRef)
        {
            GrayLightScale grayScale = (GrayLightScale)comboBox_GrayScale.SelectedValue;
            byte grayBits = grayScale.GrayBit;
            GrayModeType grayMode = grayScale.GrayMode;
            bool isSupport = CustomTransform.IsSupportPartNumPerRef(grayBits, partNumPerRef, _scanBdProperty.StandardLedModuleProp.DriverChipType);
            return isSupport;
        }

        /// <summary>
        /// Uses the cached _lowGrayQueryMode together with the selected bit depth.
        /// </summary>
        private bool IsSupportLowGrayQuery()
        {
            GrayLightScale grayScale = (GrayLightScale)comboBox_GrayScale.SelectedValue;
            byte grayBits = grayScale.GrayBit;
            bool isSupport = CustomTransform.IsSupportLowGrayQuery(grayBits, _lowGrayQueryMode);
            return isSupport;
        }

        /// <summary>
        /// Checks the blank count against 5..s_max_linetime (65535) for every decode type and puts
        /// the value into numericUpDown_lineBlank.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int minBlankTime = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {

            }
            SetValidateControl(numericUpDown_lineBlank, minBlankTime, s_max_linetime, blankTime, ref isValid);
        }

        /// <summary>
        /// For NotRounded, looks up the subfield part count in the OE description, shows it in the
        /// read-only text box and stores it through partNumPerRef. Each Text change fires
        /// textBox_staticPartNum_TextChanged, which reruns SavePatrNumPerRef and UpdateCapability.
        /// Other realize types just hide the box. A lookup miss gives 0.
        /// </summary>
        private void SelectedDisplayPartNumber(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit, ref int partNumPerRef)
        {
            if (grayRealize == GrayRealizeType.NotRounded)
            {
                int subFields = GetBlanceModeSubFields(grayRealize, grayMode, grayBit);

                textBox_staticPartNum.Text = "2";
                textBox_staticPartNum.Visible = true;
                textBox_staticPartNum.Text =   subFields.ToString();
                partNumPerRef = subFields;
            }
            else
            {
                textBox_staticPartNum.Visible = false;
               
            }
        }

        /// <summary>
        /// Returns SubFieldPartsNum of the description entry matching realize type, bit depth and
        /// mode, or 0 when none matches, as before Load fills the list.
        /// </summary>
        private int GetBlanceModeSubFields(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit)
        {
            OEDiscriptionItem discItem = null;
            FindOEDiscriptionItemParams findParam = new FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
            OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParam, out discItem);
            if (discItem == null)
            {
                return 0;
            }
            return discItem.SubFieldPartsNum;
        }
        #region 自定义事件

        /// <summary>
        /// Replaces OEDiscriptionItemList with the entries read from the OE description file. Later
        /// NotRounded lookups and SavePatrNumPerRef use this list.
        /// </summary>
        private void UC_Capability_DriverChip5036_Load(object sender, EventArgs e)
        {
            OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(ConstValue.NEW_OE_DISCRIPTION_FILENAME, out OEDiscriptionItemList);
        }

        /// <summary>
        /// The write is skipped while _bInitControl is set, but the recalculation still runs.
        /// </summary>
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        /// <summary>
        /// Routes text changes to the same path, so programmatic Text assignments also reach
        /// SaveRefreshRate.
        /// </summary>
        private void comboBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            comboBox_RefreshRate_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Ignores rebinding and empty selections. For DuplicatedMode and NondupliatedMode it first
        /// checks that the realize type supports the selected scale, and with low-gray query active
        /// it checks that query too. Either failure marks the related combo invalid and leaves the
        /// stored gray scale unchanged. Only when both pass are the scale and part number saved and
        /// capability recomputed.
        /// </summary>
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_GrayScale.SelectedValue == null || _bInitControl)
            {
                return;
            }
            bool isValidate = true;
            if (_scanBdProperty.GrayRealize == GrayRealizeType.DuplicatedMode ||
                _scanBdProperty.GrayRealize == GrayRealizeType.NondupliatedMode)
            {
                bool isSupport = IsSupportHRHG();
                if (!isSupport)
                {
                    isValidate = false;
                    SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, false);
                    string errMsg = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out errMsg))
                    {
                        errMsg = "所选的灰度级数不支持当前选择的灰度模式！";
                    }

                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, true);
            }

            if (_scanBdProperty.LowGrayQuery != LowGrayQueryMode.OpenWithout)
            {
                bool isSupport = IsSupportLowGrayQuery();
                if (!isSupport)
                {
                    isValidate = false;
                    SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, false);
                    string errMsg = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUnGrayEnhance", _hsTable, out errMsg))
                    {
                        errMsg = "所选的灰度级数不支持当前选择的灰度增强模式";
                    }
                    return;
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, true);
            }
            if (!isValidate)
            {
                return;
            }
            // The gray depth must be stored before SelectedDisplayPartNumber, because the
            // NotRounded lookup reads GrayDepth and GrayMode from the property.
            SaveGrayScale();
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            SaveGrayScale();
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();
        }

        /// <summary>
        /// A new realize type changes which gray scales exist, so the list is rebuilt with
        /// selectedLast set: the old scale is kept if present, or the fallback entry is chosen. The
        /// part count and capability follow, and HRHG support is checked last against the new
        /// selection.
        /// </summary>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayRealizeType();
            InitGrayControl(_scanBdProperty.GrayRealize, true);
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();
            if (_scanBdProperty.GrayRealize == GrayRealizeType.DuplicatedMode ||
                _scanBdProperty.GrayRealize == GrayRealizeType.NondupliatedMode)
            {
                bool isSupport = IsSupportHRHG();
                if (!isSupport)
                {
                    SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, false);
                    string errMsg = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out errMsg))
                    {
                        errMsg = "所选的灰度级数不支持当前选择的灰度模式！";
                    }

                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, true);
            }
        }

        /// <summary>
        /// Saving the clock also rebuilds the phase list, because phases depend on the divider.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// Runs when focus leaves the duty combo: text that is not an integer, or one outside
        /// 25..75, cancels the focus change and shows a warning. "50.5" is rejected here even
        /// though SaveOccupy accepts float text.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int value;
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;
                string errMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out errMsg))
                {
                    errMsg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else if (value < 25 || value > 75)
            {
                e.Cancel = true;
                string errMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out errMsg))
                {
                    errMsg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the duty text saves at once; the combo is editable, not a drop-down
            // list.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Shared by the selection and text events: store the duty ratio, then recompute
        /// capability.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// The designer handlers below share one pattern: the Save* method writes the input to the
        /// property, then UpdateCapability refreshes the derived labels.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// Changing the part count also changes REFRESH_MULTIPLY and rebuilds the refresh list and
        /// SubFieldPart.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Blank changes move the end point and fine-tune limits, which SaveLineBlank recomputes.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();

        }

        private void numericUpDown_lightTime_ValueChanged(object sender, EventArgs e)
        {
            SaveLightTime();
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

        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            SaveLowGrayCompensation();
            UpdateCapability();
        }
        #endregion
        #region 保存界面参数

        /// <summary>
        /// Writes every main setting from its control to the property in one pass, each step
        /// honoring _bInitControl. SaveRefreshRate runs before SavePatrNumPerRef changes
        /// REFRESH_MULTIPLY. Inputs not listed here, such as the end point and fine-tune values,
        /// are written only by their ValueChanged handlers.
        /// </summary>
        public void SaveParameter()
        {
            SaveRefreshRate();
            SaveGrayScale();
            SaveGrayRealizeType();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveLightTime();
            SaveLowGrayQueryMode();
        }

        /// <summary>
        /// RefNumPerVs = rate / FieldRate / REFRESH_MULTIPLY in integer division, with a minimum of
        /// 1: 480 / 60 / 4 gives 2, 200 / 60 / 4 gives 0 and is raised to 1. Text that does not
        /// parse, or a quotient above 255, which makes Convert.ToByte throw, is reported in a
        /// message box and nothing is stored.
        /// </summary>
        private void SaveRefreshRate()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                int refreshValue = int.Parse(comboBox_RefreshRate.Text);
                if ((_senderProperty != null) && (_scanBdProperty != null))
                {
                    _scanBdProperty.RefNumPerVs = Convert.ToByte((refreshValue / _senderProperty.FieldRate
                        / REFRESH_MULTIPLY));
                    _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// Copies the selected GrayLightScale's bit depth and mode into both the cache and the
        /// property. A failed cast or missing selection is reported in a message box.
        /// </summary>
        private void SaveGrayScale()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                GrayLightScale grayScale = (GrayLightScale)comboBox_GrayScale.SelectedValue;
                _grayBits = grayScale.GrayBit;
                _grayMode = grayScale.GrayMode;
                /*2016-01-27 灰度设定改动*/
                _scanBdProperty.GrayMode = _grayMode;
                _scanBdProperty.GrayDepth = _grayBits;
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// Stores a new realize type only when it differs. Leaving NotRounded rebuilds the
        /// part-count list and keeps the previous index: -1 becomes 0 and an index past the end
        /// becomes the last one. Setting SelectedIndex fires the part-count handler, so
        /// SubFieldPart is rebuilt. HRHG validity is rechecked whether or not the type changed.
        /// </summary>
        private void SaveGrayRealizeType()
        {
            if (_bInitControl)
            {
                return;
            }
            _grayRealizeType = ((GrayRealizeDisplay)comboBox_grayRealType.SelectedItem).GrayRealizeType;

            if (_scanBdProperty.GrayRealize != _grayRealizeType)
            {
                _scanBdProperty.GrayRealize = _grayRealizeType;

                if (_grayRealizeType != GrayRealizeType.NotRounded)
                {
                    int selectedPartNumPerRef = comboBox_partNumPerRef.SelectedIndex;

                    InitPartNumPerRef();

                    if (selectedPartNumPerRef == -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                    else if (selectedPartNumPerRef > comboBox_partNumPerRef.Items.Count - 1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = selectedPartNumPerRef;
                    }
                }
            }


            if (_scanBdProperty.GrayRealize == GrayRealizeType.DuplicatedMode ||
                _scanBdProperty.GrayRealize == GrayRealizeType.NondupliatedMode)
            {
                bool isSupport = IsSupportHRHG();
                if (!isSupport)
                {
                    SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, false);

                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayRealize, comboBox_grayRealType, true);
            }
        }

        /// <summary>
        /// The combo is read only outside of initialisation, but validity is always rechecked
        /// against the stored mode.
        /// </summary>
        private void SaveLowGrayQueryMode()
        {
            if (!_bInitControl)
            {
                _lowGrayQueryMode = ((LowGrayQueryDisplay)comboBox_grayEnhance.SelectedItem).LowGrayQuery;
                _scanBdProperty.LowGrayQuery = _lowGrayQueryMode;

            }
            if (_scanBdProperty.LowGrayQuery != LowGrayQueryMode.OpenWithout)
            {
                bool isSupport = IsSupportLowGrayQuery();
                if (!isSupport)
                {
                    SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, true);
                }

            }
            else
            {
                SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, true);
            }
        }

        /// <summary>
        /// Finds the divider for the chosen clock string. The phase list is then rebuilt for that
        /// divider, keeping the old phase if it still fits, else taking the last one: a divider
        /// change from 8 to 6 with phase 7 selects 5. The new phase is stored. A parse or lookup
        /// failure marks the clock invalid and shows the message.
        /// </summary>
        private void SaveShiftClock()
        {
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
                    float clockUIValue = float.Parse(comboBox_ShiftClock.Text);
                    for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                    {
                        if (stc_ShiftClockUnitCycle[index].UIValue == clockUIValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                            break;
                        }
                    }
                    int selectedDclkUnitCycle = comboBox_Phase.SelectedIndex;
                    InitPhaseControl();

                    if (selectedDclkUnitCycle < 0 || selectedDclkUnitCycle >= _scanBdProperty.DclkUnitCycle)
                    {
                        // Setting SelectedIndex fires the phase handler, which stores the same
                        // phase and recomputes capability.
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = selectedDclkUnitCycle;
                    }
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// Accepts float text. Text that does not parse only marks the input invalid. A value
        /// outside 25..75 is stored as 75 and marked invalid. DclkHigh is the ratio times the
        /// divider over 100, rounded by Convert.ToByte and capped at divider - 1.
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float value;
                // Text that does not parse is flagged invalid and nothing is stored.
                if (!float.TryParse(comboBox_Occupy.Text, out value))
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                    return;
                }
                else if (value > 75 || value < 25)
                {
                    value = 75;
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {

                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                }
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)value;
                    // Convert.ToByte rounds halves to even: 50 % of 5 is 2.5 and gives 2, and 75 %
                    // of 2 is 1.5 and gives 2, which the cap then lowers to 1.
                    byte value2 = Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100f);
                    value2 = (byte)Math.Min(value2, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = value2;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// SelectedIndex is the phase, as InitPhaseControl lists 0..n-1. With no selection, -1 cast
        /// to byte stores 255, which fails the range check below whenever the divider is at most
        /// 255.
        /// </summary>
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

            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
            }
        }


        /// <summary>
        /// Needs the SubFieldPart array. The part count comes from the read-only box for NotRounded
        /// (2 when its text is not an integer), otherwise from the combo, or its first item when
        /// nothing is selected. It becomes REFRESH_MULTIPLY, and the refresh list is rebuilt
        /// keeping its index. The subfield total is then divided into that many parts and stored,
        /// truncated to MAX_SUBFIELDPART_COUNT.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp == null)
            {
                return;
            }
            if (_scanBdProperty.SubFieldPart == null)
            {
                return;
            }
            int partNumber = 2;
            if (_scanBdProperty.GrayRealize == GrayRealizeType.NotRounded)
            {
                int befNumber = 2;
                if (Int32.TryParse(textBox_staticPartNum.Text, out befNumber))
                {
                    partNumber = befNumber;
                }
            }
            else
            {
                if (comboBox_partNumPerRef.SelectedItem == null)
                {
                    partNumber = (int)comboBox_partNumPerRef.Items[0];
                }
                else
                {
                    partNumber = (int)comboBox_partNumPerRef.SelectedItem;
                }
            }
            int selectedIndex = comboBox_RefreshRate.SelectedIndex;
            REFRESH_MULTIPLY = partNumber;
            InitRefreshRateControl(partNumber);
            // Keeping the index keeps RefNumPerVs: index 1 at 60 Hz reads 480 with 4 parts and 960
            // with 8, and both convert back to 2.
            comboBox_RefreshRate.SelectedIndex = selectedIndex;
            int subFieldNumPerRef = GetSubFieldNumPerRef(_scanBdProperty.GrayDepth, _scanBdProperty.GrayMode
                , _scanBdProperty.GrayRealize, _scanBdProperty.LowGrayQuery, OEDiscriptionItemList);
            List<byte> subFieldValues;
            OEFileCreator.DivideSubFieldNumPerRef(subFieldNumPerRef, partNumber, out subFieldValues);
            // Clearing first makes sure entries past the new part count are zero.
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
            _scanBdProperty.SubFields = (byte)partNumber;
            int count = subFieldValues.Count;
            count = Math.Min(count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int index = 0; index < count; index++)
            {
                _scanBdProperty.SubFieldPart[index] = subFieldValues[index];
            }
        }

        /// <summary>
        /// Stores the blank count, then refreshes what depends on it. PT6056_768 recomputes all
        /// three timing ranges, ND_Z9739 stops here, and other decoders revalidate the end point
        /// (1..blank-1) and the ND_M and ND_MM fine-tune limits.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.PT6056_768)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_Z9739)
            { }
            else
            {
                bool isValidate = false;

                SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
                SetParametesValid(SBCapNameType.LineBlank, numericUpDown_lineBlank, isValidate);
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                isValidate = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1
                    , _scanBdProperty.CtrlEndPoint, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
                if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + (_scanBdProperty.TinyAfterglowMoment) - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    isValidate = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - (_scanBdProperty.RowChangePoint) * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);

                }
                else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    isValidate = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
                }

            }



        }

        /// <summary>
        /// Stores the row change, with negatives raised to 0. For PT6056_768 the end point minimum
        /// is row change plus the timing gap, so that range is recomputed. Otherwise the value is
        /// checked against 0..end point-1 and the line-feed fine-tune limit is updated.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.PT6056_768)
            {
                SetCtrEndPointRange();
            }
            else
            {
                bool isValidate = false;
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation, isValidate);
                isValidate = false;

                if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
                }
                else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
                }
            }
        }

        /// <summary>
        /// LightTime = LightTimePerSubField * percent / 100, truncated: 1234 at 37 % gives 456.58
        /// and stores 456. The percent is kept in LightTimeRatio.
        /// </summary>
        private void SaveLightTime()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int percent = (int)numericUpDown_lightTime.Value;
            _scanBdProperty.LightTime = (int)(ScanBdCapability.LightTimePerSubField * percent / 100f);
            _scanBdProperty.LightTimeRatio = percent;
        }

        /// <summary>
        /// Stores the end point. PT6056_768 reapplies its end point and row change ranges, ND_Z9739
        /// stops, and other decoders relabel the row change range as 0..end point-1 and revalidate
        /// both inputs and the fine-tune limits.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.PT6056_768)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_Z9739)
            { }
            else
            {
                label_lineOccation36.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                bool isValidate = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1
                    , _scanBdProperty.CtrlEndPoint, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1
                    , _scanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation, isValidate);
                if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    isValidate = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
                }
                else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    isValidate = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);

                }


            }
        }

        /// <summary>
        /// Stores the compensation, then checks it against 3..16 for eMBI5139 and eTLC6558 and
        /// 0..16 for other chips.
        /// </summary>
        private void SaveLowGrayCompensation()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LowGrayCompensation = (byte)numericUpDown_lowGrayCompensation.Value;

            bool isValidate = false;
            if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eMBI5139)
                        || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.eTLC6558))
            {

                SetValidateControl(numericUpDown_lowGrayCompensation, 3, 16, _scanBdProperty.LowGrayCompensation, ref isValidate);
            }
            else
            {
                SetValidateControl(numericUpDown_lowGrayCompensation, 0, 16, _scanBdProperty.LowGrayCompensation, ref isValidate);
            }
            SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValidate);
        }


        #endregion
        #region 界面方法
        /// <summary>
        /// Resets isValidate to true on entry, so a caller's flag reflects only the last call. A
        /// value within min..max sets those bounds, shows black and passes. A value outside them
        /// widens only the crossed bound to fit it (min 1, max 9, value 12 gives Maximum 12), shows
        /// red and fails. Value is then assigned and always fits, which fires ValueChanged when it
        /// changes. Controls other than NumericUpDown are left untouched.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool outOfRange = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;

                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    outOfRange = true;
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    outOfRange = true;
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }

                if (outOfRange)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                numCtrl.Value = realValue;

            }
        }
        #endregion

        private void comboBox_GrayScale_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Stores the query mode and recomputes, then marks the combo invalid when the selected
        /// gray depth cannot use that mode.
        /// </summary>
        private void comboBox_grayEnhance_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveLowGrayQueryMode();
            UpdateCapability();
            if (_scanBdProperty.LowGrayQuery != LowGrayQueryMode.OpenWithout)
            {
                bool isSupport = IsSupportLowGrayQuery();
                if (!isSupport)
                {
                    SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, false);
                    string errMsg = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUnGrayEnhance", _hsTable, out errMsg))
                    {
                        errMsg = "所选的灰度级数不支持当前选择的灰度增强模式";
                    }
                    return;
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayEnhance, comboBox_grayEnhance, true);
            }
        }

        /// <summary>
        /// Fires when SelectedDisplayPartNumber writes the NotRounded part count, and
        /// SavePatrNumPerRef reads the count from this text.
        /// </summary>
        private void textBox_staticPartNum_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Mirrors the checkbox into Mbi5166GrayEnhanced and recomputes.
        /// </summary>
        private void checkBox_OpenEnhance_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_OpenEnhance.Checked == true)
            {
                _scanBdProperty.Mbi5166GrayEnhanced = true;
            }
            else
            {
                _scanBdProperty.Mbi5166GrayEnhanced = false;
            }
            UpdateCapability();
        }

        /// <summary>
        /// 获取 Gama表
        /// </summary>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Joins the name directly onto COMMONDATA_PATH, loads the int table and converts it to
            // bytes through GammaTableInfo.
            string gamFile = ConstValue.COMMONDATA_PATH + name;
            int[] gamTable = GammaTableInfo.LoadGammaTableForFile(gamFile);
            byte[] value = GammaTableInfo.GetGammaTableValue(gamTable);
            return value;
        }

        private void label_Phase36_Click(object sender, EventArgs e)
        { }

        private void label_ShiftClock36_Click(object sender, EventArgs e)
        { }

        private void label_GrayScale36_Click(object sender, EventArgs e)
        { }

        private void label_LEDRefreshRate36_Click(object sender, EventArgs e)
        { }

        private void label_BrightEfficiency36_Click(object sender, EventArgs e)
        { }

        private void label_lineChangePoint36_Click(object sender, EventArgs e)
        { }

        private void label_LineBlanking36_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// The fine-tune inputs follow the same save-then-recompute pattern as the main inputs.
        /// </summary>
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the afterglow fine-tune and, for ND_M and ND_MM decoding, recomputes the
        /// line-feed limit, which grows with it, and revalidates both fine-tune inputs. The value
        /// is read from the control again at the end, after those range updates.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
            {
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                bool isValidate = false;
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate);
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
            }
            else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
            {
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                bool isValidate = false;
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate);
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
            }
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
        }

        /// <summary>
        /// Stores the line-feed fine-tune, revalidates it against end point * unit + afterglow -
        /// row change * unit for ND_M and ND_MM, and stores the control value again afterwards.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool isValidate = false;
            if ((ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
            {

                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
            }
            else if (!(ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType)) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_M || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ND_MM))
            {

                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.LineChangePoint, numericUpDown_lineOccation1, isValidate);
            }


        }

        /// <summary>
        /// 更新灰度
        /// </summary>
        public void Updata18BitModel()
        {
            // Shows the gray-scale combo and refreshes the read-only gray-depth text.
            comboBox_GrayScale.Visible = true;
            UpdateGrayBit();
        }

        /// <summary>
        /// 更新灰度显示
        /// </summary>
        private void UpdateGrayBit()
        {
            // The text is written with _bInitControl set.
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;
            string rtStr = GrayScaleToString();
            numTextBox_GrayScale.Text = rtStr;
            _bInitControl = false;
        }
        /// <summary>
        /// 灰度转换成字符串
        /// </summary>
        /// <returns></returns>
        private string GrayScaleToString()
        {
            // Builds "<depth><suffix>", taking the suffix from the language table or a built-in
            // fallback. Depth gains 2 when Enable18BitModel is set, so 14 bits shows 16.
            string rtStr = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out rtStr))
            {
                rtStr = "位灰度";
            }

            string temp = string.Empty;
            int grayDepth = _scanBdProperty.GrayDepth;
            if (_scanBdProperty.Enable18BitModel)
            {
                grayDepth = grayDepth + 2;
            }
            temp = grayDepth.ToString();
            temp += rtStr;
            return temp;
        }

        private void numericUpDown_lineBlank_KeyUp(object sender, KeyEventArgs e)
        { }

        private void numericUpDown_ctrlEndPoint_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void numericUpDown_lineOccation_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the delay and recomputes the three PT6056_768 ranges, since all of them contain
        /// the delay in their timing gap.
        /// </summary>
        private void SaveLineScanTime()
        {
            _scanBdProperty.LineScanTime = (int)(numericUpDown_TDelayNum.Value);

            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }

        /// <summary>
        /// Blank may run from the timing gap to 300. With divider 8 and delay 1 the gap is 18, so
        /// the range is 18..300. The input clamps its Value into the new range, and the clamped
        /// value is stored back along with the microsecond label.
        /// </summary>
        private void SetLineBlankValueRange()
        {
            if (ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType))
            {
            }
            int maxvalue = 300;
            int value = 1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8;
            int dotOccatuion = (value / 8) / (_scanBdProperty.DclkUnitCycle);
            int minValue = dotOccatuion;
            bool isValidate = false;

            SetControlValueRange(numericUpDown_lineBlank, minValue, maxvalue, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);

            SetParametesValid(SBCapNameType.LineBlank, numericUpDown_lineBlank, isValidate);
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * (float)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// End point may run from gap + row change to blank - 1: gap 18, row change 3 and blank 50
        /// give 21..49. The clamped value is stored back and the range label rewritten.
        /// </summary>
        private void SetCtrEndPointRange()
        {
            int value = 1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8;
            int dotOccatuion = (value / 8) / (_scanBdProperty.DclkUnitCycle);
            int minValue = dotOccatuion;
            int maxValue = _scanBdProperty.BlankUnitNumPerScan - 1;
            int minValue1 = minValue + _scanBdProperty.RowChangePoint;
            bool isValidate = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, minValue1, maxValue, _scanBdProperty.CtrlEndPoint, ref isValidate);

            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + ((numericUpDown_ctrlEndPoint.Maximum).ToString()).ToString() + ")";
        }

        /// <summary>
        /// Row change may run from 0 to end point - gap, matching InitialLineMomentRange except
        /// that the control's clamping, not a reset to 0, settles an out-of-range value. The result
        /// is stored back.
        /// </summary>
        private void SetLineMomentRange()
        {
            int minValue = 0;
            int value = 1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8;
            int dotOccatuion = (value / 8) / (_scanBdProperty.DclkUnitCycle);
            int maxValue = dotOccatuion;
            int maxValue1 = _scanBdProperty.CtrlEndPoint - maxValue;
            bool isValidate1 = false;

            SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue1, _scanBdProperty.RowChangePoint, ref isValidate1);
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            label_lineOccation36.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + ((numericUpDown_lineOccation.Maximum).ToString()).ToString() + ")";

        }

        /// <summary>
        /// Clamps both bounds to at least 0 and lowers min to max when they cross: 25..20 becomes
        /// 20..20. Unlike SetValidateControl it never widens bounds to fit the stored value. The
        /// NumericUpDown clamps its own Value into the new range, and callers copy that value back.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool outOfRange = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (minValue < 0)
                {
                    minValue = 0;
                }
                if (maxValue < 0)
                {
                    maxValue = 0;
                }
                if (minValue > maxValue)
                {
                    minValue = maxValue;
                }
                numCtrl.Maximum = maxValue;
                numCtrl.Minimum = minValue;
                numCtrl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The shadow-elimination inputs copy their state straight into the property on every
        /// change, including changes made by Update2018DecodeUIShow.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked;
        }

        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
        }


        private void comboBox_grayRealType_RightToLeftChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on each key release. Text that is not a number is replaced by "25", which fires
        /// TextChanged and saves 25. A number outside 25..75 only marks the input invalid.
        /// </summary>
        private void comboBox_Occupy_KeyUp(object sender, KeyEventArgs e)
        {
            string text = comboBox_Occupy.Text;
            try
            {
                float value;
                if (!float.TryParse(comboBox_Occupy.Text, out value))
                {
                    comboBox_Occupy.Text = 25.ToString();
                    value = 25;
                }
                else if (value > 75 || value < 25)
                {
                    value = 75;
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {

                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                }

            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// 消影隐
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            // Copies blanking voltage into the property; the designer limits it to 0..7.
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }

        /// <summary>
        /// 起始扫描1
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            // Start scan values are limited to 0..31 by the designer, so the byte casts cannot
            // overflow.
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        /// <summary>
        /// 起始扫描2
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }

        #region public method

        /// <summary>
        /// The total subfield count per refresh comes from OEFileCreator unless the type is
        /// NotRounded. NotRounded reads it from the description list, and gives 0 when no entry
        /// matches.
        /// </summary>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode,
                                        GrayRealizeType realizeMode, LowGrayQueryMode queryMode,
                                        List<OEDiscriptionItem> discItemList)
        {
            int subfieldNum = 0;
            // Realize types other than NotRounded get the total from a formula in OEFileCreator.
            // The gray depth is cast to byte only for the NotRounded lookup, and SavePatrNumPerRef
            // splits the returned total into parts.
            if (realizeMode != GrayRealizeType.NotRounded)
            {
                subfieldNum = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem discItem = null;
                FindOEDiscriptionItemParams findParam = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                OEFileCreator.GetSpecifyDiscriptionItem(discItemList, findParam, out discItem);
                subfieldNum = (discItem != null) ? discItem.TotalSubFieldsNum : 0;
            }

            return subfieldNum;
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer component container, disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer dispose pattern: the component container is released only on explicit disposal.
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
        /// Designer-generated layout. ValueChanged handlers are attached after initial values, so
        /// construction saves nothing. The code depends on these ranges: light time 20..100, blank
        /// 1..300, end point 1..9, delay from 1, compensation up to 16, start scans 0..31, voltage
        /// and shadow level 0..7. The duty combo is editable text; the other combos are drop-down
        /// lists. Load is wired to UC_Capability_DriverChip5036_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.comboBox_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_LineScanTime1 = new System.Windows.Forms.Label();
            this.numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.checkBox_OpenEnhance = new System.Windows.Forms.CheckBox();
            this.label_EnhanceType = new System.Windows.Forms.Label();
            this.textBox_staticPartNum = new System.Windows.Forms.TextBox();
            this.comboBox_grayEnhance = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayEnhance = new System.Windows.Forms.Label();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_lineTimePercent36 = new System.Windows.Forms.Label();
            this.numericUpDown_lightTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_lineOccation36 = new System.Windows.Forms.Label();
            this.label_lineChangePoint36 = new System.Windows.Forms.Label();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.label_lightTime36 = new System.Windows.Forms.Label();
            this.comboBox_GrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_LineBlanking36 = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase36 = new System.Windows.Forms.Label();
            this.label_OccupyPercent36 = new System.Windows.Forms.Label();
            this.label_Occupy36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.label_ValueRange = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.comboBox_EliminationMode);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_StartScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Location = new System.Drawing.Point(10, 203);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(563, 60);
            this.panel_9739Decode.TabIndex = 247;
            // 
            // comboBox_EliminationMode
            // 
            this.comboBox_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationMode.FormattingEnabled = true;
            this.comboBox_EliminationMode.Location = new System.Drawing.Point(103, 0);
            this.comboBox_EliminationMode.Name = "comboBox_EliminationMode";
            this.comboBox_EliminationMode.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationMode.TabIndex = 248;
            this.comboBox_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(400, 3);
            this.numericUpDown_StartScan2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(115, 21);
            this.numericUpDown_StartScan2.TabIndex = 216;
            this.numericUpDown_StartScan2.Value = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan2.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan2_ValueChanged);
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoEllipsis = true;
            this.label_StartScan2.Location = new System.Drawing.Point(293, 4);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan2.TabIndex = 215;
            this.label_StartScan2.Text = "起始扫描2:";
            this.label_StartScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(102, 3);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_StartScan1.TabIndex = 212;
            this.numericUpDown_StartScan1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_StartScan1.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan1_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(102, 31);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 211;
            this.numericUpDown_LineBlankVoltage.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(4, 4);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(4, 31);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminatePotential
            // 
            this.numericUpDown_EliminatePotential.Location = new System.Drawing.Point(402, 207);
            this.numericUpDown_EliminatePotential.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            this.numericUpDown_EliminatePotential.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_EliminatePotential.TabIndex = 246;
            this.numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(this.numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(298, 207);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(82, 20);
            this.label_EliminatePotential.TabIndex = 245;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminateMode
            // 
            this.numericUpDown_EliminateMode.Location = new System.Drawing.Point(110, 203);
            this.numericUpDown_EliminateMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            this.numericUpDown_EliminateMode.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_EliminateMode.TabIndex = 244;
            this.numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(this.numericUpDown_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(8, 203);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(100, 20);
            this.label_EliminateMode.TabIndex = 243;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(133, 54);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(96, 21);
            this.numTextBox_GrayScale.TabIndex = 169;
            this.numTextBox_GrayScale.Text = "4";
            this.numTextBox_GrayScale.Visible = false;
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(526, 135);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 168;
            this.label_TDelayNum.Text = "(1~9)";
            // 
            // label_LineScanTime1
            // 
            this.label_LineScanTime1.AutoEllipsis = true;
            this.label_LineScanTime1.Location = new System.Drawing.Point(297, 135);
            this.label_LineScanTime1.Name = "label_LineScanTime1";
            this.label_LineScanTime1.Size = new System.Drawing.Size(83, 12);
            this.label_LineScanTime1.TabIndex = 167;
            this.label_LineScanTime1.Text = "换行时刻微调:";
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(403, 130);
            this.numericUpDown_TDelayNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_TDelayNum.TabIndex = 166;
            this.numericUpDown_TDelayNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TDelayNum.ValueChanged += new System.EventHandler(this.numericUpDown_TDelayNum_ValueChanged);
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.BackColor = System.Drawing.Color.LimeGreen;
            this.label_18BitModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_18BitModel.Location = new System.Drawing.Point(216, 32);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(39, 15);
            this.label_18BitModel.TabIndex = 165;
            this.label_18BitModel.Text = "(+2)";
            this.label_18BitModel.Visible = false;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(403, 181);
            this.numericUpDown_lineOccation1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_lineOccation1.TabIndex = 162;
            this.numericUpDown_lineOccation1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(525, 181);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(70, 20);
            this.label_lineCPCount501.TabIndex = 164;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(296, 181);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 163;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(403, 157);
            this.numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 159;
            this.numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint1_ValueChanged);
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(523, 155);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(92, 20);
            this.label_ctrlEndPointMax1.TabIndex = 161;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(255, 155);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(140, 20);
            this.label_ctrlEndPoint1.TabIndex = 160;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_OpenEnhance
            // 
            this.checkBox_OpenEnhance.AutoEllipsis = true;
            this.checkBox_OpenEnhance.Location = new System.Drawing.Point(110, 230);
            this.checkBox_OpenEnhance.Name = "checkBox_OpenEnhance";
            this.checkBox_OpenEnhance.Size = new System.Drawing.Size(100, 20);
            this.checkBox_OpenEnhance.TabIndex = 139;
            this.checkBox_OpenEnhance.Text = "启用";
            this.checkBox_OpenEnhance.UseVisualStyleBackColor = true;
            this.checkBox_OpenEnhance.Visible = false;
            this.checkBox_OpenEnhance.CheckedChanged += new System.EventHandler(this.checkBox_OpenEnhance_CheckedChanged);
            // 
            // label_EnhanceType
            // 
            this.label_EnhanceType.AutoEllipsis = true;
            this.label_EnhanceType.Location = new System.Drawing.Point(8, 232);
            this.label_EnhanceType.Name = "label_EnhanceType";
            this.label_EnhanceType.Size = new System.Drawing.Size(84, 20);
            this.label_EnhanceType.TabIndex = 138;
            this.label_EnhanceType.Text = "增强模式:";
            this.label_EnhanceType.Visible = false;
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new System.Drawing.Point(403, 4);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new System.Drawing.Size(117, 21);
            this.textBox_staticPartNum.TabIndex = 6;
            this.textBox_staticPartNum.Visible = false;
            this.textBox_staticPartNum.TextChanged += new System.EventHandler(this.textBox_staticPartNum_TextChanged);
            // 
            // comboBox_grayEnhance
            // 
            this.comboBox_grayEnhance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayEnhance.FormattingEnabled = true;
            this.comboBox_grayEnhance.Location = new System.Drawing.Point(404, 131);
            this.comboBox_grayEnhance.Name = "comboBox_grayEnhance";
            this.comboBox_grayEnhance.Size = new System.Drawing.Size(115, 20);
            this.comboBox_grayEnhance.TabIndex = 11;
            this.comboBox_grayEnhance.Visible = false;
            this.comboBox_grayEnhance.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayEnhance_SelectedIndexChanged);
            // 
            // label_grayEnhance
            // 
            this.label_grayEnhance.AutoEllipsis = true;
            this.label_grayEnhance.Location = new System.Drawing.Point(308, 131);
            this.label_grayEnhance.Name = "label_grayEnhance";
            this.label_grayEnhance.Size = new System.Drawing.Size(89, 20);
            this.label_grayEnhance.TabIndex = 137;
            this.label_grayEnhance.Text = "灰度增强:";
            this.label_grayEnhance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_grayEnhance.Visible = false;
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(403, 79);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 9;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(287, 79);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(110, 20);
            this.label_lowGrayCompensation.TabIndex = 135;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(403, 5);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(117, 20);
            this.comboBox_partNumPerRef.TabIndex = 6;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(402, 29);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(117, 20);
            this.comboBox_grayRealType.TabIndex = 7;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            this.comboBox_grayRealType.RightToLeftChanged += new System.EventHandler(this.comboBox_grayRealType_RightToLeftChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(287, 29);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(110, 20);
            this.label_grayRealizeType.TabIndex = 132;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(216, 106);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(63, 20);
            this.label_blankTimeUnit.TabIndex = 131;
            this.label_blankTimeUnit.Text = "ms";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(403, 105);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 10;
            this.numericUpDown_ctrlEndPoint.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint_ValueChanged);
            this.numericUpDown_ctrlEndPoint.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_ctrlEndPoint_KeyUp);
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(526, 105);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(86, 20);
            this.label_ctrlEndPointMax.TabIndex = 129;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(287, 105);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 128;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineTimePercent36
            // 
            this.label_lineTimePercent36.AutoEllipsis = true;
            this.label_lineTimePercent36.Location = new System.Drawing.Point(529, 236);
            this.label_lineTimePercent36.Name = "label_lineTimePercent36";
            this.label_lineTimePercent36.Size = new System.Drawing.Size(86, 29);
            this.label_lineTimePercent36.TabIndex = 127;
            this.label_lineTimePercent36.Text = "%";
            this.label_lineTimePercent36.Visible = false;
            // 
            // numericUpDown_lightTime
            // 
            this.numericUpDown_lightTime.Location = new System.Drawing.Point(402, 234);
            this.numericUpDown_lightTime.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown_lightTime.Name = "numericUpDown_lightTime";
            this.numericUpDown_lightTime.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_lightTime.TabIndex = 12;
            this.numericUpDown_lightTime.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_lightTime.Visible = false;
            this.numericUpDown_lightTime.ValueChanged += new System.EventHandler(this.numericUpDown_lightTime_ValueChanged);
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(112, 129);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lineOccation.TabIndex = 5;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            this.numericUpDown_lineOccation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_lineOccation_KeyUp);
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(113, 105);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown_lineBlank.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lineBlank.TabIndex = 4;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            this.numericUpDown_lineBlank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_lineBlank_KeyUp);
            // 
            // label_lineOccation36
            // 
            this.label_lineOccation36.AutoEllipsis = true;
            this.label_lineOccation36.Location = new System.Drawing.Point(215, 129);
            this.label_lineOccation36.Name = "label_lineOccation36";
            this.label_lineOccation36.Size = new System.Drawing.Size(63, 20);
            this.label_lineOccation36.TabIndex = 123;
            this.label_lineOccation36.Text = "(0~8)";
            this.label_lineOccation36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineChangePoint36
            // 
            this.label_lineChangePoint36.AutoEllipsis = true;
            this.label_lineChangePoint36.Location = new System.Drawing.Point(8, 129);
            this.label_lineChangePoint36.Name = "label_lineChangePoint36";
            this.label_lineChangePoint36.Size = new System.Drawing.Size(100, 20);
            this.label_lineChangePoint36.TabIndex = 121;
            this.label_lineChangePoint36.Text = "换行时刻:";
            this.label_lineChangePoint36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lineChangePoint36.Click += new System.EventHandler(this.label_lineChangePoint36_Click);
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(287, 4);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 117;
            this.label_lineMultiple36.Text = "换行倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lightTime36
            // 
            this.label_lightTime36.AutoEllipsis = true;
            this.label_lightTime36.Location = new System.Drawing.Point(297, 232);
            this.label_lightTime36.Name = "label_lightTime36";
            this.label_lightTime36.Size = new System.Drawing.Size(93, 20);
            this.label_lightTime36.TabIndex = 114;
            this.label_lightTime36.Text = "点亮时间:";
            this.label_lightTime36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lightTime36.Visible = false;
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(114, 29);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(96, 20);
            this.comboBox_GrayScale.TabIndex = 1;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            this.comboBox_GrayScale.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_GrayScale_Validating);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(112, 159);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(89, 12);
            this.label_MinOEVaue.TabIndex = 111;
            this.label_MinOEVaue.Text = "label13";
            // 
            // label_MinOE
            // 
            this.label_MinOE.AutoEllipsis = true;
            this.label_MinOE.Location = new System.Drawing.Point(8, 156);
            this.label_MinOE.Name = "label_MinOE";
            this.label_MinOE.Size = new System.Drawing.Size(100, 20);
            this.label_MinOE.TabIndex = 110;
            this.label_MinOE.Text = "最小OE宽度:";
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(111, 182);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(90, 12);
            this.label_BrightEcyValue.TabIndex = 109;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(8, 181);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency36.TabIndex = 108;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            this.label_BrightEfficiency36.Click += new System.EventHandler(this.label_BrightEfficiency36_Click);
            // 
            // label_LineBlanking36
            // 
            this.label_LineBlanking36.AutoEllipsis = true;
            this.label_LineBlanking36.Location = new System.Drawing.Point(8, 105);
            this.label_LineBlanking36.Name = "label_LineBlanking36";
            this.label_LineBlanking36.Size = new System.Drawing.Size(100, 20);
            this.label_LineBlanking36.TabIndex = 100;
            this.label_LineBlanking36.Text = "行消隐时间:";
            this.label_LineBlanking36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineBlanking36.Click += new System.EventHandler(this.label_LineBlanking36_Click);
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(218, 54);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(63, 20);
            this.label_MHZ36.TabIndex = 93;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(403, 54);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(117, 20);
            this.comboBox_Occupy.TabIndex = 8;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_Occupy_KeyUp);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(114, 79);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Phase.TabIndex = 3;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoEllipsis = true;
            this.label_Phase36.Location = new System.Drawing.Point(8, 79);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(100, 20);
            this.label_Phase36.TabIndex = 89;
            this.label_Phase36.Text = "相位:";
            this.label_Phase36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Phase36.Click += new System.EventHandler(this.label_Phase36_Click);
            // 
            // label_OccupyPercent36
            // 
            this.label_OccupyPercent36.Location = new System.Drawing.Point(526, 54);
            this.label_OccupyPercent36.Name = "label_OccupyPercent36";
            this.label_OccupyPercent36.Size = new System.Drawing.Size(86, 20);
            this.label_OccupyPercent36.TabIndex = 88;
            this.label_OccupyPercent36.Text = "(25~75) %";
            this.label_OccupyPercent36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy36
            // 
            this.label_Occupy36.AutoEllipsis = true;
            this.label_Occupy36.Location = new System.Drawing.Point(287, 54);
            this.label_Occupy36.Name = "label_Occupy36";
            this.label_Occupy36.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy36.TabIndex = 87;
            this.label_Occupy36.Text = "占空比:";
            this.label_Occupy36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(114, 54);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(96, 20);
            this.comboBox_ShiftClock.TabIndex = 2;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(8, 54);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock36.TabIndex = 85;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShiftClock36.Click += new System.EventHandler(this.label_ShiftClock36_Click);
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(8, 29);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(100, 20);
            this.label_GrayScale36.TabIndex = 83;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GrayScale36.Click += new System.EventHandler(this.label_GrayScale36_Click);
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(218, 4);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(63, 20);
            this.label_HZ36.TabIndex = 82;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(8, 4);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(100, 20);
            this.label_LEDRefreshRate36.TabIndex = 81;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LEDRefreshRate36.Click += new System.EventHandler(this.label_LEDRefreshRate36_Click);
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(114, 4);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RefreshRate.TabIndex = 0;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged);
            this.comboBox_RefreshRate.TextChanged += new System.EventHandler(this.comboBox_RefreshRate_TextChanged);
            // 
            // label_ValueRange
            // 
            this.label_ValueRange.AutoSize = true;
            this.label_ValueRange.Location = new System.Drawing.Point(526, 212);
            this.label_ValueRange.Name = "label_ValueRange";
            this.label_ValueRange.Size = new System.Drawing.Size(35, 12);
            this.label_ValueRange.TabIndex = 242;
            this.label_ValueRange.Text = "(0~7)";
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(110, 208);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 241;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            this.numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(403, 208);
            this.numericUpDown_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            this.numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 240;
            this.numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(296, 210);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 238;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(8, 204);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 239;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(8, 203);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 249;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChipCS2017S
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_EliminationMode);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.numericUpDown_EliminatePotential);
            this.Controls.Add(this.label_EliminatePotential);
            this.Controls.Add(this.numericUpDown_EliminateMode);
            this.Controls.Add(this.label_EliminateMode);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_LineScanTime1);
            this.Controls.Add(this.numericUpDown_TDelayNum);
            this.Controls.Add(this.label_18BitModel);
            this.Controls.Add(this.numericUpDown_lineOccation1);
            this.Controls.Add(this.label_lineCPCount501);
            this.Controls.Add(this.label_lineCP51);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.Controls.Add(this.label_ctrlEndPointMax1);
            this.Controls.Add(this.label_ctrlEndPoint1);
            this.Controls.Add(this.checkBox_OpenEnhance);
            this.Controls.Add(this.label_EnhanceType);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.comboBox_grayEnhance);
            this.Controls.Add(this.label_grayEnhance);
            this.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.Controls.Add(this.label_lowGrayCompensation);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.label_lineTimePercent36);
            this.Controls.Add(this.numericUpDown_lightTime);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.label_lineOccation36);
            this.Controls.Add(this.label_lineChangePoint36);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.label_lightTime36);
            this.Controls.Add(this.comboBox_GrayScale);
            this.Controls.Add(this.label_MinOEVaue);
            this.Controls.Add(this.label_MinOE);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label_LineBlanking36);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase36);
            this.Controls.Add(this.label_OccupyPercent36);
            this.Controls.Add(this.label_Occupy36);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock36);
            this.Controls.Add(this.label_GrayScale36);
            this.Controls.Add(this.label_HZ36);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Controls.Add(this.label_ValueRange);
            this.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.Controls.Add(this.numericUpDown_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.Name = "UC_Capability_DriverChipCS2017S";
            this.Size = new System.Drawing.Size(639, 276);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip5036_Load);
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Control fields assigned in InitializeComponent; runtime code toggles their Visible and
        /// Enabled state and rewrites their ranges and texts.
        /// </summary>
        private System.Windows.Forms.Label label_MHZ36;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase36;
        private System.Windows.Forms.Label label_OccupyPercent36;
        private System.Windows.Forms.Label label_Occupy36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayScale;
        private Nova.Control.ComboBoxWithTooltip comboBox_RefreshRate;
        private System.Windows.Forms.Label label_LineBlanking36;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.Label label_MinOE;
        private System.Windows.Forms.Label label_lightTime36;
        private System.Windows.Forms.Label label_lineMultiple36;
        private System.Windows.Forms.Label label_lineChangePoint36;
        private System.Windows.Forms.Label label_lineOccation36;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.NumericUpDown numericUpDown_lightTime;
        private System.Windows.Forms.Label label_lineTimePercent36;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_grayEnhance;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayEnhance;
        private System.Windows.Forms.TextBox textBox_staticPartNum;
        private System.Windows.Forms.Label label_EnhanceType;
        private System.Windows.Forms.CheckBox checkBox_OpenEnhance;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Label label_18BitModel;
        private System.Windows.Forms.NumericUpDown numericUpDown_TDelayNum;
        private System.Windows.Forms.Label label_LineScanTime1;
        private System.Windows.Forms.Label label_TDelayNum;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label_ValueRange;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;
        private System.Windows.Forms.Label label_StartScan2;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_EliminationMode;
        private System.Windows.Forms.Label label_EliminationMode;

        #endregion

        #region 显示项

        /// <summary>
        /// Item type for comboBox_grayRealType, shown through DisplayName.
        /// </summary>
        private class GrayRealizeDisplay
        {
            private GrayRealizeType _grayRealizeType;
            private string _displayName = "";

            public GrayRealizeType GrayRealizeType
            {
                get { return _grayRealizeType; }
                set { _grayRealizeType = value; }
            }

            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Two items are equal when their realize types match, whatever their names;
            /// UpdateGrayRealizeType relies on this to select an existing item with a new instance.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }
                GrayRealizeDisplay other = (GrayRealizeDisplay)obj;
                if (other.GrayRealizeType == GrayRealizeType)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Item type for comboBox_grayEnhance, shown through DisplayName.
        /// </summary>
        private class LowGrayQueryDisplay
        {
            private LowGrayQueryMode _lowGrayQuery;
            private string _displayName = "";

            public LowGrayQueryMode LowGrayQuery
            {
                get { return _lowGrayQuery; }
                set { _lowGrayQuery = value; }
            }

            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }

            public LowGrayQueryDisplay(LowGrayQueryMode lowGrayQuery, string displayName)
            {
                _lowGrayQuery = lowGrayQuery;
                _displayName = displayName;
            }

            /// <summary>
            /// Equality compares only the query mode, so UpdateLowGrayQueryMode can select by a new
            /// instance.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is LowGrayQueryDisplay))
                {
                    return false;
                }
                LowGrayQueryDisplay other = (LowGrayQueryDisplay)obj;
                if (other.LowGrayQuery == LowGrayQuery)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion
    }
}
