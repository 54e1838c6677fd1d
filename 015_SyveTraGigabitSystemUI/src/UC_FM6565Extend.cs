using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.LCTServerBaseProxy;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 功能：FM6565芯片扩展功能界面
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_FM6565Extend : UC_ChipExtendBase
    {
        #region 私有变量
        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        private ChipFM6565RGBVExtendProperty _extendProperty = null;
        
        private Hashtable _hsTable = null;

        /// <summary>
        /// Set by the mode button just before UpDataMode, so only a user toggle copies the
        /// departing view's values into _extendProperty. The Load-time call leaves it false and
        /// only refreshes the views from the property, which keeps the controls' designer defaults
        /// from overwriting stored data.
        /// </summary>
        private bool _isClick = false;

        //初始化控件参数标志
        private bool _isInitial = false;
        //数据网格标题
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// Item order is the stored value: GetDataFromOrdinary saves the combo's SelectedIndex (0
        /// or 1) as BlackScreenEnergySaving. Translate overwrites these entries in place before
        /// IntialComBoxControl reads them.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = { "效果优先", "节能优先" };
        /// <summary>
        /// Same index-as-value rule as above: entry 0 is stored as DisplayMode 0 and entry 1 as
        /// DisplayMode 1.
        /// </summary>
        private string[] _strDisplayMode = { "帧同步模式", "去帧间隔模式" };

        /// <summary>
        /// Replaced by the ScanBdProp setter. Its GclkFreqP/M/N, scan type, RefNumPerVs and
        /// SubFields are copied onto _extendProperty by SaveDataParam and by the default-value
        /// reset.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        #endregion

        #region 构造函数
        public UC_FM6565Extend()
        {
            base.ChipType = ChipType.FM6565;
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the edited values into the scan board's own chip property object, so
                // callers see the edits. The getter does not read the controls, so values still
                // held only in the UI are included only after SaveDataParam has run.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipFM6565RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // The chip property is cloned only when it has the expected type. Otherwise
                // _extendProperty keeps its previous value (null on the first set) while the scan
                // board reference is still replaced.
                if (value.ChipPropey as ChipFM6565RGBVExtendProperty != null)
                {
                    ChipFM6565RGBVExtendProperty copyTo = value.ChipPropey as ChipFM6565RGBVExtendProperty;
                    // Cloning means edits made in this control do not touch the caller's object
                    // until the getter copies them back.
                    _extendProperty = (ChipFM6565RGBVExtendProperty)copyTo.Clone();
                }
                _scanBoardProperty = value;
            }
        }
        #endregion

        #region 加载界面
        private void UC_FM6565Extend_Load(object sender, EventArgs e)
        {
            // Stays true for the whole load so the fine-tuning and compensation change handlers
            // ignore the events raised while the controls are filled.
            _isInitial = true;

            // Must run before InitRegistorList and IntialComBoxControl, because those read the
            // translated header and item strings from the arrays.
            Translate();
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            // The combo items have to exist before UpDataMode reaches UpdateOrdinaryUI, which
            // assigns SelectedIndex on each combo.
            IntialComBoxControl();
            // Shows the stored mode. With _isClick false, this call only refreshes the views from
            // _extendProperty and pulls nothing from the controls.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // Both panels occupy one spot, so the expert panel covers the ordinary one when it is
            // visible. The control is then narrowed to 635 pixels so that only that single column
            // is shown, instead of the 1272-pixel designer width.
            panel_Expert.Location = panel_Oridinary.Location;
            base.Size = new Size(635, base.Size.Height);

            _isInitial = false;
        }

        #endregion

        #region 数据处理
        /// <summary>
        /// 保存参数数据到appData
        /// </summary>
        public override void SaveDataParam()
        {
            // Pulls values from whichever view IsAdvancedMode says is active, since only that view
            // holds the user's latest edits.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            // The timing and scan fields are restamped from the scan board on every save, so the
            // serialized bytes follow the current scan setup. ScanType, RefNumPerVs and SubFields
            // are narrowed to byte.
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (byte)_scanBoardProperty.RefNumPerVs;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
        }
        #endregion

        #region 初始化界面电流增益
        /// <summary>
        /// 初始化界面电流增益
        /// </summary>
        private void InitCurrentGain(ChipFM6565RGBVExtendProperty extendProperty)
        {
            // A null argument returns with nothing set. The body reads the field rather than the
            // argument; Load passes the field, so in that call both are the same object.
            if (extendProperty == null)
            {
                return;
            }
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        #endregion

        #region 初始化下拉控件数据
        /// <summary>
        /// 初始化下拉选择控件数据
        /// </summary>
        private void IntialComBoxControl()
        {
            this.comboBox_RSlowlyOpen.Items.Clear();
            this.comboBox_GSlowlyOpen.Items.Clear();
            this.comboBox_BSlowlyOpen.Items.Clear();
            // Each slowly-open list gets the integers 1 to 4. The stored SlowlyOpen byte is the
            // list index, so a stored 0 shows 1 and a stored 3 shows 4.
            for (int i = 0; i < 4; i++)
            {
                string str = (i + 1).ToString();
                this.comboBox_RSlowlyOpen.Items.Add(i + 1);
                this.comboBox_GSlowlyOpen.Items.Add(i + 1);
                this.comboBox_BSlowlyOpen.Items.Add(i + 1);
            }

            this.comboBox_RKneeVoltage.Items.Clear();
            this.comboBox_GKneeVoltage.Items.Clear();
            this.comboBox_BKneeVoltage.Items.Clear();
            // The knee-voltage items are the doubles 0.16 + i × 0.08, that is 0.16, 0.24, 0.32 and
            // 0.40. InflectionPointVoltage stores the index 0 to 3, not the voltage.
            for (int i = 0; i < 4; i++)
            {
                string str = (0.16 + i * 0.08).ToString("f2");
                this.comboBox_RKneeVoltage.Items.Add(0.16 + i * 0.08);
                this.comboBox_GKneeVoltage.Items.Add(0.16 + i * 0.08);
                this.comboBox_BKneeVoltage.Items.Add(0.16 + i * 0.08);
            }

            // Two entries each. The selected index, not the text, is what GetDataFromOrdinary
            // stores.
            comboBox_BlackScreenEnergySaving.Items.Clear();
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);

            comboBox_DisplayMode.Items.Clear();
            comboBox_DisplayMode.Items.Add(_strDisplayMode[0]);
            comboBox_DisplayMode.Items.Add(_strDisplayMode[1]);
        }

        /// <summary>
        /// 汉化界面
        /// </summary>
        private void Translate()
        {
            // With no language table, the built-in Chinese strings stay. Each lookup passes the
            // current entry as its fallback, so a missing key keeps the existing text, and because
            // the arrays are written in place the translation persists for this instance.
            if (base.LanguageTable != null)
            {
                _strRegistor[0] = base.GetLangControlText(base.LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = base.GetLangControlText(base.LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = base.GetLangControlText(base.LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = base.GetLangControlText(base.LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = base.GetLangControlText(base.LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = base.GetLangControlText(base.LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[1]);

                _strDisplayMode[0] = base.GetLangControlText(base.LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = base.GetLangControlText(base.LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }
        #endregion

        #region 初始化寄存器网格
        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // The grid width minus the row header is split into four columns, each 5 pixels
            // narrower. For example, a 629-pixel grid with a 41-pixel header gives (629 − 41) / 4
            // − 5 = 142.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Columns and, further down, rows are cleared first, so a repeated call rebuilds the
            // grid instead of appending to it.
            this.dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = "RegistorIndex";
            col.HeaderText = this._strRegistor[0];
            col.DataPropertyName = "RegistorIndex";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = width;
            this.dataGridView_RegistorList.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.Name = "RedChipRegistor";
            col.HeaderText = this._strRegistor[1];
            col.DataPropertyName = "RedChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = width;
            this.dataGridView_RegistorList.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.Name = "GreenChipRegistor";
            col.HeaderText = this._strRegistor[2];
            col.DataPropertyName = "GreenChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = width;
            this.dataGridView_RegistorList.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.Name = "BlueChipRegistor";
            col.HeaderText = this._strRegistor[3];
            col.DataPropertyName = "BlueChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = width;
            this.dataGridView_RegistorList.Columns.Add(col);

            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int RowIndex = 0;
            // Builds REG_LENGTH − 1 rows showing RegisterArray[0] to [REG_LENGTH − 2], labelled
            // from 1. For example, REG_LENGTH 10 gives rows 1 to 9. Each word is shown as four
            // upper-case hex digits, so 4660 shows as "1234".
            for (int i = 0; i < this._extendProperty.REG_LENGTH - 1; i++)
            {
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.Height = 30;
                // Rows.Add returns the index of the new row, which is used to address its cells.
                RowIndex = this.dataGridView_RegistorList.Rows.Add(dgvr);
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[0].Value = (i + 1).ToString();
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                // The per-cell flags mark the index cell read-only and clear the flag on the three
                // colour cells. CellEndEdit checks the text typed into those cells.
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[RowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// Rewrites only the three colour cells of existing rows. It depends on InitRegistorList
        /// having already built REG_LENGTH − 1 rows; otherwise Rows[i] is out of range.
        /// </summary>
        private void UpdateRegUIControl()
        {
            for (int i = 0; i < this._extendProperty.REG_LENGTH - 1; i++)
            {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        #endregion

        #region 获取参数数据

        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // Reads one register word per grid row, parsing the cell text as hex, so "1A2B"
            // becomes 6699. CellEndEdit has already replaced text that fails to parse with "0000".
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dgvr = dataGridView_RegistorList.Rows[i];
                this._extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(dgvr.Cells[1].Value.ToString(), 16);
                this._extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(dgvr.Cells[2].Value.ToString(), 16);
                this._extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(dgvr.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Pushes every stored field into its control. This is the reverse of GetDataFromOrdinary,
        /// with the same control-to-field pairing.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);

            SetNumericUpDownControlValue(numericUpDown_LowAshUniformity, _extendProperty.LowAshUniformity);

            // The fine-tuning boxes are set before the compensation values. Outside
            // initialization, each CheckedChanged handler also rewrites its compensation box from
            // the property.
            checkBox_RFineTuning.Checked = _extendProperty.RedProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn;
            checkBox_GFineTuning.Checked = _extendProperty.GreenProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn;
            checkBox_BFineTuning.Checked = _extendProperty.BlueProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.LowAshFirstLineDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.LowAshFirstLineDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.LowAshFirstLineDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.LowAshFirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.LowAshFirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.LowAshFirstLineDarkCompensationTime);

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingOptimization2);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingOptimization2);

            checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.CouplingOptimization2_Enable;
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.CouplingOptimization2_Enable;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.CouplingOptimization2_Enable;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CouplingOptimization1);

            checkBox_CouplingEnhancedMode.Checked = _extendProperty.CoupledEnhancedModeEn;

            // SelectedIndex is taken straight from the stored bytes, so they must fit the item
            // counts: 0 to 3 for slowly-open and knee voltage, and 0 or 1 for energy saving and
            // display mode. A ComboBox throws ArgumentOutOfRangeException for an index beyond its
            // items.
            comboBox_RSlowlyOpen.SelectedIndex = _extendProperty.RedProperty.SlowlyOpen;
            comboBox_GSlowlyOpen.SelectedIndex = _extendProperty.GreenProperty.SlowlyOpen;
            comboBox_BSlowlyOpen.SelectedIndex = _extendProperty.BlueProperty.SlowlyOpen;

            comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.InflectionPointVoltage;
            comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.InflectionPointVoltage;
            comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.InflectionPointVoltage;

            comboBox_BlackScreenEnergySaving.SelectedIndex = _extendProperty.BlackScreenEnergySaving;

            comboBox_DisplayMode.SelectedIndex = _extendProperty.DisplayMode;

            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.FailureLEDElimination;
            // The bad-point button follows the checkbox here, the same rule the checkbox Click
            // handler keeps.
            crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;

            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void GetDataFromOrdinary()
        {
             // Decimal control values are cast to byte. The designer maxima (31, 15, 255 and 3)
             // keep them within byte range.
             this._extendProperty.RedProperty.ShadowEliminationLevel = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
             this._extendProperty.GreenProperty.ShadowEliminationLevel = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
             this._extendProperty.BlueProperty.ShadowEliminationLevel = (byte)this.numericUpDown_BShadowEliminationLevel.Value;

             this._extendProperty.RedProperty.ShadowEliminationTime = (byte)this.numericUpDown_RShadowEliminationTime.Value;
             this._extendProperty.GreenProperty.ShadowEliminationTime = (byte)this.numericUpDown_GShadowEliminationTime.Value;
             this._extendProperty.BlueProperty.ShadowEliminationTime = (byte)this.numericUpDown_BShadowEliminationTime.Value;
             this._extendProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;

             this._extendProperty.RedProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.checkBox_RFineTuning.Checked;
             this._extendProperty.GreenProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.checkBox_GFineTuning.Checked;
             this._extendProperty.BlueProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.checkBox_BFineTuning.Checked;

             this._extendProperty.RedProperty.LowAshFirstLineDarkCompensation = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
             this._extendProperty.GreenProperty.LowAshFirstLineDarkCompensation = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
             this._extendProperty.BlueProperty.LowAshFirstLineDarkCompensation = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

             this._extendProperty.RedProperty.LowAshColorCompensation = (byte)this.numericUpDown_RLowAshColorCompensation.Value;
             this._extendProperty.GreenProperty.LowAshColorCompensation = (byte)this.numericUpDown_GLowAshColorCompensation.Value;
             this._extendProperty.BlueProperty.LowAshColorCompensation = (byte)this.numericUpDown_BLowAshColorCompensation.Value;

             this._extendProperty.RedProperty.LowAshFirstLineDarkCompensationTime = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
             this._extendProperty.GreenProperty.LowAshFirstLineDarkCompensationTime = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
             this._extendProperty.BlueProperty.LowAshFirstLineDarkCompensationTime = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

             this._extendProperty.RedProperty.CouplingOptimization2 = (byte)this.numericUpDown_RCouplingOptimizationSecond.Value;
             this._extendProperty.GreenProperty.CouplingOptimization2 = (byte)this.numericUpDown_GCouplingOptimizationSecond.Value;
             this._extendProperty.BlueProperty.CouplingOptimization2 = (byte)this.numericUpDown_BCouplingOptimizationSecond.Value;

             this._extendProperty.RedProperty.CouplingOptimization2_Enable = this.checkBox_REnableCouplingToAdjust.Checked;
             this._extendProperty.GreenProperty.CouplingOptimization2_Enable = this.checkBox_GEnableCouplingToAdjust.Checked;
             this._extendProperty.BlueProperty.CouplingOptimization2_Enable = this.checkBox_BEnableCouplingToAdjust.Checked;

             this._extendProperty.RedProperty.CouplingOptimization1 = (byte)this.numericUpDown_RCouplingOptimizationFirst.Value;
             this._extendProperty.GreenProperty.CouplingOptimization1 = (byte)this.numericUpDown_GCouplingOptimizationFirst.Value;
             this._extendProperty.BlueProperty.CouplingOptimization1 = (byte)this.numericUpDown_BCouplingOptimizationFirst.Value;

             this._extendProperty.CoupledEnhancedModeEn = this.checkBox_CouplingEnhancedMode.Checked;

             // The combos store their index, not the displayed value, matching how
             // UpdateOrdinaryUI reads these fields back.
             this._extendProperty.RedProperty.SlowlyOpen = (byte)this.comboBox_RSlowlyOpen.SelectedIndex;
             this._extendProperty.GreenProperty.SlowlyOpen = (byte)this.comboBox_GSlowlyOpen.SelectedIndex;
             this._extendProperty.BlueProperty.SlowlyOpen = (byte)this.comboBox_BSlowlyOpen.SelectedIndex;

             this._extendProperty.RedProperty.InflectionPointVoltage = (byte)this.comboBox_RKneeVoltage.SelectedIndex;
             this._extendProperty.GreenProperty.InflectionPointVoltage = (byte)this.comboBox_GKneeVoltage.SelectedIndex;
             this._extendProperty.BlueProperty.InflectionPointVoltage = (byte)this.comboBox_BKneeVoltage.SelectedIndex;

             this._extendProperty.BlackScreenEnergySaving = (byte)this.comboBox_BlackScreenEnergySaving.SelectedIndex;

             this._extendProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex;

             this._extendProperty.FailureLEDElimination = this.checkBox_EnableToRemoveBadPoints.Checked;

             int redGain,greenGain,blueGain;
             // The three gains come from the current-gain sub-control through out parameters and
             // are stored as ints.
             uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
             this._extendProperty.RedGain = redGain;
             this._extendProperty.GreenGain = greenGain;
             this._extendProperty.BlueGain = blueGain;
        }
        #endregion

        #region 高级/普通模式控制

        /// <summary>
        /// Toggles relative to the stored mode. _isClick makes UpDataMode carry over the departing
        /// view's edits.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Entering expert mode pulls the ordinary controls and then redraws the grid; leaving it
        /// parses the grid and then refreshes the controls. The pull must come before the refresh,
        /// or the edits made in the departing view would be lost.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string strLangName = "";
            if (enable)
            {
                panel_Expert.Visible = true;

                // The button names the mode it would switch to, so in expert mode it offers the
                // ordinary mode. The built-in text is used when the language key is missing.
                if(!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strLangName))
                {
                    strLangName = "普通模式";
                }
                crystalButton_Advance.Text = strLangName;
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
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strLangName))
                {
                    strLangName = "高级模式";
                }
                crystalButton_Advance.Text = strLangName;
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                // The mode flag is recorded last, so SaveDataParam and the next toggle know which
                // view now holds the edits.
                UpdateOrdinaryUI();
            } _extendProperty.IsAdvancedMode = enable;
        }
        #endregion

        #region 发送寄存器数据
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void SendRegData()
        {
            // Nothing is sent when no chip property has been set.
            if (_extendProperty == null)
            {
                return;
            }
            // The active view is saved first, so the serialized block reflects the controls and
            // the current scan timing.
            SaveDataParam();
            byte[] extendParam = _extendProperty.GetSpecialGroupBytes();
            // A null byte block means nothing is written and no message is shown.
            if (extendParam != null)
            {
                // The tag is echoed back in the completion event, where it selects the success
                // message.
                this.SendRegDataToHW(452984832u, extendParam, "SendRegistorDataToHW");
            }
        }
        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        /// <param name="dataAddr">发送地址</param>
        /// <param name="data">要发送的数据</param>
        /// <param name="strTag">标记</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit halves. For example, 0x00120034 gives
            // regsH 0x0012 and regsL 0x0034; the ushort cast keeps the low 16 bits.
            ushort regsH = (ushort)(dataAddr >> 16);
            ushort regsL = (ushort)(dataAddr);

            // Per call, only the port, the address halves, the tag, the data and its length vary.
            // CompleteRequestSendExtendData is the callback for every write made here.
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(base.SelectedPortName, 254, 255, 1, 255, ushort.MaxValue, regsH, regsL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            base.ServerProxy.SendRequestWriteData(requestWriteData);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case it re-enters itself
            // through Invoke with the same arguments, and the first branch then handles it on the
            // UI thread.
            if (!base.InvokeRequired)
            {
                string strLangName = string.Empty;
                // Success needs all three: ack code 0, CR_OK and an ok package result. Any other
                // outcome shows the failure message whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.CR_OK && e.Request.PackResult == PackageResults.ok)
                {
                    // The tag picks the follow-up. A plain send reports success.
                    // "RemoveBadPointEn" either chains a reset write or, when the box is
                    // unchecked, reports cancellation. "RemovePointResetCmd" reports completion.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strLangName))
                        {
                            strLangName = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        if (this.checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            // Reached only after the enable write succeeded with the box still
                            // checked. The one-byte reset command is written next, and its
                            // completion returns here under its own tag.
                            CustomTransform.Delay(200, 5);
                            this.SendRegDataToHW(16777374u, new byte[]
                            {
                                2
                            }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strLangName))
                            {
                                strLangName = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strLangName))
                        {
                            strLangName = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strLangName))
                    {
                        strLangName = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OK, MessageBoxIconType.ERR);
                }
            }
            else
            {
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                base.Invoke(method, new object[]
                {
                    sender,
                    e
                });
            }
        }

        #endregion

        #region 去除坏点
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Requires a selected port and a proxy; otherwise the click does nothing, silently.
            if (string.IsNullOrEmpty(base.SelectedPortName) || ServerProxy == null)
            {
                return;
            }

            // This path does not call SaveDataParam, so the bytes come from _extendProperty as it
            // stands. Control edits that have not been pulled yet are not included, apart from
            // fields the change handlers keep up to date.
            byte[] extendParam = _extendProperty.GetSpecialGroupBytes();
            if (this.checkBox_EnableToRemoveBadPoints.Checked && extendParam != null)
            {
                this.SendRegDataToHW(452984832u, extendParam, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// Handles Click rather than CheckedChanged, so the Checked assignment in UpdateOrdinaryUI
        /// sends nothing. Only a user click reaches this code.
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.FailureLEDElimination = this.checkBox_EnableToRemoveBadPoints.Checked;

            byte[] extendParam = _extendProperty.GetSpecialGroupBytes();
            // Unchecking writes the block with the flag cleared at once. Checking only enables the
            // button, and that write waits for the button.
            if (!this.checkBox_EnableToRemoveBadPoints.Checked && extendParam != null)
            {
                this.SendRegDataToHW(452984832u, extendParam, "RemoveBadPointEn");
            }
        }

        #endregion

        #region 格式转换
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strLangName = string.Empty;
            int rowIndex = e.RowIndex;    //确定输入数据后把光标位置传过来返回形参 即行号
            int columIndex = e.ColumnIndex; //获取单元格列号 

            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strLangName))
            {
                strLangName = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the edited text as hex. "FFFF" gives 65535 and passes. "12345" gives
                // 74565, which is above range, and "FFFFFFFF" gives −1, which is below; both reset
                // the cell to "0000" and show the message.
                int readValue = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[columIndex].Value.ToString(), 16);
                if (readValue < 0 || readValue > 65535)
                {
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[columIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OK, MessageBoxIconType.ERR);
                }
            }
            catch
            {
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[columIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OK, MessageBoxIconType.ERR);
            }
        }

        #endregion

        #region 默认设置
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; Cancel leaves everything unchanged.
            string strLangName = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangName, "", MessageBoxButtons.OKCancel, MessageBoxIconType.INFO);
            if (result == DialogResult.OK)
            {
                // The property is refreshed from the scan board before its registers are reset to
                // defaults. The scan and clock fields are then stamped again, as SaveDataParam
                // does. Control edits are not pulled, so unsaved edits are discarded.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();

                _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
                _extendProperty.RefNumPerVs = (byte)_scanBoardProperty.RefNumPerVs;
                
                _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
                _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
                _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

                // Only the visible view is redrawn. The mode flag follows panel visibility, so the
                // next toggle and SaveDataParam use that view.
                if (panel_Expert.Visible)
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
        #endregion

        private void checkBox_RFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while loading. Otherwise the flag is stored, and then the compensation box
            // is rewritten from the property, so it shows whatever the property holds after the
            // flag changes.
            if (_extendProperty != null && !this._isInitial)
            {
                this._extendProperty.RedProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.checkBox_RFineTuning.Checked;

                SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, this._extendProperty.RedProperty.LowAshFirstLineDarkCompensation);
            }
        }

        private void checkBox_GFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !this._isInitial)
            {
                this._extendProperty.GreenProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.checkBox_GFineTuning.Checked;

                SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, this._extendProperty.GreenProperty.LowAshFirstLineDarkCompensation);
            }
        }

        private void checkBox_BFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !this._isInitial)
            {
                this._extendProperty.BlueProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.checkBox_BFineTuning.Checked;

                SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, this._extendProperty.BlueProperty.LowAshFirstLineDarkCompensation);
            }
        }

        private void numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the property in step with the box on each change outside initialization. Paths
            // that do not pull the ordinary view, such as the bad-point writes, then carry the
            // current value.
            if (_extendProperty != null && !this._isInitial)
            {
                this._extendProperty.RedProperty.LowAshFirstLineDarkCompensation = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            }   
        }

        private void numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !this._isInitial)
            {
                this._extendProperty.GreenProperty.LowAshFirstLineDarkCompensation = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            }
        }

        private void numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null && !this._isInitial)
            {
                this._extendProperty.BlueProperty.LowAshFirstLineDarkCompensation = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            }
        }
    }
}
