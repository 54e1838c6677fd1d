/*
 * Edits the per-channel (red, green and blue) extension registers of one LED driver chip type and
 * sends them to scan boards; the class is exported through MEF as a UC_ChipExtendBase so a host
 * can load it. The host first assigns ScanBdProp. Its setter clones the chip property into
 * _extendProperty, the working object that every other method reads and writes. Load then builds
 * the controls from that object and shows either the ordinary view of named numeric controls or
 * the expert grid of raw register words. Switching views, saving and sending all move data between
 * the visible view and _extendProperty, and SaveDataParam writes the result back into the scan
 * board object. Every hardware write goes through SendDataToHW, which queues SendToHW as an
 * asynchronous command that broadcasts to all senders, ports and scan boards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND3065芯片扩展属性
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND3065Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 标识是否做切换配置
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 标识界面是否是初始化工程文件
        /// </summary>
        private bool _isInitial = false;

        /// <summary>
        /// 扩展属性
        /// </summary>
        private ChipICND3065RGBVExtendProperty _extendProperty;
        //扩展字符串
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// Combo texts for the three black-screen modes. Their order fixes the mapping, because the
        /// selected index (0, 1 or 2) is stored directly as EnergySavingMode and read back as
        /// SelectedIndex. Translate may replace the texts but never their order.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "性能优先", "节能优先" };

        /// <summary>
        /// Display-mode texts. Index 0 or 1 is stored as DisplayMode for all three channels, so the
        /// order must match the stored values.
        /// </summary>
        private string[] _strDisplayMode = new string[] { "帧同步模式", "去帧间隔模式" };
 
        /// <summary>
        /// 扩展表格显示时特定的行高
        /// </summary>
        private const int RowHeight = 30;

        /// <summary>
        /// 寄存器个数
        /// </summary>
        private const int RegCount = 92;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty(); 

        /// <summary>
        /// 用于记录选中的刷新方式是否为独占式
        /// </summary>
        private bool _gclkNumberEn;
        /// <summary>
        /// GCLK count captured from the red channel when ScanBdProp is assigned.
        /// ResetScanBdPropData writes it back into all three channels before every save, so the UI
        /// never changes it. UpdateOrdinaryUI uses the red channel's copy to cap the first
        /// coupling-optimization controls.
        /// </summary>
        private int _gclkNumber;

        /// <summary>
        /// 构造函数加上芯片类型
        /// </summary>
        public UC_ICND3065Extend()
        {
            // Constructing the control leaves _extendProperty null. It is set only when ScanBdProp
            // is assigned, and that must happen before Load runs, because Load and most handlers
            // read it without a check.
            base.ChipType = new ChipType(295);
            InitializeComponent();
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Each read first copies _extendProperty into the board's chip property with CopyTo,
            // so callers see the latest working values. Reading therefore has a side effect, and
            // CheckBox_EnableToRemoveBadPoints_Click reads it twice, repeating the copy each time.
            get
            {
                //更新扫描板类中芯片相关参数
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND3065RGBVExtendProperty);

                return _scanBoardProperty;
            }
            // The setter takes over only a chip property of the ICND3065 extension type, and it
            // keeps the Clone() result rather than the caller's instance. With any other chip
            // property type, _extendProperty keeps its previous value while the board reference is
            // still replaced.
            set
            {
                //芯片相关参数
                ChipICND3065RGBVExtendProperty chipProp = value.ChipPropey as ChipICND3065RGBVExtendProperty;
                if (chipProp != null)
                {
                    _extendProperty = (ChipICND3065RGBVExtendProperty)chipProp.Clone();

                    // 记录GCLK使能和GCLK个数
                    _gclkNumberEn = chipProp.GclkNumberEn;
                    // The GCLK enable and count are also kept in fields because
                    // ResetScanBdPropData restores them before every save and every default reset.
                    // That overrides whatever the working object holds by then.
                    _gclkNumber = chipProp.RedProperty.GclkNumber;
                }

                // 更新扫描板属性
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// 界面加载
        /// </summary>
        private void UC_ICND3065Extend_Load(object sender, EventArgs e)
        {
            // The order below matters. Strings are translated before the grid headers and combo
            // items are built from them. The combos must hold their items before UpDataMode can
            // set SelectedIndex through UpdateOrdinaryUI. The grid must have its 92 rows before
            // UpDataMode can refresh them through UpdateRegUIControl.
            _isInitial = true;

            Translate();
            InitCurrentGain(_extendProperty);
            //初始化寄存器表格
            InitRegistorList();
            IntialComBoxControl();

            //根据不同模式更新控件
            UpDataMode(_extendProperty.IsAdvancedMode);
            // UpdateCheckBox runs here directly because its CheckedChanged trigger fires only when
            // the value changes; without this call the fifteen step-adjust controls could keep the
            // wrong enabled state.
            UpdateCheckBox();
            InItpopButton();
            // In expert mode UpdateOrdinaryUI has not run, so the checkbox still holds its layout
            // default (unchecked) and the button ends up disabled.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            // panel_Expert is added to Controls before panel_Oridinary, so it sits in front of it.
            // Moving it onto the ordinary panel's location lets visibility alone switch between
            // the two views.
            this.panel_Expert.Location = panel_Oridinary.Location;
            // Only the width is cut, to 635, which hides the right-hand area where the layout
            // placed the expert panel (x 641). The height is kept.
            this.Size = new System.Drawing.Size(635, this.Size.Height);   //卡片上是606所以加了29
            _isInitial = false;
        }

        /// <summary>
        /// 保存UI界面参数
        /// </summary> 
        public override void SaveDataParam()
        {
            // Only the active view is trusted. In ordinary mode the numeric controls hold the
            // user's values; in expert mode the grid cells do. The other view may be stale until
            // the next switch.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                //从编辑表格中取得数据
                GetDataFromAdvaced();
            }

            //将更新的项同步到扫描板类
            ResetScanBdPropData();

            // A copy of the working object is attached to the scan board first. The next line then
            // reads ScanBdProp, whose getter copies it once more into the same chip property.
            _scanBoardProperty.ChipPropey = (ChipICND3065RGBVExtendProperty)_extendProperty.Clone();
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND3065RGBVExtendProperty);
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain(ChipICND3065RGBVExtendProperty extendProperty)
        {
            // Load passes _extendProperty itself, so this guard also protects the field reads
            // below. It returns when no ScanBdProp with the matching chip property type has been
            // assigned yet.
            if (extendProperty == null)
            {
                return;
            }
            // GainStepInfo is assigned before SetCurrentGain. GetDataFromOrdinary later reads the
            // gains back from this same control with GetCurrentGain.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }


        /// <summary>
        /// 初始化combo控件属性
        /// </summary>
        private void IntialComBoxControl()
        {
            // Clearing first means a second call adds no duplicate items. Items are added in index
            // order, so SelectedIndex equals the stored mode value. All three colour combos get
            // the same three texts.
            comboBox_BlackScreenEnergySavingR.Items.Clear();
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[2]);

            comboBox_BlackScreenEnergySavingG.Items.Clear();
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[2]);

            comboBox_BlackScreenEnergySavingB.Items.Clear();
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[2]);

            comboBox_DisplayMode.Items.Clear();
            comboBox_DisplayMode.Items.Add(_strDisplayMode[0]);
            comboBox_DisplayMode.Items.Add(_strDisplayMode[1]);
        }
        /// <summary>
        ///  国际化
        /// </summary>
        private void Translate()
        {
            // When LanguageTable is null, the built-in texts stay. The arrays are changed in
            // place, so later readers (grid headers and combo items) get the translated text; Load
            // runs this before building either of them.
            if (LanguageTable != null)
            {
                //从界面多语言xml文件中获取的字符串列表
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }

        /// <summary>
        /// 初始化寄存器表格
        /// </summary>
        private void InitRegistorList()
        {
            //表格宽度自适应
            int defWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            //初始化表格
            dataGridView_RegistorList.Columns.Clear();

            //寄存器索引
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // Each of the four columns gets a quarter of the width left after the row header, less
            // 5 pixels. For example, a 629-pixel grid with a 41-pixel row header gives (629 − 41)
            // / 4 − 5 = 142. The same width is used for the index column and the three colour
            // columns built below.
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = defWidth;
            dataGridView_RegistorList.Columns.Add(column);

            //红芯片
            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = defWidth;
            dataGridView_RegistorList.Columns.Add(column);

            //绿芯片
            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = defWidth;
            dataGridView_RegistorList.Columns.Add(column);

            //蓝芯片
            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = defWidth;
            dataGridView_RegistorList.Columns.Add(column);

            //清除行
            dataGridView_RegistorList.Rows.Clear();
            //默认不选中表格
            dataGridView_RegistorList.TabStop = false;

            //添加寄存器数据
            int index = 0;
            // One row per register. The first cell shows the 1-based number (i + 1), and each
            // colour cell shows RegValue[i] as four upper-case hex digits; for example, 418
            // becomes "01A2". Each channel's RegValue must hold at least RegCount entries, or the
            // indexing throws.
            for (int i = 0; i < RegCount; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = RowHeight;
                index = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // After each row exists, its number cell is locked and its three colour cells are
                // marked editable. Only those three cells are parsed back by GetDataFromAdvaced.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 刷新寄存器表格
        /// </summary>
        private void UpdateRegUIControl()
        {
            //刷新寄存器数据
            for (int i = 0; i < RegCount; i++)
            {
                // Only cell values are rewritten; the rows created by InitRegistorList are reused.
                // This must not run before that method has added RegCount rows, or Rows[i] throws.
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 高级模式取值
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // The grid is created in InitializeComponent, so this guard only matters before that
            // has run.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // AllowUserToAddRows is false in the layout, so RowCount equals the rows added and no
            // empty new-row placeholder reaches the parse. Each colour cell is read as base-16
            // text; for example, "01A2" gives 418. DataGridView_RegistorList_CellEndEdit resets
            // rejected input to "0000", so such a cell is stored as zero.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                //寄存器控件
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];

                //寄存器值
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 用扩展属性更新普通界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // This is the single place the ordinary view is refreshed from _extendProperty. It
            // runs on Load in ordinary mode, after a default reset in ordinary mode, and on every
            // switch back from the grid. Numeric values go through the base helper
            // SetNumericUpDownControlValue.
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);

            // Low-grey uniformity has only a red control, so only the red channel value is shown.
            // GetDataFromOrdinary writes that one control into all three channels.
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformityR, _extendProperty.RedProperty.LowAshUniformity);

            SetNumericUpDownControlValue(numericUpDown_TheFirstLineSlantsDarkCompensationTuningR, _extendProperty.RedProperty.TheFirstLine);
            SetNumericUpDownControlValue(numericUpDown_TheFirstLineSlantsDarkCompensationTuningG, _extendProperty.GreenProperty.TheFirstLine);
            SetNumericUpDownControlValue(numericUpDown_TheFirstLineSlantsDarkCompensationTuningB, _extendProperty.BlueProperty.TheFirstLine);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineEn1, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning1 );
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineEn1, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning1);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineEn1, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning1);
            checkBox_TheFirstLineR.Checked = _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning1En;
            checkBox_TheFirstLineG.Checked = _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning1En;
            checkBox_TheFirstLineB.Checked = _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning1En;

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineEn2, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning2);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineEn2, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning2);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineEn2, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning2);
            // 耦合优化
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust2);

            checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;

            // The maxima of the three first coupling-optimization controls follow the red
            // channel's GCLK count, and they are set before the values below are assigned. A
            // stored value above the count is lowered to it in the working object itself, so the
            // clamp persists on the next save; for example, count 64 and stored 200 gives 64. The
            // branch runs only when the stored byte exceeds the count, so the count is below 255
            // there and the byte cast cannot wrap.
            int gclkNumberTemp = _extendProperty.RedProperty.GclkNumber;       //gclk个数，因为已经要用_extendProperty.GclkNumberEn这个扩展属性，所以定义了一个新的GclkNumber存储gclk个数
            numericUpDown_GCouplingOptimizationFirst.Maximum = numericUpDown_RCouplingOptimizationFirst.Maximum = numericUpDown_BCouplingOptimizationFirst.Maximum = gclkNumberTemp;
            if (_extendProperty.RedProperty.CrossCouplingToAdjust > gclkNumberTemp)
            {
                _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)gclkNumberTemp;
            }
            if (_extendProperty.GreenProperty.CrossCouplingToAdjust > gclkNumberTemp)
            {
                _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)gclkNumberTemp;
            }
            if (_extendProperty.BlueProperty.CrossCouplingToAdjust > gclkNumberTemp)
            {
                _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)gclkNumberTemp;
            }
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);
            // One checkbox shows the red channel's coupling enhancement; saving fans it out to all
            // three channels.
            checkBox_CouplingEnhancedMode.Checked = _extendProperty.RedProperty.EnableCoupling;

            SetNumericUpDownControlValue(numericUpDown_RKneeVoltage, _extendProperty.RedProperty.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_GKneeVoltage, _extendProperty.GreenProperty.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_BKneeVoltage, _extendProperty.BlueProperty.KneeVoltage);

            // SelectedIndex takes the stored byte directly. Values 0–2 select one of the three
            // texts added in IntialComBoxControl. A value at or above the item count makes the
            // assignment throw ArgumentOutOfRangeException.
            comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;

            // Display mode has one combo with two items (0 or 1), filled from the red channel
            // only.
            comboBox_DisplayMode.SelectedIndex = _extendProperty.RedProperty.DisplayMode;
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenR, _extendProperty.RedProperty.SlowOpen);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenG, _extendProperty.GreenProperty.SlowOpen);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenB, _extendProperty.BlueProperty.SlowOpen);

            // The enhanced gradient option, the second first-line enable, the low-grey refresh
            // mode and the current-test enable below are shown from the red channel only. Saving
            // copies each of them into all three channels.
            checkBox_GradientoptimizationProR.Checked = _extendProperty.RedProperty.GradientoptimizationPro;

            SetNumericUpDownControlValue(numericUpDown_RVerticalImprove, _extendProperty.RedProperty.VerticalImprove);
            SetNumericUpDownControlValue(numericUpDown_GVerticalImprove, _extendProperty.GreenProperty.VerticalImprove);
            SetNumericUpDownControlValue(numericUpDown_BVerticalImprove, _extendProperty.BlueProperty.VerticalImprove);

            checkBox_TheFirstLineEn2.Checked = _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning2En;

            SetNumericUpDownControlValue(numericUpDown_LowRefershModeR, _extendProperty.RedProperty.LowRefershMode);

            SetNumericUpDownControlValue(numericUpDown_ElectricityAmendR, _extendProperty.RedProperty.EleAmend);
            SetNumericUpDownControlValue(numericUpDown_ElectricityAmendG, _extendProperty.GreenProperty.EleAmend);
            SetNumericUpDownControlValue(numericUpDown_ElectricityAmendB, _extendProperty.BlueProperty.EleAmend);

            SetNumericUpDownControlValue(numericUpDown_LowAdujust1R, _extendProperty.RedProperty.LowAdujust1);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust1G, _extendProperty.GreenProperty.LowAdujust1);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust1B, _extendProperty.BlueProperty.LowAdujust1);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust2R, _extendProperty.RedProperty.LowAdujust2);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust2G, _extendProperty.GreenProperty.LowAdujust2);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust2B, _extendProperty.BlueProperty.LowAdujust2);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust3R, _extendProperty.RedProperty.LowAdujust3);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust3G, _extendProperty.GreenProperty.LowAdujust3);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust3B, _extendProperty.BlueProperty.LowAdujust3);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust4R, _extendProperty.RedProperty.LowAdujust4);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust4G, _extendProperty.GreenProperty.LowAdujust4);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust4B, _extendProperty.BlueProperty.LowAdujust4);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust5R, _extendProperty.RedProperty.LowAdujust5);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust5G, _extendProperty.GreenProperty.LowAdujust5);
            SetNumericUpDownControlValue(numericUpDown_LowAdujust5B, _extendProperty.BlueProperty.LowAdujust5);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayEdit, _extendProperty.RedProperty.LowGray);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayEdit, _extendProperty.GreenProperty.LowGray);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayEdit, _extendProperty.BlueProperty.LowGray);
            // Assigning this checkbox raises checkBox_Gradientoptimization_CheckedChanged when the
            // value changes. That enables or disables the fifteen step-adjust controls just
            // filled.
            checkBox_Gradientop5959timizationR.Checked = _extendProperty.RedProperty.LowAdujustEn;


            checkBox_TestGainEn.Checked = _extendProperty.RedProperty.TestGainEn;

            //去坏点
            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            //启用之后才让去坏点按键可以操作
            this.crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            // The gains are pushed again here, so the gain control also shows them after a default
            // reset, where InitCurrentGain does not run.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 第一界面取值
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // This is the reverse of UpdateOrdinaryUI. Each decimal is narrowed with an explicit
            // byte cast, which throws OverflowException above 255, so every control's Maximum must
            // stay within byte range. That includes the GCLK-based maximum that UpdateOrdinaryUI
            // sets on the first coupling-optimization controls.
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;

            _extendProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;
            // The single red uniformity control fans out to all three channels.
            _extendProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;

            _extendProperty.RedProperty.TheFirstLine = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Value;
            _extendProperty.GreenProperty.TheFirstLine = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Value;
            _extendProperty.BlueProperty.TheFirstLine = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Value;

            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning1 = (byte)numericUpDown_RTheFirstLineEn1.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning1 = (byte)numericUpDown_GTheFirstLineEn1.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning1 = (byte)numericUpDown_BTheFirstLineEn1.Value;
            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning1En = checkBox_TheFirstLineR.Checked;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning1En = checkBox_TheFirstLineG.Checked;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning1En = checkBox_TheFirstLineB.Checked;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning2 = (byte)numericUpDown_RTheFirstLineEn2.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning2 = (byte)numericUpDown_GTheFirstLineEn2.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning2 = (byte)numericUpDown_BTheFirstLineEn2.Value;
            // One "enable" checkbox for first-line enhancement 2 sets the flag for all three
            // channels.
            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning2En = checkBox_TheFirstLineEn2.Checked;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning2En = checkBox_TheFirstLineEn2.Checked;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning2En = checkBox_TheFirstLineEn2.Checked;

            _extendProperty.RedProperty.LowAshColorCompensation = (byte)numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (byte)numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (byte)numericUpDown_BLowAshColorCompensation.Value;

            //耦合优化
            _extendProperty.RedProperty.EnableCoupling = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.GreenProperty.EnableCoupling = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.BlueProperty.EnableCoupling = checkBox_CouplingEnhancedMode.Checked;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

            _extendProperty.RedProperty.CouplingToAdjust2 = (byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust2 = (byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust2 = (byte)numericUpDown_BCouplingOptimizationSecond.Value;

            _extendProperty.RedProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenR.Value;
            _extendProperty.GreenProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenG.Value;
            _extendProperty.BlueProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenB.Value;

            _extendProperty.RedProperty.EnableCouplingToAdjust = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = checkBox_BEnableCouplingToAdjust.Checked;

            // These values were already limited by the GCLK-based maximum set in UpdateOrdinaryUI.
            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationFirst.Value;

            _extendProperty.RedProperty.KneeVoltage = (byte)numericUpDown_RKneeVoltage.Value;
            _extendProperty.GreenProperty.KneeVoltage = (byte)numericUpDown_GKneeVoltage.Value;
            _extendProperty.BlueProperty.KneeVoltage = (byte)numericUpDown_BKneeVoltage.Value;

            // With no selection, SelectedIndex is −1, which an unchecked byte cast turns into 255.
            // In ordinary mode, UpdateOrdinaryUI has already selected an item in each combo before
            // this runs.
            _extendProperty.RedProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingB.SelectedIndex;

            _extendProperty.RedProperty.GradientoptimizationPro = checkBox_GradientoptimizationProR.Checked;
            _extendProperty.GreenProperty.GradientoptimizationPro = checkBox_GradientoptimizationProR.Checked;
            _extendProperty.BlueProperty.GradientoptimizationPro = checkBox_GradientoptimizationProR.Checked;

            _extendProperty.RedProperty.DisplayMode = (byte)comboBox_DisplayMode.SelectedIndex;
            _extendProperty.GreenProperty.DisplayMode = (byte)comboBox_DisplayMode.SelectedIndex;
            _extendProperty.BlueProperty.DisplayMode = (byte)comboBox_DisplayMode.SelectedIndex;

            _extendProperty.RedProperty.VerticalImprove = (byte)numericUpDown_RVerticalImprove.Value;
            _extendProperty.GreenProperty.VerticalImprove = (byte)numericUpDown_GVerticalImprove.Value;
            _extendProperty.BlueProperty.VerticalImprove = (byte)numericUpDown_BVerticalImprove.Value;

            _extendProperty.RedProperty.LowRefershMode = (byte)numericUpDown_LowRefershModeR.Value;
            _extendProperty.GreenProperty.LowRefershMode = (byte)numericUpDown_LowRefershModeR.Value;
            _extendProperty.BlueProperty.LowRefershMode = (byte)numericUpDown_LowRefershModeR.Value;

            _extendProperty.RedProperty.EleAmend = (byte)numericUpDown_ElectricityAmendR.Value;
            _extendProperty.GreenProperty.EleAmend = (byte)numericUpDown_ElectricityAmendG.Value;
            _extendProperty.BlueProperty.EleAmend = (byte)numericUpDown_ElectricityAmendB.Value;

            _extendProperty.RedProperty.LowAdujust1 = (byte)numericUpDown_LowAdujust1R.Value;
            _extendProperty.GreenProperty.LowAdujust1 = (byte)numericUpDown_LowAdujust1G.Value;
            _extendProperty.BlueProperty.LowAdujust1 = (byte)numericUpDown_LowAdujust1B.Value;
            _extendProperty.RedProperty.LowAdujust2 = (byte)numericUpDown_LowAdujust2R.Value;
            _extendProperty.GreenProperty.LowAdujust2 = (byte)numericUpDown_LowAdujust2G.Value;
            _extendProperty.BlueProperty.LowAdujust2 = (byte)numericUpDown_LowAdujust2B.Value;
            _extendProperty.RedProperty.LowAdujust3 = (byte)numericUpDown_LowAdujust3R.Value;
            _extendProperty.GreenProperty.LowAdujust3 = (byte)numericUpDown_LowAdujust3G.Value;
            _extendProperty.BlueProperty.LowAdujust3 = (byte)numericUpDown_LowAdujust3B.Value;
            _extendProperty.RedProperty.LowAdujust4 = (byte)numericUpDown_LowAdujust4R.Value;
            _extendProperty.GreenProperty.LowAdujust4 = (byte)numericUpDown_LowAdujust4G.Value;
            _extendProperty.BlueProperty.LowAdujust4 = (byte)numericUpDown_LowAdujust4B.Value;
            _extendProperty.RedProperty.LowAdujust5 = (byte)numericUpDown_LowAdujust5R.Value;
            _extendProperty.GreenProperty.LowAdujust5 = (byte)numericUpDown_LowAdujust5G.Value;
            _extendProperty.BlueProperty.LowAdujust5 = (byte)numericUpDown_LowAdujust5B.Value;
            // The small checkbox beside the step-adjust rows is the enable for all three channels'
            // stepwise low-grey adjustment.
            _extendProperty.RedProperty.LowAdujustEn = checkBox_Gradientop5959timizationR.Checked;
            _extendProperty.GreenProperty.LowAdujustEn = checkBox_Gradientop5959timizationR.Checked;
            _extendProperty.BlueProperty.LowAdujustEn = checkBox_Gradientop5959timizationR.Checked;

            _extendProperty.RedProperty.TestGainEn = checkBox_TestGainEn.Checked;
            _extendProperty.GreenProperty.TestGainEn = checkBox_TestGainEn.Checked;
            _extendProperty.BlueProperty.TestGainEn = checkBox_TestGainEn.Checked;

            _extendProperty.RedProperty.LowGray = (byte)numericUpDown_RLowGrayEdit.Value;
            _extendProperty.GreenProperty.LowGray = (byte)numericUpDown_GLowGrayEdit.Value;
            _extendProperty.BlueProperty.LowGray = (byte)numericUpDown_BLowGrayEdit.Value;
            //去坏点
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            int redGain, greenGain, blueGain;
            // The gains come back from the same control that InitCurrentGain and UpdateOrdinaryUI
            // filled.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;

            // The mode is derived from which pop button has the Rectangle border, checked in order
            // 1 to 3. When none of the first three has it, including when no button is highlighted
            // at all, 0x03 is stored.
            if (crystalButton_EnhancedMode1.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Rectangle)
            {
                _extendProperty.BadPointEnhanceMode = 0x00;
            }
            else if (crystalButton_EnhancedMode2.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Rectangle)
            {
                _extendProperty.BadPointEnhanceMode = 0x01;
            }
            else if (crystalButton_EnhancedMode3.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Rectangle)
            {
                _extendProperty.BadPointEnhanceMode = 0x02;
            }
            else
            {
                _extendProperty.BadPointEnhanceMode = 0x03;
            }
        }

        //模式切换
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // _isClick tells UpDataMode that the switch comes from the user, so it first copies
            // the outgoing view into _extendProperty. During Load the flag is false, and the shown
            // view is filled straight from the property.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// 更新表格参数
        /// </summary>
        /// <param name="enable">指示模式</param>
        private void UpDataMode(bool enable)
        {
            // When enable is true the expert grid is shown; otherwise the ordinary controls are
            // shown.
            string str;
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;

                // The copy comes before the refresh. Reading the ordinary controls first keeps the
                // edits made there, and UpdateRegUIControl then shows them as register words.
                // Clearing the flag stops a later non-click call from copying.
                if (_isClick)
                {
                    //切换为高级界面前，把普通界面参数值更新到高级界面
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                //在从ap取送完数据后，让高级寄存器界面更新送的数据
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;

                // This mirrors the branch above. The grid is parsed into the property first, then
                // UpdateOrdinaryUI shows the result.
                if (_isClick)
                {
                    //从ap取送完数据后，让普通界面界面更新送的数据
                    //切换为普通界面前，把高级界面参数更新到普通界面
                    GetDataFromAdvaced();
                    _isClick = false;
                }

                //扩展属性更新到普通界面
                UpdateOrdinaryUI();
            }

            // The mode flag is stored last. SaveDataParam reads it to choose which view to collect
            // from.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Runs whenever panel_Expert's visibility changes, including when UpDataMode toggles it.
        /// UpDataMode assigns the button text after changing Visible, so its own text (from the
        /// CommonsMode and SeniorSMode keys) is what remains in that case.
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string str;
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
            }

            crystalButton_Advance.Text = str;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //"恢复默认值"
            string dialogText = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            // Nothing changes unless the user confirms with OK.
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, dialogText, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question)
                == DialogResult.OK)
            {
                //从芯片公共类获取默认值
                _extendProperty.UpdateParamer(_scanBoardProperty);

                //保存默认参数
                _extendProperty.SetChipRegisterDefaultValue();

                //不显示坏点
                _extendProperty.BadPointEnhanceModeEn = false;
                _extendProperty.BadPointEnhanceMode = 0x00;
                // Setting the checkbox raises checkBox_EnableEnhancedMode_CheckedChanged only if
                // it was checked, and then the four mode buttons are disabled. InItpopButton then
                // highlights button 1 to match mode 0x00.
                checkBox_EnableEnhancedMode.Checked = _extendProperty.BadPointEnhanceModeEn;      //增强模式使能
                //增强模式
                InItpopButton();
                //刷新数据
                ResetScanBdPropData();

                // ResetScanBdPropData has just restored the board-derived values over the
                // defaults. Only the visible view is refreshed. On the next switch, that refreshed
                // view is copied into the property before the other view is filled.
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

        /// <summary>
        /// 将更新的项同步到扫描板类
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Scan type, refresh count and GCLK frequency parameters come from _scanBoardProperty.
            // The GCLK enable and count come from the values captured by the ScanBdProp setter, so
            // none of these come from the UI.
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;      //扫描类型
            _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;                          //GCLK参数
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
            _extendProperty.RedProperty.GclkNumber = _gclkNumber;
            _extendProperty.GreenProperty.GclkNumber = _gclkNumber;
            _extendProperty.BlueProperty.GclkNumber = _gclkNumber;
            _extendProperty.GclkNumberEn = _gclkNumberEn;
        }

        /// <summary>
        /// 对寄存器表格的编辑进行错误处理
        /// </summary>
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after each grid edit. The cell text is parsed as base 16: "12345" gives 74565,
            // which is above 0xFFFF. "FFFFFFFF" gives −1, because Convert reads an eight-digit
            // base-16 string as two's complement. Both fail the range test. Non-hex text, or an
            // empty cell whose Value is null, throws inside the try. Every rejected cell is reset
            // to "0000" before the warning is shown.
            string strErrMesg = string.Empty;
            int rowIndex = e.RowIndex;      //做红色编辑的格子坐标
            int collIndex = e.ColumnIndex;  //做红色编辑的格子坐标
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strErrMesg))
            {
                strErrMesg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                int gridData = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[collIndex].Value.ToString(), 16);
                if (gridData < 0 || gridData > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[collIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strErrMesg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[collIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strErrMesg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 去除坏点增强模式按钮点击
        /// </summary>
        private void CrystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            //如果未选择端口 或者与服务器连接已经失效了 则直接退出
            if ((string.IsNullOrEmpty(SelectedPortName)) || (ServerProxy == null))
            {
                // Without a selected port or a server proxy there is nowhere to send, so the click
                // does nothing.
                return;
            }

            // Sends a one-byte command to a fixed address under the SendBadPointCommondToHW tag,
            // queued like every other write through SendDataToHW.
            SendDataToHW(0x0100009E, "SendBadPointCommondToHW", new byte[] { 0x02 });
        }

        /// <summary>
        /// 去除坏点 启用  点击事件
        /// </summary>
        private void CheckBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // This handles Click rather than CheckedChanged, so the hardware writes below happen
            // only on user interaction, not when code such as UpdateOrdinaryUI assigns Checked.
            // The chained assignment copies the new state into all three channel flags and into
            // the run button's Enabled.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this._extendProperty.RedProperty.EnableToRemoveBadPoints
                = this._extendProperty.GreenProperty.EnableToRemoveBadPoints
                = this._extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            // The enable state is sent first, as group 16 of the property's special bytes, built
            // after the channel flags above were set.
            byte[] values = _extendProperty.GetMySpecialGroupBytes(16);
            SendDataToHW(0x1B000080, "SendBadPointEnToHW", values);

            byte[] bytesTemp;

            // The first register payload depends on the highlighted enhancement button. Button 1
            // uses the property's group 19, buttons 2 to 4 use fixed eight-byte tables, and the
            // last table is also used when none of the first three is highlighted.
            if (this.crystalButton_EnhancedMode1.ButtonBorderStyle == ButtonBorderStyleType.Rectangle)
            {
                bytesTemp = _extendProperty.GetMySpecialGroupBytes(19);
            }
            else if(this.crystalButton_EnhancedMode2.ButtonBorderStyle == ButtonBorderStyleType.Rectangle)
            {
                bytesTemp = new byte[] { 0x39, 0x1C, 0x39, 0x1C, 0x39, 0x1C, 0x00, 0x00 };
            }
            else if(this.crystalButton_EnhancedMode3.ButtonBorderStyle == ButtonBorderStyleType.Rectangle)
            {
                bytesTemp = new byte[] { 0x72, 0x1C, 0x72, 0x1C, 0x72, 0x1C, 0x00, 0x00 };
            }
            else
            {
                bytesTemp = new byte[] { 0xB9, 0x1C, 0xB9, 0x1C, 0xB9, 0x1C, 0x00, 0x00 };
            }
            byte[] bytesRed = _extendProperty.GetMySpecialGroupBytesRed(36);
            byte[] bytesGreen = _extendProperty.GetMySpecialGroupBytesGreen(36);
            byte[] bytesBlue = _extendProperty.GetMySpecialGroupBytesBlue(36);
            // When the box has been unchecked, all four payloads are replaced by zero-filled
            // arrays of 8 and 2 bytes. The same four addresses then receive zero bytes.
            if (!checkBox_EnableToRemoveBadPoints.Checked)
            {
                bytesTemp = new byte[8];
                bytesRed = new byte[2];
                bytesGreen = new byte[2];
                bytesBlue = new byte[2];
            }
            SendDataToHW(0x02000071, "SendBadPointFirstRegToHW", bytesTemp);
            SendDataToHW(0x0200006F, "SendBadPointSecondRegToHW", bytesRed);
            SendDataToHW(0x0200006A, "SendBadPointSecondRegToHW", bytesGreen);
            SendDataToHW(0x0200006C, "SendBadPointSecondRegToHW", bytesBlue);
            // The enable byte is one of two fixed values chosen by the checkbox. It is stored on
            // the board object and then written to its own address. Each ScanBdProp read here runs
            // the getter's CopyTo first.
            ScanBdProp.BadPointEn = (byte)(checkBox_EnableToRemoveBadPoints.Checked == true ? 0x05 : 0x04);
            SendDataToHW(0x020001A9, "SetBadPointEnToHW", new byte[] { ScanBdProp.BadPointEn });
        }



        /// <summary>
        /// 发送按钮点击
        /// </summary>
        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            // The send button goes through SendRegData, which saves before building the bytes.
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器值
        /// </summary>
        private void SendRegData()
        {
            //扩展属性为空则退出
            if (_extendProperty == null)
            {
                // Nothing is sent before ScanBdProp has supplied a working property.
                return;
            }

            // 保存扩展属性值
            SaveDataParam();

            // 取得特殊寄存器值
            byte[] regBytes = _extendProperty.GetSpecialGroupBytes();

            // 发送特殊寄存器值
            if (regBytes != null)
            {
                // SaveDataParam ran first, so the bytes reflect the active view and the
                // board-derived values. A null result from GetSpecialGroupBytes means no write is
                // queued.
                SendDataToHW(0x1B000000, "SendSpecialRegToHW", regBytes);
            }
        
        }

        /// <summary>
        /// Wired to the small checkbox beside the step-adjust rows. It also fires when
        /// UpdateOrdinaryUI assigns that checkbox a different value.
        /// </summary>
        private void checkBox_Gradientoptimization_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox();
        }

        #region  渐变优化的checkbox选中状态
        /// <summary>
        /// One checkbox enables or disables all fifteen step-adjust controls: five steps each for
        /// red, green and blue. It changes only their Enabled state, not their values, and
        /// GetDataFromOrdinary still saves the disabled values.
        /// </summary>
        private void UpdateCheckBox()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // The small checkbox next to the step-adjust rows is the single source for all three
            // colours.
            bool flag = this.checkBox_Gradientop5959timizationR.Checked;

            this.numericUpDown_LowAdujust1R.Enabled =
            this.numericUpDown_LowAdujust2R.Enabled =
            this.numericUpDown_LowAdujust3R.Enabled =
            this.numericUpDown_LowAdujust4R.Enabled =
            this.numericUpDown_LowAdujust5R.Enabled =

            this.numericUpDown_LowAdujust1G.Enabled =
            this.numericUpDown_LowAdujust2G.Enabled =
            this.numericUpDown_LowAdujust3G.Enabled =
            this.numericUpDown_LowAdujust4G.Enabled =
            this.numericUpDown_LowAdujust5G.Enabled =

            this.numericUpDown_LowAdujust1B.Enabled =
            this.numericUpDown_LowAdujust2B.Enabled =
            this.numericUpDown_LowAdujust3B.Enabled =
            this.numericUpDown_LowAdujust4B.Enabled =
            this.numericUpDown_LowAdujust5B.Enabled = flag;
        }
        #endregion

        #region  //增强模式下的四个模式按钮
        /// <summary>
        /// The four pop buttons act as a radio group. The clicked button gets the Rectangle border,
        /// the others get None, and its index (0x00 to 0x03) is stored as BadPointEnhanceMode.
        /// GetDataFromOrdinary and CheckBox_EnableToRemoveBadPoints_Click read the border style to
        /// find the mode, so the highlight and the stored value must change together.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            _extendProperty.BadPointEnhanceMode = 0x00;
        }
        /// <summary>
        /// Same pattern for button 2, storing 0x01.
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            _extendProperty.BadPointEnhanceMode = 0x01;
        }
        /// <summary>
        /// Same pattern for button 3, storing 0x02.
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            _extendProperty.BadPointEnhanceMode = 0x02;
        }
        /// <summary>
        /// Same pattern for button 4, storing 0x03.
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            _extendProperty.BadPointEnhanceMode = 0x03;
        }
        #endregion

        /// <summary>
        /// 根据增强模式的开关情况，设置其中4个按钮的显示情况
        /// </summary>
        private void InItpopButton()
        {
            if ((_extendProperty == null) && (ScanBdProp == null))
            {
                return;
            }

            // Assigning Checked raises checkBox_EnableEnhancedMode_CheckedChanged only when the
            // value changes. During Load, an enabled flag turns the four buttons on, while a
            // disabled flag leaves them at the layout's Enabled = false.
            checkBox_EnableEnhancedMode.Checked = _extendProperty.BadPointEnhanceModeEn;
            // Modes 0x00 to 0x02 highlight buttons 1 to 3. Any other value, not only 0x03,
            // highlights button 4, and the stored mode is left unchanged.
            if (_extendProperty.BadPointEnhanceMode == 0x00)
            {
                this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
                this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            }
            else if (_extendProperty.BadPointEnhanceMode == 0x01)
            {
                this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
                this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            }
            else if (_extendProperty.BadPointEnhanceMode == 0x02)
            {
                this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
                this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            }
            else
            {
                this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
                this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
                this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            }
        }

        #region  //增强模式使能checkbox发生变化，popbutton按钮随之改变
        /// <summary>
        /// One chained statement sets all four buttons' Enabled and the property's
        /// BadPointEnhanceModeEn from the checkbox.
        /// </summary>
        private void checkBox_EnableEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            this.crystalButton_EnhancedMode1.Enabled =
            this.crystalButton_EnhancedMode2.Enabled =
            this.crystalButton_EnhancedMode3.Enabled =
            this.crystalButton_EnhancedMode4.Enabled = _extendProperty.BadPointEnhanceModeEn = this.checkBox_EnableEnhancedMode.Checked;

            //四个按钮都未选中时，默认选中第一个
            if ((crystalButton_EnhancedMode1.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.None) &&
                (crystalButton_EnhancedMode2.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.None) &&
                (crystalButton_EnhancedMode3.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.None) &&
                (crystalButton_EnhancedMode4.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.None))
            {
                // Only the highlight is set here; BadPointEnhanceMode is not written.
                // GetDataFromOrdinary later derives 0x00 from the highlighted button 1.
                crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            }               
        }
        #endregion

        #region   下发相应的参数给硬件
        /// <summary>
        /// The language lookup supplies the waiting message. The array passed below is positional:
        /// the list of work functions, their messages, a converter that turns each ResultData into
        /// a one-element array holding whether the reply was Success, the arguments for SendToHW,
        /// the owner form and a final false flag. Within the arguments, Addr, Tag and Data must
        /// stay at positions 2, 3 and 4, because SendToHW reads them there.
        /// </summary>
        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string strMes;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out strMes))
            {
                strMes = "正在发送数据，请稍后...";
            }

            //下发扫描板上扫描芯片的寄存器
            Global.AsyncCommandTemplateMethod(new object[]
            {
                new List<Func<object[], ResultData>> { SendToHW },
                new List<string> { strMes },
                new Func<ResultData, object[]>(res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }),
                new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data },
                ParentForm,
                false
            }, AsyncCommandType.Serial);
        }

        /// <summary>
        /// Only positions 2 to 4 of args are read. The proxy and port come from the control's
        /// properties at the time this runs, not from positions 0 and 1.
        /// </summary>
        private ResultData SendToHW(object[] args)
        {
            //如果服务器返回值为0 则参数应用成功
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];
            // The broadcast sender, port and scan-board indices target all senders, ports and scan
            // boards at once instead of a single board.
            bool isOK = CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.Mars, 
                        new ScanBoardPosition
                        {
                            SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                            PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                            ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        },
                        Addr, Tag, Data);

            // A false return is reported as TemporaryCode, with the tag prepended to the code
            // name; for example, "SendBadPointEnToHWTemporaryCode". The converter in SendDataToHW
            // maps this to false.
            if (!isOK)
            {
                return new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.TemporaryCode,
                    ResultMsg = Tag + ReplyPackageResult.TemporaryCode.ToString()
                };
            }

            // On success the message names the tag, for example "SendData  SendSpecialRegToHW
            // success: Success", and the converter maps it to true.
            return new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success.ToString()
            };
        }
        #endregion
    }
}
