/*
 * Edits the LS9735 decode chip's register table and sends it to scan boards; the control is
 * exported through MEF as a UC_DecodeMode_Base decode-mode panel. A private clone of the chip
 * parameter object is the working copy. The grid shows each register's four 16-bit words as high
 * and low hex bytes, and two combo boxes edit the line blanking clamp and potential.
 * GetRegistorList reads the grid into the object and the update methods write the object back,
 * which keeps the two views in step. ScanBdProp and SaveDecodeParam return the edited object to
 * the host, and the send button serializes it, writes it with broadcast addresses through the base
 * class's server proxy, and reports the result in a message box.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_LS9735Decode : UC_DecodeMode_Base
    {
        #region ==============不变部分=========================
        /// <summary>
        /// Set only while a grid edit pushes register values into the combo boxes, so
        /// comboBox_EliminationVoltage_SelectedIndexChanged does not rewrite the whole grid during
        /// that resync.
        /// </summary>
        private bool _isEditRegistor;
        /// <summary>
        /// The host's scan board object, kept by reference; the ScanBdProp getter copies the
        /// working chip parameters into it before returning it.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// The getter returns the working instance itself, so callers that change it change the
        /// control's state; the setter stores a clone, so later changes to the passed object do not
        /// reach this control.
        /// </summary>
        public ChipDataClass.ChipLS9735DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                _decodeChipProperty = (ChipDataClass.ChipLS9735DecodeParam)value.Clone();
            }
        }
        /// <summary>
        /// The host reads its settings through this property, so the getter first copies the
        /// working parameters into the board's extend property; edits left in the grid are only
        /// included if SaveDecodeParam ran first.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipDataClass.ChipLS9735DecodeParam);
                return _scanBdProp;
            }
            set
            {
                // A null board is ignored and the previous board and parameters stay in place.
                if (value == null)
                    ;
                else
                {
                    // The working parameters are replaced only when the board carries LS9735
                    // parameters; any other type keeps the current ones, but the board reference
                    // below is still taken.
                    if (value.DecodeChipParamExtendProp is ChipDataClass.ChipLS9735DecodeParam)
                    {
                        var DecodeChipProp = value.DecodeChipParamExtendProp as ChipDataClass.ChipLS9735DecodeParam;
                        _decodeChipProperty = (ChipDataClass.ChipLS9735DecodeParam)DecodeChipProp.Clone();
                    }
                    _scanBdProp = value;
                }
            }
        }
        #endregion ==============不变部分=========================

        #region 变量定义
        /// <summary>
        /// Holds the localized header of the register-number column; Translate fills it and
        /// InitialRegistorList reads it, so the load order matters.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号" };

        BindingSource _eliminationVoltage = new BindingSource();

        /// <summary>
        /// Pairs a raw byte with its display text.
        /// </summary>
        private struct EliminationVoltageMapTable
        {
            public byte Value { get; set; }
            public string UIValue { get; set; }
        }
        System.Collections.Generic.List<EliminationVoltageMapTable> _eliminationVoltageMapTableList = new System.Collections.Generic.List<EliminationVoltageMapTable>();

        /// <summary>
        /// Starts with a fresh parameter object, so the grid and combos can be built even if
        /// ScanBdProp is never set.
        /// </summary>
        private ChipDataClass.ChipLS9735DecodeParam _decodeChipProperty = new ChipDataClass.ChipLS9735DecodeParam();
        #endregion 变量定义

        #region 函数定义
        public UC_LS9735Decode()
        {
            InitializeComponent();

            base.DecodeType = Common.DecodeType.TLC62726;
        }


        #region 界面文件相关函数
        /// <summary>
        /// Order matters: the header text must exist before the grid is built, and the grid rows
        /// must exist before the combos are filled, because selecting a combo item raises
        /// SelectedIndexChanged, which rewrites row 1 or row 13 of the grid.
        /// </summary>
        void UC_LS9735Decode_Load(object sender, EventArgs e)
        {
            Translate();                            // 控件文本多语言转换
            InitialRegistorList();

            InitLineBlankingClamp();
            InitLineBlankingPotential();
        }

        /// <summary>
        /// If the language table has no "RegisterID" entry, the built-in Chinese header is used
        /// instead.
        /// </summary>
        void Translate()
        {
            string str = string.Empty;

            if (false == CustomTransform.GetLanguageString("RegisterID", base.LanguageTable, out str))
            {
                str = "寄存器编号";
            }
            _strRegistor[0] = str;
        }

        /// <summary>
        /// Flushes the grid into the working parameters so that a following ScanBdProp read
        /// includes the user's cell edits.
        /// </summary>
        public override void SaveDecodeParam()
        {
            GetRegistorList();
        }

        /// <summary>
        /// Builds eight clamp choices; the list position is the value stored in LineBlankingClamp,
        /// so that value must be 0 to 7 or setting SelectedIndex throws.
        /// </summary>
        private void InitLineBlankingClamp()
        {
            comboBox_LineBlankingClamp.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                // The voltage rises in steps of about 0.371 V from 0.7 V: i = 1 gives 1.0714 shown
                // as "1.1V", and i = 7 gives 3.2999 shown as "3.3V".
                string strItem = (0.7 + i * 0.37142855f).ToString("f1") + "V";
                comboBox_LineBlankingClamp.Items.Add(strItem);
            }
            // After Items.Clear the index is -1, so this assignment always raises
            // SelectedIndexChanged, which writes the value back and refreshes grid row 1.
            comboBox_LineBlankingClamp.SelectedIndex = _decodeChipProperty.LineBlankingClamp;
        }

        /// <summary>
        /// Four fixed choices; LineBlankingPotential is used as the list position and must be 0 to
        /// 3.
        /// </summary>
        private void InitLineBlankingPotential()
        {
            comboBox_LineBlankingPotential.Items.Clear();
            comboBox_LineBlankingPotential.Items.Add("3.4V");
            comboBox_LineBlankingPotential.Items.Add("3.6V");
            comboBox_LineBlankingPotential.Items.Add("3.7V");
            comboBox_LineBlankingPotential.Items.Add("3.8V");
            // Raises SelectedIndexChanged, which stores the index and refreshes grid row 13.
            comboBox_LineBlankingPotential.SelectedIndex = _decodeChipProperty.LineBlankingPotential;
        }

        /// <summary>
        /// Creates nine columns (the number, then a high and a low byte for each of the four words)
        /// and one row per register, REG_LEN rows in all.
        /// </summary>
        void InitialRegistorList()
        {
            // Splits the grid area beside the row headers evenly across the nine columns, keeping
            // one pixel per column back so no horizontal scrollbar appears.
            int iWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 9 - 1;

            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorIndex";
            dgvTextBoxCol.HeaderText = _strRegistor[0];
            dgvTextBoxCol.DataPropertyName = "RegistorIndex";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorDOHigh";
            dgvTextBoxCol.HeaderText = "DO(High)";
            dgvTextBoxCol.DataPropertyName = "RegistorDOHigh";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorDOLow";
            dgvTextBoxCol.HeaderText = "DO(Low)";
            dgvTextBoxCol.DataPropertyName = "RegistorDOLow";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorD1High";
            dgvTextBoxCol.HeaderText = "D1(High)";
            dgvTextBoxCol.DataPropertyName = "RegistorD1High";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorD1Low";
            dgvTextBoxCol.HeaderText = "D1(Low)";
            dgvTextBoxCol.DataPropertyName = "RegistorD1Low";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorD2High";
            dgvTextBoxCol.HeaderText = "D2(High)";
            dgvTextBoxCol.DataPropertyName = "RegistorD2High";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorD2Low";
            dgvTextBoxCol.HeaderText = "D2(Low)";
            dgvTextBoxCol.DataPropertyName = "RegistorD2Low";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorD3High";
            dgvTextBoxCol.HeaderText = "D3(High)";
            dgvTextBoxCol.DataPropertyName = "RegistorD3High";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dgvTextBoxCol = new DataGridViewTextBoxColumn();
            dgvTextBoxCol.Name = "RegistorD3Low";
            dgvTextBoxCol.HeaderText = "D3(Low)";
            dgvTextBoxCol.DataPropertyName = "RegistorD3Low";
            dgvTextBoxCol.ReadOnly = true;
            dgvTextBoxCol.Width = iWidth;
            dgvTextBoxCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(dgvTextBoxCol);

            dataGridView_RegistorList.Rows.Clear();
            // Without the trailing new-row, the row count equals REG_LEN, and row i lines up with
            // register i in GetRegistorList and UpdateDataGridView.
            dataGridView_RegistorList.AllowUserToAddRows = false;
            int index = 0;
            for (int i = 0; i < _decodeChipProperty.REG_LEN; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 25;
                index = dataGridView_RegistorList.Rows.Add(row);

                // Register numbers are shown starting at 1, while row and list indexes start at 0.
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                // Each 16-bit word is split into two two-digit hex cells: 0x12AB shows as "12" in
                // the high column and "AB" in the low column.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = ((_decodeChipProperty.RegistorList[i].Registor_D0 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = ((_decodeChipProperty.RegistorList[i].Registor_D0) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[index].Cells[3].Value = ((_decodeChipProperty.RegistorList[i].Registor_D1 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[4].Value = ((_decodeChipProperty.RegistorList[i].Registor_D1) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[index].Cells[5].Value = ((_decodeChipProperty.RegistorList[i].Registor_D2 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[6].Value = ((_decodeChipProperty.RegistorList[i].Registor_D2) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[index].Cells[7].Value = ((_decodeChipProperty.RegistorList[i].Registor_D3 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[8].Value = ((_decodeChipProperty.RegistorList[i].Registor_D3) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[4].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[5].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[6].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[7].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[8].ReadOnly = false;
            }
        }

        /// <summary>
        /// Rebuilds each 16-bit word from its two hex cells, high byte shifted left by 8: "12" and
        /// "AB" give 0x12AB.
        /// </summary>
        void GetRegistorList()
        {
            // Returns with no change if the grid or the register list is shorter than REG_LEN, so
            // a partly built grid never overwrites the parameters.
            if (dataGridView_RegistorList == null || _decodeChipProperty == null || _decodeChipProperty.RegistorList.Count < _decodeChipProperty.REG_LEN || dataGridView_RegistorList.Rows.Count < _decodeChipProperty.REG_LEN)
            {
                return;
            }

            for (int i = 0; i < _decodeChipProperty.REG_LEN; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                // Convert.ToByte with base 16 throws if a cell is not a one- or two-digit hex
                // value, and a null cell value throws on ToString; neither is caught here, so
                // callers receive the exception.
                _decodeChipProperty.RegistorList[i].Registor_D0 = (UInt16)((System.Convert.ToByte(row.Cells[1].Value.ToString(), 16) << 8) | (System.Convert.ToByte(row.Cells[2].Value.ToString(), 16)));
                _decodeChipProperty.RegistorList[i].Registor_D1 = (UInt16)((System.Convert.ToByte(row.Cells[3].Value.ToString(), 16) << 8) | (System.Convert.ToByte(row.Cells[4].Value.ToString(), 16)));
                _decodeChipProperty.RegistorList[i].Registor_D2 = (UInt16)((System.Convert.ToByte(row.Cells[5].Value.ToString(), 16) << 8) | (System.Convert.ToByte(row.Cells[6].Value.ToString(), 16)));
                _decodeChipProperty.RegistorList[i].Registor_D3 = (UInt16)((System.Convert.ToByte(row.Cells[7].Value.ToString(), 16) << 8) | (System.Convert.ToByte(row.Cells[8].Value.ToString(), 16)));
            }
        }

        /// <summary>
        /// Writes every register from the parameters back into its grid row; column 0 with the
        /// register number is left as it is.
        /// </summary>
        void UpdateRegistorList()
        {
            // This guard checks for at least 21 rows rather than REG_LEN; with fewer rows nothing
            // is refreshed.
            if (dataGridView_RegistorList == null || dataGridView_RegistorList.Rows.Count < 21 || _decodeChipProperty == null || _decodeChipProperty.RegistorList.Count < _decodeChipProperty.REG_LEN)
            {
                return;
            }

            for (int i = 0; i < _decodeChipProperty.REG_LEN; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = ((_decodeChipProperty.RegistorList[i].Registor_D0 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = ((_decodeChipProperty.RegistorList[i].Registor_D0) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[i].Cells[3].Value = ((_decodeChipProperty.RegistorList[i].Registor_D1 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[4].Value = ((_decodeChipProperty.RegistorList[i].Registor_D1) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[i].Cells[5].Value = ((_decodeChipProperty.RegistorList[i].Registor_D2 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[6].Value = ((_decodeChipProperty.RegistorList[i].Registor_D2) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[i].Cells[7].Value = ((_decodeChipProperty.RegistorList[i].Registor_D3 >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[8].Value = ((_decodeChipProperty.RegistorList[i].Registor_D3) & 0xFF).ToString("X2");

                dataGridView_RegistorList.Rows[i].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[4].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[5].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[6].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[7].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[8].ReadOnly = false;
            }
        }
        #endregion 界面文件相关函数

        /// <summary>
        /// Reads the grid first so that the latest cell edits are in the parameters before they are
        /// written back.
        /// </summary>
        private void comboBox_EliminationVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 避免繁琐的数值转换，每次选择时都获取寄存器值
            GetRegistorList();

            // Skipped while a grid edit is resyncing the combos, so the grid is not rewritten in
            // the middle of that edit.
            if (_isEditRegistor == false)
            {
                UpdateRegistorList();
            }
        }

        /// <summary>
        /// 恢复寄存器默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            var strTitle = string.Empty;
            if (false == Common.CustomTransform.GetLanguageString("MessageBoxContent", base.LanguageTable, out strTitle))
            {
                strTitle = "恢复默认值?";
            }
            // The confirmation text comes from the language table under "MessageBoxContent", with
            // a Chinese fallback; anything other than OK leaves the parameters as they are.
            var dlgRet = CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strTitle, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dlgRet == DialogResult.OK)
            {
                if (_decodeChipProperty != null)
                {
                    // The grid is refreshed before the combos are set, so the combo handlers then
                    // rewrite rows 1 and 13 from the same default values.
                    _decodeChipProperty.SetDecodeChipDefaultParam();

                    // 寄存器界面刷新
                    UpdateRegistorList();

                    // 寄存器中具体参数的刷新
                    comboBox_LineBlankingClamp.SelectedIndex = _decodeChipProperty.LineBlankingClamp;
                    comboBox_LineBlankingPotential.SelectedIndex = _decodeChipProperty.LineBlankingPotential;
                }
            }
        }

        /// <summary>
        /// 发送扩展功能寄存器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Sends the current grid contents, including edits not yet saved, because
            // SendRegDataToHW reads the grid first.
            SendRegDataToHW();
        }

        /// <summary>
        /// 保存扩展功能寄存器数据
        /// </summary>
        private void SaveRegConfigData()
        {
            GetRegistorList();
        }

        /// <summary>
        /// 发送扩展功能寄存器数据
        /// </summary>
        private void SendRegDataToHW()
        {
            //保存扩展功能寄存器数据
            if (_decodeChipProperty == null ||
                string.IsNullOrEmpty(base.SelectedPortName) ||
                base.ServerProxy == null)
            {
                // With no selected port or no proxy, nothing is sent and no message is shown.
                return;
            }
            // Pulls the grid into the parameters so the bytes built next match what the user sees.
            SaveRegConfigData();

            // A null result means there is nothing to send; the method then returns without a
            // request or a message.
            byte[] bHead = _decodeChipProperty.GetDecodeChipSpecialGroupBytes();

            if (null != bHead)
            {
                // The 32-bit register address is split into a high and a low 16-bit word, so
                // 0x00020010 becomes 0x0002 and 0x0010. The tag "SetRegListData" must match the
                // check in CompleteRequestSendExtendData, or a successful write shows no message.
                var message = new Nova.Message.Common.PackageRequestWriteData(base.SelectedPortName, 254, Common.SystemAddress.SENDER_BROADCAST_ADDRESS, 1, Common.SystemAddress.PORT_BROADCAST_ADDRESS, Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (UInt16)((_decodeChipProperty.SpecialRegisterAddr >> 16) & 0xFFFF), (UInt16)(_decodeChipProperty.SpecialRegisterAddr & 0xFFFFF), 0, Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRegListData", false, bHead, bHead.Length, null, CompleteRequestSendExtendData);
                base.ServerProxy.SendRequestWriteData(message);
            }
        }

        /// <summary>
        /// 发送扩展参数应答响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The reply can arrive on another thread; in that case the handler calls itself again
            // on the UI thread through Invoke and waits there before showing a message box.
            if (false == base.InvokeRequired)
            {
                string uiString = string.Empty;

                // Success needs all three results: ack code 0, no port error and package result
                // ok. Any other combination shows the failure message whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.NoError && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    // 发送
                    if (e.Request.Tag == "SetRegListData")
                    {
                        if (!Common.CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out uiString))
                        {
                            uiString = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, uiString, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                }
                else
                {
                    if (!Common.CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out uiString))
                    {
                        uiString = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, uiString, "", MessageBoxButtons.OK, MessageBoxIconType.Warring);
                }
                return;
            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler method = CompleteRequestSendExtendData;
                this.Invoke(method, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Checks each edited cell as a hex byte. An edit to row 1, 12 or 13 (registers 2, 13 and
        /// 14) can change the clamp or potential, so for those rows the combos are resynced from
        /// the parameters.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string uiString = string.Empty;
            int iRowIndex = e.RowIndex;
            int iColumnIndex = e.ColumnIndex;

            if (false == CustomTransform.GetLanguageString("InputDataFormat", base.LanguageTable, out uiString))
            {
                uiString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            try
            {
                // Base-16 parsing accepts up to eight hex digits, so "1FF" parses as 511 and is
                // rejected by the range check; a null cell value throws and is handled by the
                // catch.
                int iValue = System.Convert.ToInt32(dataGridView_RegistorList.Rows[iRowIndex].Cells[iColumnIndex].Value.ToString(), 16);
                // "FFFFFFFF" parses to -1, so the lower bound is needed as well as the upper one.
                if (iValue < 0 || iValue > 255)
                {
                    // An out-of-range value is replaced with "00" so that a later GetRegistorList
                    // can still parse the cell.
                    dataGridView_RegistorList.Rows[iRowIndex].Cells[iColumnIndex].Value = 0.ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, uiString, "", MessageBoxButtons.OK, MessageBoxIconType.Warring);
                    return;
                }

                // Only these rows are resynced; edits to other rows reach the parameters only when
                // the grid is next read.
                if (iRowIndex == 1 || iRowIndex == 12 || iRowIndex == 13)
                {
                    // The flag covers the combo updates below. Their own handlers then write the
                    // values back and rewrite rows 1 and 13.
                    _isEditRegistor = true;
                    GetRegistorList();

                    comboBox_LineBlankingClamp.SelectedIndex = _decodeChipProperty.LineBlankingClamp;
                    comboBox_LineBlankingPotential.SelectedIndex = _decodeChipProperty.LineBlankingPotential;

                    _isEditRegistor = false;
                }
            }
            catch
            {
                // Any exception in the try block, including one from GetRegistorList reading
                // another cell, resets only the edited cell to "00" and shows the format warning.
                dataGridView_RegistorList.Rows[iRowIndex].Cells[iColumnIndex].Value = 0.ToString("X2");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, uiString, "", MessageBoxButtons.OK, MessageBoxIconType.Warring);
            }
        }

        /// <summary>
        /// Reads the grid into the parameters on click.
        /// </summary>
        private void comboBox_EliminationVoltage_Click(object sender, EventArgs e)
        {
            GetRegistorList();
        }

        /// <summary>
        /// Stores the list position as the clamp value and shows the result in register row 1.
        /// </summary>
        private void comboBox_LineBlankingClamp_SelectedIndexChanged(object sender, EventArgs e)
        {
            _decodeChipProperty.LineBlankingClamp = (byte)comboBox_LineBlankingClamp.SelectedIndex;
            UpdateDataGridView(1);
        }

        /// <summary>
        /// Stores the list position as the potential value and shows the result in register row 13.
        /// </summary>
        private void comboBox_LineBlankingPotential_SelectedIndexChanged(object sender, EventArgs e)
        {
            _decodeChipProperty.LineBlankingPotential = (byte)comboBox_LineBlankingPotential.SelectedIndex;
            UpdateDataGridView(13);
        }

        /// <summary>
        /// Refreshes one row from the parameters; the row index and the register index are the
        /// same, so index must be below the number of grid rows and below the register count.
        /// </summary>
        private void UpdateDataGridView(int index)
        {
            dataGridView_RegistorList.Rows[index].Cells[1].Value = ((_decodeChipProperty.RegistorList[index].Registor_D0 >> 8) & 0xFF).ToString("X2");
            dataGridView_RegistorList.Rows[index].Cells[2].Value = ((_decodeChipProperty.RegistorList[index].Registor_D0) & 0xFF).ToString("X2");

            dataGridView_RegistorList.Rows[index].Cells[3].Value = ((_decodeChipProperty.RegistorList[index].Registor_D1 >> 8) & 0xFF).ToString("X2");
            dataGridView_RegistorList.Rows[index].Cells[4].Value = ((_decodeChipProperty.RegistorList[index].Registor_D1) & 0xFF).ToString("X2");

            dataGridView_RegistorList.Rows[index].Cells[5].Value = ((_decodeChipProperty.RegistorList[index].Registor_D2 >> 8) & 0xFF).ToString("X2");
            dataGridView_RegistorList.Rows[index].Cells[6].Value = ((_decodeChipProperty.RegistorList[index].Registor_D2) & 0xFF).ToString("X2");

            dataGridView_RegistorList.Rows[index].Cells[7].Value = ((_decodeChipProperty.RegistorList[index].Registor_D3 >> 8) & 0xFF).ToString("X2");
            dataGridView_RegistorList.Rows[index].Cells[8].Value = ((_decodeChipProperty.RegistorList[index].Registor_D3) & 0xFF).ToString("X2");
        }
        #endregion 函数定义
    }
}
