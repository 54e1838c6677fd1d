/*
 * Edits register settings for a chip with red, green and blue channels and sends them to hardware.
 * Normal mode uses per-channel numeric, checkbox and combo controls; advanced mode uses an
 * editable grid of raw 16-bit register words. The ScanBdProp setter clones the chip data into
 * _extendProperty, the one working copy that every handler reads and writes, and the getter copies
 * it back out. On Load the control translates labels, fills the gain controls, the register grid
 * and the knee voltage lists, then shows the stored mode. A user mode switch first saves the
 * values of the mode being left into _extendProperty and then repaints the other mode, so
 * ScanBdProp must be set before Load runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using MessageCommon = Nova.Message.Common;
using ProtocalTraslate = SyveTra.GigabitSystem.Common.CustomTransform;
using Nova.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using NovaCommon = SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扩展界面类
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_HX8128Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings, assigned only in the ScanBdProp setter. Load,
        /// SaveDataParam and most handlers use it without a null check; only InitCurrentGain and
        /// SendRegData return early when it is null.
        /// </summary>
        private ChipHX8128RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Grid column headers. Translate replaces each entry in place with localized text, so it
        /// must run before InitRegistorList builds the columns.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Set only by the mode button, so UpDataMode knows to save the values of the mode being
        /// left. The call from Load leaves it false, so the first display does not overwrite
        /// _extendProperty with the controls' designer values. UpDataMode clears it again.
        /// </summary>
        private bool _isClick;  //判断是用户交互还是程序初始化
        /// <summary>
        /// True only while UpDataMode runs, so the mode button's TextChanged handler ignores the
        /// text that UpDataMode sets itself.
        /// </summary>
        private bool _isInitUI;//判断是否是初始化控件还是响应UI

        /// <summary>
        /// Starts as an empty instance and is replaced as a whole by the ScanBdProp setter.
        /// </summary>
        private NovaCommon.ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        public override NovaCommon.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Every read copies the working data into the stored chip property, so callers see
                // current edits. If ChipPropey has another type, the as cast passes null to
                // CopyTo.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipHX8128RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set 
            {
                // Only a chip property of this type is cloned. For any other type, _extendProperty
                // keeps its previous value while the scan board property is still replaced.
                if (value.ChipPropey is ChipHX8128RGBVExtendProperty)
                {
                    ChipHX8128RGBVExtendProperty tmpPropety = value.ChipPropey as ChipHX8128RGBVExtendProperty;
                    // The value is cloned, so edits made in this control leave the caller's object
                    // alone until the getter copies them back.
                    _extendProperty = tmpPropety.Clone() as ChipHX8128RGBVExtendProperty;
                    // The chip data's P, M and N values overwrite the incoming scan board's clock
                    // values.
                    value.GclkFreqP = _extendProperty.P;
                    value.GclkFreqM = _extendProperty.M;
                    value.GclkFreqN = _extendProperty.N;
                }
                _scanBoardProperty = value; 
            }
        }

        public UC_HX8128Extend()
        {
            ChipType = new NovaCommon.ChipType(305);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the values of the visible mode into _extendProperty, then stores scan type and
        /// gray depth in offset form.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode == false)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            // Scan type is stored minus one and gray depth minus 13, so a scan type of 16 becomes
            // 15 and a gray depth of 14 becomes 1. The byte cast wraps values below the offset;
            // for example, a scan type of 0 becomes 255.
            _extendProperty.ScanType = (Byte)(_scanBoardProperty.StandardLedModuleProp.ScanType - 1);
            _extendProperty.GrayDepth = (Byte)(_scanBoardProperty.GrayDepth - 13);
        }

        #region UI初始化
        /// <summary>
        /// The order of these calls matters. Translate fills the header strings that
        /// InitRegistorList uses, and InitRegistorList creates the rows that UpdateAdvanceUC writes
        /// into. InitialUC fills the knee voltage lists before UpdateOrdinaryUI sets their
        /// SelectedIndex.
        /// </summary>
        private void UC_HX8128Extend_Load(object sender, EventArgs e)
        {
            // 翻译界面
            Translate();
            //初始化增益控件
            InitCurrentGain();
            //初始化寄存器列表
            InitRegistorList();
            InitialUC();
            // _isClick is false here, so no values are read from the controls before the stored
            // mode is shown.
            UpDataMode(_extendProperty.IsAdvancedMode);
            // Both panels share one position, so switching modes only changes visibility. The
            // width is then cut to 688 pixels, which hides the area where the expert panel was
            // placed in the designer.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(688, this.Size.Height);
        }         
         
        /// <summary>
        /// 切换当前芯片的模式（普通模式和高级模式）
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks this switch as user-driven, so UpDataMode saves the values of the current mode
            // before showing the other one.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 恢复最初的寄存器值和电流增益
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation. Any result other than OK leaves all values unchanged.
            string strMessageAck = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessageAck, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }

            // 设置默认值
            _extendProperty.SetChipRegisterDefaultValue();
            // After the registers are reset, scan type, subfields, gray depth and clock P, M and N
            // are copied from the scan board as they are, without the offsets that SaveDataParam
            // applies.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
            _extendProperty.P = _scanBoardProperty.GclkFreqP;
            _extendProperty.M = _scanBoardProperty.GclkFreqM;
            _extendProperty.N = _scanBoardProperty.GclkFreqN;
            // From here on, the scan board's chip property refers to the working copy itself
            // rather than to a separate clone.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipHX8128RGBVExtendProperty);

            // Panel visibility picks the mode, and only that mode's view is repainted with the
            // defaults.
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUC();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
            // The defaults also turn bad point removal off, both in the data and in the UI.
            // Nothing is sent to hardware here.
            crystalButton_SetConfig.Enabled = false;
            _extendProperty.OpenDetection = false;
            _extendProperty.RemoveBadPoint = false;
            checkBox_SetConfig.Checked = false;
        }

        /// <summary>
        /// 向硬件发送当前的寄存中的值
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Checks a hand-edited register cell. The text is parsed as hexadecimal; anything that
        /// cannot be parsed or lies outside 0 to 0xFFFF is reset to "0000" and an error message is
        /// shown. Edits stay only in the grid until GetDataFromAdvance reads them.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strMessageAck = string.Empty;
            int rowindex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            if (!ProtocalTraslate.GetLanguageString("InputDataFormatError", LanguageTable, out strMessageAck))
            {
                strMessageAck = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            int tmp = 0;
            try
            {
                // Examples: "1A2B" parses to 6699 and is kept. "12345" parses to 74565, which is
                // above 0xFFFF, so it is replaced. "FFFFFFFF" parses to -1, which is below zero.
                // Text such as "xyz", or an emptied cell whose Value is null, throws and is reset
                // in the catch.
                tmp = Convert.ToInt32(dataGridView_RegistorList.Rows[rowindex].Cells[colIndex].Value.ToString(), 16);
                if (tmp > 0xffff || tmp < 0)
                {
                    dataGridView_RegistorList.Rows[rowindex].Cells[colIndex].Value = (0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessageAck, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowindex].Cells[colIndex].Value = (0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessageAck, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Outside UpDataMode, keeps the button text in step with the visible panel. While the
        /// expert panel is visible the button offers normal mode; otherwise it offers advanced
        /// mode.
        /// </summary>
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // 判断初始化
            if (!_isInitUI)
            {
                // Each branch reassigns currentMode from the language table and falls back to the
                // built-in text when the lookup fails.
                string currentMode = "高级模式"; // 当前是普通模式，要切换为高级
                // 如果当前是高级模式，要切换为普通
                if (panel_Expert.Visible == true)
                {
                    if (!ProtocalTraslate.GetLanguageString("CommonsMode", LanguageTable, out currentMode))  // 普通模式
                    {
                        currentMode = "普通模式";
                    }
                }
                else// 如果当前不是高级模式，要切换为高级
                {
                    if (!ProtocalTraslate.GetLanguageString("SeniorSMode", LanguageTable, out currentMode)) // 高级模式
                    {
                        currentMode = "高级模式";
                    }
                }
                crystalButton_Advance.Text = currentMode;
            }
        }

        /// <summary>
        /// Switches bad point removal on or off at once. It updates the two flags, writes the
        /// enable byte, then writes six per-channel configuration bytes. Unchecking the box
        /// disables the set-config button.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.OpenDetection = checkBox_SetConfig.Checked;
            _extendProperty.RemoveBadPoint = checkBox_SetConfig.Checked;
            // The enable byte is 0x05 when the box is checked and 0x04 when it is not. Reading
            // ScanBdProp here also copies _extendProperty into the scan board's chip property.
            ScanBdProp.BadPointEn = (Byte)(checkBox_SetConfig.Checked ? 0x05 : 0x04);
            SendRegDataToHW(0x20001a9, new byte[] { ScanBdProp.BadPointEn }, "");

            // The on/off state goes into bit 1 of each configuration byte.
            byte tmpSetValue = (byte)(checkBox_SetConfig.Checked ? 0x2 : 0);
            // 坏点检测的设置命令
            SendRegDataToHW(0x1b000060, new byte[] { (byte)((UShortOperation.GetBitsValue(_extendProperty.RedProperty.RegisterArray[12], 7, 2) << 2) | tmpSetValue) }, "");
            SendRegDataToHW(0x1b000062, new byte[] { (byte)((UShortOperation.GetBitsValue(_extendProperty.GreenProperty.RegisterArray[12], 7, 2) << 2) | tmpSetValue) }, "");
            SendRegDataToHW(0x1b000064, new byte[] { (byte)((UShortOperation.GetBitsValue(_extendProperty.BlueProperty.RegisterArray[12], 7, 2) << 2) | tmpSetValue) }, "");
            SendRegDataToHW(0x1b000308, new byte[] { (byte)((UShortOperation.GetBitsValue(_extendProperty.RedProperty.RegisterArray[12], 7, 2) << 2) | tmpSetValue) }, "");
            SendRegDataToHW(0x1b00030a, new byte[] { (byte)((UShortOperation.GetBitsValue(_extendProperty.GreenProperty.RegisterArray[12], 7, 2) << 2) | tmpSetValue) }, "");
            SendRegDataToHW(0x1b00030c, new byte[] { (byte)((UShortOperation.GetBitsValue(_extendProperty.BlueProperty.RegisterArray[12], 7, 2) << 2) | tmpSetValue) }, "");
        }

        /// <summary>
        /// 这时设置需要去除的坏点
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Sends the first register group, then fixed byte pairs to two addresses, then the
            // trigger write. Only the trigger write carries the "RemoveBadPoints" tag that
            // CompleteRequestDealing matches for its success message.
            Byte[] bytes = _extendProperty.GetFirstGroupBytes();
            SendRegDataToHW(0x1b000300, bytes, "");
            
            SendRegDataToHW(0x1b000308, new byte[] { 4, 12, 4, 12, 4, 12}, "");
            
            SendRegDataToHW(0x1b000310, new byte[] { 2, 12, 2, 12, 2, 12 }, "");
               
            // Blocks the UI thread for 50 ms between the setup writes and the trigger write.
            Thread.Sleep(50);
            SendRegDataToHW(0x100009e, new byte[] { 0x2 }, "RemoveBadPoints");
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// Localizes the grid headers and the title of the second gain control. Each lookup falls
        /// back to the current text.
        /// </summary>
        private void Translate()
        {
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            string strMessage = "";
            if (!ProtocalTraslate.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out strMessage))  // 去坏点电流增益
            {
                strMessage = "去坏点电流增益";
            }
            uC_ChipCurrentGain2.SetTitleText(strMessage);
        }

        /// <summary>
        /// 初始化所有控件的列表地址
        /// </summary>
        private void InitCurrentGain()
        {
            // If no chip data has been set yet, both gain controls keep their designer state.
            if (_extendProperty == null) return;
            // Both gain controls use the same step table. The first receives the stored gains
            // directly; the second receives step indexes through SetCurrentGain2.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // The width left after the row header is shared by four equal columns. For example, a
            // 679-pixel grid with a 41-pixel header gives (679 - 41) / 4 = 159 pixels per column.
            int tmpWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn dataGridViewTxtboxRegistorIndex = new DataGridViewTextBoxColumn();
            dataGridViewTxtboxRegistorIndex.Name = "RegistorIndex";
            dataGridViewTxtboxRegistorIndex.HeaderText = _strRegistor[0];
            dataGridViewTxtboxRegistorIndex.DataPropertyName = "RegistorIndex";
            dataGridViewTxtboxRegistorIndex.ReadOnly = true;
            dataGridViewTxtboxRegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTxtboxRegistorIndex.Width = tmpWidth;
            dataGridView_RegistorList.Columns.Add(dataGridViewTxtboxRegistorIndex);

            dataGridViewTxtboxRegistorIndex = new DataGridViewTextBoxColumn();
            dataGridViewTxtboxRegistorIndex.Name = "RedChipRegistor";
            dataGridViewTxtboxRegistorIndex.HeaderText = _strRegistor[1];
            dataGridViewTxtboxRegistorIndex.DataPropertyName = "RedChipRegistor";
            dataGridViewTxtboxRegistorIndex.ReadOnly = true;
            dataGridViewTxtboxRegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTxtboxRegistorIndex.Width = tmpWidth;
            dataGridView_RegistorList.Columns.Add(dataGridViewTxtboxRegistorIndex);

            dataGridViewTxtboxRegistorIndex = new DataGridViewTextBoxColumn();
            dataGridViewTxtboxRegistorIndex.Name = "GreenChipRegistor";
            dataGridViewTxtboxRegistorIndex.HeaderText = _strRegistor[2];
            dataGridViewTxtboxRegistorIndex.DataPropertyName = "GreenChipRegistor";
            dataGridViewTxtboxRegistorIndex.ReadOnly = true;
            dataGridViewTxtboxRegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTxtboxRegistorIndex.Width = tmpWidth;
            dataGridView_RegistorList.Columns.Add(dataGridViewTxtboxRegistorIndex);

            dataGridViewTxtboxRegistorIndex = new DataGridViewTextBoxColumn();
            dataGridViewTxtboxRegistorIndex.Name = "BlueChipRegistor";
            dataGridViewTxtboxRegistorIndex.HeaderText = _strRegistor[3];
            dataGridViewTxtboxRegistorIndex.DataPropertyName = "BlueChipRegistor";
            dataGridViewTxtboxRegistorIndex.ReadOnly = true;
            dataGridViewTxtboxRegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTxtboxRegistorIndex.Width = tmpWidth;
            dataGridView_RegistorList.Columns.Add(dataGridViewTxtboxRegistorIndex);

            // 添加寄存器列表
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            // Creates REG_LENGTH rows. Row i shows the 1-based number i + 1 and each channel's
            // RegisterArray[i] as four hex digits, so 300 appears as "012C". UpdateAdvanceUC and
            // GetDataFromAdvance rely on this row-to-index mapping.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Height = 40;
                index = dataGridView_RegistorList.Rows.Add(dataGridViewRow);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        private void InitialUC()
        {
           
            // Each combo box gets its own list instance. If they shared one list, the three boxes
            // would share one binding position and their selections would move together.
            cb_RKneeVoltage.DataSource = InitKneeVoltage();
            cb_GKneeVoltage.DataSource = InitKneeVoltage();
            cb_BKneeVoltage.DataSource = InitKneeVoltage();
            cb_BKneeVoltage.DisplayMember =
                cb_GKneeVoltage.DisplayMember =
                cb_RKneeVoltage.DisplayMember="Name";
        }

        /// <summary>
        /// Seven choices, from 0.20 V to 0.50 V in 0.05 V steps, where each item's position equals
        /// its code. Both UpdateOrdinaryUI and GetDataFromOrdinary use SelectedIndex directly as
        /// OutputVolt, so the list order must match the codes.
        /// </summary>
        private List<ComboBoxDataSet> InitKneeVoltage()
        {
            List<ComboBoxDataSet> output = new List<ComboBoxDataSet>();
            output.Add(new ComboBoxDataSet("0.20V", 0x0));
            output.Add(new ComboBoxDataSet("0.25V", 0x1));
            output.Add(new ComboBoxDataSet("0.30V", 0x2));
            output.Add(new ComboBoxDataSet("0.35V", 0x3));
            output.Add(new ComboBoxDataSet("0.40V", 0x4));
            output.Add(new ComboBoxDataSet("0.45V", 0x5));
            output.Add(new ComboBoxDataSet("0.50V", 0x6));
            return output;
        }

        /// <summary>
        /// 根据当前的模式更新UI的显示信息（true：高级模式，false：普通模式）
        /// </summary>
        /// <param name="enable"></param>
        private void UpDataMode(bool enable)
        {
            _isInitUI = true;
            string tmpStr = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!ProtocalTraslate.GetLanguageString("CommonsMode", LanguageTable, out tmpStr))  // 普通模式
                {
                    tmpStr = "普通模式";
                }
                crystalButton_Advance.Text = tmpStr;

                // On a user switch into advanced mode, the normal-mode values are saved first so
                // the grid shows them. On a switch out of advanced mode, the grid is read first.
                // The call from Load skips both steps.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // The second gain control appears only in normal mode.
                this.uC_ChipCurrentGain2.Visible = false;
                UpdateAdvanceUC();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!ProtocalTraslate.GetLanguageString("SeniorSMode", LanguageTable, out tmpStr)) // 高级模式
                {
                    tmpStr = "高级模式";
                }
                crystalButton_Advance.Text = tmpStr;

                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                this.uC_ChipCurrentGain2.Visible = true;
                UpdateOrdinaryUI();
            }
            // The mode flag is updated last, after the views have been repainted.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 高级模式更新信息
        /// </summary>
        private void UpdateAdvanceUC()
        {
            // Assumes the grid already holds at least REG_LENGTH rows, which InitRegistorList
            // creates.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
            
        }

        /// <summary>
        /// 从高级模式获取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // The number of grid rows decides how many registers are written. Each cell is parsed
            // as a hex 16-bit word. A cell that is not hex or exceeds FFFF throws here, because
            // this loop has no catch.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 普通模式下，更新数据列表值
        /// </summary>
        private void UpdateOrdinaryUI()
        {            
            // Fills every normal-mode control from the channel properties. Power saving, low grey
            // order optimization, coupling optimization 1 and low gray refresh have only one
            // control each, which shows the red channel's value; GetDataFromOrdinary writes that
            // one value to all three channels.
            SetNumericUpDownControlValue(numUD_RVanishingLevel, _extendProperty.RedProperty.ShadowLevel);
            SetNumericUpDownControlValue(numUD_GVanishingLevel, _extendProperty.GreenProperty.ShadowLevel);
            SetNumericUpDownControlValue(numUD_BVanishingLevel, _extendProperty.BlueProperty.ShadowLevel);

            SetNumericUpDownControlValue(numUD_RVanishingTime, _extendProperty.RedProperty.VaniaBeginTime);
            SetNumericUpDownControlValue(numUD_GVanishingTime, _extendProperty.GreenProperty.VaniaBeginTime);
            SetNumericUpDownControlValue(numUD_BVanishingTime, _extendProperty.BlueProperty.VaniaBeginTime);

            checkBox_RSavePowerMode.Checked = _extendProperty.RedProperty.SavePowerMode;

            SetNumericUpDownControlValue(numericUpDown_FirstLineCompsTimeR, _extendProperty.RedProperty.FirstLineDarkTime);
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompsTimeG, _extendProperty.GreenProperty.FirstLineDarkTime);
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompsTimeB, _extendProperty.BlueProperty.FirstLineDarkTime);

            SetNumericUpDownControlValue(numUD_RFirstLineCompsLevel, _extendProperty.RedProperty.FirstLineDarkLevel);
            SetNumericUpDownControlValue(numUD_GFirstLineCompsLevel, _extendProperty.GreenProperty.FirstLineDarkLevel);
            SetNumericUpDownControlValue(numUD_BFirstLineCompsLevel, _extendProperty.BlueProperty.FirstLineDarkLevel);


            SetNumericUpDownControlValue(numUD_RLowGreyOrderOpt2, _extendProperty.RedProperty.LowGreyColorOptimize);

            SetNumericUpDownControlValue(numUD_RLowGrayColorComp, _extendProperty.RedProperty.LowGreyColor);
            SetNumericUpDownControlValue(numUD_GLowGrayColorComp, _extendProperty.GreenProperty.LowGreyColor);
            SetNumericUpDownControlValue(numUD_BLowGrayColorComp, _extendProperty.BlueProperty.LowGreyColor);

            SetNumericUpDownControlValue(numUD_CouplingAdjust1, _extendProperty.RedProperty.CouplingOptimizationEnOne);
            
            SetNumericUpDownControlValue(numUD_RCouplingAdjust2, _extendProperty.RedProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numUD_GCouplingAdjust2, _extendProperty.GreenProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numUD_BCouplingAdjust2, _extendProperty.BlueProperty.CouplingOptimization);

            checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.CouplingOptimizationTwoEnAdd;
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.CouplingOptimizationTwoEnAdd;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.CouplingOptimizationTwoEnAdd;


            SetNumericUpDownControlValue(numUD_RCouplingEnhan, _extendProperty.RedProperty.CouplingOptimizationVo);
            SetNumericUpDownControlValue(numUD_GCouplingEnhan, _extendProperty.GreenProperty.CouplingOptimizationVo);
            SetNumericUpDownControlValue(numUD_BCouplingEnhan, _extendProperty.BlueProperty.CouplingOptimizationVo);

            SetNumericUpDownControlValue(numericUpDown_RCouplingBeginTime, _extendProperty.RedProperty.CouplingBeginTime);
            SetNumericUpDownControlValue(numericUpDown_GCouplingBeginTime, _extendProperty.GreenProperty.CouplingBeginTime);
            SetNumericUpDownControlValue(numericUpDown_BCouplingBeginTime, _extendProperty.BlueProperty.CouplingBeginTime);
            
            checkBox_REnableCouplingEnhan.Checked = _extendProperty.RedProperty.CouplingOptimizationEn;
            checkBox_GEnableCouplingEnhan.Checked = _extendProperty.GreenProperty.CouplingOptimizationEn;
            checkBox_BEnableCouplingEnhan.Checked = _extendProperty.BlueProperty.CouplingOptimizationEn;

            // SelectedIndex takes OutputVolt directly. A stored value outside 0 to 6 makes the
            // ComboBox setter throw ArgumentOutOfRangeException.
            cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.OutputVolt;
            cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.OutputVolt;
            cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.OutputVolt;
            
            this.checkBox_RefershEn.Checked = _extendProperty.RedProperty.LowGrayEn;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
            uC_ChipCurrentGain2.SetCurrentGain(_extendProperty.ErrRedGain, _extendProperty.ErrGreenGain, _extendProperty.ErrBlueGain);
            checkBox_SetConfig.Checked = _extendProperty.OpenDetection;
            // The set-config button is enabled only when the bad point checkbox is checked.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// Converts each stored error gain to a step index with GetStepCurrentGain. Only the
        /// integer result is passed to the second gain control.
        /// </summary>
        private void SetCurrentGain2()
        {
            int red, green, blue;
            float redValue, greenValue, blueValue;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out red, out redValue);
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out green, out greenValue);
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out blue, out blueValue);
            uC_ChipCurrentGain2.SetCurrentGain(red, green, blue);
        }
        /// <summary>
        /// The reverse of UpdateOrdinaryUI. Casting each decimal to byte drops any fraction, and
        /// the designer maxima of 1 to 63 keep every value within byte range.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            _extendProperty.RedProperty.ShadowLevel = (byte)numUD_RVanishingLevel.Value;
            _extendProperty.GreenProperty.ShadowLevel = (byte)numUD_GVanishingLevel.Value;
            _extendProperty.BlueProperty.ShadowLevel = (byte)numUD_BVanishingLevel.Value;

            _extendProperty.RedProperty.VaniaBeginTime = (byte)numUD_RVanishingTime.Value;
            _extendProperty.GreenProperty.VaniaBeginTime = (byte)numUD_GVanishingTime.Value;
            _extendProperty.BlueProperty.VaniaBeginTime = (byte)numUD_BVanishingTime.Value;


            _extendProperty.RedProperty.FirstLineDarkTime = (byte)numericUpDown_FirstLineCompsTimeR.Value;
            _extendProperty.GreenProperty.FirstLineDarkTime = (byte)numericUpDown_FirstLineCompsTimeG.Value;
            _extendProperty.BlueProperty.FirstLineDarkTime = (byte)numericUpDown_FirstLineCompsTimeB.Value;


            // The one red-labeled checkbox sets power saving for all three channels.
            _extendProperty.RedProperty.SavePowerMode = checkBox_RSavePowerMode.Checked;
            _extendProperty.GreenProperty.SavePowerMode = checkBox_RSavePowerMode.Checked;
            _extendProperty.BlueProperty.SavePowerMode = checkBox_RSavePowerMode.Checked;

            _extendProperty.RedProperty.FirstLineDarkLevel = (byte)numUD_RFirstLineCompsLevel.Value;
            _extendProperty.GreenProperty.FirstLineDarkLevel = (byte)numUD_GFirstLineCompsLevel.Value;
            _extendProperty.BlueProperty.FirstLineDarkLevel = (byte)numUD_BFirstLineCompsLevel.Value;


            // One control, range 0 to 3, sets low grey order optimization for all three channels.
            _extendProperty.RedProperty.LowGreyColorOptimize = (byte)numUD_RLowGreyOrderOpt2.Value;
            _extendProperty.GreenProperty.LowGreyColorOptimize = (byte)numUD_RLowGreyOrderOpt2.Value;
            _extendProperty.BlueProperty.LowGreyColorOptimize = (byte)numUD_RLowGreyOrderOpt2.Value;


            _extendProperty.RedProperty.LowGreyColor = (byte)numUD_RLowGrayColorComp.Value;
            _extendProperty.GreenProperty.LowGreyColor = (byte)numUD_GLowGrayColorComp.Value;
            _extendProperty.BlueProperty.LowGreyColor = (byte)numUD_BLowGrayColorComp.Value;

            _extendProperty.RedProperty.CouplingOptimizationEnOne = (byte)numUD_CouplingAdjust1.Value;
            _extendProperty.GreenProperty.CouplingOptimizationEnOne = (byte)numUD_CouplingAdjust1.Value;
            _extendProperty.BlueProperty.CouplingOptimizationEnOne = (byte)numUD_CouplingAdjust1.Value;
            

            _extendProperty.RedProperty.CouplingOptimization = (byte)numUD_RCouplingAdjust2.Value;
            _extendProperty.GreenProperty.CouplingOptimization = (byte)numUD_GCouplingAdjust2.Value;
            _extendProperty.BlueProperty.CouplingOptimization = (byte)numUD_BCouplingAdjust2.Value;

            _extendProperty.RedProperty.CouplingBeginTime = (byte)numericUpDown_RCouplingBeginTime.Value;
            _extendProperty.GreenProperty.CouplingBeginTime = (byte)numericUpDown_GCouplingBeginTime.Value;
            _extendProperty.BlueProperty.CouplingBeginTime = (byte)numericUpDown_BCouplingBeginTime.Value;


            _extendProperty.RedProperty.CouplingOptimizationTwoEnAdd = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationTwoEnAdd = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationTwoEnAdd = checkBox_BEnableCouplingToAdjust.Checked;

            _extendProperty.RedProperty.CouplingOptimizationVo = (byte)numUD_RCouplingEnhan.Value;
            _extendProperty.GreenProperty.CouplingOptimizationVo = (byte)numUD_GCouplingEnhan.Value;
            _extendProperty.BlueProperty.CouplingOptimizationVo = (byte)numUD_BCouplingEnhan.Value;

            _extendProperty.RedProperty.CouplingOptimizationEn = checkBox_REnableCouplingEnhan.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEn = checkBox_GEnableCouplingEnhan.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEn = checkBox_BEnableCouplingEnhan.Checked;
            
            // SelectedIndex is used as the voltage code. An empty selection of -1 would cast to
            // 255.
            _extendProperty.RedProperty.OutputVolt = (byte)cb_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.OutputVolt = (byte)cb_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.OutputVolt = (byte)cb_BKneeVoltage.SelectedIndex;

            // Reads the normal gains and the error gains from their controls, then SetCurrentGain2
            // shows the error gains again through the step conversion.
            int red, green, blue;
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
            uC_ChipCurrentGain2.GetCurrentGain(out red, out green, out blue);
            _extendProperty.ErrRedGain = red;
            _extendProperty.ErrGreenGain = green;
            _extendProperty.ErrBlueGain = blue;

            SetCurrentGain2();
                
            _extendProperty.RedProperty.LowGrayEn = checkBox_RefershEn.Checked;
            _extendProperty.GreenProperty.LowGrayEn = checkBox_RefershEn.Checked;
            _extendProperty.BlueProperty.LowGrayEn = checkBox_RefershEn.Checked;
           
            // Only OpenDetection is read from the checkbox here; RemoveBadPoint keeps its current
            // value.
            _extendProperty.OpenDetection = checkBox_SetConfig.Checked;
        }


        // 发送寄存器的值到硬件
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Saves the visible mode's values first, so edits that have not been sent yet are
            // included.
            this.SaveDataParam();
            
            // The whole group goes out in one write to 0x1b000000 with the "SendRegistorDataToHW"
            // tag. Nothing is sent when GetSpecialGroupBytes returns null.
            Byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (null != data)
            {
                SendRegDataToHW(0x1b000000 , data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// Handles completed requests. When called from another thread, it re-invokes itself on the
        /// UI thread before showing any message box.
        /// </summary>
        protected override void CompleteRequestDealing(object sender, MessageCommon.CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                MessageCommon.CompletePackageRequestEventHandler tmpEventHandler = new MessageCommon.CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(tmpEventHandler, new Object[] { sender, e });
            }
            else
            {
                string message = string.Empty;
                // Success requires a zero ack code, a successful communication result and an ok
                // package result. Any other outcome shows the failure message, whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == MessageCommon.PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!ProtocalTraslate.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out message))
                        {
                            message = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);

                    }

                    if (e.Request.Tag == "RemoveBadPoints")
                    {
                        if (!ProtocalTraslate.GetLanguageString("SendGetRidOfTheBadPointsSuccessd", LanguageTable, out message))
                        {
                            message = "去除坏点成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                        return;
                    }

                    // Success for this tag is reported only while the checkbox is unchecked. A
                    // successful request with an empty or unmatched tag shows nothing.
                    if (e.Request.Tag == "RemoveBadPointEn" && checkBox_SetConfig.Checked == false)
                    {
                        if (!ProtocalTraslate.GetLanguageString("SetFunSuccessed", LanguageTable, out message))
                        {
                            message = "取消去除坏点功能成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                        return;
                    }
                }
                else
                {
                    if (!ProtocalTraslate.GetLanguageString("SendExtendDataFault", LanguageTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    
                    return;
                }
            }
        }

        /// <summary>
        /// 通用发送同步命令
        /// </summary>
        /// <param name="address">寄存器地址</param>
        /// <param name="data">写入的数据</param>
        /// <returns>成功返回true；失败返回false</returns>
        private Boolean SendSynchronizeCmd(UInt32 address, Byte[] data)
        {
            // Sends a blocking write broadcast to every sender, port and scan board. The address
            // is split into its high and low 16 bits, so 0x1b000060 becomes 0x1b00 and 0x0060. The
            // callback records the result and signals the event.
            bool isSuccess=false;
            AutoResetEvent resetEvent=new AutoResetEvent(false);
            MessageCommon.PackageRequestWriteData packageWrite = new MessageCommon.PackageRequestWriteData(this.SelectedPortName, 0xFE, SystemAddress.SENDER_BROADCAST_ADDRESS,
               0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
               (UInt16)(address >> 16), (UInt16)address, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length,
               null, new MessageCommon.CompletePackageRequestEventHandler((obj, e) => 
               {
                   isSuccess = false;
                   if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == MessageCommon.PackageResults.ok)
                   {
                       isSuccess = true;
                   }
                   resetEvent.Set();
               }));

            // Returns false if queuing the request fails or no completion arrives within 5000 ms;
            // otherwise returns the result recorded by the callback.
            if (!this.ServerProxy.SendRequestWriteData(packageWrite))
                return false;
            if (!resetEvent.WaitOne(5000))
                return false;
            return isSuccess;
        }
        #endregion
        #region 设置数据更新
        /// <summary>
        /// 写入数据更新命令
        /// </summary>
        private void ReplaceDate_Click(object sender, EventArgs e)
        {
            // Writes 0x55 and then 0x00 to the same address, 100 ms apart. The UI thread is
            // blocked during the pause, and neither write carries a tag.
            SendRegDataToHW(0x200015e, new byte[] { 0x55 }, "");
            Thread.Sleep(100);
            SendRegDataToHW(0x200015e, new byte[] { 0x00 }, "");
        }
        #endregion    
    }
}
