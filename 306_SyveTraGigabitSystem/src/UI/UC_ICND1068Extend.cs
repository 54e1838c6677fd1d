/*
 * Edits the extended parameters of the ICND1068 RGBV chip in two views, and all edits land in one
 * working object, _extendProperty. The ordinary panel shows per-colour numeric, combo and check
 * controls. The expert grid shows 47 raw 16-bit registers per colour. The ScanBdProp setter must
 * run before Load, because Load and nearly every method read _extendProperty without checking it.
 * Switching views first copies the panel being left into _extendProperty, then refreshes the other
 * panel from it. Saving or sending pulls from the visible view, merges scan-board timing values,
 * stores a clone on the scan-board object and writes register bytes to the receiving card. Write
 * results come back through one completion handler that moves itself onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND1068 芯片扩展参数设置控件
    /// </summary>
    public partial class UC_ICND1068Extend : UC_ChipExtendBase
    {
        #region 构造函数
        public UC_ICND1068Extend()
        {
            // The card type code is converted to ChipType by its integer value, so both enums must
            // use the same number for this chip.
            ChipType = (ChipType)(int)DviCardTypeCode.TYPE_1068RGBV;
            InitializeComponent();
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// 是否不是通过程序赋值的方式改变了panel的可见性
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Working copy edited by both views. It stays null until the ScanBdProp setter receives a
        /// chip property of this exact type.
        /// </summary>
        private ChipICND1068RGBVExtendProperty _extendProperty = null;

        //网口频率、M、N、Gclk允许参数修改的使能
        private bool _gclkNumberEn = false;
        //网口频率、M、N、GCLK 传入值
        private int _gclkNumber = 0;

        //寄存器标题
        private string[] _strRegistor = new string[4] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        //黑屏节能模式
        private string[] _strBlackScreenEnergySaving = new string[3] { "效果优先", "性能优先", "节能优先" };

        //显示模式
        private string[] _strDisplayMode = new string[2] { "帧同步模式", "去帧间隔模式" };

        //耦合模式类型
        private string[] _strCouplingOptimizationMode = new string[3] { "模式1", "模式2", "模式3" };

        //专家模式参数
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        #endregion

        #region 属性
        /// <summary>
        /// The getter and the setter both work on the scan-board object held in _scanBoardProperty.
        /// The getter pushes the working copy into it. The setter replaces it and may refresh the
        /// working copy.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The getter writes into the stored object every time it is read, including the
                // two reads in CheckBox_BadPointClear_CheckedChanged. Edits still sitting in the
                // controls are not included until GetDataFromOrdinary or GetDataFromAdvaced has
                // copied them into _extendProperty.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND1068RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // The as-cast gives null for any other chip property type. In that case the
                // working copy and the two gclk fields keep their earlier values, while the
                // scan-board object is still replaced below.
                var typeTmp = value.ChipPropey as ChipICND1068RGBVExtendProperty;
                if (typeTmp != null)
                {
                    //从这传进来的扩展属性为单独设置芯片属性时用该芯片自身接收卡返回的ScanBdProp,
                    _extendProperty = (ChipICND1068RGBVExtendProperty)typeTmp.Clone();//添加对象复制后,RGBV放开2点电流转换
                    // These two values are remembered here and later written back to all three
                    // colours by ResetScanBdPropData. Red's GclkNumber therefore becomes the
                    // number used for every colour.
                    _gclkNumberEn = typeTmp.GclkNumberEn;
                    _gclkNumber = typeTmp.RedProperty.GclkNumber;
                }

                // The scan-board object is kept by reference. SaveDataParam and the getter write
                // into the caller's instance.
                _scanBoardProperty = value;
            }
        }
        #endregion
        #region 事件
        /// <summary>
        /// The order matters. Translate must fill the string arrays before the grid headers and
        /// combo items are built from them. The combo items must exist before UpDataMode sets
        /// SelectedIndex through UpdateOrdinaryUI.
        /// </summary>
        private void UC_ICND2168Extend_Load(object sender, EventArgs e)
        {
            Translate();
            // The only call passes the field itself, so the parameter and _extendProperty are the
            // same object here.
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            IntialComBoxControl();//编译花费时间大于运行时间,凡初始化时静态赋值赋文本、字段、标题的地方,能放在Load中的初始化转到load中修改,先加快编译、减少文件大小.
            // _isClick is still false, so this first display only reads from _extendProperty.
            // Nothing is copied from the hidden view.
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The handler is attached after the first UpdateOrdinaryUI. Setting the check box
            // during load therefore sends no register writes. Later UpdateOrdinaryUI calls, after
            // a view switch or a default reset, do raise it whenever the checked state actually
            // changes.
            checkBox_BadPointClear.CheckedChanged += CheckBox_BadPointClear_CheckedChanged;
            //扩展参数和通用参数存放在一起的时候添加
            panel_Expert.Location = panel_Oridinary.Location;
            // The expert panel now sits on top of the ordinary panel. The control only needs the
            // width of one panel column (629 plus its left offset).
            Size = new System.Drawing.Size(635, Size.Height);
        }
        #endregion

        /// <summary>
        /// Only the visible view is read. The other view's values in _extendProperty stay as they
        /// were when that view was last left.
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
            // This runs after the UI values are pulled in, so the scan type, refresh count and
            // clock values always come from the scan board and never from the panels.
            ResetScanBdPropData();//save时,会更新智能调刷新率的当前输入参数

            // It must run after ResetScanBdPropData so the auto-refresh entry receives the merged
            // values.
            UpdateAutoRefreshParam();

            // The property set gets a copy of this panel's object, not the object itself.
            _scanBoardProperty.ChipPropey = (ChipICND1068RGBVExtendProperty)_extendProperty.Clone();
            //解决FPGA和ICND转换后选择不同芯片搜索接收卡时获取数据类型转换不正常的问题,2016/1/25
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND1068RGBVExtendProperty);
        }

        /// <summary>
        /// 更新智能调刷新率的参数
        /// </summary>
        void UpdateAutoRefreshParam()
        {
            // The entry is written only when the auto-refresh list exists and has at least one
            // item, the working copy exists, and the inherited IsConfigAutoAdjustRefreshRateParam
            // flag is false.
            if (_scanBoardProperty != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0 && _extendProperty != null && !IsConfigAutoAdjustRefreshRateParam)
            {
                // The sender's current field rate picks which auto-adjust frequency slot the
                // working copy is stored under.
                AutoAdjustFreqType autoFreq = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam() { AutoAdjustFreqType = autoFreq, IsConfigCurrentField = true, RefreshRateParam = _extendProperty });//这里没必要进行sender和推算补显多少，解码器目前暂不支持
            }
        }

        private void InitCurrentGain(ChipICND1068RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }
            // The step table is assigned before the three gains are set on the gain control.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 下拉框内容的初始化
        /// </summary>
        private void IntialComBoxControl()
        {
            //黑屏节能模式            
            comboBox_RBlackScreenEnergyConservation.Items.Clear();
            // The item order is the stored encoding. UpdateOrdinaryUI uses
            // BlackScreenEnergyConservation directly as SelectedIndex, so the stored byte must be
            // 0, 1 or 2. The same rule holds for the coupling-mode combos filled below.
            comboBox_RBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[0]);//"效果优先";
            comboBox_RBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[1]);//"性能优先";
            comboBox_RBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[2]);//"节能优先";
            comboBox_GBlackScreenEnergyConservation.Items.Clear();
            comboBox_GBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[0]);//"效果优先";
            comboBox_GBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[1]);//"性能优先";
            comboBox_GBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[2]);//"节能优先";
            comboBox_BBlackScreenEnergyConservation.Items.Clear();
            comboBox_BBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[0]);//"效果优先";
            comboBox_BBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[1]);//"性能优先";
            comboBox_BBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[2]);//"节能优先";

            //耦合优化模式
            foreach (ComboBox combox in new ComboBox[] { comboBox_CouplingOptimizationModelR, comboBox_CouplingOptimizationModelG, comboBox_CouplingOptimizationModelB })
            {
                // Clearing first keeps repeated loads from adding the three entries twice.
                combox.Items.Clear();
                foreach (var str in _strCouplingOptimizationMode)
                {
                    combox.Items.Add(str);
                }
            }
        }
        #region 语言转换
        /// <summary>
        /// 语言转换
        /// </summary>
        private void Translate()
        {
            // Without a language table, the built-in Chinese texts remain. The enhance-mode check
            // boxes then keep the designer text as well.
            if (null != LanguageTable)
            {
                // Each lookup passes the current text as its fallback.
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);

                // All three coupling entries share one translated word. The appended number tells
                // them apart, so index 0, 1 or 2 still lines up with modes 1 to 3.
                _strCouplingOptimizationMode[0] = GetLangControlText(LanguageTable, "ExternalMode", _strCouplingOptimizationMode[0]) + " 1";
                _strCouplingOptimizationMode[1] = GetLangControlText(LanguageTable, "ExternalMode", _strCouplingOptimizationMode[1]) + " 2";
                _strCouplingOptimizationMode[2] = GetLangControlText(LanguageTable, "ExternalMode", _strCouplingOptimizationMode[2]) + " 3";
                // Both enhance-mode check boxes get the same text from one lookup.
                checkBox_SlowOpEnhanceMode.Text =
                    checkBox_InfVoltageEnhanceMode.Text = GetLangControlText(LanguageTable, "EnhanceType", "EnhanceMode");
            }
        }

        #endregion
        #region 专家模式页面编辑
        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Four equal columns share the space left after the row header, minus 5 pixels each,
            // using integer division. For example, a 629-pixel grid with a 49-pixel row header
            // gives (629 - 49) / 4 - 5 = 140.
            int iColumnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Clearing the columns and rows first lets the method rebuild the grid from scratch on
            // each load.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];//"寄存器编号";
            column.DataPropertyName = "RegistorIndex";
            // The columns are created read-only. Editability is then set cell by cell in the row
            // loop below: index cells stay locked and the three colour cells are flagged writable.
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];//"红芯片";
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];//"绿芯片";
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];//"蓝芯片";
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // Exactly 47 rows are built. Each colour's RegValue array must hold at least 47
            // entries, and UpdateRegUIControl and GetDataFromAdvaced rely on this row count.
            for (int i = 0; i < 47; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(row);

                // Row i shows register number i + 1, so the register number is 1-based while
                // RegValue uses index i.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                // X4 gives four upper-case hex digits. For example, 300 is shown as 012C.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 更新寄存器列表控件
        /// </summary>
        private void UpdateRegUIControl()
        {
            // This assumes the 47 rows created by InitRegistorList still exist. Only the three
            // value columns are rewritten.
            for (int i = 0; i < 47; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }
        /// <summary>
        /// 从寄存器列表控件获取寄存器值到寄存器列表中
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // Each cell is parsed as base-16 text into a 16-bit value, for example "1A3F" becomes
            // 6719. CellEndEdit resets bad entries to "0000", which keeps the text parseable and
            // within 0 to FFFF.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }
        #endregion
        #region 普通模式页面编辑
        /// <summary>
        /// 更新控件数据
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            //消隐等级
            SetNumericUpDownControlValue(numericUpDown_RBlankingGrade, _extendProperty.RedProperty.BlankingGrade);
            // Each setting is written for Red, Green and Blue from the matching sub-property. The
            // shared photo-stripe flag above is stored inverted (0 means checked). The two
            // enhance-mode flags below use 1 for checked. GetDataFromOrdinary applies the same
            // mappings in reverse.
            SetNumericUpDownControlValue(numericUpDown_GBlankingGrade, _extendProperty.GreenProperty.BlankingGrade);
            SetNumericUpDownControlValue(numericUpDown_BBlankingGrade, _extendProperty.BlueProperty.BlankingGrade);
            //消隐时间            
            SetNumericUpDownControlValue(numericUpDown_RBlankingTime, _extendProperty.RedProperty.BlankingTime);
            SetNumericUpDownControlValue(numericUpDown_GBlankingTime, _extendProperty.GreenProperty.BlankingTime);
            SetNumericUpDownControlValue(numericUpDown_BBlankingTime, _extendProperty.BlueProperty.BlankingTime);
            //低灰均匀性(横向信号同步)
            SetNumericUpDownControlValue(numericUpDown_LowGrayUniformity, _extendProperty.LowGrayUniformity);
            //拍照横纹优化
            checkBox_TakePhotosOptimization.Checked = _extendProperty.TakePhotoHoriGrainOptimize == 0 ? true : false;
            //第一行偏暗补偿
            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensation, _extendProperty.RedProperty.TheFirstDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensation, _extendProperty.GreenProperty.TheFirstDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensation, _extendProperty.BlueProperty.TheFirstDarkCompensation);
            //第一行偏暗补偿时间
            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensationTime, _extendProperty.RedProperty.TheFirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensationTime, _extendProperty.GreenProperty.TheFirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensationTime, _extendProperty.BlueProperty.TheFirstLineDarkCompensationTime);
            //低灰偏色补偿
            SetNumericUpDownControlValue(numericUpDown_RLowGrayColorCompensation, _extendProperty.RedProperty.LowGrayColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayColorCompensation, _extendProperty.GreenProperty.LowGrayColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayColorCompensation, _extendProperty.BlueProperty.LowGrayColorCompensation);
            //耦合优化模式
            comboBox_CouplingOptimizationModelR.SelectedIndex = _extendProperty.RedProperty.CouplingOptimizationMode;
            // The stored mode is used as the list index, so only 0 to 2 match the three items.
            comboBox_CouplingOptimizationModelG.SelectedIndex = _extendProperty.GreenProperty.CouplingOptimizationMode;
            comboBox_CouplingOptimizationModelB.SelectedIndex = _extendProperty.BlueProperty.CouplingOptimizationMode;
            //耦合优化一的最大值的设置switch gclk revision
            int maxGlck = _extendProperty.RedProperty.GclkNumber;
            // Red's gclk count replaces the designer maximum of 255 for all three controls, and it
            // is set before their values. WinForms lowers a current value that is above the new
            // maximum, and lowers Minimum if it is above it.
            numericUpDown_RCouplingOptimizationOne.Maximum = maxGlck;
            numericUpDown_GCouplingOptimizationOne.Maximum = maxGlck;
            numericUpDown_BCouplingOptimizationOne.Maximum = maxGlck;
            //耦合优化一
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);
            //耦合优化二使能
            checkBox_ROpenCircuitProtection.Checked = _extendProperty.RedProperty.CouplingOptimizationTwoEnabled;
            // The values of these three check boxes are stored as the "coupling optimisation two
            // enabled" flags.
            checkBox_GOpenCircuitProtection.Checked = _extendProperty.GreenProperty.CouplingOptimizationTwoEnabled;
            checkBox_BOpenCircuitProtection.Checked = _extendProperty.BlueProperty.CouplingOptimizationTwoEnabled;

            //耦合调整2-1            
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization2_1R, _extendProperty.RedProperty.CouplingOptimization2_1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization2_1G, _extendProperty.GreenProperty.CouplingOptimization2_1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization2_1B, _extendProperty.BlueProperty.CouplingOptimization2_1);
            //耦合调整2-2            
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization2_2R, _extendProperty.RedProperty.CouplingOptimization2_2);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization2_2G, _extendProperty.GreenProperty.CouplingOptimization2_2);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization2_2B, _extendProperty.BlueProperty.CouplingOptimization2_2);
            //慢速开启            
            SetNumericUpDownControlValue(numericUpDown_RSlowSpeedOpen, _extendProperty.RedProperty.SlowSpeedOpen);
            SetNumericUpDownControlValue(numericUpDown_GSlowSpeedOpen, _extendProperty.GreenProperty.SlowSpeedOpen);
            SetNumericUpDownControlValue(numericUpDown_BSlowSpeedOpen, _extendProperty.BlueProperty.SlowSpeedOpen);
            //慢速开启增强模式
            checkBox_SlowOpEnhanceMode.Checked = _extendProperty.SlowSpeedOpenEnhanceMode == 1 ? true : false;
            //拐点电压
            SetNumericUpDownControlValue(numericUpDown_RInflectionPointVoltage, _extendProperty.RedProperty.InflectionPointVoltage);
            SetNumericUpDownControlValue(numericUpDown_GInflectionPointVoltage, _extendProperty.GreenProperty.InflectionPointVoltage);
            SetNumericUpDownControlValue(numericUpDown_BInflectionPointVoltage, _extendProperty.BlueProperty.InflectionPointVoltage);
            //拐点电压增强模式
            checkBox_InfVoltageEnhanceMode.Checked = _extendProperty.InflectionPointVoltageEnhanceMode == 1 ? true : false;
            //黑屏节能模式            
            comboBox_RBlackScreenEnergyConservation.SelectedIndex = _extendProperty.RedProperty.BlackScreenEnergyConservation;
            // As with the coupling modes, the stored byte is the item index 0 to 2.
            comboBox_GBlackScreenEnergyConservation.SelectedIndex = _extendProperty.GreenProperty.BlackScreenEnergyConservation;
            comboBox_BBlackScreenEnergyConservation.SelectedIndex = _extendProperty.BlueProperty.BlackScreenEnergyConservation;
            //电流测试
            checkBox_TestGainEn.Checked = _extendProperty.CurrentVerifiCationMode;
            //去除坏点

            checkBox_BadPointClear.Checked = _extendProperty.RemoveBadPointsEnabled;
            // The bad-point button follows the check box here. After Load has attached the
            // CheckedChanged handler, a change of the checked state on this line also sends the
            // register writes in that handler.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_BadPointClear.Checked;

            //测试电流
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 通过控件数据获取对应数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            //消隐等级
            _extendProperty.RedProperty.BlankingGrade = (byte)numericUpDown_RBlankingGrade.Value;
            // Each decimal value is explicitly cast to byte. The designer maximums of 31, 8 and 3
            // keep these values in range. A decimal above 255 would throw an OverflowException
            // instead of wrapping.
            _extendProperty.GreenProperty.BlankingGrade = (byte)numericUpDown_GBlankingGrade.Value;
            _extendProperty.BlueProperty.BlankingGrade = (byte)numericUpDown_BBlankingGrade.Value;
            //消隐时间            
            _extendProperty.RedProperty.BlankingTime = (byte)numericUpDown_RBlankingTime.Value;
            _extendProperty.GreenProperty.BlankingTime = (byte)numericUpDown_GBlankingTime.Value;
            _extendProperty.BlueProperty.BlankingTime = (byte)numericUpDown_BBlankingTime.Value;
            //低灰均匀性
            _extendProperty.LowGrayUniformity = (byte)numericUpDown_LowGrayUniformity.Value;
            //拍照横纹优化
            _extendProperty.TakePhotoHoriGrainOptimize = (byte)(checkBox_TakePhotosOptimization.Checked ? 0 : 1);
            //第一行偏暗补偿
            _extendProperty.RedProperty.TheFirstDarkCompensation = (byte)numericUpDown_RTheFirstLineDarkCompensation.Value;
            _extendProperty.GreenProperty.TheFirstDarkCompensation = (byte)numericUpDown_GTheFirstLineDarkCompensation.Value;
            _extendProperty.BlueProperty.TheFirstDarkCompensation = (byte)numericUpDown_BTheFirstLineDarkCompensation.Value;
            //第一行偏暗补偿时间
            _extendProperty.RedProperty.TheFirstLineDarkCompensationTime = (byte)numericUpDown_RTheFirstLineDarkCompensationTime.Value;
            _extendProperty.GreenProperty.TheFirstLineDarkCompensationTime = (byte)numericUpDown_GTheFirstLineDarkCompensationTime.Value;
            _extendProperty.BlueProperty.TheFirstLineDarkCompensationTime = (byte)numericUpDown_BTheFirstLineDarkCompensationTime.Value;
            //低灰偏色补偿
            _extendProperty.RedProperty.LowGrayColorCompensation = (byte)numericUpDown_RLowGrayColorCompensation.Value;
            _extendProperty.GreenProperty.LowGrayColorCompensation = (byte)numericUpDown_GLowGrayColorCompensation.Value;
            _extendProperty.BlueProperty.LowGrayColorCompensation = (byte)numericUpDown_BLowGrayColorCompensation.Value;
            //耦合优化模式
            _extendProperty.RedProperty.CouplingOptimizationMode = (byte)comboBox_CouplingOptimizationModelR.SelectedIndex;
            // The selected item index is stored as the mode number, matching the order of
            // _strCouplingOptimizationMode.
            _extendProperty.GreenProperty.CouplingOptimizationMode = (byte)comboBox_CouplingOptimizationModelG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingOptimizationMode = (byte)comboBox_CouplingOptimizationModelB.SelectedIndex;
            //耦合优化一
            _extendProperty.RedProperty.CouplingOptimizationOne = (byte)numericUpDown_RCouplingOptimizationOne.Value;
            // The upper bound of these three comes from the gclk count set in UpdateOrdinaryUI,
            // not from the designer. Only counts up to 255 can be stored without overflow.
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne = (byte)numericUpDown_BCouplingOptimizationOne.Value;
            //耦合优化二使能
            _extendProperty.RedProperty.CouplingOptimizationTwoEnabled = checkBox_ROpenCircuitProtection.Checked;
            // The check boxes named for open-circuit protection feed the coupling-two enable
            // flags.
            _extendProperty.GreenProperty.CouplingOptimizationTwoEnabled = checkBox_GOpenCircuitProtection.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationTwoEnabled = checkBox_BOpenCircuitProtection.Checked;
            //耦合调整2-1
            _extendProperty.RedProperty.CouplingOptimization2_1 = (byte)numericUpDown_CouplingOptimization2_1R.Value;
            _extendProperty.GreenProperty.CouplingOptimization2_1 = (byte)numericUpDown_CouplingOptimization2_1G.Value;
            _extendProperty.BlueProperty.CouplingOptimization2_1 = (byte)numericUpDown_CouplingOptimization2_1B.Value;
            //耦合调整2-2
            _extendProperty.RedProperty.CouplingOptimization2_2 = (byte)numericUpDown_CouplingOptimization2_2R.Value;
            _extendProperty.GreenProperty.CouplingOptimization2_2 = (byte)numericUpDown_CouplingOptimization2_2G.Value;
            _extendProperty.BlueProperty.CouplingOptimization2_2 = (byte)numericUpDown_CouplingOptimization2_2B.Value;
            //慢速开启
            _extendProperty.RedProperty.SlowSpeedOpen = (byte)numericUpDown_RSlowSpeedOpen.Value;
            _extendProperty.GreenProperty.SlowSpeedOpen = (byte)numericUpDown_GSlowSpeedOpen.Value;
            _extendProperty.BlueProperty.SlowSpeedOpen = (byte)numericUpDown_BSlowSpeedOpen.Value;
            //慢速开启增强模式
            _extendProperty.SlowSpeedOpenEnhanceMode = (byte)(checkBox_SlowOpEnhanceMode.Checked ? 1 : 0);
            //拐点电压
            _extendProperty.RedProperty.InflectionPointVoltage = (byte)numericUpDown_RInflectionPointVoltage.Value;
            _extendProperty.GreenProperty.InflectionPointVoltage = (byte)numericUpDown_GInflectionPointVoltage.Value;
            _extendProperty.BlueProperty.InflectionPointVoltage = (byte)numericUpDown_BInflectionPointVoltage.Value;
            //拐点电压增强模式
            _extendProperty.InflectionPointVoltageEnhanceMode = (byte)(checkBox_InfVoltageEnhanceMode.Checked ? 1 : 0);
            //黑屏节能模式            
            _extendProperty.RedProperty.BlackScreenEnergyConservation = (byte)comboBox_RBlackScreenEnergyConservation.SelectedIndex;
            // The combo index becomes the stored energy-saving mode: 0, 1 or 2.
            _extendProperty.GreenProperty.BlackScreenEnergyConservation = (byte)comboBox_GBlackScreenEnergyConservation.SelectedIndex;
            _extendProperty.BlueProperty.BlackScreenEnergyConservation = (byte)comboBox_BBlackScreenEnergyConservation.SelectedIndex;

            //电流测试
            _extendProperty.CurrentVerifiCationMode = checkBox_TestGainEn.Checked;
            // This flag also changes immediately in CheckBox_BadPointClear_CheckedChanged. Here it
            // is simply brought in line with the box before saving.
            _extendProperty.RemoveBadPointsEnabled = checkBox_BadPointClear.Checked;
            int redGain;
            int greenGain;
            int blueGain;
            // The gain control returns its three values through out parameters. They are copied
            // into the working copy, where UpdateOrdinaryUI reads them back.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        #endregion

        #region 高级模式和普通模式切换事件

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Setting the flag makes UpDataMode copy the panel being left into _extendProperty
            // before it fills the other one. UpDataMode clears the flag again.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 更像高级和普通模式的Panel布局
        /// </summary>
        /// <param name="enable"></param>
        private void UpDataMode(bool enable)
        {
            // A true argument shows the expert grid and false shows the ordinary panel. Data moves
            // out of the view being left only when the switch came from a click.
            string langStr;
            if (enable)
            {
                // Changing Visible can raise Panel_Expert_VisibleChanged, which sets the button
                // text with other language keys. The assignment below runs afterwards, so it
                // decides the final text.
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out langStr))
                {
                    langStr = "普通模式";
                }
                crystalButton_Advance.Text = langStr;

                if (_isClick)
                {
                    // The ordinary edits must reach _extendProperty before UpdateRegUIControl
                    // shows the register values.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out langStr))
                {
                    langStr = "高级模式";
                }
                crystalButton_Advance.Text = langStr;
                if (_isClick)
                {
                    // The grid is parsed back into RegValue before UpdateOrdinaryUI fills the
                    // ordinary controls from the working copy.
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The mode is stored last. SaveDataParam uses it to decide which view to read, and it
            // travels with the saved property.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 根据专家面板的可见性更新模式切换按钮的文字
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string langStr;
            // The text depends only on whether the expert panel is visible, so it follows any
            // change of visibility, not just clicks.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out langStr))
                {
                    langStr = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out langStr))
                {
                    langStr = "高级模式";
                }
            }
            crystalButton_Advance.Text = langStr;
        }

        /// <summary>
        /// 恢复默认设置
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            // Cancel leaves all values untouched.
            if (result == DialogResult.OK)
            {
                // The scan-board values are applied first, then the chip defaults.
                // ResetScanBdPropData then restores the timing values and the gclk values captured
                // in the setter.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // Only the visible view is refreshed. Its mode flag is set to match, so a later
                // save or switch reads the refreshed view.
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
        #region 发送数据

        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;

            // The refresh count is taken one lower when LowGrayRefHighModeEn is 1. For example, 64
            // on the scan board becomes 63 for the chip.
            _extendProperty.RefNumPerVs = (UInt16)(_extendProperty.LowGrayRefHighModeEn == 1 ? _scanBoardProperty.RefNumPerVs - 1 : _scanBoardProperty.RefNumPerVs);
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

            // All colours get the single gclk count captured by the ScanBdProp setter. This
            // overrides any per-colour count the property held.
            _extendProperty.RedProperty.GclkNumber = _gclkNumber;
            _extendProperty.GreenProperty.GclkNumber = _gclkNumber;
            _extendProperty.BlueProperty.GclkNumber = _gclkNumber;

            // The enable flag also comes from the setter, not from any control.
            _extendProperty.GclkNumberEn = _gclkNumberEn;
        }
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string message = string.Empty;
            int iIndex = e.RowIndex;
            int jIndex = e.ColumnIndex;
            // The localised text is fetched before parsing so both error paths can show it.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out message))
            {
                message = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Base-16 text is parsed into an int. Up to eight hex digits are accepted, and
                // high-bit values come out negative, so both bounds are checked. For example,
                // "10000" gives 65536, which is above 0xFFFF, and "FFFFFFFF" gives -1. Valid text
                // is left as typed and not reformatted to four digits.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[iIndex].Cells[jIndex].Value.ToString(), 16);
                if (value < 0 || value > 0xFFFF)//超出0x0000~0xFFFF的范围时，将0显示上去，并提示错误
                {
                    // An out-of-range value is replaced by "0000" so GetDataFromAdvaced can always
                    // parse the cell.
                    dataGridView_RegistorList.Rows[iIndex].Cells[jIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Non-hex text or an empty cell lands here and gets the same "0000" reset and
                // error box.
                dataGridView_RegistorList.Rows[iIndex].Cells[jIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// This handles the completion of every write sent by SendRegDataToHW. It needs a zero ack
        /// code, a successful communication result and an OK package result. Otherwise it shows the
        /// failure box for any tag.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                string message = string.Empty;
                if (e.Request.AckCode == 0
                   && e.Request.CommResult == CommResults.Success
                   && e.Request.PackResult == PackageResults.ok
                    )
                {
                    // The tag chooses the success message. Writes sent with an empty tag match no
                    // case, so they succeed silently.
                    switch (e.Request.Tag)
                    {
                        case "SendRegistorDataToHW":
                            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out message))
                            {
                                message = "发送成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Success);
                            break;
                        case "RemoveBadPointCmd":
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out message))
                            {
                                message = "去除成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Success);
                            // The button is enabled again only after the remove-bad-point data
                            // write is confirmed.
                            crystalButton_GetRidOfTheBadPoints.Enabled = true;
                            break;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler ev = CompleteRequestSendExtendData;
                // Invoke blocks the calling thread until the handler has run again on the UI
                // thread, where InvokeRequired is false.
                this.Invoke(ev, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            //保存数据
            SendRegData();
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Saving first makes the bytes below reflect the controls of the visible view and the
            // merged scan-board values.
            SaveDataParam();
            //寄存器组控制
            //RGB芯片
            byte[] byteAdavced = _extendProperty.GetSpecialGroupBytes();
            // When no byte group is produced, nothing is sent and no message appears.
            if (byteAdavced != null)
            {
                SendRegDataToHW(0x1B000000, byteAdavced, "SendRegistorDataToHW");
            }

        }

        /// <summary>
        /// 发往接收卡
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit halves. For example, 0x1B000300 gives
            // addrH 0x1B00 and addrL 0x0300.
            UInt16 addrH = (UInt16)(dataAddr >> 16);
            UInt16 addrL = (UInt16)(dataAddr);
            // The byte count is taken from data.Length. The tag is passed along so
            // CompleteRequestSendExtendData can pick its message when the request completes.
            var requestData = new PackageRequestWriteData(SelectedPortName,
                                                        0xFE,
                                                        0xFF,
                                                        0x01,
                                                         0xFF, 0xFFFF, addrH, addrL,
                                                          0x00,
                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag,
                                                          false, data, data.Length,
                                                          null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(requestData);
        }

        /// <summary>
        /// 去除坏点
        /// </summary>
        private void SendRemoveBadPointData()
        {
            // The buffer is 96 bytes: 12 registers times 8 bytes. That is four channels (red,
            // green, blue and VRed) of two bytes each, low byte first. For example, a RegBadPoint
            // value of 0x1234 for red register 0 fills buff[0] = 0x34 and buff[1] = 0x12.
            const int BUFF_SIZE = 96;
            byte[] buff = new byte[BUFF_SIZE];
            // This must fill the RegBadPoint arrays before they are packed below.
            _extendProperty.InitRegBadPointData();
            for (int regIndex = 0; regIndex < 12; regIndex++)
            {
                buff[regIndex * 8] = (byte)(_extendProperty.RedProperty.RegBadPoint[regIndex]);
                buff[regIndex * 8 + 1] = (byte)(_extendProperty.RedProperty.RegBadPoint[regIndex] >> 8);
                buff[regIndex * 8 + 2] = (byte)(_extendProperty.GreenProperty.RegBadPoint[regIndex]);
                buff[regIndex * 8 + 3] = (byte)(_extendProperty.GreenProperty.RegBadPoint[regIndex] >> 8);
                buff[regIndex * 8 + 4] = (byte)(_extendProperty.BlueProperty.RegBadPoint[regIndex]);
                buff[regIndex * 8 + 5] = (byte)(_extendProperty.BlueProperty.RegBadPoint[regIndex] >> 8);
                buff[regIndex * 8 + 6] = (byte)(_extendProperty.VRedProperty.RegBadPoint[regIndex]);
                buff[regIndex * 8 + 7] = (byte)(_extendProperty.VRedProperty.RegBadPoint[regIndex] >> 8);
            }
            SendRegDataToHW(0x1B000300, buff, "RemoveBadPointCmd");
        }

        /// <summary>
        /// 去除坏点点击事件
        /// </summary>
        private void CrystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            SendRemoveBadPointData();//20160121,改为先发送坏点数据，再发送命令
            // The pause blocks the UI thread for 50 ms between the two asynchronous writes.
            System.Threading.Thread.Sleep(50);
            // The empty tag means this command shows a message only if it fails.
            SendRegDataToHW(0x0100009E, new byte[] { 2 }, "");
        }

        private void CheckBox_BadPointClear_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box turns the feature on at once, without waiting for Send. It enables
            // the bad-point button, stores the flag and writes the bit to the three addresses
            // below.
            if (checkBox_BadPointClear.Checked)
            {
                crystalButton_GetRidOfTheBadPoints.Enabled = true;
                _extendProperty.RemoveBadPointsEnabled = true;
                // The byte is derived from blue's register index 14 (grid row 15), with its bit
                // changed to 1. The 16-bit result is cut to its low byte, and that same byte goes
                // to 0x1B000070, 0x1B000072 and 0x1B000074.
                SendRegDataToHW(0x1B000070, new byte[] { (byte)UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[14], 1, 1, (UInt16)1) }, "");
                SendRegDataToHW(0x1B000072, new byte[] { (byte)UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[14], 1, 1, (UInt16)1) }, "");
                SendRegDataToHW(0x1B000074, new byte[] { (byte)UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[14], 1, 1, (UInt16)1) }, "");
            }
            else
            {
                crystalButton_GetRidOfTheBadPoints.Enabled = false;
                _extendProperty.RemoveBadPointsEnabled = false;
                // This is the same derivation as in the checked branch, but with the bit value 0.
                SendRegDataToHW(0x1B000070, new byte[] { (byte)UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[14], 1, 1, (UInt16)0) }, "");
                SendRegDataToHW(0x1B000072, new byte[] { (byte)UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[14], 1, 1, (UInt16)0) }, "");
                SendRegDataToHW(0x1B000074, new byte[] { (byte)UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[14], 1, 1, (UInt16)0) }, "");
            }
            // Both reads of ScanBdProp go through the getter, which first copies the working copy
            // into the scan-board chip property. The flag byte is 5 when removal is enabled and 4
            // when it is not.
            ScanBdProp.BadPointEn = checkBox_BadPointClear.Checked ? (byte)5 : (byte)4;
            // The flag byte is written right away with an empty tag, so a successful write shows
            // no message.
            SendRegDataToHW(0x020001A9, new byte[] { ScanBdProp.BadPointEn }, "");
        }
        #endregion
    }
}
