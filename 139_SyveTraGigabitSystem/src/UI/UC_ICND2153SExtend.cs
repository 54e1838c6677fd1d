/*
 * Edits the extended register settings of a chip with separate red, green and blue channels,
 * keeping a private working copy in _extendProperty that is cloned in from, and copied back out
 * to, the surrounding scan-board settings. Two views edit that copy: an ordinary panel of
 * per-channel spinners, checkboxes and drop-downs, and an expert grid of raw 16-bit register words
 * shown as four-digit hex. Switching views first reads the view being left into the working copy
 * and then fills the other view from it, so the two never hold different values for long. On send,
 * the visible view is read into the copy, fields derived from the scan board are applied, and the
 * copy is serialized and written to the hardware through ServerProxy, followed by a zero-filled
 * clearing block. Write completions arrive in one callback, are moved onto the UI thread, and are
 * told apart by a string tag, which also chains the two-step bad-point removal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;

using Nova.Message.Common;

using Nova.Windows.Forms;
using Nova.IO.Port;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_ICND2153SExtend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Set only by the mode button, so UpDataMode reads the view being left before filling the
        /// new one; on load it stays false, so the designer's default control values never
        /// overwrite the working copy.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// Number of zero bytes in the region-clearing block that RegionCleaing writes after every
        /// register send.
        /// </summary>
        readonly ushort regionClearLength = 112;
        /// <summary>
        /// The scan-board settings last assigned through ScanBdProp; refresh count, clock and
        /// gray-depth fields are read from it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Receives the gamma table chosen by InitialPopButton; a loaded table longer than 512
        /// bytes would make Array.Copy throw.
        /// </summary>
        byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Gamma file names resolved under ConstValue.COMMONDATA_PATH; InitialPopButton picks one
        /// of the four.
        /// </summary>
        readonly string GAMMANAMEA = "GAMA1.gamdat";
        readonly string GAMMANAMEB = "GAMA2.gamdat";
        readonly string GAMMANAMEC = "GAMA3.gamdat";
        readonly string GAMMANAMED = "GAMA4.gamdat";

        /// <summary>
        /// Working copy of the chip settings that every view and send path reads and writes; it
        /// stays null until a matching property arrives through ScanBdProp or ChipExtendProperty.
        /// </summary>
        private ChipICND2153SRGBVExtendProperty _extendProperty = null;

        /// <summary>
        /// Grid column headers in column order; Translate may replace the entries before
        /// InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Items of the three energy-saving drop-downs; the selected index 0..2 is what gets stored
        /// as EnergySavingMode.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = { "效果优先", "性能优先", "节能优先" };
        private string[] _strDisplayMode = { "帧同步模式", "去帧间隔模式" };
        /// <summary>
        /// Captured from the incoming property in the ScanBdProp setter and written back by
        /// ResetScanBdPropData, so these two values survive a reset to defaults.
        /// </summary>
        bool _insertFrameMode = false;
        byte _subField = 16;

        /// <summary>
        /// Exchanges the whole scan-board settings with the host; the chip part inside it is kept
        /// in sync with the working copy.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the working copy into the chip property held by the stored scan-board
                // object before returning it, so callers see edits already saved into
                // _extendProperty.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2153SRGBVExtendProperty);
                return _scanBoardProperty;
            }

            set
            {
                // Only a chip property of this exact type replaces the working copy; any other
                // type leaves _extendProperty, _insertFrameMode and _subField unchanged while the
                // scan-board object itself is still stored.
                if (value.ChipPropey is ChipICND2153SRGBVExtendProperty)
                {
                    ChipICND2153SRGBVExtendProperty property = value.ChipPropey as ChipICND2153SRGBVExtendProperty;
                    _extendProperty = property.Clone() as ChipICND2153SRGBVExtendProperty;
                    _insertFrameMode = _extendProperty.InsertFrameMode;
                    _subField = _extendProperty.SubField;
                }
                // Stores the caller's object itself, not a copy, so the getter later writes into
                // that same object.
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Exposes only the chip part; both directions clone, so edits here and by the caller never
        /// touch each other's object.
        /// </summary>
        public override ChipBaseExtendPropey ChipExtendProperty
        {
            get
            {
                return _extendProperty.Clone() as ChipICND2153SRGBVExtendProperty;
            }

            set
            {
                if (value is ChipICND2153SRGBVExtendProperty)
                {
                    // A value of another type is ignored and the current working copy is kept.
                    _extendProperty = (value as ChipICND2153SRGBVExtendProperty).Clone() as ChipICND2153SRGBVExtendProperty;
                }
            }
        }

        public UC_ICND2153SExtend()
        {
            // Chip type is set before the designer code builds the child controls.
            ChipType = new ChipType(SyveTra.GigabitSystem.ChipDataClass.ConfigData.ChipType);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads; the order matters because later steps read what
        /// earlier ones prepare.
        /// </summary>
        private void UC_ICND1065Extend_Load(object sender, EventArgs e)
        {
            ///主要是语言转换
            Translate();

            // Pushes the gain step table and the stored red, green and blue gains into the
            // embedded current-gain control.
            InitCurrentGain(_extendProperty);

            //初始化寄存器界面
            InitRegistorList();

            // Must run before UpDataMode, because UpdateOrdinaryUI sets SelectedIndex on these
            // drop-downs and needs their items already present.
            IntialComBoxControl();

            //弹出的消隐的那些参数
            InitialPopButton();

            // _isClick is still false here, so this only fills the view matching the stored mode
            // without reading anything from the other view.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel to the right of the ordinary one; moving it on
            // top and narrowing the control to 635 leaves only one panel visible at a time.
            panel_Expert.Location = panel_Oridinary.Location;
            Size = new Size(635, this.Size.Height);
        }

        /// <summary>
        /// 保存参数设置
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads whichever view is active into the working copy, then applies the scan-board
            // derived fields on top.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            ResetScanBdPropData();
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
        }

        /// <summary>
        /// Copies timing fields from the scan-board settings into the working copy; the refresh
        /// count is halved under some conditions.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;

            // The test uses the InsertFrameMode already in the working copy; it is replaced by the
            // captured _insertFrameMode only at the end of this method.
            if (_scanBoardProperty.RefNumPerVs > 128 || _extendProperty.InsertFrameMode)
            {
                // Halving rounds down: a count of 130 becomes 65, and an odd 201 becomes (201 − 1)
                // / 2 = 100.
                if (_scanBoardProperty.RefNumPerVs % 2 == 0)
                {
                    _extendProperty.RefNumPerVs = (ushort)(_scanBoardProperty.RefNumPerVs / 2);
                }
                else
                {
                    _extendProperty.RefNumPerVs = (ushort)((_scanBoardProperty.RefNumPerVs - 1) / 2);
                }
            }
            else
            {
                // Counts up to 128 without insert-frame mode pass through unchanged, e.g. 100
                // stays 100.
                _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
            }

            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
            // Restores the two values captured in the ScanBdProp setter, which matters after
            // SetChipRegisterDefaultValue has reset the working copy.
            _extendProperty.InsertFrameMode = _insertFrameMode;
            _extendProperty.SubField = _subField;

        }

        #region [数据界面更新]

        /// <summary>
        /// 初始化电流不配调节
        /// </summary>
        private void InitCurrentGain(ChipICND2153SRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }

            // Reads from the field rather than the parameter; the only caller passes that same
            // field.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化一些下拉框
        /// </summary>
        private void IntialComBoxControl()
        {
            // Clears first so calling this again does not add the items twice.
            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();
            // Adds the items 1 to 4; the stored KneeVoltage is the index 0..3, so a stored 0 shows
            // as 1.
            for (int i = 1; i < 5; i++)
            {
                comboBox_RKneeVoltage.Items.Add(i);
                comboBox_GKneeVoltage.Items.Add(i);
                comboBox_BKneeVoltage.Items.Add(i);
            }
            // Selects the first item so the drop-downs are never empty before UpdateOrdinaryUI
            // sets the stored index.
            comboBox_RKneeVoltage.SelectedIndex = 0;
            comboBox_GKneeVoltage.SelectedIndex = 0;
            comboBox_BKneeVoltage.SelectedIndex = 0;
            // Each energy-saving drop-down gets the same three, possibly translated, strings.
            comboBox_BlackScreenEnergySavingR.Items.Clear();
            this.comboBox_BlackScreenEnergySavingR.Items.AddRange(_strBlackScreenEnergySaving);
            comboBox_BlackScreenEnergySavingG.Items.Clear();
            this.comboBox_BlackScreenEnergySavingG.Items.AddRange(_strBlackScreenEnergySaving);
            comboBox_BlackScreenEnergySavingB.Items.Clear();
            this.comboBox_BlackScreenEnergySavingB.Items.AddRange(_strBlackScreenEnergySaving);

            // With 16 subfields the first coupling limits follow the stored values: a stored 20
            // gives red a maximum of 10 and green and blue a maximum of 18. NumericUpDown pulls a
            // current value above a new maximum down to that maximum.
            if (_extendProperty.SubField == 16)
            {
                // The division is done in decimal, so an odd stored value such as 31 gives a
                // maximum of 15.5.
                numericUpDown_RCouplingOptimizationFirst.Maximum = (decimal)_extendProperty.RedProperty.CrossCouplingToAdjust / 2;
                numericUpDown_GCouplingOptimizationFirst.Maximum = _extendProperty.GreenProperty.CrossCouplingToAdjust - 2;
                numericUpDown_BCouplingOptimizationFirst.Maximum = _extendProperty.BlueProperty.CrossCouplingToAdjust - 2;
            }
            else
            {
                // Any other subfield count allows the full byte range 0..255.
                numericUpDown_RCouplingOptimizationFirst.Maximum = 255;
                numericUpDown_GCouplingOptimizationFirst.Maximum = 255;
                numericUpDown_BCouplingOptimizationFirst.Maximum = 255;
            }
        }

        /// <summary>
        /// 语言转换
        /// </summary>
        private void Translate()
        {
            // Without a language table the Chinese defaults stay; this must run before the grid
            // headers and drop-down items are built from these arrays.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(this.LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(this.LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(this.LanguageTable, "BlueChip", _strRegistor[3]);
                _strBlackScreenEnergySaving[0] = GetLangControlText(this.LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(this.LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(this.LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);
                _strDisplayMode[0] = GetLangControlText(this.LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(this.LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left after the row headers into four equal columns with 5 pixels
            // spare each, e.g. (629 − 41) / 4 − 5 = 142 using integer division.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();

            /// <summary>
            /// 第一列
            /// </summary>
            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();

            column1.Name = "RegistorIndex";

            column1.HeaderText = this._strRegistor[0];

            column1.DataPropertyName = "RegistorIndex";

            column1.ReadOnly = true;

            column1.SortMode = DataGridViewColumnSortMode.NotSortable;

            column1.Width = width;

            dataGridView_RegistorList.Columns.Add(column1);


            /// <summary>
            /// 第二列
            /// </summary>
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();

            column2.Name = "RedChipRegistor";

            column2.HeaderText = this._strRegistor[1];

            //详细信息对应成员的名称
            column2.DataPropertyName = "RedChipRegistor";

            column2.ReadOnly = true;

            column2.SortMode = DataGridViewColumnSortMode.NotSortable;

            column2.Width = width;

            dataGridView_RegistorList.Columns.Add(column2);

            /// <summary>
            /// 第三列
            /// </summary>
            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();

            column3.Name = "GreenChipRegistor";

            column3.HeaderText = this._strRegistor[2];

            column3.DataPropertyName = "GreenChipRegistor";

            column3.ReadOnly = true;

            column3.SortMode = DataGridViewColumnSortMode.NotSortable;

            column3.Width = width;

            dataGridView_RegistorList.Columns.Add(column3);

            /// <summary>
            /// 第四列
            /// </summary>
            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();

            column4.Name = "BlueChipRegistor";

            column4.HeaderText = this._strRegistor[3];

            column4.DataPropertyName = "BlueChipRegistor";

            column4.ReadOnly = true;

            column4.SortMode = DataGridViewColumnSortMode.NotSortable;

            column4.Width = width;

            dataGridView_RegistorList.Columns.Add(column4);

            dataGridView_RegistorList.Rows.Clear();

            dataGridView_RegistorList.TabStop = false;

            int active = 0;

            // Builds one row per register up to REG_LENGTH; UpdateRegUIControl and
            // GetDataFromAdvaced later index these same rows.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();

                row.Height = 30;

                active = dataGridView_RegistorList.Rows.Add(row);

                // The first cell shows a 1-based register number, so register 0 is listed as 1.
                dataGridView_RegistorList.Rows[active].Cells[0].Value = (i + 1).ToString();

                // Values are shown as four-digit upper-case hex, e.g. 26 becomes "001A", which is
                // the form GetDataFromAdvaced parses back with base 16.
                dataGridView_RegistorList.Rows[active].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[active].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[active].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                dataGridView_RegistorList.Rows[active].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[active].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[active].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[active].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 更新寄存器列表
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Rewrites only the three value cells of the rows built by InitRegistorList, which
            // must have run first.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 提取寄存器UI界面上的值
        /// </summary>
        private void GetDataFromAdvaced()
        {//寄存器面板

            // The grid rows are read back in order, so row n fills register n of each channel.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            for (int row_index = 0; row_index < dataGridView_RegistorList.RowCount; row_index++)
            {
                DataGridViewRow temp_row = dataGridView_RegistorList.Rows[row_index];

                // Parses with base 16; text that is not hex or exceeds 0xFFFF makes Convert throw,
                // and CellEndEdit normally resets such input to "0000" before it gets here.
                _extendProperty.RedProperty.RegValue[row_index] = Convert.ToUInt16(temp_row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[row_index] = Convert.ToUInt16(temp_row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[row_index] = Convert.ToUInt16(temp_row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新界面值
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            //消隐等级1
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            // Per-channel controls are filled from the matching channel;
            // SetNumericUpDownControlValue is given each control together with the stored byte.
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            //消影时间
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);

            //低灰均匀性
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformity, _extendProperty.RedProperty.LowAshUniformity);

            //第一行偏暗补偿
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            //低灰偏色补偿
            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            //第一行偏暗补偿时间
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);

            //耦合优化2
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);

            //启用耦合优化2
            this.checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            this.checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;
            // The coupling-2 enhance box and the single controls further down (low-gray
            // uniformity, current check, photo stripe option, bad-point removal) show only the red
            // channel's value; GetDataFromOrdinary writes one control back to all three channels.
            this.checkBox_RRCouplingOptimizationSecondEnhance.Checked = _extendProperty.RedProperty.CouplingOptimizationSecondEnhance;

            //横纹耦合优化1
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);

            //慢速开启
            SetNumericUpDownControlValue(this.comboBox_RSlowlyOpen, _extendProperty.RedProperty.SlowlyOpening);
            SetNumericUpDownControlValue(this.comboBox_GSlowlyOpen, _extendProperty.GreenProperty.SlowlyOpening);
            SetNumericUpDownControlValue(this.comboBox_BSlowlyOpen, _extendProperty.BlueProperty.SlowlyOpening);
            this.checkBox_RSlowlyOpenEnhance.Checked = _extendProperty.RedProperty.SlowlyOpeningEnhance;
            this.checkBox_GSlowlyOpenEnhance.Checked = _extendProperty.GreenProperty.SlowlyOpeningEnhance;
            this.checkBox_BSlowlyOpenEnhance.Checked = _extendProperty.BlueProperty.SlowlyOpeningEnhance;

            //拐点电压
            comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;

            //黑屏节能模式
            comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;

            //电流验证
            checkBox_CurrentVerify.Checked = _extendProperty.RedProperty.Current;
            //拍照横纹优化
            checkBox_PicHorOptimization.Checked = _extendProperty.RedProperty.PicHorOptimization;

            //是否启用去坏点
            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;

            // The removal button is usable only while removal is enabled.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Reverse of UpdateOrdinaryUI; the control maxima (at most 255) keep each decimal-to-byte
        /// cast in range.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            //消隐等级1
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;

            //消影时间
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;

            //低灰均匀性
            _extendProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            // The single uniformity control sets the same value on all three channels.
            _extendProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;

            //第一行偏暗补偿
            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

            //低灰偏色补偿
            _extendProperty.RedProperty.LowAshColorCompensation = (byte)numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (byte)numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (byte)numericUpDown_BLowAshColorCompensation.Value;

            //第一行偏暗补偿时间
            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

            //耦合优化2
            _extendProperty.RedProperty.CouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationSecond.Value;

            //启用耦合优化2
            _extendProperty.RedProperty.EnableCouplingToAdjust = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = checkBox_BEnableCouplingToAdjust.Checked;
            // One checkbox sets the enhance flag of all three channels.
            _extendProperty.RedProperty.CouplingOptimizationSecondEnhance = checkBox_RRCouplingOptimizationSecondEnhance.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationSecondEnhance = checkBox_RRCouplingOptimizationSecondEnhance.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationSecondEnhance = checkBox_RRCouplingOptimizationSecondEnhance.Checked;

            //横纹优化
            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationFirst.Value;

            //慢速开启
            _extendProperty.RedProperty.SlowlyOpening = (byte)comboBox_RSlowlyOpen.Value;
            _extendProperty.GreenProperty.SlowlyOpening = (byte)comboBox_GSlowlyOpen.Value;
            _extendProperty.BlueProperty.SlowlyOpening = (byte)comboBox_BSlowlyOpen.Value;
            _extendProperty.RedProperty.SlowlyOpeningEnhance = checkBox_RSlowlyOpenEnhance.Checked;
            _extendProperty.GreenProperty.SlowlyOpeningEnhance = checkBox_GSlowlyOpenEnhance.Checked;
            _extendProperty.BlueProperty.SlowlyOpeningEnhance = checkBox_BSlowlyOpenEnhance.Checked;

            //拐点电压
            _extendProperty.RedProperty.KneeVoltage = (byte)comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)comboBox_BKneeVoltage.SelectedIndex;

            //黑屏节能模式
            _extendProperty.RedProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingB.SelectedIndex;

            //电流验证
            _extendProperty.RedProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.GreenProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.BlueProperty.Current = checkBox_CurrentVerify.Checked;
            //拍照横纹优化
            _extendProperty.RedProperty.PicHorOptimization = checkBox_PicHorOptimization.Checked;
            _extendProperty.GreenProperty.PicHorOptimization = checkBox_PicHorOptimization.Checked;
            _extendProperty.BlueProperty.PicHorOptimization = checkBox_PicHorOptimization.Checked;

            //是否去坏点
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            int redGain;
            int greenGain;
            int blueGain;

            // Gains are read back from the embedded gain control and stored per channel.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        #endregion

        #region [界面的操作和发送]
        /// <summary>
        /// 点击“普通模式”或者“高级模式”按钮
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Flags a user switch so UpDataMode reads the current view before changing it, then
            // toggles the stored mode.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 更新两种模式的界面数据
        /// </summary>
        private void UpDataMode(bool enable)
        {
            // Shows the expert grid when enable is true and the ordinary panel otherwise, keeping
            // the button text and the working copy consistent with the choice.
            string temp = "";
            if (enable)
            {
                // Making the panel visible can raise panel_Expert_VisibleChanged, whose button
                // text is replaced by the lines below.
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out temp))
                {
                    temp = "普通模式";
                }

                crystalButton_Advance.Text = temp;

                // Only a button switch reads the ordinary panel first; the flag is cleared so the
                // next programmatic call does not read it again.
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

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out temp))
                {
                    temp = "高级模式";
                }

                crystalButton_Advance.Text = temp;

                // Same rule in the other direction: grid edits are parsed into the working copy
                // before the ordinary controls are refilled from it.
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }

            // Stored last so SaveDataParam and later calls read the view that is now visible.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 发送按钮点击
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器信息
        /// </summary>
        private void SendRegData()
        {
            // Returns with no message when no chip property has been assigned.
            if (_extendProperty == null)
            {
                return;
            }
            //将界面上的功能寄存器值读取到属性中
            SaveDataParam();

            //先读取这些信息
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            // Returns silently if the working copy yields no bytes to send.
            if (data == null)
            {
                return;
            }

            //将寄存器信息发送到硬件
            SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            // The clearing block is queued straight after the register write, without waiting for
            // its completion.
            RegionCleaing();
        }

        /// <summary>
        /// 发送寄存器数据到HW
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit offsets, e.g. 0x1B000110 gives 0x1B00 and
            // 0x0110, and 0x100009E gives 0x0100 and 0x009E.
            ushort height = (ushort)(dataAddr >> 16);
            ushort low = (ushort)(dataAddr);
            // Every write uses the same completion handler; strTag is the only thing that tells
            // the handler which step finished.
            PackageRequestWriteData pkgReqWriteData = new PackageRequestWriteData(this.SelectedPortName,
                0xFE,
                0xFF,
                0x01,
                0xFF,
                0xFFFF,
                height,//高位偏移
                low,//低位偏移
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag,
                false,
                data,
                data.Length,
                null,
                new CompletePackageRequestEventHandler(CompleteRequestSendExtendData)
                );

            // Asynchronous: this returns before the write finishes, and the result arrives in
            // CompleteRequestSendExtendData.
            ServerProxy.SendRequestWriteData(pkgReqWriteData);
        }

        /// <summary>
        /// 发送扩展参数完成
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may be raised off the UI thread, so it re-enters itself through
            // Invoke before touching controls or showing message boxes.
            if (!InvokeRequired)
            {
                string showMessage = string.Empty;
                // A write counts as successful only if the ack code is 0 and both the
                // communication and package results are OK; anything else shows the failure
                // warning, whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out showMessage))
                        {
                            showMessage = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, showMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // Second step of bad-point removal: once the enable block is written, a
                        // one-byte command 0x02 is written with its own tag after a short
                        // CustomTransform.Delay.
                        if (checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            // Runs on the UI thread, since the handler has already been invoked
                            // there.
                            CustomTransform.Delay(200, 5);
                            SendRegDataToHW(0x100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out showMessage))
                            {
                                showMessage = "取消去除坏点功能成功！";
                            }

                            CustomMessageBox.ShowCustomMessageBox(ParentForm, showMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out showMessage))
                        {
                            showMessage = "去除成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, showMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Last step of the removal chain; the removal button is enabled again
                        // here.
                        crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    // Writes with an empty tag, such as the region clear, stay silent on success
                    // but still reach this warning on failure.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out showMessage))
                    {
                        showMessage = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, showMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has handled the same
                // arguments.
                CompletePackageRequestEventHandler completeReques = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(completeReques, new object[] { sender, e });
            }
        }
        #endregion [界面的操作和发送]

        #region [去除工作]
        /// <summary>
        /// 去除按钮
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected port or a proxy to send through.
            if (string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
            {
                return;
            }

            //先读取去除的参数
            byte[] data = _extendProperty.GetMySpecialGroupBytes(0x000E);
            // Two register groups are serialized: group 0x000E for the synchronous step and group
            // 0x0011 for the asynchronous one.
            byte[] groupBytes = _extendProperty.GetMySpecialGroupBytes(0x0011);
            // Only group 0x0011 is checked for null; the sequence starts only while removal is
            // enabled.
            if (checkBox_EnableToRemoveBadPoints.Checked && groupBytes != null)
            {
                // The first block is written synchronously to 0x1B000070; if it fails the
                // asynchronous step is never started.
                if (!SendSynchronizeCmdToScaner(0x1B000070, data))
                {
                    return;
                }

                // Starts the asynchronous chain; its completion tag leads to the reset command and
                // then the success message.
                SendRegDataToHW(0x2000071, groupBytes, "RemoveBadPointEn");
            }
        }

        #endregion

        /// <summary>
        /// 启用去除坏点
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Updates only the removal flag in the working copy; other unsaved edits on the
            // ordinary panel are not read in before sending.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            // The whole group is written with an empty tag, so success shows no message; the
            // enable state then goes to SetBadPointEnToHW.
            byte[] sendParameter = _extendProperty.GetSpecialGroupBytes();
            SendRegDataToHW(0x1B000000, sendParameter, "");
            SetBadPointEnToHW(checkBox_EnableToRemoveBadPoints.Checked);
        }

        #region [对寄存器表写入操作]
        /// <summary>
        /// 直接修改寄存器表
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string showMessage = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out showMessage))
            {
                showMessage = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            // Validates an edited cell as hex; the text box column holds the value as text until
            // GetDataFromAdvaced parses it.
            try
            {
                // An empty cell makes Value null, so ToString throws and the catch below resets
                // the cell.
                int data = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                // Parsing as 32-bit catches too-wide input: "10000" gives 65536 and "FFFFFFFF"
                // gives −1, and both are reset to "0000".
                if (data < 0 || data > 65535)
                {
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, showMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Non-hex text such as "12G4" lands here and gets the same reset and warning.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, showMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; Cancel leaves the working copy and the view untouched.
            string message = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question)
                == DialogResult.OK)
            {
                // Resets the register values in the working copy, then reapplies the scan-board
                // derived fields on top.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();

                // Picks the gamma table again, since the choice depends on SubField and the red
                // cluster count.
                InitialPopButton();

                // Refreshes only the visible view and sets IsAdvancedMode to match it, so a later
                // save reads the view just refreshed.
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
        #endregion

        /// <summary>
        /// Chooses one of four gamma files from the gray depth, SubField and the red
        /// RefreshTheNumberOfClusters / 32 − 1 (integer division, so 64 gives 1 and 32 or 63 give
        /// 0).
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBoardProperty != null)
            {
                byte[] tempRGB = null;
                // && binds tighter than ||, and both halves test gray depth 13: 13 bits with
                // SubField 1 and 64 clusters, or with SubField 2 and 32 clusters, selects the
                // third file.
                if (_scanBoardProperty.GrayDepth == 13 && (_extendProperty.SubField == 1 && (_extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1) == 1) ||
                    (_scanBoardProperty.GrayDepth == 13 && (_extendProperty.SubField == 2 && (_extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1) == 0)))
                {
                    tempRGB = GetFileGammaTable(GAMMANAMEC);
                    // Copies the loaded table into the start of _gammaTable; the file must not
                    // hold more than 512 bytes.
                    Array.Copy(tempRGB, _gammaTable, tempRGB.Length);
                }
                else if (_scanBoardProperty.GrayDepth == 14 && (_extendProperty.SubField == 2 && (_extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1) == 1))
                {
                    // 14 bits with SubField 2 and a cluster term of 1, e.g. 64 clusters, selects
                    // the fourth file.
                    tempRGB = GetFileGammaTable(GAMMANAMED);
                    Array.Copy(tempRGB, _gammaTable, tempRGB.Length);
                }
                else if (_scanBoardProperty.GrayDepth == 12 && (_extendProperty.SubField == 1 && (_extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1) == 0) ||
                    (_scanBoardProperty.GrayDepth == 12 && (_extendProperty.SubField == 0 && (_extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1) == 1)))
                {
                    // 12 bits with SubField 1 and 32 clusters, or SubField 0 and 64 clusters,
                    // selects the second file.
                    tempRGB = GetFileGammaTable(GAMMANAMEB);
                    Array.Copy(tempRGB, _gammaTable, tempRGB.Length);
                }
                else
                {
                    // Every other combination, including all other gray depths, uses the first
                    // file.
                    tempRGB = GetFileGammaTable(GAMMANAMEA);
                    Array.Copy(tempRGB, _gammaTable, tempRGB.Length);
                }
            }
        }

        /// <summary>
        /// Loads the named file from the common data folder and returns its table as bytes.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(
                ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// 界面改变
        /// </summary>
        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the mode button text in step with the expert panel's visibility; UpDataMode
            // sets the text again with its own language keys.
            string temp = "";

            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out temp))
                {
                    temp = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out temp))
                {
                    temp = "高级模式";
                }
            }

            crystalButton_Advance.Text = temp;
        }

        /// <summary>
        /// Fills six ordinary-panel controls with a fixed preset; the values reach the hardware
        /// only on the next save or send.
        /// </summary>
        private void button_CouplingPresetParameterOne_Click(object sender, EventArgs e)
        {
            numericUpDown_RLowGrayFirstLineDarkCompsention.Value = 10;
            numericUpDown_GLowGrayFirstLineDarkCompsention.Value = 10;
            numericUpDown_BLowGrayFirstLineDarkCompsention.Value = 16;
            numericUpDown_RCouplingOptimizationSecond.Value = 2;
            numericUpDown_GCouplingOptimizationSecond.Value = 2;
            numericUpDown_BCouplingOptimizationSecond.Value = 9;
        }

        private void button_CouplingPresetParameterTwo_Click(object sender, EventArgs e)
        {
            numericUpDown_RLowGrayFirstLineDarkCompsention.Value = 10;
            numericUpDown_GLowGrayFirstLineDarkCompsention.Value = 16;
            numericUpDown_BLowGrayFirstLineDarkCompsention.Value = 18;

            // Setting Value outside a control's range throws; with 16 subfields the red maximum is
            // the stored value / 2, so 16 fits only if that stored value is at least 32.
            numericUpDown_RCouplingOptimizationFirst.Value = 16;
            numericUpDown_GCouplingOptimizationFirst.Value = 8;
            numericUpDown_BCouplingOptimizationFirst.Value = 30;
            numericUpDown_RCouplingOptimizationSecond.Value = 8;
            numericUpDown_GCouplingOptimizationSecond.Value = 12;
            numericUpDown_BCouplingOptimizationSecond.Value = 12;
        }

        /// <summary>
        /// 区域清除
        /// </summary>
        private void RegionCleaing()
        {
            //区域清除指令
            byte[] clearSuccess = new byte[regionClearLength];
            // Queues the zero-filled block with an empty tag, so success is silent and only a
            // failure shows a warning.
            SendRegDataToHW(0x1B000110, clearSuccess, "");
        }

        /// <summary>
        /// Disposes the designer's component container, if any, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
