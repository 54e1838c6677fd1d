/*
 * Provides an editing panel for the extended settings of an MBI5261 chip. It has a normal view of
 * per-colour spin boxes and check boxes, and an advanced view that shows seven 16-bit registers
 * per colour chip as hex. ScanBdProp must be set before Load: the setter clones the chip property
 * into _extendProperty, and both views read and write that clone until the getter copies it back
 * onto the scan board property. Switching views copies the values of the view being left into
 * _extendProperty, then repaints the other view from it. The send, reset and cross-elimination
 * actions write bytes to hardware addresses through SendRegDataToHW, and CompleteRequestDealing
 * reports each outcome according to the request tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///  MBI5261扩展界面
    /// </summary>
    public partial class UC_MBI5261Extend : UC_ChipExtendBase
    {
        #region 私有字段

        /// <summary>
        /// 存放MBI5261扩展属性
        /// </summary>
        private ChipMBI5261RGBVExtendProperty _extendProperty = null;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// GammaTable值表
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// 高级模式按钮是否被点击
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 标记界面是否正在进行初始化
        /// </summary>
        private bool _isInitUI = false;

        /// <summary>
        /// DataGridView寄存器
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数,初始化组件
        /// </summary>
        public UC_MBI5261Extend()
        {
            InitializeComponent();
            // Sets the base class's chip type once the designer has built the controls.
            ChipType = new ChipType(290);
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 获取或设置屏体参数.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the working copy back into the scan board's chip property before
                // returning it, so a reader of ScanBdProp sees the panel's edits. It throws if no
                // MBI5261 property was ever set, because _extendProperty is then still null. It
                // copies only what _extendProperty holds, so call SaveDataParam first if the
                // controls hold newer values.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipMBI5261RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only an MBI5261 chip property replaces the working copy. Any other chip property
                // leaves the previous copy in place, while the scan board reference is still
                // replaced below.
                if (value.ChipPropey is ChipMBI5261RGBVExtendProperty)
                {
                    ChipMBI5261RGBVExtendProperty property = value.ChipPropey as ChipMBI5261RGBVExtendProperty;
                    // Works on a clone, so edits in this panel do not reach the caller's object
                    // until the getter copies them back.
                    _extendProperty = (ChipMBI5261RGBVExtendProperty)property.Clone();
                }
                _scanBoardProperty = value;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 加载界面时,调用该方法   
        /// </summary>
        private void UC_MBI5261Extend_Load(object sender, EventArgs e)
        {
            // Translation runs first because InitRegistorList takes the grid header texts from
            // _strRegistor.
            Translate();
            InitCurrentGain();
            // Builds the grid columns and the seven rows that UpdateAdvanceUI and
            // GetDataFromAdvance index into. It dereferences _extendProperty without a check, so
            // ScanBdProp must already hold an MBI5261 property.
            InitRegistorList();
            // _isClick is still false here, so UpdateMode only paints the stored mode from the
            // property and reads nothing back from the controls.
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The designer lays the advanced panel beside the normal one. Moving it onto the same
            // spot and narrowing the control to 666 pixels makes both panels share one area, and
            // panel visibility decides which one shows.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(666, this.Size.Height);
        }

        /// <summary>
        /// 多语言
        /// </summary>
        private void Translate()
        {
            // Without a language table the built-in Chinese header texts are kept. Each lookup
            // passes the current text as its default.
            if (LanguageTable != null)
            {
                // Index order matches the four grid columns: register number, red, green, blue.
                _strRegistor[0] = this.GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = this.GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = this.GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = this.GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
        }

        /// <summary>
        /// 初始换控件显示
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width left after the row header evenly over four columns, less 5
            // pixels each. For example, a 629-pixel grid with a 41-pixel row header gives (629 -
            // 41) / 4 - 5 = 142.
            int widthColmun = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Columns and rows are cleared first, so a second call rebuilds the grid instead of
            // appending to it.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = widthColmun;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = widthColmun;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = widthColmun;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = widthColmun;
            dataGridView_RegistorList.Columns.Add(column);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int index = 0;
            // Exactly seven rows are made, so RedProperty, GreenProperty and BlueProperty must
            // each hold at least seven RegValue entries.
            for (int i = 0; i < 7; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                index = dataGridView_RegistorList.Rows.Add(row);
                // The first cell shows a one-based register number, so RegValue[0] appears as
                // register 1.
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                // Register words are shown as four upper-case hex digits, so 418 appears as 01A2
                // and 0 as 0000.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                // Only the number cell is marked read-only at cell level. The three colour cells
                // are marked editable so words can be typed in the advanced view, and
                // dataGridView_RegistorList_CellEndEdit checks each edit.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 点击高级模式按钮事件
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch, so UpdateMode copies the values out of the view being
            // left before it repaints the other one.
            _isClick = true;
            // The stored mode, not panel visibility, decides which way the switch goes.
            if (_extendProperty.IsAdvancedMode)
            {
                UpdateMode(false);
            }
            else
            {
                UpdateMode(true);
            }
        }

        /// <summary>
        /// 高级模式按钮的文字内容改变
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // UpdateMode raises _isInitUI while it sets the button text, so this handler acts only
            // on text changes made elsewhere. It is attached to both the advanced and the
            // data-reset buttons, and either one's text change rewrites the advanced button's
            // label.
            if (!_isInitUI)
            {
                string text = "高级模式";
                // The label names the view the button switches to: normal mode while the advanced
                // panel is visible, advanced mode otherwise.
                if (panel_Expert.Visible)
                {
                    if (!"CommonsMode".GetLanguageString(LanguageTable, out text))
                    {
                        text = "普通模式";
                    }
                }
                else
                {
                    if (!"SeniorSMode".GetLanguageString(LanguageTable, out text))
                    {
                        text = "高级模式";
                    }
                }
                crystalButton_Advance.Text = text;
            }
        }

        /// <summary>
        /// 根据点击按钮的更新主界面
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // Held for the whole switch, so the button text change below does not re-run
            // crystalButton_expert_TextChanged's logic.
            _isInitUI = true;
            string text = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!"CommonsMode".GetLanguageString(LanguageTable, out text))
                {
                    text = "普通模式";
                }
                crystalButton_Advance.Text = text;
                // On a user click the normal view is read into _extendProperty first, so
                // UpdateAdvanceUI renders from the latest on-screen values. On Load or any other
                // call nothing is read.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!"SeniorSMode".GetLanguageString(LanguageTable, out text))
                {
                    text = "高级模式";
                }
                crystalButton_Advance.Text = text;
                // Likewise, the typed register words are parsed back into _extendProperty before
                // the normal controls are filled from it.
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The new mode is stored last, so during the copy above IsAdvancedMode still names the
            // view being left.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 从高级模式界面获取寄存器值列表
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // Row i maps to RegValue[i], so the grid must never have more rows than RegValue has
            // entries. InitRegistorList makes seven.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                // Each cell is parsed as base-16 text, so 01A2 becomes 418. An empty or non-hex
                // cell would throw here, which is why CellEndEdit puts 0000 back into rejected
                // cells.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新高级模式界面
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Relies on the seven rows made by InitRegistorList. Only the three value cells are
            // rewritten, and the number column is left as it is.
            for (int i = 0; i < 7; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

            }
        }

        /// <summary>
        /// 从普通模式界面获取寄存器值列表
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Returns if the property or any colour part is missing, leaving _extendProperty
            // unchanged.
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // These decimal-to-byte casts cannot overflow, because the designer caps the spin
            // boxes at 31, 15 or 7 and their minimum is 0.
            _extendProperty.RedProperty.DarkBlockCompensationOne = (byte)numericUpDown_RDarkBlockCompensationOne.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationOne = (byte)numericUpDown_GDarkBlockCompensationOne.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationOne = (byte)numericUpDown_BDarkBlockCompensationOne.Value;

            _extendProperty.RedProperty.DarkBlockCompensationTwo = (byte)numericUpDown_RDarkBlockCompensationTwo.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationTwo = (byte)numericUpDown_GDarkBlockCompensationTwo.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationTwo = (byte)numericUpDown_BDarkBlockCompensationTwo.Value;

            _extendProperty.RedProperty.DarkBlockCompensationThree = (byte)numericUpDown_RDarkBlockCompensationThree.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationThree = (byte)numericUpDown_GDarkBlockCompensationThree.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationThree = (byte)numericUpDown_BDarkBlockCompensationThree.Value;

            _extendProperty.RedProperty.TheFirstScanDarkCompensation = (byte)numericUpDown_RTheFirstScanDarkCompensation.Value;
            _extendProperty.GreenProperty.TheFirstScanDarkCompensation = (byte)numericUpDown_GTheFirstScanDarkCompensation.Value;
            _extendProperty.BlueProperty.TheFirstScanDarkCompensation = (byte)numericUpDown_BTheFirstScanDarkCompensation.Value;

            _extendProperty.RedProperty.GhostShadowReomveLevel = (byte)numericUpDown_RGhostShadowReomveLevel.Value;
            _extendProperty.GreenProperty.GhostShadowReomveLevel = (byte)numericUpDown_GGhostShadowReomveLevel.Value;
            _extendProperty.BlueProperty.GhostShadowReomveLevel = (byte)numericUpDown_BGhostShadowReomveLevel.Value;

            _extendProperty.RedProperty.LowGrayCrossGrainElimination = checkBox_RLowGrayCrossGrainElimination.Checked;
            _extendProperty.GreenProperty.LowGrayCrossGrainElimination = checkBox_GLowGrayCrossGrainElimination.Checked;
            _extendProperty.BlueProperty.LowGrayCrossGrainElimination = checkBox_BLowGrayCrossGrainElimination.Checked;

            _extendProperty.RedProperty.LowGrayCompensation = (byte)numericUpDown_RLowGrayCompensation.Value;
            _extendProperty.GreenProperty.LowGrayCompensation = (byte)numericUpDown_GLowGrayCompensation.Value;
            _extendProperty.BlueProperty.LowGrayCompensation = (byte)numericUpDown_BLowGrayCompensation.Value;

            _extendProperty.RedProperty.LowGrayAdvanceCompensationOne = (byte)numericUpDown_RLowGrayAdvanceCompensationOne.Value;
            _extendProperty.GreenProperty.LowGrayAdvanceCompensationOne = (byte)numericUpDown_GLowGrayAdvanceCompensationOne.Value;
            _extendProperty.BlueProperty.LowGrayAdvanceCompensationOne = (byte)numericUpDown_BLowGrayAdvanceCompensationOne.Value;

            _extendProperty.RedProperty.LowGrayAdvanceCompensationTwo = (byte)numericUpDown_RLowGrayAdvanceCompensationTwo.Value;
            _extendProperty.GreenProperty.LowGrayAdvanceCompensationTwo = (byte)numericUpDown_GLowGrayAdvanceCompensationTwo.Value;
            _extendProperty.BlueProperty.LowGrayAdvanceCompensationTwo = (byte)numericUpDown_BLowGrayAdvanceCompensationTwo.Value;

            _extendProperty.RedProperty.LowGrayAdvanceCompensationThree = (byte)numericUpDown_RLowGrayAdvanceCompensationThree.Value;
            _extendProperty.GreenProperty.LowGrayAdvanceCompensationThree = (byte)numericUpDown_GLowGrayAdvanceCompensationThree.Value;
            _extendProperty.BlueProperty.LowGrayAdvanceCompensationThree = (byte)numericUpDown_BLowGrayAdvanceCompensationThree.Value;

            _extendProperty.RedProperty.OpenCircuitCheckVoltageLevel = (byte)numericUpDown_ROpenCircuitCheckVoltageLevel.Value;
            _extendProperty.GreenProperty.OpenCircuitCheckVoltageLevel = (byte)numericUpDown_GOpenCircuitCheckVoltageLevel.Value;
            _extendProperty.BlueProperty.OpenCircuitCheckVoltageLevel = (byte)numericUpDown_BOpenCircuitCheckVoltageLevel.Value;

            _extendProperty.RedProperty.DynamicPlusAutoSavePower = checkBox_RDynamicPlusAutoSavePower.Checked;
            _extendProperty.GreenProperty.DynamicPlusAutoSavePower = checkBox_GDynamicPlusAutoSavePower.Checked;
            _extendProperty.BlueProperty.DynamicPlusAutoSavePower = checkBox_BDynamicPlusAutoSavePower.Checked;

            _extendProperty.RedProperty.DynamicAutoSavePower = checkBox_RDynamicAutoSavePower.Checked;
            _extendProperty.GreenProperty.DynamicAutoSavePower = checkBox_GDynamicAutoSavePower.Checked;
            _extendProperty.BlueProperty.DynamicAutoSavePower = checkBox_BDynamicAutoSavePower.Checked;

            int red, green, blue;
            // Gains come from the embedded gain control through out parameters, not from a spin
            // box.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;

            // The cross-elimination flag is taken from its check box along with the rest of the
            // normal view.
            _extendProperty.RemoveBadPointEnable = checkBox_BadPointClear.Checked;
        }

        /// <summary>
        /// 更新普通模式界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RDarkBlockCompensationOne, _extendProperty.RedProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GDarkBlockCompensationOne, _extendProperty.GreenProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BDarkBlockCompensationOne, _extendProperty.BlueProperty.DarkBlockCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_RDarkBlockCompensationTwo, _extendProperty.RedProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GDarkBlockCompensationTwo, _extendProperty.GreenProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BDarkBlockCompensationTwo, _extendProperty.BlueProperty.DarkBlockCompensationTwo);

            SetNumericUpDownControlValue(numericUpDown_RDarkBlockCompensationThree, _extendProperty.RedProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_GDarkBlockCompensationThree, _extendProperty.GreenProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_BDarkBlockCompensationThree, _extendProperty.BlueProperty.DarkBlockCompensationThree);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstScanDarkCompensation, _extendProperty.RedProperty.TheFirstScanDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstScanDarkCompensation, _extendProperty.GreenProperty.TheFirstScanDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstScanDarkCompensation, _extendProperty.BlueProperty.TheFirstScanDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RGhostShadowReomveLevel, _extendProperty.RedProperty.GhostShadowReomveLevel);
            SetNumericUpDownControlValue(numericUpDown_GGhostShadowReomveLevel, _extendProperty.GreenProperty.GhostShadowReomveLevel);
            SetNumericUpDownControlValue(numericUpDown_BGhostShadowReomveLevel, _extendProperty.BlueProperty.GhostShadowReomveLevel);

            checkBox_RLowGrayCrossGrainElimination.Checked = _extendProperty.RedProperty.LowGrayCrossGrainElimination;
            checkBox_GLowGrayCrossGrainElimination.Checked = _extendProperty.GreenProperty.LowGrayCrossGrainElimination;
            checkBox_BLowGrayCrossGrainElimination.Checked = _extendProperty.BlueProperty.LowGrayCrossGrainElimination;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensation, _extendProperty.RedProperty.LowGrayCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensation, _extendProperty.GreenProperty.LowGrayCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensation, _extendProperty.BlueProperty.LowGrayCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayAdvanceCompensationOne, _extendProperty.RedProperty.LowGrayAdvanceCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayAdvanceCompensationOne, _extendProperty.GreenProperty.LowGrayAdvanceCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayAdvanceCompensationOne, _extendProperty.BlueProperty.LowGrayAdvanceCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayAdvanceCompensationTwo, _extendProperty.RedProperty.LowGrayAdvanceCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayAdvanceCompensationTwo, _extendProperty.GreenProperty.LowGrayAdvanceCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayAdvanceCompensationTwo, _extendProperty.BlueProperty.LowGrayAdvanceCompensationTwo);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayAdvanceCompensationThree, _extendProperty.RedProperty.LowGrayAdvanceCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayAdvanceCompensationThree, _extendProperty.GreenProperty.LowGrayAdvanceCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayAdvanceCompensationThree, _extendProperty.BlueProperty.LowGrayAdvanceCompensationThree);

            SetNumericUpDownControlValue(numericUpDown_ROpenCircuitCheckVoltageLevel, _extendProperty.RedProperty.OpenCircuitCheckVoltageLevel);
            SetNumericUpDownControlValue(numericUpDown_GOpenCircuitCheckVoltageLevel, _extendProperty.GreenProperty.OpenCircuitCheckVoltageLevel);
            SetNumericUpDownControlValue(numericUpDown_BOpenCircuitCheckVoltageLevel, _extendProperty.BlueProperty.OpenCircuitCheckVoltageLevel);

            checkBox_RDynamicPlusAutoSavePower.Checked = _extendProperty.RedProperty.DynamicPlusAutoSavePower;
            checkBox_GDynamicPlusAutoSavePower.Checked = _extendProperty.GreenProperty.DynamicPlusAutoSavePower;
            checkBox_BDynamicPlusAutoSavePower.Checked = _extendProperty.BlueProperty.DynamicPlusAutoSavePower;

            checkBox_RDynamicAutoSavePower.Checked = _extendProperty.RedProperty.DynamicAutoSavePower;
            checkBox_GDynamicAutoSavePower.Checked = _extendProperty.GreenProperty.DynamicAutoSavePower;
            checkBox_BDynamicAutoSavePower.Checked = _extendProperty.BlueProperty.DynamicAutoSavePower;

            // Pushes the stored gains back into the embedded gain control so it matches the
            // property.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            // If this changes the check state, CheckedChanged runs
            // checkBox_RemoveBadPoint_CheckedChanged, which writes RemoveBadPointEnable back and
            // sends the first register words to hardware.
            checkBox_BadPointClear.Checked = _extendProperty.RemoveBadPointEnable;

            // Sets the execute button directly, which is still needed when the check state did not
            // change and no CheckedChanged fired.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_BadPointClear.Checked;
        }

        /// <summary>
        /// 发送按钮的单击事件
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送消息，更新寄存器状态信息
        /// </summary>
        private void SendRegData()
        {
            // Nothing is sent when no chip property has been set.
            if (_extendProperty == null)
            {
                return;
            }
            // Pulls the active view's values into _extendProperty before the bytes are built, so
            // the send reflects what is on screen.
            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                // The tag SendRegistorDataToHW is what CompleteRequestDealing matches to show the
                // success message for this write.
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送处理较验包结果
        /// </summary>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Results may arrive on another thread. In that case the method re-invokes itself on
            // the UI thread with Invoke, which blocks the calling thread until the message box
            // path has finished.
            if (!this.InvokeRequired)
            {
                string strMsgBox = string.Empty;
                // A request counts as successful only when the ack code is 0, the port reports
                // success and the package result is ok. Any other combination shows the failure
                // message.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                  e.Request.PackResult == PackageResults.ok)
                {
                    // Success messages are chosen by tag, so writes sent with an empty tag stay
                    // silent on success but still show the failure message when they fail.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!"SendExtendDataSuccessd".GetLanguageString(LanguageTable, out strMsgBox))
                        {
                            strMsgBox = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBox, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "SendResetData")
                    {
                        if (!"SendResetData".GetLanguageString(LanguageTable, out strMsgBox))
                        {
                            strMsgBox = "重置成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBox, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "RemoveBadPoints")
                    {
                        if (!"SendGetRidOfTheBadPointsSuccessd".GetLanguageString(LanguageTable, out strMsgBox))
                        {
                            strMsgBox = "去除坏点成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBox, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!"SendExtendDataFault".GetLanguageString(LanguageTable, out strMsgBox))
                    {
                        strMsgBox = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBox, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; Cancel leaves the property and both views unchanged.
            string strMsgBox = this.GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsgBox, "",
                   MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                // After the defaults are loaded, the scan type and gray depth are copied again
                // from the scan board property.
                ResetScanPropParams();
                // Only the visible view is refreshed, and IsAdvancedMode is set to match it, so a
                // later SaveDataParam reads from that same view.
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
        }

        /// <summary>
        /// 保存数据参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from the view named by IsAdvancedMode, then refreshes the fields taken from
            // the scan board. SendRegData calls this before building its bytes, and because it is
            // public, callers can run it before reading ScanBdProp.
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

        /// <summary>
        /// 重置屏体参数
        /// </summary>
        private void ResetScanPropParams()
        {
            // Scan type and gray depth come from the scan board property, not from any control.
            // The byte cast keeps only the low 8 bits of the scan type.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
        }

        /// <summary>
        /// 执行人CellEndEdit事件
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            string strMsgBox = "";
            // The error text is looked up before parsing, so both the range path and the exception
            // path can show it.
            if (!"InputDataFormatError".GetLanguageString(LanguageTable, out strMsgBox))
            {
                strMsgBox = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the cell as base 16: 1A2 gives 418, FFFFFFFF gives -1 through two's
                // complement, and 10000 gives 65536. Both of the last two fail the range test
                // below.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (value < 0 || value > 65535)
                {
                    // A rejected cell is reset to 0000 so GetDataFromAdvance can always parse it.
                    // An accepted value stays exactly as typed; for example, 1a is not rewritten
                    // to 001A.
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = (0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBox, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Non-hex text, a value past 32 bits and an emptied cell whose Value is null all
                // land here and get the same reset and message.
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = (0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBox, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 数据重置
        /// </summary>
        private void crystalButton_DataReset_Click(object sender, EventArgs e)
        {
            // Writes 0x05 to the register at 0x02000168, waits 30 ms on the UI thread, then writes
            // 0x00 there. Only the first write is tagged, so a success message appears at most
            // once.
            SendRegDataToHW(0x02000168, new byte[] { 0x05 }, "SendResetData");
            System.Threading.Thread.Sleep(30);

            SendRegDataToHW(0x02000168, new byte[] {0x00}, "");
        }

        /// <summary>
        /// 是否启用十字架消除
        /// </summary>
        private void checkBox_RemoveBadPoint_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the execute button, the stored flag and the check box in step before the
            // register words are sent.
            if (checkBox_BadPointClear.Checked)
            {
                crystalButton_GetRidOfTheBadPoints.Enabled = true;
                _extendProperty.RemoveBadPointEnable = true;
            }
            else
            {
                crystalButton_GetRidOfTheBadPoints.Enabled = false;
                _extendProperty.RemoveBadPointEnable = false;
            }

            // 发送寄存器值
            SendRemovePointsRegValue();
        }

        /// <summary>
        /// 执行十字架消除
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Sends two writes in a fixed order. Only the second carries the RemoveBadPoints tag,
            // so success is reported once for the pair.
            SendRegDataToHW(0x020001A9, new byte[]{0x05}, "");
            SendRegDataToHW(0x0100009E, new byte[]{0x02}, "RemoveBadPoints");

        }

        /// <summary>
        /// 发送十字架消除寄存器值
        /// </summary>
        private void SendRemovePointsRegValue()
        {
            // Packs the first register word of the red, green, blue and VRed properties into 8
            // bytes, low byte first; for example, 0x12AB becomes 0xAB then 0x12. It goes to the
            // same address SendRegData uses, with an empty tag.
            byte[] data=new byte[8];
            data[0] = (byte)(_extendProperty.RedProperty.RegValue[0]);
            data[1] = (byte)(_extendProperty.RedProperty.RegValue[0] >> 8);
            data[2] = (byte)(_extendProperty.GreenProperty.RegValue[0]);
            data[3] = (byte)(_extendProperty.GreenProperty.RegValue[0] >> 8);
            data[4] = (byte)(_extendProperty.BlueProperty.RegValue[0]);
            data[5] = (byte)(_extendProperty.BlueProperty.RegValue[0] >> 8);
            data[6] = (byte)(_extendProperty.VRedProperty.RegValue[0]);
            data[7] = (byte)(_extendProperty.VRedProperty.RegValue[0] >> 8);
            // 发送数据
            SendRegDataToHW(0x1B000000, data, "");
        }

        /// <summary>
        /// 执行电流增益调整单击事件
        /// </summary>
        private void checkBox_CurrentGain_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the gain control. Its values stay in place, and
            // GetDataFromOrdinary still reads them while it is hidden.
            if (checkBox_Gain.Checked)
            {
                uC_ChipCurrentGain1.Visible = true;
            }
            else
            {
                uC_ChipCurrentGain1.Visible = false;
            }
        }

        #endregion
    }
}
