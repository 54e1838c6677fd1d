/*
 * Edits the register set of one chip inside a scan-board property, offering two views of it: a
 * simple panel of per-colour controls and a 238-row table of raw 16-bit registers shown as hex
 * bytes. The ScanBdProp setter clones the incoming chip property into a working copy, and every
 * view reads from and writes to that copy. SaveDataParam pulls the values of whichever view is
 * active back into the copy and then hands a fresh clone to the board property. The mode button
 * switches views, and before it fills the view being entered it gathers the values from the view
 * being left. The send, bad-point, low-gray and self-calibration actions turn register data into
 * write requests on the server proxy, and a completion callback reports results on the UI thread.
 */
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICN2260miniExtend : NewChip.UC_ChipExtendBase
    {
        #region 字段和属性

        /// <summary>
        /// Set only by the mode button so that UpDataMode knows to gather values from the view
        /// being left; UpDataMode clears it again. The first call from Load leaves it false, so
        /// nothing is gathered at start-up.
        /// </summary>
        private bool _isClick = false;
        private bool _isInitial = false;
        /// <summary>
        /// Working copy of the chip settings. It is a clone taken in the ScanBdProp setter, so
        /// edits here do not touch the caller's object until the getter or SaveDataParam copies
        /// them back.
        /// </summary>
        private ChipICN2260miniRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Board-level property handed in through ScanBdProp. Its ChipPropey receives the working
        /// copy on every get and on every save.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Both values are copied from the incoming chip property in the ScanBdProp setter.
        /// </summary>
        private bool _gclkNumberEn = false;
        private int _gclkNumber = 0;

        /// <summary>
        /// Default Chinese texts. Translate replaces them when a language table is present, so it
        /// must run before InitRegistorList reads entries 0 to 2 for the column headers.
        /// </summary>
        private string[] _strRegistor = new string[4] { "寄存器编号", "高字节", "低字节", "蓝芯片" };
        private string[] _strBlackScreenEnergySaving = new string[3] { "效果优先", "性能优先", "节能优先" };
        private string[] _strDisplayMode = new string[2] { "帧同步模式", "去帧间隔模式" };
        /// <summary>
        /// Starts true, so the first Load opens the register table. UpDataMode updates it at the
        /// end of each switch, and SaveDataParam reads it to decide which view supplies the values.
        /// </summary>
        private bool IsAdvancedMode = true;

        #endregion 字段和属性

        #region 基本方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ICN2260miniExtend()
        {
            ChipType = new ChipType(313, false);
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置ScanBoardProperty
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Refreshes the board property's chip object from the working copy on every read, so a
            // caller never sees stale values. Each access repeats the copy, including the several
            // reads inside numericUpDown_ScanNumIC1_ValueChanged.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // The as-cast yields null when the chip part is of another type. In that case the
                // working copy and the gclk fields keep their earlier contents.
                ChipICN2260miniRGBVExtendProperty chipPropey = value.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (chipPropey != null)
                {
                    // A clone, so that edits made in this control stay apart from the caller's
                    // object until they are saved.
                    _extendProperty = (ChipICN2260miniRGBVExtendProperty)chipPropey.Clone();
                    _gclkNumberEn = chipPropey.GclkNumberEn;
                    _gclkNumber = chipPropey.SubFields;
                }
                // The board property is replaced even when its chip part was not of the expected
                // type.
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// 加载时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_ICN2260miniExtend_Load(object sender, EventArgs e)
        {
            // Order matters here. Translate fills the header texts, InitRegistorList builds the
            // 238 rows that UpdateRegUIControl later indexes, and only then can UpDataMode fill a
            // view.
            _isInitial = true;
            Translate();
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            IntialComBoxControl();
            // IsAdvancedMode is still true and _isClick is false at this point, so this call shows
            // the register table and fills it without gathering values from the simple panel.
            UpDataMode(IsAdvancedMode);
            UpdateCheckBox();
            // Both panels are stacked on the same spot, and switching modes only toggles the
            // visibility of the expert panel. The width is then cut from the design width of 1291
            // down to 635, so only one panel column shows.
            panel_Expert.Location = panel_Oridinary.Location;
            Size = new Size(635, Size.Height);
            _isInitial = false;
            // The designer does not wire this handler. It is attached only after setup, and
            // removing it first keeps a single subscription if Load runs again, so loading the
            // values never writes to hardware.
            checkBox_Low.CheckedChanged -= checkBox_Low_CheckedChanged;
            checkBox_Low.CheckedChanged += checkBox_Low_CheckedChanged;
        }

        #region 抽象方法实现
 
        /// <summary>
        /// 保存界面数据
        /// </summary>
        public override void SaveDataParam()
        {
            // The active view is the source of truth: in simple mode the controls are read, and in
            // advanced mode the hex table is parsed.
            if (!IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                   GetDataFromAdvaced();
            }

            ResetScanBdPropData();
            // Runs after the working copy has been gathered, so the refresh-rate entry receives
            // the current values.
            UpdateAutoRefreshParam();

            _scanBoardProperty.ChipPropey = (ChipICN2260miniRGBVExtendProperty)_extendProperty.Clone();
            // After the assignment above, ChipPropey holds its own copy, which the getter's CopyTo
            // here fills from the working copy. Later edits to the working copy reach the board
            // property only through the getter or a further save.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty);
        }

        private void UpdateAutoRefreshParam()
        {
            // Acts only when the board property has a non-empty auto-refresh list, a working copy
            // exists, and auto-refresh parameters are not being configured separately. Otherwise
            // the list is left as it was.
            if (_scanBoardProperty != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0
                && _extendProperty != null
                && false == IsConfigAutoAdjustRefreshRateParam)
            {
                // Maps the sender's current field rate to the chip's refresh-rate type, so the
                // entry applies to the rate that is active now.
                AutoAdjustFreqType autoAdjustFreqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)(SenderProperty.FieldRate));

                SingleRefreshRateParam refreshRateParam = new SingleRefreshRateParam();
                refreshRateParam.AutoAdjustFreqType = autoAdjustFreqType;
                refreshRateParam.IsConfigCurrentField = true;
                // The working copy itself is passed, not a clone.
                refreshRateParam.RefreshRateParam = _extendProperty;

                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(refreshRateParam);
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipICN2260miniRGBVExtendProperty extendProperty)
        {
        }

        /// <summary>
        /// 下拉框的初始化
        /// </summary>
        private void IntialComBoxControl()
        {
        }

        /// <summary>
        /// 语言处理
        /// </summary>
        private void Translate()
        {
            // Each text is looked up by key, and the current text is passed as the fallback, so a
            // key that is missing keeps the Chinese default.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "highByte2200", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "lowByte2200", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width, minus the row header, into three columns with a margin. At
            // design size this gives (629 - 51) / 3 - 5 = 192 - 5 = 187 pixels per column, using
            // integer division.
            int IntialWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 3 - 5;
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
            column0.Name = "RegistorIndex";
            column0.HeaderText = _strRegistor[0];
            column0.DataPropertyName = "RegistorIndex";
            column0.ReadOnly = true;
            column0.SortMode = DataGridViewColumnSortMode.NotSortable;
            column0.Width = IntialWidth;
            dataGridView_RegistorList.Columns.Add(column0);

            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.Name = "HighByte";
            column1.HeaderText = _strRegistor[1];
            column1.DataPropertyName = "HighByte";
            column1.ReadOnly = true;
            column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column1.Width = IntialWidth;
            dataGridView_RegistorList.Columns.Add(column1);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.Name = "LowByte";
            column2.HeaderText = _strRegistor[2];
            column2.DataPropertyName = "LowByte";
            column2.ReadOnly = true;
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            column2.Width = IntialWidth;
            dataGridView_RegistorList.Columns.Add(column2);

            int index;
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            // Always builds 238 rows, one for each register index 0 to 237. UpdateRegUIControl and
            // GetDataFromAdvaced both rely on this row-to-index mapping.
            for (int i = 0; i < 238; i++)
            {
                DataGridViewRow aRow = new DataGridViewRow();
                aRow.Height = 30;
                index = dataGridView_RegistorList.Rows.Add(aRow);

                // The row label is the index in two hex digits, for example i = 10 gives "REG0A".
                dataGridView_RegistorList.Rows[index].Cells[0].Value = ("REG" + i.ToString("X2"));
                // Each 16-bit register is split into two hex cells. For example, 0x1234 shows "12"
                // in the high-byte cell and "34" in the low-byte cell.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i] >> 8) & 0xff).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i]) & 0xff).ToString("X2");

                // The index cell stays read-only and the two byte cells have ReadOnly cleared.
                // Edits to the byte cells are checked in DataGridView_RegistorList_CellEndEdit.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
            }
        }

        /// <summary>
        /// 更新UI界面
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Rewrites only the two byte cells of the existing 238 rows. It needs InitRegistorList
            // to have built them, and the labels in column 0 are left alone.
            for (int i = 0; i < 238; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i] >> 8) & 0xff).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i]) & 0xff).ToString("X2");
            }
        }

        /// <summary>
        /// 寄存器列表获取参数数据到结构体中
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // RowCount equals the 238 register rows because the grid does not allow adding rows,
            // so row i maps to register i.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dataGridViewRow = dataGridView_RegistorList.Rows[i];
                // Reverses the split made for display. Cells "12" and "34" give (0x12 << 8) + 0x34
                // = 0x1234. Convert.ToUInt16 throws on text that is not hex, which is why
                // CellEndEdit resets bad entries to "00".
                _extendProperty.ScanPropertyRegister.RegisterArray[i] = (ushort)(((Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16) << 8) & 0xff00) + Convert.ToUInt16(dataGridViewRow.Cells[2].Value.ToString(), 16));
            }
        }

        /// <summary>
        /// 更新简易界面数据
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            //消影等级1
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevR);
            // Register fields are pushed into their controls through the base helper. Controls
            // whose ValueChanged handlers write back into the register store the same value again
            // as they are filled.
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevG);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevB);
            //消影时间2
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2R);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2G);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2B);
            //低灰均匀性
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformityR, _extendProperty.ScanPropertyRegister.LowGrayHomogeneity);
            //第一行偏暗补偿
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode);
            // The mode is set before the R, G and B values. Its handler re-reads all three from
            // the register, and the lines that follow then set them again.
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB);

            //低灰补偿细调
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayOptimizeR, _extendProperty.ScanPropertyRegister.LowGrayOptimizeR);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayOptimizeG, _extendProperty.ScanPropertyRegister.LowGrayOptimizeG);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayOptimizeB, _extendProperty.ScanPropertyRegister.LowGrayOptimizeB);
            //低灰补偿粗调
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayWideR, _extendProperty.ScanPropertyRegister.LowGrayWideR);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayWideG, _extendProperty.ScanPropertyRegister.LowGrayWideG);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayWideB, _extendProperty.ScanPropertyRegister.LowGrayWideB);
            //低灰逐级补偿
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLev, _extendProperty.ScanPropertyRegister.LowGrayLev + 1);
            // The level control above shows the stored 0-based level plus one; for example, a
            // stored 0 shows as 1 within the control's range of 1 to 16. Setting it fires its
            // handler, which re-reads R, G and B before these lines set them.
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLevR, _extendProperty.ScanPropertyRegister.LowGrayLevR);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLevG, _extendProperty.ScanPropertyRegister.LowGrayLevG);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLevB, _extendProperty.ScanPropertyRegister.LowGrayLevB);
            //耦合优化
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationR);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationG);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationB);
            // Check boxes are assigned directly. None of these three has a handler, so setting
            // them triggers nothing.
            this.checkBox_EnableCouplingR.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENR;
            this.checkBox_EnableCouplingG.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENG;
            this.checkBox_EnableCouplingB.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENB;

            #region 耦合优化时间
            SetNumericUpDownControlValue(this.numericUpDown_SlowlyOpenR, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeR);
            SetNumericUpDownControlValue(this.numericUpDown_SlowlyOpenG, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeG);
            SetNumericUpDownControlValue(this.numericUpDown_SlowlyOpenB, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeB);

            SetNumericUpDownControlValue(this.numericUpDown_RTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeR);
            SetNumericUpDownControlValue(this.numericUpDown_GTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeG);
            SetNumericUpDownControlValue(this.numericUpDown_BTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeB);

            // The three coupling controls take their upper bound from the register object instead
            // of the designer's 255. Lowering Maximum also pulls a larger control value down to
            // the bound.
            int maxCouplingOptimizationR = _extendProperty.ScanPropertyRegister.CouplingOptimizationMAX;
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = this.numericUpDown_BCouplingOptimizationFirst.Maximum = this.numericUpDown_RCouplingOptimizationFirst.Maximum = maxCouplingOptimizationR;

            // The stored bytes are clamped to the same bound, so the register agrees with what the
            // controls can now hold.
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationR > maxCouplingOptimizationR)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationR = (byte)maxCouplingOptimizationR;
            }
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationB > maxCouplingOptimizationR)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationB = (byte)maxCouplingOptimizationR;
            }
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationG > maxCouplingOptimizationR)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationG = (byte)maxCouplingOptimizationR;
            }
            #endregion 耦合优化时间

            SetNumericUpDownControlValue(this.numericUpDown_RKneeVoltage, _extendProperty.ScanPropertyRegister.LineBlankLevel);
            // The line-time controls allow up to 10086, while the stored value is a byte.
            // GetDataFromOrdinary clamps it on the way back.
            SetNumericUpDownControlValue(this.numericUpDown_LineTime1, _extendProperty.ScanPropertyRegister.Line_len);
            SetNumericUpDownControlValue(this.numericUpDown_LineTime2, _extendProperty.ScanPropertyRegister.Line_len2);

            this.checkBox_GradientoptimizationG.Checked = _extendProperty.ScanPropertyRegister.BlackEconmic;

            // The handler is detached while Checked is set, so refreshing this view does not send
            // the register group to hardware.
            this.checkBox_Low.CheckedChanged -= checkBox_Low_CheckedChanged;
            this.checkBox_Low.Checked = (_extendProperty.ScanPropertyRegister.LowGrayCorrectionMode == 2) ? true : false;
            this.checkBox_Low.CheckedChanged += checkBox_Low_CheckedChanged;
            // numericUpDown1 shows the raw correction mode, with a design range of 0 to 3. The
            // check box above is ticked only when that mode is 2.
            SetNumericUpDownControlValue(this.numericUpDown1, _extendProperty.ScanPropertyRegister.LowGrayCorrectionMode);

            // The "启用" box next to the sleep-mode label holds SleepMode, and the box beside the
            // black-screen label holds BlackEconmic.
            this.checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.ScanPropertyRegister.SleepMode;
            SetNumericUpDownControlValue(this.numericUpDown_LevelTenR, _extendProperty.ScanPropertyRegister.LevelTenR);
            SetNumericUpDownControlValue(this.numericUpDown_LevelTenG, _extendProperty.ScanPropertyRegister.LevelTenG);
            SetNumericUpDownControlValue(this.numericUpDown_LevelTenB, _extendProperty.ScanPropertyRegister.LevelTenB);

            SetNumericUpDownControlValue(this.numericUpDown_FreamInterval, _extendProperty.ScanPropertyRegister.FreamInterval);
            this.checkBox_FreamIntervalEn.Checked = _extendProperty.ScanPropertyRegister.FreamIntervalEn;
            SetNumericUpDownControlValue(this.numericUpDown_ScanNumIC1, _extendProperty.ScanPropertyRegister.ScanNumIC1);
            // The second scan count is shown in a label, not in a spin box. Its text is parsed
            // back with Convert.ToByte in GetDataFromOrdinary.
            this.numericUpDown_ScanNumIC2.Text = _extendProperty.ScanPropertyRegister.ScanNumIC2.ToString();

            SetNumericUpDownControlValue(this.numericUpDown_IREFR, _extendProperty.ScanPropertyRegister.IREFR);
            SetNumericUpDownControlValue(this.numericUpDown_IREFG, _extendProperty.ScanPropertyRegister.IREFG);
            SetNumericUpDownControlValue(this.numericUpDown_IREFB, _extendProperty.ScanPropertyRegister.IREFB);
            // These six are set through Value directly, not through the helper. NumericUpDown
            // throws ArgumentOutOfRangeException when a value lies outside its range, so the gain
            // bytes must be 0 to 15 and the colour bytes 0 to 127.
            numericUpDown_IGainR.Value = _extendProperty.ScanPropertyRegister.LgainR;
            numericUpDown_IGainG.Value = _extendProperty.ScanPropertyRegister.LgainG;
            numericUpDown_IGainB.Value = _extendProperty.ScanPropertyRegister.LgainB;
            comboBoxWithTooltip_Color_adjR.Value = _extendProperty.ScanPropertyRegister.Color_adjR;
            comboBoxWithTooltip_Color_adjG.Value = _extendProperty.ScanPropertyRegister.Color_adjG;
            comboBoxWithTooltip_Color_adjB.Value = _extendProperty.ScanPropertyRegister.Color_adjB;

            // Refreshes the three computed-gain labels once more after all their inputs are set.
            // Each input change has already triggered it through its ValueChanged handler.
            UpdateIgain();

            this.Frm_ExtendPropertyNew.Checked = _extendProperty.ScanPropertyRegister.ExtendMode;
            // checkBox_SelfRight has a CheckedChanged handler wired in the designer. It is detached
            // while the state is set here, so no self-calibration write is broadcast.
            checkBox_SelfRight.CheckedChanged -= checkBox_SelfRight_CheckedChanged;
            checkBox_SelfRight.Checked = _extendProperty.IsOpenICCorrect;
            checkBox_SelfRight.CheckedChanged += checkBox_SelfRight_CheckedChanged;
        }

        private void UpdateIgain()
        {
            // Red uses Gain, which has an extra factor of 1.5, while green and blue use GainGB.
            // Each result is shown with two decimals.
            this.label_GainsR.Text = Gain(((byte)this.numericUpDown_IREFR.Value), (byte)this.numericUpDown_IGainR.Value, (byte)this.comboBoxWithTooltip_Color_adjR.Value).ToString("0.00");
            this.label_GainsG.Text = GainGB(((byte)this.numericUpDown_IREFG.Value), (byte)this.numericUpDown_IGainG.Value, (byte)this.comboBoxWithTooltip_Color_adjG.Value).ToString("0.00");
            this.label_GainsB.Text = GainGB(((byte)this.numericUpDown_IREFB.Value), (byte)this.numericUpDown_IGainB.Value, (byte)this.comboBoxWithTooltip_Color_adjB.Value).ToString("0.00");
        }

        private double Gain(byte IRFE, byte Lagin, byte ColorAdj)
        {
            // With the design defaults IREF 3, gain 3 and colour adjust 3: 4 × 0.1 × 4 × 1.5 ×
            // (0.5 + 3/127) = 2.4 × 0.5236 ≈ 1.2567, which shows as "1.26".
            return (IRFE + 1) * 0.1 * (Lagin + 1) * 1.5 * (0.5 + ((float)ColorAdj) / 127);
        }

        private double GainGB(byte IRFE, byte Lagin, byte ColorAdj)
        {
            // The same formula without the 1.5 factor. The design defaults give 1.6 × 0.5236 ≈
            // 0.8378, which shows as "0.84".
            return (IRFE + 1) * 0.1 * (Lagin + 1) * (0.5 + ((float)ColorAdj) / 127);
        }

        /// <summary>
        /// 普通模式获取参数数据到结构体中
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Copies every simple-view control into the working copy. An explicit cast of a
            // decimal above 255 to byte throws OverflowException, so the control ranges keep these
            // values inside a byte.
            _extendProperty.ScanPropertyRegister.BlankingLevR = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLevG = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLevB = (byte)this.numericUpDown_BShadowEliminationLevel.Value;

            _extendProperty.ScanPropertyRegister.BlankingLev2R = (byte)this.numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2G = (byte)this.numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2B = (byte)this.numericUpDown_BShadowEliminationTime.Value;

            _extendProperty.ScanPropertyRegister.LowGrayHomogeneity = (byte)this.numericUpDown_LowAshUniformityR.Value;

            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

            _extendProperty.ScanPropertyRegister.LowGrayOptimizeR = (byte)this.numericUpDown_LowGrayOptimizeR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeG = (byte)this.numericUpDown_LowGrayOptimizeG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeB = (byte)this.numericUpDown_LowGrayOptimizeB.Value;

            _extendProperty.ScanPropertyRegister.LowGrayWideR = (byte)this.numericUpDown_LowGrayWideR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayWideG = (byte)this.numericUpDown_LowGrayWideG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayWideB = (byte)this.numericUpDown_LowGrayWideB.Value;

            // Reverses the display offset: control value 1 is stored as 0, and 16 is stored as 15.
            _extendProperty.ScanPropertyRegister.LowGrayLev = (byte)((this.numericUpDown_LowGrayLev.Value - 1));
            _extendProperty.ScanPropertyRegister.LowGrayLevR = (byte)this.numericUpDown_LowGrayLevR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayLevG = (byte)this.numericUpDown_LowGrayLevG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayLevB = (byte)this.numericUpDown_LowGrayLevB.Value;

            _extendProperty.ScanPropertyRegister.CouplingOptimizationR = (byte)this.numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationG = (byte)this.numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationB = (byte)this.numericUpDown_BCouplingOptimizationFirst.Value;

            _extendProperty.ScanPropertyRegister.CouplingOptimizationENR = this.checkBox_EnableCouplingR.Checked;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationENG = this.checkBox_EnableCouplingG.Checked;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationENB = this.checkBox_EnableCouplingB.Checked;

            _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeR = (byte)this.numericUpDown_SlowlyOpenR.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeG = (byte)this.numericUpDown_SlowlyOpenG.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeB = (byte)this.numericUpDown_SlowlyOpenB.Value;

            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeR = (byte)this.numericUpDown_RTime.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeG = (byte)this.numericUpDown_GTime.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeB = (byte)this.numericUpDown_BTime.Value;

            // Math.Min caps the 10086-limited line times at 255 before the cast. For example, 300
            // is stored as 255 instead of throwing.
            _extendProperty.ScanPropertyRegister.Line_len = (byte)Math.Min(this.numericUpDown_LineTime1.Value, byte.MaxValue);
            _extendProperty.ScanPropertyRegister.Line_len2 = (byte)Math.Min(this.numericUpDown_LineTime2.Value, byte.MaxValue);

            _extendProperty.ScanPropertyRegister.LineBlankLevel = (byte)this.numericUpDown_RKneeVoltage.Value;

            _extendProperty.ScanPropertyRegister.SleepMode = this.checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.ScanPropertyRegister.BlackEconmic = this.checkBox_GradientoptimizationG.Checked;
            _extendProperty.ScanPropertyRegister.FreamIntervalEn = this.checkBox_FreamIntervalEn.Checked;
            _extendProperty.ScanPropertyRegister.FreamInterval = (byte)this.numericUpDown_FreamInterval.Value;

            _extendProperty.ScanPropertyRegister.LevelTenR = (byte)this.numericUpDown_LevelTenR.Value;
            _extendProperty.ScanPropertyRegister.LevelTenG = (byte)this.numericUpDown_LevelTenG.Value;
            _extendProperty.ScanPropertyRegister.LevelTenB = (byte)this.numericUpDown_LevelTenB.Value;
            _extendProperty.ScanPropertyRegister.ScanNumIC1 = (byte)this.numericUpDown_ScanNumIC1.Value;
            // Parses the label text. Text that is not a number from 0 to 255 throws here.
            _extendProperty.ScanPropertyRegister.ScanNumIC2 = Convert.ToByte(this.numericUpDown_ScanNumIC2.Text);
         
            _extendProperty.ScanPropertyRegister.IREFR = (byte)this.numericUpDown_IREFR.Value;
            _extendProperty.ScanPropertyRegister.IREFG = (byte)this.numericUpDown_IREFG.Value;
            _extendProperty.ScanPropertyRegister.IREFB = (byte)this.numericUpDown_IREFB.Value;
            _extendProperty.ScanPropertyRegister.LgainR = (byte)numericUpDown_IGainR.Value;
            _extendProperty.ScanPropertyRegister.LgainG = (byte)numericUpDown_IGainG.Value;
            _extendProperty.ScanPropertyRegister.LgainB = (byte)numericUpDown_IGainB.Value;
            _extendProperty.ScanPropertyRegister.Color_adjR = (byte)comboBoxWithTooltip_Color_adjR.Value;
            _extendProperty.ScanPropertyRegister.Color_adjG = (byte)comboBoxWithTooltip_Color_adjG.Value;
            _extendProperty.ScanPropertyRegister.Color_adjB = (byte)comboBoxWithTooltip_Color_adjB.Value;
            // numericUpDown1 is stored into LowGary. LowGrayCorrectionMode is written only by the
            // low-gray check box handler.
            _extendProperty.ScanPropertyRegister.LowGary = (byte)numericUpDown1.Value;

            _extendProperty.ScanPropertyRegister.ExtendMode = Frm_ExtendPropertyNew.Checked;
            // Self-calibration state reaches the working copy only here. The check box handler
            // itself only sends a command.
            _extendProperty.IsOpenICCorrect = checkBox_SelfRight.Checked;
        }

        /// <summary>
        /// 点击高级模式或简易模式按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven so that UpDataMode gathers the values of the view
            // being left before toggling.
            _isClick = true;
            UpDataMode(!IsAdvancedMode);
        }

        /// <summary>
        /// 界面跟新模式方法
        /// </summary>
        /// <param name="enable"></param>
        private void UpDataMode(bool enable)
        {
            string DisplayAreaContent;
            // enable = true means the register table. Setting Visible can fire
            // Panel_Expert_VisibleChanged, which sets the button text; the lines after it set the
            // text again, so this method's language keys decide the final label.
            if (enable) //高级模式
            {
                this.panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out DisplayAreaContent))
                {
                    DisplayAreaContent = "普通模式";
                }
                this.crystalButton_Advance.Text = DisplayAreaContent;

                //普通模式
                if (_isClick)
                {
                    // Leaving the simple view: its controls are gathered into the working copy
                    // first, so the table then shows those edits.
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                // The table is refreshed from the working copy every time the advanced view opens,
                // including at Load.
                UpdateRegUIControl();
            }
            else//普通模式
            {
                this.panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out DisplayAreaContent))
                {
                    DisplayAreaContent = "高级模式";
                }
                this.crystalButton_Advance.Text = DisplayAreaContent;

                //高级模式
                if (_isClick)
                {
                    // Leaving the table: the hex cells are parsed into the working copy before the
                    // simple controls are filled from it.
                    GetDataFromAdvaced();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }
            // Stored last, so SaveDataParam reads the view that is now showing.
            IsAdvancedMode = enable;
        }
        #endregion
        /// <summary>
        /// 是否展开回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string DisplayAreaContent;
            // The button shows the mode it would switch to. A visible table gives the
            // ordinary-mode label, and a hidden one gives the advanced-mode label.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out DisplayAreaContent))
                {
                    DisplayAreaContent = "普通模式";
                }
                this.crystalButton_Advance.Text = DisplayAreaContent;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out DisplayAreaContent))
                {
                    DisplayAreaContent = "高级模式";
                }
                this.crystalButton_Advance.Text = DisplayAreaContent;
            }
        }

        /// <summary>
        /// 恢复默认值 回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation. Cancelling leaves the working copy and both views unchanged.
            string DisplayAreaContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, DisplayAreaContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.question) == DialogResult.OK)
            {
                // The working copy is first updated from the board property and then reset to chip
                // defaults. Nothing is sent to hardware, and the defaults reach the board only on
                // a later save or send.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();

                // The view to refresh is chosen by panel visibility, and IsAdvancedMode is set to
                // match, so a later save reads the view that was refreshed.
                if (this.panel_Expert.Visible)
                {
                    IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        private void ResetScanBdPropData()
        {
        }

        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string DisplayAreaContent = string.Empty;

            int row = e.RowIndex;
            int column = e.ColumnIndex;
            //取出字符串转换为整数，进行比较，并且取出是否为0-255之间的数，在否则弹出对话框提示输入错误
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out DisplayAreaContent))
            {
                DisplayAreaContent = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            try
            {
                // The cell text is parsed as hex. "1F" gives 31 and is kept. "100" gives 256, and
                // "FFFFFFFF" parses to -1; both fail the range check, so the cell becomes "00" and
                // a warning is shown.
                int inputInt = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[column].Value.ToString(), 16);
                if ((inputInt < 0) || (inputInt > 255))
                {
                    dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, DisplayAreaContent, "", MessageBoxButtons.OK, MessageBoxIconType.warning);
                }
            }
            catch
            {
                // Text that is not hex, or a cleared cell whose null Value fails on ToString,
                // lands here. The cell is reset to "00" and the same warning appears.
                dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X2");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, DisplayAreaContent, "", MessageBoxButtons.OK, MessageBoxIconType.warning);
            }
        }

        /// <summary>
        /// 点击去除坏点按钮的回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The flag goes into the working copy at once; the two writes below do not wait for a
            // save.
            _extendProperty.ScanPropertyRegister.RemoveBadEn = this.checkBox_BadPointClear.Checked;//芯片预留寄存器0x33bit1——坏点去除使能信号
            if (this.checkBox_BadPointClear.Checked)
            {
                // Two writes, 30 ms apart, sent from the UI thread. The first has an empty tag, so
                // its success shows no message, while a failure still warns through
                // CompleteRequestSendExtendData.
                SendRegDataToHW(0x1B0004A0, new byte[] { 0x00, 0x0A, 0x00, 0x0A }, "");
                System.Threading.Thread.Sleep(30);
                // This tag makes the completion handler show the "sent successfully" message once
                // the second write succeeds.
                SendRegDataToHW(0x1B000004, new byte[] { 0x00, 0x09 }, "SendRegistorDataToHW");
            }
            else
            {
                SendRegDataToHW(0x1B0004A0, new byte[4], "");
                System.Threading.Thread.Sleep(30);
                SendRegDataToHW(0x1B000004, new byte[] { 0x00, 0x08 }, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送USB同步命令到硬件的消息回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The proxy may report completion on another thread, so the else branch re-enters this
            // method on the UI thread before any control or message box is touched.
            if (!InvokeRequired)
            {
                string DisplayAreaContent = string.Empty;
                // A request counts as successful only when the ack code is 0, the communication
                // result is Success and the package result is ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // On success the tag picks the follow-up. An empty or unmatched tag falls
                    // through silently, which is why the untagged writes give no success message.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out DisplayAreaContent))
                        {
                            DisplayAreaContent = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, DisplayAreaContent, "", MessageBoxButtons.OK, MessageBoxIconType.information);
                        return;
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // A successful enable request starts a second step: after a delay, a reset
                        // command is sent with its own tag, and its completion comes back into
                        // this method.
                        if (this.checkBox_BadPointClear.Checked)
                        {
                            CustomTransform.Delay(200, 5);
                            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                            return;
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out DisplayAreaContent))
                            {
                                DisplayAreaContent = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, DisplayAreaContent, "", MessageBoxButtons.OK, MessageBoxIconType.information);
                            return;
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out DisplayAreaContent))
                        {
                            DisplayAreaContent = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, DisplayAreaContent, "", MessageBoxButtons.OK, MessageBoxIconType.information);
                        // The bad-point box is re-enabled only after the reset command succeeds.
                        checkBox_BadPointClear.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // Any failure shows the same warning whatever the tag, including failures of
                    // untagged writes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out DisplayAreaContent))
                    {
                        DisplayAreaContent = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, DisplayAreaContent, "", MessageBoxButtons.OK, MessageBoxIconType.warning);

                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run this method with
                // the same arguments.
                CompletePackageRequestEventHandler _invokeMethodDelegate = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(_invokeMethodDelegate, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 点击发送按钮回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送数据给硬件
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }

            // Saving first gathers the active view into the working copy, so the bytes built next
            // match what is on screen.
            SaveDataParam();

            // A null result sends nothing, and no message is shown.
            byte[] sendData = this._extendProperty.GetSpecialGroupBytes();

            if (sendData != null)
            {
                SendRegDataToHW(0x1B000000, sendData, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送数据给端口
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit halves. For example, 0x1B0004A0 gives
            // high 0x1B00 and low 0x04A0.
            ushort sendAddrHigh = (ushort)(dataAddr >> 16);
            ushort sendAddrLow = (ushort)dataAddr;
            // The tag travels with the request, and CompleteRequestSendExtendData receives it with
            // the completion.
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName, 0xfe,
                0xFF, 0x01, 0xFF, 0xFFFF, sendAddrHigh, sendAddrLow, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length,
                 null, CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 勾选梯度优化回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Gradientoptimization_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox();
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private void UpdateCheckBox()
        {
        }

        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the register object is read from the .xlsx file. If the read fails, the
                // working copy keeps its old registers.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Filter|*.xlsx;";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The register object is replaced only when the read succeeds. Both the simple
                    // view and the register table are refreshed here.
                    if (XM2260miniFileReadAndWrite.ReadRegisterDataFromFile(dialog.FileName, out ChipICN2260miniExtendProperty register))
                    {
                        // The whole register object is replaced, and then both views are refreshed
                        // from it so neither shows old values.
                        _extendProperty.ScanPropertyRegister = register;
                        UpdateOrdinaryUI();
                        UpdateRegUIControl();
                        MessageBox.Show("加载配置文件成功");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the reader is shown as a message, so the
                // control stays usable.
                MessageBox.Show(ex.Message);
            }

        }

        private void crystalButton_SaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Filter|*.xlsx;";
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveFileDialog.FileName;
                // Writes the register object as it stands. GetDataFromOrdinary and
                // GetDataFromAdvaced are not called first, so only values already in the working
                // copy are saved: those written by the direct ValueChanged handlers, a mode
                // switch, a send or SaveDataParam.
                if (XM2260miniFileReadAndWrite.ToFileFromRegisters(_extendProperty.ScanPropertyRegister, filePath))
                {
                    MessageBox.Show("保存配置文件成功");
                }
            }
        }

        private void numericUpDown_IREFR_ValueChanged(object sender, EventArgs e)
        {
            // All nine current inputs (IREF, gain and colour adjust for R, G and B) call
            // UpdateIgain, so the computed-gain labels follow every change.
            UpdateIgain();
        }

        private void numericUpDown_IGainR_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void comboBoxWithTooltip_Color_adjR_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void numericUpDown_IREFG_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void numericUpDown_IGainG_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void comboBoxWithTooltip_Color_adjG_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void numericUpDown_IREFB_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void numericUpDown_IGainB_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void comboBoxWithTooltip_Color_adjB_ValueChanged(object sender, EventArgs e)
        {
            UpdateIgain();
        }

        private void numericUpDown_ScanNumIC1_ValueChanged(object sender, EventArgs e)
        {
            // Returns early when either object is null.
            if (ScanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // The first scan count is limited to the module's pixel rows. Lowering Maximum below
            // the current value pulls the value down, which fires this handler again.
            this.numericUpDown_ScanNumIC1.Maximum = ScanBdProp.StandardLedModuleProp.ModulePixelRows;
            _extendProperty.ScanPropertyRegister.ScanNumIC1 = (byte)this.numericUpDown_ScanNumIC1.Value;
            // The second chip takes the remaining rows: with 32 rows and a first count of 12, the
            // second is 20. The value is written to the register and to the label.
            _extendProperty.ScanPropertyRegister.ScanNumIC2 = (byte)(ScanBdProp.StandardLedModuleProp.ModulePixelRows - _extendProperty.ScanPropertyRegister.ScanNumIC1);
            this.numericUpDown_ScanNumIC2.Text = (ScanBdProp.StandardLedModuleProp.ModulePixelRows - _extendProperty.ScanPropertyRegister.ScanNumIC1).ToString();
        }

        private void numericUpDown_RLowGrayFirstLineDarkCompsentionMode_ValueChanged(object sender, EventArgs e)
        {
            // The mode is written first. The three compensation controls are then re-read from the
            // register, so they show what the register reports after the mode change.
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value;
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB);
        }

        private void numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            // Each per-channel compensation and level change is written into the working copy at
            // once, without waiting for a save.
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR = (byte)this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
        }

        private void numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG = (byte)this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
        }

        private void numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB = (byte)this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
        }

        private void numericUpDown_LowGrayLev_ValueChanged(object sender, EventArgs e)
        {
            // The control value is stored minus one, and the R, G and B level controls are re-read
            // from the register afterwards.
            _extendProperty.ScanPropertyRegister.LowGrayLev = (byte)((this.numericUpDown_LowGrayLev.Value - 1));
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLevR, _extendProperty.ScanPropertyRegister.LowGrayLevR);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLevG, _extendProperty.ScanPropertyRegister.LowGrayLevG);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayLevB, _extendProperty.ScanPropertyRegister.LowGrayLevB);
        }

        private void numericUpDown_LowGrayLevR_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevR = (byte)this.numericUpDown_LowGrayLevR.Value;
        }

        private void numericUpDown_LowGrayLevG_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevG = (byte)this.numericUpDown_LowGrayLevG.Value;
        }

        private void numericUpDown_LowGrayLevB_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevB = (byte)this.numericUpDown_LowGrayLevB.Value;
        }

        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string DisplayAreaContent;
            // The localised progress text is shown while the asynchronous template runs SendToHW.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out DisplayAreaContent))
            {
                DisplayAreaContent = "正在发送数据，请稍后...";
            }

            //添加方法        
            List<Func<object[], ResultData>> mainMethods = new List<Func<object[], ResultData>> { SendToHW };
            // The method list and message list are paired by position: message 0 belongs to
            // SendToHW.
            List<string> mainMethodMessages = new List<string> { DisplayAreaContent };

            //发送逻辑
            Func<ResultData, object[]> AfterMainSuccessedFunc = delegate (ResultData res)
            {
                // The template receives only a success flag derived from the reply result.
                return new object[] { (res.ReplyPackageResult == ReplyPackageResult.Success) };
            };
            // The order of this array matters: SendToHW reads the address, tag and data from
            // positions 2, 3 and 4.
            object[] args = new object[] { ServerProxy, this.SelectedPortName, Addr, Tag, Data };
            //统一模式发送下载
            Global.AsyncCommandTemplateMethod(new object[] { mainMethods, mainMethodMessages, AfterMainSuccessedFunc, args, ParentForm, false }, AsyncCommandType.CommonTemplate);
        }

        private ResultData SendToHW(object[] args)
        {
            // These indexes must match the args array built in SendDataToHW.
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];
            //发送
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, this.SelectedPortName, DeviceTypes.Sender
            , new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }
            , Addr, Tag, Data))
            {
                // The command is broadcast to every sender, port and scan board. A false return
                // becomes a Fail result whose message carries the tag.
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = Tag + ReplyPackageResult.Fail.ToString() };
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success.ToString() };
        }

        private void checkBox_Low_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling writes correction mode 2 and sends the register group twice: first with
            // LowGrayCorrectionOpen at 10 and then at 5, with 500 ms pauses. Together the pauses
            // block the UI thread for about one second.
            if (this.checkBox_Low.Checked)
            {
                SetNumericUpDownControlValue(this.numericUpDown1, 2);
                _extendProperty.ScanPropertyRegister.LowGrayCorrectionMode = 2;
                _extendProperty.ScanPropertyRegister.LowGrayCorrectionOpen = 10;
                byte[] sendData1 = this._extendProperty.GetSpecialGroupBytes();
                if (sendData1 != null)
                {
                    SendRegDataToHW(0x1B000000, sendData1, "");
                }
                Thread.Sleep(500);
                _extendProperty.ScanPropertyRegister.LowGrayCorrectionOpen = 5;
                sendData1 = this._extendProperty.GetSpecialGroupBytes();
                if (sendData1 != null)
                {
                    SendRegDataToHW(0x1B000000, sendData1, "");
                }
                Thread.Sleep(500);
            }
            else
            {
                // Disabling sets the mode to 0 and sends the group once. LowGrayCorrectionOpen
                // keeps its last value.
                SetNumericUpDownControlValue(this.numericUpDown1, 0);
                _extendProperty.ScanPropertyRegister.LowGrayCorrectionMode = 0;
                byte[] sendData = this._extendProperty.GetSpecialGroupBytes();
                if (sendData != null)
                {
                    SendRegDataToHW(0x1B000000, sendData, "");
                }
            }
        }

        private void checkBox_SelfRight_CheckedChanged(object sender, EventArgs e)
        {
            // The box state maps to one of two byte values written to a single address. The stored
            // IsOpenICCorrect flag changes only when GetDataFromOrdinary runs.
            if (this.checkBox_SelfRight.Checked)
            {
                SendSynchronizeCmd(0x020000EC, new byte[] { 0x55 });
            }
            else
            {
                SendSynchronizeCmd(0x020000EC, new byte[] { 0x00 });
            }
        }

        private void SendSynchronizeCmd(uint address, byte[] data)
        {
            AutoResetEvent resetEvent = new AutoResetEvent(false);
            // The command is sent to the broadcast addresses with no tag, so it does not go
            // through CompleteRequestSendExtendData.
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName, 0xfe,
                SystemAddress.SENDER_BROADCAST_ADDRESS, 0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length,
                 null, (object sender, CompletePackageRequestEventArgs obj) =>
                 {
                     // Completion only signals the local event, so neither success nor failure
                     // produces a message.
                     resetEvent.Set();
                 }
                );
            this.ServerProxy.SendRequestWriteData(request);
        }

        #endregion 基本方法
    }
}
