using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public partial class UC_Capability_DriverChipICND2210 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Gray-clock divider rows used when the selected DCLK frequency is below 8. In every row R
        /// equals P/(M*N), e.g. P 7, M 1, N 4 gives 1.75. The row order matches the R list
        /// InitGclkR builds for this case, so a combo index is also a row index here.
        /// </summary>
        private PMNRStruct[] PMNRStruct8Data = new PMNRStruct[]
        {
            new PMNRStruct{ R = 1.75f, P = 7, M = 1, N = 4 },
            new PMNRStruct{ R = 2, P = 8, M = 1, N = 4 },
            new PMNRStruct{ R = 2.5f, P = 10, M = 1, N = 4 },
            new PMNRStruct{ R = 3f, P = 12, M = 1, N = 4 },
            new PMNRStruct{ R = 3.5f, P = 7, M = 1, N = 2 },
            new PMNRStruct{ R = 4, P = 8, M = 1, N = 2 },
            new PMNRStruct{ R = 4.5f, P = 9, M = 1, N = 2 },
            new PMNRStruct{ R = 5, P = 10, M = 1, N = 2 },
            new PMNRStruct{ R = 5.5f, P = 11, M = 1, N = 2 },
            new PMNRStruct{ R = 6, P = 12, M = 1, N = 2 },
            new PMNRStruct{ R = 7, P = 7, M = 1, N = 1 },
            new PMNRStruct{ R = 8, P = 8, M = 1, N = 1 },
            new PMNRStruct{ R = 9, P = 9, M = 1, N = 1 },
            new PMNRStruct{ R = 10, P = 10, M = 1, N = 1 }
        };

        /// <summary>
        /// Rows used when the DCLK frequency is 8 or more. M is 2 throughout, so each R is half
        /// that of the row with the same P and N above (P 7, N 4 gives 0.875). The order again
        /// matches InitGclkR's list item for item.
        /// </summary>
        private PMNRStruct[] PMNRStruct16Data = new PMNRStruct[]
        {
            new PMNRStruct{ R = 0.875f, P = 7, M = 2, N = 4 },
            new PMNRStruct{ R = 1f, P = 8, M = 2, N = 4 },
            new PMNRStruct{ R = 1.25f, P = 10, M = 2, N = 4 },
            new PMNRStruct{ R = 1.5f, P = 12, M = 2, N = 4 },
            new PMNRStruct{ R = 1.75f, P = 7, M = 2, N = 2 },
            new PMNRStruct{ R = 2f, P = 8, M = 2, N = 2 },
            new PMNRStruct{ R = 2.5f, P = 10, M = 2, N = 2 },
            new PMNRStruct{ R = 3f, P = 12, M = 2, N = 2 },
            new PMNRStruct{ R = 3.5f, P = 7, M = 2, N = 1 },
            new PMNRStruct{ R = 4f, P = 8, M = 2, N = 1 },
            new PMNRStruct{ R = 4.5f, P = 9, M = 2, N = 1 },
            new PMNRStruct{ R = 5f, P = 10, M = 2, N = 1 },
            new PMNRStruct{ R = 5.5f, P = 11, M = 2, N = 1 },
            new PMNRStruct{ R = 6f, P = 12, M = 2, N = 1 },

        };

        /// <summary>
        /// 控制页面Load一次
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Created in the constructor and never replaced; the capability properties below read its
        /// ScanBdCap.
        /// </summary>
        private ChipICND2210Info _chipInfo;
        /// <summary>
        /// Property being edited; the Save and Update methods skip their work while it is null, and
        /// UpdateCapability also waits for _senderProperty.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate, which UpdateCapability passes to the capability and multiplies by
        /// RefNumPerVs for the refresh rate shown.
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Read only by UpdateShiftClock, which shows Clock divided by DclkUnitCycle when that
        /// cycle has no entry in the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        private string[] numTextBox_GrayScaleStr = new string[6];

        /// <summary>
        /// Raised by UpdateCapability right after the scan board capability is recalculated, before
        /// the labels and derived property fields are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        private ChipICND2210Caculator CommonCaculator
        {
            get { return (ChipICND2210Caculator)_chipInfo.CommonCaculator; }
        }
        /// <summary>
        /// Cast of the chip info's ScanBdCap; UpdateCapability recalculates it and reads
        /// BrightEfficiency from it.
        /// </summary>
        private ChipICND2210ScannerCapability _scanBdCapability
        {
            get
            {
                return (ChipICND2210ScannerCapability)_chipInfo.ScanBdCap;
            }
        }
        /// <summary>
        /// Exposes the same capability object uncast, so callers see the values UpdateCapability
        /// last computed.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }
        private ChipICND2210RGBVExtendProperty _extendProperty
        {
            get { return (ChipICND2210RGBVExtendProperty)_scanBdProperty.ChipPropey; }
        }
        /// <summary>
        /// Write-only entry point, so value must not be null. When the chip property is the
        /// extended type, its GclkFreqP, M and N are first copied onto the scan board property,
        /// because UpdateCapability and GetRFromPMN read them from there. All controls are then
        /// reloaded. UpdateParameters already includes a call to UpdateCapability, so the
        /// capability is recalculated twice here.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey is ChipICND2210RGBVExtendProperty)
                {
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqN;
                }
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// Store only; it takes effect the next time UpdateShiftClock runs, so it has to be set
        /// before ScanBdProperty or SenderProperty when its Clock is needed.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// UpdateCapability needs both this and ScanBdProperty, so whichever setter runs second
        /// produces the first real recalculation.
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
        /// Explicit interface implementation that forwards to the base flag; InitDataClockControl
        /// reads this flag to raise the smallest DCLK divider from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// Evaluated through IsAllParasValid on every read; nothing is cached in this class.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Sets ChipType and creates the chip info whose capability object the rest of the class
        /// uses; no option list is filled until ScanBdProperty or SenderProperty is set.
        /// </summary>
        public UC_Capability_DriverChipICND2210()
        {
            InitializeComponent();
            ChipType = ChipType.ICND2210OEM;
            _chipInfo = new ChipICND2210Info();
        }

        /// <summary>
        /// Runs near the end of UpdateParameters. Assigning the checkbox and the level control
        /// raises their change handlers, which write the same values back to the property. With no
        /// property both controls are reset, and those handlers then do nothing.
        /// </summary>
        private void InitControl()
        {
            if (_scanBdProperty != null)
            {
                Init20182019CodeControl();
                checkBox_ShadowEliminationEnhancedEnable.Checked = _scanBdProperty.ShadowEliminationEnhancedEnable;
                this.numericUpDown_ShadowEliminationPotentialLevel.Value = _scanBdProperty.ShadowEliminationPotentialLevel;
            }
            else
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = false;
                this.numericUpDown_ShadowEliminationPotentialLevel.Value = 0;
            }
        }
        /// <summary>
        /// 显示或隐藏2018和2019控件
        /// </summary>
        private void Init20182019CodeControl()
        {
            // The shadow-elimination controls are shown only for the ICND2210_CODE11_ decode type.
            // They occupy the same screen positions as the eliminate mode and potential controls
            // that UpData2012DecodeUIShow shows for ICND2210_CODE8_, so at most one of the two
            // sets is visible.
            bool isVisioble = false;
            if (_scanBdProperty != null) //2019
            {
                isVisioble = (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.ICND2210_CODE11_) ? true : false;
                label6.Visible = isVisioble;
                this.label_ShadowEliminationEnhanced.Visible = isVisioble;
                this.label_ShadowEliminationPotentialLevel.Visible = isVisioble;
                checkBox_ShadowEliminationEnhancedEnable.Visible = isVisioble;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = isVisioble;
            }
        }
        /// <summary>
        /// Lists phases 0 through DclkUnitCycle-1 as text, so a phase's list index equals its value
        /// and SavePhase can store SelectedIndex directly; a cycle of 8 gives items 0 to 7.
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
        /// Builds the DCLK frequency list from dividers 64 down to 4, or down to 6 when
        /// IsUseDSignal is set. Each entry is 125 divided by the divider, formatted to one decimal.
        /// A divider whose rounded text repeats is skipped, so the largest divider keeps the entry:
        /// 64 gives 1.953 and 63 gives 1.984, both shown as 2.0, and only 64 is mapped. Each shown
        /// value is stored with its divider in the shared table that UpdateShiftClock and
        /// SaveShiftClock search.
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte maxDCLK = 64;
                byte minDCLK = 4;             
                if(IsUseDSignal)
                {
                    minDCLK = 6;
                }
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int nIndex = maxDCLK; nIndex >= minDCLK; nIndex--)
                {
                    float dclkFrequcny = 125.0f/nIndex;
                    string uiStr = dclkFrequcny.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(uiStr))
                    {
                        comboBox_ShiftClock.Items.Add(uiStr);

                        ShiftClockMapTable clkMap = new ShiftClockMapTable();
                        clkMap.Value = (byte)nIndex;
                        clkMap.UIValue = float.Parse(uiStr);
                        stc_ShiftClockUnitCycle.Add(clkMap);
                    }
                }
            }
        }

        /// <summary>
        /// Static, so every instance of this control shares one table, and each
        /// InitDataClockControl call clears and refills it. UIValue is parsed back from the
        /// displayed text, so it compares equal to a later float.Parse of the combo text.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// _bInitControl is raised while the combo text is set, so the SelectedIndexChanged
        /// handler's SaveShiftClock returns early instead of writing the value back; that handler
        /// still runs InitGclkR and UpdateCapability. A divider without a table entry, such as 63
        /// (whose entry went to 64) or any divider outside the listed range, is shown as
        /// ClkAndPhase.Clock divided by it and flagged invalid.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool findVlue = false;
                for (int nIndex = 0; nIndex < stc_ShiftClockUnitCycle.Count; nIndex++)
                {
                    if (stc_ShiftClockUnitCycle[nIndex].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        // Formatting UIValue with f1 reproduces the item text exactly, so setting
                        // Text selects the matching list entry.
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[nIndex].UIValue.ToString("f1");
                        findVlue = true;
                        break;
                    }
                }

                if (!findVlue)
                {
                    float fUIValue = (_clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle);
                    this.comboBox_ShiftClock.Text = fUIValue.ToString("f1");
                    SetParametesValid(SBCapNameType.SB_SHIFTCLOCK_E, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_SHIFTCLOCK_E, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Shows the stored phase and flags it invalid once it reaches DclkUnitCycle, because the
        /// phase list only runs to DclkUnitCycle-1; with a cycle of 8, phase 8 is flagged.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SB_PHASE_EAT, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_PHASE_EAT, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Shows the stored high ratio as text and flags any value outside 25 to 75, the same
        /// bounds SaveOccupy checks. If the text change raises the selection handler, _bInitControl
        /// keeps SaveOccupy from storing it.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dlckDuty = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dlckDuty.ToString();
                if ((dlckDuty > 75) || (dlckDuty < 25))
                {
                    SetParametesValid(SBCapNameType.SB_OCCUPY_E, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_OCCUPY_E, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Mostly a check. The exception is the ePFull scan type, which forces BlankUnitNumPerScan
        /// to 5. The value is then checked against the range from SetValidateBlinkTime, and the
        /// result is recorded under the line-blanking key.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ePFull)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }

            bool isValidate = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.SB_LINEBLANKING_E, numericUpDown_lineBlank, isValidate);
        }
        /// <summary>
        /// Keeps the row change point below CtrlEndPoint: with CtrlEndPoint 7 the allowed range is
        /// 0 to 6. For ePFull, the fixed values set in InitLinkBlankControl are left as they are.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ePFull)
            {
                return;
            }
            bool isValide = true;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValide);
            SetParametesValid(SBCapNameType.SB_ROWCHANGEPOING_E, numericUpDown_lineOccation, isValide);
        }

        /// <summary>
        /// Skipped while _bInitControl is set. Text that does not parse flags the combo and stores
        /// nothing. A value outside 25 to 75 is replaced by 75 and flagged, but still stored. The
        /// byte cast drops any fraction, so 33.6 is stored as 33. DclkUnitCycle must already hold
        /// the new divider, so SaveParameter saves the shift clock first.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupyPercent;
                    if (!float.TryParse(comboBox_Occupy.Text, out occupyPercent))
                    {
                        SetParametesValid(SBCapNameType.SB_OCCUPY_E, comboBox_Occupy, false);
                        return;
                    }
                    //修正界面设置占空比最大或最小值
                    else if ((occupyPercent > 75.0) || (occupyPercent < 25.0))
                    {
                        occupyPercent = 75.0f;
                        SetParametesValid(SBCapNameType.SB_OCCUPY_E, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SB_OCCUPY_E, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupyPercent;
                        // DclkHigh is the ratio applied to the divider, rounded by Convert.ToByte
                        // and capped at DclkUnitCycle-1: 50 percent of 16 gives 8, and 75 percent
                        // of 5 gives 3.75, which rounds to 4 and stays within the cap of 4.
                        byte pulseOfDCLKHigh = Convert.ToByte(occupyPercent * _scanBdProperty.DclkUnitCycle / 100.0f);
                        pulseOfDCLKHigh = (byte)(Math.Min(pulseOfDCLKHigh, _scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = pulseOfDCLKHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Not guarded by _bInitControl, so it also runs when SaveShiftClock or UpdatePhaseControl
        /// changes the selection; the index can be stored as the phase because InitPhaseControl
        /// lists the phases in order from 0.
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null && comboBox_Phase.SelectedIndex >= 0)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }
        /// <summary>
        /// Maps the selected frequency text back to its divider through the shared table, then
        /// rebuilds the phase list for that divider. The old phase is kept if it still fits;
        /// otherwise the highest phase is selected, so going from a divider of 16 with phase 10 to
        /// a divider of 8 selects phase 7. Setting the phase selection raises its own handler,
        /// which saves the phase and recalculates. A parse failure flags the combo invalid and
        /// shows the exception message.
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
                        float clkFreq = float.Parse(comboBox_ShiftClock.Text);
                        for(int nIndex = 0; nIndex <  stc_ShiftClockUnitCycle.Count;nIndex ++)
                        {
                            if (stc_ShiftClockUnitCycle[nIndex].UIValue == clkFreq)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[nIndex].Value;
                                break;
                            }
                        }
                        int nLastPhase = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (nLastPhase < 0 || nLastPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = nLastPhase;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.SB_SHIFTCLOCK_E, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.SB_SHIFTCLOCK_E, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        #region 控件事件
        /// <summary>
        /// The divider is saved before InitGclkR, which picks the gray-clock table from the new
        /// frequency and rebuilds the R list, and both run before the recalculation.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
        }

        /// <summary>
        /// Every phase change, whether from the user or from code, ends in a full UpdateCapability
        /// and a CapValueChanged event.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// The recalculation runs even when SaveOccupy returns early, so the figures shown match
        /// whatever the property now holds.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int nOccupy;
            if (!int.TryParse(comboBox_Occupy.Text, out nOccupy))
            {
                e.Cancel = true;
                string language = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out language))
                {
                    language = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            else if ((nOccupy < 25) || (nOccupy > 75))
            {
                e.Cancel = true;
                string language = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out language))
                {
                    language = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// Keeps CtrlEndPoint between 1 and BlankUnitNumPerScan-1: with 10 blank units the range is
        /// 1 to 9, which matches the designer's initial maximum and its (1~9) label. For ePFull the
        /// fixed values are left alone.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ePFull)
            {
                return;
            }
            bool isValide = true;
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValide);
            SetParametesValid(SBCapNameType.SB_CTRLENDPOINT_E, numericUpDown_ctrlEndPoint, isValide);
        }

        /// <summary>
        /// For ePFull, the three row timings are fixed at 5, 4 and 3, pushed into their controls
        /// and locked. Assigning the control values raises their ValueChanged handlers, which write
        /// the same numbers back. Other scan types unlock the controls, validate the blank time and
        /// rewrite both range labels from the current values; for example, CtrlEndPoint 7 gives
        /// (0~6) and 10 blank units give (1~9).
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
             if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ePFull)
             {
                 bool isValide = true;
                 _scanBdProperty.BlankUnitNumPerScan = 5;
                 _scanBdProperty.CtrlEndPoint = 4;
                 _scanBdProperty.RowChangePoint = 3;

                 this.SetValidateBlinkTime(_scanBdProperty, 5, ref isValide);
                 SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValide);
                 SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isValide);

                 _scanBdProperty.BlankUnitNumPerScan = 5;
                 numericUpDown_lineBlank.Enabled = false;
                 numericUpDown_ctrlEndPoint.Enabled = false;
                 numericUpDown_lineOccation.Enabled = false;
             }
             else
             {
                 numericUpDown_lineBlank.Enabled = true;
                 numericUpDown_lineOccation.Enabled = true;
                 numericUpDown_ctrlEndPoint.Enabled = true;
                 if (_scanBdProperty != null)
                 {
                     bool isValidate = false;
                     SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
                     SetParametesValid(SBCapNameType.SB_LINEBLANKING_E, numericUpDown_lineBlank, isValidate);
                     label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                     label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                 } 
             }   
        }

        /// <summary>
        /// Does nothing for the ICND2157 driver type. After storing CtrlEndPoint it revalidates
        /// both CtrlEndPoint and RowChangePoint, because the row point's limit is CtrlEndPoint-1.
        /// Lowering CtrlEndPoint from 7 to 4 therefore turns a row point of 5 red and widens that
        /// control's maximum to 5 instead of changing the value.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICND2157))
            {
                return;
            }
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
            bool isValidate = false;
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.SB_CTRLENDPOINT_E, numericUpDown_ctrlEndPoint, isValidate);

            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
            SetParametesValid(SBCapNameType.SB_ROWCHANGEPOING_E, numericUpDown_lineOccation, isValidate);
        }

        /// <summary>
        /// Stores the blank unit count and revalidates only CtrlEndPoint, whose upper limit depends
        /// on this count; RowChangePoint depends on CtrlEndPoint instead.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
            bool isValidate = false;
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.SB_CTRLENDPOINT_E, numericUpDown_ctrlEndPoint, isValidate);
        }

        /// <summary>
        /// The control's minimum is normally 0, so the negative branch only applies after
        /// SetValidateControl has widened that minimum to admit a stored negative value; it then
        /// resets both the control and the property to 0.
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
            bool isValidate = false;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
            SetParametesValid(SBCapNameType.SB_ROWCHANGEPOING_E, numericUpDown_lineOccation, isValidate);
        }

        /// <summary>
        /// The lower bound is 5 unless the decode type is a serial one other than ICND2153_ and
        /// ICND2157_. In that case the bound comes from CustomTransform, using the scan type and
        /// SerialDecodeRepeatTimes. The upper bound is 300, the same as the designer maximum.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int minValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) && (scanBdProp.StandardLedModuleProp.DecType != Common.DecodeType.ICND2153_) && (scanBdProp.StandardLedModuleProp.DecType != Common.DecodeType.ICND2157_))
            {
                minValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            SetValidateControl(numericUpDown_lineBlank, minValue, 300, blankTime, ref isValid);
        }
        /// <summary>
        /// Sets a NumericUpDown's range and value together, widening one bound instead of clamping
        /// when the value lies outside the range. With bounds 5 to 300 and a value of 3, Minimum
        /// becomes 3, the text turns red and isValidate is false. The value is assigned after the
        /// bounds so the control accepts it, and that assignment raises ValueChanged whenever the
        /// value differs. Other control types leave isValidate true and are not touched.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is System.Windows.Forms.NumericUpDown)
            {
                bool valueOver = false;
                NumericUpDown numCtrl = ctrl as NumericUpDown;
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    valueOver = true;
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    valueOver = true;
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }
                if (valueOver)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                numCtrl.Value = realValue;
                return;
            }


        }
        /// <summary>
        /// Each row-timing control saves its own value, which may revalidate the dependent control,
        /// and then recalculates the capability.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }
        /// <summary>
        /// Revalidates the row point against CtrlEndPoint-1, then recalculates.
        /// </summary>
        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }
        /// <summary>
        /// Written directly to the property; unlike the row-timing controls, no recalculation
        /// follows.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
        }
        /// <summary>
        /// The designer limits the control to 0 to 7, so the byte cast keeps the value unchanged;
        /// as with the checkbox, no recalculation follows.
        /// </summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
        }
        /// <summary>
        /// A new end point can flag the row point as well, because SaveCtrlEndPoint rechecks both
        /// controls.
        /// </summary>
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// Order matters: the DCLK and phase lists are filled before UpdateShiftClock and
        /// UpdatePhaseControl select from them, and the blank, control-end and row points are
        /// checked in dependency order. Selecting the shift clock raises its handler, which
        /// rebuilds the gray-clock R list through InitGclkR. The visibility of the decode-specific
        /// controls is set last.
        /// </summary>
        public virtual void UpdateParameters()
        {
            InitDataClockControl();
            InitPhaseControl();
            InitLinkBlankControl();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateCapability();
            InitControl();
            UpData2012DecodeUIShow();
        }

        /// <summary>
        /// The shift clock is saved first because SaveOccupy computes DclkHigh from DclkUnitCycle
        /// and the phase list is rebuilt from it.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveLineBlank();
            SaveRowChangePoint();
        }

        /// <summary>
        /// Returns at once until both properties are set. The chip property must be a
        /// ChipICND2210RGBVExtendProperty, because the as casts below give null for any other type
        /// and the member access then throws.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }
            // The capability is recalculated before RefNumPerVs and GclkNumPerScan are refreshed
            // below, so CapValueChanged listeners see those two fields as the previous call or the
            // caller left them.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // A negative efficiency is shown as 0; an efficiency of 0.5 appears as 50.00%.
            float brightEfficiency = _scanBdCapability.BrightEfficiency < 0 ? 0 : _scanBdCapability.BrightEfficiency;
            label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

            // RefreshGroupNum 15 gives RefNumPerVs 16, and RowGrayLevel 64 gives GclkNumPerScan
            // 256; with a field rate of 60, the refresh text reads 960 and the gray count reads
            // 4096.
            _scanBdProperty.RefNumPerVs = (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).RefreshGroupNum + 1;
            _scanBdProperty.GclkNumPerScan = (ushort)((_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).RowGrayLevel * 4);
            // The result is 125 over the divider, scaled by P/(M*N), which equals the selected R.
            // A divider of 16 gives 7.8125, which is below 8, so the first table applies, and R 4
            // (P 8, M 1, N 2) shows 31.25.
            textBox_gclkFreq.Text = (125.0 / _scanBdProperty.DclkUnitCycle * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");

            // 行消隐时间基准（=X us)
            label_blankTimeUnit.Text = "(=" + ((_scanBdProperty.GCLKRate2055 * _scanBdProperty.BlankUnitNumPerScan) * 8f / 1000f).ToString("f2") + "us)";

            //刷新率
            numTextBox_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");

            //求灰阶等级
            numTextBox_GrayScale.Text = (_scanBdProperty.GclkNumPerScan * _scanBdProperty.RefNumPerVs).ToString();
            // Recomputes the gray level from the refreshed fields and stores it as GrayDepth.
            UpdateGrayScale();
        }
        #region 2012新译码方式ui界面显示
        /// <summary>
        /// The eliminate mode and potential controls are shown only for ICND2210_CODE8_. A stored
        /// value is copied only when it fits the control's 0 to 3 range; an out-of-range value
        /// leaves the control at its previous value and the property unchanged.
        /// </summary>
        private void UpData2012DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.ICND2210_CODE8_)
            {
                this.label_EliminateMode.Visible = true;
                this.label_EliminatePotential.Visible = true;
                this.numericUpDown_EliminateMode.Visible = true;
                this.numericUpDown_EliminatePotential.Visible = true;
                if (_scanBdProperty.EliminateMode <= this.numericUpDown_EliminateMode.Maximum && _scanBdProperty.EliminateMode >= this.numericUpDown_EliminateMode.Minimum)
                {
                    this.numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }
                if (_scanBdProperty.EliminatePotential <= this.numericUpDown_EliminatePotential.Maximum && _scanBdProperty.EliminatePotential >= this.numericUpDown_EliminatePotential.Minimum)
                {
                    this.numericUpDown_EliminatePotential.Value = _scanBdProperty.EliminatePotential;
                }

            }
            else
            {
                this.label_EliminateMode.Visible = false;
                this.label_EliminatePotential.Visible = false;
                this.numericUpDown_EliminateMode.Visible = false;
                this.numericUpDown_EliminatePotential.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Written without recalculating; UpData2012DecodeUIShow also raises this handler when it
        /// assigns the stored value.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.EliminateMode = (int)this.numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// Same pattern as the mode: the value is stored with no recalculation and limited to 0 to
        /// 3 by the designer.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.EliminatePotential = (int)this.numericUpDown_EliminatePotential.Value;
        }
        /// <summary>
        /// 灰度级数
        /// </summary>
        /// <param name="gray"></param>
        private void SetCapability(byte gray)
        {
            if (_scanBdProperty.ChipPropey == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICND2159)
            {                                
                _scanBdProperty.RefNumPerVs = (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).RefreshGroupNum + 1;
                _scanBdProperty.GclkNumPerScan = (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).RowGrayLevel;
            }
            UpdateCapability();
        }

        /// <summary>
        /// Looks up the selected R in the table chosen by the current DCLK frequency and copies
        /// that row's P, M and N into both the extended chip property and the scan board property,
        /// then recalculates. For example, R 0.875 at a frequency of 8 or more yields P 7, M 2 and
        /// N 4.
        /// </summary>
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                float nclkFreq = float.Parse(comboBox_ShiftClock.Text);
                // InitGclkR and GetRFromPMN apply the same below-8 test to the same combo text, so
                // the list, the lookup and this write-back all use one table.
                if (nclkFreq < 8)
                {
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        
                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct8Data[i].R)
                        {
                            if (_scanBdProperty.ChipPropey is ChipICND2210RGBVExtendProperty)
                            {
                                (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqP = PMNRStruct8Data[i].P;
                                (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqM = PMNRStruct8Data[i].M;
                                (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqN = PMNRStruct8Data[i].N;
                            }
                            _scanBdProperty.GclkFreqP = PMNRStruct8Data[i].P;
                            _scanBdProperty.GclkFreqM = PMNRStruct8Data[i].M;
                            _scanBdProperty.GclkFreqN = PMNRStruct8Data[i].N;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16Data.Length; i++)
                    {                        
                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct16Data[i].R)
                        {
                            if (_scanBdProperty.ChipPropey is ChipICND2210RGBVExtendProperty)
                            {
                                (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqP = PMNRStruct16Data[i].P;
                                (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqM = PMNRStruct16Data[i].M;
                                (_scanBdProperty.ChipPropey as ChipICND2210RGBVExtendProperty).GclkFreqN = PMNRStruct16Data[i].N;
                            }
                            _scanBdProperty.GclkFreqP = PMNRStruct16Data[i].P;
                            _scanBdProperty.GclkFreqM = PMNRStruct16Data[i].M;
                            _scanBdProperty.GclkFreqN = PMNRStruct16Data[i].N;
                        }
                    }
                }                 
                UpdateCapability();
            }
        }
        /// <summary>
        /// Returns the index of the row whose P, M and N equal the scan board property's values,
        /// searching the table for the current frequency; that index is also the R list index. With
        /// no match, or no selected frequency, it returns 0, the smallest R. Each P, M, N
        /// combination appears at most once per table.
        /// </summary>
        private int GetRFromPMN()
        {
            int index = 0;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        if (_scanBdProperty != null)
                        {
                            if ((_scanBdProperty.GclkFreqP == PMNRStruct8Data[i].P)
                                && (_scanBdProperty.GclkFreqM == PMNRStruct8Data[i].M)
                                && (_scanBdProperty.GclkFreqN == PMNRStruct8Data[i].N))
                            {
                                index = i;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16Data.Length; i++)
                    {
                        if (_scanBdProperty != null)
                        {

                            if ((_scanBdProperty.GclkFreqP == PMNRStruct16Data[i].P)
                                && (_scanBdProperty.GclkFreqM == PMNRStruct16Data[i].M)
                                && (_scanBdProperty.GclkFreqN == PMNRStruct16Data[i].N))
                            {
                                index = i;
                            }
                        }
                    }
                }
            }
            return index;
        }
        /// <summary>
        /// Rebuilds the R list for the current DCLK frequency and reselects the row whose P, M and
        /// N match the property. Setting SelectedIndex raises the R handler, which writes that
        /// row's values back and recalculates. If the frequency crosses 8 from below while P, M, N
        /// are 8, 1, 4, the second table has no match, so R 0.875 is selected and the values become
        /// 7, 2 and 4.
        /// </summary>
        private void InitGclkR()
        {
            int nLastIndex = 0;   
            if (comboBox_GrayClockPMN.Items != null && comboBox_GrayClockPMN.SelectedIndex > -1)
            {
                nLastIndex = comboBox_GrayClockPMN.SelectedIndex;
            }
            // GetRFromPMN runs before the list is cleared, which makes no difference because it
            // reads only the frequency text and the property.
            nLastIndex = GetRFromPMN();
            if(comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                float nclkFreq = float.Parse(comboBox_ShiftClock.Text);
                if (nclkFreq<8)
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    // Fourteen items, 1.75, then 2 to 6 in steps of 0.5, then 7 to 10, in the same
                    // order as PMNRStruct8Data.
                    float R = 1.75f;
                    comboBox_GrayClockPMN.Items.Add(R);
                    for (int i = 0; i < 9; i++)
                    {
                        R = 2f + 0.5f * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        R = 7f + 1 * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    // Fourteen items, 0.875, then 1 to 2 in steps of 0.25, then 2.5 to 6 in steps
                    // of 0.5, in the same order as PMNRStruct16Data.
                    float R = 0.875f;
                    comboBox_GrayClockPMN.Items.Add(R);
                    for (int i = 0; i < 5; i++)
                    {
                        R = 1f + 0.25f * i ;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        R = 2.5f + 0.5f * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                }                          
                comboBox_GrayClockPMN.SelectedIndex = nLastIndex;
            }          
        }

        /// <summary>
        /// Derives the gray level from the same product shown as the gray count and stores it in
        /// GrayDepth; the gray combo is disabled in the designer, so it only displays the result.
        /// </summary>
        private void UpdateGrayScale()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            byte gray = GetGrayScale(_scanBdProperty.GclkNumPerScan, _scanBdProperty.RefNumPerVs);
            comboBox_GrayScale.Text = gray.ToString();
            numTextBox_GrayScale.Text = (_scanBdProperty.GclkNumPerScan * _scanBdProperty.RefNumPerVs).ToString();
            _scanBdProperty.GrayDepth = gray;
        }
        /// <summary>
        /// Maps GclkNumPerScan times RefNumPerVs to a level from 11 to 16 by powers of two. Up to
        /// 2048 gives 11, each doubling of the upper limit adds one, and anything above 32768 gives
        /// 16; for example, 256 times 16 is 4096, which gives 12. Every product, including zero or
        /// a negative one, falls into exactly one branch, so the initial 12 is always replaced.
        /// </summary>
        private byte GetGrayScale(int gclkNumPerscan, int refNumPerVs)
        {
            int totalDCLKInVS = ((gclkNumPerscan * refNumPerVs));
            byte gray = 12;
            if (totalDCLKInVS <= 2048)
            {
                gray = 11;
            }
            else if (totalDCLKInVS > 2048 && totalDCLKInVS <= 4096)
            {
                gray = 12;
            }
            else if (totalDCLKInVS > 4096 && totalDCLKInVS <= 8192)
            {
                gray = 13;
            }
            else if (totalDCLKInVS > 8192 && totalDCLKInVS <= 16384)
            {
                gray = 14;
            }
            else if (totalDCLKInVS > 16384 && totalDCLKInVS <= 32768)
            {
                gray = 15;
            }
            else if (totalDCLKInVS > 32768)
            {
                gray = 16;
            }
            return gray;
        }

    }

}
