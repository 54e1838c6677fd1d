/*
 * Lets the user edit one chip's extended settings for a scan board, either as per-colour numeric
 * settings, current gains and a bad-point switch on the ordinary panel, or as hex register words
 * in a grid on the expert panel. All edits go into a clone of the chip property taken when
 * ScanBdProp is set, and that must happen before Load, because Load reads the clone without a null
 * check when it builds the grid. Switching modes first copies the panel being left into the clone,
 * then redraws the other panel from it. SaveDataParam reads whichever panel is active and adds the
 * scan-board fields. Writes to hardware go through ServerProxy, and their completion callbacks
 * move to the UI thread to show success messages chosen by request tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Chip-specific extension page built on UC_ChipExtendBase, whose members supply
    /// SenderProperty, LanguageTable, SelectedPortName, ServerProxy and SetBadPointEnToHW.
    /// </summary>
    public class UC_GALVITRA2200Extend : NewChip.UC_ChipExtendBase
    {
        #region 字段

        /// <summary>
        /// Set to true at the start of the Load handler and back to false at its end, so it is true
        /// only while the initial UI is being filled.
        /// </summary>
        private Boolean _isInitial
        {
            get;
            set;
        } = false;

        /// <summary>
        /// 寄存器显示区的标识头字符串
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "BIT47-BIT32", "BIT31-BIT16", "BIT15-BIT0" };

        /// <summary>
        /// 芯片扩展配置属性类
        /// </summary>
        private ChipGALVITRA2200RGBVExtendProperty _extendProperty;

        /// <summary>
        /// Set only by the mode button, so UpDataMode copies data out of the panel being left. Load
        /// calls UpDataMode with this still false, so opening the control only draws from the
        /// property and never overwrites it with the designer's default control values.
        /// </summary>
        private bool _isClick = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UC_GALVITRA2200Extend()
        {
            ChipType = new ChipType(399, false);
            InitializeComponent();
        }
        #endregion

        #region 属性

        //接收卡属性；
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// The getter returns the stored scan-board object after copying the edited clone into its
        /// chip property. The setter clones the incoming chip property only when it has the
        /// expected type, so edits never touch the caller's object until the getter copies them
        /// back.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Runs on every read, so callers see whatever the last SaveDataParam stored in the
                // clone; values still sitting only in the controls are not included.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipGALVITRA2200RGBVExtendProperty);
                return _scanBdProp;
            }

            set
            {
                // For any other chip property type, _extendProperty keeps its earlier value while
                // the scan-board reference below is still replaced.
                if (value.ChipPropey is ChipGALVITRA2200RGBVExtendProperty)
                {
                    ChipGALVITRA2200RGBVExtendProperty property = value.ChipPropey as ChipGALVITRA2200RGBVExtendProperty;
                    _extendProperty = (ChipGALVITRA2200RGBVExtendProperty)property.Clone();
                }
                // Kept for ResetScanPropParams and UpdateAutoRefreshParam, which read its module
                // scan type, RefNumPerVs and auto refresh settings.
                _scanBdProp = value;
            }
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_GALVITRA2200Extend_Load(object sender, EventArgs e)
        {
            // Translate must run before InitRegistorList, because the grid column headers are
            // taken from the translated _strRegistor entries.
            _isInitial = true;
            Translate();

            InitCurrentGain(_extendProperty);
            InitRegistorList();
            // With _isClick false this only shows the panel that matches the stored mode and fills
            // it from the property.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel beside the ordinary one, at x=641 on a
            // 1272-wide control. Moving it onto the ordinary panel's spot and narrowing the
            // control to 635 makes the two panels overlap, so the expert panel's visibility alone
            // decides which one is seen.
            panel_Expert.Location = panel_Oridinary.Location;
            Size = new Size(635, this.Size.Height);
            _isInitial = false;
        }

        /// <summary>
        /// 刷新芯片电流增益显示
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipGALVITRA2200RGBVExtendProperty extendProperty)
        {
            // A null property leaves the gain control at its designer state. The lines below read
            // the field, which is the same object the Load handler passes in.
            if (extendProperty == null)
            {
                return;
            }

            // The gain step info is given to the gain control before the three channel gains are
            // set on it.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化"寄存器"列表
        /// </summary>
        private void InitRegistorList()
        {
            // Each of the four columns gets a quarter of the grid width left after the row header,
            // minus 5 px. For example, with the 629 px designer width and a 41 px row header: (629
            // - 41) / 4 - 5 = 142.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // The columns are rebuilt from scratch, so running this again does not add duplicate
            // columns.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn RegIndexColumn = new DataGridViewTextBoxColumn();
            RegIndexColumn.Name = "RegistorIndex";
            RegIndexColumn.HeaderText = _strRegistor[0];
            RegIndexColumn.DataPropertyName = "RegistorIndex";
            RegIndexColumn.ReadOnly = true;
            RegIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegIndexColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(RegIndexColumn);

            RegIndexColumn = new DataGridViewTextBoxColumn();
            RegIndexColumn.Name = "RedChipRegistor";
            RegIndexColumn.HeaderText = _strRegistor[1];
            RegIndexColumn.DataPropertyName = "RedChipRegistor";
            RegIndexColumn.ReadOnly = true;
            RegIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegIndexColumn.Width = width ;
            dataGridView_RegistorList.Columns.Add(RegIndexColumn);

            RegIndexColumn = new DataGridViewTextBoxColumn();
            RegIndexColumn.Name = "GreenChipRegistor";
            RegIndexColumn.HeaderText = _strRegistor[2];
            RegIndexColumn.DataPropertyName = "GreenChipRegistor";
            RegIndexColumn.ReadOnly = true;
            RegIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegIndexColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(RegIndexColumn);

            RegIndexColumn = new DataGridViewTextBoxColumn();
            RegIndexColumn.Name = "BlueChipRegistor";
            RegIndexColumn.HeaderText = _strRegistor[3];
            RegIndexColumn.DataPropertyName = "BlueChipRegistor";
            RegIndexColumn.ReadOnly = true;
            RegIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            RegIndexColumn.Width = width ;
            dataGridView_RegistorList.Columns.Add(RegIndexColumn);

            // Clearing the rows first means the grid always holds exactly REG_LENGTH rows.
            // UpdateRegUIControl and GetDataFromAdvaced depend on row i matching register index i.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int rowIndex = 0;
            // Row i shows a 1-based index and the red, green and blue RegValue[i] as four
            // uppercase hex digits. For example, 4660 is shown as "1234" and 10 as "000A".
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.Height = 30;//行高；
                rowIndex = dataGridView_RegistorList.Rows.Add(newRow);

                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString(); 
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // Only the three value cells can be edited; dataGridView_RegistorList_CellEndEdit
                // checks each edit.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;

            }       
        }      

        /// <summary>
        /// 将界面数据(包含常规模块和专家模式)更新给芯片属性类
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the panel for the stored mode is read, so changes left unsaved on the hidden
            // panel are lost. Panel data is copied in first, then ResetScanPropParams overwrites
            // the scan fields, then the finished property is registered for auto refresh.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            ResetScanPropParams();
            UpdateAutoRefreshParam();
        }

        /// <summary>
        /// 保存当前场频的 自动调整刷新率 配置参数
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            // Runs only when a non-empty auto refresh list exists, a property is loaded, and the
            // base flag IsConfigAutoAdjustRefreshRateParam is false. The sender's field rate is
            // mapped to a frequency type, and the current property object is registered as the
            // setting for that field.
            if (_scanBdProp != null
                && _scanBdProp.ChipAutoAdjustRefreshRateParam != null
                && _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
                && _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0
                && _extendProperty != null
                && !base.IsConfigAutoAdjustRefreshRateParam)
            {
                AutoAdjustFreqType freqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)base.SenderProperty.FieldRate);
                _scanBdProp.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = freqType,
                    IsConfigCurrentField = true,
                    RefreshRateParam = _extendProperty,
                });
            }
        }

        /// <summary>
        /// Assumes InitRegistorList has already created REG_LENGTH rows; it rewrites only the three
        /// value columns and leaves the index column as it is.
        /// </summary>
        private void UpdateRegUIControl()
        {
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4"); 
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }
        /// <summary>
        /// 高级模块数据提取
        /// </summary>
        private void GetDataFromAdvaced()
        {          
            // Each row index writes RegValue at the same index. Convert.ToUInt16 with base 16
            // throws on text that is not hex or is above FFFF, and a null cell throws on ToString.
            // CellEndEdit normally replaces bad input with "0000" before this runs.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            for (int index = 0; index < dataGridView_RegistorList.RowCount; index++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[index];
                _extendProperty.RedProperty.RegValue[index] = Convert.ToUInt16(row.Cells[1].Value.ToString(),16);
                _extendProperty.GreenProperty.RegValue[index] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[index] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 将数据更新到"常规模式"界面上
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // These are the reverse of GetDataFromOrdinary: the same fields go back into the same
            // controls, followed by the bad-point checkbox and the gains.
            SetNumericUpDownControlValue(numericUpDown_PWMWidthModulationAdjustmentR, _extendProperty.PWMWidthModulationAdjustmentR);
            SetNumericUpDownControlValue(numericUpDown_PWMWidthModulationAdjustmentG, _extendProperty.PWMWidthModulationAdjustmentG);
            SetNumericUpDownControlValue(numericUpDown_PWMWidthModulationAdjustmentB, _extendProperty.PWMWidthModulationAdjustmentB);

            SetNumericUpDownControlValue(numericUpDown_GrayscaleandWhiteBalanceAdjustmentR, _extendProperty.GrayscaleandWhiteBalanceAdjustmentR);
            SetNumericUpDownControlValue(numericUpDown_GrayscaleandWhiteBalanceAdjustmentG, _extendProperty.GrayscaleandWhiteBalanceAdjustmentG);
            SetNumericUpDownControlValue(numericUpDown_GrayscaleandWhiteBalanceAdjustmentB, _extendProperty.GrayscaleandWhiteBalanceAdjustmentB);

            SetNumericUpDownControlValue(numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR, _extendProperty.HighLowGrayscaleCouplingandCrossPanelColorDifferenceR);
            SetNumericUpDownControlValue(numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG, _extendProperty.HighLowGrayscaleCouplingandCrossPanelColorDifferenceG);
            SetNumericUpDownControlValue(numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB, _extendProperty.HighLowGrayscaleCouplingandCrossPanelColorDifferenceB);
            SetNumericUpDownControlValue(numericUpDown_LowGrayscaleMoiréOptimization, _extendProperty.LowGrayscaleMoiréOptimization);

            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.EnableToRemoveBadPoints;
            // The bad-point button can be used only while the enable checkbox is ticked, which
            // matches the rule kept in checkBox_EnableToRemoveBadPoints_Click.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 常规模式数据提取
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // The decimal control values are cast to byte. The designer maxima (15 for PWM, 31 for
            // grayscale/white balance, 3 for coupling and low-gray) keep every value within byte
            // range.
            _extendProperty.PWMWidthModulationAdjustmentR = (byte)numericUpDown_PWMWidthModulationAdjustmentR.Value;
            _extendProperty.PWMWidthModulationAdjustmentG = (byte)numericUpDown_PWMWidthModulationAdjustmentG.Value;
            _extendProperty.PWMWidthModulationAdjustmentB = (byte)numericUpDown_PWMWidthModulationAdjustmentB.Value;

            _extendProperty.GrayscaleandWhiteBalanceAdjustmentR = (byte)numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.Value;
            _extendProperty.GrayscaleandWhiteBalanceAdjustmentG = (byte)numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.Value;
            _extendProperty.GrayscaleandWhiteBalanceAdjustmentB = (byte)numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.Value;

            _extendProperty.HighLowGrayscaleCouplingandCrossPanelColorDifferenceR = (byte)numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.Value;
            _extendProperty.HighLowGrayscaleCouplingandCrossPanelColorDifferenceG = (byte)numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.Value;
            _extendProperty.HighLowGrayscaleCouplingandCrossPanelColorDifferenceB = (byte)numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.Value;
            _extendProperty.LowGrayscaleMoiréOptimization = (byte)numericUpDown_LowGrayscaleMoiréOptimization.Value;
            _extendProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            int redValue, greenValue, blueValue;
            // The gain control returns its three channel values through out parameters, and they
            // are stored without conversion.
            uC_ChipCurrentGain1.GetCurrentGain(out redValue, out greenValue, out blueValue);
            _extendProperty.RedGain = redValue;
            _extendProperty.GreenGain = greenValue;
            _extendProperty.BlueGain = blueValue;
        }

        /// <summary>
        /// "默认设置"按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // After the user confirms, the registers go back to defaults and the scan fields are
            // copied in again. Only the visible panel is redrawn, and IsAdvancedMode is set to
            // match it, so the hidden panel is redrawn later by UpDataMode.
            string Str = (GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?"));
            DialogResult ret = CustomMessageBox.ShowCustomMessageBox(ParentForm, Str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (ret == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanPropParams();

                //刷新界面 
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true ; //高级模式中的默认值
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false ;//常规模式中的默认值
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// 复位以下字段;
        /// </summary>
        private void ResetScanPropParams()
        {
            // Both fields are always taken from the scan-board property, overwriting whatever
            // defaults or panel data put there. RefNumPerVs is narrowed to byte.
            _extendProperty.ScanType = _scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (byte)_scanBdProp.RefNumPerVs;
        }

        /// <summary>
        /// "高级模式"按钮响应事件
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Sets _isClick first, so UpDataMode saves the current panel into the property before
            // it switches.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 更新界面和数据
        /// </summary>
        /// <param name="enable">true：表示"专家模式"（此时"Expert"面板可见）；
        ///                      false：表示"常规模式"（此时"Expert"面板不可见）</param>
        private void UpDataMode(bool enable)
        {
            // Setting Visible raises VisibleChanged during the assignment, and that handler also
            // sets the button text. The text assigned here comes after it and is the one that
            // remains.
            string Str = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out Str))
                {
                    Str = "普通模式";
                }
                crystalButton_Advance.Text = Str;

                if (_isClick)
                {
                    // Going to expert mode, the ordinary inputs are saved into the property before
                    // the grid is redrawn from it. Going back, the grid values are saved first in
                    // the same way.
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out Str))
                {
                    Str = "高级模式";
                }
                crystalButton_Advance.Text = Str;

                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }
            // The mode flag changes only after the old panel's data has been read, because the
            // GetData calls above do not look at the flag.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// "发送"按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 将当前所有扩展寄存器数据更新给屏体控制卡并发送
        /// </summary>
        private void SendRegData()
        {
            // SaveDataParam runs first, so the bytes sent match the active panel, with scan fields
            // and auto refresh already updated. If GetSpecialGroupBytes returns null, nothing is
            // sent and no message appears.
            if (_extendProperty == null)
            {
                return;
            }

            SaveDataParam();

            byte[] specialGroup = _extendProperty.GetSpecialGroupBytes();
            if (specialGroup != null)
            {
                // SendRegDataToHW splits this address into high word 0x1B00 and low word 0x0000.
                // The tag makes languageDeal show a success message when the write is
                // acknowledged.
                SendRegDataToHW(0x1B000000, specialGroup, "SendExtendDataSuccessful");
            }
        }
        /// <summary>
        /// "去除坏点"按钮响应事件
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected port and a server proxy. It sends the removal bytes
            // untagged, blocks the UI thread for 50 ms, then writes the single byte 0x02 to
            // address 0x0100009E, and only this last write triggers a message.
            if (string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
            {
                return;
            }

            byte[] byteBuffer = _extendProperty.GetRempveRegBytes();
            SendRegDataToHW(0x1B000300, byteBuffer, "");
            Thread.Sleep(50);
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }

        /// <summary>
        /// 开启或关闭内置去除坏点功能
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The chained assignment makes the property flag and the button's Enabled state both
            // follow the checkbox. Group 6 of the removal registers is then written to 0x1B000030
            // without a tag, so no message follows, and after that the base class's
            // SetBadPointEnToHW is called with the same state.
            crystalButton_GetRidOfTheBadPoints.Enabled = _extendProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            SendRegDataToHW(0x1B000030, _extendProperty.GetRemoveRegOneGroupByte(6), "");
            SetBadPointEnToHW(checkBox_EnableToRemoveBadPoints.Checked);
        }

        /// <summary>
        /// 根据界面显示的内容更新模式按钮文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // Whenever the expert panel's visibility changes, the button text is set to the mode
            // it would switch to. If the language table has no entry for the key, the built-in
            // Chinese text is used.
            string Str = "";
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out Str))
                {
                    Str = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out Str))
                {
                    Str = "高级模式";
                }
            }

            crystalButton_Advance.Text = Str;
        }

        /// <summary>
        /// 校验输入的寄存器值，不是0x0000~0xFFFF之间的十六进制数时恢复为0000并提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The cell text is parsed as hex into an int, and any value outside 0x0000–0xFFFF is
            // reset to "0000" with a warning. For example, "10000" gives 65536, which fails the
            // upper check, and "FFFFFFFF" parses to -1, which fails the lower check. Text that is
            // not hex, or a null cell, throws and is handled the same way in the catch.
            string Str = string.Empty;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out Str))
            {
                Str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (value < 0 || value > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, Str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4"); ;
                CustomMessageBox.ShowCustomMessageBox(ParentForm, Str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // Each header keeps its current text when the language table has no entry for it. With
            // no table at all, the Chinese defaults stay in place.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "BIT47-BIT32", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "BIT31-BIT16", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BIT15-BIT0", _strRegistor[3]);
            }
        }

        /// <summary>
        /// 发送"寄存器"数据
        /// </summary>
        /// <param name="dataAddr">长度为4字节，高16位和低16位分别作为高、低地址</param>
        /// <param name="data">需要下发的数据</param>
        /// <param name="strTag">请求标识</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit words. For example, 0x1B000300 gives
            // high 0x1B00 and low 0x0300. The shift always leaves a value that fits in a ushort.
            ushort highAddress = Convert.ToUInt16(dataAddr >> 16);
            ushort lowAddress = (ushort)dataAddr;

            // Completion goes to CompleteRequestSendExtendData, not the base
            // CompleteRequestDealing. strTag is kept on the request so that callback can choose a
            // message; data must not be null, because its Length is read here.
            PackageRequestWriteData wrequest = new PackageRequestWriteData(SelectedPortName, 254, 255,
               1, 255, ushort.MaxValue, highAddress, lowAddress, 0,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(wrequest);
        }

        #region 虚函数、事件等

        /// <summary>
        /// CompleteRequestDealing函数的实现；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A call from a worker thread re-invokes this method synchronously on the UI thread. A
            // message appears only for a fully successful request (ack 0, comm success, package
            // ok) whose tag is one of the three checked below. None of those tags is passed by
            // this class's SendRegDataToHW.
            if (!InvokeRequired)
            {
                string Str = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out Str))
                        {
                            Str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, Str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "SendResetData")
                    {
                        if (!CustomTransform.GetLanguageString("SendResetData", LanguageTable, out Str))
                        {
                            Str = "重置成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, Str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out Str))
                        {
                            Str = "去除坏点成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, Str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler h = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(h, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Uses the same UI-thread hand-off and success test as CompleteRequestDealing. Failed
        /// requests show nothing, and successful ones go to languageDeal.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                string msg = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    languageDeal(e, msg);
                }
            }
            else
            {
                CompletePackageRequestEventHandler h = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(h, new object[] { sender, e });
            }
        }

        /// <summary>
        /// msg is only an output for the language lookup; the value passed in is never read. An
        /// empty or unknown tag, like the untagged writes in this class, shows no message.
        /// </summary>
        public void languageDeal(CompletePackageRequestEventArgs e, string msg)
        {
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
            }
        }
        #endregion 
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// The ordinary panel holds the numeric settings, gain control and bad-point controls. In
        /// the designer layout both panels are 629×350, so they can overlap once Load moves the
        /// expert panel.
        /// </summary>
        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayscaleandWhiteBalanceAdjustmentB;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayscaleandWhiteBalanceAdjustmentG;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private System.Windows.Forms.Label label_LowGrayscaleMoiréOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayscaleMoiréOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR;
        private System.Windows.Forms.Label label_HighLowGrayscaleCouplingandCrossPanelColorDifference;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayscaleandWhiteBalanceAdjustmentR;
        private System.Windows.Forms.Label label_GrayscaleandWhiteBalanceAdjustment;
        private System.Windows.Forms.Label label_PWMWidthModulationAdjustment;
        private System.Windows.Forms.NumericUpDown numericUpDown_PWMWidthModulationAdjustmentB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PWMWidthModulationAdjustmentG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PWMWidthModulationAdjustmentR;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_BlueReg;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        /// <summary>
        /// Contains only the register grid, which fills it. Its visibility is the mode shown on
        /// screen, while _extendProperty.IsAdvancedMode is the mode used when saving.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB = new System.Windows.Forms.NumericUpDown();
            this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference = new System.Windows.Forms.Label();
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.label_LowGrayscaleMoiréOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayscaleMoiréOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR = new System.Windows.Forms.NumericUpDown();
            this.label_GrayscaleandWhiteBalanceAdjustment = new System.Windows.Forms.Label();
            this.label_PWMWidthModulationAdjustment = new System.Windows.Forms.Label();
            this.numericUpDown_PWMWidthModulationAdjustmentB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PWMWidthModulationAdjustmentG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PWMWidthModulationAdjustmentR = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleMoiréOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMWidthModulationAdjustmentB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMWidthModulationAdjustmentG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMWidthModulationAdjustmentR)).BeginInit();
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 350);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB);
            this.panel_Oridinary.Controls.Add(this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayscaleMoiréOptimization);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayscaleMoiréOptimization);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR);
            this.panel_Oridinary.Controls.Add(this.label_GrayscaleandWhiteBalanceAdjustment);
            this.panel_Oridinary.Controls.Add(this.label_PWMWidthModulationAdjustment);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PWMWidthModulationAdjustmentB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PWMWidthModulationAdjustmentG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_PWMWidthModulationAdjustmentR);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 11);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 350);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(13, 154);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB
            // 
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.Location = new System.Drawing.Point(479, 92);
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.Name = "numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB";
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.TabIndex = 269;
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_HighLowGrayscaleCouplingandCrossPanelColorDifference
            // 
            this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference.Location = new System.Drawing.Point(7, 97);
            this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference.Name = "label_HighLowGrayscaleCouplingandCrossPanelColorDifference";
            this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference.Size = new System.Drawing.Size(126, 19);
            this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference.TabIndex = 203;
            this.label_HighLowGrayscaleCouplingandCrossPanelColorDifference.Text = "高低灰耦合和跨版色差";
            // 
            // numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR
            // 
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.Location = new System.Drawing.Point(152, 95);
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.Name = "numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR";
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.TabIndex = 204;
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG
            // 
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.Location = new System.Drawing.Point(321, 92);
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.Name = "numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG";
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.TabIndex = 268;
            this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_GrayscaleandWhiteBalanceAdjustmentB
            // 
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.Location = new System.Drawing.Point(479, 63);
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.Name = "numericUpDown_GrayscaleandWhiteBalanceAdjustmentB";
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.TabIndex = 267;
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GrayscaleandWhiteBalanceAdjustmentG
            // 
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.Location = new System.Drawing.Point(321, 63);
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.Name = "numericUpDown_GrayscaleandWhiteBalanceAdjustmentG";
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.TabIndex = 266;
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(115, 308);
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
            this.checkBox_EnableToRemoveBadPoints.AutoEllipsis = true;
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(13, 309);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 25);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // label_LowGrayscaleMoiréOptimization
            // 
            this.label_LowGrayscaleMoiréOptimization.Location = new System.Drawing.Point(7, 129);
            this.label_LowGrayscaleMoiréOptimization.Name = "label_LowGrayscaleMoiréOptimization";
            this.label_LowGrayscaleMoiréOptimization.Size = new System.Drawing.Size(118, 18);
            this.label_LowGrayscaleMoiréOptimization.TabIndex = 211;
            this.label_LowGrayscaleMoiréOptimization.Text = "低灰麻点优化";
            // 
            // numericUpDown_LowGrayscaleMoiréOptimization
            // 
            this.numericUpDown_LowGrayscaleMoiréOptimization.Location = new System.Drawing.Point(152, 126);
            this.numericUpDown_LowGrayscaleMoiréOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowGrayscaleMoiréOptimization.Name = "numericUpDown_LowGrayscaleMoiréOptimization";
            this.numericUpDown_LowGrayscaleMoiréOptimization.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LowGrayscaleMoiréOptimization.TabIndex = 215;
            // 
            // numericUpDown_GrayscaleandWhiteBalanceAdjustmentR
            // 
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.Location = new System.Drawing.Point(152, 64);
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.Name = "numericUpDown_GrayscaleandWhiteBalanceAdjustmentR";
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.TabIndex = 202;
            this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GrayscaleandWhiteBalanceAdjustment
            // 
            this.label_GrayscaleandWhiteBalanceAdjustment.Location = new System.Drawing.Point(7, 66);
            this.label_GrayscaleandWhiteBalanceAdjustment.Name = "label_GrayscaleandWhiteBalanceAdjustment";
            this.label_GrayscaleandWhiteBalanceAdjustment.Size = new System.Drawing.Size(109, 18);
            this.label_GrayscaleandWhiteBalanceAdjustment.TabIndex = 201;
            this.label_GrayscaleandWhiteBalanceAdjustment.Text = "灰度和白平衡调节";
            // 
            // label_PWMWidthModulationAdjustment
            // 
            this.label_PWMWidthModulationAdjustment.Location = new System.Drawing.Point(7, 35);
            this.label_PWMWidthModulationAdjustment.Name = "label_PWMWidthModulationAdjustment";
            this.label_PWMWidthModulationAdjustment.Size = new System.Drawing.Size(92, 18);
            this.label_PWMWidthModulationAdjustment.TabIndex = 188;
            this.label_PWMWidthModulationAdjustment.Text = "PWM展宽调节";
            // 
            // numericUpDown_PWMWidthModulationAdjustmentB
            // 
            this.numericUpDown_PWMWidthModulationAdjustmentB.Location = new System.Drawing.Point(479, 34);
            this.numericUpDown_PWMWidthModulationAdjustmentB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PWMWidthModulationAdjustmentB.Name = "numericUpDown_PWMWidthModulationAdjustmentB";
            this.numericUpDown_PWMWidthModulationAdjustmentB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_PWMWidthModulationAdjustmentB.TabIndex = 195;
            this.numericUpDown_PWMWidthModulationAdjustmentB.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numericUpDown_PWMWidthModulationAdjustmentG
            // 
            this.numericUpDown_PWMWidthModulationAdjustmentG.Location = new System.Drawing.Point(321, 34);
            this.numericUpDown_PWMWidthModulationAdjustmentG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PWMWidthModulationAdjustmentG.Name = "numericUpDown_PWMWidthModulationAdjustmentG";
            this.numericUpDown_PWMWidthModulationAdjustmentG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_PWMWidthModulationAdjustmentG.TabIndex = 199;
            this.numericUpDown_PWMWidthModulationAdjustmentG.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numericUpDown_PWMWidthModulationAdjustmentR
            // 
            this.numericUpDown_PWMWidthModulationAdjustmentR.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_PWMWidthModulationAdjustmentR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PWMWidthModulationAdjustmentR.Name = "numericUpDown_PWMWidthModulationAdjustmentR";
            this.numericUpDown_PWMWidthModulationAdjustmentR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_PWMWidthModulationAdjustmentR.TabIndex = 200;
            this.numericUpDown_PWMWidthModulationAdjustmentR.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(331, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(489, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(506, 378);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(103, 27);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(19, 378);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(375, 378);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 350);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.panel_Expert_VisibleChanged);
            // 
            // UC_GALVITRA2200Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_GALVITRA2200Extend";
            this.Size = new System.Drawing.Size(1272, 411);
            this.Load += new System.EventHandler(this.UC_GALVITRA2200Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighLowGrayscaleCouplingandCrossPanelColorDifferenceG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleMoiréOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayscaleandWhiteBalanceAdjustmentR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMWidthModulationAdjustmentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMWidthModulationAdjustmentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMWidthModulationAdjustmentR)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
