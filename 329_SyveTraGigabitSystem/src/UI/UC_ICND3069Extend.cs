/*
 * Provides a Windows Forms editor for the extended chip settings of one scan board, exported
 * through MEF as a chip-extension control. The host passes a ScanBoardProperty through the
 * ScanBdProp setter, which keeps a cloned chip property as the working copy that the UI code reads
 * and edits. This must happen before Load, because Load reads that copy to fill the two
 * current-gain controls, the combo boxes and a 96-row register grid of red, green and blue values
 * in hex. SaveDataParam gathers values from whichever panel matches IsAdvancedMode into the
 * working copy and gives the board a fresh clone. Reading ScanBdProp copies the working copy back
 * into the board's chip property before returning it.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(NewChip.UC_ChipExtendBase))]
    public partial class UC_ICND3069Extend: NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Header texts for the register grid: index 0 labels the register-number column and
        /// indexes 1 to 3 label the red, green and blue chip columns, in the order InitRegistorList
        /// adds them.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片"};
        /// <summary>
        /// Item texts for the three black-screen combo boxes; IntialComBoxControl adds them in
        /// array order, so a combo's SelectedIndex 0, 1 or 2 matches entries 0, 1 and 2 here.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[]{"效果优先", "性能优先", "节能优先"};
        /// <summary>
        /// Item texts for comboBox_Iref, added in this order, so SelectedIndex 0 is the first entry
        /// and 1 is the second.
        /// </summary>
        private string[] _strIref = { "0.06mA", "0.08mA"};
        private string[] _strDisplayMode = { "帧同步模式", "去帧间隔模式"};
        /// <summary>
        /// Starts as an empty board so the field is never null. The ScanBdProp setter replaces it
        /// with the caller's object whether or not that object's chip property has the expected
        /// type.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        private bool _isClick = false;
        
        /// <summary>
        /// Working copy edited by the UI and read directly by InitRegistorList, UpdateRegUIControl
        /// and SaveDataParam. It stays null until the ScanBdProp setter receives a board whose
        /// ChipPropey is a ChipICND3069RGBVExtendProperty, and InitCurrentGain is the only shown
        /// reader that checks for null.
        /// </summary>
        private ChipICND3069RGBVExtendProperty _extendProperty;

        private bool _gclkNumberEn;//高刷串数使能
        private UInt16 _gclkNumber;//高刷串数

        /// <summary>
        /// Designer-created controls. panel_Oridinary and panel_Expert hold the two editing layouts
        /// and are stacked at the same location in Load.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel_Oridinary;
        private NumericUpDown numericUpDown_BTheFirstLineSlantsDarkCompensationTime;
        private NumericUpDown numericUpDown_GTheFirstLineSlantsDarkCompensationTime;
        private NumericUpDown numericUpDown_BShadowEliminationTime;
        private NumericUpDown numericUpDown_GShadowEliminationTime;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private CheckBox checkBox_BadPointClear;
        private Label label_KneeVoltage;
        private Label label_SlowlyOpen;
        private CheckBox checkBox_REnableCouplingToAdjust;
        private CheckBox checkBox_GEnableCouplingToAdjust;
        private CheckBox checkBox_BEnableCouplingToAdjust;
        private NumericUpDown numericUpDown_REnableCouplingToAdjustTime;
        private NumericUpDown numericUpDown_GEnableCouplingToAdjustTime;
        private NumericUpDown numericUpDown_BEnableCouplingToAdjustTime;
        private Label label_CouplingOptimization1;
        private NumericUpDown numericUpDown_RCouplingOptimization1;
        private NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private NumericUpDown numericUpDown_RTheFirstLineSlantsDarkCompensationTime;
        private Label label_TheFirstLineSlantsDarkCompensationTime;
        private NumericUpDown numericUpDown_RShadowEliminationTime;
        private Label label_ShadowEliminationTime;
        private Label label_ShadowEliminationLevel1;
        private NumericUpDown numericUpDown_BTheFirstSweepDarkCompensation;
        private NumericUpDown numericUpDown_BShadowEliminationLevel1;
        private NumericUpDown numericUpDown_GTheFirstSweepDarkCompensation;
        private NumericUpDown numericUpDown_RTheFirstSweepDarkCompensation;
        private NumericUpDown numericUpDown_LowAshUniformity;
        private NumericUpDown numericUpDown_GShadowEliminationLevel1;
        private NumericUpDown numericUpDown_RShadowEliminationLevel1;
        private Label label_RedReg;
        private Label label_GreenReg;
        private Label label_TheFirstSweepDarkCompensation;
        private Label label_BlueReg;
        private Label label_LowAshUniformity;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private NumericUpDown numericUpDown_BCouplingOptimization1;
        private NumericUpDown numericUpDown_GCouplingOptimization1;
        private Label label_BlackEnergySaving;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingR;
        /// <summary>
        /// Register grid with four columns and 96 rows, built by InitRegistorList and refreshed in
        /// place by UpdateRegUIControl.
        /// </summary>
        private DataGridView dataGridView_RegistorList;
        /// <summary>
        /// Edits the normal red, green and blue gains using CurrentGainStepInfo, with percentage
        /// display turned off in InitCurrentGain.
        /// </summary>
        private NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Label label_LowAshColorCastCompensation;
        private Panel panel_Expert;
        private NumericUpDown numericUpDown_HighRefreshMode;
        private NumericUpDown numericUpDown_GSlowlyOpen;
        private NumericUpDown numericUpDown_BSlowlyOpen;
        private Label label_EnableCouplingToAdjustTime;
        private CheckBox checkBox_CoupledEnhancementModeEn;
        private Label label_CoupledEnhancementModeEn;
        private CheckBox checkBox_GradientoptimizationProR;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingG;
        private CheckBox checkBox_TestGainEn;
        private Label label_TheFirstLineEn;
        private NumericUpDown numericUpDown_BTheFirstLineEn2;
        private NumericUpDown numericUpDown_GTheFirstLineEn2;
        private NumericUpDown numericUpDown_RTheFirstLineEn2;
        private Label label_TheFirstLineEn2;
        private NumericUpDown numericUpDown_BTheFirstLineEn1;
        private NumericUpDown numericUpDown_GTheFirstLineEn1;
        private NumericUpDown numericUpDown_RTheFirstLineEn1;
        private Label label_TheFirstLineDarkEnhance;
        private NumericUpDown numericUpDown_BKneeVoltage;
        private NumericUpDown numericUpDown_GKneeVoltage;
        private NumericUpDown numericUpDown_RKneeVoltage;
        private Label label_ElectricityAmend;
        private NumericUpDown numericUpDown_BElectricityAmend;
        private NumericUpDown numericUpDown_RElectricityAmend;
        private NumericUpDown numericUpDown_GElectricityAmend;
        private Label label_HighRefreshMode;
        private NumericUpDown numericUpDown_RSlowlyOpen;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationFour;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationFour;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationFour;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationThree;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationThree;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationThree;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationTwo;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationTwo;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationTwo;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationOne;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationOne;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationOne;
        private Label label_EnableCouplingToAdjust2;
        private NumericUpDown numericUpDown_REnableCouplingToAdjust2;
        private NumericUpDown numericUpDown_GEnableCouplingToAdjust2;
        private NumericUpDown numericUpDown_BEnableCouplingToAdjust2;
        private Label label_CouplingOptimizationTwoEnhanceTime;
        private NumericUpDown numericUpDown_RCouplingOptimizationTwoEnhanceTime;
        private NumericUpDown numericUpDown_GCouplingOptimizationTwoEnhanceTime;
        private NumericUpDown numericUpDown_BCouplingOptimizationTwoEnhanceTime;
        private CheckBox checkBox_GEnableCouplingEnhan;
        private CheckBox checkBox_GCurrentWork;
        private CheckBox checkBox_BlueStar;
        private Label label_LowAshColorCastCompensation2;
        private NumericUpDown numericUpDown_BLowAshColorCastCompensationTwo;
        private NumericUpDown numericUpDown_RLowAshColorCastCompensationTwo;
        private NumericUpDown numericUpDown_GLowAshColorCastCompensationTwo;
        private Label label_LowAshColorCastCompensation1;
        private NumericUpDown numericUpDown_BLowAshColorCastCompensation1;
        private NumericUpDown numericUpDown_RLowAshColorCastCompensation1;
        private NumericUpDown numericUpDown_GLowAshColorCastCompensation1;
        private Label label_LowAshLevelCompensationOne;
        private Label label_LowAshLevelCompensationThree;
        private Label label_LowAshLevelCompensationTwo;
        private Label label_LowAshLevelCompensationFour;
        private CheckBox checkBox_GradientoptimizationProB;
        private CheckBox checkBox_GradientoptimizationProG;
        private CheckBox checkBox_TheFirstLineEn;
        private Label label_LowAshLevelCompensationSix;
        private Label label_LowAshLevelCompensationEight;
        private Label label_LowAshLevelCompensationFive;
        private Label label_LowAshLevelCompensationSeven;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationEight;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationEight;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationEight;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationSeven;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationSeven;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationSeven;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationSix;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationSix;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationSix;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationFive;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationFive;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationFive;
        private Label label_LowAshLevelCompensationTen;
        private Label label_LowAshLevelCompensationNine;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationTen;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationTen;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationTen;
        private NumericUpDown numericUpDown_BLowAshLevelCompensationNine;
        private NumericUpDown numericUpDown_RLowAshLevelCompensationNine;
        private NumericUpDown numericUpDown_GLowAshLevelCompensationNine;
        private Label label_LowAshTwoLevelCompensationThree;
        private Label label_LowAshTwoLevelCompensationTwo;
        private NumericUpDown numericUpDown_BLowAshTwoLevelCompensationThree;
        private NumericUpDown numericUpDown_RLowAshTwoLevelCompensationThree;
        private NumericUpDown numericUpDown_GLowAshTwoLevelCompensationThree;
        private NumericUpDown numericUpDown_BLowAshTwoLevelCompensationTwo;
        private NumericUpDown numericUpDown_RLowAshTwoLevelCompensationTwo;
        private NumericUpDown numericUpDown_GLowAshTwoLevelCompensationTwo;
        private Label label_LowAshTwoLevelCompensationOne;
        private NumericUpDown numericUpDown_BLowAshTwoLevelCompensationOne;
        private NumericUpDown numericUpDown_RLowAshTwoLevelCompensationOne;
        private NumericUpDown numericUpDown_GLowAshTwoLevelCompensationOne;
        /// <summary>
        /// Edits the bad-pixel red, green and blue gains using CurrentGainStepInfoNormal;
        /// InitCurrentGain leaves its percentage display as it is.
        /// </summary>
        private NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private Label label_BadPixelCurrentGain;
        private Nova.Control.ComboBoxWithTooltip comboBox_Iref;
        private Label label_Iref;
        private Label label_IoutRangeR;
        private Panel panel1;
        private CheckBox checkBox_BCrossOptimization;
        private CheckBox checkBox_GCrossOptimization;
        private CheckBox checkBox_RCrossOptimization;
        private Label label_CrossOptimization;
        private CheckBox checkBox_BCouplingTimeImprove;
        private CheckBox checkBox_GCouplingTimeImprove;
        private CheckBox checkBox_RCouplingTimeImprove;
        private Label label_HorizontalStripesImprove;
        private CheckBox checkBox_HorizontalStripesImprove;

        public UC_ICND3069Extend()
        {
            // ChipType is assigned before InitializeComponent, so it is already set while the
            // designer code builds the controls.
            ChipType = new ChipType(374, false);
            InitializeComponent();
        }

        #region 事件响应函数

        /// <summary>
        /// Runs once when the control first loads, after the host is expected to have set
        /// ScanBdProp. Translation comes first, then the gains, grid and combo items are filled,
        /// and only then does UpdateOrdinaryUI run. Finally UpDataMode(IsAdvancedMode) picks the
        /// layout. If _extendProperty is still null, InitCurrentGain returns quietly but
        /// InitRegistorList and the IsAdvancedMode read throw NullReferenceException.
        /// </summary>
        private void UC_ICND3069Extend_Load(object sender, EventArgs e)
        {
            Translate();
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            IntialComBoxControl();
            UpdateOrdinaryUI();
            UpDataMode(_extendProperty.IsAdvancedMode);
            // Placing the expert panel on the ordinary panel's location makes the two layouts
            // overlap, so switching modes does not move the visible area.
            panel_Expert.Location = panel_Oridinary.Location;
            // Only the width is forced to 635 pixels; the height stays as the designer or host set
            // it.
            this.Size = new System.Drawing.Size(635, this.Size.Height);
        }

        #endregion

        #region 属性
        /// <summary>
        /// 自定义功能属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                // The as cast yields null for any other chip property type. In that case the
                // working copy and the gclk fields keep their earlier values while _scanBdProp is
                // still replaced below. A null value throws NullReferenceException here, before
                // any field changes.
                ChipICND3069RGBVExtendProperty chipProty = value.ChipPropey as ChipICND3069RGBVExtendProperty;
                if (null != chipProty)
                {
                    // Cloning lets the UI edit its own copy. The caller's chip property changes
                    // only when the getter or SaveDataParam copies the working copy back.
                    this._extendProperty = (ChipICND3069RGBVExtendProperty)chipProty.Clone();
                    this._gclkNumberEn = chipProty.GclkNumberEn;
                    // _gclkNumber is taken from SubField, not from a property named after gclk,
                    // and is captured at the same moment as the clone.
                    this._gclkNumber = chipProty.SubField;
                }

                _scanBdProp = value;
            }
            get
            {
                // Every read pushes the current working copy into the board's chip property before
                // returning the board, so callers always see the latest edits. This needs
                // _extendProperty to be set; if the setter never received a matching chip
                // property, this line throws NullReferenceException.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipICND3069RGBVExtendProperty);
                return this._scanBdProp;
            }
        }
        #endregion

        #region 状态栏管理
        /// <summary>
        /// 初始化下拉框选项
        /// </summary>
        private void IntialComBoxControl()
        {
            // Each combo box is cleared before filling, so calling this again rebuilds the same
            // three items instead of adding duplicates.
            comboBox_BlackScreenEnergySavingR.Items.Clear();
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[2]);


            comboBox_BlackScreenEnergySavingG.Items.Clear();
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[2]);

            comboBox_BlackScreenEnergySavingB.Items.Clear();
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[2]);

            // comboBox_Iref gets the two reference-current entries in the same clear-then-add way.
            comboBox_Iref.Items.Clear();
            comboBox_Iref.Items.Add(_strIref[0]);
            comboBox_Iref.Items.Add(_strIref[1]);
    
        }

        /// <summary>
        /// 初始化恒流源控件组
        /// </summary>
        /// <param name="extendProperty">芯片相关参数</param>
        private void InitCurrentGain(ChipICND3069RGBVExtendProperty extendProperty)
        {
            // A null property leaves both gain controls untouched. The parameter is only
            // null-checked; the values below are read from the _extendProperty field, which Load
            // passes in.
            if (null == extendProperty)
            {
                return;
            }

            // Percentage display is turned off only on the first gain control, before its step
            // info and gains are set.
            uC_ChipCurrentGain1.setDisplayPercentageIsUnable();

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            // The second control uses the other step table and the bad-pixel gains, so the two
            // controls can step differently for the same color.
            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfoNormal;
            uC_ChipCurrentGain2.SetCurrentGain(_extendProperty.BadPixelRedGain, _extendProperty.BadPixelGreenGain, _extendProperty.BadPixelBlueGain);
        }

        /// <summary>
        /// 初始化寄存器参数列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left after the row header into four equal columns with 5 pixels of
            // slack each, using integer division. For example, width 600 and row header 41 give
            // (600 - 41) / 4 - 5 = 139 - 5 = 134 pixels per column.
            int cellwidth = (this.dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Columns are cleared first so a repeated call rebuilds exactly four columns; the rows
            // are cleared the same way before the loop.
            dataGridView_RegistorList.Columns.Clear();
      
            var cregistorIndex = new DataGridViewTextBoxColumn();
            cregistorIndex.Name = "RegistorIndex";
            cregistorIndex.HeaderText = _strRegistor[0];
            cregistorIndex.DataPropertyName = "RegistorIndex";
            cregistorIndex.ReadOnly = true;
            cregistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            cregistorIndex.Width = cellwidth;
            dataGridView_RegistorList.Columns.Add(cregistorIndex);

            var cregistorR = new DataGridViewTextBoxColumn();
            cregistorR.Name = "RedChipRegistor";
            cregistorR.HeaderText = _strRegistor[1];
            cregistorR.DataPropertyName = "RedChipRegistor";
            cregistorR.ReadOnly = true;
            cregistorR.SortMode = DataGridViewColumnSortMode.NotSortable;
            cregistorR.Width = cellwidth;
            dataGridView_RegistorList.Columns.Add(cregistorR);

            var cregistorG = new DataGridViewTextBoxColumn();
            cregistorG.Name = "GreenChipRegistor";
            cregistorG.HeaderText = _strRegistor[2];
            cregistorG.DataPropertyName = "GreenChipRegistor";
            cregistorG.ReadOnly = true;
            cregistorG.SortMode = DataGridViewColumnSortMode.NotSortable;
            cregistorG.Width = cellwidth; 
            dataGridView_RegistorList.Columns.Add(cregistorG);

            var cregistorB = new DataGridViewTextBoxColumn();
            cregistorB.Name = "BlueChipRegistor";
            cregistorB.HeaderText = _strRegistor[3];
            cregistorB.DataPropertyName = "BlueChipRegistor";
            cregistorB.ReadOnly = true;
            cregistorB.SortMode = DataGridViewColumnSortMode.NotSortable;
            cregistorB.Width = cellwidth; 
            dataGridView_RegistorList.Columns.Add(cregistorB);

            dataGridView_RegistorList.Rows.Clear();
            // TabStop false keeps keyboard tabbing from landing on the grid.
            dataGridView_RegistorList.TabStop = false;

            int newRowIndex = 0;
            // Builds exactly 96 rows, so each color's RegValue must hold at least 96 entries or
            // the indexer throws. Row count + 1 shows a 1-based number: the first row reads "1"
            // and the last "96".
            for (int count = 0; count < 96; count++)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.Height = 30;
                newRowIndex = dataGridView_RegistorList.Rows.Add(newRow);
                dataGridView_RegistorList.Rows[newRowIndex].Cells[0].Value = (count + 1).ToString();
                // X4 formats as upper-case hex with at least four digits: 10 becomes "000A" and
                // 300 becomes "012C". A value above 0xFFFF prints with more digits.
                dataGridView_RegistorList.Rows[newRowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[newRowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[newRowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[count].ToString("X4");

                // Per-cell flags keep the number cell read-only while the three color cells have
                // ReadOnly cleared.
                dataGridView_RegistorList.Rows[newRowIndex].Cells[0].ReadOnly=true;
                dataGridView_RegistorList.Rows[newRowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRowIndex].Cells[3].ReadOnly = false;
            }
        }

        #endregion

        #region 接口函数

        /// <summary>
        /// 保存自定义界面设置参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Which panel supplies the values depends on the saved IsAdvancedMode flag, so only
            // one layout's edits are read on each save.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary(); 
            }
            else
            {
                GetDataFromAdvaced();
            }

            // Runs after the panel values have been copied into _extendProperty and before the
            // board receives its clone.
            ResetScanBdPropData();
            // The board gets a copy, so later edits to _extendProperty reach _scanBdProp only on
            // the next save or ScanBdProp read.
            _scanBdProp.ChipPropey = (ChipICND3069RGBVExtendProperty)_extendProperty.Clone();
            // Reading ScanBdProp runs the getter, which already copies _extendProperty into the
            // newly assigned clone before this line copies it into the same object.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND3069RGBVExtendProperty);
        }

        /// <summary>
        /// Rewrites only the three color columns of the existing 96 rows from the working copy; the
        /// number column is left as it is. It depends on InitRegistorList having created the rows,
        /// otherwise Rows[count] throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateRegUIControl()
        {
            for (int count = 0; count < 96; count++)
            {
                // Uses the same X4 format as InitRegistorList, so refreshed cells look like the
                // ones first loaded.
                dataGridView_RegistorList.Rows[count].Cells[1].Value = _extendProperty.RedProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[count].Cells[2].Value = _extendProperty.GreenProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[count].Cells[3].Value = _extendProperty.BlueProperty.RegValue[count].ToString("X4");
            }
        }
        #endregion        
    }
}
