/*
 * Provides a WinForms panel, exported through MEF as a chip-extension control, that edits the
 * extended settings of the driver chip whose ChipType value is 177. The ScanBdProp setter keeps a
 * clone of the scan board's chip property as a working copy and caches its GCLK fields. The gain
 * scrollbars, the gain text boxes and the register grid read that copy. SaveDataParam gathers the
 * UI values back into the copy, restores the cached GCLK fields, and copies the result into the
 * scan board. The gain controls share one path, CaculateShowAndSendGainInfo, which maps each
 * scrollbar step through the copy's gain step table to a displayed percentage and a send value. A
 * scan board must be assigned before the control loads, because the load handler reads its reset
 * switch.
 */
#region 命名空间调用

using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipAccessor.MBI5754;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;

#endregion 命名空间调用结束

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5754Extend : UC_ChipExtendBase
    {
        #region 控件

        /// <summary>
        /// Controls of the panel, created and placed by InitializeComponent; the handlers below
        /// read and write them, and the scrollbars and text boxes hold the gain state shown to the
        /// user.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.ComboBox comboBox_greenFirstSweepDimFirst;
        private System.Windows.Forms.ComboBox comboBox_redFirstSweepDimFirst;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private System.Windows.Forms.ComboBox comboBox_blueFirstSweepDimFirst;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;
        private System.Windows.Forms.Label label_reduceHigh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_BGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private System.Windows.Forms.Label label_RGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_BGainUnit;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_MutiRate;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimizationSwitch;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_grade1;
        private System.Windows.Forms.Label label_grade2;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_BLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_RLowAshEnhanceUniformity;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numericUpDown_HGradualTransitionOptimization;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_LGradualTransitionOptimization;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label_BlankingTime;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_BType;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimization;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.CheckBox checkBox_AutoRester;
        private Nova.Control.CrystalButton crystalButton_AutoResterSet;
        private Nova.Control.CrystalButton crystalButton_Rester;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTextGhostElimination;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossCouplingOptimization;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label_GradientCompensationOne;
        private System.Windows.Forms.Label label_GradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensation;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstSweepDimFirst;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.ComponentModel.IContainer components = null;

        #endregion 控件结束

        #region 属性

        /// <summary>
        /// Working copy edited by the panel; assigning it directly skips the GCLK caching done in
        /// the ScanBdProp setter, so SaveDataParam would then write back the older cached GCLK
        /// values over it.
        /// </summary>
        public ChipMBI5754RGBVExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// Lookup of chip information per chip type; it stays null until assigned.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// Every read first pushes the working copy into the stored scan board's chip property, so
        /// callers see current edits; reading it requires a scan board to have been assigned.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5754RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of the MBI5754 RGBV extended type is taken over; for any
                // other type the previous working copy and cached GCLK fields stay as they were,
                // yet the scan board is still stored.
                if (value.ChipPropey is ChipMBI5754RGBVExtendProperty)
                {
                    ChipMBI5754RGBVExtendProperty chipProperty = value.ChipPropey as ChipMBI5754RGBVExtendProperty;
                    // The panel edits what Clone returns, and edits reach the scan board only
                    // through CopyTo in the getter or in SaveDataParam.
                    _extendProperty = (ChipMBI5754RGBVExtendProperty)chipProperty.Clone();
                    // The GCLK multiplier switch and added count are cached because SaveDataParam
                    // writes these fields back over the working copy after the editing methods
                    // have run.
                    _isEnMultiplyGclk = _extendProperty.EnGCLKMutiRate;
                    _addedGclkNum = _extendProperty.GclkAddedNumer;
                }
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// Selected default gamma type; it starts as ManuallySet.
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }

        #endregion 属性结束

        #region 全局变量

        /// <summary>
        /// Cast to ChipType in the constructor to fix which chip this panel serves.
        /// </summary>
        private const int MBI5754ChipTypeValue = 177;
        /// <summary>
        /// Status texts for reset outcomes: three successes (reset, auto-reset setting, auto-reset
        /// time) followed by the matching three failures, in that order.
        /// </summary>
        string[] Restoration = { "复位成功", "自动复位设置成功", "自动复位时间设置成功", "复位失败", "自动复位设置失败", "自动复位时间设置失败" };
        /// <summary>
        /// Gamma table buffer of 512 bytes, the kind of array SaveGammaTableToFile writes out.
        /// </summary>
        byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Four gamma data file names, one per letter from A to D.
        /// </summary>
        string GAMMANAMEA = "AAAAA.gamdat";
        string GAMMANAMEB = "BBBBB.gamdat";
        string GAMMANAMEC = "CCCCC.gamdat";
        string GAMMANAMED = "DDDDD.gamdat";

        /// <summary>
        /// Writes the whole array to fileName, creating the parent directory when it does not
        /// exist; returns false for a null table or when any step throws, and true once the bytes
        /// are written and the stream closed.
        /// </summary>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }

            FileStream _fs = null;

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so a shorter table leaves no old
                // trailing bytes; FileShare.None keeps other opens out until Close.
                _fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                _fs.Write(gammaTable, 0, gammaTable.Length);
                _fs.Close();

                return true;
            }
            catch (Exception)
            {
                // The stream is non-null only if its constructor succeeded, so this closes it when
                // Write or Close threw.
                if (_fs != null)
                {
                    _fs.Close();
                }

                return false;
            }
        }

        Nova.Control.Button.PopButton _popButton = null;
        /// <summary>
        /// Last slider positions for red, green and blue, saved after each fully successful gain
        /// calculation and set to 63 by the default-current button.
        /// </summary>
        ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>
        /// Results of the last gain calculation: the step index sent for each color, plus video red
        /// copied from red.
        /// </summary>
        GainInfo _sendGainInfo = new GainInfo();
        bool _isClick = false;
        bool _isSendData = false;
        private byte[] mask = null;
        /// <summary>
        /// Cached GCLK multiplier switch and added count, both set in the ScanBdProp setter and
        /// written back in SaveDataParam.
        /// </summary>
        private bool _isEnMultiplyGclk = false;
        private byte _addedGclkNum = 0;
        /// <summary>
        /// Starts as a fresh property object, so the panel has a working copy even before a scan
        /// board is assigned.
        /// </summary>
        private ChipMBI5754RGBVExtendProperty _extendProperty = new ChipMBI5754RGBVExtendProperty();
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        private ScanBoardProperty _scanBdProp = null;
        private DefaultGammaType _gammaType = DefaultGammaType.ManuallySet;
        #endregion 全局变量结束
        #region 构造窗体&窗体加载

        /// <summary>
        /// Builds the controls and fixes this panel's chip type to value 177 of ChipType.
        /// </summary>
        public UC_MBI5754Extend()
        {
            InitializeComponent();

            this.ChipType = (ChipType)MBI5754ChipTypeValue;
        }


        /// <summary>
        /// Runs in order: translate texts, fill the gain controls, build the register grid from the
        /// working copy, reflect the scan board's reset switch, set up the preset buttons, then
        /// apply the advanced or ordinary control state as if it had been clicked.
        /// </summary>
        private void UC_MBI5754Extend_Load(object sender, EventArgs e)
        {
            this.Translate();

            InitialGain();
            InitRegistorList();
            InitialResetInfo();
            InitialPopButton();

            // 进来初始化（相当于初始化的时候点击事件手动触发一次）
            this.EnabledControl(ExtendProperty.IsAdvancedMode, true);


            // 设置发送按钮状态
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;


        }
        #endregion 窗体加载结束

        #region 保存全局变量到属性

        /// <summary>
        /// 保存界面全局变量到数据
        /// </summary>
        public override void SaveDataParam()
        {
            //从高级参数UI中获取属性
            if (_extendProperty.IsAdvancedMode == true)
            {
                // Advanced mode reads settings from the advanced controls and ordinary mode from
                // the ordinary ones; either way the GCLK fields set next overwrite what they
                // wrote.
                GetParamFromAdvaced();
            }
            else
            {
                GetParamFromOrdinary();
            }
            // Restores the GCLK settings cached when the scan board was assigned.
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.GclkAddedNumer = _addedGclkNum;

            //传递
            _extendProperty.SubField = (byte)(ScanBdProp.SubFields);
            // Each read of ScanBdProp also copies the working copy into the scan board, so these
            // reads push partly updated state; ScanCount, set on the next line, reaches the scan
            // board only through the final CopyTo.
            _extendProperty.GrayDepth = (ScanBdProp.GrayDepth);
            // The scan type enum value is narrowed to a byte and stored as the scan count.
            _extendProperty.ScanCount = (byte)ScanBdProp.StandardLedModuleProp.ScanType;


            // A final copy, so that the scan board's chip property holds every value set above,
            // including ScanCount.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBI5754RGBVExtendProperty);

        }
        #endregion 保存全局变量到属性 结束

        #region 更新数据到界面

        /// <summary>
        /// 更新数据到界面
        /// </summary>
        public override void UpdateDataParam()
        {
           
            // Refreshing is left entirely to the base class.
            base.UpdateDataParam();

        }
        #endregion 更新数据到界面结束

        #region 寄存器列表 

        /// <summary>
        /// Header texts for the four grid columns in order: register number, red chip, green chip,
        /// blue chip.
        /// </summary>
        string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// 初始化设置寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // dataGridView_RegistorList
            int widthOfCol = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;

            /***********************************************
             *生成列
             ***********************************************/
            dataGridView_RegistorList.Columns.Clear();
            //Column 1
            DataGridViewTextBoxColumn DataCol = new DataGridViewTextBoxColumn();
            // Name and DataPropertyName match, so the column can be found by either; the loop
            // below fills values cell by cell.
            DataCol.Name = "RegistorIndex";
            DataCol.HeaderText = _strRegistor[0];
            DataCol.DataPropertyName = "RegistorIndex";
            DataCol.ReadOnly = true;
            // Each column takes a quarter of the width left after the row header, using integer
            // division; a grid 440 wide with a 40-pixel header gives 100 per column.
            DataCol.Width = widthOfCol;
            // Sorting is turned off, so the row order keeps matching the register numbers.
            DataCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(DataCol);
            //Column 2
            DataCol = new DataGridViewTextBoxColumn();
            DataCol.Name = "RedChipRegistor";
            DataCol.HeaderText = _strRegistor[1];
            DataCol.DataPropertyName = "RedChipRegistor";
            DataCol.ReadOnly = true;
            DataCol.Width = widthOfCol;
            DataCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(DataCol);
            //Column 3
            DataCol = new DataGridViewTextBoxColumn();
            DataCol.Name = "GreenChipRegistor";
            DataCol.HeaderText = _strRegistor[2];
            DataCol.DataPropertyName = "GreenChipRegistor";
            DataCol.ReadOnly = true;
            DataCol.Width = widthOfCol;
            DataCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(DataCol);
            //Column 4
            DataCol = new DataGridViewTextBoxColumn();
            DataCol.Name = "BlueChipRegistor";
            DataCol.HeaderText = _strRegistor[3];
            DataCol.DataPropertyName = "BlueChipRegistor";
            DataCol.ReadOnly = true;
            DataCol.Width = widthOfCol;
            DataCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(DataCol);
            dataGridView_RegistorList.Rows.Clear();
            // Add rows
            int rowIndex = 0;
            // Adds one row per register, REG_LENGTH rows in total, and the index column shows the
            // 1-based register number.
            for (int i = 0; i < this._extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow DataRow = new DataGridViewRow();
                // Each row is a sixteenth of the grid height minus one, so about sixteen rows fit
                // without scrolling; a grid 336 high gives 20-pixel rows.
                DataRow.Height = dataGridView_RegistorList.Height / 16 - 1;
                // Rows.Add returns the new row's index, which is then used to address its cells.
                rowIndex = dataGridView_RegistorList.Rows.Add(DataRow);

                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();

                // Register values appear as four-digit uppercase hex, so 26 shows as 001A.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");

                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");

                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");

                // At cell level the index cell stays read-only, while the three chip cells are
                // marked editable.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }


        }

        /// <summary>
        ///  更新寄存器UI
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Refreshes the three chip columns in place for 16 rows; the grid must already hold at
            // least 16 rows from InitRegistorList, and each register array at least 16 entries.
            for (int i = 0; i < 16; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }
        #endregion
        #region 复位设置
        /// <summary>
        ///  初始化复位设置
        /// </summary>
        private void InitialResetInfo()
        {

            //自动复位选项状态
            checkBox_AutoRester.Checked = _scanBdProp.AutoOrManual5252ResetSwitch;
            // Auto reset and manual reset exclude each other: with auto reset on, only the
            // auto-reset settings button is enabled; otherwise only the manual reset button is.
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
        #endregion
        #region GAIN设置图形
        /// <summary>
        /// 初始化GAIN
        /// </summary>
        private void InitialGain()
        {
            //初始化设置滚动条的值
            hScrollBar_RGain.Value = _extendProperty.RedProperty.CurrentGain;
            // Each scrollbar position is that color's gain step; assigning a value outside the
            // scrollbar's Minimum to Maximum range throws ArgumentOutOfRangeException.
            hScrollBar_GGain.Value = _extendProperty.GreenProperty.CurrentGain;
            hScrollBar_BGain.Value = _extendProperty.BlueProperty.CurrentGain;

            //滚动条值改变，同时在文本框内发送值
            hScrollBar_RGain_Scroll(null, null);
            // With the red call above, these calls fill the three text boxes from the step table;
            // if synchronous gain is already checked, the red call moves green and blue to the red
            // step.
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);

            // LostFocus is subscribed here so that typed text is applied when the user leaves a
            // box, even without pressing Enter; each call of InitialGain adds one more
            // subscription.
            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);
        }
        /// <summary>
        /// 完成发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // Completion may arrive off the UI thread; in that case the handler re-invokes itself
            // through Invoke, so all control access happens on the UI thread.
            if (this.InvokeRequired == false)
            {
                string strInfo = string.Empty;
                // A send counts as successful only when the acknowledgement, the port
                // communication and the packaging all report OK.
                if (e.Request.AckCode == AckCodes.OK
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {


                    // Only the request tagged "SetGammaTable" shows a success message; other
                    // successful requests finish silently.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        // The text comes from the language table, and a built-in Chinese message
                        // is used when the lookup fails.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out strInfo))
                        {
                            strInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Any failure shows the fault message, whatever the request's tag.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out strInfo))
                    {
                        strInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }

                // The send button is re-enabled after every completion, successful or not.
                crystalButton_SetConfig.Enabled = true;
                

            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler dw = new Nova.Message.Common.CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                // Invoke blocks until the UI thread has run this handler with the same sender and
                // arguments.
                this.Invoke(dw, new object[] { sender, e });
            }
        }
        #endregion GAIN设置图形结束


        /// <summary>
        /// The result is not acted on; when the calculation fails at one color, the text boxes from
        /// that color on and the saved positions stay unchanged.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value))
            {
                return;
            }

        }

        /// <summary>
        /// Same as red, for green; with synchronous gain on, green's position becomes the common
        /// step.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value))
            {
                return;
            }
        }

        /// <summary>
        /// Same as red, for blue; with synchronous gain on, blue's position becomes the common
        /// step.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value))
            {
                return;
            }
        }

        /// <summary>
        /// Marks typed text as not yet applied.
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// One flag is shared by all three gain text boxes: a TextChanged on any box sets it, and
        /// whichever box loses focus first clears it and applies its own text.
        /// </summary>
        private bool _textValueIsChanged = false;
        /// <summary>
        /// Converts the typed gain to a step with a resistance of 0, moves the red scrollbar there
        /// and recalculates as if a scroll had ended; text that does not convert leaves everything
        /// unchanged.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStep = 0;
            float resistOfInterface = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistOfInterface, out gainStep))
            {
                return;
            }
            hScrollBar_RGain.Value = gainStep;
            // The handler is called directly because setting Value in code does not raise the
            // Scroll event.
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        /// <summary>
        /// Applies pending typed text when the box loses focus, clearing the flag first so the
        /// apply runs only once.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// Same conversion as for red, applied to the green scrollbar.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStep = 0;
            float resistOfInterface = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistOfInterface, out gainStep))
            {
                return;
            }
            hScrollBar_GGain.Value = gainStep;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        /// <summary>
        /// Applies pending typed green text on leaving the box; the flag is shared with the other
        /// two boxes.
        /// </summary>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// Same conversion as for red, applied to the blue scrollbar.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStep = 0;
            float resistOfInterface = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistOfInterface, out gainStep))
            {
                return;
            }
            hScrollBar_BGain.Value = gainStep;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        /// <summary>
        /// Applies pending typed blue text on leaving the box; the flag is shared with the other
        /// two boxes.
        /// </summary>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);

            }
        }
        //获得默认亮度
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // Passes the scan board's driver chip type, and the default applied is step 63 for
            // each color.
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// 获取该芯片默认的亮度设置
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // Every color gets step 63, which must lie within each scrollbar's range; the scroll
            // handlers then refresh the text boxes and send values, and the method returns true
            // whenever it completes.
            _colorTempBrightInfo.RedGain = 63;
            _colorTempBrightInfo.GreenGain = 63;
            _colorTempBrightInfo.BlueGain = 63;

            hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
            hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
            hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;

            // With synchronous gain on, each of these calls sets all three colors to 63 again,
            // which gives the same result.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
            return true;
        }

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // The gain group is shown only while the gain checkbox is ticked.
            groupBox_Gain.Visible = checkBox_Gain.Checked;
        }
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Turning synchronization on snaps green and blue to the red step; turning it off
            // leaves all positions as they are.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }

        /// <summary>
        /// Optionally syncs the three scrollbars to the given step, maps each scrollbar position
        /// through the step table to a displayed gain and a send value, writes the display text and
        /// records the positions; it returns false at the first color whose position is past the
        /// table's end.
        /// </summary>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float showValue = 0;
            string strValue = "";
            float resistanceValue = 0;


            // With synchronous gain on, the passed step overrides all three positions, so the
            // color whose handler called decides the common step.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }
            // Red, green and blue are handled in that order, and a failure stops before the later
            // colors and before the positions are saved.
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, resistanceValue, out showValue, out _sendGainInfo.RedGain))
            {
                return false;
            }
            strValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_RedGain.Text = strValue;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, resistanceValue, out showValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            strValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_GreenGain.Text = strValue;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, resistanceValue, out showValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            strValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_BlueGain.Text = strValue;
            //视频红需赋值
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            //保存配置信息
            _colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            // Just above, video red is set to the same send value as red; the three slider
            // positions are then saved as bytes.
            _colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;

            return true;
        }

        /// <summary>
        /// Formats a gain factor as a percentage with two decimals in the current culture, so 0.125
        /// becomes "12.50".
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            string strTempInfo = fCurrentGain.ToString();
            strTempInfo = (fCurrentGain * 100).ToString("f2"); 
            return strTempInfo;
        }

        /// <summary>
        /// Looks the step up in the working copy's gain step table: the display value is that
        /// entry's CurrentGain, and the send value is the step index itself; for a table of 64
        /// entries, steps 0 to 63 succeed and step 64 returns false, as does a null working copy.
        /// </summary>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            // On failure showValue stays 0.125 and sendValue 0, and the callers return before
            // using either.
            showValue = 0.125f;
            sendValue = 0;
            if (_extendProperty == null || scrollValue > (_extendProperty.CurrentGainStepInfo.GainStepMapping.Count - 1))
            {
                return false;
            }
            showValue = _extendProperty.CurrentGainStepInfo.GainStepMapping[scrollValue].CurrentGain;
            // The chip is sent the raw step number, not the mapped gain.
            sendValue = (ushort)scrollValue;
            return true;
        }

    }
}
