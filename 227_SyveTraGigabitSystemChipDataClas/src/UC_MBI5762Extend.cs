/*
 * Edits one chip type's red, green and blue register settings in a WinForms control, exported
 * through MEF as a UC_ChipExtendBase. It works on a clone of the chip property that is set through
 * ScanBdProp, and that must happen before Load, which dereferences the clone. Load fills a normal
 * page of spin boxes, check boxes and combos, and an expert grid of raw hex register values, then
 * shows one of the two. Switching pages copies the page being left into the clone, and
 * SaveDataParam reads the visible page back. The send paths write byte groups through ServerProxy.
 * Bad-point removal chains its register writes by request tag in the completion callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.Message;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5762Extend : UC_ChipExtendBase
    {
        #region 变量定义

        /// <summary>
        /// Column headers for the expert grid, in the order index, red, green, blue. Translate may
        /// replace them, and InitRegistorList reads them for HeaderText, so Translate has to run
        /// first.
        /// </summary>
        private string[] _strRegistor = new string[]
        {
            "寄存器编号", "红芯片", "绿芯片", "蓝芯片"
        };

        /// <summary>
        /// Inflect-point choices for the three channel combos. A combo's SelectedIndex is stored as
        /// the level, and UpdateCurrentOutputRange uses the same index into _strCurrentOutputRange,
        /// so the two arrays must keep the same length and matching order.
        /// </summary>
        private string[] _strConstantCurrentOutputInflectPointLevel = new string[]
        {
            "0.18V-0.28V", "0.20V-0.30V", "0.23V-0.40V", "0.26V-0.50V", "0.34V-0.60V"
        };

        /// <summary>
        /// Range text shown in the disabled box beside each inflect-point combo, picked by that
        /// combo's index; index 2 shows "0.5mA-25mA".
        /// </summary>
        private string[] _strCurrentOutputRange = new string[]
        {
            "0.5mA-18mA", "0.5mA-21mA", "0.5mA-25mA", "0.5mA-30mA", "0.5mA-36mA"
        };

        /// <summary>
        /// Mode names for the black-screen energy combo. The stored property is 0 while the feature
        /// is off and the combo index plus one while it is on, so the third item is stored as 3.
        /// </summary>
        private string[] _strBlackScreenConseverEnergy = new string[]
        {
            "效果优先", "黑屏节能", "低功耗优先"
        };

        private string[] _strHighGrayIndependentRefresh = new string[]
        {
            "同步模式", "异步模式"
        };

        /// <summary>
        /// Property object exchanged through ScanBdProp; the getter copies _extendProperty into its
        /// ChipPropey before returning it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Working copy of the chip settings that every page, send and save path reads and writes.
        /// It stays null until ScanBdProp is set with a matching chip property.
        /// </summary>
        private ChipDP3265SeriesRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Set only by the mode button, so that UpdateMode copies data out of the page being left;
        /// the call from Load leaves it false and skips that copy.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpdateMode writes the mode button text, so the TextChanged handler does not
        /// rewrite it at the same time.
        /// </summary>
        private bool _isInitUI = false;
        private byte[] _gammaTable = new byte[512];
        #endregion

        #region 构造和初始化

        public UC_MBI5762Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(318);
        }
        #endregion

        #region 接口属性

        /// <summary>
        /// 组件包含的扫描板设置属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the edited clone back into the outgoing property so callers see current
                // settings. The copy runs on every read, including the reads inside
                // SendBadPointEnToHW.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a ChipDP3265SeriesRGBVExtendProperty is cloned; with any other chip
                // property, _extendProperty keeps its previous value while the scan-board property
                // is still replaced.
                if (value.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
                {
                    // Edits are made on the clone, and the getter writes them back into the
                    // outgoing property.
                    ChipDP3265SeriesRGBVExtendProperty tmpProp = value.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
                    //复制
                    _extendProperty = (ChipDP3265SeriesRGBVExtendProperty)tmpProp.Clone();
                }
                _scanBoardProperty = value;
            }
        }
        #endregion

        /// <summary>
        /// The order matters here. Translate sets the grid headers before InitRegistorList builds
        /// the columns, the grid rows exist before UpdateAdvanceUI writes into them, and the combo
        /// items exist before UpdateOrdinaryUI selects them. Both pages are filled before
        /// UpdateMode picks the one to show.
        /// </summary>
        private void UC_MBI5762Extend_Load(object sender, EventArgs e)
        {
            //更新语言
            UpdateLanguage();
            Translate();
            InitCurrentGain();
            InitRegistorList();
            InitComboBox();

            UpdateAdvanceUI();
            UpdateOrdinaryUI() ;
            // _isClick is false here, so this only shows the stored mode without copying from
            // either page. The lines after it put the expert panel on top of the normal panel and
            // narrow the control from the designer's 1300 pixels to 666. As a result only one
            // page's width shows, and panel visibility alone decides which page is seen.
            UpdateMode(_extendProperty.IsAdvancedMode);

            //将布局和控件设置为一样的坐标
            panel_Expert.Location = panel_Normal.Location;

            //设置控件大小
            Size = new Size(666, Size.Height);
        }

        /// <summary>
        /// 加载多语言集
        /// </summary>
        private void Translate()
        {
            // Without a language table the Chinese defaults stay; each lookup receives the current
            // text as its fallback.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
        }

        /// <summary>
        /// 初始化电流增益显示
        /// </summary>
        private void InitCurrentGain()
        {
            // Returns before touching the gain control when no chip property has been set.
            if (_extendProperty == null) return;
            // The step info is assigned before the three gains are passed in.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 配置下拉菜单列表的选项列表
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="strVal"></param>
        private void InitComboBoxItem(ComboBox comboBox, string[] strVal)
        {
            // Clearing first keeps the items from doubling if this runs again.
            comboBox.Items.Clear();
            foreach (var str in strVal)
            {
                comboBox.Items.Add(str);
            }
        }

        /// <summary>
        /// Fills the three inflect combos from the same list and the energy combo from its own
        /// list. No item is selected here; UpdateOrdinaryUI makes the selections later.
        /// </summary>
        private void InitComboBox()
        {
            InitComboBoxItem(ComboBox_RConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItem(ComboBox_GConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItem(ComboBox_BConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItem(ComboBox_BlackScreenDynamicConserveEnergy, _strBlackScreenConseverEnergy);

            // Fixed text for the disabled placeholder that sits at the same spot as the energy
            // mode combo. The two controls trade visibility as the feature is switched on and off.
            string str = "动态节能";
            textBox_BlackScreenDynamicConserveEnergy.Text = str;
        }

        /// <summary>
        /// 初始化数据网格，设置网格的样式以及内容
        /// </summary>
        private void InitRegistorList()
        {
            //根据Width这个属性来调节表格字段名大小

            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // The width computed above splits the space beside the row header into four columns,
            // each 5 pixels narrower. With the designer's 629-pixel grid and a 41-pixel row
            // header, that is (629 - 41) / 4 - 5 = 142.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn tmpColumn = new DataGridViewTextBoxColumn();
            tmpColumn.Name = "RegistorIndex";
            tmpColumn.HeaderText = _strRegistor[0];
            tmpColumn.DataPropertyName = "RegistorIndex";
            tmpColumn.ReadOnly = true;
            tmpColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tmpColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(tmpColumn);

            tmpColumn = new DataGridViewTextBoxColumn();
            tmpColumn.Name = "RedChipRegistor";
            tmpColumn.HeaderText = _strRegistor[1];
            tmpColumn.DataPropertyName = "RedChipRegistor";
            tmpColumn.ReadOnly = true;
            tmpColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tmpColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(tmpColumn);

            tmpColumn = new DataGridViewTextBoxColumn();
            tmpColumn.Name = "GreenChipRegistor";
            tmpColumn.HeaderText = _strRegistor[2];
            tmpColumn.DataPropertyName = "GreenChipRegistor";
            tmpColumn.ReadOnly = true;
            tmpColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tmpColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(tmpColumn);

            tmpColumn = new DataGridViewTextBoxColumn();
            tmpColumn.Name = "BlueChipRegistor";
            tmpColumn.HeaderText = _strRegistor[3];
            tmpColumn.DataPropertyName = "BlueChipRegistor";
            tmpColumn.ReadOnly = true;
            tmpColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tmpColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(tmpColumn);

            //清空内容
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int i = 0;
            // One row per register, REGLENTH rows in all. UpdateAdvanceUI and GetDataFromAdvance
            // address rows by the same position, so the row order has to follow the RegValue
            // order.
            for (int n = 0; n < ChipDP3265SeriesExtendProperty.REGLENTH; n++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                //设置行头高度
                dataGridViewRow.Height = 30;
                i = dataGridView_RegistorList.Rows.Add(dataGridViewRow);
                // The first column is 1-based while RegValue is 0-based, so row n shows n + 1.
                dataGridView_RegistorList.Rows[i].Cells[0].Value = (n + 1).ToString();
                // "X4" writes four uppercase hex digits with leading zeros, so 0x1A3 shows as
                // 01A3; GetDataFromAdvance parses the text back with base 16.
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[n].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[n].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[n].ToString("X4");
                // Edits to the three chip cells are checked in
                // dataGridView_RegistorList_CellEndEdit before GetDataFromAdvance reads them.
                dataGridView_RegistorList.Rows[i].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// Marks the change as user-made so UpdateMode saves the page being left before it shows
        /// the other one.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 修改按钮显示文本值为语言集对应的高级模式
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateMode sets the text itself. Any other change to the button text,
            // such as one from a language update, is replaced by the language string for the mode
            // the button would switch to. That is the normal mode while the expert panel is
            // visible and the advanced mode otherwise.
            if (!_isInitUI)
            {
                string tmpText = "高级模式";
                //根据当前模式修改为语言集中对应的按钮文本
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out tmpText))
                    {
                        tmpText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out tmpText))
                    {
                        tmpText = "高级模式";
                    }
                }
                crystalButton_Advance.Text = tmpText;
            }
        }

        /// <summary>
        /// 更改模式，1为高级模式，0为普通模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpdateMode(bool enable)
        {
            // Blocks the TextChanged handler during the text assignments below; it is reset at the
            // end.
            _isInitUI = true;
            string tmpText = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out tmpText))
                {
                    tmpText = "普通模式";
                }
                crystalButton_Advance.Text = tmpText;
                // The normal page's values go into the property before UpdateAdvanceUI refreshes
                // the grid from it. In the reverse order, the grid would show the values stored
                // before the edits.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                //高级模式取得寄存器原本的值并配置
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out tmpText))
                {
                    tmpText = "高级模式";
                }
                crystalButton_Advance.Text = tmpText;
                // Mirror of the advanced branch: the grid is parsed into RegValue before the
                // normal page is refreshed from the property.
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                //普通模式值配置常用的寄存器
                UpdateOrdinaryUI();
            }
            // Stored in the property so SaveDataParam and the next Load know which page to read
            // and show.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 从高级界面取得软件配置
        /// </summary>
        private void GetDataFromAdvance()
        {
            //判断寄存器数据是否为空
            if (dataGridView_RegistorList == null) return;

            //给扩展属性赋值
            for (int index = 0; index < dataGridView_RegistorList.RowCount; index++)
            {
                // Each row position is used directly as the register index, so the grid must not
                // hold more rows than RegValue has entries.
                DataGridViewRow dr = dataGridView_RegistorList.Rows[index];
                // Cells hold hex text written by UpdateAdvanceUI or accepted by CellEndEdit;
                // base-16 parsing turns "01A3" into 419.
                _extendProperty.RedProperty.RegValue[index] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[index] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[index] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
            }

            // Also copies the stored Gamma mode flag onto the normal page's check box, because
            // that setting has no place in the grid.
            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
        }

        private void UpdateAdvanceUI()
        {
            // Writes only the three chip columns. The rows and index column come from
            // InitRegistorList, which must have run first.
            for (int n = 0; n < ChipDP3265SeriesExtendProperty.REGLENTH; n++)
            {
                dataGridView_RegistorList.Rows[n].Cells[1].Value = _extendProperty.RedProperty.RegValue[n].ToString("X4");
                dataGridView_RegistorList.Rows[n].Cells[2].Value = _extendProperty.GreenProperty.RegValue[n].ToString("X4");
                dataGridView_RegistorList.Rows[n].Cells[3].Value = _extendProperty.BlueProperty.RegValue[n].ToString("X4");
            }
        }

        /// <summary>
        /// Packs a Gamma smoothing level (the spin box allows 0 to 32) into one byte. The field
        /// passed as (7,7) gets 1 unless the level is a multiple of 8, and (6,4) gets level % 8.
        /// From level 8 up, (3,3) gets 1 and (2,0) gets level / 8 - 1. Level 9 puts 1, 1, 1 and 0
        /// into the four fields; level 16 puts 0, 0, 1 and 1.
        /// </summary>
        private byte UpdateGammaRegByLevel(byte level)
        {
            byte tmpValue = 0;
            tmpValue = tmpValue.SetBitsValue(7, 7, level % 8 == 0 ? (byte)0 : (byte)1);
            tmpValue = tmpValue.SetBitsValue(6, 4, (byte)(level % 8));
            tmpValue = tmpValue.SetBitsValue(3, 3, (byte)(level < 8 ? 0 : 1));
            tmpValue = tmpValue.SetBitsValue(2, 0, (byte)(level >= 8 ? level / 8 - 1 : 0));
            return tmpValue;
        }

        /// <summary>
        /// Inverse of UpdateGammaRegByLevel, computed as (field(2,0) + field(3,3)) * 8 +
        /// field(6,4). Level 9's fields give (0 + 1) * 8 + 1 = 9, and level 16's give (1 + 1) * 8 +
        /// 0 = 16. The (7,7) field is not read.
        /// </summary>
        private byte UpdateGammaLevelByReg(byte regValue)
        {
            return (byte)((regValue.GetBitsValue(2, 0) + regValue.GetBitsValue(3, 3)) * 8 + regValue.GetBitsValue(6, 4));
        }

        /// <summary>
        /// Turns the coefficient shown on the normal page into its stored register form: 0.4 ×
        /// coefficient × (125 / DclkUnitCycle) × (GclkFrequencyCoefficient + 1) − 1. With
        /// DclkUnitCycle 25, GclkFrequencyCoefficient 0 and coefficient 1.0, the result is 0.4 × 1
        /// × 5 × 1 − 1 = 1. Both settings come from the scan-board and chip properties.
        /// </summary>
        private decimal UpdateRegByCoefficient(decimal coefficient)
        {
            return Convert.ToDecimal(0.4m * coefficient * (125.0m / _scanBoardProperty.DclkUnitCycle) * (_extendProperty.GclkFrequencyCoefficient + 1) - 1);
        }

        private decimal UpdateCoefficientByReg(decimal regValue)
        {
            // Reverse of UpdateRegByCoefficient; with the same settings, a stored 1 gives (1 + 1)
            // / 0.4 / 5 / 1 = 1.0.
            decimal tmpValue = Convert.ToDecimal(regValue + 1) / 0.4m / (125.0m / _scanBoardProperty.DclkUnitCycle) / (_extendProperty.GclkFrequencyCoefficient + 1);
            // Clamped to 0.5–2.0, the range of the coefficient spin boxes. With the settings
            // above, a stored 0 gives exactly 0.5, while a stored 9 gives 5.0 and becomes 2.0.
            tmpValue = tmpValue < 0.5m ? 0.5m : tmpValue;
            tmpValue = tmpValue > 2.0m ? 2.0m : tmpValue;
            return tmpValue;
        }
        /// <summary>
        /// 从普通界面取得软件配置
        /// </summary>
        private void GetDataFromOrdinary()
        {

            // Leaves the property unchanged if any channel part is missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;

            // The combo index becomes the stored level directly, in the order of
            // _strConstantCurrentOutputInflectPointLevel.
            _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;//恒流输出拐点等级
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;//恒流输出拐点等级
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel = (byte)ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;//恒流输出拐点等级

            // The designer's spin-box maxima are at most 127, which keeps these byte casts in
            // range.
            _extendProperty.RedProperty.LowGrayPittingOptimization = (byte)numericUpDown_RLowGrayPittingOptimization.Value;//低灰麻点优化
            _extendProperty.GreenProperty.LowGrayPittingOptimization = (byte)numericUpDown_GLowGrayPittingOptimization.Value;//低灰麻点优化
            _extendProperty.BlueProperty.LowGrayPittingOptimization = (byte)numericUpDown_BLowGrayPittingOptimization.Value;//低灰麻点优化

            _extendProperty.RedProperty.EliminateShadowLevel = (byte)numericUpDown_REliminateShadowLevel.Value;//消影等级
            _extendProperty.GreenProperty.EliminateShadowLevel = (byte)numericUpDown_GEliminateShadowLevel.Value;//消影等级
            _extendProperty.BlueProperty.EliminateShadowLevel = (byte)numericUpDown_BEliminateShadowLevel.Value;//消影等级

            // Stored as the packed byte rather than the level; UpdateOrdinaryUI unpacks it with
            // UpdateGammaLevelByReg.
            _extendProperty.RedProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_RGammaSmooth.Value);//Gamma平滑
            _extendProperty.GreenProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_GGammaSmooth.Value);//Gamma平滑
            _extendProperty.BlueProperty.GammaSmooth = UpdateGammaRegByLevel((byte)numericUpDown_BGammaSmooth.Value);//Gamma平滑

            _extendProperty.RedProperty.CouplingOptimizationEnable = checkBox_RCouplingOptimizationEnable.Checked;//耦合优化启用
            _extendProperty.GreenProperty.CouplingOptimizationEnable = checkBox_GCouplingOptimizationEnable.Checked;//耦合优化启用
            _extendProperty.BlueProperty.CouplingOptimizationEnable = checkBox_BCouplingOptimizationEnable.Checked;//耦合优化启用

            _extendProperty.RedProperty.CouplingOptimizationEnhance = checkBox_RCouplingOptimizationEnhance.Checked;//耦合优化增强
            _extendProperty.GreenProperty.CouplingOptimizationEnhance = checkBox_GCouplingOptimizationEnhance.Checked;//耦合优化增强
            _extendProperty.BlueProperty.CouplingOptimizationEnhance = checkBox_BCouplingOptimizationEnhance.Checked;//耦合优化增强

            _extendProperty.RedProperty.CouplingOptimizationLevel = (byte)numericUpDown_RCouplingOptimizationLevel.Value;//耦合优化等级
            _extendProperty.GreenProperty.CouplingOptimizationLevel = (byte)numericUpDown_GCouplingOptimizationLevel.Value;//耦合优化等级
            _extendProperty.BlueProperty.CouplingOptimizationLevel = (byte)numericUpDown_BCouplingOptimizationLevel.Value;//耦合优化等级

            // Stored in register form; UpdateOrdinaryUI converts it back with
            // UpdateCoefficientByReg.
            _extendProperty.RedProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_RCouplingOptimizationCoefficient.Value));//耦合优化系数
            _extendProperty.GreenProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_GCouplingOptimizationCoefficient.Value));//耦合优化系数
            _extendProperty.BlueProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_BCouplingOptimizationCoefficient.Value));//耦合优化系数

            _extendProperty.RedProperty.CouplingOptimizationOne = (byte)numericUpDown_RCouplingOptimizationOne.Value;//耦合优化1
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;//耦合优化1
            _extendProperty.BlueProperty.CouplingOptimizationOne = (byte)numericUpDown_BCouplingOptimizationOne.Value;//耦合优化1

            _extendProperty.RedProperty.CouplingOptimizationTwoEnable = checkBox_RCouplingOptimizationTwoEnable.Checked;//耦合优化2启用
            _extendProperty.GreenProperty.CouplingOptimizationTwoEnable = checkBox_GCouplingOptimizationTwoEnable.Checked;//耦合优化2启用
            _extendProperty.BlueProperty.CouplingOptimizationTwoEnable = checkBox_BCouplingOptimizationTwoEnable.Checked;//耦合优化2启用

            _extendProperty.RedProperty.CouplingOptimizationTwo = (byte)numericUpDown_RCouplingOptimizationTwo.Value;//耦合优化2
            _extendProperty.GreenProperty.CouplingOptimizationTwo = (byte)numericUpDown_GCouplingOptimizationTwo.Value;//耦合优化2
            _extendProperty.BlueProperty.CouplingOptimizationTwo = (byte)numericUpDown_BCouplingOptimizationTwo.Value;//耦合优化2

            _extendProperty.RedProperty.EliminateShadowMoment = (byte)numericUpDown_REliminateShadowMoment.Value;//消影时刻
            _extendProperty.GreenProperty.EliminateShadowMoment = (byte)numericUpDown_GEliminateShadowMoment.Value;//消影时刻
            _extendProperty.BlueProperty.EliminateShadowMoment = (byte)numericUpDown_BEliminateShadowMoment.Value;//消影时刻

            _extendProperty.RedProperty.EliminateShadowTime = (byte)numericUpDown_REliminateShadowTime.Value;//消影时间
            _extendProperty.GreenProperty.EliminateShadowTime = (byte)numericUpDown_GEliminateShadowTime.Value;//消影时间
            _extendProperty.BlueProperty.EliminateShadowTime = (byte)numericUpDown_BEliminateShadowTime.Value;//消影时间

            _extendProperty.RedProperty.CentralizeDisplayEnable = checkBox_RCentralizeDisplayEnable.Checked;//集中显示启用
            _extendProperty.GreenProperty.CentralizeDisplayEnable = checkBox_GCentralizeDisplayEnable.Checked;//集中显示启用
            _extendProperty.BlueProperty.CentralizeDisplayEnable = checkBox_BCentralizeDisplayEnable.Checked;//集中显示启用

            _extendProperty.RedProperty.CentralizeDisplay = (byte)numericUpDown_RCentralizeDisplay.Value;//集中显示
            _extendProperty.GreenProperty.CentralizeDisplay = (byte)numericUpDown_GCentralizeDisplay.Value;//集中显示
            _extendProperty.BlueProperty.CentralizeDisplay = (byte)numericUpDown_BCentralizeDisplay.Value;//集中显示

            _extendProperty.RedProperty.CurrentGainTwo = (byte)numericUpDown_RCurrentGainTwo.Value;//电流增益2
            _extendProperty.GreenProperty.CurrentGainTwo = (byte)numericUpDown_GCurrentGainTwo.Value;//电流增益2
            _extendProperty.BlueProperty.CurrentGainTwo = (byte)numericUpDown_BCurrentGainTwo.Value;//电流增益2

            _extendProperty.RedProperty.LowGrayDisplayEffectEnhance = checkBox_RLowGrayDisplayEffectEnhance.Checked;//低灰显示效果增强
            _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance = checkBox_GLowGrayDisplayEffectEnhance.Checked;//低灰显示效果增强
            _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance = checkBox_BLowGrayDisplayEffectEnhance.Checked;//低灰显示效果增强

            _extendProperty.RedProperty.LowGrayDisplayEffectEnhanceThree = (byte)numericUpDown_RLowGrayDisplayEffectEnhanceThree.Value;//低灰显示效果增强3
            _extendProperty.GreenProperty.LowGrayDisplayEffectEnhanceThree = (byte)numericUpDown_GLowGrayDisplayEffectEnhanceThree.Value;//低灰显示效果增强3
            _extendProperty.BlueProperty.LowGrayDisplayEffectEnhanceThree = (byte)numericUpDown_BLowGrayDisplayEffectEnhanceThree.Value;//低灰显示效果增强3



            bool isEnergy = CheckBox_BlackScreenDynamicConserveEnergy.Checked;
            // 0 when the feature is off, otherwise the combo index plus one, so "黑屏节能" (index 1)
            // is stored as 2. A checked box with no combo selection gives -1 + 1 = 0.
            _extendProperty.BlackScreenDynamicConserveEnergy = (byte)(isEnergy ? ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex + 1 : 0);//黑屏动态节能模式

            _extendProperty.IsGammaDllMode = checkBox_GammaMode.Checked;
            _extendProperty.RemoveBadPoints = CheckBox_RemoveBadPoints.Checked;

            int redGain = 0, greenGain = 0, blueGain = 0;
            // The gain control reports its three channel gains, which replace the stored ones.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// 更新Ordinary页面寄存器
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Same guard as in GetDataFromOrdinary.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;

            SetComBoxControlValue(ComboBox_RConstantCurrentOutputInflectPointLevel, _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel);//恒流输出拐点等级
            SetComBoxControlValue(ComboBox_GConstantCurrentOutputInflectPointLevel, _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel);//恒流输出拐点等级
            SetComBoxControlValue(ComboBox_BConstantCurrentOutputInflectPointLevel, _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel);//恒流输出拐点等级

            // Runs after the three combos are set so the range boxes match the selected levels.
            UpdateCurrentOutputRange();
            SetNumericUpDownControlValue(numericUpDown_RLowGrayPittingOptimization, _extendProperty.RedProperty.LowGrayPittingOptimization);//低灰麻点优化
            SetNumericUpDownControlValue(numericUpDown_GLowGrayPittingOptimization, _extendProperty.GreenProperty.LowGrayPittingOptimization);//低灰麻点优化
            SetNumericUpDownControlValue(numericUpDown_BLowGrayPittingOptimization, _extendProperty.BlueProperty.LowGrayPittingOptimization);//低灰麻点优化

            // Stored bytes are unpacked into a level before they are shown.
            SetNumericUpDownControlValue(numericUpDown_RGammaSmooth, UpdateGammaLevelByReg(_extendProperty.RedProperty.GammaSmooth));//Gamma平滑
            SetNumericUpDownControlValue(numericUpDown_GGammaSmooth, UpdateGammaLevelByReg(_extendProperty.GreenProperty.GammaSmooth));//Gamma平滑
            SetNumericUpDownControlValue(numericUpDown_BGammaSmooth, UpdateGammaLevelByReg(_extendProperty.BlueProperty.GammaSmooth));//Gamma平滑

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowLevel, _extendProperty.RedProperty.EliminateShadowLevel);//消影等级
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowLevel, _extendProperty.GreenProperty.EliminateShadowLevel);//消影等级
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowLevel, _extendProperty.BlueProperty.EliminateShadowLevel);//消影等级

            checkBox_RCouplingOptimizationEnable.Checked = _extendProperty.RedProperty.CouplingOptimizationEnable;//耦合优化启用
            checkBox_GCouplingOptimizationEnable.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnable;//耦合优化启用
            checkBox_BCouplingOptimizationEnable.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnable;//耦合优化启用

            checkBox_RCouplingOptimizationEnhance.Checked = _extendProperty.RedProperty.CouplingOptimizationEnhance;//耦合优化增强
            checkBox_GCouplingOptimizationEnhance.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnhance;//耦合优化增强
            checkBox_BCouplingOptimizationEnhance.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnhance;//耦合优化增强

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationLevel, _extendProperty.RedProperty.CouplingOptimizationLevel);//耦合优化等级
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationLevel, _extendProperty.GreenProperty.CouplingOptimizationLevel);//耦合优化等级
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationLevel, _extendProperty.BlueProperty.CouplingOptimizationLevel);//耦合优化等级

            // The register form is converted back and clamped to 0.5–2.0 before it reaches the
            // spin box.
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.RedProperty.CouplingOptimizationCoefficient)));//耦合优化系数
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.GreenProperty.CouplingOptimizationCoefficient)));//耦合优化系数
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.BlueProperty.CouplingOptimizationCoefficient)));//耦合优化系数

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);//耦合优化1
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);//耦合优化1
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);//耦合优化1

            checkBox_RCouplingOptimizationTwoEnable.Checked = _extendProperty.RedProperty.CouplingOptimizationTwoEnable;//耦合优化2启用
            checkBox_GCouplingOptimizationTwoEnable.Checked = _extendProperty.GreenProperty.CouplingOptimizationTwoEnable;//耦合优化2启用
            checkBox_BCouplingOptimizationTwoEnable.Checked = _extendProperty.BlueProperty.CouplingOptimizationTwoEnable;//耦合优化2启用

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwo, _extendProperty.RedProperty.CouplingOptimizationTwo);//耦合优化2
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwo, _extendProperty.GreenProperty.CouplingOptimizationTwo);//耦合优化2
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwo, _extendProperty.BlueProperty.CouplingOptimizationTwo);//耦合优化2

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowMoment, _extendProperty.RedProperty.EliminateShadowMoment);//消影时刻
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowMoment, _extendProperty.GreenProperty.EliminateShadowMoment);//消影时刻
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowMoment, _extendProperty.BlueProperty.EliminateShadowMoment);//消影时刻

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowTime, _extendProperty.RedProperty.EliminateShadowTime);//消影时间
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowTime, _extendProperty.GreenProperty.EliminateShadowTime);//消影时间
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowTime, _extendProperty.BlueProperty.EliminateShadowTime);//消影时间

            checkBox_RCentralizeDisplayEnable.Checked = _extendProperty.RedProperty.CentralizeDisplayEnable;//集中显示启用
            checkBox_GCentralizeDisplayEnable.Checked = _extendProperty.GreenProperty.CentralizeDisplayEnable;//集中显示启用
            checkBox_BCentralizeDisplayEnable.Checked = _extendProperty.BlueProperty.CentralizeDisplayEnable;//集中显示启用

            SetNumericUpDownControlValue(numericUpDown_RCentralizeDisplay, _extendProperty.RedProperty.CentralizeDisplay);//集中显示
            SetNumericUpDownControlValue(numericUpDown_GCentralizeDisplay, _extendProperty.GreenProperty.CentralizeDisplay);//集中显示
            SetNumericUpDownControlValue(numericUpDown_BCentralizeDisplay, _extendProperty.BlueProperty.CentralizeDisplay);//集中显示

            SetNumericUpDownControlValue(numericUpDown_RCurrentGainTwo, _extendProperty.RedProperty.CurrentGainTwo);//电流增益2
            SetNumericUpDownControlValue(numericUpDown_GCurrentGainTwo, _extendProperty.GreenProperty.CurrentGainTwo);//电流增益2
            SetNumericUpDownControlValue(numericUpDown_BCurrentGainTwo, _extendProperty.BlueProperty.CurrentGainTwo);//电流增益2

            checkBox_RLowGrayDisplayEffectEnhance.Checked = _extendProperty.RedProperty.LowGrayDisplayEffectEnhance;//低灰显示效果增强
            checkBox_GLowGrayDisplayEffectEnhance.Checked = _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance;//低灰显示效果增强
            checkBox_BLowGrayDisplayEffectEnhance.Checked = _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance;//低灰显示效果增强

            SetNumericUpDownControlValue(numericUpDown_RLowGrayDisplayEffectEnhanceThree, _extendProperty.RedProperty.LowGrayDisplayEffectEnhanceThree);//低灰显示效果增强3
            SetNumericUpDownControlValue(numericUpDown_GLowGrayDisplayEffectEnhanceThree, _extendProperty.GreenProperty.LowGrayDisplayEffectEnhanceThree);//低灰显示效果增强3
            SetNumericUpDownControlValue(numericUpDown_BLowGrayDisplayEffectEnhanceThree, _extendProperty.BlueProperty.LowGrayDisplayEffectEnhanceThree);//低灰显示效果增强3

            var energyMode = _extendProperty.BlackScreenDynamicConserveEnergy;
            bool isEnergy = energyMode > 0;
            // Setting Checked can raise CheckedChanged, which writes
            // BlackScreenDynamicConserveEnergy, so the next line restores the value read just
            // before.
            CheckBox_BlackScreenDynamicConserveEnergy.Checked = isEnergy;
            _extendProperty.BlackScreenDynamicConserveEnergy = energyMode;
            // Shows the mode combo while the feature is on and the fixed placeholder while it is
            // off.
            textBox_BlackScreenDynamicConserveEnergy.Visible = !isEnergy;
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = isEnergy;
            // The stored value minus one is the combo index, so a stored 3 selects "低功耗优先".
            if (isEnergy)
                SetComBoxControlValue(ComboBox_BlackScreenDynamicConserveEnergy, _extendProperty.BlackScreenDynamicConserveEnergy - 1);

            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
            CheckBox_RemoveBadPoints.Checked = _extendProperty.RemoveBadPoints;

            // The removal button can be used only while removal is enabled, matching
            // CheckBox_RemoveBadPoints_Click.
            crystalButton_RemoveBadPoints.Enabled = CheckBox_RemoveBadPoints.Checked;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Sends in a fixed order: the fourth register group, then the special group, then custom
        /// Gamma tables. Only the special-group request carries the "SendRegistorDataToHW" tag, so
        /// only its completion shows a success message. A failure of any of these requests shows
        /// the failure message.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null) return;

            // Reads the visible page into the property first, so the bytes sent include edits that
            // were not yet saved.
            SaveDataParam();
            //下发第四组寄存器
            byte[] data = _extendProperty.GetFourthGroupBytes();

            if (data != null)
            {
                // SendRegDataToHW splits this value into 0x0200 (high 16 bits) and 0x00F5 (low 16
                // bits).
                SendRegDataToHW(0x020000F5, data, "");
            }

            //下发特殊寄存器
            byte[] specialData = _extendProperty.GetSpecialGroupBytes();

            if (specialData != null)
            {
                SendRegDataToHW(0x1B000000u, specialData, "SendRegistorDataToHW");
            }

            // Custom tables are skipped when GammaValue is 255 or 254. Otherwise three identical
            // table calls are written 0x200 apart, at 0x05000000, 0x05000200 and 0x05000400, for
            // red, green and blue.
            if (_scanBoardProperty.GammaValue != 255 && _scanBoardProperty.GammaValue != 254)
            {
                //下发自定义Gamma寄存器
                ChipDP3265SeriesScannerConfigData scanConfig = new ChipDP3265SeriesScannerConfigData();
                //gamma红
                SendRegDataToHW(0x05000000, scanConfig.GetExtendGammaTable(checkBox_GammaMode.Checked, false, _scanBoardProperty), "");
                //gamma绿
                SendRegDataToHW(0x05000200, scanConfig.GetExtendGammaTable(checkBox_GammaMode.Checked, false, _scanBoardProperty), "");
                //gamma蓝
                SendRegDataToHW(0x05000400, scanConfig.GetExtendGammaTable(checkBox_GammaMode.Checked, false, _scanBoardProperty), "");

            }
        }

        /// <summary>
        /// Restores the default register values, then refreshes whichever page is visible. It sets
        /// IsAdvancedMode from panel visibility here, not the other way round.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //设置默认参数
            _extendProperty.SetChipRegisterDefaultValue();
            //复位扫描板参数
            ResetScanPropParams();
            //设置UI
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
        }

        /// <summary>
        /// 保存所有数据到相应存储位置
        /// </summary>
        public override void SaveDataParam()
        {

            // Reads from the page that IsAdvancedMode marks as shown; UpdateMode keeps that flag
            // in step with panel visibility.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            ResetScanPropParams();
        }

        private void ResetScanPropParams()
        {
        }

        /// <summary>
        /// 输入框的输入数据校验
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            string str;
            // The message text falls back to Chinese when the language table lacks the key.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out str))
            {
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Base-16 parse. Text that is not hex throws and is caught below. Eight-digit
                // values with the top bit set, such as "FFFFFFFF", parse as negative numbers, and
                // values such as "10000" (65536) exceed 0xFFFF; the range check catches both. Any
                // rejected cell is reset to "0000" so GetDataFromAdvance can parse it.
                var tmpValue = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (tmpValue < 0 || tmpValue > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Critical);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Critical);
            }
        }

        /// <summary>
        /// 发送消息母线BL帧
        /// </summary>
        /// <param name="dataAddr">数据的地址</param>
        /// <param name="data">字节数据</param>
        /// <param name="strTag">该帧携带的信息</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit halves, so 0x0200008D gives 0x0200 and
            // 0x008D.
            ushort hwLen = (ushort)(dataAddr >> 16);
            ushort subLen = (ushort)dataAddr;
            // The request completes asynchronously in CompleteRequestSendExtendData, where strTag
            // comes back as Request.Tag and picks the next step.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName
                                                , 254
                                                , 255
                                                , 1
                                                , 255
                                                , 65535
                                                , hwLen, subLen
                                                , 0
                                                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                                , strTag
                                                , false
                                                , data
                                                , data.Length
                                                ,null
                                                , CompleteRequestSendExtendData);
            
            ServerProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// 接收消息回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread; Invoke reruns this handler on the UI
            // thread before any message box or control is touched.
            if (InvokeRequired)
            {
                Invoke(new CompletePackageRequestEventHandler(CompleteRequestSendExtendData), new object[] { sender, e });
            }
            else
            {
                string str = string.Empty;
                // Counts as success only when the ack code is 0, the port reports data received
                // and the package result is ok. Anything else shows the failure message and stops
                // any tag chain, because no next request is sent.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.PORT_RCVDDATA_SUCCESSFUL
                  && e.Request.PackResult == PackageResults.ok)
                {
                    string outString;
                    // Tags with no branch here, such as the empty tag used for register groups and
                    // Gamma tables, finish silently on success.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out outString))
                        {
                            outString = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, outString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // A message appears only when the feature was just turned off.
                        if (!CheckBox_RemoveBadPoints.Checked)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out outString))
                            {
                                outString = "取消去除坏点功能成功！";
                            }

                            CustomMessageBox.ShowCustomMessageBox(ParentForm, outString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemoveBadPointReg")
                    {
                        // Each completion in the removal chain sends the next register: index 0,
                        // then 1, then 9, then 10, and finally the reset command. A failure at any
                        // step leaves the later ones unsent.
                        SendFirstReg();
                    }
                    else if (e.Request.Tag == "SendFirstReg")
                    {
                        SendSecondReg();
                    }
                    else if (e.Request.Tag == "SendSecondReg")
                    {
                        SendThirdReg();
                    }
                    else if (e.Request.Tag == "SendThirdReg")
                    {
                        SendFifthReg();
                    }
                    else if (e.Request.Tag == "SendFifthReg")
                    {
                        // After the last register write, CustomTransform.Delay(200, 5) runs before
                        // the reset byte 0x02 is written at 0x0100009E.
                        CustomTransform.Delay(200, 5);

                        byte[] data = new byte[1] { 0x02 };
                        SendRegDataToHW(0x0100009E, data, "RemovePointResetCmd");
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out outString))
                        {
                            outString = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, outString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Completion of the reset command ends the chain with a success message
                        // and re-enables the removal check box.
                        CheckBox_RemoveBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Critical);
                }
            }
        }

        /// <summary>
        /// Stores the removal flag, enables the removal button to match, and runs
        /// SendBadPointEnToHW behind a waiting form. The check box state is passed at position 4 of
        /// the argument array, which SendBadPointEnToHW reads as args[4]. The result lambda reduces
        /// the reply to a success flag.
        /// </summary>
        private void CheckBox_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            bool isChecked = CheckBox_RemoveBadPoints.Checked;
            crystalButton_RemoveBadPoints.Enabled = isChecked;
            _extendProperty.RemoveBadPoints = isChecked;
            string str;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out str))
            {
                str = "正在发送数据，请稍后...";
            }
            object[] objs = Global.AsyncCommandTemplateMethod(new object[]
            {
                new List<Func<object[], ResultData>>
                {
                    SendBadPointEnToHW
                }
                , new List<string>
                {
                    str
                }
                , new Func<ResultData, object[]>(res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Success })//成功失败的处理
                , new object[]
                {
                  ServerProxy,SelectedPortName,uC_ChipCurrentGain1,_extendProperty,CheckBox_RemoveBadPoints.Checked
                }, ParentForm, false
            }, AsyncCommandType.ShowWaitingForm);

        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="args">发送的参数</param>
        /// <returns>结果数据</returns>
        private ResultData SendBadPointEnToHW(object[] args)
        {
            // The enable byte is 0x05 when removal is on and 0x04 when it is off; each access to
            // ScanBdProp also copies _extendProperty into the returned property.
            ScanBdProp.BadPointEn = (byte)((bool)args[4] ? 0x05 : 0x4);
            {
                int regAddr = 0x020001A9;
                bool sendResult;
                // Both writes use the broadcast sender, port and scan-board addresses. A failed
                // first write returns at once, so the special group is not sent.
                sendResult = CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName
                 , DeviceTypes.LCTSingle, new ScanBoardPosition { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }
                 , regAddr, "SendBadPointEnToHW", new byte[] { ScanBdProp.BadPointEn });

                if (!sendResult)
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendBadPointEnToHW :" + ReplyPackageResult.Failed.ToString() };

                sendResult = CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName
                      , DeviceTypes.LCTSingle, new ScanBoardPosition { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }
                      , (int)_extendProperty.SpecialRegisterAddr, "SendRemoveBadPointEn", _extendProperty.GetSpecialGroupBytes());

                // The special group goes to SpecialRegisterAddr; each failure returns a result
                // whose message names the step that failed.
                if (!sendResult)
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendRemoveBadPointEn :" + ReplyPackageResult.Failed.ToString() };

                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData success: " + ReplyPackageResult.Success.ToString() };
            }
        }

        /// <summary>
        /// Starts the removal chain with register index 0 tagged "SendFirstReg", and
        /// CompleteRequestSendExtendData continues it. Nothing is sent when index 0 returns no
        /// data.
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            byte[] data = _extendProperty.GetRegDataByIndex(0);
            if (data != null)
            {
                SendRegDataToHW(0x0200008D, data, "SendFirstReg");
            }
        }

        /// <summary>
        /// Same request the removal button sends; it is reached from a completion tagged
        /// "RemoveBadPointReg".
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
            // Sends register index 9; SendFifthReg follows with index 10.
            SendRegDataToHW(0x02000071, _extendProperty.GetRegDataByIndex(9), "SendThirdReg");
        }

        private void SendFifthReg()
        {
            SendRegDataToHW(0x02000158, _extendProperty.GetRegDataByIndex(10), "SendFifthReg");
        }
        /// <summary>
        /// Turning the feature on from off resets the mode to the first item, which is stored as 1;
        /// a mode already stored is kept.
        /// </summary>
        private void CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = CheckBox_BlackScreenDynamicConserveEnergy.Checked;
            // The mode combo and the fixed placeholder share one position and trade visibility.
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = chk;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !chk;
            if (!chk)
                _extendProperty.BlackScreenDynamicConserveEnergy = 0;
            else if (_extendProperty.BlackScreenDynamicConserveEnergy == 0)
            {
                _extendProperty.BlackScreenDynamicConserveEnergy = 1;
                ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared by all three inflect-point combos, so a change to any one of them refreshes all
        /// three range boxes.
        /// </summary>
        private void ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentOutputRange();
        }
        private void UpdateCurrentOutputRange()
        {
            int selIndex = ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
            // SelectedIndex -1 (nothing selected, as right after InitComboBox) falls back to the
            // first range instead of indexing out of bounds.
            selIndex = selIndex == -1 ? 0 : selIndex;
            textBox_RCurrentOutputRange.Text = _strCurrentOutputRange[selIndex];

            selIndex = ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
            selIndex = selIndex == -1 ? 0 : selIndex;
            textBox_GCurrentOutputRange.Text = _strCurrentOutputRange[selIndex];

            selIndex = ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
            selIndex = selIndex == -1 ? 0 : selIndex;
            textBox_BCurrentOutputRange.Text = _strCurrentOutputRange[selIndex];
        }
    }
}
