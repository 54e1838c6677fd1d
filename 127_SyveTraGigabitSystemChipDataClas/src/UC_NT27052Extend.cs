/*
 * Edits the extended register set of a driver board with red, green and blue chips, and sends it
 * to the hardware. A caller passes a ScanBoardProperty in through ScanBdProp, and its chip
 * property is cloned into _extendProperty. Both views read from and write to that one object, and
 * the getter copies it back out. The normal panel holds per-field numeric boxes, combo boxes and
 * check boxes; the advanced grid shows 34 raw 16-bit registers per color as four-digit hex.
 * Switching views or sending first pulls the visible view's values into _extendProperty;
 * SendRegData then serializes and sends it, and CompleteRequestDealing picks a message from the
 * reply and its tag. ScanBdProp must be set before the control loads, because Load reads
 * _extendProperty at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_NT27052Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip registers, cloned from the incoming property so that edits stay
        /// local until ScanBdProp is read or data is sent. It stays null until ScanBdProp is set
        /// with a matching chip property.
        /// </summary>
        private ChipNT27052RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Board settings passed in through ScanBdProp. Its ChipPropey receives the edited copy
        /// when the property is read, and its StandardLedModuleProp supplies the scan type that
        /// ResetScanPropParams copies.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Grid header texts in column order. Translate may replace them, so it has to run before
        /// InitRegistorList builds the columns.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };          
        /// <summary>
        /// Set only by a click on the mode button. It tells UpdateMode to pull values from the view
        /// being left, and UpdateMode clears it again, so the call made from Load never reads
        /// values back from the controls.
        /// </summary>
        private bool _isClick;          
        /// <summary>
        /// True while UpdateMode writes the mode button text, so that the button's TextChanged
        /// handler does not work out the text a second time.
        /// </summary>
        private bool _isInitUI;      
        private byte _lineScanGamma;

        public UC_NT27052Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(310, false);
        }

        /// <summary>
        /// 芯片扩展属性接口
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Before the board property is handed out, the edited copy is written into its chip
            // property. This copies whatever _extendProperty holds, not the controls, so
            // SaveDataParam must run first if the on-screen edits are to be included.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipNT27052RGBVExtendProperty);
                // Returns the same object the setter stored, now carrying the edited chip values.
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of the NT27052 extended type is cloned. Any other type
                // leaves _extendProperty as it was, while the board property below is still
                // replaced.
                if (value.ChipPropey is ChipNT27052RGBVExtendProperty)
                {
                    ChipNT27052RGBVExtendProperty temp = value.ChipPropey as ChipNT27052RGBVExtendProperty;
                    // Cloning leaves the caller's object untouched until the getter copies the
                    // edits back into it.
                    _extendProperty = (ChipNT27052RGBVExtendProperty)temp.Clone();
                }
                _scanBoardProperty = value;
            }
        }

        private void UC_NT27052Extend_Load(object sender, EventArgs e)
         {
            // Headers are translated first because InitRegistorList reads _strRegistor for the
            // column titles.
            Translate();            
            InitRegistorList();
            // The combo items must exist before UpdateMode runs. UpdateOrdinaryUI sets
            // SelectedIndex, and WinForms throws ArgumentOutOfRangeException for an index past the
            // item count.
            Initassembly();
            // Shows the mode saved in the property. _isClick is still false here, so nothing is
            // read back from the controls.
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The designer places the advanced panel to the right of the normal one, at x 656.
            // Moving it onto the normal panel's spot and narrowing the control to 666 pixels
            // stacks the two panels, so whichever one is visible is the one seen.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(666, this.Size.Height);
           
           
        }
                
        private void Translate()
        {
            // Without a language table the Chinese defaults stay. Each lookup passes the current
            // text as its fallback.
            if (LanguageTable != null)
            {               
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);               
            }
        }
        
        #region 扩展界面方法
        /// <summary>
        /// 初始化扫描板寄存器
        /// </summary>
        private void InitRegistorList()
        {           
            // Splits the grid width, less the row header, evenly over four columns with 5 pixels
            // spare each. With the designer sizes, (629 - 51) / 4 gives 144 by integer division,
            // and minus 5 gives 139.
            int cellWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Columns and rows are both cleared first, so a second call rebuilds the grid instead
            // of appending to it.
            dataGridView_RegistorList.Columns.Clear();
            
            DataGridViewTextBoxColumn colRegistorIndex = new DataGridViewTextBoxColumn();
            colRegistorIndex.Name = "RegistorIndex";
            colRegistorIndex.HeaderText = _strRegistor[0];
            colRegistorIndex.DataPropertyName = "RegistorIndex";
            colRegistorIndex.ReadOnly = true;
            colRegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRegistorIndex.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(colRegistorIndex);

            DataGridViewTextBoxColumn colRedChipRegistor = new DataGridViewTextBoxColumn();
            colRedChipRegistor.Name = "RedChipRegistor";
            colRedChipRegistor.HeaderText = _strRegistor[1];
            colRedChipRegistor.DataPropertyName = "RedChipRegistor";
            colRedChipRegistor.ReadOnly = true;
            colRedChipRegistor.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRedChipRegistor.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(colRedChipRegistor);

            DataGridViewTextBoxColumn colGreenChipRegistor = new DataGridViewTextBoxColumn();
            colGreenChipRegistor.Name = "GreenChipRegistor";
            colGreenChipRegistor.HeaderText = _strRegistor[2];
            colGreenChipRegistor.DataPropertyName = "GreenChipRegistor";
            colGreenChipRegistor.ReadOnly = true;
            colGreenChipRegistor.SortMode = DataGridViewColumnSortMode.NotSortable;
            colGreenChipRegistor.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(colGreenChipRegistor);

            DataGridViewTextBoxColumn colBlueChipRegistor = new DataGridViewTextBoxColumn();
            colBlueChipRegistor.Name = "BlueChipRegistor";
            colBlueChipRegistor.HeaderText = _strRegistor[3];
            colBlueChipRegistor.DataPropertyName = "BlueChipRegistor";
            colBlueChipRegistor.ReadOnly = true;
            colBlueChipRegistor.SortMode = DataGridViewColumnSortMode.NotSortable;
            colBlueChipRegistor.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(colBlueChipRegistor);          

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;           
            // One row per register index, 0 to 33. Each color's RegValue array must hold at least
            // 34 entries, or the indexer throws.
            for (int index = 0; index < 34; index++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(row);
                
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = index.ToString();
                // X4 pads to four uppercase hex digits, so a value of 26 shows as 001A.
                // GetDataFromAdvance parses this same format back.
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[index].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[index].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[index].ToString("X4");           

                // At cell level only the index column is marked read-only; the three chip cells
                // are flagged editable. Their edits are checked by the CellEndEdit handler.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }      
        /// <summary>
        /// 初始化各组件
        /// </summary>
        private void Initassembly()
        {
            // The TB3 boxes list 0 to 28 in steps of 4, but GetDataFromOrdinary stores
            // SelectedIndex, not the number shown. Picking 12 stores 3.
            foreach (ComboBox item in new ComboBox[] { this.comboBox_TB3R, this.comboBox_TB3G, this.comboBox_TB3B })
            {
                item.Items.Clear();
                item.Items.Add(0);
                item.Items.Add(4);
                item.Items.Add(8);
                item.Items.Add(12);
                item.Items.Add(16);
                item.Items.Add(20);
                item.Items.Add(24);
                item.Items.Add(28);
            }
            // Four open-circuit voltage choices. VOC stores their position, 0 to 3, so 0.6V is
            // stored as 2.
            foreach (ComboBox item in new ComboBox[] { this.comboBox_OpenSelR, this.comboBox_OpenSelG, this.comboBox_OpenSelB })
            {
                item.Items.Clear();
                item.Items.Add("0.2V");
                item.Items.Add("0.4V");
                item.Items.Add("0.6V");
                item.Items.Add("0.8V");
            }
            // This list runs downward, so index 0 means 0.4V and index 3 means 0.15V. PointKnee
            // stores that index.
            foreach (ComboBox item in new ComboBox[] { this.comboBox_vdsSelR, this.comboBox_vdsSelG, this.comboBox_vdsSelB })
            {
                item.Items.Clear();
                item.Items.Add("0.4V");
                item.Items.Add("0.3V");
                item.Items.Add("0.2V");
                item.Items.Add("0.15V");
            }
            // Same 0 to 28 list as TB3. LowGrayOptiomize1 stores the index, so the value shown is
            // four times the stored number.
            foreach (ComboBox item in new ComboBox[] { this.comboBox_RCouplingOptimizationOne, this.comboBox_GCouplingOptimizationOne, this.comboBox_BCouplingOptimizationOne })
            {
                item.Items.Clear();
                item.Items.Add(0);
                item.Items.Add(4);
                item.Items.Add(8);
                item.Items.Add(12);
                item.Items.Add(16);
                item.Items.Add(20);
                item.Items.Add(24);
                item.Items.Add(28);
            }
        }     
      
        /// <summary>
        /// 切换界面显示（如下）点击高级模式后，切换普通和高级界面，且界面标题显示相反显示（点击普通和高级操作方法相似，只需更改标题显示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch, so UpdateMode copies the current view's values into
            // _extendProperty before filling the other view. The new mode is the opposite of the
            // stored one.
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 根据下（上）方的模式是否切换显示来判断按钮的标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // UpdateMode sets the button text itself while this flag is up, so the handler does
            // nothing during that time.
            if (_isInitUI)
            {
                return;
            }
            string btnText = @"高级模式";
            // A visible advanced panel means the button offers the way back, so it gets the
            // normal-mode label. Otherwise it offers the advanced mode.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString(@"CommonsMode", LanguageTable, out btnText))
                {
                    btnText = @"普通模式";
                }
            }
            else if (!CustomTransform.GetLanguageString(@"SeniorSMode", LanguageTable, out btnText))
            {
                btnText = @"高级模式";
            }
            crystalButton_Advance.Text = btnText;
        }


        /// <summary>
        /// 更换模式普通和高级
        /// </summary>
        /// <param name="enable"></param>
        private void UpdateMode(bool enable)
        {
            // Raised first so that the button's TextChanged handler stays quiet while this method
            // changes the text.
            _isInitUI = true;
            string text = @"";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString(@"CommonsMode", LanguageTable, out text))
                {
                    text = @"普通模式";
                }
                crystalButton_Advance.Text = text;			
                // Values are taken from the normal panel being left before the grid is repainted
                // from _extendProperty, so edits made on that panel are kept.
                if (_isClick == true)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString(@"SeniorSMode", LanguageTable, out text))
                {
                    text = @"高级模式";
                }
                crystalButton_Advance.Text = text;
                // Mirror of the branch above: the grid cells are parsed into the register arrays
                // before the normal controls are filled.
                if (_isClick == true)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The stored mode is updated last, after the data and the view agree, so SaveDataParam
            // later reads from the right view.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
                return;
            // Each row index is used as the register index, so this relies on the grid having the
            // 34 rows that InitRegistorList built.
            for (int index = 0; index < dataGridView_RegistorList.RowCount; index++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[index];
                // Cells hold hex text. Convert.ToUInt16 with base 16 turns 1A3F into 6719 and
                // throws FormatException on text that is not hex. CellEndEdit resets text it
                // cannot parse to 0000.
                _extendProperty.RedProperty.RegValue[index] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[index] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[index] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }
        private void UpdateAdvanceUI()
        {
            // Rewrites only the three chip columns; the index column set by InitRegistorList stays
            // as it is.
            for (int index = 0; index < 34; index++)
            {
                dataGridView_RegistorList.Rows[index].Cells[1].Value =
                    _extendProperty.RedProperty.RegValue[index].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value =
                    _extendProperty.GreenProperty.RegValue[index].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value =
                    _extendProperty.BlueProperty.RegValue[index].ToString("X4");
            }
        }
        #endregion

        #region 普通
        /// <summary>
        /// 从普通界面取值到结构体
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Without the property or any of its three color parts there is nothing to write into,
            // so the controls are left unread.
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            //消隐时间
            _extendProperty.RedProperty.PhaEliTime = (byte)this.numericUpDown_RShadowEliminationTime.Value;
            // The decimal-to-byte casts fit because each numeric box has a designer maximum of 63,
            // 31, 15, 7 or 3, all below 256.
            _extendProperty.GreenProperty.PhaEliTime = (byte)this.numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.PhaEliTime = (byte)this.numericUpDown_BShadowEliminationTime.Value;
            //消隐电压2
            _extendProperty.RedProperty.VanishLevel2 = (byte)this.numericUpDown_RShadowVoltage2.Value;
            _extendProperty.GreenProperty.VanishLevel2 = (byte)this.numericUpDown_GShadowVoltage2.Value;
            _extendProperty.BlueProperty.VanishLevel2 = (byte)this.numericUpDown_BShadowVoltage2.Value;
            //消隐电压1=驱动电压
            _extendProperty.RedProperty.VanishLevel1 = (byte)this.numericUpDown_RShadowVoltage.Value;
            _extendProperty.GreenProperty.VanishLevel1 = (byte)this.numericUpDown_GShadowVoltage.Value;
            _extendProperty.BlueProperty.VanishLevel1 = (byte)this.numericUpDown_BShadowVoltage.Value;
            //预充电时间（时间控制）
            _extendProperty.RedProperty.BeforeTime = (byte)this.numericUpDown_RTime.Value;
            _extendProperty.GreenProperty.BeforeTime = (byte)this.numericUpDown_GTime.Value;
            _extendProperty.BlueProperty.BeforeTime = (byte)this.numericUpDown_BTime.Value;
            //预充电电压
            _extendProperty.RedProperty.BeforeVolt = (byte)this.numericUpDown_RHold.Value;
            _extendProperty.GreenProperty.BeforeVolt = (byte)this.numericUpDown_GHold.Value;
            _extendProperty.BlueProperty.BeforeVolt = (byte)this.numericUpDown_BHold.Value;
            //低灰补偿1
            _extendProperty.RedProperty.LowGrayColour1 = (byte)this.numericUpDown_RLowGrayCompensationOne.Value;
            _extendProperty.GreenProperty.LowGrayColour1 = (byte)this.numericUpDown_GLowGrayCompensationOne.Value;
            _extendProperty.BlueProperty.LowGrayColour1 = (byte)this.numericUpDown_BLowGrayCompensationOne.Value;
            //低灰补偿2
            _extendProperty.RedProperty.LowGrayColour2 = (byte)this.numericUpDown_RLowGrayCompensationTwo.Value;
            _extendProperty.GreenProperty.LowGrayColour2 = (byte)this.numericUpDown_GLowGrayCompensationTwo.Value;
            _extendProperty.BlueProperty.LowGrayColour2 = (byte)this.numericUpDown_BLowGrayCompensationTwo.Value;
            //耦合优化1
            _extendProperty.RedProperty.LowGrayOptiomize1 = (byte)this.comboBox_RCouplingOptimizationOne.SelectedIndex;
            // For every combo box on this panel, SelectedIndex is stored, not the item text.
            _extendProperty.GreenProperty.LowGrayOptiomize1 = (byte)this.comboBox_GCouplingOptimizationOne.SelectedIndex;
            _extendProperty.BlueProperty.LowGrayOptiomize1 = (byte)this.comboBox_BCouplingOptimizationOne.SelectedIndex;
            //耦合优化2
            _extendProperty.RedProperty.LowGrayOptiomize2 = (byte)this.numericUpDown_RCouplingOptimizationTwo.Value;
            _extendProperty.GreenProperty.LowGrayOptiomize2 = (byte)this.numericUpDown_GCouplingOptimizationTwo.Value;
            _extendProperty.BlueProperty.LowGrayOptiomize2 = (byte)this.numericUpDown_BCouplingOptimizationTwo.Value;
            //TB3
            _extendProperty.RedProperty.CloseTime = (byte)this.comboBox_TB3R.SelectedIndex;
            _extendProperty.GreenProperty.CloseTime = (byte)this.comboBox_TB3G.SelectedIndex;
            _extendProperty.BlueProperty.CloseTime = (byte)this.comboBox_TB3B.SelectedIndex;
            //低灰补偿1
            _extendProperty.RedProperty.LowGrayOptim1 = (byte)this.numericUpDown_LowROptimization1.Value;
            _extendProperty.GreenProperty.LowGrayOptim1 = (byte)this.numericUpDown_LowGOptimization1.Value;
            _extendProperty.BlueProperty.LowGrayOptim1 = (byte)this.numericUpDown_LowBOptimization1.Value;
            //低灰补偿2），
            _extendProperty.RedProperty.LowGrayOptim2 = (byte)this.numericUpDown_LowROptimization2.Value;
            _extendProperty.GreenProperty.LowGrayOptim2 = (byte)this.numericUpDown_LowGOptimization2.Value;
            _extendProperty.BlueProperty.LowGrayOptim2 = (byte)this.numericUpDown_LowBOptimization2.Value;
            //低灰补偿3
            _extendProperty.RedProperty.LowGrayOptim3 = (byte)this.numericUpDown_LowROptimization3.Value;
            _extendProperty.GreenProperty.LowGrayOptim3 = (byte)this.numericUpDown_LowGOptimization3.Value;
            _extendProperty.BlueProperty.LowGrayOptim3 = (byte)this.numericUpDown_LowBOptimization3.Value;
            //高灰渐变优化1
            _extendProperty.RedProperty.HighGrayOptim1 = (byte)this.numericUpDown_RHighOptimization1.Value;
            _extendProperty.GreenProperty.HighGrayOptim1 = (byte)this.numericUpDown_GHighOptimization1.Value;
            _extendProperty.BlueProperty.HighGrayOptim1 = (byte)this.numericUpDown_BHighOptimization1.Value;
            //高灰渐变优化2
            _extendProperty.RedProperty.HighGrayOptim2 = (byte)this.numericUpDown_RHighOptimization2.Value;
            _extendProperty.GreenProperty.HighGrayOptim2 = (byte)this.numericUpDown_GHighOptimization2.Value;
            _extendProperty.BlueProperty.HighGrayOptim2 = (byte)this.numericUpDown_BHighOptimization2.Value;
            //驱动电流（增益）
            _extendProperty.RedProperty.CurrentGain1 = (byte)this.numericUpDown_gainOneR.Value;
            _extendProperty.GreenProperty.CurrentGain1 = (byte)this.numericUpDown_gainOneG.Value;
            _extendProperty.BlueProperty.CurrentGain1 = (byte)this.numericUpDown_gainOneB.Value;
            //驱动电流（偏移）
            _extendProperty.RedProperty.CurrentGain2 = (ushort)this.numericUpDown_gainTwoR.Value;
            // CurrentGain2 is a ushort because its box goes up to 511, which would not fit in a
            // byte.
            _extendProperty.GreenProperty.CurrentGain2 = (ushort)this.numericUpDown_gainTwoG.Value;
            _extendProperty.BlueProperty.CurrentGain2 = (ushort)this.numericUpDown_gainTwoB.Value; 
            //省电模式A
            _extendProperty.RedProperty.SavePowerA = _extendProperty.GreenProperty.SavePowerA =
                _extendProperty.BlueProperty.SavePowerA = this.checkBox_SavePowerA.Checked;
            //省电模式B
            _extendProperty.RedProperty.SavePowerB = _extendProperty.GreenProperty.SavePowerB =
                _extendProperty.BlueProperty.SavePowerB = this.checkBox_SavePowerB.Checked;
            //睡眠模式
            _extendProperty.RedProperty.SleepMode = _extendProperty.GreenProperty.SleepMode =
                _extendProperty.BlueProperty.SleepMode = this.checkBox_SleepMode.Checked;
            //开路自填黑 
            _extendProperty.RedProperty.OpenRodeBlack = _extendProperty.GreenProperty.OpenRodeBlack =
                _extendProperty.BlueProperty.OpenRodeBlack = this.checkBox_SelfBlack.Checked;
            //显示寄存器重新刷新
            _extendProperty.RedProperty.AUTO_RUN_EN = _extendProperty.GreenProperty.AUTO_RUN_EN =
               _extendProperty.BlueProperty.AUTO_RUN_EN = this.checkBox_AUTO_RUN_EN.Checked;
            //软复位
            _extendProperty.RedProperty.SoftRest = _extendProperty.GreenProperty.SoftRest =
               _extendProperty.BlueProperty.SoftRest = this.checkBox_ResetSoft.Checked;
            //开短路检测使能
            _extendProperty.RedProperty.OpenCircuitCheckEnable = _extendProperty.GreenProperty.OpenCircuitCheckEnable =
                _extendProperty.BlueProperty.OpenCircuitCheckEnable = this.checkBox_OpenCircuitCheckEnable.Checked;
            //拐点电压
            _extendProperty.RedProperty.PointKnee = (byte)this.comboBox_vdsSelR.SelectedIndex;
            // The knee and open-circuit voltages are stored per color by list position. The check
            // boxes above set the same flag on all three colors.
            _extendProperty.GreenProperty.PointKnee = (byte)this.comboBox_vdsSelG.SelectedIndex;
            _extendProperty.BlueProperty.PointKnee = (byte)this.comboBox_vdsSelB.SelectedIndex;
            //开路电压
            _extendProperty.RedProperty.VOC = (byte)this.comboBox_OpenSelR.SelectedIndex;
            _extendProperty.GreenProperty.VOC = (byte)this.comboBox_OpenSelG.SelectedIndex;
            _extendProperty.BlueProperty.VOC = (byte)this.comboBox_OpenSelB.SelectedIndex;
        }

        private void UpdateOrdinaryUI()
        {
            // Same guard as GetDataFromOrdinary: with no property parts, the controls keep their
            // current values.
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
               _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            //消隐时间
            this.SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime,
                _extendProperty.RedProperty.PhaEliTime);
            this.SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime,
                _extendProperty.GreenProperty.PhaEliTime);
            this.SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime,
                _extendProperty.BlueProperty.PhaEliTime);
            //消隐电压2
            this.SetNumericUpDownControlValue(this.numericUpDown_RShadowVoltage2,
                _extendProperty.RedProperty.VanishLevel2);
            this.SetNumericUpDownControlValue(this.numericUpDown_GShadowVoltage2,
                _extendProperty.GreenProperty.VanishLevel2);
            this.SetNumericUpDownControlValue(this.numericUpDown_BShadowVoltage2,
                _extendProperty.BlueProperty.VanishLevel2);
            //消隐电压1=驱动电压
            this.SetNumericUpDownControlValue(this.numericUpDown_RShadowVoltage,
                _extendProperty.RedProperty.VanishLevel1);
            this.SetNumericUpDownControlValue(this.numericUpDown_GShadowVoltage,
                _extendProperty.GreenProperty.VanishLevel1);
            this.SetNumericUpDownControlValue(this.numericUpDown_BShadowVoltage,
                _extendProperty.BlueProperty.VanishLevel1);
            //预充电时间（时间控制）
            this.SetNumericUpDownControlValue(this.numericUpDown_RTime,
                _extendProperty.RedProperty.BeforeTime);
            this.SetNumericUpDownControlValue(this.numericUpDown_GTime,
                _extendProperty.GreenProperty.BeforeTime);
            this.SetNumericUpDownControlValue(this.numericUpDown_BTime,
                _extendProperty.BlueProperty.BeforeTime);
            //预充电压
            this.SetNumericUpDownControlValue(this.numericUpDown_RHold,
                _extendProperty.RedProperty.BeforeVolt);
            this.SetNumericUpDownControlValue(this.numericUpDown_GHold,
                _extendProperty.GreenProperty.BeforeVolt);
            this.SetNumericUpDownControlValue(this.numericUpDown_BHold,
                _extendProperty.BlueProperty.BeforeVolt);
            //低灰底度补偿1
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayCompensationOne,
                _extendProperty.RedProperty.LowGrayColour1);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayCompensationOne,
                _extendProperty.GreenProperty.LowGrayColour1);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayCompensationOne,
                _extendProperty.BlueProperty.LowGrayColour1);
            //低灰底度补偿2
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayCompensationTwo,
                _extendProperty.RedProperty.LowGrayColour2);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayCompensationTwo,
                _extendProperty.GreenProperty.LowGrayColour2);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayCompensationTwo,
                _extendProperty.BlueProperty.LowGrayColour2);
            //耦合优化1
            this.comboBox_RCouplingOptimizationOne.SelectedIndex = _extendProperty.RedProperty.LowGrayOptiomize1;                            
            // SelectedIndex must be below the item count set in Initassembly, which is 8 here and
            // 4 for the two voltage lists, or WinForms throws ArgumentOutOfRangeException. A
            // stored 3 selects the fourth item, shown as 12.
            this.comboBox_GCouplingOptimizationOne.SelectedIndex = _extendProperty.GreenProperty.LowGrayOptiomize1;            
            this.comboBox_BCouplingOptimizationOne.SelectedIndex = _extendProperty.BlueProperty.LowGrayOptiomize1;
            //耦合优化2
            this.SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationTwo,
                _extendProperty.RedProperty.LowGrayOptiomize2);
            this.SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationTwo,
                _extendProperty.GreenProperty.LowGrayOptiomize2);
            this.SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationTwo,
                _extendProperty.BlueProperty.LowGrayOptiomize2);
            //TB3
            comboBox_TB3R.SelectedIndex = _extendProperty.RedProperty.CloseTime;
            comboBox_TB3G.SelectedIndex = _extendProperty.GreenProperty.CloseTime;
            comboBox_TB3B.SelectedIndex = _extendProperty.BlueProperty.CloseTime;
            //低灰补偿1
            this.SetNumericUpDownControlValue(this.numericUpDown_LowROptimization1,
                _extendProperty.RedProperty.LowGrayOptim1);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGOptimization1,
                _extendProperty.GreenProperty.LowGrayOptim1);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowBOptimization1,
                _extendProperty.BlueProperty.LowGrayOptim1);
            //低灰补偿2
            this.SetNumericUpDownControlValue(this.numericUpDown_LowROptimization2,
                _extendProperty.RedProperty.LowGrayOptim2);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGOptimization2,
                _extendProperty.GreenProperty.LowGrayOptim2);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowBOptimization2,
                _extendProperty.BlueProperty.LowGrayOptim2);
            //低灰补偿3
            this.SetNumericUpDownControlValue(this.numericUpDown_LowROptimization3,
                _extendProperty.RedProperty.LowGrayOptim3);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowGOptimization3,
                _extendProperty.GreenProperty.LowGrayOptim3);
            this.SetNumericUpDownControlValue(this.numericUpDown_LowBOptimization3,
                _extendProperty.BlueProperty.LowGrayOptim3);
            //高灰渐变优化1
            this.SetNumericUpDownControlValue(this.numericUpDown_RHighOptimization1,
                _extendProperty.RedProperty.HighGrayOptim1);
            this.SetNumericUpDownControlValue(this.numericUpDown_GHighOptimization1,
                _extendProperty.GreenProperty.HighGrayOptim1);
            this.SetNumericUpDownControlValue(this.numericUpDown_BHighOptimization1,
                _extendProperty.BlueProperty.HighGrayOptim1);
            //高灰渐变优化2
            this.SetNumericUpDownControlValue(this.numericUpDown_RHighOptimization2,
                _extendProperty.RedProperty.HighGrayOptim2);
            this.SetNumericUpDownControlValue(this.numericUpDown_GHighOptimization2,
                _extendProperty.GreenProperty.HighGrayOptim2);
            this.SetNumericUpDownControlValue(this.numericUpDown_BHighOptimization2,
                _extendProperty.BlueProperty.HighGrayOptim2);
            //电流增益1
            this.SetNumericUpDownControlValue(this.numericUpDown_gainOneR,
                _extendProperty.RedProperty.CurrentGain1);
            // Writing a gain box raises its ValueChanged event when the value differs, which
            // recomputes that color's current label.
            this.SetNumericUpDownControlValue(this.numericUpDown_gainOneG,
                _extendProperty.GreenProperty.CurrentGain1);
            this.SetNumericUpDownControlValue(this.numericUpDown_gainOneB,
                _extendProperty.BlueProperty.CurrentGain1);
            //电流增益2
            this.SetNumericUpDownControlValue(this.numericUpDown_gainTwoR,
                _extendProperty.RedProperty.CurrentGain2);
            this.SetNumericUpDownControlValue(this.numericUpDown_gainTwoG,
                _extendProperty.GreenProperty.CurrentGain2);
            this.SetNumericUpDownControlValue(this.numericUpDown_gainTwoB,
                _extendProperty.BlueProperty.CurrentGain2);
            //省电模式A
            this.checkBox_SavePowerA.Checked = _extendProperty.RedProperty.SavePowerA;
            //省电模式B
            this.checkBox_SavePowerB.Checked = _extendProperty.RedProperty.SavePowerB;
            //睡眠模式
            this.checkBox_SleepMode.Checked = _extendProperty.RedProperty.SleepMode;
            //开路自填黑 
            this.checkBox_SelfBlack.Checked = _extendProperty.RedProperty.OpenRodeBlack;
            //显示寄存器重新刷新
            this.checkBox_AUTO_RUN_EN.Checked = _extendProperty.RedProperty.AUTO_RUN_EN;
            //软复位
            this.checkBox_ResetSoft.Checked = _extendProperty.RedProperty.SoftRest;
            //开短路检测使能
            this.checkBox_OpenCircuitCheckEnable.Checked = _extendProperty.RedProperty.OpenCircuitCheckEnable;
            //拐点电压
            this.comboBox_vdsSelR.SelectedIndex = _extendProperty.RedProperty.PointKnee;
            // The check boxes above read only the red part, since GetDataFromOrdinary writes the
            // same flag to all three colors. Each per-color combo reads its own color.
            this.comboBox_vdsSelG.SelectedIndex = _extendProperty.GreenProperty.PointKnee;
            this.comboBox_vdsSelB.SelectedIndex = _extendProperty.BlueProperty.PointKnee;
            //开路电压
            this.comboBox_OpenSelR.SelectedIndex = _extendProperty.RedProperty.VOC;
            this.comboBox_OpenSelG.SelectedIndex = _extendProperty.GreenProperty.VOC;
            this.comboBox_OpenSelB.SelectedIndex = _extendProperty.BlueProperty.VOC;
        }
        #endregion

        #region 发送
        /// <summary>
        /// 发送扩展参数
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendRegData()
        {
            // Without a property nothing is collected or sent.
            if (_extendProperty == null)
                return;
            // Pulls the active view into _extendProperty and copies the scan type, so the bytes
            // match what is on screen.
            SaveDataParam();
            byte[] dataSend = _extendProperty.GetSpecialGroupBytes();

            // A null byte array means nothing is sent and no message appears. The tag
            // SendRegistorDataToHW is the one CompleteRequestDealing matches to show the
            // send-success text.
            if (null != dataSend)
            {
                //发送
                SendRegDataToHW(0x1B000000u, dataSend, @"SendRegistorDataToHW");              
            }
        }       
        #endregion

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Resets the registers in the property, not in the controls; the view shown next is
            // then refreshed from it.
            _extendProperty.SetChipRegisterDefaultValue();
            ResetScanPropParams();           
            // The view on screen decides the stored mode, so resetting to defaults never switches
            // views.
            if (panel_Expert.Visible)
            {
                //界面显示不改变是否是高级模式
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUI();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        public override void SaveDataParam()
        {
            // Reads from whichever view the stored mode names. SendRegData calls this before
            // sending, and outside callers can reach it through the public override.
            if (_extendProperty.IsAdvancedMode == false)
            {
                GetDataFromOrdinary();
            }
            else
            {
               GetDataFromAdvance();
            }
            // The scan type is copied after the register values, in either mode.
            ResetScanPropParams();
        }

        /// <summary>
        /// 更到同步参数
        /// </summary>
        private void ResetScanPropParams()
        {
            // 同步扫描类型
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
        }
        
        /// <summary>
        /// 每行寄存器处理非法输入事件
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            string strMsg;
            // The warning text is looked up once per edit, before parsing, so both failure paths
            // show the same text.
            if (!CustomTransform.GetLanguageString(@"InputDataFormatError", LanguageTable, out strMsg))
            {
                strMsg = @"格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses base 16 into an int. 1A3F gives 6719. 10000 gives 65536, which the range
                // check catches. FFFFFFFF parses to -1 by two's complement, which the data < 0
                // test catches.
                int data = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (data < 0 || data > 0xFFFF)
                {
                    // An out-of-range value is replaced with 0000 rather than clamped, and the
                    // warning is shown over the parent form.
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0).ToString(@"X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, @"", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch (Exception)
            {
                // Text that is not hex, or a cleared cell whose Value is null, throws above. The
                // cell is reset to 0000 so that GetDataFromAdvance can parse it later.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0).ToString(@"X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, @"", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 去除坏点事件
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The bad-point table goes first, then the enable command. The table's tag has no
            // success case in CompleteRequestDealing, so it shows a box only if it fails. The
            // designer starts this button hidden.
            SendRemoveBadPointsData();
            // This tag matches the removal case in CompleteRequestDealing, so success shows a message.
            // A failure still shows the failure box.
            SendRegDataToHW(0x0100009Eu, new byte[] { 0x02 }, @"RemoveBadPointEn");
        }

        /// <summary>
        /// 发送去除坏点数据
        /// </summary>
        private void SendRemoveBadPointsData()
        {
            //全部去除 
            byte[] data = new byte[6 * 8];
            // Six groups of eight bytes, one group per RemoveBadPointsRegValue index. Each group
            // holds the red, green, blue and VRed values, low byte first. For index 0, a red value
            // of 0x1234 gives data[0] = 0x34 and data[1] = 0x12.
            for (int temp1 = 0; temp1 < 6; temp1++)
            {
                data[temp1 * 8] = (byte)_extendProperty.RedProperty.RemoveBadPointsRegValue[temp1];
                data[temp1 * 8 + 1] = (byte)(_extendProperty.RedProperty.RemoveBadPointsRegValue[temp1] >> 8);
                data[temp1 * 8 + 2] = (byte)_extendProperty.GreenProperty.RemoveBadPointsRegValue[temp1];
                data[temp1 * 8 + 3] = (byte)(_extendProperty.GreenProperty.RemoveBadPointsRegValue[temp1] >> 8);
                data[temp1 * 8 + 4] = (byte)_extendProperty.BlueProperty.RemoveBadPointsRegValue[temp1];
                data[temp1 * 8 + 5] = (byte)(_extendProperty.BlueProperty.RemoveBadPointsRegValue[temp1] >> 8);
                data[temp1 * 8 + 6] = (byte)_extendProperty.VRedProperty.RemoveBadPointsRegValue[temp1];
                data[temp1 * 8 + 7] = (byte)(_extendProperty.VRedProperty.RemoveBadPointsRegValue[temp1] >> 8);
            }
            //直接除以全局时间控制，直接计算出来
            byte dotGrayTimeCtrl_byte =(byte) Math.Pow(2, (int)this.numericUpDown_RHighOptimization2.Value);
            // dataAddr takes 16, 18 and 20, since the bound of 21 is exclusive. These are the red,
            // green and blue low bytes of group 2. Each is integer-divided by 2 raised to the red
            // high-gray option 2 value, which ranges 0 to 7 and so gives a divisor of 1 to 128.
            // With that box at 3, a byte of 64 becomes 8. The high bytes at 17, 19 and 21 are left
            // unchanged.
            for (int dataAddr = 16; dataAddr < 16 + 5; dataAddr += 2)
            {
                data[dataAddr] = (byte)(data[dataAddr] / dotGrayTimeCtrl_byte);
            }                 
            // The finished 48-byte table is sent as one request to 0x1B000300.
            SendRegDataToHW(0x1B000300u, data, @"SendRemoveBadPointsCommand");
        }

        /// <summary>
        /// 软复位和睡眠模式互斥：
        /// "睡眠模式"为1时，"软复位"将被禁用；
        /// "睡眠模式"为0时，"软复位"可被使能；
        /// 软复位和睡眠模式互斥：
        /// "软复位"为1时，"睡眠模式" 将被禁用；
        /// "软复位"为0时，"睡眠模式" 可被使能；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SleepMode_CheckedChanged(object sender, EventArgs e)
        {
            //若软复位寄存器勾选,
            checkBox_ResetSoft.Enabled = !checkBox_SleepMode.Checked;
        }

        /// <summary>
        /// Counterpart of the sleep handler. Each box is disabled while the other is ticked, so the
        /// user cannot tick the second while the first is ticked.
        /// </summary>
        private void checkBox_SoftRest_CheckedChanged(object sender, EventArgs e)
        {
            //若睡眠模式寄存器勾选,
            checkBox_SleepMode.Enabled = !checkBox_ResetSoft.Checked;
        }
        /// <summary>
        /// Both boxes of a color recompute the same label from the two current values, so a change
        /// in either one refreshes it.
        /// </summary>
        private void numericUpDown_gainTwoR_ValueChanged(object sender, EventArgs e)
        {
            this.label_CurrentValR.Text = GetCurrentVal((int)this.numericUpDown_gainOneR.Value, (int)this.numericUpDown_gainTwoR.Value);
        }

        private void numericUpDown_gainOneR_ValueChanged(object sender, EventArgs e)
        {
            this.label_CurrentValR.Text = GetCurrentVal((int)this.numericUpDown_gainOneR.Value, (int)this.numericUpDown_gainTwoR.Value);
        }

        private void numericUpDown_gainOneG_ValueChanged(object sender, EventArgs e)
        {
            this.label_CurrentValG.Text = GetCurrentVal((int)this.numericUpDown_gainOneG.Value, (int)this.numericUpDown_gainTwoG.Value);
        
        }

        private void numericUpDown_gainTwoG_ValueChanged(object sender, EventArgs e)
        {
            this.label_CurrentValG.Text = GetCurrentVal((int)this.numericUpDown_gainOneG.Value, (int)this.numericUpDown_gainTwoG.Value);
        }

        private void numericUpDown_gainOneB_ValueChanged(object sender, EventArgs e)
        {
            this.label_CurrentValB.Text = GetCurrentVal((int)this.numericUpDown_gainOneB.Value, (int)this.numericUpDown_gainTwoB.Value);
        }

        private void numericUpDown_gainTwoB_ValueChanged(object sender, EventArgs e)
        {
            this.label_CurrentValB.Text = GetCurrentVal((int)this.numericUpDown_gainOneB.Value, (int)this.numericUpDown_gainTwoB.Value);
        }

        /// <summary>
        /// 计算电流：26.4*10^-3 * (Gain_2[8:0]*0.25+1) *8/2^Gian_1[1:0] 
        /// </summary>
        /// <param name="curOne"></param>
        /// <param name="curTwo"></param>
        /// <returns></returns>
        private string GetCurrentVal(int curOne, int curTwo)
        {
            // Example: gain 1 = 1 and gain 2 = 1 give 0.0264 * 1.25 * 8 / 2, about 0.132. The
            // largest gain 2 of 511 with gain 1 = 0 gives 0.0264 * 128.75 * 8, about 27.19. Each
            // step up in gain 1 halves the result.
            double current = 26.4 * Math.Pow(10, -3) * (curTwo * 0.25 +1) * 8 / Math.Pow(2, curOne);
            // No format string is passed, so the full double is printed before the unit.
            return current.ToString() + "mA";
        }

        /// <summary>
        /// 完成一次数据传输后处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive on another thread. The call is re-run on the UI thread with
            // Invoke, which waits until it has run, and the off-thread call then returns.
            if (base.InvokeRequired)
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                base.Invoke(d, new object[] { sender, e });
                return;
            }

            string msg = string.Empty;
            // Success needs all three: an ACK from the device, a successful port transfer and a
            // well-formed package. Anything else falls through to the failure box, whatever the
            // tag.
            if ((e.Request.AckCode == SyveTra.GigabitSystem.ProtocolEnum.ACKCODE.ACK) &&
                (e.Request.CommResult == Nova.IO.Port.CommResults.Success) &&
                (e.Request.PackResult == PackageResults.ok))
            {
                if (e.Request.Tag == @"SendRegistorDataToHW")
                {

                    if (!CustomTransform.GetLanguageString(@"SendExtendDataSuccessd", LanguageTable, out msg))
                    {
                        msg = @"发送成功！";
                    }
                }
                else if (e.Request.Tag == @"RemoveBadPointEn")
                {
                    if (!CustomTransform.GetLanguageString(@"SetDataSuccessd", LanguageTable, out msg))
                    {
                        msg = @"去除成功！";
                    }
                }
                else
                {
                    // Other tags, such as the bad-point table, end silently on success.
                    return;
                }
                // The success box uses the information icon; the failure box below uses the
                // warning icon.
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(base.ParentForm, msg, @"", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                if (!CustomTransform.GetLanguageString(@"SendExtendDataFault", LanguageTable, out msg))
                {
                    msg = @"发送失败！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(base.ParentForm, msg, @"", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
    }
}
