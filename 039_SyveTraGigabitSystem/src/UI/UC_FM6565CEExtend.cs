/*
 * Provides an exported settings panel that edits one chip's extended register settings, held in a
 * private working copy of the chip property object, and writes them to hardware. It has two views
 * of the same data. The ordinary panel shows per-channel numeric, check and combo controls. The
 * expert panel shows a grid of raw 16-bit register values per red, green and blue chip. Whenever
 * the user switches views, sends, or the host reads ScanBdProp, the visible view is copied back
 * into the working copy. Sending runs two blocking broadcast writes and then one asynchronous
 * write whose completion callback reports the result and drives the bad-point removal sequence.
 */
using Nova.Control;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The MEF Export attribute publishes this control under the UC_ChipExtendBase contract, so a
    /// composition container can pick it up among the other chip extension panels.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_FM6565CEExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Holds the header texts for the four register grid columns, in column order. Translate
        /// overwrites the entries in place, and InitRegistorList reads them afterwards, so
        /// Translate must run first.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Holds the two black-screen energy saving choices. The index of the chosen entry is the
        /// value stored as EnergySavingMode, so 0 means the first entry and 1 the second.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = { "效果优先", "节能优先" };

        /// <summary>
        /// Set only by the mode button, so that UpDataMode copies data out of the view being left.
        /// During Load it stays false, so the initial UpDataMode call does not read controls that
        /// have not been filled yet.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// True only while Load fills the controls. The CheckedChanged and ValueChanged handlers
        /// test it so that programmatic control updates do not write back into _extendProperty.
        /// </summary>
        private bool _isInitial = false;

        /// <summary>
        /// Working copy that all views read and write. Both setters store a clone, so edits here do
        /// not reach the caller's object until it is read back through ScanBdProp or
        /// ChipExtendProperty.
        /// </summary>
        private ChipFM6565CERGBVExtendProperty _extendProperty;

        /// <summary>
        /// Scan board settings supplied by the host. SaveDataParam and the default-value button
        /// take timing values such as GclkFreqP/M/N, ScanType, SubFields and RefNumPerVs from this
        /// object.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 获取EXTEND的参数信息
        /// </summary>
        /// <returns></returns>
        public override ScanBoardProperty ScanBdProp
        {
            // Before returning, the getter copies the working chip settings into the scan board's
            // own chip property object, so the host receives the scan board together with the
            // latest edits.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipFM6565CERGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // A clone is taken only when the incoming chip property is of this chip's type.
                // Otherwise the previous working copy is kept, but the scan board reference is
                // still replaced.
                if (value.ChipPropey is ChipFM6565CERGBVExtendProperty)
                {
                    ChipFM6565CERGBVExtendProperty tmpProp = value.ChipPropey as ChipFM6565CERGBVExtendProperty;
                    this._extendProperty = (ChipFM6565CERGBVExtendProperty)tmpProp.Clone();
                }
                _scanBoardProperty = value;
            }
        }

        public override ChipBaseExtendPropey ChipExtendProperty
        {
            get
            {
                // Returns a clone, so a caller cannot change the working copy through the returned
                // object.
                return (ChipFM6565CERGBVExtendProperty)_extendProperty.Clone();
            }
            set
            {
                // A null value or a value of another chip type is ignored, and the current working
                // copy stays in place.
                if (value != null)
                {
                    if (value is ChipFM6565CERGBVExtendProperty)
                    {
                        _extendProperty = (ChipFM6565CERGBVExtendProperty)((ChipFM6565CERGBVExtendProperty)value).Clone();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the chip type before the designer controls are built.
        /// </summary>
        public UC_FM6565CEExtend()
        {
            ChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_FM6565CE;

            InitializeComponent();
        }

        /// <summary>
        /// Load order matters. Translate fills the header texts that InitRegistorList uses, and
        /// IntialComBoxControl fills the combo items that UpdateOrdinaryUI selects by index.
        /// UpDataMode then shows whichever view the stored IsAdvancedMode names.
        /// </summary>
        private void UC_FM6565CEExtend_Load(object sender, EventArgs e)
        {
            _isInitial = true;

            Translate();

            InitCurrentGain(_extendProperty);

            InitRegistorList();
            IntialComBoxControl();

            UpDataMode(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel to the right of the ordinary panel. Load moves
            // it onto the ordinary panel's position and trims the width to 635, so the two panels
            // overlap and only panel_Expert.Visible decides which one is seen.
            panel_Expert.Location = panel_Oridinary.Location;
            Size = new Size(635, Size.Height);

            _isInitial = false;
        }

        /// <summary>
        /// Collects the visible view into the working copy, then takes the timing values from the
        /// scan board, then registers the result for the current field rate. SendRegData calls this
        /// first, so the bytes that get sent always reflect the current controls.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            // The scan board values always overwrite whatever clock values the working copy held.
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
            // These narrowing casts keep only the low bits, so a SubFields value of 300 would be
            // stored as 44 in the byte.
            _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            UpdateAutoRefreshParam();
        }
        /// <summary>
        /// 更新自适应刷新率参数
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            // Proceeds only when the scan board, its refresh rate parameter object and a non-empty
            // parameter list all exist, and the working copy is set.
            if (_scanBoardProperty != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList !=null
                &&_scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count>0
                && _extendProperty != null)
            {
                // Runs only when the base class reports that auto refresh rate parameters are not
                // being configured. In that case the current settings are stored against the
                // sender's present field rate.
                if (!IsConfigAutoAdjustRefreshRateParam)
                {
                    // Converts the sender's field rate, taken as an int, into the matching
                    // auto-adjust frequency type.
                    AutoAdjustFreqType autoFreqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                    // Passes the working object itself as the refresh rate parameter for that
                    // frequency, with IsConfigCurrentField set.
                    _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam
                                    {
                                        AutoAdjustFreqType = autoFreqType,
                                        IsConfigCurrentField = true, RefreshRateParam = _extendProperty
                                    });
                }
            }

        }

        #region 寄存器UI

        /// <summary>
        /// Pushes the gain step layout and then the three channel gains into the gain sub-control.
        /// Load passes the field itself, so the null check on the parameter also guards the field
        /// reads below.
        /// </summary>
        private void InitCurrentGain(ChipFM6565CERGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }

            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain,
                                                     _extendProperty.GreenGain,
                                                     _extendProperty.BlueGain);
        }

        /// <summary>
        /// Rebuilds the combo items on each call. The slow-opening combos show 1 to 4, while the
        /// stored value is the selected index 0 to 3. For example, showing "3" stores 2.
        /// </summary>
        private void IntialComBoxControl()
        {
            comboBox_RSlowlyOpen.Items.Clear();
            comboBox_GSlowlyOpen.Items.Clear();
            comboBox_BSlowlyOpen.Items.Clear();

            for (int i = 0; i < 4; i++)
            {
                comboBox_RSlowlyOpen.Items.Add(i + 1);
                comboBox_GSlowlyOpen.Items.Add(i + 1);
                comboBox_BSlowlyOpen.Items.Add(i + 1);
            }

            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();

            // Knee voltage entries are 0.16 + i × 0.08, which gives roughly 0.16, 0.24, 0.32 and
            // 0.40. The stored KneeVoltage is again the index, not the voltage.
            for (int i = 0; i < 4; i++)
            {
                comboBox_RKneeVoltage.Items.Add((0.16 + i * 0.08));
                comboBox_GKneeVoltage.Items.Add((0.16 + i * 0.08));
                comboBox_BKneeVoltage.Items.Add((0.16 + i * 0.08));
            }

            // Has two items only, so EnergySavingMode must be 0 or 1 when UpdateOrdinaryUI assigns
            // it as SelectedIndex.
            comboBox_BlackScreenEnergySaving.Items.Clear();
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);

        }

        /// <summary>
        /// Looks up each text in the language table under a fixed key, passing the current entry as
        /// the fallback. Nothing changes when no language table is set.
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[1]);
            }
        }

        private void InitRegistorList()
        {
            // Splits the grid width, less the row header, evenly over the four columns and
            // subtracts 5 from each. For example, a 629-wide grid with a 49-wide row header gives
            // (629 − 49) / 4 − 5 = 140.
            int colWidth = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            #region 设置datagridview属性
            //stardard
            this.dataGridView_RegistorList.Columns.Clear();
            // Columns are cleared and rebuilt on every call. The index column is followed by the
            // red, green and blue register columns, in the same order as _strRegistor.
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = this._strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = this._strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = this._strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = this._strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            // Creates one row per register, REG_LENGTH rows in total. UpdateRegUIControl and
            // GetDataFromAdvaced both rely on row i matching RegValue[i].
            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int rowIdx = 0;

            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();

                row.Height = 30;
                rowIdx = this.dataGridView_RegistorList.Rows.Add(row);

                // The first column shows a 1-based register number. The other columns show each
                // value as four uppercase hex digits, so 419 appears as "01A3".
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[0].Value = (i + 1).ToString();
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");


                //设置只读属性
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[0].ReadOnly = true;
                // The three value cells are marked editable per cell, while the index cell stays
                // read-only.
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[3].ReadOnly = false;
            }
            #endregion
        }

        /// <summary>
        /// Refreshes only the three value columns. It expects InitRegistorList to have already
        /// created REG_LENGTH rows, and it leaves the number column untouched.
        /// </summary>
        private void UpdateRegUIControl()
        {
            for (int idx = 0; idx < _extendProperty.REG_LENGTH; idx++)
            {
                this.dataGridView_RegistorList.Rows[idx].Cells[1].Value = _extendProperty.RedProperty.RegValue[idx].ToString("X4");
                this.dataGridView_RegistorList.Rows[idx].Cells[2].Value = _extendProperty.GreenProperty.RegValue[idx].ToString("X4");
                this.dataGridView_RegistorList.Rows[idx].Cells[3].Value = _extendProperty.BlueProperty.RegValue[idx].ToString("X4");
            }
        }

        /// <summary>
        /// Parses each grid cell back as a base-16 UInt16 into the matching channel's RegValue,
        /// walking the grid's own RowCount. For example, "01A3" becomes 419. CellEndEdit resets
        /// invalid input to "0000", which keeps these values parseable.
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (this.dataGridView_RegistorList == null)
            {
                return;
            }

            for (int idx = 0; idx < this.dataGridView_RegistorList.RowCount; idx++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[idx];
                _extendProperty.RedProperty.RegValue[idx] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[idx] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[idx] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Writes the working copy into the ordinary view's controls. Single shared controls
        /// (low-ash uniformity, coupling enhanced mode, energy saving and bad-point removal) are
        /// read from the red channel only. GetDataFromOrdinary writes one shared value to all three
        /// channels, so the channels stay equal after each save.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformity, _extendProperty.RedProperty.LowAshUniformity);

            checkBox_RFineTuning.Checked = _extendProperty.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable;
            checkBox_GFineTuning.Checked = _extendProperty.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable;
            checkBox_BFineTuning.Checked = _extendProperty.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable;

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);

            SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);
            this.checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            this.checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);
            checkBox_CouplingEnhancedMode.Checked = _extendProperty.RedProperty.CouplingEnhancedMode;
            // Stored bytes are used directly as combo indexes. A value beyond the four
            // slow-opening or knee voltage items, or beyond the two energy saving items, makes
            // ComboBox throw ArgumentOutOfRangeException.
            this.comboBox_RSlowlyOpen.SelectedIndex = _extendProperty.RedProperty.SlowlyOpening;
            this.comboBox_GSlowlyOpen.SelectedIndex = _extendProperty.GreenProperty.SlowlyOpening;
            this.comboBox_BSlowlyOpen.SelectedIndex = _extendProperty.BlueProperty.SlowlyOpening;
            this.comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            this.comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            this.comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;
            comboBox_BlackScreenEnergySaving.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            // The remove-bad-points button is enabled only while its enable box is checked.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;

            //Current Gain
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain,
                                                     _extendProperty.GreenGain,
                                                     _extendProperty.BlueGain);
        }

        /// <summary>
        /// Reverse of UpdateOrdinaryUI. Each NumericUpDown decimal is cast to a byte. The designer
        /// maximums are 31, 15, 3 or 255, so these values fit in a byte.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)this.numericUpDown_BShadowEliminationLevel.Value;
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)this.numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)this.numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)this.numericUpDown_BShadowEliminationTime.Value;
            // One uniformity control feeds all three channels.
            _extendProperty.RedProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            _extendProperty.GreenProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;

            _extendProperty.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = checkBox_RFineTuning.Checked;
            _extendProperty.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = checkBox_GFineTuning.Checked;
            _extendProperty.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = checkBox_BFineTuning.Checked;

            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.RedProperty.LowAshColorCompensation = (byte)this.numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (byte)this.numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (byte)this.numericUpDown_BLowAshColorCompensation.Value;
            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.RedProperty.CouplingToAdjust = (byte)this.numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (byte)this.numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (byte)this.numericUpDown_BCouplingOptimizationSecond.Value;

            _extendProperty.RedProperty.EnableCouplingToAdjust = this.checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = this.checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = this.checkBox_BEnableCouplingToAdjust.Checked;

            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)this.numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)this.numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)this.numericUpDown_BCouplingOptimizationFirst.Value;
            _extendProperty.RedProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.GreenProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.BlueProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;

            // Combo selections are stored as indexes, not as the displayed numbers or voltages.
            _extendProperty.RedProperty.SlowlyOpening = (byte)this.comboBox_RSlowlyOpen.SelectedIndex;
            _extendProperty.GreenProperty.SlowlyOpening = (byte)this.comboBox_GSlowlyOpen.SelectedIndex;
            _extendProperty.BlueProperty.SlowlyOpening = (byte)this.comboBox_BSlowlyOpen.SelectedIndex;
            _extendProperty.RedProperty.KneeVoltage = (byte)this.comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)this.comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)this.comboBox_BKneeVoltage.SelectedIndex;
            _extendProperty.RedProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySaving.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySaving.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySaving.SelectedIndex;
            
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;


            //Current Gain
            int redGain;
            int greenGain;
            int blueGain;
            // Reads the three gains back from the gain sub-control through out parameters.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// Marks the switch as user-driven, so UpDataMode first saves the view being hidden, then
        /// toggles the stored mode.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;

            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Switches the view. Showing the grid first copies the ordinary controls into the working
        /// copy, then redraws the grid from it. Going back parses the grid first, then refills the
        /// ordinary controls. The button text always names the mode the user can switch to.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string strContent = "";
            if (enable)
            {
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strContent))
                {
                    strContent = "普通模式";
                }

                this.crystalButton_Advance.Text = strContent;

                // _isClick is cleared right after use, so later calls from Load or elsewhere do
                // not read the hidden view.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strContent))
                {
                    strContent = "高级模式";
                }

                this.crystalButton_Advance.Text = strContent;

                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }
            // The new mode is recorded last. SaveDataParam and the next button press read this
            // flag to decide which view holds the current data.
            _extendProperty.IsAdvancedMode = enable;
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saves the view and then sends two register groups with blocking writes. If the first
        /// write fails, the second is never attempted, and either failure shows an error and stops.
        /// The special group follows as an asynchronous write. Its completion, tagged
        /// "SendRegistorDataToHW", shows the success message. When GetSpecialGroupBytes returns
        /// null, no success message is shown.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            SaveDataParam();

            string strContent = "";
            //发送寄存器数据
            byte[] redAndGreenChipReg = _extendProperty.GetFirstGroupBytes();

            byte[] blueChipReg = _extendProperty.GetSecondGroupBytes();

            // The second group is sent only in the else branch, that is, only after the first
            // group succeeded.
            if (!SendSynchronizeCmd(0x0200008D, redAndGreenChipReg))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strContent))
                {
                    strContent = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            else if (!SendSynchronizeCmd(0x020000EA, blueChipReg))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strContent))
                {
                    strContent = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // The special group goes through SendRegDataToHW, so its outcome arrives later in
            // CompleteRequestSendExtendData rather than here.
            byte[] specialGroupBytes = _extendProperty.GetSpecialGroupBytes();
            if (specialGroupBytes!=null)
            {
                SendRegDataToHW(0x1B000000, specialGroupBytes, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 向芯片发送寄存器信息
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        /// <returns></returns>
        private bool SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit halves. For example, 0x1B000000 gives a
            // high half of 0x1B00 and a low half of 0x0000.
            ushort dataAddrHigh = (ushort)(dataAddr >> 16);
            ushort dataAddrLow = (ushort)dataAddr;
            // Builds a write request with fixed routing values and the string tag, and names
            // CompleteRequestSendExtendData as the completion callback. The method returns
            // whatever the proxy's send call returns. The hardware result is handled only in the
            // callback, which branches on the tag.
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(SelectedPortName,
                                                                    254,
                                                                    255,
                                                                    1,
                                                                    255,
                                                                    ushort.MaxValue,
                                                                    dataAddrHigh, dataAddrLow, 0x00,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                    strTag,
                                                                    false,
                                                                    data, data.Length, null,
                                                                    CompleteRequestSendExtendData
                                                                    );

            return ServerProxy.SendRequestWriteData(requestWriteData);
        }
        /// <summary>
        /// 向芯片同步发送寄存器信息
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Sends to the broadcast sender, port and scan board addresses, then blocks the
            // calling thread until the completion lambda signals the event. The result counts as
            // success only when AckCode is 0, CommResult is COMM_SUCCESS and PackResult is ok.
            bool isSuccess = false;
            AutoResetEvent done = new AutoResetEvent(false);

            PackageRequestWriteData packReq = new PackageRequestWriteData(
                SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16),
                (ushort)(address),
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null, false,
                data, data.Length, null,
                (obj, e) =>
                {
                    // The lambda writes the captured isSuccess before calling Set, so the waiting
                    // thread reads the final value after WaitOne returns.
                    isSuccess = false;
                    if ((e.Request.AckCode == 0 &&
                        e.Request.CommResult == CommResults.COMM_SUCCESS &&
                        e.Request.PackResult == PackageResults.ok))
                    {
                        isSuccess = true;
                    }

                    done.Set();
                }
                );

            // If the proxy does not accept the request, the method returns false at once, without
            // waiting.
            if (!ServerProxy.SendRequestWriteData(packReq))
                return false;
            // Waits at most 5000 ms. A timeout counts as failure even if a completion arrives
            // later.
            if (!done.WaitOne(5000))
                return false;
            return isSuccess;
        }

        /// <summary>
        /// 异步获取请求寄存器数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {

            // When called off the UI thread, this handler re-invokes itself on the UI thread
            // through Invoke with the same arguments, because it shows message boxes and changes
            // controls. Any failed request, whatever its tag, shows the same send-failure message.
            if (this.InvokeRequired == false)
            {
                string strContent = string.Empty;

                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == CommResults.COMM_SUCCESS &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strContent))
                        {
                            strContent = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm,strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        if (checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            CustomTransform.Delay(200, 5);
                            //rfReset
                            byte[] resetData = new byte[1] { 2 };
                            // The reply to this reset write is handled below under the
                            // "RemovePointResetCmd" tag.
                            SendRegDataToHW(0x0100009E, resetData, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strContent))
                            {
                                strContent = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm,strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strContent))
                        {
                            strContent = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm,strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Re-enables the remove-bad-points button once the reset write has
                        // completed.
                        crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strContent))
                    {
                        strContent = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler cb =
                                    new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);

                object[] paras = new object[2] { sender, e };
                this.Invoke(cb, paras);
            }
        }

        /// <summary>
        /// Needs a selected port and a server proxy. It sends the special group only while
        /// bad-point removal is enabled and the group bytes are not null, and the reply continues
        /// in the "RemoveBadPointEn" branch of the completion handler.
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
            {
                return;
            }

            //执行坏点点亮
            byte[] data01PacketData = _extendProperty.GetSpecialGroupBytes();

            if (checkBox_EnableToRemoveBadPoints.Checked && data01PacketData != null)
            {
                SendRegDataToHW(0x1B000000, data01PacketData, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// Writes the enable state to all three channels immediately, before any SaveDataParam, so
        /// GetSpecialGroupBytes builds bytes that match the box. Unchecking sends the group at
        /// once. Checking only enables the button, and the group is sent later by
        /// crystalButton_GetRidOfTheBadPoints_Click.
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            //设置坏点参数
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            byte[] packetData = _extendProperty.GetSpecialGroupBytes();
            if (!checkBox_EnableToRemoveBadPoints.Checked && packetData != null)
            {
                SendRegDataToHW(0x1B000000, packetData, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// Checks an edited register cell. Base-16 Convert.ToInt32 accepts up to eight hex digits.
        /// Values of 0x80000000 and above come out negative, and "10000" gives 65536, so both fail
        /// the range test. Text that does not parse, or an empty cell whose Value is null, throws
        /// and is caught. Each rejected cell is set to "0000" and a format error is shown. Accepted
        /// text stays as typed, for example "1a".
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strContent = string.Empty;
            int rowIdx = e.RowIndex;
            int colIdx = e.ColumnIndex;
            // The error text is looked up before parsing, because both the range check and the
            // catch block show it.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strContent))
            {
                strContent = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                int num = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIdx].Cells[colIdx].Value.ToString(), 16);
                if (num < 0 || num > 65535)
                {
                    this.dataGridView_RegistorList.Rows[rowIdx].Cells[colIdx].Value = 0.ToString("X4");

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                this.dataGridView_RegistorList.Rows[rowIdx].Cells[colIdx].Value = 0.ToString("X4");

                CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// After confirmation, the working copy is refreshed from the scan board and reset to the
        /// chip defaults, and the scan board's timing values are copied in. The visible panel then
        /// decides IsAdvancedMode and which view is redrawn. Nothing is sent until the user presses
        /// Send.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (dr == DialogResult.OK)
            {
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
                _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
                _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
                _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
                _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;

                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// Ignored during Load. It stores the red fine-tuning flag, then pushes the stored red
        /// first-line compensation value back into its numeric control.
        /// </summary>
        private void checkBox_RFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !_isInitial)
            {
                _extendProperty.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = checkBox_RFineTuning.Checked;
                SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Same as the red handler, for the green channel.
        /// </summary>
        private void checkBox_GFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !_isInitial)
            {
                _extendProperty.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = checkBox_GFineTuning.Checked;
                SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Same as the red handler, for the blue channel.
        /// </summary>
        private void checkBox_BFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !_isInitial)
            {
                _extendProperty.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = checkBox_BFineTuning.Checked;
                SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Stores the red first-line compensation as soon as it changes, so the working copy holds
        /// it even before a save. It is ignored while Load fills the controls.
        /// </summary>
        private void numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !_isInitial)
            {
                _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            }
        }

        /// <summary>
        /// Same as the red handler, for the green channel.
        /// </summary>
        private void numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !_isInitial)
            {
                _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            }
        }

        /// <summary>
        /// Same as the red handler, for the blue channel.
        /// </summary>
        private void numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !_isInitial)
            {
                _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            }
        }

        /// <summary>
        /// Sets the mode button text to the mode not currently shown. When UpDataMode changes
        /// Visible, this handler runs first and UpDataMode's own text assignment then replaces it.
        /// This handler alone decides the text when the panel's visibility changes for other
        /// reasons, such as its parent being shown.
        /// </summary>
        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string tmpStr;
            if (this.panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out tmpStr))
                {
                    tmpStr = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out tmpStr))
                {
                    tmpStr = "高级模式";
                }
            }
            this.crystalButton_Advance.Text = tmpStr;
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components that need disposal. Dispose releases it only when
        /// disposing is true and it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both panels with the same 629×538 size: the ordinary panel at x 6 and the expert
        /// panel at x 641, inside a 1272-wide control that Load later narrows. It also wires the
        /// Load, CellEndEdit, click, CheckedChanged, ValueChanged and VisibleChanged handlers used
        /// above. Designer values such as the NumericUpDown maximums set the ranges that
        /// GetDataFromOrdinary casts to byte.
        /// </summary>
        private void InitializeComponent()
        {
            FontAdjuster fontAdjuster1 = new FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.label_LowAshColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CouplingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.comboBox_BlackScreenEnergySaving = new Nova.Control.ComboBoxWithTooltip();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BFineTuning = new System.Windows.Forms.CheckBox();
            this.checkBox_GFineTuning = new System.Windows.Forms.CheckBox();
            this.checkBox_RFineTuning = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.comboBox_GSlowlyOpen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BSlowlyOpen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RSlowlyOpen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 538);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.checkBox_CouplingEnhancedMode);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.checkBox_BFineTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_GFineTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_RFineTuning);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Oridinary.Controls.Add(this.comboBox_GSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_BSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_RSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 11);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 538);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(11, 177);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(121, 19);
            this.label_LowAshColorCompensation.TabIndex = 280;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(480, 141);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(321, 88);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(121, 18);
            this.checkBox_CouplingEnhancedMode.TabIndex = 210;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // comboBox_BlackScreenEnergySaving
            // 
            this.comboBox_BlackScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySaving.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySaving.Location = new System.Drawing.Point(131, 464);
            this.comboBox_BlackScreenEnergySaving.Name = "comboBox_BlackScreenEnergySaving";
            this.comboBox_BlackScreenEnergySaving.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySaving.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(9, 146);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(126, 19);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(479, 202);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(19, 468);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(153, 142);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(480, 172);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(322, 142);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(153, 173);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(321, 203);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(321, 172);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // checkBox_BFineTuning
            // 
            this.checkBox_BFineTuning.AutoEllipsis = true;
            this.checkBox_BFineTuning.Location = new System.Drawing.Point(563, 116);
            this.checkBox_BFineTuning.Name = "checkBox_BFineTuning";
            this.checkBox_BFineTuning.Size = new System.Drawing.Size(59, 18);
            this.checkBox_BFineTuning.TabIndex = 272;
            this.checkBox_BFineTuning.Text = "微调";
            this.checkBox_BFineTuning.UseVisualStyleBackColor = true;
            this.checkBox_BFineTuning.CheckedChanged += new System.EventHandler(this.checkBox_BFineTuning_CheckedChanged);
            // 
            // checkBox_GFineTuning
            // 
            this.checkBox_GFineTuning.AutoEllipsis = true;
            this.checkBox_GFineTuning.Location = new System.Drawing.Point(405, 114);
            this.checkBox_GFineTuning.Name = "checkBox_GFineTuning";
            this.checkBox_GFineTuning.Size = new System.Drawing.Size(67, 18);
            this.checkBox_GFineTuning.TabIndex = 271;
            this.checkBox_GFineTuning.Text = "微调";
            this.checkBox_GFineTuning.UseVisualStyleBackColor = true;
            this.checkBox_GFineTuning.CheckedChanged += new System.EventHandler(this.checkBox_GFineTuning_CheckedChanged);
            // 
            // checkBox_RFineTuning
            // 
            this.checkBox_RFineTuning.AutoEllipsis = true;
            this.checkBox_RFineTuning.Location = new System.Drawing.Point(233, 116);
            this.checkBox_RFineTuning.Name = "checkBox_RFineTuning";
            this.checkBox_RFineTuning.Size = new System.Drawing.Size(67, 18);
            this.checkBox_RFineTuning.TabIndex = 270;
            this.checkBox_RFineTuning.Text = "微调";
            this.checkBox_RFineTuning.UseVisualStyleBackColor = true;
            this.checkBox_RFineTuning.CheckedChanged += new System.EventHandler(this.checkBox_RFineTuning_CheckedChanged);
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(479, 61);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(321, 61);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(123, 504);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(21, 505);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 25);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // comboBox_GSlowlyOpen
            // 
            this.comboBox_GSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSlowlyOpen.FormattingEnabled = true;
            this.comboBox_GSlowlyOpen.Location = new System.Drawing.Point(321, 260);
            this.comboBox_GSlowlyOpen.Name = "comboBox_GSlowlyOpen";
            this.comboBox_GSlowlyOpen.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GSlowlyOpen.TabIndex = 227;
            // 
            // comboBox_BSlowlyOpen
            // 
            this.comboBox_BSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSlowlyOpen.FormattingEnabled = true;
            this.comboBox_BSlowlyOpen.Location = new System.Drawing.Point(479, 260);
            this.comboBox_BSlowlyOpen.Name = "comboBox_BSlowlyOpen";
            this.comboBox_BSlowlyOpen.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BSlowlyOpen.TabIndex = 226;
            // 
            // comboBox_RSlowlyOpen
            // 
            this.comboBox_RSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSlowlyOpen.FormattingEnabled = true;
            this.comboBox_RSlowlyOpen.Location = new System.Drawing.Point(152, 260);
            this.comboBox_RSlowlyOpen.Name = "comboBox_RSlowlyOpen";
            this.comboBox_RSlowlyOpen.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RSlowlyOpen.TabIndex = 225;
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(321, 287);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(479, 287);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(152, 287);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.Location = new System.Drawing.Point(10, 290);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(118, 19);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压：";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.Location = new System.Drawing.Point(10, 263);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(118, 17);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(234, 234);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(67, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 217;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(402, 233);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(66, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 218;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(565, 232);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(58, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(152, 233);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(321, 231);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(479, 230);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(10, 206);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(118, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(152, 204);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(10, 235);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(153, 61);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 62);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(478, 114);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(479, 34);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(322, 113);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(153, 114);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(153, 87);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 198;
            this.numericUpDown_LowAshUniformity.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(321, 34);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 29, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(331, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(5, 116);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(146, 21);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "低灰第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(489, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.Location = new System.Drawing.Point(8, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 19);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(506, 554);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(19, 558);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(374, 557);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 538);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.panel_Expert_VisibleChanged);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(13, 313);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // UC_FM6565CEExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_FM6565CEExtend";
            this.Size = new System.Drawing.Size(1272, 589);
            this.Load += new System.EventHandler(this.UC_FM6565CEExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Ordinary-view controls come in red, green and blue sets for each setting, except the
        /// shared uniformity, coupling enhanced mode, energy saving and bad-point controls.
        /// </summary>
        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_BSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_RKneeVoltage;
        private System.Windows.Forms.Label label_KneeVoltage;
        private System.Windows.Forms.Label label_SlowlyOpen;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationSecond;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancedMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_BFineTuning;
        private System.Windows.Forms.CheckBox checkBox_GFineTuning;
        private System.Windows.Forms.CheckBox checkBox_RFineTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySaving;
        /// <summary>
        /// Register grid shown in the expert panel, docked to fill it. InitRegistorList builds its
        /// columns and rows at Load.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Gain sub-control inside the ordinary panel. InitCurrentGain, UpdateOrdinaryUI and
        /// GetDataFromOrdinary use it to move the three channel gains in and out.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;

        #endregion

    }
}
