/*
 * Edits the DP3368 chip's scan-board settings in a WinForms user control and shows the performance
 * figures derived from them. The settings are data clock (DCLK) frequency, phase and duty, the
 * grayscale clock divider, per-line GCLK count, high-gray independent refresh and several
 * decoder-specific panels. Setting ScanBdProperty caches the current clock values and runs
 * UpdateParameters, which rebuilds the lists, loads the controls from the property and decides
 * which decoder panels are visible; SenderProperty supplies the field rate. Each control's change
 * handler writes straight into the shared ScanBoardProperty or its DP3368 extension, and most then
 * call UpdateCapability, which recomputes the capability object, raises CapValueChanged and
 * refreshes the read-only figures. The _bInitControl flag stops several handlers from writing back
 * while the code itself fills controls. The embedded UC_CapabilityDecode child edits the same
 * property object.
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
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DP3368 : UC_Capability_Base, ICapabilityUserControl
    {
        #region private
        /// <summary>
        /// Set while UpdateShiftClock, UpdatePhaseControl, UpdateDutyControl, UpdateGclkNum and
        /// UpdateD7266EliminationMode fill controls from the property. SaveShiftClock, SavePhase,
        /// SaveOccupy and the elimination-mode handler check it, so the change events those fills
        /// raise do not write the shown values back to the board.
        /// </summary>
        private bool _bInitControl = false;
        // 记录芯片相关信息
        private ChipDP3368Info _chipInfo = null;

        /// <summary>
        /// Casts the chip info's capability object to the DP3368 type; the explicit cast throws if
        /// it holds any other type. UpdateCapability uses it to recompute and then to read
        /// RefNumPerVs and BrightEfficiency.
        /// </summary>
        private ChipDP3368ScannerCapability _scanBdCapability
        {
            get { return (ChipDP3368ScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Same object as _scanBdCapability, exposed through the interface type without the cast.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        // 保存变量调整后的备份值
        private ClockAndPhaseValue _clkAndPhase;

        // 移位时钟映射表
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// DCLK unit cycle and GCLK divider coefficient last applied to the coupling coefficients.
        /// UpdateCouplingCoefficient reads these two fields as the old clock setting, and its
        /// callers overwrite them only after the call, so they trail the property by one change.
        /// The ScanBdProperty setter reloads both from the board.
        /// </summary>
        private byte _dclkUnitCycle = 10;
        private byte _gclkfFrequencyCoefficient = 0;

        // 消隐模式映射表
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        // 高灰数据独立刷新
        private readonly string[] _strHighGrayIndependentRefresh = new string[] { "同步模式", "异步模式" };

        /// <summary>
        /// Takes the board property to be edited in place. A null chip extension is replaced by a
        /// new DP3368 extension; an existing one is assumed to be of that type, because the as-cast
        /// result is dereferenced. The two cached clock values are read before UpdateParameters
        /// runs, so any coupling conversion raised while the controls are filled starts from the
        /// board's own settings. The decode child gets the same object.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipDP3368RGBVExtendProperty();
                }
                this._dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                this._gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).GclkFrequencyCoefficient;
                this.uC_CapabilityDecode1.ScanBdProperty = this._scanBdProperty;

                // UpdateParameters already calls UpdateCapability partway through. This second
                // call recomputes after the decoder panels and the elimination mode have also been
                // loaded.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 设置移位时钟To SendCard的值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stored here. UpdateShiftClock reads its Clock when the board's unit cycle has
            // no entry in the frequency list.
            set
            {
                _clkAndPhase = value;
            }
        }

        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Supplies the field rate. UpdateCapability does nothing until both this and
        /// ScanBdProperty are set, so whichever setter arrives second is the one that first fills
        /// the figures.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;

                UpdateCapability();
            }
        }

        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 参数合法性
        /// </summary>
        public bool IsParametersValidate
        {
            // Evaluated on every read through IsAllParasValid; the SetParametesValid calls in this
            // class mark each checked control as valid or invalid.
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// 计算选性能参数发生改变时的句柄
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Explicit interface implementation that forwards to the base property.
        /// InitDataClockControl reads it, so a change appears in the DCLK list only on the next
        /// UpdateParameters.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion

        #region public IDesignPropertyItem
        /// <summary>
        /// 初始化数据
        /// </summary>
        public UC_Capability_DP3368()
        {
            // Must run first, because the lines below configure uC_CapabilityDecode1, which it
            // creates.
            InitializeComponent();

            base.ChipType = ChipType.Chip_DP3368;
            _chipInfo = new ChipDP3368Info();
            this.DoubleBuffered = true;
            
            // The decode child gets the base class's language tables and this chip's PWM flag. Its
            // DecodeValueChanged callback routes into OnDecodeValueChanged, so decoder edits also
            // refresh the figures shown here.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable,_hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.IsDclkOrGclk = true;
            this.uC_CapabilityDecode1.DecodeValueChanged = this.OnDecodeValueChanged;
        }

        /// <summary>
        /// 当解码相关参数发生改变时，重新计算
        /// </summary>
        private void OnDecodeValueChanged()
        {
            // Called by the decode child through its DecodeValueChanged delegate.
            this.UpdateCapability();
        }

        /// <summary>
        ///  保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Writes every control back to the board. The shift clock is saved before the phase
            // because SaveShiftClock rebuilds the phase list and may move the selected phase.
            // SaveGclkR passes the cached unit cycle and the current divider to
            // UpdateCouplingCoefficient. When neither has changed since the last conversion, the
            // coupling values come out the same, apart from the 0.5 floor applied there.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkR();
            SaveGclkNum();
            this.uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 刷新参数
        /// </summary> 
        public virtual void UpdateParameters()
        {
            // Needs ScanBdProperty to be set: InitGclkR, InitHighGray and two of the decoder steps
            // dereference it without a null check. Order matters. UpdateLanguage fills the
            // captions that InitHighGray puts into its list. The DCLK and phase lists must be
            // rebuilt before UpdateShiftClock and UpdatePhaseControl look values up in them.
            UpdateLanguage();
            InitDataClockControl();

            InitPhaseControl();

            InitGclkR();
            UpdateGclkNum();

            InitHighGray();

            UpdateShiftClock();
            UpdatePhaseControl();

            UpdateDutyControl();

            Update18BitUI();

            UpdateCapability();

            this.uC_CapabilityDecode1.UpdateParameters();

            // Each decoder step sets its own panel's visibility from the module's single decoder
            // type, so at most one of the four decoder panels ends up shown.
            UpdateSM5266DecodeUIShow();

            Update5958DecodeUIShow();

            Update9739DecodeUIShow();

            Update2018DecodeUIShow();

            Updata2012DecodeUIShow();

            //当切换芯片类型时，重新刷新消隐模式控件
            InitD7266EliminationMode();
        }

        public void UpdateLanguage()
        {
            // Replaces the two high-gray mode captions with text from _hsTable. The array field is
            // readonly only as a reference, so its elements can be overwritten. InitHighGray and
            // SetHighGrayIndependentRefreshVisible read them afterwards.
            string language = String.Empty;

            CustomTransform.GetLanguageString("SynMode", _hsTable, out language);
            _strHighGrayIndependentRefresh[0] = language;

            CustomTransform.GetLanguageString("NoSynMode", _hsTable, out language);
            _strHighGrayIndependentRefresh[1] = language;
        }

        /// <summary>
        /// 计算性能参数
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Nothing can be computed until both the board settings and the sender's field rate
            // are known. Either setter may arrive first.
            if (_scanBdProperty == null ||
                _senderProperty == null)
            {
                
                return;
            }

            if(this._scanBdCapability == null)
            {
                return;
            }
            // Recomputes the capability object from the board settings and field rate before any
            // figure below reads it. Listeners on CapValueChanged see the new values, but the text
            // boxes are refreshed only after the event.
            this._scanBdCapability.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);

            // 当性能参数变化时，触发事件
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // Any exception in the display refresh is swallowed; figures after the failing step
            // keep their previous text.
            try
            {
               // A new default extension is used in place of a missing or differently typed one,
               // so the formulas still have coefficients to read. Nothing written to it reaches
               // the board.
               ChipDP3368RGBVExtendProperty chipProperty = new ChipDP3368RGBVExtendProperty();
                ChipDP3368RGBVExtendProperty pro = _scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty;
                if (pro != null)
                {
                    chipProperty = pro;
                }
                // GCLK MHz = 125 / DCLK unit cycle × (divider coefficient + 1). Unit cycle 10 and
                // coefficient 1 give 12.5 × 2 = 25.00, which is accepted; unit cycle 4 and
                // coefficient 3 give 31.25 × 4 = 125.00, above 50, so the field is flagged.
                // GCLKRate then stores unit cycle / (coefficient + 1) with integer division: 10 /
                // 2 = 5, and 9 / 2 = 4.
                double gclk = 125.0 / _scanBdProperty.DclkUnitCycle * (chipProperty.GclkFrequencyCoefficient + 1);
                textBox_gclkFreq.Text = gclk.ToString("f2");
                if (gclk > 50)
                {
                    this.SetParametesValid(SBCapNameType.CN_SBGClkFrequecy, textBox_gclkFreq, false); 
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.CN_SBGClkFrequecy, textBox_gclkFreq, true); 
                }
                //更新gclk频率转换是否合法为下个芯片准备
                this._scanBdProperty.GCLKRate = (byte)(_scanBdProperty.DclkUnitCycle / (chipProperty.GclkFrequencyCoefficient + 1));

                // Visual refresh rate = field rate × refreshes per frame, shown with no decimals.
                // A 60 Hz field rate with 32 refreshes gives 1920.
                numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * _scanBdCapability.RefNumPerVs).ToString("f0");

                Update18BitUI();

                // Negative efficiencies are shown as 0; 0.856 is shown as 85.60%.
                float brightEfficiency = (_scanBdCapability.BrightEfficiency >= 0.0f) ? _scanBdCapability.BrightEfficiency : 0.0f;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

                // The async refresh limit can change with the clock, so the maximum is reset
                // first. The stored rate is clamped to it before it is shown, and the range label
                // is rewritten to match.
                this.NumericUpDown_HighGrayIndependentRefresh.Maximum = chipProperty.AsynchronousMaxRefresh;
                this.SetNumericUpDownControlValue(this.NumericUpDown_HighGrayIndependentRefresh, Math.Min(chipProperty.AsynchronousRefresh, chipProperty.AsynchronousMaxRefresh));
                this.NumericUpDown_HighGrayIndependentRefresh.Refresh();
                this.label_HighGrayIndependentRefreshRange.Text = String.Format("(<={0})", chipProperty.AsynchronousMaxRefresh);
            }
            catch (Exception)
            {
            }
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The shown grayscale is the configured depth plus 2 bits in 18-bit mode. Depth 14
            // with 18-bit mode on gives "16Bit".
            numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0)) + "Bit";
        }

        #endregion
        #region data clock
        /// <summary>
        /// 记载移位时钟列表
        /// </summary>
        private void InitDataClockControl()
        {
            // Rebuilds the DCLK choices from unit cycle 64 down to 4, or down to 6 when D-signal
            // is in use. The list therefore runs from the slowest frequency (about 1.95 MHz) to
            // the fastest (125 / 4 = 31.25 MHz).
            if (_scanBdProperty != null)
            {
                byte MinUnitCycle = 4;
                byte MaxUnitCycle = 64;

                //当使用D-Signal时，最小数据时级为6
                if (base.IsUseDSignal)
                {
                    MinUnitCycle = 6;             
                }

                comboBox_ShiftClock.Items.Clear();
                // The map list is static, so every instance of this control shares it. It is
                // cleared and refilled in step with the combo box, so each combo entry and the map
                // entry at the same index describe the same cycle.
                stc_ShiftClockUnitCycle.Clear();
                for (int i = MaxUnitCycle; i >= MinUnitCycle; i--)
                {
                     // Frequency = 125 / unit cycle, rounded to one decimal. Several cycles can
                     // round to the same text: 64 through 61 all give "2.0". Only the first of
                     // them, cycle 64, is kept, so each text maps to exactly one cycle.
                     float mhz = 125f / i;
                     string str = mhz.ToString("f1");
                     if (!comboBox_ShiftClock.Items.Contains(str))
                     {
                         comboBox_ShiftClock.Items.Add(str);
                         ShiftClockMapTable scm = new ShiftClockMapTable();
                         scm.Value = (byte)i;
                         // UIValue is parsed back from the same text. SaveShiftClock parses the
                         // selected text the same way, so its float equality test matches exactly.
                         scm.UIValue = float.Parse(str);
                         stc_ShiftClockUnitCycle.Add(scm);
                     }
                }        

            }
        }

        /// <summary>
        /// 由数据时钟单元时间更新控件内容
        /// </summary>
        private void UpdateShiftClock()
        {
            // On this non-editable list, assigning Text selects the matching entry and raises the
            // selection handler. The flag makes SaveShiftClock ignore that event, so the board
            // value is not rewritten.
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bValidated = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bValidated = true;
                        this._dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                        break;
                    }
                }
                if (!bValidated)
                {
                    // The board's cycle has no list entry, for example a cycle outside the offered
                    // range or one dropped as a duplicate. The shown frequency is then computed
                    // from ClkAndPhase's Clock instead, and the field is flagged invalid.
                    float v = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = v.ToString("f1");
                    SetParametesValid(SBCapNameType.CN_SBShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CN_SBShiftClock, comboBox_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 更新移位时钟单元时间
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no selection there is nothing to look up. A failed parse is caught
                    // below, which flags the field and shows the exception message.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float mhz = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == mhz)
                            {
                                // The coupling coefficients are converted before _dclkUnitCycle is
                                // updated, because UpdateCouplingCoefficient takes the old cycle
                                // from that field and the new one from its argument.
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                this.UpdateCouplingCoefficient(_scanBdProperty.DclkUnitCycle, this._gclkfFrequencyCoefficient);
                                this._dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                                break;
                            }
                        }

                        //调节时钟的时候-优先保证相位不发生变化
                        int oldDclkPhraseValue = comboBox_Phase.SelectedIndex;
                        // The phase list has one entry per unit-cycle tick, so it is rebuilt for
                        // the new cycle. The index read just above is kept if it is still valid;
                        // otherwise the last phase is chosen. For example, phase 7 with the cycle
                        // cut to 5 becomes phase 4. A changed SelectedIndex also runs the phase
                        // handler.
                        InitPhaseControl();
                        if (oldDclkPhraseValue < 0 || oldDclkPhraseValue >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = oldDclkPhraseValue;
                        }
                        // Assigning an unchanged index raises no event, so the phase is also
                        // stored here directly.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.CN_SBShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.CN_SBShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// After the new cycle is saved, the figures are recalculated and the decode child is asked
        /// to refresh its parameter ranges.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();

            UpdateCapability();

            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
        #endregion
        #region phase
        /// <summary>
        /// 移位时钟相位设置列表
        /// </summary>
        private void InitPhaseControl()
        {
            // Phase entries are the integers 0 to unit cycle − 1, so a list index equals the phase
            // value. SavePhase relies on this.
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
        /// 由信息更新
        /// </summary>
        private void UpdatePhaseControl()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                // A phase not below the unit cycle has no list entry to select, so the field is
                // flagged invalid instead.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.CN_SBShiftClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CN_SBShiftClockPhase, comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 保存移位时钟单元相位
        /// </summary>
        private void SavePhase()
        {
            // Skips the write while controls are being filled, before a board is set, and when
            // nothing is selected.
            if (!_bInitControl && _scanBdProperty != null && comboBox_Phase.SelectedIndex != -1)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();

            UpdateCapability();
        }
        #endregion
        #region duty
        /// <summary>
        /// 由占焕比信息更新
        /// </summary>
        private void UpdateDutyControl()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                // The duty box is editable, so assigning Text raises TextChanged and the shared
                // handler. _bInitControl makes SaveOccupy ignore that, but the handler's
                // UpdateCapability still runs.
                int dutyRatio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dutyRatio.ToString();
                // The accepted duty range is 25 to 75 percent inclusive, matching the list entries
                // and the Validating check.
                if (dutyRatio > 75 || dutyRatio < 25)
                {
                    this.SetParametesValid(SBCapNameType.CN_SBClkHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.CN_SBClkHighRatio, comboBox_Occupy, true);
                }
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 保存占焕比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float percent;
                    if(float.TryParse(comboBox_Occupy.Text, out percent))
                    {
                        // Values outside 25 to 75 are stored as 75 and the control is marked
                        // invalid. Text that does not parse is marked invalid and nothing is stored.
                        if (percent > 75 || percent < 25)
                        {
                            percent = 75;
                            this.SetParametesValid(SBCapNameType.CN_SBClkHighRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.CN_SBClkHighRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.CN_SBClkHighRatio, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {

                        // The cast truncates a fractional entry such as 50.7 to 50.
                        _scanBdProperty.DclkHighRatio = (byte)percent;
                    
                        // DCLK high time in ticks = percent × unit cycle / 100. Convert.ToByte
                        // rounds halves to even, and the result is capped at unit cycle − 1, so at
                        // least one low tick remains. 50% of 10 gives 5; 75% of 10 gives 7.5,
                        // which rounds to 8; 75% of 4 gives 3, exactly the cap.
                        byte dclkHigh = Convert.ToByte((percent * _scanBdProperty.DclkUnitCycle) / 100.0f);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        
        #endregion
        #region blank
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();

            UpdateCapability();
        }

        /// <summary>
        /// Every text edit, including each keystroke, goes through the same save-and-recalculate
        /// path as a list selection.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null,null);
        }

        /// <summary>
        /// Runs when focus leaves the box; cancelling keeps the focus there until an integer from
        /// 25 to 75 is entered. Text such as 50.5 passes SaveOccupy's float parse but is rejected
        /// here. The built-in messages are used only when the language table has no entry for the
        /// key.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int v = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out v))
            {
                e.Cancel = true;
                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else if (v < 25 || v > 75)
            {
                e.Cancel = true;
                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        #endregion

        #region GrayClock
        /// <summary>
        /// 初始化灰度时钟分频系数
        /// </summary>
        private void InitGclkR()
        {
            // Items are the divider values 1 to 8. Item i stands for coefficient i − 1, so the
            // selected index equals the stored coefficient, 0 to 7. The board property and its
            // DP3368 extension are dereferenced without checks.
            comboBox_GrayClockPMN.Items.Clear();
            bool findSameValue;
            for (int i = 1; i < 9; i++)
            {
                comboBox_GrayClockPMN.Items.Add(i);
            }

            findSameValue = false;
            for (int i = 0; i < comboBox_GrayClockPMN.Items.Count; i++)
            {
                int value = Convert.ToInt32(comboBox_GrayClockPMN.Items[i]);
                if (value - 1 == (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).GclkFrequencyCoefficient)
                {
                    // Assigning SelectedIndex raises the selection handler when the index changes,
                    // which runs SaveGclkR and a recalculation.
                    comboBox_GrayClockPMN.SelectedIndex = i;
                    findSameValue = true;
                    this._gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).GclkFrequencyCoefficient;
                    return;
                }
            }
            if (!findSameValue)
            {
                // A stored coefficient outside 0..7 selects divider 1 and leaves the cached
                // coefficient as it was.
                comboBox_GrayClockPMN.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// 保存灰度时钟分频系数
        /// </summary>
        private void SaveGclkR()
        {
            // The list index is stored as the coefficient. The coupling coefficients are converted
            // from the cached old unit cycle and old coefficient to the new divider, and only
            // after that is _gclkfFrequencyCoefficient overwritten.
            if(this._scanBdProperty != null && this._scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).GclkFrequencyCoefficient = (byte)comboBox_GrayClockPMN.SelectedIndex;
                this.UpdateCouplingCoefficient(this._dclkUnitCycle, comboBox_GrayClockPMN.SelectedIndex);

                this._gclkfFrequencyCoefficient = (byte)comboBox_GrayClockPMN.SelectedIndex ;
            }
        }

        /// <summary>
        /// 灰度时钟频率发生改变，灰度GCLK时间改变时，将重新计算参数
        /// </summary>
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkR();

            UpdateCapability();
        }
        #endregion

        #region gclkNum
        /// <summary>
        /// 更新行GCLK个数
        /// </summary>
        private void UpdateGclkNum()
        {
            // Shows the per-line GCLK count (LineGraydepth) in a control limited to 1..64.
            // SaveGclkNum does not check _bInitControl, so a change raised here writes the shown
            // value straight back.
            if (_scanBdProperty == null)
            {
                return;
            }
            this._bInitControl = true;
            if (_scanBdProperty.ChipPropey is ChipDP3368RGBVExtendProperty)
            {
                this.SetNumericUpDownControlValue(numericUpDown_GclkNumLines, (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).LineGraydepth);
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Stores the new per-line count on the extension and recalculates the figures.
        /// </summary>
        private void numericUpDown_GclkNumLines_ValueChanged(object sender, EventArgs e)
        {
            SaveGclkNum();

            UpdateCapability();
        }

        private void SaveGclkNum()
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).LineGraydepth = (byte)this.numericUpDown_GclkNumLines.Value;
            }
        }
        #endregion

        /// <summary>
        /// Rescales each colour's coupling optimisation coefficient so that (coefficient + 1) / 0.4
        /// / GCLK MHz stays the same across a clock change, with GCLK = 125 / unit cycle × (divider
        /// + 1). The old clock comes from the cached fields and the new one from the arguments.
        /// Example: coefficient 3, old cycle 10, divider 0 gives 4 / 0.4 / 12.5 = 0.8; with new
        /// cycle 5 and divider 0, the result is 0.4 × 0.8 × 25 − 1 = 7.
        /// </summary>
        private void UpdateCouplingCoefficient(int dclkUnitCycle, int r)
        {
            ChipDP3368RGBVExtendProperty dp3368Property = (this._scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty);
            decimal r_temp = (dp3368Property.RedProperty.CouplingOptimizationCoefficient + 1) / 0.4m / (125.0m / _dclkUnitCycle) / (this._gclkfFrequencyCoefficient + 1);
            decimal g_temp = (dp3368Property.GreenProperty.CouplingOptimizationCoefficient + 1) / 0.4m / (125.0m / _dclkUnitCycle) / (this._gclkfFrequencyCoefficient + 1);
            decimal b_temp = (dp3368Property.BlueProperty.CouplingOptimizationCoefficient + 1) / 0.4m / (125.0m / _dclkUnitCycle) / (this._gclkfFrequencyCoefficient + 1);

            // The intermediate value is floored at 0.5, so a small coefficient can rise even with
            // the clock unchanged. Coefficient 0 at cycle 10, divider 1 gives 1 / 0.4 / 12.5 / 2 =
            // 0.1, which is raised to 0.5, yielding 0.4 × 0.5 × 12.5 × 2 − 1 = 4.
            r_temp = Math.Max(r_temp, 0.5m);
            g_temp = Math.Max(g_temp, 0.5m);
            b_temp = Math.Max(b_temp, 0.5m);

            dp3368Property.RedProperty.CouplingOptimizationCoefficient = 0.4m * r_temp * (125.0m / dclkUnitCycle) * (r + 1) - 1;
            dp3368Property.GreenProperty.CouplingOptimizationCoefficient = 0.4m * g_temp * (125.0m / dclkUnitCycle) * (r + 1) - 1;
            dp3368Property.BlueProperty.CouplingOptimizationCoefficient = 0.4m * b_temp * (125.0m / dclkUnitCycle) * (r + 1) - 1;
        }

        /// <summary>
        /// 设置控件的值域
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="realValue"></param>
        private void SetControlValueRange(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Sets a numeric control's range, resets its colour and always reports valid. Reversed
            // bounds collapse to a single value: min 5 with max 3 gives 3..3, while min 5 with max
            // −2 gives 5..5.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown ud = (NumericUpDown)ctrl;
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
                ud.Maximum = maxValue;
                ud.Minimum = minValue;
                ud.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 设置控件的值域
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="realValue"></param>
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Widens a numeric control's range to include the stored value instead of clamping it,
            // so an out-of-range board value stays visible. Such a value is painted red and
            // reported invalid, unless the module's driver chip is MY9348, where it is accepted in
            // black. Example: range 0..10 with value 12 sets Maximum to 12, red, invalid.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool needRed = false;
                
                NumericUpDown ud = (NumericUpDown)ctrl;

                if (realValue > maxValue)
                {
                    ud.Maximum = realValue;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        needRed = true;
                    }
                }
                else if (realValue < minValue)
                {
                    ud.Minimum = realValue;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        needRed = true;
                    }
                }
                else
                {
                    ud.Maximum = maxValue;
                    ud.Minimum = minValue;
                }

                if (needRed)
                {
                    ud.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    ud.ForeColor = System.Drawing.Color.Black;
                }

                // Assigning a different Value raises ValueChanged, which runs that control's save
                // handler.
                ud.Value = realValue;
                ud.Text = ud.Value.ToString();
            }
        }

        /// <summary>
        /// 行消隐电压
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            // Clamps into the control's current range, because NumericUpDown throws on an
            // out-of-range Value. An equal value returns early, so no change event is raised. A
            // real change raises numUD_LineBlankVoltage_ValueChanged, which stores the clamped
            // value on the board.
            set
            {
                if (value == this.numUD_LineBlankVoltage.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_LineBlankVoltage.Maximum)
                    {
                        this.numUD_LineBlankVoltage.Value = this.numUD_LineBlankVoltage.Maximum;
                    }
                    else if (value < this.numUD_LineBlankVoltage.Minimum)
                    {
                        this.numUD_LineBlankVoltage.Value = this.numUD_LineBlankVoltage.Minimum;
                    }
                    else
                    {
                        this.numUD_LineBlankVoltage.Value = value;
                    }
                    // Keeps the displayed text in step with Value.
                    this.numUD_LineBlankVoltage.Text = this.numUD_LineBlankVoltage.Value.ToString();
                }
            }
            get
            {
                return (byte)this.numUD_LineBlankVoltage.Value;
            }
        }

        /// <summary>
        /// 起始扫描线数1
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            // Same clamp-and-assign pattern; a real change stores StartScan1 through the control's
            // handler.
            set
            {
                if (value == this.numUD_StartScan1.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_StartScan1.Maximum)
                    {
                        this.numUD_StartScan1.Value = this.numUD_StartScan1.Maximum;
                    }
                    else if (value < this.numUD_StartScan1.Minimum)
                    {
                        this.numUD_StartScan1.Value = this.numUD_StartScan1.Minimum;
                    }
                    else
                    {
                        this.numUD_StartScan1.Value = value;
                    }
                    this.numUD_StartScan1.Text = this.numUD_StartScan1.Value.ToString();
                }
            }
            get
            {
                return (byte)this.numUD_StartScan1.Value;
            }
        }

        /// <summary>
        /// 起始扫描线数2
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            // Same clamp-and-assign pattern; a real change stores StartScan2 through the control's
            // handler.
            set
            {
                if (value == this.numUD_StartScan2.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_StartScan2.Maximum)
                    {
                        this.numUD_StartScan2.Value = this.numUD_StartScan2.Maximum;
                    }
                    else if (value < this.numUD_StartScan2.Minimum)
                    {
                        this.numUD_StartScan2.Value = this.numUD_StartScan2.Minimum;
                    }
                    else
                    {
                        this.numUD_StartScan2.Value = value;
                    }
                    this.numUD_StartScan2.Text = this.numUD_StartScan2.Value.ToString();
                }
            }
            get
            {
                return (byte)this.numUD_StartScan2.Value;
            }
        }

        /// <summary>
        /// 余辉控制结束时刻微调1
        /// </summary>
        public UInt16 NumericUpDown_ctrlEndPoint1Value
        {
            // Same clamp pattern without the Text refresh. A change raises
            // numUD_ctrlEndPoint1_ValueChanged, which saves TinyAfterglowMoment and revalidates
            // both 5958 controls.
            set
            {
                if (value == this.numUD_ctrlEndPoint1.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_ctrlEndPoint1.Maximum)
                    {
                        this.numUD_ctrlEndPoint1.Value = this.numUD_ctrlEndPoint1.Maximum;
                    }
                    else if (value < this.numUD_ctrlEndPoint1.Minimum)
                    {
                        this.numUD_ctrlEndPoint1.Value = this.numUD_ctrlEndPoint1.Minimum;
                    }
                    else
                    {
                        this.numUD_ctrlEndPoint1.Value = value;
                    }
                }
            }
            get
            {
                return (UInt16)this.numUD_ctrlEndPoint1.Value;
            }
        }

        /// <summary>
        /// 换行时刻微调1
        /// </summary>
        public UInt16 NumericUpDown_lineOccation1Value
        {
            // Same clamp pattern without the Text refresh. A change raises the handler that saves
            // TinyLineFeedMoment.
            set
            {
                if (value == this.numUD_lineOccation1.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_lineOccation1.Maximum)
                    {
                        this.numUD_lineOccation1.Value = this.numUD_lineOccation1.Maximum;
                    }
                    else if (value < this.numUD_lineOccation1.Minimum)
                    {
                        this.numUD_lineOccation1.Value = this.numUD_lineOccation1.Minimum;
                    }
                    else
                    {
                        this.numUD_lineOccation1.Value = value;
                    }
                }
            }
            get
            {
                return (UInt16)this.numUD_lineOccation1.Value;
            }
        }

        /// <summary>
        /// 消影模式
        /// </summary>
        public UInt16 NumericUpDown_EliminateModeValue
        {
            // Clamped to the 0..3 range set in InitializeComponent; a change stores EliminateMode
            // through the control's handler.
            set
            {
                if (value == this.numUD_EliminateMode.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_EliminateMode.Maximum)
                    {
                        this.numUD_EliminateMode.Value = this.numUD_EliminateMode.Maximum;
                    }
                    else if (value < this.numUD_EliminateMode.Minimum)
                    {
                        this.numUD_EliminateMode.Value = this.numUD_EliminateMode.Minimum;
                    }
                    else
                    {
                        this.numUD_EliminateMode.Value = value;
                    }
                    this.numUD_EliminateMode.Text = this.numUD_EliminateMode.Value.ToString();
                }
            }
            get
            {
                return (UInt16)this.numUD_EliminateMode.Value;
            }
        }

        /// <summary>
        /// 消影电位
        /// </summary>
        public UInt16 NumericUpDown_EliminatePotentialValue
        {
            // Clamped to 0..3 as well; a change stores EliminatePotential through the control's
            // handler.
            set
            {
                if (value == this.numUD_EliminatePotential.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_EliminatePotential.Maximum)
                    {
                        this.numUD_EliminatePotential.Value = this.numUD_EliminatePotential.Maximum;
                    }
                    else if (value < this.numUD_EliminatePotential.Minimum)
                    {
                        this.numUD_EliminatePotential.Value = this.numUD_EliminatePotential.Minimum;
                    }
                    else
                    {
                        this.numUD_EliminatePotential.Value = value;
                    }
                    this.numUD_EliminatePotential.Text = this.numUD_EliminatePotential.Value.ToString();
                }
            }
            get
            {
                return (UInt16)this.numUD_EliminatePotential.Value;
            }
        }

        /// <summary>
        /// Assigning Checked raises CheckedChanged only when the state differs, and that handler
        /// stores the flag on the board.
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            set
            {
                this.checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
            get
            {
                return this.checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
        }

        /// <summary>
        /// Clamped to the 0..7 range; a change stores ShadowEliminationPotentialLevel through the
        /// control's handler.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            set
            {
                if (value == this.numUD_ShadowEliminationPotentialLevel.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_ShadowEliminationPotentialLevel.Maximum)
                    {
                        this.numUD_ShadowEliminationPotentialLevel.Value = this.numUD_ShadowEliminationPotentialLevel.Maximum;
                    }
                    else if (value < this.numUD_ShadowEliminationPotentialLevel.Minimum)
                    {
                        this.numUD_ShadowEliminationPotentialLevel.Value = this.numUD_ShadowEliminationPotentialLevel.Minimum;
                    }
                    else
                    {
                        this.numUD_ShadowEliminationPotentialLevel.Value = value;
                    }
                    this.numUD_ShadowEliminationPotentialLevel.Text = this.numUD_ShadowEliminationPotentialLevel.Value.ToString();
                }
            }
            get
            {
                return (byte)this.numUD_ShadowEliminationPotentialLevel.Value;
            }
        }


        /// <summary>
        /// 每行消隐时间
        /// </summary>
        public Int32 NumericUpDown_TDelayNumValue
        {
            // Int32 variant of the same clamp pattern. Its maximum is recomputed by
            // UpdateSM5266DecodeUIShow.
            set
            {
                if (value == this.numUD_TDelayNum.Value)
                {
                    return;
                }
                else
                {
                    if (value > this.numUD_TDelayNum.Maximum)
                    {
                        this.numUD_TDelayNum.Value = this.numUD_TDelayNum.Maximum;
                    }
                    else if (value < this.numUD_TDelayNum.Minimum)
                    {
                        this.numUD_TDelayNum.Value = this.numUD_TDelayNum.Minimum;
                    }
                    else
                    {
                        this.numUD_TDelayNum.Value = value;
                    }
                    this.numUD_TDelayNum.Text = this.numUD_TDelayNum.Value.ToString();
                }
            }
            get
            {
                return (Int32)this.numUD_TDelayNum.Value;
            }
        }

        /// <summary>
        /// 初始化SM5266的解码器的内部参数
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            // Applies only to the SM5266 decoder. It hides all four decoder panels and shows the
            // line-change fine-tune control. The board property is dereferenced without a null
            // check.
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_SM5266)
            {
                this.panel_5958Decode.Visible = false;
                this.panel_9739Decode.Visible = false;
                this.panel_Decode2012.Visible = false;
                this.panel_Decode2019.Visible = false;

                this.numUD_TDelayNum.Visible = true;
                this.label_TDelayNum.Visible = true;
                this.label_TDelay.Visible = true;
                // Setting Maximum below the control's value writes the clamped value to the board
                // through the change handler, so the stored value is read first.
                int lineScanTime = this._scanBdProperty.LineScanTime;

                // Maximum = blank units per scan × unit cycle − 63, less 16 × (8 − scan type mod
                // 8) unless the scan type's integer is a multiple of 8, then clamped to 1..64.
                // Blank units 20, cycle 10, scan integer 12: 200 − 63 − 64 = 73, which becomes 64.
                // Blank units 10, cycle 8, scan integer 14: 80 − 63 − 32 = −15, which becomes 1.
                int maxNum = (this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - ((int)(this._scanBdProperty.StandardLedModuleProp.ScanType) % 8)));
                if ((int)this._scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    maxNum = this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.DclkUnitCycle - 63;
                }
                if (maxNum < 1)  maxNum = 1;
                if (maxNum > 64) maxNum = 64;
                this.numUD_TDelayNum.Maximum = maxNum;
                this.label_TDelayNum.Text = "(1~" + this.numUD_TDelayNum.Maximum.ToString() + ")";

                // Restores the value read before the maximum changed, through the clamping setter.
                // A stored value above the new maximum is therefore shown as the maximum.
                this.NumericUpDown_TDelayNumValue = lineScanTime;
            }
            else
            {
                this.numUD_TDelayNum.Visible = false;
                this.label_TDelayNum.Visible = false;
                this.label_TDelay.Visible = false;
            }
        }

        private void numUD_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            // Stores the line time and recalculates. This also runs when a lowered Maximum clamps
            // the value.
            if (this._scanBdProperty != null)
            {
                this._scanBdProperty.LineScanTime = this.NumericUpDown_TDelayNumValue;
            }
            this.UpdateCapability();
        }

        /// <summary>
        /// 初始化9739解码器的特有参数
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // The three setters clamp to the ranges set in InitializeComponent (voltage 0..7,
            // start scans 0..31), and their change handlers store the shown values back.
            if (this._scanBdProperty != null &&
                this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_9739)
            {
                this.panel_9739Decode.Visible = true;

                this.NumericUpDown_LineBlankVoltageValue = this._scanBdProperty.LineBlankVoltage;
                this.NumericUpDown_StartScan1Value = this._scanBdProperty.StartScan1;
                this.NumericUpDown_StartScan2Value = this._scanBdProperty.StartScan2;
            }
            else
            {
                this.panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the shown start scan line; no recalculation follows.
        /// </summary>
        private void numUD_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            this._scanBdProperty.StartScan1 = this.NumericUpDown_StartScan1Value;
        }

        private void numUD_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            this._scanBdProperty.StartScan2 = this.NumericUpDown_StartScan2Value;
        }

        private void numUD_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            this._scanBdProperty.LineBlankVoltage = this.NumericUpDown_LineBlankVoltageValue;
        }

        /// <summary>
        /// The 2018 decoder type is shown on the panel named panel_Decode2019, and the panel and
        /// its four children are shown or hidden together. Nothing changes when no board is set.
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            if (this._scanBdProperty != null)
            {
                if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_2018)
                {
                    this.panel_Decode2019.Visible = true;


                    this.label_ShadowEliminationEnhanced.Visible = true;
                    this.label_ShadowEliminationPotentialLevel.Visible = true;
                    this.checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    this.numUD_ShadowEliminationPotentialLevel.Visible = true;

                    // Loading through the wrapper properties raises the change handlers, which
                    // store the shown values back on the board.
                    this.CheckBox_ShadowEliminationEnhancedEnableValue = this._scanBdProperty.ShadowEliminationEnhancedEnable;
                    this.NumericUpDown_ShadowEliminationPotentialLevelValue = this._scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    this.panel_Decode2019.Visible = false;

                    this.label_ShadowEliminationEnhanced.Visible = false;
                    this.label_ShadowEliminationPotentialLevel.Visible = false;
                    this.checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    this.numUD_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        private void cB_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty != null)
            {
                this._scanBdProperty.ShadowEliminationEnhancedEnable = this.CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        private void numUD_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty != null)
            {
                this._scanBdProperty.ShadowEliminationPotentialLevel = this.NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        /// <summary>
        /// Needs a board property, since there is no null check. Mode and potential are cast to
        /// UInt16 before the clamping setters, so a negative stored value wraps to a large number
        /// and is shown as the maximum, 3.
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_2012)
            {
                this.panel_Decode2012.Visible = true;

                this.NumericUpDown_EliminateModeValue = (UInt16)this._scanBdProperty.EliminateMode;
                this.NumericUpDown_EliminatePotentialValue = (UInt16)this._scanBdProperty.EliminatePotential;
            }
            else
            {
                this.panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// Stores directly without a null check. EliminateMode is also written by the D7266
        /// elimination-mode list.
        /// </summary>
        private void numUD_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminateMode = (int)this.numUD_EliminateMode.Value;
        }

        private void numUD_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminatePotential = (int)this.numUD_EliminatePotential.Value;
        }

        /// <summary>
        /// 初始化5958扩展参数
        /// </summary> 
        private void Update5958DecodeUIShow()
        {
            // Only decides visibility, for both 5958 decoder variants. The two fine-tune controls
            // are saved and revalidated when their own values change.
            if (this._scanBdProperty == null)
            {
                return;
            }
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_5958 ||
               this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_5958New)
            {
                this.panel_5958Decode.Visible = true;
            }
            else
            {
                this.panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the afterglow fine-tune. For 5958 decoders it then rewrites the line-change range
        /// label and revalidates both controls, because the line-change upper bound includes
        /// TinyAfterglowMoment.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }

            this._scanBdProperty.TinyAfterglowMoment = (int)this.numUD_ctrlEndPoint1.Value;
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_5958 ||
                this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_5958New)
            {
                // Line-change upper bound = CtrlEndPoint × GCLKDuty + TinyAfterglowMoment −
                // RowChangePoint × GCLKDuty. With 10, 2, 7 and 8 this gives 20 + 7 − 16 = 11,
                // shown as "(0~11)".
                label_lineCPCount501.Text = "(0~" + 
                (this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty + 
                this._scanBdProperty.TinyAfterglowMoment - this._scanBdProperty.RowChangePoint * this._scanBdProperty.GCLKDuty).ToString() + ")";

                bool isValidate = false;
                // The afterglow value may range up to (BlankUnitNumPerScan − CtrlEndPoint) ×
                // GCLKDuty, for example (30 − 10) × 2 = 40. A stored value outside that is kept,
                // shown red and flagged.
                this.SetValidateControl(this.numUD_ctrlEndPoint1, 0, this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.GCLKDuty - this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty,
                                        this._scanBdProperty.TinyAfterglowMoment, ref isValidate);
                this.SetParametesValid(SBCapNameType.CN_TinyAfterglowMoment, this.numUD_ctrlEndPoint1, isValidate);


                // isValidate is reused. SetValidateControl sets it to true on entry, so the first
                // result does not carry into this second check.
                this.SetValidateControl(this.numUD_lineOccation1, 0, this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty + this._scanBdProperty.TinyAfterglowMoment - this._scanBdProperty.RowChangePoint * this._scanBdProperty.GCLKDuty,
                                        this._scanBdProperty.TinyLineFeedMoment, ref isValidate);
                this.SetParametesValid(SBCapNameType.CN_TinyLineFeedMoment, this.numUD_lineOccation1, isValidate);
            }
        }

        private void numUD_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            this.SaveCtrlEndPoint1();
        }

        private void numUD_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            this.SaveRowChangePoint1();
        }

        private void SaveRowChangePoint1()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            // Stores the line-change fine-tune and lifts a negative RowChangePoint to 0 before it
            // enters the bound.
            this._scanBdProperty.TinyLineFeedMoment = (int)this.numUD_lineOccation1.Value;
            if (this._scanBdProperty.RowChangePoint < 0)
            {
                this._scanBdProperty.RowChangePoint = 0;
            }

            bool isValidate = false;
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_5958 ||
                this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_5958New)
            {
                this.SetValidateControl(this.numUD_lineOccation1, 0, this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty + this._scanBdProperty.TinyAfterglowMoment - this._scanBdProperty.RowChangePoint * this._scanBdProperty.GCLKDuty,
                                        this._scanBdProperty.TinyLineFeedMoment, ref isValidate);
                // Stored again after SetValidateControl assigns Value, so the board and the
                // control hold the same number.
                this._scanBdProperty.TinyLineFeedMoment = (int)this.numUD_lineOccation1.Value;

                this.SetParametesValid(SBCapNameType.CN_TinyLineFeedMoment, this.numUD_lineOccation1, isValidate);
            }
        }

        /// <summary>
        /// For the D7266 decoder, fills the elimination-mode list and the static map shared by all
        /// instances. UI texts "1" to "4" map to board values 1, 4, 5 and 6: i = 1 maps to 1 and
        /// the others to i + 2. These four values are distinct, so the duplicate scan adds every
        /// entry. Other decoders hide the list and its label.
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (this._scanBdProperty != null)
            {
                comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                bool bFind = false;
                if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.UnKonwn_D7266)
                {
                    label_EliminationMode.Visible = comboBox_EliminationMode.Visible = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        byte value = (byte)(i + 2);
                        string UIValue = i.ToString();

                        if (i == 1)
                        {
                            value = (byte)i;
                        }

                        bFind = false;
                        foreach (EliminationModeMapTable mmt in stc_EliminationModeMap)
                        {
                            if (mmt.Value == value)
                            {
                                bFind = true;
                            }
                        }

                        if (!bFind)
                        {
                            comboBox_EliminationMode.Items.Add(UIValue);

                            EliminationModeMapTable emm = new EliminationModeMapTable();
                            emm.Value = value;
                            emm.UIValue = UIValue;
                            stc_EliminationModeMap.Add(emm);
                        }
                    }

                    // Selects the entry matching the board's current mode.
                    UpdateD7266EliminationMode();

                }
                else
                {
                    label_EliminationMode.Visible = comboBox_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// Looks up the board's EliminateMode in the map and shows its text; an unmapped mode
        /// selects the first entry. The flag keeps the selection handler from storing either
        /// choice, so an unmapped mode stays on the board until the user picks one.
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bValidated = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        bValidated = true;
                        break;
                    }
                }
                if (!bValidated)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// Maps the chosen text back to its board value, for example "2" to 4. Exceptions are
        /// ignored.
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        string uiValue = comboBox_EliminationMode.Text;
                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == uiValue)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Fills the mode list with the current captions (index 0 synchronous, index 1
        /// asynchronous) and ticks the enable box when the stored mode is nonzero. The visibility
        /// step is called directly because CheckedChanged fires only when the tick changes. Needs a
        /// board whose extension is of the DP3368 type.
        /// </summary>
        private void InitHighGray()
        {
            this.ComboBox_HighGrayIndependentRefresh.Items.Clear();
            this.ComboBox_HighGrayIndependentRefresh.Items.Add(this._strHighGrayIndependentRefresh[0]);
            this.ComboBox_HighGrayIndependentRefresh.Items.Add(this._strHighGrayIndependentRefresh[1]);
            this.CheckBox_HighGrayIndependentRefreshEnable.Checked = (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).HighGrayIndependentRefresh != 0;

            this.SetHighGrayIndependentRefreshVisible();
        }

        /// <summary>
        /// Shows or hides the mode controls for the new state and recalculates the figures.
        /// </summary>
        private void CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged(object sender, EventArgs e)
        {
            this.SetHighGrayIndependentRefreshVisible();
            this.UpdateCapability();
        }

        /// <summary>
        /// The mode byte used here is 0 for off, 2 for synchronous and 3 for asynchronous with its
        /// own rate. When enabled, any mode other than 3 is normalised to 2. When disabled, the
        /// mode is set to 0 and the async rate to 0x20 (32). If the board's extension is not the
        /// DP3368 type, these writes go to a new local object and never reach the board.
        /// </summary>
        private void SetHighGrayIndependentRefreshVisible()
        {            
            ChipDP3368RGBVExtendProperty dp3368Property = new ChipDP3368RGBVExtendProperty();
            ChipDP3368RGBVExtendProperty pro = _scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty;
            if (pro != null)
            {
                dp3368Property = pro;
            }   

            if (this.CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {                
                this.textBox_HighGrayIndependentRefresh.Visible = false;
                this.ComboBox_HighGrayIndependentRefresh.Visible = true;

                if (dp3368Property.HighGrayIndependentRefresh == 0x03)
                {
                    // Selecting an index raises the list's SelectedValueChanged handler, which
                    // derives the mode from the index again and recalculates.
                    this.ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0x01;
                    this.NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                    this.label_HighGrayIndependentRefreshRange.Visible = true;

                    this.SetNumericUpDownControlValue(this.NumericUpDown_HighGrayIndependentRefresh, dp3368Property.AsynchronousRefresh);
                }
                else
                {
                    dp3368Property.HighGrayIndependentRefresh = 0x02;
                    this.ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0x00;
                    this.NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                    this.label_HighGrayIndependentRefreshRange.Visible = false;
                }                
            }
            else
            {
                this.textBox_HighGrayIndependentRefresh.Visible = true;
                // While the feature is off, the read-only box shows the synchronous caption.
                this.textBox_HighGrayIndependentRefresh.Text = this._strHighGrayIndependentRefresh[0];
                this.ComboBox_HighGrayIndependentRefresh.Visible = false;
                this.NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                this.label_HighGrayIndependentRefreshRange.Visible = false;
                dp3368Property.HighGrayIndependentRefresh = 0x00;
                dp3368Property.AsynchronousRefresh = 0x20;
            }
        }

        /// <summary>
        /// Wired to SelectedValueChanged. Async shows the rate control, takes its maximum from
        /// AsynchronousMaxRefresh and clamps the stored rate to it; sync hides the control and
        /// resets the rate to 0x20.
        /// </summary>
        private void ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipDP3368RGBVExtendProperty dp3368Property = new ChipDP3368RGBVExtendProperty();
            ChipDP3368RGBVExtendProperty pro = _scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty;
            if (pro != null)
            {
                dp3368Property = pro;
            }

            // Mode = selected index + 2, so index 0 gives 2 (synchronous) and index 1 gives 3
            // (asynchronous).
            dp3368Property.HighGrayIndependentRefresh = (byte)(this.ComboBox_HighGrayIndependentRefresh.SelectedIndex + 0x02);
            if (dp3368Property.HighGrayIndependentRefresh == 0x03)
            {
                this.NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                this.label_HighGrayIndependentRefreshRange.Visible = true;

                this.NumericUpDown_HighGrayIndependentRefresh.Maximum = dp3368Property.AsynchronousMaxRefresh;
                this.SetNumericUpDownControlValue(this.NumericUpDown_HighGrayIndependentRefresh, Math.Min(dp3368Property.AsynchronousRefresh, dp3368Property.AsynchronousMaxRefresh));
                this.NumericUpDown_HighGrayIndependentRefresh.Refresh();
                this.label_HighGrayIndependentRefreshRange.Text = String.Format("(<={0})", dp3368Property.AsynchronousMaxRefresh);
            }
            else
            {
                this.NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                this.label_HighGrayIndependentRefreshRange.Visible = false;
                dp3368Property.AsynchronousRefresh = 0x20;
            }
            this.UpdateCapability();
        }

        /// <summary>
        /// Stores the chosen async rate as a byte into both DisplayRefreshRate and
        /// AsynchronousRefresh, then recalculates.
        /// </summary>
        private void NumericUpDown_HighGrayIndependentRefresh_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).DisplayRefreshRate = (byte)this.NumericUpDown_HighGrayIndependentRefresh.Value;
            (_scanBdProperty.ChipPropey as ChipDP3368RGBVExtendProperty).AsynchronousRefresh = (byte)this.NumericUpDown_HighGrayIndependentRefresh.Value;
            this.UpdateCapability();
        }

        /// <summary>
        /// UpdateCapability rewrites this text, so every change in the shown GCLK frequency also
        /// refreshes the decode child's ranges.
        /// </summary>
        private void textBox_gclkFreq_TextChanged(object sender, EventArgs e)
        {
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
    }//end #class
}//end #namespace
