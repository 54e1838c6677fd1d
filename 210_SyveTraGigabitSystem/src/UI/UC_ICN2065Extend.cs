/*
 * Edits the per-colour (red, green, blue) settings of one chip type and sends them to hardware.
 * The control is exported through MEF as a UC_ChipExtendBase and works on its own Clone() of the
 * chip extend property, held in _extendProperty. On Load it fills an ordinary panel of numeric,
 * check and combo controls and an expert grid of raw hex register values, and shows one of them.
 * Switching modes writes the panel being left into _extendProperty before the other panel is
 * refreshed from it, so both views share that one object. Sending calls GetSpecialGroupBytes and
 * writes the bytes through ServerProxy. Results arrive in a callback that is moved onto the UI
 * thread, and the bad-point removal sends its second write from that callback.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Control;
    using SyveTra.GigabitSystem.ChipDataClass;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.ProtocolEnum;
    using SyveTra.GigabitSystem.UI.NewChip;
    using Nova.Message.Common;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Drawing;
    using System.Windows.Forms;
    using ChipICN2065RGBVExtendProperty = SyveTra.GigabitSystem.ChipDataClass.ChipICN2065RGBVExtendProperty;

    /// <summary>
    /// ICN2065扩展配置界面
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_ICN2065Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// The working property object that every panel reads and writes. It is replaced only by
        /// the ScanBdProp or ChipExtendProperty setters, and Load dereferences it without a check,
        /// so one of those setters must run first.
        /// </summary>
        private ChipICN2065RGBVExtendProperty _extendProperty; // 芯片参数设置属性对象

        /// <summary>
        /// Reading this property is how a caller gets the edits back: the getter pushes
        /// _extendProperty into the board's ChipPropey through CopyTo before it returns the board
        /// object.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The `as` cast gives null when the board holds a chip property of another type.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICN2065RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // The working copy is replaced only when the incoming board carries this chip's
                // property type. Otherwise the previous _extendProperty is kept, while the board
                // reference is still swapped below.
                if (value.ChipPropey is ChipICN2065RGBVExtendProperty)
                {
                    ChipICN2065RGBVExtendProperty chipPropey = value.ChipPropey as ChipICN2065RGBVExtendProperty;
                    _extendProperty = chipPropey.Clone() as ChipICN2065RGBVExtendProperty;
                }

                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// The getter returns Clone() of the working object, not the field itself. The setter
        /// ignores null and any other property type and leaves the current value in place.
        /// </summary>
        public override ChipBaseExtendPropey ChipExtendProperty
        {
            get
            {
                return (ChipBaseExtendPropey)_extendProperty.Clone();
            }
            set
            {
                if ((value != null) && (value is ChipICN2065RGBVExtendProperty))
                {
                    _extendProperty = (value as ChipICN2065RGBVExtendProperty).Clone() as ChipICN2065RGBVExtendProperty;
                }
            }
        }

        private Hashtable _hsTable = null;

        /// <summary>
        /// Set only by the mode button. It makes UpDataMode read the panel being left into
        /// _extendProperty. During Load it is false, so the first display reads from
        /// _extendProperty without overwriting it with the designer's default control values.
        /// </summary>
        private bool _isClick = false;                                          // 是否点击切换普通模式或高级模式

        /// <summary>
        /// True only for the length of Load. The fine-tuning handlers return early while it is set,
        /// so values placed into controls during initialisation are not written back.
        /// </summary>
        private bool _isInitial = false;                                        // 加载初始值时不进行索引器重建

        /// <summary>
        /// Grid header texts, indexed in column order (index, red, green, blue). Translate may
        /// replace them and must run before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" }; // 寄存器数据表列名
        /// <summary>
        /// Index order matches the stored EnergySavingMode byte: 0 selects the first entry and 1
        /// the second.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "节能优先" };    // 黑屏节能模式
        /// <summary>
        /// Index order matches the stored DisplayMode byte, in the same way as the energy-saving
        /// list.
        /// </summary>
        private string[] _strDisplayMode = new string[] { "帧同步模式", "去帧间隔模式" };           // 显示模式

        /// <summary>
        /// Starts as an empty board so that SaveDataParam and the ScanBdProp getter have an object
        /// to use before the setter runs.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty(); // 扫描板属性

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ICN2065Extend()
        {
            // The chip type is recorded on the base class before the designer builds the controls.
            base.ChipType = ChipType.ICND2065;
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void UC_ICN2065Extend_Load(object sender, EventArgs e)
        {
            // Raise the flag before any control is filled, so CheckedChanged and ValueChanged
            // handlers fired by the fill do nothing.
            _isInitial = true;

            // Must come before InitRegistorList and IntialComBoxControl, which copy the translated
            // strings into headers and combo items.
            Translate();            // 多语言翻译       
            InitCurrentGain(_extendProperty); //初始化RGB芯片驱动电流

            // The grid is built from _extendProperty's register arrays. Combo items must exist
            // before UpDataMode sets their SelectedIndex.
            InitRegistorList();     // 表格数据初始化
            IntialComBoxControl();  // ComBox初始化

            // _isClick is false here, so this only displays the stored mode and reads no control
            // values back.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // At design time the expert panel sits beside the ordinary one. Moving it onto the
            // same spot lets visibility choose the view. It was added to Controls first, so it is
            // in front and covers the ordinary panel when shown.
            panel_Expert.Location = this.panel_Oridinary.Location;
            // Narrows the control from its design width of 1272 to the width of one panel and
            // keeps the current height.
            base.Size = new System.Drawing.Size(635, base.Size.Height);
            _isInitial = false;
        }

        /// <summary>
        /// 保存参数数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads whichever panel is active, per IsAdvancedMode, into _extendProperty. The other
            // panel's controls are not read.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            // Clock, scan type, refresh count and subfield values always come from the board, not
            // from any control on this page.
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
            // Both values are narrowed to byte before they are stored.
            _extendProperty.RefNumPerVs = (byte)_scanBoardProperty.RefNumPerVs;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            // Runs last, so the auto-refresh entry receives the fully updated working object.
            UpdateAutoRefreshParam();
        }

        /// <summary>
        /// Only runs when the board has an auto-refresh list with at least one entry and a working
        /// property exists. Otherwise it does nothing.
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            if ((_scanBoardProperty != null) && (_scanBoardProperty.ChipAutoAdjustRefreshRateParam != null)
                && (_scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null)
                && (_scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0)
                && (_extendProperty != null))
            {
                // When the base class flag is already true, the existing auto-refresh
                // configuration is left as it is.
                if (IsConfigAutoAdjustRefreshRateParam == false)
                {
                    // Maps the sender's field rate, cast to int, to the chip's frequency type. The
                    // result tags the entry that is registered next.
                    AutoAdjustFreqType type = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);

                    // Registers the working object itself, marked as the current field's
                    // parameters, under the mapped frequency type.
                    _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam()
                    {
                        AutoAdjustFreqType = type,
                        IsConfigCurrentField = true,
                        RefreshRateParam = _extendProperty
                    }
                        );
                }
            }
        }

        #region 界面控制器操作

        /// <summary>
        /// 初始化驱动芯片的8路电流增益控制范围，控制器每个灯上的驱动电流峰值
        /// </summary>
        private void InitCurrentGain(ChipICN2065RGBVExtendProperty extendProperty)
        {
            // Load passes _extendProperty, so this guard and the field reads below refer to the
            // same object.
            if (extendProperty == null)
                return;

            // The step info is assigned before the gains, so the gain control already has its step
            // table when the three values arrive.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Combox对象加载
        /// </summary>
        private void IntialComBoxControl()
        {
            // Clearing first keeps the lists from doubling if Load runs again. Items 1 to 4 are
            // shown while the stored SlowlyOpening value is the index, so a stored 0 displays as
            // 1.
            comboBox_RSlowlyOpen.Items.Clear();
            comboBox_GSlowlyOpen.Items.Clear();
            comboBox_BSlowlyOpen.Items.Clear();
            for (int index = 0; index < 4; index++)
            {
                string str = (index + 1).ToString();
                comboBox_RSlowlyOpen.Items.Add(index + 1);
                comboBox_GSlowlyOpen.Items.Add(index + 1);
                comboBox_BSlowlyOpen.Items.Add(index + 1);
            }

            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();
            for (int index = 0; index < 4; index++)
            {
                string str = (0.16 + index * 0.08).ToString("f2");  //拐点电压
                // Adds the numbers 0.16, 0.24, 0.32 and 0.40 as double items. The stored
                // KneeVoltage is the index, so a stored 2 selects 0.32.
                comboBox_RKneeVoltage.Items.Add(0.16 + index * 0.08);
                comboBox_GKneeVoltage.Items.Add(0.16 + index * 0.08);
                comboBox_BKneeVoltage.Items.Add(0.16 + index * 0.08);
            }

            // The two entries go in fixed order, so that SelectedIndex 0 or 1 matches the stored
            // mode byte.
            this.comboBox_BlackScreenEnergySaving.Items.Clear();
            this.comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            this.comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);

            // Also two entries, matched by index to the stored DisplayMode byte.
            this.comboBox_DisplayMode.Items.Clear();
            this.comboBox_DisplayMode.Items.Add(this._strDisplayMode[0]);
            this.comboBox_DisplayMode.Items.Add(_strDisplayMode[1]);
        }

        /// <summary>
        /// 语言翻译
        /// </summary>
        private void Translate()
        {
            // With no language table the Chinese defaults stay. Each lookup passes the current
            // text as the fallback argument.
            if (LanguageTable != null)
            {
                // 数据表的列名
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                // 黑屏节能模式
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[1]);

                // 显示模式
                this._strDisplayMode[0] = this.GetLangControlText(this.LanguageTable, "FrameSynchronizationMode", this._strDisplayMode[0]);
                this._strDisplayMode[1] = this.GetLangControlText(this.LanguageTable, "ToFrameIntervalMode", this._strDisplayMode[1]);
            }
        }

        /// <summary>
        /// 初始化寄存器数据列表（四位十六进制数）
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the usable grid width evenly over four columns, less 5 pixels each, using
            // integer division. For example, a 629-pixel grid with a 41-pixel row header gives
            // (629 - 41) / 4 - 5 = 142.
            int width = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Columns are rebuilt from scratch on every call, using the possibly translated header
            // texts.
            this.dataGridView_RegistorList.Columns.Clear();

            // The columns are unbound in practice: rows are added by hand below, and
            // DataPropertyName only names a source.
            DataGridViewTextBoxColumn regitstorIndex = new DataGridViewTextBoxColumn();
            regitstorIndex.Name = "RegistorIndex";
            regitstorIndex.HeaderText = this._strRegistor[0];
            regitstorIndex.DataPropertyName = "RegistorIndex";       // 设置数据来源
            regitstorIndex.ReadOnly = true;
            regitstorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            regitstorIndex.Width = width;
            this.dataGridView_RegistorList.Columns.Add(regitstorIndex);

            // The same variable is reused for each new column object. Each one is added before it
            // is reassigned.
            regitstorIndex = new DataGridViewTextBoxColumn();
            regitstorIndex.Name = "RedChipRegistor";
            regitstorIndex.HeaderText = this._strRegistor[1];
            regitstorIndex.DataPropertyName = "RedChipRegistor";  // 设置数据来源
            regitstorIndex.ReadOnly = true;
            regitstorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            regitstorIndex.Width = width;
            this.dataGridView_RegistorList.Columns.Add(regitstorIndex);

            regitstorIndex = new DataGridViewTextBoxColumn();
            regitstorIndex.Name = "GreenChipRegistor";
            regitstorIndex.HeaderText = this._strRegistor[2];
            regitstorIndex.DataPropertyName = "GreenChipRegistor";  // 设置数据来源
            regitstorIndex.ReadOnly = true;
            regitstorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            regitstorIndex.Width = width;
            this.dataGridView_RegistorList.Columns.Add(regitstorIndex);

            regitstorIndex = new DataGridViewTextBoxColumn();
            regitstorIndex.Name = "BlueChipRegistor";
            regitstorIndex.HeaderText = this._strRegistor[3];
            regitstorIndex.DataPropertyName = "BlueChipRegistor";  // 设置数据来源
            regitstorIndex.ReadOnly = true;
            regitstorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            regitstorIndex.Width = width;
            this.dataGridView_RegistorList.Columns.Add(regitstorIndex);

            // Old rows are cleared so that repeated calls do not stack rows.
            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // Builds REG_LENGTH - 1 rows. Row i shows the label i + 1 and the three colours'
            // RegValue[i] as four-digit upper-case hex; a value of 165 displays as "00A5".
            for (int i = 0; i < _extendProperty.REG_LENGTH - 1; i++)
            {
                // 新增行
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Height = 30;
                rowIndex = this.dataGridView_RegistorList.Rows.Add(dataGridViewRow);

                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = this._extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = this._extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = this._extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // Per-cell flags keep the index cell read-only and mark the three value cells as
                // editable. CellEndEdit checks each edit.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 设置寄存器数据
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Rewrites only the value cells. It assumes the rows made by InitRegistorList exist,
            // with the same REG_LENGTH - 1 count.
            for (int i = 0; i < _extendProperty.REG_LENGTH - 1; i++)
            {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 高级模式数据获取
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // Parses every grid row back into RegValue at the same index. The row count therefore
            // decides how many array entries are written.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            int iRow = dataGridView_RegistorList.RowCount;
            DataGridViewRow dgRow;
            for (int index = 0; index < iRow; index++)
            {
                dgRow = dataGridView_RegistorList.Rows[index];
                // A cell of "00A5" becomes 165. Text that is not hex throws FormatException, a
                // value above FFFF throws OverflowException, and an empty cell throws on ToString.
                // The CellEndEdit check keeps edited cells in range.
                _extendProperty.RedProperty.RegValue[index] = System.Convert.ToUInt16(dgRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[index] = System.Convert.ToUInt16(dgRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[index] = System.Convert.ToUInt16(dgRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 普通模式ICND2065参数更新
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Pushes the working object into the ordinary controls. This is the reverse of
            // GetDataFromOrdinary, field for field.
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);            

            // One control serves all three colours and shows the red value. GetDataFromOrdinary
            // writes it back to all three.
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformity, _extendProperty.RedProperty.LowAshUniformity);

            // Setting Checked fires the fine-tuning handlers. Outside Load they write the same
            // flag back and refresh the matching compensation control.
            this.checkBox_RFineTuning.Checked = _extendProperty.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable;
            this.checkBox_GFineTuning.Checked = _extendProperty.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable;
            this.checkBox_BFineTuning.Checked = _extendProperty.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable;

            // These three controls have ValueChanged handlers, so outside Load each assignment is
            // also written straight into the working object.
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);

            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);

            this.checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            this.checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;

            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);
            //增强模式参数只有一个，取R的做参考
            this.checkBox_CouplingEnhancedMode.Checked = _extendProperty.RedProperty.CouplingEnhancedMode;

            // The stored byte is used directly as the list position. A value of 4 or more throws
            // ArgumentOutOfRangeException, because each list has four items.
            this.comboBox_RSlowlyOpen.SelectedIndex = _extendProperty.RedProperty.SlowlyOpening;
            this.comboBox_GSlowlyOpen.SelectedIndex = _extendProperty.GreenProperty.SlowlyOpening;
            this.comboBox_BSlowlyOpen.SelectedIndex = _extendProperty.BlueProperty.SlowlyOpening;

            this.comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            this.comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            this.comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;

            // Both shared settings are read from red only. Each list has two items, so only 0 or 1
            // can be shown.
            this.comboBox_BlackScreenEnergySaving.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            this.comboBox_DisplayMode.SelectedIndex = _extendProperty.RedProperty.DisplayMode;

            //去除坏点
            this.checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            // The remove button follows the enable box, so it can only be used when removal is
            // enabled.
            crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            
            // The gain step table set at Load is not re-sent here; only the three gains are.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 普通模式数据获取
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Each decimal Value is cast to byte. The designer maxima (31, 255, 15 and 3) keep
            // every value within byte range.
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)this.numericUpDown_BShadowEliminationLevel.Value;

            _extendProperty.RedProperty.ShadowEliminationTime = (byte)this.numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)this.numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)this.numericUpDown_BShadowEliminationTime.Value;
            // The single uniformity control is copied to all three colours.
            _extendProperty.RedProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            _extendProperty.GreenProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)this.numericUpDown_LowAshUniformity.Value;

            _extendProperty.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = this.checkBox_RFineTuning.Checked;
            _extendProperty.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = this.checkBox_GFineTuning.Checked;
            _extendProperty.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = this.checkBox_BFineTuning.Checked;
            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

            _extendProperty.RedProperty.LowAshColorCompensation = (byte)this.numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (byte)this.numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (byte)this.numericUpDown_BLowAshColorCompensation.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

            // The three coupling enable boxes have no event handlers, so their state reaches the
            // working object only through this method.
            _extendProperty.RedProperty.CouplingToAdjust = (byte)this.numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (byte)this.numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (byte)this.numericUpDown_BCouplingOptimizationSecond.Value;
            _extendProperty.RedProperty.EnableCouplingToAdjust = this.checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = this.checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = this.checkBox_BEnableCouplingToAdjust.Checked;
            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)this.numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)this.numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)this.numericUpDown_BCouplingOptimizationFirst.Value;
            //增强模式参数只有一个，三个变量都取增强模式的
            _extendProperty.RedProperty.CouplingEnhancedMode = this.checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.GreenProperty.CouplingEnhancedMode = this.checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.BlueProperty.CouplingEnhancedMode = this.checkBox_CouplingEnhancedMode.Checked;

            // The list position is stored, not the shown item. An unselected list (SelectedIndex
            // -1) would become 255 in the default unchecked context.
            _extendProperty.RedProperty.SlowlyOpening = (byte)this.comboBox_RSlowlyOpen.SelectedIndex;
            _extendProperty.GreenProperty.SlowlyOpening = (byte)this.comboBox_GSlowlyOpen.SelectedIndex;
            _extendProperty.BlueProperty.SlowlyOpening = (byte)this.comboBox_BSlowlyOpen.SelectedIndex;

            _extendProperty.RedProperty.KneeVoltage = (byte)this.comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)this.comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)this.comboBox_BKneeVoltage.SelectedIndex;

            // The shared energy-saving and display-mode lists are copied into every colour.
            _extendProperty.RedProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySaving.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySaving.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)this.comboBox_BlackScreenEnergySaving.SelectedIndex;

            _extendProperty.RedProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex; 
            _extendProperty.GreenProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex;
            _extendProperty.BlueProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex; 

            // The bad-point flag is also written immediately by the enable box's click handler.
            // This line repeats it at save time.
            _extendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;

            int redGain;
            int greenGain;
            int blueGain;
            // The gain control returns its three values through out parameters. They are copied
            // into the working object.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        #endregion 界面控制器操作

        #region 界面控件事件响应

        /// <summary>
        /// 事件：切换到高级模式
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven, so UpDataMode reads the panel being left before it
            // flips IsAdvancedMode.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 切换页面
        /// </summary>
        private void UpDataMode(bool enable)
        {
            // Shows the requested view and, on a user switch, saves the view being left. The mode
            // flag is stored last.
            string str = "";

            // 进入高级模式
            if (enable)
            {
                // The expert panel is in front, so making it visible hides the ordinary controls
                // beneath it.
                this.panel_Expert.Visible = true;             // 高级面板可见

                // The button names the other mode, the one a click will switch to. The Chinese
                // text is used when no translation is found.
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;           // 按钮显示文字

                // The ordinary controls must be written into _extendProperty before the grid is
                // refreshed from it, or edits made in the ordinary view would not reach the grid.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateRegUIControl();                       // 高级模式
            }
            else     // 回到普通模式
            {
                // Hiding the expert panel uncovers the ordinary panel, which is never hidden
                // itself.
                this.panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;         // 按钮显示文字

                // The grid values must be parsed into RegValue before the ordinary controls are
                // refreshed, or grid edits would be lost on the switch.
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }

                UpdateOrdinaryUI();                       // 普通模式
            }

            // SaveDataParam reads this flag to decide which panel to read.
            _extendProperty.IsAdvancedMode = enable;      // 将模式赋值            
        }

        /// <summary>
        /// 事件：发送
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saves the active panel and the board-derived fields first, so the bytes sent reflect the
        /// current screen. Nothing is sent when there is no working object or no byte group.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                // The tag string sends the callback to the plain success message.
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送数据到硬件
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        private bool SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit halves. 0x1B000000 gives H = 0x1B00 and L
            // = 0x0000, and 0x0100009E gives H = 0x0100 and L = 0x009E.
            ushort sendBoardAddrH = (ushort)(dataAddr >> 16);
            ushort sendBoardAddrL = (ushort)dataAddr;
            // Builds one write request carrying the data, its length, the tag and a completion
            // handler. The reply is handled in CompleteRequestSendExtendData.
            PackageRequestWriteData writeData = new PackageRequestWriteData(SelectedPortName,
                    0xFE, 0xFF,
                    0x01, 0xFF,
                                        0xFFFF, sendBoardAddrH, sendBoardAddrL, 0x00,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length,
                    null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            // A false result means the request was not accepted. The bad-point callers then
            // re-enable their button, because no callback will come to do it.
            return ServerProxy.SendRequestWriteData(writeData);
        }

        /// <summary>
        /// 发送扩展区数据回调
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions may arrive off the UI thread. In that case the method calls itself again
            // through Invoke, which waits until the UI thread has run it.
            if (!this.InvokeRequired)
            {
                string strValue = string.Empty;
                // A send counts as a success only when all three hold: ack code 0, a successful
                // port send and an ok package result.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.SendCmdSuccessed && e.Request.PackResult == PackageResults.ok)
                {
                    // Plain register send: show a success message only.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {                  
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strValue))
                        {
                            strValue="发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // First step of bad-point removal. While the box is still checked, wait,
                        // then send the single byte 0x02 to a second address. That write's
                        // callback finishes the chain.
                        if (checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            CustomTransform.Delay(200, 5);
                            byte[] data = { 0x02 };
                            if (!SendRegDataToHW(0x0100009E, data, "RemovePointResetCmd"))
                            {
                                // If the second write is refused, no callback will come, so the
                                // button is enabled here.
                                crystalButton_GetRidOfTheBadPoints.Enabled = true;
                            }
                        }
                        else
                        {

                            // This path follows the enable box being unchecked: confirm that the
                            // function was turned off.
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strValue))
                            {
                                strValue = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        // Last step of the removal chain. Report success and enable the button
                        // again.
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strValue))
                        {
                            strValue = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    // Any failed check reaches here, whatever the tag.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strValue))
                    {
                        strValue = "发送失败！";
                    }
                    // For the bad-point steps, the button state returns to whatever the enable box
                    // allows.
                    if (e.Request.Tag == "RemoveBadPointEn" || e.Request.Tag == "RemovePointResetCmd")
                    {
                        crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Stop);
                }
            }
            else
            {
                // Re-invokes this same method with the original arguments on the UI thread.
                CompletePackageRequestEventHandler handler = CompleteRequestSendExtendData;
                Invoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 事件：去除坏点
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            //数据内容为启用和消影配置
            if ((string.IsNullOrEmpty(SelectedPortName)) || (ServerProxy == null))
            {
                // Returns without a message when there is no port or no proxy.
                return;
            }
            // Unlike SendRegData, this does not call SaveDataParam first. The bytes come from
            // _extendProperty as it currently stands.
            byte[] dataGroup = _extendProperty.GetSpecialGroupBytes();
            if ((this.checkBox_EnableToRemoveBadPoints.Checked) && (dataGroup != null))
            {
                // The button stays disabled while the two-step chain runs. The callback or a
                // refused send enables it again.
                crystalButton_GetRidOfTheBadPoints.Enabled = false;
                if (!SendRegDataToHW(0x1B000000, dataGroup, "RemoveBadPointEn"))
                {
                    crystalButton_GetRidOfTheBadPoints.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 事件：启用
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The enable flag goes into all three colours at once, without waiting for a save.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            //数据内容为启用和消影配置，发送出去控制回归默认值
            byte[] dataGroup = _extendProperty.GetSpecialGroupBytes();
            // Only unchecking sends the group right away. Checking just enables the remove button,
            // and the write happens when that button is pressed.
            if ((!this.checkBox_EnableToRemoveBadPoints.Checked) && (dataGroup != null))
            {
                SendRegDataToHW(0x1B000000, dataGroup, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// 事件：列表数据编辑结束
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks one edited register cell and puts "0000" in its place if the text is not hex
            // in the range 0000 to FFFF.
            string strMessage = string.Empty;
            int rowIndex = e.RowIndex;
            int cellIndex = e.ColumnIndex;

            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out strMessage))
            {
                strMessage = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            // 要求四位十六进制数（0000~FFFF）
            try
            {
                // Base-16 parsing accepts up to eight hex digits. "FFFF" gives 65535 and passes,
                // "10000" gives 65536 and fails the range test, and "FFFFFFFF" gives -1 and fails
                // the negative test.
                int data = System.Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[cellIndex].Value.ToString(), 16);
                if ((data < 0) || (data > 0xFFFF))
                {
                    // Text that passes is left as typed. For example "a5" stays "a5", and
                    // GetDataFromAdvaced still parses it as 165.
                    dataGridView_RegistorList.Rows[rowIndex].Cells[cellIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Stop);
                }
            }
            catch
            {
                // Text that is not hex, or an empty cell, lands here and is replaced the same way
                // as an out-of-range value.
                dataGridView_RegistorList.Rows[rowIndex].Cells[cellIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Stop);
            }
        }

        /// <summary>
        /// 事件：恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms with OK.
            string strMessage = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {
                // Board parameters are loaded before the chip defaults are applied. The
                // board-derived fields are then set again so they match what SaveDataParam would
                // store.
                _extendProperty.UpdateParamer(this._scanBoardProperty);// 获取当前扫描板参数
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
                _extendProperty.RefNumPerVs = (byte)_scanBoardProperty.RefNumPerVs;
                _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
                _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
                _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;

                // 根据模式更新控件
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    // Refreshing the ordinary controls fires their change handlers, which write
                    // the same defaults back.
                    UpdateOrdinaryUI();
                }
            }
        }

        #region 界面控件选择状态改变事件
        /// <summary>
        /// 第一行补偿微调
        /// </summary>
        private void checkBox_RFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            // Writes red's fine-tune flag and re-applies the stored compensation value to its
            // control. It is skipped while Load is running.
            if (_extendProperty != null)
            {
                //作用是统一界面复位到默认值的操作
                if (_isInitial)
                {
                    return;
                }
                this._extendProperty.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = this.checkBox_RFineTuning.Checked;
                SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Green copy of the red handler.
        /// </summary>
        private void checkBox_GFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                //作用是统一界面复位到默认值的操作
                if (_isInitial)
                {
                    return;
                }
                this._extendProperty.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = this.checkBox_GFineTuning.Checked;
                SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Blue copy of the red handler.
        /// </summary>
        private void checkBox_BFineTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                //作用是统一界面复位到默认值的操作
                if (_isInitial)
                {
                    return;
                }
                this._extendProperty.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = this.checkBox_BFineTuning.Checked;
                SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);
            }
        }        

        /// <summary>
        /// One of only three numeric controls wired to ValueChanged. It writes red's compensation
        /// immediately; the other numerics are read only on save or on a mode switch.
        /// </summary>
        private void numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                //作用是统一界面复位到默认值的操作
                if (_isInitial)
                {
                    return;
                }
                this._extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            }
        }

        /// <summary>
        /// Green copy of the red handler.
        /// </summary>
        private void numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                //作用是统一界面复位到默认值的操作
                if (_isInitial)
                {
                    return;
                }
                this._extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            }
        }

        /// <summary>
        /// Blue copy of the red handler.
        /// </summary>
        private void numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                //作用是统一界面复位到默认值的操作
                if (_isInitial)
                {
                    return;
                }
                this._extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            }
        }

        #endregion
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Disposed in Dispose when it is not null. InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ordinary-mode panel holds every per-colour control. It always stays visible, and the
        /// expert panel covers it when shown.
        /// </summary>
        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private ComboBoxWithTooltip comboBox_GSlowlyOpen;
        private ComboBoxWithTooltip comboBox_BSlowlyOpen;
        private ComboBoxWithTooltip comboBox_RSlowlyOpen;
        private ComboBoxWithTooltip comboBox_GKneeVoltage;
        private ComboBoxWithTooltip comboBox_BKneeVoltage;
        private ComboBoxWithTooltip comboBox_RKneeVoltage;
        private System.Windows.Forms.Label label_KneeVoltage;
        private System.Windows.Forms.Label label_SlowlyOpen;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationSecond;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancedMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_BFineTuning;
        private System.Windows.Forms.CheckBox checkBox_GFineTuning;
        private System.Windows.Forms.CheckBox checkBox_RFineTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private ComboBoxWithTooltip comboBox_BlackScreenEnergySaving;
        /// <summary>
        /// Raw register grid inside the expert panel. Its columns and rows are built in code by
        /// InitRegistorList, not by the designer.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private ComboBoxWithTooltip comboBox_DisplayMode;
        private System.Windows.Forms.Label label_DisplayMode;
        /// <summary>
        /// Gain editor inside the ordinary panel. Its step table is set at Load.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        /// <summary>
        /// Holds only the register grid. Load moves it over the ordinary panel.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container on explicit disposal, then lets the base class
            // release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out both panels side by side (expert at x = 641, total width 1272); Load later
        /// stacks them. Designer values here are only placeholders until UpdateOrdinaryUI runs.
        /// Handlers are wired only for the three fine-tune boxes, the three first-line compensation
        /// numerics, the enable box's Click, the grid's CellEndEdit, the four buttons and Load.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.comboBox_DisplayMode = new ComboBoxWithTooltip();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.label_LowAshColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BlackScreenEnergySaving = new ComboBoxWithTooltip();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BFineTuning = new System.Windows.Forms.CheckBox();
            this.checkBox_GFineTuning = new System.Windows.Forms.CheckBox();
            this.checkBox_RFineTuning = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.comboBox_GSlowlyOpen = new ComboBoxWithTooltip();
            this.comboBox_BSlowlyOpen = new ComboBoxWithTooltip();
            this.comboBox_RSlowlyOpen = new ComboBoxWithTooltip();
            this.comboBox_GKneeVoltage = new ComboBoxWithTooltip();
            this.comboBox_BKneeVoltage = new ComboBoxWithTooltip();
            this.comboBox_RKneeVoltage = new ComboBoxWithTooltip();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.checkBox_CouplingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.crystalButton_Send = new CrystalButton();
            this.crystalButton_Advance = new CrystalButton();
            this.crystalButton_DefalutValue = new CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 539);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Oridinary.Controls.Add(this.comboBox_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.label_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.checkBox_CouplingEnhancedMode);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.checkBox_BFineTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_GFineTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_RFineTuning);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Oridinary.Controls.Add(this.comboBox_GSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_BSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_RSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 8);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 538);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(13, 300);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // comboBox_DisplayMode
            // 
            this.comboBox_DisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayMode.FormattingEnabled = true;
            this.comboBox_DisplayMode.Location = new System.Drawing.Point(480, 453);
            this.comboBox_DisplayMode.Name = "comboBox_DisplayMode";
            this.comboBox_DisplayMode.Size = new System.Drawing.Size(81, 20);
            this.comboBox_DisplayMode.TabIndex = 278;
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.Location = new System.Drawing.Point(379, 454);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(90, 19);
            this.label_DisplayMode.TabIndex = 277;
            this.label_DisplayMode.Text = "显示模式";
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(11, 164);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(121, 19);
            this.label_LowAshColorCompensation.TabIndex = 280;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(480, 128);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // comboBox_BlackScreenEnergySaving
            // 
            this.comboBox_BlackScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySaving.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySaving.Location = new System.Drawing.Point(131, 451);
            this.comboBox_BlackScreenEnergySaving.Name = "comboBox_BlackScreenEnergySaving";
            this.comboBox_BlackScreenEnergySaving.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySaving.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(9, 133);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(126, 19);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(479, 189);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(19, 455);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(153, 129);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(480, 159);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(322, 129);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(153, 160);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(321, 190);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(321, 159);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // checkBox_BFineTuning
            // 
            this.checkBox_BFineTuning.AutoEllipsis = true;
            this.checkBox_BFineTuning.Location = new System.Drawing.Point(563, 103);
            this.checkBox_BFineTuning.Name = "checkBox_BFineTuning";
            this.checkBox_BFineTuning.Size = new System.Drawing.Size(59, 18);
            this.checkBox_BFineTuning.TabIndex = 272;
            this.checkBox_BFineTuning.Text = "微调";
            this.checkBox_BFineTuning.UseVisualStyleBackColor = true;
            this.checkBox_BFineTuning.CheckedChanged += new System.EventHandler(this.checkBox_BFineTuning_CheckedChanged);
            // 
            // checkBox_GFineTuning
            // 
            this.checkBox_GFineTuning.AutoEllipsis = true;
            this.checkBox_GFineTuning.Location = new System.Drawing.Point(405, 101);
            this.checkBox_GFineTuning.Name = "checkBox_GFineTuning";
            this.checkBox_GFineTuning.Size = new System.Drawing.Size(67, 18);
            this.checkBox_GFineTuning.TabIndex = 271;
            this.checkBox_GFineTuning.Text = "微调";
            this.checkBox_GFineTuning.UseVisualStyleBackColor = true;
            this.checkBox_GFineTuning.CheckedChanged += new System.EventHandler(this.checkBox_GFineTuning_CheckedChanged);
            // 
            // checkBox_RFineTuning
            // 
            this.checkBox_RFineTuning.AutoEllipsis = true;
            this.checkBox_RFineTuning.Location = new System.Drawing.Point(233, 103);
            this.checkBox_RFineTuning.Name = "checkBox_RFineTuning";
            this.checkBox_RFineTuning.Size = new System.Drawing.Size(67, 18);
            this.checkBox_RFineTuning.TabIndex = 270;
            this.checkBox_RFineTuning.Text = "微调";
            this.checkBox_RFineTuning.UseVisualStyleBackColor = true;
            this.checkBox_RFineTuning.CheckedChanged += new System.EventHandler(this.checkBox_RFineTuning_CheckedChanged);
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(479, 48);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(321, 48);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(123, 491);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(21, 492);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 25);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // comboBox_GSlowlyOpen
            // 
            this.comboBox_GSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSlowlyOpen.FormattingEnabled = true;
            this.comboBox_GSlowlyOpen.Location = new System.Drawing.Point(321, 247);
            this.comboBox_GSlowlyOpen.Name = "comboBox_GSlowlyOpen";
            this.comboBox_GSlowlyOpen.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GSlowlyOpen.TabIndex = 227;
            // 
            // comboBox_BSlowlyOpen
            // 
            this.comboBox_BSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSlowlyOpen.FormattingEnabled = true;
            this.comboBox_BSlowlyOpen.Location = new System.Drawing.Point(479, 247);
            this.comboBox_BSlowlyOpen.Name = "comboBox_BSlowlyOpen";
            this.comboBox_BSlowlyOpen.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BSlowlyOpen.TabIndex = 226;
            // 
            // comboBox_RSlowlyOpen
            // 
            this.comboBox_RSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSlowlyOpen.FormattingEnabled = true;
            this.comboBox_RSlowlyOpen.Location = new System.Drawing.Point(152, 247);
            this.comboBox_RSlowlyOpen.Name = "comboBox_RSlowlyOpen";
            this.comboBox_RSlowlyOpen.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RSlowlyOpen.TabIndex = 225;
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(321, 274);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(479, 274);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(152, 274);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.Location = new System.Drawing.Point(10, 277);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(118, 19);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压：";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.Location = new System.Drawing.Point(10, 250);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(118, 17);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(234, 221);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(67, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 217;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(402, 220);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(66, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 218;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(565, 219);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(58, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(152, 220);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(321, 218);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(479, 217);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(10, 193);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(118, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(152, 191);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(10, 222);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(153, 48);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 49);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 22);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(478, 101);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(479, 21);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(322, 100);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(153, 101);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(153, 74);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 198;
            this.numericUpDown_LowAshUniformity.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(321, 21);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 20);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 29, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 2);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 12);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(331, 2);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 12);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(5, 103);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(146, 21);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "低灰第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(489, 2);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 12);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.Location = new System.Drawing.Point(8, 77);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 19);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(321, 75);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(121, 18);
            this.checkBox_CouplingEnhancedMode.TabIndex = 210;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(506, 552);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(19, 553);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(374, 552);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 539);
            this.panel_Expert.TabIndex = 201;
            // 
            // UC_ICN2065Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICN2065Extend";
            this.Size = new System.Drawing.Size(1272, 589);
            this.Load += new System.EventHandler(this.UC_ICN2065Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
