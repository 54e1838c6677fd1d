/*
 * A user control, exported as a chip extension page, that shows the red, green and blue register
 * arrays of a chip extension property in a hex grid, lets the user edit them, and writes them to
 * hardware. The scan-board property passed in through ScanBdProp is kept, while its chip property
 * is cloned into _extendProperty, so grid edits live in the clone until SaveDataParam or the
 * getter copies them back. On load, the header texts are translated before the grid is built from
 * the clone, and each cell edit is checked when it ends. Sending first saves the grid into the
 * clone, then serializes it and broadcasts a write request, blocking up to five seconds for its
 * callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Nova.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The constructor assigns the same chip type value that the auto-set home page reports.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_TL3102UDExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the register data. The ScanBdProp setter replaces it with a clone, the
        /// default button resets it, and GetAdvancedFromUI fills it from the grid.
        /// </summary>
        private ChipTL3102UDRGBVExtendProperty _extendProperty = new ChipTL3102UDRGBVExtendProperty();
        /// <summary>
        /// Once the setter has run, this is the caller's object; the getter writes the working copy
        /// into its chip property before returning it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Column header texts: index 0 heads the register-number column and indexes 1 to 3 head
        /// the red, green and blue columns. Translate overwrites them in place, and
        /// InitRegistorList reads them, so Translate must run first.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "0-15", "16-31", "32-47" };

        /// <summary>
        /// Set only in the setter, and only when the incoming chip property has this type;
        /// otherwise it stays 0. ResetScanBdPropData writes it back into the working copy.
        /// </summary>
        private byte _patrNumPerRef;//RGBV芯片，单组刷新点数

        private System.ComponentModel.IContainer components = null;

        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;

        public override byte ChipLibVersion => 0;

        /// <summary>
        /// 当前扫描板参数
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Every read pushes the current working copy into the held property's chip data,
                // so a reader sees the latest edits or defaults.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipTL3102UDRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // When the chip property has another type, _extendProperty keeps its previous
                // contents and only the outer property is replaced.
                if (value.ChipPropey is ChipTL3102UDRGBVExtendProperty)
                {
                    ChipTL3102UDRGBVExtendProperty property = value.ChipPropey as ChipTL3102UDRGBVExtendProperty;
                    // Cloning keeps grid edits off the caller's chip object until they are copied
                    // back.
                    _extendProperty = (ChipTL3102UDRGBVExtendProperty)property.Clone();
                    _patrNumPerRef = property.PatrNumPerRef;
                }
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// 子组件初始化
        /// </summary>
        public UC_TL3102UDExtend()
        {
            InitializeComponent();
            ChipType = new ChipType(0x0107);
        }

        private void UC_TL3102UDExtend_Load(object sender, EventArgs e)
        {
            // Order matters: the translated header texts must be in _strRegistor before
            // InitRegistorList creates the columns.
            UpdateLanguage();
            Translate();
            InitRegistorList();
            // The width is forced to 654 pixels after load and the height is kept; the designer
            // size is 646 by 532.
            Size = new System.Drawing.Size(654, Size.Height);
        }

        #region//
        /// <summary>
        /// 保存扫描板属性数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Step one parses the grid's hex strings into the three register arrays.
            GetAdvancedFromUI();

            // Restores ScanType and PatrNumPerRef from the surrounding scan-board data, because
            // the grid carries neither.
            ResetScanBdPropData();

            // After this assignment, the held property points at the working copy itself rather
            // than at the object passed to the setter.
            _scanBoardProperty.ChipPropey = _extendProperty;

            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTL3102UDRGBVExtendProperty);

        }

        /// <summary>
        /// 重写扫描板属性数据对象
        /// </summary>
        private void ResetScanBdPropData()
        {
            // The scan type from the LED module settings is narrowed to a byte for the chip
            // property.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.PatrNumPerRef = _patrNumPerRef;
        }
        #endregion

        /// <summary>
        /// 获取语言数组
        /// </summary>
        private void Translate()
        {
            // Each call looks up a language key and passes the current text as the default
            // argument.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
        }

        /// <summary>
        /// 刷新UI
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Assumes the grid already has REG_LENGTH rows, which InitRegistorList creates. Values
            // show as four upper-case hex digits, so 255 becomes "00FF".
            for (int i = 0; i < _extendProperty.REG_LENGTH; ++i)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        /// <summary>
        /// 从UI获取芯片参数
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Returns without changing the registers when the grid does not exist.
            if (dataGridView_RegistorList == null)
                return;

            // Row i maps to register index i in all three arrays, and parsing uses base 16, so
            // "00FF" yields 255. A text above FFFF would make Convert.ToUInt16 throw; the
            // CellEndEdit handler resets such input to "0000" as each edit ends.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; ++i)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];

                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        // 刷新UI
        private void UpdateNormalUI()
        {
        }

        /// <summary>
        /// 从UI获取芯片参数
        /// </summary>
        private void GetNormalFromUI()
        {
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the space left of the row headers evenly over four columns: with a 629-pixel
            // grid and 41-pixel row headers, each column gets 588 / 4 = 147 pixels.
            int nWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;

            // 初始化表格
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn txtCol000 = new DataGridViewTextBoxColumn();
            txtCol000.Name = "RegistorIndex";
            txtCol000.HeaderText = _strRegistor[0];
            txtCol000.DataPropertyName = "RegistorIndex";
            // Read-only is set at column level here, and the per-cell flags are set below for each
            // row.
            txtCol000.ReadOnly = true;
            txtCol000.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtCol000.Width = nWidth;
            dataGridView_RegistorList.Columns.Add(txtCol000);

            DataGridViewTextBoxColumn txtCol001 = new DataGridViewTextBoxColumn();
            txtCol001.Name = "RedChipRegistor";
            txtCol001.HeaderText = _strRegistor[1];
            txtCol001.DataPropertyName = "RedChipRegistor";
            txtCol001.ReadOnly = true;
            txtCol001.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtCol001.Width = nWidth;
            dataGridView_RegistorList.Columns.Add(txtCol001);

            DataGridViewTextBoxColumn txtCol002 = new DataGridViewTextBoxColumn();
            txtCol002.Name = "GreenChipRegistor";
            txtCol002.HeaderText = _strRegistor[2];
            txtCol002.DataPropertyName = "GreenChipRegistor";
            txtCol002.ReadOnly = true;
            txtCol002.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtCol002.Width = nWidth;
            dataGridView_RegistorList.Columns.Add(txtCol002);

            DataGridViewTextBoxColumn txtCol003 = new DataGridViewTextBoxColumn();
            txtCol003.Name = "BlueChipRegistor";
            txtCol003.HeaderText = _strRegistor[3];
            txtCol003.DataPropertyName = "BlueChipRegistor";
            txtCol003.ReadOnly = true;
            txtCol003.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtCol003.Width = nWidth;
            dataGridView_RegistorList.Columns.Add(txtCol003);


            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowNum = 0;
            // One row per register index, REG_LENGTH rows in all.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 38;

                rowNum = dataGridView_RegistorList.Rows.Add(row);

                // Register numbers shown are 1-based: the row for index 0 shows "1".
                dataGridView_RegistorList.Rows[rowNum].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[rowNum].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowNum].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowNum].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");

                dataGridView_RegistorList.Rows[rowNum].Cells[0].ReadOnly = true;
                // The three colour cells are marked editable, cell by cell; the number cell stays
                // read-only.
                dataGridView_RegistorList.Rows[rowNum].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowNum].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowNum].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 恢复芯片默认值（按钮事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // 恢复默认，直接刷新，不发送数据
            string strMessage = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult ret = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            // Cancel leaves both the registers and the grid untouched.
            if (ret == DialogResult.OK)
            {
                // Defaults replace the working copy without reading the grid, so unsaved grid
                // edits are lost when UpdateAdvancedUI redraws.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();

                // Follows the same save sequence as SaveDataParam, so the held scan-board property
                // carries the defaults.
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTL3102UDRGBVExtendProperty);

                UpdateAdvancedUI();
            }
        }

        /// <summary>
        /// 发送寄存器（按钮事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        ///  检测寄存器输入，限制输入0-65535（单元格事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strMessage = string.Empty;
            int iRow = e.RowIndex;
            int iCol = e.ColumnIndex;
            // GetLanguageString returns false when no entry exists, and the built-in message is
            // then used.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strMessage))
                strMessage = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）"; try
            {
                // Parsed as a base-16 Int32: "1A2B" gives 6699 and is kept; "12345" gives 74565,
                // above 0xFFFF, so the cell is reset to "0000"; "FFFFFFFF" parses as -1 and is
                // reset too.
                int RegisterValue = Convert.ToInt32(dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value.ToString(), 16);
                if (RegisterValue < 0 || RegisterValue > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Any exception takes this path, including non-hex text or an empty cell whose
                // Value cannot be turned into a string.
                dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #region 公共接口函数

        /// <summary>
        /// 同步发送寄存器值
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null) return;
            // Saves the grid and the scan settings into _extendProperty first, so the bytes match
            // what the user sees.
            SaveDataParam();

            byte[] buf = _extendProperty.GetSpecialGroupBytes();

            // A null buffer sends nothing and shows no message.
            if (buf != null)
            {
                // Blocks the calling thread for up to five seconds; only failure is reported here.
                if (!SendSynchronizeCmd(0x1B000000u, buf))
                {
                    string strMessage;
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMessage))
                        strMessage = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// 完成寄存器发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            string strMessage = string.Empty;
            // When called off the UI thread, the method runs itself again through a synchronous
            // Invoke, so message boxes open on the UI thread.
            if (!InvokeRequired)
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    // Success is announced only for these two request tags. Other successful
                    // requests pass silently, while any failure shows the error whatever its tag.
                    if (e.Request.Tag == "SendRegistorDataToHW" || e.Request.Tag == "SendEnableErrGain")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strMessage))
                            strMessage = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Success);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMessage))
                        strMessage = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler rcd = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(rcd, new object[] { sender, e });
            }
        }
        #endregion

        #region//
        /// <summary>
        /// 发送同步数据
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Captured by the callback lambda, written on the callback's thread and read only
            // after WaitOne returns true.
            bool isSuccess = false;

            // Starts unsignalled; the completion callback signals it.
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);

            // The 32-bit address is split into high and low 16-bit halves: 0x1B000000 becomes
            // 0x1B00 and 0x0000. All three destination addresses are broadcast values.
            var request = new PackageRequestWriteData(
                SelectedPortName
                , (byte)ProtocolHC.HostComputer
                , SystemAddress.SENDER_BROADCAST_ADDRESS
                , (byte)ProtocolGBit.Sender
                , SystemAddress.PORT_BROADCAST_ADDRESS
                , SystemAddress.SCANBOARD_BROADCAST_ADDRESS

                , (ushort)(address >> 16)
                , (ushort)address
                , 0x00
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , null
                , false
                , data
                , data.Length
                , null
                , (obj, e) =>
                {
                    // Reset to false, then set to true only when the ack code, the communication
                    // result and the package result all report success; Set then releases the
                    // waiting thread.
                    isSuccess = false;
                    if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    autoResetEvent.Set();
                });

            // A request that is not accepted gets no callback to wait for, so the handle is
            // disposed at once.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                autoResetEvent.Dispose();
                return false;
            }

            // Waits at most 5000 ms for the callback.
            if (!autoResetEvent.WaitOne(5000))
            {
                // The handle is kept here, because a late callback may still set it.
                return false;
            }

            // Disposed only after the signal arrives, when no callback can still touch it.
            autoResetEvent.Dispose();
            return isSuccess;
        }
        #endregion//

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, then lets the base
            // class release the rest.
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
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(421, 499);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(531, 499);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 489);
            this.dataGridView_RegistorList.TabIndex = 288;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(9, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 490);
            this.panel_Expert.TabIndex = 289;
            // 
            // UC_TL3102UDExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_TL3102UDExtend";
            this.Size = new System.Drawing.Size(646, 532);
            this.Load += new System.EventHandler(this.UC_TL3102UDExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
