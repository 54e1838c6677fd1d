/*
 * Edits the per-colour (red, green, blue) settings of one chip, which are held in a cloned
 * ChipICND1065LRGBVExtendProperty, and writes them to hardware through ServerProxy. Two views
 * share that one object: an ordinary panel of per-channel controls, and an expert grid of raw
 * 16-bit register words shown in hex. UpDataMode swaps the views, and when the user clicks the
 * switch it first reads the view being left back into the object. SaveDataParam reads whichever
 * view is active and then re-applies the board-derived fields taken from the ScanBoardProperty
 * given through ScanBdProp. Most sends are asynchronous and report to
 * CompleteRequestSendExtendData, which uses the request tag to chain the bad-point steps; only the
 * bad-point block write waits for its reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows;
using System.Timers;
using System.Threading;
using System.Windows.Forms;

using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Drawing;
using Nova.IO.Port;

using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND1065LExtend : UC_ChipExtendBase
    {
        #region 字段
        /// <summary>
        /// Set only by the Advance button and cleared inside UpDataMode, this flag tells UpDataMode
        /// that the switch came from the user, so the view being left must be read into
        /// _extendProperty first. On the call from Load it is false, so the loaded property fills
        /// the UI without first being overwritten by the designer's default control values.
        /// </summary>
        bool _isClick = false;

        /// <summary>
        /// Working copy of the chip settings. Both setters store a Clone, so edits here leave the
        /// caller's object alone until the ScanBdProp getter copies them back with CopyTo. The
        /// ordinary controls and the register grid both read from and write to this one object.
        /// </summary>
        ChipICND1065LRGBVExtendProperty _extendProperty = null;

        #region 临时存储变量
        /// <summary>
        /// Cached from the incoming property in the ScanBdProp setter and written back by
        /// ResetScanBdPropData. Because of this, these two values survive
        /// SetChipRegisterDefaultValue when the default button resets everything else.
        /// _insertFrameMode also forces RefNumPerVs to be halved there.
        /// </summary>
        bool _insertFrameMode = false;
        byte _subField = 0;
        #endregion

        /// <summary>
        /// Header texts for the four grid columns. Translate overwrites the entries in place, so it
        /// has to run before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] {"寄存器编号", "红芯片", "绿芯片", "蓝芯片"};
        /// <summary>
        /// Item texts for the energy-saving combo boxes. A string's position is the number stored
        /// in the property through SelectedIndex, so the order must not change.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "性能优先", "节能优先" };
        /// <summary>
        /// Item texts for the coupling-mode combo boxes; the position is the stored value, for
        /// example the third entry stores 2.
        /// </summary>
        private string[] _strCouplingOptimizationEnModel = new string[] { "模式1", "模式2", "模式3" };
        private string[] _strDisplayMode = new string[] { "帧同步模式", "去帧间隔模式" };

        /// <summary>
        /// Number of zero bytes that RegionCleaing writes after each register send.
        /// </summary>
        readonly ushort regionClearLength = 112;
        #endregion
        public override ScanBoardProperty ScanBdProp
        {
            get 
            {
                // Copies the edited values into the board's chip property before handing the board
                // out, so reading ScanBdProp is how the caller collects this control's edits. It
                // assumes both _extendProperty and ChipPropey are set.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND1065LRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a matching chip type replaces the working copy, and it is cloned so later
                // edits stay local. Any other type leaves _extendProperty as it was, while the
                // board property below is still replaced.
                if (value.ChipPropey is ChipICND1065LRGBVExtendProperty)
                {
                    ChipICND1065LRGBVExtendProperty chipProperty = value.ChipPropey as ChipICND1065LRGBVExtendProperty;
                    _extendProperty = (ChipICND1065LRGBVExtendProperty)chipProperty.Clone();
                   
                    // Captured once here; ResetScanBdPropData writes these values back into
                    // _extendProperty on every save and on every reset to defaults.
                    _insertFrameMode = _extendProperty.InsertFrameMode;
                    _subField = _extendProperty.SubField;    

                }
                _scanBoardProperty = value;
            }
        }

        public override SyveTra.GigabitSystem.Common.ChipBaseExtendPropey ChipExtendProperty 
        {
            get
            {
                // Hands out a clone, so callers cannot change the working copy through the
                // returned object.
                return (ChipICND1065LRGBVExtendProperty)_extendProperty.Clone();
            }
            set
            {
                // A value of any other type is ignored and the current working copy stays.
                if (value is ChipICND1065LRGBVExtendProperty)
                    _extendProperty = (SyveTra.GigabitSystem.ChipDataClass.ChipICND1065LRGBVExtendProperty)(value as SyveTra.GigabitSystem.ChipDataClass.ChipICND1065LRGBVExtendProperty).Clone();
            }
        }

        /// <summary>
        /// Replaced as a whole by the ScanBdProp setter. ResetScanBdPropData reads RefNumPerVs,
        /// GclkFreqP, GclkFreqM and the module's ScanType from it.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        public UC_ICND1065LExtend()
        {
            // ChipType is built from ConfigData.ChipType before InitializeComponent creates the
            // controls.
            ChipType = new ChipType(ConfigData.ChipType, false);
            InitializeComponent();
        }

        #region 窗体事件
        /// <summary>
        /// The order of steps matters. Translate fills the string arrays before the grid headers
        /// and combo items are built from them. The grid rows and combo items must exist before
        /// UpDataMode sets cell values and SelectedIndex, otherwise those assignments have nothing
        /// to index.
        /// </summary>
        private void UC_ICND1065Extend_Load(object sender, EventArgs e)
        {
            Translate();

            // uC_ChipCurrentGain1 receives the normal gains and uC_ChipCurrentGain2 the bad-pixel
            // gains; GetDataFromOrdinary reads them back in the same pairing.
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            IntialComBoxControl();

            // With _isClick still false, this only fills the view matching the stored mode from
            // _extendProperty and reads nothing back.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // Places the expert panel exactly over the ordinary one, so only Visible decides which
            // of the two shows.
            panel_Expert.Location = panel_Oridinary.Location;

            #region 设置最大值
            // The first coupling value is bounded by SubField instead of the designer's 255. For
            // example, with SubField 32 a stored 60 is cut to 32. NumericUpDown pulls its Value
            // down to a lowered Maximum on its own, and the checks below do the same in the
            // property so the two agree. A SubField of 0 pins all three controls to 0.
            numericUpDown_RCouplingOptimizationFirst.Maximum = _extendProperty.SubField;
            numericUpDown_GCouplingOptimizationFirst.Maximum = _extendProperty.SubField;
            numericUpDown_BCouplingOptimizationFirst.Maximum = _extendProperty.SubField;
            if (_extendProperty.RedProperty.CouplingOptimizationFirst > numericUpDown_RCouplingOptimizationFirst.Maximum)
                _extendProperty.RedProperty.CouplingOptimizationFirst = (byte)numericUpDown_RCouplingOptimizationFirst.Maximum;
            if (_extendProperty.GreenProperty.CouplingOptimizationFirst > numericUpDown_GCouplingOptimizationFirst.Maximum)
                _extendProperty.GreenProperty.CouplingOptimizationFirst = (byte)numericUpDown_GCouplingOptimizationFirst.Maximum;
            if (_extendProperty.BlueProperty.CouplingOptimizationFirst > numericUpDown_BCouplingOptimizationFirst.Maximum)
                _extendProperty.BlueProperty.CouplingOptimizationFirst = (byte)numericUpDown_BCouplingOptimizationFirst.Maximum;

            #endregion

            _extendProperty.InitBadPointRegValue();
            
            // Cuts the width to 635, which hides the area to the right of the ordinary panel where
            // the designer placed the expert panel; that panel has already been moved over the
            // ordinary one.
            this.Size = new System.Drawing.Size(635, this.Size.Height);
        }
       
        /// <summary>
        /// Reads the active view into _extendProperty and then re-applies the board-derived fields.
        /// SendRegData calls this before building the bytes to send, so the hardware gets what is
        /// currently on screen.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
                GetDataFromOrdinary();
            else
                GetDataFromAdvaced();
            ResetScanBdPropData();
            this._extendProperty.ScanType = this._scanBoardProperty.StandardLedModuleProp.ScanType;
        }

        private void ResetScanBdPropData()
        {
            // The scan type comes from the module properties of the board.
            this._extendProperty.ScanType = this._scanBoardProperty.StandardLedModuleProp.ScanType;
            // When the board's RefNumPerVs is above 128, or insert-frame mode is on, the chip gets
            // half of it rounded down. For example, 200 gives 100, 129 gives (129 − 1) / 2 = 64,
            // and 100 with insert-frame mode gives 50. In every other case the value passes
            // through unchanged, so 100 stays 100.
            if (_scanBoardProperty.RefNumPerVs > 128 || this._insertFrameMode)
            {
                if (_scanBoardProperty.RefNumPerVs % 2 == 0)
                    _extendProperty.RefNumPerVs = (ushort)(_scanBoardProperty.RefNumPerVs / 2);
                else
                    _extendProperty.RefNumPerVs = (ushort)((_scanBoardProperty.RefNumPerVs - 1) / 2);
            }
            else
                _extendProperty.RefNumPerVs = (ushort)(_scanBoardProperty.RefNumPerVs);
            

            // The clock values are copied unchanged from the board.
            this._extendProperty.GclkFreqP = this._scanBoardProperty.GclkFreqP;
            this._extendProperty.GclkFreqM = this._scanBoardProperty.GclkFreqM;

            // Restores the cached values, overriding whatever SetChipRegisterDefaultValue or the
            // grid left in these two fields.
            this._extendProperty.InsertFrameMode = this._insertFrameMode;
            this._extendProperty.SubField = this._subField;
        }
        #endregion

        #region 设置参数

        private void InitCurrentGain(ChipICND1065LRGBVExtendProperty extendProperty)
        {
            // Load passes _extendProperty itself, so this check guards the members read below.
            if (extendProperty == null)
                return;
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);


            this.uC_ChipCurrentGain2.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain2.SetCurrentGain(this._extendProperty.BadPixivRedGain, this._extendProperty.BadPixivGreenGain, this._extendProperty.BadPixivBlueGain);
        }

        /// <summary>
        /// Each list is cleared before it is filled, so a repeated load does not duplicate items.
        /// Knee voltage shows the items 1 to 4, but the property stores the index: a stored 0 shows
        /// "1" and a stored 3 shows "4".
        /// </summary>
        private void IntialComBoxControl()
        {
            this.comboBox_RKneeVoltage.Items.Clear();
            this.comboBox_GKneeVoltage.Items.Clear();
            this.comboBox_BKneeVoltage.Items.Clear();
            for (int i = 1; i < 5; i++)
            {
                this.comboBox_RKneeVoltage.Items.Add(i);
                this.comboBox_GKneeVoltage.Items.Add(i);
                this.comboBox_BKneeVoltage.Items.Add(i);
            }

            // Index 0 is only a starting selection; UpdateOrdinaryUI replaces it with the stored
            // value when the ordinary view is filled.
            this.comboBox_RKneeVoltage.SelectedIndex = 0;
            this.comboBox_GKneeVoltage.SelectedIndex = 0;
            this.comboBox_BKneeVoltage.SelectedIndex = 0;

            // These lists get no starting selection here; UpdateOrdinaryUI sets it from the stored
            // mode.
            this.comboBox_BlackScreenEnergySavingR.Items.Clear();
            this.comboBox_BlackScreenEnergySavingR.Items.AddRange(_strBlackScreenEnergySaving);
            this.comboBox_BlackScreenEnergySavingG.Items.Clear();
            this.comboBox_BlackScreenEnergySavingG.Items.AddRange(_strBlackScreenEnergySaving);
            this.comboBox_BlackScreenEnergySavingB.Items.Clear();
            this.comboBox_BlackScreenEnergySavingB.Items.AddRange(_strBlackScreenEnergySaving);

            this.comboBox_RCouplingOptimizationEnModel.Items.Clear();
            this.comboBox_RCouplingOptimizationEnModel.Items.AddRange(_strCouplingOptimizationEnModel);
            this.comboBox_GCouplingOptimizationEnModel.Items.Clear();
            this.comboBox_GCouplingOptimizationEnModel.Items.AddRange(_strCouplingOptimizationEnModel);
            this.comboBox_BCouplingOptimizationEnModel.Items.Clear();
            this.comboBox_BCouplingOptimizationEnModel.Items.AddRange(_strCouplingOptimizationEnModel);
        }

        private void Translate()
        {
            // Without a language table the built-in texts stay. Each lookup passes the current
            // text as the fallback, and because the arrays are rewritten in place, a later call
            // uses the already-translated text as its fallback.
            if (LanguageTable == null)
                return;
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

            _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
            _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
            _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);
            _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
            _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            _strCouplingOptimizationEnModel[0] = GetLangControlText(LanguageTable, "Model_1", _strCouplingOptimizationEnModel[0]);
            _strCouplingOptimizationEnModel[1] = GetLangControlText(LanguageTable, "Model_2", _strCouplingOptimizationEnModel[1]);
            _strCouplingOptimizationEnModel[2] = GetLangControlText(LanguageTable, "Model_3", _strCouplingOptimizationEnModel[2]);
        }

        private void InitRegistorList()
        {
            // With the designer sizes this is (641 − 62) / 4 − 5 = 144 − 5 = 139 pixels per
            // column; the integer division drops the remainder of 579 / 4.
            int dataWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // The columns are rebuilt from scratch each time, so the translated headers in
            // _strRegistor are applied on every load.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn Col = new DataGridViewTextBoxColumn();

            Col.Name = "RegistorIndex";
            Col.HeaderText = _strRegistor[0];
            Col.DataPropertyName = "RegistorIndex";
            Col.ReadOnly = true;
            Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            Col.Width = dataWidth;
            dataGridView_RegistorList.Columns.Add(Col);


            Col = new DataGridViewTextBoxColumn();
            Col.Name = "RedChipRegistor";
            Col.HeaderText = _strRegistor[1];
            Col.DataPropertyName = "RedChipRegistor";
            Col.ReadOnly = true;
            Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            Col.Width = dataWidth;
            dataGridView_RegistorList.Columns.Add(Col);


            Col = new DataGridViewTextBoxColumn();
            Col.Name = "GreenChipRegistor";
            Col.HeaderText = _strRegistor[2];
            Col.DataPropertyName = "GreenChipRegistor";
            Col.ReadOnly = true;
            Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            Col.Width = dataWidth;
            dataGridView_RegistorList.Columns.Add(Col);


            Col = new DataGridViewTextBoxColumn();
            Col.Name = "BlueChipRegistor";
            Col.HeaderText = _strRegistor[3];
            Col.DataPropertyName = "BlueChipRegistor";
            Col.ReadOnly = true;
            Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            Col.Width = dataWidth;
            dataGridView_RegistorList.Columns.Add(Col);


            this.dataGridView_RegistorList.Rows.Clear();

            this.dataGridView_RegistorList.TabStop = false;

            int index = 0;
            // One row per register, REG_LENGTH rows in all. Column 0 shows the 1-based number, so
            // RegValue[0] appears in row "1". Values are formatted with "X4", so 255 shows as
            // "00FF". The row index equals the register index, and UpdateRegUIControl and
            // GetDataFromAdvaced rely on that.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow tmpDataRow = new DataGridViewRow();

                tmpDataRow.Height = 30;
                index = this.dataGridView_RegistorList.Rows.Add(tmpDataRow);
                this.dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                this.dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // Column 0 stays read-only. Cells 1 to 3 are marked editable, and every edit to
                // them is checked by dataGridView_RegistorList_CellEndEdit.
                this.dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        private void UpdateRegUIControl()
        {
            // Rewrites only the value cells of rows that already exist, so InitRegistorList must
            // have run first and created at least REG_LENGTH rows.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
                return;
            // Parses each hex cell back into RegValue, with row i going to RegValue[i]; for
            // example Convert.ToUInt16("00FF", 16) gives 255. It relies on CellEndEdit having
            // replaced any input outside 0000 to FFFF with "0000", since the conversion throws on
            // anything else. The designer forbids adding rows, so RowCount stays at REG_LENGTH.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dataRow = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(dataRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(dataRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(dataRow.Cells[3].Value.ToString(), 16);
            }
        }

        private void UpdateOrdinaryUI()
        {
            // Copies every per-channel setting from _extendProperty into the ordinary controls,
            // with numeric values going through SetNumericUpDownControlValue.
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);
            // Only the red channel's low-ash uniformity is shown; GetDataFromOrdinary copies this
            // one checkbox into all three channels.
            this.checkBox_RLowAshUniformity.Checked = _extendProperty.RedProperty.LowAshUniformity;

            this.checkBox_RTheFirstSweepDarkCompensationEn.Checked = _extendProperty.RedProperty.TheFirstSweepDarkCompensationEn;
            this.checkBox_GTheFirstSweepDarkCompensationEn.Checked = _extendProperty.GreenProperty.TheFirstSweepDarkCompensationEn;
            this.checkBox_BTheFirstSweepDarkCompensationEn.Checked = _extendProperty.BlueProperty.TheFirstSweepDarkCompensationEn;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            this.checkBox_RCouplingOptimization.Checked = _extendProperty.RedProperty.CouplingOptimization;
            this.checkBox_GCouplingOptimization.Checked = _extendProperty.GreenProperty.CouplingOptimization;
            this.checkBox_BCouplingOptimization.Checked = _extendProperty.BlueProperty.CouplingOptimization;

            // Each SelectedIndex assignment needs the items added by IntialComBoxControl and a
            // stored value inside the list: 0 to 2 for coupling mode and energy saving, 0 to 3 for
            // knee voltage. Any other value makes SelectedIndex throw ArgumentOutOfRangeException.
            this.comboBox_RCouplingOptimizationEnModel.SelectedIndex = _extendProperty.RedProperty.CouplingOptimizationEnModel;
            this.comboBox_GCouplingOptimizationEnModel.SelectedIndex = _extendProperty.GreenProperty.CouplingOptimizationEnModel;
            this.comboBox_BCouplingOptimizationEnModel.SelectedIndex = _extendProperty.BlueProperty.CouplingOptimizationEnModel;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CouplingOptimizationFirst);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CouplingOptimizationFirst);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CouplingOptimizationFirst);

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingOptimizationSecond);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingOptimizationSecond);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingOptimizationSecond);

            this.checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            this.checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;

            SetNumericUpDownControlValue(comboBox_RSlowlyOpen, _extendProperty.RedProperty.SlowlyOpening);
            SetNumericUpDownControlValue(comboBox_GSlowlyOpen, _extendProperty.GreenProperty.SlowlyOpening);
            SetNumericUpDownControlValue(comboBox_BSlowlyOpen, _extendProperty.BlueProperty.SlowlyOpening);

            this.comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            this.comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            this.comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;
            this.comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            this.comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            this.comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;
            // Current verify and bad-point removal each have a single checkbox, filled from the
            // red channel and written back to all three channels.
            this.checkBox_CurrentVerify.Checked = _extendProperty.RedProperty.Current;
            // Assigning Checked raises CheckedChanged whenever the value actually changes. That
            // runs checkBox_EnableToRemoveBadPoints_CheckedChanged, which writes to the hardware.
            this.checkBox_BadPointClear.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;

            // The bad-pixel gain group and its button are visible only while bad-point removal is
            // enabled. This line repeats what the CheckedChanged handler does, for the case where
            // Checked keeps its value and the event does not fire.
            label_BadPixelCurrentGain.Visible = crystalButton_GetRidOfTheBadPoints.Visible = checkBox_BadPointClear.Checked;

            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
            this.uC_ChipCurrentGain2.SetCurrentGain(this._extendProperty.BadPixivRedGain, this._extendProperty.BadPixivGreenGain, this._extendProperty.BadPixivBlueGain);
        }

        private void GetDataFromOrdinary()
        {
            // The reverse of UpdateOrdinaryUI. Each numeric Value is cast to byte, which fits
            // because every Maximum is at most 31, 15 or 4 from the designer, or SubField, which
            // is itself a byte, for the first coupling values.
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;

            // The single red checkbox decides low-ash uniformity for all three channels.
            _extendProperty.RedProperty.LowAshUniformity = this.checkBox_RLowAshUniformity.Checked;
            _extendProperty.GreenProperty.LowAshUniformity = this.checkBox_RLowAshUniformity.Checked;
            _extendProperty.BlueProperty.LowAshUniformity = this.checkBox_RLowAshUniformity.Checked;

            _extendProperty.RedProperty.TheFirstSweepDarkCompensationEn = this.checkBox_RTheFirstSweepDarkCompensationEn.Checked;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensationEn = this.checkBox_GTheFirstSweepDarkCompensationEn.Checked;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensationEn = this.checkBox_BTheFirstSweepDarkCompensationEn.Checked;

            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

            _extendProperty.RedProperty.LowAshColorCompensation = (byte)numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (byte)numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (byte)numericUpDown_BLowAshColorCompensation.Value;
            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

            _extendProperty.RedProperty.CouplingOptimization = this.checkBox_RCouplingOptimization.Checked;
            _extendProperty.GreenProperty.CouplingOptimization = this.checkBox_GCouplingOptimization.Checked;
            _extendProperty.BlueProperty.CouplingOptimization = this.checkBox_BCouplingOptimization.Checked;

            // The stored mode is the position in _strCouplingOptimizationEnModel, not the item
            // text.
            _extendProperty.RedProperty.CouplingOptimizationEnModel = (byte)this.comboBox_RCouplingOptimizationEnModel.SelectedIndex;
            _extendProperty.GreenProperty.CouplingOptimizationEnModel = (byte)this.comboBox_GCouplingOptimizationEnModel.SelectedIndex;
            _extendProperty.BlueProperty.CouplingOptimizationEnModel = (byte)this.comboBox_BCouplingOptimizationEnModel.SelectedIndex;

            _extendProperty.RedProperty.CouplingOptimizationFirst = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CouplingOptimizationFirst = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CouplingOptimizationFirst = (byte)numericUpDown_BCouplingOptimizationFirst.Value;

            _extendProperty.RedProperty.CouplingOptimizationSecond = (byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingOptimizationSecond = (byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingOptimizationSecond = (byte)numericUpDown_BCouplingOptimizationSecond.Value;


            _extendProperty.RedProperty.EnableCouplingToAdjust = this.checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = this.checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = this.checkBox_BEnableCouplingToAdjust.Checked;

            _extendProperty.RedProperty.SlowlyOpening = (byte)this.comboBox_RSlowlyOpen.Value;
            _extendProperty.GreenProperty.SlowlyOpening = (byte)this.comboBox_GSlowlyOpen.Value;
            _extendProperty.BlueProperty.SlowlyOpening = (byte)this.comboBox_BSlowlyOpen.Value;

            // The knee voltage is stored as an index, so the item "3" stores 2.
            _extendProperty.RedProperty.KneeVoltage = (byte)this.comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)this.comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)this.comboBox_BKneeVoltage.SelectedIndex;

            _extendProperty.RedProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySavingB.SelectedIndex;
            // One checkbox sets current verify for all three channels.
            _extendProperty.RedProperty.Current = this.checkBox_CurrentVerify.Checked;
            _extendProperty.GreenProperty.Current = this.checkBox_CurrentVerify.Checked;
            _extendProperty.BlueProperty.Current = this.checkBox_CurrentVerify.Checked;

            _extendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_BadPointClear.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_BadPointClear.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_BadPointClear.Checked;

            // The normal gains are read back from uC_ChipCurrentGain1 through out parameters.
            int red, green, blue;
            this.uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;


            // The bad-pixel gains come from uC_ChipCurrentGain2, which sits inside the bad-point
            // group box.
            int badpointRed, badpointGreen, badpointBlue;
            this.uC_ChipCurrentGain2.GetCurrentGain(out badpointRed, out badpointGreen, out badpointBlue);
            _extendProperty.BadPixivRedGain = badpointRed;
            _extendProperty.BadPixivGreenGain = badpointGreen;
            _extendProperty.BadPixivBlueGain = badpointBlue;
        }
        #endregion

        #region 控件事件
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Sets _isClick so that UpDataMode saves the view being left, then flips the mode.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        private void UpDataMode(bool enable)
        {
            // The button text is looked up by language key, with the built-in text used when the
            // key is missing. Setting panel_Expert.Visible raises VisibleChanged, which also sets
            // the button text; the text set here comes after it and is the one that stays.
            string text = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                    text = "普通模式";
                crystalButton_Advance.Text = text;
                // Switching to the grid: the ordinary controls are saved into _extendProperty
                // before the grid is redrawn from RegValue, so edits made on the panel are not
                // dropped by the switch.
                if(_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
                    text = "高级模式";
                crystalButton_Advance.Text = text;
                // Switching back: the grid cells are parsed into RegValue before the ordinary
                // controls are refilled from the property.
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }

            // The mode is recorded last. SaveDataParam uses it to pick the view to read, and Load
            // uses it to pick the view to show.
            _extendProperty.IsAdvancedMode = enable;
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        #region 消息发送
        private void SendRegData()
        {
            // Saves first so that the bytes reflect the screen. If GetSpecialGroupBytes returns
            // null, nothing is sent and no message appears. The register block goes to 0x1B000000,
            // and RegionCleaing is queued right after it without waiting for the first reply. Only
            // the first send carries a tag that produces a success message.
            if (_extendProperty == null)
                return;

            SaveDataParam();

            byte[] sendData = _extendProperty.GetSpecialGroupBytes();
            if (sendData != null)
            {
                SendRegDataToHW(0x1B000000, sendData, "SendRegistorDataToHW");//发送寄存器的值
                RegionCleaing();
            }
        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into an upper 16-bit area code and a lower 16-bit offset.
            // For example, 0x1B000300 gives areaCode 0x1B00 and addr 0x0300, and 0x0100009E gives
            // 0x0100 and 0x009E.
            ushort areaCode = (ushort)(dataAddr >> 16);
            ushort addr = (ushort)dataAddr;
            PackageRequestWriteData AddressPackage = new PackageRequestWriteData(SelectedPortName,
          254,
          255,
          1,
          255,
          65535,
          areaCode,
          addr,
          0,
          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
          strTag,
          false,
          data,
          data.Length,
          null,
          CompleteRequestSendExtendData
                );

            // The request is only queued here; the result arrives later at
            // CompleteRequestSendExtendData together with strTag.
            ServerProxy.SendRequestWriteData(AddressPackage);

        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive on another thread. Invoke re-runs this method on the UI
            // thread and blocks the caller until it finishes, because message boxes and controls
            // must be used from the UI thread.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(d, new object[] { sender, e });
                return;
            }

            string strmessage = string.Empty;
            // Any non-OK code shows the error box and stops, whatever the tag. Untagged sends
            // therefore still report failures, but their successes stay silent because an empty
            // tag matches none of the branches below.
            if (e.Request.AckCode != AckCodes.OK || e.Request.CommResult != CommResults.OK || e.Request.PackResult != PackageResults.ok)
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strmessage))
                    strmessage = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strmessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            else
            {
                if (e.Request.Tag == "SendRegistorDataToHW")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strmessage))
                        strmessage = "发送成功！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strmessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (e.Request.Tag == "RemoveBadPointEn")
                {
                    // This is the second step of the bad-point sequence. After
                    // CustomTransform.Delay(200, 5), it sends the single byte 0x02 to 0x0100009E
                    // with the tag "RemovePointResetCmd", and the success of that send ends the
                    // chain. The checkbox is read when the reply arrives, not when the request was
                    // made.
                    if (checkBox_BadPointClear.Checked)
                    {
                        CustomTransform.Delay(200, 5);
                        SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strmessage))
                            strmessage = "取消去除坏点功能成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strmessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else if (e.Request.Tag == "RemovePointResetCmd")
                {
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strmessage))
                        strmessage = "去除成功！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strmessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    // Turns the bad-pixel gain control and the removal button back on once the
                    // last step of the chain succeeds.
                    uC_ChipCurrentGain2.Enabled = crystalButton_GetRidOfTheBadPoints.Enabled = true;
                }
            }
        }
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
             // Does nothing when no port is selected or there is no proxy. Otherwise it takes the
             // bad-pixel gains, patches the bad-point and normal register words, and writes the
             // bad-point block to 0x1B000300 while waiting for the reply. Only if that write
             // succeeds does it queue the normal block and the enable byte; the enable reply then
             // triggers the follow-up command in CompleteRequestSendExtendData.
             if (string.IsNullOrEmpty(this.SelectedPortName) || this.ServerProxy == null)
                return;

            int badpointRed, badpointGreen, badpointBlue;
            this.uC_ChipCurrentGain2.GetCurrentGain(out badpointRed, out badpointGreen, out badpointBlue);
            _extendProperty.BadPixivRedGain = badpointRed;
            _extendProperty.BadPixivGreenGain = badpointGreen;
            _extendProperty.BadPixivBlueGain = badpointBlue;

            // Each channel's word 3, and below it word 4, of the bad-point block is passed through
            // SetBitsValue with the same arguments for every channel. The returned word is
            // assigned back into the array.
            _extendProperty.RedProperty.BadPointRegValue[3] = _extendProperty.RedProperty.BadPointRegValue[3].SetBitsValue(6, 6, 1);
            _extendProperty.GreenProperty.BadPointRegValue[3] = _extendProperty.GreenProperty.BadPointRegValue[3].SetBitsValue(6, 6, 1);
            _extendProperty.BlueProperty.BadPointRegValue[3] = _extendProperty.BlueProperty.BadPointRegValue[3].SetBitsValue(6, 6, 1);

            _extendProperty.RedProperty.BadPointRegValue[4] = _extendProperty.RedProperty.BadPointRegValue[4].SetBitsValue(7, 6, 2);
            _extendProperty.GreenProperty.BadPointRegValue[4] = _extendProperty.GreenProperty.BadPointRegValue[4].SetBitsValue(7, 6, 2);
            _extendProperty.BlueProperty.BadPointRegValue[4] = _extendProperty.BlueProperty.BadPointRegValue[4].SetBitsValue(7, 6, 2);

            // Word 5 of each bad-point block takes a copy of that channel's register 14, so it
            // follows whatever the grid or the ordinary panel last put there.
            _extendProperty.RedProperty.BadPointRegValue[5] = _extendProperty.RedProperty.RegValue[14];
            _extendProperty.GreenProperty.BadPointRegValue[5] = _extendProperty.GreenProperty.RegValue[14];
            _extendProperty.BlueProperty.BadPointRegValue[5] = _extendProperty.BlueProperty.RegValue[14];

            bool isUsedBadPointEn = checkBox_BadPointClear.Checked;
            // Register 12 of each channel gets the checkbox state, 1 or 0, through SetBitsValue(7,
            // 7, ...). This happens before GetSpecialGroupBytes builds sendData, so the normal
            // block sent below carries it.
            _extendProperty.RedProperty.RegValue[12] = _extendProperty.RedProperty.RegValue[12].SetBitsValue(7, 7, (byte)(isUsedBadPointEn ? 1 : 0));
            _extendProperty.GreenProperty.RegValue[12] = _extendProperty.GreenProperty.RegValue[12].SetBitsValue(7, 7, (byte)(isUsedBadPointEn ? 1 : 0));
            _extendProperty.BlueProperty.RegValue[12] = _extendProperty.BlueProperty.RegValue[12].SetBitsValue(7, 7, (byte)(isUsedBadPointEn ? 1 : 0));
            // Both byte blocks are built after the patches above, so they include them.
            byte[] badPointRegValues = _extendProperty.GetMySpecialGroupBytes();//去坏点寄存器
            byte[] sendData = _extendProperty.GetSpecialGroupBytes();//普通寄存器
            byte[] badpointEn = isUsedBadPointEn ? new byte[] { 0x5 } : new byte[] { 0x4 };//使能去坏点命令

            // The conditions run left to right: the checkbox must be checked and the block must be
            // non-null before the blocking write starts. If that write fails or times out after 5
            // s, nothing more is sent and no message appears. The two sends that follow are queued
            // back to back without waiting for each other.
            if (checkBox_BadPointClear.Checked && badPointRegValues != null && SendSynchronizeCmd(0x1B000300, badPointRegValues))
            {
                SendRegDataToHW(0x1B000000, sendData, "RemoveBadPointReg");//去坏点寄存器
                SendRegDataToHW(0x020001A9, badpointEn, "RemoveBadPointEn");//设置是否去坏点

            }
        }

        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Blocks the calling thread until the write's callback fires or 5000 ms pass. It
            // returns false when the proxy refuses the request, when the wait times out, or when
            // any of the three result codes is not OK. isSuccess is captured by the lambda and
            // read only after WaitOne, and the AutoResetEvent orders that write before the read.
            // The tag is null, so this reply never reaches CompleteRequestSendExtendData. Called
            // from the UI thread, it holds the UI for as long as it waits.
            bool isSuccess = false;
            AutoResetEvent are = new AutoResetEvent(false);//线程挂起
            PackageRequestWriteData pack = new PackageRequestWriteData(this.SelectedPortName,
                                                                       254,//Sender_Address
                                                                       SystemAddress.SENDER_BROADCAST_ADDRESS,//Port_Address
                                                                       1,// Target_Address
                                                                       SystemAddress.PORT_BROADCAST_ADDRESS,// Port_Addrees
                                                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,//Line_Aaddress
                                                                       (ushort)(address >> 16),
                                                                       (ushort)address,
                                                                       0,
                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                       null, false, data, data.Length, null,
                                                                       (obj, e) =>
                                                                       {
                                                                           isSuccess = false;
                                                                           if (e.Request.AckCode == AckCodes.OK
                                                                               && e.Request.CommResult == CommResults.OK
                                                                               && e.Request.PackResult == PackageResults.ok)
                                                                               isSuccess = true;
                                                                           are.Set();//signal for thread to run
                                                                       }
                                                                       );
            // A refused request returns at once, with no wait.
            if (!ServerProxy.SendRequestWriteData(pack))
                return false;
            if (!are.WaitOne(5000))
                return false;
            return isSuccess;
        }

        private void checkBox_EnableToRemoveBadPoints_CheckedChanged(object sender, System.EventArgs e)
        {
            // This also runs when UpdateOrdinaryUI changes Checked. It updates visibility, writes
            // the flag into all channels, and takes the bad-pixel gains. It then queues the normal
            // block to 0x1B000000, the bad-point block to 0x1B000300 and the enable state through
            // SetBadPointEnToHW. Both register sends are untagged, so only failures show a
            // message. Unlike the button path, it makes no port check and does not wait between
            // sends.
            label_BadPixelCurrentGain.Visible = crystalButton_GetRidOfTheBadPoints.Visible = checkBox_BadPointClear.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_BadPointClear.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_BadPointClear.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_BadPointClear.Checked;
            int red, green, blue;
            this.uC_ChipCurrentGain2.GetCurrentGain(out red, out green, out blue);
            _extendProperty.BadPixivRedGain = red;
            _extendProperty.BadPixivGreenGain = green;
            _extendProperty.BadPixivBlueGain = blue;

            byte[] data = _extendProperty.GetSpecialGroupBytes();
            byte[] badPointRegValuesPreTo = _extendProperty.GetMySpecialGroupBytes();
            SendRegDataToHW(0x1B000000, data, "");
            SendRegDataToHW(0x1B000300, badPointRegValuesPreTo, "");
            SetBadPointEnToHW(checkBox_BadPointClear.Checked);
        }

        #endregion
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strTip = string.Empty;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            // The message is loaded before parsing, so both failure paths show the same text.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strTip))
                strTip = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
           
            try
            {
                // Convert.ToInt32 with base 16 reads "FFFFFFFF" as −1, and "1FFFF" gives 131071;
                // both fail the range test. Non-hex text such as "G1", or an emptied cell, throws
                // and lands in the catch. Either way the cell becomes "0000" and an error box
                // appears, which keeps the parse in GetDataFromAdvaced from failing. Valid input
                // stays as typed, so "ff" stays unpadded and lowercase until the grid is redrawn.
                int num = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (num < 0 || num > 65535 )
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch (System.Exception)
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }


        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, resets the working copy to defaults, and then re-applies the
            // board-derived and cached values so they do not fall back to defaults. Only the
            // visible view is refreshed, and IsAdvancedMode follows the panel's visibility.
            // Nothing is sent to the hardware; the defaults reach it on the next Send.
            string MessageBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, MessageBoxContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == System.Windows.Forms.DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();

                ResetScanBdPropData();
                if (panel_Expert.Visible)
                {
                    this._extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    this._extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string strVile = string.Empty;
            // Runs on every Visible change of the panel, including the one inside UpDataMode,
            // whose own text assignment follows and replaces this one.
            if(panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strVile))
                    strVile = "普通模式";
            }
            else
            {
                if(!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strVile))
                    strVile = "高级模式";
            }
            crystalButton_Advance.Text = strVile;
        }

        private void button_CouplingPresetParameterOne_Click(object sender, EventArgs e)
        {
            // Each preset only changes the controls; _extendProperty takes the values on the next
            // GetDataFromOrdinary, which happens on Send or on a switch to the grid. The first
            // coupling values are applied against the Maximum that Load set from SubField.
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, 60);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, 30);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, 30);
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, 3);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, 3);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, 9);
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, 4);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, 10);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, 11);
           
            
        }

        private void button_CouplingPresetParameterTwo_Click(object sender, EventArgs e)
        {
                // Same as the first preset except for the three first coupling values.
                SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, 32);
                SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, 8);
                SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, 16);
                SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, 3);
                SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, 3);
                SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, 9);
                SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, 4);
                SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, 10);
                SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, 11);
            

        }

        private void RegionCleaing()
        {
            // A zero-filled array of regionClearLength bytes (112) goes untagged to area 0x1B00,
            // offset 0x0110, so only a failed write shows a message.
            byte[] msg =new byte[regionClearLength];
            SendRegDataToHW(0x1B000110, msg, "");
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void panel_Oridinary_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button_CouplingPresetParameterThree_Click(object sender, EventArgs e)
        {
            // Besides the first coupling values, this preset also changes the green and blue
            // first-line dark compensation values, to 9 and 11.
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, 30);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, 16);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, 8);
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, 3);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, 9);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, 11);
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, 4);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, 10);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, 11);
        }

        private void button_CouplingPresetParameterFour_Click(object sender, EventArgs e)
        {
            // The second coupling values are the same 4, 10 and 11 used by every preset; green
            // first-line dark compensation is 5 here.
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, 8);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, 15);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, 15);
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, 3);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, 5);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, 9);
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, 4);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, 10);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, 11);
        }
        #endregion
 
    }
}
