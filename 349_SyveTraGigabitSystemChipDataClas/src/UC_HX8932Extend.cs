/*
 * A WinForms user control that edits the red, green and blue chip settings held in a
 * ChipHX8932RgbvExtendProperty and writes them to the hardware. It has two views: a normal panel
 * with per-colour levels, knee-voltage lists and current gains, and an expert panel with a
 * hexadecimal register grid. The scan board property must be assigned first, because its setter
 * clones the chip property into _extendProperty, which Load, the mode toggle and the send path all
 * read and write. Switching views copies the values out of the view being left into
 * _extendProperty, then refreshes the other view from it. Sending saves the visible view,
 * serialises _extendProperty and writes three blocks to fixed addresses, reporting results through
 * a UI-thread callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Drawing;

using Nova.Message.Common;
using Nova.IO.Port;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

using Nova.Windows.Forms;

using Nova.Control;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX8932的UC部分
    /// </summary>
    public partial class UC_HX8932Extend : UC_ChipExtendBase
    {
        #region 字段
        /// <summary>
        /// Column headers for the register grid; Translate overwrites them in place, so it must run
        /// before InitRegistorList reads them.
        /// </summary>
        string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// Working copy of the chip settings that both views edit; it is a clone of the scan
        /// board's chip property and is only copied back when ScanBdProp is read.
        /// </summary>
        private ChipHX8932RgbvExtendProperty _extendProperty;

        /// <summary>
        /// Set only by the mode button, so that UpDataMode harvests the view being left; on Load it
        /// stays false and both views are filled from _extendProperty alone.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDataMode changes the button text, so the TextChanged handler leaves that
        /// text alone.
        /// </summary>
        private bool _isInitUI = false;

        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        /// <summary>
        /// Bridges the caller's scan board object and the local working copy.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the edited working copy into the board's chip property before handing the
                // board out, so callers always see the latest edits.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipHX8932RgbvExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // A chip property of another type leaves _extendProperty as it was; only the board
                // reference is replaced.
                if (value.ChipPropey is ChipHX8932RgbvExtendProperty)
                {
                    ChipHX8932RgbvExtendProperty srcAc9005RgbvExtendProperty = value.ChipPropey as ChipHX8932RgbvExtendProperty;
                    // Cloning keeps edits on this control from reaching the caller's chip object
                    // until the getter copies them back.
                    _extendProperty = srcAc9005RgbvExtendProperty.Clone() as ChipHX8932RgbvExtendProperty;
                }
                _scanBdProp = value;
            }
        }
        #endregion

        public UC_HX8932Extend()
        {
            //芯片类型和芯片系统标识一起构成16bit整数
            this.ChipType = new ChipType(390, false);
            InitializeComponent();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from whichever view the stored mode names; the ScanType update below runs in
            // either case.
            if (!this._extendProperty.IsAdvancedMode)
            {
                //由普通界面转到扩展界面
                GetDataFromOrdinary();
            }
            else
            {
                //从高级模式到扩展模式
                GetDataFromAdvance();
            }
            //扩展属性
            this._extendProperty.ScanType = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;
        }

        #region 事件处理函数
        /// <summary>
        /// The order matters: headers are translated before the grid is built, and the knee-voltage
        /// lists are bound before UpDataMode sets their SelectedIndex, which needs the items to
        /// exist.
        /// </summary>
        private void UC_HX8932Extend_Load(object sender, EventArgs e)
        {
            Translate();            //翻译
            InitCurrentGain();
            InitRegistorList();

            InitialUC();
            UpDataMode(_extendProperty.IsAdvancedMode);

            // Both panels share one position, and only one is visible at a time.
            panel_Expert.Location = panel_Normal.Location;
            //约束Size
            Size = new Size(688, Size.Height);
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            // Flips the stored mode; because _isClick is set, UpDataMode first saves the values
            // from the view that is being hidden.
            UpDataMode(!this._extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 默认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Falls back to the Chinese prompt when the language table has no entry.
            string conentMsg = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult rt = CustomMessageBox.ShowCustomMessageBox(ParentForm, conentMsg, String.Empty,
                MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            // Cancel leaves every value untouched.
            if (rt == DialogResult.OK)
            {
                //设置成HX8932默认值
                this._extendProperty.SetChipRegisterDefaultValue();
                //扩展属性
                this._extendProperty.ScanType = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;

                //给Property属性赋值
                _scanBdProp.ChipPropey = _extendProperty;
                // Reading ScanBdProp here also runs its getter, which copies _extendProperty into
                // the same chip object again.
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipHX8932RgbvExtendProperty);

                ////根据当前窗体状态刷新界面
                if(this.panel_Expert.Visible)
                {
                    // The stored mode is aligned with the visible panel so a later SaveDataParam
                    // reads from the view the user sees.
                    this._extendProperty.IsAdvancedMode = true;
                    UpdateAdvanceUC();
                }
                else
                {
                    this._extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // SaveDataParam runs inside SendRegData, so any edits not yet saved are sent too.
            SendRegData();
        }

        /// <summary>
        /// 寄存器表结束单元格数值的改变时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks each edited register cell, resetting bad input to "0000" and showing an error
            // box.
            string messageContent = string.Empty;

            int rowIndex = e.RowIndex;  //故障单元格的行
            int columnId = e.ColumnIndex;//故障单元格的列

            //异常检测
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out messageContent))
            {
                // Fallback message when the language table has no translation.
                messageContent = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Parses the cell as hexadecimal: "1A2B" gives 6699 and is kept, "12345" gives
                // 74565, which is over 0xFFFF and is reset.
                int row = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnId].Value.ToString(), 16);
                // A hex string such as "FFFFFFFF" parses to -1, so the lower bound also rejects
                // eight-digit values with the top bit set.
                if (row < 0 || row > 0xFFFF)
                {
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnId].Value = (0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, messageContent, String.Empty,
                                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
            }
            catch
            {
                // Reached for non-hex text and for an empty cell whose Value is null, since
                // ToString then throws; both end with the cell set to "0000".
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnId].Value = (0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, messageContent, String.Empty,
                 MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #region 初始化
        /// <summary>
        /// 初始化回调函数
        /// </summary>
        void InitialUC()
        {
            // Each list gets its own list object, because combo boxes bound to one list share a
            // current position and would move together.
            this.cb_RKneeVoltage.DataSource = this.InitKneeVoltage();
            this.cb_GKneeVoltage.DataSource = this.InitKneeVoltage();
            this.cb_BKneeVoltage.DataSource = this.InitKneeVoltage();
            // Items show their Name, the digits "0" to "7".
            this.cb_RKneeVoltage.DisplayMember = this.cb_GKneeVoltage.DisplayMember = this.cb_BKneeVoltage.DisplayMember = "Name";
        }
        /// <summary>
        /// 初始化电压结点下拉框
        /// </summary>
        /// <returns></returns>
        List<ComboBoxDataSet> InitKneeVoltage()
        {
            // The eight entries map list position straight to the stored OutputVolt value, so
            // SelectedIndex 5 means OutputVolt 5.
            List<ComboBoxDataSet> cbVoltageKneeDS = new List<ComboBoxDataSet>();
            cbVoltageKneeDS.Add(new ComboBoxDataSet("0", 0));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("1", 1));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("2", 2));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("3", 3));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("4", 4));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("5", 5));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("6", 6));
            cbVoltageKneeDS.Add(new ComboBoxDataSet("7", 7));
            return cbVoltageKneeDS;
        }
        #endregion

        #region  内部处理

        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="enable"></param>
        private void UpDataMode(bool enable)
        {
            // Raised before the button text changes below, so crystalButton_Advance_TextChanged
            // skips its own rewrite.
            this._isInitUI = true;

            string strSli;
            if (enable)
            {
                this.panel_Expert.Visible = true;
                // The button names the mode it switches to, so the expert view shows the
                // normal-mode label.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strSli))
                {
                    strSli = "普通模式";
                }
                this.crystalButton_Advance.Text = strSli;

                if (this._isClick)
                {
                    // Save the normal view's values before the grid is refreshed, or edits made
                    // there would be lost.
                    GetDataFromOrdinary();
                    this._isClick = false;
                }

                //处理高级模式的内容
                UpdateAdvanceUC();
            }
            else
            {
                this.panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strSli))
                {
                    strSli = "高级模式";
                }
                this.crystalButton_Advance.Text = strSli;

                if (this._isClick)
                {
                    // Grid values are parsed back into the register arrays before the normal view
                    // is refilled from them.
                    GetDataFromAdvance();
                    this._isClick = false;
                }

                //从类中取出普通模式的数据
                UpdateOrdinaryUI();
            }
            // Stored last, so SaveDataParam and the default button read the mode that is now
            // shown.
            this._extendProperty.IsAdvancedMode = enable;

            this._isInitUI = false;
        }

        /// <summary>
        /// 将类的内容传递给界面
        /// </summary>
        void UpdateAdvanceUC()
        {
            // Assumes the grid already has REG_LENGTH rows, built by InitRegistorList; each value
            // is written as four upper-case hex digits, e.g. 18 becomes "0012".
            for (int i = 0; i < this._extendProperty.REG_LENGTH; i++)
            {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }
        /// <summary>
        /// 从界面取值
        /// </summary>
        void GetDataFromAdvance()
        {
            if (this.dataGridView_RegistorList == null)
            {
            }
            else
            {
                // Row i maps to register index i; column 0 is the 1-based index and is not read
                // back.
                for (int i = 0; i < this.dataGridView_RegistorList.RowCount; i++)
                {
                    DataGridViewRow row = this.dataGridView_RegistorList.Rows[i];
                    // Parsed as base-16 UInt16; CellEndEdit keeps each cell between "0000" and
                    // "FFFF".
                    this._extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                    this._extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                    this._extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
                }
            }
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        void InitRegistorList()
        {
            // The width left after the row header is split evenly over the four columns.
            int columnWidth = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / _strRegistor.Length;
            this.dataGridView_RegistorList.Columns.Clear();
            //index
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = "RegistorIndex";
            col.HeaderText = _strRegistor[0];
            col.DataPropertyName = "RegistorIndex";
            // Columns start read-only; the per-row settings below set ReadOnly false on the three
            // chip cells of each row and leave the index cell fixed.
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(col);
            //R芯片
            col = new DataGridViewTextBoxColumn();
            col.Name = "RedChipRegistor";
            col.HeaderText = _strRegistor[1];
            col.DataPropertyName = "RedChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(col);
            //G芯片
            col = new DataGridViewTextBoxColumn();
            col.Name = "GreenChipRegistor";
            col.HeaderText = _strRegistor[2];
            col.DataPropertyName = "GreenChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(col);
            //B芯片
            col = new DataGridViewTextBoxColumn();
            col.Name = "BlueChipRegistor";
            col.HeaderText = _strRegistor[3];
            col.DataPropertyName = "BlueChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = columnWidth;
            this.dataGridView_RegistorList.Columns.Add(col);

            #region 数据行
            //清行并初始化行数据
            this.dataGridView_RegistorList.Rows.Clear();
            // Rows.Clear() followed by one new row per register keeps row positions equal to
            // register indexes.
            this.dataGridView_RegistorList.TabStop = false;
            //定义初始参数为空时的列表
            int rowIndex = 0;
            for (int i = 0; i < this._extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 40;
                rowIndex = this.dataGridView_RegistorList.Rows.Add(row);

                // Register numbers are shown 1-based, so register 0 is labelled "1".
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
            #endregion
        }

        /// <summary>
        /// 初始化拓展UI
        /// </summary>
        void InitCurrentGain()
        {
            // With no chip property the gain control keeps its designer state.
            if (_extendProperty == null)
            {
            }
            else
            {
                // The step info is given before the gains, so the control knows its steps when the
                // values arrive.
                this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

                this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain,
                    _extendProperty.GreenGain, _extendProperty.BlueGain);
            }
        }

        /// <summary>
        /// 更新普通模式的界面
        /// </summary>
        void UpdateOrdinaryUI()
        {
            //消影等级
            SetNumericUpDownControlValue(this.numUD_RVanishingLevel, _extendProperty.RedProperty.ShadowLevel);
            // Vanishing levels are 0 to 31 and low-gray compensation 0 to 3 in the designer
            // ranges.
            SetNumericUpDownControlValue(this.numUD_GVanishingLevel, _extendProperty.GreenProperty.ShadowLevel);
            SetNumericUpDownControlValue(this.numUD_BVanishingLevel, _extendProperty.BlueProperty.ShadowLevel);
            //低灰偏色补偿
            SetNumericUpDownControlValue(this.numUD_RLowGrayColorComp, _extendProperty.RedProperty.LowGreyColor);
            SetNumericUpDownControlValue(this.numUD_GLowGrayColorComp, _extendProperty.GreenProperty.LowGreyColor);
            SetNumericUpDownControlValue(this.numUD_BLowGrayColorComp, _extendProperty.BlueProperty.LowGreyColor);
            //输出拐点电压
            this.cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.OutputVolt;
            this.cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.OutputVolt;
            this.cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.OutputVolt;
            //恒流控制
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        /// <summary>
        /// 从普通模式界面取值
        /// </summary>
        void GetDataFromOrdinary()
        {
            //消影等级
            this._extendProperty.RedProperty.ShadowLevel = (byte)this.numUD_RVanishingLevel.Value;
            // NumericUpDown decimals are cast to byte; the designer maxima of 31 and 3 keep them
            // in range.
            this._extendProperty.GreenProperty.ShadowLevel = (byte)this.numUD_GVanishingLevel.Value;
            this._extendProperty.BlueProperty.ShadowLevel = (byte)this.numUD_BVanishingLevel.Value;
            //低灰偏色补偿
            this._extendProperty.RedProperty.LowGreyColor = (byte)this.numUD_RLowGrayColorComp.Value;
            this._extendProperty.GreenProperty.LowGreyColor = (byte)this.numUD_GLowGrayColorComp.Value;
            this._extendProperty.BlueProperty.LowGreyColor = (byte)this.numUD_BLowGrayColorComp.Value;
            //输出拐点电压
            this._extendProperty.RedProperty.OutputVolt = (byte)this.cb_RKneeVoltage.SelectedIndex;
            // The list position is stored as the voltage value, matching the mapping built in
            // InitKneeVoltage.
            this._extendProperty.GreenProperty.OutputVolt = (byte)this.cb_GKneeVoltage.SelectedIndex;
            this._extendProperty.BlueProperty.OutputVolt = (byte)this.cb_BKneeVoltage.SelectedIndex;
            //恒流控制
            int r, g, b;
            // Gains come from the current-gain control as whole numbers, one per colour.
            this.uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            this._extendProperty.RedGain = r;
            this._extendProperty.GreenGain = g;
            this._extendProperty.BlueGain = b;
        }
        #endregion

        #region 发送操作
        /// <summary>
        /// 发送参数
        /// </summary>
        void SendRegData()
        {
            // Nothing is sent before a chip property has been assigned.
            if (this._extendProperty == null)
            {
                return;
            }

            //保存数据
            this.SaveDataParam();


            //发送数据
            byte[] data = this._extendProperty.GetSpecialGroupBytes();
            // A null block skips only this write; the two scan board writes below still run.
            if (data != null)
            {
                //FPGA配置数据
                this.SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
            // Must run before FirstRegData and SecondRegData are read, since it fills them.
            this._extendProperty.SetRegValueData();
            byte[] regData1 = this._extendProperty.FirstRegData;
            byte[] regData2 = this._extendProperty.SecondRegData;
            // Both parts are sent only when both exist; their empty tag keeps success silent,
            // while a failure still shows an error box.
            if(null!=regData1 && null!=regData2)
            {
                //扫描板配置第一部分
                SendRegDataToHW(0x0200008D, regData1, "");
                //扫描板配置第二部分
                SendRegDataToHW(0x020000EA, regData2, "");
            }
            
        }

        /// <summary>
        /// 寄存器重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplaceDate_Click(object sender, EventArgs e)
        {
            // Writes 0x55 to one address, waits 100 ms, then writes a single zero byte to the same
            // address.
            SendRegDataToHW(0x0200015E, new byte[] { 0x55 }, "");
            System.Threading.Thread.Sleep(100);
            SendRegDataToHW(0x0200015E, new byte[1], "");
        }


        /// <summary>
        /// 把二进制数据发送到模组
        /// </summary>
        private void SendRegDataToHW(uint dataAddr,byte[] data,string strTag)
        {
            // Splits the 32-bit address into 16-bit halves: 0x0200008D gives addrH 0x0200 and
            // addrL 0x008D, and 0x1B000000 gives 0x1B00 and 0x0000.
            ushort addrH = (ushort)(dataAddr >> 16);
            ushort addrL = (ushort)dataAddr;

            // The request carries the whole array as payload, and CompleteRequestSendExtendData is
            // its completion callback.
            PackageRequestWriteData req = new PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF, 0x01, 0xFF, 0xFFFF,
                addrH, addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length,
                null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(req);
        }

        //发送调整值完成事件处理函数
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive on another thread, so the handler re-runs itself on the UI
            // thread through Invoke before touching message boxes.
            if (!InvokeRequired)
            {
                string strInfo = string.Empty;
                // Success needs all three results to be OK; anything else falls through to the
                // failure box, whatever the tag.
                if (e.Request.AckCode == AckCodes.OK && e.Request.CommResult == CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {

                    // When the lookup succeeds it fills strInfo through its out parameter, so the
                    // hard-coded text is used only when no translation exists.
                    if (e.Request.Tag == "SendRegistorDataToHW" &&
                        !CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strInfo))
                    {
                        strInfo = "发送成功！";
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn" &&
                        !CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strInfo))
                    {
                        strInfo = "去除成功！";
                    }
                    else if (e.Request.Tag == "")
                    {
                        // Untagged writes report nothing on success, so one Send click shows at
                        // most one success box, the one for the tagged block.
                        return;
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strInfo))
                    {
                        strInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Same handler, with the same arguments, run synchronously on the UI thread.
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(handler, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// 是否高级模式按钮显示文字改变后，更改按钮宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // Outside UpDataMode any text change is replaced by the label matching the visible
            // panel, so the button always names the other mode.
            if (!this._isInitUI)
            {
                string strSmallGray;
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strSmallGray))
                    {
                        strSmallGray = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strSmallGray))
                    {
                        strSmallGray = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = strSmallGray;
            }
        }
      




        private void Translate()
        {
            // Each header falls back to its current Chinese text when the language table has no
            // entry for the key.
            this._strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", this._strRegistor[0]);
            this._strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", this._strRegistor[1]);
            this._strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", this._strRegistor[2]);
            this._strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", this._strRegistor[3]);
        }
        #endregion
    }
}
