/*
 * Edits the extended register settings of one chip type for its red, green and blue channels,
 * either in a normal panel of per-channel controls or in an expert grid of raw 16-bit registers
 * shown as hex. The ScanBdProp setter clones the incoming chip property into _extendProperty, the
 * working copy that every method here reads and writes, and caches four scan timing values; the
 * getter copies the working copy back out. Load translates the text lists, builds the grid and
 * combo boxes, fills both views and shows the mode stored in IsAdvancedMode. Switching views or
 * saving first copies the relevant view into the working copy, then restores the cached timing
 * values. Every register write goes through SendRegDataToHW, whose completion callback chooses the
 * next step by request tag, and that is how the bad-point removal writes run one after another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Control;
using SyveTra.GigabitSystem.DataClass;
using Nova.Drawing;
using Nova.Message.Common;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片拓展配置控件
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_DP3153Extend : UC_ChipExtendBase
    {
        #region 成员变量
        //拓展配置属性引用
        private ChipDP3153RGBVExtendProperty _extendProperty;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// 标识是否点击切换按钮
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// 标识是否初始化界面配置
        /// </summary>
        bool _isInitUI = false;
        /// <summary>
        /// 寄存器信息列表
        /// </summary>
        string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// 恒流输出拐点等级列表
        /// </summary>
        string[] _strConstantCurrentOutputInflectPointLevel = { "0.18V-0.28V", "0.20V-0.30V" };
        /// <summary>
        /// 电流输出范围列表
        /// </summary>
        string[] _strCurrentOutputRange = { "0.5mA-18mA", "0.5mA-36mA", "0.5mA-27mA" };
        //黑屏节能模式
        string[] _strBlackScreenConseverEnergy = { "效果优先", "黑屏节能", "低功耗优先" };
        /// <summary>
        /// 扫描板显示刷新率
        /// </summary>
        private ushort _displayRefreshRate;
        /// <summary>
        /// 扫描行灰度深度
        /// </summary>
        private ushort _lineGraydepth;
        /// <summary>
        /// Gclk频率系数 
        /// </summary>
        private byte _gclkFrequencyCoefficient;
        /// <summary>
        /// 高灰独立刷新
        /// </summary>
        private byte _highGrayIndependentRefresh; 
        private bool _isChips = true;//判断是否是单芯或三芯
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_DP3153Extend()
            : base()
        {
            InitializeComponent();
            // The chip type object marks which chip this panel serves, and the Export attribute
            // above lets a composition container find the control as a UC_ChipExtendBase.
            ChipType = new ChipType(358, false);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 拓展配置布局结构属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Each read first hands the edited working copy to CopyTo, with the scan board's
                // chip property as target, so callers only see edits through this getter;
                // SendBadPointEnToHW reads ScanBdProp and so triggers this copy on every access.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP3153RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of the DP3153 RGBV extended type is taken in; for any other
                // type the working copy and the cached timing values keep what they held, while
                // the scan board property below is still replaced.
                if (value.ChipPropey is ChipDP3153RGBVExtendProperty)
                {
                    ChipDP3153RGBVExtendProperty chipProperty = value.ChipPropey as ChipDP3153RGBVExtendProperty;
                    // Cloning keeps edits made in this control apart from the caller's object
                    // until the getter copies them back.
                    _extendProperty = (ChipDP3153RGBVExtendProperty)chipProperty.Clone();
                    // These four scan timing values are cached at set time, so ResetScanPropParams
                    // can write them back after a harvest from the UI or a reset to default
                    // register values.
                    _displayRefreshRate = _extendProperty.DisplayRefreshRate;
                    _lineGraydepth = _extendProperty.LineGraydepth;
                    _gclkFrequencyCoefficient = _extendProperty.GclkFrequencyCoefficient;
                    _highGrayIndependentRefresh = _extendProperty.HighGrayIndependentRefresh;
                }
                // The scan board property is stored in every case; DclkUnitCycle and the module
                // ScanType are read from it later by the coefficient converters and
                // ResetScanPropParams.
                _scanBoardProperty = value;
            }

        }
        #endregion

        #region 界面事件处理
        /// <summary>
        /// The order of calls matters: the text arrays are translated before InitRegistorList and
        /// InitComboBox read them, the grid rows must exist before UpdateAdvanceUI indexes them,
        /// and both views are filled before UpdateMode shows the one named by IsAdvancedMode. The
        /// working copy must already have been supplied through ScanBdProp, since these steps read
        /// it directly.
        /// </summary>
        private void UC_DP3153Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            //UI语言及字体适配
            Translate();
            InitCurrentGain();
            InitRegistorList();
            // After these calls the expert panel is moved onto the normal panel's position and the
            // width is cut to 666. The designer lays the two panels side by side in a 1300-wide
            // control, so after the move they share one area and visibility alone decides which
            // one shows.
            InitComboBox();
            //更新高级配置界面
            UpdateAdvanceUI();
            //更新普通配置界面
            UpdateOrdinaryUI();
            //更新当前显示配置界面
            UpdateMode(_extendProperty.IsAdvancedMode);
            //外面板与高级面板界面位置相同
            panel_Expert.Location = panel_Normal.Location;
            //配置界面宽度
            this.Size = new Size(666, this.Size.Height);
        }
        /// <summary>
        /// UI语言适配
        /// </summary>
        private void Translate()
        {
            // Entries are replaced in place, so the grid headers and the energy-mode combo items
            // built later use the translated text; each lookup passes the current text as its
            // fallback. Without a LanguageTable the arrays keep their built-in text, and the
            // inflection-point and range lists are never translated.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                _strBlackScreenConseverEnergy[0] = GetLangControlText(LanguageTable, "EffectFirst", _strBlackScreenConseverEnergy[0]);
                _strBlackScreenConseverEnergy[1] = GetLangControlText(LanguageTable, "BlackEnergySaving", _strBlackScreenConseverEnergy[1]);
                _strBlackScreenConseverEnergy[2] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenConseverEnergy[2]);
            }
        }

        /// <summary>
        /// Gives the gain control the chip's gain step table and then loads the three channel
        /// gains; returns without doing anything when no chip property has been set.
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty is null)
            {
                return;
            }
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
        }

        private void SetCurrentGain1()
        {
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out int rStep, out float irGain);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out int gStep, out float igGain);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out int bStep, out float ibGain);
            // The gain control (625) takes register values and maps them onto this chip's step table.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // The red, green and blue gains go in as stored in the working copy, and
            // GetDataFromOrdinary later reads them back with GetCurrentGain.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化下拉框内容
        /// </summary>
        private void InitComboBoxItemNew(System.Windows.Forms.ComboBox comboBox, string[] strVal)
        {
            // The items are cleared before they are added, so a repeated call replaces the list
            // instead of duplicating it. Item order matters because GetDataFromOrdinary stores the
            // selected index, not the text.
            comboBox.Items.Clear();
            foreach (var item in strVal)
            {
                comboBox.Items.Add(item);
            }

        }

        /// <summary>
        /// 初始化下拉框内容
        /// </summary>
        private void InitComboBox()
        {
            // The three inflection-point combos share one two-entry list, so their SelectedIndex
            // is 0 or 1. The energy combo gets three entries, which match the stored mode values 1
            // to 3.
            InitComboBoxItemNew(ComboBox_RConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(ComboBox_GConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(ComboBox_BConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(ComboBox_BlackScreenDynamicConserveEnergy, _strBlackScreenConseverEnergy);
            string strTag = "动态节能";
            // The disabled text box stands in for the energy combo while the feature is off; its
            // caption is looked up by key and falls back to the built-in text when the key is
            // missing.
            if (!CustomTransform.GetLanguageString("textBox_BlackScreenDynamicConserveEnergy", this.LanguageTable, out strTag))
            {
                strTag = "动态节能";
            }
            textBox_BlackScreenDynamicConserveEnergy.Text = strTag;
        }
        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Four equal columns share the space to the right of the row headers, each 5 pixels
            // narrower than an even split; for example, a 629-pixel grid with 41-pixel headers
            // gives (629 − 41) / 4 − 5 = 142.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            #region 绑定寄存器列表
            // Columns are rebuilt from scratch each time, so a repeated call does not stack
            // duplicate columns.
            dataGridView_RegistorList.Columns.Clear();
            #region 寄存器编号
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = this._strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            // All four columns start read-only; the three chip columns are opened for editing cell
            // by cell further down.
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = width;
            this.dataGridView_RegistorList.Columns.Add(column);
            #endregion
            #region 红芯片
            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = this._strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = width;
            this.dataGridView_RegistorList.Columns.Add(column);
            #endregion
            #region 绿芯片
            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = this._strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = width;
            this.dataGridView_RegistorList.Columns.Add(column);
            #endregion
            #region 蓝芯片
            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = this._strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = width;
            this.dataGridView_RegistorList.Columns.Add(column);
            #endregion
            #endregion

            #region 更新寄存器列表值
            // REGLENTH, read from ChipDP3153ExtendProperty, sets the row count, so each channel's
            // RegValue array must hold at least that many entries.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            for (int i = 0; i < ChipDP3153ExtendProperty.REGLENTH; i++)
            {
                DataGridViewRow tmpRow = new DataGridViewRow
                {
                    Height = 30
                };
                index = dataGridView_RegistorList.Rows.Add(tmpRow);

                // Register numbers are shown 1-based while RegValue is 0-based, so row i shows
                // register i + 1. Values are four-digit upper-case hex, for example 171 shows as
                // 00AB, which is the form GetDataFromAdvance parses back in base 16.
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                //第一列寄存器编号设置为只读
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                // The three chip cells are marked editable, and CellEndEdit checks each edit and
                // forces bad input back to 0000.
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
            #endregion
        }

        /// <summary>
        /// 拓展配置模式切换-普通与高级界面切换
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag tells UpdateMode that the user started this switch, so the view being left
            // must first be copied into the working copy; UpdateMode clears the flag again.
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// Keeps the button caption in step with the visible panel when its text is changed outside
        /// UpdateMode. While UpdateMode sets the caption itself, _isInitUI is true and this handler
        /// does nothing. The caption names the mode the button switches to: with the expert grid
        /// showing it gives the normal-mode text, and the other way round.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string strTag = "高级模式";
                if (panel_Expert.Visible == true)//当前高级界面
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strTag))
                    {
                        strTag = "普通模式";
                    }
                }
                else//当前普通控制界面
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strTag))
                    {
                        strTag = "高级模式";
                    }
                }
                crystalButton_Advance.Text = strTag;
            }
        }
        /// <summary>
        /// Shows the expert grid when enable is true, otherwise the normal panel. On a user click
        /// the values of the view being left are first copied into the working copy, so no edits
        /// are lost, and the new view is then refilled from it. On Load, _isClick is false, so
        /// nothing is read from still-empty controls. IsAdvancedMode is stored last, so
        /// SaveDataParam reads from the panel that is actually shown.
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // Stops crystalButton_expert_TextChanged from acting while the caption is set below.
            _isInitUI = true;
            string strTag = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strTag))
                {
                    strTag = "普通模式";
                }
                crystalButton_Advance.Text = strTag;
                if (_isClick)
                {
                    // Leaving the normal view: its controls are copied into the working copy
                    // before the grid is refreshed from it.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strTag))
                {
                    strTag = "高级模式";
                }
                crystalButton_Advance.Text = strTag;
                if (_isClick)
                {
                    // Leaving the expert view: the hex cells are parsed into RegValue before the
                    // normal controls are refilled from those registers.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 获取高级界面数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            // Parses each row's three hex cells back into the matching RegValue entries, mapping
            // row i to index i. The cells are expected to hold valid hex, which CellEndEdit
            // enforces by resetting bad entries to 0000.
            if (this.dataGridView_RegistorList == null)
            {
                return;
            }
            for (int i = 0; i < this.dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow tmpRow = this.dataGridView_RegistorList.Rows[i];
                this._extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(tmpRow.Cells[1].Value.ToString(), 16);
                this._extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(tmpRow.Cells[2].Value.ToString(), 16);
                this._extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(tmpRow.Cells[3].Value.ToString(), 16);
            }
        }
        /// <summary>
        /// 更新高级控制界面数据
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Writes only the three value columns; the rows must already exist, which
            // InitRegistorList ensures during Load.
            for (int i = 0; i < ChipDP3153ExtendProperty.REGLENTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        //GAMMA平滑的值 和 寄存器值的转换
        private byte UpdateGammaRegByLevel(byte level)
        {
            // Packs a smoothing level of 0 to 32 into one register byte. Bit 7 is set when the
            // level is not a multiple of 8, bits 6–4 hold level % 8, bit 3 is set from 8 upward,
            // and bits 2–0 hold level / 8 − 1 from 8 upward. For 13: 13 % 8 = 5, so bit 7 = 1,
            // bits 6–4 = 5, bit 3 = 1 and bits 2–0 = 0, giving 0xD8. For 32: bits 2–0 = 3 and bit
            // 3 = 1, giving 0x0B.
            byte regValue = 0;
            regValue = ByteOperation.SetBitsValue(regValue, 7, 7, (byte)(level % 8 == 0 ? 0 : 1));
            regValue = ByteOperation.SetBitsValue(regValue, 6, 4, (byte)(level % 8));
            regValue = ByteOperation.SetBitsValue(regValue, 3, 3, (level < 8 ? (byte)0 : (byte)1));
            regValue = ByteOperation.SetBitsValue(regValue, 2, 0, (byte)(level >= 8 ? level / 8 - 1 : 0));
            return regValue;
        }
        /// <summary>
        /// Reverses UpdateGammaRegByLevel as (bits 2–0 + bit 3) × 8 + bits 6–4, ignoring bit 7. So
        /// 0xD8 gives (0 + 1) × 8 + 5 = 13, 0x0B gives (3 + 1) × 8 + 0 = 32, and 0 gives 0.
        /// </summary>
        private byte UpdateGammaLevelByReg(byte regValue)
        {
            byte level = 0;
            level = (byte)((ByteOperation.GetBitsValue(regValue, 2, 0) + ByteOperation.GetBitsValue(regValue, 3, 3)) * 8 + ByteOperation.GetBitsValue(regValue, 6, 4));

            return level;
        }
        //耦合优化系数 和 寄存器值换算可由下面的公式推导
        //coefficient = (reg + 1)/0.4 /(125/DclkUnitCycle)/(gclkFrequencyCoefficient+1)
        //reg = 0.4 * coefficient * (125/DclkUnitCycle) * (gclkFrequencyCoefficient+1) - 1

        private decimal UpdateRegByCoefficient(decimal coefficient)
        {
            // Turns the coefficient shown in the UI (0.5 to 2 in steps of 0.1) into a register
            // value with the formula above. It uses DclkUnitCycle from the scan board property and
            // the working copy's current GclkFrequencyCoefficient. For example, with DclkUnitCycle
            // 25 and GclkFrequencyCoefficient 1, a coefficient of 1 gives 0.4 × 1 × 5 × 2 − 1 = 3.
            // The decimal result is not rounded here.
            decimal regValue = Convert.ToDecimal(0.4m * coefficient * (125.0m / _scanBoardProperty.DclkUnitCycle) * (this._extendProperty.GclkFrequencyCoefficient + 1) - 1);
            return regValue;
        }
        private decimal UpdateCoefficientByReg(decimal regValue)
        {
            // Reverses UpdateRegByCoefficient: with the same inputs, register 3 gives (3 + 1) /
            // 0.4 / 5 / 2 = 1. The result is then clamped to 0.5..2, the Minimum and Maximum of
            // the coefficient NumericUpDowns, so a register outside that range shows as the
            // nearest limit.
            decimal coefficient = Convert.ToDecimal((regValue + 1) / 0.4m / (125.0m / _scanBoardProperty.DclkUnitCycle) / (this._extendProperty.GclkFrequencyCoefficient + 1));
            coefficient = coefficient < 0.5m ? 0.5m : coefficient;
            coefficient = coefficient > 2 ? 2 : coefficient;
            return coefficient;
        }

        //获取普通界面数据
        private void GetDataFromOrdinary()
        {

            // Copies every normal-view control into the working copy's three channel properties,
            // and does nothing when the working copy or any channel is missing. NumericUpDown
            // values are cast straight to byte, and their designer maxima (3, 31, 32, 15, 127)
            // keep them in range. Gamma and coefficient values go through their converters, and
            // combo positions are stored as indices.
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }
            this._extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
            this._extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
            this._extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;

            this._extendProperty.RedProperty.LowGrayPittingOptimization = (byte)numericUpDown_RLowGrayPittingOptimization.Value;
            this._extendProperty.GreenProperty.LowGrayPittingOptimization = (byte)numericUpDown_GLowGrayPittingOptimization.Value;
            this._extendProperty.BlueProperty.LowGrayPittingOptimization = (byte)numericUpDown_BLowGrayPittingOptimization.Value;

            this._extendProperty.RedProperty.EliminateShadowLevel = (byte)numericUpDown_REliminateShadowLevel.Value;
            this._extendProperty.GreenProperty.EliminateShadowLevel = (byte)numericUpDown_GEliminateShadowLevel.Value;
            this._extendProperty.BlueProperty.EliminateShadowLevel = (byte)numericUpDown_BEliminateShadowLevel.Value;

            // The UI shows a level, while the register stores the packed byte from
            // UpdateGammaRegByLevel.
            this._extendProperty.RedProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_RGammaSmooth.Value);
            this._extendProperty.GreenProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_GGammaSmooth.Value);
            this._extendProperty.BlueProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_BGammaSmooth.Value);

            this._extendProperty.RedProperty.CouplingOptimizationEnable = checkBox_RCouplingOptimizationEnable.Checked;
            this._extendProperty.GreenProperty.CouplingOptimizationEnable = checkBox_GCouplingOptimizationEnable.Checked;
            this._extendProperty.BlueProperty.CouplingOptimizationEnable = checkBox_BCouplingOptimizationEnable.Checked;

            this._extendProperty.RedProperty.CouplingOptimizationEnhance = checkBox_RCouplingOptimizationEnhance.Checked;
            this._extendProperty.GreenProperty.CouplingOptimizationEnhance = checkBox_GCouplingOptimizationEnhance.Checked;
            this._extendProperty.BlueProperty.CouplingOptimizationEnhance = checkBox_BCouplingOptimizationEnhance.Checked;

            this._extendProperty.RedProperty.CouplingOptimizationLevel = (byte)numericUpDown_RCouplingOptimizationLevel.Value;
            this._extendProperty.GreenProperty.CouplingOptimizationLevel = (byte)numericUpDown_GCouplingOptimizationLevel.Value;
            this._extendProperty.BlueProperty.CouplingOptimizationLevel = (byte)numericUpDown_BCouplingOptimizationLevel.Value;

            // Coefficients are stored in register form, computed from the displayed value with the
            // current scan board timing.
            this._extendProperty.RedProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(this.numericUpDown_RCouplingOptimizationCoefficient.Value));
            this._extendProperty.GreenProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(this.numericUpDown_GCouplingOptimizationCoefficient.Value));
            this._extendProperty.BlueProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(this.numericUpDown_BCouplingOptimizationCoefficient.Value));

            this._extendProperty.RedProperty.CouplingOptimizationOneEnable = checkBox_RCouplingOptimizationOneEnable.Checked;
            this._extendProperty.GreenProperty.CouplingOptimizationOneEnable = checkBox_GCouplingOptimizationOneEnable.Checked;
            this._extendProperty.BlueProperty.CouplingOptimizationOneEnable = checkBox_BCouplingOptimizationOneEnable.Checked;

            this._extendProperty.RedProperty.CouplingOptimizationOne = (byte)numericUpDown_RCouplingOptimizationOne.Value;
            this._extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            this._extendProperty.BlueProperty.CouplingOptimizationOne = (byte)numericUpDown_BCouplingOptimizationOne.Value;

            this._extendProperty.RedProperty.CouplingOptimizationTwoEnable = checkBox_RCouplingOptimizationTwoEnable.Checked;
            this._extendProperty.GreenProperty.CouplingOptimizationTwoEnable = checkBox_GCouplingOptimizationTwoEnable.Checked;
            this._extendProperty.BlueProperty.CouplingOptimizationTwoEnable = checkBox_BCouplingOptimizationTwoEnable.Checked;

            this._extendProperty.RedProperty.CouplingOptimizationTwo = (byte)numericUpDown_RCouplingOptimizationTwo.Value;
            this._extendProperty.GreenProperty.CouplingOptimizationTwo = (byte)numericUpDown_GCouplingOptimizationTwo.Value;
            this._extendProperty.BlueProperty.CouplingOptimizationTwo = (byte)numericUpDown_BCouplingOptimizationTwo.Value;

            this._extendProperty.RedProperty.EliminateShadowMoment = (byte)numericUpDown_REliminateShadowMoment.Value;
            this._extendProperty.GreenProperty.EliminateShadowMoment = (byte)numericUpDown_GEliminateShadowMoment.Value;
            this._extendProperty.BlueProperty.EliminateShadowMoment = (byte)numericUpDown_BEliminateShadowMoment.Value;

            this._extendProperty.RedProperty.EliminateShadowTime = (byte)numericUpDown_REliminateShadowTime.Value;
            this._extendProperty.GreenProperty.EliminateShadowTime = (byte)numericUpDown_GEliminateShadowTime.Value;
            this._extendProperty.BlueProperty.EliminateShadowTime = (byte)numericUpDown_BEliminateShadowTime.Value;

            this._extendProperty.RedProperty.EliminateShadowLevelEnable = checkBox_REliminateShadowLevelEnable.Checked;
            this._extendProperty.GreenProperty.EliminateShadowLevelEnable = checkBox_GEliminateShadowLevelEnable.Checked;
            this._extendProperty.BlueProperty.EliminateShadowLevelEnable = checkBox_BEliminateShadowLevelEnable.Checked;

            this._extendProperty.RedProperty.LowGrayDisplayEffectEnhance = checkBox_RLowGrayDisplayEffectEnhance.Checked;
            this._extendProperty.GreenProperty.LowGrayDisplayEffectEnhance = checkBox_GLowGrayDisplayEffectEnhance.Checked;
            this._extendProperty.BlueProperty.LowGrayDisplayEffectEnhance = checkBox_BLowGrayDisplayEffectEnhance.Checked;

            this._extendProperty.RedProperty.LowGrayDisplayEffectEnhanceThree = (byte)numericUpDown_RLowGrayDisplayEffectEnhanceThree.Value;
            this._extendProperty.GreenProperty.LowGrayDisplayEffectEnhanceThree = (byte)numericUpDown_GLowGrayDisplayEffectEnhanceThree.Value;
            this._extendProperty.BlueProperty.LowGrayDisplayEffectEnhanceThree = (byte)numericUpDown_BLowGrayDisplayEffectEnhanceThree.Value;
            // The energy mode is 0 when the checkbox is clear, otherwise the combo index plus 1,
            // so the three combo entries map to 1, 2 and 3; UpdateOrdinaryUI reverses this.
            bool check = CheckBox_BlackScreenDynamicConserveEnergy.Checked;
            this._extendProperty.BlackScreenDynamicConserveEnergy = (byte)(check ? ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex + 1 : 0);

            this._extendProperty.RemoveBadPoints = CheckBox_RemoveBadPoints.Checked;


            int rGain = 0, gGain = 0, bGain = 0;
            // Gains come back from the gain control in the same form SetCurrentGain1 passed in,
            // and they overwrite the working copy's three channel gains.
            uC_ChipCurrentGain1.GetCurrentGain(out rGain, out gGain, out bGain);
            _extendProperty.RedGain = rGain;
            _extendProperty.GreenGain = gGain;
            _extendProperty.BlueGain = bGain;


        }

        //更新普通界面数据
        private void UpdateOrdinaryUI()
        {
            // Refills the normal view from the working copy, in the reverse direction of
            // GetDataFromOrdinary, and returns early when the working copy or any channel is
            // missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            SetComBoxControlValue(ComboBox_RConstantCurrentOutputInflectPointLevel, this._extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_GConstantCurrentOutputInflectPointLevel, this._extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_BConstantCurrentOutputInflectPointLevel, this._extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel);
            // Runs after the three combos are set, because the range text depends on their
            // selected indices.
            UpdateCurrentOutputRange();

            SetNumericUpDownControlValue(numericUpDown_RLowGrayPittingOptimization, this._extendProperty.RedProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayPittingOptimization, this._extendProperty.GreenProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayPittingOptimization, this._extendProperty.BlueProperty.LowGrayPittingOptimization);


            // The registers hold the packed gamma byte; the controls show the level decoded by
            // UpdateGammaLevelByReg.
            SetNumericUpDownControlValue(numericUpDown_RGammaSmooth, UpdateGammaLevelByReg(this._extendProperty.RedProperty.GammaSmooth));
            SetNumericUpDownControlValue(numericUpDown_GGammaSmooth, UpdateGammaLevelByReg(this._extendProperty.GreenProperty.GammaSmooth));
            SetNumericUpDownControlValue(numericUpDown_BGammaSmooth, UpdateGammaLevelByReg(this._extendProperty.BlueProperty.GammaSmooth));

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowLevel, this._extendProperty.RedProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowLevel, this._extendProperty.GreenProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowLevel, this._extendProperty.BlueProperty.EliminateShadowLevel);
            checkBox_REliminateShadowLevelEnable.Checked = this._extendProperty.RedProperty.EliminateShadowLevelEnable;
            checkBox_GEliminateShadowLevelEnable.Checked = this._extendProperty.GreenProperty.EliminateShadowLevelEnable;
            checkBox_BEliminateShadowLevelEnable.Checked = this._extendProperty.BlueProperty.EliminateShadowLevelEnable;


            checkBox_RCouplingOptimizationEnable.Checked = this._extendProperty.RedProperty.CouplingOptimizationEnable;
            checkBox_GCouplingOptimizationEnable.Checked = this._extendProperty.GreenProperty.CouplingOptimizationEnable;
            checkBox_BCouplingOptimizationEnable.Checked = this._extendProperty.BlueProperty.CouplingOptimizationEnable;

            checkBox_RCouplingOptimizationEnhance.Checked = this._extendProperty.RedProperty.CouplingOptimizationEnhance;
            checkBox_GCouplingOptimizationEnhance.Checked = this._extendProperty.GreenProperty.CouplingOptimizationEnhance;
            checkBox_BCouplingOptimizationEnhance.Checked = this._extendProperty.BlueProperty.CouplingOptimizationEnhance;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationLevel, this._extendProperty.RedProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationLevel, this._extendProperty.GreenProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationLevel, this._extendProperty.BlueProperty.CouplingOptimizationLevel);

            // Coefficient registers are converted and clamped to the 0.5..2 display range before
            // they are shown.
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(this._extendProperty.RedProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(this._extendProperty.GreenProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(this._extendProperty.BlueProperty.CouplingOptimizationCoefficient)));

            checkBox_RCouplingOptimizationOneEnable.Checked = this._extendProperty.RedProperty.CouplingOptimizationOneEnable;
            checkBox_GCouplingOptimizationOneEnable.Checked = this._extendProperty.GreenProperty.CouplingOptimizationOneEnable;
            checkBox_BCouplingOptimizationOneEnable.Checked = this._extendProperty.BlueProperty.CouplingOptimizationOneEnable;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, this._extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, this._extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, this._extendProperty.BlueProperty.CouplingOptimizationOne);

            checkBox_RCouplingOptimizationTwoEnable.Checked = this._extendProperty.RedProperty.CouplingOptimizationTwoEnable;
            checkBox_GCouplingOptimizationTwoEnable.Checked = this._extendProperty.GreenProperty.CouplingOptimizationTwoEnable;
            checkBox_BCouplingOptimizationTwoEnable.Checked = this._extendProperty.BlueProperty.CouplingOptimizationTwoEnable;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwo, this._extendProperty.RedProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwo, this._extendProperty.GreenProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwo, this._extendProperty.BlueProperty.CouplingOptimizationTwo);

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowMoment, this._extendProperty.RedProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowMoment, this._extendProperty.GreenProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowMoment, this._extendProperty.BlueProperty.EliminateShadowMoment);

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowTime, this._extendProperty.RedProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowTime, this._extendProperty.GreenProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowTime, this._extendProperty.BlueProperty.EliminateShadowTime);

            checkBox_RLowGrayDisplayEffectEnhance.Checked = this._extendProperty.RedProperty.LowGrayDisplayEffectEnhance;
            checkBox_GLowGrayDisplayEffectEnhance.Checked = this._extendProperty.GreenProperty.LowGrayDisplayEffectEnhance;
            checkBox_BLowGrayDisplayEffectEnhance.Checked = this._extendProperty.BlueProperty.LowGrayDisplayEffectEnhance;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayDisplayEffectEnhanceThree, this._extendProperty.RedProperty.LowGrayDisplayEffectEnhanceThree);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayDisplayEffectEnhanceThree, this._extendProperty.GreenProperty.LowGrayDisplayEffectEnhanceThree);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayDisplayEffectEnhanceThree, this._extendProperty.BlueProperty.LowGrayDisplayEffectEnhanceThree);

            byte energyMode = _extendProperty.BlackScreenDynamicConserveEnergy;
            bool check = energyMode > 0;
            // Setting Checked can raise CheckedChanged, whose handler forces the stored mode to 1
            // and selects the first combo item. The next line therefore restores the mode read
            // just before, and the combo index is then set from it; for example, a stored 3
            // selects entry 2.
            CheckBox_BlackScreenDynamicConserveEnergy.Checked = check;
            _extendProperty.BlackScreenDynamicConserveEnergy = energyMode;
            // The disabled text box shows while the feature is off and the combo while it is on;
            // both sit at the same spot.
            textBox_BlackScreenDynamicConserveEnergy.Visible = !check;
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = check;
            if (check)
            {
                SetComBoxControlValue(this.ComboBox_BlackScreenDynamicConserveEnergy, energyMode - 1);
            }

            CheckBox_RemoveBadPoints.Checked = _extendProperty.RemoveBadPoints;
            // The remove button is enabled only while the feature checkbox is ticked.
            crystalButton_RemoveBadPoints.Enabled = CheckBox_RemoveBadPoints.Checked;



            SetCurrentGain1();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }
        /// <summary>
        /// Copies the active view into the working copy, then sends two writes: the fourth register
        /// group to 0x020000F5 with an empty tag, and the special group to 0x1B000000 tagged
        /// SendRegistorDataToHW. The completion callback shows a success message only for the
        /// tagged write, while a failure of either write shows the failure warning. Each write is
        /// skipped when its byte array is null.
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }
            //保存数据
            this.SaveDataParam();
            //发送0x020000F5地址的数据
            byte[] bytes = _extendProperty.GetFourthGroupBytes();
            if (bytes != null)
            {
                //发送数据
                SendRegDataToHW(0x020000F5, bytes, "");
            }
            //发送拓展寄存器配置
            bytes = _extendProperty.GetSpecialGroupBytes();
            if (bytes != null)
            {
                //发送数据
                SendRegDataToHW(0x1B000000, bytes, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //1、设置恒流数据为默认值
            this._extendProperty.SetChipRegisterDefaultValue();
            // The cached scan timing values are restored after the register reset, so the defaults
            // do not replace them. Only the visible panel is refreshed, and IsAdvancedMode is
            // aligned with it so that a later SaveDataParam reads from that panel.
            ResetScanPropParams();
            //2、更新应的显示
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                this.UpdateAdvanceUI();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                this.UpdateOrdinaryUI();
            }
        }
        #endregion

        #region 严重性保存数据
        /// <summary>
        /// Copies the view named by IsAdvancedMode into the working copy, then restores the cached
        /// scan timing values. SendRegData calls it before building the send buffers, and as an
        /// override it is also the base class's save entry point.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode == false)
            {
                this.GetDataFromOrdinary();
            }
            else
            {
                this.GetDataFromAdvance();
            }
            ResetScanPropParams();
        }

        /// <summary>
        /// ScanType is taken fresh from the scan board's module property, while the other four
        /// values come from the cache filled when ScanBdProp was set, so they replace whatever the
        /// working copy held for them.
        /// </summary>
        private void ResetScanPropParams()
        {
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.DisplayRefreshRate = _displayRefreshRate;
            _extendProperty.LineGraydepth = _lineGraydepth;
            _extendProperty.GclkFrequencyCoefficient = _gclkFrequencyCoefficient;
            _extendProperty.HighGrayIndependentRefresh = _highGrayIndependentRefresh;

        }
        #endregion

        /// <summary>
        /// 编辑列表单元格
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks one edited hex cell: the text is parsed in base 16, and a value outside
            // 0x0000–0xFFFF, unparsable text or an empty cell is replaced by 0000 with a warning.
            // For example, 1A2B is kept, 10000 (65536) is reset, and FFFFFFFF parses to −1 as
            // Int32 and is reset by the negative check.
            var rowIndex = e.RowIndex;
            var colIndex = e.ColumnIndex;
            string strTag = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out strTag))
            {
                strTag = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (value < 0 || value > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTag, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");

                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTag, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }

        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataAddr">数据地址</param>
        /// <param name="data">数据</param>
        /// <param name="strTag">tag数据 “SendRegistorDataToHW”</param>
        private void SendRegDataToHW(UInt32 dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit register address into high and low 16-bit halves, for example
            // 0x020000F5 into 0x0200 and 0x00F5, and sends one write request through ServerProxy.
            // The tag travels with the request, and CompleteRequestSendExtendData uses it to
            // choose the next step.
            ushort regHigh = (ushort)((dataAddr >> 16) & 0xFFFF);
            ushort regLow = (ushort)(dataAddr & 0xFFFF);
            // data must not be null, since its Length is passed along with it.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                0xFE,
                0xFF,
                0x01,
                0xFF,
                0xFFFF,
                regHigh,
                regLow,
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 执行写扫描板参数的请求完成时接收到事件的异步回调方法。检查相应的结果，并更新通用配置数据对象属性。
        /// </summary>
        /// <param name="sender">事件发送者对象。CompletePackageRequestEventHandler类型。</param>
        /// <param name="e">通信参数账户包请求操作完成事件参数。WriteScanboardParamsPackageRequest类型。</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion callback for every SendRegDataToHW write. When it is raised off the UI
            // thread, it calls itself again through Invoke, because it touches controls and shows
            // message boxes. A write counts as successful only when the ack code is 0 and both the
            // transport and package results report success. Any failure shows one warning and, for
            // the bad-point chain, ends the chain there.
            if (!InvokeRequired)
            {
                string strTag = String.Empty;
                //只有应答码为0，传输状态和包返回状态均为成功时才视为操作成功。
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == CommResults.Success
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // On success the tag picks the follow-up. SendRegistorDataToHW reports
                    // success, and the bad-point tags form the chain SendFirstReg → SendSecondReg
                    // → SendThirdReg → SendFifthReg → reset command, each write starting only
                    // after the previous one succeeded.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strTag))
                        {
                            strTag = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTag, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // A message is shown only when the feature has been switched off.
                        if (CheckBox_RemoveBadPoints.Checked == false)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strTag))
                            {
                                strTag = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, strTag, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }

                    }
                    else if (e.Request.Tag == "RemoveBadPointReg")
                    {
                        // This tag restarts the register chain from its first write.
                        this.SendFirstReg();
                    }
                    else if (e.Request.Tag == "SendFirstReg")
                    {
                        this.SendSecondReg();
                    }
                    else if (e.Request.Tag == "SendSecondReg")
                    {
                        this.SendThirdReg();
                    }
                    else if (e.Request.Tag == "SendThirdReg")
                    {
                        this.SendFifthReg();
                    }
                    else if (e.Request.Tag == "SendFifthReg")
                    {
                        // Waits, then sends the single byte 0x02 to 0x0100009E as the last step of
                        // the chain; its completion reports success and re-enables the feature
                        // checkbox.
                        CustomTransform.Delay(200, 5);
                        this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strTag))
                        {
                            strTag = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTag, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Re-enabled here only once the whole chain has succeeded.
                        CheckBox_RemoveBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strTag))
                    {
                        strTag = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTag, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Re-enters on the UI thread with the same arguments; Invoke blocks the calling
                // thread until the handler has run.
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(method, new object[] { sender, e });
            }
        }


        /// <summary>
        /// Toggling the checkbox enables or disables the remove button, records the choice in the
        /// working copy, and runs SendBadPointEnToHW through Global.AsyncCommandTemplateMethod with
        /// a waiting message. The fifth entry of the argument array is the checkbox state that
        /// SendBadPointEnToHW reads, and the result becomes true only for
        /// ReplyPackageResult.NoError.
        /// </summary>
        private void CheckBox_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            bool check = CheckBox_RemoveBadPoints.Checked;
            crystalButton_RemoveBadPoints.Enabled = check;
            _extendProperty.RemoveBadPoints = check;

            string displaySen;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", this.LanguageTable, out displaySen))
            {
                displaySen = "正在发送数据，请稍后...";
            }

            var result = Global.AsyncCommandTemplateMethod(new List<Func<object[], ResultData>>
           {
               SendBadPointEnToHW
           }, new List<string> { displaySen }, new Func<ResultData, object[]>((res) => { return new object[] { res.ReplyPackageResult == ReplyPackageResult.NoError }; }),
            new object[] { this.ServerProxy, this.SelectedPortName, this.uC_ChipCurrentGain1, this._extendProperty, CheckBox_RemoveBadPoints.Checked },
            this.ParentForm, false, AsyncCommandType.SpecialReadOrWrite);
        }

        /// <summary>
        /// Runs two broadcast writes to every sender, port and scan board. First it sends the
        /// enable byte, 0x05 when args[4] is true and 0x04 when false, to 0x020001A9; then it sends
        /// the special register group to SpecialRegisterAddr. At the first failed write it returns
        /// InvokerBusy with a message naming that step, so the second write is skipped when the
        /// first fails.
        /// </summary>
        private ResultData SendBadPointEnToHW(object[] args)
        {
            ScanBdProp.BadPointEn = (byte)((bool)args[4] ? 0x05 : 0x04);

            int dataAdd = 0x020001A9;
            ILCTServerBaseProxy serverProxy = this.ServerProxy;
            string portName = this.SelectedPortName;
            DeviceTypes devType = DeviceTypes.ScanBoard;
            ScanBoardPosition position = new ScanBoardPosition
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            var retResult = CommonMarsTransportOperate.CommonSendCommand(serverProxy, portName, devType, position, dataAdd, "SendBadPointEnToHW", new byte[] { ScanBdProp.BadPointEn });
            if (retResult == false)
            {

                return new ResultData() { ReplyPackageResult = ReplyPackageResult.InvokerBusy, ResultMsg = "SendBadPointEnToHW :" + ReplyPackageResult.InvokerBusy.ToString() };
            }

            serverProxy = this.ServerProxy;;
            portName = this.SelectedPortName;
            devType = DeviceTypes.ScanBoard;
            position = new ScanBoardPosition
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // Reached only after the enable byte was written; its bytes are built from the working
            // copy as it stands now.
            retResult = CommonMarsTransportOperate.CommonSendCommand(serverProxy, portName, devType, position, (int)_extendProperty.SpecialRegisterAddr, "SendRemoveBadPointEn", _extendProperty.GetSpecialGroupBytes());
            if (retResult == false)
            {

                return new ResultData() { ReplyPackageResult = ReplyPackageResult.InvokerBusy, ResultMsg = "SendRemoveBadPointEn :" + ReplyPackageResult.InvokerBusy.ToString() };
            }

            return new ResultData() { ReplyPackageResult = ReplyPackageResult.NoError, ResultMsg = "SendData success: " + ReplyPackageResult.NoError.ToString() };
        }
        /// <summary>
        /// Starts the bad-point register chain by sending register index 0 to 0x0200008D tagged
        /// SendFirstReg; CompleteRequestSendExtendData then sends the following writes one by one.
        /// Nothing is sent when the bytes are null.
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            byte[] bytes = _extendProperty.GetRegDataByIndex(0);
            if (bytes != null)
            {
                this.SendRegDataToHW(0x0200008D, bytes, "SendFirstReg");
                //发送数据
            }
        }

        /// <summary>
        /// Each of these helpers sends one register of the chain: index 0 to 0x0200008D, 1 to
        /// 0x020000EA, 9 to 0x02000071 and 10 to 0x02000158. Each is tagged with its own name so
        /// the callback knows which step finished.
        /// </summary>
        private void SendFirstReg()
        {
            SendRegDataToHW(0x0200008D, _extendProperty.GetRegDataByIndex(0), "SendFirstReg");
        }

        private void SendSecondReg()
        {
            SendRegDataToHW(0x020000EA, _extendProperty.GetRegDataByIndex(1), "SendSecondReg");
        }
        private void SendThirdReg()
        {
            SendRegDataToHW(0x02000071, _extendProperty.GetRegDataByIndex(9), "SendThirdReg");
        }

        private void SendFifthReg()
        {
            SendRegDataToHW(0x02000158, _extendProperty.GetRegDataByIndex(10), "SendFifthReg");
        }

        /// <summary>
        /// Switches between the text box and the energy combo, and stores mode 1 (the first combo
        /// entry) when ticked or 0 when cleared; a later combo choice is only taken in by
        /// GetDataFromOrdinary.
        /// </summary>
        private void CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged(object sender, EventArgs e)
        {
            bool check = CheckBox_BlackScreenDynamicConserveEnergy.Checked;
            this.ComboBox_BlackScreenDynamicConserveEnergy.Visible = check;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !check;
            _extendProperty.BlackScreenDynamicConserveEnergy = (byte)(check ? 1 : 0);
            if (check)
            {
                this.ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// All three inflection-point combos share this handler through the designer wiring, and
        /// each change refreshes all three range boxes.
        /// </summary>
        private void ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentOutputRange();
        }

        private enum IGAINType
        {
            CurrentToIGAIN,
            ResistanceToIGAIN
        }

        /// <summary>
        /// Fills each channel's read-only range box from its combo index, treating no selection
        /// (−1) as 0. When IsExternalResistor is 0 the index maps straight into the range list, so
        /// index 1 shows the second entry; otherwise index 0 shows the first entry and any other
        /// index shows the third. The combos hold two entries, so the index always stays within the
        /// three-entry list.
        /// </summary>
        private void UpdateCurrentOutputRange()
        {
            if (this._extendProperty.IsExternalResistor == 0)
            {
                int index = ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_RCurrentOutputRange.Text = _strCurrentOutputRange[index];

                index = ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_GCurrentOutputRange.Text = _strCurrentOutputRange[index];


                index = ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_BCurrentOutputRange.Text = _strCurrentOutputRange[index];
            }
            else
            {
                int index = ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_RCurrentOutputRange.Text = index == 0 ? _strCurrentOutputRange[index] : _strCurrentOutputRange[2];

                index = ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_GCurrentOutputRange.Text = index == 0 ? _strCurrentOutputRange[index] : _strCurrentOutputRange[2];

                index = ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_BCurrentOutputRange.Text = index == 0 ? _strCurrentOutputRange[index] : _strCurrentOutputRange[2];
            }
        }
    }
}
