/*
 * Edits a per-colour chip extension property for one scan board and writes it to the control card.
 * The ScanBdProp setter clones the incoming chip property into _extendProperty and keeps its gclk
 * settings. Load then translates the texts, fills the current-gain control, the 47-row register
 * grid and the combo boxes, and shows either the ordinary panel or the expert grid. Switching
 * between the two views copies data from the view being left into _extendProperty before the other
 * view is refreshed from it. SaveDataParam reads the active view, reapplies scan-board fields and
 * stores a clone back into the scan board property; Send calls it and then writes the property's
 * bytes asynchronously, with the result reported in a completion callback on the UI thread.
 * _isInitial keeps the bad-point combo from sending writes while code, not the user, sets its
 * selection.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICND2168Extend : UC_ChipExtendBase, ChipGroupManager.Interfaces.IChipGroupMember
    {
        #region 自定义变量
        /// <summary>
        /// Set only by the mode button, so UpDataMode knows to capture data from the view being
        /// left. It stays false during Load, so the first UpDataMode call only displays the stored
        /// data and does not overwrite _extendProperty with the designer's default control values.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True for the whole of Load and while UpdateOrdinaryUI sets the bad-point combo. The
        /// combo's SelectedIndexChanged handler then enables the button but returns before sending
        /// any hardware writes.
        /// </summary>
        bool _isInitial = false;
        /// <summary>
        /// Working copy that both views edit. It is null until ScanBdProp is assigned a
        /// ChipICND2168RGBVExtendProperty, and Load and most methods use it directly, so such a
        /// property must be set before the control loads.
        /// </summary>
        ChipICND2168RGBVExtendProperty _extendProperty = null;
        /// <summary>
        /// Taken from the incoming property in the ScanBdProp setter and written back by
        /// ResetScanBdPropData, so edits made through the views cannot change the gclk enable flag.
        /// </summary>
        bool _gclkNumberEn;
        /// <summary>
        /// Only the red channel's gclk number is kept. ResetScanBdPropData copies it to all three
        /// colours, and UpdateOrdinaryUI reads it to cap coupling optimisation one.
        /// </summary>
        int _gclkNumber;

        /// <summary>
        /// Header texts in column order: index, red, green, blue. Translate replaces the entries in
        /// place, so it must run before InitRegistorList reads them.
        /// </summary>
        string[] _strRegistor = new[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Item order matters: GetDataFromOrdinary stores the selected index directly as the
        /// black-screen byte, and UpdateOrdinaryUI selects by that byte, so the values are 0 to 2
        /// in this order.
        /// </summary>
        string[] _strBlackScreenEnergySaving = new[] { "效果优先", "性能优先", "节能优先" };
        string[] _strDisplayMode = new[] { "帧同步模式", "去帧间隔模式" };        
        /// <summary>
        /// The item index is the RemoveBadPointsMode byte. Index 0 means off, which disables the
        /// bad-point button and clears RemoveBadPointsEnabled.
        /// </summary>
        string[] _strRemoveBadPointsMode = new[] { "去坏点模式关闭", "去坏点模式开启", "去坏点模式增强" };

        /// <summary>
        /// Placeholder instance that the ScanBdProp setter replaces; the getter copies
        /// _extendProperty into its ChipPropey on every read.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 极端模式下各个通道的设置值
        /// </summary>
        byte[] extremeModeValues = new byte[] {200, 57, 114, 185};

        /// <summary>
        /// 极端模式按钮集合
        /// </summary>
        private System.Collections.Generic.List<Nova.Control.Button.PopButton> extremeModePops;

        #endregion

        public UC_ICND2168Extend()
            : base()
        {
            // Sets the chip type on the base before the designer controls are built; the explicit
            // IChipGroupMember.ChipType reads this value back.
            ChipType = new ChipType(285);

            InitializeComponent();
        }

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Every read of ScanBdProp pushes the current _extendProperty values into the
                // stored chip property. ChipMemberIndex and SaveDataParam both read it, so reading
                // it has this side effect. The as-cast yields null when ChipPropey is of another
                // type.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2168RGBVExtendProperty);

                return _scanBoardProperty;
            }

            set
            {
                // The chip property is adopted only when it has this exact property type.
                // Otherwise _extendProperty keeps its previous value (null on the first set),
                // while _scanBoardProperty is still replaced below.
                var chipExtendPro = value.ChipPropey as ChipICND2168RGBVExtendProperty;
                if (chipExtendPro != null)
                {
                    // The property is cloned so that UI edits stay away from the caller's object
                    // until SaveDataParam copies them back.
                    _extendProperty = (ChipICND2168RGBVExtendProperty)chipExtendPro.Clone();
                    _gclkNumberEn = chipExtendPro.GclkNumberEn;
                    // Red's gclk number stands for all three colours from here on; see
                    // ResetScanBdPropData.
                    _gclkNumber = chipExtendPro.RedProperty.GclkNumber;
                }

                // Replaced even when the chip property was not usable, so later saves act on the
                // new scan board object.
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Goes through the ScanBdProp getter, so evaluating it also copies _extendProperty into
        /// the scan board property.
        /// </summary>
        public int ChipMemberIndex => ScanBdProp.StandardLedModuleProp.DriverTypePro;

        public DecodeType CurrentDecode
        {
            // Every read throws NotSupportedException; callers of the interface must not read this
            // member on this control.
            get { throw new System.NotSupportedException(); }
        }

        ChipType ChipGroupManager.Interfaces.IChipGroupMember.ChipType
        {
            // Returns the value assigned in the constructor.
            get { return base.ChipType; }
        }

        /// <summary>
        /// UC_ICND2168Extend页面加载
        /// </summary>
        private void UC_ICND2168Extend_Load(object sender, System.EventArgs e)
        {
            // Held true for all of Load, so when UpdateOrdinaryUI selects a bad-point mode no
            // writes are sent.
            _isInitial = true;
            // Runs first so the string arrays hold translated text before the grid headers and
            // combo items are built from them.
            Translate();
            // Fills the gain control from the same object the views edit.
            InitCurrentGain(_extendProperty);
            // The grid rows must exist before UpDataMode, because UpdateRegUIControl indexes rows
            // 0 to 46 without adding them.
            InitRegistorList();
            // Items must exist before UpdateOrdinaryUI sets SelectedIndex; on an empty ComboBox,
            // setting an index of 0 to 2 throws ArgumentOutOfRangeException.
            IntialComBoxControl();

            // _isClick is false here, so no view data is captured; the stored mode is only
            // displayed.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel to the right at x 641. Moving it onto the
            // ordinary panel's position makes the two panels overlap, and visibility decides which
            // one shows.
            panel_Expert.Location = panel_Oridinary.Location;
            // A width of 635 cuts off the right-hand area from the designer layout of 1277; the
            // height is kept.
            Size = new System.Drawing.Size(635, Height);
            _isInitial = false;
        }

        /// <summary>
        /// 保存扩展控件中的数据
        /// </summary>
        public override void SaveDataParam()
        {
            // IsAdvancedMode is kept in step with the visible panel by UpDataMode and the
            // default-value button, so data is read from the view the user currently sees.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            // Runs after the view data is read, so ScanType, RefNumPerVs, the gclk frequencies and
            // the gclk number come from the scan board property and never from the views.
            ResetScanBdPropData();
            // Must follow ResetScanBdPropData, because the refresh-rate entry refers to
            // _extendProperty with those fields already updated.
            UpdateAutoRefreshParam();
            // The stored property is replaced by a copy of the working instance, and the getter
            // then copies the instance onto that copy.
            _scanBoardProperty.ChipPropey = (ChipICND2168RGBVExtendProperty)_extendProperty.Clone();
            // Afterwards the stored chip property is a separate object, so later edits to
            // _extendProperty reach the scan board only on the next save or getter read.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND2168RGBVExtendProperty);
        }

        /// <summary>
        /// 更新自动获取刷新率的参数
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            // Nothing changes unless the auto refresh list exists and has at least one entry, the
            // working property is set, and IsConfigAutoAdjustRefreshRateParam is false.
            if (_scanBoardProperty != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0
                && _extendProperty != null && !IsConfigAutoAdjustRefreshRateParam)
            {
                // The sender's field rate is converted to the chip auto-frequency type that
                // selects which entry is updated.
                var autoFreqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                // RefreshRateParam is the live _extendProperty object and not a clone, so edits
                // made after this call are visible through that entry as well.
                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(
                    new SingleRefreshRateParam()
                    {
                        AutoAdjustFreqType = autoFreqType,
                        IsConfigCurrentField = true,
                        RefreshRateParam = _extendProperty,                        
                    });
            }
        }

        /// <summary>
        /// 初始化电流增益显示
        /// </summary>
        private void InitCurrentGain(ChipICND2168RGBVExtendProperty extendProperty)
        {
            // Load passes _extendProperty, so this check and the field reads below refer to the
            // same object.
            if (extendProperty == null)
            {
                return;
            }

            //初始化电流增益UI
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // Loads the red, green and blue gains from the property; GetDataFromOrdinary later
            // reads them back with GetCurrentGain.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain,
                _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void IntialComBoxControl()
        {
            // Each list is cleared first, so calling this again does not duplicate items. The
            // three black-screen combos get the same three translated texts in the same order.
            comboBox_RBlackScreenEnergyConservation.Items.Clear();
            comboBox_RBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_RBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_RBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[2]);
            comboBox_GBlackScreenEnergyConservation.Items.Clear();
            comboBox_GBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_GBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_GBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[2]);
            comboBox_BBlackScreenEnergyConservation.Items.Clear();
            comboBox_BBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BBlackScreenEnergyConservation.Items.Add(_strBlackScreenEnergySaving[2]);

            // Three items, so the stored RemoveBadPointsMode must be 0, 1 or 2 when
            // UpdateOrdinaryUI selects it.
            comboBox_RemoveBadPointsMode.Items.Clear();
            comboBox_RemoveBadPointsMode.Items.Add(_strRemoveBadPointsMode[0]);
            comboBox_RemoveBadPointsMode.Items.Add(_strRemoveBadPointsMode[1]);
            comboBox_RemoveBadPointsMode.Items.Add(_strRemoveBadPointsMode[2]);
        }

        /// <summary>
        /// 翻译页面语言
        /// </summary>
        private void Translate()
        {
            //翻译页面语言
            if (LanguageTable != null)
            {
                // Each entry is looked up by key, with the current text as fallback, and
                // overwritten in place. Without a LanguageTable the built-in Chinese texts remain.
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                // Black-screen texts; index positions are kept, so the stored byte values keep
                // their meaning in any language.
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                // Display-mode texts are translated the same way as the other arrays.
                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);

                // Bad-point texts in the same 0 to 2 order used for RemoveBadPointsMode.
                _strRemoveBadPointsMode[0] = GetLangControlText(LanguageTable, "RemoveBadPointsModeClose", _strRemoveBadPointsMode[0]);
                _strRemoveBadPointsMode[1] = GetLangControlText(LanguageTable, "RemoveBadPointsModeOpen", _strRemoveBadPointsMode[1]);
                _strRemoveBadPointsMode[2] = GetLangControlText(LanguageTable, "RemoveBadPointsModeEnhance", _strRemoveBadPointsMode[2]);
            }
        }

        /// <summary>
        /// 初始化寄存器数据表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width outside the row header evenly across the four columns, minus 5
            // pixels each. Example with the designer width of 629 and a 41-pixel row header: (629
            // - 41) / 4 - 5 = 147 - 5 = 142, using integer division.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            //初始化控件
            dataGridView_RegistorList.Columns.Clear();
            // Each column is declared read-only and unsortable; the loop below then sets ReadOnly
            // per cell, false for the three colour cells. Sorting is off because row i must stay
            // at register index i.
            var column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);
            column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);
            column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);
            column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            // Rows are rebuilt for a fixed count of 47, the same count UpdateRegUIControl uses, so
            // each colour's RegValue array must hold at least 47 entries.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            for (int i = 0; i < 47; i++)
            {
                System.Windows.Forms.DataGridViewRow row = new System.Windows.Forms.DataGridViewRow();
                row.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(row);
                // The first column is 1-based for display, while row i holds RegValue[i]; for
                // example, row 0 shows "1".
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                // X4 gives four upper-case hex digits with leading zeros; for example, 26 becomes
                // "001A". GetDataFromAdvaced parses this text back with base 16.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value =
                    _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value =
                    _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value =
                    _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // Only the index cell is locked; the red, green and blue cells are edited in place
                // and checked by CellEndEdit.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 刷新高级模式下面板寄存器显示
        /// </summary>
        private void UpdateRegUIControl()
        {
            //更新高级模式下的界面
            for (int i = 0; i < 47; i++)
            {
                //刷新寄存器表
                dataGridView_RegistorList.Rows[i].Cells[1].Value =
                    _extendProperty.RedProperty.RegValue[i].ToString("X4");
                // Only the colour cells are rewritten, using the rows built by InitRegistorList,
                // which must therefore have run first.
                dataGridView_RegistorList.Rows[i].Cells[2].Value =
                    _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value =
                    _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 从高级模式下读寄存器得到芯片扩展属性
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // The loop runs over all grid rows (47 after InitRegistorList), writing row i into
            // RegValue[i] for each colour.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                System.Windows.Forms.DataGridViewRow tempRow = dataGridView_RegistorList.Rows[i];

                // Parses each cell as hex; for example, "00FF" gives 255. Text that is not hex
                // throws FormatException, and values above FFFF throw OverflowException.
                // CellEndEdit resets such cells to "0000" when an edit ends.
                _extendProperty.RedProperty.RegValue[i] =
                    Convert.ToUInt16(tempRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] =
                    Convert.ToUInt16(tempRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] =
                    Convert.ToUInt16(tempRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 刷新普通界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Each numeric control is filled from the matching field of the red, green or blue
            // property; the order of the groups follows the panel layout from top to bottom.
            SetNumericUpDownControlValue(numericUpDown_RBlankingGrade,
                _extendProperty.RedProperty.BlankingGrade);
            SetNumericUpDownControlValue(numericUpDown_GBlankingGrade,
                _extendProperty.GreenProperty.BlankingGrade);
            SetNumericUpDownControlValue(numericUpDown_BBlankingGrade,
                _extendProperty.BlueProperty.BlankingGrade);
            SetNumericUpDownControlValue(numericUpDown_RBlankingTime,
                _extendProperty.RedProperty.BlankingTime);
            SetNumericUpDownControlValue(numericUpDown_GBlankingTime,
                _extendProperty.GreenProperty.BlankingTime);
            SetNumericUpDownControlValue(numericUpDown_BBlankingTime,
                _extendProperty.BlueProperty.BlankingTime);

            // A single value shared by all three colours, as its label says.
            SetNumericUpDownControlValue(numericUpDown_LowGrayUniformity,
                _extendProperty.LowGrayUniformity);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayOptimization,
                _extendProperty.RedProperty.LowGrayOptimization);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayOptimization,
                _extendProperty.GreenProperty.LowGrayOptimization);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayOptimization,
                _extendProperty.BlueProperty.LowGrayOptimization);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensation,
                _extendProperty.RedProperty.TheFirstDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensation,
                _extendProperty.GreenProperty.TheFirstDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensation,
                _extendProperty.BlueProperty.TheFirstDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensationAdjust,
                _extendProperty.RedProperty.TheFirstLineDarkCompensationAdjust);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensationAdjust,
                _extendProperty.GreenProperty.TheFirstLineDarkCompensationAdjust);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensationAdjust,
                _extendProperty.BlueProperty.TheFirstLineDarkCompensationAdjust);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensationTime,
                _extendProperty.RedProperty.TheFirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensationTime,
                _extendProperty.GreenProperty.TheFirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensationTime,
                _extendProperty.BlueProperty.TheFirstLineDarkCompensationTime);

            // Each enable check box is set next to the numeric value it governs; the values are
            // loaded whether or not the box is checked.
            checkBox_RTheFirstLineDarkEnhanceOne.Checked =
                _extendProperty.RedProperty.TheFirstLineDarkEnhanceOneEnabled;
            checkBox_GTheFirstLineDarkEnhanceOne.Checked =
                _extendProperty.GreenProperty.TheFirstLineDarkEnhanceOneEnabled;
            checkBox_BTheFirstLineDarkEnhanceOne.Checked =
                _extendProperty.BlueProperty.TheFirstLineDarkEnhanceOneEnabled;
            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkEnhanceOne,
                _extendProperty.RedProperty.TheFirstLineDarkEnhanceOne);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkEnhanceOne,
                _extendProperty.GreenProperty.TheFirstLineDarkEnhanceOne);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkEnhanceOne,
                _extendProperty.BlueProperty.TheFirstLineDarkEnhanceOne);

            checkBox_RTheFirstLineDarkEnhanceTwo.Checked =
                _extendProperty.RedProperty.TheFirstLineDarkEnhanceEnabledTwo;
            checkBox_GTheFirstLineDarkEnhanceTwo.Checked =
                _extendProperty.GreenProperty.TheFirstLineDarkEnhanceEnabledTwo;
            checkBox_BTheFirstLineDarkEnhanceTwo.Checked =
                _extendProperty.BlueProperty.TheFirstLineDarkEnhanceEnabledTwo;
            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkEnhanceTwo,
                _extendProperty.RedProperty.TheFirstLineDarkEnhanceTwo);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkEnhanceTwo,
                _extendProperty.GreenProperty.TheFirstLineDarkEnhanceTwo);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkEnhanceTwo,
                _extendProperty.BlueProperty.TheFirstLineDarkEnhanceTwo);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust,
                _extendProperty.RedProperty.TheFirstLineDarkEnhanceTwoAdjust);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust,
                _extendProperty.GreenProperty.TheFirstLineDarkEnhanceTwoAdjust);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust,
                _extendProperty.BlueProperty.TheFirstLineDarkEnhanceTwoAdjust);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayColorCompensation,
                _extendProperty.RedProperty.LowGrayColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayColorCompensation,
                _extendProperty.GreenProperty.LowGrayColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayColorCompensation,
                _extendProperty.BlueProperty.LowGrayColorCompensation);

            // The maximum of coupling optimisation one is taken from the red gclk number, capped at
            // 255, for all three colours. It must be set before the value, or a stored value above the old
            // maximum would be clamped.
            int gclkNumber = Math.Min(_extendProperty.RedProperty.GclkNumber, byte.MaxValue);
            // Example: a gclk number of 300 gives a maximum of 255, while 64 gives 64. The
            // designer's maximum of 255 is replaced here each time the ordinary view is refreshed.
            numericUpDown_RCouplingOptimizationOne.Maximum = gclkNumber;
            numericUpDown_GCouplingOptimizationOne.Maximum = gclkNumber;
            numericUpDown_BCouplingOptimizationOne.Maximum = gclkNumber;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne,
                _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne,
                _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne,
                _extendProperty.BlueProperty.CouplingOptimizationOne);

            checkBox_RCouplingOptimizationTwo.Checked = _extendProperty.RedProperty.CouplingOptimizationTwoEnabled;
            checkBox_GCouplingOptimizationTwo.Checked =
                _extendProperty.GreenProperty.CouplingOptimizationTwoEnabled;
            checkBox_BCouplingOptimizationTwo.Checked =
                _extendProperty.BlueProperty.CouplingOptimizationTwoEnabled;
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwo,
                _extendProperty.RedProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwo,
                _extendProperty.GreenProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwo,
                _extendProperty.BlueProperty.CouplingOptimizationTwo);

            checkBox_RCouplingOptimizationTwoAdjust.Checked =
                _extendProperty.RedProperty.CouplingOptimizationTowAdjustEnabled;
            checkBox_GCouplingOptimizationTwoAdjust.Checked =
                _extendProperty.GreenProperty.CouplingOptimizationTowAdjustEnabled;
            checkBox_BCouplingOptimizationTwoAdjust.Checked =
                _extendProperty.BlueProperty.CouplingOptimizationTowAdjustEnabled;
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwoAdjust,
                _extendProperty.RedProperty.CouplingOptimizationTwoAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwoAdjust,
                _extendProperty.GreenProperty.CouplingOptimizationTwoAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwoAdjust,
                _extendProperty.BlueProperty.CouplingOptimizationTwoAdjust);

            SetNumericUpDownControlValue(numericUpDown_RSlowSpeedOpen, _extendProperty.RedProperty.SlowSpeedOpen);
            SetNumericUpDownControlValue(numericUpDown_GSlowSpeedOpen,
                _extendProperty.GreenProperty.SlowSpeedOpen);
            SetNumericUpDownControlValue(numericUpDown_BSlowSpeedOpen,
                _extendProperty.BlueProperty.SlowSpeedOpen);

            SetNumericUpDownControlValue(numericUpDown_RInflectionPointVoltage,
                _extendProperty.RedProperty.InflectionPointVoltage);
            SetNumericUpDownControlValue(numericUpDown_GInflectionPointVoltage,
                _extendProperty.GreenProperty.InflectionPointVoltage);
            SetNumericUpDownControlValue(numericUpDown_BInflectionPointVoltage,
                _extendProperty.BlueProperty.InflectionPointVoltage);

            checkBox_RCouplingEnhance.Checked = _extendProperty.RedProperty.CouplingEnhance;
            checkBox_GCouplingEnhance.Checked = _extendProperty.GreenProperty.CouplingEnhance;
            checkBox_BCouplingEnhance.Checked = _extendProperty.BlueProperty.CouplingEnhance;

            checkBox_GradientOptimization.Checked = _extendProperty.GridentOptimization;

            // The stored byte is used as the item index; a value above 2 throws
            // ArgumentOutOfRangeException because each combo has three items.
            comboBox_RBlackScreenEnergyConservation.SelectedIndex =
                _extendProperty.RedProperty.BlackScreenEnergyConservation;
            comboBox_GBlackScreenEnergyConservation.SelectedIndex =
                _extendProperty.GreenProperty.BlackScreenEnergyConservation;
            comboBox_BBlackScreenEnergyConservation.SelectedIndex =
                _extendProperty.BlueProperty.BlackScreenEnergyConservation;

            checkBox_CurrentVerifiCationMode.Checked = _extendProperty.CurrentVerifiCationMode;

            // The previous flag is saved and restored rather than cleared, so a call from Load
            // leaves _isInitial true until Load itself resets it.
            bool isInitial = _isInitial;
            _isInitial = true;
            // Selecting the mode here raises SelectedIndexChanged, which only enables or disables
            // the button while _isInitial is true.
            comboBox_RemoveBadPointsMode.SelectedIndex = Convert.ToInt32(_extendProperty.RemoveBadPointsMode);
            _isInitial = isInitial;

            // Gains are reapplied so the gain control matches the property after a default reset
            // or a mode switch.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain,
                _extendProperty.BlueGain);
        }

        /// <summary>
        /// 从普通界面获取数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Casting to byte is safe within the designer limits, all at most 255. The coupling
            // one maximum comes from the gclk number and is capped at 255 as well.
            _extendProperty.RedProperty.BlankingGrade = (byte)numericUpDown_RBlankingGrade.Value;
            _extendProperty.GreenProperty.BlankingGrade = (byte)numericUpDown_GBlankingGrade.Value;
            _extendProperty.BlueProperty.BlankingGrade = (byte)numericUpDown_BBlankingGrade.Value;
            _extendProperty.RedProperty.BlankingTime = (byte)numericUpDown_RBlankingTime.Value;
            _extendProperty.GreenProperty.BlankingTime = (byte)numericUpDown_GBlankingTime.Value;
            _extendProperty.BlueProperty.BlankingTime = (byte)numericUpDown_BBlankingTime.Value;

            // The shared uniformity value is stored once, not per colour.
            _extendProperty.LowGrayUniformity = (byte)numericUpDown_LowGrayUniformity.Value;
            _extendProperty.RedProperty.LowGrayOptimization = (byte)numericUpDown_RLowGrayOptimization.Value;
            _extendProperty.GreenProperty.LowGrayOptimization = (byte)numericUpDown_GLowGrayOptimization.Value;
            _extendProperty.BlueProperty.LowGrayOptimization = (byte)numericUpDown_BLowGrayOptimization.Value;

            _extendProperty.RedProperty.TheFirstDarkCompensation =
                (byte)numericUpDown_RTheFirstLineDarkCompensation.Value;
            _extendProperty.GreenProperty.TheFirstDarkCompensation =
                (byte)numericUpDown_GTheFirstLineDarkCompensation.Value;
            _extendProperty.BlueProperty.TheFirstDarkCompensation =
                (byte)numericUpDown_BTheFirstLineDarkCompensation.Value;

            _extendProperty.RedProperty.TheFirstLineDarkCompensationAdjust =
                (byte)numericUpDown_RTheFirstLineDarkCompensationAdjust.Value;
            _extendProperty.GreenProperty.TheFirstLineDarkCompensationAdjust =
                (byte)numericUpDown_GTheFirstLineDarkCompensationAdjust.Value;
            _extendProperty.BlueProperty.TheFirstLineDarkCompensationAdjust =
                (byte)numericUpDown_BTheFirstLineDarkCompensationAdjust.Value;

            _extendProperty.RedProperty.TheFirstLineDarkCompensationTime =
                (byte)numericUpDown_RTheFirstLineDarkCompensationTime.Value;
            _extendProperty.GreenProperty.TheFirstLineDarkCompensationTime =
                (byte)numericUpDown_GTheFirstLineDarkCompensationTime.Value;
            _extendProperty.BlueProperty.TheFirstLineDarkCompensationTime =
                (byte)numericUpDown_BTheFirstLineDarkCompensationTime.Value;

            _extendProperty.RedProperty.TheFirstLineDarkEnhanceOneEnabled =
                checkBox_RTheFirstLineDarkEnhanceOne.Checked;
            _extendProperty.GreenProperty.TheFirstLineDarkEnhanceOneEnabled =
                checkBox_GTheFirstLineDarkEnhanceOne.Checked;
            _extendProperty.BlueProperty.TheFirstLineDarkEnhanceOneEnabled =
                checkBox_BTheFirstLineDarkEnhanceOne.Checked;
            _extendProperty.RedProperty.TheFirstLineDarkEnhanceOne =
                (byte)numericUpDown_RTheFirstLineDarkEnhanceOne.Value;
            _extendProperty.GreenProperty.TheFirstLineDarkEnhanceOne =
                (byte)numericUpDown_GTheFirstLineDarkEnhanceOne.Value;
            _extendProperty.BlueProperty.TheFirstLineDarkEnhanceOne =
                (byte)numericUpDown_BTheFirstLineDarkEnhanceOne.Value;

            _extendProperty.RedProperty.TheFirstLineDarkEnhanceEnabledTwo =
                checkBox_RTheFirstLineDarkEnhanceTwo.Checked;
            _extendProperty.GreenProperty.TheFirstLineDarkEnhanceEnabledTwo =
                checkBox_GTheFirstLineDarkEnhanceTwo.Checked;
            _extendProperty.BlueProperty.TheFirstLineDarkEnhanceEnabledTwo =
                checkBox_BTheFirstLineDarkEnhanceTwo.Checked;
            _extendProperty.RedProperty.TheFirstLineDarkEnhanceTwo =
                (byte)numericUpDown_RTheFirstLineDarkEnhanceTwo.Value;
            _extendProperty.GreenProperty.TheFirstLineDarkEnhanceTwo =
                (byte)numericUpDown_GTheFirstLineDarkEnhanceTwo.Value;
            _extendProperty.BlueProperty.TheFirstLineDarkEnhanceTwo =
                (byte)numericUpDown_BTheFirstLineDarkEnhanceTwo.Value;

            _extendProperty.RedProperty.TheFirstLineDarkEnhanceTwoAdjust =
                (byte)numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.Value;
            _extendProperty.GreenProperty.TheFirstLineDarkEnhanceTwoAdjust =
                (byte)numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.Value;
            _extendProperty.BlueProperty.TheFirstLineDarkEnhanceTwoAdjust =
                (byte)numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.Value;

            _extendProperty.RedProperty.LowGrayColorCompensation =
                (byte)numericUpDown_RLowGrayColorCompensation.Value;
            _extendProperty.GreenProperty.LowGrayColorCompensation =
                (byte)numericUpDown_GLowGrayColorCompensation.Value;
            _extendProperty.BlueProperty.LowGrayColorCompensation =
                (byte)numericUpDown_BLowGrayColorCompensation.Value;

            _extendProperty.RedProperty.CouplingOptimizationOne =
                (byte)numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.GreenProperty.CouplingOptimizationOne =
                (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne =
                (byte)numericUpDown_BCouplingOptimizationOne.Value;

            _extendProperty.RedProperty.CouplingOptimizationTwoEnabled =
                checkBox_RCouplingOptimizationTwo.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationTwoEnabled =
                checkBox_GCouplingOptimizationTwo.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationTwoEnabled =
                checkBox_BCouplingOptimizationTwo.Checked;
            _extendProperty.RedProperty.CouplingOptimizationTwo =
                (byte)numericUpDown_RCouplingOptimizationTwo.Value;
            _extendProperty.GreenProperty.CouplingOptimizationTwo =
                (byte)numericUpDown_GCouplingOptimizationTwo.Value;
            _extendProperty.BlueProperty.CouplingOptimizationTwo =
                (byte)numericUpDown_BCouplingOptimizationTwo.Value;

            _extendProperty.RedProperty.CouplingOptimizationTowAdjustEnabled =
                checkBox_RCouplingOptimizationTwoAdjust.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationTowAdjustEnabled =
                checkBox_GCouplingOptimizationTwoAdjust.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationTowAdjustEnabled =
                checkBox_BCouplingOptimizationTwoAdjust.Checked;
            _extendProperty.RedProperty.CouplingOptimizationTwoAdjust =
                (byte)numericUpDown_RCouplingOptimizationTwoAdjust.Value;
            _extendProperty.GreenProperty.CouplingOptimizationTwoAdjust =
                (byte)numericUpDown_GCouplingOptimizationTwoAdjust.Value;
            _extendProperty.BlueProperty.CouplingOptimizationTwoAdjust =
                (byte)numericUpDown_BCouplingOptimizationTwoAdjust.Value;

            _extendProperty.RedProperty.SlowSpeedOpen = (byte)numericUpDown_RSlowSpeedOpen.Value;
            _extendProperty.GreenProperty.SlowSpeedOpen = (byte)numericUpDown_GSlowSpeedOpen.Value;
            _extendProperty.BlueProperty.SlowSpeedOpen = (byte)numericUpDown_BSlowSpeedOpen.Value;

            _extendProperty.RedProperty.InflectionPointVoltage = (byte)numericUpDown_RInflectionPointVoltage.Value;
            _extendProperty.GreenProperty.InflectionPointVoltage =
                (byte)numericUpDown_GInflectionPointVoltage.Value;
            _extendProperty.BlueProperty.InflectionPointVoltage =
                (byte)numericUpDown_BInflectionPointVoltage.Value;

            _extendProperty.RedProperty.CouplingEnhance = checkBox_RCouplingEnhance.Checked;
            _extendProperty.GreenProperty.CouplingEnhance = checkBox_GCouplingEnhance.Checked;
            _extendProperty.BlueProperty.CouplingEnhance = checkBox_BCouplingEnhance.Checked;

            _extendProperty.GridentOptimization = checkBox_GradientOptimization.Checked;

            // The selected index (0 to 2, in the order of _strBlackScreenEnergySaving) becomes the
            // stored byte for each colour.
            _extendProperty.RedProperty.BlackScreenEnergyConservation = (byte)comboBox_RBlackScreenEnergyConservation.SelectedIndex;
            _extendProperty.GreenProperty.BlackScreenEnergyConservation = (byte)comboBox_GBlackScreenEnergyConservation.SelectedIndex;
            _extendProperty.BlueProperty.BlackScreenEnergyConservation = (byte)comboBox_BBlackScreenEnergyConservation.SelectedIndex;

            _extendProperty.CurrentVerifiCationMode = checkBox_CurrentVerifiCationMode.Checked;

            // The enable flag is derived from the index: 0 gives false, 1 or 2 gives true. The
            // mode byte then keeps the index itself.
            _extendProperty.RemoveBadPointsEnabled = comboBox_RemoveBadPointsMode.SelectedIndex != 0;
            _extendProperty.RemoveBadPointsMode = (byte)comboBox_RemoveBadPointsMode.SelectedIndex;

            //电流控件数据
            int redGain, greenGain, blueGain;
            // The gains are read back from the gain control, since they are edited there and not
            // through this panel.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// 高级模式切换按钮
        /// </summary>
        private void crystalButton_Advance_Click(object sender, System.EventArgs e)
        {
            // Marks the switch as user-driven, so UpDataMode saves the data of the view being left
            // before it shows the other view.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 更新控件模式
        /// </summary>
        private void UpDataMode(bool enable)
        {
            // Holds the localized button text, falling back to the Chinese default when the
            // language key is missing.
            string str = "";

            if (enable)
            {
                panel_Expert.Visible = true;

                // Setting Visible above can raise Panel_Expert_VisibleChanged, which sets the
                // button text from other language keys; the text assigned here comes afterwards
                // and is the one kept for this call.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    str = "普通模式";
                crystalButton_Advance.Text = str;

                if (_isClick)
                {
                    GetDataFromOrdinary(); //从普通模式到高级模式需要将界面数据记忆
                    _isClick = false;
                }

                // The grid is refreshed from _extendProperty after the ordinary values were
                // stored, so it shows the property's current register values.
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    str = "高级模式";
                crystalButton_Advance.Text = str;

                if (_isClick)
                {
                    GetDataFromAdvaced(); //从高级模式到普通模式需要将界面数据记忆
                    _isClick = false;
                }

                // The ordinary controls are refreshed from the property, including registers just
                // parsed from the grid when the user switched views.
                UpdateOrdinaryUI();
            }

            // Set last, after the data transfer, so SaveDataParam afterwards reads from the view
            // now shown.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 刷新高级模式按钮提示
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, System.EventArgs e)
        {
            string str;
            // Picks the text for the mode the button will switch to: the ordinary-mode text while
            // the grid is visible, otherwise the advanced-mode text.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable,
                    out str))
                    str = "普通模式";
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable,
                    out str))
                    str = "高级模式";
            }
            crystalButton_Advance.Text = str;
        }

        /// <summary>
        /// 恢复默认值按钮
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, System.EventArgs e)
        {
            // Asks for confirmation first; on Cancel nothing changes.
            string messageStr = GetLangControlText(LanguageTable, "MessageBoxContent",
                "恢复默认值?");
            if (Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, messageStr, "",
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                Nova.Windows.Forms.MessageBoxIconType.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // The property is updated from the scan board before the register defaults are
                // applied.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();

                // The scan-board fields and the kept gclk values are reapplied after the defaults,
                // so the defaults cannot replace them.
                ResetScanBdPropData();

                // The mode flag follows the panel that is visible, and only that view is
                // refreshed; the other view is refreshed on the next switch.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl(); //如果在高级模式下则直接刷新界面显示
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI(); //如果在普通模式下则直接刷新界面显示
                }
            }
        }

        /// <summary>
        /// 重置扫描板属性里芯片无关数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Copies scan type, refreshes per VS and the gclk frequency settings from the scan
            // board property; RefNumPerVs is cast to ushort.
            _extendProperty.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (ushort)_scanBoardProperty.RefNumPerVs;
            _extendProperty.GclkFreqP = _scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = _scanBoardProperty.GclkFreqN;
            // The gclk number captured in the setter is written to all three colours, along with
            // the enable flag.
            _extendProperty.RedProperty.GclkNumber = _gclkNumber;
            _extendProperty.GreenProperty.GclkNumber = _gclkNumber;
            _extendProperty.BlueProperty.GclkNumber = _gclkNumber;
            _extendProperty.GclkNumberEn = _gclkNumberEn;
        }

        /// <summary>
        /// 寄存器编辑完成后更新寄存器数据
        /// </summary>
        private void DataGridView_RegistorList_CellEndEdit(object sender,
            System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // This only checks the edited text; the value reaches _extendProperty later, when
            // GetDataFromAdvaced parses the grid.
            string errorInfoString = string.Empty;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;

            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out errorInfoString))
            {
                errorInfoString = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Base-16 parse of the cell text. For example, "1FFFF" gives 131071, which is
                // above 0xFFFF and is reset, while "FFFFFFFF" parses to -1 and is caught by the
                // negative check. Text that is not hex throws and is handled in catch. Accepted
                // text such as "ff" stays in the cell as typed.
                int tempValue = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (tempValue < 0 || tempValue > 0xFFFF)
                {
                    // The cell is reset to "0000" before the message, so the grid never keeps a
                    // value outside the range.
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfoString, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Any exception, including an empty or non-hex cell, gets the same reset and
                // message as an out-of-range value.
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfoString, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 发送寄存器表数据完成后触发事件
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread; Invoke re-enters this method on the UI
            // thread and waits until it finishes.
            if (InvokeRequired)
            {
                Nova.Message.Common.CompletePackageRequestEventHandler d = new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(d, new object[] { sender, e });
            }
            else
            {
                string strResult = string.Empty;
                // Success needs all three: ack code 0, a successful port result and a packaging
                // result of ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success
                    && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    // Only tagged requests give a success message. Untagged writes and the
                    // "RemoveBadPointEn" write end here silently when they succeed.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strResult))
                        {
                            strResult = "发送成功！";
                        }

                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        return;
                    }
                    else if (e.Request.Tag == "RemoveBadPointCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strResult))
                        {
                            strResult = "去除成功！";
                        }

                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        // The bad-point button is re-enabled once the bad-point data has been
                        // written.
                        crystalButton_GetRidOfTheBadPoints.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // Any failed request shows this message whatever its tag, so each failing
                    // write from the bad-point combo shows its own message box.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strResult))
                    {
                        strResult = "发送失败！";
                    }

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// 发送寄存器数据到硬件
        /// </summary>
        private void CrystalButton_Send_Click(object sender, System.EventArgs e)
        {
            //每次发送寄存器之前重新获取配置参数
            SendRegData();
        }

        /// <summary>
        /// 从寄存器表中解析数据发送
        /// </summary>
        private void SendRegData()
        {
            // Without a property there is nothing to save or send.
            if (_extendProperty == null)
            {
                return;
            }

            // Saves first, so the bytes sent reflect the active view and the current scan board
            // fields.
            SaveDataParam();
            // A null result means nothing is sent and no message is shown.
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                uint dataAddr = 0x1B000000; //同步信号发送数据到寄存器地址
                SendRegDataToHW(dataAddr, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送针对芯片的扩展数据到硬件
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into high and low 16-bit halves; for example, 0x1B000300
            // gives 0x1B00 and 0x0300.
            ushort addr1 = (ushort)(dataAddr >> 16);
            ushort addr2 = (ushort)(dataAddr);
            //写控制卡的寄存器数据。
            var sendDataRequestWrite = new Nova.Message.Common.PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF, 1, 0xFF, 0xFFFF, addr1,
                addr2, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,
                data, data.Length, null,
                CompleteRequestSendExtendData);
            // Queued asynchronously; the outcome arrives later in CompleteRequestSendExtendData,
            // tagged with strTag.
            ServerProxy.SendRequestWriteData(sendDataRequestWrite);
        }

        #region IChipGroupMember 成员

        public void InjectChipType(ChipType chipType)
        {
            // Every call throws NotSupportedException; this control does not accept an injected
            // chip type.
            throw new System.NotSupportedException();
        }
        #endregion

        /// <summary>
        /// 发送去坏点数据
        /// </summary>
        private void SendRemoveBadPointData()
        {
            // 56 bytes are 7 entries times 4 channels (red, green, blue, VRed) times 2 bytes. Each
            // 8-byte group holds entry j for the four channels, each written low byte first. For
            // example, red entry 0 = 0x1234 gives 0x34 at index 0 and 0x12 at index 1.
            byte[] rembadata = new byte[56];

            for (int j = 0; j < 7; j++)
            {
                //为方便与中间层通讯提高效率一别将H和L合并为一个16位寄存器写入，写入时需按照H和L的顺序
                rembadata[j * 8 + 0] = (byte)_extendProperty.RedProperty.RegBadPoint[j];
                rembadata[j * 8 + 1] = (byte)(_extendProperty.RedProperty.RegBadPoint[j] >> 8);
                rembadata[j * 8 + 2] = (byte)_extendProperty.GreenProperty.RegBadPoint[j];
                rembadata[j * 8 + 3] = (byte)(_extendProperty.GreenProperty.RegBadPoint[j] >> 8);
                rembadata[j * 8 + 4] = (byte)_extendProperty.BlueProperty.RegBadPoint[j];
                rembadata[j * 8 + 5] = (byte)(_extendProperty.BlueProperty.RegBadPoint[j] >> 8);
                rembadata[j * 8 + 6] = (byte)_extendProperty.VRedProperty.RegBadPoint[j];
                rembadata[j * 8 + 7] = (byte)(_extendProperty.VRedProperty.RegBadPoint[j] >> 8);
            }

            // The whole 56-byte block is sent in one request tagged "RemoveBadPointCmd", whose
            // success message re-enables the button.
            uint dataAddr = 0x1B000300; //将坏点相关的数据发送到寄存器地址
            SendRegDataToHW(dataAddr, rembadata, "RemoveBadPointCmd");
        }

        /// <summary>
        /// 去除坏点按钮事件
        /// </summary>
        private void CrystalButton_GetRidOfTheBadPoints_Click(object sender, System.EventArgs e)
        {
            // This untagged one-byte write is queued before the bad-point block, so both go out in
            // this order.
            SendRegDataToHW(0x0100009E, new byte[] { 2 }, "");
            SendRemoveBadPointData();
        }

        /// <summary>
        /// 去坏点模式设置
        /// </summary>
        private void comboBox_RemoveBadPointsMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0, or no selection, means the mode is off, so the bad-point button is disabled
            // and nothing is sent to the hardware.
            if (comboBox_RemoveBadPointsMode.SelectedIndex <= 0)
            {
                // Whenever this branch runs, the handler returns without sending anything.
                crystalButton_GetRidOfTheBadPoints.Enabled = false;
            }
            else
            {
                // The button is enabled for mode 1 or 2 even when _isInitial stops the writes
                // below.
                crystalButton_GetRidOfTheBadPoints.Enabled = true;
                if (_isInitial)
                {
                    return;
                }

                // Index 1 and index 2 send different values to the same three addresses.
                if (comboBox_RemoveBadPointsMode.SelectedIndex == 1)
                {
                    // This handler also fires when UpdateOrdinaryUI sets SelectedIndex during load
                    // or a mode switch; _isInitial is held true then, so no writes are sent.
                    SendRegDataToHW(0x1B0000A8, new byte[] { 99 }, "");
                    SendRegDataToHW(0x1B0000AA, new byte[] { 99 }, "");
                    SendRegDataToHW(0x1B0000AC, new byte[] { 99 }, "");
                }
                else
                {
                    SendRegDataToHW(0x1B0000A8, new byte[] { 192 }, "");
                    SendRegDataToHW(0x1B0000AA, new byte[] { 192 }, "");
                    SendRegDataToHW(0x1B0000AC, new byte[] { 192 }, "");
                }

                // Six bytes sent as one block after the per-mode writes, the same for both modes.
                byte[] values = new byte[] { 0x02, 0x16, 0x02, 0x16, 0x02, 0x16 };

                // Its tag has no branch in the completion handler, so success is silent and only a
                // failure shows a message.
                SendRegDataToHW(0x020001A9, new byte[] { 0x05 }, "RemoveBadPointEn");
                SendRegDataToHW(0x1B000080, values, "");
            }
        }
    }
}
