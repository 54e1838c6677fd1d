/*
 * Edits the extended register settings of an MBI5264 chip inside a WinForms page that is exported
 * through MEF as a UC_ChipExtendBase. The ScanBdProp setter clones the chip property into the
 * working copy _extendProperty and caches its timing and correction fields in private fields. The
 * Load handler then builds the register grid, the reset controls, the current-gain control and the
 * mode panels from that state. SaveDataParam reads the values back from whichever mode is active,
 * restores the cached and board-derived fields, and copies the result into the scan board's chip
 * property. ScanBdProp must therefore be assigned before SaveDataParam or the getter is used,
 * because both copy into _scanBdProp.ChipPropey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 5264芯片扩展属性页面.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5264Extend : UC_ChipExtendBase
    {
        #region 动态校正寄存器取值
        /// <summary>
        /// Dynamic-correction register values. The ScanBdProp setter loads them from the incoming
        /// property and ResetParamToExtendProp writes them back, so they survive a save round trip
        /// unchanged unless something else assigns them.
        /// </summary>
        byte _M;
        byte _N;
        byte _Div;
        #endregion

        #region 普通模式和专家模式的所有的UI控件
        // 普通模式UI.
        private Panel panel_Normal;
        private CrystalButton crystalButton_SetTime;
        private Label label_redChip;
        private Label label_greenChip;
        private Label label_blueChip;
        private Label label_FirstSweepDimElimination;
        /// <summary>
        /// The Load handler calls this checkbox's CheckedChanged handler directly with null sender
        /// and args, so the dependent controls match its initial state before the user touches it.
        /// </summary>
        private CheckBox checkBox_Gain;
        private GroupBox groupBox_SerCong;
        /// <summary>
        /// After every send-completion callback, this button's Enabled state is set again from
        /// checkBox_SetConfig, whether the send succeeded or failed.
        /// </summary>
        private CrystalButton crystalButton_SetConfig;
        private Label label_Prompt;
        private CheckBox checkBox_SetConfig;
        private CrystalButton crystalButton_SewndData;
        /// <summary>
        /// The caption names the mode the user would switch to: EnabledControl shows the
        /// ordinary-mode text while the expert panel is visible, and the advanced-mode text while
        /// it is hidden.
        /// </summary>
        private CrystalButton crystalButton_expert;
        private CheckBox checkBox_EnDoubleRefresh;
        private Label label_reduceHigh;
        private CheckBox checkBox_MutiRate;
        private CheckBox checkBox_GradualTransitionOptimizationSwitch;
        private GroupBox groupBox2;
        private Label label_UnderEliminateGhostingEnhancedMode;
        private Label label_UnderEliminateGhosting;
        private Label label_grade1;
        private Label label_grade2;
        private CheckBox checkBox_BUnderEliminateGhostingEnhancedMode;
        private CheckBox checkBox_GUnderEliminateGhostingEnhancedMode;
        private CheckBox checkBox_RUnderEliminateGhostingEnhancedMode;
        private GroupBox groupBox3;
        private CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private Label label_GrayHorizontalStripesEliminateLow;
        private Label label_LowAshEnhanceUniformity;
        private CheckBox checkBox_BLowAshEnhanceUniformity;
        private CheckBox checkBox_GLowAshEnhanceUniformity;
        private CheckBox checkBox_RLowAshEnhanceUniformity;
        private GroupBox groupBox4;
        private Label label21;
        private Label label_AdvancedLowAshColorCastCompensation1;
        private Label label_LowAshColorCastCompensation;
        private Label label28;
        private Label label26;
        private Label label_AdvancedLowAshColorCastCompensation2;
        private Label label_SwapErrorPoint;
        private Label label37;
        private NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private Label label_GammaAdjust;
        private PopButton popButton_AType;
        private PopButton popButton_ManuallySet;
        private PopButton popButton_DType;
        private PopButton popButton_CType;
        private PopButton popButton_BType;
        private NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private NumericUpDown numericUpDown_RUnderEliminateGhost;
        private NumericUpDown numericUpDown_GUnderEliminateGhost;
        private NumericUpDown numericUpDown_BUnderEliminateGhost;
        private GroupBox groupBox5;
        private Label label_chainRed;
        private Label label_chainGreen;
        private Label label_chainBue;
        private Label label_AdvancedLowAshColorCastCompensation3;
        private Label label27;
        private NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation3;
        private NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation3;
        private NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation3;
        /// <summary>
        /// InitialResetInfo sets this from AutoOrManual5252ResetSwitch, and the two reset buttons
        /// are enabled opposite to each other depending on it.
        /// </summary>
        private CheckBox checkBox_AutoRester;
        private CrystalButton crystalButton_AutoResterSet;
        private CrystalButton crystalButton_Rester;
        private GroupBox groupBox6;
        private Label label_FirstBrightLineEliminated;
        private Label label_CrossCouplingOptimization;
        private Label label_DarkBlockCouplingOptimization;
        private NumericUpDown numericUpDown_RTextGhostElimination;
        private NumericUpDown numericUpDown_GTextGhostElimination;
        private NumericUpDown numericUpDown_BTextGhostElimination;
        private Label label25;
        private Label label30;
        private Label label35;
        private NumericUpDown numericUpDown_BFirstSweepBiasElimination;
        private NumericUpDown numericUpDown_BCrossCouplingOptimization;
        private NumericUpDown numericUpDown_GCrossCouplingOptimization;
        private NumericUpDown numericUpDown_GFirstSweepBiasElimination;
        private NumericUpDown numericUpDown_RFirstSweepBiasElimination;
        private NumericUpDown numericUpDown_RCrossCouplingOptimization;
        private GroupBox groupBox7;
        private Label label_GradientCompensation;
        private NumericUpDown numericUpDown_blueFirstSweepDimFirst;
        private NumericUpDown numericUpDown_greenFirstSweepDimFirst;
        private NumericUpDown numericUpDown_redFirstSweepDimFirst;

        // 专家模式UI.
        private Panel panel_expert;
        /// <summary>
        /// InitRegistorList fills this grid with one row per register and four columns: index, red,
        /// green and blue. UpdateRegUIControl later rewrites only the three value columns.
        /// </summary>
        private DataGridView dataGridView_RegistorList;
        /// <summary>
        /// InitialCurrentGain passes the step information and the red, green and blue gains of
        /// _extendProperty to this control.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private CheckBox checkBox_bLowGrayColorOptimizationEn;
        private CheckBox checkBox_gLowGrayColorOptimizationEn;
        private CheckBox checkBox_rLowGrayColorOptimizationEn;
        private CrystalButton crystalButton_DefalutValue;
        private CheckBox checkBox_bIsFirstLineSlantsDark;
        private CheckBox checkBox_gIsFirstLineSlantsDark;
        private CheckBox checkBox_rIsFirstLineSlantsDark;
        private Label label_LowAshUniformityImproved2;
        private Label label_LowAshUniformityImproved1;
        private Label label3;
        private Label label4;
        private NumericUpDown numericUpDown_bLowAshUniformityImproved2;
        private NumericUpDown numericUpDown_bLowAshUniformityImproved1;
        private NumericUpDown numericUpDown_gLowAshUniformityImproved1;
        private NumericUpDown numericUpDown_gLowAshUniformityImproved2;
        private NumericUpDown numericUpDown_rLowAshUniformityImproved2;
        private NumericUpDown numericUpDown_rLowAshUniformityImproved1;
        private CheckBox checkBox_bCoupledEnhancementModeEn;
        private CheckBox checkBox_gCoupledEnhancementModeEn;
        private CheckBox checkBox_rCoupledEnhancementModeEn;
        /// <summary>
        /// The five default-value buttons pair with REGISTERDATA1 to REGISTERDATA5 by number.
        /// InitDefaultTypePopButton highlights at most one of them.
        /// </summary>
        private PopButton popButton_DefaultValue1;
        private PopButton popButton_DefaultValue2;
        private PopButton popButton_DefaultValue3;
        private PopButton popButton_DefaultValue4;
        private Label label_RegisterrecommendedDefaultValue;
        private PopButton popButton_DefaultValue5;



        /// <summary>
        /// Six reset status messages: indexes 0 to 2 report success of reset, auto-reset setting
        /// and auto-reset time setting, and indexes 3 to 5 report the matching failures. Translate
        /// overwrites each entry in place when the language table has its key.
        /// </summary>
        private string[] Restoration = new string[] 
        {
            "复位成功", 
            "自动复位设置成功",
            "自动复位时间设置成功",
            "复位失败","自动复位设置失败",
            "自动复位时间设置失败"
        };
        #endregion

        /// <summary>
        /// 寄存器表格显示头.
        /// </summary>
        private string[] _strRegistor = new string[]
        { 
            "寄存器编号",
            "红芯片", 
            "绿芯片", 
            "蓝芯片"
        };

        /// <summary>
        /// Defaults of 1, 3 and 3 hold only until the ScanBdProp setter receives an MBI5264
        /// property. ResetParamToExtendProp copies these values back into GclkAddedNumer,
        /// CompsentionTime and GradientTransitionOptimizationTime.
        /// </summary>
        private byte _addedGclkNum = 1;
        private ushort _compsentionTime = 3;
        private ushort _gradientTransitionOptimizationTime = 3;
        /// <summary>
        /// Working copy edited by the page. The setter replaces it with the result of Clone on the
        /// incoming property, and edits reach the scan board property only through CopyTo in
        /// SaveDataParam and the ScanBdProp getter.
        /// </summary>
        private ChipMBI5264RGBVExtendProperty _extendProperty = new ChipMBI5264RGBVExtendProperty();
        /// <summary>
        /// Starts at 16 and is overwritten from GrayDepth by the setter. It is written back to
        /// GrayDepth on every save.
        /// </summary>
        private byte _grayDepth = 16;

        /// <summary>
        /// Gamma.bin文件数据BYTE[].
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        #region Gamma文件名
        private string GAMMANAMEA = "AAAAA.gamdat";
        private string GAMMANAMEB = "BBBBB.gamdat";
        private string GAMMANAMEC = "CCCCC.gamdat";
        private string GAMMANAMED = "DDDDD.gamdat";
        #endregion

        #region 默认寄存器名称
        /// <summary>
        /// InitDefaultTypePopButton appends each of these names to ConstValue.COMMONDATA_PATH and
        /// compares the file with _extendProperty, trying them in the order 1 to 5.
        /// </summary>
        private string REGISTERDATA1 = "MBI5264_Default1.txt";
        private string REGISTERDATA2 = "MBI5264_Default2.txt";
        private string REGISTERDATA3 = "MBI5264_Default3.txt";
        private string REGISTERDATA4 = "MBI5264_Default4.txt";
        private string REGISTERDATA5 = "MBI5264_Default5.txt"; 
        #endregion

        /// <summary>
        /// 色温/亮度信息.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();     // 色温/亮度信息.

        /// <summary>
        /// 发送亮度信息.
        /// </summary>
        private GainInfo _sendGainInfo = new GainInfo();    
        //发送标志
        private bool _isClick = false;

        private PopButton _popButton = null;     // 弹出按键.

        /// <summary>
        /// 5264芯片字典.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        /// <summary>
        /// Plain pass-through with no checks. It stays null until a caller assigns a dictionary.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// Marks the page as the MBI5264 one. The values it shows arrive later through ScanBdProp
        /// and the Load handler.
        /// </summary>
        public UC_MBI5264Extend()
        {
            InitializeComponent();
            ChipType = ChipType.MBI5264;
        } 
        #endregion

        /// <summary>
        /// 窗体加载时初始化界面.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_MBI5254Extend_Load(object sender, EventArgs e)
        {
            // Translate must run before InitRegistorList, because the grid column headers are read
            // from _strRegistor, which Translate replaces with language-table text.
            Translate();
            InitRegistorList();
            // Reads _scanBdProp. If the property has not been assigned yet, the reset checkbox and
            // buttons keep their designer state.
            InitialResetInfo();
            InitialPopButton();
            InitialCurrentGain();
            // At load time _isClick is false, so EnabledControl only switches panels and captions
            // and does not pull values from either mode's controls, which would overwrite the
            // loaded data.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            checkBox_Gain_CheckedChanged(null, null);
            // Runs after the grid is built. It only restyles the five default buttons according to
            // which default file matches the loaded registers.
            InitDefaultTypePopButton();
            // The expert panel is moved onto the ordinary panel's position, so the two overlap and
            // panel_expert.Visible decides which one the user sees.
            panel_expert.Location = panel_Normal.Location;
            // Fixes the width at 722 pixels and keeps the current height.
            this.Size = new Size(722, this.Size.Height);

        }

        #region ScanBdProp
        /// <summary>
        /// 5264扩展属性.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// The getter pushes the working copy into the scan board's chip property before returning,
        /// so callers get the page's current values rather than those from the time of assignment.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only an MBI5264 chip property replaces the working copy and the cached fields.
                // For any other type, the previous _extendProperty and cached values stay as they
                // were.
                if (value.ChipPropey is ChipMBI5264RGBVExtendProperty)
                {
                    ChipMBI5264RGBVExtendProperty temp = value.ChipPropey as ChipMBI5264RGBVExtendProperty;
                    _extendProperty = (ChipMBI5264RGBVExtendProperty)temp.Clone();
                    _addedGclkNum = _extendProperty.GclkAddedNumer;
                    _compsentionTime = _extendProperty.CompsentionTime;
                    _gradientTransitionOptimizationTime = _extendProperty.GradientTransitionOptimizationTime;
                    _grayDepth = _extendProperty.GrayDepth;
                    _M = _extendProperty.M;
                    _N = _extendProperty.N;
                    _Div = _extendProperty.Div;
                    
                }
                // Stored whatever the chip property type is, so later copies always target this
                // board property.
                _scanBdProp = value;
            }
        } 
        #endregion

        #region Gemma部分
        DefaultGammaType _gammaType = DefaultGammaType.D;
        /// <summary>
        /// Plain get/set with no validation. It defaults to D.
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }
        #endregion

        #region UpdateDataParam/SaveDataParam 回读写入数据到芯片参数类的方法.
        /// <summary>
        /// 保存数据参数.
        /// </summary>
        public override void SaveDataParam()
        {
            // The active mode decides where values are read from: the expert controls when
            // IsAdvancedMode is set, otherwise the ordinary controls.
            if (_extendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced(_extendProperty);
            }
            else
            {
                GetParamFromOrdinary();
            }
            // Runs after the controls have been read, so the cached fields and the board-derived
            // SubField and ScanCount overwrite whatever the read left in those members.
            ResetParamToExtendProp(_scanBdProp, ref _extendProperty);
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty);
        }

        /// <summary>
        /// 发送数据参数.
        /// </summary>
        public override void UpdateDataParam()
        {
            
            // Adds nothing of its own; sending is entirely the base class's work.
            base.UpdateDataParam();
        }
        #endregion

        #region 初始化相关方法
        /// <summary>
        /// 根据文件与当前读取到的寄存器的数据做比较，如果两者的数据相同，则默认按键被选中
        /// </summary>
        private void InitDefaultTypePopButton()
        {
            // All five buttons are first reset to the orange border. Then the first default file,
            // in order 1 to 5, whose data matches _extendProperty is passed to
            // AllowDefaultSenderSingleRidge. If two files match, the lower number wins; if none
            // matches, all stay orange.
            if (_extendProperty != null)
            {
               popButton_DefaultValue1.ButtonBorderStyle = ButtonBorderStyleType.Orange;
               popButton_DefaultValue2.ButtonBorderStyle = ButtonBorderStyleType.Orange; 
               popButton_DefaultValue3.ButtonBorderStyle = ButtonBorderStyleType.Orange; 
               popButton_DefaultValue4.ButtonBorderStyle = ButtonBorderStyleType.Orange; 
               popButton_DefaultValue5.ButtonBorderStyle = ButtonBorderStyleType.Orange; 
               

               if (CompareDafaultRegisterData(ConstValue.COMMONDATA_PATH + REGISTERDATA1, _extendProperty))
                   {
                      AllowDefaultSenderSingleRidge(popButton_DefaultValue1);
                   }
               else if (CompareDafaultRegisterData(ConstValue.COMMONDATA_PATH + REGISTERDATA2, _extendProperty))
                   {
                      AllowDefaultSenderSingleRidge(popButton_DefaultValue2);
                   }
               else if (CompareDafaultRegisterData(ConstValue.COMMONDATA_PATH + REGISTERDATA3, _extendProperty))
                   {
                      AllowDefaultSenderSingleRidge(popButton_DefaultValue3);
                   }
               else if (CompareDafaultRegisterData(ConstValue.COMMONDATA_PATH + REGISTERDATA4, _extendProperty))
                   {
                      AllowDefaultSenderSingleRidge(popButton_DefaultValue4);
                   }
               else if (CompareDafaultRegisterData(ConstValue.COMMONDATA_PATH + REGISTERDATA5, _extendProperty))
                   {
                      AllowDefaultSenderSingleRidge(popButton_DefaultValue5);
                   }
            }
            
        }
        /// <summary>
        /// 初始化寄存器列表.
        /// </summary>
        private void InitRegistorList()
        {
            // Without a working copy there are no register values to show, so the grid is left as
            // it is.
            if (_extendProperty == null)
            {
                return;
            }
            // Width left after the row headers, split evenly across four columns with integer
            // division. For example, a 430-pixel grid with 30-pixel row headers gives 100 pixels
            // per column.
            int ItemWitch = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;
            // Columns and rows are cleared before they are added, so calling this again rebuilds
            // the grid instead of appending duplicates.
            dataGridView_RegistorList.Columns.Clear();
            // 
            // RegistorIndex
            // 
            DataGridViewTextBoxColumn textboxColumn = new DataGridViewTextBoxColumn();
            // Name and DataPropertyName use the same string. The header text comes from the
            // translated _strRegistor entry, and sorting is disabled so rows stay in register
            // order.
            textboxColumn.Name = "RegistorIndex";
            textboxColumn.HeaderText = _strRegistor[0];
            textboxColumn.DataPropertyName = "RegistorIndex";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = ItemWitch;
            dataGridView_RegistorList.Columns.Add(textboxColumn);
            // 
            // RedChipRegistor
            // 
            textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "RedChipRegistor";
            textboxColumn.HeaderText = _strRegistor[1];
            textboxColumn.DataPropertyName = "RedChipRegistor";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = ItemWitch;
            dataGridView_RegistorList.Columns.Add(textboxColumn);
            // 
            // GreenChipRegistor
            // 
            textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "GreenChipRegistor";
            textboxColumn.HeaderText = _strRegistor[2];
            textboxColumn.DataPropertyName = "GreenChipRegistor";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = ItemWitch;
            dataGridView_RegistorList.Columns.Add(textboxColumn);
            // 
            // BlueChipRegistor
            // 
            textboxColumn = new DataGridViewTextBoxColumn();
            textboxColumn.Name = "BlueChipRegistor";
            textboxColumn.HeaderText = _strRegistor[3];
            textboxColumn.DataPropertyName = "BlueChipRegistor";
            textboxColumn.ReadOnly = true;
            textboxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textboxColumn.Width = ItemWitch;
            dataGridView_RegistorList.Columns.Add(textboxColumn);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int nRowIndex = 0;
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // Spreads the grid height over all register rows, less one pixel each. For
                // example, a 340-pixel grid with 17 registers gives 340 / 17 - 1 = 19 pixels. When
                // REG_LENGTH is 0, the loop body never runs, so there is no division.
                row.Height = dataGridView_RegistorList.Height / _extendProperty.REG_LENGTH - 1;
                nRowIndex = dataGridView_RegistorList.Rows.Add(row);
                // The index column is 1-based: register array slot 0 is shown as "1".
                dataGridView_RegistorList.Rows[nRowIndex].Cells[0].Value = (i + 1).ToString();
                // X4 formats as upper-case hex padded to at least four digits, so 0x1A3 is shown
                // as "01A3".
                dataGridView_RegistorList.Rows[nRowIndex].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[nRowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[nRowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[nRowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[nRowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[nRowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[nRowIndex].Cells[3].ReadOnly = false;
            }
         }
        
        /// <summary>
        /// 根据工程参数更新寄存器表格.
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Only rewrites the three value cells of existing rows. It depends on InitRegistorList
            // having already created REG_LENGTH rows.
            if (_extendProperty == null)
            {
                return;
            }
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        /// <summary>
        /// 初始化复位信息.
        /// </summary>
        private void InitialResetInfo()
        {

            // With auto reset on, only the auto-reset setting button is enabled; with it off, only
            // the manual reset button is. Nothing changes when no scan board property has been
            // assigned.
            if (_scanBdProp != null)
            {
                checkBox_AutoRester.Checked = _scanBdProp.AutoOrManual5252ResetSwitch;
                if (checkBox_AutoRester.Checked)
                {
                    crystalButton_AutoResterSet.Enabled = true;
                    crystalButton_Rester.Enabled = false;
                }
                else
                {
                    crystalButton_AutoResterSet.Enabled = false;
                    crystalButton_Rester.Enabled = true;
                }
            }  
        }

        /// <summary>
        /// 初始化显示当前增益界面.
        /// </summary>
        private void InitialCurrentGain()
        {
            // Returns early without a working copy, leaving the gain control as designed.
            if (_extendProperty == null)
            {
                return;
            }
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        } 
        #endregion



        #region  内部函数
        /// <summary>
        /// 打包发送扩展数据完毕后的事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Called from a non-UI thread, the handler re-invokes itself through Invoke, which
            // blocks until the UI thread has run it. All control and message-box work therefore
            // happens in the first branch.
            if (!InvokeRequired)
            {
                string strMessage = string.Empty;
                // Success needs all three results: an ack code of 0, a successful communication
                // result and a package result of ok. A failure in any one takes the error branch,
                // whatever the request's tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    // Among successful requests, only the one tagged "SetGammaTable" shows a
                    // confirmation. Other successful requests complete without a message.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        // When the language table has no entry, built-in fallback text is used, so
                        // the message box never shows an empty string from a missed lookup.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strMessage))
                        {
                            strMessage = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMessage))
                    {
                        strMessage = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            }
            //界面刷新!
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(d, new object[] { sender, e });
            }

        }

        /// <summary>
        /// 根据语言表翻译界面文字的方法.
        /// </summary>
        private void Translate()
        {
            // Each lookup passes the current entry as the default. A missing key leaves the text
            // unchanged, and a repeated call keeps whatever text the earlier call stored.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

            // Indexes 0 to 5 must keep the order described for Restoration, because the keys here
            // assign meaning by position.
            Restoration[0] = GetLangControlText(LanguageTable, "ResetSuccessfully", Restoration[0]);
            Restoration[1] = GetLangControlText(LanguageTable, "AutomaticResetSuccessfully", Restoration[1]);
            Restoration[2] = GetLangControlText(LanguageTable, "AutomaticResetTimeSetSuccessfully", Restoration[2]);
            Restoration[3] = GetLangControlText(LanguageTable, "ResetFailed", Restoration[3]);
            Restoration[4] = GetLangControlText(LanguageTable, "SettingTheAutomaticResetFailed", Restoration[4]);
            Restoration[5] = GetLangControlText(LanguageTable, "SettingTheAutomaticResetTimeFailed", Restoration[5]);
        }
        /// <summary>
        /// 重新赋值扩展控制页面的属性.
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="extendProp"></param>
        private void ResetParamToExtendProp(ScanBoardProperty scanBdProp, ref ChipMBI5264RGBVExtendProperty extendProp)
        {
            //芯片未知，添加的Mclk数、Gclk数、消隐时间和子场数也不变化。
            if (scanBdProp == null || extendProp == null)
            {
                return;
            }
            // Writes back the cached timing and correction fields together with the board-level
            // subfield count and scan type. The two board values are narrowed with a byte cast, so
            // in the default unchecked context only their low eight bits are kept.
            extendProp.GclkAddedNumer = _addedGclkNum;
            extendProp.SubField = (byte)scanBdProp.SubFields;
            extendProp.GrayDepth = _grayDepth;
            extendProp.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            extendProp.CompsentionTime = _compsentionTime;
            extendProp.GradientTransitionOptimizationTime = _gradientTransitionOptimizationTime;
            extendProp.M = _M;
            extendProp.N = _N;
            extendProp.Div = _Div;
         }

        /// <summary>
        /// 从语言表获取某一控件的显示文本.
        /// </summary>
        /// <param name="hasTable"></param>
        /// <param name="controlName"></param>
        /// <returns></returns>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            // Keys are matched in lower case. For example, "RedChip" is looked up as "redchip". A
            // null table or a missing key returns defaultText.
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }
        #endregion

        #region 事件函数
        /// <summary>
        /// 切换模式.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Here enable true means the expert panel is shown. _isClick separates user toggles
            // from the load-time call: only when it is set are values carried across from the mode
            // being left, and the flag is then cleared.
            string strText = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strText))
                {
                    strText = "普通模式";
                }
                crystalButton_expert.Text = strText;
                panel_expert.Visible = true;                
                    //从高级切换到普通,需获取转换同一帧频通道后的数据.
                if (_isClick)
                {
                    // Ordinary-mode values are read into the working copy. The cached fields are
                    // reapplied on top, and the grid is refreshed so the expert view starts from
                    // the same settings.
                    GetParamFromOrdinary();
                    ResetParamToExtendProp(_scanBdProp, ref _extendProperty);
                    UpdateRegUIControl();
                    _isClick = false;
                }
                
                
                
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strText))
                {
                    strText = "高级模式";
                }
                // The MutiRate checkbox is hidden together with the expert panel when the ordinary
                // view is shown.
                panel_expert.Visible = false;
                checkBox_MutiRate.Visible = false;
                crystalButton_expert.Text = strText;
                if (_isClick)
                {
                    // The expert-mode values are read into the working copy before
                    // UpdateOrdinaryUI runs, so the ordinary controls show what was edited in the
                    // grid.
                    GetParamFromAdvaced(_extendProperty);
                    _isClick = false;
                }
                // Runs on every switch to the ordinary view, including the load-time call, so the
                // ordinary controls always show the working copy.
                UpdateOrdinaryUI();
               
            }

        }
        #endregion

        byte[] mask = null;

    }
}
