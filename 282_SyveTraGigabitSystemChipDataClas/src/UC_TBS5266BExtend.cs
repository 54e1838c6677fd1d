/*
 * Edits the TBS5266B chip parameters for red, green and blue in two views: a normal panel of
 * per-colour controls and an expert grid of 47 hexadecimal registers. Both views read and write
 * one working copy, _extendProperty, which the ScanBdProp setter must supply before Load runs.
 * Toggling the mode reads the view being left back into that copy before the other view is redrawn
 * from it. The Send, default-value and test actions turn the copy into byte groups and write them
 * to hardware addresses through ServerProxy. Completion callbacks show messages on the UI thread,
 * chosen by each request's tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UiControlAdjustmentUtils;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5266B芯片参数设置页面
    /// </summary>
    public partial class UC_TBS5266BExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings, taken from the board property given to the ScanBdProp
        /// setter. Load, UpdateMode and every send path dereference it without a null check, except
        /// UpdateMode and SendRegData. The setter must therefore have received a
        /// ChipTBS5266BRGBVExtendProperty before the control loads.
        /// </summary>
        private ChipTBS5266BRGBVExtendProperty _extendProperty;

        /// <summary>
        /// Starts as an empty instance and is replaced by whatever the ScanBdProp setter receives.
        /// ResetScanPropParams reads scan type, gray depth and subfield count from it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Set only by the mode button, so UpdateMode reads the outgoing view back into
        /// _extendProperty. The load-time UpdateMode call leaves it false, so the freshly filled
        /// controls are not read back.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// Raised while UpdateMode changes the button text, so the TextChanged handler does not
        /// rewrite it, and while loading shows the normal view, so the open-circuit checkbox
        /// handler sends nothing then.
        /// </summary>
        private bool _isInitUI;

        /// <summary>
        /// 列头
        /// </summary>
        private String[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        //低功耗模式文本
        private String[] _strLowPowerMode = { "正常模式", "低功耗模式", "睡眠模式" };

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_TBS5266BExtend()
        {
            InitializeComponent();
            // The chip type is set after the designer controls exist, so it describes this page
            // once construction finishes.
            ChipType = ChipTBS5266BInfo.ConstChipType;
        }

        /// <summary>
        /// 屏相关属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Copies the working values into the chip property held by the board property on every
            // read. Values that exist only in the controls are not included until SaveDataParam or
            // a mode switch has read them into _extendProperty.
            get 
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipTBS5266BRGBVExtendProperty);
                return _scanBoardProperty; 
            }

            set 
            {
                // Only a TBS5266B extension property replaces the working copy. For any other chip
                // property the previous _extendProperty stays in place, while the board property
                // itself is still replaced below.
                if (value.ChipPropey is ChipTBS5266BRGBVExtendProperty)
                {
                    ChipTBS5266BRGBVExtendProperty thisExtendPro = value.ChipPropey as ChipTBS5266BRGBVExtendProperty;
                    // The working copy is the result of Clone, not the caller's instance. Edits
                    // reach the caller's object only through CopyTo in the getter and in
                    // SaveDataParam.
                    _extendProperty = (ChipTBS5266BRGBVExtendProperty)thisExtendPro.Clone();
                }
               _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// load函数
        /// </summary>
        private void UC_TBS5266BExtend_Load(object sender, EventArgs e)
        {
            //国际化
            Translate();
            // Translate runs first because this step and InitRegistorList put the translated
            // strings into combo items and column headers.
            InitialComboxItems();
            // Creates the 47 grid rows, which UpdateAdvanceUI and GetDataFromAdvance index
            // directly. It must run before them.
            InitRegistorList();
            InitCurrentGain();
            UpdateAdvanceUI();
            // Raised so that setting checkBox_OpenCurrentCheck.Checked while filling the controls
            // does not run its handler, which would write to the hardware.
            _isInitUI = true;
            UpdateOrdinaryUI();
            _isInitUI = false;
            // Shows the view saved in IsAdvancedMode. _isClick is still false here, so neither
            // view is read back.
            UpdateMode(_extendProperty.IsAdvancedMode);
            // Stacks the expert panel on the normal panel, so only one view occupies the space at
            // a time.
            panel_Expert.Location = panel_Normal.Location;
            // Narrows the control from its designer width of 1313 to 666, which leaves room for
            // just one panel.
            Size = new Size(666, Size.Height);
        }

        /// <summary>
        /// 国际化
        /// </summary>
        private void Translate()
        {
            // Without a language table the built-in Chinese texts stay. Each lookup passes the
            // current text as its fallback.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                //低功耗模式国际化
                _strLowPowerMode[0] = GetLangControlText(LanguageTable, "NormalMode", _strLowPowerMode[0]);
                _strLowPowerMode[1] = GetLangControlText(LanguageTable, "LowPowerMode", _strLowPowerMode[1]);
                _strLowPowerMode[2] = GetLangControlText(LanguageTable, "SleepMode", _strLowPowerMode[2]);

            }
        }

        /// <summary>
        /// 下拉选项初始化（检测电压值）
        /// </summary>
        private void InitialComboxItems()
        {
            // Replaces the designer's placeholder items with plain indices. The selected index is
            // the stored value, so item text and stored number match: a stored
            // OpenDetectionVoltage of 5 selects "5".
            comboBox_OpenDetectionVoltageR.Items.Clear();
            comboBox_OpenDetectionVoltageG.Items.Clear();
            comboBox_OpenDetectionVoltageB.Items.Clear();

            // Open-circuit voltages use 8 items (0–7). A stored value of 8 or more would make the
            // SelectedIndex assignment in UpdateOrdinaryUI throw ArgumentOutOfRangeException.
            for (int i = 0; i < 8; i++)
            {
                comboBox_OpenDetectionVoltageR.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageG.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageB.Items.Add(i.ToString());
            }

            comboBox_ShortDetectionVoltageR.Items.Clear();
            comboBox_ShortDetectionVoltageG.Items.Clear();
	        comboBox_ShortDetectionVoltageB.Items.Clear();

            // Short-circuit voltages use 64 items (0–63). The same SelectedIndex range rule
            // applies.
            for (int i = 0; i < 64; i++)
            {
                comboBox_ShortDetectionVoltageR.Items.Add(i.ToString());
                comboBox_ShortDetectionVoltageG.Items.Add(i.ToString());
                comboBox_ShortDetectionVoltageB.Items.Add(i.ToString());
            }

            //低功耗模式
            comboBox_LowPowerMode.Items.Clear();
            // Item order sets the stored LowPowerMode: 0 is normal mode, 1 is low-power mode and 2
            // is sleep mode.
            comboBox_LowPowerMode.Items.Add(_strLowPowerMode[0]);
            comboBox_LowPowerMode.Items.Add(_strLowPowerMode[1]);
            comboBox_LowPowerMode.Items.Add(_strLowPowerMode[2]);

            // Runs after the translated items are added, so the helper sizes the dropdown list for
            // the texts actually shown.
            AutoAdjustingComboxLengthUtils.AdjustComboBoxDropDownListWidth(comboBox_LowPowerMode);

        }

        /// <summary>
        /// 电流增益设置初始化
        /// </summary>
        private void InitCurrentGain()
        {
            // The gain step info is assigned before the three gains are pushed into the child
            // control.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 寄存器列表初始化
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width over four columns. With the designer size of 649 and row
            // headers of 51, this gives (649 - 51) / 4 - 5 = 144 pixels per column.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();

            //寄存器编号
            DataGridViewTextBoxColumn RegistorIndex = new DataGridViewTextBoxColumn();
            RegistorIndex.Name = "RegistorIndex";
            RegistorIndex.HeaderText = _strRegistor[0];
            RegistorIndex.DataPropertyName = "RegistorIndex";
            RegistorIndex.ReadOnly = true;
            RegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(RegistorIndex);

            //红芯片寄存器
            RegistorIndex = new DataGridViewTextBoxColumn();
            RegistorIndex.Name = "RedChipRegistor";
            RegistorIndex.HeaderText = _strRegistor[1];
            RegistorIndex.DataPropertyName = "RedChipRegistor";
            RegistorIndex.ReadOnly = true;
            RegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(RegistorIndex);

            //绿芯片寄存器
            RegistorIndex = new DataGridViewTextBoxColumn();
            RegistorIndex.Name = "GreenChipRegistor";
            RegistorIndex.HeaderText = _strRegistor[2];
            RegistorIndex.DataPropertyName = "GreenChipRegistor";
            RegistorIndex.ReadOnly = true;
            RegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(RegistorIndex);

            //蓝芯片寄存器
            RegistorIndex = new DataGridViewTextBoxColumn();
            RegistorIndex.Name = "BlueChipRegistor";
            RegistorIndex.HeaderText = _strRegistor[3];
            RegistorIndex.DataPropertyName = "BlueChipRegistor";
            RegistorIndex.ReadOnly = true;
            RegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegistorIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(RegistorIndex);

            // Clears existing rows so a repeated call does not append a second set of 47.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // One row per register; each colour's RegValue must hold at least 47 entries. The
            // first cell shows a 1-based number, so index 15 appears as row "16".
            for (int i = 0; i < 47; i++)
            {
                DataGridViewRow Row = new DataGridViewRow();
                Row.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(Row);

                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                // Shows each register as four uppercase hex digits, for example 6145 as "1801".
                // GetDataFromAdvance parses this format back.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                // Only the three colour cells are meant for editing. CellEndEdit validates each
                // entry.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 点击切换选项卡
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Flags a user switch, so UpdateMode saves the visible view before showing the other
            // one. The mode then flips relative to the stored IsAdvancedMode.
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // While UpdateMode is setting the text, this handler does nothing. Otherwise it resets
            // the text from the visible panel.
            if (!_isInitUI)
            {
                string value;
                // The button names the view a click would switch to: "普通模式" while the expert grid
                // is shown, and "高级模式" otherwise.
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out value))
                    {
                        value = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out value))
                    {
                        value = "高级模式";
                    }
                }
                crystalButton_Advance.Text = value;
            }
        }

        /// <summary>
        /// 更新UI显示
        /// </summary>
        /// <param name="enable"></param>
        private void UpdateMode(bool enable)
        {
            // Returns without changing anything if the property objects have not been supplied
            // yet.
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // Suppresses the button's TextChanged handler and the open-circuit checkbox handler
            // while controls are refreshed.
            _isInitUI = true;
            String strValue = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strValue))
                {
                    strValue = "普通模式";
                }
                crystalButton_Advance.Text = strValue;
                if (_isClick)
                {
                    // Moves the normal-view values into _extendProperty before the grid is redrawn
                    // from RegValue.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strValue))
                {
                    strValue = "高级模式";
                }
                crystalButton_Advance.Text = strValue;
                if (_isClick)
                {
                    // Parses the grid into RegValue before the normal controls are refreshed from
                    // the per-field properties.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // Records the shown view. SaveDataParam uses it to decide which view to read.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 获取高级模式下的界面数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            // Loops over RowCount, which is 47 after InitRegistorList, and parses each colour cell
            // as base-16 text into UInt16. Non-hex text or a value above FFFF makes Convert throw.
            // CellEndEdit normally resets such cells to "0000" first.
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow Row = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(Row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(Row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(Row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新高级模式UI显示
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Rewrites only the three value columns of the existing rows. The register-number
            // column and the row set are left as InitRegistorList built them.
            for (int i = 0; i < 47; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 获取普通模式界面数据功能
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Returns silently when the working copy or any colour part is missing, so nothing is
            // read.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Decimal values are cast to byte. Every control read here has a Maximum of 255 or
            // less, so the casts stay in range.
            _extendProperty.RedProperty.ShadowEliminationElectric = (byte)this.numericUpDown_ShadowEliminationElectricR.Value;
            _extendProperty.GreenProperty.ShadowEliminationElectric = (byte)this.numericUpDown_ShadowEliminationElectricG.Value;
            _extendProperty.BlueProperty.ShadowEliminationElectric = (byte)this.numericUpDown_ShadowEliminationElectricB.Value;

            _extendProperty.RedProperty.BlankTime = (byte)this.numericUpDown_BlankTimeR.Value;
            _extendProperty.GreenProperty.BlankTime = (byte)this.numericUpDown_BlankTimeG.Value;
            _extendProperty.BlueProperty.BlankTime = (byte)this.numericUpDown_BlankTimeB.Value;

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

            // This setting is shared by all three colours, unlike the per-colour settings around
            // it.
            _extendProperty.GradualTransitionOptimization1=(byte)this.numericUpDown_GradualTransitionOptimization1.Value;
            _extendProperty.RedProperty.GradualTransitionOptimization2 = (byte)this.numericUpDown_GradualTransitionOptimization2R.Value;
            _extendProperty.GreenProperty.GradualTransitionOptimization2 = (byte)this.numericUpDown_GradualTransitionOptimization2G.Value;
            _extendProperty.BlueProperty.GradualTransitionOptimization2 = (byte)this.numericUpDown_GradualTransitionOptimization2B.Value;

            _extendProperty.RedProperty.GradualTransitionOptimization3 = (byte)this.numericUpDown_GradualTransitionOptimization3R.Value;
            _extendProperty.GreenProperty.GradualTransitionOptimization3 = (byte)this.numericUpDown_GradualTransitionOptimization3G.Value;
            _extendProperty.BlueProperty.GradualTransitionOptimization3 = (byte)this.numericUpDown_GradualTransitionOptimization3B.Value;

            //低功耗模式，保存数据
            _extendProperty.LowPowerMode = (byte)comboBox_LowPowerMode.SelectedIndex;

            _extendProperty.TestGrade = (ushort)this.numericUpDown_TestGrade.Value;
            _extendProperty.Get0x0fRegValue();

            _extendProperty.MG = (byte)this.numericUpDown_MG.Value;
            _extendProperty.MGEnable = this.checkBox_MGEn.Checked;

            // BitBase is always stored as 4. The BitBase control (range 2–6) is disabled in the
            // designer and is only displayed.
            _extendProperty.BitBase = 4;
            _extendProperty.MinPAM = (byte)this.numericUpDown_MinPAM.Value;
            _extendProperty.MaxPAM = (byte)this.numericUpDown_MaxPAM.Value;
            _extendProperty.BitShift = (byte)this.numericUpDown_BitShift.Value;

            // The stored value is the item index. For example, selecting "3" stores 3.
            _extendProperty.RedProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageB.SelectedIndex;

            _extendProperty.RedProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageB.SelectedIndex;

            _extendProperty.EnableOpenCircuitProtection = this.checkBox_OpenCurrentCheck.Checked;

            int RedGain, GreenGain, BlueGain;
            // The three gains come from the child control through out parameters and are stored as
            // ints.
            this.uC_ChipCurrentGain1.GetCurrentGain(out RedGain, out GreenGain, out BlueGain);
            _extendProperty.RedGain = RedGain;
            _extendProperty.GreenGain = GreenGain;
            _extendProperty.BlueGain = BlueGain;
        }

        /// <summary>
        /// 更新普通模式UI显示
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Returns without refreshing when the working copy or a colour part is missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationElectricR, _extendProperty.RedProperty.ShadowEliminationElectric);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationElectricG, _extendProperty.GreenProperty.ShadowEliminationElectric);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationElectricB, _extendProperty.BlueProperty.ShadowEliminationElectric);

            SetNumericUpDownControlValue(this.numericUpDown_BlankTimeR, _extendProperty.RedProperty.BlankTime);
            SetNumericUpDownControlValue(this.numericUpDown_BlankTimeG, _extendProperty.GreenProperty.BlankTime);
            SetNumericUpDownControlValue(this.numericUpDown_BlankTimeB, _extendProperty.BlueProperty.BlankTime);

            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionOneR, _extendProperty.RedProperty.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionOneG, _extendProperty.GreenProperty.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionOneB, _extendProperty.BlueProperty.LowGrayCompsentionOne);

            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionTwoR, _extendProperty.RedProperty.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionTwoG, _extendProperty.GreenProperty.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionTwoB, _extendProperty.BlueProperty.LowGrayCompsentionTwo);

            SetNumericUpDownControlValue(this.numericUpDown_LowAshColorCastCompensation3R, _extendProperty.RedProperty.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshColorCastCompensation3G, _extendProperty.GreenProperty.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshColorCastCompensation3B, _extendProperty.BlueProperty.LowAshColorCastCompensation3);

            SetNumericUpDownControlValue(this.numericUpDown_LowgrayBrightCompensationTimeR, _extendProperty.RedProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_LowgrayBrightCompensationTimeG, _extendProperty.GreenProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_LowgrayBrightCompensationTimeB, _extendProperty.BlueProperty.LowgrayBrightCompensationTime);

            // Check boxes take the booleans directly. Every numeric value goes through the
            // base-class helper.
            this.checkBox_LowgrayBrightCompensationTimeEnR.Checked = _extendProperty.RedProperty.LowgrayBrightCompensationTimeEn;
            this.checkBox_LowgrayBrightCompensationTimeEnG.Checked = _extendProperty.GreenProperty.LowgrayBrightCompensationTimeEn;
            this.checkBox_LowgrayBrightCompensationTimeEnB.Checked = _extendProperty.BlueProperty.LowgrayBrightCompensationTimeEn;

            SetNumericUpDownControlValue(this.numericUpDown_LowGrayBrightComps1R, _extendProperty.RedProperty.LowGrayBrightComps1);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayBrightComps1G, _extendProperty.GreenProperty.LowGrayBrightComps1);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayBrightComps1B, _extendProperty.BlueProperty.LowGrayBrightComps1);

            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimization1R, _extendProperty.RedProperty.CouplingOptimization1);
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimization1G, _extendProperty.GreenProperty.CouplingOptimization1);
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimization1B, _extendProperty.BlueProperty.CouplingOptimization1);

            SetNumericUpDownControlValue(this.numericUpDown_EnableCouplingToAdjust2R, _extendProperty.RedProperty.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(this.numericUpDown_EnableCouplingToAdjust2G, _extendProperty.GreenProperty.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(this.numericUpDown_EnableCouplingToAdjust2B, _extendProperty.BlueProperty.EnableCouplingToAdjust2);

            SetNumericUpDownControlValue(this.numericUpDown_EnableCouplingToAdjust3R, _extendProperty.RedProperty.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(this.numericUpDown_EnableCouplingToAdjust3G, _extendProperty.GreenProperty.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(this.numericUpDown_EnableCouplingToAdjust3B, _extendProperty.BlueProperty.EnableCouplingToAdjust3);

            this.checkBox_EnableCouplingToAdjust4R.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust4;
            this.checkBox_EnableCouplingToAdjust4G.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust4;
            this.checkBox_EnableCouplingToAdjust4B.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust4;

            this.checkBox_CouplingOptimization5R.Checked = _extendProperty.RedProperty.CouplingOptimization5;
            this.checkBox_CouplingOptimization5G.Checked = _extendProperty.GreenProperty.CouplingOptimization5;
            this.checkBox_CouplingOptimization5B.Checked = _extendProperty.BlueProperty.CouplingOptimization5;

            SetNumericUpDownControlValue(this.numericUpDown_KneeVoltageR, _extendProperty.RedProperty.KneeVoltage);
            SetNumericUpDownControlValue(this.numericUpDown_KneeVoltageG, _extendProperty.GreenProperty.KneeVoltage);
            SetNumericUpDownControlValue(this.numericUpDown_KneeVoltageB, _extendProperty.BlueProperty.KneeVoltage);

            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationEnModelR, _extendProperty.RedProperty.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationEnModelG, _extendProperty.GreenProperty.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationEnModelB, _extendProperty.BlueProperty.CouplingOptimizationEnModel);

            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization1, _extendProperty.GradualTransitionOptimization1);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization2R, _extendProperty.RedProperty.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization2G, _extendProperty.GreenProperty.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization2B, _extendProperty.BlueProperty.GradualTransitionOptimization2);

            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization3R, _extendProperty.RedProperty.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization3G, _extendProperty.GreenProperty.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(this.numericUpDown_GradualTransitionOptimization3B, _extendProperty.BlueProperty.GradualTransitionOptimization3);

            //低功耗模式
            comboBox_LowPowerMode.SelectedIndex = _extendProperty.LowPowerMode;

            SetNumericUpDownControlValue(this.numericUpDown_MG, _extendProperty.MG);
            this.checkBox_MGEn.Checked = _extendProperty.MGEnable;

            // PWM and PAM bit widths and BitBase are shown in disabled controls, and
            // GetDataFromOrdinary does not read them back.
            SetNumericUpDownControlValue(this.numericUpDown_PWMBitWidth, _extendProperty.PWMBitWidth);
            SetNumericUpDownControlValue(this.numericUpDown_PAMBitWidth, _extendProperty.PAMBitWidth);
            SetNumericUpDownControlValue(this.numericUpDown_BitBase, _extendProperty.BitBase);
            SetNumericUpDownControlValue(this.numericUpDown_MinPAM, _extendProperty.MinPAM);
            SetNumericUpDownControlValue(this.numericUpDown_MaxPAM, _extendProperty.MaxPAM);
            SetNumericUpDownControlValue(this.numericUpDown_BitShift, _extendProperty.BitShift);

            // Derives TestGrade from the red register at index 15 (grid row "16"). 0xC008 gives 0,
            // 0x6004 gives 1, 0x3002 gives 2, 0x1801 gives 3, and 0xFFFF gives 4. The first four
            // patterns each shift the previous one right by one bit. Any other value leaves
            // TestGrade as stored.
            switch (_extendProperty.RedProperty.RegValue[15])
            {
                case 0xC008: _extendProperty.TestGrade = 0x0000; break;
                case 0x6004: _extendProperty.TestGrade = 0x0001; break;
                case 0x3002: _extendProperty.TestGrade = 0x0002; break;
                case 0x1801: _extendProperty.TestGrade = 0x0003; break;
                case 0xFFFF: _extendProperty.TestGrade = 0x0004; break;
                default: break;
            }
            // TestGrade must lie in the control's range of 0–4, or setting Value throws
            // ArgumentOutOfRangeException.
            numericUpDown_TestGrade.Value = _extendProperty.TestGrade;
            this.comboBox_OpenDetectionVoltageR.SelectedIndex = _extendProperty.RedProperty.OpenDetectionVoltage;
            this.comboBox_OpenDetectionVoltageG.SelectedIndex = _extendProperty.GreenProperty.OpenDetectionVoltage;
            this.comboBox_OpenDetectionVoltageB.SelectedIndex = _extendProperty.BlueProperty.OpenDetectionVoltage;

            this.comboBox_ShortDetectionVoltageR.SelectedIndex = _extendProperty.RedProperty.ShortDetectionVoltage;
            this.comboBox_ShortDetectionVoltageG.SelectedIndex = _extendProperty.GreenProperty.ShortDetectionVoltage;
            this.comboBox_ShortDetectionVoltageB.SelectedIndex = _extendProperty.BlueProperty.ShortDetectionVoltage;

            // This assignment can raise the checkbox handler. Load and UpdateMode raise _isInitUI
            // around it, so the handler returns without sending.
            this.checkBox_OpenCurrentCheck.Checked = _extendProperty.EnableOpenCircuitProtection;

            // The open-circuit test button is usable only while protection is checked.
            this.crystalButton_OpenCircuitTest.Enabled = this.checkBox_OpenCurrentCheck.Checked;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 发送各项参数
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 向硬件发送寄存器参数
        /// </summary>
        private void SendRegData()
        {
            // Nothing is sent when no working copy exists.
            if (_extendProperty == null)
            {
                return;
            }
            // Saves the shown view into _extendProperty first, so the bytes built below reflect
            // what the user sees.
            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            byte[] data2 = new byte[] { 0xFF };
            byte[] data3 = _extendProperty.Get0x38003C00Bytes();
            // Only the first byte group is null-checked. The three writes are queued back to back,
            // without waiting for each completion.
            if (data != null)
            {
                SendRegDataToHW(0x1AFF0000, data, "SendExtendDataSuccessful");
                SendRegDataToHW(0x38003C00, data2, "SendExtendDataSuccessfulTo0x38003C00");//向38003C00寄存器发送ff，写入用户区
                SendRegDataToHW(0x38003C01, data3, "SendExtendDataSuccessfulBetween0x38003C01and0x38003C0F");//发送0x38003C01到0x38003C0F之间的数据

            }
        }

        /// <summary>
        /// 向硬件发送寄存器参数
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        private void SendRegDataToHW(UInt32 dataAddr, byte[] data, string strTag)
        {
            uint dataAddress = dataAddr;
            // Splits the 32-bit address into two 16-bit halves. For example, 0x38003C01 gives
            // AddrH 0x3800 and AddrL 0x3C01.
            UInt16 AddrH = (UInt16)(dataAddress >> 16);
            UInt16 AddrL = (UInt16)dataAddress;

            // The tag travels with the request, and CompleteRequestSendExtendData matches it to
            // pick a success message. An empty tag means success is silent.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                0xFE,
                0xFF,
                1,
                0xFF,
                0xFFFF,
                AddrH,
                AddrL,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag,
                false, data, data.Length, null, this.CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送回调函数（向硬件发送）
        /// </summary>
        /// <param name="sender">事件发送者对象</param>
        /// <param name="e">事件参数对象</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            string result;
            // Completion can arrive off the UI thread. In that case, the method re-invokes itself
            // on the UI thread through Invoke before touching dialogs or controls.
            if (!InvokeRequired)
            {
                result = string.Empty;
                // Success needs all three results: acknowledge code 0, communication success and
                // package result ok. Each failed request shows its own error box, so one send can
                // produce several.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success &&
                        e.Request.PackResult == PackageResults.ok)
                {
                    sendAndOpenTestSuccess(e,result);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out result))
                    {
                        result = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, result, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                base.Invoke(d, new object[] { sender, e });
            }
        }

        public void sendAndOpenTestSuccess(CompletePackageRequestEventArgs e,string msg)
        {
            // Only the first write of SendRegData carries this tag, so a send shows one success
            // box, not three. The msg argument is always overwritten before use.
            if (e.Request.Tag == "SendExtendDataSuccessful")
            { 
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msg))
                {
                    msg = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else if (e.Request.Tag == "RemovePointResetCmd")
            {
                if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg))
                {
                    msg = "开路检测执行成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                this.checkBox_OpenCurrentCheck.Enabled = true;
            }
        }

            #region ----- 回调函数 -----
        /// <summary>
        /// 回调函数（向硬件发送）(view抽象函数)
        /// </summary>
        /// <param name="sender">事件发送者对象</param>
        /// <param name="e">事件参数对象</param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Base-class completion handler. It uses the same thread marshalling and the same
            // three-part success test as CompleteRequestSendExtendData, but it recognises a
            // different set of tags.
            string result;
            if (!InvokeRequired)
            {
                result = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success &&
                        e.Request.PackResult == PackageResults.ok)
                {
                    sendResAndOpenTestSuccess(e, result);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out result))
                    {
                        result = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, result, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                base.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Maps the register-send, reset and bad-point tags to their success messages. Any other
        /// tag shows nothing.
        /// </summary>
        public void sendResAndOpenTestSuccess(CompletePackageRequestEventArgs e, string msg)
        {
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
        #endregion

        /// <summary>
        /// 默认设置
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string info = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            // Nothing changes unless the user confirms with OK.
            DialogResult dlr = CustomMessageBox.ShowCustomMessageBox(ParentForm, info,
                    "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dlr == DialogResult.OK)
            {
                // Restores the default registers, then refreshes the scan-dependent fields, before
                // either view is redrawn.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanPropParams();
                // Redraws only the visible view and records it as the mode, so SaveDataParam later
                // reads the same view.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvanceUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
                // Assigns right to left. The checkbox is cleared first, and if it was checked its
                // handler runs. The property and the test button's Enabled then become false.
                this.crystalButton_OpenCircuitTest.Enabled = _extendProperty.EnableOpenCircuitProtection = this.checkBox_OpenCurrentCheck.Checked = false;
                // Register group 31 goes to 0x1AFF00F8 with an empty tag, so its success is silent
                // and only a failure shows a message.
                byte[] data = _extendProperty.GetOneRegGroupByte(31);
                SendRegDataToHW(0x1AFF00F8, data, "");
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads whichever view is active into _extendProperty.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            // These three are read from the normal-view controls even in expert mode. There they
            // overwrite what the grid parsing produced.
            _extendProperty.MaxPAM = (byte)this.numericUpDown_MaxPAM.Value;
            _extendProperty.MinPAM = (byte)this.numericUpDown_MinPAM.Value;
            _extendProperty.BitShift = (byte)this.numericUpDown_BitShift.Value;
            ResetScanPropParams();
            //只将芯片的相关属性设置到ScanBdProp中返回给调用方根据需求使用
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTBS5266BRGBVExtendProperty);
        }

        /// <summary>
        /// 更改屏模组相关参数
        /// </summary>
        private void ResetScanPropParams()
        {
            // Needs the board's StandardLedModuleProp. Stores the scan type as a byte.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            // Stored as the difference from 16. For example, a board gray depth of 14 stores 2.
            _extendProperty.GrayDepth = (byte)(16 - _scanBoardProperty.GrayDepth);
            // Stores the base-2 logarithm of the subfield count, truncated by the cast. For
            // example, 8 subfields store 3, and 6 subfields (log 2.58) store 2.
            _extendProperty.Subfield=(byte)(Math.Log(_scanBoardProperty.SubFields, 2));
        }

        /// <summary>
        /// DataGridView编辑事件
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string value;
            int i = e.RowIndex;
            int j = e.ColumnIndex;
            // The error text is prepared before parsing, so both failure paths below show the same
            // message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out value))
            {
                value = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the edited cell as base-16 text. "FFFFFFFF" parses to -1, and "1FFFF"
                // parses to 131071. Both fall outside 0–65535 and reset the cell to "0000". Valid
                // entries are kept exactly as typed, for example "1f" is not reformatted.
                int data = Convert.ToInt32(dataGridView_RegistorList.Rows[i].Cells[j].Value.ToString(), 16);
                if ((data < 0) || (data > 65535))
                {
                    dataGridView_RegistorList.Rows[i].Cells[j].Value = (0x00).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, value, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Non-hex text, or an emptied cell whose Value is null, throws. Either way the
                // cell resets to "0000" and the error is shown.
                dataGridView_RegistorList.Rows[i].Cells[j].Value = (0x00).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, value, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 检测
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Reads only the test grade and the three open-circuit voltages from the controls.
            // Other unsaved edits are not taken in.
            _extendProperty.TestGrade = (ushort)this.numericUpDown_TestGrade.Value;

            _extendProperty.RedProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageB.SelectedIndex;

            byte[] data1E = _extendProperty.Get0x1eRegValue();
            byte[] data1D = _extendProperty.Get0x1dRegValueOpenCur();
            byte[] data0f = _extendProperty.Get0x0fRegValue();

            // Writes the open-circuit group, register 0x0f and the reset group, in that order.
            // Only the reset carries a tag, and its success message re-enables the checkbox.
            SendRegDataToHW(0x1AFF00E8, data1D, "");
            SendRegDataToHW(0x1AFF0078, data0f, "");
            SendRegDataToHW(0x01B000F0, data1E, "RemovePointResetCmd");//重置
            // Blocks the UI thread for one second before the final command. Completions marshalled
            // through Invoke wait until the pause ends.
            System.Threading.Thread.Sleep(1000);
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "SendRemoveBadPointsCommand");
        }

        /// <summary>
        /// A mouse click raises both Click and CheckedChanged, and both are wired to this handler,
        /// so each click sends these writes twice. Setting Checked from code, as the default-value
        /// handler does, also runs it whenever the value changes. That sends to the hardware
        /// outside the Send button. Loading and UpdateMode raise _isInitUI so that displaying sends nothing.
        /// </summary>
        private void checkBox_OpenCurrentCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInitUI)
            {
                return;
            }
            // Assigns right to left: the checkbox state goes into the property, then into the test
            // button's Enabled.
            this.crystalButton_OpenCircuitTest.Enabled = _extendProperty.EnableOpenCircuitProtection = this.checkBox_OpenCurrentCheck.Checked;
            byte[] data = _extendProperty.GetOneRegGroupByte(30);
            byte[] data1 = _extendProperty.Get300RegGroupByte();
            // Sends register group 30, then the 0x300 group, both with empty tags so success is
            // silent. The base helper is then given the new state.
            SendRegDataToHW(0x1AFF00F0, data, "");
            SendRegDataToHW(0x1AFF0300, data1, "");
            SetBadPointEnToHW(this.checkBox_OpenCurrentCheck.Checked);
        }

        private void checkBox_OpenShortCircuitProtection_CheckedChanged(object sender, EventArgs e)
        {
            // Like the open-circuit handler, but it sends only register group 30 before passing
            // the state to the base helper.
            this.crystalButton_ShortCircuitTest.Enabled = _extendProperty.EnableShortCircuitProtection = this.checkBox_OpenShortCircuitProtection.Checked;
            byte[] data = _extendProperty.GetOneRegGroupByte(30);
            SendRegDataToHW(0x1AFF00F0, data, "");
            SetBadPointEnToHW(this.checkBox_OpenShortCircuitProtection.Checked);
        }

        private void crystalButton_ShortCircuitTest_Click(object sender, EventArgs e)
        {
            // Protection is switched off in the working copy while the test byte groups are built
            // and sent.
            _extendProperty.EnableShortCircuitProtection = false;

            _extendProperty.TestGrade = (ushort)this.numericUpDown_TestGrade.Value;

            _extendProperty.RedProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.ShortDetectionVoltage = (byte)this.comboBox_ShortDetectionVoltageB.SelectedIndex;

            byte[] data1E = _extendProperty.Get0x1eRegValue();
            // Uses the short-circuit variant of the 0x1d group. The open-circuit test uses the
            // other variant, sent to the same address.
            byte[] data1D = _extendProperty.Get0x1dRegValueShortCur();
            byte[] data0f = _extendProperty.Get0x0fRegValue();

            SendRegDataToHW(0x1AFF00E8, data1D, "");
            SendRegDataToHW(0x1AFF0078, data0f, "");
            // No write here carries a tag, so a successful short-circuit test shows no message.
            SendRegDataToHW(0x01B000F0, data1E, "");

            System.Threading.Thread.Sleep(1000);
            // Set back to true after the one-second pause, whatever the checkbox showed before the
            // test.
            _extendProperty.EnableShortCircuitProtection = true;
        }
    }
}
