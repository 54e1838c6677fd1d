/*
 * Edits the extended register settings of one chip type for a scan board, as a WinForms user
 * control exported for composition under its base type UC_ChipExtendBase. A caller assigns
 * ScanBdProp, which clones the chip property into _extendProperty. On Load the control translates
 * the grid headers, loads the current gain, builds a 40-row hex register grid and shows either the
 * ordinary panel of per-colour numeric and check controls or the advanced grid. Both panels read
 * and write the same _extendProperty, so a user mode toggle first pulls values from the panel
 * being left, and SaveDataParam pulls from whichever panel IsAdvancedMode names. Send saves the UI
 * and hands byte blocks to SendRegDataToHW, and CompleteRequestDealing reports each reply on the
 * UI thread; the open/short check box and the remove-bad-points button send their own writes
 * directly.
 */
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /*
     * UC_SM16609Extend 配置芯片页面 
     */
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_SM16609Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Builds the designer controls first, then sets the base class ChipType to the fixed code
        /// this control handles. _extendProperty stays null until ScanBdProp is assigned, and Load
        /// dereferences it without a check, so the setter has to run before the control is shown.
        /// </summary>
        public UC_SM16609Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(293);
        }
        /// <summary>
        /// Working copy of the chip settings that both panels edit. It is a clone made in the
        /// ScanBdProp setter, so edits only reach the caller's ScanBoardProperty when the getter
        /// copies them back.
        /// </summary>
        ChipSM16609RGBVExtendProperty _extendProperty = null;       //上下文属性
        /// <summary>
        /// Board property last assigned through ScanBdProp. The getter returns this same object
        /// after writing _extendProperty into its ChipPropey, and ResetScanPropParams reads
        /// ScanType and RefNumPerVs from it.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button's Click, so that UpdateMode copies data out of the panel
        /// being left; UpdateMode clears it again. The call from Load leaves it false, so no
        /// controls are read before they have been filled.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True while UpdateMode sets the mode button's text, so crystalButton_expert_TextChanged
        /// does not relabel the button in the middle of that change.
        /// </summary>
        bool _isInitUI = false;
        /// <summary>
        /// LineScanGamma captured from the assigned chip property; each ResetScanPropParams call
        /// writes it back into _extendProperty.
        /// </summary>
        private byte _lineScanGamma = 0;
        /// <summary>
        /// Header texts of the four grid columns. Translate overwrites them from the language table
        /// and InitRegistorList reads them, so Translate has to run first.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        #region 通用方法

        /// <summary>
        /// The getter and setter are not symmetric: the setter clones the incoming chip property,
        /// while the getter writes the working copy into the stored object.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the working clone into the stored board property's chip property before
                // returning it, so callers see the latest edits held in _extendProperty. The
                // getter does not read the UI, so SaveDataParam has to run first to capture values
                // still sitting in the controls.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipSM16609RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // When ChipPropey is some other type, _extendProperty keeps its previous value
                // (null on a fresh control) and only _scanBoardProperty is replaced.
                if (value.ChipPropey is ChipSM16609RGBVExtendProperty)
                {
                    ChipSM16609RGBVExtendProperty tempProperty = value.ChipPropey as ChipSM16609RGBVExtendProperty;
                    // Cloning keeps the caller's object apart: panel edits change only this copy
                    // until the getter copies it back.
                    _extendProperty = tempProperty.Clone() as ChipSM16609RGBVExtendProperty;
                    // Read from the incoming object and kept separately, so ResetScanPropParams
                    // can restore it after defaults or saves.
                    _lineScanGamma = tempProperty.LineScanGamma;
                }
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Order matters here. Translate fills the header strings that InitRegistorList uses, and
        /// the grid must hold its 40 rows before UpdateMode can call UpdateAdvanceUI on it.
        /// </summary>
        private void UC_SM16609Extend_Load(object sender, EventArgs e)
        {
            Translate();

            InitCurrentGain();

            InitRegistorList();

            // Shows the mode stored in the property. _isClick is false at this point, so neither
            // panel is read; the visible panel is just filled from _extendProperty.
            UpdateMode(_extendProperty.IsAdvancedMode);

            //高级模式界面
            panel_Expert.Location = panel_Normal.Location;
            // The designer places panel_Expert beside panel_Normal, at x 656 in a 1294-wide
            // control. Once it is moved onto panel_Normal, cutting the width to 666 leaves room
            // for one panel, and Visible decides which one shows.
            Size = new System.Drawing.Size(666, Size.Height);
        }

        /// <summary>
        /// Replaces the four header texts only when a language table is present, passing each
        /// built-in Chinese text as the third argument of the lookup.
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
        }

        /// <summary>
        /// Gives the gain control its step info before setting the three gains. Does nothing when
        /// no chip property has been assigned.
        /// </summary>
        private void InitCurrentGain()
        {
            if (null == _extendProperty)
            {
                return;
            }

            // Step info is set only here, at Load; UpdateOrdinaryUI later resets the gains but not
            // the steps.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        //初始化寄存器列表
        private void InitRegistorList()
        {
            //配置表格的宽
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            //清空所有行和列
            dataGridView_RegistorList.Columns.Clear();

            // 第一列：自动增长列
            DataGridViewTextBoxColumn autoValueColumn = new DataGridViewTextBoxColumn();
            // Column width is (grid width − row header width) / 4 − 5 in integer math. With the
            // designer's 629 and 51 that is 578 / 4 = 144, minus 5, giving 139 pixels per column.
            // Columns are rebuilt from scratch on each call, so the headers follow the current
            // _strRegistor texts.
            autoValueColumn.Name = "RegistorIndex";
            // The first column is read-only and shows the register number 1 to 40, not the array
            // index.
            autoValueColumn.HeaderText = _strRegistor[0];
            autoValueColumn.DataPropertyName = "RegistorIndex";
            autoValueColumn.ReadOnly = true;
            autoValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            autoValueColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(autoValueColumn);

            //第二列
            autoValueColumn = new DataGridViewTextBoxColumn();
            autoValueColumn.Name = "RedChipRegistor";
            autoValueColumn.HeaderText = _strRegistor[1];
            autoValueColumn.DataPropertyName = "RedChipRegistor";
            autoValueColumn.ReadOnly = true;
            autoValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            autoValueColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(autoValueColumn);

            //第三列
            autoValueColumn = new DataGridViewTextBoxColumn();
            autoValueColumn.Name = "GreenChipRegistor";
            autoValueColumn.HeaderText = _strRegistor[2];
            autoValueColumn.DataPropertyName = "GreenChipRegistor";
            autoValueColumn.ReadOnly = true;
            autoValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            autoValueColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(autoValueColumn);

            //第四列
            autoValueColumn = new DataGridViewTextBoxColumn();
            autoValueColumn.Name = "BlueChipRegistor";
            autoValueColumn.HeaderText = _strRegistor[3];
            autoValueColumn.DataPropertyName = "BlueChipRegistor";
            autoValueColumn.ReadOnly = true;
            autoValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            autoValueColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(autoValueColumn);


            //清空行
            dataGridView_RegistorList.Rows.Clear();

            //禁止接收键盘事件
            dataGridView_RegistorList.TabStop = false;

            //设置高级模式数据
            int rowIndex = 0;
            // Array slots 2 through 41 of each colour's RegValue become 40 rows, and grid row r
            // always maps to slot r + 2. GetDataFromAdvance and UpdateAdvanceUI both depend on
            // that mapping.
            for (int i = 2; i < 42; i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(dataGridViewRow);
                // The shown number is slot − 1, so slot 2 is labelled 1 and slot 41 is labelled
                // 40.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i - 1).ToString();
                // Each value is shown as four uppercase hex digits; for example 63 becomes 003F.
                // GetDataFromAdvance parses it back in base 16.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                // Only the three colour cells are editable, and
                // dataGridView_RegistorList_CellEndEdit checks each edit.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// Marks the change as user-driven so UpdateMode carries the edited values across, then
        /// flips the stored mode.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Outside UpdateMode, any change of the button text is replaced with the label for the
            // mode the button would switch to. That is 普通模式 (ordinary) while the grid shows and
            // 高级模式 (advanced) otherwise, each taken from the language table when it has the key.
            if (!_isInitUI)
            {
                string str = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }
                crystalButton_Advance.Text = str;
            }
        }

        /// <summary>
        /// Switches the visible panel and the button label for the given mode, copies data out of
        /// the panel being left when the user clicked, then records the mode in _extendProperty.
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // Keeps crystalButton_expert_TextChanged from acting on the Text assignments made
            // below.
            _isInitUI = true;
            string strMode = "";
            if (enable)
            {
                // The button text names the opposite mode, because a click switches to it.
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMode))
                {
                    strMode = "普通模式";
                }
                crystalButton_Advance.Text = strMode;

                // Entering advanced mode: the ordinary controls are read into _extendProperty
                // first, so the grid is refilled from up-to-date values.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateAdvanceUI();
            }
            else
            {
                // Hiding panel_Expert shows panel_Normal, since the two share a location after
                // Load.
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strMode))
                {
                    strMode = "高级模式";
                }
                crystalButton_Advance.Text = strMode;

                // Leaving advanced mode: the grid cells are parsed into RegValue first, then the
                // ordinary controls are refilled.
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }
            // Stored after the switch. SaveDataParam and the default button rely on it matching
            // the visible panel.
            _extendProperty.IsAdvancedMode = enable;

            _isInitUI = false;
        }

        //从高级模式界面中提取数据
        private void GetDataFromAdvance()
        {
            if (null == dataGridView_RegistorList)
            {
                return;
            }
            // Walks every grid row and maps row r back to slot r + 2 of the red, green and blue
            // RegValue arrays.
            for (int i = 2; i < dataGridView_RegistorList.RowCount + 2; i++)
            {
                DataGridViewRow dataGridViewRow = dataGridView_RegistorList.Rows[i - 2];

                // Parses the cell as base 16; for example "003F" gives 63. CellEndEdit resets
                // edited text that is not hex within 0000–FFFF to "0000", so such cells parse
                // here.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(dataGridViewRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(dataGridViewRow.Cells[3].Value.ToString(), 16);
            }
        }

        //高级模式界面上进行更新
        private void UpdateAdvanceUI()
        {
            // Rewrites only the colour cells of the 40 rows InitRegistorList built. The register
            // numbers in column 0 do not change.
            for (int i = 2; i < 42; i++)
            {
                dataGridView_RegistorList.Rows[i - 2].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i - 2].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i - 2].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        //从普通模式界面中提取数据
        private void GetDataFromOrdinary()
        {
            // Returns without reading any control when the property or one of its colour parts is
            // missing.
            if (null == _extendProperty || null == _extendProperty.RedProperty || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            // NumericUpDown values are decimals cast to byte. The designer maxima of 31, 7 or 3
            // keep them within a byte.
            _extendProperty.RedProperty.BlankingOneLevel = (byte)numericUpDown_RBlankingOneLevel.Value;
            _extendProperty.GreenProperty.BlankingOneLevel = (byte)numericUpDown_GBlankingOneLevel.Value;
            _extendProperty.BlueProperty.BlankingOneLevel = (byte)numericUpDown_BBlankingOneLevel.Value;
            _extendProperty.RedProperty.BlankingTwoLevelEnable = checkBox_RBlankingTwoLevelEnable.Checked;
            _extendProperty.GreenProperty.BlankingTwoLevelEnable = checkBox_GBlankingTwoLevelEnable.Checked;
            _extendProperty.BlueProperty.BlankingTwoLevelEnable = checkBox_BBlankingTwoLevelEnable.Checked;
            _extendProperty.RedProperty.BlankingTwoLevel = (byte)numericUpDown_RBlankingTwoLevel.Value;
            _extendProperty.GreenProperty.BlankingTwoLevel = (byte)numericUpDown_GBlankingTwoLevel.Value;
            _extendProperty.BlueProperty.BlankingTwoLevel = (byte)numericUpDown_BBlankingTwoLevel.Value;
            _extendProperty.RedProperty.BlankingTwoTime = (byte)numericUpDown_RBlankingTwoTime.Value;
            _extendProperty.GreenProperty.BlankingTwoTime = (byte)numericUpDown_GBlankingTwoTime.Value;
            _extendProperty.BlueProperty.BlankingTwoTime = (byte)numericUpDown_BBlankingTwoTime.Value;
            _extendProperty.RedProperty.BlankingThreeLevelEnable = checkBox_RBlankingThreeLevelEnable.Checked;
            _extendProperty.GreenProperty.BlankingThreeLevelEnable = checkBox_GBlankingThreeLevelEnable.Checked;
            _extendProperty.BlueProperty.BlankingThreeLevelEnable = checkBox_BBlankingThreeLevelEnable.Checked;
            _extendProperty.RedProperty.BlankingThreeLevel = (byte)numericUpDown_RBlankingThreeLevel.Value;
            _extendProperty.GreenProperty.BlankingThreeLevel = (byte)numericUpDown_GBlankingThreeLevel.Value;
            _extendProperty.BlueProperty.BlankingThreeLevel = (byte)numericUpDown_BBlankingThreeLevel.Value;
            _extendProperty.RedProperty.TheFistScanDarkCompensationLevel = (byte)numericUpDown_RTheFistScanDarkCompensationLevel.Value;
            _extendProperty.GreenProperty.TheFistScanDarkCompensationLevel = (byte)numericUpDown_GTheFistScanDarkCompensationLevel.Value;
            _extendProperty.BlueProperty.TheFistScanDarkCompensationLevel = (byte)numericUpDown_BTheFistScanDarkCompensationLevel.Value;
            _extendProperty.RedProperty.TheFistScanDarkCompensationTime = (byte)numericUpDown_RTheFistScanDarkCompensationTime.Value;
            _extendProperty.GreenProperty.TheFistScanDarkCompensationTime = (byte)numericUpDown_GTheFistScanDarkCompensationTime.Value;
            _extendProperty.BlueProperty.TheFistScanDarkCompensationTime = (byte)numericUpDown_BTheFistScanDarkCompensationTime.Value;
            _extendProperty.RedProperty.LowGrayCompensationOne = (byte)numericUpDown_RLowGrayCompensationOne.Value;
            _extendProperty.GreenProperty.LowGrayCompensationOne = (byte)numericUpDown_GLowGrayCompensationOne.Value;
            _extendProperty.BlueProperty.LowGrayCompensationOne = (byte)numericUpDown_BLowGrayCompensationOne.Value;
            _extendProperty.RedProperty.LowGrayCompensationTwo = (byte)numericUpDown_RLowGrayCompensationTwo.Value;
            _extendProperty.GreenProperty.LowGrayCompensationTwo = (byte)numericUpDown_GLowGrayCompensationTwo.Value;
            _extendProperty.BlueProperty.LowGrayCompensationTwo = (byte)numericUpDown_BLowGrayCompensationTwo.Value;
            _extendProperty.RedProperty.LowGrayTransverseStriationImprove = (byte)numericUpDown_RLowGrayTransverseStriationImprove.Value;
            _extendProperty.GreenProperty.LowGrayTransverseStriationImprove = (byte)numericUpDown_GLowGrayTransverseStriationImprove.Value;
            _extendProperty.BlueProperty.LowGrayTransverseStriationImprove = (byte)numericUpDown_BLowGrayTransverseStriationImprove.Value;
            // Gray uniformity is one shared setting rather than one per colour.
            _extendProperty.GrayUniformity = (byte)numericUpDown_GrayUniformity.Value;
            _extendProperty.RedProperty.CouplingEnhanceMode = checkBox_RCouplingEnhanceMode.Checked;
            _extendProperty.GreenProperty.CouplingEnhanceMode = checkBox_GCouplingEnhanceMode.Checked;
            _extendProperty.BlueProperty.CouplingEnhanceMode = checkBox_BCouplingEnhanceMode.Checked;
            _extendProperty.RedProperty.CouplingLevel = (byte)numericUpDown_RCouplingLevel.Value;
            _extendProperty.GreenProperty.CouplingLevel = (byte)numericUpDown_GCouplingLevel.Value;
            _extendProperty.BlueProperty.CouplingLevel = (byte)numericUpDown_BCouplingLevel.Value;
            _extendProperty.RedProperty.CouplingOptimizationOne = (byte)numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne = (byte)numericUpDown_BCouplingOptimizationOne.Value;
            // Coupling optimisation 2 allows up to 1023 in the designer, which does not fit a
            // byte, so it is cast to ushort.
            _extendProperty.RedProperty.CouplingOptimizationTwo = (ushort)numericUpDown_RCouplingOptimizationTwo.Value;
            _extendProperty.GreenProperty.CouplingOptimizationTwo = (ushort)numericUpDown_GCouplingOptimizationTwo.Value;
            _extendProperty.BlueProperty.CouplingOptimizationTwo = (ushort)numericUpDown_BCouplingOptimizationTwo.Value;
            _extendProperty.RedProperty.CouplingOptimizationThreeEnable = checkBox_RCouplingOptimizationThreeEnable.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationThreeEnable = checkBox_GCouplingOptimizationThreeEnable.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationThreeEnable = checkBox_BCouplingOptimizationThreeEnable.Checked;
            _extendProperty.RedProperty.CouplingOptimizationThree = (byte)numericUpDown_RCouplingOptimizationThree.Value;
            _extendProperty.GreenProperty.CouplingOptimizationThree = (byte)numericUpDown_GCouplingOptimizationThree.Value;
            _extendProperty.BlueProperty.CouplingOptimizationThree = (byte)numericUpDown_BCouplingOptimizationThree.Value;
            _extendProperty.RedProperty.CouplingOptimizationFour = checkBox_RCouplingOptimizationFour.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationFour = checkBox_GCouplingOptimizationFour.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationFour = checkBox_BCouplingOptimizationFour.Checked;
            _extendProperty.RedProperty.EliminateOpenCircuitCrossLevel = (byte)numericUpDown_REliminateOpenCircuitCrossLevel.Value;
            _extendProperty.GreenProperty.EliminateOpenCircuitCrossLevel = (byte)numericUpDown_GEliminateOpenCircuitCrossLevel.Value;
            _extendProperty.BlueProperty.EliminateOpenCircuitCrossLevel = (byte)numericUpDown_BEliminateOpenCircuitCrossLevel.Value;
            // These settings apply to the whole chip rather than to each colour.
            _extendProperty.StandbyEnergyConservation = checkBox_StandbyEnergyConservation.Checked;
            _extendProperty.WisdomEnergyConservation = checkBox_WisdomEnergyConservation.Checked;
            _extendProperty.TakePhotosOptimization = checkBox_TakePhotosOptimization.Checked;
            _extendProperty.CurrentCheckLevel = (byte)numericUpDown_CurrentCheckLevel.Value;

            int red;
            int green;
            int blue;
            // The gains come back from the gain control as ints through out parameters and are
            // stored unchanged.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;

            //开短路
            _extendProperty.OpenCircuitCheckEnable = label_OpenShortRoadTest.Checked;
        }

       

        //普通模式界面上进行更新
        private void UpdateOrdinaryUI()
        {
            // Mirror of GetDataFromOrdinary: fills every ordinary control from _extendProperty
            // through the base helper SetNumericUpDownControlValue. Returns with the controls
            // untouched when the property or a colour part is null.
            if (null == _extendProperty || null == _extendProperty.RedProperty || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RBlankingOneLevel, _extendProperty.RedProperty.BlankingOneLevel);
            SetNumericUpDownControlValue(numericUpDown_GBlankingOneLevel, _extendProperty.GreenProperty.BlankingOneLevel);
            SetNumericUpDownControlValue(numericUpDown_BBlankingOneLevel, _extendProperty.BlueProperty.BlankingOneLevel);
            checkBox_RBlankingTwoLevelEnable.Checked = _extendProperty.RedProperty.BlankingTwoLevelEnable;
            checkBox_GBlankingTwoLevelEnable.Checked = _extendProperty.GreenProperty.BlankingTwoLevelEnable;
            checkBox_BBlankingTwoLevelEnable.Checked = _extendProperty.BlueProperty.BlankingTwoLevelEnable;
            SetNumericUpDownControlValue(numericUpDown_RBlankingTwoLevel, _extendProperty.RedProperty.BlankingTwoLevel);
            SetNumericUpDownControlValue(numericUpDown_GBlankingTwoLevel, _extendProperty.GreenProperty.BlankingTwoLevel);
            SetNumericUpDownControlValue(numericUpDown_BBlankingTwoLevel, _extendProperty.BlueProperty.BlankingTwoLevel);
            SetNumericUpDownControlValue(numericUpDown_RBlankingTwoTime, _extendProperty.RedProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(numericUpDown_GBlankingTwoTime, _extendProperty.GreenProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(numericUpDown_BBlankingTwoTime, _extendProperty.BlueProperty.BlankingTwoTime);
            checkBox_RBlankingThreeLevelEnable.Checked = _extendProperty.RedProperty.BlankingThreeLevelEnable;
            checkBox_GBlankingThreeLevelEnable.Checked = _extendProperty.GreenProperty.BlankingThreeLevelEnable;
            checkBox_BBlankingThreeLevelEnable.Checked = _extendProperty.BlueProperty.BlankingThreeLevelEnable;
            SetNumericUpDownControlValue(numericUpDown_RBlankingThreeLevel, _extendProperty.RedProperty.BlankingThreeLevel);
            SetNumericUpDownControlValue(numericUpDown_GBlankingThreeLevel, _extendProperty.GreenProperty.BlankingThreeLevel);
            SetNumericUpDownControlValue(numericUpDown_BBlankingThreeLevel, _extendProperty.BlueProperty.BlankingThreeLevel);
            SetNumericUpDownControlValue(numericUpDown_RTheFistScanDarkCompensationLevel, _extendProperty.RedProperty.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_GTheFistScanDarkCompensationLevel, _extendProperty.GreenProperty.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_BTheFistScanDarkCompensationLevel, _extendProperty.BlueProperty.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_RTheFistScanDarkCompensationTime, _extendProperty.RedProperty.TheFistScanDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GTheFistScanDarkCompensationTime, _extendProperty.GreenProperty.TheFistScanDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BTheFistScanDarkCompensationTime, _extendProperty.BlueProperty.TheFistScanDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationOne, _extendProperty.RedProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationOne, _extendProperty.GreenProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationOne, _extendProperty.BlueProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationTwo, _extendProperty.RedProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationTwo, _extendProperty.GreenProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationTwo, _extendProperty.BlueProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayTransverseStriationImprove, _extendProperty.RedProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayTransverseStriationImprove, _extendProperty.GreenProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayTransverseStriationImprove, _extendProperty.BlueProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_GrayUniformity, _extendProperty.GrayUniformity);
            checkBox_RCouplingEnhanceMode.Checked = _extendProperty.RedProperty.CouplingEnhanceMode;
            checkBox_GCouplingEnhanceMode.Checked = _extendProperty.GreenProperty.CouplingEnhanceMode;
            checkBox_BCouplingEnhanceMode.Checked = _extendProperty.BlueProperty.CouplingEnhanceMode;
            SetNumericUpDownControlValue(numericUpDown_RCouplingLevel, _extendProperty.RedProperty.CouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_GCouplingLevel, _extendProperty.GreenProperty.CouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_BCouplingLevel, _extendProperty.BlueProperty.CouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwo, _extendProperty.RedProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwo, _extendProperty.GreenProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwo, _extendProperty.BlueProperty.CouplingOptimizationTwo);
            checkBox_RCouplingOptimizationThreeEnable.Checked = _extendProperty.RedProperty.CouplingOptimizationThreeEnable;
            checkBox_GCouplingOptimizationThreeEnable.Checked = _extendProperty.GreenProperty.CouplingOptimizationThreeEnable;
            checkBox_BCouplingOptimizationThreeEnable.Checked = _extendProperty.BlueProperty.CouplingOptimizationThreeEnable;
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationThree, _extendProperty.RedProperty.CouplingOptimizationThree);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationThree, _extendProperty.GreenProperty.CouplingOptimizationThree);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationThree, _extendProperty.BlueProperty.CouplingOptimizationThree);
            checkBox_RCouplingOptimizationFour.Checked = _extendProperty.RedProperty.CouplingOptimizationFour;
            checkBox_GCouplingOptimizationFour.Checked = _extendProperty.GreenProperty.CouplingOptimizationFour;
            checkBox_BCouplingOptimizationFour.Checked = _extendProperty.BlueProperty.CouplingOptimizationFour;
            SetNumericUpDownControlValue(numericUpDown_REliminateOpenCircuitCrossLevel, _extendProperty.RedProperty.EliminateOpenCircuitCrossLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateOpenCircuitCrossLevel, _extendProperty.GreenProperty.EliminateOpenCircuitCrossLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateOpenCircuitCrossLevel, _extendProperty.BlueProperty.EliminateOpenCircuitCrossLevel);
            checkBox_StandbyEnergyConservation.Checked = _extendProperty.StandbyEnergyConservation;
            checkBox_WisdomEnergyConservation.Checked = _extendProperty.WisdomEnergyConservation;
            checkBox_TakePhotosOptimization.Checked = _extendProperty.TakePhotosOptimization;
            SetNumericUpDownControlValue(numericUpDown_CurrentCheckLevel, _extendProperty.CurrentCheckLevel);

            // Only the gains are pushed here; the step info was set in InitCurrentGain.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            label_OpenShortRoadTest.Checked = _extendProperty.OpenCircuitCheckEnable;
            // The remove-bad-points button is usable only while the open/short check box is
            // ticked, matching checkBox_RemoveBadPointsEnable_Click.
            crystalButton_SetConfig.Enabled = label_OpenShortRoadTest.Checked;

        }

        #endregion

        #region 发送数据
        //点击发送按钮
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Handler of crystalButton_Send; all the work is in SendRegData.
            SendRegData();
        }

        //发送数据
        private void SendRegData()
        {
            // Saves the visible panel into _extendProperty before sending, so the bytes reflect
            // the UI. With no property assigned, nothing is saved or sent.
            if (null == _extendProperty)
            {
                return;
            }

            //保存UI上的数据
            SaveDataParam();

            //发送拍照优化命令
            if (_extendProperty.TakePhotosOptimization)
            {
                // Sent only when the option is ticked, as a one-byte write ahead of the register
                // block. Its empty tag means CompleteRequestDealing shows no success message for
                // it, only the failure message.
                byte[] takePhotosOptimization = new byte[1] { 0x0A };
                SendRegDataToHW(0x02000168, takePhotosOptimization, "");
            }

            //发送直通数据
            byte[] byteArray = _extendProperty.GetSpecialGroupBytes();

            // The register block is skipped when GetSpecialGroupBytes yields null.
            if (null != byteArray)
            {
                // CompleteRequestDealing matches this tag to show the send-success message.
                SendRegDataToHW(0x1B000000, byteArray, "SendRegistorDataToHW"); //寄存器数据
            }
        }

        /// <summary>
        /// Reports the outcome of a finished request on the UI thread. Requests with other tags get
        /// no message on success, while any failure shows the error message whatever the tag.
        /// </summary>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // 显示命令执行状态
            if (!InvokeRequired)
            {
                // Each lookup below falls back to a built-in Chinese text when the language table
                // lacks the key.
                string message = string.Empty;

                // Success needs all three conditions: AckCode 0, CommResults.OK and
                // PackageResults.ok. Any other combination goes to the failure branch.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.OK) && (e.Request.PackResult == PackageResults.ok))
                {
                    // Each tag string must equal the one passed to SendRegDataToHW for that
                    // command, or the success message is not shown.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out message))
                        {
                            message = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }

                    if (e.Request.Tag == "SendDataReset")
                    {
                        if (!CustomTransform.GetLanguageString("SendDtatReset", LanguageTable, out message))
                        {
                            message = "重置成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }

                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        if (!CustomTransform.GetLanguageString("SendGetRidOfTheBadPointsSuccessd", LanguageTable, out message))
                        {
                            message = "去除坏点成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }
                }
                else
                {
                    // One failure text covers every tag, including the untagged single-byte
                    // writes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out message))
                    {
                        message = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // When called off the UI thread, the method re-enters itself through Invoke, which
                // blocks until the UI thread has shown the message.
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(d, new object[] { sender, e });
            }
        }

        //点击默认设置按钮
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Defaults replace the register values first. ResetScanPropParams then writes back
            // ScanType, RefNumPerVs and LineScanGamma from the board setup, so those three end up
            // taken from the board setup whatever the defaults hold.
            _extendProperty.SetChipRegisterDefaultValue();
            ResetScanPropParams();

            // The mode is set from whichever panel is visible, and only that panel is refilled.
            // The hidden one is refilled on the next user toggle.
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

        //保存参数
        public override void SaveDataParam()
        {
            // Reads from the panel that IsAdvancedMode names, which UpdateMode and the default
            // button keep in step with the visible panel.
            if (!_extendProperty.IsAdvancedMode) //普通模式
            {
                GetDataFromOrdinary();
            }
            else //高级模式
            {
                GetDataFromAdvance();
            }
            // The board-derived fields are reapplied after the UI has been read, so a panel read
            // cannot leave other values in them.
            ResetScanPropParams();
        }

        private void ResetScanPropParams()
        {
            // The casts to byte keep only the low eight bits of ScanType and RefNumPerVs.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (byte)_scanBoardProperty.RefNumPerVs;
            // Restores the value cached by the ScanBdProp setter.
            _extendProperty.LineScanGamma = _lineScanGamma;
        }

        //高级模式不允许超出0000-FFFF
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks an edited register cell once editing ends. The error text is looked up first,
            // so both failure paths show the same message.
            int RowIndex = e.RowIndex;
            int ColumnIndex = e.ColumnIndex;
            string str = string.Empty;

            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out str))
            {
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                //是否在0x0000-0xFFFF之间
                int temp = Convert.ToInt32(dataGridView_RegistorList.Rows[RowIndex].Cells[ColumnIndex].Value.ToString(), 16);

                // Convert.ToInt32 in base 16 accepts up to eight hex digits, so "1FFFF" gives
                // 131071, above 0xFFFF, and "FFFFFFFF" gives −1; both are replaced with "0000".
                // Text that passes keeps its typed form, such as "3f", until UpdateAdvanceUI
                // rewrites the cell.
                if (temp < 0 || temp > 0xffff)
                {
                    //数据恢复为0x0000
                    dataGridView_RegistorList.Rows[RowIndex].Cells[ColumnIndex].Value = 0x0000.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                }
            }
            catch
            {
                //数据恢复为0x0000
                dataGridView_RegistorList.Rows[RowIndex].Cells[ColumnIndex].Value = 0x0000.ToString("X4");
                // Reached when the text cannot be parsed as hex or is too long for an int; the
                // cell is reset to "0000" in the same way.
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #endregion

        #region 除坏点
        /// <summary>
        /// 去除坏点
        /// </summary>
        private void checkBox_RemoveBadPointsEnable_Click(object sender, EventArgs e)
        {
            // Wired to the Click of label_OpenShortRoadTest, which is a CheckBox. Click fires
            // after Checked has toggled, so Checked is the new state. Ticking enables the
            // remove-bad-points button and sends two one-byte writes; unticking disables it and
            // writes 0 to the address the ticked branch writes second.
            if (label_OpenShortRoadTest.Checked == true)
            {
                crystalButton_SetConfig.Enabled = true;
                SendRegDataToHW(0x020001A9, new byte[] { 0x05 }, "");

                SendRegDataToHW(0x1B000094, new byte[] { 0x08 }, "");
            }
            else
            {
                // _extendProperty.OpenCircuitCheckEnable is not touched here; GetDataFromOrdinary
                // picks up the box state on the next save.
                crystalButton_SetConfig.Enabled = false;
                byte[] bufSend = new byte[1] { 0x00 };
                SendRegDataToHW(0x1B000094, bufSend, "");
            }

        }

        /// <summary>
        /// 去除坏点多行发送数据
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Handler of crystalButton_SetConfig. One command byte goes out first, then the
            // 48-byte block from SendRemoveBadPointsData; only the block's reply carries a tag
            // with a success message.
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "");
            SendRemoveBadPointsData();
        }

        /// <summary>
        /// 发送去除坏点多行寄存器值
        /// </summary>
        private void SendRemoveBadPointsData()
        {
            // Packs six RemoveBadPointsRegValue entries from four colour parts (red, green, blue
            // and VRed) into 6 × 8 = 48 bytes. Group i starts at byte i × 8.
            byte[] sendByteTemp = new byte[48];
            byte currentCheckLevelTemp;

            for (int i = 0; i < 6; i++)
            {
                // Each value is split low byte first, so 0x1234 in red entry 0 gives 0x34 at
                // offset 0 and 0x12 at offset 1.
                sendByteTemp[i * 8] = (byte)(_extendProperty.RedProperty.RemoveBadPointsRegValue[i]);
                sendByteTemp[i * 8 + 1] = (byte)(_extendProperty.RedProperty.RemoveBadPointsRegValue[i] >> 8);
                sendByteTemp[i * 8 + 2] = (byte)(_extendProperty.GreenProperty.RemoveBadPointsRegValue[i]);
                sendByteTemp[i * 8 + 3] = (byte)(_extendProperty.GreenProperty.RemoveBadPointsRegValue[i] >> 8);
                sendByteTemp[i * 8 + 4] = (byte)(_extendProperty.BlueProperty.RemoveBadPointsRegValue[i]);
                sendByteTemp[i * 8 + 5] = (byte)(_extendProperty.BlueProperty.RemoveBadPointsRegValue[i] >> 8);
                // VRed fills the last two bytes of each group, offsets 6 and 7.
                sendByteTemp[i * 8 + 6] = (byte)(_extendProperty.VRedProperty.RemoveBadPointsRegValue[i]);
                sendByteTemp[i * 8 + 7] = (byte)(_extendProperty.VRedProperty.RemoveBadPointsRegValue[i] >> 8);
            }

            // The divisor is 2 raised to the current-check level, read straight from the control
            // rather than from _extendProperty. With the designer range 0–3 it is 1, 2, 4 or 8.
            currentCheckLevelTemp = (byte)(Math.Pow(2, (int)numericUpDown_CurrentCheckLevel.Value));
            // Offsets 16, 18 and 20 are the low bytes of red, green and blue in group 2, and only
            // those are divided. Integer division truncates, so 201 at level 2 becomes 50, while
            // the high bytes and the VRed bytes stay as packed.
            for (int i = 16; i < 21; i += 2)
            {
                sendByteTemp[i] = (byte)(sendByteTemp[i] / currentCheckLevelTemp);
            }

            // Tagged so that a successful reply shows the remove-bad-points success text.
            SendRegDataToHW(0x1B000300, sendByteTemp, "SendRemoveBadPointsCommand");
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        /// <summary>
        /// Send button; its Click goes to crystalButton_SewndData_Click.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        /// <summary>
        /// Mode toggle button. Both its Click and its TextChanged are handled, and the text always
        /// names the mode a click would switch to.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Advance;
        /// <summary>
        /// Gain editor for the three colours. InitCurrentGain sets its step info and gains, and
        /// GetDataFromOrdinary reads the gains back.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTwoLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTwoLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTwoLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        private System.Windows.Forms.Label label_CouplingOptimization1;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        /// <summary>
        /// Advanced panel holding only the register grid. Its Visible flag is what the code treats
        /// as the current mode.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Register grid. Rows are added in code, users cannot add or delete rows, and each
        /// finished edit is checked in CellEndEdit.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_BCouplingEnhanceMode;
        private System.Windows.Forms.CheckBox checkBox_RCouplingEnhanceMode;
        private System.Windows.Forms.CheckBox checkBox_GCouplingEnhanceMode;
        private System.Windows.Forms.CheckBox checkBox_BBlankingTwoLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_RBlankingTwoLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_GBlankingTwoLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_BBlankingThreeLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_RBlankingThreeLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_GBlankingThreeLevelEnable;
        /// <summary>
        /// A CheckBox despite its name. Its Checked state becomes OpenCircuitCheckEnable and gates
        /// crystalButton_SetConfig.
        /// </summary>
        private System.Windows.Forms.CheckBox label_OpenShortRoadTest;
        /// <summary>
        /// Remove-bad-points button, wired to crystalButton_RemoveBadPoints_Click and enabled only
        /// while label_OpenShortRoadTest is checked.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingThreeLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingThreeLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingThreeLevel;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayTransverseStriationImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayTransverseStriationImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayTransverseStriationImprove;
        private System.Windows.Forms.Label label_LowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingLevel;
        private System.Windows.Forms.Label label_CouplingGrade;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationThree;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust3;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust4;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationThreeEnable;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationThreeEnable;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationThreeEnable;
        private System.Windows.Forms.CheckBox checkBox_StandbyEnergyConservation;
        private System.Windows.Forms.CheckBox checkBox_TakePhotosOptimization;
        private System.Windows.Forms.CheckBox checkBox_WisdomEnergyConservation;
        private System.Windows.Forms.Label label_GrayUniformity;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationFour;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationFour;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationFour;
        /// <summary>
        /// Current check level from 0 to 3; SendRemoveBadPointsData uses it directly as the
        /// exponent of its divisor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentCheckLevel;
        private System.Windows.Forms.Label label_CurrentRating;

        /// <summary>
        /// Releases the designer components first, then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and sets the numeric ranges (maximum 31, 7, 3 or 1023, minimum 0)
        /// that bound the byte and ushort casts in GetDataFromOrdinary. It also wires Load, the
        /// button clicks, the open/short check box click and the grid's CellEndEdit to the handlers
        /// above. Layout is suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_BCouplingLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingThreeLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTwoLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingThreeLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTwoLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentCheckLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingThreeLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTwoLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BCouplingOptimizationFour = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingOptimizationThreeEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BBlankingThreeLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BBlankingTwoLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingEnhanceMode = new System.Windows.Forms.CheckBox();
            this.label_CouplingGrade = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust3 = new System.Windows.Forms.Label();
            this.checkBox_RCouplingOptimizationFour = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimizationThreeEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RBlankingThreeLevelEnable = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.checkBox_RBlankingTwoLevelEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenShortRoadTest = new System.Windows.Forms.CheckBox();
            this.checkBox_TakePhotosOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_WisdomEnergyConservation = new System.Windows.Forms.CheckBox();
            this.checkBox_StandbyEnergyConservation = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingEnhanceMode = new System.Windows.Forms.CheckBox();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.label_GrayUniformity = new System.Windows.Forms.Label();
            this.label_LowGrayHorizontalStripesImproved = new System.Windows.Forms.Label();
            this.checkBox_GCouplingOptimizationFour = new System.Windows.Forms.CheckBox();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.checkBox_GCouplingOptimizationThreeEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GBlankingThreeLevelEnable = new System.Windows.Forms.CheckBox();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.checkBox_GBlankingTwoLevelEnable = new System.Windows.Forms.CheckBox();
            this.label_FirstLineDarkCompensationTime = new System.Windows.Forms.Label();
            this.checkBox_GCouplingEnhanceMode = new System.Windows.Forms.CheckBox();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.label_FirstLineDarkCompensationLevel = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust4 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_3 = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_2 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_1 = new System.Windows.Forms.Label();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingThreeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTwoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateOpenCircuitCrossLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingThreeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTwoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateOpenCircuitCrossLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentCheckLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateOpenCircuitCrossLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingThreeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTwoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(151, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(301, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(452, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingThreeLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingTwoLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BEliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingThreeLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingTwoLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GEliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentCheckLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GrayUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_REliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingThreeLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingTwoLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimizationFour);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimizationThreeEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BBlankingThreeLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BBlankingTwoLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingEnhanceMode);
            this.panel_Normal.Controls.Add(this.label_CouplingGrade);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust3);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimizationFour);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimizationThreeEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RBlankingThreeLevelEnable);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization1);
            this.panel_Normal.Controls.Add(this.checkBox_RBlankingTwoLevelEnable);
            this.panel_Normal.Controls.Add(this.label_OpenShortRoadTest);
            this.panel_Normal.Controls.Add(this.checkBox_TakePhotosOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_WisdomEnergyConservation);
            this.panel_Normal.Controls.Add(this.checkBox_StandbyEnergyConservation);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingEnhanceMode);
            this.panel_Normal.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.label_CurrentRating);
            this.panel_Normal.Controls.Add(this.label_GrayUniformity);
            this.panel_Normal.Controls.Add(this.label_LowGrayHorizontalStripesImproved);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimizationFour);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimizationThreeEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GBlankingThreeLevelEnable);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_Normal.Controls.Add(this.checkBox_GBlankingTwoLevelEnable);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingEnhanceMode);
            this.panel_Normal.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust4);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_3);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_2);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_1);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 563);
            this.panel_Normal.TabIndex = 278;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(153, 509);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 565);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(604, 146);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // numericUpDown_BCouplingLevel
            // 
            this.numericUpDown_BCouplingLevel.Location = new System.Drawing.Point(453, 320);
            this.numericUpDown_BCouplingLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCouplingLevel.Name = "numericUpDown_BCouplingLevel";
            this.numericUpDown_BCouplingLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingLevel.TabIndex = 258;
            this.numericUpDown_BCouplingLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationThree
            // 
            this.numericUpDown_BCouplingOptimizationThree.Location = new System.Drawing.Point(453, 401);
            this.numericUpDown_BCouplingOptimizationThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationThree.Name = "numericUpDown_BCouplingOptimizationThree";
            this.numericUpDown_BCouplingOptimizationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationThree.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(453, 347);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingTwoTime
            // 
            this.numericUpDown_GBlankingTwoTime.Location = new System.Drawing.Point(302, 81);
            this.numericUpDown_GBlankingTwoTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoTime.Name = "numericUpDown_GBlankingTwoTime";
            this.numericUpDown_GBlankingTwoTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingTwoTime.TabIndex = 257;
            this.numericUpDown_GBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingTwoTime
            // 
            this.numericUpDown_RBlankingTwoTime.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RBlankingTwoTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoTime.Name = "numericUpDown_RBlankingTwoTime";
            this.numericUpDown_RBlankingTwoTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingTwoTime.TabIndex = 200;
            this.numericUpDown_RBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingTwoTime
            // 
            this.numericUpDown_BBlankingTwoTime.Location = new System.Drawing.Point(453, 81);
            this.numericUpDown_BBlankingTwoTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoTime.Name = "numericUpDown_BBlankingTwoTime";
            this.numericUpDown_BBlankingTwoTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingTwoTime.TabIndex = 258;
            this.numericUpDown_BBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_BLowGrayTransverseStriationImprove.Location = new System.Drawing.Point(453, 243);
            this.numericUpDown_BLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayTransverseStriationImprove.Name = "numericUpDown_BLowGrayTransverseStriationImprove";
            this.numericUpDown_BLowGrayTransverseStriationImprove.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayTransverseStriationImprove.TabIndex = 258;
            this.numericUpDown_BLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationTwo
            // 
            this.numericUpDown_BLowGrayCompensationTwo.Location = new System.Drawing.Point(453, 216);
            this.numericUpDown_BLowGrayCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationTwo.Name = "numericUpDown_BLowGrayCompensationTwo";
            this.numericUpDown_BLowGrayCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationTwo.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationOne
            // 
            this.numericUpDown_BLowGrayCompensationOne.Location = new System.Drawing.Point(453, 189);
            this.numericUpDown_BLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationOne.Name = "numericUpDown_BLowGrayCompensationOne";
            this.numericUpDown_BLowGrayCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFistScanDarkCompensationTime
            // 
            this.numericUpDown_BTheFistScanDarkCompensationTime.Location = new System.Drawing.Point(453, 162);
            this.numericUpDown_BTheFistScanDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensationTime.Name = "numericUpDown_BTheFistScanDarkCompensationTime";
            this.numericUpDown_BTheFistScanDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensationTime.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFistScanDarkCompensationLevel
            // 
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Location = new System.Drawing.Point(453, 135);
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Name = "numericUpDown_BTheFistScanDarkCompensationLevel";
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensationLevel.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingThreeLevel
            // 
            this.numericUpDown_BBlankingThreeLevel.Location = new System.Drawing.Point(453, 108);
            this.numericUpDown_BBlankingThreeLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingThreeLevel.Name = "numericUpDown_BBlankingThreeLevel";
            this.numericUpDown_BBlankingThreeLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingThreeLevel.TabIndex = 258;
            this.numericUpDown_BBlankingThreeLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingTwoLevel
            // 
            this.numericUpDown_BBlankingTwoLevel.Location = new System.Drawing.Point(453, 54);
            this.numericUpDown_BBlankingTwoLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoLevel.Name = "numericUpDown_BBlankingTwoLevel";
            this.numericUpDown_BBlankingTwoLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingTwoLevel.TabIndex = 258;
            this.numericUpDown_BBlankingTwoLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BEliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Location = new System.Drawing.Point(453, 455);
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Name = "numericUpDown_BEliminateOpenCircuitCrossLevel";
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.TabIndex = 258;
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationTwo
            // 
            this.numericUpDown_BCouplingOptimizationTwo.Location = new System.Drawing.Point(453, 374);
            this.numericUpDown_BCouplingOptimizationTwo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTwo.Name = "numericUpDown_BCouplingOptimizationTwo";
            this.numericUpDown_BCouplingOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationTwo.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFistScanDarkCompensation
            // 
            this.numericUpDown_BTheFistScanDarkCompensation.Location = new System.Drawing.Point(453, 81);
            this.numericUpDown_BTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensation.Name = "numericUpDown_BTheFistScanDarkCompensation";
            this.numericUpDown_BTheFistScanDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingOneLevel
            // 
            this.numericUpDown_BBlankingOneLevel.Location = new System.Drawing.Point(453, 27);
            this.numericUpDown_BBlankingOneLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingOneLevel.Name = "numericUpDown_BBlankingOneLevel";
            this.numericUpDown_BBlankingOneLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingOneLevel.TabIndex = 258;
            this.numericUpDown_BBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingLevel
            // 
            this.numericUpDown_GCouplingLevel.Location = new System.Drawing.Point(302, 320);
            this.numericUpDown_GCouplingLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCouplingLevel.Name = "numericUpDown_GCouplingLevel";
            this.numericUpDown_GCouplingLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingLevel.TabIndex = 257;
            this.numericUpDown_GCouplingLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationThree
            // 
            this.numericUpDown_GCouplingOptimizationThree.Location = new System.Drawing.Point(302, 404);
            this.numericUpDown_GCouplingOptimizationThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationThree.Name = "numericUpDown_GCouplingOptimizationThree";
            this.numericUpDown_GCouplingOptimizationThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationThree.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(302, 347);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_GLowGrayTransverseStriationImprove.Location = new System.Drawing.Point(302, 243);
            this.numericUpDown_GLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayTransverseStriationImprove.Name = "numericUpDown_GLowGrayTransverseStriationImprove";
            this.numericUpDown_GLowGrayTransverseStriationImprove.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayTransverseStriationImprove.TabIndex = 257;
            this.numericUpDown_GLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationTwo
            // 
            this.numericUpDown_GLowGrayCompensationTwo.Location = new System.Drawing.Point(302, 216);
            this.numericUpDown_GLowGrayCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationTwo.Name = "numericUpDown_GLowGrayCompensationTwo";
            this.numericUpDown_GLowGrayCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationTwo.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationOne
            // 
            this.numericUpDown_GLowGrayCompensationOne.Location = new System.Drawing.Point(302, 189);
            this.numericUpDown_GLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationOne.Name = "numericUpDown_GLowGrayCompensationOne";
            this.numericUpDown_GLowGrayCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFistScanDarkCompensationTime
            // 
            this.numericUpDown_GTheFistScanDarkCompensationTime.Location = new System.Drawing.Point(302, 162);
            this.numericUpDown_GTheFistScanDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensationTime.Name = "numericUpDown_GTheFistScanDarkCompensationTime";
            this.numericUpDown_GTheFistScanDarkCompensationTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensationTime.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFistScanDarkCompensationLevel
            // 
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Location = new System.Drawing.Point(302, 135);
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Name = "numericUpDown_GTheFistScanDarkCompensationLevel";
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensationLevel.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingThreeLevel
            // 
            this.numericUpDown_GBlankingThreeLevel.Location = new System.Drawing.Point(302, 108);
            this.numericUpDown_GBlankingThreeLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingThreeLevel.Name = "numericUpDown_GBlankingThreeLevel";
            this.numericUpDown_GBlankingThreeLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingThreeLevel.TabIndex = 257;
            this.numericUpDown_GBlankingThreeLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingTwoLevel
            // 
            this.numericUpDown_GBlankingTwoLevel.Location = new System.Drawing.Point(302, 54);
            this.numericUpDown_GBlankingTwoLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoLevel.Name = "numericUpDown_GBlankingTwoLevel";
            this.numericUpDown_GBlankingTwoLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingTwoLevel.TabIndex = 257;
            this.numericUpDown_GBlankingTwoLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GEliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Location = new System.Drawing.Point(302, 458);
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Name = "numericUpDown_GEliminateOpenCircuitCrossLevel";
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.TabIndex = 257;
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationTwo
            // 
            this.numericUpDown_GCouplingOptimizationTwo.Location = new System.Drawing.Point(302, 377);
            this.numericUpDown_GCouplingOptimizationTwo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTwo.Name = "numericUpDown_GCouplingOptimizationTwo";
            this.numericUpDown_GCouplingOptimizationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationTwo.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFistScanDarkCompensation
            // 
            this.numericUpDown_GTheFistScanDarkCompensation.Location = new System.Drawing.Point(302, 81);
            this.numericUpDown_GTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensation.Name = "numericUpDown_GTheFistScanDarkCompensation";
            this.numericUpDown_GTheFistScanDarkCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingOneLevel
            // 
            this.numericUpDown_GBlankingOneLevel.Location = new System.Drawing.Point(302, 27);
            this.numericUpDown_GBlankingOneLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingOneLevel.Name = "numericUpDown_GBlankingOneLevel";
            this.numericUpDown_GBlankingOneLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingOneLevel.TabIndex = 257;
            this.numericUpDown_GBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentCheckLevel
            // 
            this.numericUpDown_CurrentCheckLevel.Location = new System.Drawing.Point(153, 482);
            this.numericUpDown_CurrentCheckLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CurrentCheckLevel.Name = "numericUpDown_CurrentCheckLevel";
            this.numericUpDown_CurrentCheckLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentCheckLevel.TabIndex = 200;
            // 
            // numericUpDown_GrayUniformity
            // 
            this.numericUpDown_GrayUniformity.Location = new System.Drawing.Point(153, 270);
            this.numericUpDown_GrayUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GrayUniformity.Name = "numericUpDown_GrayUniformity";
            this.numericUpDown_GrayUniformity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GrayUniformity.TabIndex = 200;
            this.numericUpDown_GrayUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_RLowGrayTransverseStriationImprove.Location = new System.Drawing.Point(153, 243);
            this.numericUpDown_RLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayTransverseStriationImprove.Name = "numericUpDown_RLowGrayTransverseStriationImprove";
            this.numericUpDown_RLowGrayTransverseStriationImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayTransverseStriationImprove.TabIndex = 200;
            this.numericUpDown_RLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensationTwo
            // 
            this.numericUpDown_RLowGrayCompensationTwo.Location = new System.Drawing.Point(153, 216);
            this.numericUpDown_RLowGrayCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationTwo.Name = "numericUpDown_RLowGrayCompensationTwo";
            this.numericUpDown_RLowGrayCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationTwo.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensationOne
            // 
            this.numericUpDown_RLowGrayCompensationOne.Location = new System.Drawing.Point(153, 189);
            this.numericUpDown_RLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationOne.Name = "numericUpDown_RLowGrayCompensationOne";
            this.numericUpDown_RLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensationTime
            // 
            this.numericUpDown_RTheFistScanDarkCompensationTime.Location = new System.Drawing.Point(153, 162);
            this.numericUpDown_RTheFistScanDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensationTime.Name = "numericUpDown_RTheFistScanDarkCompensationTime";
            this.numericUpDown_RTheFistScanDarkCompensationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensationTime.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingLevel
            // 
            this.numericUpDown_RCouplingLevel.Location = new System.Drawing.Point(153, 320);
            this.numericUpDown_RCouplingLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCouplingLevel.Name = "numericUpDown_RCouplingLevel";
            this.numericUpDown_RCouplingLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingLevel.TabIndex = 200;
            this.numericUpDown_RCouplingLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationThree
            // 
            this.numericUpDown_RCouplingOptimizationThree.Location = new System.Drawing.Point(153, 401);
            this.numericUpDown_RCouplingOptimizationThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationThree.Name = "numericUpDown_RCouplingOptimizationThree";
            this.numericUpDown_RCouplingOptimizationThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationThree.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(153, 347);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_REliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Location = new System.Drawing.Point(153, 455);
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Name = "numericUpDown_REliminateOpenCircuitCrossLevel";
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateOpenCircuitCrossLevel.TabIndex = 200;
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationTwo
            // 
            this.numericUpDown_RCouplingOptimizationTwo.Location = new System.Drawing.Point(153, 374);
            this.numericUpDown_RCouplingOptimizationTwo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationTwo.Name = "numericUpDown_RCouplingOptimizationTwo";
            this.numericUpDown_RCouplingOptimizationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationTwo.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensation
            // 
            this.numericUpDown_RTheFistScanDarkCompensation.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensation.Name = "numericUpDown_RTheFistScanDarkCompensation";
            this.numericUpDown_RTheFistScanDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensationLevel
            // 
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Location = new System.Drawing.Point(153, 135);
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Name = "numericUpDown_RTheFistScanDarkCompensationLevel";
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensationLevel.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingThreeLevel
            // 
            this.numericUpDown_RBlankingThreeLevel.Location = new System.Drawing.Point(153, 108);
            this.numericUpDown_RBlankingThreeLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingThreeLevel.Name = "numericUpDown_RBlankingThreeLevel";
            this.numericUpDown_RBlankingThreeLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingThreeLevel.TabIndex = 200;
            this.numericUpDown_RBlankingThreeLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingTwoLevel
            // 
            this.numericUpDown_RBlankingTwoLevel.Location = new System.Drawing.Point(153, 54);
            this.numericUpDown_RBlankingTwoLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoLevel.Name = "numericUpDown_RBlankingTwoLevel";
            this.numericUpDown_RBlankingTwoLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingTwoLevel.TabIndex = 200;
            this.numericUpDown_RBlankingTwoLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingOneLevel
            // 
            this.numericUpDown_RBlankingOneLevel.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_RBlankingOneLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingOneLevel.Name = "numericUpDown_RBlankingOneLevel";
            this.numericUpDown_RBlankingOneLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingOneLevel.TabIndex = 200;
            this.numericUpDown_RBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BCouplingOptimizationFour
            // 
            this.checkBox_BCouplingOptimizationFour.AutoSize = true;
            this.checkBox_BCouplingOptimizationFour.Location = new System.Drawing.Point(455, 429);
            this.checkBox_BCouplingOptimizationFour.Name = "checkBox_BCouplingOptimizationFour";
            this.checkBox_BCouplingOptimizationFour.Size = new System.Drawing.Size(30, 16);
            this.checkBox_BCouplingOptimizationFour.TabIndex = 272;
            this.checkBox_BCouplingOptimizationFour.Text = " ";
            this.checkBox_BCouplingOptimizationFour.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingOptimizationThreeEnable
            // 
            this.checkBox_BCouplingOptimizationThreeEnable.AutoSize = true;
            this.checkBox_BCouplingOptimizationThreeEnable.Location = new System.Drawing.Point(536, 405);
            this.checkBox_BCouplingOptimizationThreeEnable.Name = "checkBox_BCouplingOptimizationThreeEnable";
            this.checkBox_BCouplingOptimizationThreeEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_BCouplingOptimizationThreeEnable.TabIndex = 272;
            this.checkBox_BCouplingOptimizationThreeEnable.Text = " ";
            this.checkBox_BCouplingOptimizationThreeEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BBlankingThreeLevelEnable
            // 
            this.checkBox_BBlankingThreeLevelEnable.AutoSize = true;
            this.checkBox_BBlankingThreeLevelEnable.Location = new System.Drawing.Point(535, 112);
            this.checkBox_BBlankingThreeLevelEnable.Name = "checkBox_BBlankingThreeLevelEnable";
            this.checkBox_BBlankingThreeLevelEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_BBlankingThreeLevelEnable.TabIndex = 272;
            this.checkBox_BBlankingThreeLevelEnable.Text = " ";
            this.checkBox_BBlankingThreeLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BBlankingTwoLevelEnable
            // 
            this.checkBox_BBlankingTwoLevelEnable.AutoSize = true;
            this.checkBox_BBlankingTwoLevelEnable.Location = new System.Drawing.Point(535, 58);
            this.checkBox_BBlankingTwoLevelEnable.Name = "checkBox_BBlankingTwoLevelEnable";
            this.checkBox_BBlankingTwoLevelEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_BBlankingTwoLevelEnable.TabIndex = 272;
            this.checkBox_BBlankingTwoLevelEnable.Text = " ";
            this.checkBox_BBlankingTwoLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingEnhanceMode
            // 
            this.checkBox_BCouplingEnhanceMode.AutoSize = true;
            this.checkBox_BCouplingEnhanceMode.Location = new System.Drawing.Point(453, 297);
            this.checkBox_BCouplingEnhanceMode.Name = "checkBox_BCouplingEnhanceMode";
            this.checkBox_BCouplingEnhanceMode.Size = new System.Drawing.Size(30, 16);
            this.checkBox_BCouplingEnhanceMode.TabIndex = 272;
            this.checkBox_BCouplingEnhanceMode.Text = " ";
            this.checkBox_BCouplingEnhanceMode.UseVisualStyleBackColor = true;
            // 
            // label_CouplingGrade
            // 
            this.label_CouplingGrade.AutoEllipsis = true;
            this.label_CouplingGrade.Location = new System.Drawing.Point(9, 320);
            this.label_CouplingGrade.Name = "label_CouplingGrade";
            this.label_CouplingGrade.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingGrade.TabIndex = 278;
            this.label_CouplingGrade.Text = "耦合等级：";
            // 
            // label_EnableCouplingToAdjust3
            // 
            this.label_EnableCouplingToAdjust3.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust3.Location = new System.Drawing.Point(9, 401);
            this.label_EnableCouplingToAdjust3.Name = "label_EnableCouplingToAdjust3";
            this.label_EnableCouplingToAdjust3.Size = new System.Drawing.Size(127, 20);
            this.label_EnableCouplingToAdjust3.TabIndex = 278;
            this.label_EnableCouplingToAdjust3.Text = "耦合优化3：";
            // 
            // checkBox_RCouplingOptimizationFour
            // 
            this.checkBox_RCouplingOptimizationFour.AutoSize = true;
            this.checkBox_RCouplingOptimizationFour.Location = new System.Drawing.Point(153, 428);
            this.checkBox_RCouplingOptimizationFour.Name = "checkBox_RCouplingOptimizationFour";
            this.checkBox_RCouplingOptimizationFour.Size = new System.Drawing.Size(30, 16);
            this.checkBox_RCouplingOptimizationFour.TabIndex = 272;
            this.checkBox_RCouplingOptimizationFour.Text = " ";
            this.checkBox_RCouplingOptimizationFour.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimizationThreeEnable
            // 
            this.checkBox_RCouplingOptimizationThreeEnable.AutoSize = true;
            this.checkBox_RCouplingOptimizationThreeEnable.Location = new System.Drawing.Point(234, 404);
            this.checkBox_RCouplingOptimizationThreeEnable.Name = "checkBox_RCouplingOptimizationThreeEnable";
            this.checkBox_RCouplingOptimizationThreeEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_RCouplingOptimizationThreeEnable.TabIndex = 272;
            this.checkBox_RCouplingOptimizationThreeEnable.Text = " ";
            this.checkBox_RCouplingOptimizationThreeEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_RBlankingThreeLevelEnable
            // 
            this.checkBox_RBlankingThreeLevelEnable.AutoSize = true;
            this.checkBox_RBlankingThreeLevelEnable.Location = new System.Drawing.Point(234, 111);
            this.checkBox_RBlankingThreeLevelEnable.Name = "checkBox_RBlankingThreeLevelEnable";
            this.checkBox_RBlankingThreeLevelEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_RBlankingThreeLevelEnable.TabIndex = 272;
            this.checkBox_RBlankingThreeLevelEnable.Text = " ";
            this.checkBox_RBlankingThreeLevelEnable.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(9, 347);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingOptimization1.TabIndex = 278;
            this.label_CouplingOptimization1.Text = "耦合优化1：";
            // 
            // checkBox_RBlankingTwoLevelEnable
            // 
            this.checkBox_RBlankingTwoLevelEnable.AutoSize = true;
            this.checkBox_RBlankingTwoLevelEnable.Location = new System.Drawing.Point(234, 57);
            this.checkBox_RBlankingTwoLevelEnable.Name = "checkBox_RBlankingTwoLevelEnable";
            this.checkBox_RBlankingTwoLevelEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_RBlankingTwoLevelEnable.TabIndex = 272;
            this.checkBox_RBlankingTwoLevelEnable.Text = " ";
            this.checkBox_RBlankingTwoLevelEnable.UseVisualStyleBackColor = true;
            // 
            // label_OpenShortRoadTest
            // 
            this.label_OpenShortRoadTest.AutoEllipsis = true;
            this.label_OpenShortRoadTest.Location = new System.Drawing.Point(12, 515);
            this.label_OpenShortRoadTest.Name = "label_OpenShortRoadTest";
            this.label_OpenShortRoadTest.Size = new System.Drawing.Size(84, 16);
            this.label_OpenShortRoadTest.TabIndex = 272;
            this.label_OpenShortRoadTest.Text = "开短路检测";
            this.label_OpenShortRoadTest.UseVisualStyleBackColor = true;
            this.label_OpenShortRoadTest.Click += new System.EventHandler(this.checkBox_RemoveBadPointsEnable_Click);
            // 
            // checkBox_TakePhotosOptimization
            // 
            this.checkBox_TakePhotosOptimization.AutoEllipsis = true;
            this.checkBox_TakePhotosOptimization.Location = new System.Drawing.Point(301, 543);
            this.checkBox_TakePhotosOptimization.Name = "checkBox_TakePhotosOptimization";
            this.checkBox_TakePhotosOptimization.Size = new System.Drawing.Size(72, 16);
            this.checkBox_TakePhotosOptimization.TabIndex = 272;
            this.checkBox_TakePhotosOptimization.Text = "拍照优化";
            this.checkBox_TakePhotosOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_WisdomEnergyConservation
            // 
            this.checkBox_WisdomEnergyConservation.AutoEllipsis = true;
            this.checkBox_WisdomEnergyConservation.Location = new System.Drawing.Point(153, 543);
            this.checkBox_WisdomEnergyConservation.Name = "checkBox_WisdomEnergyConservation";
            this.checkBox_WisdomEnergyConservation.Size = new System.Drawing.Size(72, 16);
            this.checkBox_WisdomEnergyConservation.TabIndex = 272;
            this.checkBox_WisdomEnergyConservation.Text = "智慧节能";
            this.checkBox_WisdomEnergyConservation.UseVisualStyleBackColor = true;
            // 
            // checkBox_StandbyEnergyConservation
            // 
            this.checkBox_StandbyEnergyConservation.AutoEllipsis = true;
            this.checkBox_StandbyEnergyConservation.Location = new System.Drawing.Point(11, 543);
            this.checkBox_StandbyEnergyConservation.Name = "checkBox_StandbyEnergyConservation";
            this.checkBox_StandbyEnergyConservation.Size = new System.Drawing.Size(72, 16);
            this.checkBox_StandbyEnergyConservation.TabIndex = 272;
            this.checkBox_StandbyEnergyConservation.Text = "待机模式";
            this.checkBox_StandbyEnergyConservation.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingEnhanceMode
            // 
            this.checkBox_RCouplingEnhanceMode.AutoSize = true;
            this.checkBox_RCouplingEnhanceMode.Location = new System.Drawing.Point(153, 297);
            this.checkBox_RCouplingEnhanceMode.Name = "checkBox_RCouplingEnhanceMode";
            this.checkBox_RCouplingEnhanceMode.Size = new System.Drawing.Size(30, 16);
            this.checkBox_RCouplingEnhanceMode.TabIndex = 272;
            this.checkBox_RCouplingEnhanceMode.Text = " ";
            this.checkBox_RCouplingEnhanceMode.UseVisualStyleBackColor = true;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(9, 299);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(139, 20);
            this.label_CoupledEnhancementModeEn.TabIndex = 278;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式：";
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.AutoEllipsis = true;
            this.label_CurrentRating.Location = new System.Drawing.Point(9, 484);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new System.Drawing.Size(139, 20);
            this.label_CurrentRating.TabIndex = 278;
            this.label_CurrentRating.Text = "电流检测等级：";
            // 
            // label_GrayUniformity
            // 
            this.label_GrayUniformity.AutoEllipsis = true;
            this.label_GrayUniformity.Location = new System.Drawing.Point(9, 270);
            this.label_GrayUniformity.Name = "label_GrayUniformity";
            this.label_GrayUniformity.Size = new System.Drawing.Size(139, 20);
            this.label_GrayUniformity.TabIndex = 278;
            this.label_GrayUniformity.Text = "灰度均匀性";
            // 
            // label_LowGrayHorizontalStripesImproved
            // 
            this.label_LowGrayHorizontalStripesImproved.AutoEllipsis = true;
            this.label_LowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(9, 243);
            this.label_LowGrayHorizontalStripesImproved.Name = "label_LowGrayHorizontalStripesImproved";
            this.label_LowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayHorizontalStripesImproved.TabIndex = 278;
            this.label_LowGrayHorizontalStripesImproved.Text = "低灰横条纹改善：";
            // 
            // checkBox_GCouplingOptimizationFour
            // 
            this.checkBox_GCouplingOptimizationFour.AutoSize = true;
            this.checkBox_GCouplingOptimizationFour.Location = new System.Drawing.Point(303, 432);
            this.checkBox_GCouplingOptimizationFour.Name = "checkBox_GCouplingOptimizationFour";
            this.checkBox_GCouplingOptimizationFour.Size = new System.Drawing.Size(30, 16);
            this.checkBox_GCouplingOptimizationFour.TabIndex = 273;
            this.checkBox_GCouplingOptimizationFour.Text = " ";
            this.checkBox_GCouplingOptimizationFour.UseVisualStyleBackColor = true;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(9, 216);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshCompensationTwo.TabIndex = 278;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            // 
            // checkBox_GCouplingOptimizationThreeEnable
            // 
            this.checkBox_GCouplingOptimizationThreeEnable.AutoSize = true;
            this.checkBox_GCouplingOptimizationThreeEnable.Location = new System.Drawing.Point(384, 408);
            this.checkBox_GCouplingOptimizationThreeEnable.Name = "checkBox_GCouplingOptimizationThreeEnable";
            this.checkBox_GCouplingOptimizationThreeEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_GCouplingOptimizationThreeEnable.TabIndex = 273;
            this.checkBox_GCouplingOptimizationThreeEnable.Text = " ";
            this.checkBox_GCouplingOptimizationThreeEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GBlankingThreeLevelEnable
            // 
            this.checkBox_GBlankingThreeLevelEnable.AutoSize = true;
            this.checkBox_GBlankingThreeLevelEnable.Location = new System.Drawing.Point(384, 112);
            this.checkBox_GBlankingThreeLevelEnable.Name = "checkBox_GBlankingThreeLevelEnable";
            this.checkBox_GBlankingThreeLevelEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_GBlankingThreeLevelEnable.TabIndex = 273;
            this.checkBox_GBlankingThreeLevelEnable.Text = " ";
            this.checkBox_GBlankingThreeLevelEnable.UseVisualStyleBackColor = true;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(9, 189);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshCompensationOne.TabIndex = 278;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            // 
            // checkBox_GBlankingTwoLevelEnable
            // 
            this.checkBox_GBlankingTwoLevelEnable.AutoSize = true;
            this.checkBox_GBlankingTwoLevelEnable.Location = new System.Drawing.Point(384, 58);
            this.checkBox_GBlankingTwoLevelEnable.Name = "checkBox_GBlankingTwoLevelEnable";
            this.checkBox_GBlankingTwoLevelEnable.Size = new System.Drawing.Size(30, 16);
            this.checkBox_GBlankingTwoLevelEnable.TabIndex = 273;
            this.checkBox_GBlankingTwoLevelEnable.Text = " ";
            this.checkBox_GBlankingTwoLevelEnable.UseVisualStyleBackColor = true;
            // 
            // label_FirstLineDarkCompensationTime
            // 
            this.label_FirstLineDarkCompensationTime.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationTime.Location = new System.Drawing.Point(9, 162);
            this.label_FirstLineDarkCompensationTime.Name = "label_FirstLineDarkCompensationTime";
            this.label_FirstLineDarkCompensationTime.Size = new System.Drawing.Size(139, 20);
            this.label_FirstLineDarkCompensationTime.TabIndex = 278;
            this.label_FirstLineDarkCompensationTime.Text = "第一扫偏暗补偿时间：";
            // 
            // checkBox_GCouplingEnhanceMode
            // 
            this.checkBox_GCouplingEnhanceMode.AutoSize = true;
            this.checkBox_GCouplingEnhanceMode.Location = new System.Drawing.Point(302, 297);
            this.checkBox_GCouplingEnhanceMode.Name = "checkBox_GCouplingEnhanceMode";
            this.checkBox_GCouplingEnhanceMode.Size = new System.Drawing.Size(30, 16);
            this.checkBox_GCouplingEnhanceMode.TabIndex = 273;
            this.checkBox_GCouplingEnhanceMode.Text = " ";
            this.checkBox_GCouplingEnhanceMode.UseVisualStyleBackColor = true;
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new System.Drawing.Point(9, 455);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new System.Drawing.Size(127, 20);
            this.label_EliminateOpenCrossGrade.TabIndex = 278;
            this.label_EliminateOpenCrossGrade.Text = "消开路十字架等级：";
            // 
            // label_FirstLineDarkCompensationLevel
            // 
            this.label_FirstLineDarkCompensationLevel.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationLevel.Location = new System.Drawing.Point(9, 135);
            this.label_FirstLineDarkCompensationLevel.Name = "label_FirstLineDarkCompensationLevel";
            this.label_FirstLineDarkCompensationLevel.Size = new System.Drawing.Size(139, 20);
            this.label_FirstLineDarkCompensationLevel.TabIndex = 278;
            this.label_FirstLineDarkCompensationLevel.Text = "第一扫偏暗补偿等级：";
            // 
            // label_EnableCouplingToAdjust4
            // 
            this.label_EnableCouplingToAdjust4.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust4.Location = new System.Drawing.Point(9, 428);
            this.label_EnableCouplingToAdjust4.Name = "label_EnableCouplingToAdjust4";
            this.label_EnableCouplingToAdjust4.Size = new System.Drawing.Size(127, 20);
            this.label_EnableCouplingToAdjust4.TabIndex = 278;
            this.label_EnableCouplingToAdjust4.Text = "耦合优化4：";
            // 
            // label_ShadowEliminationLevel_3
            // 
            this.label_ShadowEliminationLevel_3.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_3.Location = new System.Drawing.Point(9, 108);
            this.label_ShadowEliminationLevel_3.Name = "label_ShadowEliminationLevel_3";
            this.label_ShadowEliminationLevel_3.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationLevel_3.TabIndex = 278;
            this.label_ShadowEliminationLevel_3.Text = "消影3等级：";
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(9, 374);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(127, 20);
            this.label_EnableCouplingToAdjust.TabIndex = 278;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // label_ShadowEliminationLevel_2
            // 
            this.label_ShadowEliminationLevel_2.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_2.Location = new System.Drawing.Point(9, 54);
            this.label_ShadowEliminationLevel_2.Name = "label_ShadowEliminationLevel_2";
            this.label_ShadowEliminationLevel_2.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationLevel_2.TabIndex = 278;
            this.label_ShadowEliminationLevel_2.Text = "消影2等级：";
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(9, 81);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationTime.TabIndex = 278;
            this.label_ShadowEliminationTime.Text = "消影2时间：";
            // 
            // label_ShadowEliminationLevel_1
            // 
            this.label_ShadowEliminationLevel_1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_1.Location = new System.Drawing.Point(9, 27);
            this.label_ShadowEliminationLevel_1.Name = "label_ShadowEliminationLevel_1";
            this.label_ShadowEliminationLevel_1.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationLevel_1.TabIndex = 278;
            this.label_ShadowEliminationLevel_1.Text = "消影1等级：";
            // 
            // crystalButton_DefalutValue
            // 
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(373, 574);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_DefalutValue.TabIndex = 279;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(516, 574);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Send.TabIndex = 277;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(8, 574);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(656, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 288;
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
            this.dataGridView_RegistorList.RowHeadersWidth = 51;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_SM16609Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_SM16609Extend";
            this.Size = new System.Drawing.Size(1294, 612);
            this.Load += new System.EventHandler(this.UC_SM16609Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingThreeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTwoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateOpenCircuitCrossLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingThreeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTwoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateOpenCircuitCrossLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentCheckLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateOpenCircuitCrossLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingThreeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTwoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
