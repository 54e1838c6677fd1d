/*
 * Edits the red, green and blue register settings of one chip extension property and writes them
 * to hardware; the class is exported through MEF as a UC_ChipExtendBase. A clone of the supplied
 * property is kept in _extendProperty and shown either as an ordinary panel of per-channel
 * controls or as an expert grid of hex register words. UpDataMode switches panels and copies data
 * out of the one being left, and SaveDataParam pulls the visible panel into the clone before any
 * send. Writes go through ServerProxy, and their completion callback is marshalled to the UI
 * thread and branched on the request tag. ScanBdProp or ChipExtendProperty must be set before
 * Load, which reads _extendProperty without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND1065Extend : UC_ChipExtendBase
    {
        #region 变量定义
        /// <summary>
        /// Set only by the mode button and consumed by UpDataMode. Panel data is therefore
        /// harvested on a user switch but not during Load, when the controls still hold their
        /// designer defaults and would overwrite the stored values.
        /// </summary>
        private bool _isClick = false;                                     
        private bool _isInitial = false;                                   
        /// <summary>
        /// Every assignment is a Clone made in a property setter, so edits stay here until the
        /// ScanBdProp getter hands them over or a send packs them.
        /// </summary>
        private ChipICND1065RGBVExtendProperty _extendProperty = null;        //保存或读取扩展项编辑界面数据的对象

        private byte _littlePeriodCount;

        /// <summary>
        /// Remembers the preset gamma button currently drawn with the rectangle border;
        /// AllowSenderSingleRidge is its only writer.
        /// </summary>
        private PopButton _popButton = null;

        /// <summary>
        /// Grid column headers. Translate replaces the entries in place, so it must run before
        /// InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Item texts for the three energy-saving combo boxes. The item index, 0 or 1, is what gets
        /// stored as EnergySavingMode, not the text.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "节能优先" }; 
        private string[] _strDisplayMode = new string[] { "帧同步模式", "去帧间隔模式" }; 
        #endregion

        public UC_ICND1065Extend()
        {
            base.ChipType = new ChipType(294);
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters. Translate fills the string arrays before the grid headers and
        /// combo items are built from them, and the combo boxes must be filled before UpDataMode
        /// sets their SelectedIndex from stored values.
        /// </summary>
        private void UC_ICND1065Extend_Load(object sender, EventArgs e)
        {
            //_isInitial值为true时，不要改变事件处理
            _isInitial = true;

            Translate();

            InitCurrentGain(_extendProperty);    //初始化电流增益

            InitRegistorList();
            //初始化组合框控件
            IntialComBoxControl();

            InitialPopButton();

            // Shows whichever panel the stored IsAdvancedMode asks for. _isClick is still false
            // here, so values are only written into the controls and nothing is read back from
            // them.
            UpDataMode(_extendProperty.IsAdvancedMode); // 每次进来按要求显示 
            // Lays the expert panel over the ordinary one; InitializeComponent places them side by
            // side at x 6 and x 641.
            panel_Expert.Location = panel_Oridinary.Location;

            // Narrowing the control to 635 pixels drops the right-hand area where the expert panel
            // used to sit, so exactly one panel width is shown.
            this.Size = new Size(635, this.Size.Height);
            _isInitial = false;
        }

        //从界面同步数据到_extendProperty对象中
        public override void SaveDataParam()
        {
            // The current mode decides the source: the ordinary controls or the hex grid. The
            // other view is only refreshed on a mode switch and may be stale, so it must not be
            // read here.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            // Board timing and scan values are copied on every save, so the packed bytes use the
            // current board settings rather than those present when the property was cloned.
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
        }

        #region 供外部调用的属性
        /// <summary>
        /// Holds the very reference passed to the ScanBdProp setter, not a copy. ChangeGammaValue
        /// and the getter's CopyTo call therefore change the caller's object directly.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                // A chip property of another type leaves _extendProperty as it was, while the
                // board reference below is still replaced.
                if (value.ChipPropey is ChipICND1065RGBVExtendProperty)
                {
                    ChipICND1065RGBVExtendProperty chipProperty = value.ChipPropey as ChipICND1065RGBVExtendProperty;
                    this._extendProperty = (ChipICND1065RGBVExtendProperty)chipProperty.Clone();
                }
                this._scanBoardProperty = value;
            }
            get
            {
                // Each read hands the working clone to CopyTo, with the board's own chip property
                // as the target, and then returns the board object.
                this._extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND1065RGBVExtendProperty);
                return this._scanBoardProperty;
            }
        }

        public override ChipBaseExtendPropey ChipExtendProperty
        {
            set
            {
                // Null or a chip property of another type is ignored, and the current working copy
                // is kept.
                if (value != null && value is ChipICND1065RGBVExtendProperty)
                {
                    ChipICND1065RGBVExtendProperty extendProperty = value as ChipICND1065RGBVExtendProperty;
                    this._extendProperty = (ChipICND1065RGBVExtendProperty)extendProperty.Clone();
                }
            }
            get
            {
                // Callers receive the result of Clone rather than the field itself.
                ChipBaseExtendPropey result = (ChipICND1065RGBVExtendProperty)(this._extendProperty.Clone());
                return result;
            }
        }
        #endregion

        #region #Gamma
        /// <summary>
        /// Working gamma buffer of 512 bytes. Preset buttons and InitialPopButton fill it before
        /// ChangeGammaValue copies it into the board's colour tables.
        /// </summary>
        byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Preset file names A to D, each read from ConstValue.COMMONDATA_PATH joined with the
        /// name.
        /// </summary>
        string GAMMANAMEA = "GAMA1.gamdat";
        string GAMMANAMEB = "GAMA2.gamdat";
        string GAMMANAMEC = "GAMA3.gamdat";
        string GAMMANAMED = "GAMA4.gamdat";
        /// <summary>
        /// Records which preset was last chosen; it is set together with the button highlight.
        /// </summary>
        DefaultGammaType _gammaType = DefaultGammaType.DefaultGammaType_None;
        #endregion

        #region //功能函数
        /// <summary>
        /// Load passes the field itself, so the null check also guards the field reads that follow.
        /// </summary>
        private void InitCurrentGain(ChipICND1065RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;

            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }
        //初始化组合框控件
        private void IntialComBoxControl()
        {
            // Items are cleared first so a repeated call does not duplicate entries.
            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();
            double dMulValue;
            // Four knee voltages, starting at 0.16 in steps of 0.08: index 0 is 0.16, 1 is 0.24, 2
            // is 0.32 and 3 is 0.40, give or take rounding. KneeVoltage stores the selected index,
            // not the number.
            for (int i = 0; i < 4; i++)
            {
                dMulValue = (0.16 + i * 0.08);
                dMulValue.ToString("f2");
                comboBox_RKneeVoltage.Items.Add(0.16 + i * 0.08);
                comboBox_GKneeVoltage.Items.Add(0.16 + i * 0.08);
                comboBox_BKneeVoltage.Items.Add(0.16 + i * 0.08);
            }

            // Each colour gets the same two entries, so 0 and 1 are the only EnergySavingMode
            // values that UpdateOrdinaryUI can select.
            comboBox_BlackScreenEnergySavingR.Items.Clear();
            comboBox_BlackScreenEnergySavingR.Items.Add(this._strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingR.Items.Add(this._strBlackScreenEnergySaving[1]); 

            comboBox_BlackScreenEnergySavingG.Items.Clear();
            comboBox_BlackScreenEnergySavingG.Items.Add(this._strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingG.Items.Add(this._strBlackScreenEnergySaving[1]); 

            comboBox_BlackScreenEnergySavingB.Items.Clear();
            comboBox_BlackScreenEnergySavingB.Items.Add(this._strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingB.Items.Add(this._strBlackScreenEnergySaving[1]); 
        }

        private void Translate()
        {
            // Without a language table, the built-in Chinese defaults remain.
            if (this.LanguageTable == null)
                return;

            // Each lookup falls back to the current text, so a missing key keeps the default
            // entry.
            this._strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", this._strRegistor[0]);
            this._strRegistor[1] = GetLangControlText(this.LanguageTable, "RedChip", this._strRegistor[1]);
            this._strRegistor[2] = GetLangControlText(this.LanguageTable, "GreenChip", this._strRegistor[2]);
            this._strRegistor[3] = GetLangControlText(this.LanguageTable, "BlueChip", this._strRegistor[3]);

            this._strBlackScreenEnergySaving[0] = GetLangControlText(this.LanguageTable, "EffectPriority", this._strBlackScreenEnergySaving[0]);
            this._strBlackScreenEnergySaving[1] = GetLangControlText(this.LanguageTable, "SavingEnergyPriority", this._strBlackScreenEnergySaving[1]);

            this._strDisplayMode[0] = GetLangControlText(this.LanguageTable, "FrameSynchronizationMode", this._strDisplayMode[0]);
            this._strDisplayMode[1] = GetLangControlText(this.LanguageTable, "ToFrameIntervalMode", this._strDisplayMode[1]);
        }

        //寄存器表格初始化
        private void InitRegistorList()
        {
            // Splits the grid width, less the row headers, into four equal columns with 5 pixels
            // of slack each. With Width 629 and RowHeadersWidth 41, (629 - 41) / 4 - 5 = 142.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Columns here and rows below are cleared, so a second call rebuilds the grid rather
            // than appending to it.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "RegistorIndex";
            textboxColumn.HeaderText = _strRegistor[0];
            textboxColumn.DataPropertyName = "RegistorIndex";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textboxColumn);

            textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "RedChipRegistor";
            textboxColumn.HeaderText = _strRegistor[1];
            textboxColumn.DataPropertyName = "RedChipRegistor";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textboxColumn);

            textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "GreenChipRegistor";
            textboxColumn.HeaderText = _strRegistor[2];
            textboxColumn.DataPropertyName = "GreenChipRegistor";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textboxColumn);

            textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "BlueChipRegistor";
            textboxColumn.HeaderText = _strRegistor[3];
            textboxColumn.DataPropertyName = "BlueChipRegistor";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textboxColumn);
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            // One row per register except the last: RegValue indexes 0 to REG_LENGTH - 2 appear,
            // and the first column numbers them from 1.
            for (int i = 0; i < _extendProperty.REG_LENGTH - 1; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                index = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                // Values are shown as four uppercase hex digits, for example 0x1A2B as "1A2B" and
                // 5 as "0005". This is the form GetDataFromAdvaced parses back in base 16.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = this._extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = this._extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = this._extendProperty.BlueProperty.RegValue[i].ToString("X4");
                // The index cell stays locked; the three chip cells are marked editable.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// Rewrites only the value cells. It assumes InitRegistorList has already built REG_LENGTH
        /// - 1 rows, since Rows[i] throws if there are fewer.
        /// </summary>
        private void UpdateRegUIControl()
        {
            for (int i = 0; i < _extendProperty.REG_LENGTH - 1; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        //从UI同步数据到高级界面
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Row i maps back to RegValue[i] for each colour. The last register has no row, so it
            // keeps its value through this round trip.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                // Each cell must hold one to four hex digits. CellEndEdit resets rejected input to
                // "0000", so by this point the parse normally succeeds.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        //从RedProperty获得数据到UI，_extendProperty必须首先更新为正确的数据
        private void UpdateOrdinaryUI()
        {
            //消影等级
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            // Shadow level and time use one control per colour. Begin time, low-ash uniformity,
            // gradient, current verify and bad-point removal show only the red channel's value.
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
            //消影时间
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);
            //消影起始时间
            SetNumericUpDownControlValue(numericUpDown_VanishingTime, _extendProperty.RedProperty.BeginTime);
            //低灰均匀性
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformity, _extendProperty.RedProperty.LowAshUniformity);
            //渐变优化
            SetNumericUpDownControlValue(numericUpDown_OptimizationGradient, _extendProperty.RedProperty.ChangeVer);
            SetNumericUpDownControlValue(numericUpDown_OptimizationGradient, _extendProperty.GreenProperty.ChangeVer);
            SetNumericUpDownControlValue(numericUpDown_OptimizationGradient, _extendProperty.BlueProperty.ChangeVer);
            //低灰优化
            SetNumericUpDownControlValue(numericUpDown_RLowAshOptimization, _extendProperty.RedProperty.LowGary);
            SetNumericUpDownControlValue(numericUpDown_GLowAshOptimization, _extendProperty.GreenProperty.LowGary);
            SetNumericUpDownControlValue(numericUpDown_BLowAshOptimization, _extendProperty.BlueProperty.LowGary);
            //低灰第一行偏暗补偿
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);
            //低灰偏色补偿
            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);
            // 第一行偏暗补偿时间
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);
            //耦合优化1
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);
            //启用耦合优化2
            checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;
            //耦合优化2
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);
            //慢速开启
            SetNumericUpDownControlValue(comboBox_RSlowlyOpen, this._extendProperty.RedProperty.SlowlyOpening + 1);
            SetNumericUpDownControlValue(comboBox_GSlowlyOpen, this._extendProperty.GreenProperty.SlowlyOpening + 1);
            SetNumericUpDownControlValue(comboBox_BSlowlyOpen, this._extendProperty.BlueProperty.SlowlyOpening + 1);
            //拐点电压
            comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;
            //黑屏节能模式
            this.comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            this.comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            this.comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;
            //电流验证
            checkBox_CurrentVerify.Checked = _extendProperty.RedProperty.Current;

            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            // The remove button starts out matching the checkbox state.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void GetDataFromOrdinary()
        {
            //消影等级
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            // NumericUpDown values are decimals cast to byte. Every control here has a designer
            // Maximum of at most 31, so the values fit.
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;
            //消影时间
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;
            //低灰均匀性
            _extendProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            //渐变优化
            _extendProperty.RedProperty.ChangeVer = (byte)numericUpDown_OptimizationGradient.Value;
            _extendProperty.GreenProperty.ChangeVer = (byte)numericUpDown_OptimizationGradient.Value;
            _extendProperty.BlueProperty.ChangeVer = (byte)numericUpDown_OptimizationGradient.Value;
            //低灰优化
            _extendProperty.RedProperty.LowGary = (byte)numericUpDown_RLowAshOptimization.Value;
            _extendProperty.GreenProperty.LowGary = (byte)numericUpDown_GLowAshOptimization.Value;
            _extendProperty.BlueProperty.LowGary = (byte)numericUpDown_BLowAshOptimization.Value;
            //消影开始时间
            _extendProperty.RedProperty.BeginTime = (byte)numericUpDown_VanishingTime.Value;
            _extendProperty.GreenProperty.BeginTime = (byte)numericUpDown_VanishingTime.Value;
            _extendProperty.BlueProperty.BeginTime = (byte)numericUpDown_VanishingTime.Value;
            //低灰子场偏暗补偿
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
            //耦合优化1
            _extendProperty.RedProperty.CouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationSecond.Value;
            //启用耦合优化2
            _extendProperty.RedProperty.EnableCouplingToAdjust = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = checkBox_BEnableCouplingToAdjust.Checked;
            //耦合优化2
            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationFirst.Value;
            //慢速开启
            _extendProperty.RedProperty.SlowlyOpening = (byte)(this.comboBox_RSlowlyOpen.Value - 1);
            _extendProperty.GreenProperty.SlowlyOpening = (byte)(this.comboBox_GSlowlyOpen.Value - 1);
            _extendProperty.BlueProperty.SlowlyOpening = (byte)(this.comboBox_BSlowlyOpen.Value - 1);
            //拐点电压
            _extendProperty.RedProperty.KneeVoltage = (byte)comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)comboBox_BKneeVoltage.SelectedIndex;
            //Reg[2][1:0]
            _extendProperty.RedProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySavingB.SelectedIndex;
            //电流验证
            _extendProperty.RedProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.GreenProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.BlueProperty.Current = checkBox_CurrentVerify.Checked;

            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            int Temp1, Temp2, Temp3;
            // The three gains are read from the gain control through out parameters and replace
            // the stored channel gains.
            uC_ChipCurrentGain1.GetCurrentGain(out Temp1, out Temp2, out Temp3);
            _extendProperty.RedGain = Temp1;
            _extendProperty.GreenGain = Temp2;
            _extendProperty.BlueGain = Temp3;
        }

        /// <summary>
        /// Marks the switch as user-driven before toggling, so UpDataMode harvests the panel being
        /// left.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;

            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// A true argument shows the expert grid and false shows the ordinary panel. When _isClick
        /// is set, data is first taken from the panel being hidden into _extendProperty, and the
        /// panel being shown is then refilled from it, so edits carry across.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string str = "";
            if (enable)
            {
                // Changing Visible can raise panel_Expert_VisibleChanged, which sets the button
                // text from other language keys. The assignment below runs afterwards and so
                // decides the final text.
                this.panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out str))
                {
                    str = "普通模式";
                }
                this.crystalButton_Advance.Text = str;    
                //1、点击高级模式按钮时才需要同步界面数据
                if (_isClick)
                {
                    // Switching from ordinary to grid: control values are stored in the property
                    // first, so UpdateRegUIControl reads the property after they are in it.
                    GetDataFromOrdinary();     //从stanProperty对象中提取数据
                    _isClick = false;
                }

                //2、更新高级界面数据
                UpdateRegUIControl();
            }
            else
            {
                this.panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out str))
                {
                    str = "高级模式";
                }

                this.crystalButton_Advance.Text = str;       
                //1、点击普通模式按钮时才需要同步界面数据
                if (_isClick)
                {
                    // Switching from grid to ordinary: the hex cells are parsed back before
                    // UpdateOrdinaryUI reloads the controls from the property.
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                //2、更新普通界面数据
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;    //请放在这里，否则对话框交互中属性值会跟这个菜单项选择不一致
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        //发送
        private void SendRegData()
        {
            // Nothing is sent until a property has been supplied.
            if (this._extendProperty == null)
            {
                return;
            }

            //从UI同步数据到_extendProperty对象中
            SaveDataParam();

            // Packing happens after SaveDataParam, so the bytes reflect the visible panel and the
            // current board timing. A null group sends nothing and shows no message.
            byte[] group = _extendProperty.GetSpecialGroupBytes();
            //发送一组
            if (group != null)
            {
                // The tag "SendRegistorDataToHW" makes the completion callback show the success
                // message.
                SendRegDataToHW(0x1B000000, group, "SendRegistorDataToHW");
            }
        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit halves for the request. 0x1B000300 gives
            // high 0x1B00 and low 0x0300, and 0x0100009E gives 0x0100 and 0x009E.
            UInt16 regHighAddr = (UInt16)(dataAddr >> 16);
            UInt16 regLowAddr = (UInt16)dataAddr;

            // CompleteRequestSendExtendData is passed as the completion handler, along with
            // strTag, which the handler reads back as e.Request.Tag to tell the steps apart.
            PackageRequestWriteData pkg = new PackageRequestWriteData(
                this.SelectedPortName,
                0xFE,
                0xFF,
                1,
                0xFF, 0xFFFF,
                regHighAddr, regLowAddr,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            base.ServerProxy.SendRequestWriteData(pkg);
        }

        // 回调函数：发送寄存器数据
        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The handler may run off the UI thread. When it does, the else branch re-enters this
            // same method through Invoke, and the second pass takes this branch.
            if (!InvokeRequired)
            {
                string str = string.Empty;
                // Success needs a zero ack code, a successful port result and an ok package result
                // together. Anything else shows the failure warning, whatever the tag.
                if (e.Request.AckCode == 0 &&
                        e.Request.CommResult == Nova.IO.Port.CommResults.CR_SUCCESS &&
                        e.Request.PackResult == PackageResults.ok)
                {
                    // An empty tag, as sent by the checkbox click, matches no branch, so a
                    // successful write there shows nothing.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // The checkbox is read again at completion time. If it was cleared in the
                        // meantime, the reset write is skipped and the cancel message appears
                        // instead.
                        bool bChecked = this.checkBox_EnableToRemoveBadPoints.Checked;
                        if (bChecked)
                        {
                            // Waits through CustomTransform.Delay before the follow-up write. That
                            // write is tagged RemovePointResetCmd, whose success ends the chain in
                            // the next branch.
                            CustomTransform.Delay(200, 5);
                            this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out str))
                            {
                                str = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out str))
                        {
                            str = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Removal finishes by enabling the remove button again.
                        this.crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // 界面更新，与主线程同步执行
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                // Invoke blocks the calling thread until the UI thread has run the handler with
                // the same sender and arguments.
                this.Invoke(handler, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// 去除坏点
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Without a port name or a proxy no request can be sent, so the click does nothing.
            if (string.IsNullOrEmpty(this.SelectedPortName) || null == this.ServerProxy)
            {
                return;
            }

            // The property supplies the removal bytes. Nothing is sent when removal is disabled or
            // the bytes are null.
            byte[] data = _extendProperty.GetRemoveBadPointsRegValue();
            if (this.checkBox_EnableToRemoveBadPoints.Checked && null != data)
            {
                // The tag RemoveBadPointEn starts a two-step chain in
                // CompleteRequestSendExtendData: this write, then the reset command to 0x0100009E.
                SendRegDataToHW(0x1B000300, data, "RemoveBadPointEn");
            }
        }

        //用户按下了启用去除坏点
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The checkbox takes effect immediately rather than on Send. The flag goes into all
            // three channels, the special group is written, and the base class is told the new
            // state.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            this._extendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            this._extendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            this._extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;

            byte[] data1 = _extendProperty.GetSpecialGroupBytes();
            // With an empty tag, the callback reports only a failure of this write.
            this.SendRegDataToHW(0x1B000000, data1, "");
            base.SetBadPointEnToHW(this.checkBox_EnableToRemoveBadPoints.Checked);
        }

        //在编辑单元格发送改变时触发。用来检查数据有效性。
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string str = string.Empty;

            int row = e.RowIndex;
            int column = e.ColumnIndex;
            // The warning text is resolved before parsing, so both rejection paths share it.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out str))
            {
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Parses the edited cell as hex. "1A2B" gives 6699 and is kept, while "12345"
                // gives 74565 and is replaced by "0000". Text that is not hex, a null value or too
                // many digits throws and lands in the catch.
                int result = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[column].Value.ToString(), 16);
                // The negative test catches eight-digit inputs with the top bit set, such as
                // "FFFFFFFF", which parses to -1.
                if (result < 0 || result > 0xFFFF)
                {
                    // Accepted text is left as typed, so "a" stays "a" rather than becoming
                    // "000A"; GetDataFromAdvaced parses either form.
                    dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        //恢复默认值
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string message = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // The property is refreshed from the board before register defaults are applied.
                // The scan and clock values are then set explicitly so they match the board,
                // whatever the defaults held.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
                _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
                _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
                _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
                // NumToSubFiled takes the numeric value of the ScanType enum.
                _extendProperty.NumToSubFiled = (ushort)(int)_scanBoardProperty.StandardLedModuleProp.ScanType;
                // Reselects the preset gamma button from the restored settings. This updates
                // _gammaTable but not the board's gamma tables.
                InitialPopButton();
                // The visible panel decides which view is refreshed. IsAdvancedMode is set to
                // match it, so a later SaveDataParam reads that same view.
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

        #region //预设GammaType
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Loads preset A from file, converts it to the byte table and highlights its button.
            int[] gammaTables = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEA);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTables);
            AllowSenderSingleRidge(popButton_AType);

            _scanBoardProperty.GammaValue = 255;    // 可能在Layout界面上使用菜单指令加载了别的Gamma,所以这里应进行强制修改
            // Must follow the load, since it copies the new _gammaTable into the board's three
            // colour tables.
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaType_A;
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same sequence as preset A, using the file named by GAMMANAMEB.
            int[] gammaTables = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEB);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTables);
            AllowSenderSingleRidge(popButton_BType);

            _scanBoardProperty.GammaValue = 255;    // 可能在Layout界面上使用菜单指令加载了别的Gamma,所以这里应进行强制修改
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaType_B;
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same sequence as preset A, using the file named by GAMMANAMEC.
            int[] gammaTables = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEC);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTables);
            AllowSenderSingleRidge(popButton_CType);

            _scanBoardProperty.GammaValue = 255;    // 可能在Layout界面上使用菜单指令加载了别的Gamma,所以这里应进行强制修改
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaType_C;
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same sequence as preset A, using the file named by GAMMANAMED.
            int[] gammaTables = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMED);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTables);
            AllowSenderSingleRidge(popButton_DType);

            _scanBoardProperty.GammaValue = 255;    // 可能在Layout界面上使用菜单指令加载了别的Gamma,所以这里应进行强制修改
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaType_D;
        }

        private void InitialPopButton()
        {
            // Gray depth, SubField and a cluster count pick the preset. RefreshTheNumberOfClusters
            // / 32 - 1 uses integer division, so 32 to 63 clusters give 0 and 64 to 95 give 1.
            if (this._scanBoardProperty != null)
            {
                #region //是否满足C型带载条件 
                // Preset C: gray depth 13 with SubField 1 and 64 to 95 clusters, or SubField 2 and
                // 32 to 63 clusters.
                if ((_scanBoardProperty.GrayDepth == 13 && _extendProperty.SubField == 1 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 1)
                    || (_scanBoardProperty.GrayDepth == 13 && _extendProperty.SubField == 2 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 0)
                    )
                {
                    byte[] gammaTab = GetFileGammaTable(GAMMANAMEC);
                    this._gammaType = DefaultGammaType.DefaultGammaType_C;
                    AllowSenderSingleRidge(popButton_CType);
                    // Copies the file table into the 512-byte buffer; a longer table would make
                    // Array.Copy throw. Unlike the buttons, this path leaves the board's gamma
                    // tables and GammaValue untouched.
                    Array.Copy(gammaTab, this._gammaTable, gammaTab.Length);
                }

                #region D型Gamma带载选中的条件
                else if ((_scanBoardProperty.GrayDepth == 14 && _extendProperty.SubField == 2 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 1))
                {
                    // Preset D: gray depth 14, SubField 2 and 64 to 95 clusters.
                    byte[] gammaTab = GetFileGammaTable(GAMMANAMED);
                    this._gammaType = DefaultGammaType.DefaultGammaType_D;
                    AllowSenderSingleRidge(popButton_DType);
                    Array.Copy(gammaTab, this._gammaTable, gammaTab.Length);
                }
                #endregion
                #region//是否满足B型带载条件
                else if ((_scanBoardProperty.GrayDepth == 12 && _extendProperty.SubField == 1 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 0)
                    || (_scanBoardProperty.GrayDepth == 12 && _extendProperty.SubField == 0 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 1)
                    )
                {
                    // Preset B: gray depth 12 with SubField 1 and 32 to 63 clusters, or SubField 0
                    // and 64 to 95 clusters.
                    byte[] gammaTab = GetFileGammaTable(GAMMANAMEB);
                    this._gammaType = DefaultGammaType.DefaultGammaType_B;
                    AllowSenderSingleRidge(popButton_BType);
                    Array.Copy(gammaTab, this._gammaTable, gammaTab.Length);
                }
                #endregion
                #region//以上三种情况均不成立时，带载A型gamma
                else
                { 
                    // Any other combination, for example gray depth 16, falls back to preset A.
                    byte[] gammaTab = GetFileGammaTable(GAMMANAMEA);
                    this._gammaType = DefaultGammaType.DefaultGammaType_A;
                    AllowSenderSingleRidge(popButton_AType);
                    Array.Copy(gammaTab, this._gammaTable, gammaTab.Length);
                }
                #endregion
                #endregion
            }
        }

        private byte[] GetFileGammaTable(string name)
        {
            // Performs the same load and conversion as the preset buttons, but returns the table
            // instead of storing it.
            int[] gammaTables = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);
            return GammaTableInfo.GetGammaTableValue(gammaTables);
        }

        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // All four buttons go back to the plain border first, so exactly one shows the
            // rectangle border afterwards.
            this.popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.BUTTONBDS_CHIPLED;
            this.popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.BUTTONBDS_CHIPLED;
            this.popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.BUTTONBDS_CHIPLED;
            this.popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.BUTTONBDS_CHIPLED;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.BUTTONBDS_RECT;
            this._popButton = popButton;
        }

        private void ChangeGammaValue()
        {
            if (this._scanBoardProperty != null)
            {
                // A colour table is reallocated only when missing or shorter than the buffer. A
                // longer table is reused, so with a 1024-byte table only the first 512 bytes
                // change.
                if (this._scanBoardProperty.RedGammaTable == null || this._scanBoardProperty.RedGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBoardProperty.RedGammaTable = new byte[this._gammaTable.Length];
                }
                if (this._scanBoardProperty.GreenGammaTable == null || this._scanBoardProperty.GreenGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBoardProperty.GreenGammaTable = new byte[this._gammaTable.Length];
                }
                if (this._scanBoardProperty.BlueGammaTable == null || this._scanBoardProperty.BlueGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBoardProperty.BlueGammaTable = new byte[this._gammaTable.Length];
                }
                // All three colours receive identical copies of the preset.
                Array.Copy(this._gammaTable, 0, this._scanBoardProperty.RedGammaTable, 0, this._gammaTable.Length);
                Array.Copy(this._gammaTable, 0, this._scanBoardProperty.GreenGammaTable, 0, this._gammaTable.Length);
                Array.Copy(this._gammaTable, 0, this._scanBoardProperty.BlueGammaTable, 0, this._gammaTable.Length);
            }
        }

        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false without touching the disk.
            if (gammaTable == null)
            {
                return false;
            }
            System.IO.FileStream fs = null;
            try
            {
                // Missing parent folders are created first; a bare file name has no directory part
                // and skips this step.
                string directory = System.IO.Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(directory) && !System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
                // FileMode.Create truncates an existing file, so the whole file is replaced by the
                // table bytes.
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                // On any failure the stream is closed if it was opened, and the method returns
                // false rather than throwing.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return false;
        }

        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string language = string.Empty;
            // The button names the mode it switches to: ordinary while the grid is visible,
            // advanced otherwise.
            if (this.panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out language))
                {
                    language = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out language))
                {
                    language = "高级模式";
                }
            }
            this.crystalButton_Advance.Text = language;
        }
        #endregion
    }
}
