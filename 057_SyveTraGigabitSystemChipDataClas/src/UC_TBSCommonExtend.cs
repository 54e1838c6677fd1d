/*
 * Edits the extension registers of a three-channel (red, green, blue) chip through two views over
 * one working ChipTBSCommonRGBVExtendProperty. One view is an ordinary panel of per-channel
 * numeric, check and combo controls; the other is an expert grid of 128 16-bit register values per
 * channel, shown as four-digit hex. The ScanBdProp setter must run with a matching chip property
 * before Load, because Load and its helpers read _extendProperty without a null check. The mode
 * button first pulls values from the view being left into the working object, then refreshes the
 * other view from that object. Sending calls SaveDataParam to harvest the active view, then queues
 * writes through SendRegDataToHW, which splits each 32-bit address into a 16-bit hardware address
 * and a 16-bit register address. Completion handlers re-enter the UI thread with Invoke and choose
 * the message to show from the request's tag.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 厂家扩展
    /// </summary>
    public partial class UC_TBSCommonExtend : UC_ChipExtendBase
    {
        #region 字段
        /// <summary>
        /// 扫描板扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// 扩展属性
        /// </summary>
        private ChipTBSCommonRGBVExtendProperty _extendProperty = null; 
        /// <summary>
        /// 芯片寄存器列表
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };


        /// <summary>
        /// 标识按钮是否按下
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 标识有没有初始化模式
        /// </summary>
        private bool _isInitUI = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_TBSCommonExtend()
        {
            // Creates the designer controls; it must run before anything reads the control fields.
            this.InitializeComponent();
            // Reports this control's chip type as ChipTBSCommonInfo.ConstChipType through the
            // inherited ChipType member.
            this.ChipType = ChipTBSCommonInfo.ConstChipType;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Every read first pushes the working object into the board property's chip
                // property with CopyTo, so callers see the latest edits held in _extendProperty.
                // This needs ChipPropey to be a ChipTBSCommonRGBVExtendProperty and
                // _extendProperty to be set.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipTBSCommonRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a matching chip property replaces the working object. For any other type
                // _extendProperty keeps its previous value, which is null if the setter has never
                // received a matching one.
                if (value.ChipPropey is ChipTBSCommonRGBVExtendProperty)
                {
                    ChipTBSCommonRGBVExtendProperty NextPP = value.ChipPropey as ChipTBSCommonRGBVExtendProperty;
                    // The control edits the object returned by Clone(), not value.ChipPropey
                    // itself; changes flow back through CopyTo in the getter and in SaveDataParam.
                    _extendProperty = (ChipTBSCommonRGBVExtendProperty)NextPP.Clone();
                }
                // The board property is kept by reference, so ResetScanPropParams later reads scan
                // type, gray depth and subfields from the caller's object.
                _scanBoardProperty = value;
            }
        }
        #endregion

        #region 事件
        #region 加载事件
        /// <summary>
        /// Runs when the control loads and builds both views from the working object, so ScanBdProp
        /// must already hold a matching chip property.
        /// </summary>
        private void UC_TBSCommonExtend_Load(object sender, EventArgs e)
        {
            // Translation runs first because InitRegistorList takes its column headers from
            // _strRegistor.
            Translate();
            // The combo items must exist before UpdateOrdinaryUI sets SelectedIndex from stored
            // values.
            InitialComboxItems();
            // Builds the 128 grid rows that UpdateAdvanceUI and GetDataFromAdvance index directly.
            InitRegistorList();
            InitCurrentGain();
            // Both views are filled from the working object, so either one is ready when
            // UpdateMode shows it.
            UpdateAdvanceUI();
            UpdateOrdinaryUI();
            // The radio handlers are attached only after the first UpdateOrdinaryUI call, so that
            // fill does not run NormalModeLowPowerModeSwitcher. UpdateMode below may refill the
            // ordinary view with the handlers attached.
            checkBox_Normal.CheckedChanged += NormalModeLowPowerModeSwitcher;
            checkBox_LowPowerMode.CheckedChanged += NormalModeLowPowerModeSwitcher;

            
            // Applies the stored mode. _isClick is still false here, so no values are pulled from
            // either view and both just show the working object.
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The expert panel is laid over the ordinary one and the control is narrowed from the
            // designer width to 666. panel_Expert was added first to Controls and so sits on top,
            // which means showing it hides the ordinary panel.
            panel_Expert.Location = panel_Normal.Location;
            Size = new System.Drawing.Size(666, Size.Height);

        }

        private void Translate()
        {
            // Without a language table the Chinese defaults stay as headers. Each lookup passes
            // the current text as its fallback.
            if (LanguageTable != null)
            {
                // Keys are fixed strings looked up in the language table; index 0 is the
                // register-number header and 1 to 3 are the channel headers.
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
        }

        /// <summary>
        /// 初始化ComboBox元素
        /// </summary>
        private void InitialComboxItems()
        {
            // The designer's four voltage strings are replaced by index strings. The value stored
            // and read is SelectedIndex, so an item's text always equals its stored number (item
            // "5" is index 5).
            comboBox_OpenDetectionVoltageR.Items.Clear();
            comboBox_OpenDetectionVoltageG.Items.Clear();
            comboBox_OpenDetectionVoltageB.Items.Clear();

            // Eight open-detection entries, 0 to 7. A stored OpenDetectionVoltage of 8 or more
            // makes the SelectedIndex assignment in UpdateOrdinaryUI throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < 8; i++)
            {
                comboBox_OpenDetectionVoltageR.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageG.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageB.Items.Add(i.ToString());
            }

            comboBox_ShortDetectionVoltageR.Items.Clear();
            comboBox_ShortDetectionVoltageG.Items.Clear();
            comboBox_ShortDetectionVoltageB.Items.Clear();
            // Sixty-four short-detection entries, 0 to 63, with the same limit for a stored
            // ShortDetectionVoltage.
            for (int i = 0; i < 64; i++)
            {
                comboBox_ShortDetectionVoltageR.Items.Add(i.ToString());
                comboBox_ShortDetectionVoltageG.Items.Add(i.ToString());
                comboBox_ShortDetectionVoltageB.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            // The step info is handed to the gain control before the three channel gains are set.
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化寄存器表格。
        /// </summary>
        private void InitRegistorList()
        {
            // Four equal columns share the width left of the row headers, minus 5 each. With the
            // designer sizes (629 wide, headers 51) that is (629 - 51) / 4 - 5 = 144 - 5 = 139
            // pixels, using integer division.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();

            //第一列
            DataGridViewTextBoxColumn column_1 = new DataGridViewTextBoxColumn();
            // Columns are rebuilt after Columns.Clear, so a second call does not stack duplicate
            // columns. Sorting is off so that row i always shows register i.
            column_1.Name = "RegistorIndex";
            column_1.HeaderText = _strRegistor[0];
            column_1.DataPropertyName = "RegistorIndex";
            column_1.ReadOnly = true;
            column_1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_1.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column_1);

            //第二列
            column_1 = new DataGridViewTextBoxColumn();
            column_1.Name = "RedChipRegistor";
            column_1.HeaderText = _strRegistor[1];
            column_1.DataPropertyName = "RedChipRegistor";
            column_1.ReadOnly = true;
            column_1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_1.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column_1);

            //第三列
            column_1 = new DataGridViewTextBoxColumn();
            column_1.Name = "GreenChipRegistor";
            column_1.HeaderText = _strRegistor[2];
            column_1.DataPropertyName = "GreenChipRegistor";
            column_1.ReadOnly = true;
            column_1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_1.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column_1);

            //第四列
            column_1 = new DataGridViewTextBoxColumn();
            column_1.Name = "BlueChipRegistor";
            column_1.HeaderText = _strRegistor[3];
            column_1.DataPropertyName = "BlueChipRegistor";
            column_1.ReadOnly = true;
            column_1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_1.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column_1);

            //添加行
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int iRowIndex = 0;
            // Exactly 128 rows are added, so each channel's RegValue needs at least 128 entries.
            for (int i = 0; i < 128; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                // Rows.Add returns the index of the new row, which the following lines use to
                // address its cells.
                iRowIndex = dataGridView_RegistorList.Rows.Add(row);

                // Row labels count from 1 while array indexes count from 0, so the row labelled
                // "1" shows RegValue[0]. Values are four-digit upper-case hex, so 26 shows as
                // "001A".
                dataGridView_RegistorList.Rows[iRowIndex].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[iRowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[iRowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[iRowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // At cell level only the register-number cell is marked read-only; the three
                // channel cells are flagged editable.
                dataGridView_RegistorList.Rows[iRowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[iRowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[iRowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[iRowIndex].Cells[3].ReadOnly = false;

            }
        }

        /// <summary>
        /// 模式切换
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            //标识按钮是否按下
            _isClick = true;
            //模式切换
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Keeps the button label in step with the visible panel when the text changes outside
        /// UpdateMode. While _isInitUI is true, UpdateMode is setting the label itself and this
        /// handler does nothing.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // 如果按钮按下不是界面初始化，则正常运行，改变控件文本
            if (!_isInitUI)
            {
                string msg = "";
                // The label names the mode the button will switch to: with the expert panel
                // showing it offers the ordinary mode, otherwise the advanced mode. The built-in
                // Chinese text is used when the language key is missing.
                if (panel_Expert.Visible)
                {
                    //切换到专家模式
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out msg))
                    {
                        msg = "普通模式";
                    }
                }
               else 
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out msg))
                    {
                        msg = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = msg;
            }         
        }

        /// <summary>
        /// 切换普通模式和高级模式下的界面
        /// </summary>
        /// <param name="enable">true表示高级模式,false 表示普通模式</param>
        private void UpdateMode(bool enable)
        {
            // Nothing happens until both the board property and the working object exist, so an
            // early call leaves the panels and IsAdvancedMode untouched.
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // 表示正在初始化界面，则暂时标识，在设置按钮文本时跳过。
            _isInitUI = true;
            string msg = "";
            // The flag raised just above stops crystalButton_expert_TextChanged from rewriting the
            // label while this method sets it.
            if (enable)
            {
                //隐藏普通设置界面
                panel_Expert.Visible = true;

                //更改按钮的显示
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out msg))
            {
                msg = "普通模式";
            }
                this.crystalButton_Advance.Text = msg;

                //如果是按下按钮切换模式，则保存数据到高级模式，但隐藏控件被关闭时不保存数据。
                if (_isClick)
                {
                    // Ordinary controls are pulled into the working object only when the switch
                    // came from the button. A switch made during Load therefore does not overwrite
                    // stored values with the controls' state; the flag is then cleared for the
                    // next call.
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                //设置数据
                UpdateAdvanceUI();
            }
            else
            {
                //隐藏高级设置界面
                panel_Expert.Visible = false;

                //更改按钮的显示
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out msg))
                {
                    msg = "高级模式";
                }
                this.crystalButton_Advance.Text = msg;

                //如果是按下按钮切换模式，则从高级模式取数据，但隐藏控件被关闭时不保存数据。
                if (_isClick)
                {
                    // The same rule applies in the other direction: grid cells are parsed into
                    // RegValue before the ordinary controls are refreshed from them.
                    GetDataFromAdvance();
                    _isClick = false;
                }

                //设置数据
                UpdateOrdinaryUI();
            }
            // Stores the mode so that SaveDataParam knows which view to read and Load restores the
            // same view next time.
            _extendProperty.IsAdvancedMode = enable;

            // Cleared last, so any TextChanged raised inside this method was skipped.
            _isInitUI = false;
        }



        /// <summary>
        /// 从高级模式取数并保存到扩展属性中
        /// </summary>
        private void GetDataFromAdvance()
        {
            // Copies every grid row back into the three RegValue arrays, row i to index i.
            // RowCount is 128 after InitRegistorList.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow NowRow = dataGridView_RegistorList.Rows[i];
                // Each cell is parsed as base-16 text, so "001A" gives 26 and "FFFF" gives 65535.
                // Text that is not hex, or is above FFFF, throws; CellEndEdit resets such entries
                // to "0000" after each edit.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(NowRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(NowRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(NowRow.Cells[3].Value.ToString(), 16);
            }

        }

        /// <summary>
        /// 更新高级模式界面
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Rewrites only the three value columns of the 128 rows made by InitRegistorList, in
            // the same X4 format, so it must run after that method. The register-number column is
            // left alone.
            for (int i = 0; i < 128; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 获取普通模式的数据
        /// </summary>
        private void GetDataFromOrdinary()
        {

            // Returns without any change if the working object or any channel property is missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }


            // NumericUpDown values are decimals limited by the designer maxima (255 at most), so
            // each byte cast keeps the whole number. For example, the shadow-elimination controls
            // allow 0 to 15 and blank time allows 0 to 255.
            _extendProperty.RedProperty.ShadowEliminationElectric = (byte)this.numericUpDown_ShadowEliminationElectricR.Value;
            _extendProperty.GreenProperty.ShadowEliminationElectric = (byte)this.numericUpDown_ShadowEliminationElectricG.Value;
            _extendProperty.BlueProperty.ShadowEliminationElectric = (byte)this.numericUpDown_ShadowEliminationElectricB.Value;


            _extendProperty.RedProperty.BlankTime = (byte)this.numericUpDown_BlankTimeR.Value;
            _extendProperty.GreenProperty.BlankTime = (byte)this.numericUpDown_BlankTimeG.Value;
            _extendProperty.BlueProperty.BlankTime = (byte)this.numericUpDown_BlankTimeB.Value;


            _extendProperty.RedProperty.GhostEliminationGearSetting = (byte)this.numericUpDown_GhostEliminationGearSettingR.Value;
            _extendProperty.GreenProperty.GhostEliminationGearSetting = (byte)this.numericUpDown_GhostEliminationGearSettingG.Value;
            _extendProperty.BlueProperty.GhostEliminationGearSetting = (byte)this.numericUpDown_GhostEliminationGearSettingB.Value;


            _extendProperty.RedProperty.IsShadowingEnhancement = this.checkBox_IsShadowingEnhancementR.Checked;
            _extendProperty.GreenProperty.IsShadowingEnhancement = this.checkBox_IsShadowingEnhancementG.Checked;
            _extendProperty.BlueProperty.IsShadowingEnhancement = this.checkBox_IsShadowingEnhancementB.Checked;


            _extendProperty.RedProperty.LowGrayCompsentionOne = (byte)this.numericUpDown_LowGrayCompsentionOneR.Value;
            _extendProperty.GreenProperty.LowGrayCompsentionOne = (byte)this.numericUpDown_LowGrayCompsentionOneG.Value;
            _extendProperty.BlueProperty.LowGrayCompsentionOne = (byte)this.numericUpDown_LowGrayCompsentionOneB.Value;

            _extendProperty.RedProperty.LowGrayCompsentionTwo = (byte)this.numericUpDown_LowGrayCompsentionTwoR.Value;
            _extendProperty.GreenProperty.LowGrayCompsentionTwo = (byte)this.numericUpDown_LowGrayCompsentionTwoG.Value;
            _extendProperty.BlueProperty.LowGrayCompsentionTwo = (byte)this.numericUpDown_LowGrayCompsentionTwoB.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensation3 = (byte)this.numericUpDown_LowAshColorCastCompensation3R.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensation3 = (byte)this.numericUpDown_LowAshColorCastCompensation3G.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensation3 = (byte)this.numericUpDown_LowAshColorCastCompensation3B.Value;

            _extendProperty.RedProperty.LowgrayBrightCompensationTime = (byte)this.numericUpDown_LowgrayBrightCompensationTimeR.Value;
            _extendProperty.GreenProperty.LowgrayBrightCompensationTime = (byte)this.numericUpDown_LowgrayBrightCompensationTimeG.Value;
            _extendProperty.BlueProperty.LowgrayBrightCompensationTime = (byte)this.numericUpDown_LowgrayBrightCompensationTimeB.Value;

            _extendProperty.RedProperty.LowgrayBrightCompensationTimeEn = this.checkBox_LowgrayBrightCompensationTimeEnR.Checked;
            _extendProperty.GreenProperty.LowgrayBrightCompensationTimeEn = this.checkBox_LowgrayBrightCompensationTimeEnG.Checked;
            _extendProperty.BlueProperty.LowgrayBrightCompensationTimeEn = this.checkBox_LowgrayBrightCompensationTimeEnB.Checked;

            _extendProperty.RedProperty.LowGrayBrightComps1 = (byte)this.numericUpDown_LowGrayBrightComps1R.Value;
            _extendProperty.GreenProperty.LowGrayBrightComps1 = (byte)this.numericUpDown_LowGrayBrightComps1G.Value;
            _extendProperty.BlueProperty.LowGrayBrightComps1 = (byte)this.numericUpDown_LowGrayBrightComps1B.Value;

            _extendProperty.RedProperty.CouplingOptimization1 = (byte)this.numericUpDown_CouplingOptimization1R.Value;
            _extendProperty.GreenProperty.CouplingOptimization1 = (byte)this.numericUpDown_CouplingOptimization1G.Value;
            _extendProperty.BlueProperty.CouplingOptimization1 = (byte)this.numericUpDown_CouplingOptimization1B.Value;

            _extendProperty.RedProperty.EnableCouplingToAdjust2 = (byte)this.numericUpDown_EnableCouplingToAdjust2R.Value;
            _extendProperty.GreenProperty.EnableCouplingToAdjust2 = (byte)this.numericUpDown_EnableCouplingToAdjust2G.Value;
            _extendProperty.BlueProperty.EnableCouplingToAdjust2 = (byte)this.numericUpDown_EnableCouplingToAdjust2B.Value;

            _extendProperty.RedProperty.EnableCouplingToAdjust3 = (byte)this.numericUpDown_EnableCouplingToAdjust3R.Value;
            _extendProperty.GreenProperty.EnableCouplingToAdjust3 = (byte)this.numericUpDown_EnableCouplingToAdjust3G.Value;
            _extendProperty.BlueProperty.EnableCouplingToAdjust3 = (byte)this.numericUpDown_EnableCouplingToAdjust3B.Value;

            _extendProperty.RedProperty.EnableCouplingToAdjust4 = this.checkBox_EnableCouplingToAdjust4R.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust4 = this.checkBox_EnableCouplingToAdjust4G.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust4 = this.checkBox_EnableCouplingToAdjust4B.Checked;

            _extendProperty.RedProperty.CouplingOptimization5 = this.checkBox_CouplingOptimization5R.Checked;
            _extendProperty.GreenProperty.CouplingOptimization5 = this.checkBox_CouplingOptimization5G.Checked;       
            _extendProperty.BlueProperty.CouplingOptimization5 = this.checkBox_CouplingOptimization5B.Checked;

            _extendProperty.RedProperty.KneeVoltage = (byte)this.numericUpDown_KneeVoltageR.Value;
            _extendProperty.GreenProperty.KneeVoltage = (byte)this.numericUpDown_KneeVoltageG.Value;
            _extendProperty.BlueProperty.KneeVoltage = (byte)this.numericUpDown_KneeVoltageB.Value;

            _extendProperty.RedProperty.CouplingOptimizationEnModel = (byte)this.numericUpDown_CouplingOptimizationEnModelR.Value;
            _extendProperty.GreenProperty.CouplingOptimizationEnModel = (byte)this.numericUpDown_CouplingOptimizationEnModelG.Value;
            _extendProperty.BlueProperty.CouplingOptimizationEnModel = (byte)this.numericUpDown_CouplingOptimizationEnModelB.Value;

            // This setting has a single control and is stored once on the extension object rather
            // than per channel.
            _extendProperty.GradualTransitionOptimization1 = (byte)this.numericUpDown_GradualTransitionOptimization1.Value;

            _extendProperty.RedProperty.GradualTransitionOptimization2 = (byte)this.numericUpDown_GradualTransitionOptimization2R.Value;
            _extendProperty.GreenProperty.GradualTransitionOptimization2 = (byte)this.numericUpDown_GradualTransitionOptimization2G.Value;
            _extendProperty.BlueProperty.GradualTransitionOptimization2 = (byte)this.numericUpDown_GradualTransitionOptimization2B.Value;

            _extendProperty.RedProperty.GradualTransitionOptimization3 = (byte)this.numericUpDown_GradualTransitionOptimization3R.Value;
            _extendProperty.GreenProperty.GradualTransitionOptimization3 = (byte)this.numericUpDown_GradualTransitionOptimization3G.Value;
            _extendProperty.BlueProperty.GradualTransitionOptimization3 = (byte)this.numericUpDown_GradualTransitionOptimization3B.Value;

            // The two radio states are stored as separate flags. Both buttons share panel1, so at
            // most one of them is checked, and at most one flag is true after this.
            _extendProperty.LowPowerMode = this.checkBox_LowPowerMode.Checked;
            _extendProperty.NormalMode = this.checkBox_Normal.Checked;
            // The test grade control is limited to 0 to 3.
            _extendProperty.TestGrade = (ushort)this.numericUpDown_TestGrade.Value;


            _extendProperty.Get0x0fRegValue();



            // MG, MinPAM, MaxPAM and BitShift come from panel3, which sits inside the ordinary
            // panel.
            _extendProperty.MG = (byte)this.numericUpDown_MG.Value;
            _extendProperty.MGEnable = checkBox_MGEn.Checked;
            // BitBase is always written as 4. The BitBase control is disabled in the designer and
            // only displays the stored value.
            _extendProperty.BitBase = 4;
            _extendProperty.MinPAM = (byte)this.numericUpDown_MinPAM.Value;
            _extendProperty.MaxPAM = (byte)this.numericUpDown_MaxPAM.Value;
            _extendProperty.BitShift = (byte)this.numericUpDown_BitShift.Value;
            // Detection voltages are stored as combo indexes. A combo with no selection has
            // SelectedIndex -1, which the byte cast turns into 255 in the default unchecked
            // context.
            _extendProperty.RedProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageB.SelectedIndex;
            _extendProperty.RedProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageB.SelectedIndex;
            _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;


            int redGain = 255;
            int greenGain = 255;
            int blueGain = 255;
            // The three gains come from the gain control as out values, which replace the 255
            // starting values.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

       
        /// <summary>
        /// The designer wires this to both CheckedChanged and Click, so a mouse click runs it
        /// twice. UpdateOrdinaryUI and the default-value button also run it whenever they change
        /// Checked.
        /// </summary>
        private void checkBox_OpenCurrentCheck_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment keeps the test button's Enabled state, the stored flag and
            // the box in agreement.
            this.crystalButton_OpenCircuitTest.Enabled = _extendProperty.EnableOpenCircuitProtection = this.checkBox_OpenCurrentCheck.Checked;
            // Sends register group 30 to hardware address 0x1B00, register 0x00F0. With the empty
            // tag, success shows no message, but a failure still shows the error box.
            SendRegDataToHW(0x1B0000F0, _extendProperty.GetOneRegGroupByte(30), "");
            SetBadPointEnToHW(this.checkBox_OpenCurrentCheck.Checked);
        }

        /// <summary>
        /// Same pattern for short protection: it sets EnableShortCircuitProtection and the short
        /// test button from the box, then sends the same group 30 to the same address.
        /// </summary>
        private void checkBox_OpenShortCircuitProtection_CheckedChanged(object sender, EventArgs e)
        {
            this.crystalButton_ShortCircuitTest.Enabled = _extendProperty.EnableShortCircuitProtection = this.checkBox_OpenShortCircuitProtection.Checked;
            SendRegDataToHW(0x1B0000F0, _extendProperty.GetOneRegGroupByte(30), "");
            SetBadPointEnToHW(this.checkBox_OpenShortCircuitProtection.Checked);
        }


        

        /// <summary>
        /// 更新普通模式后的UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Fills every ordinary-view control from the working object, returning early if any
            // channel property is missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationElectricR, _extendProperty.RedProperty.ShadowEliminationElectric);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationElectricG, _extendProperty.GreenProperty.ShadowEliminationElectric);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationElectricB, _extendProperty.BlueProperty.ShadowEliminationElectric);


            SetNumericUpDownControlValue(numericUpDown_BlankTimeR, _extendProperty.RedProperty.BlankTime);
            SetNumericUpDownControlValue(numericUpDown_BlankTimeG, _extendProperty.GreenProperty.BlankTime);
            SetNumericUpDownControlValue(numericUpDown_BlankTimeB, _extendProperty.BlueProperty.BlankTime);


            SetNumericUpDownControlValue(numericUpDown_GhostEliminationGearSettingR, _extendProperty.RedProperty.GhostEliminationGearSetting);
            SetNumericUpDownControlValue(numericUpDown_GhostEliminationGearSettingG, _extendProperty.GreenProperty.GhostEliminationGearSetting);
            SetNumericUpDownControlValue(numericUpDown_GhostEliminationGearSettingB, _extendProperty.BlueProperty.GhostEliminationGearSetting);


            this.checkBox_IsShadowingEnhancementR.Checked = this._extendProperty.RedProperty.IsShadowingEnhancement;
            this.checkBox_IsShadowingEnhancementG.Checked = this._extendProperty.GreenProperty.IsShadowingEnhancement;
            this.checkBox_IsShadowingEnhancementB.Checked = this._extendProperty.BlueProperty.IsShadowingEnhancement;


            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionOneR, _extendProperty.RedProperty.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionOneG, _extendProperty.GreenProperty.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionOneB, _extendProperty.BlueProperty.LowGrayCompsentionOne);

            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionTwoR, _extendProperty.RedProperty.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionTwoG, _extendProperty.GreenProperty.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionTwoB, _extendProperty.BlueProperty.LowGrayCompsentionTwo);

            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensation3R, _extendProperty.RedProperty.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensation3G, _extendProperty.GreenProperty.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensation3B, _extendProperty.BlueProperty.LowAshColorCastCompensation3);

            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeR, _extendProperty.RedProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeG, _extendProperty.GreenProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeB, _extendProperty.BlueProperty.LowgrayBrightCompensationTime);

            checkBox_LowgrayBrightCompensationTimeEnR.Checked = this._extendProperty.RedProperty.LowgrayBrightCompensationTimeEn;
            checkBox_LowgrayBrightCompensationTimeEnG.Checked = this._extendProperty.GreenProperty.LowgrayBrightCompensationTimeEn;
            checkBox_LowgrayBrightCompensationTimeEnB.Checked = this._extendProperty.BlueProperty.LowgrayBrightCompensationTimeEn;

            SetNumericUpDownControlValue(numericUpDown_LowGrayBrightComps1R, _extendProperty.RedProperty.LowGrayBrightComps1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayBrightComps1G, _extendProperty.GreenProperty.LowGrayBrightComps1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayBrightComps1B, _extendProperty.BlueProperty.LowGrayBrightComps1);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization1R, _extendProperty.RedProperty.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization1G, _extendProperty.GreenProperty.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization1B, _extendProperty.BlueProperty.CouplingOptimization1);

            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust2R, _extendProperty.RedProperty.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust2G, _extendProperty.GreenProperty.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust2B, _extendProperty.BlueProperty.EnableCouplingToAdjust2);

            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust3R, _extendProperty.RedProperty.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust3G, _extendProperty.GreenProperty.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust3B, _extendProperty.BlueProperty.EnableCouplingToAdjust3);

            this.checkBox_EnableCouplingToAdjust4R.Checked = this._extendProperty.RedProperty.EnableCouplingToAdjust4;
            this.checkBox_EnableCouplingToAdjust4G.Checked = this._extendProperty.GreenProperty.EnableCouplingToAdjust4;
            this.checkBox_EnableCouplingToAdjust4B.Checked = this._extendProperty.BlueProperty.EnableCouplingToAdjust4;

            this.checkBox_CouplingOptimization5R.Checked = this._extendProperty.RedProperty.CouplingOptimization5;
            this.checkBox_CouplingOptimization5G.Checked = this._extendProperty.GreenProperty.CouplingOptimization5;
            this.checkBox_CouplingOptimization5B.Checked = this._extendProperty.BlueProperty.CouplingOptimization5;

            SetNumericUpDownControlValue(numericUpDown_KneeVoltageR, _extendProperty.RedProperty.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageG, _extendProperty.GreenProperty.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageB, _extendProperty.BlueProperty.KneeVoltage);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationEnModelR, _extendProperty.RedProperty.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationEnModelG, _extendProperty.GreenProperty.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationEnModelB, _extendProperty.BlueProperty.CouplingOptimizationEnModel);

            // One shared control, matching the single stored value.
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization1, _extendProperty.GradualTransitionOptimization1);

            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization2R, _extendProperty.RedProperty.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization2G, _extendProperty.GreenProperty.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization2B, _extendProperty.BlueProperty.GradualTransitionOptimization2);

            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization3R, _extendProperty.RedProperty.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization3G, _extendProperty.GreenProperty.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization3B, _extendProperty.BlueProperty.GradualTransitionOptimization3);

            // Order matters here. Both radios sit in panel1, so checking one unchecks the other,
            // and if both flags are true the later NormalMode assignment wins on screen. Once the
            // switcher is attached, whichever button becomes checked here writes true back into
            // its flag.
            this.checkBox_LowPowerMode.Checked = this._extendProperty.LowPowerMode;
            this.checkBox_Normal.Checked = this._extendProperty.NormalMode;

            SetNumericUpDownControlValue(numericUpDown_MG, _extendProperty.MG);
            checkBox_MGEn.Checked = _extendProperty.MGEnable;
            // The PWM bit width, PAM bit width and BitBase controls are disabled in the designer
            // and only display these values.
            SetNumericUpDownControlValue(numericUpDown_PWMBitWidth, _extendProperty.PWMBitWidth);
            SetNumericUpDownControlValue(numericUpDown_PAMBitWidth, _extendProperty.PAMBitWidth);
            SetNumericUpDownControlValue(numericUpDown_BitBase, _extendProperty.BitBase);
            SetNumericUpDownControlValue(numericUpDown_MinPAM, _extendProperty.MinPAM);
            SetNumericUpDownControlValue(numericUpDown_MaxPAM, _extendProperty.MaxPAM);
            SetNumericUpDownControlValue(numericUpDown_BitShift, _extendProperty.BitShift);
            // SelectedIndex must be below the item counts set in InitialComboxItems (8 and 64);
            // otherwise the assignment throws ArgumentOutOfRangeException.
            comboBox_OpenDetectionVoltageR.SelectedIndex = _extendProperty.RedProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageG.SelectedIndex = _extendProperty.GreenProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageB.SelectedIndex = _extendProperty.BlueProperty.OpenDetectionVoltage;
            comboBox_ShortDetectionVoltageR.SelectedIndex = _extendProperty.RedProperty.ShortDetectionVoltage;
            comboBox_ShortDetectionVoltageG.SelectedIndex = _extendProperty.GreenProperty.ShortDetectionVoltage;
            comboBox_ShortDetectionVoltageB.SelectedIndex = _extendProperty.BlueProperty.ShortDetectionVoltage;
            // If this changes the box, checkBox_OpenCurrentCheck_CheckedChanged runs and sends
            // register group 30 to hardware, so refreshing the view can cause a write.
            checkBox_OpenCurrentCheck.Checked = _extendProperty.EnableOpenCircuitProtection;
            // The gains are set again after InitCurrentGain, so every refresh also updates the
            // gain control.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // The send button delegates entirely to SendRegData.
            SendRegData();
        }

        private void SendRegData()
        {
            // With no working object, nothing is saved or sent.
            if (null == _extendProperty)
            {
                return;
            }

            // Harvests the active view first, so the byte arrays built next reflect what is on
            // screen.
            SaveDataParam();

            // Three blocks are queued in a fixed order. The main group goes to hardware 0x1B00 at
            // register 0x0000, then a single 0xFF goes to 0x3800 at 0x3C00, then data2 starts at
            // 0x3800, register 0x3C01.
            byte[] regValue = this._extendProperty.GetSpecialGroupBytes();
            byte[] pageReset = new byte[1] { 0xff };
            byte[] data2 = this._extendProperty.Get0x38003C00Bytes();

            if (regValue != null)
            {
                // Only the first write carries a tag that sendAndOpenTestSuccess recognises, so
                // one success box appears. Any of the three writes can still show a failure box.
                SendRegDataToHW(0x1B000000, regValue, "SendExtendDataSuccessful");
                SendRegDataToHW(0x38003C00, pageReset, "SendExtendDataSuccessfulTo0x38003C00");
                SendRegDataToHW(0x38003C01, data2, "SendExtendDataSuccessfulBetween0x38003C01and0x38003C0F");

            }
        }

        /// <summary>
        /// 发送数据到硬件上
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The upper 16 bits select the hardware address and the lower 16 bits the register.
            // For example, 0x38003C01 gives hardware 0x3800, register 0x3C01, and 0x1B0000F0 gives
            // 0x1B00, 0x00F0.
            ushort hwAddress = (ushort)(dataAddr >> 16);
            ushort regAddress = (ushort)(dataAddr & 0xffff);
            // The tag travels with the request and comes back as e.Request.Tag in
            // CompleteRequestSendExtendData. That method is passed as the completion callback,
            // together with the data and its full length.
            PackageRequestWriteData request = new PackageRequestWriteData(
                        this.SelectedPortName,
                        0xFE,
                        0xFF,
                        1,
                        0xFF,
                        0xFFFF,
                        hwAddress,
                        regAddress,
                        0x00,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag,
                        false,
                        data,
                        data.Length,
                        null, CompleteRequestSendExtendData
                        );
            // Hands the request to ServerProxy; results arrive only through the callback, not
            // through a return value.
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Completion handler for every request made by SendRegDataToHW.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the else branch re-invokes this same method on the UI
            // thread with the same arguments, so message boxes are shown from the UI thread.
            if (!InvokeRequired)
            {
                string strMsg = String.Empty;
                // A request counts as successful only when the acknowledgement code is 0 and both
                // the communication and package results are ok.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    //发送扩展数据
                    sendAndOpenTestSuccess(e, strMsg);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMsg))
                    {
                        strMsg = "发送失败！";
                    }
                    // Failure shows the same message whatever the tag, so untagged writes also
                    // report errors.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // The delegate targets this same method, so the second pass takes the
                // InvokeRequired-false branch.
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(callback, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 发送和开路检测公共数据
        /// </summary>
        /// <param name="e"></param>
        /// <param name="msg"></param>
        public void sendAndOpenTestSuccess(CompletePackageRequestEventArgs e,string msg)
        {
            // The msg argument is replaced by the language lookup's out value before use. Only two
            // tags are recognised; any other tag, including the empty one, shows nothing.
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
                // After the open-test reset command succeeds, the open-protection box is enabled.
                this.checkBox_OpenCurrentCheck.Enabled = true;
            }
        }

        /// <summary>
        /// 完成数据通讯请求后的处理逻辑
        /// </summary>
        /// <param name="sender">发送请求的SerialPortDataCommunication实例</param>
        /// <param name="e">请求完成事件参数</param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Overrides the base completion handler, using the same success test and thread
            // marshaling as CompleteRequestSendExtendData. Success is dispatched to
            // sendResAndOpenTestSuccess instead.
            if (!InvokeRequired)
            {
                string strMsg = String.Empty;
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                   
                    sendResAndOpenTestSuccess(e, strMsg);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMsg))
                    {
                        strMsg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(callback, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 发送寄存器和开路检测公共数据
        /// </summary>
        /// <param name="e"></param>
        /// <param name="msg"></param>
        public void sendResAndOpenTestSuccess(CompletePackageRequestEventArgs e, string msg)
        {
            // Recognises three tags and shows a success message for each; other tags show nothing.
            if (e.Request.Tag == "SendRegistorDataToHW")
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msg))
                {
                    msg = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
              
            }
            else if (e.Request.Tag == "SendDataReset")
            {
                if (!CustomTransform.GetLanguageString("SendDtatReset", LanguageTable, out msg))
                {
                    msg = "重置成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else if (e.Request.Tag == "SendRemoveBadPointsCommand")
            {
                if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg))
                {
                    msg = "去除坏点成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        /// <summary>
        /// 返回默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {

            // Asks for confirmation first; any answer other than OK leaves everything unchanged.
            string strTip = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult rese = CustomMessageBox.ShowCustomMessageBox(ParentForm, strTip,
                            "",
                            MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (rese == DialogResult.OK)
            {
                // Defaults are loaded into the working object only. The scan parameters are then
                // taken again from the board property, so the defaults do not replace them.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanPropParams();
                
                // The visible panel decides which view is refreshed, and IsAdvancedMode is set to
                // match it.
                if (panel_Expert.Visible == true)//如果当前是专家模式，则以专家模式更新界面。
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvanceUI();
                   
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
                // The chained assignment runs right to left. It first unchecks the box, which runs
                // checkBox_OpenCurrentCheck_CheckedChanged and sends group 30 if the box was
                // checked, then clears the flag and disables the test button.
                crystalButton_OpenCircuitTest.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked = false;
                // Sends register group 31 to hardware 0x1B00, register 0x00F8, with no tag. The
                // rest of the defaults reach hardware only when Send is pressed.
                SendRegDataToHW(0x1B0000F8, _extendProperty.GetOneRegGroupByte(31), "");
            }
        }

        /// <summary>
        /// Overrides the base method. It harvests the view named by IsAdvancedMode into the working
        /// object, then reattaches that object to the board property.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode == false)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            //都需要将公共数据设为当前界面的数据。
            _extendProperty.MaxPAM = (byte)this.numericUpDown_MaxPAM.Value;
            _extendProperty.MinPAM = (byte)this.numericUpDown_MinPAM.Value;
            _extendProperty.BitShift = (byte)this.numericUpDown_BitShift.Value;
            // MinPAM, MaxPAM and BitShift are read from the panel3 controls in either mode. The
            // scan parameters are then refreshed from the board property.
            ResetScanPropParams();
            
            // From this line on, the board property holds the working object itself rather than a
            // separate object.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTBSCommonRGBVExtendProperty);
        }

        /// <summary>
        /// Copies scan type, gray depth and subfield count from the board property into the working
        /// object, which requires StandardLedModuleProp to be set. ScanType is an enum cast through
        /// int to byte, and SubFields is also cast to byte.
        /// </summary>
        private void ResetScanPropParams()
        {
            //需要设置最后设置时间，扫描方式，灰度等级，子场（占空比）
            _extendProperty.ScanType = (byte)(int)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
            _extendProperty.Subfield = (byte)_scanBoardProperty.SubFields;
        }

        
        /// <summary>
        /// 判断输入的数据是否正确。
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Validates one edited cell by parsing its text as base 16 into an int.
            int row = e.RowIndex;
            int column = e.ColumnIndex;
            int iValue;

            string msg;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out msg))
            {
                msg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // For example, "1a" passes and stays as typed until the grid is next redrawn.
                // "10000" parses to 65536 and is reset, and "FFFFFFFF" parses to -1 and is reset.
                // "1G" or an empty cell throws, and the bare catch resets it.
                iValue = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[column].Value.ToString(), 16);
                if (iValue < 0 || iValue > 0xFFFF)
                {
                    // Resetting to "0000" keeps the cell parseable by GetDataFromAdvance.
                    dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg , "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg , "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        //根据移行模式和低功耗模式选择，分别为其赋值
        private void NormalModeLowPowerModeSwitcher(object sender, EventArgs e)
        {
            // Handles both radios. The button being unchecked also raises CheckedChanged and is
            // ignored by the Checked test below.
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }

            if (rb.Checked == false)
            {
                return;
            }
            // The branch is chosen by control Name, so renaming checkBox_LowPowerMode in the
            // designer would send every event to the else branch. Only the newly checked button's
            // flag is set true; the other flag is not cleared here.
            if (rb.Name == "checkBox_LowPowerMode")
            {
                _extendProperty.LowPowerMode = rb.Checked;
            }
            else
            {
                _extendProperty.NormalMode = rb.Checked;
            }
        }


        /// <summary>
        /// Handles the open-circuit test button. It copies the test grade and open-detection
        /// voltages into the working object, builds three register blocks from it and sends them in
        /// order.
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            
            _extendProperty.TestGrade = (ushort)this.numericUpDown_TestGrade.Value;
            //开路检测
            _extendProperty.RedProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageB.SelectedIndex;

            //开路检测
            byte[] res = _extendProperty.Get0x1eRegValue();

            //邦S板去坏点
            byte[] value = this._extendProperty.Get0x1dRegValueOpenCur();
            byte[] value2 = this._extendProperty.Get0x0fRegValue();
            // value goes to hardware 0x1B00, register 0x00E8, and value2 to 0x1B00, register
            // 0x0078. res then goes to 0x01B000F0, which splits into hardware 0x01B0, register
            // 0x00F0.
            SendRegDataToHW(0x1B0000E8, value, "");
            SendRegDataToHW(0x1B000078, value2, "");
            // Tagged so that its successful completion shows the open-test message and re-enables
            // the open-protection box.
            SendRegDataToHW(0x01B000F0, res, "RemovePointResetCmd");
            // Sleeps one second on the UI thread before queuing the last command, and the control
            // does not respond during that time.
            Thread.Sleep(1000);
            // Sends the single byte 0x02 to hardware 0x0100, register 0x009E.
            // sendAndOpenTestSuccess has no branch for this tag, so success shows no message,
            // while failure still shows the error box.
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "SendRemoveBadPointsCommand");

        }


        /// <summary>
        /// Handles the short-circuit test button. EnableShortCircuitProtection is cleared while the
        /// blocks are built from the working object, and is set true after the pause whatever the
        /// state of the short-protection box.
        /// </summary>
        private void crystalButton_ShortCircuitTest_Click(object sender, EventArgs e)
        {
            _extendProperty.EnableShortCircuitProtection = false;
            _extendProperty.TestGrade = (ushort)this.numericUpDown_TestGrade.Value;
            //短路检测
            _extendProperty.RedProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageB.SelectedIndex;

            byte[] res = _extendProperty.Get0x1eRegValue();
            // Uses the same three-block sequence and addresses as the open test, with the
            // short-circuit variant of the 0x1d block. All three writes are untagged, so only
            // failures show a message.
            byte[] value = this._extendProperty.Get0x1dRegValueShortCur();
            byte[] value2 = this._extendProperty.Get0x0fRegValue();
            SendRegDataToHW(0x1B0000E8, value, "");
            SendRegDataToHW(0x1B000078, value2, "");
            SendRegDataToHW(0x01B000F0, res, "");
            // A one-second pause on the UI thread, as in the open test, before the protection flag
            // is set again.
            Thread.Sleep(1000);
            _extendProperty.EnableShortCircuitProtection = true;

        }
        #endregion
        #endregion
    }
}
