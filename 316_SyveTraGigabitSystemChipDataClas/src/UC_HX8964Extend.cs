/*
 * Edits the extended settings of a chip that has red, green and blue channels, offers two views of
 * them and writes them to hardware. The chip property comes in through ScanBdProp, and the Load
 * handler depends on it. Load translates texts, fills the gain controls and the register grid, and
 * then shows the ordinary or the advanced view according to the property's IsAdvancedMode flag.
 * The ordinary view maps numeric boxes, check boxes and combos onto per-channel fields, while the
 * advanced view shows raw 16-bit register words in a grid. Whichever view is visible is read back
 * into the working property before saving, switching views or sending. Every write goes through
 * SendRegDataToHW, whose completion handler reports the result on the UI thread, and bad-point
 * removal has its own enable box, pattern write and trigger button.
 */
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Nova.Drawing;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_HX8964Extend : UC_ChipExtendBase
    {
        #region //属性字段
        /// <summary>
        /// 寄存器列表列标题
        /// </summary>
        private string[] _strRegistor = new string[4] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        private ChipHx8964RgbvExtendProperty _extendProperty;
        /// <summary>
        /// 判断是否点击高级模式切换按钮
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// 判断是否正在初始化UI界面
        /// </summary>
        private bool _isInitUI = false;

        /// <summary>
        /// Board-level settings received through ScanBdProp; its scan type, subfields, gray depth
        /// and clock P, M and N values are read back when saving or restoring defaults.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 扫描板属性类
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The getter first copies the working chip values into the board's own chip
                // property, so a caller always receives the board with the latest edits applied.
                _extendProperty.CopyTo((_scanBoardProperty.ChipPropey as ChipHx8964RgbvExtendProperty));
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of this type replaces the working copy; for any other type
                // the board is still stored, but _extendProperty keeps its previous value.
                if (value.ChipPropey is ChipHx8964RgbvExtendProperty)
                {
                    ChipHx8964RgbvExtendProperty chipExtendProp = value.ChipPropey as ChipHx8964RgbvExtendProperty;
                    // The working copy is taken from Clone rather than from the incoming
                    // reference, and the controls edit this copy until the getter copies it back.
                    _extendProperty = (ChipHx8964RgbvExtendProperty)chipExtendProp.Clone();
                    // The chip's clock divider values are pushed onto the board so that the board
                    // and the chip start with the same P, M and N.
                    value.GclkFreqP = _extendProperty.P;
                    value.GclkFreqM = _extendProperty.M;
                    value.GclkFreqN = _extendProperty.N;
                }
                _scanBoardProperty = value;
            }
        }
        #endregion

        #region //构造函数
        public UC_HX8964Extend()
        {
            // The chip type is set before InitializeComponent, so it is already in place when the
            // designer code builds the controls.
            ChipType = new ChipType(362, false);

            InitializeComponent();
        }

        #endregion

        #region //公共接口方法

        public override void SaveDataParam()
        {
            // The working property is refreshed from whichever view is active, because the other
            // view may hold stale values.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            //返回前记录控件关联数据
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
        }

        #endregion

        #region //事件与响应
        private void UC_HX8964Extend_Load(object sender, EventArgs e)
        {
            // Translate must run before InitRegistorList, because it rewrites the column header
            // texts that InitRegistorList reads from _strRegistor.
            Translate();

            InitCurrentGain();

            // Both this call and UpDataMode dereference _extendProperty, so ScanBdProp must be
            // assigned a property of this chip type before the control loads.
            InitRegistorList();

            // The knee-voltage combos receive their lists here, before UpDataMode, because
            // UpdateOrdinaryUI sets their SelectedIndex and needs the items to exist.
            InitialUC();

            // At load time _isClick is still false, so neither view is harvested and the saved
            // property is simply displayed.
            UpDataMode(_extendProperty.IsAdvancedMode);

            // The expert panel is moved on top of the normal panel, so toggling Visible decides
            // which of the two is seen, and the width is cut from the designer's 1397 to 688 to
            // fit one panel.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(688, this.Size.Height);
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Setting _isClick makes UpDataMode harvest the view being left before it shows the
            // other one.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string str = GetLangControlText(this.LanguageTable,"MessageBoxContent", "恢复默认值?");

            // Nothing is reset unless the user confirms with OK.
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "",
                 MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                // After registers are reset to defaults, the scan type, subfields, gray depth and
                // clock values are stamped again from the board, so the defaults keep the board's
                // current scan and clock configuration.
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
                _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
                _extendProperty.P = _scanBoardProperty.GclkFreqP;
                _extendProperty.M = _scanBoardProperty.GclkFreqM;
                _extendProperty.N = _scanBoardProperty.GclkFreqN;
                // The board's chip property now refers to the same instance as the working
                // property, so the copy through ScanBdProp below copies the working property onto
                // itself.
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipHx8964RgbvExtendProperty));
                // The mode flag follows whichever panel is currently visible, and only that view
                // is refreshed from the defaults.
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
                // Restoring defaults always turns bad-point removal off and writes the matching
                // off pattern to the hardware.
                this.crystalButton_SetConfig.Enabled = false;
                this._extendProperty.RemoveBadPoint = false;
                this.checkBox_SetConfig.Checked = false;
                SendBadPointData();
            }


        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Validates an edited register cell as a four-digit hexadecimal word and resets it to
        /// "0000" with a warning when the text is not valid.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            #region //数据错误提示
            string str = string.Empty;
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormatError",LanguageTable, out str))
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            #endregion
            try
            {
                // The text is parsed in base 16. For example, "1A2B" gives 6699 and is kept, while
                // "10000" gives 65536 and is rejected; "FFFFFFFF" parses to -1 and is also
                // rejected by the range test.
                int iData = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[col].Value.ToString(), 16);
                if (!(iData >= 0 && iData <= 0xFFFF))
                {
                    dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "",
                       MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Non-hex text, or an empty cell whose Value is null, throws here and leads to the
                // same reset and warning.
                dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// A text change made while UpDataMode is not running is replaced by the mode label that
        /// matches the visible panel, so the button text stays consistent with the current view.
        /// </summary>
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string strText;
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                        strText = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode",LanguageTable, out strText))
                        strText = "高级模式";
                }
                crystalButton_Advance.Text = strText;
            }
        }

        #endregion

        #region //方法

        /// <summary>
        /// Writes the first register group, if the property produces one; the empty tag keeps the
        /// completion handler from showing a success message.
        /// </summary>
        private void SendFirstReg()
        {
            byte[] FirstRegBuffer = _extendProperty.GetFirstGroupBytes();
            if (FirstRegBuffer != null)
            {
                // The 32-bit value splits into address 0x1B00 and index 0x0300 inside
                // SendRegDataToHW.
                SendRegDataToHW(0x1B000300, FirstRegBuffer,"");
            }
        }

        /// <summary>
        /// Checking the box enables the trigger button, records the choice in the property, passes
        /// the state to SetBadPointEnToHW and writes the matching pattern.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
            this._extendProperty.RemoveBadPoint = checkBox_SetConfig.Checked;
            SetBadPointEnToHW(this.checkBox_SetConfig.Checked);

            SendBadPointData();
        }

        /// <summary>
        /// Builds a 16-byte pattern for bad-point removal and writes it in one request; the first
        /// eight bytes are the same in both states, and the last eight depend on the enable check
        /// box.
        /// </summary>
        private void SendBadPointData()
        {
            byte[] valueBuffer=new byte[16];


            // These byte values are written exactly as they stand and are not derived from any
            // control.
            valueBuffer[0] = 4;
            valueBuffer[1] = 12;
            valueBuffer[2] = 4;
            valueBuffer[3] = 12;
            valueBuffer[4] = 4;
            valueBuffer[5] = 12;
            valueBuffer[6] = 0;
            valueBuffer[7] = 0;

            // The check box, not _extendProperty.RemoveBadPoint, decides which second half is
            // written, so callers set the box before calling this method.
            if (this.checkBox_SetConfig.Checked)
            {
                valueBuffer[8] = 2;
                valueBuffer[9] = 12;
                valueBuffer[10] = 2;
                valueBuffer[11] = 12;
                valueBuffer[12] = 2;
                valueBuffer[13] = 12;
                valueBuffer[14] = 0;
                valueBuffer[15] = 0;

            }
            else
            {
                valueBuffer[8] = 0;
                valueBuffer[9] = 12;
                valueBuffer[10] = 0;
                valueBuffer[11] = 12;
                valueBuffer[12] = 0;
                valueBuffer[13] = 12;
                valueBuffer[14] = 0;
                valueBuffer[15] = 0;

            }
            // The request has an empty tag, so a successful write stays silent and only a failure
            // produces a message.
            SendRegDataToHW(0x1B000308, valueBuffer, "");
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            //先发送特殊组和第一组寄存器，再发送去除坏点使能
            byte[] groupBuffer = this._extendProperty.GetSpecialGroupBytes();
            // A null group buffer skips the special-group write, but the first group and the
            // enable write are still sent.
            if (groupBuffer != null)
            {
                SendRegDataToHW(0x1B000000, groupBuffer,"");
            }
            SendFirstReg();
            // The UI thread blocks for 50 ms between the register writes and the enable write,
            // which keeps the enable write from being sent together with them.
            System.Threading.Thread.Sleep(50);
            // This is the only request tagged "RemoveBadPointEn", so its success produces the
            // removal message.
            this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemoveBadPointEn");         
        }
        #endregion

        #region//方法

        /// <summary>
        /// 语言转换
        /// </summary>
        private void Translate()
        {
            // Each header falls back to its built-in text when the language table has no entry for
            // the key.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

            string str;
            // Only the second gain panel gets a title here; it is the one shown as the bad-point
            // current gain.
            if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint",LanguageTable,out str))
                str = "去坏点电流增益";
            uC_ChipCurrentGain2.SetTitleText(str);
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            // Without a chip property, both gain panels keep their designer state.
            if (_extendProperty == null)
                return;
            // Both panels use the same step information, so they offer the same gain scale.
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

            // The grid is split into four equal columns after the row header; with a 679-pixel
            // grid and a 43-pixel header, for example, each column gets 159 pixels.
            int coulmnwidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;

            dataGridView_RegistorList.Columns.Clear();

            DataGridViewColumn dgv1 = new DataGridViewTextBoxColumn();
            dgv1.Name = "RegistorIndex";
            dgv1.HeaderText = _strRegistor[0];
            dgv1.DataPropertyName = "RegistorIndex";
            // All four columns are read-only and unsortable, so the row order always matches the
            // register array order.
            dgv1.ReadOnly = true;
            dgv1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Width = coulmnwidth;
            dataGridView_RegistorList.Columns.Add(dgv1);

            DataGridViewColumn dgv2 = new DataGridViewTextBoxColumn();
            dgv2.Name = "RedChipRegistor";
            dgv2.HeaderText = _strRegistor[1];
            dgv2.DataPropertyName = "RedChipRegistor";
            dgv2.ReadOnly = true;
            dgv2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv2.Width = coulmnwidth;
            dataGridView_RegistorList.Columns.Add(dgv2);

            DataGridViewColumn dgv3 = new DataGridViewTextBoxColumn();
            dgv3.Name = "GreenChipRegistor";
            dgv3.HeaderText = _strRegistor[2];
            dgv3.DataPropertyName = "GreenChipRegistor";
            dgv3.ReadOnly = true;
            dgv3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv3.Width = coulmnwidth;
            dataGridView_RegistorList.Columns.Add(dgv3);

            DataGridViewColumn dgv4 = new DataGridViewTextBoxColumn();
            dgv4.Name = "BlueChipRegistor";
            dgv4.HeaderText = _strRegistor[3];
            dgv4.DataPropertyName = "BlueChipRegistor";
            dgv4.ReadOnly = true;
            dgv4.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv4.Width = coulmnwidth;
            dataGridView_RegistorList.Columns.Add(dgv4);

            dataGridView_RegistorList.Rows.Clear();

            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            // One row is created per register, REG_LENGTH in all, so row i corresponds to index i
            // of each colour's RegisterArray.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Height = 40;
                index = dataGridView_RegistorList.Rows.Add(dataGridViewRow);

                // The index column is one-based, and each register is shown as four hex digits;
                // for example, 0x00AB is shown as "00AB".
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");

                // The index cell stays locked, while the three colour cells are individually
                // marked as not read-only.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        private void InitialUC()
        {
            // Each combo gets its own list instance; in WinForms, combos bound to the same list
            // through one binding context share a single current position and would change
            // together.
            cb_RKneeVoltage.DataSource = InitKneeVoltage();
            cb_GKneeVoltage.DataSource = InitKneeVoltage();
            cb_BKneeVoltage.DataSource = InitKneeVoltage();

            cb_GKneeVoltage.DisplayMember = cb_BKneeVoltage.DisplayMember = cb_RKneeVoltage.DisplayMember = "Name";
        }

        /// <summary>
        /// The position of an item equals its stored value, so a combo's SelectedIndex can be
        /// written straight into OutputVolt and read back from it.
        /// </summary>
        private List<ComboBoxDataSet> InitKneeVoltage()
        {
            List<ComboBoxDataSet> lists = new List<ComboBoxDataSet>();
            lists.Add(new ComboBoxDataSet("0.25V", 0));
            lists.Add(new ComboBoxDataSet("0.3V", 1));
            lists.Add(new ComboBoxDataSet("0.35V", 2));
            lists.Add(new ComboBoxDataSet("0.45V", 3));
            return lists;
        }

        private void UpDataMode(bool enable)
        {
            // _isInitUI stays set while the button text is changed, so the TextChanged handler
            // leaves the text alone during a mode switch.
            _isInitUI = true;
            string strText;
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode",LanguageTable, out strText))
                    strText = "普通模式";
                crystalButton_Advance.Text = strText;
                // Only a user toggle harvests the view being left; the ordinary view is saved into
                // the property before the grid is refreshed from the register arrays.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // The bad-point gain panel belongs to the ordinary view and is hidden together
                // with it.
                uC_ChipCurrentGain2.Visible = false;
                UpdateAdvanceUC();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strText))
                    strText = "高级模式";
                crystalButton_Advance.Text = strText;
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                uC_ChipCurrentGain2.Visible = true;
                UpdateOrdinaryUI();
            }

            // The flag is written last, so SaveDataParam reads back from whichever view this call
            // has just shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 更新高级界面
        /// </summary>
        private void UpdateAdvanceUC()
        {
            // Rows are addressed by register index, which relies on InitRegistorList having
            // created exactly REG_LENGTH rows.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        /// <summary>
        /// 从高级界面中获取芯片变量 
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
                return;
            // Each cell's text is parsed as base-16 into an unsigned 16-bit word; CellEndEdit has
            // already reset invalid entries to "0000".
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dgvr = dataGridView_RegistorList.Rows[i];

                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(dgvr.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(dgvr.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(dgvr.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Pushes every field of the working property into the ordinary view's controls, and for
        /// the fields that have a single control it reads only the red channel.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            #region//消影等级
            SetNumericUpDownControlValue(numUD_RVanishingLevel, _extendProperty.RedProperty.ShadowLevel);
            SetNumericUpDownControlValue(numUD_GVanishingLevel, _extendProperty.GreenProperty.ShadowLevel);
            SetNumericUpDownControlValue(numUD_BVanishingLevel, _extendProperty.BlueProperty.ShadowLevel);
            #endregion

            #region//消影时间
            SetNumericUpDownControlValue(numUD_RVanishingTime, _extendProperty.RedProperty.SettingTime);
            SetNumericUpDownControlValue(numUD_GVanishingTime, _extendProperty.GreenProperty.SettingTime);
            SetNumericUpDownControlValue(numUD_BVanishingTime, _extendProperty.BlueProperty.SettingTime);
            #endregion

            #region//节能方式
            // Dynamic power saving has one check box, so only the red channel's value is shown;
            // GetDataFromOrdinary writes the box to all three channels.
            this.checkBox_RSavePowerMode.Checked = _extendProperty.RedProperty.SavePowerMode;
            #endregion

            #region//首行补偿等级
            SetNumericUpDownControlValue(numUD_RFirstLineCompsLevel, _extendProperty.RedProperty.FirstLineDark);
            SetNumericUpDownControlValue(numUD_GFirstLineCompsLevel, _extendProperty.GreenProperty.FirstLineDark);
            SetNumericUpDownControlValue(numUD_BFirstLineCompsLevel, _extendProperty.BlueProperty.FirstLineDark);
            #endregion

            #region//低灰色阶优化2
            SetNumericUpDownControlValue(numUD_RLowGreyOrderOpt2, _extendProperty.RedProperty.LowGreyOrderOpt2);
            SetNumericUpDownControlValue(numUD_GLowGreyOrderOpt2, _extendProperty.GreenProperty.LowGreyOrderOpt2);
            SetNumericUpDownControlValue(numUD_BLowGreyOrderOpt2, _extendProperty.BlueProperty.LowGreyOrderOpt2);
            #endregion

            #region//低灰偏色补偿
            SetNumericUpDownControlValue(numUD_RLowGrayColorComp, _extendProperty.RedProperty.LowGreyColor);
            SetNumericUpDownControlValue(numUD_GLowGrayColorComp, _extendProperty.GreenProperty.LowGreyColor);
            SetNumericUpDownControlValue(numUD_BLowGrayColorComp, _extendProperty.BlueProperty.LowGreyColor);
            #endregion

            #region//耦合优化1
            // The first coupling option also has one shared box and shows the red value; its range
            // is 0 to 1.
            SetNumericUpDownControlValue(numUD_CouplingAdjust1, _extendProperty.RedProperty.CouplingOptimizationEnOne);
            #endregion

            #region//耦合优化
            SetNumericUpDownControlValue(numUD_RCouplingAdjust2, _extendProperty.RedProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numUD_GCouplingAdjust2, _extendProperty.GreenProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numUD_BCouplingAdjust2, _extendProperty.BlueProperty.CouplingOptimization);
            #endregion

            #region//耦合优化2使能
            checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.CouplingOptimizationEnTwo;
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnTwo;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnTwo;
            #endregion

            #region//耦合增强
            SetNumericUpDownControlValue(numUD_RCouplingEnhan, _extendProperty.RedProperty.CouplingOptimizationVo);
            SetNumericUpDownControlValue(numUD_GCouplingEnhan, _extendProperty.GreenProperty.CouplingOptimizationVo);
            SetNumericUpDownControlValue(numUD_BCouplingEnhan, _extendProperty.BlueProperty.CouplingOptimizationVo);
            #endregion

            #region//耦合增强使能
            checkBox_REnableCouplingEnhan.Checked = _extendProperty.RedProperty.CouplingOptimizationEnAdd;
            checkBox_GEnableCouplingEnhan.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnAdd;
            checkBox_BEnableCouplingEnhan.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnAdd;
            #endregion

            #region //输出拐点电压

            // OutputVolt is used directly as a list position, so it must lie between 0 and 3 to
            // match the four voltage entries.
            cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.OutputVolt;
            cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.OutputVolt;
            cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.OutputVolt;
            #endregion

            #region //钳位模式
            // Both clamp modes are shown from the red channel, and GetDataFromOrdinary copies each
            // one to all three channels.
            checkBox_Qian1R.Checked = _extendProperty.RedProperty.QianW1;
            checkBox_Qian2R.Checked = _extendProperty.RedProperty.QianW2;
            SetNumericUpDownControlValue(numericUpDown_AddTimeR, _extendProperty.RedProperty.OuAddTime);
            SetNumericUpDownControlValue(numericUpDown_AddTimeG, _extendProperty.GreenProperty.OuAddTime);
            SetNumericUpDownControlValue(numericUpDown_AddTimeB, _extendProperty.BlueProperty.OuAddTime);
            #endregion

            #region //节能
            this.checkBox_BlackPower.Checked = this._extendProperty.MoverPower;
            this.checkBox_staticPower.Checked = _extendProperty.StaticPower;
            #endregion

            #region //电流增益
            // The first panel shows the stored gains directly, while the second panel goes through
            // the step conversion in SetCurrentGain2.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
            SetCurrentGain2();
            #endregion

            #region //去坏点
            this.checkBox_SetConfig.Checked = _extendProperty.RemoveBadPoint;
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
            #endregion

        }

        /// <summary>
        /// Converts the stored bad-point gains into step values with GetStepCurrentGain before
        /// showing them; the float output is not used.
        /// </summary>
        private void SetCurrentGain2()
        {
            int redgain, greengain, bluegain;
            float fc;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out redgain, out fc);
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out greengain, out fc);
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out bluegain, out fc);

            uC_ChipCurrentGain2.SetCurrentGain(redgain, greengain, bluegain);
          
        }


        /// <summary>
        /// 从普通界面中获取芯片变量
        /// </summary>
        private void GetDataFromOrdinary()
        {
            _extendProperty.RedProperty.ShadowLevel = (byte)numUD_RVanishingLevel.Value;
            _extendProperty.GreenProperty.ShadowLevel = (byte)numUD_GVanishingLevel.Value;
            _extendProperty.BlueProperty.ShadowLevel = (byte)numUD_BVanishingLevel.Value;

            _extendProperty.RedProperty.SettingTime = (byte)numUD_RVanishingTime.Value;
            _extendProperty.GreenProperty.SettingTime = (byte)numUD_GVanishingTime.Value;
            _extendProperty.BlueProperty.SettingTime = (byte)numUD_BVanishingTime.Value;

            // One check box feeds the power-saving flag of all three channels, so the channels can
            // never differ here.
            _extendProperty.RedProperty.SavePowerMode = checkBox_RSavePowerMode.Checked;
            _extendProperty.GreenProperty.SavePowerMode = checkBox_RSavePowerMode.Checked;
            _extendProperty.BlueProperty.SavePowerMode = checkBox_RSavePowerMode.Checked;

            _extendProperty.RedProperty.FirstLineDark = (byte)numUD_RFirstLineCompsLevel.Value;
            _extendProperty.GreenProperty.FirstLineDark = (byte)numUD_GFirstLineCompsLevel.Value;
            _extendProperty.BlueProperty.FirstLineDark = (byte)numUD_BFirstLineCompsLevel.Value;

            _extendProperty.RedProperty.LowGreyOrderOpt2 = (byte)numUD_RLowGreyOrderOpt2.Value;
            _extendProperty.GreenProperty.LowGreyOrderOpt2 = (byte)numUD_GLowGreyOrderOpt2.Value;
            _extendProperty.BlueProperty.LowGreyOrderOpt2 = (byte)numUD_BLowGreyOrderOpt2.Value;

            _extendProperty.RedProperty.LowGreyColor = (byte)numUD_RLowGrayColorComp.Value;
            _extendProperty.GreenProperty.LowGreyColor = (byte)numUD_GLowGrayColorComp.Value;
            _extendProperty.BlueProperty.LowGreyColor = (byte)numUD_BLowGrayColorComp.Value;

            // The shared first coupling value likewise goes to every channel, with a range of 0 to
            // 1.
            _extendProperty.RedProperty.CouplingOptimizationEnOne = (byte)numUD_CouplingAdjust1.Value;
            _extendProperty.GreenProperty.CouplingOptimizationEnOne = (byte)numUD_CouplingAdjust1.Value;
            _extendProperty.BlueProperty.CouplingOptimizationEnOne = (byte)numUD_CouplingAdjust1.Value;

            _extendProperty.RedProperty.CouplingOptimization = (byte)numUD_RCouplingAdjust2.Value;
            _extendProperty.GreenProperty.CouplingOptimization = (byte)numUD_GCouplingAdjust2.Value;
            _extendProperty.BlueProperty.CouplingOptimization = (byte)numUD_BCouplingAdjust2.Value;


            _extendProperty.RedProperty.CouplingOptimizationEnTwo = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnTwo = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnTwo = checkBox_BEnableCouplingToAdjust.Checked;

            _extendProperty.RedProperty.CouplingOptimizationVo = (byte)numUD_RCouplingEnhan.Value;
            _extendProperty.GreenProperty.CouplingOptimizationVo = (byte)numUD_GCouplingEnhan.Value;
            _extendProperty.BlueProperty.CouplingOptimizationVo = (byte)numUD_BCouplingEnhan.Value;

            _extendProperty.RedProperty.CouplingOptimizationEnAdd = checkBox_REnableCouplingEnhan.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnAdd = checkBox_GEnableCouplingEnhan.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnAdd = checkBox_BEnableCouplingEnhan.Checked;

            // The combo position is stored as the voltage code, from 0 for the first entry to 3
            // for the last.
            _extendProperty.RedProperty.OutputVolt = (byte)cb_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.OutputVolt = (byte)cb_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.OutputVolt = (byte)cb_BKneeVoltage.SelectedIndex;

            int redgain, greengain, bluegain;
            // The main gains are stored as the panel returns them, whereas the bad-point gains are
            // read and then shown again in step form by SetCurrentGain2.
            uC_ChipCurrentGain1.GetCurrentGain(out redgain, out greengain, out bluegain);
            _extendProperty.RedGain = redgain;
            _extendProperty.GreenGain = greengain;
            _extendProperty.BlueGain = bluegain;

            int errRedGain, errGreenGain, errBlueGain;
            uC_ChipCurrentGain2.GetCurrentGain(out errRedGain, out errGreenGain, out errBlueGain);
            _extendProperty.ErrRedGain = errRedGain;
            _extendProperty.ErrGreenGain = errGreenGain;
            _extendProperty.ErrBlueGain = errBlueGain;
            SetCurrentGain2();

            // The clamp modes come from single shared check boxes, but the coupling-enhance times
            // are kept per channel.
            _extendProperty.RedProperty.QianW1 = checkBox_Qian1R.Checked;
            _extendProperty.GreenProperty.QianW1 = checkBox_Qian1R.Checked;
            _extendProperty.BlueProperty.QianW1 = checkBox_Qian1R.Checked;
            _extendProperty.RedProperty.QianW2 = checkBox_Qian2R.Checked;
            _extendProperty.GreenProperty.QianW2 = checkBox_Qian2R.Checked;
            _extendProperty.BlueProperty.QianW2 = checkBox_Qian2R.Checked;
            _extendProperty.RedProperty.OuAddTime = (byte)numericUpDown_AddTimeR.Value;
            _extendProperty.GreenProperty.OuAddTime = (byte)numericUpDown_AddTimeG.Value;
            _extendProperty.BlueProperty.OuAddTime = (byte)numericUpDown_AddTimeB.Value;
            _extendProperty.MoverPower = this.checkBox_BlackPower.Checked;
            _extendProperty.StaticPower = checkBox_staticPower.Checked;
            //去坏点
            this._extendProperty.RemoveBadPoint = checkBox_SetConfig.Checked;
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
                return;
            // SaveDataParam runs first, so the register bytes built below reflect what the visible
            // view shows.
            this.SaveDataParam();
            byte[] groupBuffer = _extendProperty.GetSpecialGroupBytes();
            if (groupBuffer != null)
            {
                // Only this request carries the "SendRegistorDataToHW" tag, so one success message
                // appears for the whole send; the first-group write that follows is silent.
                SendRegDataToHW(0x1B000000, groupBuffer, "SendRegistorDataToHW");
            }

            SendFirstReg();
        }

        #endregion

        private void ReplaceDate_Click(object sender, EventArgs e)
        {
            // Writes 0x55 and then 0x00 to the same address 100 ms apart; the UI thread blocks for
            // the whole interval.
            this.SendRegDataToHW(0x0200015E, new byte[] { 0x55 }, "");
            System.Threading.Thread.Sleep(100);
            this.SendRegDataToHW(0x0200015E, new byte[] { 0x00 }, "");
        }

        #region 发送数据

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The upper 16 bits of dataAddr become the address and the lower 16 bits the index;
            // for example, 0x0100009E gives address 0x0100 and index 0x009E.
            ushort address = (ushort)(dataAddr >> 16);
            ushort index = (ushort)(dataAddr);
            // Each write passes the data length from the array itself and names
            // CompleteRequestSendExtendData as its completion handler.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 0xFE, 0xFF, 1, 0xFF, 0xFFFF,
                                                       address, index, 0,
                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length,
                                                       null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>写入数据完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may arrive on another thread, so the handler re-enters itself through
            // Invoke before it touches any UI.
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // A write counts as successful only when the acknowledgement code is zero and both
                // the communication and package results report OK.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.OK) && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd",LanguageTable, out str))
                            str = "发送成功！";
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd",LanguageTable, out str))
                            str = "去除成功！";
                    }
                    else if (e.Request.Tag == "")
                    {
                        // A successful write with an empty tag returns without a message, which
                        // keeps background writes quiet.
                        return;
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    // Every failure shows the same warning, whatever the tag, including writes
                    // whose success would have stayed silent.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault",LanguageTable, out str))
                        str = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handle = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handle, new object[] { sender, e });
            }
        }

        #endregion
    }
}
