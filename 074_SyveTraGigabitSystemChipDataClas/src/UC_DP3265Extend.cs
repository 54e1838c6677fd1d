/*
 * Lets the user edit a driver chip's extended settings either as per-channel red, green and blue
 * controls or as a raw hexadecimal register grid, then sends the result to scan boards. The
 * ScanBdProp setter hands in the settings, and the Load handler builds both panels from them.
 * SaveDataParam reads back whichever panel is showing into the shared _extendProperty, and the
 * getter copies it out. The send button writes gain data, a register group and gamma tables. The
 * bad-point button starts a chain in which each completed write, recognised by its tag in
 * CompleteRequestSendExtendData, triggers the next. A flag taken from the chip group strategy
 * switches the knee voltage choices, the output ranges, and whether gain is entered as resistance
 * or as gain steps.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.ChipCommonUI;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Message;
using GammaCoreProcess;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3265芯片高级设置
    /// 实现功能:寄存器列表设置，电流增益设置，参数设置
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_DP3265Extend : UC_ChipExtendBase, IChipGroupMember
    {
        #region Private Field
        /// <summary>
        /// 行列Gclk数量
        /// </summary>
        private byte _lineGclkNum;
        /// <summary>
        /// 每行Gclk数量
        /// </summary>
        private byte _r;
        /// <summary>
        /// 高灰动态数据独立刷新模式
        /// </summary>
        private byte _highGrayDataIndependentRefresh;
        /// <summary>
        /// Set only by the mode button, so that UpDataMode reads the panel being left before
        /// refreshing the other. The Load call leaves it false, so the first display only writes
        /// controls from _extendProperty and never overwrites it with designer defaults.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Working set of chip values that both panels read from and write to. Every save, send and
        /// reset acts on this object, and the ScanBdProp getter copies it into the board's chip
        /// property.
        /// </summary>
        private ChipDP3265RGBVExtendProperty _extendProperty = new ChipDP3265RGBVExtendProperty();
        /// <summary>
        /// Grid column headers. Translate replaces each entry in place before InitRegistorList
        /// reads them, so translation has to run first.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Items for the black screen mode list, in order. The selected index plus one is stored as
        /// the mode, and zero means the feature is off.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "黑屏节能", "低功耗优先" };
        private string[] _strDisplayMode = new string[] { "同步模式", "异步模式" };
        /// <summary>
        /// True unless the chip group strategy reports one particular driver chip name. It picks
        /// five or two knee voltage choices and the output range table. It also decides whether
        /// gain comes from gain steps or from resistance values. ChipGroupStrategy must set it
        /// before the combo boxes and gain controls are built.
        /// </summary>
        private bool _isChips = true;
        /// <summary>
        /// Board properties handed in through ScanBdProp. They supply the scan type, refresh count,
        /// dclk values and gamma settings used when converting and sending.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        #endregion

        #region 高级设置属性

        /// <summary>
        /// 高级设置属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Each read first copies the working property into the board's chip property, cast to
            // this chip's type, so callers get the current edits rather than the values handed in.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDP3265RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // A chip property of another type leaves the previous working copy in place,
                // although the board properties are still replaced below.
                if (value.ChipPropey is ChipDP3265RGBVExtendProperty)
                {
                    ChipDP3265RGBVExtendProperty extendProperty = value.ChipPropey as ChipDP3265RGBVExtendProperty;
                    // The working copy is the result of Clone rather than the object passed in.
                    // The three fields snapshot here are restored later by RecoveryParameters, so
                    // panel reads and resets cannot change them.
                    _extendProperty = (ChipDP3265RGBVExtendProperty)extendProperty.Clone();
                    _lineGclkNum = _extendProperty.LineGclkNum;
                    _r = _extendProperty.R;
                    _highGrayDataIndependentRefresh = _extendProperty.HighGrayDataIndependentRefresh;
                }
                _scanBdProp = value;
            }
        }
        #endregion

        /// <summary>
        /// Reads the shared static chip id that ChipGroupStrategy sets from the module's driver
        /// type on load.
        /// </summary>
        public int ChipMemberIndex => ChipCoreDP3265I.CurrentChipIdPro;

        public DecodeType CurrentDecode => DecodeType.Decode_TM1820_8Bit;

        /// <summary>
        /// Explicit interface member returning the base ChipType, which the constructor assigns.
        /// </summary>
        ChipType IChipGroupMember.ChipType => base.ChipType;

        /// <summary>
        /// ChipType is assigned before InitializeComponent, so it is in place for the Load handler,
        /// which looks up group strategies by it.
        /// </summary>
        public UC_DP3265Extend()
        {
            ChipType = ChipType.Chip_DP3265;
            InitializeComponent();
        }

        /// <summary>
        /// 保存窗口数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from the panel recorded as showing in IsAdvancedMode by UpDataMode. Values
            // sitting in the hidden panel are ignored.
            if (false == _extendProperty.IsAdvancedMode)
            {//普通模式
                GetDataFromOrdinary();
            }
            else
            {//高级模式
                GetDataFromAdvaced();
            }
            // Runs after the panel read, so the scan type, refresh count and the three snapshot
            // fields come from the board properties and the setter rather than from the edits.
            RecoveryParameters();
            // The low-effective gamma check box is also copied to the board properties.
            // SendRegData passes the same check box state to the gamma table generator.
            _scanBdProp.IsSetLowEffectGamma = label_GammaMode.Checked;
        }

        #region 初始化
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void UC_DP3265Extend_Load(object sender, EventArgs e)
        {
            // Order matters: translation fills the header and list strings, then the strategy sets
            // _isChips, and only then are the gain controls, grid and combo boxes built. The grid
            // rows must exist before UpDataMode, whose advanced branch writes into them.
            Translate();
            ChipGroupStrategy();
            InitCurrentGain();
            InitRegistorList();
            IntialComBoxControl();
            // _isClick is still false here, so this only fills the chosen panel from
            // _extendProperty without reading any control back into it.
            UpDataMode(_extendProperty.IsAdvancedMode);
            label_GammaMode.Checked = _scanBdProp.IsSetLowEffectGamma;
            // The expert panel is placed over the normal one and the control is narrowed to 700
            // pixels from the designer's 1371. Only one panel area shows, and UpDataMode swaps the
            // two by toggling the expert panel's visibility.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(700, Size.Height);
        }
        /// <summary>
        /// 芯片分组策略
        /// </summary>
        private void ChipGroupStrategy()
        {
            // ChipMemberIndex returns this static id, so it is set before the strategy orders this
            // control.
            ChipCoreDP3265I.CurrentChipIdPro = _scanBdProp.StandardLedModuleProp.DriverTypePro;
            ChipGroupStrategy chipGroupStrategy = ChipCoreDP3265I.GetChipGroupStrategy((int)ChipType.ICTypeDP3265);
            // The first ordered entry's Value is the driver chip name. A name equal to the tested
            // string turns _isChips off.
            string chipName = chipGroupStrategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.DriverChipName).FirstOrDefault().Value;
            _isChips = chipName != "DP3265I";
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 高级设置
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven, so UpDataMode first reads the panel being hidden
            // into _extendProperty. The flag is cleared inside UpDataMode.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Localised prompt, falling back to the built-in text when the language table has no
            // entry.
            string sInfo = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            var btn = CustomMessageBox.ShowCustomMessageBox(ParentForm, sInfo, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (btn == DialogResult.OK)
            {
                // Reset order: board parameters are applied, registers are set to defaults and the
                // error gain is reset. RecoveryParameters then puts the scan type, refresh count
                // and snapshot fields back on top of those defaults.
                _extendProperty.UpdateParamer(_scanBdProp);
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ReturnErrGain();
                RecoveryParameters();
                // The mode follows which panel is visible, and only that panel is refreshed. The
                // other one is rebuilt when the user switches, because UpDataMode refreshes the
                // shown panel on every call.
                if (panel_Expert.Visible)//高级模式
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
            return;
        }

        /// <summary>
        /// 寄存器数据验证
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string sError = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            // The error text is fetched before parsing, so the range failure and the exception
            // path show the same message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out sError))
            {
                sError = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Parses the cell as hexadecimal. Base-16 Convert reads eight-digit values as
                // signed: "FFFFFFFF" gives -1 and fails the lower check, while "1FFFF" gives
                // 131071 and fails the upper one. In both cases the cell becomes "0000".
                int v = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (v < 0 || v > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, sError, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Non-hex text, or an emptied cell whose Value is null, throws and lands here. The
                // cell is reset to "0000" so GetDataFromAdvaced can parse every cell later.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sError, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 黑屏节能模式
        /// </summary>
        private void checkBox_BlackScreenEnergySavingEnable_Click(object sender, EventArgs e)
        {
            // The mode list only matters while the feature is on. GetDataFromOrdinary stores zero
            // when the box is unchecked, whatever the list shows.
            comboBox_BlackScreenEnergySaving.Visible = checkBox_BlackScreenEnergySavingEnable.Checked;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 红电流拐点电压改变事件
        /// </summary>
        private void cb_RKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the read-only range box in step with the chosen knee voltage. UpdateOrdinaryUI
            // also sets these boxes directly after setting the indices.
            TB_RCurOutputRange.Text = GetCurOutputRange(cb_RKneeVoltage.SelectedIndex);
        }
        /// <summary>
        /// 绿电流拐点电压改变事件
        /// </summary>
        private void cb_GKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_GCurOutputRange.Text = GetCurOutputRange(cb_GKneeVoltage.SelectedIndex);
        }
        /// <summary>
        /// 蓝电流拐点电压改变事件
        /// </summary>
        private void cb_BKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_BCurOutputRange.Text = GetCurOutputRange(cb_BKneeVoltage.SelectedIndex);
        }

        #region Private Function
        /// <summary>
        /// 初始化电流增益1
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty == null) return;
            // Both gain controls get the same step table before their values are set.
            // SetCurrentGain1 and SetCurrentGain2 pass indices into that table.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
            // Fixes the resistance row's bounds before toggling visibility, so these controls line
            // up at y 407 whether shown or hidden; the designer places them between 404 and 408.
            Action<Control[], bool> ShowAction = delegate (Control[] ctrs, bool flag)
            {
                lb_resistance.SetBounds(12, 407, 106, 17);
                numericUpDown_Res.SetBounds(148, 407, 67, 21);
                numericUpDown_Ges.SetBounds(300, 407, 67, 21);
                numericUpDown_Bes.SetBounds(451, 407, 67, 21);
                checkBox_Ren.SetBounds(221, 407, 40, 21);
                checkBox_Gen.SetBounds(373, 407, 40, 21);
                checkBox_Ben.SetBounds(524, 407, 40, 21);
                label_ResistanceRange.SetBounds(570, 407, 53, 12);
                foreach (var control in ctrs)
                {
                    control.Visible = flag;
                }
            };
            // The resistance row is shown only when _isChips is false. This matches
            // GetDataFromOrdinary, which then takes red, green and blue gain from these inputs
            // instead of gain control 1.
            ShowAction?.Invoke(new Control[] { lb_resistance, numericUpDown_Res, numericUpDown_Ges,
                checkBox_Ren, checkBox_Gen,checkBox_Ben,label_ResistanceRange,numericUpDown_Bes }, !_isChips);
            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();
        }
        /// <summary>
        /// 初始控件
        /// </summary>
        private void IntialComBoxControl()
        {
            // The lists are cleared first so a repeated load does not duplicate items.
            cb_RKneeVoltage.Items.Clear();
            cb_GKneeVoltage.Items.Clear();
            cb_BKneeVoltage.Items.Clear();
            // With _isChips true, the list index is the stored inflection point grade. Otherwise
            // the two items stand for grades 3 and 4, so UpdateOrdinaryUI subtracts 3 and
            // GetDataFromOrdinary adds it back.
            if (_isChips)
            {
                cb_RKneeVoltage.Items.Add("0.18V-0.28V");
                cb_RKneeVoltage.Items.Add("0.2V-0.3V");
                cb_RKneeVoltage.Items.Add("0.23V-0.4V");
                cb_RKneeVoltage.Items.Add("0.26V-0.5V");
                cb_RKneeVoltage.Items.Add("0.34V-0.6V");
                cb_GKneeVoltage.Items.Add("0.18V-0.28V");
                cb_GKneeVoltage.Items.Add("0.2V-0.3V");
                cb_GKneeVoltage.Items.Add("0.23V-0.4V");
                cb_GKneeVoltage.Items.Add("0.26V-0.5V");
                cb_GKneeVoltage.Items.Add("0.34V-0.6V");
                cb_BKneeVoltage.Items.Add("0.18V-0.28V");
                cb_BKneeVoltage.Items.Add("0.2V-0.3V");
                cb_BKneeVoltage.Items.Add("0.23V-0.4V");
                cb_BKneeVoltage.Items.Add("0.26V-0.5V");
                cb_BKneeVoltage.Items.Add("0.34V-0.6V");
            }
            else
            {
                cb_RKneeVoltage.Items.Add("0.26V-0.36V");
                cb_RKneeVoltage.Items.Add("0.36V-0.5V");
                cb_GKneeVoltage.Items.Add("0.26V-0.36V");
                cb_GKneeVoltage.Items.Add("0.36V-0.5V");
                cb_BKneeVoltage.Items.Add("0.26V-0.36V");
                cb_BKneeVoltage.Items.Add("0.36V-0.5V");
            }
            // Filled from the translated strings, so Translate must already have run.
            comboBox_BlackScreenEnergySaving.Items.Clear();
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[2]);
        }
        /// <summary>
        /// 多语言转换
        /// </summary>
        private void Translate()
        {
            // Without a language table the built-in strings stay in use and the title of gain
            // control 2 is left unchanged.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectFirst", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "BlackEnergySaving", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenEnergySaving[2]);
                _strDisplayMode[0] = GetLangControlText(LanguageTable, "SynMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "AsynchronousMode", _strDisplayMode[1]);
                string sTitle = "";
                if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out sTitle))
                {
                    sTitle = "去坏点电流增益";
                }
                // Gain control 2 holds the bad-point removal gain, which is stored as the error
                // gains.
                uC_ChipCurrentGain2.SetTitleText(sTitle);
            }
        }
        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Four equal columns share the width left after the row header. For example, a 672
            // pixel grid with a 40 pixel header gives columns of 158 pixels.
            int nColumnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            // Columns are created read-only, but each value cell is made writable per row below;
            // only the index column stays locked.
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nColumnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            var strategy = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType);
            string sChipName = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.ChipName).FirstOrDefault().Value;
            // One particular chip name gets 14 register rows and every other name gets 13.
            // UpdateRegUIControl repeats this count, and each register array must hold at least
            // that many entries.
            int rowsCount = sChipName == "DP3269" ? 14 : 13;
            int index;
            for (int i = 0; i < rowsCount; i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                // Row height is a fourteenth of the grid height whichever count is used, so 14
                // rows fill the grid and 13 leave one row free. With a height of 609, 609 / 14.0
                // is 43.5, truncated to 43.
                dataGridViewRow.Height = (int)(dataGridView_RegistorList.Height / 14.0);
                index = dataGridView_RegistorList.Rows.Add(dataGridViewRow);

                // Register numbers are shown one-based, so the row at index i shows i + 1 and
                // holds array entry i.
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                // Values are four-digit uppercase hex, so 291 shows as "0123". GetDataFromAdvaced
                // parses the same format back.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }
        /// <summary>
        /// 恢复普通模式设置的几个参数
        /// </summary>
        private void RecoveryParameters()
        {
            //扫描类型
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            //刷新数
            if (_extendProperty.HighGrayDataIndependentRefresh != 3)
            {
                // The refresh count comes from the board properties, capped at 64, so a board
                // value of 80 gives 64. It is left untouched when the high-gray refresh mode
                // currently in the working copy is 3. That check runs before the mode itself is
                // restored below.
                _extendProperty.RefreshNumPerVs = (byte)(_scanBdProp.RefNumPerVs > 64 ? 64 : _scanBdProp.RefNumPerVs);
            }
            //行列Gclk数量
            _extendProperty.LineGclkNum = _lineGclkNum;
            //每行Gclk数量
            _extendProperty.R = _r;
            //其他参数
            _extendProperty.HighGrayDataIndependentRefresh = _highGrayDataIndependentRefresh;
        }
        /// <summary>
        /// 更新用户控件显示模式
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string sTempInfo = "";
            // Shows the register grid. When the switch is user-driven, the normal panel is read
            // first so edits made there appear in the grid.
            if (enable)
            {//显示高级模式
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out sTempInfo))
                {
                    sTempInfo = "普通模式";
                }
                crystalButton_Advance.Text = sTempInfo;
                if (_isClick)
                {//点击才更新
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // The grid is rewritten from _extendProperty on every call, which relies on
                // InitRegistorList having already created its rows.
                UpdateRegUIControl();
            }
            else
            {//显示普通模式
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out sTempInfo))
                {
                    sTempInfo = "高级模式";
                }
                crystalButton_Advance.Text = sTempInfo;
                // When leaving the grid by click, its hex cells are parsed into the register
                // arrays before the normal panel is rebuilt from them.
                if (_isClick)
                {//点击才更新
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // Recorded last. SaveDataParam and the reset button read it to decide which panel
            // holds the current values.
            _extendProperty.IsAdvancedMode = enable;
        }
        /// <summary>
        /// 可见性变化
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string sTempInfo;
            // Sets the mode button caption whenever the expert panel's visibility changes, using
            // other language keys than UpDataMode. When this runs during a switch, UpDataMode sets
            // its own caption afterwards, and that caption is the one left showing.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out sTempInfo))
                {
                    sTempInfo = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out sTempInfo))
                {
                    sTempInfo = "高级模式";
                }
            }
            crystalButton_Advance.Text = sTempInfo;
        }
        #endregion

        #region Updata UI function
        /// <summary>
        /// 更新寄存器UI
        /// </summary>
        private void UpdateRegUIControl()
        {
            var strategy = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType);
            string sChipName = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.ChipName).FirstOrDefault().Value;
            // Must match the row count InitRegistorList used. Only the three value columns are
            // rewritten.
            int rowsCount = sChipName == "DP3269" ? 14 : 13;
            for (int i = 0; i < rowsCount; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }
        /// <summary>
        /// 获取电流输出范围
        /// </summary>
        /// <param name="index">拐点电压下标</param>
        /// <returns>电流输出范围</returns>
        private string GetCurOutputRange(int index)
        {
            // The default also covers an index of -1, when nothing is selected, and any index not
            // handled by the cases below.
            string str = "0.5mA~21mA";
            if (_isChips)
            {
                // The five knee voltage items map in order to the five ranges, so index 2 shows
                // the 25 mA upper limit.
                switch (index)
                {
                    case 0:
                        str = "0.5mA~18mA";
                        break;
                    case 1:
                        str = "0.5mA~21mA";
                        break;
                    case 2:
                        str = "0.5mA~25mA";
                        break;
                    case 3:
                        str = "0.5mA~30mA";
                        break;
                    case 4:
                        str = "0.5mA~36mA";
                        break;
                }
            }
            else
            {
                // The two list items are shifted by 3 to match their stored grades: index 0
                // becomes case 3 and index 1 becomes case 4. An index of -1 becomes 2 and keeps
                // the default.
                switch (index + 3)
                {
                    case 3:
                        str = "0.54mA~23.04mA";
                        break;
                    case 4:
                        str = "1mA~31.744mA";
                        break;
                }
            }
            return str;
        }
        /// <summary>
        /// 设置电阻
        /// </summary>
        private void SetResistance(decimal redGe, decimal greenGe, decimal blueGe)
        {
            // Converts a resistance value to a gain as 18.6 / (value * 0.07), rounded. For 2 that
            // is 18.6 / 0.14 = 132.86, stored as 133; for 25 it is 18.6 / 1.75 = 10.63, stored as
            // 11. UpdateOrdinaryUI applies the formula in reverse, so 133 shows as about 1.998.
            _extendProperty.RedGain = (ushort)Math.Round(18.6 / ((double)redGe * 0.07), 0);
            _extendProperty.GreenGain = (ushort)Math.Round(18.6 / ((double)greenGe * 0.07), 0);
            _extendProperty.BlueGain = (ushort)Math.Round(18.6 / ((double)blueGe * 0.07), 0);
        }
        /// <summary>
        /// 获取Gamma平滑等级
        /// </summary>
        private int GetGammaSmoothingLevel(byte regValue)
        {
            // Bit 7 chooses the encoding. When it is clear the level is a multiple of 8 kept in
            // the low bits: register 9 gives 8 + (9 - 8) * 8 = 16, and register 11 gives 32.
            byte bit0 = regValue.GetBitsValue(7, 7);
            if (bit0 == 0)
            {
                return 8 + (regValue - 8) * 8;
            }
            // When bit 7 is set, bits 6-4 hold the remainder and bit 3 plus bits 2-0 count the
            // eighths. For 0xA8 the remainder is 2, bit 3 is set and bits 2-0 are zero, giving 2 +
            // (1 + 0) * 8 = 10.
            return regValue.GetBitsValue(6, 4) + (regValue.GetBitsValue(3, 3) + regValue.GetBitsValue(2, 0)) * 8;
        }
        /// <summary>
        /// 设置Gamma平滑寄存器值
        /// </summary>
        private byte SetGammaSmoothingRegValue(int level)
        {
            // Inverse of GetGammaSmoothingLevel for levels 0 to 32. Level 10 sets bit 7 because 10
            // % 8 is 2, plus bit 3, bits 6-4 = 2 and bits 2-0 = 0, giving 0xA8. Level 16 leaves
            // bit 7 clear and sets bit 3 and bits 2-0 = 1, giving 9. Level 0 gives 0, which
            // UpdateOrdinaryUI shows as 0 without decoding.
            byte value = 0;
            value = value.SetBitsValue(7, 7, (level % 8) == 0 ? (byte)0 : (byte)1);
            value = value.SetBitsValue(3, 3, level < 8 ? (byte)0 : (byte)1);
            value = value.SetBitsValue(6, 4, (byte)(level % 8));
            value = value.SetBitsValue(2, 0, (level >= 8) ? (byte)(level / 8 - 1) : (byte)0);
            return value;
        }
        /// <summary>
        /// 获取耦合优化系数.和恒流、PWM刷新频率、Lines有关
        /// </summary>
        private decimal GetCouplingCoefficient(byte regValue)
        {
            // A dclk mode of 1 doubles the divisor; any other value leaves it at 1.
            int drivedDclkMode = _scanBdProp.DrivedDclkMode == 1 ? 2 : 1;
            // Converts a register value to a coefficient as (register + 1) / 0.4 / (125 /
            // DclkUnitCycle / mode) / (_r + 1). With DclkUnitCycle 5, mode 1 and _r 0, register 9
            // gives 10 / 0.4 / 25 / 1 = 1.0. _r is the setter's snapshot, so both directions use
            // the same value.
            float value = (float)((regValue + 1) / 0.4 / (125.0f / _scanBdProp.DclkUnitCycle / drivedDclkMode) / (this._r + 1));
            value = Math.Max(value, 0.5f);
            return (decimal)value;
        }
        /// <summary>
        /// 设置耦合优化系数
        /// </summary>
        private byte SetCouplingCoefficient(decimal level)
        {
            // Inverse of GetCouplingCoefficient. With the same inputs, 0.4 * 1.0 * 25 * (0 + 1) =
            // 10, rounded to int, minus 1 gives register 9.
            int drivedDclkMode = _scanBdProp.DrivedDclkMode == 1 ? 2 : 1;
            byte value = 0;
            value = (byte)((int)Math.Round(0.4 * (float)level * (125.0f / _scanBdProp.DclkUnitCycle / drivedDclkMode) * (_r + 1)) - 1);
            // Caps the result at 0x1F, the top of the grade range. With the inputs above, a
            // coefficient of 2 gives 20 - 1 = 19, which is within range.
            value = Math.Min(value, (byte)0x1F);
            return value;

        }
        /// <summary>
        /// 设置电流增益值1
        /// </summary>
        private void SetCurrentGain1()
        {
            int redOutPutIndex; float redOutputCurrent;
            // Each stored gain is turned into a step index in the shared step table. Only the
            // indices are passed on to the control.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out redOutPutIndex, out redOutputCurrent);
            int greenOutPutIndex; float greenOutputCurrent;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out greenOutPutIndex, out greenOutputCurrent);
            int blueOutPutIndex; float blueOutputCurrent;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blueOutPutIndex, out blueOutputCurrent);
            uC_ChipCurrentGain1.SetCurrentGain(redOutPutIndex, greenOutPutIndex, blueOutPutIndex);
        }
        /// <summary>
        /// 设置电流增益值2
        /// </summary>
        private void SetCurrentGain2()
        {
            int redOutPutIndex; float redOutputCurrent;
            // Same as SetCurrentGain1, but uses the error gains, which belong to gain control 2.
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out redOutPutIndex, out redOutputCurrent);
            int greenOutPutIndex; float greenOutputCurrent;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out greenOutPutIndex, out greenOutputCurrent);
            int blueOutPutIndex; float blueOutputCurrent;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out blueOutPutIndex, out blueOutputCurrent);
            uC_ChipCurrentGain2.SetCurrentGain(redOutPutIndex, greenOutPutIndex, blueOutPutIndex);
        }
        /// <summary>
        /// 从高级中获取参数
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
                return;
            // Walks every row the grid has, so register i comes from row i. The edit handler keeps
            // each cell to four hex digits so these conversions succeed.
            int rowCount = dataGridView_RegistorList.RowCount;
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow dataGridViewRow = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(dataGridViewRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(dataGridViewRow.Cells[3].Value.ToString(), 16);
            }
            // The gamma mode flag is also taken here from the normal panel's check box, so it is
            // saved in both modes.
            _extendProperty.IsGammaDllMode = label_GammaMode.Checked;
        }
        /// <summary>
        /// 更新普通模式UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Any exception while filling controls is logged, and the controls not yet reached
            // keep their old values.
            try
            {
                if (_isChips)
                {
                    cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade;
                    cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade;
                    cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade;
                }
                else
                {
                    // Stored grades 3 and 4 map to list indices 0 and 1. Other grades fall outside
                    // the two-item list.
                    cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade - 3;
                    cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade - 3;
                    cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade - 3;
                }
                TB_RCurOutputRange.Text = GetCurOutputRange(cb_RKneeVoltage.SelectedIndex);
                TB_GCurOutputRange.Text = GetCurOutputRange(cb_GKneeVoltage.SelectedIndex);
                TB_BCurOutputRange.Text = GetCurOutputRange(cb_BKneeVoltage.SelectedIndex);

                SetNumericUpDownControlValue(numUD_RLowGreyPittingOptimization, _extendProperty.RedProperty.LowGreyPittingOptimization);
                SetNumericUpDownControlValue(numUD_GLowGreyPittingOptimization, _extendProperty.GreenProperty.LowGreyPittingOptimization);
                SetNumericUpDownControlValue(numUD_BLowGreyPittingOptimization, _extendProperty.BlueProperty.LowGreyPittingOptimization);
                int lev = 0;
                // A zero register means smoothing is off and shows as level 0 without decoding.
                // Any other value goes through GetGammaSmoothingLevel.
                if (_extendProperty.RedProperty.GammaSmoothingLevel > 0)
                {
                    lev = GetGammaSmoothingLevel(_extendProperty.RedProperty.GammaSmoothingLevel);
                }
                else
                {
                    lev = 0;
                }
                SetNumericUpDownControlValue(numUD_RGammaSmoothingLevel, lev);
                if (_extendProperty.GreenProperty.GammaSmoothingLevel > 0)
                {
                    lev = GetGammaSmoothingLevel(_extendProperty.GreenProperty.GammaSmoothingLevel);
                }
                else
                {
                    lev = 0;
                }
                SetNumericUpDownControlValue(numUD_GGammaSmoothingLevel, lev);
                if (_extendProperty.BlueProperty.GammaSmoothingLevel > 0)
                {
                    lev = GetGammaSmoothingLevel(_extendProperty.BlueProperty.GammaSmoothingLevel);
                }
                else
                {
                    lev = 0;
                }
                SetNumericUpDownControlValue(numUD_BGammaSmoothingLevel, lev);

                checkBox_RShadowEliminationLevel.Checked = _extendProperty.RedProperty.ShadowEliminationLevelEnable;
                checkBox_GShadowEliminationLevel.Checked = _extendProperty.GreenProperty.ShadowEliminationLevelEnable;
                checkBox_BShadowEliminationLevel.Checked = _extendProperty.BlueProperty.ShadowEliminationLevelEnable;
                SetNumericUpDownControlValue(numUD_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
                SetNumericUpDownControlValue(numUD_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
                SetNumericUpDownControlValue(numUD_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
                //消影时刻
                SetNumericUpDownControlValue(numUD_RShadowEliminationMoment, _extendProperty.RedProperty.ShadowEliminationMoment);
                SetNumericUpDownControlValue(numUD_GShadowEliminationMoment, _extendProperty.GreenProperty.ShadowEliminationMoment);
                SetNumericUpDownControlValue(numUD_BShadowEliminationMoment, _extendProperty.BlueProperty.ShadowEliminationMoment);
                //消影时间
                SetNumericUpDownControlValue(numUD_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
                SetNumericUpDownControlValue(numUD_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
                SetNumericUpDownControlValue(numUD_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);
                //耦合优化
                checkBox_RCouplingOptimization.Checked = _extendProperty.RedProperty.CouplingOptimizationEnable;
                checkBox_GCouplingOptimization.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnable;
                checkBox_BCouplingOptimization.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnable;
                //耦合增强模式
                checkBox_RCoupledEnhancementModeEn.Checked = _extendProperty.RedProperty.CouplingOptimizationEnhance;
                checkBox_GCoupledEnhancementModeEn.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnhance;
                checkBox_BCoupledEnhancementModeEn.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnhance;
                //耦合优化等级
                SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationGrade, _extendProperty.RedProperty.CouplingOptimizationGrade);
                SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationGrade, _extendProperty.GreenProperty.CouplingOptimizationGrade);
                SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationGrade, _extendProperty.BlueProperty.CouplingOptimizationGrade);
                //耦合优化系数
                SetNumericUpDownControlValue(numericUpDown_RCouplingCoefficient, GetCouplingCoefficient(_extendProperty.RedProperty.CouplingCoefficient));
                SetNumericUpDownControlValue(numericUpDown_GCouplingCoefficient, GetCouplingCoefficient(_extendProperty.GreenProperty.CouplingCoefficient));
                SetNumericUpDownControlValue(numericUpDown_BCouplingCoefficient, GetCouplingCoefficient(_extendProperty.BlueProperty.CouplingCoefficient));
                //DP3265增加的两个功能
                SetNumericUpDownControlValue(numericUpDown_CoupledOptimization1_R, _extendProperty.RedProperty.CoupledOptimization1);
                SetNumericUpDownControlValue(numericUpDown_CoupledOptimization1_G, _extendProperty.GreenProperty.CoupledOptimization1);
                SetNumericUpDownControlValue(numericUpDown_CoupledOptimization1_B, _extendProperty.BlueProperty.CoupledOptimization1);
                checkBox_LowGrayDisplayEnhanceR.Checked = _extendProperty.RedProperty.LowGrayDisplayEnhance;
                checkBox_LowGrayDisplayEnhanceG.Checked = _extendProperty.GreenProperty.LowGrayDisplayEnhance;
                checkBox_LowGrayDisplayEnhanceB.Checked = _extendProperty.BlueProperty.LowGrayDisplayEnhance;

                // Zero means off. Any other value minus one selects the list item, so a stored 2
                // selects the second entry.
                if (_extendProperty.BlackScreenDynamicEnergySaving == 0)
                {
                    checkBox_BlackScreenEnergySavingEnable.Checked = false;
                    comboBox_BlackScreenEnergySaving.SelectedIndex = 0;
                }
                else
                {
                    checkBox_BlackScreenEnergySavingEnable.Checked = true;
                    comboBox_BlackScreenEnergySaving.SelectedIndex = _extendProperty.BlackScreenDynamicEnergySaving - 1;
                }
                comboBox_BlackScreenEnergySaving.Visible = checkBox_BlackScreenEnergySavingEnable.Checked;

                label_GammaMode.Checked = _extendProperty.IsGammaDllMode;
                //去除坏点
                checkBox_SetConfig.Checked = _extendProperty.EnableToRemoveBadPoints;
                // The bad-point button is enabled only while the feature is checked.
                crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
                SetCurrentGain2();
                // With _isChips false, gains are shown as resistances by reversing SetResistance's
                // formula. Otherwise gain control 1 shows them as step indices.
                if (!_isChips)
                {
                    SetNumericUpDownControlValue(numericUpDown_Res, (decimal)(18.6 / (_extendProperty.RedGain * 0.07)));
                    SetNumericUpDownControlValue(numericUpDown_Ges, (decimal)(18.6 / (_extendProperty.GreenGain * 0.07)));
                    SetNumericUpDownControlValue(numericUpDown_Bes, (decimal)(18.6 / (_extendProperty.BlueGain * 0.07)));
                }
                else
                {
                    SetCurrentGain1();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("DP3265=>UpdateOrdinaryUI()：" + ex.Message);
            }
        }

        /// <summary>
        /// 从普通模式获取参数
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Mirrors UpdateOrdinaryUI control by control, so a field added to one must be added
            // to the other.
            if (_isChips)
            {
                _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade = (byte)cb_RKneeVoltage.SelectedIndex;
                _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade = (byte)cb_GKneeVoltage.SelectedIndex;
                _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade = (byte)cb_BKneeVoltage.SelectedIndex;
            }
            else
            {
                _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade = (byte)(cb_RKneeVoltage.SelectedIndex + 3);
                _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade = (byte)(cb_GKneeVoltage.SelectedIndex + 3);
                _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade = (byte)(cb_BKneeVoltage.SelectedIndex + 3);
            }

            _extendProperty.RedProperty.LowGreyPittingOptimization = (byte)(numUD_RLowGreyPittingOptimization.Value);
            _extendProperty.GreenProperty.LowGreyPittingOptimization = (byte)(numUD_GLowGreyPittingOptimization.Value);
            _extendProperty.BlueProperty.LowGreyPittingOptimization = (byte)(numUD_BLowGreyPittingOptimization.Value);

            int lev = 0;
            // Each level is encoded into register form before storing, so level 10 is stored as
            // 0xA8.
            lev = SetGammaSmoothingRegValue((int)numUD_RGammaSmoothingLevel.Value);
            _extendProperty.RedProperty.GammaSmoothingLevel = (byte)lev;
            lev = SetGammaSmoothingRegValue((int)numUD_GGammaSmoothingLevel.Value);
            _extendProperty.GreenProperty.GammaSmoothingLevel = (byte)lev;
            lev = SetGammaSmoothingRegValue((int)numUD_BGammaSmoothingLevel.Value);
            _extendProperty.BlueProperty.GammaSmoothingLevel = (byte)lev;

            _extendProperty.RedProperty.ShadowEliminationLevelEnable = checkBox_RShadowEliminationLevel.Checked;
            _extendProperty.GreenProperty.ShadowEliminationLevelEnable = checkBox_GShadowEliminationLevel.Checked;
            _extendProperty.BlueProperty.ShadowEliminationLevelEnable = checkBox_BShadowEliminationLevel.Checked;
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numUD_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numUD_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numUD_BShadowEliminationLevel.Value;
            //消影时刻
            _extendProperty.RedProperty.ShadowEliminationMoment = (byte)numUD_RShadowEliminationMoment.Value;
            _extendProperty.GreenProperty.ShadowEliminationMoment = (byte)numUD_GShadowEliminationMoment.Value;
            _extendProperty.BlueProperty.ShadowEliminationMoment = (byte)numUD_BShadowEliminationMoment.Value;
            //消影时间
            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numUD_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numUD_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numUD_BShadowEliminationTime.Value;
            //耦合优化
            _extendProperty.RedProperty.CouplingOptimizationEnable = checkBox_RCouplingOptimization.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnable = checkBox_GCouplingOptimization.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnable = checkBox_BCouplingOptimization.Checked;
            //耦合增强模式
            _extendProperty.RedProperty.CouplingOptimizationEnhance = checkBox_RCoupledEnhancementModeEn.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnhance = checkBox_GCoupledEnhancementModeEn.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnhance = checkBox_BCoupledEnhancementModeEn.Checked;
            //耦合优化等级
            _extendProperty.RedProperty.CouplingOptimizationGrade = (byte)numericUpDown_RCouplingOptimizationGrade.Value;
            _extendProperty.GreenProperty.CouplingOptimizationGrade = (byte)numericUpDown_GCouplingOptimizationGrade.Value;
            _extendProperty.BlueProperty.CouplingOptimizationGrade = (byte)numericUpDown_BCouplingOptimizationGrade.Value;
            //DP3265增加的两个功能
            _extendProperty.RedProperty.CoupledOptimization1 = (byte)numericUpDown_CoupledOptimization1_R.Value;
            _extendProperty.GreenProperty.CoupledOptimization1 = (byte)numericUpDown_CoupledOptimization1_G.Value;
            _extendProperty.BlueProperty.CoupledOptimization1 = (byte)numericUpDown_CoupledOptimization1_B.Value;
            //耦合优化系数，需要转换
            _extendProperty.RedProperty.CouplingCoefficient = SetCouplingCoefficient(Math.Round(numericUpDown_RCouplingCoefficient.Value, 1));
            // As in the red line, each coefficient is rounded to one decimal, the control's
            // precision, then converted to a register value by SetCouplingCoefficient.
            _extendProperty.GreenProperty.CouplingCoefficient = SetCouplingCoefficient(Math.Round(numericUpDown_GCouplingCoefficient.Value, 1));
            _extendProperty.BlueProperty.CouplingCoefficient = SetCouplingCoefficient(Math.Round(numericUpDown_BCouplingCoefficient.Value, 1));
            _extendProperty.RedProperty.LowGrayDisplayEnhance = checkBox_LowGrayDisplayEnhanceR.Checked;
            _extendProperty.GreenProperty.LowGrayDisplayEnhance = checkBox_LowGrayDisplayEnhanceG.Checked;
            _extendProperty.BlueProperty.LowGrayDisplayEnhance = checkBox_LowGrayDisplayEnhanceB.Checked;

            //黑屏节能模式
            if (!checkBox_BlackScreenEnergySavingEnable.Checked)
            {
                // Stores 0 when off. Otherwise it stores the list index plus one, so the second
                // entry is stored as 2, matching the decoding in UpdateOrdinaryUI.
                _extendProperty.BlackScreenDynamicEnergySaving = 0;
            }
            else
            {
                _extendProperty.BlackScreenDynamicEnergySaving = (byte)(comboBox_BlackScreenEnergySaving.SelectedIndex + 1);
            }
            //低有效Gamma模式
            _extendProperty.IsGammaDllMode = label_GammaMode.Checked;
            //启用去除坏点
            _extendProperty.EnableToRemoveBadPoints = checkBox_SetConfig.Checked;
            //电流增益
            int errRedIndex = 0;
            int errGreenIndex = 0;
            int errBlueIndex = 0;
            // Gain control 2 always supplies the error gains, whatever _isChips is.
            uC_ChipCurrentGain2.GetCurrentGain(out errRedIndex, out errGreenIndex, out errBlueIndex);
            _extendProperty.ErrRedGain = errRedIndex;
            _extendProperty.ErrGreenGain = errGreenIndex;
            _extendProperty.ErrBlueGain = errBlueIndex;
            int _redOutPutIndex = 0;
            int _greenOutPutIndex = 0;
            int _blueOutPutIndex = 0;
            // Red, green and blue gain come from gain control 1 when _isChips is true. Otherwise
            // they come from the three resistance inputs through SetResistance.
            if (_isChips)
            {
                uC_ChipCurrentGain1.GetCurrentGain(out _redOutPutIndex, out _greenOutPutIndex, out _blueOutPutIndex);
                _extendProperty.RedGain = (ushort)_redOutPutIndex;
                _extendProperty.GreenGain = (ushort)_greenOutPutIndex;
                _extendProperty.BlueGain = (ushort)_blueOutPutIndex;
            }
            else
            {
                SetResistance(numericUpDown_Res.Value, numericUpDown_Ges.Value, numericUpDown_Bes.Value);
            }
        }
        #endregion
        #endregion

        #region 通讯函数
        /// <summary>
        /// 发送去坏点指令
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Nothing is sent without a selected port and a server proxy.
            if (string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
                return;
            byte[] sendData = _extendProperty.GetGroupBytes(0);
            if (sendData != null)
            {
                // The tag "SendFirstReg" makes the completion handler continue with the second
                // group, then the third and fifth groups, then a reset command, so one click runs
                // the whole sequence. Any failed step shows an error and stops the chain.
                SendRegDataToHW(0x0200008D, sendData, "SendFirstReg");
            }
        }

        /// <summary>
        /// 启用、禁用去除坏点
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The check box state is stored in the working property at once and then sent to the
            // hardware asynchronously, with a progress text.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.EnableToRemoveBadPoints = checkBox_SetConfig.Checked;

            string sTag;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out sTag))
            {
                sTag = "正在发送数据，请稍后...";
            }

            // The array passes SendBadPointEnToHW with its progress text, a function turning its
            // result into a success flag, and the argument array it receives, whose fifth item is
            // the checked state. It also passes the owner form.
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(new object[]
            {
                new List<Func<object[], ResultData>>
                {
                    SendBadPointEnToHW
                },
                new List<string>
                {
                    sTag
                },
                new Func<ResultData, object[]>(res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }),
                new object[] { ServerProxy, SelectedPortName, uC_ChipCurrentGain1, _extendProperty, checkBox_SetConfig.Checked },
                ParentForm,
                false
            }, AsyncCommandType.FuncCommand);
        }

        private ResultData SendBadPointEnToHW(object[] args)
        {
            // The value is chosen from the checked state in args[4]. It is written through the
            // ScanBdProp getter, which first copies the working property into the board
            // properties.
            ScanBdProp.BadPointEn = (byte)((bool)args[4] ? 5 : 4);

            const int dataAddr = 0x020001A9;

            ILCTServerBaseProxy proxy = ServerProxy;
            string ip = SelectedPortName;
            Common.DeviceTypes devType = Common.DeviceTypes.ScanBoard;
            ScanBoardPosition scanBdPos = new ScanBoardPosition();
            // Sender, port and scan board are all set to broadcast addresses.
            scanBdPos.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            scanBdPos.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
            scanBdPos.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

            var sendCommand =
                CommonMarsTransportOperate.CommonSendCommand(proxy, ip, devType, scanBdPos, dataAddr, "SendBadPointEnToHW", new[] { ScanBdProp.BadPointEn });
            // A failed first write returns at once, so the special register group is sent only
            // after the enable byte was written.
            if (!sendCommand)
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Failure, ResultMsg = "SendBadPointEnToHW :" + ReplyPackageResult.Failure };

            // The second write sends the special register group to the address held by the working
            // property.
            sendCommand =
                CommonMarsTransportOperate.CommonSendCommand(proxy, ip, devType, scanBdPos, (int)_extendProperty.SpecialRegisterAddr,
                "SendRemoveBadPointEn", _extendProperty.GetSpecialGroupBytes());
            if (!sendCommand)
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Failure, ResultMsg = "SendRemoveBadPointEn :" + ReplyPackageResult.Failure };

            return new ResultData
            { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData success: " + ReplyPackageResult.Success };
        }
        /// <summary>
        /// 发送第一组寄存器数据
        /// </summary>
        private void SendFirstReg()
        {
            // Groups 0, 1, 9 and 10 go to four fixed addresses. Each tag names its step, so the
            // completion handler can start the next one.
            byte[] sendData = _extendProperty.GetGroupBytes(0);
            if (sendData != null)
            {
                SendRegDataToHW(0x0200008D, sendData, "SendFirstReg");
            }
        }
        /// <summary>
        /// 发送第二组寄存器数据
        /// </summary>
        private void SendSecondReg()
        {
            byte[] sendData = _extendProperty.GetGroupBytes(1);
            if (sendData != null)
            {
                SendRegDataToHW(0x020000EA, sendData, "SendSecondReg");
            }
        }

        /// <summary>
        /// 发送第三组寄存器数据
        /// </summary>
        private void SendThirdReg()
        {
            byte[] sendData = _extendProperty.GetGroupBytes(9);
            if (sendData != null)
            {
                SendRegDataToHW(0x02000071, sendData, "SendThirdReg");
            }
        }

        /// <summary>
        /// 发送第五组寄存器数据
        /// </summary>
        private void SendFifthReg()
        {
            byte[] sendData = _extendProperty.GetGroupBytes(10);
            if (sendData != null)
            {
                SendRegDataToHW(0x02000158, sendData, "SendFifthReg");
            }
        }

        /// <summary>
        /// 发送按钮点击事件
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
                return;
            // Saves the current panel into _extendProperty first, so the bytes built below reflect
            // the user's edits.
            SaveDataParam();
            //发送第四组红绿蓝3个芯片的去坏点电流增益数据
            byte[] sendData = _extendProperty.GetFourthGroupBytes();
            if (sendData != null)
            {
                // Writes are queued one after another without waiting. Each reports to
                // CompleteRequestSendExtendData, which shows a success message only for the
                // "SendRegistorDataToHW" tag; any failure shows an error.
                SendRegDataToHW(0x020000F5, sendData, "SendErrGain");
            }

            //发送第八组数据
            sendData = _extendProperty.GetSpecialGroupBytes();
            if (sendData != null)
            {
                SendRegDataToHW(0x1B000000, sendData, "SendRegistorDataToHW");
            }
            //亮度相关数据
            if (_scanBdProp.GammaValue != 255 && _scanBdProp.GammaValue != 254)
            {
                // Gamma values 255 and 254 skip this block. Otherwise one generated table is
                // written to three addresses, and the board's three colour tables are saved to
                // temporary files.
                byte[] bytes = GammaDealCore.GenerateGammaTable(_scanBdProp, label_GammaMode.Checked, true);
                SendRegDataToHW(0x05000000, bytes, "");
                SendRegDataToHW(0x05000200, bytes, "");
                SendRegDataToHW(0x05000400, bytes, "");
                SaveGammaTableToFile(_scanBdProp.RedGammaTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_scanBdProp.GreenGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_scanBdProp.BlueGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
        }

        /// <summary>
        /// 将数据发送到硬件
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address: the high 16 bits go in sa and the low 16 bits in offset,
            // so 0x0200008D becomes 0x0200 and 0x008D.
            ushort sa = (ushort)(dataAddr >> 0x10);
            ushort offset = (ushort)(dataAddr & 0xFFFF);
            PackageRequestWriteData req = new PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF, 0x01, 0xFF, 0xFFFF,
                sa, offset, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,
                data, data.Length, null,
                CompleteRequestSendExtendData);
            // The request is sent without waiting. Its outcome arrives in
            // CompleteRequestSendExtendData, with strTag as the request's Tag.
            ServerProxy.SendRequestWriteData(req);
        }
        #endregion

        public void InjectChipType(ChipType chipType)
        {
        }
        /// <summary>
        /// 发送扩展设置数据完成事件
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread, so the call is re-posted through Invoke
            // before any message box or control is touched.
            if (InvokeRequired)
            {
                Invoke(new CompletePackageRequestEventHandler(CompleteRequestSendExtendData), sender, e);
            }
            else
            {
                string sInfo = string.Empty;

                // Success needs a zero ack code, an Ok communication result and an ok package
                // result together. Otherwise the failure message is shown, whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // Tags drive the chain: each step of the bad-point sequence starts the next.
                    // Tags not listed, such as "SendErrGain" or the empty gamma tag, end silently
                    // on success.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out sInfo))
                        {
                            sInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, sInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn" && checkBox_SetConfig.Checked == false)
                    {
                        if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out sInfo))
                        {
                            sInfo = "取消去除坏点功能成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, sInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                    else if (e.Request.Tag == "RemoveBadPointReg")
                    {
                        SendFirstReg();
                    }
                    else if (e.Request.Tag == "SendFirstReg")
                    {
                        SendSecondReg();
                    }
                    else if (e.Request.Tag == "SendSecondReg")
                    {
                        SendThirdReg();
                    }
                    else if (e.Request.Tag == "SendThirdReg")
                    {
                        SendFifthReg();
                    }
                    else if (e.Request.Tag == "SendFifthReg")
                    {//去除坏点
                        // A delay comes before the reset command that closes the bad-point
                        // sequence.
                        CustomTransform.Delay(200, 5);
                        SendRegDataToHW(0x0100009E, new byte[] { 2 }, "RemovePointResetCmd");
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out sInfo))
                        {
                            sInfo = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, sInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                        // Re-enables the bad-point button once the last step of the chain has
                        // succeeded.
                        crystalButton_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out sInfo))
                    {
                        sInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, sInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        private void checkBox_Ren_CheckedChanged(object sender, EventArgs e)
        {
            // Each channel's resistance input is editable only while its check box is ticked; the
            // designer starts all three disabled.
            numericUpDown_Res.Enabled = checkBox_Ren.Checked;
        }

        private void checkBox_Gen_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_Ges.Enabled = checkBox_Gen.Checked;
        }

        private void checkBox_Ben_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_Bes.Enabled = checkBox_Ben.Checked;
        }
    }
}
