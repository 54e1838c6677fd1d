/*
 * Implements a chip-specific settings panel that edits one shared `ChipDP3368RGBVExtendProperty`
 * object (`_extendProperty`) through two views: a normal form of per-colour controls and an expert
 * grid of raw hex register values. The `ScanBdProp` setter loads a clone of the incoming chip
 * property, and the getter pushes edits back with `CopyTo`. On load, the UI is translated, the
 * grid and combo boxes are filled, and both views are refreshed from the property. Then the stored
 * mode picks which panel is visible. Switching modes, saving or sending first pulls data out of
 * the view that is visible, so the other view and the hardware see the latest edits. Each hardware
 * write runs through `Global.AsyncCommandTemplateMethod`, which calls `SendToHW` or
 * `SendBadPointEnToHW` with a positional argument array, and every write uses the scan-board
 * broadcast position constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


using Nova.Lct.Framework;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5762Extend : UC_ChipExtendBase
    {
        #region 字段
        /// <summary>
        /// 针对整屏的扩展属性
        /// </summary>
        private ChipDP3368RGBVExtendProperty _extendProperty;

        /// <summary>
        /// 接收卡属性
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 是否点击刷新一次高级模式
        /// </summary>
        private Boolean _isClick = false;

        /// <summary>
        /// 是否初始化界面
        /// </summary>
        private Boolean _isInitUI = false;

        /// <summary>
        /// 灰度表
        /// </summary>
        private Byte[] _gammaTable = new byte[512];

        /// <summary>
        /// 芯片名称字符串
        /// </summary>
        private string[] _strRegistor = { "", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// Knee-level captions; a combo's `SelectedIndex` is stored directly as the level, and the
        /// same index selects the matching entry in `_strCurrentOutputRange`, so both arrays must
        /// stay the same length and order.
        /// </summary>
        private string[] _strConstantCurrentOutputInflectPointLevel = { "0.18V-0.28V", "0.20V-0.30V", "0.23V-0.40V", "0.26V-0.50V", "0.34V-0.60V" };
        /// <summary>
        /// Read-only range text shown beside each knee-level combo, picked by the same index; for
        /// example, level index 2 displays "0.5mA-25mA".
        /// </summary>
        private string[] _strCurrentOutputRange = { "0.5mA-18mA", "0.5mA-21mA", "0.5mA-25mA", "0.5mA-30mA", "0.5mA-36mA" };
        /// <summary>
        /// Item order defines the stored energy mode: item index i is saved as i + 1, and 0 means
        /// the feature is off, so reordering changes what is written to the chip.
        /// </summary>
        private string[] _strBlackScreenConseverEnergy = { "效果优先", "黑屏节能", "低功耗优先" };
        private string[] _strHighGrayIndependentRefresh = { "同步模式", "异步模式" };
        /// <summary>
        /// Row labels for the expert grid, matched to register values by index, so this array must
        /// have at least `ChipDP3368ExtendProperty.REGLENTH` entries.
        /// </summary>
        private string[] _strRegAddress = { "0x02", "0x03", "0x04", "0x05", "0x06", "0x07", "0x08", "0x09", "0x0A", "0x0B", "0x0C", "0x0D", "0x0E", "0x11" };
        #endregion

        #region 属性
        /// <summary>
        /// 获取扩展属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Before returning, the working copy is written into the held `ScanBoardProperty`'s
            // chip property, so callers always read the latest edits made on this control.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP3368RGBVExtendProperty);

                return _scanBoardProperty;
            }
            // When the incoming chip property is not a `ChipDP3368RGBVExtendProperty`,
            // `_extendProperty` keeps its previous object while `_scanBoardProperty` is still
            // replaced.
            set
            {

                if (value.ChipPropey is ChipDP3368RGBVExtendProperty)
                {
                    // Edits go to the object returned by `Clone()`, not to `value.ChipPropey`, and
                    // reach the caller's object only through `CopyTo` in the getter.
                    ChipDP3368RGBVExtendProperty tempdata = value.ChipPropey as ChipDP3368RGBVExtendProperty;
                    _extendProperty = tempdata.Clone() as ChipDP3368RGBVExtendProperty;
                }
                _scanBoardProperty = value;
            }
        }
        #endregion

        public UC_MBI5762Extend()
        {
            InitializeComponent();
            // Sets the chip type identifier this export reports to the base class; the number is
            // passed as-is.
            this.ChipType = new SyveTra.GigabitSystem.Common.ChipType(319);
        }

        /// <summary>
        /// 加载进界面调用
        /// </summary>
        private void UC_MBI5762Extend_Load(object sender, EventArgs e)
        {
            // Order matters here: `Translate` must run before the grid and combos are built,
            // because they copy their header and item texts from the string arrays it rewrites.
            base.UpdateLanguage();
            Translate();
            InitCurrentGain();
            
            // The grid rows must exist before `UpdateAdvanceUI`, which writes into `Rows[count]`
            // without adding rows.
            InitRegistorList();
            // The combo items must be filled before `UpdateOrdinaryUI` selects entries in them by
            // index.
            InitComboBox();
            UpdateAdvanceUI();
            UpdateOrdinaryUI();
            // Runs with `_isClick` false, so no data moves between the views; it only shows the
            // stored mode and sets the button caption.
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The expert panel is laid over the normal panel so toggling `Visible` swaps the two
            // views in the same spot.
            this.panel_Expert.Location = panel_Normal.Location;

            // Narrows the control to one panel's width; the designer size is wide enough to show
            // both side by side.
            this.Size = new Size(666, this.Size.Height);
        }

        private void Translate()
        {
            // The grid header strings are translated only when a language table exists, while the
            // energy-mode strings and captions below are looked up either way.
            if (null != LanguageTable)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterAddress", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
            _strBlackScreenConseverEnergy[0] = GetLangControlText(LanguageTable, "EffectFirst", _strBlackScreenConseverEnergy[0]); ;
            _strBlackScreenConseverEnergy[1] = GetLangControlText(LanguageTable, "BlackEnergySaving", _strBlackScreenConseverEnergy[1]);
            _strBlackScreenConseverEnergy[2] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenConseverEnergy[2]);
            string strMessage;
            // `CustomTransform.GetLanguageString` returns false when the key is not found, and the
            // built-in Chinese text is then used.
            if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out strMessage))
            {
                strMessage = "去坏点电流增益"; ;
            }
            // The second gain control is used for the bad-point removal gains, so only its title
            // is replaced; the first keeps its default title.
            uC_ChipCurrentGain2.SetTitleText(strMessage);
            if (!CustomTransform.GetLanguageString("DynamicEnergySaving", LanguageTable, out strMessage))
            {
                strMessage = "动态节能";
            }
            textBox_BlackScreenDynamicConserveEnergy.Text = strMessage;
        }


        /// <summary>
        /// 初始化电流信息
        /// </summary>
        private void InitCurrentGain()
        {
            // With no property loaded yet, the gain controls keep their designer state.
            if (_extendProperty == null)
            {
                return;
            }
            // The step info is set before `SetCurrentGain` on each control, and both controls
            // share the same step info from the property.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain2.SetCurrentGain(_extendProperty.RemoveBadPointsRedGain, _extendProperty.RemoveBadPointsGreenGain, _extendProperty.RemoveBadPointsBlueGain);


        }

        /// <summary>
        /// 初始化下拉框选项
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="strVal"></param>
        private void InitComboBoxItem(ComboBox comboBox, string[] strVal)
        {
            // Clears first, so running this again after a language change replaces the items
            // instead of appending duplicates.
            comboBox.Items.Clear();
            foreach (string str in strVal)
            {
                comboBox.Items.Add(str);
            }
        }

        private void InitComboBox()
        { 
            InitComboBoxItem(ComboBox_RConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItem(ComboBox_GConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItem(ComboBox_BConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItem(ComboBox_BlackScreenDynamicConserveEnergy, _strBlackScreenConseverEnergy);
     
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the space after the row header into four equal columns with 5 pixels of slack
            // each; for example, a 629-pixel grid with a 41-pixel header gives (629 - 41) / 4 - 5
            // = 142.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "RegistorAddress";
            textBoxColumn.HeaderText = _strRegistor[0];
            textBoxColumn.DataPropertyName = "RegistorAddress";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "RedChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[1];
            textBoxColumn.DataPropertyName = "RedChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);


            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "GreenChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[2];
            textBoxColumn.DataPropertyName = "GreenChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "BlueChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[3];
            textBoxColumn.DataPropertyName = "BlueChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            // Rows are rebuilt from scratch; `UpdateAdvanceUI` and `GetDataFromAdvance` later
            // assume row i matches register index i.
            dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int currentRowIndex = 0;
            // One row is added per register index, and column 0 holds the address label while
            // columns 1 to 3 hold the red, green and blue values.
            for (int count = 0; count < ChipDP3368ExtendProperty.REGLENTH; count++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Height = 30;
                currentRowIndex = dataGridView_RegistorList.Rows.Add(dataGridViewRow);
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[0].Value = _strRegAddress[count];
                // Values are shown as four uppercase hex digits, so register 0x1A appears as
                // "001A", which `GetDataFromAdvance` later parses back with base 16.
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[count].ToString("X4");

                // The per-cell flags are set after the column-level `ReadOnly`, leaving the
                // address column locked and the three chip columns marked editable.
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[currentRowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 高级按钮点击
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks this mode change as user-driven, so `UpdateMode` copies the data out of the
            // view being left before filling the new one.
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 修改样式
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // `UpdateMode` sets `_isInitUI` while it changes the caption, so this handler only
            // corrects text changes made from elsewhere, choosing the caption from which panel is
            // visible.
            if (!_isInitUI)
            {
                string strMessage = "高级模式";
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMessage))
                    {
                        strMessage = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strMessage))
                    {
                        strMessage = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = strMessage;
            }
        }

        /// <summary>
        /// 修改模式
        /// </summary>
        /// <param name="enable">是否高级模式</param>
        private void UpdateMode(Boolean enable)
        {
            // The flag is raised while the caption is changed, so
            // `crystalButton_expert_TextChanged` does not rewrite the text a second time.
            _isInitUI = true;
            string strMessage = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMessage))
                {
                    strMessage = "普通模式";
                }
                this.crystalButton_Advance.Text = strMessage;
                // Entering expert mode by click first copies the normal controls into the
                // property, so the grid shows values derived from the user's latest normal-mode
                // edits.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // Refreshes the grid from the property even when no transfer happened, e.g. on
                // load.
                UpdateAdvanceUI();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strMessage))
                {
                    strMessage = "高级模式";
                }
                this.crystalButton_Advance.Text = strMessage;
                // Leaving expert mode by click parses the grid back into the property before the
                // normal controls are refreshed from it.
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The mode is stored in the property, so `SaveDataParam` later knows which view holds
            // the current data.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;

        }

        /// <summary>
        /// 从高级模式获取界面数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Walks the grid rows in order, relying on row i being register index i as built by
            // `InitRegistorList`.
            for (int count = 0; count < dataGridView_RegistorList.RowCount; count++)
            {
                DataGridViewRow dataGridViewRow = dataGridView_RegistorList.Rows[count];
                // Each cell's text is parsed as hex into a 16-bit value; cells are kept within
                // 0000 to FFFF by `dataGridView_RegistorList_CellEndEdit`.
                _extendProperty.RedProperty.RegValue[count] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[count] = Convert.ToUInt16(dataGridViewRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[count] = Convert.ToUInt16(dataGridViewRow.Cells[3].Value.ToString(), 16);
            }
            // Re-syncs the gamma checkbox from the property after the registers are rewritten,
            // since the grid has no column for it.
            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
        }

        /// <summary>
        /// 更新高级模式界面数据
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Only updates existing rows, so `InitRegistorList` must have run first.
            for (int count = 0; count < ChipDP3368ExtendProperty.REGLENTH; count++)
            {
                dataGridView_RegistorList.Rows[count].Cells[1].Value = _extendProperty.RedProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[count].Cells[2].Value = _extendProperty.GreenProperty.RegValue[count].ToString("X4");
                dataGridView_RegistorList.Rows[count].Cells[3].Value = _extendProperty.BlueProperty.RegValue[count].ToString("X4");
            }

        }

        /// <summary>
        /// 通过设置等级获取对应的寄存器数据
        /// </summary>
        /// <param name="level">Gamma等级</param>
        /// <returns>Gamma寄存器数据</returns>
        private byte UpdateGammaRegByLevel(byte level)
        {
            // Packs a smoothing level into one register byte: bit 7 is set when level % 8 is not
            // 0, bits 6-4 hold level % 8, bit 3 is set when level >= 8, and bits 2-0 hold level /
            // 8 - 1 for level >= 8. Example: level 10 gives bit 7 = 1, bits 6-4 = 2, bit 3 = 1,
            // bits 2-0 = 0, i.e. 0xA8, and level 16 gives 0x09.
            byte value = 0;
            //eNable Gamma Compensation
            value = ByteOperation.SetBitsValue(value, 7, 7, (level % 8) == 0 ? (byte)0 : (byte)1);

            //Gamma Compensation grade
            value = ByteOperation.SetBitsValue(value, 6, 4, (byte)(level % 8));

            //Gamma Compensation
            value = ByteOperation.SetBitsValue(value, 3, 3, level < 8 ? (byte)0 : (byte)1);

            //Gamma FLcnt [2:0]
            value = ByteOperation.SetBitsValue(value, 2, 0, level >= 8 ? (byte)(level / 8 - 1) : (byte)0);

            return value;
        }

        /// <summary>
        ///通过寄存器数据获取实际Gamma等级 
        /// </summary>
        /// <param name="regValue">寄存器数据</param>
        /// <returns>实际Gamma等级</returns>
        private byte UpdateGammaLevelByReg(byte regValue)
        {
            // Inverse of `UpdateGammaRegByLevel`: (bits 2-0 + bit 3) * 8 + bits 6-4. Example: 0xA8
            // gives (0 + 1) * 8 + 2 = 10, 0x09 gives (1 + 1) * 8 + 0 = 16, and 0xF0 gives 0 + 0 +
            // 7 = 7. Bit 7 is not read back.
            return (byte)((ByteOperation.GetBitsValue(regValue, 2, 0) // Gamma FLcnt [2:0]
                + ByteOperation.GetBitsValue(regValue, 3, 3)) * 8      // 3rd stage compensation
                + ByteOperation.GetBitsValue(regValue, 6, 4));        // Gamma Compensation granularity
        }

        /// <summary>
        /// 通过耦合系数计算寄存器数据（耦合优化系数）
        /// </summary>
        /// <param name="coefficient">系数</param>
        /// <returns>寄存器数据</returns>
        private decimal UpdateRegByCoefficient(decimal coefficient)
        {
            // Converts the UI coefficient into a register value: 0.4 * c * (125 / `DclkUnitCycle`)
            // * (`GclkFrequencyCoefficient` + 1) - 1. Example: c = 1.0 with `DclkUnitCycle` 25 and
            // `GclkFrequencyCoefficient` 1 gives 0.4 * 1 * 5 * 2 - 1 = 3. The result is not
            // rounded here.
            return Convert.ToDecimal(0.4M * coefficient * (125.0M / _scanBoardProperty.DclkUnitCycle) * (_extendProperty.GclkFrequencyCoefficient + 1) - 1);
        }

        /// <summary>
        /// 通过寄存器数据获取耦合系数（耦合优化系数）
        /// </summary>
        /// <param name="regValue">寄存器数据</param>
        /// <returns>耦合系数</returns>
        private decimal UpdateCoefficientByReg(decimal regValue)
        {
            // Reverses `UpdateRegByCoefficient` using the current clock settings; with the same
            // numbers, a register value of 3 gives (3 + 1) / 0.4 / 5 / 2 = 1.0.
            decimal coefficient = Convert.ToDecimal((regValue + 1.0M) / 0.4M / (125.0M / _scanBoardProperty.DclkUnitCycle) / (_extendProperty.GclkFrequencyCoefficient + 1));
            // Clamps to 0.5 through 2.0, the same range as the coefficient spin boxes, so a
            // register value computed under other clock settings still fits the control.
            coefficient = coefficient < 0.5M ? 0.5M : coefficient;
            coefficient = coefficient > 2.0M ? 2.0M : coefficient;
            return coefficient;

        }
        /// <summary>
        /// 从常规模式获取数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Without the three per-colour property objects there is nowhere to store the values,
            // so the property is left untouched.
            if (null == _extendProperty || null == _extendProperty.RedProperty || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            

            // The combo's `SelectedIndex` is stored directly as the level, matching the order of
            // `_strConstantCurrentOutputInflectPointLevel`.
            _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;

            // Spin-box decimals are truncated to bytes; the designer limits these to 0-3, 0-31 or
            // 0-15, which fits in a byte.
            _extendProperty.RedProperty.LowGrayPittingOptimization = (byte)numericUpDown_RLowGrayPittingOptimization.Value;
            _extendProperty.GreenProperty.LowGrayPittingOptimization = (byte)numericUpDown_GLowGrayPittingOptimization.Value;
            _extendProperty.BlueProperty.LowGrayPittingOptimization = (byte)numericUpDown_BLowGrayPittingOptimization.Value;

            _extendProperty.RedProperty.EliminateShadowLevel = (byte)numericUpDown_REliminateShadowLevel.Value;
            _extendProperty.GreenProperty.EliminateShadowLevel = (byte)numericUpDown_GEliminateShadowLevel.Value;
            _extendProperty.BlueProperty.EliminateShadowLevel = (byte)numericUpDown_BEliminateShadowLevel.Value;

            _extendProperty.RedProperty.EliminateShadowLevelEn = checkBox_REliminateShadowLevelEnable.Checked;
            _extendProperty.GreenProperty.EliminateShadowLevelEn = checkBox_GEliminateShadowLevelEnable.Checked;
            _extendProperty.BlueProperty.EliminateShadowLevelEn = checkBox_BEliminateShadowLevelEnable .Checked;

            // The smoothing spin box holds a level from 0 to 32, but the property stores the
            // packed register byte from `UpdateGammaRegByLevel`.
            _extendProperty.RedProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_RGammaSmooth.Value);
            _extendProperty.GreenProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_GGammaSmooth.Value);
            _extendProperty.BlueProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_BGammaSmooth.Value);

            // These checkboxes are bound by column position, not by name: the one at x = 150 feeds
            // red, x = 300 feeds green and x = 450 feeds blue.
            _extendProperty.RedProperty.CouplingOptimizationEnable = checkBox_BCurrentWork.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnable = checkBox_BEnableCouplingEnhan.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnable = checkBox_BEnableCouplingToAdjust.Checked;

            // Also bound by column: the box at x = 231 feeds red, x = 381 feeds green and x = 531
            // feeds blue. `UpdateOrdinaryUI` uses the same pairing.
            _extendProperty.RedProperty.CouplingOptimizationEnhance = checkBox_EnableCouplingB.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnhance = checkBox_EnableCouplingG.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnhance = checkBox_EnableCouplingR.Checked;

            _extendProperty.RedProperty.CouplingOptimizationLevel = (byte)numericUpDown_RCouplingOptimizationLevel.Value;
            _extendProperty.GreenProperty.CouplingOptimizationLevel = (byte)numericUpDown_GCouplingOptimizationLevel.Value;
            _extendProperty.BlueProperty.CouplingOptimizationLevel = (byte)numericUpDown_BCouplingOptimizationLevel.Value;

            // Stores the computed register value, not the 0.5-2.0 coefficient, so the result
            // depends on the scan board clock settings current at this moment.
            _extendProperty.RedProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_RCouplingOptimizationCoefficient.Value));
            _extendProperty.GreenProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_GCouplingOptimizationCoefficient.Value));
            _extendProperty.BlueProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_BCouplingOptimizationCoefficient.Value));

            _extendProperty.RedProperty.CouplingOptimizationOne = (byte)numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne = (byte)numericUpDown_BCouplingOptimizationOne.Value;

            _extendProperty.RedProperty.EliminateShadowMoment = (byte)numericUpDown_REliminateShadowMoment.Value;
            _extendProperty.GreenProperty.EliminateShadowMoment = (byte)numericUpDown_GEliminateShadowMoment.Value;
            _extendProperty.BlueProperty.EliminateShadowMoment = (byte)numericUpDown_BEliminateShadowMoment.Value;

            _extendProperty.RedProperty.EliminateShadowTime = (byte)numericUpDown_REliminateShadowTime.Value;
            _extendProperty.GreenProperty.EliminateShadowTime = (byte)numericUpDown_GEliminateShadowTime.Value;
            _extendProperty.BlueProperty.EliminateShadowTime = (byte)numericUpDown_BEliminateShadowTime.Value;

            _extendProperty.RedProperty.LowGrayDisplayEffectEnhance = checkBox_RLowGrayDisplayEffectEnhance.Checked;
            _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance = checkBox_GLowGrayDisplayEffectEnhance.Checked;
            _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance = checkBox_BLowGrayDisplayEffectEnhance.Checked;
     
            Boolean enable = this.CheckBox_BlackScreenDynamicConserveEnergy.Checked;
            // Encodes off as 0 and on as combo index + 1; for example, checked with the third item
            // selected stores 3.
            _extendProperty.BlackScreenDynamicConserveEnergy = (byte)(enable ? (ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex + 1) : 0);
           

            //低有效Gamma模式
            _extendProperty.IsGammaDllMode = checkBox_GammaMode.Checked;

            // Both gain controls are read back, the first into the normal gains and the second
            // into the bad-point removal gains.
            _extendProperty.RemoveBadPoints = CheckBox_RemoveBadPoints.Checked;
            int redGain = 0, greenGain = 0, blueGain = 0;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;

            int _temredGain = 0, _temgreenGain = 0, _temblueGain = 0;
            uC_ChipCurrentGain2.GetCurrentGain(out _temredGain, out _temgreenGain, out _temblueGain);
            _extendProperty.RemoveBadPointsRedGain = _temredGain;
            _extendProperty.RemoveBadPointsGreenGain = _temgreenGain;
            _extendProperty.RemoveBadPointsBlueGain = _temblueGain;

        }

        /// <summary>
        /// 更新常规模式页面参数
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Leaves the controls unchanged when the property or any colour part is missing.
            if (null == _extendProperty || null == _extendProperty.RedProperty || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }


            SetComBoxControlValue(ComboBox_RConstantCurrentOutputInflectPointLevel, _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_GConstantCurrentOutputInflectPointLevel, _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_BConstantCurrentOutputInflectPointLevel, _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel);
            // Called explicitly because setting a combo to its current index raises no
            // `SelectedIndexChanged`, which would leave the range text stale.
            UpdateCurrentOutputRange();

            SetNumericUpDownControlValue(numericUpDown_RLowGrayPittingOptimization, _extendProperty.RedProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayPittingOptimization, _extendProperty.GreenProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayPittingOptimization, _extendProperty.BlueProperty.LowGrayPittingOptimization);

            // Unpacks the stored register byte back into a level; for example, a stored 0x09 shows
            // 16.
            SetNumericUpDownControlValue(numericUpDown_RGammaSmooth, UpdateGammaLevelByReg(_extendProperty.RedProperty.GammaSmooth));
            SetNumericUpDownControlValue(numericUpDown_GGammaSmooth, UpdateGammaLevelByReg(_extendProperty.GreenProperty.GammaSmooth));
            SetNumericUpDownControlValue(numericUpDown_BGammaSmooth, UpdateGammaLevelByReg(_extendProperty.BlueProperty.GammaSmooth));

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowLevel, _extendProperty.RedProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowLevel, _extendProperty.GreenProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowLevel, _extendProperty.BlueProperty.EliminateShadowLevel);

            checkBox_REliminateShadowLevelEnable.Checked = _extendProperty.RedProperty.EliminateShadowLevelEn;
            checkBox_GEliminateShadowLevelEnable.Checked = _extendProperty.GreenProperty.EliminateShadowLevelEn;
            checkBox_BEliminateShadowLevelEnable.Checked = _extendProperty.BlueProperty.EliminateShadowLevelEn;

            // Uses the same column-position pairing as `GetDataFromOrdinary`, so a round trip
            // keeps each colour's flags.
            checkBox_BCurrentWork.Checked = _extendProperty.RedProperty.CouplingOptimizationEnable;
            checkBox_BEnableCouplingEnhan.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnable;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnable;

            checkBox_EnableCouplingB.Checked = _extendProperty.RedProperty.CouplingOptimizationEnhance;
            checkBox_EnableCouplingG.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnhance;
            checkBox_EnableCouplingR.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnhance;


            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationLevel, _extendProperty.RedProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationLevel, _extendProperty.GreenProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationLevel, _extendProperty.BlueProperty.CouplingOptimizationLevel);

            // The stored register value is turned back into a coefficient and clamped to 0.5-2.0
            // by `UpdateCoefficientByReg`.
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.RedProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.GreenProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.BlueProperty.CouplingOptimizationCoefficient)));

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowMoment, _extendProperty.RedProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowMoment, _extendProperty.GreenProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowMoment, _extendProperty.BlueProperty.EliminateShadowMoment);


            SetNumericUpDownControlValue(numericUpDown_REliminateShadowTime, _extendProperty.RedProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowTime, _extendProperty.GreenProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowTime, _extendProperty.BlueProperty.EliminateShadowTime);

            checkBox_RLowGrayDisplayEffectEnhance.Checked = _extendProperty.RedProperty.LowGrayDisplayEffectEnhance;
            checkBox_GLowGrayDisplayEffectEnhance.Checked = _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance;
            checkBox_BLowGrayDisplayEffectEnhance.Checked = _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance;


            // The mode is read before the checkbox is set, because changing `Checked` raises
            // `CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged`, which overwrites the
            // property with 1 or 0 and selects the first item.
            var energyMode = _extendProperty.BlackScreenDynamicConserveEnergy;
            Boolean enable = (energyMode > 0);
            CheckBox_BlackScreenDynamicConserveEnergy.Checked = enable;
            // Restores the saved mode after that handler may have overwritten it; for example, a
            // stored 2 would otherwise become 1.
            _extendProperty.BlackScreenDynamicConserveEnergy = energyMode;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !enable;
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = enable;
            if (enable)
            {
                // Selects item mode - 1, so a stored 2 selects the second item.
                SetComBoxControlValue(ComboBox_BlackScreenDynamicConserveEnergy, energyMode - 1);
            }

            //低有效Gamma页面初始化
            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
            CheckBox_RemoveBadPoints.Checked = _extendProperty.RemoveBadPoints;
            // The bad-point send button follows the checkbox state loaded from the property.
            crystalButton_GetRidOfTheBadPoints.Enabled = CheckBox_RemoveBadPoints.Checked;

            // Unlike `InitCurrentGain`, the step info is not set again; only the gain values are
            // refreshed.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            uC_ChipCurrentGain2.SetCurrentGain(_extendProperty.RemoveBadPointsRedGain, _extendProperty.RemoveBadPointsGreenGain, _extendProperty.RemoveBadPointsBlueGain);



        }

        /// <summary>
        /// 发送数据按钮
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void SendRegData()
        {
            // Nothing is sent until a property has been assigned through `ScanBdProp`.
            if (_extendProperty == null)
            {
                return;
            }
            // Pulls the visible view into the property first, so the byte groups built below match
            // what the user sees.
            SaveDataParam();

            // Each group is sent only when its builder returns data, and a null group skips that
            // write without stopping the others.
            byte[] valueGroup = _extendProperty.GetFourthGroupBytes();
            if (null != valueGroup)
            {
                SendDataToHW(0x020000F5, "", valueGroup);
            }
            valueGroup = _extendProperty.GetSpecialGroupBytes();
            if (null != valueGroup)
            {
                SendDataToHW(0x1B000000, "SendRegistorDataToHW", valueGroup);
            }

            // The gamma tables are skipped when the scan board's `GammaValue` is 255 or 254.
            if (!(_scanBoardProperty.GammaValue == 255 || _scanBoardProperty.GammaValue == 254))
            {
                ChipDP3368ScannerConfigData extendData = new ChipDP3368ScannerConfigData();
                // The same table builder, with the current gamma checkbox state, is called for
                // three consecutive target addresses.
                SendDataToHW(0x05000000, "", extendData.GetExtendGammaTable(checkBox_GammaMode.Checked, false, _scanBoardProperty));
                SendDataToHW(0x05000200, "", extendData.GetExtendGammaTable(checkBox_GammaMode.Checked, false, _scanBoardProperty));
                SendDataToHW(0x05000400, "", extendData.GetExtendGammaTable(checkBox_GammaMode.Checked, false, _scanBoardProperty));

            }

        }

        /// <summary>
        /// 恢复默认参数
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Resets both the registers and the bad-point removal gains in the property, then
            // refreshes only the view that is currently visible.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.SetRemoveBadPointsCurrentDefaultValue();
            // The scan type is reapplied after the reset, so it follows the module settings rather
            // than the chip defaults.
            ResetScanPropParams();
            if (this.panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUI();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// 保存界面数据
        /// </summary>
        public override void SaveDataParam()
        {

            // The stored mode decides which view is read, so the caller must not leave the visible
            // panel and `IsAdvancedMode` out of step.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            // Runs after the view data is read, so the module scan type always wins over any value
            // the form wrote.
            ResetScanPropParams();
        }

        private void ResetScanPropParams()
        {
           
            // Copies the module's scan type enum, through int, into the chip property as a byte.
            _extendProperty.ScanType = (byte)(int)_scanBoardProperty.StandardLedModuleProp.ScanType;
           
        }

        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            string strMessage = "";
            // The message is prepared up front because both the range check and the parse failure
            // below show the same warning.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strMessage))
            {
                strMessage = @"格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the edited text as hex; a null cell value or non-hex text throws and is
                // handled by the catch below.
                int dataValue = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                // Rejects values outside 16 bits. For example, "12345" parses to 0x12345 and is
                // reset, and "FFFFFFFF" parses to -1 as an Int32 and is also reset.
                if (dataValue > 0xffff || dataValue < 0x00)
                {
                    //设置初值0x00
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0x00.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Any parse failure resets the cell to "0000", so `GetDataFromAdvance` can always
                // parse every cell.
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="Addr">地址值</param>
        /// <param name="Tag">tag</param>
        /// <param name="Data">data</param>
        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string strMessage;
            // The progress text is looked up on each call, with a built-in Chinese fallback.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", base.LanguageTable, out strMessage))
            { strMessage = "正在发送数据，请稍后..."; }

            // The argument array is positional: `SendToHW` reads `Addr`, `Tag` and `Data` from
            // indices 2, 3 and 4, so the order here must match. The reply is reduced to a single
            // success flag.
            object[] result = Global.AsyncCommandTemplateMethod(new object[] { new List<Func<object[], ResultData>>() { SendToHW },
                                   new List<string>() { strMessage },
                                   new Func<ResultData, object[]>((res) => { return new object[] {(res.ReplyPackageResult == ReplyPackageResult.Success)};  }),
                                   new object[]{ServerProxy, SelectedPortName,Addr,Tag,Data}, ParentForm, false},
                                  Nova.Lct.Framework.Common.AsyncCommandType.Normal);
        }

        /// <summary>
        /// 发送数据到显示屏
        /// </summary>
        /// <param name="args">参数</param>
        /// <returns>发送结果</returns>
        private ResultData SendToHW(object[] args)
        {
            // Unpacks the positional arguments built in `SendDataToHW`; the first two entries are
            // not read here because the fields are used directly.
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];
            // send data to hw

            bool res = CommonMarsTransportOperate.CommonSendCommand(
                ServerProxy, SelectedPortName,
                DeviceTypes.SCANBOARD_UNIT,
                new ScanBoardPosition()
                {
                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                    ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                }
                , Addr,
                Tag,
                Data);
            // A failed send reports `ServiceException` with the tag in the message; `Data` is sent
            // unchanged, with no retry.
            if (!res)
            {
                return new ResultData() { ReplyPackageResult= ReplyPackageResult.ServiceException, ResultMsg = Tag + ReplyPackageResult.ServiceException.ToString()};
            }
            else
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success.ToString() };
            }
        }

        /// <summary>
        /// 启用去坏点功能
        /// </summary>
        private void CheckBox_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The button state and the property follow the checkbox before the send starts, so
            // they change even if the send later fails.
            Boolean enable = CheckBox_RemoveBadPoints.Checked;
            crystalButton_GetRidOfTheBadPoints.Enabled = enable;
            _extendProperty.RemoveBadPoints = enable;

            string strMessage;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", base.LanguageTable, out strMessage))
            { strMessage = "正在发送数据，请稍后..."; }

            // The checkbox state is passed at index 4, which is the only argument
            // `SendBadPointEnToHW` reads.
            object[] result = Global.AsyncCommandTemplateMethod(new object[] { new List<Func<object[], ResultData>>() { SendBadPointEnToHW },
                                   new List<string>() { strMessage },
                                   new Func<ResultData, object[]>((res) => { return new object[] {(res.ReplyPackageResult == ReplyPackageResult.Success)};  }),
                                   new object[]{ServerProxy, SelectedPortName,uC_ChipCurrentGain1,_extendProperty,CheckBox_RemoveBadPoints.Checked}, ParentForm, false},
                                   AsyncCommandType.Normal);



        }

        /// <summary>
        /// 发送去坏点使能信息
        /// </summary>
        /// <param name="args">参数</param>
        /// <returns>发送结果</returns>
        private ResultData SendBadPointEnToHW(object[] args)
        {
            // Sets the enable byte through `ScanBdProp`, whose getter copies `_extendProperty`
            // into `_scanBoardProperty` on each access. The value is 0x05 when the box was checked
            // and 0x04 otherwise.
            ScanBdProp.BadPointEn = (byte)((Boolean)args[4] ? 0x05 : 0x04);

            // Sends the one-byte enable value first; on failure, the second write is not
            // attempted.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName,
                                             DeviceTypes.SCANBOARD_UNIT,
                                             new ScanBoardPosition()
                                             {
                                                 SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                 PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                                 ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                             }
                , 0x020001A9,
                "SendBadPointEnToHW",
                new byte[] { ScanBdProp.BadPointEn }))
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.ServiceException, ResultMsg = "SendBadPointEnToHW :" + ReplyPackageResult.ServiceException.ToString() };
            }

            // Then sends the special register group to the address held in the property; success
            // is reported only when both writes succeed.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName,
                                                DeviceTypes.SCANBOARD_UNIT,
                                                new ScanBoardPosition()
                                                {
                                                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                                }
                   , (int)_extendProperty.SpecialRegisterAddr, "SendRemoveBadPointEn",
                   _extendProperty.GetSpecialGroupBytes()))
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.ServiceException, ResultMsg = "SendRemoveBadPointEn :" + ReplyPackageResult.ServiceException.ToString() };
            }
            else
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData success: " + ReplyPackageResult.Success.ToString() };
            }
        }

        /// <summary>
        /// 发送去坏点功能
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Sends register group 0 as the property currently holds it, without first calling
            // `SaveDataParam`, so unsaved UI edits are not included.
            byte[] valueGroup = _extendProperty.GetRegDataByIndex(0);
            if (null != valueGroup)
            {
                SendDataToHW(0x0200008D, "SendFirstReg", valueGroup);
            }

        }

        /// <summary>
        /// 是否启用黑屏动态节能
        /// </summary>
        private void CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged(object sender, EventArgs e)
        {
            // The combo and the disabled text box share one spot, and only one of them is visible
            // at a time.
            Boolean enable = this.CheckBox_BlackScreenDynamicConserveEnergy.Checked;
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = enable;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !enable;
            // Turning the feature on resets the mode to 1 and selects the first item, so a
            // previously chosen mode is not kept across an off/on toggle.
            _extendProperty.BlackScreenDynamicConserveEnergy = (byte)(enable ? 1 : 0);
            if (enable)
            {
                ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 更新电流范围
        /// </summary>
        private void ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three knee-level combos share this handler, and it refreshes all three range
            // boxes at once.
            UpdateCurrentOutputRange();
        }

        /// <summary>
        /// 更新电流范围显示
        /// </summary>
        private void UpdateCurrentOutputRange()
        {
            int index = this.ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
            // With no selection, the index -1 is shown as the first range instead of indexing out
            // of bounds.
            index = index == -1 ? 0 : index;
            this.textBox_RCurrentOutputRange.Text = _strCurrentOutputRange[index];

            index = this.ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
            index = index == -1 ? 0 : index;
            this.textBox_GCurrentOutputRange.Text = _strCurrentOutputRange[index];

            index = this.ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
            index = index == -1 ? 0 : index;
            this.textBox_BCurrentOutputRange.Text = _strCurrentOutputRange[index];
        }



    }
}
