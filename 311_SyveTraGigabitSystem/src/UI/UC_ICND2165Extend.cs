/*
 * A WinForms control that edits extended settings for chip type 274. Each setting is held once per
 * colour channel: red, green and blue. ScanBdProp's setter clones the scan board's
 * ChipICND2165RGBVExtendProperty into a working copy, _extendProperty. All editing happens on that
 * copy. Load translates the strings, builds the 48-row register grid and the combo boxes, and then
 * shows either the ordinary panel or the advanced (raw register) panel through UpDataMode.
 * SaveDataParam reads back whichever panel is active, writes in the values taken from the scan
 * board, and puts a fresh clone onto the scan board. The send and bad-point buttons write bytes
 * through ServerProxy, and CompleteRequestSendExtendData chains the follow-up writes by request
 * tag on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control.Button;
using Nova.Windows.Forms;
using System.Linq;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICND2165Extend : UC_ChipExtendBase,IChipGroupMember
    {
        #region 定义变量控件

        /// <summary>
        /// Grid column headers, indexed in the order the columns are built in InitRegistorList.
        /// Translate replaces the entries in place, so it must run before the grid is built.
        /// </summary>
        string[] _strRegistor               = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// The position of each entry is the EnergySavingMode value stored per colour.
        /// UpdateOrdinaryUI uses that stored value directly as the combo SelectedIndex, so
        /// reordering these strings changes what gets saved.
        /// </summary>
        string[] _strBlackScreenEnergySaving= { "效果优先", "性能优先", "节能优先" };
        /// <summary>
        /// The position of each entry is the DisplayMode byte written to all three colours. Index 0
        /// and index 1 are the only values the combo can produce.
        /// </summary>
        string[] _strDisplayMode            = { "帧同步模式", "去帧间隔模式" };

        /// <summary>
        /// Set only by the mode button. It tells UpDataMode to pull edits from the panel being left
        /// before filling the other one. Calls made during Load leave it false, so nothing is read
        /// back then.
        /// </summary>
        bool                                _isClick = false;
        /// <summary>
        /// True only while the Load handler is running.
        /// </summary>
        bool                                _isInitial = false;

        /// <summary>
        /// Replaced by the ScanBdProp setter. SaveDataParam and the default-value button read scan
        /// type, refresh count and Gclk frequencies from it.
        /// </summary>
        ScanBoardProperty                   _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Working copy of the chip settings. It stays null until ScanBdProp is set with a
        /// ChipICND2165RGBVExtendProperty. Load, SaveDataParam and most handlers dereference it
        /// without a check.
        /// </summary>
        ChipICND2165RGBVExtendProperty      _extendProperty;

        /// <summary>
        /// Captured from the incoming property when ScanBdProp is set. ResetScanBdPropData writes
        /// it back each time, so the working copy's GclkNumberEn is always restored to the value
        /// given at set time.
        /// </summary>
        bool                                _gclkNumberEn;
        /// <summary>
        /// The red channel's GclkNumber at set time. ResetScanBdPropData copies it to all three
        /// colours, and UpdateOrdinaryUI uses it as the upper limit for coupling optimisation 1.
        /// </summary>
        int                                 _gclkNumber;

        /// <summary>
        /// Buttons that show the selected extreme mode by border style. OnExtremeModeChanged
        /// indexes this list with the same index it uses for extremeModeValues.
        /// </summary>
        private List<PopButton> extremeModePops;

        #region 新芯片参数

        /// <summary>
        /// Per-button values for the extreme mode. Index 0 is never read, because button 0 takes
        /// the live gains from the gain control instead.
        /// </summary>
        private byte[] extremeModeValues = new byte[] { 0xC8, 0x39, 0x72, 0xB9 };
        #endregion

        #endregion

        /// <summary>
        /// The chip type is set before InitializeComponent. ChipICND1069Strategy and the
        /// ordinary-mode methods look up their strategies by this ChipType. ChipGroupStrategy
        /// instead passes the literal 274.
        /// </summary>
        public UC_ICND2165Extend()
        {
            this.ChipType = new ChipType(274);
            InitializeComponent();
        }

        #region 构造公有函数
        /// <summary>
        /// 保存LED屏参数
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Every read first copies the working copy into the scan board's ChipPropey, then
            // returns that same scan board object. Reading ChipMemberIndex therefore also pushes
            // any unsaved edits onto the scan board.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2165RGBVExtendProperty);
                return _scanBoardProperty;
            }

            // Cloning keeps UI edits off the caller's object until a save or a read of this
            // property. If ChipPropey is another type, the previous working copy and Gclk fields
            // are kept, but _scanBoardProperty is still replaced.
            set
            {
                ChipICND2165RGBVExtendProperty extendProperty = value.ChipPropey as ChipICND2165RGBVExtendProperty;
                if (extendProperty != null)
                {
                    _extendProperty = (ChipICND2165RGBVExtendProperty)extendProperty.Clone();
                    _gclkNumberEn = extendProperty.GclkNumberEn;
                    _gclkNumber = extendProperty.RedProperty.GclkNumber;
                }
                _scanBoardProperty = value;
            }
        }
        [XmlIgnore]
        public int ChipMemberIndex
        {
            // Goes through the ScanBdProp getter, so it copies the working state into the scan
            // board before reading the driver type.
            get { return ScanBdProp.StandardLedModuleProp.DriverTypePro; }
        }
        [XmlIgnore]
        public DecodeType CurrentDecode
        {
            get { return DecodeType.ICND2010; }
        }
        #endregion

        #region 加载函数
        /// <summary>
        /// The order of these steps matters. Translate must run before the grid and combo boxes are
        /// built, because they read the translated arrays. The combo boxes must have their items
        /// before UpDataMode fills the ordinary panel, because it sets SelectedIndex from stored
        /// numbers. ChipICND1069Strategy runs after UpdateCheckBox, so its Visible settings for the
        /// gradient-enhance boxes are the ones in effect when Load ends.
        /// </summary>
        private void UC_ICND2165Extend_Load(object sender, EventArgs e)
        {
            _isInitial = true;

            Translate();
            InitCurrentGain(_extendProperty);

            InitRegistorList();
            IntialComBoxControl();

            // _isClick is false here, so UpDataMode only fills the chosen panel from the working
            // copy and reads nothing back.
            UpDataMode(_extendProperty.IsAdvancedMode);
            UpdateCheckBox();
            ChipGroupStrategy();
            ChipICND1069Strategy();
            // The designer places panel_Expert to the right of panel_Oridinary, and the control is
            // 1285 wide. Moving the panel onto the ordinary one and trimming the width to 635
            // stacks the two panels in one spot. Visibility then decides which one is seen.
            this.panel_Expert.Location = this.panel_Oridinary.Location;
            this.Size = new Size(635, this.Size.Height);

            AddEventHandlers();

            _isInitial = false;
        }

        /// <summary>
        /// Looks up the strategies for chip 274 under one key. If an entry exists, its Value
        /// becomes the Maximum of all three low-ash uniformity spin boxes, replacing the designer
        /// maximum of 4. With no entry, the maximum stays at 4.
        /// </summary>
        private void ChipGroupStrategy()
        {
            var s = ChipCoreICND2165.GetChipGroupStrategy(274)
                .Order<IChipGroupMember, int>(this, EnumBehaviourType.DeletedRow)
                .Where(x => x.Key == "ICND2055S控件最大值最小值改变行为");
            if (s.Count() > 0)
            {
                var strategy = s.FirstOrDefault(x => x.Key == "ICND2055S控件最大值最小值改变行为");
                numericUpDown_LowAshUniformityR.Maximum = numericUpDown_LowAshUniformityG.Maximum = numericUpDown_LowAshUniformityB.Maximum = strategy.Value;
            }
        }

        /// <summary>
        /// The flag is true when the strategy for this chip type carries the value "ICND1069". Many
        /// controls come in pairs that share the same designer position: the step and tuning boxes
        /// at y 142, the two slow-open sets, the two low-grey colour sets, and display mode versus
        /// coupling-2 enhance at y 342. This method shows exactly one control of each pair.
        /// UpdateOrdinaryUI and GetDataFromOrdinary repeat the same test, so they fill and read
        /// only the set shown here.
        /// </summary>
        private void ChipICND1069Strategy()
        {
            bool flag = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)this.ChipType)
                .Order<IChipGroupMember, string>(this, EnumBehaviourType.DeletedRow)
                .FirstOrDefault(x => x.Key == "ICND1069扩展属性UI").Value == "ICND1069";

            this.label_TheFirstDarkCompensationStep.Visible = flag;//第一行偏暗补偿步阶
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Visible = flag;
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Visible = flag;
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Visible = flag;

            this.label_TheFirstLineSlantsDarkCompensationTuning.Visible = !flag;//第一行偏暗补偿微调
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Visible = !flag;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Visible = !flag;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Visible = !flag;

            this.numericUpDown_RSlowSpeedOpen.Visible = flag;//慢速开启
            this.numericUpDown_GSlowSpeedOpen.Visible = flag;
            this.numericUpDown_BSlowSpeedOpen.Visible = flag;

            this.numericUpDown_SlowlyOpenR.Visible = !flag;//慢速开启
            this.numericUpDown_SlowlyOpenG.Visible = !flag;
            this.numericUpDown_SlowlyOpenB.Visible = !flag;

            this.numericUpDown_RLowGrayColorCompensation.Visible = flag;//低灰偏色补偿
            this.numericUpDown_GLowGrayColorCompensation.Visible = flag;
            this.numericUpDown_BLowGrayColorCompensation.Visible = flag;

            this.numericUpDown_RLowAshColorCompensation.Visible = !flag;//低灰偏色补偿
            this.numericUpDown_GLowAshColorCompensation.Visible = !flag;
            this.numericUpDown_BLowAshColorCompensation.Visible = !flag;

            this.checkBox_EnableCouplingR.Visible = !flag;//耦合优化2拐点
            this.checkBox_EnableCouplingG.Visible = !flag;
            this.checkBox_EnableCouplingB.Visible = !flag;

            // In the ICND1069 layout, the coupling-2 enhance row takes the place of the display
            // mode row at the same position.
            this.label_CouplingOptimizationTwoEnhance.Visible = flag;
            this.checkBox_CouplingOptimizationTwoEnhance.Visible = flag;//耦合优化2增强

            this.label_DisplayMode.Visible = !flag;
            this.comboBox_DisplayMode.Visible = !flag;//显示模式

            // The ICND1069 layout uses one shared gradient-optimisation box at the red box's
            // position instead of three per-colour boxes.
            this.checkBox_GradientOptimization.Visible = flag;
            this.checkBox_GradientoptimizationR.Visible = !flag;//渐变优化拐点
            this.checkBox_GradientoptimizationG.Visible = !flag;
            this.checkBox_GradientoptimizationB.Visible = !flag;

            this.checkBox_GradientoptimizationProR.Visible = !flag;//渐变优化增强
            this.checkBox_GradientoptimizationProG.Visible = !flag;
            this.checkBox_GradientoptimizationProB.Visible = !flag;//渐变优化增强

        }

        /// <summary>
        /// Reads the active panel into the working copy. ResetScanBdPropData then overwrites scan
        /// type, refresh count and Gclk fields from the scan board. After that, the auto-refresh
        /// table gets the working copy for the current field rate.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            ResetScanBdPropData();
            UpdateAutoRefreshParam();

            // The scan board receives its own clone, so later UI edits reach it only through the
            // ScanBdProp getter or the next save. The next line copies into it again through that
            // getter.
            _scanBoardProperty.ChipPropey = (ChipICND2165RGBVExtendProperty)_extendProperty.Clone();
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND2165RGBVExtendProperty);
        }

        /// <summary>
        /// Runs only when the scan board has a non-empty auto-refresh list and the base class flag
        /// IsConfigAutoAdjustRefreshRateParam is false. The working property object itself, not a
        /// clone, is passed as the parameter for the frequency type derived from the sender's field
        /// rate.
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            if (_scanBoardProperty != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null &&
                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null &&
                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0 &&
                _extendProperty != null && !IsConfigAutoAdjustRefreshRateParam)
            {
                AutoAdjustFreqType autoFreqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(
                    new SingleRefreshRateParam()
                    {
                        AutoAdjustFreqType = autoFreqType,
                        IsConfigCurrentField = true,
                        RefreshRateParam = _extendProperty
                    }
                );
            }
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// 初始化 芯片电流 控件
        /// </summary>
        private void InitCurrentGain(ChipICND2165RGBVExtendProperty extendProperty)
        {
            // Load passes _extendProperty here, so a null means ScanBdProp was never set with the
            // expected type. The body then reads the field directly.
            if (extendProperty == null)
            {
                return;
            }
            // The gain control receives the step information before the three gain values are set.
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(
                _extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }


        /// <summary>
        /// Items are cleared first so that a reload does not duplicate them. Knee voltage items are
        /// the ints 0 to 3, so an item's SelectedIndex equals the KneeVoltage value stored for that
        /// colour. A stored value outside 0 to 3 makes the SelectedIndex assignment in
        /// UpdateOrdinaryUI throw.
        /// </summary>
        private void IntialComBoxControl()
        {
            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();

            comboBox_RKneeVoltage.Items.Add(0);
            comboBox_RKneeVoltage.Items.Add(1);
            comboBox_RKneeVoltage.Items.Add(2);
            comboBox_RKneeVoltage.Items.Add(3);

            comboBox_GKneeVoltage.Items.Add(0);
            comboBox_GKneeVoltage.Items.Add(1);
            comboBox_GKneeVoltage.Items.Add(2);
            comboBox_GKneeVoltage.Items.Add(3);

            comboBox_BKneeVoltage.Items.Add(0);
            comboBox_BKneeVoltage.Items.Add(1);
            comboBox_BKneeVoltage.Items.Add(2);
            comboBox_BKneeVoltage.Items.Add(3);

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
        /// 多语言转化
        /// </summary>
        private void Translate()
        {
            // Without a language table, the Chinese defaults in the arrays stay as they are. When
            // a key has no translation, GetLangControlText is given the current entry as its
            // fallback.
            if (LanguageTable != null)
            {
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
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left after the row header into four equal columns, each less 5
            // pixels. Integer division drops any remainder. For example, a 629-pixel grid with a
            // 41-pixel row header gives (629-41)/4-5 = 142.
            int i_colWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Columns are rebuilt from scratch, so calling this again replaces the headers with
            // the current _strRegistor text.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn col;

            col = new DataGridViewTextBoxColumn();
            col.Name = "RegistorIndex";
            col.HeaderText = _strRegistor[0];
            col.DataPropertyName = "RegistorIndex";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = i_colWidth;
            dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "RedChipRegistor";
            col.HeaderText = _strRegistor[1];
            col.DataPropertyName = "RedChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = i_colWidth;
            dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "GreenChipRegistor";
            col.HeaderText = _strRegistor[2];
            col.DataPropertyName = "GreenChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = i_colWidth;
            dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "BlueChipRegistor";
            col.HeaderText = _strRegistor[3];
            col.DataPropertyName = "BlueChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = i_colWidth;
            dataGridView_RegistorList.Columns.Add(col);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int index = 0;
            // The grid always has exactly 48 rows, so every colour's RegValue array needs at least
            // 48 entries. The first column shows a 1-based register number, while the array index
            // is 0-based.
            for (int i = 0; i < 48; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                index = dataGridView_RegistorList.Rows.Add(row);

                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();

                // Values are shown as four upper-case hex digits, for example 26 becomes "001A".
                // GetDataFromAdvaced parses this format back.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 更新寄存器列表
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Assumes InitRegistorList has already built the 48 rows. Only the three value columns
            // are rewritten, and the numbering column is left as it is.
            for (int i = 0; i < 48; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }
        /// <summary>
        /// 获取寄存器列表控件数据
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // Rows are parsed back as base-16 text. AllowUserToAddRows is false, so RowCount is
            // exactly the 48 register rows. CellEndEdit resets bad input to "0000", which keeps
            // these conversions from failing after a normal edit.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            for (int i = 0; i < this.dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = this.dataGridView_RegistorList.Rows[i];
                // For example, "00FF" gives 255. Convert.ToUInt16 with base 16 also accepts an
                // optional "0x" prefix.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }
        /// <summary>
        /// 更新普通模式控件
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // The same ICND1069 test used for visibility decides which alternative fields fill the
            // visible controls. The hidden set of the pair is not refreshed.
            if (ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)this.ChipType)
                .Order<IChipGroupMember, string>(this, EnumBehaviourType.DeletedRow)
                .FirstOrDefault(x => x.Key == "ICND1069扩展属性UI").Value == "ICND1069")
            {
                SetNumericUpDownControlValue(this.numericUpDown_RTheFirstLineDarkCompensationStep, _extendProperty.RedProperty.TheFirstLineDarkCompensationStep);
                SetNumericUpDownControlValue(this.numericUpDown_GTheFirstLineDarkCompensationStep, _extendProperty.GreenProperty.TheFirstLineDarkCompensationStep);
                SetNumericUpDownControlValue(this.numericUpDown_BTheFirstLineDarkCompensationStep, _extendProperty.BlueProperty.TheFirstLineDarkCompensationStep);

                SetNumericUpDownControlValue(this.numericUpDown_RLowGrayColorCompensation, _extendProperty.RedProperty.LowGrayColorCompensation);
                SetNumericUpDownControlValue(this.numericUpDown_GLowGrayColorCompensation, _extendProperty.GreenProperty.LowGrayColorCompensation);
                SetNumericUpDownControlValue(this.numericUpDown_BLowGrayColorCompensation, _extendProperty.BlueProperty.LowGrayColorCompensation);

                SetNumericUpDownControlValue(this.numericUpDown_RSlowSpeedOpen, _extendProperty.RedProperty.SlowSpeedOpen);
                SetNumericUpDownControlValue(this.numericUpDown_GSlowSpeedOpen, _extendProperty.GreenProperty.SlowSpeedOpen);
                SetNumericUpDownControlValue(this.numericUpDown_BSlowSpeedOpen, _extendProperty.BlueProperty.SlowSpeedOpen);

                this.checkBox_CouplingOptimizationTwoEnhance.Checked = _extendProperty.CouplingOptimizationEnhance;

                this.checkBox_GradientOptimization.Checked = _extendProperty.GradientOptimization;

                
            }
            else
            {
                SetNumericUpDownControlValue(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning);
                SetNumericUpDownControlValue(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning);
                SetNumericUpDownControlValue(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning);

                SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
                SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
                SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

                SetNumericUpDownControlValue(this.numericUpDown_SlowlyOpenR, _extendProperty.RedProperty.SlowOpen);
                SetNumericUpDownControlValue(this.numericUpDown_SlowlyOpenG, _extendProperty.GreenProperty.SlowOpen);
                SetNumericUpDownControlValue(this.numericUpDown_SlowlyOpenB, _extendProperty.BlueProperty.SlowOpen);

                this.checkBox_EnableCouplingR.Checked = _extendProperty.RedProperty.EnableCoupling;
                this.checkBox_EnableCouplingG.Checked = _extendProperty.GreenProperty.EnableCoupling;
                this.checkBox_EnableCouplingB.Checked = _extendProperty.BlueProperty.EnableCoupling;

                this.checkBox_GradientoptimizationR.Checked = _extendProperty.RedProperty.Gradientoptimization;
                this.checkBox_GradientoptimizationG.Checked = _extendProperty.GreenProperty.Gradientoptimization;
                this.checkBox_GradientoptimizationB.Checked = _extendProperty.BlueProperty.Gradientoptimization;

                this.checkBox_GradientoptimizationProR.Checked = _extendProperty.RedProperty.GradientoptimizationPro;
                this.checkBox_GradientoptimizationProG.Checked = _extendProperty.GreenProperty.GradientoptimizationPro;
                this.checkBox_GradientoptimizationProB.Checked = _extendProperty.BlueProperty.GradientoptimizationPro;
            }
            //消影等级
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            //消影时间
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);

            //低灰均匀性
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformityR, _extendProperty.RedProperty.LowAshUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformityG, _extendProperty.GreenProperty.LowAshUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformityB, _extendProperty.BlueProperty.LowAshUniformity);

            //第一行偏暗补偿
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            //第一行偏暗补偿时间
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);

            //耦合优化2
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);

            //耦合优化2拐点
            this.checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            this.checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;

            //耦合优化1
            int i_k = _extendProperty.RedProperty.GclkNumber;

            // The Gclk count acts as the upper limit for coupling optimisation 1. Maximum is set
            // before the values are written, and stored values above the limit are clamped in the
            // property itself. For example, with a Gclk count of 64, a stored 100 becomes 64 and
            // is sent on the next save even if the user never touches it.
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = this.numericUpDown_BCouplingOptimizationFirst.Maximum = i_k;
            numericUpDown_RCouplingOptimizationFirst.Maximum = i_k;
            if (_extendProperty.RedProperty.CrossCouplingToAdjust > i_k)
            {
                _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)i_k;
            }
            if (_extendProperty.GreenProperty.CrossCouplingToAdjust > i_k)
            {
                _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)i_k;
            }
            if (_extendProperty.BlueProperty.CrossCouplingToAdjust > i_k)
            {
                _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)i_k;
            }
            //低灰偏色范围
            this.numericUpDown_RLowGrayColorCompensation.Maximum = _extendProperty.LowGrayColorCompensationMaxValue;
            this.numericUpDown_GLowGrayColorCompensation.Maximum = _extendProperty.LowGrayColorCompensationMaxValue;
            this.numericUpDown_BLowGrayColorCompensation.Maximum = _extendProperty.LowGrayColorCompensationMaxValue;


            //耦合优化1
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            // Written after the clamping above, so these values never exceed the new Maximum.
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);

            //耦合增强模式
            this.checkBox_CouplingEnhancedMode.Checked = _extendProperty.RedProperty.CouplingEnhancedMode;

            //拐点电压
            this.comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            // Requires IntialComBoxControl to have filled the items. The stored byte is used
            // directly as the list position.
            this.comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            this.comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;

            //黑屏节能模式
            this.comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            // The position here matches _strBlackScreenEnergySaving, so 0, 1 and 2 are the only
            // valid stored values.
            this.comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            this.comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;

            //显示模式
            this.comboBox_DisplayMode.SelectedIndex = _extendProperty.RedProperty.DisplayMode;

            //第一行
            this.checkBox_TheFirstLineR.Checked = _extendProperty.RedProperty.TheFirstLine;
            this.checkBox_TheFirstLineG.Checked = _extendProperty.GreenProperty.TheFirstLine;
            this.checkBox_TheFirstLineB.Checked = _extendProperty.BlueProperty.TheFirstLine;

            //低灰偏色
            this.checkBox_LowAshColorR.Checked = _extendProperty.RedProperty.LowAshColor;
            this.checkBox_LowAshColorG.Checked = _extendProperty.GreenProperty.LowAshColor;
            this.checkBox_LowAshColorB.Checked = _extendProperty.BlueProperty.LowAshColor;

            // Shown from the red channel only. GetDataFromOrdinary writes this single box to all
            // three colours, as it does for coupling-enhanced mode, display mode and bad-point
            // removal.
            this.checkBox_TestGainEn.Checked = _extendProperty.RedProperty.TestGainEn;

            //去除坏点
            this.checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            // The bad-point button is enabled exactly when the enable box is checked.
            // CheckBox_EnableToRemoveBadPoints_Click keeps this link after load.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;

            // Gains are pushed again here, so switching back from advanced mode or restoring
            // defaults refreshes the gain control too.
            this.uC_ChipCurrentGain1.SetCurrentGain(
                _extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        /// <summary>
        /// 从普通模式获取数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // The inverse of UpdateOrdinaryUI, using the same ICND1069 test. Decimal spin values
            // are cast to byte, and every designer Maximum is at most 255, so the casts stay in
            // range.
            if (ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)this.ChipType)
                .Order<IChipGroupMember, string>(this, EnumBehaviourType.DeletedRow)
                .FirstOrDefault(x => x.Key == "ICND1069扩展属性UI").Value == "ICND1069")
            {
                _extendProperty.RedProperty.TheFirstLineDarkCompensationStep = (byte)numericUpDown_RTheFirstLineDarkCompensationStep.Value;//第一行偏暗补偿步阶
                _extendProperty.GreenProperty.TheFirstLineDarkCompensationStep = (byte)numericUpDown_GTheFirstLineDarkCompensationStep.Value;
                _extendProperty.BlueProperty.TheFirstLineDarkCompensationStep = (byte)numericUpDown_BTheFirstLineDarkCompensationStep.Value;

                _extendProperty.RedProperty.LowGrayColorCompensation = (byte)numericUpDown_RLowGrayColorCompensation.Value;//低灰偏色补偿
                _extendProperty.GreenProperty.LowGrayColorCompensation = (byte)numericUpDown_GLowGrayColorCompensation.Value;
                _extendProperty.BlueProperty.LowGrayColorCompensation = (byte)numericUpDown_BLowGrayColorCompensation.Value;

                _extendProperty.RedProperty.SlowSpeedOpen = (byte)numericUpDown_RSlowSpeedOpen.Value;//慢速开启
                _extendProperty.GreenProperty.SlowSpeedOpen = (byte)numericUpDown_GSlowSpeedOpen.Value;
                _extendProperty.BlueProperty.SlowSpeedOpen = (byte)numericUpDown_BSlowSpeedOpen.Value;

                // In the ICND1069 layout, coupling-2 enhance and gradient optimisation are single
                // flags on the whole property, not per-colour fields.
                _extendProperty.CouplingOptimizationEnhance = checkBox_CouplingOptimizationTwoEnhance.Checked;//耦合优化2增强

                _extendProperty.GradientOptimization = checkBox_GradientOptimization.Checked;
            }
            else
            {

                _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Value;//第一行偏暗补偿微调
                _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Value;
                _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Value;

                _extendProperty.RedProperty.LowAshColorCompensation = (byte)numericUpDown_RLowAshColorCompensation.Value;//低灰偏色补偿
                _extendProperty.GreenProperty.LowAshColorCompensation = (byte)numericUpDown_GLowAshColorCompensation.Value;
                _extendProperty.BlueProperty.LowAshColorCompensation = (byte)numericUpDown_BLowAshColorCompensation.Value;

                _extendProperty.RedProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenR.Value;//慢速开启
                _extendProperty.GreenProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenG.Value;
                _extendProperty.BlueProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenB.Value;

                _extendProperty.RedProperty.EnableCoupling = checkBox_EnableCouplingR.Checked; //耦合优化2拐点
                _extendProperty.GreenProperty.EnableCoupling = checkBox_EnableCouplingG.Checked;
                _extendProperty.BlueProperty.EnableCoupling = checkBox_EnableCouplingB.Checked;

                _extendProperty.RedProperty.Gradientoptimization = checkBox_GradientoptimizationR.Checked; //渐变优化拐点
                _extendProperty.GreenProperty.Gradientoptimization = checkBox_GradientoptimizationG.Checked;
                _extendProperty.BlueProperty.Gradientoptimization = checkBox_GradientoptimizationB.Checked;

                _extendProperty.RedProperty.GradientoptimizationPro = checkBox_GradientoptimizationProR.Checked; // 渐变优化增强
                _extendProperty.GreenProperty.GradientoptimizationPro = checkBox_GradientoptimizationProG.Checked;
                _extendProperty.BlueProperty.GradientoptimizationPro = checkBox_GradientoptimizationProB.Checked;

            }
            //消影等级
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;

            //消影时间
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;

            //低灰均匀性
            _extendProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;
            _extendProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityG.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityB.Value;

            //第一行偏暗补偿
            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

            _extendProperty.RedProperty.TheFirstLine = checkBox_TheFirstLineR.Checked;
            _extendProperty.GreenProperty.TheFirstLine = checkBox_TheFirstLineG.Checked;
            _extendProperty.BlueProperty.TheFirstLine = checkBox_TheFirstLineB.Checked;

            _extendProperty.RedProperty.LowAshColor = checkBox_LowAshColorR.Checked;
            _extendProperty.GreenProperty.LowAshColor = checkBox_LowAshColorG.Checked;
            _extendProperty.BlueProperty.LowAshColor = checkBox_LowAshColorB.Checked;

            //第一行偏暗补偿时间
            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;

            //耦合优化2
            _extendProperty.RedProperty.CouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationSecond.Value;

            //耦合优化2拐点
            _extendProperty.RedProperty.EnableCouplingToAdjust = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = checkBox_BEnableCouplingToAdjust.Checked;

            //耦合优化1
            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationFirst.Value;

            //耦合增强模式
            _extendProperty.RedProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            // One shared checkbox sets coupling-enhanced mode for all three colours.
            _extendProperty.GreenProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.BlueProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;

            //拐点电压
            _extendProperty.RedProperty.KneeVoltage = (byte)this.comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)this.comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)this.comboBox_BKneeVoltage.SelectedIndex;

            //黑屏节能模式
            _extendProperty.RedProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingB.SelectedIndex;

            //显示模式
            _extendProperty.RedProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex;
            // The display mode combo also applies to every colour. Its index, 0 or 1, is stored as
            // a byte.
            _extendProperty.GreenProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex;
            _extendProperty.BlueProperty.DisplayMode = (byte)this.comboBox_DisplayMode.SelectedIndex;

            // One test-gain checkbox drives all three colours.
            _extendProperty.RedProperty.TestGainEn = checkBox_TestGainEn.Checked;
            _extendProperty.GreenProperty.TestGainEn = checkBox_TestGainEn.Checked;
            _extendProperty.BlueProperty.TestGainEn = checkBox_TestGainEn.Checked;

            //去除坏点
            _extendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            // Mirrors the immediate write done in CheckBox_EnableToRemoveBadPoints_Click, so a
            // save also carries the current box state.
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;

            //电流
            int redCurrent, greenCurrent, blueCurrent;
            // The gain control's current values overwrite the working copy's gains as ints.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redCurrent, out greenCurrent, out blueCurrent);
            _extendProperty.RedGain = redCurrent;
            _extendProperty.GreenGain = greenCurrent;
            _extendProperty.BlueGain = blueCurrent;

        }
        #endregion

        #region 事件响应
        /// <summary>
        /// SeniorMode 按钮
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Flips the mode stored in the working copy. _isClick makes UpDataMode save the panel
            // being left before it fills the other one.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// 切换模式
        /// </summary>
        /// <param name="enable">使能</param>
        private void UpDataMode(bool enable)
        {
            // When switching to advanced mode, a click first copies the ordinary controls into the
            // property and then refreshes the grid from it. Switching back does the reverse.
            // IsAdvancedMode is set last, so SaveDataParam afterwards reads from the panel now
            // shown.
            string str = "";
            if (enable) //高级模式
            {
                this.panel_Expert.Visible = true;

                // Panel_Expert_VisibleChanged also sets this button text, using different language
                // keys. When it fires before this line, the text set here is the one left showing.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                this.crystalButton_Advance.Text = str;

                // The flag is cleared after use, so only the click that set it triggers a
                // read-back.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateRegUIControl();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                this.crystalButton_Advance.Text = str;
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }

            // Recorded in the working copy, so it is saved with the other settings. The next Load
            // then opens the same panel.
            _extendProperty.IsAdvancedMode = enable;
        }
        /// <summary>
        /// 高级模式切换
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // Labels the button with the mode it will switch to: the ordinary-mode text while the
            // expert panel is shown, the advanced-mode text otherwise.
            string str = "";
            if (this.panel_Expert.Visible)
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
            this.crystalButton_Advance.Text = str;

        }
        /// <summary>
        /// 回复默认值
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Only an OK answer continues. Cancel leaves the working copy and the UI untouched.
            string str = GetLangControlText(LanguageTable,"MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm,str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }
            // The working copy is first refreshed from the scan board and then reset to register
            // defaults. ResetScanBdPropData then restores the scan-board-derived fields and the
            // Gclk values captured at set time.
            _extendProperty.UpdateParamer(_scanBoardProperty);
            _extendProperty.SetChipRegisterDefaultValue();

            ResetScanBdPropData();

            // Only the view for the current panel is refreshed. The scan board itself is not
            // updated until SaveDataParam runs.
            if (this.panel_Expert.Visible)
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
        /// <summary>
        /// 根据不同情隔行扫描类型 更新相关数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Copies the timing fields the chip data depends on from the scan board. The refresh
            // count is narrowed to ushort.
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
            // Uses _gclkNumber captured in the ScanBdProp setter, not the scan board's current
            // value. The coupling-1 limit in UpdateOrdinaryUI therefore follows that captured
            // number.
            _extendProperty.RedProperty.GclkNumber = _gclkNumber;
            _extendProperty.GreenProperty.GclkNumber = _gclkNumber;
            _extendProperty.BlueProperty.GclkNumber = _gclkNumber;
            _extendProperty.GclkNumberEn = _gclkNumberEn;
        }
        /// <summary>
        /// 自动修改为0
        /// </summary>
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string str = string.Empty;
            int row = e.RowIndex, col = e.ColumnIndex;
            // The error text is looked up before parsing, so it is ready for either failure path.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out str))
            {
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the edited cell as hex. For example, "FFFFFFFF" gives -1 and "1FFFF"
                // gives 131071, and both fail the range test below. Text that is not hex, or a
                // null cell value, throws and is caught further down.
                int i_temp = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[col].Value.ToString(), 16);

                // Out-of-range input is replaced with "0000" and an error is shown, so
                // GetDataFromAdvaced always finds parsable text.
                if (i_temp < 0 || i_temp > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Same reset as above for text that cannot be parsed.
                dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }

        }
        /// <summary>
        /// 发送消除十字架指令与开启消除十字架寄存器
        /// </summary>
        private void CrystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // With no selected port or no proxy, the click does nothing and shows no message.
            if (string.IsNullOrEmpty(this.SelectedPortName) || this.ServerProxy == null)
            {
                return;
            }

            // Both register groups come from the working copy, so they reflect edits made since
            // the last save.
            byte[] DeleteCross = _extendProperty.GetMySpecialGroupBytes((int)RegisterType.DeleteCross);
            byte[] receptionCard2Tag = _extendProperty.GetMySpecialGroupBytes((int)RegisterType.ReceptionCard2Tag);
            // First a synchronous broadcast write, then an asynchronous register write tagged
            // "RemoveBadPointEn". Its completion triggers the reset write. The register write is
            // issued whatever SendSynchronizeCmd returns.
            if (this.checkBox_EnableToRemoveBadPoints.Checked && receptionCard2Tag != null)
            {
                //发送同步包
                SendSynchronizeCmd(0x1B000080, DeleteCross);
                //发送去除坏点高速标志位寄存器
                SendRegDataToHW(0x02000071, receptionCard2Tag, "RemoveBadPointEn");
            }
        }
        /// <summary>
        /// 发送cmd命令
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="data">数据</param>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Sends a write to the broadcast addresses and blocks the calling thread until the
            // completion callback signals or 5000 ms pass. The 32-bit address is split into a high
            // and a low half; for example, 0x1B000080 becomes 0x1B00 and 0x0080. It returns false
            // when the proxy refuses the request or on timeout. Otherwise it returns true only
            // when the ack code is 0 and both the communication and package results are OK.
            bool isSuccess = false;
            AutoResetEvent mark = new AutoResetEvent(false);

            Nova.Message.Common.PackageRequestWriteData writeData = new Nova.Message.Common.PackageRequestWriteData(this.SelectedPortName, 254, SystemAddress.SENDER_BROADCAST_ADDRESS, 1, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length, null, new Nova.Message.Common.CompletePackageRequestEventHandler(
                (object sender, Nova.Message.Common.CompletePackageRequestEventArgs obj) =>
                {
                    isSuccess = false;
                    // The flag is written before the event is set, so the waiting thread reads the
                    // final result after WaitOne returns.
                    if (obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.OK && obj.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    mark.Set(); //设置为信号状态
                }));
            // A refused request returns at once, without waiting for the event.
            if (!this.ServerProxy.SendRequestWriteData(writeData))
            {
                return false;
            }
            const int MAX_WAIT_MS = 5000; //最大等待时间，单位ms
            // Called from a click handler, so the UI thread can be blocked for up to this long.
            if (!mark.WaitOne(MAX_WAIT_MS))
            {
                //超时没响应
                return false;
            }
            return isSuccess;
        }
        /// <summary>
        /// 去除坏点
        /// </summary>
        private void CheckBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Updates the button state and all three colours at once, so a bad-point send right
            // after clicking uses the new flag without a save.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_EnableToRemoveBadPoints.Checked;
        }

        /// <summary>
        /// Completion handler shared by every SendRegDataToHW call. A call from another thread is
        /// re-run on the UI thread through Invoke. A successful result is routed by the request
        /// tag, and a success with any other tag does nothing. Any failure shows the same failure
        /// message whatever the tag.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.OK && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    // Tag of the full register send started by SendRegData.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        //扩展数据发送成功
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        //发送去除坏点成功
                        if (this.checkBox_EnableToRemoveBadPoints.Checked == true)
                        {
                            // Second step of bad-point removal. After a pause through
                            // CustomTransform.Delay, it writes the value 2 to the reset register.
                            // That write's own completion arrives with the tag
                            // "RemovePointResetCmd".
                            CustomTransform.Delay(200, 5);
                            SendRegDataToHW(0x0100009E, new byte[] { 2 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out str))
                            {
                                str = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        //发送去除坏点复位寄存器成功
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out str))
                        {
                            str = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Final step of the bad-point chain: the button is re-enabled after the
                        // reset write succeeds.
                        this.crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

            }
            else
            {
                // Invoke waits for the UI thread to finish this handler before the calling thread
                // continues.
                Nova.Message.Common.CompletePackageRequestEventHandler handler = CompleteRequestSendExtendData;
                this.Invoke(handler, new object[] { sender, e });
            }
        }
        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }
        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null) { return; }
            // Saves first so the bytes sent match the current UI, including any advanced grid
            // edits. This also updates the scan board's property.
            SaveDataParam();

            // Nothing is sent when the working copy returns no bytes.
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }

        }
        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into a high and a low 16-bit half; for example, 0x02000071
            // becomes 0x0200 and 0x0071. The request carries strTag so that
            // CompleteRequestSendExtendData can tell the writes apart. It uses literal numbers
            // where SendSynchronizeCmd uses SystemAddress constants.
            ushort k = (ushort)(dataAddr >> 16);
            ushort s = (ushort)dataAddr;
            Nova.Message.Common.PackageRequestWriteData writeData = new Nova.Message.Common.PackageRequestWriteData(
                this.SelectedPortName, 254, 255,
                1, 255, 0xFFFF,
                k, s, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            // Does not wait. The result arrives only through CompleteRequestSendExtendData.
            this.ServerProxy.SendRequestWriteData(writeData);
        }
        private void AddEventHandlers()
        {
        }

        /// <summary>
        /// Sets the static ChipCoreICND2165 extreme-mode values, which are shared by every
        /// instance. If every button is raised on entry, all three values become 200 and no button
        /// is pressed in. Otherwise only the chosen button is shown pressed. Index 0 copies the
        /// live red, green and blue gains, and any other index uses one table byte for all colours;
        /// for example, index 2 gives 0x72, which is 114.
        /// </summary>
        private void OnExtremeModeChanged(int index)
        {
            if (extremeModePops.All(x => x.ButtonBorderStyle == ButtonBorderStyleType.Sharp3DRaised) == true)
            {
                ChipCoreICND2165.ExtremeModeValueR = 200;
                ChipCoreICND2165.ExtremeModeValueG = 200;
                ChipCoreICND2165.ExtremeModeValueB = 200;
            }
            else
            {
                extremeModePops.ForEach(x =>
                {
                    x.ButtonBorderStyle = ButtonBorderStyleType.Sharp3DRaised;
                });
                // All buttons are raised first, so exactly one is shown pressed afterwards.
                extremeModePops[index].ButtonBorderStyle = ButtonBorderStyleType.Sharp3DInset;
                if (index == 0)
                {
                    int curR, curG, curB;
                    uC_ChipCurrentGain1.GetCurrentGain(out curR, out curG, out curB);
                    ChipCoreICND2165.ExtremeModeValueR = curR;
                    ChipCoreICND2165.ExtremeModeValueG = curG;
                    ChipCoreICND2165.ExtremeModeValueB = curB;
                }
                else
                {
                    ChipCoreICND2165.ExtremeModeValueR = extremeModeValues[index];
                    ChipCoreICND2165.ExtremeModeValueG = extremeModeValues[index];
                    ChipCoreICND2165.ExtremeModeValueB = extremeModeValues[index];
                }
                Console.WriteLine(string.Format("ExtremeModeValue:{0}", ChipCoreICND2165.ExtremeModeValueR));
            }
        }

        #endregion

        /// <summary>
        /// Shared by the three per-colour gradient boxes. Each change re-runs the layout of the
        /// enhance boxes.
        /// </summary>
        private void checkBox_Gradientoptimization_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox();
        }

        /// <summary>
        /// Returns early until ScanBdProp has supplied a working copy. Each enhance box is visible
        /// only while its colour's gradient box is checked, and it is placed 80 pixels to the right
        /// of that box. For example, red at x 153 puts its enhance box at 233, green at 303 gives
        /// 383, and blue at 459 gives 539.
        /// </summary>
        private void UpdateCheckBox()
        {
            if (_extendProperty == null)
            {
                return;
            }
            this.checkBox_GradientoptimizationProR.Visible = this.checkBox_GradientoptimizationR.Checked;
            this.checkBox_GradientoptimizationProG.Visible = this.checkBox_GradientoptimizationG.Checked;
            this.checkBox_GradientoptimizationProB.Visible = this.checkBox_GradientoptimizationB.Checked;

            this.checkBox_GradientoptimizationProR.Location = new Point(
                this.checkBox_GradientoptimizationR.Location.X + 80, this.checkBox_GradientoptimizationR.Location.Y);
            this.checkBox_GradientoptimizationProG.Location = new Point(
                this.checkBox_GradientoptimizationG.Location.X + 80, this.checkBox_GradientoptimizationG.Location.Y);
            this.checkBox_GradientoptimizationProB.Location = new Point(
                this.checkBox_GradientoptimizationB.Location.X + 80, this.checkBox_GradientoptimizationB.Location.Y);
        }

        public void InjectChipType(ChipType chipType)
        {
        }
    }
}
