/*
 * Edits the register settings of a three-channel (red, green, blue) LED driver chip and writes
 * them to hardware. One working object, _extendProperty, is shared by two views: a normal panel of
 * per-channel numeric boxes and check boxes, and an expert grid that shows 18 hex registers per
 * channel. Switching views copies the values out of the view being left into _extendProperty, then
 * fills the other view from it. Sending packs _extendProperty with GetSpecialGroupBytes and writes
 * it through SendRegDataToHW, and completion callbacks are marshalled back to the UI thread before
 * any message box is shown. The Load handler must build the grid before anything fills it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5762A芯片扩展界面类
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_MBI5762AExtend : UI.NewChip.UC_ChipExtendBase
    {
        #region Fields

        /// <summary>
        /// 芯片扩展
        /// </summary>
        private ChipMBI5762ARGBVExtendPropertyDao _extendProperty;
        /// <summary>
        /// Board-level property handed in and out through ScanBdProp. It starts as a fresh instance
        /// and is replaced whenever the setter runs.
        /// </summary>
        private Common.ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        /// <summary>
        /// 点击高级模式和普通模式按键？当界面进行初始化时为false，不设置芯片数据，用于数据传递，不直接传给芯片
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Raised by UpdateMode while it rewrites the mode button's caption, so
        /// crystalButton_expert_TextChanged does not rewrite that text a second time.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// Header texts for the four grid columns: register number, then red, green and blue.
        /// Translate may overwrite them, so it must run before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        #endregion
        #region Properties

        /// <summary>
        /// Exposes the board property with this chip's edited values folded in.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Every read copies _extendProperty into the board's chip property before
                // returning it. Simply evaluating ScanBdProp, even in a null check, therefore has
                // this side effect.
                this._extendProperty.CopyTo(this._scanBdProp.ChipPropey
                    as ChipMBI5762ARGBVExtendPropertyDao);
                return _scanBdProp;
            }
            set
            {
                // If the incoming chip property is some other type, _extendProperty keeps whatever
                // it held before, but the board property is still replaced.
                if (value.ChipPropey is ChipMBI5762ARGBVExtendPropertyDao)
                {
                    ChipMBI5762ARGBVExtendPropertyDao temp = value.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
                    // Keeps the result of Clone as the working object. Later edits made in this
                    // control go to that object, and they reach the board property through the
                    // getter or SaveDataParam.
                    this._extendProperty = (ChipMBI5762ARGBVExtendPropertyDao)temp.Clone();
                }
                this._scanBdProp = value;
            }
        }

        #endregion

        #region Constructors

        public UC_MBI5762AExtend()
        {
            InitializeComponent();
            this.ChipType = new ChipType(346, false);
        }
        #endregion
        #region Handlers

        /// <summary>
        /// The order matters here. Translate fills the header texts that InitRegistorList uses.
        /// InitRegistorList creates the 18 rows that UpdateAdvanceUI indexes directly. UpdateMode
        /// runs with _isClick false, so it only shows the stored mode and takes no values from
        /// either view.
        /// </summary>
        private void UC_MBI5762AExtend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();
            this.Translate();
            this.InitCurrentGain();
            this.InitRegistorList();
            this.UpdateAdvanceUI();
            this.UpdateOrdinaryUI();
            this.UpdateMode(this._extendProperty.IsAdvancedMode);
            // The expert panel is placed over the normal panel. From here on, only its Visible
            // flag decides which view the user sees.
            panel_Expert.Location = panel_Normal.Location;
            //窗口的宽度减少访问
            this.Size = new Size(666, this.Size.Height);
        }

        /// <summary>
        /// Each header text is looked up by a key in LanguageTable, and the current text is passed
        /// as the third argument. Without a table, the built-in texts stay.
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
        }
        /// <summary>初始化当前增益</summary>
        private void InitCurrentGain()
        {
            // With no chip property yet, the gain control keeps its designer state.
            if (this._extendProperty == null)
            {
                return;
            }
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        private void InitRegistorList()
        {
            // Splits the grid width, minus the row header, into four equal columns with a 5-pixel
            // margin, using integer division. For example, a 629-pixel grid with a 41-pixel row
            // header gives 588 / 4 − 5 = 142.
            int colWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth)
                / 4 - 5;
            this.dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn tempCol = new DataGridViewTextBoxColumn();
            tempCol.Name = "RegistorIndex";
            tempCol.HeaderText = this._strRegistor[0];
            tempCol.DataPropertyName = "RegistorIndex";
            tempCol.ReadOnly = true;
            tempCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempCol.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(tempCol);

            tempCol = new DataGridViewTextBoxColumn();
            tempCol.Name = "RedChipRegistor";
            tempCol.HeaderText = this._strRegistor[1];
            tempCol.DataPropertyName = "RedChipRegistor";
            tempCol.ReadOnly = true;
            tempCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempCol.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(tempCol);

            tempCol = new DataGridViewTextBoxColumn();
            tempCol.Name = "GreenChipRegistor";
            tempCol.HeaderText = this._strRegistor[2];
            tempCol.DataPropertyName = "GreenChipRegistor";
            tempCol.ReadOnly = true;
            tempCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempCol.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(tempCol);

            tempCol = new DataGridViewTextBoxColumn();
            tempCol.Name = "BlueChipRegistor";
            tempCol.HeaderText = this._strRegistor[3];
            tempCol.DataPropertyName = "BlueChipRegistor";
            tempCol.ReadOnly = true;
            tempCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempCol.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(tempCol);

            // Rows are rebuilt from scratch, so calling this again does not stack duplicate rows.
            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // Register lists are assumed to hold at least 18 entries per channel. Row i shows
            // RegValue[i], and the first column is numbered from 1.
            for (int i = 0; i < 18; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowIndex = this.dataGridView_RegistorList.Rows.Add(row);
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                // Values are shown as four uppercase hex digits, so 255 becomes "00FF".
                // GetDataFromAdvance reads the cells back as base-16 text.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = this._extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = this._extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = this._extendProperty.BlueProperty.RegValue[i].ToString("X4");

                //扩展对话框寄存器可编辑
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                // The three chip cells are marked editable at cell level, while the
                // register-number cell stays read-only. Edits are checked in
                // dataGridView_RegistorList_CellEndEdit.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>点击高级模式(专家模式)按键</summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Setting _isClick tells UpdateMode to take values from the view being left before it
            // refreshes the other one. UpdateMode clears the flag again.
            this._isClick = true;
            this.UpdateMode(!this._extendProperty.IsAdvancedMode);

        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Only acts when the caption changes outside UpdateMode. It then sets the caption from
            // whichever panel is visible, using the looked-up text or the built-in fallback.
            if (!this._isInitUI)
            {
                string language;
                // While the expert grid is shown, the button offers the way back to normal mode,
                // and the reverse when the grid is hidden.
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out language))
                    {
                        language = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out language))
                    {
                        language = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = language;
            }
        }

        /// <summary>
        /// 将界面设置为普通模式或高级模式
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // Keeps the TextChanged handler from reacting to the caption changes below.
            this._isInitUI = true;
            string language = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out language))
                {
                    language = "普通模式";
                }
                this.crystalButton_Advance.Text = language;
                // This branch runs only on a user toggle. Values typed in the normal panel are
                // written into _extendProperty, and the grid is then redrawn from the RegValue
                // arrays that _extendProperty exposes.
                if (this._isClick)
                {
                    this.GetDataFromOrdinary();
                    this._isClick = false;
                }
                this.UpdateAdvanceUI();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out language))
                {
                    language = "高级模式";
                }
                this.crystalButton_Advance.Text = language;
                // The reverse direction: hex cells are parsed into RegValue, and the normal
                // controls are then refilled from the property's fields.
                if (this._isClick)
                {
                    this.GetDataFromAdvance();
                    this._isClick = false;
                }
                this.UpdateOrdinaryUI();
            }
            // The stored flag is updated last. SaveDataParam and the default-value button later
            // read it to decide which view holds the current values.
            this._extendProperty.IsAdvancedMode = enable;
            this._isInitUI = false;
        }

        /// <summary>
        /// 从高级模式提取关键数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (this.dataGridView_RegistorList == null)
            {
                return;
            }
            // Walks every grid row. InitRegistorList creates exactly 18, so row i maps to
            // RegValue[i].
            for (int i = 0; i < this.dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = this.dataGridView_RegistorList.Rows[i];
                // Base-16 parsing also accepts lowercase input, so "00ff" and "00FF" both give
                // 255.
                this._extendProperty.RedProperty.RegValue[i] =
                    Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                this._extendProperty.GreenProperty.RegValue[i] =
                    Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                this._extendProperty.BlueProperty.RegValue[i] =
                    Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 从关键参数更新高级模式的界面
        /// </summary>
        private void UpdateAdvanceUI()
        {        

            // Indexes rows 0 to 17 directly, so InitRegistorList must already have created them.
            for (int i = 0; i < 18; i++)
            {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        private void GetDataFromOrdinary()
        {
            // If any of the three per-channel objects is missing, nothing is written and
            // _extendProperty keeps its current values.
            if ((this._extendProperty == null)||
                (this._extendProperty.RedProperty == null)||
                (this._extendProperty.GreenProperty == null)||
                (this._extendProperty.BlueProperty == null))
            {
                return;
            }
            //暗块补偿1
            this._extendProperty.RedProperty.DarkBlockCompensationOneR = (byte)this.numericUpDown_RDarkBlockCompensationOne.Value;
            // Each numeric box's Maximum (31, 63, 15, 7 or 3 in the designer) keeps its decimal
            // within byte range for these casts. The bright-block boxes go up to 4095 and are cast
            // to UInt16 instead.
            this._extendProperty.RedProperty.DarkBlockCompensationOneG = (byte)this.numericUpDown_GDarkBlockCompensationOne.Value;
            this._extendProperty.RedProperty.DarkBlockCompensationOneB = (byte)this.numericUpDown_BDarkBlockCompensationOne.Value;
            //暗块补偿2
            this._extendProperty.RedProperty.DarkBlockCompensationTwoR = (byte)this.numericUpDown_RDarkBlockCompensationTwo.Value;
            this._extendProperty.RedProperty.DarkBlockCompensationTwoG = (byte)this.numericUpDown_GDarkBlockCompensationTwo.Value;
            this._extendProperty.RedProperty.DarkBlockCompensationTwoB = (byte)this.numericUpDown_BDarkBlockCompensationTwo.Value;
            //暗块补偿3
            this._extendProperty.RedProperty.DarkBlockCompensationThreeR = (byte)this.numericUpDown__RDarkBlockCompensationThree.Value;
            this._extendProperty.RedProperty.DarkBlockCompensationThreeG = (byte)this.numericUpDown__GDarkBlockCompensationThree.Value;
            this._extendProperty.RedProperty.DarkBlockCompensationThreeB = (byte)this.numericUpDown__BDarkBlockCompensationThree.Value;
            //进阶亮块补偿
            this._extendProperty.RedProperty.AdvanceHighContrastCompensationR = (UInt16)this.numericUpDown_AdvancedHighContrastCompensationR.Value;
            this._extendProperty.RedProperty.AdvanceHighContrastCompensationG = (UInt16)this.numericUpDown_AdvancedHighContrastCompensationG.Value;
            this._extendProperty.RedProperty.AdvanceHighContrastCompensationB = (UInt16)this.numericUpDown_AdvancedHighContrastCompensationB.Value;
            //第一扫暗线消除
            this._extendProperty.GreenProperty.TheFirstScanDarkEliminateR = (byte)this.numericUpDown__RTheFirstScanDarkEliminate.Value;
            this._extendProperty.GreenProperty.TheFirstScanDarkEliminateG = (byte)this.numericUpDown__GTheFirstScanDarkEliminate.Value;
            this._extendProperty.GreenProperty.TheFirstScanDarkEliminateB = (byte)this.numericUpDown__BTheFirstScanDarkEliminate.Value;
            //下鬼影消除等级
            this._extendProperty.GreenProperty.GhostEliminateR = (byte)this.numericUpDown_RGhostEliminate.Value;
            this._extendProperty.GreenProperty.GhostEliminateG = (byte)this.numericUpDown_GGhostEliminate.Value;
            this._extendProperty.GreenProperty.GhostEliminateB = (byte)this.numericUpDown_BGhostEliminate.Value;
            //低灰偏色补偿1
            this._extendProperty.GreenProperty.LowGrayColorCompensationOneR = (byte)this.numericUpDown_RLowGrayShiftColorCompensationOne.Value;
            this._extendProperty.GreenProperty.LowGrayColorCompensationOneG = (byte)this.numericUpDown_GLowGrayShiftColorCompensationOne.Value;
            this._extendProperty.GreenProperty.LowGrayColorCompensationOneB = (byte)this.numericUpDown_BLowGrayShiftColorCompensationOne.Value;
            //低灰偏色补偿2
            this._extendProperty.GreenProperty.LowGrayColorCompensationTwoR = (byte)this.numericUpDown_RLowGrayShiftColorCompensationTwo.Value;
            this._extendProperty.GreenProperty.LowGrayColorCompensationTwoG = (byte)this.numericUpDown_GLowGrayShiftColorCompensationTwo.Value;
            this._extendProperty.GreenProperty.LowGrayColorCompensationTwoB = (byte)this.numericUpDown_BLowGrayShiftColorCompensationTwo.Value;
            //低灰偏色补偿3
            this._extendProperty.LowGrayColorCompensationThreeR = (byte)this.numericUpDown_RLowGrayShiftColorCompensationThree.Value;
            this._extendProperty.LowGrayColorCompensationThreeG = (byte)this.numericUpDown_GLowGrayShiftColorCompensationThree.Value;
            this._extendProperty.LowGrayColorCompensationThreeB = (byte)this.numericUpDown_BLowGrayShiftColorCompensationThree.Value;
            //低灰偏色补偿4
            this._extendProperty.LowGrayColorCompensationFourR = (byte)this.numericUpDown_RLowGrayColorCompensationFour.Value;
            this._extendProperty.LowGrayColorCompensationFourG = (byte)this.numericUpDown_GLowGrayColorCompensationFour.Value;
            this._extendProperty.LowGrayColorCompensationFourB = (byte)this.numericUpDown_BLowGrayColorCompensationFour.Value;
           //低灰偏色补偿5
            this._extendProperty.LowGrayColorCompensationFiveR = (byte)this.numericUpDown_LowGrayShiftColorCompensationFiveR.Value;
            this._extendProperty.LowGrayColorCompensationFiveG = (byte)this.numericUpDown_LowGrayShiftColorCompensationFiveG.Value;
            this._extendProperty.LowGrayColorCompensationFiveB = (byte)this.numericUpDown_LowGrayShiftColorCompensationFiveB.Value;
            //进阶低灰偏色补偿1
            this._extendProperty.AdvanceLowGrayscaleColorShiftCompensationOne = (byte)this.numericUpDown_RAdvanceLowGrayColorCompensationOne.Value;
            this._extendProperty.AdvanceLowGrayscaleColorShiftCompensationOne = (byte)this.numericUpDown_GAdvanceLowGrayColorCompensationOne.Value;
            this._extendProperty.AdvanceLowGrayscaleColorShiftCompensationOne = (byte)this.numericUpDown_BAdvanceLowGrayColorCompensationOne.Value;
            //进阶低灰偏色补偿2
            this._extendProperty.GreenProperty.AdvanceHighContrastCompensationTwoR = (byte)this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.Value;
            this._extendProperty.GreenProperty.AdvanceHighContrastCompensationTwoG = (byte)this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.Value;
            this._extendProperty.GreenProperty.AdvanceHighContrastCompensationTwoB = (byte)this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.Value;
            //渐变补偿
            this._extendProperty.GradientCompensation = this.checkBox_BCouplingEliminationEn.Checked;
            //低灰均匀度优化1
            this._extendProperty.GreenProperty.AdvanceLowGrayscaleUniformityOptimizationOneR = (byte)this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.Value;
            this._extendProperty.GreenProperty.AdvanceLowGrayscaleUniformityOptimizationOneG = (byte)this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.Value;
            this._extendProperty.GreenProperty.AdvanceLowGrayscaleUniformityOptimizationOneB = (byte)this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.Value;
            //低灰均匀度优化2
            this._extendProperty.BlueProperty.AdvanceLowGrayscaleUniformityOptimizationTwoR = (byte)this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.Value;
            this._extendProperty.BlueProperty.AdvanceLowGrayscaleUniformityOptimizationTwoG = (byte)this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.Value;
            this._extendProperty.BlueProperty.AdvanceLowGrayscaleUniformityOptimizationTwoB = (byte)this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.Value;
            //高灰错开时间1
            this._extendProperty.HighGrayMissTimeOne = (byte)this.numericUpDown_HighGrayMissTimeOne.Value;
            //高灰错开时间2
            this._extendProperty.BlueProperty.HighGrayMissTimeTwoR = (byte)this.numericUpDown_RHighGrayMissTimeTwo.Value;
            this._extendProperty.BlueProperty.HighGrayMissTimeTwoG = (byte)this.numericUpDown_GHighGrayMissTimeTwo.Value;
            this._extendProperty.BlueProperty.HighGrayMissTimeTwoB = (byte)this.numericUpDown_BHighGrayMissTimeTwo.Value;
            //省电模式
            this._extendProperty.PowerSavingMode = this.checkBox_BChannelPowerSavingModeEn.Checked;
            //进阶省电模式
            this._extendProperty.EnhanceDynamicPlusPowerSaving = this.checkBox_bCoupledEnhancementModeEn.Checked;
            //开路检测电压等级
            this._extendProperty.BlueProperty.OpenCircuitErrorDetectionVoltageLevelR = (byte)this.numericUpDown_RCrossEliminateLevel.Value;
            this._extendProperty.BlueProperty.OpenCircuitErrorDetectionVoltageLevelG = (byte)this.numericUpDown_GCrossEliminateLevel.Value;
            this._extendProperty.BlueProperty.OpenCircuitErrorDetectionVoltageLevelB = (byte)this.numericUpDown_BCrossEliminateLevel.Value;
            //电流增益
            int tempR = 0, tempG = 0, tempB = 0;
            // The gain control hands back its three current gains through out parameters. They
            // replace the stored gains unchanged.
            this.uC_ChipCurrentGain1.GetCurrentGain(out tempR, out tempG, out tempB);
            this._extendProperty.RedGain = tempR;
            this._extendProperty.GreenGain = tempG;
            this._extendProperty.BlueGain = tempB;
            //坏点清除
            this._extendProperty.RemoveBadPointsEnable = this.checkBox_BadPointClear.Checked;
        }

        /// <summary>
        /// 关键参数更新进普通模式的界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Same guard as GetDataFromOrdinary: if a per-channel object is missing, the controls
            // keep what they show.
            if ((this._extendProperty == null) ||
               (this._extendProperty.RedProperty == null) ||
               (this._extendProperty.GreenProperty == null)||
               (this._extendProperty.BlueProperty == null))
            {
                return;
            }
            //暗块补偿1
            this.SetNumericUpDownControlValue(this.numericUpDown_RDarkBlockCompensationOne, this._extendProperty.RedProperty.DarkBlockCompensationOneR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GDarkBlockCompensationOne, this._extendProperty.RedProperty.DarkBlockCompensationOneG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BDarkBlockCompensationOne, this._extendProperty.RedProperty.DarkBlockCompensationOneB);
            //暗块补偿2
            this.SetNumericUpDownControlValue(this.numericUpDown_RDarkBlockCompensationTwo, this._extendProperty.RedProperty.DarkBlockCompensationTwoR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GDarkBlockCompensationTwo, this._extendProperty.RedProperty.DarkBlockCompensationTwoG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BDarkBlockCompensationTwo, this._extendProperty.RedProperty.DarkBlockCompensationTwoB);
            //暗块补偿3
            this.SetNumericUpDownControlValue(this.numericUpDown__RDarkBlockCompensationThree, this._extendProperty.RedProperty.DarkBlockCompensationThreeR);
            this.SetNumericUpDownControlValue(this.numericUpDown__GDarkBlockCompensationThree, this._extendProperty.RedProperty.DarkBlockCompensationThreeG);
            this.SetNumericUpDownControlValue(this.numericUpDown__BDarkBlockCompensationThree, this._extendProperty.RedProperty.DarkBlockCompensationThreeB);
            //进阶亮块补偿
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvancedHighContrastCompensationR, this._extendProperty.RedProperty.AdvanceHighContrastCompensationR);
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvancedHighContrastCompensationG, this._extendProperty.RedProperty.AdvanceHighContrastCompensationG);
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvancedHighContrastCompensationB, this._extendProperty.RedProperty.AdvanceHighContrastCompensationB);
            //第一扫暗线消除
            this.SetNumericUpDownControlValue(this.numericUpDown__RTheFirstScanDarkEliminate, this._extendProperty.GreenProperty.TheFirstScanDarkEliminateR);
            this.SetNumericUpDownControlValue(this.numericUpDown__GTheFirstScanDarkEliminate, this._extendProperty.GreenProperty.TheFirstScanDarkEliminateG);
            this.SetNumericUpDownControlValue(this.numericUpDown__BTheFirstScanDarkEliminate, this._extendProperty.GreenProperty.TheFirstScanDarkEliminateB);
            //下鬼影消除等级
            this.SetNumericUpDownControlValue(this.numericUpDown_RGhostEliminate, this._extendProperty.GreenProperty.GhostEliminateR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GGhostEliminate, this._extendProperty.GreenProperty.GhostEliminateG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BGhostEliminate, this._extendProperty.GreenProperty.GhostEliminateB);
            //低灰偏色补偿1
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayShiftColorCompensationOne, this._extendProperty.GreenProperty.LowGrayColorCompensationOneR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayShiftColorCompensationOne, this._extendProperty.GreenProperty.LowGrayColorCompensationOneG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayShiftColorCompensationOne, this._extendProperty.GreenProperty.LowGrayColorCompensationOneB);
            //低灰偏色补偿2
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayShiftColorCompensationTwo, this._extendProperty.GreenProperty.LowGrayColorCompensationTwoR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayShiftColorCompensationTwo, this._extendProperty.GreenProperty.LowGrayColorCompensationTwoG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayShiftColorCompensationTwo, this._extendProperty.GreenProperty.LowGrayColorCompensationTwoB);
            //低灰偏色补偿3
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayShiftColorCompensationThree, this._extendProperty.LowGrayColorCompensationThreeR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayShiftColorCompensationThree, this._extendProperty.LowGrayColorCompensationThreeG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayShiftColorCompensationThree, this._extendProperty.LowGrayColorCompensationThreeB);
            //低灰偏色补偿4
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayColorCompensationFour, this._extendProperty.LowGrayColorCompensationFourR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayColorCompensationFour, this._extendProperty.LowGrayColorCompensationFourG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayColorCompensationFour, this._extendProperty.LowGrayColorCompensationFourB);
            //低灰偏色补偿5
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGrayShiftColorCompensationFiveR, this._extendProperty.LowGrayColorCompensationFiveR);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGrayShiftColorCompensationFiveG, this._extendProperty.LowGrayColorCompensationFiveG);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGrayShiftColorCompensationFiveB, this._extendProperty.LowGrayColorCompensationFiveB);
            //进阶低灰偏色补偿1
            this.SetNumericUpDownControlValue(this.numericUpDown_RAdvanceLowGrayColorCompensationOne, this._extendProperty.AdvanceLowGrayscaleColorShiftCompensationOne);
            this.SetNumericUpDownControlValue(this.numericUpDown_GAdvanceLowGrayColorCompensationOne, this._extendProperty.AdvanceLowGrayscaleColorShiftCompensationOne);
            this.SetNumericUpDownControlValue(this.numericUpDown_BAdvanceLowGrayColorCompensationOne, this._extendProperty.AdvanceLowGrayscaleColorShiftCompensationOne);
            //进阶低灰偏色补偿2
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvanceLowGrayColorCompensationTwoR, this._extendProperty.GreenProperty.AdvanceHighContrastCompensationTwoR);
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvanceLowGrayColorCompensationTwoG, this._extendProperty.GreenProperty.AdvanceHighContrastCompensationTwoG);
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvanceLowGrayColorCompensationTwoB, this._extendProperty.GreenProperty.AdvanceHighContrastCompensationTwoB);
            //渐变补偿
            this.checkBox_BCouplingEliminationEn.Checked = this._extendProperty.GradientCompensation;   
            //低灰均匀度优化1
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR, this._extendProperty.GreenProperty.AdvanceLowGrayscaleUniformityOptimizationOneR);
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG, this._extendProperty.GreenProperty.AdvanceLowGrayscaleUniformityOptimizationOneG);
            this.SetNumericUpDownControlValue(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB, this._extendProperty.GreenProperty.AdvanceLowGrayscaleUniformityOptimizationOneB);
            //低灰均匀度优化2
            this.SetNumericUpDownControlValue(this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo,this._extendProperty.BlueProperty.AdvanceLowGrayscaleUniformityOptimizationTwoR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo, this._extendProperty.BlueProperty.AdvanceLowGrayscaleUniformityOptimizationTwoG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo, this._extendProperty.BlueProperty.AdvanceLowGrayscaleUniformityOptimizationTwoB);
            //高灰错开时间1
            this.SetNumericUpDownControlValue(this.numericUpDown_HighGrayMissTimeOne, this._extendProperty.HighGrayMissTimeOne);
            //高灰错开时间2
            this.SetNumericUpDownControlValue(this.numericUpDown_RHighGrayMissTimeTwo, this._extendProperty.BlueProperty.HighGrayMissTimeTwoR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GHighGrayMissTimeTwo, this._extendProperty.BlueProperty.HighGrayMissTimeTwoG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BHighGrayMissTimeTwo, this._extendProperty.BlueProperty.HighGrayMissTimeTwoB);
            //省电模式
            this.checkBox_BChannelPowerSavingModeEn.Checked = this._extendProperty.PowerSavingMode;
            //进阶省电模式
            this.checkBox_bCoupledEnhancementModeEn.Checked = this._extendProperty.EnhanceDynamicPlusPowerSaving;
            //开路检测电压等级
            this.SetNumericUpDownControlValue(this.numericUpDown_RCrossEliminateLevel,this._extendProperty.BlueProperty.OpenCircuitErrorDetectionVoltageLevelR);
            this.SetNumericUpDownControlValue(this.numericUpDown_GCrossEliminateLevel, this._extendProperty.BlueProperty.OpenCircuitErrorDetectionVoltageLevelG);
            this.SetNumericUpDownControlValue(this.numericUpDown_BCrossEliminateLevel, this._extendProperty.BlueProperty.OpenCircuitErrorDetectionVoltageLevelB);
            //电流增益
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, 
                 this._extendProperty.GreenGain, this._extendProperty.BlueGain);
            //坏点清除
            this.checkBox_BadPointClear.Checked = this._extendProperty.RemoveBadPointsEnable;
            // Also set directly, because CheckedChanged does not fire when the stored flag already
            // matches the box.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_BadPointClear.Checked;
         
        }

     
        #endregion

        #region Communication Handle

        /// <summary>
        /// The Send button's click handler simply forwards to SendRegData.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            this.SendRegData();
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void SendRegData()
        {
            // With no chip property loaded, nothing is saved or sent.
            if (this._extendProperty == null)
            {
                return;
            }
            // SaveDataParam takes the values from the active view and refreshes scan type and gray
            // depth before the bytes are packed.
            this.SaveDataParam();
            byte[] bytes = this._extendProperty.GetSpecialGroupBytes();
            if (bytes != null)
            {
                // The packed group is written starting at 0x1B000000. Its completion goes to
                // CompleteRequestSendExtendData.
                this.SendRegDataToHW(0x1B000000, bytes, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// Restores the chip's default register values, then redraws only the view that is visible
        /// and keeps IsAdvancedMode in step with it. The other view is filled from the property the
        /// next time the mode is switched.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //设置默认值
            this._extendProperty.SetChipRegisterDefaultValue();
            this.ResetScanPropParams();
            //更新界面显示
            if (this.panel_Expert.Visible)
            {
                this._extendProperty.IsAdvancedMode = true;
                this.UpdateAdvanceUI();
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
                this.UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// 保存扩展数据到扩展属性中
        /// </summary>
        public override void SaveDataParam()
        {
            //根据哪个模式将数据提取出来
            if (!this._extendProperty.IsAdvancedMode)
            {
                // The stored mode flag, not panel visibility, decides whether the normal controls
                // or the hex grid are read.
                this.GetDataFromOrdinary();
            }
            else
            {
                this.GetDataFromAdvance();
            }
            // Scan type and gray depth come from the board property, so they are current before
            // the data is packed or handed on.
            this.ResetScanPropParams();

            //将控制板传过来的数据设置给芯片
            this._scanBdProp.ChipPropey = this._extendProperty;
            // After the line above, the board's chip property is _extendProperty itself. Both the
            // getter's CopyTo and this one therefore operate on that same object.
            this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey
                            as ChipMBI5762ARGBVExtendPropertyDao);
        }

        /// <summary>
        /// 重置扫描属性参数
        /// </summary>
        private void ResetScanPropParams()
        {
            // Scan type comes from the standard module property and is narrowed to a byte. Gray
            // depth is taken from the board as is.
            this._extendProperty.ScanType = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;
            this._extendProperty.GrayDepth = this._scanBdProp.GrayDepth;
        }
        #endregion
        /// <summary>
        /// 验证数据，只能在DataGridView输入0x0000~0xFFFF的16进制数
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            // Runs after any cell edit in the grid. An edit that does not parse, or falls outside
            // 0 to 0xFFFF, is replaced by "0000" and a warning is shown. Valid text is left
            // exactly as typed.
            int i = e.RowIndex;
            int j = e.ColumnIndex;
            string error;

            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out error))
            {
                error = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Base-16 parsing also accepts a leading 0x. For eight hex digits the result can
                // be negative, for example "FFFFFFFF" gives −1, which the lower bound catches.
                // "10000" gives 65536, which the upper bound catches.
                int index = Convert.ToInt32(this.dataGridView_RegistorList.Rows[i].Cells[j].Value.ToString(), 16);
                if (index < 0x0000 || index > 0xFFFF)
                {
                    this.dataGridView_RegistorList.Rows[i].Cells[j].Value = (0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm,error, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Non-hex text and an empty cell both throw, and both are handled the same way as
                // an out-of-range value.
                this.dataGridView_RegistorList.Rows[i].Cells[j].Value = (0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, error, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }

        }

        /// <summary>
        /// Each toggle updates the flag, writes the affected slice of the register group to
        /// hardware, and then sets the control board's bad-point setting through SetBadPointEnToHW.
        /// </summary>
        private void checkBox_BadPointClear_CheckedChanged(object sender, EventArgs e)
        {
            //去除坏点(使能)
            if (this.checkBox_BadPointClear.Checked)
            {
                this.crystalButton_GetRidOfTheBadPoints.Enabled = true;
                this._extendProperty.RemoveBadPointsEnable = true;
            }
            else
            {
                this.crystalButton_GetRidOfTheBadPoints.Enabled = false;
                this._extendProperty.RemoveBadPointsEnable = false;
            }
            // The whole group is rebuilt so that its bytes reflect the new flag.
            byte[] bytes = this._extendProperty.GetSpecialGroupBytes();
            byte[] data = new byte[2];
            // Takes only bytes 4 and 5 of the group. The full group is written from 0x1B000000, so
            // these two bytes belong at 0x1B000004, the address used below.
            Array.Copy(bytes, 4, data, 0, 2);
            if (bytes != null)
            {
                SendRegDataToHW(0x1B000004, data, "ElevenRemoveBadPointControl");
            }
            SetBadPointEnToHW(this.checkBox_BadPointClear.Checked);
        }

        /// <summary>
        /// 设置控制卡坏点消除时是否设亮点为黑点或者直接去除
        /// </summary>
        /// <param name="visiable">是否可见</param>
        private void SetBadPointEnToHW(bool visiable)
        {
            // Writes the byte through the ScanBdProp getter, so _extendProperty is also copied
            // into the board property first. A checked box gives 0x05 and an unchecked box gives
            // 0x04.
            this.ScanBdProp.BadPointEn=visiable?(byte)0x05:(byte)0x04;
            // A one-byte write with an empty tag. On success, languageDeal shows nothing for it;
            // only a failure warning can appear.
            SendRegDataToHW(0x020001A9, new byte[] { ScanBdProp.BadPointEn }, "");
        }

        /// <summary>
        /// 发送去除标记寄存器数据
        /// </summary>
        private void SendRemovePointsRegValue()
        {
            // The removal-marker bytes come from the chip property and are written starting at
            // 0x1B000300.
            byte[] bytes = this._extendProperty.GetRemovePointsRegValue();
            SendRegDataToHW(0x1B000300, bytes, "");
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit halves for the request. For example,
            // 0x1B000004 gives high 0x1B00 and low 0x0004.
            UInt16 dataAddrHigh = (UInt16)(dataAddr >> 16);
            UInt16 dataAddrLow = (UInt16)dataAddr;
            // Every write from this control goes through here to the selected port, with the
            // simple-command timeout. The tag is carried with the request so the completion
            // callback can pick the message.
            Nova.Message.Common.PackageRequestWriteData req = new Nova.Message.Common.PackageRequestWriteData(this.SelectedPortName, 
                0xFE,
                0xFF,
                0x01,
                0xFF,
                0xFFFF,
                dataAddrHigh,
                dataAddrLow, 0, 
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null,
                this.CompleteRequestSendExtendData);
            // The request is handed to the server proxy. Its result arrives later through
            // CompleteRequestSendExtendData, possibly on another thread.
            this.ServerProxy.SendRequestWriteData(req);
        }

        /// <summary>
        /// 完成请求的处理
        /// </summary>
        /// <param name="sender">请求发送者</param>
        /// <param name="e">事件参数</param>
        protected override void CompleteRequestDealing(object sender,
            Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // Overrides the base completion hook. When called off the UI thread, it re-invokes
            // itself on the UI thread so the message boxes are created there.
            if (this.InvokeRequired == false)
            {
                string msgText = string.Empty;
                // A request counts as successful only if all three hold: acknowledge code 0, a
                // successful port result and an ok package result. Anything else shows the failure
                // warning.
                if (e.Request.AckCode == 0 &&
                 e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                 e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    // The success message depends on the request tag. A successful request with
                    // any other tag shows nothing.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msgText))
                        {
                            msgText = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }                   
                    if (e.Request.Tag == "SendResetData")
                    {
                        if (!CustomTransform.GetLanguageString("SendResetData", LanguageTable, out msgText))
                        {
                            msgText = "重置成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    //发送去除坏点命令成功时返回
                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msgText))
                        {
                            msgText = "去除坏点成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                   
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msgText))
                    {
                        msgText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI-thread call has finished.
                Nova.Message.Common.CompletePackageRequestEventHandler dealer = this.CompleteRequestDealing;
                this.Invoke(dealer,
                    new object[] { sender, e });
            }
        }

        /// <summary>
        /// 数据发送完成之后执行函数
        /// </summary>
        /// <param name="sender">--</param>
        /// <param name="e">--</param>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The callback passed with every write from SendRegDataToHW. It applies the same
            // three-part success test and thread marshalling as the base hook above.
            if (this.InvokeRequired == false)
            {
                string msgText = string.Empty;
                if (e.Request.AckCode == 0 &&
                 e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                 e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    // On success, the choice of message is left to languageDeal, based on the
                    // request tag.
                    languageDeal(e,msgText);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msgText))
                    {
                        msgText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Re-enters this method on the UI thread. Invoke blocks until it returns.
                Nova.Message.Common.CompletePackageRequestEventHandler dealer = this.CompleteRequestSendExtendData;
                this.Invoke(dealer,
                    new object[] { sender, e });
            }   
        }

        /// <summary>
        /// Only the tags "SendExtendDataSuccessful" and "RemovePointResetCmd" produce a message.
        /// Any other successful tag, including the register-group send and the hardware reset,
        /// shows none. The msg parameter is only used as a buffer and is overwritten by each
        /// lookup.
        /// </summary>
        public void languageDeal(Nova.Message.Common.CompletePackageRequestEventArgs e, string msg)
        {
            if (e.Request.Tag == "SendExtendDataSuccessful")
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msg))
                {
                    msg = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else if (e.Request.Tag == "RemovePointResetCmd")
            {
                if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg))
                {
                    msg = "开路检测执行成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        #region Handlers

        /// <summary>
        /// Order matters: the removal-marker registers are written first, then the UI thread pauses
        /// 50 ms, and only then is the command byte 0x02 sent to 0x0100009E. The command's success
        /// message comes through languageDeal.
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            this.SendRemovePointsRegValue();
            System.Threading.Thread.Sleep(50);
            //发送消坏点命令
            this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }

        /// <summary>
        /// Writes the value 1 to 0x01000090 with the tag "SendResetData".
        /// </summary>
        private void crystalButton_HardwareReset_Click(object sender, EventArgs e)
        {
            //通知硬件重置
            this.SendRegDataToHW(0x01000090, new byte[] { 1 }, "SendResetData");
        }

        /// <summary>
        /// Each offset-2 box has its Maximum reset to the current offset-1 value whenever it
        /// changes. For example, with offset 1 at 10, the red offset-2 box cannot go above 10.
        /// </summary>
        private void numericUpDown_RHighGrayMissTimeTwo_ValueChanged(object sender, EventArgs e)
        {
            // Evaluating ScanBdProp runs its getter, which copies _extendProperty into the board
            // property as a side effect.
            if ((this.ScanBdProp == null)||
                (this._extendProperty == null))
            {
                return;
            }
            //R
            this.numericUpDown_RHighGrayMissTimeTwo.Maximum = this.numericUpDown_HighGrayMissTimeOne.Value;         
        }

        /// <summary>
        /// Same rule for the green offset-2 box: its ceiling follows offset 1.
        /// </summary>
        private void numericUpDown_GHighGrayMissTimeTwo_ValueChanged(object sender, EventArgs e)
        {
            if ((this.ScanBdProp == null)||
                (this._extendProperty == null))
            {
                return;
            }
            //G
            this.numericUpDown_GHighGrayMissTimeTwo.Maximum = this.numericUpDown_HighGrayMissTimeOne.Value;
        }

        /// <summary>
        /// Same rule for the blue offset-2 box.
        /// </summary>
        private void numericUpDown_BHighGrayMissTimeTwo_ValueChanged(object sender, EventArgs e)
        {
            if ((this.ScanBdProp == null)||
                (this._extendProperty == null))
            {
                return;
            }
            //B
            this.numericUpDown_BHighGrayMissTimeTwo.Maximum = this.numericUpDown_HighGrayMissTimeOne.Value;
        }       

        /// <summary>
        /// When offset 1 changes, all three offset-2 boxes get it as their new Maximum. This keeps
        /// every offset 2 from exceeding offset 1.
        /// </summary>
        private void numericUpDown_HighGrayMissTimeOne_ValueChanged(object sender, EventArgs e)
        {
            if ((this.ScanBdProp == null)||
                (this._extendProperty == null))
            {
                return;
            }
            //R
                this.numericUpDown_RHighGrayMissTimeTwo.Maximum = this.numericUpDown_HighGrayMissTimeOne.Value;
                //G
                this.numericUpDown_GHighGrayMissTimeTwo.Maximum = this.numericUpDown_HighGrayMissTimeOne.Value;
                //B
                this.numericUpDown_BHighGrayMissTimeTwo.Maximum = this.numericUpDown_HighGrayMissTimeOne.Value;
                // Only the red box's value is compared with the new limit. If it is above, all
                // three boxes are set to that limit together.
                if (this.numericUpDown_RHighGrayMissTimeTwo.Value > this.numericUpDown_RHighGrayMissTimeTwo.Maximum)
                {
                    this.numericUpDown_RHighGrayMissTimeTwo.Value = this.numericUpDown_RHighGrayMissTimeTwo.Maximum;
                    this.numericUpDown_GHighGrayMissTimeTwo.Value = this.numericUpDown_RHighGrayMissTimeTwo.Maximum;
                    this.numericUpDown_BHighGrayMissTimeTwo.Value = this.numericUpDown_RHighGrayMissTimeTwo.Maximum;
                }
            
        }

        #endregion       

    }
}
