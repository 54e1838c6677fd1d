/*
 * Edits the chip's per-color extension settings in two views: a panel of numeric boxes, check
 * boxes and drop-downs, and an expert grid of raw register values shown as hex, one column per
 * color. The control works on a cloned copy of the chip extension property held in
 * _extendProperty. When the user switches views, the data in the view being left is read back into
 * that copy before the other view is refreshed from it. SaveDataParam reads whichever view is
 * active, and the send handlers use the copy's byte groups to write to hardware over broadcast
 * addresses. Preset gamma tables are loaded from files, picked by gray depth, sub-field and
 * cluster count, and copied into the scan board property's red, green and blue tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.IO;

using Nova.Drawing;                          
using Nova.Lct.Framework.Common;                    
using Nova.Lct.Framework.Global;                    
using Nova.Windows.Forms;                          

using Nova.Control.Button;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND1065S芯片高级参数
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND1065SExtend : UC_ChipExtendBase
    {
        #region 字段

        /// <summary>
        /// Set only by the mode button so that UpDataMode first reads back the view being left;
        /// UpDataMode clears it after that copy. During Load it is false, so the first UpDataMode
        /// call only refreshes the target view.
        /// </summary>
        private bool _isClick;

        /// <summary>
        /// True only while the Load handler runs its setup sequence.
        /// </summary>
        private bool _isInitial;

        /// <summary>
        /// Header texts for the four grid columns, in column order. Translate overwrites them in
        /// place, so it has to run before InitRegistorList builds the headers, which Load ensures.
        /// </summary>
        private String[] _strRegistor = new string[]
                                            {
                                                "寄存器编号",
                                                "红芯片",
                                                "绿芯片",
                                                "蓝芯片"
                                            };

        /// <summary>
        /// Items for the three black-screen drop-downs. The selected index is stored as
        /// EnergySavingMode, so the order of these entries fixes the byte each choice saves, and a
        /// stored mode must stay within 0 to 2 to be shown.
        /// </summary>
        private String[] _strBlackScreenEnergySaving = new string[3]
                                                           {
                                                               "效果优先",
                                                               "性能优先",
                                                               "节能优先"
                                                           };

        /// <summary>
        /// Display-mode texts, translated together with the other string tables.
        /// </summary>
        private String[] _strDisplayMode = new string[]
                                               {                                                    
                                                    "帧同步模式",
                                                    "去帧间隔模式"
                                               };

        /// <summary>
        /// Starts as a fresh instance so the ScanBdProp getter and the gamma routines have an
        /// object to work on before the setter replaces it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty() ;

        /// <summary>
        /// Working copy of the chip settings. Load and most handlers read it directly, so it must
        /// be assigned through ScanBdProp or ChipExtendProperty before the control loads.
        /// </summary>
        private ChipICND1065SRGBVExtendProperty _extendProperty;

        private Byte _littlePeriodCount;

        /// <summary>
        /// Current gamma table. InitialPopButton copies a file table into this 512-byte array,
        /// which throws if the file table is longer; the preset click handlers replace the array
        /// instead. ChangeGammaValue copies its full length to all three colors.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// File names of the four preset gamma tables. Paths are built by plain concatenation with
        /// ConstValue.COMMONDATA_PATH, so that path must already end with a separator.
        /// </summary>
        private string GAMMANAMEA = "GAMA1.gamdat";
        private string GAMMANAMEB = "GAMA2.gamdat";
        private string GAMMANAMEC = "GAMA3.gamdat";
        private string GAMMANAMED = "GAMA4.gamdat";
        /// <summary>
        /// Records which preset table was applied last; Custom until a preset is chosen.
        /// </summary>
        private DefaultGammaType _gammaType = DefaultGammaType.Custom;

        /// <summary>
        /// Stored only by AllowSenderSingleRidge.
        /// </summary>
        private Nova.Control.Button.PopButton _popButton;

        /// <summary>
        /// 扩展属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Copies the working settings into the chip property held by the scan board property
            // before returning it, so callers see the current edits. The as-cast yields null when
            // that chip property is of another type.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND1065SRGBVExtendProperty);
                return _scanBoardProperty;
            }
            // Clones the incoming chip property only when its type matches, so later edits do not
            // touch the caller's object until the getter copies them back. For any other type the
            // previous working copy stays, but the scan board property is still replaced.
            set
            {
                if (value.ChipPropey is ChipICND1065SRGBVExtendProperty)
                {
                    ChipICND1065SRGBVExtendProperty copyProp = value.ChipPropey as ChipICND1065SRGBVExtendProperty;
                    _extendProperty = ((ChipICND1065SRGBVExtendProperty)copyProp.Clone());
                }

                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// 芯片扩展信息
        /// </summary>
        public override ChipBaseExtendPropey ChipExtendProperty
        {
            // Returns a clone so a caller cannot change the working copy behind the control.
            get { return ((ChipICND1065SRGBVExtendProperty)_extendProperty.Clone()); }

            set
            {
                // Null or other property types are ignored, which leaves the previous working copy
                // in place.
                if (value != null && value is ChipICND1065SRGBVExtendProperty)
                {
                    _extendProperty = (ChipICND1065SRGBVExtendProperty)(value as ChipICND1065SRGBVExtendProperty).Clone();
                }
            }
        }

        #endregion
        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public UC_ICND1065SExtend()
        {
            // The chip type is set before the designer code builds the child controls.
            ChipType = new ChipType(ICND1065SConfigData.ChipType);
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Translate must update the string tables before the grid
        /// headers and drop-down items are built. The grid rows must exist before UpDataMode may
        /// refresh them. The drop-downs need their items before UpDataMode sets SelectedIndex on
        /// them.
        /// </summary>
        private void UC_ICND1065Extend_Load(object sender, EventArgs e)
        {
            _isInitial = true;
            Translate();
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            IntialComBoxControl();
            InitialPopButton();
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The designer places the expert panel beside the ordinary panel at x 641 in a
            // 1272-wide control. Moving it onto the ordinary panel and narrowing the control to
            // 635 makes the two panels share one area, and visibility decides which one shows.
            panel_Expert.Location = panel_Oridinary.Location;
            this.Size = new Size(635, this.Size.Height);

            _isInitial = false;
        }
        #endregion
        #region 事件响应
        /// <summary>
        /// 数据拷贝
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads whichever view IsAdvancedMode marks as active; the other view may hold stale
            // values.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            ResetScanBdPropData();
            // Scan type and refreshes per VS are always taken from the current scan board
            // property, so they override anything the views hold.
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (UInt16)_scanBoardProperty.RefNumPerVs;
        }

        #region 恒流
        private void InitCurrentGain(ChipICND1065SRGBVExtendProperty extendProperty)
        {
            // Load passes the field itself, so this check guards the same object that the
            // following lines read.
            if (extendProperty == null)
            {
                return;
            }
            // The step info is set before the gains so the gain control can interpret them.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain,
                _extendProperty.GreenGain,
                _extendProperty.BlueGain);
        }
        #endregion

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void IntialComBoxControl()    
        {
            // Each knee-voltage list holds the integers 1 to 4, and the stored KneeVoltage is the
            // index, not the shown number. For example, a stored 0 shows as 1 and a stored 3 shows
            // as 4, and a stored value above 3 cannot be selected.
            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();

            for (int item = 1; item < 5; item++)
            {
                comboBox_RKneeVoltage.Items.Add(item);
                comboBox_GKneeVoltage.Items.Add(item);
                comboBox_BKneeVoltage.Items.Add(item);
            }

            comboBox_RKneeVoltage.SelectedIndex = 0;
            comboBox_GKneeVoltage.SelectedIndex = 0;
            comboBox_BKneeVoltage.SelectedIndex = 0;

            comboBox_BlackScreenEnergySavingR.Items.Clear();
            comboBox_BlackScreenEnergySavingR.Items.AddRange(_strBlackScreenEnergySaving);

            comboBox_BlackScreenEnergySavingG.Items.Clear();
            comboBox_BlackScreenEnergySavingG.Items.AddRange(_strBlackScreenEnergySaving);

            comboBox_BlackScreenEnergySavingB.Items.Clear();
            comboBox_BlackScreenEnergySavingB.Items.AddRange(_strBlackScreenEnergySaving);

            // With SubField 0x10 the first coupling boxes are limited to 16; otherwise they allow
            // up to 255. For example, under SubField 0x10 a box holding 200 is reduced to 16.
            int couplingMax = _extendProperty.SubField == 0x10 ? 0x10 : 255;

            var valueR = numericUpDown_RCouplingOptimizationFirst.Value;
            var valueG = numericUpDown_GCouplingOptimizationFirst.Value;
            var valueB = numericUpDown_BCouplingOptimizationFirst.Value;
            valueR = valueR > couplingMax ? couplingMax : valueR;
            valueG = valueG > couplingMax ? couplingMax : valueG;
            valueB = valueB > couplingMax ? couplingMax : valueB;

            // Values are clamped before the lower maximum is applied, so no box holds a value
            // above its new maximum.
            numericUpDown_RCouplingOptimizationFirst.Value = valueR;
            numericUpDown_GCouplingOptimizationFirst.Value = valueG;
            numericUpDown_BCouplingOptimizationFirst.Value = valueB;

            numericUpDown_RCouplingOptimizationFirst.Maximum = couplingMax;
            numericUpDown_GCouplingOptimizationFirst.Maximum = couplingMax;
            numericUpDown_BCouplingOptimizationFirst.Maximum = couplingMax;
        }
        private void ResetScanBdPropData()
        {
        }

        private void Translate()
        {
            // With no language table, the Chinese defaults stay. Each call passes a key and the
            // current text to GetLangControlText and stores the result in the same slot.
            if (base.LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(base.LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(base.LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(base.LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(base.LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = GetLangControlText(base.LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(base.LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(base.LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                _strDisplayMode[0] = GetLangControlText(base.LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(base.LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }     

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left after the row headers evenly over the four columns, minus 5
            // pixels each. For example, if the headers take 41 pixels: (629 − 41) / 4 − 5 = 147 −
            // 5 = 142, using integer division.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Columns are rebuilt from scratch, so a second call does not duplicate them. All four
            // are not sortable, which keeps row i tied to register i.
            this.dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn RegistorID = new DataGridViewTextBoxColumn();
            RegistorID.Name = "RegistorIndex";
            RegistorID.HeaderText = _strRegistor[0];
            RegistorID.DataPropertyName = "RegistorIndex";
            RegistorID.ReadOnly = true;
            RegistorID.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorID.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(RegistorID);
            RegistorID = new DataGridViewTextBoxColumn();
            RegistorID.Name = "RedChipRegistor";
            RegistorID.HeaderText = _strRegistor[1];
            RegistorID.DataPropertyName = "RedChipRegistor";
            RegistorID.ReadOnly = true;
            RegistorID.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorID.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(RegistorID);
            RegistorID = new DataGridViewTextBoxColumn();
            RegistorID.Name = "GreenChipRegistor";
            RegistorID.HeaderText = _strRegistor[2];
            RegistorID.DataPropertyName = "GreenChipRegistor";
            RegistorID.ReadOnly = true;
            RegistorID.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorID.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(RegistorID);
            RegistorID = new DataGridViewTextBoxColumn();
            RegistorID.Name = "BlueChipRegistor";
            RegistorID.HeaderText = _strRegistor[3];
            RegistorID.DataPropertyName = "BlueChipRegistor";
            RegistorID.ReadOnly = true;
            RegistorID.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorID.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(RegistorID);

            // Rows are added by hand rather than through data binding. The row index therefore
            // equals the register index that UpdateRegUIControl and GetDataFromAdvaced rely on.
            dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;            

            int rows = 0;
            // Column 0 shows the 1-based register number. The color columns show four-digit
            // uppercase hex, so a value of 8732 appears as 221C.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow addRow = new DataGridViewRow();
                addRow.Height = 30;
                rows = this.dataGridView_RegistorList.Rows.Add(addRow);
                dataGridView_RegistorList.Rows[rows].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[rows].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rows].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rows].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                dataGridView_RegistorList.Rows[rows].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rows].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rows].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rows].Cells[3].ReadOnly = false;
            }
        }

        private void UpdateRegUIControl()
        {
            // Indexes rows directly, so the grid must already hold REG_LENGTH rows from
            // InitRegistorList.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // Parses each color cell as base-16 into a 16-bit value for the register of the same
            // row. "221C" and "0x221C" both give 8732. CellEndEdit keeps edited cells parseable by
            // replacing bad input with 0000.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow Row = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(Row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(Row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(Row.Cells[3].Value.ToString(), 16);
            }
        }

        private void UpdateOrdinaryUI()
        {
            // Copies the working settings into the ordinary view. Every numeric box goes through
            // SetNumericUpDownControlValue, while check boxes and drop-downs are set directly.
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);
            // One box serves all three colors for low-gray uniformity, so only the red value is
            // shown.
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformity, _extendProperty.RedProperty.LowAshUniformity);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);
            checkBox_RRCouplingOptimizationSecondEnhance.Checked = _extendProperty.RedProperty.CouplingOptimizationSecondEnhance;
            checkBox_GRCouplingOptimizationSecondEnhance.Checked = _extendProperty.GreenProperty.CouplingOptimizationSecondEnhance;
            checkBox_BRCouplingOptimizationSecondEnhance.Checked = _extendProperty.BlueProperty.CouplingOptimizationSecondEnhance;
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(comboBox_RSlowlyOpen, _extendProperty.RedProperty.SlowlyOpening);
            SetNumericUpDownControlValue(comboBox_GSlowlyOpen, _extendProperty.GreenProperty.SlowlyOpening);
            SetNumericUpDownControlValue(comboBox_BSlowlyOpen, _extendProperty.BlueProperty.SlowlyOpening);
            checkBox_RSlowlyOpenEnhance.Checked = _extendProperty.RedProperty.SlowlyOpeningEnhance;
            checkBox_GSlowlyOpenEnhance.Checked = _extendProperty.GreenProperty.SlowlyOpeningEnhance;
            checkBox_BSlowlyOpenEnhance.Checked = _extendProperty.BlueProperty.SlowlyOpeningEnhance;
            
            // The stored byte is used directly as the list index, so it must fall within the item
            // count set up in IntialComBoxControl.
            comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;                      //拐点电压

            comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;    //黑屏节能模式

            // Current verification and bad-point removal are shared check boxes that read the red
            // channel only.
            checkBox_CurrentVerify.Checked = _extendProperty.RedProperty.Current;                               //电流验证

            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            // Keeps the bad-point button usable only while removal is enabled, matching the check
            // box handler.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;               //去除坏点

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Reads the ordinary view back into the working copy. The casts to Byte stay in range
        /// because every numeric box here has a maximum of 255 or less.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            _extendProperty.RedProperty.ShadowEliminationLevel = (Byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (Byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (Byte)numericUpDown_BShadowEliminationLevel.Value;
            _extendProperty.RedProperty.ShadowEliminationTime = (Byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (Byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (Byte)numericUpDown_BShadowEliminationTime.Value;
            // The shared uniformity box, current check and bad-point check are written to all
            // three colors, keeping them equal for the red-only reads in UpdateOrdinaryUI.
            _extendProperty.RedProperty.LowAshUniformity = (Byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.GreenProperty.LowAshUniformity = (Byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (Byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (Byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (Byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (Byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.RedProperty.LowAshColorCompensation = (Byte)numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (Byte)numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (Byte)numericUpDown_BLowAshColorCompensation.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (Byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (Byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (Byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.RedProperty.CouplingToAdjust = (Byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (Byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (Byte)numericUpDown_BCouplingOptimizationSecond.Value;
            _extendProperty.RedProperty.CouplingOptimizationSecondEnhance = checkBox_RRCouplingOptimizationSecondEnhance.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationSecondEnhance = checkBox_GRCouplingOptimizationSecondEnhance.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationSecondEnhance = checkBox_BRCouplingOptimizationSecondEnhance.Checked;
            _extendProperty.RedProperty.CrossCouplingToAdjust = (Byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (Byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (Byte)numericUpDown_BCouplingOptimizationFirst.Value;
            _extendProperty.RedProperty.SlowlyOpening = (Byte)comboBox_RSlowlyOpen.Value;
            _extendProperty.GreenProperty.SlowlyOpening = (Byte)comboBox_GSlowlyOpen.Value;
            _extendProperty.BlueProperty.SlowlyOpening = (Byte)comboBox_BSlowlyOpen.Value;
            _extendProperty.RedProperty.SlowlyOpeningEnhance = checkBox_RSlowlyOpenEnhance.Checked;
            _extendProperty.GreenProperty.SlowlyOpeningEnhance = checkBox_GSlowlyOpenEnhance.Checked;
            _extendProperty.BlueProperty.SlowlyOpeningEnhance = checkBox_BSlowlyOpenEnhance.Checked;

            // The drop-down index, not the shown number, is saved. With no selection the index of
            // -1 would become 255.
            _extendProperty.RedProperty.KneeVoltage = (Byte)comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (Byte)comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (Byte)comboBox_BKneeVoltage.SelectedIndex;

            _extendProperty.RedProperty.EnergySavingMode = (Byte)comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (Byte)comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (Byte)comboBox_BlackScreenEnergySavingB.SelectedIndex;

            _extendProperty.RedProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.GreenProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.BlueProperty.Current = checkBox_CurrentVerify.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            int red, green, blue;
            // The gain control returns all three gains at once, and they are copied into the
            // working copy.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch, so UpDataMode reads back the view being left before the
            // other is shown.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);           
        }

        private void UpDataMode(Boolean enable)
        {
            string str = "";

            // True shows the expert grid. The button then offers the way back to the ordinary
            // view.
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;

                // Reads the ordinary view back before the grid is refreshed. Otherwise the grid
                // would show old values, and the unsaved edits would be lost the next time the
                // grid is read.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // Register values are refreshed from the working copy, which may have been changed
                // by the readback just before.
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;

                // Reads the grid back before the ordinary view is refreshed, for the same reason
                // as in the other branch.
                if (_isClick)
                {
                    GetDataFromAdvaced();

                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }

            // Set last, after any readback, because SaveDataParam uses this flag to choose which
            // view to read.
            _extendProperty.IsAdvancedMode = enable;
        }

        private void crystalButton_Send_Click(Object sender, EventArgs e)
        {
            SendRegData();
        }    
        
        /// <summary>
        /// 发送寄存器
        /// </summary>
        private void SendRegData()
        {
            // Saves the active view first, so the bytes sent reflect what is on screen. Nothing is
            // sent when the group bytes come back null.
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();

            byte[] regData = _extendProperty.GetSpecialGroupBytes();
            if (regData != null)
            {
                SendRegDataToHW(0x1B000000u, regData, "SendRegistorDataToHW");
            }
        }

        private void SendDataToHW(Int32 Addr, String Tag, Byte[] Data)
        {
            string sendingMessage;
            //正在发送数据，请稍后...
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", base.LanguageTable, out sendingMessage))
            {
                sendingMessage = "正在发送数据，请稍后...";
            }

            // Runs SendToHW asynchronously with a progress message. SendToHW reads the address,
            // tag and data from positions 2, 3 and 4 of the argument array, so that order must not
            // change. The result converter turns a Success reply into true.
            Global.AsyncCommandTemplateMethod(new object[] { new List<Func<Object[], ResultData>>() { new Func<object[], ResultData>(SendToHW) }, new List<string>() { sendingMessage }, new Func<ResultData, object[]>(delegate(ResultData res) { return new object[] { (res.ReplyPackageResult == ReplyPackageResult.Success) }; }), new object[] { this.ServerProxy, base.SelectedPortName, Addr, Tag, Data }, base.ParentForm, false }, AsyncCommandType.SendCommand);
        }

        private ResultData SendToHW(object[] args)
        {
            Int32 addr = (Int32)args[2];
            String tag = (String)args[3];
            Byte[] sendData = (Byte[])args[4];

            // Uses broadcast sender, port and scan-board indexes, so every connected scan board
            // receives the data.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, this.SelectedPortName, DeviceTypes.Gigabit,
                                    new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                                    addr, tag, sendData))
            {
                // The failure message is the tag followed by the name of the Failure value.
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Failure, ResultMsg = tag + ReplyPackageResult.Failure };
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + tag + " success: " + ReplyPackageResult.Success };
        }

        /// <summary>
        /// 去除坏点按钮点击事件
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected port or a server proxy.
            if (string.IsNullOrEmpty(base.SelectedPortName) || base.ServerProxy == null)
            {
                return;
            }

            Byte[] regData14 = _extendProperty.GetMySpecialGroupBytes(14);
            Byte[] regData17 = _extendProperty.GetMySpecialGroupBytes(17);

            // The enable state and a non-null group 17 are checked before sending. Group 14 goes
            // out before group 17, each to its own fixed address.
            if (checkBox_EnableToRemoveBadPoints.Checked && regData17 != null)
            {
                SendRegDataToHW(0x1B000070u, regData14, "");

                SendRegDataToHW(0x02000071u, regData17, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// 启用按钮点击事件
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Enabling or disabling bad-point removal updates all three colors and the button
            // state at once.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            // Register 23 is given one of two default values by the check state. This happens
            // before the group bytes are built, so the new value is included in what is sent.
            if (checkBox_EnableToRemoveBadPoints.Checked)
            {
                _extendProperty.SetRegDefaultValue(23, 0x2200);
            }
            else
            {
                _extendProperty.SetRegDefaultValue(23, 0x221c);
            }

            byte[] regData9 = _extendProperty.GetSpecialGroupBytes();

            SendRegDataToHW(0x1B000000u, regData9, "");

            // After the register group, the enable state itself is sent as a separate step.
            SetBadPointEnToHW(checkBox_EnableToRemoveBadPoints.Checked);
        }

        /// <summary>
        /// DataGridView寄存器列表有数据修改后提示
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            String value = String.Empty;

            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            // The error text is looked up first so both failure paths can show it.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", base.LanguageTable, out value))
            {
                value = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
        
            try
            {
                // Parses the edited cell as base-16 into a 32-bit value. "10000" gives 65536 and
                // fails the upper bound. "FFFFFFFF" gives −1 and fails the lower bound. Text that
                // is not hex throws and ends up in the catch. In each case the cell is reset to
                // 0000 and an error box is shown.
                Int32 result = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (0x0000 > result || 0xFFFF < result)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0x0000).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, value, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0x0000).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, value, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; only OK changes anything.
            String messageBoxData = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult defaultValue = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messageBoxData, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (defaultValue == DialogResult.OK)
            {
                // Rebuilds the defaults from the scan board property, then takes scan type,
                // refreshes per VS and the three clock factors from it as well.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();


                _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.RefNumPerVs = (Byte)_scanBoardProperty.RefNumPerVs;
                _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
                _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
                _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
                
                // The sub-field count is set from the scan type.
                _extendProperty.NumToSubFiled = (UInt16)_scanBoardProperty.StandardLedModuleProp.ScanType;

                ResetScanBdPropData();
                // Re-picks the default gamma table, since the sub-field and cluster values it
                // depends on may have changed.
                InitialPopButton();

                // IsAdvancedMode is synced to the visible panel, and only that panel is refreshed.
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

        /// <summary>
        /// Loads preset A from file and replaces the current table. GammaValue is set to 0xff and
        /// the table is copied into all three colors before the preset type is recorded. The other
        /// three handlers follow the same steps with their own file.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            var bin = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEA);
            _gammaTable = GammaTableInfo.GetGammaTableValue(bin);
            _scanBoardProperty.GammaValue = 0xff;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.AType_HighBrightness;
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            var bin = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEB);
            _gammaTable = GammaTableInfo.GetGammaTableValue(bin);
            _scanBoardProperty.GammaValue = 0xff;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.BType_MiddleBrightness;
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            var bin = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEC);
            _gammaTable = GammaTableInfo.GetGammaTableValue(bin);
            _scanBoardProperty.GammaValue = 0xff;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.CType_Normal;
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            var bin = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMED);
            _gammaTable = GammaTableInfo.GetGammaTableValue(bin);
            _scanBoardProperty.GammaValue = 0xff;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DType_LowBrightness;
        }


        #region 初始化gamma
        private void InitialPopButton()
        {
            if (_scanBoardProperty != null)
            {
                byte[] gammaTable = null;
                // The preset is chosen by gray depth, sub-field and clusters / 32 − 1, using
                // integer division. For example, 64 clusters gives 1 and 40 gives 0. Depth 13 with
                // sub-field 1 and 64 clusters picks C, as does depth 13 with sub-field 2 and 32
                // clusters. Since && binds tighter than ||, each line of a condition is one full
                // case.
                if (_scanBoardProperty.GrayDepth == 13 && _extendProperty.SubField == 1 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 1
                   || _scanBoardProperty.GrayDepth == 13 && _extendProperty.SubField == 2 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 0)
                {
                    gammaTable = GetFileGammaTable(GAMMANAMEC);
                    _gammaType = DefaultGammaType.CType_Normal;
                    // This only fills the stored table and type; nothing is copied into the scan
                    // board's color tables until ChangeGammaValue runs.
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                }
                else if (_scanBoardProperty.GrayDepth == 14 && _extendProperty.SubField == 2 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 1)
                {
                    gammaTable = GetFileGammaTable(GAMMANAMED);
                    _gammaType = DefaultGammaType.DType_LowBrightness;
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                }
                else if (_scanBoardProperty.GrayDepth == 12 && _extendProperty.SubField == 1 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 0
                   || _scanBoardProperty.GrayDepth == 12 && _extendProperty.SubField == 0 && _extendProperty.RedProperty.RefreshTheNumberOfClusters / 32 - 1 == 1)
                {
                    gammaTable = GetFileGammaTable(GAMMANAMEB);
                    _gammaType = DefaultGammaType.BType_MiddleBrightness;
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                }
                else
                {
                    gammaTable = GetFileGammaTable(GAMMANAMEA);
                    _gammaType = DefaultGammaType.AType_HighBrightness;
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                }

            }

        }

        private byte[] GetFileGammaTable(string name)
        {
            // Builds the path under ConstValue.COMMONDATA_PATH, loads the file and converts it to
            // table bytes.
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        private void AllowSenderSingleRidge(PopButton popButton)
        {
            _popButton = popButton;
        }

        private void ChangeGammaValue()
        {           
            if (_scanBoardProperty != null)
            {
                // Each color table is replaced only when it is null or shorter than the current
                // table. A longer existing table is kept, and its bytes past the copied length
                // stay unchanged.
                if (_scanBoardProperty.RedGammaTable == null || _scanBoardProperty.RedGammaTable.Length < _gammaTable.Length)
                {
                    _scanBoardProperty.RedGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBoardProperty.GreenGammaTable == null || _scanBoardProperty.GreenGammaTable.Length < _gammaTable.Length)
                {
                    _scanBoardProperty.GreenGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBoardProperty.BlueGammaTable == null || _scanBoardProperty.BlueGammaTable.Length < _gammaTable.Length)
                {
                    _scanBoardProperty.BlueGammaTable = new byte[_gammaTable.Length];
                }
              
                // The same table goes to red, green and blue.
                Array.Copy(_gammaTable, 0, _scanBoardProperty.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBoardProperty.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBoardProperty.BlueGammaTable, 0, _gammaTable.Length);
            }
        }

        public bool SaveGammaTableToFile(byte[] gammaTable,string fileName)
        {
            if (gammaTable == null)
            {
                return false ;
            }

            FileStream fs = null;
            try
            {
                // Creates the target folder when it is missing. FileMode.Create overwrites any
                // existing file of that name.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return false;
        }

        #endregion


        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string text;
            // The button names the mode the user would switch to. While the expert panel is
            // visible it offers the ordinary mode, and the other way round.
            if (panel_Expert.Visible)
            {
                //"普通模式"
                if (!CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out text))
                {
                    text = "普通模式";
                }
            }
            else
            {
                //高级模式
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out text))
                {
                    text = "高级模式";
                }
            }
            crystalButton_Advance.Text = text;
        }
        #endregion
    }
}
