/*
 * Provides a WinForms editor for one chip's extension settings on a scan board: a normal panel
 * (no-signal behaviour, power-on LED levels, per-colour current gain) and an expert panel (a
 * two-row hexadecimal register grid), plus a send button that writes the result to the hardware. A
 * caller hands in a ScanBoardProperty through ScanBdProp. Its chip property is cloned into
 * _extendProperty, while the no-signal, field-mode and expert-mode flags are bit fields read and
 * written directly in the board object's GCLKPhase and GCLKDuty bytes. Toggling the mode copies
 * values out of the panel being left into _extendProperty and then repaints the panel being
 * entered, so both views share one model. SaveDataParam reads back the panel that matches the
 * expert-mode bit. SendRegData calls it and then issues three acknowledged writes in order, each
 * waiting up to five seconds for its reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported to MEF under the base type UC_ChipExtendBase, so a composition container can pick
    /// this panel up as one of the chip extension controls without a direct reference to this
    /// class.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_UCS512_V2Extend : UC_ChipExtendBase
    {
        public UC_UCS512_V2Extend()
        {
            InitializeComponent();
            this.ChipType = new ChipType(393, false);
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Working copy of the chip register values, edited by both panels. The ScanBdProp setter
        /// replaces it with a clone of the incoming chip property, so edits stay here until they
        /// are copied back or the instance is assigned to the board.
        /// </summary>
        ChipUCS512_V2RGBVExtendProperty _extendProperty = new ChipUCS512_V2RGBVExtendProperty();
        /// <summary>
        /// Board settings object received from the caller, held by reference. The mode and
        /// no-signal bits are written straight into its GCLKPhase and GCLKDuty bytes.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Header texts for the five register-grid columns, in column order 0 to 4. Translate
        /// replaces entries 0 to 3 from the language table, and entry 4 keeps its built-in text.
        /// </summary>
        string[] _strRegistor = new string[5] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片", "虚拟红芯片" };
        /// <summary>
        /// Setting clones the chip property only when it is the UCS512 V2 extension type; any other
        /// type leaves the previous _extendProperty in place. Getting first pushes
        /// _extendProperty's values into the board's chip property, so the caller sees the current
        /// edits.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                if (value.ChipPropey is ChipUCS512_V2RGBVExtendProperty)
                {
                    ChipUCS512_V2RGBVExtendProperty copyBuffer = value.ChipPropey as ChipUCS512_V2RGBVExtendProperty ;
                    _extendProperty = (ChipUCS512_V2RGBVExtendProperty)copyBuffer.Clone();
                }
                _scanBoardProperty = value;
            }
            get
            {
                // CopyTo writes into the existing chip object rather than replacing it, so anyone
                // already holding that object also sees the values.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipUCS512_V2RGBVExtendProperty);  /// 从当前用户界面中获得码流扩展属性结构体
                return _scanBoardProperty;
            }
        }

        // GCLKPhase Bit5表示1.5S 无信号灯状态：0 全灭1 保留最后一帧
        public byte Nosigin1_5S
        {
            get
            {
                return ByteOperation.GetBitsValue(_scanBoardProperty.GCLKPhase, 5, 5);
            }
            set
            {
                _scanBoardProperty.GCLKPhase = ByteOperation.SetBitsValue(_scanBoardProperty.GCLKPhase, 5, 5, value);
            }
        }
        // GCLKPhase Bit6~Bit7表示字段模式
        public byte NumberFile
        {
            get
            {
                return ByteOperation.GetBitsValue(_scanBoardProperty.GCLKPhase, 7, 6);
            }
            set
            {
                _scanBoardProperty.GCLKPhase = ByteOperation.SetBitsValue(_scanBoardProperty.GCLKPhase, 7, 6, value);
            }
        }
        /// <summary>
        /// Expert mode is bit 1 of GCLKDuty: any nonzero read means expert, and writing stores 1 or
        /// 0 in that single bit.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return ByteOperation.GetBitsValue(_scanBoardProperty.GCLKDuty, 1, 1) > 0;
            }
            set
            {
                _scanBoardProperty.GCLKDuty = ByteOperation.SetBitsValue(_scanBoardProperty.GCLKDuty, 1, 1, value ? (byte)(0x01) : (byte)(0x00));
            }
        }
        /// <summary>
        /// The order matters. Translate fills the header texts before InitRegistorList uses them,
        /// InitComBox adds the 16 gain items before UpdateNormalUI selects an index, and
        /// InitRegistorList creates the two rows that UpdateAdvancedUI addresses as Rows[0] and
        /// Rows[1].
        /// </summary>
        private void UC_UCS512_V2Extend_Load(object sender, EventArgs e)
        {
            Translate();
            InitComBox();
            InitRegistorList();
            // Runs with _isClick false, so this only sets panel visibility and button text and
            // refreshes the normal panel; no values move between panels.
            UpDateModel(IsAdvancedMode);
            UpdateNormalUI();
            UpdateAdvancedUI();

            // The designer lays the two 649x310 panels side by side; stacking the expert panel on
            // the normal one and trimming the width to 674 leaves visibility alone to decide which
            // panel shows.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(674, Size.Height);
        }
        /// <summary>
        /// 下拉列表的初始化
        /// </summary>
        private void InitComBox()
        {
            comboBox_chipgainR.Items.Clear();
            comboBox_chipgainG.Items.Clear();
            comboBox_chipgainB.Items.Clear();
            comboBox_chipgainV.Items.Clear();
            // Index i maps to gain 2.4 + 1.2·i, formatted to one decimal: index 0 gives "2.4",
            // index 1 gives "3.6", index 15 gives "20.4". The stored gain fields hold this index,
            // not the number.
            for (int i = 0; i < 16; i++)
            {
                string strGain = (2.4 + 1.2 * i).ToString("f1");
                comboBox_chipgainR.Items.Add(strGain);
                comboBox_chipgainG.Items.Add(strGain);
                comboBox_chipgainB.Items.Add(strGain);
                comboBox_chipgainV.Items.Add(strGain);
            }
        }

        /// <summary>
        /// The expert-mode bit, not panel visibility, chooses which panel is read. Re-assigning
        /// IsAdvancedMode writes the same bit back. After the assignment below, the board's chip
        /// property is the _extendProperty instance itself, so later edits land in the board object
        /// directly.
        /// </summary>
        public override void SaveDataParam()  /// 获得当前界面值给_extendProperty
        {
            if (IsAdvancedMode)
            {
                GetAdvancedFromUI();
                IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                IsAdvancedMode = false;
            }
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipUCS512_V2RGBVExtendProperty);  /// 从当前用户界面中获得码流扩展属性结构体
        }
        /// <summary>
        /// Must run before InitRegistorList; columns built earlier would keep the untranslated
        /// headers.
        /// </summary>
        private void Translate()
        {
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);


            // These four colour labels are reset to fixed letters after translation, and
            // UpDateModel resets them again, so language lookups never change them.
            label_RRR.Text = "R";
            label_GGG.Text = "G";
            label_BBB.Text = "B";
            label_VVV.Text = "W";
        }
        /// <summary>
        /// Loads _extendProperty and the no-signal bit into the normal panel. Each gain value must
        /// lie in 0–15, the range InitComBox fills; ComboBox.SelectedIndex throws
        /// ArgumentOutOfRangeException for anything beyond the item count.
        /// </summary>
        private void UpdateNormalUI()
        {
            radioButton_lastone.Checked = Nosigin1_5S > 0;
            numericUpDown_numberFile.Value = 3;


            SetNumericUpDownControlValue(numericUpDown_PowerOnLEDR, _extendProperty.PowerOnLEDR);
            SetNumericUpDownControlValue(numericUpDown_PowerOnLEDG, _extendProperty.PowerOnLEDG);
            SetNumericUpDownControlValue(numericUpDown_PowerOnLEDB, _extendProperty.PowerOnLEDB);
            SetNumericUpDownControlValue(numericUpDown_PowerOnLEDV, _extendProperty.PowerOnLEDV);
            comboBox_chipgainR.SelectedIndex = _extendProperty.RedGian;
            comboBox_chipgainG.SelectedIndex = _extendProperty.GreenGian;
            comboBox_chipgainB.SelectedIndex = _extendProperty.BlueGian;
            comboBox_chipgainV.SelectedIndex = _extendProperty.VRedGian;
        }
        /// <summary>
        /// 获取正常模式界面的值
        /// </summary>
        private void GetNormalFromUI()
        {
            Nosigin1_5S = (radioButton_lastone.Checked) ? (byte)1 : (byte)0;
            NumberFile = 1;


            _extendProperty.PowerOnLEDR = (byte)numericUpDown_PowerOnLEDR.Value;
            _extendProperty.PowerOnLEDG = (byte)numericUpDown_PowerOnLEDG.Value;
            _extendProperty.PowerOnLEDB = (byte)numericUpDown_PowerOnLEDB.Value;
            _extendProperty.PowerOnLEDV = (byte)numericUpDown_PowerOnLEDV.Value;
            _extendProperty.RedGian = (byte)comboBox_chipgainR.SelectedIndex;
            _extendProperty.GreenGian = (byte)comboBox_chipgainG.SelectedIndex;
            _extendProperty.BlueGian = (byte)comboBox_chipgainB.SelectedIndex;
            _extendProperty.VRedGian = (byte)comboBox_chipgainV.SelectedIndex;
        }
        #region 高级模式寄存器设置
        /// <summary>
        /// Builds the grid by hand; DataPropertyName is set, but no data source is attached, so
        /// cell values come only from the assignments below. Column width is (grid width − row
        /// header width) / 5 with integer division: for a 649-pixel grid and a 41-pixel header,
        /// each column gets 121 pixels and the remainder is dropped.
        /// </summary>
        private void InitRegistorList()
        {
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 5;

            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "VRedChipRegistor";
            column.HeaderText = _strRegistor[4];
            column.DataPropertyName = "VRedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            dataGridView_RegistorList.Rows.Clear();

            dataGridView_RegistorList.TabStop = false;    // Tab键无效
            int nIndex;
            DataGridViewRow row;

            // Row 0 is register 1 and row 1 is register 2. Values are shown as four uppercase hex
            // digits, so 0x1A appears as "001A". The index column is read-only and the four chip
            // columns are editable.
            row = new DataGridViewRow(); ; row.Height = 50; nIndex = dataGridView_RegistorList.Rows.Add(row);
            dataGridView_RegistorList.Rows[nIndex].Cells[0].Value = (1).ToString();
            dataGridView_RegistorList.Rows[nIndex].Cells[1].Value = _extendProperty.RedFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[2].Value = _extendProperty.GreenFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[3].Value = _extendProperty.BlueFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[4].Value = _extendProperty.VRedFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[0].ReadOnly = true;                     // 只读
            dataGridView_RegistorList.Rows[nIndex].Cells[1].ReadOnly = false;
            dataGridView_RegistorList.Rows[nIndex].Cells[2].ReadOnly = false;
            dataGridView_RegistorList.Rows[nIndex].Cells[3].ReadOnly = false;
            dataGridView_RegistorList.Rows[nIndex].Cells[4].ReadOnly = false;

            row = new DataGridViewRow(); ; row.Height = 50; nIndex = dataGridView_RegistorList.Rows.Add(row);
            dataGridView_RegistorList.Rows[nIndex].Cells[0].Value = (2).ToString();
            dataGridView_RegistorList.Rows[nIndex].Cells[1].Value = _extendProperty.RedFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[2].Value = _extendProperty.GreenFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[3].Value = _extendProperty.BlueFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[4].Value = _extendProperty.VRedFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[nIndex].Cells[0].ReadOnly = true;                     // 只读
            dataGridView_RegistorList.Rows[nIndex].Cells[1].ReadOnly = false;
            dataGridView_RegistorList.Rows[nIndex].Cells[2].ReadOnly = false;
            dataGridView_RegistorList.Rows[nIndex].Cells[3].ReadOnly = false;
            dataGridView_RegistorList.Rows[nIndex].Cells[4].ReadOnly = false;

        }

        /// <summary>
        /// Only refreshes the cell values, so InitRegistorList must already have created both rows;
        /// otherwise indexing Rows[0] throws.
        /// </summary>
        private void UpdateAdvancedUI()
        {
            dataGridView_RegistorList.Rows[0].Cells[1].Value = _extendProperty.RedFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[0].Cells[2].Value = _extendProperty.GreenFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[0].Cells[3].Value = _extendProperty.BlueFirstReg1.ToString("X4");
            dataGridView_RegistorList.Rows[0].Cells[4].Value = _extendProperty.VRedFirstReg1.ToString("X4");

            dataGridView_RegistorList.Rows[1].Cells[1].Value = _extendProperty.RedFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[1].Cells[2].Value = _extendProperty.GreenFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[1].Cells[3].Value = _extendProperty.BlueFirstReg2.ToString("X4");
            dataGridView_RegistorList.Rows[1].Cells[4].Value = _extendProperty.VRedFirstReg2.ToString("X4");
        }

        /// <summary>
        /// 从高级模式界面获得数值
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            DataGridViewRow row;
            row = dataGridView_RegistorList.Rows[0];
            _extendProperty.RedFirstReg1 = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
            _extendProperty.GreenFirstReg1 = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
            _extendProperty.BlueFirstReg1 = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            _extendProperty.VRedFirstReg1 = Convert.ToUInt16(row.Cells[4].Value.ToString(), 16);

            row = dataGridView_RegistorList.Rows[1];
            _extendProperty.RedFirstReg2 = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
            _extendProperty.GreenFirstReg2 = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
            _extendProperty.BlueFirstReg2 = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            _extendProperty.VRedFirstReg2 = Convert.ToUInt16(row.Cells[4].Value.ToString(), 16);
        }
        #endregion
        #region 事件相关

        /// <summary>
        /// Set only by the mode button, so that UpDateModel moves values between panels for a user
        /// toggle but not for the initial refresh from Load.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// Flips the stored bit first, then asks UpDateModel to show the panel for the new mode.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)  /// 切换按钮
        {
            _isClick = true;
            IsAdvancedMode = !IsAdvancedMode;
            UpDateModel(IsAdvancedMode);
        }
        /// <summary>
        /// True while UpDateModel changes the button text, so crystalButton_expert_TextChanged
        /// leaves that text alone.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// 专家模式界面更新接口 1
        /// </summary> 
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null ||
                _extendProperty == null)
            {
                return;
            }
            _isInitUI = true;
            string strText = "";

            if (enable)// 刷新成专家界面
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                {
                    strText = "普通模式";
                }
                crystalButton_expert.Text = strText;

                if (_isClick)
                {
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else // 刷新成普通界面
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strText))
                {
                    strText = "高级模式";
                }
                crystalButton_expert.Text = strText;
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            // Re-asserts the bit for the Load path, where no click has flipped it.
            IsAdvancedMode = enable;
            label_RRR.Text = "R";
            label_GGG.Text = "G";
            label_BBB.Text = "B";
            label_VVV.Text = "W";
            _isInitUI = false;
        }

        /// <summary>
        /// 文字修改的时候,按钮的TEXT相应的变化
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string strText;
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                    {
                        strText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strText))
                    {
                        strText = "高级模式";
                    }
                }
                crystalButton_expert.Text = strText;
            }

        }
        /// <summary>
        /// 恢复默认按钮
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            String strConfirm = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            // 提示
            DialogResult rtnMsgBoxRst = CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                                                              strConfirm,
                                                                              "",
                                                                              MessageBoxButtons.OKCancel,
                                                                              MessageBoxIconType.Warn);
            if (rtnMsgBoxRst == DialogResult.OK)
            {
                // Changes _extendProperty in place, so the board's chip property, if it already is
                // this instance, changes too.
                _extendProperty.SetChipRegisterDefaultValue();//设置当前界面绑定的点卡寄存器为默认参数
                _scanBoardProperty.ChipPropey = _extendProperty;    // 保存扩展参数
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipUCS512_V2RGBVExtendProperty);  /// 从当前用户界面中获得码流扩展属性结构体

                if (this.panel_Expert.Visible)
                {
                    IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    IsAdvancedMode = false;
                    UpdateNormalUI();
                }
            }

        }
        /// <summary>
        /// 高级模式发送寄存器按钮
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }
        /// <summary>
        /// 扩展寄存器写数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();
            byte[] firstData = _extendProperty.GetFirstGroupBytes();
            byte[] secondData = _extendProperty.GetSecondGroupBytes();

            string strInfo = "";

            // SendSynchronizeCmd can block the calling thread for up to five seconds per write, so
            // the three writes can hold it for about fifteen seconds in total.
            if (!SendSynchronizeCmd(0x0200008D, firstData))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strInfo))
                {
                    strInfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x020000EA, secondData))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strInfo))
                {
                    strInfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // A single byte: GCLKPhase as it stands after SaveDataParam, including the no-signal
            // and field-mode bits.
            if (!SendSynchronizeCmd(0x02000190, new byte[] { _scanBoardProperty.GCLKPhase }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strInfo))
                {
                    strInfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strInfo))
            {
                strInfo = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }
        #endregion
        /// <summary>
        /// 发送等待应答的命令
        /// </summary>
        /// <param name="address">命令地址</param>
        /// <param name="data">字节数据</param>
        /// <returns>成功返回true,失败返回false</returns>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent waitCompleteEvent = new AutoResetEvent(false);
            PackageRequestWriteData simplyCommand = new PackageRequestWriteData(SelectedPortName,
                                                                                254,
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                1,
                                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                (ushort)(address >> 16),
                                                                                (ushort)address,
                                                                                0,  //Count
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                null,
                                                                                false,
                                                                                data,
                                                                                data.Length,
                                                                                null,
                                                                                delegate(object sender, CompletePackageRequestEventArgs obj)
                                                                                {
                                                                                    // The callback decides the result on its own; the
                                                                                    // flag is set before Set, so after WaitOne returns
                                                                                    // it already holds the callback's verdict.
                                                                                    isSuccess = false;

                                                                                    // Only a zero ack code with a complete comm result
                                                                                    // and a complete package result counts as success.
                                                                                    if (obj.Request.AckCode == 0
                                                                                        && obj.Request.CommResult == CommResults.RESULT_COMPLETE
                                                                                        && obj.Request.PackResult == PackageResults.ok)
                                                                                    {
                                                                                        isSuccess = true;
                                                                                    }
                                                                                    waitCompleteEvent.Set();
                                                                                });
            // If the request is refused at submission, no callback is expected, so the method
            // returns without waiting.
            if (!ServerProxy.SendRequestWriteData(simplyCommand))
            {
                return false;
            }
            // A reply that never arrives within 5000 ms counts as failure, even if the write later
            // completes.
            if (!waitCompleteEvent.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components is disposed only on explicit disposal, never from a
            // finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_numberFile = new System.Windows.Forms.NumericUpDown();
            this.label_VVV = new System.Windows.Forms.Label();
            this.label_FlieNumber = new System.Windows.Forms.Label();
            this.label_BBB = new System.Windows.Forms.Label();
            this.label_GGG = new System.Windows.Forms.Label();
            this.label_RRR = new System.Windows.Forms.Label();
            this.comboBox_chipgainV = new System.Windows.Forms.ComboBox();
            this.comboBox_chipgainB = new System.Windows.Forms.ComboBox();
            this.comboBox_chipgainG = new System.Windows.Forms.ComboBox();
            this.comboBox_chipgainR = new System.Windows.Forms.ComboBox();
            this.label_currentGain = new System.Windows.Forms.Label();
            this.numericUpDown_PowerOnLEDV = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PowerOnLEDB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PowerOnLEDG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PowerOnLEDR = new System.Windows.Forms.NumericUpDown();
            this.label_PowerOnLED = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Nosigin15S = new System.Windows.Forms.Label();
            this.radioButton_RepairPowerOnLight = new System.Windows.Forms.RadioButton();
            this.radioButton_lastone = new System.Windows.Forms.RadioButton();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numberFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDR)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(19, 333);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 200;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(423, 333);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(545, 333);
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
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Location = new System.Drawing.Point(661, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(649, 310);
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
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(649, 310);
            this.dataGridView_RegistorList.TabIndex = 8;
            this.dataGridView_RegistorList.TabStop = false;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.LimiteLength = 2;
            this.ChipExtReg2.Location = new System.Drawing.Point(335, 12);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(311, 150);
            this.ChipExtReg2.TabIndex = 7;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.LimiteLength = 2;
            this.ChipExtReg1.Location = new System.Drawing.Point(15, 12);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 4;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_numberFile);
            this.panel_Normal.Controls.Add(this.label_VVV);
            this.panel_Normal.Controls.Add(this.label_FlieNumber);
            this.panel_Normal.Controls.Add(this.label_BBB);
            this.panel_Normal.Controls.Add(this.label_GGG);
            this.panel_Normal.Controls.Add(this.label_RRR);
            this.panel_Normal.Controls.Add(this.comboBox_chipgainV);
            this.panel_Normal.Controls.Add(this.comboBox_chipgainB);
            this.panel_Normal.Controls.Add(this.comboBox_chipgainG);
            this.panel_Normal.Controls.Add(this.comboBox_chipgainR);
            this.panel_Normal.Controls.Add(this.label_currentGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_PowerOnLEDV);
            this.panel_Normal.Controls.Add(this.numericUpDown_PowerOnLEDB);
            this.panel_Normal.Controls.Add(this.numericUpDown_PowerOnLEDG);
            this.panel_Normal.Controls.Add(this.numericUpDown_PowerOnLEDR);
            this.panel_Normal.Controls.Add(this.label_PowerOnLED);
            this.panel_Normal.Controls.Add(this.groupBox1);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(649, 310);
            this.panel_Normal.TabIndex = 203;
            // 
            // numericUpDown_numberFile
            // 
            this.numericUpDown_numberFile.Enabled = false;
            this.numericUpDown_numberFile.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_numberFile.Location = new System.Drawing.Point(197, 79);
            this.numericUpDown_numberFile.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_numberFile.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_numberFile.Name = "numericUpDown_numberFile";
            this.numericUpDown_numberFile.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_numberFile.TabIndex = 440;
            this.numericUpDown_numberFile.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_VVV
            // 
            this.label_VVV.AutoEllipsis = true;
            this.label_VVV.Location = new System.Drawing.Point(489, 124);
            this.label_VVV.Name = "label_VVV";
            this.label_VVV.Size = new System.Drawing.Size(61, 23);
            this.label_VVV.TabIndex = 439;
            this.label_VVV.Text = "W";
            this.label_VVV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FlieNumber
            // 
            this.label_FlieNumber.AutoEllipsis = true;
            this.label_FlieNumber.Location = new System.Drawing.Point(57, 77);
            this.label_FlieNumber.Name = "label_FlieNumber";
            this.label_FlieNumber.Size = new System.Drawing.Size(112, 23);
            this.label_FlieNumber.TabIndex = 423;
            this.label_FlieNumber.Text = "字段模式:";
            this.label_FlieNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BBB
            // 
            this.label_BBB.AutoEllipsis = true;
            this.label_BBB.Location = new System.Drawing.Point(396, 124);
            this.label_BBB.Name = "label_BBB";
            this.label_BBB.Size = new System.Drawing.Size(61, 23);
            this.label_BBB.TabIndex = 438;
            this.label_BBB.Text = "B";
            this.label_BBB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GGG
            // 
            this.label_GGG.AutoEllipsis = true;
            this.label_GGG.Location = new System.Drawing.Point(304, 124);
            this.label_GGG.Name = "label_GGG";
            this.label_GGG.Size = new System.Drawing.Size(61, 23);
            this.label_GGG.TabIndex = 437;
            this.label_GGG.Text = "G";
            this.label_GGG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RRR
            // 
            this.label_RRR.AutoEllipsis = true;
            this.label_RRR.Location = new System.Drawing.Point(211, 124);
            this.label_RRR.Name = "label_RRR";
            this.label_RRR.Size = new System.Drawing.Size(61, 23);
            this.label_RRR.TabIndex = 436;
            this.label_RRR.Text = "R";
            this.label_RRR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_chipgainV
            // 
            this.comboBox_chipgainV.FormattingEnabled = true;
            this.comboBox_chipgainV.Location = new System.Drawing.Point(475, 212);
            this.comboBox_chipgainV.Name = "comboBox_chipgainV";
            this.comboBox_chipgainV.Size = new System.Drawing.Size(75, 20);
            this.comboBox_chipgainV.TabIndex = 435;
            // 
            // comboBox_chipgainB
            // 
            this.comboBox_chipgainB.FormattingEnabled = true;
            this.comboBox_chipgainB.Location = new System.Drawing.Point(382, 212);
            this.comboBox_chipgainB.Name = "comboBox_chipgainB";
            this.comboBox_chipgainB.Size = new System.Drawing.Size(75, 20);
            this.comboBox_chipgainB.TabIndex = 434;
            // 
            // comboBox_chipgainG
            // 
            this.comboBox_chipgainG.FormattingEnabled = true;
            this.comboBox_chipgainG.Location = new System.Drawing.Point(290, 212);
            this.comboBox_chipgainG.Name = "comboBox_chipgainG";
            this.comboBox_chipgainG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_chipgainG.TabIndex = 433;
            // 
            // comboBox_chipgainR
            // 
            this.comboBox_chipgainR.FormattingEnabled = true;
            this.comboBox_chipgainR.Location = new System.Drawing.Point(197, 212);
            this.comboBox_chipgainR.Name = "comboBox_chipgainR";
            this.comboBox_chipgainR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_chipgainR.TabIndex = 432;
            // 
            // label_currentGain
            // 
            this.label_currentGain.AutoEllipsis = true;
            this.label_currentGain.Location = new System.Drawing.Point(57, 212);
            this.label_currentGain.Name = "label_currentGain";
            this.label_currentGain.Size = new System.Drawing.Size(112, 23);
            this.label_currentGain.TabIndex = 431;
            this.label_currentGain.Text = "电流增益:";
            this.label_currentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_PowerOnLEDV
            // 
            this.numericUpDown_PowerOnLEDV.Location = new System.Drawing.Point(475, 169);
            this.numericUpDown_PowerOnLEDV.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_PowerOnLEDV.Name = "numericUpDown_PowerOnLEDV";
            this.numericUpDown_PowerOnLEDV.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PowerOnLEDV.TabIndex = 430;
            this.numericUpDown_PowerOnLEDV.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_PowerOnLEDB
            // 
            this.numericUpDown_PowerOnLEDB.Location = new System.Drawing.Point(382, 169);
            this.numericUpDown_PowerOnLEDB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_PowerOnLEDB.Name = "numericUpDown_PowerOnLEDB";
            this.numericUpDown_PowerOnLEDB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PowerOnLEDB.TabIndex = 429;
            this.numericUpDown_PowerOnLEDB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_PowerOnLEDG
            // 
            this.numericUpDown_PowerOnLEDG.Location = new System.Drawing.Point(290, 169);
            this.numericUpDown_PowerOnLEDG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_PowerOnLEDG.Name = "numericUpDown_PowerOnLEDG";
            this.numericUpDown_PowerOnLEDG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PowerOnLEDG.TabIndex = 428;
            this.numericUpDown_PowerOnLEDG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_PowerOnLEDR
            // 
            this.numericUpDown_PowerOnLEDR.Location = new System.Drawing.Point(197, 169);
            this.numericUpDown_PowerOnLEDR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_PowerOnLEDR.Name = "numericUpDown_PowerOnLEDR";
            this.numericUpDown_PowerOnLEDR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PowerOnLEDR.TabIndex = 427;
            this.numericUpDown_PowerOnLEDR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_PowerOnLED
            // 
            this.label_PowerOnLED.AutoEllipsis = true;
            this.label_PowerOnLED.Location = new System.Drawing.Point(57, 169);
            this.label_PowerOnLED.Name = "label_PowerOnLED";
            this.label_PowerOnLED.Size = new System.Drawing.Size(112, 23);
            this.label_PowerOnLED.TabIndex = 426;
            this.label_PowerOnLED.Text = "上电亮灯:";
            this.label_PowerOnLED.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_Nosigin15S);
            this.groupBox1.Controls.Add(this.radioButton_RepairPowerOnLight);
            this.groupBox1.Controls.Add(this.radioButton_lastone);
            this.groupBox1.Location = new System.Drawing.Point(51, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 43);
            this.groupBox1.TabIndex = 422;
            this.groupBox1.TabStop = false;
            // 
            // label_Nosigin15S
            // 
            this.label_Nosigin15S.AutoEllipsis = true;
            this.label_Nosigin15S.Location = new System.Drawing.Point(6, 17);
            this.label_Nosigin15S.Name = "label_Nosigin15S";
            this.label_Nosigin15S.Size = new System.Drawing.Size(112, 23);
            this.label_Nosigin15S.TabIndex = 423;
            this.label_Nosigin15S.Text = "1.5S无信号灯状态:";
            this.label_Nosigin15S.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_RepairPowerOnLight
            // 
            this.radioButton_RepairPowerOnLight.AutoSize = true;
            this.radioButton_RepairPowerOnLight.Location = new System.Drawing.Point(275, 21);
            this.radioButton_RepairPowerOnLight.Name = "radioButton_RepairPowerOnLight";
            this.radioButton_RepairPowerOnLight.Size = new System.Drawing.Size(119, 16);
            this.radioButton_RepairPowerOnLight.TabIndex = 421;
            this.radioButton_RepairPowerOnLight.TabStop = true;
            this.radioButton_RepairPowerOnLight.Text = "恢复上电亮灯状态";
            this.radioButton_RepairPowerOnLight.UseVisualStyleBackColor = true;
            // 
            // radioButton_lastone
            // 
            this.radioButton_lastone.AutoSize = true;
            this.radioButton_lastone.Location = new System.Drawing.Point(146, 21);
            this.radioButton_lastone.Name = "radioButton_lastone";
            this.radioButton_lastone.Size = new System.Drawing.Size(95, 16);
            this.radioButton_lastone.TabIndex = 420;
            this.radioButton_lastone.TabStop = true;
            this.radioButton_lastone.Text = "保留最后一帧";
            this.radioButton_lastone.UseVisualStyleBackColor = true;
            // 
            // UC_UCS512_V2Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_UCS512_V2Extend";
            this.Size = new System.Drawing.Size(1319, 372);
            this.Load += new System.EventHandler(this.UC_UCS512_V2Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numberFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnLEDR)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_DefalutValue;
        private CrystalButton crystalButton_SewndData;
        /// <summary>
        /// Hidden or shown against panel_Normal by UpDateModel; after Load both panels share one
        /// location.
        /// </summary>
        private Panel panel_Expert;
        /// <summary>
        /// Always holds exactly the two rows created in InitRegistorList; the designer disallows
        /// adding or deleting rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Panel panel_Normal;
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg2;
        private GroupBox groupBox1;
        private Label label_Nosigin15S;
        /// <summary>
        /// Never read; radioButton_lastone's Checked state alone decides the no-signal bit.
        /// </summary>
        private RadioButton radioButton_RepairPowerOnLight;
        private Label label_VVV;
        private Label label_BBB;
        private Label label_GGG;
        private Label label_RRR;
        /// <summary>
        /// This and the other three gain boxes are filled with the same 16 entries by InitComBox,
        /// in the same order.
        /// </summary>
        private ComboBox comboBox_chipgainV;
        private ComboBox comboBox_chipgainB;
        private ComboBox comboBox_chipgainG;
        private ComboBox comboBox_chipgainR;
        private Label label_currentGain;
        /// <summary>
        /// The four power-on spin boxes allow 0–255, matching the byte fields they are written to.
        /// </summary>
        private NumericUpDown numericUpDown_PowerOnLEDV;
        private NumericUpDown numericUpDown_PowerOnLEDB;
        private NumericUpDown numericUpDown_PowerOnLEDG;
        private NumericUpDown numericUpDown_PowerOnLEDR;
        private Label label_PowerOnLED;
        private Label label_FlieNumber;
        private RadioButton radioButton_lastone;
        private NumericUpDown numericUpDown_numberFile;
        #endregion 
        
    }
}
