/*
 * Provides the extended settings page for one LED driver chip type. It edits a single working copy
 * of the chip property, either through per-colour controls in an ordinary panel or through a grid
 * of raw hex register values in an expert panel. Switching panels, saving or sending first reads
 * the visible panel back into that copy, so the two views stay in step. Saving also copies a few
 * scan-board values into the copy and may record it as the auto refresh-rate parameter for the
 * current field rate. Sending writes the copy's group bytes to hardware, and a completion callback
 * shows the result and drives the two-step bad-point removal.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Control;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.ChipDataClass;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using Nova.Message.Common;
    using Nova.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Exported to the composition container under the base type, so the host can discover this
    /// page among other chip extension pages without referencing the class directly.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_FM6373CExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// True only between a mode-button click and the following UpDataMode call; it tells
        /// UpDataMode to read the panel being left back into the property before showing the other
        /// one, which the initial call from Load must not do.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Items for the three dynamic energy-saving combo boxes; a combo index of 0 or 1 is stored
        /// directly as the chip value, so the order of the two entries must not change.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = { "效果优先", "节能优先" };
        /// <summary>
        /// Items for the three inflection-point combo boxes; each index selects the matching entry
        /// of _strCurrentOutputRange.
        /// </summary>
        private string[] _strCurrentInflectionPointRange = { "0.35V", "0.5V" };
        /// <summary>
        /// Output range text shown for each inflection-point index, e.g. index 1 shows
        /// "0.5mA-25mA"; it must have as many entries as _strCurrentInflectionPointRange.
        /// </summary>
        private string[] _strCurrentOutputRange = { "0.5mA-18mA", "0.5mA-25mA" };
        /// <summary>
        /// Column headers for the register grid in column order (index, red, green, blue);
        /// Translate may replace them before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Working copy that all panels read from and write to; it is always a clone, so edits do
        /// not reach the object passed in until ScanBdProp is read.
        /// </summary>
        private ChipFM6373CRGBVExtendProperty _chipExtendProperty;
        /// <summary>
        /// SubField captured when ScanBdProp is assigned; ResetScanBdPropData writes it back so
        /// that loading defaults cannot change it.
        /// </summary>
        private byte _subfiles;

        private IContainer components = null;
        private Nova.Control.ComboBoxWithTooltip comboBox_DynamicEnergySavingR;
        private Nova.Control.ComboBoxWithTooltip comboBox_DynamicEnergySavingG;
        private Nova.Control.ComboBoxWithTooltip comboBox_DynamicEnergySavingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_ConstantCurrentInflectionPointR;
        private Nova.Control.ComboBoxWithTooltip comboBox_ConstantCurrentInflectionPointG;
        private Nova.Control.ComboBoxWithTooltip comboBox_ConstantCurrentInflectionPointB;
        private CrystalButton crystalButton_DefalutValue;
        private DataGridView dataGridView_RegistorList;
        private Label label_ConstantCurrentInflectionPoint;
        private Label label_CouplingOptimizationGrade;
        private Label label_CouplingStrengthAdjust;
        private Label label_DarkBlockCouplingOptimization;
        private Label label_OpenSpeed;
        private Label label_PrechargeTimes;
        private Label label_PrechargeVoltag;
        private Label label_QuickTurnOff;
        private Label label_ShadowEliminationLevel1;
        private Label label_ShadowEliminationTime;
        private Label label_DynamicEnergySaving;
        private Label label_currentRange;
        private Label lable_LowGreyPittingOptimization;

        /// <summary>
        /// Declared and created as a Label, so it only shows a caption and holds no checked state.
        /// </summary>
        private Label checkBox_LowGrayOptimization;

        private CrystalButton crystalButton_Advance;
        private CrystalButton crystalButton_GetRidOfTheBadPoints;
        private CrystalButton crystalButton_Send;
        private CheckBox checkBox_BEnableCouplingToAdjust;
        private CheckBox checkBox_CouplingEnhancedMode;
        private CheckBox checkBox_GEnableCouplingToAdjust;
        private CheckBox checkBox_LowAshColorB;
        private CheckBox checkBox_LowAshColorG;
        private CheckBox checkBox_LowAshColorR;
        private CheckBox checkBox_OpenTest;
        private CheckBox checkBox_REnableCouplingToAdjust;
        private CheckBox checkBoxn_BUnderGhost;
        private CheckBox checkBoxn_GUnderGhost;
        private CheckBox checkBoxn_RUnderGhost;
        private Label label_BlueReg;
        private Label label_CouplingStrengthen;
        private Label label_GreenReg;
        private Label label_RedReg;
        private Label lb_LowGrayDisplayEnhance;
        private NumericUpDown numericUpDown_DarkBlockCouplingOptimizationB;
        private NumericUpDown numericUpDown_DarkBlockCouplingOptimizationG;
        private NumericUpDown numericUpDown_BShadowEliminationTime;
        private NumericUpDown numericUpDown_GShadowEliminationTime;
        private NumericUpDown numericUpDown_CouplingOptimizationGradeB;
        private NumericUpDown numericUpDown_CouplingOptimizationGradeG;
        private NumericUpDown numericUpDown_CouplingStrengthAdjustB;
        private NumericUpDown numericUpDown_CouplingStrengthAdjustG;
        private NumericUpDown numericUpDown_BShadowEliminationLevel;
        private NumericUpDown numericUpDown_DarkBlockCouplingOptimizationR;
        private NumericUpDown numericUpDown_OpenSpeedB;
        private NumericUpDown numericUpDown_OpenSpeedG;
        private NumericUpDown numericUpDown_OpenSpeedR;
        private NumericUpDown numericUpDown_CouplingOptimizationGradeR;
        private NumericUpDown numericUpDown_CouplingStrengthAdjustR;
        private NumericUpDown numericUpDown_LowGrayDisplayEnhanceB;
        private NumericUpDown numericUpDown_RShadowEliminationTime;
        private NumericUpDown numericUpDown_LowGrayDisplayEnhanceG;
        private NumericUpDown numericUpDown_LowGrayDisplayEnhanceR;
        private NumericUpDown numericUpDown_GShadowEliminationLevel;
        private NumericUpDown numericUpDown_RShadowEliminationLevel;
        private NumericUpDown numericUpDown_LowGreyPittingOptimization;
        private NumericUpDown numericUpDown_PrechargeVoltagB;
        private NumericUpDown numericUpDown_PrechargeVoltagG;
        private NumericUpDown numericUpDown_PrechargeVoltagR;
        private NumericUpDown numericUpDown_PreChargeTimeB;
        private NumericUpDown numericUpDown_PreChargeTimeG;
        private NumericUpDown numericUpDown_PreChargeTimeR;
        private NumericUpDown numericUpDown_QuickTurnOffB;
        private NumericUpDown numericUpDown_QuickTurnOffR;
        private NumericUpDown numericUpDown_QuickTurnOffG;
        private TextBox textBox_currentRangeR;
        private TextBox textBox_currentRangeG;
        private TextBox textBox_currentRangeB;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private ContextMenuStrip contextMenuStrip1;
        private Panel panel_Oridinary;
        private Panel panel_Expert;

        /// <summary>
        /// Scan-board settings passed in by the host; its ChipPropey is refreshed from the working
        /// copy each time ScanBdProp is read.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the current edits into the chip property held by the scan-board object,
                // so the caller receives the edited values and not the ones originally assigned.
                _chipExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipFM6373CRGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of this exact type is cloned; any other value still
                // replaces _scanBdProp below but leaves the working copy and _subfiles as they
                // were.
                if (value.ChipPropey is ChipFM6373CRGBVExtendProperty)
                {
                    ChipFM6373CRGBVExtendProperty tempProp = value.ChipPropey as ChipFM6373CRGBVExtendProperty;
                    // Cloning keeps later edits on this page out of the caller's object until the
                    // getter copies them back.
                    _chipExtendProperty = tempProp.Clone() as ChipFM6373CRGBVExtendProperty;
                    _subfiles = _chipExtendProperty.SubField;
                }
                _scanBdProp = value;
            }
        }

        public override ChipBaseExtendPropey ChipExtendProperty
        {
            get
            {
                // A clone is returned so callers cannot change the working copy behind the
                // controls.
                return _chipExtendProperty.Clone() as ChipFM6373CRGBVExtendProperty;
            }
            set
            {
                // Values of any other chip property type are ignored without error.
                if (value is ChipFM6373CRGBVExtendProperty)
                {
                    _chipExtendProperty = (value as ChipFM6373CRGBVExtendProperty).Clone() as ChipFM6373CRGBVExtendProperty;
                }
            }
        }

        public UC_FM6373CExtend()
        {
            // The chip type is set before the controls are built; the number is passed as given.
            ChipType = new ChipType(406, false);
            this.InitializeComponent();
        }

        /// <summary>
        /// Load order matters: texts are translated before the grid and combo boxes read them, and
        /// the combo boxes are filled before UpDataMode may set their SelectedIndex from the
        /// property.
        /// </summary>
        private void UC_FM6373CExtend_Load(object sender, EventArgs e)
        {
            Translate();
            InitCurrentGain(_chipExtendProperty);
            InitRegistorList();
            IntialComBoxControl();
            UpDataMode(_chipExtendProperty.IsAdvancedMode);
            // Runs after the panel has been filled, so a grade above the new maximum is pulled
            // down to it by NumericUpDown, which constrains Value whenever Maximum is lowered.
            this.UpdateCouplingOptimizationGradeMax();
            // The designer places the expert panel beside the ordinary one; moving it onto the
            // same spot and narrowing the control to 635 pixels means only one panel area is ever
            // shown.
            panel_Expert.Location = panel_Oridinary.Location;
            this.Size = new System.Drawing.Size(635, this.Size.Height);
        }

        /// <summary>
        /// Limits each colour's coupling optimization grade to the chip's SubField, e.g. a SubField
        /// of 8 allows 0 to 8 in place of the designer maximum of 255.
        /// </summary>
        private void UpdateCouplingOptimizationGradeMax()
        {
            byte field = _chipExtendProperty.SubField;
            numericUpDown_CouplingOptimizationGradeR.Maximum = field;
            numericUpDown_CouplingOptimizationGradeG.Maximum = field;
            numericUpDown_CouplingOptimizationGradeB.Maximum = field;
        }
        
        /// <summary>
        /// Each entry keeps its built-in text when the table is missing or lacks the key, since the
        /// current string is passed as the fallback.
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                _strRegistor[0] = this.GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = this.GetLangControlText(this.LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = this.GetLangControlText(this.LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = this.GetLangControlText(this.LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = this.GetLangControlText(this.LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = this.GetLangControlText(this.LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[1]);
            }
        }

        /// <summary>
        /// Load passes the working copy itself, so the null check guards the field read on the next
        /// lines.
        /// </summary>
        private void InitCurrentGain(ChipFM6373CRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }
            // The step information is set before the gains, so the gain control can interpret the
            // three values with it.
            this.uC_ChipCurrentGain1.GainStepInfo = _chipExtendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_chipExtendProperty.RedGain, _chipExtendProperty.GreenGain, _chipExtendProperty.BlueGain);
        }

        /// <summary>
        /// Clearing first keeps the lists at exactly two items each, which the SelectedIndex values
        /// stored in the property rely on.
        /// </summary>
        private void IntialComBoxControl()
        {
            comboBox_DynamicEnergySavingR.Items.Clear();
            comboBox_DynamicEnergySavingG.Items.Clear();
            comboBox_DynamicEnergySavingB.Items.Clear();
            comboBox_DynamicEnergySavingR.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_DynamicEnergySavingR.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_DynamicEnergySavingG.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_DynamicEnergySavingG.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_DynamicEnergySavingB.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_DynamicEnergySavingB.Items.Add(_strBlackScreenEnergySaving[1]);

            comboBox_ConstantCurrentInflectionPointR.Items.Clear();
            comboBox_ConstantCurrentInflectionPointG.Items.Clear();
            comboBox_ConstantCurrentInflectionPointB.Items.Clear();
            comboBox_ConstantCurrentInflectionPointR.Items.Add(_strCurrentInflectionPointRange[0]);
            comboBox_ConstantCurrentInflectionPointR.Items.Add(_strCurrentInflectionPointRange[1]);
            comboBox_ConstantCurrentInflectionPointG.Items.Add(_strCurrentInflectionPointRange[0]);
            comboBox_ConstantCurrentInflectionPointG.Items.Add(_strCurrentInflectionPointRange[1]);
            comboBox_ConstantCurrentInflectionPointB.Items.Add(_strCurrentInflectionPointRange[0]);
            comboBox_ConstantCurrentInflectionPointB.Items.Add(_strCurrentInflectionPointRange[1]);
        }

        /// <summary>
        /// Rebuilds the expert grid: four read-only, unsortable columns of equal width, then one
        /// row per register showing the red, green and blue values as four-digit hex.
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left after the row headers into four columns, less 5 pixels each;
            // e.g. a 629-pixel grid with 45-pixel headers gives (584 / 4) - 5 = 141.
            int nWidth = ((this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4) - 5;

            this.dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nWidth;
            this.dataGridView_RegistorList.Columns.Add(column);

            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int nIndex = 0;
            // Shows REG_LENGTH - 1 rows, e.g. REG_LENGTH 10 gives rows numbered 1 to 9 for
            // RegValue[0] to RegValue[8]; UpdateRegUIControl assumes these rows already exist.
            for (int i = 0; i < _chipExtendProperty.REG_LENGTH - 1; i++)
            {
                DataGridViewRow curRow = new DataGridViewRow();
                curRow.Height = 30;
                nIndex = this.dataGridView_RegistorList.Rows.Add(curRow);
                // The first column shows a 1-based number while RegValue is 0-based.
                this.dataGridView_RegistorList.Rows[nIndex].Cells[0].Value = (i + 1).ToString();
                // X4 pads to four upper-case hex digits, e.g. 26 shows as "001A";
                // GetDataFromAdvaced parses this format back.
                this.dataGridView_RegistorList.Rows[nIndex].Cells[1].Value = _chipExtendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[nIndex].Cells[2].Value = _chipExtendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[nIndex].Cells[3].Value = _chipExtendProperty.BlueProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[nIndex].Cells[0].ReadOnly = true;
                // Column 0 stays read-only while the three colour cells in each row are made
                // editable again, since the cell setting overrides the column's ReadOnly.
                this.dataGridView_RegistorList.Rows[nIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[nIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[nIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// Refreshes the values in rows already built by InitRegistorList without rebuilding the
        /// columns, so the row count must still match REG_LENGTH - 1.
        /// </summary>
        private void UpdateRegUIControl()
        {
            for (int i = 0; i < _chipExtendProperty.REG_LENGTH - 1; i++)
            {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = _chipExtendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = _chipExtendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = _chipExtendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// Copies every ordinary setting from the working copy into the controls; it does nothing
        /// when the property or any of its colour parts is missing.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (this._chipExtendProperty == null||this._chipExtendProperty.RedProperty==null||this._chipExtendProperty.GreenProperty==null||this._chipExtendProperty.BlueProperty==null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, this._chipExtendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, this._chipExtendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, this._chipExtendProperty.BlueProperty.ShadowEliminationLevel);

            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, this._chipExtendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, this._chipExtendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, this._chipExtendProperty.BlueProperty.ShadowEliminationTime);

            // The pitting optimization is one value for the whole chip, unlike the per-colour
            // settings around it.
            SetNumericUpDownControlValue(numericUpDown_LowGreyPittingOptimization, this._chipExtendProperty.LowGreyPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_PrechargeVoltagR, this._chipExtendProperty.RedProperty.PrechargeVoltag);
            SetNumericUpDownControlValue(numericUpDown_PrechargeVoltagG, this._chipExtendProperty.GreenProperty.PrechargeVoltag);
            SetNumericUpDownControlValue(numericUpDown_PrechargeVoltagB, this._chipExtendProperty.BlueProperty.PrechargeVoltag);

            SetNumericUpDownControlValue(numericUpDown_PreChargeTimeR, this._chipExtendProperty.RedProperty.PreChargeTime);
            SetNumericUpDownControlValue(numericUpDown_PreChargeTimeG, this._chipExtendProperty.GreenProperty.PreChargeTime);
            SetNumericUpDownControlValue(numericUpDown_PreChargeTimeB, this._chipExtendProperty.BlueProperty.PreChargeTime);

            SetNumericUpDownControlValue(numericUpDown_LowGrayDisplayEnhanceR, this._chipExtendProperty.RedProperty.LowGrayDisplayEnhance);
            SetNumericUpDownControlValue(numericUpDown_LowGrayDisplayEnhanceG, this._chipExtendProperty.GreenProperty.LowGrayDisplayEnhance);
            SetNumericUpDownControlValue(numericUpDown_LowGrayDisplayEnhanceB, this._chipExtendProperty.BlueProperty.LowGrayDisplayEnhance);

            checkBox_LowAshColorR.Checked = this._chipExtendProperty.RedProperty.LowGrayDisplayEnhanceCheckbox;
            checkBox_LowAshColorG.Checked = this._chipExtendProperty.GreenProperty.LowGrayDisplayEnhanceCheckbox;
            checkBox_LowAshColorB.Checked = this._chipExtendProperty.BlueProperty.LowGrayDisplayEnhanceCheckbox;

            checkBox_CouplingEnhancedMode.Checked = this._chipExtendProperty.CouplingEnhancedMode;

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationGradeR, this._chipExtendProperty.RedProperty.CouplingOptimizationGrade);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationGradeG, this._chipExtendProperty.GreenProperty.CouplingOptimizationGrade);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationGradeB, this._chipExtendProperty.BlueProperty.CouplingOptimizationGrade);

            SetNumericUpDownControlValue(numericUpDown_CouplingStrengthAdjustR, this._chipExtendProperty.RedProperty.CouplingStrengthAdjust);
            SetNumericUpDownControlValue(numericUpDown_CouplingStrengthAdjustG, this._chipExtendProperty.GreenProperty.CouplingStrengthAdjust);
            SetNumericUpDownControlValue(numericUpDown_CouplingStrengthAdjustB, this._chipExtendProperty.BlueProperty.CouplingStrengthAdjust);

            checkBox_REnableCouplingToAdjust.Checked = this._chipExtendProperty.RedProperty.EnableCouplingToAdjust;
            checkBox_GEnableCouplingToAdjust.Checked = this._chipExtendProperty.GreenProperty.EnableCouplingToAdjust;
            checkBox_BEnableCouplingToAdjust.Checked = this._chipExtendProperty.BlueProperty.EnableCouplingToAdjust;

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCouplingOptimizationR, this._chipExtendProperty.RedProperty.DarkBlockCouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCouplingOptimizationG, this._chipExtendProperty.GreenProperty.DarkBlockCouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCouplingOptimizationB, this._chipExtendProperty.BlueProperty.DarkBlockCouplingOptimization);

            SetNumericUpDownControlValue(numericUpDown_OpenSpeedR, this._chipExtendProperty.RedProperty.OpenSpeed);
            SetNumericUpDownControlValue(numericUpDown_OpenSpeedG, this._chipExtendProperty.GreenProperty.OpenSpeed);
            SetNumericUpDownControlValue(numericUpDown_OpenSpeedB, this._chipExtendProperty.BlueProperty.OpenSpeed);

            SetNumericUpDownControlValue(numericUpDown_QuickTurnOffR, this._chipExtendProperty.RedProperty.QuickTurnOff);
            SetNumericUpDownControlValue(numericUpDown_QuickTurnOffG, this._chipExtendProperty.GreenProperty.QuickTurnOff);
            SetNumericUpDownControlValue(numericUpDown_QuickTurnOffB, this._chipExtendProperty.BlueProperty.QuickTurnOff);

            checkBoxn_RUnderGhost.Checked = this._chipExtendProperty.RedProperty.UnderGhost;
            checkBoxn_GUnderGhost.Checked = this._chipExtendProperty.GreenProperty.UnderGhost;
            checkBoxn_BUnderGhost.Checked = this._chipExtendProperty.BlueProperty.UnderGhost;
            // The stored index must be 0 or 1, the two items added by IntialComBoxControl; setting
            // SelectedIndex also raises SelectedIndexChanged, which updates the matching range
            // text.
            comboBox_ConstantCurrentInflectionPointR.SelectedIndex = this._chipExtendProperty.RedProperty.ConstantCurrentInflectionPoint;
            comboBox_ConstantCurrentInflectionPointG.SelectedIndex = this._chipExtendProperty.GreenProperty.ConstantCurrentInflectionPoint;
            comboBox_ConstantCurrentInflectionPointB.SelectedIndex = this._chipExtendProperty.BlueProperty.ConstantCurrentInflectionPoint;

            // Called explicitly as well, so the range text is correct even when the index did not
            // change and no event was raised.
            UpdateCurrentROutputRange();
            UpdateCurrentGOutputRange();
            UpdateCurrentBOutputRange();

            comboBox_DynamicEnergySavingR.SelectedIndex = this._chipExtendProperty.RedProperty.DynamicEnergySaving;
            comboBox_DynamicEnergySavingG.SelectedIndex = this._chipExtendProperty.GreenProperty.DynamicEnergySaving;
            comboBox_DynamicEnergySavingB.SelectedIndex = this._chipExtendProperty.BlueProperty.DynamicEnergySaving;

            // Only the red part's flag drives the shared checkbox; GetDataFromOrdinary writes the
            // one checkbox back to all three colours.
            checkBox_OpenTest.Checked = this._chipExtendProperty.RedProperty.EnableToRemoveBadPoints;
            // The removal button is usable only while the test box is checked.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_OpenTest.Checked;

            this.uC_ChipCurrentGain1.SetCurrentGain(_chipExtendProperty.RedGain, _chipExtendProperty.GreenGain, _chipExtendProperty.BlueGain);
        }

        /// <summary>
        /// Shows the expert panel when enable is true and the ordinary panel otherwise; after a
        /// button click it first reads the panel being left into the property, then fills the panel
        /// being shown, so edits carry across.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string sTempText;

            if (enable)
            {
                // Changing Visible can raise panel_Expert_VisibleChanged, which sets the button
                // text from another key; the assignment below is what finally stays.
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out sTempText))
                {
                    sTempText = "普通模式";
                }
                this.crystalButton_Advance.Text = sTempText;
                if (this._isClick)
                {
                    // Reading the ordinary controls before UpdateRegUIControl is what lets
                    // ordinary-panel edits appear as register values in the grid.
                    GetDataFromOrdinary();
                    this._isClick = false;
                }
                this.UpdateRegUIControl();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out sTempText))
                {
                    sTempText = "高级模式";
                }
                this.crystalButton_Advance.Text = sTempText;
                if (this._isClick)
                {
                    // Reading the grid before UpdateOrdinaryUI is what lets hand-edited register
                    // values appear in the ordinary controls.
                    GetDataFromAdvaced();
                    this._isClick = false;
                }
                this.UpdateOrdinaryUI();
            }
            // Recorded last, so SaveDataParam and the mode button read the mode that is now on
            // screen.
            this._chipExtendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Stores the working copy as the parameter for the sender's current field rate, but only
        /// when the scan board has a non-empty refresh-rate list, a property exists, and
        /// IsConfigAutoAdjustRefreshRateParam is false.
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            if (_scanBdProp != null && _scanBdProp.ChipAutoAdjustRefreshRateParam != null &&
                _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null &&
                _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0 &&
                this._chipExtendProperty != null && (!this.IsConfigAutoAdjustRefreshRateParam))
            {
                // The sender's field rate is converted to the refresh-rate type that
                // SetAutoAdjustRefreshRateParam uses to pick the entry.
                AutoAdjustFreqType nfreType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)base.SenderProperty.FieldRate);
                _scanBdProp.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(
                    new SingleRefreshRateParam()
                    {
                        AutoAdjustFreqType = nfreType,
                        IsConfigCurrentField = true,
                        RefreshRateParam = this._chipExtendProperty
                    });
            }
        }

        /// <summary>
        /// Shows the output range for the red inflection point; with no selection (-1) it falls
        /// back to index 0, e.g. index -1 shows "0.5mA-25mA"'s neighbour "0.5mA-18mA".
        /// </summary>
        private void UpdateCurrentROutputRange()
        {
            int tempIndex = this.comboBox_ConstantCurrentInflectionPointR.SelectedIndex;
            tempIndex = tempIndex == -1 ? 0 : tempIndex;
            this.textBox_currentRangeR.Text = this._strCurrentOutputRange[tempIndex];
        }

        /// <summary>
        /// Same mapping as the red version, for green.
        /// </summary>
        private void UpdateCurrentGOutputRange()
        {
            int tempIndex = this.comboBox_ConstantCurrentInflectionPointG.SelectedIndex;
            tempIndex = tempIndex == -1 ? 0 : tempIndex;
            this.textBox_currentRangeG.Text = this._strCurrentOutputRange[tempIndex];
        }

        /// <summary>
        /// Same mapping as the red version, for blue.
        /// </summary>
        private void UpdateCurrentBOutputRange()
        {
            int tempIndex = this.comboBox_ConstantCurrentInflectionPointB.SelectedIndex;
            tempIndex = tempIndex == -1 ? 0 : tempIndex;
            this.textBox_currentRangeB.Text = this._strCurrentOutputRange[tempIndex];
        }

        /// <summary>
        /// Parses every grid row's three hex cells into RegValue for red, green and blue, e.g.
        /// "001A" becomes 26; CellEndEdit keeps each edited cell a valid 16-bit hex string.
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Row i maps to RegValue[i], the same mapping used by InitRegistorList.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow currow = dataGridView_RegistorList.Rows[i];
                this._chipExtendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(currow.Cells[1].Value.ToString(), 16);
                this._chipExtendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(currow.Cells[2].Value.ToString(), 16);
                this._chipExtendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(currow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Writes every ordinary-panel control back into the working copy, the reverse of
        /// UpdateOrdinaryUI; it does nothing when the property or any colour part is missing.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            if (this._chipExtendProperty == null || this._chipExtendProperty.RedProperty == null || this._chipExtendProperty.GreenProperty == null || this._chipExtendProperty.BlueProperty == null)
            {
                return;
            }

            // The decimal control values are cast to byte; the designer maxima, 255 at most, keep
            // them within a byte.
            this._chipExtendProperty.RedProperty.ShadowEliminationLevel = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
            this._chipExtendProperty.GreenProperty.ShadowEliminationLevel = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
            this._chipExtendProperty.BlueProperty.ShadowEliminationLevel = (byte)this.numericUpDown_BShadowEliminationLevel.Value;

            this._chipExtendProperty.RedProperty.ShadowEliminationTime = (byte)this.numericUpDown_RShadowEliminationTime.Value;
            this._chipExtendProperty.GreenProperty.ShadowEliminationTime = (byte)this.numericUpDown_GShadowEliminationTime.Value;
            this._chipExtendProperty.BlueProperty.ShadowEliminationTime = (byte)this.numericUpDown_BShadowEliminationTime.Value;

            this._chipExtendProperty.LowGreyPittingOptimization = (byte)this.numericUpDown_LowGreyPittingOptimization.Value;
            this._chipExtendProperty.RedProperty.PrechargeVoltag = (byte)this.numericUpDown_PrechargeVoltagR.Value;
            this._chipExtendProperty.GreenProperty.PrechargeVoltag = (byte)this.numericUpDown_PrechargeVoltagG.Value;
            this._chipExtendProperty.BlueProperty.PrechargeVoltag = (byte)this.numericUpDown_PrechargeVoltagB.Value;

            this._chipExtendProperty.RedProperty.PreChargeTime = (byte)this.numericUpDown_PreChargeTimeR.Value;
            this._chipExtendProperty.GreenProperty.PreChargeTime = (byte)this.numericUpDown_PreChargeTimeG.Value;
            this._chipExtendProperty.BlueProperty.PreChargeTime = (byte)this.numericUpDown_PreChargeTimeB.Value;

            this._chipExtendProperty.RedProperty.LowGrayDisplayEnhance = (byte)this.numericUpDown_LowGrayDisplayEnhanceR.Value;
            this._chipExtendProperty.GreenProperty.LowGrayDisplayEnhance = (byte)this.numericUpDown_LowGrayDisplayEnhanceG.Value;
            this._chipExtendProperty.BlueProperty.LowGrayDisplayEnhance = (byte)this.numericUpDown_LowGrayDisplayEnhanceB.Value;

            this._chipExtendProperty.RedProperty.LowGrayDisplayEnhanceCheckbox = checkBox_LowAshColorR.Checked;
            this._chipExtendProperty.GreenProperty.LowGrayDisplayEnhanceCheckbox = checkBox_LowAshColorG.Checked;
            this._chipExtendProperty.BlueProperty.LowGrayDisplayEnhanceCheckbox = checkBox_LowAshColorB.Checked;

            this._chipExtendProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;

            this._chipExtendProperty.RedProperty.CouplingOptimizationGrade = (byte)this.numericUpDown_CouplingOptimizationGradeR.Value;
            this._chipExtendProperty.GreenProperty.CouplingOptimizationGrade = (byte)this.numericUpDown_CouplingOptimizationGradeG.Value;
            this._chipExtendProperty.BlueProperty.CouplingOptimizationGrade = (byte)this.numericUpDown_CouplingOptimizationGradeB.Value;

            this._chipExtendProperty.RedProperty.CouplingStrengthAdjust = (byte)this.numericUpDown_CouplingStrengthAdjustR.Value;
            this._chipExtendProperty.GreenProperty.CouplingStrengthAdjust = (byte)this.numericUpDown_CouplingStrengthAdjustG.Value;
            this._chipExtendProperty.BlueProperty.CouplingStrengthAdjust = (byte)this.numericUpDown_CouplingStrengthAdjustB.Value;

            this._chipExtendProperty.RedProperty.EnableCouplingToAdjust = this.checkBox_REnableCouplingToAdjust.Checked;
            this._chipExtendProperty.GreenProperty.EnableCouplingToAdjust = this.checkBox_GEnableCouplingToAdjust.Checked;
            this._chipExtendProperty.BlueProperty.EnableCouplingToAdjust = this.checkBox_BEnableCouplingToAdjust.Checked;

            this._chipExtendProperty.RedProperty.DarkBlockCouplingOptimization = (byte)this.numericUpDown_DarkBlockCouplingOptimizationR.Value;
            this._chipExtendProperty.GreenProperty.DarkBlockCouplingOptimization = (byte)this.numericUpDown_DarkBlockCouplingOptimizationG.Value;
            this._chipExtendProperty.BlueProperty.DarkBlockCouplingOptimization = (byte)this.numericUpDown_DarkBlockCouplingOptimizationB.Value;

            this._chipExtendProperty.RedProperty.OpenSpeed = (byte)this.numericUpDown_OpenSpeedR.Value;
            this._chipExtendProperty.GreenProperty.OpenSpeed = (byte)this.numericUpDown_OpenSpeedG.Value;
            this._chipExtendProperty.BlueProperty.OpenSpeed = (byte)this.numericUpDown_OpenSpeedB.Value;

            this._chipExtendProperty.RedProperty.QuickTurnOff = (byte)this.numericUpDown_QuickTurnOffR.Value;
            this._chipExtendProperty.GreenProperty.QuickTurnOff = (byte)this.numericUpDown_QuickTurnOffG.Value;
            this._chipExtendProperty.BlueProperty.QuickTurnOff = (byte)this.numericUpDown_QuickTurnOffB.Value;


            this._chipExtendProperty.RedProperty.UnderGhost = this.checkBoxn_RUnderGhost.Checked;
            this._chipExtendProperty.GreenProperty.UnderGhost = this.checkBoxn_GUnderGhost.Checked;
            this._chipExtendProperty.BlueProperty.UnderGhost = this.checkBoxn_BUnderGhost.Checked;
            // Combo indices are stored as raw bytes, 0 or 1 for the two entries.
            this._chipExtendProperty.RedProperty.ConstantCurrentInflectionPoint = (byte)this.comboBox_ConstantCurrentInflectionPointR.SelectedIndex;
            this._chipExtendProperty.GreenProperty.ConstantCurrentInflectionPoint = (byte)this.comboBox_ConstantCurrentInflectionPointG.SelectedIndex;
            this._chipExtendProperty.BlueProperty.ConstantCurrentInflectionPoint = (byte)this.comboBox_ConstantCurrentInflectionPointB.SelectedIndex;

            this._chipExtendProperty.RedProperty.DynamicEnergySaving = (byte)this.comboBox_DynamicEnergySavingR.SelectedIndex;
            this._chipExtendProperty.GreenProperty.DynamicEnergySaving = (byte)this.comboBox_DynamicEnergySavingG.SelectedIndex;
            this._chipExtendProperty.BlueProperty.DynamicEnergySaving = (byte)this.comboBox_DynamicEnergySavingB.SelectedIndex;

            // The single test checkbox sets the removal flag for all three colours together.
            this._chipExtendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_OpenTest.Checked;
            this._chipExtendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_OpenTest.Checked;
            this._chipExtendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_OpenTest.Checked;

            int nRed = 180, nGreen = 180, nBlue = 180;
            // The gain control supplies all three gains through its out parameters.
            this.uC_ChipCurrentGain1.GetCurrentGain(out nRed, out nGreen, out nBlue);
            _chipExtendProperty.RedGain = nRed;
            _chipExtendProperty.GreenGain = nGreen;
            _chipExtendProperty.BlueGain = nBlue;
        }

        /// <summary>
        /// Reads whichever panel is shown into the working copy, then restores the scan-board
        /// derived fields and updates the refresh-rate parameter; SendRegData calls this before
        /// sending.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!this._chipExtendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            ResetScanBdPropData();
            this.UpdateAutoRefreshParam();
        }

        /// <summary>
        /// Copies scan type and the per-VS count from the scan board and restores the saved
        /// SubField, overriding whatever those fields held after editing or loading defaults.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _chipExtendProperty.ScanType = _scanBdProp.StandardLedModuleProp.ScanType;
            // The cast keeps only the low byte, e.g. 300 would become 44.
            _chipExtendProperty.RefNumPerVs = (byte)this._scanBdProp.RefNumPerVs;
            _chipExtendProperty.SubField = _subfiles;
        }

        /// <summary>
        /// The flag must be set before UpDataMode so the panel being left is read into the
        /// property.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            this.UpDataMode(!this._chipExtendProperty.IsAdvancedMode);
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            this.SendRegData();
        }

        /// <summary>
        /// Saves first so the bytes sent reflect the controls; it returns silently when there is no
        /// property, no selected port or no server proxy, and sends nothing when the group bytes
        /// are null.
        /// </summary>
        private void SendRegData()
        {
            if (_chipExtendProperty == null)
            {
                return;
            }
            this.SaveDataParam();
            byte[] data = _chipExtendProperty.GetSpecialGroupBytes();
            if ((string.IsNullOrEmpty(base.SelectedPortName)) || (base.ServerProxy == null))
            {
                return;
            }
            if (data != null)
            {
                // The tag is matched in CompleteRequestSendExtendData to show the send result.
                this.SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// Splits the 32-bit address into high and low 16-bit halves, e.g. 0x1B000000 gives
        /// highAddr 0x1B00 and addr 0x0000, and queues a write whose completion goes to
        /// CompleteRequestSendExtendData with strTag attached.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            ushort highAddr = (ushort)(dataAddr >> 16);
            ushort addr = (ushort)dataAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName, 0xFE, 0xFF, 0x01, 0xFF, 0xFFFF, highAddr, addr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, this.CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Runs on whatever thread completes the request; it re-invokes itself on the UI thread
        /// before touching any control or showing a message.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (base.InvokeRequired)
            {
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                base.Invoke(method, new object[] { sender, e });
            }
            else
            {
                string strWarnInfo = string.Empty;
                // A request counts as successful only when the ack code is 0 and both
                // communication and packaging results are OK.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.OK) && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strWarnInfo))
                        {
                            strWarnInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strWarnInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // A successful enable write continues the removal sequence instead of
                        // showing a message.
                        HandleRemoveBadPoint();
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strWarnInfo))
                        {
                            strWarnInfo = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strWarnInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Re-enables the removal button at the end of the sequence.
                        this.crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    // Any failure, whatever its tag, shows a single error message and leaves the
                    // removal button as it is.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strWarnInfo))
                    {
                        strWarnInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strWarnInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// Second step after an enable write: when the test box is still checked it waits, then
        /// writes the one-byte command tagged so that its completion reports success; when
        /// unchecked it only reports that the function was switched off.
        /// </summary>
        private void HandleRemoveBadPoint()
        {
            if (this.checkBox_OpenTest.Checked)
            {
                CustomTransform.Delay(0xc8, 5);
                this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
            }
            else
            {
                string strMessage;
                if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strMessage))
                {
                    strMessage = "取消去除坏点功能成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// Sends the group bytes tagged RemoveBadPointEn only while the test box is checked; the
        /// completion then continues in HandleRemoveBadPoint.
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(base.SelectedPortName)) || (base.ServerProxy == null))
            {
                return;
            }
            byte[] data = _chipExtendProperty.GetSpecialGroupBytes();
            if ((this.checkBox_OpenTest.Checked) && (data != null))
            {
                this.SendRegDataToHW(0x1B000000, data, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// Keeps the button and all three colour flags in line with the checkbox before building
        /// the bytes, so the bytes carry the new state.
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            this.crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_OpenTest.Checked;
            this._chipExtendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_OpenTest.Checked;
            this._chipExtendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_OpenTest.Checked;
            this._chipExtendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_OpenTest.Checked;

            byte[] data = _chipExtendProperty.GetSpecialGroupBytes();
            // Only unchecking sends here, which leads HandleRemoveBadPoint to show its cancel
            // message; checking waits for the removal button.
            if ((!checkBox_OpenTest.Checked) && (data != null))
            {
                this.SendRegDataToHW(0x1B000000, data, "RemoveBadPointEn");
            }

            this.SetBadPointEnToHW(checkBox_OpenTest.Checked);
        }

        /// <summary>
        /// After confirmation, reloads defaults into the working copy and refreshes whichever panel
        /// is visible, keeping the stored mode equal to the shown panel.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string str = this.GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                // Parameters from the scan board are applied first, presumably so the default
                // registers can depend on them.
                this._chipExtendProperty.UpdateParamer(this._scanBdProp);
                this._chipExtendProperty.SetChipRegisterDefaultValue();
                // Restores scan type, per-VS count and SubField that loading defaults may have
                // changed.
                this.ResetScanBdPropData();
                if (this.panel_Expert.Visible)
                {
                    this._chipExtendProperty.IsAdvancedMode = true;
                    this.UpdateRegUIControl();
                }
                else
                {
                    this._chipExtendProperty.IsAdvancedMode = false;
                    this.UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// Validates an edited register cell as hex in 0 to FFFF, e.g. "10000" (65536) or
        /// "FFFFFFFF" (which base-16 parsing reads as -1) is replaced with "0000" and an error is
        /// shown.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strInfo = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out strInfo))
            {
                strInfo = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                int nDataGridViewValue = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (nDataGridViewValue < 0 || nDataGridViewValue > 65535)
                {
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Sets the mode button text from whether the expert panel is shown, falling back to
        /// built-in text when the key is missing.
        /// </summary>
        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string sTempText;
            if (panel_Expert.Visible == true)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out sTempText))
                {
                    sTempText = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out sTempText))
                {
                    sTempText = "高级模式";
                }
            }

            this.crystalButton_Advance.Text = sTempText;
        }

        /// <summary>
        /// Keeps the red range text in line with the chosen inflection point.
        /// </summary>
        private void comboBox_ConstantCurrentInflectionPointR_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateCurrentROutputRange();
        }

        private void comboBox_ConstantCurrentInflectionPointG_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateCurrentGOutputRange();
        }

        private void comboBox_ConstantCurrentInflectionPointB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateCurrentBOutputRange();
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both 629 by 709 panels, the expert one holding the register grid, and wires the
        /// events; Load later stacks the panels and narrows the control.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster = new Nova.Drawing.FontAdjuster();
            this.components = new System.ComponentModel.Container();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.comboBox_ConstantCurrentInflectionPointB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ConstantCurrentInflectionPointG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ConstantCurrentInflectionPointR = new Nova.Control.ComboBoxWithTooltip();
            this.checkBoxn_BUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_GUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_RUnderGhost = new System.Windows.Forms.CheckBox();
            this.comboBox_DynamicEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_DynamicEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_currentRangeB = new System.Windows.Forms.TextBox();
            this.textBox_currentRangeG = new System.Windows.Forms.TextBox();
            this.textBox_currentRangeR = new System.Windows.Forms.TextBox();
            this.label_currentRange = new System.Windows.Forms.Label();
            this.label_QuickTurnOff = new System.Windows.Forms.Label();
            this.numericUpDown_QuickTurnOffB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_QuickTurnOffR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_QuickTurnOffG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreChargeTimeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreChargeTimeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreChargeTimeR = new System.Windows.Forms.NumericUpDown();
            this.label_PrechargeTimes = new System.Windows.Forms.Label();
            this.numericUpDown_PrechargeVoltagB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagR = new System.Windows.Forms.NumericUpDown();
            this.label_PrechargeVoltag = new System.Windows.Forms.Label();
            this.numericUpDown_LowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.lable_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_OpenSpeed = new System.Windows.Forms.Label();
            this.numericUpDown_DarkBlockCouplingOptimizationB = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CouplingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.comboBox_DynamicEnergySavingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_DarkBlockCouplingOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationGradeB = new System.Windows.Forms.NumericUpDown();
            this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_DarkBlockCouplingOptimizationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenSpeedB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCouplingOptimizationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenSpeedR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenSpeedG = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LowAshColorB = new System.Windows.Forms.CheckBox();
            this.checkBox_LowAshColorG = new System.Windows.Forms.CheckBox();
            this.checkBox_LowAshColorR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_OpenTest = new System.Windows.Forms.CheckBox();
            this.label_ConstantCurrentInflectionPoint = new System.Windows.Forms.Label();
            this.checkBox_LowGrayOptimization = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CouplingStrengthAdjustR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingStrengthAdjustG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingStrengthAdjustB = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationGradeR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingStrengthAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayDisplayEnhanceB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayDisplayEnhanceG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayDisplayEnhanceR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.lb_LowGrayDisplayEnhance = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_CouplingStrengthen = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QuickTurnOffB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QuickTurnOffR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QuickTurnOffG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreChargeTimeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreChargeTimeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreChargeTimeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCouplingOptimizationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCouplingOptimizationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenSpeedB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCouplingOptimizationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenSpeedR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenSpeedG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingStrengthAdjustR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingStrengthAdjustG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingStrengthAdjustB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayDisplayEnhanceB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayDisplayEnhanceG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayDisplayEnhanceR)).BeginInit();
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 709);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.Controls.Add(this.comboBox_ConstantCurrentInflectionPointB);
            this.panel_Oridinary.Controls.Add(this.comboBox_ConstantCurrentInflectionPointG);
            this.panel_Oridinary.Controls.Add(this.comboBox_ConstantCurrentInflectionPointR);
            this.panel_Oridinary.Controls.Add(this.checkBoxn_BUnderGhost);
            this.panel_Oridinary.Controls.Add(this.checkBoxn_GUnderGhost);
            this.panel_Oridinary.Controls.Add(this.checkBoxn_RUnderGhost);
            this.panel_Oridinary.Controls.Add(this.comboBox_DynamicEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_DynamicEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.textBox_currentRangeB);
            this.panel_Oridinary.Controls.Add(this.textBox_currentRangeG);
            this.panel_Oridinary.Controls.Add(this.textBox_currentRangeR);
            this.panel_Oridinary.Controls.Add(this.label_currentRange);
            this.panel_Oridinary.Controls.Add(this.label_QuickTurnOff);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_QuickTurnOffB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_QuickTurnOffR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_QuickTurnOffG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PreChargeTimeB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PreChargeTimeG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PreChargeTimeR);
            this.panel_Oridinary.Controls.Add(this.label_PrechargeTimes);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PrechargeVoltagB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PrechargeVoltagG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PrechargeVoltagR);
            this.panel_Oridinary.Controls.Add(this.label_PrechargeVoltag);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGreyPittingOptimization);
            this.panel_Oridinary.Controls.Add(this.lable_LowGreyPittingOptimization);
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Oridinary.Controls.Add(this.label_OpenSpeed);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_DarkBlockCouplingOptimizationB);
            this.panel_Oridinary.Controls.Add(this.checkBox_CouplingEnhancedMode);
            this.panel_Oridinary.Controls.Add(this.comboBox_DynamicEnergySavingR);
            this.panel_Oridinary.Controls.Add(this.label_DarkBlockCouplingOptimization);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimizationGradeB);
            this.panel_Oridinary.Controls.Add(this.label_DynamicEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_DarkBlockCouplingOptimizationR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_OpenSpeedB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_DarkBlockCouplingOptimizationG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_OpenSpeedR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimizationGradeG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_OpenSpeedG);
            this.panel_Oridinary.Controls.Add(this.checkBox_LowAshColorB);
            this.panel_Oridinary.Controls.Add(this.checkBox_LowAshColorG);
            this.panel_Oridinary.Controls.Add(this.checkBox_LowAshColorR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_OpenTest);
            this.panel_Oridinary.Controls.Add(this.label_ConstantCurrentInflectionPoint);
            this.panel_Oridinary.Controls.Add(this.checkBox_LowGrayOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingStrengthAdjustR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingStrengthAdjustG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingStrengthAdjustB);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimizationGradeR);
            this.panel_Oridinary.Controls.Add(this.label_CouplingStrengthAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayDisplayEnhanceB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayDisplayEnhanceG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayDisplayEnhanceR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.lb_LowGrayDisplayEnhance);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_CouplingStrengthen);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 8);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 709);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // comboBox_ConstantCurrentInflectionPointB
            // 
            this.comboBox_ConstantCurrentInflectionPointB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConstantCurrentInflectionPointB.FormattingEnabled = true;
            this.comboBox_ConstantCurrentInflectionPointB.Location = new System.Drawing.Point(486, 419);
            this.comboBox_ConstantCurrentInflectionPointB.Name = "comboBox_ConstantCurrentInflectionPointB";
            this.comboBox_ConstantCurrentInflectionPointB.Size = new System.Drawing.Size(81, 20);
            this.comboBox_ConstantCurrentInflectionPointB.TabIndex = 313;
            this.comboBox_ConstantCurrentInflectionPointB.SelectedIndexChanged += new System.EventHandler(this.comboBox_ConstantCurrentInflectionPointB_SelectedIndexChanged);
            // 
            // comboBox_ConstantCurrentInflectionPointG
            // 
            this.comboBox_ConstantCurrentInflectionPointG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConstantCurrentInflectionPointG.FormattingEnabled = true;
            this.comboBox_ConstantCurrentInflectionPointG.Location = new System.Drawing.Point(328, 419);
            this.comboBox_ConstantCurrentInflectionPointG.Name = "comboBox_ConstantCurrentInflectionPointG";
            this.comboBox_ConstantCurrentInflectionPointG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ConstantCurrentInflectionPointG.TabIndex = 312;
            this.comboBox_ConstantCurrentInflectionPointG.SelectedIndexChanged += new System.EventHandler(this.comboBox_ConstantCurrentInflectionPointG_SelectedIndexChanged);
            // 
            // comboBox_ConstantCurrentInflectionPointR
            // 
            this.comboBox_ConstantCurrentInflectionPointR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConstantCurrentInflectionPointR.FormattingEnabled = true;
            this.comboBox_ConstantCurrentInflectionPointR.Location = new System.Drawing.Point(160, 419);
            this.comboBox_ConstantCurrentInflectionPointR.Name = "comboBox_ConstantCurrentInflectionPointR";
            this.comboBox_ConstantCurrentInflectionPointR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ConstantCurrentInflectionPointR.TabIndex = 311;
            this.comboBox_ConstantCurrentInflectionPointR.SelectedIndexChanged += new System.EventHandler(this.comboBox_ConstantCurrentInflectionPointR_SelectedIndexChanged);
            // 
            // checkBoxn_BUnderGhost
            // 
            this.checkBoxn_BUnderGhost.AutoEllipsis = true;
            this.checkBoxn_BUnderGhost.Location = new System.Drawing.Point(486, 388);
            this.checkBoxn_BUnderGhost.Name = "checkBoxn_BUnderGhost";
            this.checkBoxn_BUnderGhost.Size = new System.Drawing.Size(67, 21);
            this.checkBoxn_BUnderGhost.TabIndex = 307;
            this.checkBoxn_BUnderGhost.Text = "启用";
            this.checkBoxn_BUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_GUnderGhost
            // 
            this.checkBoxn_GUnderGhost.AutoEllipsis = true;
            this.checkBoxn_GUnderGhost.Location = new System.Drawing.Point(328, 388);
            this.checkBoxn_GUnderGhost.Name = "checkBoxn_GUnderGhost";
            this.checkBoxn_GUnderGhost.Size = new System.Drawing.Size(67, 21);
            this.checkBoxn_GUnderGhost.TabIndex = 306;
            this.checkBoxn_GUnderGhost.Text = "启用";
            this.checkBoxn_GUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_RUnderGhost
            // 
            this.checkBoxn_RUnderGhost.AutoEllipsis = true;
            this.checkBoxn_RUnderGhost.Location = new System.Drawing.Point(160, 388);
            this.checkBoxn_RUnderGhost.Name = "checkBoxn_RUnderGhost";
            this.checkBoxn_RUnderGhost.Size = new System.Drawing.Size(67, 21);
            this.checkBoxn_RUnderGhost.TabIndex = 305;
            this.checkBoxn_RUnderGhost.Text = "启用";
            this.checkBoxn_RUnderGhost.UseVisualStyleBackColor = true;
            // 
            // comboBox_DynamicEnergySavingB
            // 
            this.comboBox_DynamicEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DynamicEnergySavingB.FormattingEnabled = true;
            this.comboBox_DynamicEnergySavingB.Location = new System.Drawing.Point(486, 488);
            this.comboBox_DynamicEnergySavingB.Name = "comboBox_DynamicEnergySavingB";
            this.comboBox_DynamicEnergySavingB.Size = new System.Drawing.Size(81, 20);
            this.comboBox_DynamicEnergySavingB.TabIndex = 304;
            // 
            // comboBox_DynamicEnergySavingG
            // 
            this.comboBox_DynamicEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DynamicEnergySavingG.FormattingEnabled = true;
            this.comboBox_DynamicEnergySavingG.Location = new System.Drawing.Point(328, 488);
            this.comboBox_DynamicEnergySavingG.Name = "comboBox_DynamicEnergySavingG";
            this.comboBox_DynamicEnergySavingG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_DynamicEnergySavingG.TabIndex = 303;
            // 
            // textBox_currentRangeB
            // 
            this.textBox_currentRangeB.Enabled = false;
            this.textBox_currentRangeB.Location = new System.Drawing.Point(486, 452);
            this.textBox_currentRangeB.Name = "textBox_currentRangeB";
            this.textBox_currentRangeB.Size = new System.Drawing.Size(81, 21);
            this.textBox_currentRangeB.TabIndex = 302;
            // 
            // textBox_currentRangeG
            // 
            this.textBox_currentRangeG.Enabled = false;
            this.textBox_currentRangeG.Location = new System.Drawing.Point(328, 452);
            this.textBox_currentRangeG.Name = "textBox_currentRangeG";
            this.textBox_currentRangeG.Size = new System.Drawing.Size(75, 21);
            this.textBox_currentRangeG.TabIndex = 301;
            // 
            // textBox_currentRangeR
            // 
            this.textBox_currentRangeR.Enabled = false;
            this.textBox_currentRangeR.Location = new System.Drawing.Point(160, 452);
            this.textBox_currentRangeR.Name = "textBox_currentRangeR";
            this.textBox_currentRangeR.Size = new System.Drawing.Size(75, 21);
            this.textBox_currentRangeR.TabIndex = 300;
            // 
            // label_currentRange
            // 
            this.label_currentRange.AllowDrop = true;
            this.label_currentRange.AutoEllipsis = true;
            this.label_currentRange.Location = new System.Drawing.Point(14, 455);
            this.label_currentRange.Name = "label_currentRange";
            this.label_currentRange.Size = new System.Drawing.Size(118, 17);
            this.label_currentRange.TabIndex = 296;
            this.label_currentRange.Text = "输出电流";
            // 
            // label_QuickTurnOff
            // 
            this.label_QuickTurnOff.AutoEllipsis = true;
            this.label_QuickTurnOff.Location = new System.Drawing.Point(14, 355);
            this.label_QuickTurnOff.Name = "label_QuickTurnOff";
            this.label_QuickTurnOff.Size = new System.Drawing.Size(121, 17);
            this.label_QuickTurnOff.TabIndex = 295;
            this.label_QuickTurnOff.Text = "关闭速度";
            // 
            // numericUpDown_QuickTurnOffB
            // 
            this.numericUpDown_QuickTurnOffB.Location = new System.Drawing.Point(486, 350);
            this.numericUpDown_QuickTurnOffB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_QuickTurnOffB.Name = "numericUpDown_QuickTurnOffB";
            this.numericUpDown_QuickTurnOffB.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_QuickTurnOffB.TabIndex = 292;
            this.numericUpDown_QuickTurnOffB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_QuickTurnOffR
            // 
            this.numericUpDown_QuickTurnOffR.Location = new System.Drawing.Point(160, 351);
            this.numericUpDown_QuickTurnOffR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_QuickTurnOffR.Name = "numericUpDown_QuickTurnOffR";
            this.numericUpDown_QuickTurnOffR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_QuickTurnOffR.TabIndex = 294;
            this.numericUpDown_QuickTurnOffR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_QuickTurnOffG
            // 
            this.numericUpDown_QuickTurnOffG.Location = new System.Drawing.Point(328, 350);
            this.numericUpDown_QuickTurnOffG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_QuickTurnOffG.Name = "numericUpDown_QuickTurnOffG";
            this.numericUpDown_QuickTurnOffG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_QuickTurnOffG.TabIndex = 293;
            this.numericUpDown_QuickTurnOffG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_PreChargeTimeB
            // 
            this.numericUpDown_PreChargeTimeB.Location = new System.Drawing.Point(486, 146);
            this.numericUpDown_PreChargeTimeB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PreChargeTimeB.Name = "numericUpDown_PreChargeTimeB";
            this.numericUpDown_PreChargeTimeB.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_PreChargeTimeB.TabIndex = 291;
            this.numericUpDown_PreChargeTimeB.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_PreChargeTimeG
            // 
            this.numericUpDown_PreChargeTimeG.Location = new System.Drawing.Point(328, 146);
            this.numericUpDown_PreChargeTimeG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PreChargeTimeG.Name = "numericUpDown_PreChargeTimeG";
            this.numericUpDown_PreChargeTimeG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_PreChargeTimeG.TabIndex = 290;
            this.numericUpDown_PreChargeTimeG.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_PreChargeTimeR
            // 
            this.numericUpDown_PreChargeTimeR.Location = new System.Drawing.Point(160, 146);
            this.numericUpDown_PreChargeTimeR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PreChargeTimeR.Name = "numericUpDown_PreChargeTimeR";
            this.numericUpDown_PreChargeTimeR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_PreChargeTimeR.TabIndex = 289;
            this.numericUpDown_PreChargeTimeR.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_PrechargeTimes
            // 
            this.label_PrechargeTimes.AutoEllipsis = true;
            this.label_PrechargeTimes.Location = new System.Drawing.Point(14, 147);
            this.label_PrechargeTimes.Name = "label_PrechargeTimes";
            this.label_PrechargeTimes.Size = new System.Drawing.Size(92, 17);
            this.label_PrechargeTimes.TabIndex = 288;
            this.label_PrechargeTimes.Text = "预充时间设定";
            // 
            // numericUpDown_PrechargeVoltagB
            // 
            this.numericUpDown_PrechargeVoltagB.Location = new System.Drawing.Point(486, 116);
            this.numericUpDown_PrechargeVoltagB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PrechargeVoltagB.Name = "numericUpDown_PrechargeVoltagB";
            this.numericUpDown_PrechargeVoltagB.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_PrechargeVoltagB.TabIndex = 287;
            this.numericUpDown_PrechargeVoltagB.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // numericUpDown_PrechargeVoltagG
            // 
            this.numericUpDown_PrechargeVoltagG.Location = new System.Drawing.Point(328, 116);
            this.numericUpDown_PrechargeVoltagG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PrechargeVoltagG.Name = "numericUpDown_PrechargeVoltagG";
            this.numericUpDown_PrechargeVoltagG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_PrechargeVoltagG.TabIndex = 286;
            this.numericUpDown_PrechargeVoltagG.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_PrechargeVoltagR
            // 
            this.numericUpDown_PrechargeVoltagR.Location = new System.Drawing.Point(160, 116);
            this.numericUpDown_PrechargeVoltagR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PrechargeVoltagR.Name = "numericUpDown_PrechargeVoltagR";
            this.numericUpDown_PrechargeVoltagR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_PrechargeVoltagR.TabIndex = 285;
            this.numericUpDown_PrechargeVoltagR.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PrechargeVoltag
            // 
            this.label_PrechargeVoltag.AutoEllipsis = true;
            this.label_PrechargeVoltag.Location = new System.Drawing.Point(14, 117);
            this.label_PrechargeVoltag.Name = "label_PrechargeVoltag";
            this.label_PrechargeVoltag.Size = new System.Drawing.Size(92, 17);
            this.label_PrechargeVoltag.TabIndex = 284;
            this.label_PrechargeVoltag.Text = "预充电压设定";
            // 
            // numericUpDown_LowGreyPittingOptimization
            // 
            this.numericUpDown_LowGreyPittingOptimization.Location = new System.Drawing.Point(160, 85);
            this.numericUpDown_LowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGreyPittingOptimization.Name = "numericUpDown_LowGreyPittingOptimization";
            this.numericUpDown_LowGreyPittingOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGreyPittingOptimization.TabIndex = 283;
            this.numericUpDown_LowGreyPittingOptimization.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lable_LowGreyPittingOptimization
            // 
            this.lable_LowGreyPittingOptimization.AutoEllipsis = true;
            this.lable_LowGreyPittingOptimization.Location = new System.Drawing.Point(14, 89);
            this.lable_LowGreyPittingOptimization.Name = "lable_LowGreyPittingOptimization";
            this.lable_LowGreyPittingOptimization.Size = new System.Drawing.Size(77, 12);
            this.lable_LowGreyPittingOptimization.TabIndex = 282;
            this.lable_LowGreyPittingOptimization.Text = "低灰麻点优化";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 557);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // label_OpenSpeed
            // 
            this.label_OpenSpeed.AutoEllipsis = true;
            this.label_OpenSpeed.Location = new System.Drawing.Point(14, 326);
            this.label_OpenSpeed.Name = "label_OpenSpeed";
            this.label_OpenSpeed.Size = new System.Drawing.Size(121, 17);
            this.label_OpenSpeed.TabIndex = 280;
            this.label_OpenSpeed.Text = "开启速度";
            // 
            // numericUpDown_DarkBlockCouplingOptimizationB
            // 
            this.numericUpDown_DarkBlockCouplingOptimizationB.Location = new System.Drawing.Point(486, 290);
            this.numericUpDown_DarkBlockCouplingOptimizationB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_DarkBlockCouplingOptimizationB.Name = "numericUpDown_DarkBlockCouplingOptimizationB";
            this.numericUpDown_DarkBlockCouplingOptimizationB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_DarkBlockCouplingOptimizationB.TabIndex = 269;
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(160, 207);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(121, 21);
            this.checkBox_CouplingEnhancedMode.TabIndex = 210;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // comboBox_DynamicEnergySavingR
            // 
            this.comboBox_DynamicEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DynamicEnergySavingR.FormattingEnabled = true;
            this.comboBox_DynamicEnergySavingR.Location = new System.Drawing.Point(160, 488);
            this.comboBox_DynamicEnergySavingR.Name = "comboBox_DynamicEnergySavingR";
            this.comboBox_DynamicEnergySavingR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_DynamicEnergySavingR.TabIndex = 276;
            // 
            // label_DarkBlockCouplingOptimization
            // 
            this.label_DarkBlockCouplingOptimization.AutoEllipsis = true;
            this.label_DarkBlockCouplingOptimization.Location = new System.Drawing.Point(14, 295);
            this.label_DarkBlockCouplingOptimization.Name = "label_DarkBlockCouplingOptimization";
            this.label_DarkBlockCouplingOptimization.Size = new System.Drawing.Size(126, 17);
            this.label_DarkBlockCouplingOptimization.TabIndex = 203;
            this.label_DarkBlockCouplingOptimization.Text = "暗块耦合调整";
            // 
            // numericUpDown_CouplingOptimizationGradeB
            // 
            this.numericUpDown_CouplingOptimizationGradeB.Location = new System.Drawing.Point(486, 231);
            this.numericUpDown_CouplingOptimizationGradeB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationGradeB.Name = "numericUpDown_CouplingOptimizationGradeB";
            this.numericUpDown_CouplingOptimizationGradeB.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_CouplingOptimizationGradeB.TabIndex = 274;
            this.numericUpDown_CouplingOptimizationGradeB.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_DynamicEnergySaving
            // 
            this.label_DynamicEnergySaving.Location = new System.Drawing.Point(14, 490);
            this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
            this.label_DynamicEnergySaving.Size = new System.Drawing.Size(106, 17);
            this.label_DynamicEnergySaving.TabIndex = 275;
            this.label_DynamicEnergySaving.Text = "动态节能模式";
            // 
            // numericUpDown_DarkBlockCouplingOptimizationR
            // 
            this.numericUpDown_DarkBlockCouplingOptimizationR.Location = new System.Drawing.Point(160, 291);
            this.numericUpDown_DarkBlockCouplingOptimizationR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_DarkBlockCouplingOptimizationR.Name = "numericUpDown_DarkBlockCouplingOptimizationR";
            this.numericUpDown_DarkBlockCouplingOptimizationR.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_DarkBlockCouplingOptimizationR.TabIndex = 204;
            this.numericUpDown_DarkBlockCouplingOptimizationR.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_OpenSpeedB
            // 
            this.numericUpDown_OpenSpeedB.Location = new System.Drawing.Point(486, 321);
            this.numericUpDown_OpenSpeedB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OpenSpeedB.Name = "numericUpDown_OpenSpeedB";
            this.numericUpDown_OpenSpeedB.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_OpenSpeedB.TabIndex = 207;
            this.numericUpDown_OpenSpeedB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_DarkBlockCouplingOptimizationG
            // 
            this.numericUpDown_DarkBlockCouplingOptimizationG.Location = new System.Drawing.Point(328, 291);
            this.numericUpDown_DarkBlockCouplingOptimizationG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_DarkBlockCouplingOptimizationG.Name = "numericUpDown_DarkBlockCouplingOptimizationG";
            this.numericUpDown_DarkBlockCouplingOptimizationG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_DarkBlockCouplingOptimizationG.TabIndex = 268;
            // 
            // numericUpDown_OpenSpeedR
            // 
            this.numericUpDown_OpenSpeedR.Location = new System.Drawing.Point(160, 322);
            this.numericUpDown_OpenSpeedR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OpenSpeedR.Name = "numericUpDown_OpenSpeedR";
            this.numericUpDown_OpenSpeedR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_OpenSpeedR.TabIndex = 209;
            this.numericUpDown_OpenSpeedR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationGradeG
            // 
            this.numericUpDown_CouplingOptimizationGradeG.Location = new System.Drawing.Point(328, 232);
            this.numericUpDown_CouplingOptimizationGradeG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationGradeG.Name = "numericUpDown_CouplingOptimizationGradeG";
            this.numericUpDown_CouplingOptimizationGradeG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_CouplingOptimizationGradeG.TabIndex = 273;
            this.numericUpDown_CouplingOptimizationGradeG.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_OpenSpeedG
            // 
            this.numericUpDown_OpenSpeedG.Location = new System.Drawing.Point(328, 321);
            this.numericUpDown_OpenSpeedG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OpenSpeedG.Name = "numericUpDown_OpenSpeedG";
            this.numericUpDown_OpenSpeedG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_OpenSpeedG.TabIndex = 208;
            this.numericUpDown_OpenSpeedG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_LowAshColorB
            // 
            this.checkBox_LowAshColorB.AutoEllipsis = true;
            this.checkBox_LowAshColorB.Location = new System.Drawing.Point(570, 177);
            this.checkBox_LowAshColorB.Name = "checkBox_LowAshColorB";
            this.checkBox_LowAshColorB.Size = new System.Drawing.Size(56, 18);
            this.checkBox_LowAshColorB.TabIndex = 272;
            this.checkBox_LowAshColorB.Text = "增强";
            this.checkBox_LowAshColorB.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowAshColorG
            // 
            this.checkBox_LowAshColorG.AutoEllipsis = true;
            this.checkBox_LowAshColorG.Location = new System.Drawing.Point(414, 175);
            this.checkBox_LowAshColorG.Name = "checkBox_LowAshColorG";
            this.checkBox_LowAshColorG.Size = new System.Drawing.Size(67, 18);
            this.checkBox_LowAshColorG.TabIndex = 271;
            this.checkBox_LowAshColorG.Text = "增强";
            this.checkBox_LowAshColorG.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowAshColorR
            // 
            this.checkBox_LowAshColorR.AutoEllipsis = true;
            this.checkBox_LowAshColorR.Location = new System.Drawing.Point(251, 177);
            this.checkBox_LowAshColorR.Name = "checkBox_LowAshColorR";
            this.checkBox_LowAshColorR.Size = new System.Drawing.Size(67, 18);
            this.checkBox_LowAshColorR.TabIndex = 270;
            this.checkBox_LowAshColorR.Text = "增强";
            this.checkBox_LowAshColorR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(486, 57);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(328, 57);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(159, 524);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_OpenTest
            // 
            this.checkBox_OpenTest.AutoEllipsis = true;
            this.checkBox_OpenTest.Location = new System.Drawing.Point(17, 526);
            this.checkBox_OpenTest.Name = "checkBox_OpenTest";
            this.checkBox_OpenTest.Size = new System.Drawing.Size(115, 25);
            this.checkBox_OpenTest.TabIndex = 234;
            this.checkBox_OpenTest.Text = "开启开路检测";
            this.checkBox_OpenTest.UseVisualStyleBackColor = true;
            this.checkBox_OpenTest.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // label_ConstantCurrentInflectionPoint
            // 
            this.label_ConstantCurrentInflectionPoint.AllowDrop = true;
            this.label_ConstantCurrentInflectionPoint.AutoEllipsis = true;
            this.label_ConstantCurrentInflectionPoint.Location = new System.Drawing.Point(14, 421);
            this.label_ConstantCurrentInflectionPoint.Name = "label_ConstantCurrentInflectionPoint";
            this.label_ConstantCurrentInflectionPoint.Size = new System.Drawing.Size(118, 17);
            this.label_ConstantCurrentInflectionPoint.TabIndex = 221;
            this.label_ConstantCurrentInflectionPoint.Text = "恒流拐点";
            // 
            // checkBox_LowGrayOptimization
            // 
            this.checkBox_LowGrayOptimization.AutoEllipsis = true;
            this.checkBox_LowGrayOptimization.Location = new System.Drawing.Point(14, 388);
            this.checkBox_LowGrayOptimization.Name = "checkBox_LowGrayOptimization";
            this.checkBox_LowGrayOptimization.Size = new System.Drawing.Size(118, 17);
            this.checkBox_LowGrayOptimization.TabIndex = 220;
            this.checkBox_LowGrayOptimization.Text = "低灰效果优化";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(250, 263);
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
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(414, 262);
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
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(570, 261);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(58, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CouplingStrengthAdjustR
            // 
            this.numericUpDown_CouplingStrengthAdjustR.Location = new System.Drawing.Point(160, 262);
            this.numericUpDown_CouplingStrengthAdjustR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_CouplingStrengthAdjustR.Name = "numericUpDown_CouplingStrengthAdjustR";
            this.numericUpDown_CouplingStrengthAdjustR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingStrengthAdjustR.TabIndex = 212;
            this.numericUpDown_CouplingStrengthAdjustR.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingStrengthAdjustG
            // 
            this.numericUpDown_CouplingStrengthAdjustG.Location = new System.Drawing.Point(328, 260);
            this.numericUpDown_CouplingStrengthAdjustG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_CouplingStrengthAdjustG.Name = "numericUpDown_CouplingStrengthAdjustG";
            this.numericUpDown_CouplingStrengthAdjustG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CouplingStrengthAdjustG.TabIndex = 213;
            this.numericUpDown_CouplingStrengthAdjustG.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingStrengthAdjustB
            // 
            this.numericUpDown_CouplingStrengthAdjustB.Location = new System.Drawing.Point(486, 259);
            this.numericUpDown_CouplingStrengthAdjustB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_CouplingStrengthAdjustB.Name = "numericUpDown_CouplingStrengthAdjustB";
            this.numericUpDown_CouplingStrengthAdjustB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_CouplingStrengthAdjustB.TabIndex = 214;
            this.numericUpDown_CouplingStrengthAdjustB.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label_CouplingOptimizationGrade
            // 
            this.label_CouplingOptimizationGrade.AutoEllipsis = true;
            this.label_CouplingOptimizationGrade.Location = new System.Drawing.Point(14, 235);
            this.label_CouplingOptimizationGrade.Name = "label_CouplingOptimizationGrade";
            this.label_CouplingOptimizationGrade.Size = new System.Drawing.Size(118, 17);
            this.label_CouplingOptimizationGrade.TabIndex = 211;
            this.label_CouplingOptimizationGrade.Text = "耦合优化等级";
            // 
            // numericUpDown_CouplingOptimizationGradeR
            // 
            this.numericUpDown_CouplingOptimizationGradeR.Location = new System.Drawing.Point(160, 233);
            this.numericUpDown_CouplingOptimizationGradeR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationGradeR.Name = "numericUpDown_CouplingOptimizationGradeR";
            this.numericUpDown_CouplingOptimizationGradeR.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_CouplingOptimizationGradeR.TabIndex = 215;
            this.numericUpDown_CouplingOptimizationGradeR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingStrengthAdjust
            // 
            this.label_CouplingStrengthAdjust.AutoEllipsis = true;
            this.label_CouplingStrengthAdjust.Location = new System.Drawing.Point(14, 264);
            this.label_CouplingStrengthAdjust.Name = "label_CouplingStrengthAdjust";
            this.label_CouplingStrengthAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingStrengthAdjust.TabIndex = 216;
            this.label_CouplingStrengthAdjust.Text = "耦合强度调整";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(160, 57);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(14, 58);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 17);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(14, 31);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_LowGrayDisplayEnhanceB
            // 
            this.numericUpDown_LowGrayDisplayEnhanceB.Location = new System.Drawing.Point(486, 175);
            this.numericUpDown_LowGrayDisplayEnhanceB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayDisplayEnhanceB.Name = "numericUpDown_LowGrayDisplayEnhanceB";
            this.numericUpDown_LowGrayDisplayEnhanceB.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_LowGrayDisplayEnhanceB.TabIndex = 194;
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(486, 30);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayDisplayEnhanceG
            // 
            this.numericUpDown_LowGrayDisplayEnhanceG.Location = new System.Drawing.Point(328, 174);
            this.numericUpDown_LowGrayDisplayEnhanceG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayDisplayEnhanceG.Name = "numericUpDown_LowGrayDisplayEnhanceG";
            this.numericUpDown_LowGrayDisplayEnhanceG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LowGrayDisplayEnhanceG.TabIndex = 196;
            // 
            // numericUpDown_LowGrayDisplayEnhanceR
            // 
            this.numericUpDown_LowGrayDisplayEnhanceR.Location = new System.Drawing.Point(160, 175);
            this.numericUpDown_LowGrayDisplayEnhanceR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayDisplayEnhanceR.Name = "numericUpDown_LowGrayDisplayEnhanceR";
            this.numericUpDown_LowGrayDisplayEnhanceR.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LowGrayDisplayEnhanceR.TabIndex = 197;
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(328, 30);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(160, 29);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label_RedReg
            // 
            this.label_RedReg.AutoEllipsis = true;
            this.label_RedReg.Location = new System.Drawing.Point(164, 7);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.AutoEllipsis = true;
            this.label_GreenReg.Location = new System.Drawing.Point(331, 7);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lb_LowGrayDisplayEnhance
            // 
            this.lb_LowGrayDisplayEnhance.AutoEllipsis = true;
            this.lb_LowGrayDisplayEnhance.Location = new System.Drawing.Point(14, 176);
            this.lb_LowGrayDisplayEnhance.Name = "lb_LowGrayDisplayEnhance";
            this.lb_LowGrayDisplayEnhance.Size = new System.Drawing.Size(105, 17);
            this.lb_LowGrayDisplayEnhance.TabIndex = 191;
            this.lb_LowGrayDisplayEnhance.Text = "低灰显示效果增强";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.AutoEllipsis = true;
            this.label_BlueReg.Location = new System.Drawing.Point(489, 7);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_CouplingStrengthen
            // 
            this.label_CouplingStrengthen.AutoEllipsis = true;
            this.label_CouplingStrengthen.Location = new System.Drawing.Point(14, 207);
            this.label_CouplingStrengthen.Name = "label_CouplingStrengthen";
            this.label_CouplingStrengthen.Size = new System.Drawing.Size(127, 17);
            this.label_CouplingStrengthen.TabIndex = 193;
            this.label_CouplingStrengthen.Text = "耦合优化增强模式";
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
            this.crystalButton_Send.Location = new System.Drawing.Point(542, 723);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 723);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(435, 723);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 709);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.panel_Expert_VisibleChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // UC_FM6373CExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_FM6373CExtend";
            this.Size = new System.Drawing.Size(1272, 758);
            this.Load += new System.EventHandler(this.UC_FM6373CExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            this.panel_Oridinary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QuickTurnOffB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QuickTurnOffR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QuickTurnOffG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreChargeTimeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreChargeTimeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreChargeTimeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCouplingOptimizationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCouplingOptimizationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenSpeedB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCouplingOptimizationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenSpeedR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenSpeedG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingStrengthAdjustR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingStrengthAdjustG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingStrengthAdjustB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayDisplayEnhanceB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayDisplayEnhanceG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayDisplayEnhanceR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
