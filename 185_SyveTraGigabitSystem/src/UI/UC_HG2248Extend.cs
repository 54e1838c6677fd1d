/*
 * Windows Forms user control that edits one chip's extended settings, held in a
 * ChipHG2248RGBVExtendProperty: two timing values, an eight-entry hex data order, red/green/blue
 * current-gain bit fields and a six-row grid of 16-bit registers. Assigning ScanBdProp clones the
 * incoming chip property into _extendProperty. The Load handler builds the grid and pushes that
 * working copy into the controls, and control handlers then write edits back into it as they
 * happen. SaveDataParam pulls every control into the copy and stores a clone on the scan-board
 * property. SendRegData calls SaveDataParam and then writes five byte groups to hardware through
 * ServerProxy; export and import write and parse a plain-text file of "key: value" lines that
 * mirrors the same fields.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO;


using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// HG2248芯片扩展设置界面
    /// 实现芯片属性扩展界面中的控件显示和数据映射
    /// </summary>
    ///
    public class UC_HG2248Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Holds the RZ_T1H value taken from the chip property in the ScanBdProp setter;
        /// ResetScanBdPropData writes it back to RZ_T1H.
        /// </summary>
        ushort _RZ_T1L = 0;
        /// <summary>
        /// Holds RZ_T0L from the last ScanBdProp assignment; ResetScanBdPropData restores it into
        /// the working copy.
        /// </summary>
        ushort _RZ_T0L = 0;
        /// <summary>
        /// Holds RZ_T from the last ScanBdProp assignment; ResetScanBdPropData restores it into the
        /// working copy.
        /// </summary>
        ushort _RZ_T = 0;
        // 标记是否正在由属性赋值而更新界面，防止循环触发
        private bool _isUpdatingGainBits = false;

        // 设置Tip的Table内容
        ToolTip toolTip = new System.Windows.Forms.ToolTip();

        #region  构造函数和属性
        //读卡参数块存储的数据
        ChipHG2248RGBVExtendProperty _extendProperty = new ChipHG2248RGBVExtendProperty();
        //参数块存储的数据
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 寄存器表格的列标题
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "高字节", "低字节", "蓝芯片" };
        /// <summary>
        /// Scan-board parameters exposed to the host; the chip part is kept as a separate working
        /// copy in _extendProperty.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Each read first copies the working _extendProperty into the stored chip
                // property, so a caller always gets the current edits rather than the values last
                // saved.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipHG2248RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of this exact type is taken over; for any other type the
                // working copy and the three timing fields keep their previous values, but the
                // scan-board object is still replaced below.
                if (value.ChipPropey is ChipHG2248RGBVExtendProperty)
                {
                    var property = value.ChipPropey as ChipHG2248RGBVExtendProperty;
                    // Cloned so that edits in this control do not reach the caller's object until
                    // a save or a getter read copies them back.
                    _extendProperty = (ChipHG2248RGBVExtendProperty)property.Clone();

                    _RZ_T1L = property.RZ_T1H;
                    _RZ_T0L = property.RZ_T0L;
                    _RZ_T = property.RZ_T;
                }
                // The scan-board object itself is kept by reference, not copied.
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Designer container for components such as toolTip_TipOrder; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UC_HG2248Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(0x0181, false);     // 初始值（在设置属性为其它值时，界面会重新加载，直接显示该芯片类型的界面）  

            // 绑定ToolTip到pictureBox_TipOrder

            this.pictureBox_TipOrder.MouseEnter += pictureBox_TipOrder_Enter;
        }

        /// <summary>
        /// Order matters: Translate must fill _strRegistor before InitRegistorList uses it for
        /// column headers, and InitRegistorList must create the grid columns and six rows before
        /// UpdateNormalUI calls UpdateRegEn, which indexes rows 0 to 5.
        /// </summary>
        private void UC_HG2248Extend_Load(object sender, System.EventArgs e)
        {
            UpdateLanguage();
            Translate();                    // 多语言翻译
            InitRegistorList();

            checkBox_IsGain_check();
            UpdateNormalUI();
            UpdateAdvancedUI();
            // Keeps the current height and fixes the width at 674 pixels, narrower than the 708
            // set by the designer.
            this.Size = new System.Drawing.Size(674, Size.Height);

        }
        #endregion

        #region  接口函数
        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Controls first, then the register grid, then the three timing fields, so the timing
            // values captured from ScanBdProp win over anything the controls wrote.
            GetNormalFromUI();
            GetDataFromAdvaced();
            ResetScanBdPropData();
            // The scan-board property receives its own clone, so later edits to _extendProperty do
            // not change it until it is copied again.
            _scanBoardProperty.ChipPropey = (ChipHG2248RGBVExtendProperty)_extendProperty.Clone();
            // Reading ScanBdProp copies _extendProperty into the new clone; this line then copies
            // the same values in a second time.
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipHG2248RGBVExtendProperty);
        }
        /// <summary>
        /// 给扫描板参数中 除芯片扩展参数外的其它参数赋值
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Restores the three timing values captured in the ScanBdProp setter; UpdateNormalUI,
            // UpdateAdvancedUI and SaveDataParam all call this.
            _extendProperty.RZ_T1H = _RZ_T1L;
            _extendProperty.RZ_T0L = _RZ_T0L;       
            _extendProperty.RZ_T = _RZ_T;
        }

        /// <summary>
        /// 替换多语言...
        /// </summary>
        private void Translate()
        {
            // Without a language table the Chinese defaults in _strRegistor stay as they are; each
            // lookup also falls back to the current text when a key is missing.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "highByte2200", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "lowByte2200", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
              
            }

        }
        #endregion

        #region ODC
        /// <summary>
        /// 根据扫描板属性从属性界面更新到UI界面
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Only reapplies the captured timing values; no register-grid controls are touched
            // here.
            ResetScanBdPropData();//工厂参数
        }
        #endregion

        #region 通用设置区

        /// <summary>
        /// 初始化寄存器表格
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left of the row headers into three columns with a 5-pixel margin;
            // with the designer size of 649 and a 62-pixel row header, (649 - 62) / 3 = 195, minus
            // 5 gives 190.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 3 - 5;

            // Clearing first lets this method run again without duplicating columns. Only the
            // first three headers of _strRegistor are used.
            dataGridView_RegistorList.Columns.Clear();

            #region 添加DataGridView列
            // Column 0 shows the bit range of each row; columns 1 and 2 hold the high and low
            // bytes as two hex digits.
            DataGridViewTextBoxColumn cellInputVoltage = new DataGridViewTextBoxColumn();

            cellInputVoltage.Name = "RegistorIndex";
            cellInputVoltage.HeaderText = this._strRegistor[0];
            cellInputVoltage.DataPropertyName = "RegistorIndex";
            cellInputVoltage.ReadOnly = true;
            cellInputVoltage.SortMode = DataGridViewColumnSortMode.NotSortable;
            cellInputVoltage.Width = width;

            this.dataGridView_RegistorList.Columns.Add(cellInputVoltage);

            cellInputVoltage = new DataGridViewTextBoxColumn();

            cellInputVoltage.Name = "HighByte";
            cellInputVoltage.HeaderText = this._strRegistor[1];
            cellInputVoltage.DataPropertyName = "HighByte";
            cellInputVoltage.ReadOnly = true;
            cellInputVoltage.SortMode = DataGridViewColumnSortMode.NotSortable;
            cellInputVoltage.Width = width;

            this.dataGridView_RegistorList.Columns.Add(cellInputVoltage);

            cellInputVoltage = new DataGridViewTextBoxColumn();

            cellInputVoltage.Name = "LowByte";
            cellInputVoltage.HeaderText = this._strRegistor[2];
            cellInputVoltage.DataPropertyName = "LowByte";
            cellInputVoltage.ReadOnly = true;
            cellInputVoltage.SortMode = DataGridViewColumnSortMode.NotSortable;
            cellInputVoltage.Width = width;

            this.dataGridView_RegistorList.Columns.Add(cellInputVoltage);
            #endregion

            // Rows are rebuilt by UpdateRegEn(true), which adds any of the six rows that are
            // missing.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            #region 添加DataGridView行
            UpdateRegEn(true);
            #endregion

        }

        /// <summary>
        /// Refreshes the six register rows. With ISInit true it also reloads every byte cell from
        /// RegisterArray, which replaces any grid edits not yet saved; with false it only changes
        /// which rows are editable.
        /// </summary>
        private void UpdateRegEn(bool ISInit)
        {
            // Rounds the register length in bits up to whole 16-bit rows: 52 gives 52 % 16 = 4, so
            // 3 + 1 = 4 rows; 96 gives exactly 6; 0 gives 0.
            var len = (numericUpDown_groupLen.Value % 16) == 0 ? numericUpDown_groupLen.Value / 16 : (int)(numericUpDown_groupLen.Value / 16) + 1;

            // 初始化
            for (int i = 0; i < 6; i++)
            {
                if (ISInit == true)
                {
                    // Creates a missing row with height 30; once six rows exist, later calls reuse
                    // them.
                    if (dataGridView_RegistorList.Rows.Count <= i)
                    {
                        DataGridViewRow R0 = new DataGridViewRow();
                        R0.Height = 30;
                        dataGridView_RegistorList.Rows.Add(R0);
                    }
                    setdataGridViewFirstColumn(i);
                    // Rows 3 to 5 show RegisterArray[4] to [6], skipping index 3; for example
                    // 0x12AB shows "12" in the high cell and "AB" in the low cell.
                    if (i >= 3)
                    {
                        dataGridView_RegistorList.Rows[i].Cells[1].Value = ((_extendProperty.RegisterArray[i + 1] >> 8) & 0xFF).ToString("X2");
                        dataGridView_RegistorList.Rows[i].Cells[2].Value = ((_extendProperty.RegisterArray[i + 1]) & 0xFF).ToString("X2");
                    }
                    else
                    {
                        dataGridView_RegistorList.Rows[i].Cells[1].Value = ((_extendProperty.RegisterArray[i] >> 8) & 0xFF).ToString("X2");
                        dataGridView_RegistorList.Rows[i].Cells[2].Value = ((_extendProperty.RegisterArray[i]) & 0xFF).ToString("X2");
                    }
                }

                // First every row is greyed, deselected and made read-only; the loop below then
                // re-enables only the rows inside the register length.
                DataGridViewCellStyle bigCellStyle = dataGridView_RegistorList.Rows[i].Cells[1].Style;
                DataGridViewCellStyle smallCellStyle = dataGridView_RegistorList.Rows[i].Cells[2].Style;

                dataGridView_RegistorList.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                smallCellStyle.BackColor = bigCellStyle.BackColor = Color.Gray;
                DataGridViewCell cell = dataGridView_RegistorList.Rows[i].Cells[1];
                DataGridViewCell cell1 = dataGridView_RegistorList.Rows[i].Cells[2];
                dataGridView_RegistorList.Rows[i].Cells[0].Selected = cell1.Selected = cell.Selected = false;
                dataGridView_RegistorList.Rows[i].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[1].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[2].ReadOnly = true;
            }

            // The first len rows become white with editable byte cells; rows past the length stay
            // shown but grey and read-only.
            for (int i = 0; i < len; i++)
            {
                // 显示有效的寄存器行
                dataGridView_RegistorList.Rows[i].Visible = true;
                DataGridViewCellStyle bigCellStyle = dataGridView_RegistorList.Rows[i].Cells[1].Style;
                DataGridViewCellStyle smallCellStyle = dataGridView_RegistorList.Rows[i].Cells[2].Style;

                dataGridView_RegistorList.Rows[i].Cells[0].Style.BackColor = Color.White;
                smallCellStyle.BackColor = bigCellStyle.BackColor = Color.White;
                DataGridViewCell cell = dataGridView_RegistorList.Rows[i].Cells[1];
                DataGridViewCell cell1 = dataGridView_RegistorList.Rows[i].Cells[2];
                dataGridView_RegistorList.Rows[i].Cells[0].Selected = cell1.Selected = cell.Selected = false;
                dataGridView_RegistorList.Rows[i].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[2].ReadOnly = false;
            }
        }
        /// <summary>
        /// Labels row i with the 16 bits it covers, from bit 16*i up to bit 16*i + 15; rows outside
        /// 0 to 5 are left unlabelled.
        /// </summary>
        public void setdataGridViewFirstColumn(int i)
        {
            switch (i)
            {
                case 0:
                    dataGridView_RegistorList.Rows[i].Cells[0].Value = "bit15 ~ bit0";
                    break;

                case 1:
                    dataGridView_RegistorList.Rows[i].Cells[0].Value = "bit31 ~ bit16";
                    break;

                case 2:
                    dataGridView_RegistorList.Rows[i].Cells[0].Value = "bit47 ~ bit32";
                    break;

                case 3:
                    dataGridView_RegistorList.Rows[i].Cells[0].Value = "bit63 ~ bit48";
                    break;

                case 4:
                    dataGridView_RegistorList.Rows[i].Cells[0].Value = "bit79 ~ bit64";
                    break;

                case 5:
                    dataGridView_RegistorList.Rows[i].Cells[0].Value = "bit95 ~ bit80";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获得view中数据。
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // Reads the grid back into RegisterArray, including grey rows outside the register
            // length.
            if (dataGridView_RegistorList == null)
                return;

            for (int i = 0; i < 7; i++)
            {
                // Index 3 has no grid row and is always stored as zero.
                if (i == 3 || i == 7)
                {
                    _extendProperty.RegisterArray[i] = 0;
                    continue;
                }
                // Indices 4 to 6 come from rows 3 to 5, matching the mapping used by UpdateRegEn.
                DataGridViewRow R1 = dataGridView_RegistorList.Rows[i > 3 ? i - 1 : i];

                // Combines two hex cells into one word: "12" and "AB" give 0x1200 + 0xAB = 0x12AB.
                // An empty cell makes the conversion throw, since its Value is null.
                _extendProperty.RegisterArray[i] = (ushort)(((Convert.ToUInt16(R1.Cells[1].Value.ToString(), 16) << 8) & 0xFF00) + (Convert.ToUInt16(R1.Cells[2].Value.ToString(), 16)));
            }
        }
        /// <summary>
        /// Validates a byte cell after editing; bad input is replaced with "00" and a warning is
        /// shown rather than kept.
        /// </summary>
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string msg = string.Empty;
            int nRow = e.RowIndex;
            int nCol = e.ColumnIndex;

            // Uses the localized message when the language table has the key, otherwise the
            // Chinese default.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out msg))
            {
                msg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            try
            {
                // Parses the text as hex; an empty cell or a non-hex string throws and is handled
                // by the catch below.
                int nData = Convert.ToInt32(dataGridView_RegistorList.Rows[nRow].Cells[nCol].Value.ToString(), 16);

                // Values outside one byte are rejected; "1FF" gives 511 and "FFFFFFFF" parses to
                // -1, and both are reset to "00".
                if ((nData < 0) || (nData > 255))
                {

                    dataGridView_RegistorList.Rows[nRow].Cells[nCol].Value = ((ushort)0).ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[nRow].Cells[nCol].Value = ((ushort)0).ToString("X2");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Pushes the working copy into the normal-area controls. It begins by restoring RZ_T1H,
        /// RZ_T0L and RZ_T from the values captured at the last ScanBdProp assignment.
        /// </summary>
        private void UpdateNormalUI()
        {
            ResetScanBdPropData();
            SetNumericUpDownControlValue(numericUpDown_TAll1, _extendProperty.Tall1);
            SetNumericUpDownControlValue(numericUpDown_TAll2, _extendProperty.Tall2);
            SetNumericUpDownControlValue(numericUpDown_groupLen, _extendProperty.GroupLength);

            // Data order entries are shown in uppercase hex without padding, for example 15 shows
            // as "F".
            TextBox_one.Text = _extendProperty.One.ToString("X");
            TextBox_two.Text = _extendProperty.Two.ToString("X");
            TextBox_three.Text = _extendProperty.Three.ToString("X");
            TextBox_four.Text = _extendProperty.Four.ToString("X");
            TextBox_five.Text = _extendProperty.Five.ToString("X");
            TextBox_six.Text = _extendProperty.Six.ToString("X");
            TextBox_seven.Text = _extendProperty.Seven.ToString("X");
            TextBox_eight.Text = _extendProperty.Eight.ToString("X");

            // While the flag is set, each gain and bit handler returns at once, so setting REndBit
            // before RStartBit cannot clamp either value against a stale partner.
            _isUpdatingGainBits = true;
            try
            {
                numericUpDown_RedGainReg.Value = _extendProperty.RedGainReg;
                numericUpDown_GreenGainReg.Value = _extendProperty.GreenGainReg;
                numericUpDown_BlueGainReg.Value = _extendProperty.BlueGainReg;
                numericUpDown_REndBit.Value = _extendProperty.REndBit;
                numericUpDown_GEndBit.Value = _extendProperty.GEndBit;
                numericUpDown_BEndBit.Value = _extendProperty.BEndBit;
                numericUpDown_RStartBit.Value = _extendProperty.RStartBit;
                numericUpDown_GStartBit.Value = _extendProperty.GStartBit;
                numericUpDown_BStartBit.Value = _extendProperty.BStartBit;
            }
            finally
            {
                // Cleared in finally so the handlers work again even if a stored value is outside
                // a control's range and the assignment throws.
                _isUpdatingGainBits = false;
            }

            // The plain gain fields simply mirror the register values.
            _extendProperty.RedGain = _extendProperty.RedGainReg;
            _extendProperty.GreenGain = _extendProperty.GreenGainReg;
            _extendProperty.BlueGain = _extendProperty.BlueGainReg;

            // Reloads the grid from RegisterArray whenever a register length is present.
            if ((_extendProperty.GroupLength > 0) || (numericUpDown_groupLen.Value > 0))
                UpdateRegEn(true);
        }

        /// <summary>
        /// Copies every normal-area control into the working copy; an empty or non-hex data order
        /// box makes its conversion throw before the remaining fields are read.
        /// </summary>
        private void GetNormalFromUI()
        {
            _extendProperty.Tall1 = (ushort)numericUpDown_TAll1.Value;
            _extendProperty.Tall2 = (ushort)numericUpDown_TAll2.Value;
            _extendProperty.One = (ushort)Convert.ToInt32(TextBox_one.Text, 16);
            _extendProperty.Two = (ushort)Convert.ToInt32(TextBox_two.Text, 16);
            _extendProperty.Three = (ushort)Convert.ToInt32(TextBox_three.Text, 16);
            _extendProperty.Four = (ushort)Convert.ToInt32(TextBox_four.Text, 16);
            _extendProperty.Five = (ushort)Convert.ToInt32(TextBox_five.Text, 16);
            _extendProperty.Six = (ushort)Convert.ToInt32(TextBox_six.Text, 16);
            _extendProperty.Seven = (ushort)Convert.ToInt32(TextBox_seven.Text, 16);
            _extendProperty.Eight = (ushort)Convert.ToInt32(TextBox_eight.Text, 16);
            // The gain flag is always set to true on save, whatever the checkbox shows.
            _extendProperty.OpenGain = true;
            _extendProperty.RedGainReg = (ushort)numericUpDown_RedGainReg.Value;
            _extendProperty.GreenGainReg = (ushort)numericUpDown_GreenGainReg.Value;
            _extendProperty.BlueGainReg = (ushort)numericUpDown_BlueGainReg.Value;
            _extendProperty.REndBit = (ushort)numericUpDown_REndBit.Value;
            _extendProperty.GEndBit = (ushort)numericUpDown_GEndBit.Value;
            _extendProperty.BEndBit = (ushort)numericUpDown_BEndBit.Value;  
            _extendProperty.RStartBit = (ushort)numericUpDown_RStartBit.Value;
            _extendProperty.GStartBit = (ushort)numericUpDown_GStartBit.Value;
            _extendProperty.BStartBit = (ushort)numericUpDown_BStartBit.Value;
        }
        private void checkBox_BlankingOpen2_R_CheckedChanged(object sender, System.EventArgs e)
        {
            _extendProperty.OpenGain = true;
            checkBox_IsGain_check();
            UpdateNormalUI();
        }
        /// <summary>
        /// Shows the timing, data order and tip controls, refreshes both nanosecond labels and
        /// makes the gain group follow the checkbox.
        /// </summary>
        private void checkBox_IsGain_check()
        {
            this.label_TAll1.Visible = true ;
            this.numericUpDown_TAll1.Visible = true;
            this.label_Gain_16Bit.Visible = true;

            this.label_TAll0.Visible = true;
            this.numericUpDown_TAll2.Visible = true;
            this.label_RedGain.Visible = true;



            // Each timing unit is shown as 8 ns, so a value of 25 reads "* 8 = 200 ns".
            this.label_Gain_16Bit.Text = "* 8 = " + ((int)numericUpDown_TAll1.Value * 8).ToString() + " ns";
            this.label_RedGain.Text = "* 8 = " + ((int)numericUpDown_TAll2.Value * 8).ToString() + " ns";

            this.label_NumberOrder.Visible = true;
            this.TextBox_one.Visible = true;
            this.TextBox_two.Visible = true;
            this.TextBox_three.Visible = true;
            this.TextBox_four.Visible = true;
            this.TextBox_five.Visible = true;
            this.TextBox_six.Visible = true;
            this.TextBox_seven.Visible = true;
            this.TextBox_eight.Visible = true;
            this.label_HEXS.Visible = true;
            this.pictureBox_TipOrder.Visible = true;
            this.checkBox_IsOpenGainConfig.Visible = true;
            // The gain group is visible only while the checkbox is ticked.
            this.groupBox_GainConfig.Visible = this.checkBox_IsOpenGainConfig.Checked;
        }

        /// <summary>
        /// TAll1 变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Gain_bit_ValueChanged(object sender, System.EventArgs e)
        {
            // Stores TAll1 at once and refreshes its nanosecond label.
            _extendProperty.Tall1 = (ushort)numericUpDown_TAll1.Value;
            this.label_Gain_16Bit.Text = "* 8 = " + ((int)numericUpDown_TAll1.Value * 8).ToString() + " ns";
        }

        /// <summary>
        /// TAll2 变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RedGain_ValueChanged(object sender, System.EventArgs e)
        {
            // Stores TAll2 at once and refreshes its nanosecond label.
            _extendProperty.Tall2 = (ushort)numericUpDown_TAll2.Value;
            this.label_RedGain.Text = "* 8 = " + ((int)numericUpDown_TAll2.Value * 8).ToString() + " ns";
        }

        #endregion
        #region 扩展功能

        #region 扩展发送函数

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Writes the current settings to hardware. SaveDataParam runs first so that the byte
        /// groups are built from what the controls show.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
                return;

            SaveDataParam();

            // The ChipHG2248RGBVExtendProperty methods build the group bytes from the values just
            // saved.
            byte[] firstGroup = _extendProperty.GetFirstGroupBytes();
            byte[] secondGroup = _extendProperty.GetSecondGroupBytes();
            byte[] thirdGroup = _extendProperty.GetThirdGroupBytes();
            byte[] fourthGroup = _extendProperty.GetFourthGroupBytes();

            // The special group goes first and the four numbered groups follow, each to its own
            // fixed address.
            SendRegDataToHW(0x1B00_0000, _extendProperty.GetSpecialGroupBytes(), "");

            SendRegDataToHW(0x0200_008D, firstGroup, "");
            SendRegDataToHW(0x0200_00EA, secondGroup, "");
            // Only this request carries a tag, so the success or failure message shown to the user
            // reflects this group alone.
            SendRegDataToHW(0x0200_0071, thirdGroup, "SetConfigRegisterFor2200");
            SendRegDataToHW(0x0200_00F5, fourthGroup, "");


        }

        /// <summary>
        /// Queues one write request; the result arrives later in CompleteRequestSendExtendData.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into 16-bit halves: 0x0200_008D gives high 0x0200 and low
            // 0x008D.
            ushort nWriteAddrH = (ushort)(dataAddr >> 16);
            ushort nWriteAddrL = (ushort)(dataAddr);
            // Besides the address halves, the request carries the selected port, the data with its
            // length, the tag and the completion callback.
            PackageRequestWriteData request = new PackageRequestWriteData(
                this.SelectedPortName,
                (byte)MsgType.Ctrl_Send,
                (byte)PackageVersion.ExtendLargePackageVersion,
                0x01,
                0xFF,
                0xFFFF,
                nWriteAddrH,
                nWriteAddrL,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag,
                false,
                data,
                data.Length,
                null,
                this.CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Completion callback for each write request; it may run on a non-UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Re-enters itself on the UI thread through Invoke, since the message box and
            // ParentForm must be used from that thread.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler H20 = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(H20, new object[] { sender, e });
            }

            else
            {
                string strMsg = string.Empty;
                // Success needs a zero ack code, a successful transfer, an ok package result and
                // the tag of the third group.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Successful && e.Request.PackResult == PackageResults.ok && e.Request.Tag == "SetConfigRegisterFor2200")
                {
                    strMsg = CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd", base.LanguageTable, "发送成功！");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (e.Request.Tag == "")
                    Console.WriteLine("e.Request.Tag");
                else
                {
                    // Reached for any tagged request that failed, so the user sees the warning
                    // only when the tagged group fails.
                    strMsg = CustomTransform.GetLanguageStringDefault("SendExtendDataFault", base.LanguageTable, "发送失败！");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// Keeps the stored length in step with the control and re-enables rows without reloading
        /// their values.
        /// </summary>
        private void numericUpDown_groupLen_ValueChanged(object sender, EventArgs e)
        {
            if (this.ScanBdProp == null)
                return;
            int group = (int)numericUpDown_groupLen.Value;
            // Stored as a byte; the designer maximum of 96 fits.
            _extendProperty.GroupLength = (byte)group;
            UpdateRegEn(false);
        }

        #endregion

        #region 扩展存储函数  
        /// <summary>
        /// Accepts 0 to 9, a to f and A to F.
        /// </summary>
        private bool IsHexDigit(char c)
        {
            return char.IsDigit(c) ||
                   (c >= 'a' && c <= 'f') ||
                   (c >= 'A' && c <= 'F');
        }

        /// <summary>
        /// Limits each data order box to a single hex digit. Non-hex keys are dropped, and a second
        /// digit is accepted only when it replaces selected text.
        /// </summary>
        private void textBoxHex_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Backspace passes this check so the one digit can be deleted.
            if (IsHexDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                // 如果已经有一位字符，且不是退格键，取消输入
                if (e.KeyChar != (char)Keys.Back && textBox.TextLength >= 1 && textBox.SelectionLength == 0)
                {
                    // With one digit already present and nothing selected, the new key is dropped:
                    // typing "A" after "3" leaves "3".
                    e.Handled = true;
                }
                else
                {
                    //清理选中的字符串
                    int nSelectionStart = textBox.SelectionStart;
                    // When text is selected, it is removed here and the caret put back, so the key
                    // then inserts in its place: "3" selected plus "A" becomes "A".
                    int nSelectionLength = textBox.SelectionLength;
                    if (nSelectionLength > 0)
                    {
                        textBox.Text = textBox.Text.Remove(nSelectionStart, nSelectionLength);
                        textBox.SelectionStart = nSelectionStart;
                    }
                }
            }
            else
            {
                // 不是有效的十六进制字符，取消输入
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the data order tip text each time the icon is hovered.
        /// </summary>
        private void ShowToolTip()
        {
            string msg = string.Empty;
            // Falls back to the Chinese explanation of the order codes when the language table
            // lacks the key.
            if (!CustomTransform.GetLanguageString("TipOrder", LanguageTable, out msg))
            {
                msg = "数据顺序填写要从左向右依次填入，以f表征结束;数据顺序中填写内容含义（根据芯片不同协议选择填写）0：输出常低电平;1：输出常高电平;2：输出寄存器配置;3：输出图像数据;4：结束码;f：状态结束";
            }

            // Clears earlier registrations so that only the current message is attached.
            toolTip.RemoveAll();

            // 设置显示内容
            this.toolTip.SetToolTip(this.pictureBox_TipOrder, msg);
        }
        private void pictureBox_TipOrder_Enter(object sender, EventArgs e)
        {
            // 友情提示告知用户具体需要输入的数据
            ShowToolTip();
        }
        #endregion


        /// <summary>
        /// 当选中时候才显示电流增益设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_IsOpenGainConfig_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag at once and shows or hides the gain settings.
            _extendProperty.OpenGainConfig = this.checkBox_IsOpenGainConfig.Checked;
            this.groupBox_GainConfig.Visible = this.checkBox_IsOpenGainConfig.Checked;
        }

        #region 电流增益参数设置
        /// <summary>
        /// 电流增益寄存器输入（红）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RedGainReg_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateNormalUI loads values.
            if (_isUpdatingGainBits) return;

            // Takes the current red bit range so the limit below is based on the range shown.
            _extendProperty.RStartBit = (ushort)numericUpDown_RStartBit.Value;
            _extendProperty.REndBit = (ushort)numericUpDown_REndBit.Value;
            // The register may not exceed the number the bit range can hold, capped at 255: bits 2
            // to 5 give 2^4 - 1 = 15, so 20 becomes 15; an 8-bit range gives 255. Setting Value
            // here raises this handler again, and that nested call then passes.
            if (numericUpDown_RedGainReg.Value > (ushort)Math.Min(255, Math.Pow(2, (_extendProperty.REndBit - _extendProperty.RStartBit + 1)) - 1))
            {
                numericUpDown_RedGainReg.Value = (ushort)Math.Min(255, Math.Pow(2, (_extendProperty.REndBit - _extendProperty.RStartBit + 1)) - 1);
            }
            // RedGainReg and RedGain are kept equal.
            _extendProperty.RedGainReg = (ushort)numericUpDown_RedGainReg.Value;

            _extendProperty.RedGain = (ushort)numericUpDown_RedGainReg.Value;
            // This reloads every grid row from RegisterArray, so grid edits not yet saved are
            // replaced.
            if ((_extendProperty.GroupLength > 0) || (numericUpDown_groupLen.Value > 0))
                UpdateRegEn(true);
        }

        /// <summary>
        /// 电流增益寄存器输入（绿）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GreenGainReg_ValueChanged(object sender, EventArgs e)
        {
            // Green counterpart of the red register handler, with the same limit and grid reload.
            if (_isUpdatingGainBits) return;

            _extendProperty.GStartBit = (ushort)numericUpDown_GStartBit.Value;
            _extendProperty.GEndBit = (ushort)numericUpDown_GEndBit.Value;

            // Same rule as red: for bits 0 to 7, 2^8 - 1 = 255, so any value up to 255 is kept.
            if (numericUpDown_GreenGainReg.Value > (ushort)Math.Min(255, Math.Pow(2, (_extendProperty.GEndBit - _extendProperty.GStartBit + 1)) - 1))
            {
                numericUpDown_GreenGainReg.Value = (ushort)Math.Min(255, Math.Pow(2, (_extendProperty.GEndBit - _extendProperty.GStartBit + 1)) - 1);
            }
            _extendProperty.GreenGainReg = (ushort)numericUpDown_GreenGainReg.Value;

            _extendProperty.GreenGain = (ushort)numericUpDown_GreenGainReg.Value;
            if ((_extendProperty.GroupLength > 0) || (numericUpDown_groupLen.Value > 0))
                UpdateRegEn(true);
        }

        /// <summary>
        /// 电流增益寄存器输入（蓝）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_BlueGainReg_ValueChanged(object sender, EventArgs e)
        {
            // Blue counterpart of the red register handler.
            if (_isUpdatingGainBits) return;

            _extendProperty.BStartBit = (ushort)numericUpDown_BStartBit.Value;
            _extendProperty.BEndBit = (ushort)numericUpDown_BEndBit.Value;

            // Same rule as red: bits 4 to 5 give 2^2 - 1 = 3.
            if (numericUpDown_BlueGainReg.Value > (ushort)Math.Min(255, Math.Pow(2, (_extendProperty.BEndBit - _extendProperty.BStartBit + 1)) - 1))
            {
                numericUpDown_BlueGainReg.Value = (ushort)Math.Min(255, Math.Pow(2, (_extendProperty.BEndBit - _extendProperty.BStartBit + 1)) - 1);
            }
            _extendProperty.BlueGainReg = (ushort)numericUpDown_BlueGainReg.Value;

            _extendProperty.BlueGain = (ushort)numericUpDown_BlueGainReg.Value;
            if ((_extendProperty.GroupLength > 0) || (numericUpDown_groupLen.Value > 0))
                UpdateRegEn(true);
        }

        /// <summary>
        ///电流增益(起始Bit位R)变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RStartBit_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateNormalUI loads values.
            if (_isUpdatingGainBits) return;

            // The start bit may not pass the end bit.
            if (numericUpDown_RStartBit.Value > numericUpDown_REndBit.Value)
            {
                numericUpDown_RStartBit.Value = numericUpDown_REndBit.Value;
            }
            // The range may span at most 8 bits: with end 10, a start of 1 becomes 3. Since the
            // control minimum is 0, this only acts once the end bit is 7 or more.
            if (numericUpDown_RStartBit.Value < numericUpDown_REndBit.Value - 7)
            {
                numericUpDown_RStartBit.Value = numericUpDown_REndBit.Value - 7;
            }

            _extendProperty.RStartBit = (ushort)numericUpDown_RStartBit.Value;

            // The edited channel's pair is passed first, so the check covers only overlaps that
            // involve red.
            ValidateAndHighlight(numericUpDown_RStartBit, numericUpDown_REndBit, numericUpDown_GStartBit, numericUpDown_GEndBit, numericUpDown_BStartBit, numericUpDown_BEndBit);
        }


        /// <summary>
        ///电流增益(起始Bit位G)变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GStartBit_ValueChanged(object sender, EventArgs e)
        {
            // Same clamps as for red, applied to green: start stays within end - 7 to end.
            if (_isUpdatingGainBits) return;

            if (numericUpDown_GStartBit.Value > numericUpDown_GEndBit.Value)
            {
                numericUpDown_GStartBit.Value = numericUpDown_GEndBit.Value;
            }
            if (numericUpDown_GStartBit.Value < numericUpDown_GEndBit.Value - 7)
            {
                numericUpDown_GStartBit.Value = numericUpDown_GEndBit.Value - 7;
            }
            _extendProperty.GStartBit = (ushort)(numericUpDown_GStartBit.Value);

            // Checks green against red and against blue.
            ValidateAndHighlight(numericUpDown_GStartBit, numericUpDown_GEndBit, numericUpDown_RStartBit, numericUpDown_REndBit, numericUpDown_BStartBit, numericUpDown_BEndBit);
        }

        /// <summary>
        ///电流增益(起始Bit位B)变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_BStartBit_ValueChanged(object sender, EventArgs e)
        {
            // Same clamps applied to blue.
            if (_isUpdatingGainBits) return;

            if (numericUpDown_BStartBit.Value > numericUpDown_BEndBit.Value)
            {
                numericUpDown_BStartBit.Value = numericUpDown_BEndBit.Value;
            }
            if (numericUpDown_BStartBit.Value < numericUpDown_BEndBit.Value - 7)
            {
                numericUpDown_BStartBit.Value = numericUpDown_BEndBit.Value - 7;
            }
            _extendProperty.BStartBit = (ushort)numericUpDown_BStartBit.Value;

            // Checks blue against red and against green.
            ValidateAndHighlight(numericUpDown_BStartBit, numericUpDown_BEndBit, numericUpDown_RStartBit, numericUpDown_REndBit, numericUpDown_GStartBit, numericUpDown_GEndBit);
        }

        /// <summary>
        /// 电流增益(结束Bit位R)变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_REndBit_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateNormalUI loads values.
            if (_isUpdatingGainBits) return;

            // The end bit may not fall below the start bit.
            if (numericUpDown_REndBit.Value < numericUpDown_RStartBit.Value)
            {
                numericUpDown_REndBit.Value = numericUpDown_RStartBit.Value;
            }
            // At most 8 bits: with start 2, an end of 12 becomes 9.
            if (numericUpDown_REndBit.Value > numericUpDown_RStartBit.Value + 7)
            {
                numericUpDown_REndBit.Value = numericUpDown_RStartBit.Value + 7;
            }

            _extendProperty.REndBit = (ushort)numericUpDown_REndBit.Value;
            // Rechecks red against the other two channels after the change.
            ValidateAndHighlight(numericUpDown_RStartBit, numericUpDown_REndBit, numericUpDown_GStartBit, numericUpDown_GEndBit, numericUpDown_BStartBit, numericUpDown_BEndBit);
        }

        /// <summary>
        ///  电流增益(结束Bit位G)变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GEndBit_ValueChanged(object sender, EventArgs e)
        {
            // Same clamps as the red end bit, for green.
            if (_isUpdatingGainBits) return;

            if (numericUpDown_GEndBit.Value < numericUpDown_GStartBit.Value)
            {
                numericUpDown_GEndBit.Value = numericUpDown_GStartBit.Value;
            }
            if (numericUpDown_GEndBit.Value > numericUpDown_GStartBit.Value + 7)
            {
                numericUpDown_GEndBit.Value = numericUpDown_GStartBit.Value + 7;
            }
            _extendProperty.GEndBit = (ushort)numericUpDown_GEndBit.Value;

            ValidateAndHighlight(numericUpDown_GStartBit, numericUpDown_GEndBit, numericUpDown_RStartBit, numericUpDown_REndBit, numericUpDown_BStartBit, numericUpDown_BEndBit);
        }

        /// <summary>
        ///  电流增益(结束Bit位B)变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_BEndBit_ValueChanged(object sender, EventArgs e)
        {
            // Same clamps as the red end bit, for blue.
            if (_isUpdatingGainBits) return;

            if (numericUpDown_BEndBit.Value < numericUpDown_BStartBit.Value)
            {
                numericUpDown_BEndBit.Value = numericUpDown_BStartBit.Value;
            }
            if (numericUpDown_BEndBit.Value > numericUpDown_BStartBit.Value + 7)
            {
                numericUpDown_BEndBit.Value = numericUpDown_BStartBit.Value + 7;
            }
            _extendProperty.BEndBit = (ushort)numericUpDown_BEndBit.Value;

            ValidateAndHighlight(numericUpDown_BStartBit, numericUpDown_BEndBit, numericUpDown_RStartBit, numericUpDown_REndBit, numericUpDown_GStartBit, numericUpDown_GEndBit);
        }

        /// <summary>
        /// Marks bit-range conflicts in red. c and d are the edited channel's start and end bits; a
        /// and b, then e and f, are the other two channels' start and end bits.
        /// </summary>
        public static void ValidateAndHighlight(
    NumericUpDown c,
    NumericUpDown d,
    NumericUpDown a,
    NumericUpDown b,
    NumericUpDown e,
    NumericUpDown f)
        {
            // 获取当前数值
            int cValue = (int)c.Value;
            // The NumericUpDown values are whole numbers, so the int casts lose nothing.
            int dValue = (int)d.Value;
            int aValue = (int)a.Value;
            int bValue = (int)b.Value;
            int eValue = (int)e.Value;
            int fValue = (int)f.Value;

            // 重置颜色
            c.BackColor = Color.White;
            // All six controls are reset first, so marks from an earlier conflict disappear once
            // it is resolved.
            d.BackColor = Color.White;
            a.BackColor = Color.White;
            b.BackColor = Color.White;
            e.BackColor = Color.White;
            f.BackColor = Color.White;

            // 检查范围并标记
            if (cValue > dValue)
            {
                // A reversed range is reported alone and stops the checks.
                c.BackColor = Color.Red;
                d.BackColor = Color.Red;
                return;
            }
            // Inclusive overlap test: edited bits 0 to 7 against 4 to 11 gives 0 <= 11 and 7 >= 4,
            // so all four controls turn red and the last pair is not checked.
            if (cValue <= bValue && dValue >= aValue)
            {
                c.BackColor = Color.Red;
                d.BackColor = Color.Red;
                a.BackColor = Color.Red;
                b.BackColor = Color.Red;
                return;
            }
            // Reached only when the first pair does not overlap, so at most one conflict is shown
            // at a time.
            if (cValue <= fValue && dValue >= eValue)
            {
                c.BackColor = Color.Red;
                d.BackColor = Color.Red;
                e.BackColor = Color.Red;
                f.BackColor = Color.Red;
                return;
            }
        }

        // 保存配置到文件
        private void SaveConfigToFile(string filePath)
        {
            // Writes one "key: value" line per setting, replacing any existing file;
            // LoadConfigFromFile reads the same keys back.
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                // The chip name line is informational; the loader has no case for it and ignores
                // it.
                writer.WriteLine("ChipCode: {0}", ChipType.ChipCode);
                writer.WriteLine("ChipName: {0}", ChipTypeHelper.ChipName(ChipType));

                // The module values come from _scanBoardProperty and the gain and order values
                // from the live controls, so the file reflects the screen even before a save.
                writer.WriteLine("Color: {0}", _scanBoardProperty.StandardLedModuleProp.SerialColorNum);
                writer.WriteLine("Dot: {0}", _scanBoardProperty.StandardLedModuleProp.SerialDotsNumPerColor);
                writer.WriteLine("comboxBaudRateRZ_T: {0}", _extendProperty.RZ_T);
                writer.WriteLine("numericUpDownBaudRate: {0}", _scanBoardProperty.DclkUnitCycle);
                writer.WriteLine("isOpenBaudRate: {0}", _extendProperty.Open_BTL);

                // 调节机制
                writer.WriteLine("OneSymbolPeriod: {0}", _extendProperty.RZ_T);
                writer.WriteLine("T1H: {0}", _extendProperty.RZ_T1H);
                // T1L is stored as DclkUnitCycle minus RZ_T; the loader adds RZ_T back, so 20 and
                // 6 are written as 14 and restored as 20.
                writer.WriteLine("T1L: {0}", _scanBoardProperty.DclkUnitCycle - _extendProperty.RZ_T);
                writer.WriteLine("ZeroSymbolPeriod: {0}", _extendProperty.RZ_T);
                writer.WriteLine("T0H: {0}", _extendProperty.RZ_T);
                writer.WriteLine("T0L: {0}", _extendProperty.RZ_T0L);

                // 调节值
                writer.WriteLine("numericUpDown_TAll1: {0}", numericUpDown_TAll1.Value);
                writer.WriteLine("numericUpDown_TAll2: {0}", numericUpDown_TAll2.Value);
                writer.WriteLine("numericUpDown_groupLen: {0}", numericUpDown_groupLen.Value);

                // TextBox 输出
                writer.WriteLine("DataSeqTextBox_one: {0}", TextBox_one.Text);
                // Written as the raw box text, which the loader parses again as hex.
                writer.WriteLine("DataSeqTextBox_two: {0}", TextBox_two.Text);
                writer.WriteLine("DataSeqTextBox_three: {0}", TextBox_three.Text);
                writer.WriteLine("DataSeqTextBox_four: {0}", TextBox_four.Text);
                writer.WriteLine("DataSeqTextBox_five: {0}", TextBox_five.Text);
                writer.WriteLine("DataSeqTextBox_six: {0}", TextBox_six.Text);
                writer.WriteLine("DataSeqTextBox_seven: {0}", TextBox_seven.Text);
                writer.WriteLine("DataSeqTextBox_eight: {0}", TextBox_eight.Text);

                // Checkbox - 电流灰度调节
                writer.WriteLine("isOpenCurrentConfig: {0}", checkBox_IsOpenGainConfig.Checked ? 1 : 0);
                // Gain settings are written from the controls; the loader puts them into the
                // working copy and UpdateNormalUI shows them.
                writer.WriteLine("numericUpDown_RedGainReg: {0}", numericUpDown_RedGainReg.Value);
                writer.WriteLine("numericUpDown_GreenGainReg: {0}", numericUpDown_GreenGainReg.Value);
                writer.WriteLine("numericUpDown_BlueGainReg: {0}", numericUpDown_BlueGainReg.Value);
                writer.WriteLine("numericUpDown_REndBit: {0}", numericUpDown_REndBit.Value);
                writer.WriteLine("numericUpDown_GEndBit: {0}", numericUpDown_GEndBit.Value);
                writer.WriteLine("numericUpDown_BEndBit: {0}", numericUpDown_BEndBit.Value);
                writer.WriteLine("numericUpDown_RStartBit: {0}", numericUpDown_RStartBit.Value);
                writer.WriteLine("numericUpDown_GStartBit: {0}", numericUpDown_GStartBit.Value);
                writer.WriteLine("numericUpDown_BStartBit: {0}", numericUpDown_BStartBit.Value);


                // DataGridView -- 保存寄存器列的值到文件中
                for (int i = 0; i < 6; i++)
                {
                    // Rows 3 to 5 are written under register indices 4 to 6, so the key number
                    // always equals the RegisterArray index; row 3 becomes
                    // "dataGridView_RegistorList_4_HighByte".
                    if (i >= 3)
                    {
                        writer.WriteLine("dataGridView_RegistorList_{0}_HighByte: {1}", i + 1, dataGridView_RegistorList.Rows[i].Cells[1].Value);
                        writer.WriteLine("dataGridView_RegistorList_{0}_LowByte: {1}", i + 1, dataGridView_RegistorList.Rows[i].Cells[2].Value);
                    }
                    else
                    {
                        writer.WriteLine("dataGridView_RegistorList_{0}_HighByte: {1}", i, dataGridView_RegistorList.Rows[i].Cells[1].Value);
                        writer.WriteLine("dataGridView_RegistorList_{0}_LowByte: {1}", i, dataGridView_RegistorList.Rows[i].Cells[2].Value);
                    }

                }
            }
        }

        // 从文件加载配置
        public void LoadConfigFromFile(string filePath)
        {
            // Lines are applied in file order, and UpdateNormalUI and UpdateAdvancedUI then
            // refresh the controls from the working copy.
            using (StreamReader reader = new StreamReader(filePath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only the text before the first and second colons is used, so any part of a
                    // value after a further colon is dropped.
                    string[] keyValue = line.Split(':');
                    // Lines without a colon, including blank lines, are skipped.
                    if (keyValue.Length < 2) continue;

                    string key = keyValue[0].Trim();
                    string value = keyValue[1].Trim();

                    // Keys with no case here, such as OneSymbolPeriod, ZeroSymbolPeriod and
                    // ChipName, fall through to HandleDefaultCase and are ignored there.
                    switch (key)
                    {
                        // A value that does not parse as a number makes decimal.Parse throw out of
                        // this method, keeping the assignments made so far.
                        case "ChipCode":
                            ChipType.ChipCode = (int)decimal.Parse(value);
                            break;

                        case "Color":
                            _scanBoardProperty.StandardLedModuleProp.SerialColorNum = (byte)decimal.Parse(value);
                            break;
                        case "Dot":
                            _scanBoardProperty.StandardLedModuleProp.SerialDotsNumPerColor = (byte)decimal.Parse(value);
                            break;
                        // Read before T1L in an exported file, so the T1L case below can add it
                        // back.
                        case "comboxBaudRateRZ_T":
                            _extendProperty.RZ_T = (byte)decimal.Parse(value);
                            break;
                        // Later overwritten by the T1L line, which rebuilds the same cycle from
                        // T1L + RZ_T.
                        case "numericUpDownBaudRate":
                            _scanBoardProperty.DclkUnitCycle = (byte)decimal.Parse(value);

                            break;
                        case "isOpenBaudRate":
                            _extendProperty.Open_BTL = Convert.ToBoolean(value);
                            break;

                        case "T1H":
                            _extendProperty.RZ_T1H = (ushort)decimal.Parse(value);
                            break;
                        // Rebuilds the cycle as T1L + RZ_T using the RZ_T read so far; the byte
                        // cast wraps totals above 255.
                        case "T1L":
                            _scanBoardProperty.DclkUnitCycle = (byte)((ushort)decimal.Parse(value) + _extendProperty.RZ_T);
                            break;
                        // T0H is written from RZ_T, so this sets RZ_T a second time.
                        case "T0H":
                            _extendProperty.RZ_T = (ushort)decimal.Parse(value);
                            break;
                        case "T0L":
                            _extendProperty.RZ_T0L = (ushort)decimal.Parse(value);
                            break;

                        // 调节服务
                        case "numericUpDown_TAll1":

                            // Setting the control raises its ValueChanged handler, which also
                            // stores Tall1; the next line stores the same value directly.
                            numericUpDown_TAll1.Value = decimal.Parse(value);

                            _extendProperty.Tall1 = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_TAll2":
                            numericUpDown_TAll2.Value = decimal.Parse(value);
                            _extendProperty.Tall2 = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_groupLen":
                            // Setting the control also raises numericUpDown_groupLen_ValueChanged,
                            // which re-enables the matching grid rows.
                            numericUpDown_groupLen.Value = decimal.Parse(value);
                            _extendProperty.GroupLength = (ushort)decimal.Parse(value);
                            break;

                        // TextBox 内容
                        case "DataSeqTextBox_one":
                            // The text is set and then parsed as hex; an empty or non-hex value
                            // makes the parse throw.
                            TextBox_one.Text = value;
                            _extendProperty.One = (ushort)Convert.ToInt32(TextBox_one.Text, 16);
                            break;
                        case "DataSeqTextBox_two":
                            TextBox_two.Text = value;
                            _extendProperty.Two = (ushort)Convert.ToInt32(TextBox_two.Text, 16);
                            break;
                        case "DataSeqTextBox_three":
                            TextBox_three.Text = value;
                            _extendProperty.Three = (ushort)Convert.ToInt32(TextBox_three.Text, 16);
                            break;
                        case "DataSeqTextBox_four":
                            TextBox_four.Text = value;
                            _extendProperty.Four = (ushort)Convert.ToInt32(TextBox_four.Text, 16);
                            break;
                        case "DataSeqTextBox_five":
                            TextBox_five.Text = value;
                            _extendProperty.Five = (ushort)Convert.ToInt32(TextBox_five.Text, 16);
                            break;
                        case "DataSeqTextBox_six":
                            TextBox_six.Text = value;
                            _extendProperty.Six = (ushort)Convert.ToInt32(TextBox_six.Text, 16);
                            break;
                        case "DataSeqTextBox_seven":
                            TextBox_seven.Text = value;
                            _extendProperty.Seven = (ushort)Convert.ToInt32(TextBox_seven.Text, 16);
                            break;
                        case "DataSeqTextBox_eight":
                            TextBox_eight.Text = value;
                            _extendProperty.Eight = (ushort)Convert.ToInt32(TextBox_eight.Text, 16);
                            break;

                        // 电流灰度调节设置
                        case "isOpenCurrentConfig":
                            // Setting Checked raises the checkbox handler, which also shows or
                            // hides the gain group.
                            checkBox_IsOpenGainConfig.Checked = (int.Parse(value) == 1);
                            _extendProperty.OpenGainConfig = (int.Parse(value) == 1); ;
                            break;
                        // Gain values go only into the working copy here; UpdateNormalUI loads
                        // them into the controls while the handlers are suppressed.
                        case "numericUpDown_RedGainReg":
                            _extendProperty.RedGainReg = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_GreenGainReg":
                            _extendProperty.GreenGainReg = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_BlueGainReg":
                            _extendProperty.BlueGainReg = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_REndBit":
                            _extendProperty.REndBit = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_GEndBit":
                            _extendProperty.GEndBit = (ushort)decimal.Parse(value);

                            break;
                        case "numericUpDown_BEndBit":
                            _extendProperty.BEndBit = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_RStartBit":
                            _extendProperty.RStartBit = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_GStartBit":
                            _extendProperty.GStartBit = (ushort)decimal.Parse(value);
                            break;
                        case "numericUpDown_BStartBit":
                            _extendProperty.BStartBit = (ushort)decimal.Parse(value);
                            break;
                        // Everything else is offered to the register-grid parser.
                        default:
                            HandleDefaultCase(key, value);
                            break;
                    }
                }
                // Pushes the loaded values into the controls and reloads the grid from
                // RegisterArray.
                UpdateNormalUI();
                UpdateAdvancedUI();
            }
        }

        /// <summary>
        /// Parses register keys written by SaveConfigToFile and ignores any other unknown key.
        /// </summary>
        private void HandleDefaultCase(string key, string value)
        {
            if (key.StartsWith("dataGridView_RegistorList_"))
            {
                // 解析行号
                string[] keyParts = key.Split('_'); // aa bb cc dd，其中dd是高字节或者低字节
                // "dataGridView_RegistorList_4_HighByte" splits on '_' into four parts: two prefix
                // parts, the register index and the byte name.
                if (keyParts.Length < 4)
                    return;

                // 验证 行、列 是否合法
                int rowIndex;
                // Indices from 7 up, or text that is not a number, are ignored; negative indices
                // are rejected later in dealDataGridViewRegistor.
                if (!int.TryParse(keyParts[2], out rowIndex) || rowIndex >= 7)
                    return;

                string propertyName = keyParts[3];

                // 数据验证完成 -- 分析列名、行名并赋值
                dealDataGridViewRegistor(key, value, rowIndex, propertyName);
            }
        }
        /// <summary>
        /// Applies one byte from the file to both the grid cell and RegisterArray, keeping the
        /// other byte of the word.
        /// </summary>
        public void dealDataGridViewRegistor(string key, string value, int rowIndex, string propertyName)
        {
            if (rowIndex >= 0 && rowIndex < 7)
            {
                int bigByteData = 0;                                        // 高字节
                int smallByteData = 0;                                      // 低字节
                int nColumn = rowIndex;
                // RegisterArray indices 4 to 6 live in grid rows 3 to 5, so the row is one less;
                // for example index 4 goes to RegisterArray[4] and row 3.
                if (rowIndex >= 3)
                {
                    nColumn = rowIndex;
                    rowIndex -= 1;
                }

                // The current word supplies the byte that this line leaves unchanged.
                ushort nRegistorValue = _extendProperty.RegisterArray[nColumn];
                // An empty value changes nothing.
                if (propertyName == "HighByte" && !string.IsNullOrEmpty(value))
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = value;

                    bigByteData = Convert.ToInt32(value, 16);
                    // Replaces the high byte only: 0x12AB with "3C" gives 0x3CAB.
                    _extendProperty.RegisterArray[nColumn] = (ushort)(((bigByteData & 0xFF) << 8) | ((nRegistorValue) & 0xFF));
                }
                else if (propertyName == "LowByte" && !string.IsNullOrEmpty(value))
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = value;
                    smallByteData = Convert.ToInt32(value, 16);

                    // Replaces the low byte only: 0x12AB with "CD" gives 0x12CD.
                    _extendProperty.RegisterArray[nColumn] = (ushort)((nRegistorValue & 0xFF00) | ((smallByteData & 0xFF)));
                }
            }
        }

        #endregion
        /// <summary>
        /// Opens a file picker in the RZV2ConfigFile folder under the application directory,
        /// creating that folder if needed, and loads the chosen file.
        /// </summary>
        private void crystalButton_import_Click(object sender, EventArgs e)
        {
            string configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RZV2ConfigFile");
            if (!Directory.Exists(configFilePath))
            {
                Directory.CreateDirectory(configFilePath);
            }
            OpenFileDialog saveFileDialog = new OpenFileDialog
            {
                Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*",
                InitialDirectory = configFilePath
            };

            // Cancelling the dialog leaves all settings unchanged; on OK the success message is a
            // fixed Chinese string.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadConfigFromFile(saveFileDialog.FileName);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, "导入成功！", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        /// <summary>
        /// Offers a save dialog in the same RZV2ConfigFile folder, creating it if needed, and
        /// writes the current settings there.
        /// </summary>
        private void crystalButton_export_Click(object sender, EventArgs e)
        {
            // 获取当前执行目录，并确保我们有RZV2ConfigFile文件夹的路径
            string configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RZV2ConfigFile");
            if (!Directory.Exists(configFilePath))
            {
                Directory.CreateDirectory(configFilePath);
            }

            // 生成默认文件名，包括ChipType和当前日期
            string defaultFileName = $"{ChipType}_{DateTime.Now:yyyyMMdd}.txt";

            // The default name joins the ChipType text and the current date as year, month and day
            // digits, with a .txt extension.
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*",
                FileName = defaultFileName,
                InitialDirectory = configFilePath
            };

            // The file is written only on OK, followed by a fixed Chinese success message.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveConfigToFile(saveFileDialog.FileName);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, "导出成功！", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        #endregion
        /// <summary>
        /// Releases designer components before the base control is disposed.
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
        /// Designer layout. The register length spinner starts at 52 with a maximum of 96, which is
        /// 4 and 6 grid rows. Each bit spinner allows 0 to 95, the bits covered by the six rows,
        /// and each gain spinner allows 0 to 255. The eight data order boxes share one KeyPress
        /// handler, and the tip icon starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_HG2248Extend));
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.numericUpDown_TAll1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TAll2 = new System.Windows.Forms.NumericUpDown();
            this.label_TAll1 = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_bit = new System.Windows.Forms.Label();
            this.checkBox_IsOpenGainConfig = new System.Windows.Forms.CheckBox();
            this.groupBox_GainConfig = new System.Windows.Forms.GroupBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_BEndBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEndBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REndBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BStartBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GStartBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RStartBit = new System.Windows.Forms.NumericUpDown();
            this.label_EndBit = new System.Windows.Forms.Label();
            this.label_StartBit = new System.Windows.Forms.Label();
            this.label_GainReg = new System.Windows.Forms.Label();
            this.numericUpDown_BlueGainReg = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenGainReg = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedGainReg = new System.Windows.Forms.NumericUpDown();
            this.label_BlueGainReg = new System.Windows.Forms.Label();
            this.label_GreenGainReg = new System.Windows.Forms.Label();
            this.label_RedGainReg = new System.Windows.Forms.Label();
            this.pictureBox_TipOrder = new System.Windows.Forms.PictureBox();
            this.label_RedGain = new System.Windows.Forms.Label();
            this.label_Gain_16Bit = new System.Windows.Forms.Label();
            this.TextBox_eight = new System.Windows.Forms.TextBox();
            this.TextBox_seven = new System.Windows.Forms.TextBox();
            this.TextBox_six = new System.Windows.Forms.TextBox();
            this.TextBox_five = new System.Windows.Forms.TextBox();
            this.label_HEXS = new System.Windows.Forms.Label();
            this.label_NumberOrder = new System.Windows.Forms.Label();
            this.TextBox_four = new System.Windows.Forms.TextBox();
            this.TextBox_three = new System.Windows.Forms.TextBox();
            this.TextBox_two = new System.Windows.Forms.TextBox();
            this.TextBox_one = new System.Windows.Forms.TextBox();
            this.label_TAll0 = new System.Windows.Forms.Label();
            this.label_GroupLen = new System.Windows.Forms.Label();
            this.numericUpDown_groupLen = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SaveScanProToFile = new Nova.Control.CrystalButton();
            this.crystalButton_LoadScanProFromFile = new Nova.Control.CrystalButton();
            this.toolTip_TipOrder = new System.Windows.Forms.ToolTip(this.components);
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TAll1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TAll2)).BeginInit();
            this.panel_Normal.SuspendLayout();
            this.groupBox_GainConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEndBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEndBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REndBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BStartBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GStartBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RStartBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueGainReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenGainReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedGainReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TipOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_groupLen)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(548, 663);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 201;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(22, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(649, 219);
            this.panel_Expert.TabIndex = 289;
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
            this.dataGridView_RegistorList.RowHeadersWidth = 62;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(649, 219);
            this.dataGridView_RegistorList.TabIndex = 4;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_RegistorList_CellEndEdit);
            // 
            // numericUpDown_TAll1
            // 
            this.numericUpDown_TAll1.Location = new System.Drawing.Point(90, 90);
            this.numericUpDown_TAll1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_TAll1.Name = "numericUpDown_TAll1";
            this.numericUpDown_TAll1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_TAll1.TabIndex = 412;
            this.numericUpDown_TAll1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TAll1.ValueChanged += new System.EventHandler(this.numericUpDown_Gain_bit_ValueChanged);
            // 
            // numericUpDown_TAll2
            // 
            this.numericUpDown_TAll2.Location = new System.Drawing.Point(393, 93);
            this.numericUpDown_TAll2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_TAll2.Name = "numericUpDown_TAll2";
            this.numericUpDown_TAll2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_TAll2.TabIndex = 413;
            this.numericUpDown_TAll2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TAll2.ValueChanged += new System.EventHandler(this.numericUpDown_RedGain_ValueChanged);
            // 
            // label_TAll1
            // 
            this.label_TAll1.AutoEllipsis = true;
            this.label_TAll1.Location = new System.Drawing.Point(16, 90);
            this.label_TAll1.Name = "label_TAll1";
            this.label_TAll1.Size = new System.Drawing.Size(56, 23);
            this.label_TAll1.TabIndex = 415;
            this.label_TAll1.Text = "TAll1：";
            this.label_TAll1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_bit);
            this.panel_Normal.Controls.Add(this.checkBox_IsOpenGainConfig);
            this.panel_Normal.Controls.Add(this.groupBox_GainConfig);
            this.panel_Normal.Controls.Add(this.pictureBox_TipOrder);
            this.panel_Normal.Controls.Add(this.label_RedGain);
            this.panel_Normal.Controls.Add(this.label_Gain_16Bit);
            this.panel_Normal.Controls.Add(this.TextBox_eight);
            this.panel_Normal.Controls.Add(this.TextBox_seven);
            this.panel_Normal.Controls.Add(this.TextBox_six);
            this.panel_Normal.Controls.Add(this.TextBox_five);
            this.panel_Normal.Controls.Add(this.label_HEXS);
            this.panel_Normal.Controls.Add(this.label_NumberOrder);
            this.panel_Normal.Controls.Add(this.TextBox_four);
            this.panel_Normal.Controls.Add(this.TextBox_three);
            this.panel_Normal.Controls.Add(this.TextBox_two);
            this.panel_Normal.Controls.Add(this.TextBox_one);
            this.panel_Normal.Controls.Add(this.label_TAll0);
            this.panel_Normal.Controls.Add(this.label_GroupLen);
            this.panel_Normal.Controls.Add(this.numericUpDown_groupLen);
            this.panel_Normal.Controls.Add(this.label_TAll1);
            this.panel_Normal.Controls.Add(this.numericUpDown_TAll2);
            this.panel_Normal.Controls.Add(this.numericUpDown_TAll1);
            this.panel_Normal.Location = new System.Drawing.Point(22, 244);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(649, 390);
            this.panel_Normal.TabIndex = 203;
            // 
            // label_bit
            // 
            this.label_bit.AutoEllipsis = true;
            this.label_bit.Location = new System.Drawing.Point(209, 34);
            this.label_bit.Name = "label_bit";
            this.label_bit.Size = new System.Drawing.Size(56, 23);
            this.label_bit.TabIndex = 439;
            this.label_bit.Text = "bit";
            this.label_bit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsOpenGainConfig
            // 
            this.checkBox_IsOpenGainConfig.AutoEllipsis = true;
            this.checkBox_IsOpenGainConfig.Location = new System.Drawing.Point(16, 173);
            this.checkBox_IsOpenGainConfig.Name = "checkBox_IsOpenGainConfig";
            this.checkBox_IsOpenGainConfig.Size = new System.Drawing.Size(149, 21);
            this.checkBox_IsOpenGainConfig.TabIndex = 438;
            this.checkBox_IsOpenGainConfig.Text = "是否开启电流增益配置";
            this.checkBox_IsOpenGainConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_IsOpenGainConfig.UseVisualStyleBackColor = true;
            this.checkBox_IsOpenGainConfig.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenGainConfig_CheckedChanged);
            // 
            // groupBox_GainConfig
            // 
            this.groupBox_GainConfig.Controls.Add(this.uC_ChipCurrentGain1);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_BEndBit);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_GEndBit);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_REndBit);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_BStartBit);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_GStartBit);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_RStartBit);
            this.groupBox_GainConfig.Controls.Add(this.label_EndBit);
            this.groupBox_GainConfig.Controls.Add(this.label_StartBit);
            this.groupBox_GainConfig.Controls.Add(this.label_GainReg);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_BlueGainReg);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_GreenGainReg);
            this.groupBox_GainConfig.Controls.Add(this.numericUpDown_RedGainReg);
            this.groupBox_GainConfig.Controls.Add(this.label_BlueGainReg);
            this.groupBox_GainConfig.Controls.Add(this.label_GreenGainReg);
            this.groupBox_GainConfig.Controls.Add(this.label_RedGainReg);
            this.groupBox_GainConfig.Location = new System.Drawing.Point(19, 212);
            this.groupBox_GainConfig.Name = "groupBox_GainConfig";
            this.groupBox_GainConfig.Size = new System.Drawing.Size(614, 157);
            this.groupBox_GainConfig.TabIndex = 437;
            this.groupBox_GainConfig.TabStop = false;
            this.groupBox_GainConfig.Text = "电流增益配置";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 146);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 431;
            this.uC_ChipCurrentGain1.Visible = false;
            // 
            // numericUpDown_BEndBit
            // 
            this.numericUpDown_BEndBit.Location = new System.Drawing.Point(91, 123);
            this.numericUpDown_BEndBit.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDown_BEndBit.Name = "numericUpDown_BEndBit";
            this.numericUpDown_BEndBit.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_BEndBit.TabIndex = 430;
            this.numericUpDown_BEndBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BEndBit.ValueChanged += new System.EventHandler(this.numericUpDown_BEndBit_ValueChanged);
            // 
            // numericUpDown_GEndBit
            // 
            this.numericUpDown_GEndBit.Location = new System.Drawing.Point(91, 89);
            this.numericUpDown_GEndBit.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDown_GEndBit.Name = "numericUpDown_GEndBit";
            this.numericUpDown_GEndBit.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_GEndBit.TabIndex = 429;
            this.numericUpDown_GEndBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GEndBit.ValueChanged += new System.EventHandler(this.numericUpDown_GEndBit_ValueChanged);
            // 
            // numericUpDown_REndBit
            // 
            this.numericUpDown_REndBit.Location = new System.Drawing.Point(91, 55);
            this.numericUpDown_REndBit.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDown_REndBit.Name = "numericUpDown_REndBit";
            this.numericUpDown_REndBit.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_REndBit.TabIndex = 428;
            this.numericUpDown_REndBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_REndBit.ValueChanged += new System.EventHandler(this.numericUpDown_REndBit_ValueChanged);
            // 
            // numericUpDown_BStartBit
            // 
            this.numericUpDown_BStartBit.Location = new System.Drawing.Point(208, 123);
            this.numericUpDown_BStartBit.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDown_BStartBit.Name = "numericUpDown_BStartBit";
            this.numericUpDown_BStartBit.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_BStartBit.TabIndex = 427;
            this.numericUpDown_BStartBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BStartBit.ValueChanged += new System.EventHandler(this.numericUpDown_BStartBit_ValueChanged);
            // 
            // numericUpDown_GStartBit
            // 
            this.numericUpDown_GStartBit.Location = new System.Drawing.Point(208, 89);
            this.numericUpDown_GStartBit.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDown_GStartBit.Name = "numericUpDown_GStartBit";
            this.numericUpDown_GStartBit.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_GStartBit.TabIndex = 426;
            this.numericUpDown_GStartBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GStartBit.ValueChanged += new System.EventHandler(this.numericUpDown_GStartBit_ValueChanged);
            // 
            // numericUpDown_RStartBit
            // 
            this.numericUpDown_RStartBit.Location = new System.Drawing.Point(208, 55);
            this.numericUpDown_RStartBit.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDown_RStartBit.Name = "numericUpDown_RStartBit";
            this.numericUpDown_RStartBit.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_RStartBit.TabIndex = 425;
            this.numericUpDown_RStartBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RStartBit.ValueChanged += new System.EventHandler(this.numericUpDown_RStartBit_ValueChanged);
            // 
            // label_EndBit
            // 
            this.label_EndBit.AutoEllipsis = true;
            this.label_EndBit.Location = new System.Drawing.Point(91, 22);
            this.label_EndBit.Name = "label_EndBit";
            this.label_EndBit.Size = new System.Drawing.Size(66, 23);
            this.label_EndBit.TabIndex = 424;
            this.label_EndBit.Text = "结束Bit位";
            this.label_EndBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartBit
            // 
            this.label_StartBit.AutoEllipsis = true;
            this.label_StartBit.Location = new System.Drawing.Point(208, 22);
            this.label_StartBit.Name = "label_StartBit";
            this.label_StartBit.Size = new System.Drawing.Size(69, 23);
            this.label_StartBit.TabIndex = 423;
            this.label_StartBit.Text = "起始Bit位";
            this.label_StartBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GainReg
            // 
            this.label_GainReg.AutoEllipsis = true;
            this.label_GainReg.Location = new System.Drawing.Point(317, 22);
            this.label_GainReg.Name = "label_GainReg";
            this.label_GainReg.Size = new System.Drawing.Size(101, 23);
            this.label_GainReg.TabIndex = 422;
            this.label_GainReg.Text = "电流增益寄存器";
            this.label_GainReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BlueGainReg
            // 
            this.numericUpDown_BlueGainReg.Location = new System.Drawing.Point(317, 123);
            this.numericUpDown_BlueGainReg.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BlueGainReg.Name = "numericUpDown_BlueGainReg";
            this.numericUpDown_BlueGainReg.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_BlueGainReg.TabIndex = 421;
            this.numericUpDown_BlueGainReg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BlueGainReg.ValueChanged += new System.EventHandler(this.numericUpDown_BlueGainReg_ValueChanged);
            // 
            // numericUpDown_GreenGainReg
            // 
            this.numericUpDown_GreenGainReg.Location = new System.Drawing.Point(317, 89);
            this.numericUpDown_GreenGainReg.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GreenGainReg.Name = "numericUpDown_GreenGainReg";
            this.numericUpDown_GreenGainReg.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_GreenGainReg.TabIndex = 420;
            this.numericUpDown_GreenGainReg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GreenGainReg.ValueChanged += new System.EventHandler(this.numericUpDown_GreenGainReg_ValueChanged);
            // 
            // numericUpDown_RedGainReg
            // 
            this.numericUpDown_RedGainReg.Location = new System.Drawing.Point(317, 55);
            this.numericUpDown_RedGainReg.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RedGainReg.Name = "numericUpDown_RedGainReg";
            this.numericUpDown_RedGainReg.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_RedGainReg.TabIndex = 419;
            this.numericUpDown_RedGainReg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RedGainReg.ValueChanged += new System.EventHandler(this.numericUpDown_RedGainReg_ValueChanged);
            // 
            // label_BlueGainReg
            // 
            this.label_BlueGainReg.AutoEllipsis = true;
            this.label_BlueGainReg.BackColor = System.Drawing.Color.Blue;
            this.label_BlueGainReg.Location = new System.Drawing.Point(23, 120);
            this.label_BlueGainReg.Name = "label_BlueGainReg";
            this.label_BlueGainReg.Size = new System.Drawing.Size(27, 23);
            this.label_BlueGainReg.TabIndex = 418;
            this.label_BlueGainReg.Text = "B";
            this.label_BlueGainReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GreenGainReg
            // 
            this.label_GreenGainReg.AutoEllipsis = true;
            this.label_GreenGainReg.BackColor = System.Drawing.Color.Green;
            this.label_GreenGainReg.Location = new System.Drawing.Point(23, 86);
            this.label_GreenGainReg.Name = "label_GreenGainReg";
            this.label_GreenGainReg.Size = new System.Drawing.Size(27, 23);
            this.label_GreenGainReg.TabIndex = 417;
            this.label_GreenGainReg.Text = "G";
            this.label_GreenGainReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RedGainReg
            // 
            this.label_RedGainReg.AutoEllipsis = true;
            this.label_RedGainReg.BackColor = System.Drawing.Color.Red;
            this.label_RedGainReg.Location = new System.Drawing.Point(23, 54);
            this.label_RedGainReg.Name = "label_RedGainReg";
            this.label_RedGainReg.Size = new System.Drawing.Size(27, 23);
            this.label_RedGainReg.TabIndex = 416;
            this.label_RedGainReg.Text = "R";
            this.label_RedGainReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_TipOrder
            // 
            this.pictureBox_TipOrder.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_TipOrder.Image")));
            this.pictureBox_TipOrder.Location = new System.Drawing.Point(623, 130);
            this.pictureBox_TipOrder.Name = "pictureBox_TipOrder";
            this.pictureBox_TipOrder.Size = new System.Drawing.Size(23, 23);
            this.pictureBox_TipOrder.TabIndex = 436;
            this.pictureBox_TipOrder.TabStop = false;
            this.pictureBox_TipOrder.Visible = false;
            // 
            // label_RedGain
            // 
            this.label_RedGain.AutoEllipsis = true;
            this.label_RedGain.Location = new System.Drawing.Point(474, 92);
            this.label_RedGain.Name = "label_RedGain";
            this.label_RedGain.Size = new System.Drawing.Size(172, 21);
            this.label_RedGain.TabIndex = 435;
            this.label_RedGain.Text = "* 8 = xxx";
            this.label_RedGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Gain_16Bit
            // 
            this.label_Gain_16Bit.AutoEllipsis = true;
            this.label_Gain_16Bit.Location = new System.Drawing.Point(171, 91);
            this.label_Gain_16Bit.Name = "label_Gain_16Bit";
            this.label_Gain_16Bit.Size = new System.Drawing.Size(142, 21);
            this.label_Gain_16Bit.TabIndex = 434;
            this.label_Gain_16Bit.Text = "* 8 = xxx";
            this.label_Gain_16Bit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBox_eight
            // 
            this.TextBox_eight.Location = new System.Drawing.Point(525, 132);
            this.TextBox_eight.Name = "TextBox_eight";
            this.TextBox_eight.Size = new System.Drawing.Size(56, 21);
            this.TextBox_eight.TabIndex = 432;
            this.TextBox_eight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // TextBox_seven
            // 
            this.TextBox_seven.Location = new System.Drawing.Point(463, 132);
            this.TextBox_seven.Name = "TextBox_seven";
            this.TextBox_seven.Size = new System.Drawing.Size(56, 21);
            this.TextBox_seven.TabIndex = 431;
            this.TextBox_seven.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // TextBox_six
            // 
            this.TextBox_six.Location = new System.Drawing.Point(401, 132);
            this.TextBox_six.Name = "TextBox_six";
            this.TextBox_six.Size = new System.Drawing.Size(56, 21);
            this.TextBox_six.TabIndex = 430;
            this.TextBox_six.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // TextBox_five
            // 
            this.TextBox_five.Location = new System.Drawing.Point(339, 132);
            this.TextBox_five.Name = "TextBox_five";
            this.TextBox_five.Size = new System.Drawing.Size(56, 21);
            this.TextBox_five.TabIndex = 429;
            this.TextBox_five.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // label_HEXS
            // 
            this.label_HEXS.AutoEllipsis = true;
            this.label_HEXS.Location = new System.Drawing.Point(587, 131);
            this.label_HEXS.Name = "label_HEXS";
            this.label_HEXS.Size = new System.Drawing.Size(46, 23);
            this.label_HEXS.TabIndex = 428;
            this.label_HEXS.Text = "(HEX)";
            this.label_HEXS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NumberOrder
            // 
            this.label_NumberOrder.AutoEllipsis = true;
            this.label_NumberOrder.Location = new System.Drawing.Point(16, 132);
            this.label_NumberOrder.Name = "label_NumberOrder";
            this.label_NumberOrder.Size = new System.Drawing.Size(68, 23);
            this.label_NumberOrder.TabIndex = 427;
            this.label_NumberOrder.Text = "数据顺序：";
            this.label_NumberOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBox_four
            // 
            this.TextBox_four.Location = new System.Drawing.Point(277, 132);
            this.TextBox_four.Name = "TextBox_four";
            this.TextBox_four.Size = new System.Drawing.Size(56, 21);
            this.TextBox_four.TabIndex = 422;
            this.TextBox_four.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // TextBox_three
            // 
            this.TextBox_three.Location = new System.Drawing.Point(215, 132);
            this.TextBox_three.Name = "TextBox_three";
            this.TextBox_three.Size = new System.Drawing.Size(56, 21);
            this.TextBox_three.TabIndex = 421;
            this.TextBox_three.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // TextBox_two
            // 
            this.TextBox_two.Location = new System.Drawing.Point(153, 132);
            this.TextBox_two.Name = "TextBox_two";
            this.TextBox_two.Size = new System.Drawing.Size(56, 21);
            this.TextBox_two.TabIndex = 420;
            this.TextBox_two.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // TextBox_one
            // 
            this.TextBox_one.Location = new System.Drawing.Point(90, 132);
            this.TextBox_one.Name = "TextBox_one";
            this.TextBox_one.Size = new System.Drawing.Size(56, 21);
            this.TextBox_one.TabIndex = 419;
            this.TextBox_one.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHex_KeyPress);
            // 
            // label_TAll0
            // 
            this.label_TAll0.AutoEllipsis = true;
            this.label_TAll0.Location = new System.Drawing.Point(319, 90);
            this.label_TAll0.Name = "label_TAll0";
            this.label_TAll0.Size = new System.Drawing.Size(56, 23);
            this.label_TAll0.TabIndex = 418;
            this.label_TAll0.Text = "TAll0：";
            this.label_TAll0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GroupLen
            // 
            this.label_GroupLen.AutoEllipsis = true;
            this.label_GroupLen.Location = new System.Drawing.Point(17, 36);
            this.label_GroupLen.Name = "label_GroupLen";
            this.label_GroupLen.Size = new System.Drawing.Size(87, 20);
            this.label_GroupLen.TabIndex = 417;
            this.label_GroupLen.Text = "寄存器长度:";
            this.label_GroupLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_groupLen
            // 
            this.numericUpDown_groupLen.Location = new System.Drawing.Point(114, 35);
            this.numericUpDown_groupLen.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.numericUpDown_groupLen.Name = "numericUpDown_groupLen";
            this.numericUpDown_groupLen.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_groupLen.TabIndex = 416;
            this.numericUpDown_groupLen.Value = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.numericUpDown_groupLen.ValueChanged += new System.EventHandler(this.numericUpDown_groupLen_ValueChanged);
            // 
            // crystalButton_SaveScanProToFile
            // 
            this.crystalButton_SaveScanProToFile.AutoEllipsis = true;
            this.crystalButton_SaveScanProToFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveScanProToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveScanProToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveScanProToFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveScanProToFile.ButtonCornorRadius = 5;
            this.crystalButton_SaveScanProToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveScanProToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveScanProToFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveScanProToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveScanProToFile.IsButtonFoucs = false;
            this.crystalButton_SaveScanProToFile.Location = new System.Drawing.Point(151, 663);
            this.crystalButton_SaveScanProToFile.Name = "crystalButton_SaveScanProToFile";
            this.crystalButton_SaveScanProToFile.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SaveScanProToFile.TabIndex = 440;
            this.crystalButton_SaveScanProToFile.Text = "导出";
            this.crystalButton_SaveScanProToFile.Transparency = 50;
            this.crystalButton_SaveScanProToFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveScanProToFile.Click += new System.EventHandler(this.crystalButton_export_Click);
            // 
            // crystalButton_LoadScanProFromFile
            // 
            this.crystalButton_LoadScanProFromFile.AutoEllipsis = true;
            this.crystalButton_LoadScanProFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadScanProFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadScanProFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadScanProFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadScanProFromFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadScanProFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadScanProFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadScanProFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadScanProFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadScanProFromFile.IsButtonFoucs = false;
            this.crystalButton_LoadScanProFromFile.Location = new System.Drawing.Point(22, 663);
            this.crystalButton_LoadScanProFromFile.Name = "crystalButton_LoadScanProFromFile";
            this.crystalButton_LoadScanProFromFile.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_LoadScanProFromFile.TabIndex = 290;
            this.crystalButton_LoadScanProFromFile.Text = "导入";
            this.crystalButton_LoadScanProFromFile.Transparency = 50;
            this.crystalButton_LoadScanProFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadScanProFromFile.Click += new System.EventHandler(this.crystalButton_import_Click);
            // 
            // UC_HG2248Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SaveScanProToFile);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_LoadScanProFromFile);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_HG2248Extend";
            this.Size = new System.Drawing.Size(708, 722);
            this.Load += new System.EventHandler(this.UC_HG2248Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TAll1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TAll2)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.groupBox_GainConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEndBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEndBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REndBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BStartBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GStartBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RStartBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueGainReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenGainReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedGainReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TipOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_groupLen)).EndInit();
            this.ResumeLayout(false);

        }

        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Six rows of 16-bit registers: column 0 labels the bit range, columns 1 and 2 hold the
        /// high and low hex bytes.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.NumericUpDown numericUpDown_TAll1;
        private System.Windows.Forms.NumericUpDown numericUpDown_TAll2;
        private System.Windows.Forms.Label label_TAll1;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_GroupLen;
        /// <summary>
        /// Register length in bits; every 16 bits, rounded up, enable one grid row.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_groupLen;
        private System.Windows.Forms.Label label_TAll0;
        private System.Windows.Forms.TextBox TextBox_four;
        private System.Windows.Forms.TextBox TextBox_three;
        private System.Windows.Forms.TextBox TextBox_two;
        private System.Windows.Forms.TextBox TextBox_one;
        private System.Windows.Forms.Label label_NumberOrder;
        private System.Windows.Forms.Label label_HEXS;
        private System.Windows.Forms.TextBox TextBox_eight;
        private System.Windows.Forms.TextBox TextBox_seven;
        private System.Windows.Forms.TextBox TextBox_six;
        private System.Windows.Forms.TextBox TextBox_five;
        private System.Windows.Forms.Label label_RedGain;
        private System.Windows.Forms.Label label_Gain_16Bit;
        private System.Windows.Forms.PictureBox pictureBox_TipOrder;
        private System.Windows.Forms.ToolTip toolTip_TipOrder;
        private System.Windows.Forms.GroupBox groupBox_GainConfig;
        private System.Windows.Forms.CheckBox checkBox_IsOpenGainConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueGainReg;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenGainReg;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedGainReg;
        private System.Windows.Forms.Label label_BlueGainReg;
        private System.Windows.Forms.Label label_GreenGainReg;
        private System.Windows.Forms.Label label_RedGainReg;
        /// <summary>
        /// Start and end bit spinners for each colour; the handlers keep each range between 1 and 8
        /// bits and mark overlapping ranges in red.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BEndBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEndBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_REndBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_BStartBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_GStartBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RStartBit;
        private System.Windows.Forms.Label label_EndBit;
        private System.Windows.Forms.Label label_StartBit;
        private System.Windows.Forms.Label label_GainReg;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_bit;
        private Nova.Control.CrystalButton crystalButton_SaveScanProToFile;
        private Nova.Control.CrystalButton crystalButton_LoadScanProFromFile;
    }
}
