/*
 * Edits the extended register settings of one LED driver chip type and sends them to scan boards.
 * The control works on a cloned working copy of the chip property taken from the scan board
 * property, and copies that working copy back when the property is read, when data is saved and
 * when defaults are restored. It has two views: a normal panel of per-colour levels, switches and
 * current gains, and an expert grid of hex register values. The mode button moves values from the
 * view being left into the working copy before refreshing the other view. Send saves the view and
 * then broadcasts the register group and bad-point data to all scan boards as async commands,
 * while the bad-point checkbox and button send their own commands at once. Load fills the views
 * from the working copy, so the scan board property should be assigned first if its values are to
 * appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
//使用DataGridView时需引入s
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Linq;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// uc SM16318附加控件。
    /// </summary>
    public partial class UC_SM16318Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Sub-field count and gray-depth switch are captured when the scan board property is
        /// assigned, and ResetScanBdPropData writes them back into the working copy before each
        /// save or default reset, so the working copy always goes out with these captured values.
        /// </summary>
        private byte _subFields = 0;
        private bool _grayDepthEn = false;
        /// <summary>
        /// 获取芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // This control always reports chip library version 0.
            get { return 0; }
        }

        /// <summary>
        /// 获取/设置扫描控制器的属性数据
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                // Only a chip property of the SM16318RGBV extend type replaces the working copy;
                // any other type leaves the previous working copy in place, while the scan board
                // property itself is still replaced.
                if (value.ChipPropey is ChipDataClass.ChipSM16318RGBVExtendProperty)
                {
                    ChipDataClass.ChipSM16318RGBVExtendProperty chipPropt = value.ChipPropey as ChipDataClass.ChipSM16318RGBVExtendProperty;
                    // The working copy is a clone, so edits in the views do not reach the caller's
                    // object until the getter or SaveDataParam copies them back.
                    _extendProperty = (ChipDataClass.ChipSM16318RGBVExtendProperty)chipPropt.Clone();
                    _subFields = chipPropt.SubFields;
                    _grayDepthEn = chipPropt.GrayDepthEn;
                }
                _scanBoardProperty = value;
            }
            get
            {
                // Each read first copies the working copy into the stored scan board's chip
                // property, so readers get the latest values held in the working copy.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDataClass.ChipSM16318RGBVExtendProperty);
                return _scanBoardProperty;
            }
        }

        private ChipDataClass.ChipSM16318RGBVExtendProperty _extendProperty = new ChipDataClass.ChipSM16318RGBVExtendProperty();
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button, so UpDateModel moves values between the views on a user
        /// toggle but not during Load.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel sets the button text, so the TextChanged handler leaves that text
        /// alone.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// Column headers for the register grid, replaced by translations in Translate before
        /// InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[2] { "寄存器编号", "" };

        public UC_SM16318Extend()
        {
            InitializeComponent();

            // The chip type number is kept as it stands.
            ChipType = new ChipType(279);
        }

        private void UC_SM16318Extend_Load(object sender, EventArgs e)
        {
            //语言翻译
            UpdateLanguage();
            // Translate has to run before InitRegistorList, because the grid column headers are
            // read from _strRegistor.
            Translate();
            InitRegistorList();
            ///初始电流增益
            InitCurrentGain(_extendProperty);
            // _isClick is still false here, so no values are pulled from either view; the view for
            // the stored mode is simply filled from the working copy. In advanced mode the grid
            // already holds the red register values written by InitRegistorList.
            UpDateModel(_extendProperty.IsAdvancedMode);

            //切换模式
            panel_Expert.Location = panel_Normal.Location;
            // The expert panel is moved onto the normal panel and the control is narrowed to 654
            // pixels, so only one panel area shows. The expert panel was added to Controls first,
            // which puts it in front, so it covers the normal panel whenever it is visible.
            this.Size = new Size(654, this.Size.Height);

            // If UpdateNormalUI changed the checkbox, its CheckedChanged handler has already set
            // the button and sent bad-point commands; this line keeps the button in step when no
            // change event fired, such as in advanced mode.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
        }

        #region 重载方法
        /// <summary>
        /// 作用域内保存扩展属性数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Values are read only from the view of the current mode; the other view's controls
            // are ignored, so the working copy keeps whatever was last moved in from it.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // Scan type comes from the scan board's module property, and gray depth and sub-fields
            // come from the captured fields, overriding those fields in the working copy.
            ResetScanBdPropData();

            // After this assignment the scan board property holds the working copy object itself,
            // so the copy on the next line and in the getter copies that object onto itself.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipDataClass.ChipSM16318RGBVExtendProperty);
        }
        #endregion

        #region 其他方法
        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.GrayDepthEn = _grayDepthEn;
            _extendProperty.SubFields = _subFields;
        }

        /// <summary>
        /// 控件语言翻译
        /// </summary>
        private void Translate()
        {
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "label_RegisterVlaue", _strRegistor[1]);
        }

        /// <summary>
        /// 高级UI显示
        /// </summary>
        private void UpdateAdvancedUI()
        {
            //改变UI
            for (int loop = 0; loop < _extendProperty.REG_LENGTH; loop++)
            {
                // The grid rows must already exist, since InitRegistorList creates REG_LENGTH of
                // them. Only the red register array is shown, as four hex digits, so a value of
                // 419 appears as "01A3".
                dataGridView_RegistorList.Rows[loop].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[loop].ToString("X4");
            }
        }

        /// <summary>
        /// 获取高级UI设置的寄存器值
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Each row's hex text is parsed and the same value is written to the red, green and
            // blue register arrays at that row index; for example "01A3" becomes 419 in all three.
            // CellEndEdit resets text that is not valid hex to "0000", so edited cells hold text
            // this parse accepts.
            for (int rowIndex = 0; rowIndex < dataGridView_RegistorList.RowCount; rowIndex++)
            {
                DataGridViewRow dataGridViewRow = dataGridView_RegistorList.Rows[rowIndex];
                _extendProperty.RedProperty.RegisterArray[rowIndex] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[rowIndex] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[rowIndex] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 普通UI显示
        /// </summary>
        private void UpdateNormalUI()
        {
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationLevelR, _extendProperty.ShadowEliminationLevelR);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationLevelG, _extendProperty.ShadowEliminationLevelG);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationLevelB, _extendProperty.ShadowEliminationLevelB);

            checkBox_ShadowEhancedModeEnR.Checked = _extendProperty.ShadowEhancedModeEnR;
            checkBox_ShadowEhancedModeEnG.Checked = _extendProperty.ShadowEhancedModeEnG;
            checkBox_ShadowEhancedModeEnB.Checked = _extendProperty.ShadowEhancedModeEnB;

            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationLevelR, _extendProperty.FirstLineDarkCompensationLevelR);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationLevelG, _extendProperty.FirstLineDarkCompensationLevelG);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationLevelB, _extendProperty.FirstLineDarkCompensationLevelB);

            SetNumericUpDownControlValue(numericUpDown_LowGrayscaleCompensationR, _extendProperty.LowGrayscaleCompensationR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayscaleCompensationG, _extendProperty.LowGrayscaleCompensationG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayscaleCompensationB, _extendProperty.LowGrayscaleCompensationB);
            SetNumericUpDownControlValue(numericUpDown_GrayHomogeneity, _extendProperty.GrayHomogeneity);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGradeR, _extendProperty.EliminateOpenCrossGradeR);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGradeG, _extendProperty.EliminateOpenCrossGradeG);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGradeB, _extendProperty.EliminateOpenCrossGradeB);
            // Setting Checked raises CheckedChanged when the value changes, and that handler sends
            // bad-point commands to the hardware at once.
            checkBox_SetConfig.Checked = _extendProperty.SetBadPointEn;
            checkBox_EnergySavingEn.Checked = _extendProperty.EnergySaving;
            SetNumericUpDownControlValue(numericUpDown_GainStep, _extendProperty.GainStep);
            // The gain widgets are refreshed last, from the stored red, green and blue gains.
            SetCurrentGain1();
        }

        /// <summary>
        /// 获取普通UI选择的寄存器值
        /// </summary>
        private void GetNormalFromUI()
        {
            //颜色种类
            _extendProperty.ShadowEliminationLevelR = (byte)numericUpDown_ShadowEliminationLevelR.Value;
            _extendProperty.ShadowEliminationLevelG = (byte)numericUpDown_ShadowEliminationLevelG.Value;
            _extendProperty.ShadowEliminationLevelB = (byte)numericUpDown_ShadowEliminationLevelB.Value;

            _extendProperty.ShadowEhancedModeEnR = checkBox_ShadowEhancedModeEnR.Checked;
            _extendProperty.ShadowEhancedModeEnG = checkBox_ShadowEhancedModeEnG.Checked;
            _extendProperty.ShadowEhancedModeEnB = checkBox_ShadowEhancedModeEnB.Checked;

            //扫描场
            _extendProperty.FirstLineDarkCompensationLevelR = (byte)numericUpDown_FirstLineDarkCompensationLevelR.Value;
            _extendProperty.FirstLineDarkCompensationLevelG = (byte)numericUpDown_FirstLineDarkCompensationLevelG.Value;
            _extendProperty.FirstLineDarkCompensationLevelB = (byte)numericUpDown_FirstLineDarkCompensationLevelB.Value;

            _extendProperty.LowGrayscaleCompensationR = (byte)numericUpDown_LowGrayscaleCompensationR.Value;
            _extendProperty.LowGrayscaleCompensationG = (byte)numericUpDown_LowGrayscaleCompensationG.Value;
            _extendProperty.LowGrayscaleCompensationB = (byte)numericUpDown_LowGrayscaleCompensationB.Value;

            // The designer limits these boxes to 0–3, 0–7 or 1–4, so each decimal value fits in a
            // byte cast.
            _extendProperty.GrayHomogeneity = (byte)numericUpDown_GrayHomogeneity.Value;

            _extendProperty.EliminateOpenCrossGradeR = (byte)numericUpDown_EliminateOpenCrossGradeR.Value;
            _extendProperty.EliminateOpenCrossGradeG = (byte)numericUpDown_EliminateOpenCrossGradeG.Value;
            _extendProperty.EliminateOpenCrossGradeB = (byte)numericUpDown_EliminateOpenCrossGradeB.Value;

            _extendProperty.SetBadPointEn = checkBox_SetConfig.Checked;
            _extendProperty.EnergySaving = checkBox_EnergySavingEn.Checked;
            _extendProperty.GainStep = (byte)numericUpDown_GainStep.Value;

            int redGain;
            int greenGain;
            int blueGain;
            // The current gain widget hands back one integer gain per colour through out
            // parameters, and these replace the stored gains.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// 设置三种颜色电流增益
        /// </summary>
        private void SetCurrentGain1()
        {
            int currentLevel;
            float currentMag;
            // Each stored gain is turned into a step level and a magnification; only the three
            // levels are passed to the widget, and the magnifications are not used here.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out currentLevel, out currentMag);
            int currentLevel1;
            float currentMag1;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out currentLevel1, out currentMag1);
            int currentLevel2;
            float currentMag2;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out currentLevel2, out currentMag2);

            uC_ChipCurrentGain1.SetCurrentGain(currentLevel, currentLevel1, currentLevel2);
        }

        /// <summary>
        /// 电流增益初始化
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipDataClass.ChipSM16318RGBVExtendProperty extendProperty)
        {
            // Nothing is set up when no property is given.
            if (extendProperty == null)
            {
                return;
            }
            //初始化颜色电流显示组件
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            // The step information must be set on the widget before the levels are applied to it.
            SetCurrentGain1();
        }

        /// <summary>
        /// 初始化寄存器显示
        /// </summary>
        private void InitRegistorList()
        {
            // The two columns share the grid width left after the row header; with the designer
            // width of 628 and a 41-pixel row header each column is (628 − 41) / 2 = 293 pixels.
            int itemLong = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 2;
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();

            textColumn.Name = "RegistorIndex";
            textColumn.HeaderText = _strRegistor[0];// "寄存器编号";
            textColumn.DataPropertyName = "RegistorIndex";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = itemLong;
            dataGridView_RegistorList.Columns.Add(textColumn);


            textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "RedChipRegistor";
            textColumn.HeaderText = _strRegistor[1];// "寄存器值";
            textColumn.DataPropertyName = "RedChipRegistor";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = itemLong;
            dataGridView_RegistorList.Columns.Add(textColumn);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int index = 0; ;
            // One row per register, with its number counted from 1 in the first cell and the red
            // register value in four hex digits in the second; only the value cell is left
            // editable.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 60;
                index = dataGridView_RegistorList.Rows.Add(row);

                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
            }
        }

        #endregion

        #region UI事件
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The stored mode is flipped before UpDateModel runs, and _isClick makes that call
            // move values out of the view being left.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            this.UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 模式界面刷新
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // Guards the button text changes below from being rewritten by the TextChanged
            // handler.
            _isInitUI = true;
            string str = "";
            if (enable)  //高级模式
            {
                //联动改变模式
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;

                //UI显示 
                if (_isClick)
                {
                    // On entering advanced mode the normal view is read into the working copy
                    // first, and then the grid is refreshed from the working copy's red register
                    // array.
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;

                if (_isClick)
                {
                    // On leaving advanced mode the grid is parsed into the register arrays before
                    // the normal view is refilled from the working copy.
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            // Whatever path was taken, the stored mode ends equal to the requested mode.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 切换界面和模式的关系以及更换文本关系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_TextChanged(object sender, System.EventArgs e)
        {
            // Runs only for text changes made outside UpDateModel, such as a language update, and
            // sets the text from which panel is visible; the lookup keys are used as they stand.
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
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            #region 弹出对话框提示用户是否继续
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult dialogRes = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Information);
            // Only OK goes on; Cancel leaves both the working copy and the views unchanged.
            if (dialogRes == DialogResult.OK)
            {
                // Defaults replace the register values, then scan type, gray depth and sub-fields
                // are restored before the working copy is handed to the scan board property as in
                // SaveDataParam.
                _extendProperty.SetChipRegisterDefaultValue();
                this.ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipDataClass.ChipSM16318RGBVExtendProperty);

                //更新UI
                if (panel_Expert.Visible)
                {
                    // The mode is taken from the visible panel, so only the view on screen is
                    // refreshed with the defaults.
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
                // Setting Checked raises the handler only when the value changes; the explicit
                // call makes sure the disable commands go out in every case, so when the box had
                // been checked they are sent twice.
                crystalButton_SetConfig.Enabled = false;
                _extendProperty.SetBadPointEn = false;
                checkBox_SetConfig.Checked = false;
                checkBox_SetConfig_CheckedChanged(null, null);
            }
            #endregion
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 去BOX编辑框的焦点就允许发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strg = string.Empty;
            int rowIndex = e.RowIndex;
            int columIndex = e.ColumnIndex;
            // The error text is chosen before parsing, from the language table or the built-in
            // message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strg))
            {
                strg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // The text is parsed as hex. "FFFFFFFF" parses to −1 and "10000" to 65536, and
                // both fail the range check. Text that is not hex, or an empty cell whose Value is
                // null, throws, and the catch resets the cell to "0000" and shows the same
                // message.
                int val = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columIndex].Value.ToString(), 16);
                if (val < 0 || val > 65535)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch (Exception)
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[columIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 是否可发坏点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state goes into the working copy and the button, and then three
            // commands are issued in order: the enable byte, the register group 5 bytes and the
            // RAM data.
            _extendProperty.SetBadPointEn = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            // Reading ScanBdProp first copies the working copy into the scan board property; the
            // byte sent is 5 when checked and 4 when not.
            ScanBdProp.BadPointEn = (byte)(checkBox_SetConfig.Checked == true ? 5 : 4);
            this.SendDataToHW(0x020001A9, "SetBadPointEnToHW", new byte[] { ScanBdProp.BadPointEn });
            this.SendDataToHW(0x1B000028, "SendBadPointRegToHW", _extendProperty.GetGroupBytes(5));
            this.SendDataToHW(0x1A000200, "SendBadPointRamDataToHW", GetBadPointRamData(checkBox_SetConfig.Checked));
        }

        /// <summary>
        /// 区坏点处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Sends the bad-point data built from the current checkbox state, then a single byte 2
            // to a second address.
            this.SendDataToHW(0x1B000300, "SendMultiBadPointRegToHW", GetBadPointData(checkBox_SetConfig.Checked));
            this.SendDataToHW(0x0100009E, "SetBadPointEnTo01HW", new byte[] { 2 });
        }

        /// <summary>
        /// 获取数组
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        private byte[] GetBadPointData(bool isChecked)
        {
            if (isChecked)
            {
                // When checked, the bit values of groups 1, 2 and 3 at the current GainStep are
                // joined in that order, followed by the bytes of group 5. When unchecked, 32 zero
                // bytes are sent.
                var rang1 = _extendProperty.GetGroupBitValue(1, _extendProperty.GainStep).Concat(_extendProperty.GetGroupBitValue(2, _extendProperty.GainStep)).ToArray();
                var rang2 = rang1.Concat(_extendProperty.GetGroupBitValue(3, _extendProperty.GainStep)).ToArray();
                var rang3 = rang2.Concat(_extendProperty.GetGroupBytes(5)).ToArray();
                return rang3;
            }
            else
            {
                return new byte[32];
            }
        }

        /// <summary>
        /// 获取Ram值
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        private byte[] GetBadPointRamData(bool isChecked)
        {
            // The RAM data is four fixed bytes when enabled and four zeros when disabled.
            if (isChecked)
            {
                return new byte[4] { 0x08, 0x10, 0x0C, 0x0F };
            }
            else
            {
                return new byte[4] { 0x00, 0x00, 0x00, 0x00 };
            }
        }

        #endregion

        #region 发送数据
        /// <summary>
        /// 向硬件发送芯片命令字
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Saving first makes the working copy match the view on screen before any bytes are
            // built from it.
            SaveDataParam();

            var specialGroupBytes = _extendProperty.GetSpecialGroupBytes();
            // The special register group is sent only when the property produces one.
            if (specialGroupBytes != null)
            {
                SendDataToHW(0x1B000000, "SendSpecialRegToHW", specialGroupBytes);
            }

            // The bad-point data follows the register group and uses the checkbox state, so an
            // unchecked box sends 32 zero bytes.
            this.SendDataToHW(0x1B000300, "SendMultiBadPointRegToHW", GetBadPointData(checkBox_SetConfig.Checked));
        }

        /// <summary>
        /// 芯片参数发送接口
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Tag"></param>
        /// <param name="Data"></param>
        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string str;
            // The progress message comes from the language table, or the built-in Chinese text
            // when no entry exists.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out str))
            {
                str = "正在发送数据，请稍后...";
            }

            // SendToHW is run as an async command with a progress message and the parent form. The
            // arguments array is passed to SendToHW, which reads the address, tag and data from
            // positions 2, 3 and 4, so that order must be kept.
            object[] asyncCmdArgs = Global.AsyncCommandTemplateMethod(new object[]
            {
                //同步方法
                new List<Func<object[], ResultData>>() { SendToHW },

                //进度条显示信息
                new List<string>() { str },

                //默认信息Method
                new Func<ResultData, object[]>(res =>
                {

                    // The result is reported as a single boolean, true only when the reply code is
                    // 0.
                    return new object[] { res.ReplyPackageResult == 0 };
                }),

                //执行方法的参数
                new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data },

                //父窗体
                ParentForm,
                false
            },
            AsyncCommandType.Async);
        }

        private ResultData SendToHW(object[] args)
        {
            int dstAddr = (int)args[2];
            string tag = (string)args[3];
            byte[] dstData = (byte[])args[4];

            // The broadcast sender, port and scan board addresses send each command to every scan
            // board on the selected port connection.
            bool SendDataStatus = CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.ScanBoard,
              new ScanBoardPosition
              {
              SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
              PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
              ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
              },
              dstAddr,
              tag,
              dstData);

            // A failed send becomes reply code −1, with the tag at the front of the message so the
            // failing command can be told apart.
            if (SendDataStatus == false)
            {
                return new ResultData
                {
                    ReplyPackageResult = (ReplyPackageResult)(-1),
                    ResultMsg = tag + ((ReplyPackageResult)(-1)).ToString()
                };
            }
            return new ResultData
            {
                ReplyPackageResult = 0,
                ResultMsg = "SendData  " + tag + " success: " + ((ReplyPackageResult)0).ToString()
            };
        }
        #endregion

        private void numericUpDown_GainStep_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // GainStep is stored as soon as it changes, so GetBadPointData uses the new step even
            // before the normal view is saved.
            _extendProperty.GainStep = (byte)numericUpDown_GainStep.Value;
        }
    }
}
