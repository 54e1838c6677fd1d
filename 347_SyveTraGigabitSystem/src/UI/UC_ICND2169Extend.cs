/*
 * Edits the red, green and blue extended parameters of one chip type in two views: an ordinary
 * panel of named controls and an expert grid holding 47 raw 16-bit register values per channel. A
 * board property arrives through the ScanBdProp setter, which keeps a clone to edit. The Load
 * handler fills both views from that clone, and SaveDataParam reads back whichever view is active,
 * reapplies board-derived fields and hands a fresh copy to the board. The mode button stores the
 * view being left before it shows the other one. Send, bad-point removal and the bad-point
 * checkbox write bytes to hardware through ServerProxy; replies reach one callback that picks its
 * action by request tag and can chain the next write.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Drawing;
using System.Drawing;
using System.Collections.Generic;
using Nova.Message.Common;
using System.Threading;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICND2169Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy that every view reads and writes. It is null until the ScanBdProp setter
        /// receives a chip property of this type, and most methods below dereference it without a
        /// check.
        /// </summary>
        private ChipICND2169RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Board description passed in through ScanBdProp. Its chip property receives the edited
        /// values and its scan and GCLK settings are written back into the working copy by
        /// ResetScanBdPropData.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Cached by the ScanBdProp setter and written back to every save by ResetScanBdPropData.
        /// If no chip property of this type was ever assigned, it stays at its default of false.
        /// </summary>
        private bool _gclkNumberEn;
        private int _gclkNumber;
        /// <summary>
        /// Lookup from a current-gain index to a register value, filled once by InitCurrentGains
        /// and read by RegValMin and RegValMax.
        /// </summary>
        private Dictionary<int, int> _currentMaps = new Dictionary<int, int>();
        /// <summary>
        /// Column headers of the register grid. Translate replaces the entries in place, so
        /// InitRegistorList must run after it to show translated text.
        /// </summary>
        string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Item texts for the three black-screen energy-saving boxes. A combo index (0 to 2) is
        /// stored as the mode value, so the order of these entries matters.
        /// </summary>
        string[] _strBlackScreenEnergySaving = { "效果优先", "性能优先", "节能优先" };
        /// <summary>
        /// Item texts for the display-mode box. Index 0 or 1 is what gets stored, so the order must
        /// stay fixed.
        /// </summary>
        string[] _strDisplayMode = { "帧同步模式", "去帧间隔模式" };
        /// <summary>
        /// Buffer for keys typed on the host form. It is cleared at the end of Load, and the key
        /// handler only compares it with the trigger sequence.
        /// </summary>
        string str = "";
        /// <summary>
        /// Set only by the mode button. It tells UpDataMode to store the view being left; Load
        /// calls UpDataMode with this false, so nothing is read back from controls that have not
        /// been filled yet.
        /// </summary>
        private bool _isClick = false;
        private bool _isInitial = false;

        /// <summary>
        /// _extendProperty is still null at this point, so filling the controls is left to the Load
        /// handler. Only the chip type and the designer layout are set here.
        /// </summary>
        public UC_ICND2169Extend()
        {
            //设置默认类型
            ChipType = new ChipType(288, false);
            InitializeComponent();
        }

        #region 【快捷键调用实现见花屏功能】
        private void UC_ICND2169Extend_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key typed on the form is appended to the buffer, and nothing but Load clears
            // it. The comparison therefore matches only when the keys typed since Load are exactly
            // the four characters "2169".
            str = str + e.KeyChar.ToString();
            if (str.Equals("2169"))
            {
                IsVisableMode(true);
            }
        }

        /// <summary>
        /// Shows or hides the internal-resistance controls that Load hides by default.
        /// </summary>
        private void IsVisableMode(bool isShow)
        {
            Action<System.Windows.Forms.Control[], bool> show = delegate (System.Windows.Forms.Control[] ctrs, bool flag)
            {
                foreach (var item in ctrs)
                {
                    // Every control in the group gets the same Top, 28 px below the black-screen
                    // label, so the whole group sits in one row under that label whatever its
                    // designer position was.
                    item.Top = label_BlackScreenEnergySaving.Top + 28;
                    item.Visible = flag;
                }
            };
            show(new System.Windows.Forms.Control[] { label_InterMode,
    numericUpDown_RInterMode,
    numericUpDown_GInterMode,
    checkBox_RInterModeEn,
    checkBox_GInterModeEn,
    checkBox_BInterModeEn,numericUpDown_BInterMode,},isShow);
        }
        #endregion

        #region 【方法】

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Each read copies the working values into the board's chip property before
                // returning the board, so callers always see the current edits. This also happens
                // on incidental reads, for example in the bad-point checkbox handler. If the
                // board's chip property is of another type, the as-cast hands CopyTo a null.
                _extendProperty.CopyTo((_scanBoardProperty.ChipPropey as ChipICND2169RGBVExtendProperty));
                return _scanBoardProperty;
            }
            set
            {
                // The as-cast yields null when the incoming board holds a different chip property
                // type. In that case the working copy and the cached GCLK values keep whatever
                // they held before.
                ChipICND2169RGBVExtendProperty chipExtendProperty = (value.ChipPropey as ChipICND2169RGBVExtendProperty);
                if (chipExtendProperty != null)
                {
                    // A clone, so edits stay local until SaveDataParam writes them back into the
                    // board.
                    _extendProperty = (chipExtendProperty.Clone() as ChipICND2169RGBVExtendProperty);
                    // GCLK enable and count are taken from the incoming property (the count from
                    // the red channel only). ResetScanBdPropData later forces these values onto
                    // all three channels.
                    _gclkNumberEn = chipExtendProperty.GclkNumberEn;
                    _gclkNumber = chipExtendProperty.RedProperty.GclkNumber;
                }
                // The board reference is replaced even when its chip property was not usable.
                _scanBoardProperty = value;
            }
        }

        #region 【窗体显示事件】

        /// <summary>
        /// 页面加载
        /// </summary>
        private void UC_ICND2169Extend_Load(object sender, EventArgs e)
        {
            // The order of the steps below matters. Translate must come before the grid and combo
            // boxes are built, because they read the translated arrays. IntialComBoxControl must
            // come before UpDataMode, because UpdateOrdinaryUI sets SelectedIndex on those boxes
            // and needs their items to exist.
            _isInitial = true;
            Translate();                        //多语言翻译
            // Fills the gain-to-register lookup before any gain text is computed.
            InitCurrentGains();                 //初始化电流等级
            // The parameter is only checked for null; the body reads the field, which Load passes
            // here anyway.
            InitCurrentGain(_extendProperty);   //初始化UI                       
            InitRegistorList();                 //初始化专用寄存器列表
            IntialComBoxControl();              //初始化组合框控件
            // Shows the view saved with the property. _isClick is false at this point, so neither
            // view is read back into the property first.
            UpDataMode(_extendProperty.IsAdvancedMode); //初始化模式
            UpdateCheckBox();                   //数据关联
            // Hides the internal-resistance row until the key sequence reveals it.
            IsVisableMode(false);               //指定项是否可见
            str = "";
            // Both panels now occupy the same spot, and only one of them is visible at a time.
            panel_Expert.Location = panel_Oridinary.Location;
            // Narrows the control to 635 px so that only the area of one panel shows. The designer
            // lays the control out 1272 px wide, with the expert panel to the right.
            this.Size = new Size(635, this.Size.Height);
            _isInitial = false;
        }

        /// <summary>
        /// 加载快捷键处理
        /// </summary>
        public override void LoadKeyPress()
        {
            // KeyPreview lets the form see keys before the focused child control does, so the
            // sequence is caught wherever focus is. FindForm returns null when the control is not
            // yet on a form, so this must be called after the control is placed.
            this.FindForm().KeyPreview = true;
            this.FindForm().KeyPress += new KeyPressEventHandler(UC_ICND2169Extend_KeyPress);
        }
        #endregion
        #region 【保存页面数据】

        /// <summary>
        /// 保存页面数据
        /// </summary>
        public override void SaveDataParam()
        {
            // The stored mode flag, kept in step by UpDataMode and the default button, decides
            // whether values come from the named controls or from the hex grid.
            if (!_extendProperty.IsAdvancedMode)
            {
                //普通模式
                GetDataFromOrdinary();
            }
            else
            {
                //高级模式
                GetDataFromAdvaced();
            }
            // Runs after reading the view, so the saved property always carries the board's
            // current scan type, refresh count and GCLK settings, whatever either view left in
            // those fields.
            ResetScanBdPropData();
            // Runs after the reset, so any auto-refresh entry it writes holds the finished
            // property.
            UpdateAutoRefreshParam();
            // The board property gets a copy of the instance the panel edits, so later edits
            // reach it only through another copy.
            _scanBoardProperty.ChipPropey = (ChipICND2169RGBVExtendProperty)_extendProperty.Clone();
            // Reading ScanBdProp here copies the working values once more into the clone just
            // stored, which leaves that clone equal to them.
            _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipICND2169RGBVExtendProperty));
        }

        private void UpdateAutoRefreshParam()
        {
            // Does nothing unless the board already has at least one auto-refresh-rate entry and
            // the working property exists.
            if (_scanBoardProperty != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
                    && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0 && _extendProperty != null)
            {
                // Only when the auto-refresh parameters are not being configured elsewhere is the
                // entry for the current field rate replaced from this panel.
                if (IsConfigAutoAdjustRefreshRateParam == false)
                {
                    // The sender's field rate is converted to the auto-adjust frequency type that
                    // keys the entry; the entry is flagged as configuring the current field.
                    AutoAdjustFreqType freqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                    _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam()
                    {
                        AutoAdjustFreqType = freqType,
                        IsConfigCurrentField = true,
                        RefreshRateParam = _extendProperty
                    });
                }
            }
        }
        #endregion
        #region 【页面数据加载】

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain(ChipICND2169RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }
            // The step table is set before the gains, so the gain control can interpret the three
            // values against it.
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化控件数据
        /// </summary>
        private void IntialComBoxControl()
        {
            // Items are cleared first, so calling this again does not double the lists. Each
            // knee-voltage item equals its own index, which is what gets stored.
            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();
            comboBox_RKneeVoltage.Items.Add(0);
            comboBox_RKneeVoltage.Items.Add(1);
            comboBox_RKneeVoltage.Items.Add(2);
            comboBox_RKneeVoltage.Items.Add(3);
            comboBox_GKneeVoltage.Items.Add(0);
            comboBox_GKneeVoltage.Items.Add(1);
            comboBox_GKneeVoltage.Items.Add(2);
            comboBox_GKneeVoltage.Items.Add(3);
            comboBox_BKneeVoltage.Items.Add(0);
            comboBox_BKneeVoltage.Items.Add(1);
            comboBox_BKneeVoltage.Items.Add(2);
            comboBox_BKneeVoltage.Items.Add(3);

            // The three energy-saving boxes get identical lists. A stored mode of 0, 1 or 2
            // selects the matching text.
            comboBox_BlackScreenEnergySavingR.Items.Clear();
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingR.Items.Add(_strBlackScreenEnergySaving[2]);

            comboBox_BlackScreenEnergySavingG.Items.Clear();
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingG.Items.Add(_strBlackScreenEnergySaving[2]);

            comboBox_BlackScreenEnergySavingB.Items.Clear();
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySavingB.Items.Add(_strBlackScreenEnergySaving[2]);

            // Two items only, so a stored display mode must be 0 or 1 before UpdateOrdinaryUI
            // selects it.
            comboBox_DisplayMode.Items.Clear();
            comboBox_DisplayMode.Items.Add(_strDisplayMode[0]);
            comboBox_DisplayMode.Items.Add(_strDisplayMode[1]);
        }

        /// <summary>
        /// 多语言翻译
        /// </summary>
        private void Translate()
        {
            // Without a language table the built-in texts stay. Otherwise each entry is replaced
            // by the lookup result, with the current text passed in as the fallback.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);
                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }

        /// <summary>
        /// 初始化专用寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the space beside the row headers into four equal columns, minus 5 px each.
            // For example, a 629 px grid with 41 px row headers gives (629 - 41) / 4 - 5 = 142 px
            // using integer division.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Columns and rows are rebuilt from scratch, so repeated loads do not stack columns.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn dgvcx = new DataGridViewTextBoxColumn();
            dgvcx.Name = "RegistorIndex";
            dgvcx.HeaderText = _strRegistor[0];
            dgvcx.DataPropertyName = "RegistorIndex";
            dgvcx.ReadOnly = true;
            dgvcx.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvcx.Width = width;
            dataGridView_RegistorList.Columns.Add(dgvcx);

            dgvcx = new DataGridViewTextBoxColumn();
            dgvcx.Name = "RedChipRegistor";
            dgvcx.HeaderText = _strRegistor[1];
            dgvcx.DataPropertyName = "RedChipRegistor";
            dgvcx.ReadOnly = true;
            dgvcx.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvcx.Width = width;
            dataGridView_RegistorList.Columns.Add(dgvcx);

            dgvcx = new DataGridViewTextBoxColumn();
            dgvcx.Name = "GreenChipRegistor";
            dgvcx.HeaderText = _strRegistor[2];
            dgvcx.DataPropertyName = "GreenChipRegistor";
            dgvcx.ReadOnly = true;
            dgvcx.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvcx.Width = width;
            dataGridView_RegistorList.Columns.Add(dgvcx);

            dgvcx = new DataGridViewTextBoxColumn();
            dgvcx.Name = "BlueChipRegistor";
            dgvcx.HeaderText = _strRegistor[3];
            dgvcx.DataPropertyName = "BlueChipRegistor";
            dgvcx.ReadOnly = true;
            dgvcx.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvcx.Width = width;
            dataGridView_RegistorList.Columns.Add(dgvcx);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowLine = 0;
            // Always 47 rows. Each channel's RegValue must therefore hold at least 47 entries, or
            // indexing throws.
            for (int i = 0; i < 47; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowLine = dataGridView_RegistorList.Rows.Add(row);
                // The index column is one-based: row 0 shows "1".
                dataGridView_RegistorList.Rows[rowLine].Cells[0].Value = (i + 1).ToString();
                // "X4" writes four uppercase hex digits, for example 26 becomes "001A".
                // GetDataFromAdvaced parses this text back with base 16.
                dataGridView_RegistorList.Rows[rowLine].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowLine].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowLine].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowLine].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowLine].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowLine].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowLine].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 加载专用寄存器
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Refreshes values in place and relies on InitRegistorList having created the 47 rows.
            // If called earlier, Rows[i] throws.
            for (int i = 0; i < 47; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 获得高级模式下数据
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // RowCount equals the 47 rows added at load, because the designer turns
            // AllowUserToAddRows off and so no empty new-row is counted.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                // Base-16 parsing throws FormatException on non-hex text and OverflowException
                // above 0xFFFF, and a null cell value fails at ToString. CellEndEdit resets such
                // cells to "0000" when an edit ends, which keeps the grid parseable here.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 对电流值进行计算
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        private string CurrentRange(byte flag)
        {
            // Maps a range flag to a fixed current-range text; for example, flag 2 gives
            // "1.68-15.12mA". The dictionary is rebuilt on every call.
            Dictionary<byte, string> _current = new Dictionary<byte, string>
                {
                    { 0,"0.56-5.04mA"},{ 1,"1.12-10.16mA"},{ 2,"1.68-15.12mA"},{ 3,"2.24-20.16mA"}
                };
            // A flag outside 0 to 3 makes the indexer throw KeyNotFoundException.
            return _current[flag];
        }

        /// <summary>
        /// 普通模式更新UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Setting Checked raises CheckedChanged when the state changes. That enables the
            // matching numeric box and passes the resistor setting to the gain control through
            // GetResistor.
            checkBox_RInterModeEn.Checked = _extendProperty.RedProperty.RInterMode;
            checkBox_GInterModeEn.Checked = _extendProperty.GreenProperty.RInterMode;
            checkBox_BInterModeEn.Checked = _extendProperty.BlueProperty.RInterMode;
            // Assigned directly rather than through the helper used further down. A stored value
            // above the designer maximum of 3 makes NumericUpDown throw
            // ArgumentOutOfRangeException. The ValueChanged handlers also call GetResistor here.
            numericUpDown_RInterMode.Value = _extendProperty.RedProperty.InterMode;
            numericUpDown_GInterMode.Value = _extendProperty.GreenProperty.InterMode;
            numericUpDown_BInterMode.Value = _extendProperty.BlueProperty.InterMode;
            //--------
            checkBox_Lasbsabled.Checked = _extendProperty.RedProperty.Lasbsabled;
            // Setting the master checkbox above already raised checkBox_Lasbsabled_CheckedChanged
            // if its state changed, so the per-channel controls set here are enabled or disabled
            // to match.
            checkBox_RLasbsableEn.Checked = _extendProperty.RedProperty.LasbsableEn;
            checkBox_GLasbsableEn.Checked = _extendProperty.GreenProperty.LasbsableEn;
            checkBox_BLasbsableEn.Checked = _extendProperty.BlueProperty.LasbsableEn;

            // Direct assignments; these boxes allow 0 to 15, and a stored level outside that range
            // throws.
            numericUpDown_RLevelOne.Value = _extendProperty.RedProperty.LevelOne;
            numericUpDown_GLevelOne.Value = _extendProperty.GreenProperty.LevelOne;
            numericUpDown_BLevelOne.Value = _extendProperty.BlueProperty.LevelOne;

            numericUpDown_RLevelTwo.Value = _extendProperty.RedProperty.LevelTwo;
            numericUpDown_GLevelTwo.Value = _extendProperty.GreenProperty.LevelTwo;
            numericUpDown_BLevelTwo.Value = _extendProperty.BlueProperty.LevelTwo;

            numericUpDown_RLevelThree.Value = _extendProperty.RedProperty.LevelThree;
            numericUpDown_GLevelThree.Value = _extendProperty.GreenProperty.LevelThree;
            numericUpDown_BLevelThree.Value = _extendProperty.BlueProperty.LevelThree;
            //----
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);

            // One control stands for all three channels. The three calls run in order, so the blue
            // channel's value is the one left showing, and GetDataFromOrdinary writes that single
            // value back to all three.
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformityR, _extendProperty.RedProperty.LowAshUniformity);//--------
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformityR, _extendProperty.GreenProperty.LowAshUniformity);//--------
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformityR, _extendProperty.BlueProperty.LowAshUniformity);//--------

            SetNumericUpDownControlValue(numericUpDown_TheFirstLineSlantsDarkCompensationTuningR, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning);
            SetNumericUpDownControlValue(numericUpDown_TheFirstLineSlantsDarkCompensationTuningG, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning);
            SetNumericUpDownControlValue(numericUpDown_TheFirstLineSlantsDarkCompensationTuningB, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.BlueProperty.TheFirstSweepDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCompensation, _extendProperty.RedProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCompensation, _extendProperty.GreenProperty.LowAshColorCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCompensation, _extendProperty.BlueProperty.LowAshColorCompensation);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionTime, _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsentionTime, _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsentionTime, _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);
            //----
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationSecond, _extendProperty.RedProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationSecond, _extendProperty.GreenProperty.CouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationSecond, _extendProperty.BlueProperty.CouplingToAdjust);
            checkBox_REnableCouplingToAdjust.Checked = _extendProperty.RedProperty.EnableCouplingToAdjust;
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.GreenProperty.EnableCouplingToAdjust;
            checkBox_BEnableCouplingToAdjust.Checked = _extendProperty.BlueProperty.EnableCouplingToAdjust;
            //---
            int gclk = _extendProperty.RedProperty.GclkNumber;
            // The chained assignment sets all three maxima to the red channel's GCLK count.
            // NumericUpDown also lowers a current value that exceeds a new, smaller maximum.
            numericUpDown_GCouplingOptimizationFirst.Maximum = numericUpDown_BCouplingOptimizationFirst.Maximum = numericUpDown_RCouplingOptimizationFirst.Maximum = gclk;
            // Stored values above the GCLK count are clamped in the property itself, not just on
            // screen, so a later save keeps the clamped number. For example, with a count of 64 a
            // stored 80 becomes 64.
            if (_extendProperty.RedProperty.CrossCouplingToAdjust > gclk)
            {
                _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)gclk;
            }
            if (_extendProperty.GreenProperty.CrossCouplingToAdjust > gclk)
            {
                _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)gclk;
            }
            if (_extendProperty.BlueProperty.CrossCouplingToAdjust > gclk)
            {
                _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)gclk;
            }
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.RedProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.GreenProperty.CrossCouplingToAdjust);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.BlueProperty.CrossCouplingToAdjust);
            checkBox_CouplingEnhancedMode.Checked = _extendProperty.RedProperty.CouplingEnhancedMode;
            // SelectedIndex must lie within the items added by IntialComBoxControl: 0 to 3 for
            // knee voltage, 0 to 2 for energy saving, 0 to 1 for display mode. Any other value
            // throws ArgumentOutOfRangeException.
            comboBox_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.KneeVoltage;
            comboBox_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.KneeVoltage;
            comboBox_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.KneeVoltage;
            comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.EnergySavingMode;
            comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.EnergySavingMode;
            // The display mode shown comes from the red channel only; on save the one box is
            // written to all three channels.
            comboBox_DisplayMode.SelectedIndex = _extendProperty.RedProperty.DisplayMode;
            // A single checkbox covers all three channels, so after these three assignments it
            // shows the blue channel's flag.
            checkBox_TheFirstLineR.Checked = _extendProperty.RedProperty.TheFirstLine;
            checkBox_TheFirstLineR.Checked = _extendProperty.GreenProperty.TheFirstLine;
            checkBox_TheFirstLineR.Checked = _extendProperty.BlueProperty.TheFirstLine;
            checkBox_EnableCouplingR.Checked = _extendProperty.RedProperty.EnableCoupling;
            checkBox_EnableCouplingG.Checked = _extendProperty.GreenProperty.EnableCoupling;
            checkBox_EnableCouplingB.Checked = _extendProperty.BlueProperty.EnableCoupling;
            //----
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenR, _extendProperty.RedProperty.SlowOpen);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenG, _extendProperty.GreenProperty.SlowOpen);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenB, _extendProperty.BlueProperty.SlowOpen);

            // As with the first-line checkbox, the last assignment (blue) decides the state shown,
            // and saving copies it to all three channels.
            checkBox_GradientoptimizationR.Checked = _extendProperty.RedProperty.Gradientoptimization;
            checkBox_GradientoptimizationR.Checked = _extendProperty.GreenProperty.Gradientoptimization;
            checkBox_GradientoptimizationR.Checked = _extendProperty.BlueProperty.Gradientoptimization;
            checkBox_TestGainEn.Checked = _extendProperty.RedProperty.TestGainEn;
            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.EnableToRemoveBadPoints;
            // The remove-bad-points button is usable only while its enable checkbox is checked.
            // The checkbox click handler keeps them in step afterwards.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            // Gains are pushed again after the resistor settings above, which have already called
            // GetResistor on the gain control.
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        /// <summary>
        /// 电流初始化
        /// </summary>
        private void InitCurrentGains()
        {
            // Filled only once, on the first load. Keys 0 to 85 map to i + 42 (42 to 127), and
            // keys 86 to 171 map to i + 84 (170 to 255), so no key maps to 128 to 169. For
            // example, key 86 maps to 170.
            if (_currentMaps.Count == 0)
            {
                for (int i = 0; i <= 85; i++)
                {
                    _currentMaps.Add(i, (i + 42) );
                }
                for (int i = 86; i <= 171; i++)
                {
                    _currentMaps.Add(i, (i + 84) );
                }
            }
        }
        #endregion
        #region 【保存页面数据】

        /// <summary>
        /// 普通模式获取数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Decimal to byte casts drop any fraction. The designer leaves these boxes at zero
            // decimal places and within byte range, so the values pass unchanged.
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;

            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;

            //低灰均匀性合并为一个UI
            _extendProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;
            // One shared control supplies all three channels, as the comment above says. The same
            // pattern applies to first-line enhancement, coupling-enhanced mode, gradient
            // optimization, display mode, current test and bad-point removal.
            _extendProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformityR.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning = (byte)numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Value;

            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            //第一行偏暗补偿增强功能
            _extendProperty.RedProperty.TheFirstLine = checkBox_TheFirstLineR.Checked;
            _extendProperty.GreenProperty.TheFirstLine = checkBox_TheFirstLineR.Checked;
            _extendProperty.BlueProperty.TheFirstLine = checkBox_TheFirstLineR.Checked;

            _extendProperty.RedProperty.LowAshColorCompensation = (byte)numericUpDown_RLowAshColorCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCompensation = (byte)numericUpDown_GLowAshColorCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCompensation = (byte)numericUpDown_BLowAshColorCompensation.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value;
            //---
            _extendProperty.RedProperty.CouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationSecond.Value;
            _extendProperty.GreenProperty.CouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationSecond.Value;
            _extendProperty.BlueProperty.CouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationSecond.Value;
            //耦合增强
            _extendProperty.RedProperty.EnableCoupling = checkBox_EnableCouplingR.Checked;
            _extendProperty.GreenProperty.EnableCoupling = checkBox_EnableCouplingG.Checked;
            _extendProperty.BlueProperty.EnableCoupling = checkBox_EnableCouplingB.Checked;
            //---
            _extendProperty.RedProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenR.Value;
            _extendProperty.GreenProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenG.Value;
            _extendProperty.BlueProperty.SlowOpen = (byte)numericUpDown_SlowlyOpenB.Value;

            _extendProperty.RedProperty.EnableCouplingToAdjust = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjust = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjust = checkBox_BEnableCouplingToAdjust.Checked;

            _extendProperty.RedProperty.CrossCouplingToAdjust = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.GreenProperty.CrossCouplingToAdjust = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.BlueProperty.CrossCouplingToAdjust = (byte)numericUpDown_BCouplingOptimizationFirst.Value;

            _extendProperty.RedProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.GreenProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendProperty.BlueProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;

            _extendProperty.RedProperty.Gradientoptimization = checkBox_GradientoptimizationR.Checked;
            _extendProperty.GreenProperty.Gradientoptimization = checkBox_GradientoptimizationR.Checked;
            _extendProperty.BlueProperty.Gradientoptimization = checkBox_GradientoptimizationR.Checked;

            // Combo indices are stored directly. With nothing selected, SelectedIndex is -1 and
            // the byte cast turns it into 255.
            _extendProperty.RedProperty.KneeVoltage = (byte)comboBox_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.KneeVoltage = (byte)comboBox_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.KneeVoltage = (byte)comboBox_BKneeVoltage.SelectedIndex;

            _extendProperty.RedProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.EnergySavingMode = (byte)comboBox_BlackScreenEnergySavingB.SelectedIndex;

            _extendProperty.RedProperty.DisplayMode = (byte)comboBox_DisplayMode.SelectedIndex;
            _extendProperty.GreenProperty.DisplayMode = (byte)comboBox_DisplayMode.SelectedIndex;
            _extendProperty.BlueProperty.DisplayMode = (byte)comboBox_DisplayMode.SelectedIndex;

            _extendProperty.RedProperty.TestGainEn = checkBox_TestGainEn.Checked;
            _extendProperty.GreenProperty.TestGainEn = checkBox_TestGainEn.Checked;
            _extendProperty.BlueProperty.TestGainEn = checkBox_TestGainEn.Checked;

            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

            int _r, _g, _b;
            // Current gains come from the embedded gain control rather than from controls on this
            // panel.
            uC_ChipCurrentGain1.GetCurrentGain(out _r, out _g, out _b);
            _extendProperty.RedGain = _r;
            _extendProperty.GreenGain = _g;
            _extendProperty.BlueGain = _b;
            //低灰逐级可调增强
            _extendProperty.RedProperty.Lasbsabled = checkBox_Lasbsabled.Checked;
            _extendProperty.GreenProperty.Lasbsabled = checkBox_Lasbsabled.Checked;
            _extendProperty.BlueProperty.Lasbsabled = checkBox_Lasbsabled.Checked;
            //----
            if (checkBox_Lasbsabled.Checked)
            {
                // Runs only while the master checkbox is checked. Otherwise the stored per-channel
                // flags and levels keep their earlier values, and only the master flag above
                // changes.
                _extendProperty.RedProperty.LasbsableEn = checkBox_RLasbsableEn.Checked;
                _extendProperty.GreenProperty.LasbsableEn = checkBox_GLasbsableEn.Checked;
                _extendProperty.BlueProperty.LasbsableEn = checkBox_BLasbsableEn.Checked;

                _extendProperty.RedProperty.LevelOne = (byte)numericUpDown_RLevelOne.Value;
                _extendProperty.GreenProperty.LevelOne = (byte)numericUpDown_GLevelOne.Value;
                _extendProperty.BlueProperty.LevelOne = (byte)numericUpDown_BLevelOne.Value;

                _extendProperty.RedProperty.LevelTwo = (byte)numericUpDown_RLevelTwo.Value;
                _extendProperty.GreenProperty.LevelTwo = (byte)numericUpDown_GLevelTwo.Value;
                _extendProperty.BlueProperty.LevelTwo = (byte)numericUpDown_BLevelTwo.Value;

                _extendProperty.RedProperty.LevelThree = (byte)numericUpDown_RLevelThree.Value;
                _extendProperty.GreenProperty.LevelThree = (byte)numericUpDown_GLevelThree.Value;
                _extendProperty.BlueProperty.LevelThree = (byte)numericUpDown_BLevelThree.Value;
            }
            //内部电阻模式
            _extendProperty.RedProperty.RInterMode = checkBox_RInterModeEn.Checked;
            _extendProperty.GreenProperty.RInterMode = checkBox_GInterModeEn.Checked;
            _extendProperty.BlueProperty.RInterMode = checkBox_BInterModeEn.Checked;
            // A channel's resistor mode is stored only when that channel is enabled. A disabled
            // channel keeps its previous mode and just has its enable flag cleared.
            if (checkBox_RInterModeEn.Checked)
            {
                _extendProperty.RedProperty.InterMode = (byte)numericUpDown_RInterMode.Value;
            }
            if (checkBox_GInterModeEn.Checked)
            {
                _extendProperty.GreenProperty.InterMode = (byte)numericUpDown_GInterMode.Value;
            }
            if (checkBox_BInterModeEn.Checked)
            {
                _extendProperty.BlueProperty.InterMode = (byte)numericUpDown_BInterMode.Value;
            }
        }
        #endregion

        #region 【高级模式】

        /// <summary>
        /// 跳转进入高级模式
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch, so UpDataMode first stores the data of the view being
            // left.
            _isClick = true;
            // Toggles the mode: ordinary goes to expert and expert goes to ordinary.
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 切换当前模式
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string _strAdvaced = "";
            if (enable)
            {
                //界面显示
                panel_Expert.Visible = true;
                // The button is labelled with the mode it switches to, so the expert view shows
                // the ordinary-mode text. A missing translation falls back to the built-in text.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out _strAdvaced))
                {
                    _strAdvaced = "普通模式";
                }
                this.crystalButton_Advance.Text = _strAdvaced;
                //界面切换并保存参数数据之前处理
                if (_isClick)
                {
                    // Stores values typed on the ordinary panel into the property before the grid
                    // is refilled from it. The flag is cleared at once, so only one switch reads
                    // back.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // Runs on both user switches and Load, so the grid always reflects the property at
                // the moment the expert view appears.
                UpdateRegUIControl();
            }
            else
            {
                //界面显示
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out _strAdvaced))
                {
                    _strAdvaced = "高级模式";
                }
                this.crystalButton_Advance.Text = _strAdvaced;
                //界面切换并保存参数数据之前处理
                if (_isClick)
                {
                    // Parses the grid into the property before the ordinary controls are refilled
                    // from it.
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                // Refilling also reapplies the GCLK clamp and the combo selections.
                UpdateOrdinaryUI();
            }
            // The flag is written last. SaveDataParam relies on it to choose which view to read.
            this._extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 根据界面显示自动更改按钮名称
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string _strAdvaced = "";
            // Setting panel_Expert.Visible in UpDataMode raises this handler before UpDataMode
            // writes its own text, so in that path UpDataMode's lookup sets the final label. This
            // handler alone sets it when the panel's visibility changes by other means.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out _strAdvaced))
                {
                    _strAdvaced = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out _strAdvaced))
                {
                    _strAdvaced = "高级模式";
                }
            }
            this.crystalButton_Advance.Text = _strAdvaced;
        }

        /// <summary>
        /// 点击设为默认值按钮
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; anything but OK leaves the property and views
            // untouched.
            string _strMsg = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dResult = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, _strMsg, "",
                MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question);
            if (dResult == DialogResult.OK)
            {
                //1.电流增益值
                //2.寄存器页面数据
                _extendProperty.UpdateParamer(_scanBoardProperty);//重置电流
                // After the gains are reset from the board, the register defaults are loaded. The
                // board's scan and GCLK fields are then reapplied, so the defaults keep the
                // current board settings.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // The mode flag is set to match the visible panel, and only that panel is
                // refreshed. The hidden view is refreshed when the user switches to it.
                if (panel_Expert.Visible)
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
        }

        /// <summary>
        /// 重置扩展数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Copies the scan type, refresh count per vertical sync and the three GCLK frequency
            // terms from the board into the working property. RefNumPerVs is cast to ushort.
            _extendProperty.ScanType = (this._scanBoardProperty.StandardLedModuleProp.ScanType);
            _extendProperty.RefNumPerVs = (ushort)this._scanBoardProperty.RefNumPerVs;
            _extendProperty.GclkFreqP = this._scanBoardProperty.GclkFreqP;
            _extendProperty.GclkFreqM = this._scanBoardProperty.GclkFreqM;
            _extendProperty.GclkFreqN = this._scanBoardProperty.GclkFreqN;
            // Uses the values cached by the ScanBdProp setter, not values read from the board now.
            // All three channels get the same GCLK count.
            _extendProperty.RedProperty.GclkNumber = _gclkNumber;
            _extendProperty.GreenProperty.GclkNumber = _gclkNumber;
            _extendProperty.BlueProperty.GclkNumber = _gclkNumber;
            _extendProperty.GclkNumberEn = _gclkNumberEn;
        }

        /// <summary>
        /// 验证输入值
        /// </summary>
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks each edited cell. Invalid text is replaced with "0000" and an error box is
            // shown. Valid text is left as typed, so "1a" stays "1a"; base-16 parsing accepts it
            // later.
            string _strInputErr = string.Empty;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            // Uses the translated format message when one exists, and the built-in text otherwise.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out _strInputErr))
            {
                _strInputErr = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Base-16 conversion to a signed int reads up to eight hex digits as two's
                // complement, so "FFFFFFFF" gives -1. The check below catches both that and values
                // such as "12345" (74565), which exceed 0xFFFF.
                int value = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (value < 0 || value > 0xFFFF)
                {
                    // Out-of-range input is reset to the four-digit zero string, so the grid still
                    // parses when saved.
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, _strInputErr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Non-hex text and an emptied cell (whose null value fails at ToString) both end
                // here and get the same reset and message.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, _strInputErr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 点击去除坏点
        /// </summary>
        private void CrystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Returns quietly when no port is selected or no proxy is attached.
            if (string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null) return;

            // Two byte groups are taken from the property by group number. Only the second is
            // checked for null before sending.
            byte[] regArray = _extendProperty.GetMySpecialGroupBytes(16);
            byte[] regOtherArray = _extendProperty.GetMySpecialGroupBytes(19);
            // Both writes happen only while removal is enabled; otherwise the click does nothing.
            if (checkBox_EnableToRemoveBadPoints.Checked && regOtherArray != null)
            {
                // The first write is synchronous and waits for its reply. The second goes out
                // tagged "RemoveBadPointEn", and CompleteRequestSendExtendData continues the
                // sequence from that tag.
                SendSynchronizeCmd(0x1B000080, regArray);
                // The 32-bit address is split by SendRegDataToHW into a high and a low 16-bit
                // half, as in 0x0200 and 0x0071 here.
                SendRegDataToHW(0x02000071, regOtherArray, "RemoveBadPointEn");
            }
        }

        /// <summary>
        /// 同步发送发送数据
        /// </summary>
        /// <param name="address">寄存器地址</param>
        /// <param name="data">数据集合</param>
        /// <returns></returns>
        private bool SendSynchronizeCmd(UInt32 address, byte[] data)
        {
            // Sends one write and blocks the caller until its reply arrives or 5 s pass. It
            // returns true only for a clean acknowledgement.
            bool isSuccess = false;
            // Starts unsignalled. The completion delegate signals it, which releases the wait
            // below.
            AutoResetEvent are = new AutoResetEvent(false);
            // The write goes to broadcast sender, port and scan-board addresses. The address is
            // split into its high and low 16-bit halves, just as SendRegDataToHW does.
            PackageRequestWriteData dataSetWriteRequestData = new PackageRequestWriteData(SelectedPortName,
            254, SystemAddress.SENDER_BROADCAST_ADDRESS,
            1, SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (UInt16)(address >> 16),
            (UInt16)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length, null, delegate (object sender, CompletePackageRequestEventArgs obj)
            {
                isSuccess = false;
                // Success needs all three results: ack code 0, communication OK and package ok.
                // Any other combination leaves isSuccess false.
                if (obj.Request.AckCode == 0 && obj.Request.CommResult == CommResults.OK && obj.Request.PackResult == PackageResults.ok)
                {
                    isSuccess = true;
                }
                // Signalled on failure as well, so the waiting caller resumes as soon as any reply
                // comes.
                are.Set();
            });
            // If the proxy does not accept the request, the method returns at once without
            // waiting.
            if (!ServerProxy.SendRequestWriteData(dataSetWriteRequestData))
            {
                return false;
            }
            // The click handler waits here for up to 5000 ms. A timeout returns false even if a
            // reply arrives later.
            if (!are.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }

        private void CheckBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The Click event runs after the checkbox has toggled, so Checked already holds the
            // new state. The button and all three channel flags follow it.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
            // Each read of ScanBdProp copies the working property into the board's chip property
            // before the flag is set. The flag is 5 when removal is enabled and 4 when it is not.
            ScanBdProp.BadPointEn = checkBox_EnableToRemoveBadPoints.Checked ? (byte)5 : (byte)4;
            // Sent with an empty tag. On success the callback matches no branch and shows nothing;
            // on failure it shows the send-failed message.
            SendRegDataToHW(0x020001A9, new byte[] { ScanBdProp.BadPointEn }, "");
        }

        /// <summary>
        /// 发送回调
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive off the UI thread. In that case the handler re-invokes itself
            // through Invoke, so the message boxes and button updates below always run on the UI
            // thread.
            if (this.InvokeRequired == false)
            {
                //处理发送回调－－弹窗显示
                string strSend = string.Empty;
                // The tag chooses the follow-up only when all three results show success. Every
                // failed reply, whatever its tag, shows the same error.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    // "SendRegistorDataToHW" comes from the Send button and ends with a success
                    // message.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strSend))
                        {
                            strSend = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strSend, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Prompt);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // After the enable write succeeds, the reset command follows only if
                        // removal is still checked. Otherwise the reply is treated as a
                        // confirmation that the function was switched off.
                        if (checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            // Pauses through CustomTransform.Delay before the reset command is
                            // sent.
                            CustomTransform.Delay(200, 5);
                            // Third step of the bad-point sequence. Its own reply returns here
                            // under the "RemovePointResetCmd" tag.
                            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strSend))
                            {
                                strSend = "取消去除坏点功能成功！";
                            }
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strSend, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Prompt);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strSend))
                        {
                            strSend = "去除成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strSend, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Prompt);
                        // The button is re-enabled only after the final step of the sequence
                        // succeeds.
                        crystalButton_GetRidOfTheBadPoints.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strSend))
                    {
                        strSend = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strSend, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
            else
            {
                // Re-invokes this same handler on the UI thread with the original arguments.
                CompletePackageRequestEventHandler cpreh = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                this.Invoke(cpreh, sender, e);
            }
        }

        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void SendRegData()
        {
            // Nothing is saved or sent until a property has been assigned.
            if (_extendProperty == null)
            {
                return;
            }
            // Saves first, so the bytes sent reflect whichever view is active, the board-derived
            // fields and the current gains.
            SaveDataParam();
            // If the property yields no bytes, nothing is sent and no message appears.
            byte[] sendByteArray = _extendProperty.GetSpecialGroupBytes();
            if (sendByteArray != null)
            {
                // The reply arrives in CompleteRequestSendExtendData under this tag, which shows
                // the success message.
                SendRegDataToHW(0x1B000000, sendByteArray, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        private bool SendRegDataToHW(UInt32 dataAddr, byte[] data, string strTag)
        {
            UInt16 wData16, wDataPort;
            // For example, 0x1B000000 splits into a high half of 0x1B00 and a low half of 0x0000.
            wData16 = (ushort)(dataAddr >> 16);
            wDataPort = (ushort)(dataAddr);

            // Asynchronous write. The tag travels with the request, and
            // CompleteRequestSendExtendData receives the reply.
            PackageRequestWriteData dataSetWriteRequestData = new PackageRequestWriteData(SelectedPortName,
            254, 255,
            1, 255, 65535, wData16, wDataPort, 0,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            // The return value only says whether the proxy accepted the request; the outcome
            // arrives later through the callback.
            return ServerProxy.SendRequestWriteData(dataSetWriteRequestData);
        }
        #endregion

        private void checkBox_Gradientoptimization_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox();
        }

        private void UpdateCheckBox()
        {
            if (_extendProperty == null)
            {
                return;
            }
        }

        private void checkBox_Lasbsabled_CheckedChanged(object sender, EventArgs e)
        {
            // All twelve per-channel controls (three enable checkboxes and nine level boxes)
            // follow the master checkbox. GetDataFromOrdinary reads them only while it is checked.
            checkBox_RLasbsableEn.Enabled = checkBox_GLasbsableEn.Enabled = checkBox_BLasbsableEn.Enabled =
            numericUpDown_RLevelOne.Enabled = numericUpDown_GLevelOne.Enabled = numericUpDown_BLevelOne.Enabled =
            numericUpDown_RLevelTwo.Enabled = numericUpDown_GLevelTwo.Enabled = numericUpDown_BLevelTwo.Enabled =
            numericUpDown_RLevelThree.Enabled = numericUpDown_GLevelThree.Enabled = numericUpDown_BLevelThree.Enabled = checkBox_Lasbsabled.Checked;
        }

        private void checkBox_RInterModeEn_CheckedChanged(object sender, EventArgs e)
        {
            // The mode box is editable only while its channel is enabled.
            numericUpDown_RInterMode.Enabled = this.checkBox_RInterModeEn.Checked;
            // The second argument numbers the channel: 1 for red, 2 for green, 3 for blue. The
            // same numbering is used in the handlers below.
            uC_ChipCurrentGain1.GetResistor((byte)numericUpDown_RInterMode.Value, 1, this.checkBox_RInterModeEn.Checked);
        }

        private void checkBox__GInterModeEn_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_GInterMode.Enabled = this.checkBox_GInterModeEn.Checked;
            uC_ChipCurrentGain1.GetResistor((byte)numericUpDown_GInterMode.Value, 2, this.checkBox_GInterModeEn.Checked);
        }

        private void checkBox_BInterModeEn_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_BInterMode.Enabled = this.checkBox_BInterModeEn.Checked;
            uC_ChipCurrentGain1.GetResistor((byte)numericUpDown_BInterMode.Value, 3, this.checkBox_BInterModeEn.Checked);
        }

        private void numericUpDown_RInterMode_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when UpdateOrdinaryUI sets the value in code, and while the box is
            // disabled. The enable flag is passed along so the gain control can tell these cases
            // apart.
            uC_ChipCurrentGain1.GetResistor((byte)numericUpDown_RInterMode.Value, 1, this.checkBox_RInterModeEn.Checked);
        }

        private void numericUpDown_GInterMode_ValueChanged(object sender, EventArgs e)
        {
            uC_ChipCurrentGain1.GetResistor((byte)numericUpDown_GInterMode.Value, 2, this.checkBox_GInterModeEn.Checked);
        }

        private void numericUpDown_BInterMode_ValueChanged(object sender, EventArgs e)
        {
            uC_ChipCurrentGain1.GetResistor((byte)numericUpDown_BInterMode.Value, 3, this.checkBox_BInterModeEn.Checked);
        }

        private int RegValMin(int a)
        {
            // Looks up the mapped register value and scales it by 0.00525 × 3 × 63.5 (about
            // 1.000125), truncating toward zero. For example, key 0 maps to 42, and 42 × 1.000125
            // truncates to 42.
            return (int)(_currentMaps[a] * 0.00525 * 3 * 63.5);
        }

        private int RegValMax(int a)
        {
            // Subtracts 127 from the mapped value and scales by 0.0156 × 63.5 (0.9906), truncating
            // toward zero. For example, key 171 maps to 255, and 128 × 0.9906 = 126.7968 becomes
            // 126.
            return (int)((_currentMaps[a] - 127) * 0.0156 * 63.5);
        }

        private string GainString(decimal flag, decimal InterMode)
        {
            // Builds a current text from a gain index and a resistor mode. Keys above 171 are
            // missing from the map, so they throw KeyNotFoundException.
            int valMin;
            string strGain;
            // Keys 0 to 85 use the lower scale with divisor 3000; keys above 85 use the upper
            // scale with divisor 1000.
            if (flag <= 85)
            {
                valMin = RegValMin((int)flag);
                // Decimal arithmetic, rounded to two places. For example, flag 0 with mode 2 gives
                // 40 × 42 × 3 / 3000 = 1.68, shown as "1.68mA".
                strGain = Convert.ToString(Math.Round(40 * valMin * (InterMode + 1) / 3000, 2)) + "mA";
            }
            else
            {
                valMin = RegValMax((int)flag);
                // For example, flag 171 with mode 0 gives 40 × 126 × 1 / 1000 = 5.04, shown as
                // "5.04mA".
                strGain = Convert.ToString(Math.Round(40 * valMin * (InterMode + 1) / 1000, 2)) + "mA";
            }
            return strGain;
        }



        #endregion
    }
}
