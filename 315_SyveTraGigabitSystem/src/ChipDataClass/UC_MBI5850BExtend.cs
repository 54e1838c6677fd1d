/*
 * Hosts the MBI5850B chip settings panel as a user control exported through MEF. It keeps a
 * working copy of the chip property that two views edit: a normal-mode set of numeric controls and
 * an expert-mode hex register grid. The ScanBdProp setter clones the incoming chip property and
 * snapshots eleven timing fields. SaveDataParam reads whichever view is active, then puts that
 * snapshot back through RecoveryParameters. Switching views with the mode button first reads the
 * view being left, so edits carry over. Send and the EnableToRemoveBadPoints checkbox turn
 * register groups into bytes and write them to hardware; the checkbox path uses a blocking
 * broadcast write that waits up to five seconds for a completion callback.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel.Composition;
using Nova.Message.Common;
using Nova.IO.Port;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// <c>UC_MBI5850BExtend</c>
    /// * 功能：MBI5850B芯片UI界面
    /// </summary>
    [Export(typeof(UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_MBI5850BExtend : UC_ChipExtendBase
    {
        #region 字段

        //特殊的屏卡属性参数
        ChipMBI5850BRGBVExtendProperty _extendProperty = new ChipMBI5850BRGBVExtendProperty();
        /// <summary>
        /// Single-element array holding the prefix for register row labels. Translate may replace
        /// element 0 from the language table, and it must do so before InitRegistorList builds the
        /// labels.
        /// </summary>
        string[] _strRegistor = { "Reg" };
        /// <summary>
        /// Last value given to the ScanBdProp setter. The getter copies _extendProperty into its
        /// ChipPropey before returning it, so readers of ScanBdProp see the working copy.
        /// </summary>
        ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// Set only by the mode button, so that UpDataMode reads the view being left. UpDataMode
        /// clears it after reading; the Load call leaves it false, so on load the views are only
        /// filled from the property.
        /// </summary>
        bool _isClick = false;  //用于屏蔽textChange事件

        /// <summary>
        /// Snapshot taken in the ScanBdProp setter. RecoveryParameters writes these back into
        /// _extendProperty after every save and every default reset, so the values captured at the
        /// last set win over any change made to those properties in between.
        /// </summary>
        private byte _gradualTransitionOptimizationTime;    //渐变过渡优化时间
        private byte _lineBlanking;                         //行消隐
        private byte _lineOccation;                         //行占空比 
        private byte _grayDepth;                            //灰度深度
        private byte _m;
        private byte _n;
        private byte _div;
        private byte _ndiv;
        private bool _enDoubleRefresh;                      //倍频输出
        private bool _grayBetter;                           //画质优化
        private byte _scanType;
        #endregion

        #region 属性

        /// <summary>
        /// 屏卡属性
        /// </summary> 
        public override ScanBoardProperty ScanBdProp
        {
            // Each read copies the working copy into the stored board property first, so the
            // custom-scan and checkbox handlers get current values.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5850BRGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of the MBI5850B type replaces the working copy and the
                // snapshot. With any other type, value is still stored in _scanBdProp, but both
                // the working copy and the snapshot stay as they were.
                if (value.ChipPropey is ChipMBI5850BRGBVExtendProperty)
                {
                    ChipMBI5850BRGBVExtendProperty tmp = value.ChipPropey as ChipMBI5850BRGBVExtendProperty;
                    this._extendProperty = tmp.Clone() as ChipMBI5850BRGBVExtendProperty;

                    //记录有可能在Frm_CustomScan窗口中修改了，但是没有应用的参数。进入高级模式、保存、发送前
                    //需要重新加载这些参数
                    this._gradualTransitionOptimizationTime = _extendProperty.GradualTransitionOptimizationTime;
                    this._lineBlanking = _extendProperty.LineBlanking;
                    this._lineOccation = _extendProperty.LineOccation;
                    this._grayDepth = _extendProperty.GrayDepth;
                    this._m = _extendProperty.M;
                    this._n = _extendProperty.N;
                    this._div = _extendProperty.Div;
                    this._ndiv = _extendProperty.nDiv;
                    this._enDoubleRefresh = _extendProperty.EnDoubleRefresh;
                    this._grayBetter = _extendProperty.GrayBetter;
                    this._scanType = _extendProperty.ScanType;
                }
                _scanBdProp = value;
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_MBI5850BExtend()
        {
            this.ChipType = ChipType.Chip_MBI5850B;
            this.InitializeComponent();
        }
        #endregion

        #region 接口实现

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // IsAdvancedMode decides which view is read: the numeric controls in normal mode, or
            // the hex grid in expert mode. The other view is ignored.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            // Runs after the view is read, so the snapshot timing fields overwrite whatever the
            // read left in them.
            RecoveryParameters();
        }
        #endregion


        #region 私有方法
        #region 加载界面
        private void UC_MBI5850BExtend_Load(object sender, EventArgs e)
        {
            // The order matters. Translate sets the row-label prefix that InitRegistorList uses,
            // and the grid must have its rows before UpDataMode can fill it through
            // UpdateRegUIControl.
            this.Translate();

            this.InitCurrentGain();           

            InitRegistorList();
            UpDataMode(_extendProperty.IsAdvancedMode);

            // In the designer the two panels sit side by side on a control 1369 pixels wide.
            // Stacking the expert panel on the normal one and narrowing to 700 leaves one panel in
            // view, chosen by panel_Expert.Visible.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(700, this.Size.Height);
        }
        #endregion

        #region 普通\高级模式的切换
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Asks UpDataMode to read the view being left before it refreshes the one being
            // entered.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }
        #endregion

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            String messageBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            // Nothing changes unless the user confirms with OK.
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, messageBoxContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) == DialogResult.OK)
            {
                //恢复参数到打开界面时, 不进行手动修改前的状态的参数 ,防止和默认值不一样
                _extendProperty.UpdateParamer(this._scanBdProp);

                // Loads the default register values after UpdateParamer. RecoveryParameters then
                // puts the snapshot timing fields back, so the reset leaves them as they were at
                // the last ScanBdProp set.
                _extendProperty.SetChipRegisterDefaultValue();
                //信号线、行同步信号、行消隐信号宽度占比、显卡扫描频率、行占空比、转移灰度等级、灰色增强值
                RecoveryParameters();

                // Refreshes only the view on screen and sets IsAdvancedMode to match it. Nothing
                // reaches the hardware until Send.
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




        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strErr = string.Empty;
            int iRow = e.RowIndex;
            int iCol = e.ColumnIndex;

            // Uses the built-in message when the language table has no InputDataFormatError entry.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strErr))
                strErr = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            try
            {
                // Parses the cell as hexadecimal. "1A2B" gives 6699 and is kept; "12345" gives
                // 74565 and is reset to "0000". An eight-digit value such as "FFFFFFFF" parses to
                // -1 and is caught by the negative check. A null cell or non-hex text throws and
                // goes to the catch.
                int tmp = Convert.ToInt32(dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value.ToString(), 16);
                if (tmp < 0 || tmp > 65535)
                {
                    dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value = (0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strErr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // A parse failure also resets the cell to "0000", so the cell still holds hex that
                // GetDataFromAdvaced can convert.
                dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value = (0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strErr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #region 界面显示函数
        private void InitCurrentGain()
        {
            // With a null working copy it returns early and the gain control is left unset.
            if (_extendProperty == null)
                return;

            // The step info is assigned before SetCurrentGain2 pushes the gain values into the
            // same control.
            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            SetCurrentGain2();
        }
        //加载COMBOBOX内容
        private void IntialComBoxControl()
        {
        }


        /// <summary>
        /// 加载翻译列表
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                // Replaces the "Reg" prefix only when a language table is present.
                _strRegistor[0] = GetLangControlText(LanguageTable, "Reg", _strRegistor[0]);
            }
        }
        private void InitRegistorList()
        {

            // Splits the width left after the row header evenly over the five columns; integer
            // division drops any remainder.
            int iColumnWith = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 5;   //设置每列宽度

            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = " ";
            column.DataPropertyName = "RegistorIndex";
            // Columns are created read-only. The row loop below reopens cells 1 to 4 in each row
            // for editing, so only the label column stays locked.
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWith;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = " ";
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWith;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = " ";
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWith;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = " ";
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWith;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "VRedChipRegistor";
            column.HeaderText = " ";
            column.DataPropertyName = "VRedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iColumnWith;
            dataGridView_RegistorList.Columns.Add(column);

            dataGridView_RegistorList.Rows.Clear();

            dataGridView_RegistorList.TabStop = false; //取消选中框        

            int iLine = 0;
            int tmp = 1;
            // One row per register index of the red, green, blue and VRed arrays, REG_LENGTH rows
            // in all. UpdateRegUIControl and GetDataFromAdvaced address rows by that same index.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.Height = 30;
                iLine = dataGridView_RegistorList.Rows.Add(newRow);

                // Each label spans four numbers because tmp advances by 4 per row. With the prefix
                // "Reg", row 0 reads "Reg1-4" and row 1 reads "Reg5-8".
                dataGridView_RegistorList.Rows[iLine].Cells[0].Value = _strRegistor[0] + tmp.ToString() + "-" + (tmp + 3).ToString();
                tmp = tmp + 4;

                #region 填表格数据
                // X4 prints four upper-case hex digits, so 0x00AB shows as "00AB".
                dataGridView_RegistorList.Rows[iLine].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[iLine].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[iLine].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[iLine].Cells[4].Value = _extendProperty.VRedProperty.RegisterArray[i].ToString("X4");

                //设置是否可编辑               
                dataGridView_RegistorList.Rows[iLine].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[iLine].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[iLine].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[iLine].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[iLine].Cells[4].ReadOnly = false;
                #endregion
            }
        }

        private void RecoveryParameters()
        {
            _extendProperty.GradualTransitionOptimizationTime = _gradualTransitionOptimizationTime;
            _extendProperty.LineBlanking = _lineBlanking;
            _extendProperty.LineOccation = _lineOccation;
            _extendProperty.GrayDepth = _grayDepth;
            _extendProperty.M = _m;
            _extendProperty.N = _n;
            _extendProperty.Div = _div;
            _extendProperty.nDiv = _ndiv;
            _extendProperty.EnDoubleRefresh = _enDoubleRefresh;
            _extendProperty.GrayBetter = _grayBetter;
            _extendProperty.ScanType = _scanType;
        }
        /// <summary>
        /// 不同模式UI界面显示
        /// </summary>
        /// <param name="enable">High or nomal</param>
        private void UpDataMode(bool enable)
        {

            string strTmp = "";

            // A true value means expert mode. The button then shows the name of the mode it would
            // switch back to.
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strTmp))
                    strTmp = "普通模式";
                crystalButton_Advance.Text = strTmp;

                // Reads the normal-mode controls into the working copy before the grid is
                // refreshed from it.
                if (_isClick)
                {
                    //如果是屏蔽TextChange事件,将_isClick标志改为false
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strTmp))
                    strTmp = "高级模式";
                crystalButton_Advance.Text = strTmp;
                // Mirror case: the grid is parsed into the register arrays before the numeric
                // controls are refreshed.
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }

            // Stored last, so SaveDataParam and the default-value handler treat the view now shown
            // as the active one.
            _extendProperty.IsAdvancedMode = enable;
        }

        private void UpdateRegUIControl()
        {
            // Assumes the grid already has REG_LENGTH rows from InitRegistorList. Only the four
            // value columns are rewritten; the labels stay.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[4].Value = _extendProperty.VRedProperty.RegisterArray[i].ToString("X4");
            }


        }

        /// <summary>
        /// 普通模式        
        /// </summary>
        private void SetCurrentGain2()
        {
            Int32 bright = 0;
            float brightPercent = 0;
            // The three calls turn the red, green and blue gains into steps, in that order.
            // Despite the variable names, bluebright holds the green result and greenbright the
            // blue one, so SetCurrentGain receives red, green, blue. The percentages are not used.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out bright, out brightPercent);

            Int32 bluebright = 0;
            float bluebrightPercent = 0;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out bluebright, out bluebrightPercent);

            Int32 greenbright = 0;
            float greenbrightPercent = 0;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out greenbright, out greenbrightPercent);

            uC_ChipCurrentGain2.SetCurrentGain(bright, bluebright, greenbright);
        }
        #endregion

        #region 获取界面值

        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
                return;

            // Row index maps to register index. A cell that is not valid hex makes
            // Convert.ToUInt16 throw, and CellEndEdit is what resets bad input to "0000" first.
            for (int iRow = 0; iRow < dataGridView_RegistorList.RowCount; iRow++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[iRow];

                _extendProperty.RedProperty.RegisterArray[iRow] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[iRow] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[iRow] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[iRow] = Convert.ToUInt16(row.Cells[4].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新普通页面到UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            SetNumericUpDownControlValue(this.numericUpDown_GhostEliminationLevelR, _extendProperty.GhostEliminationLevelR);
            SetNumericUpDownControlValue(this.numericUpDown_GhostEliminationLevelG, _extendProperty.GhostEliminationLevelG);
            SetNumericUpDownControlValue(this.numericUpDown_GhostEliminationLevelB, _extendProperty.GhostEliminationLevelB);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimizationLevelR, _extendProperty.GradualTransitionOptimizationLevelR);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimizationLevelG, _extendProperty.GradualTransitionOptimizationLevelG);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimizationLevelB, _extendProperty.GradualTransitionOptimizationLevelB);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination1R, _extendProperty.NoGhostElimination1R);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination1G, _extendProperty.NoGhostElimination1G);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination1B, _extendProperty.NoGhostElimination1B);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination2R, _extendProperty.NoGhostElimination2R);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination2G, _extendProperty.NoGhostElimination2G);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination2B, _extendProperty.NoGhostElimination2B);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination3R, _extendProperty.NoGhostElimination3R);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination3G, _extendProperty.NoGhostElimination3G);
            SetNumericUpDownControlValue(this.numericUpDown_NoGhostElimination3B, _extendProperty.NoGhostElimination3B);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshCompensationR, _extendProperty.LowAshCompensationR);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshCompensationG, _extendProperty.LowAshCompensationG);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshCompensationB, _extendProperty.LowAshCompensationB);
            // Assigning a different Checked value raises CheckedChanged, and that handler writes
            // to the hardware, so refreshing this view can send data.
            this.checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.EnableToRemoveBadPoints;
            SetNumericUpDownControlValue(this.numericUpDown_SwapErrorPointR, _extendProperty.SwapErrorPointR);
            SetNumericUpDownControlValue(this.numericUpDown_SwapErrorPointG, _extendProperty.SwapErrorPointG);
            SetNumericUpDownControlValue(this.numericUpDown_SwapErrorPointB, _extendProperty.SwapErrorPointB);
            SetNumericUpDownControlValue(this.numericUpDown_HighContrastInterferenceR, _extendProperty.HighContrastInterferenceR);
            SetNumericUpDownControlValue(this.numericUpDown_HighContrastInterferenceG, _extendProperty.HighContrastInterferenceG);
            SetNumericUpDownControlValue(this.numericUpDown_HighContrastInterferenceB, _extendProperty.HighContrastInterferenceB);
            SetCurrentGain2();
        }


        /// <summary>
        /// 普通配置模式获取界面值
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // The byte casts fit because these controls cap at 31, 63 and 7. The high-contrast
            // controls go up to 1023 and are stored as Int32.
            _extendProperty.GhostEliminationLevelR = (byte)this.numericUpDown_GhostEliminationLevelR.Value;
            _extendProperty.GhostEliminationLevelG = (byte)this.numericUpDown_GhostEliminationLevelG.Value;
            _extendProperty.GhostEliminationLevelB = (byte)this.numericUpDown_GhostEliminationLevelB.Value;
            _extendProperty.GradualTransitionOptimizationLevelR = (byte)this.numericUpDown_GradualTransitionOptimizationLevelR.Value;
            _extendProperty.GradualTransitionOptimizationLevelG = (byte)this.numericUpDown_GradualTransitionOptimizationLevelG.Value;
            _extendProperty.GradualTransitionOptimizationLevelB = (byte)this.numericUpDown_GradualTransitionOptimizationLevelB.Value;
            _extendProperty.NoGhostElimination1R = (byte)this.numericUpDown_NoGhostElimination1R.Value;
            _extendProperty.NoGhostElimination1G = (byte)this.numericUpDown_NoGhostElimination1G.Value;
            _extendProperty.NoGhostElimination1B = (byte)this.numericUpDown_NoGhostElimination1B.Value;
            _extendProperty.NoGhostElimination2R = (byte)this.numericUpDown_NoGhostElimination2R.Value;
            _extendProperty.NoGhostElimination2G = (byte)this.numericUpDown_NoGhostElimination2G.Value;
            _extendProperty.NoGhostElimination2B = (byte)this.numericUpDown_NoGhostElimination2B.Value;
            _extendProperty.NoGhostElimination3R = (byte)this.numericUpDown_NoGhostElimination3R.Value;
            _extendProperty.NoGhostElimination3G = (byte)this.numericUpDown_NoGhostElimination3G.Value;
            _extendProperty.NoGhostElimination3B = (byte)this.numericUpDown_NoGhostElimination3B.Value;
            _extendProperty.LowAshCompensationR = (byte)this.numericUpDown_LowAshCompensationR.Value;
            _extendProperty.LowAshCompensationG = (byte)this.numericUpDown_LowAshCompensationG.Value;
            _extendProperty.LowAshCompensationB = (byte)this.numericUpDown_LowAshCompensationB.Value;
            _extendProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.SwapErrorPointR = (byte)this.numericUpDown_SwapErrorPointR.Value;
            _extendProperty.SwapErrorPointG = (byte)this.numericUpDown_SwapErrorPointG.Value;
            _extendProperty.SwapErrorPointB = (byte)this.numericUpDown_SwapErrorPointB.Value;
            _extendProperty.HighContrastInterferenceR = (Int32)numericUpDown_HighContrastInterferenceR.Value;
            _extendProperty.HighContrastInterferenceG = (Int32)numericUpDown_HighContrastInterferenceG.Value;
            _extendProperty.HighContrastInterferenceB = (Int32)numericUpDown_HighContrastInterferenceB.Value;
            int br = 0;
            int bb = 0;
            int bg = 0;
            // The outputs arrive in red, green, blue order: bb holds green and bg holds blue,
            // matching SetCurrentGain2.
            uC_ChipCurrentGain2.GetCurrentGain(out br, out bb, out bg);
            _extendProperty.RedGain = br;
            _extendProperty.GreenGain = bb;
            _extendProperty.BlueGain = bg;
        }
        #endregion

        #region 数据发送
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();

        }

        private void SendRegData()
        {
            if (_extendProperty == null)
                return;

            // Saving first makes the sent bytes reflect the active view plus the restored snapshot
            // fields.
            SaveDataParam();

            byte[] arr = _extendProperty.GetSpecialGroupBytes();
            SendRegDataToHW(0x1B000000, arr, "SendExtendData");
        }

        private bool SendSynchronizeCmd(UInt32 address, Byte[] data)
        {
            bool isSuccess = false;

            // The request completes on a callback. This event lets the method wait for that
            // callback and read isSuccess afterwards.
            AutoResetEvent evt = new AutoResetEvent(false);
            // Broadcast write with the 32-bit address split into two 16-bit halves: 0x1B0003D0
            // becomes 0x1B00 and 0x03D0.
            PackageRequestWriteData pReqWriteData = new PackageRequestWriteData(SelectedPortName,
                                                                                254,
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                1,
                                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                (ushort)(address >> 16),
                                                                                (ushort)address,
                                                                                0,
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                null, false, data, data.Length,
                                                                                null,
                                                                                delegate(object sender, CompletePackageRequestEventArgs obj)
                                                                                {
                                                                                    isSuccess = false;
                                                                                    // All three of a zero ack code, an Ok comm result and
                                                                                    // an Ok pack result are needed for success.
                                                                                    if (obj.Request.AckCode == 0 && obj.Request.CommResult == CommResults.Ok
                                                                                            && obj.Request.PackResult == PackageResults.ok)
                                                                                        isSuccess = true;
                                                                                    evt.Set();
                                                                                });
            // If the request is not accepted, it returns false at once without waiting.
            if (!ServerProxy.SendRequestWriteData(pReqWriteData))
                return false;
            // Waits up to 5000 ms on the calling thread. Every caller in this class runs from a UI
            // event handler, so the control is blocked for that time. A timeout returns false even
            // if the callback fires later.
            if (!evt.WaitOne(5000))
                return false;
            return isSuccess;
        }

        #endregion


        #region 自定义扫描
        private void crystalButton_CustomScan_Click(object sender, EventArgs e)
        {
            // The dialog receives ICNumber + 1, while SetICVLEDValue below receives ICNumber
            // unchanged. Each ScanBdProp read here also copies the working copy into the board
            // property.
            using (UI.Frm_CustomScan frmCunstom = new UI.Frm_CustomScan(this.ScanBdProp.ICNumber + 1, _extendProperty.ChipMBI5850BCustomExtendProperty.GetICVLEDValue(),
                (int)this.ScanBdProp.StandardLedModuleProp.ScanType))
            {
                frmCunstom.ShowInTaskbar = false;
                frmCunstom.StartPosition = FormStartPosition.CenterParent;
                frmCunstom.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);

                // Only OK stores the dialog's buffer; Cancel leaves the custom values unchanged.
                // Nothing is sent here.
                if (frmCunstom.ShowDialog() == DialogResult.OK)
                {
                    byte[] buffer = frmCunstom.CustomScan;
                    _extendProperty.ChipMBI5850BCustomExtendProperty.SetICVLEDValue(buffer, this.ScanBdProp.ICNumber);

                }
            }
        }
        #endregion

        #region 十字架消除 设置

        private void checkBox_EnableToRemoveBadPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                // Order: the working copy and the board flag are updated, the cross button is
                // enabled to match, group 0 is written to 0x1B000000, then the register data, then
                // the enable flag through SetBadPointEnToHW.
                _extendProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
                // Goes through the getter, so CopyTo runs before the flag is set.
                ScanBdProp.IsStarSwipPoint = this.checkBox_EnableToRemoveBadPoints.Checked;
                this.crystalButton_SetConfig.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
                byte[] arr = _extendProperty.GetGroupBytes(0);
                SendSynchronizeCmd(0x1B000000, arr);
                SendBadPointData();
                this.SetBadPointEnToHW(this.checkBox_EnableToRemoveBadPoints.Checked);
            }
        }


        private void SendBadPointData()
        {
            UInt16[] data0 = _extendProperty.RedProperty.RegisterArray;
            UInt16[] data1 = _extendProperty.GreenProperty.RegisterArray;
            UInt16[] data2 = _extendProperty.BlueProperty.RegisterArray;
            UInt16[] data3 = _extendProperty.VRedProperty.RegisterArray;

            // When enabled, it masks six chosen entries with 0x7F, keeping only the low seven
            // bits. For example, 0x01C5 becomes 0x45.
            if (this.checkBox_EnableToRemoveBadPoints.Checked)
            {
                data1[2] = (ushort)(data1[2] & 0x7F);
                data2[2] = (ushort)(data2[2] & 0x7F);
                data2[3] = (ushort)(data2[3] & 0x7F);
                data3[3] = (ushort)(data3[3] & 0x7F);
                data3[4] = (ushort)(data3[4] & 0x7F);
                data0[5] = (ushort)(data0[5] & 0x7F);

                // 48 bytes: six register indices × four channels × two bytes. Index i fills bytes
                // i*8 to i*8+7 in red, green, blue, VRed order, low byte first. The arrays must
                // hold at least six entries.
                byte[] arr = new byte[6 * 4 *2];
                for (int i = 0; i < 6; i++)
                {
                    // For example, data0[0] = 0x1234 gives arr[0] = 0x34 and arr[1] = 0x12.
                    arr[i * 8 + 0] = (byte)data0[i];
                    arr[i * 8 + 1] = (byte)(data0[i] >> 8);
                    arr[i * 8 + 2] = (byte)(data1[i]);
                    arr[i * 8 + 3] = (byte)(data1[i] >> 8);
                    arr[i * 8 + 4] = (byte)(data2[i]);
                    arr[i * 8 + 5] = (byte)(data2[i] >> 8);
                    arr[i * 8 + 6] = (byte)(data3[i]);
                    arr[i * 8 + 7] = (byte)(data3[i] >> 8);
                }
                SendSynchronizeCmd(0x1B0003D0, arr);
            }
            else
            {
                // When disabled, the special group bytes go to the same address instead.
                SendSynchronizeCmd(0x1B0003D0, _extendProperty.GetSpecialGroupBytes());
            }
        }
        private void crystalButton1_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the checkbox changes to checked, which re-enables it
            // in CheckedChanged.
            this.crystalButton_SetConfig.Enabled = false;
            if (this.checkBox_EnableToRemoveBadPoints.Checked)
            {
                // Writes a single byte 0x02; the address splits into 0x0100 and 0x009E.
                this.SendSynchronizeCmd(0x0100009E, new byte[] { 0x02 });
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if there is one, before the base class
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
