/*
 * Lets the user view and edit the register settings of one LED driver chip type and write them to
 * hardware. There are two views: a form of labelled red, green and blue numeric fields, and a
 * 238-row hexadecimal register table. The working copy lives in _extendProperty. The ScanBdProp
 * setter clones it in from the scan-board property, both views read from and write into it, and
 * SaveDataParam copies it back onto the board. Toggling views first pulls values out of the view
 * being left, and saving pulls from whichever view IsAdvancedMode marks as current. Sending saves
 * first, then issues a write request whose completion callback is marshalled onto the UI thread to
 * report the result; register sets can also be loaded from or saved to .xlsx files or reset to
 * chip defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Nova.Control;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// A scan-board chip extension page built on UC_ChipExtendBase; the base supplies
    /// LanguageTable, SenderProperty, ServerProxy, SelectedPortName and the
    /// SetNumericUpDownControlValue helper used throughout.
    /// </summary>
    public class UC_ICN2260miniExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Starts true, so the first Load shows the register table. SaveDataParam reads it to
        /// decide which view supplies the data, and UpDataMode and the default-value handler keep
        /// it in step with the visible panel.
        /// </summary>
        private bool IsAdvancedMode = true;    //界面模式控制标志

        #region  成员变量

        //是否是人为按键操作界面
        private bool _isClick;
        /// <summary>
        /// Raised only for the duration of the Load handler.
        /// </summary>
        private bool _isInitial;
        /// <summary>
        /// The working register set edited by both views. It is cloned from the incoming scan-board
        /// property in the ScanBdProp setter, so edits here do not touch the caller's object until
        /// SaveDataParam or the getter copies them back.
        /// </summary>
        private ChipICN2260miniRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Captured from the incoming chip property whenever ScanBdProp is set.
        /// </summary>
        private bool _gclkNumberEn;
        private int _gclkNumber;
        /// <summary>
        /// Holds the scan-board object last handed to the setter; the setter keeps that reference
        /// rather than a copy.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Header texts for the register grid columns, indexed 0 to 2 by InitRegistorList.
        /// </summary>
        private readonly string[] _strRegistor = new string[] { "寄存器编号", "高字节", "低字节", "蓝芯片" };

        //Translate
        private readonly string[] _strBlackScreenEnergySaving = { "效果优先", "性能优先", "节能优先" };
        /// <summary>
        /// Translate overwrites these elements in place; readonly only fixes the array reference,
        /// not its contents.
        /// </summary>
        private readonly string[] _strDisplayMode = { "帧同步模式", "去帧间隔模式" };
        #endregion  成员变量

        /// <summary>
        /// The chip type is fixed before InitializeComponent builds the controls.
        /// </summary>
        public UC_ICN2260miniExtend()
        {
            ChipType = new ChipType(ChipTypeList.世裕驱动芯片ICT2260MINI);
            InitializeComponent();
        }

        /// <summary>
        /// The getter copies the working set into the board's own chip property before returning
        /// the board, so callers always see the latest edits. It depends on the setter having
        /// supplied an ICN2260mini property first; otherwise _extendProperty is still null.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The board's ChipPropey is cast with as, so it must already be a
                // ChipICN2260miniRGBVExtendProperty for CopyTo to receive a target.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // A board whose chip property is of another type passes the null check as false.
                // The board is then stored, but the working set and the two gclk fields keep their
                // previous values.
                ChipICN2260miniRGBVExtendProperty extendProperty = value.ChipPropey as ChipICN2260miniRGBVExtendProperty;
                if (extendProperty != null)
                {
                    // Cloning decouples the page's edits from the caller's object until they are
                    // explicitly copied back.
                    _extendProperty = (ChipICN2260miniRGBVExtendProperty)extendProperty.Clone();
                    _gclkNumberEn = extendProperty.GclkNumberEn;
                    _gclkNumber = extendProperty.SubFields;
                }
                // The board itself is kept by reference, so later writes through ScanBdProp land
                // on the caller's object.
                _scanBoardProperty = value;
            }
        }

        #region  控件事件
        /// <summary>
        /// Load order matters. Texts are translated before anything is drawn, the register grid is
        /// built before UpDataMode refreshes it, and the scan-count control is set up before the
        /// ordinary view is populated.
        /// </summary>
        private void UC_ICN2260miniExtend_Load(object sender, EventArgs e)
        {
            _isInitial = true;
            //界面多语言
            Translate();
            //界面电流增益控件
            InitCurrentGain(_extendProperty);
            //初始化寄存器列表
            InitRegistorList();
            //其他控件
            IntialComBoxControl();
            //Expert UI
            UpDataMode(IsAdvancedMode);
            // The designer places panel_Expert beside panel_Oridinary at x=641 on a
            // 1272-pixel-wide control. Moving it onto the ordinary panel's location and narrowing
            // the control to 635 leaves only one panel visible at a time.
            UpdateCheckBox();
            //UI界面
            panel_Expert.Location = panel_Oridinary.Location;
            Size = new Size(635, Size.Height);
            _isInitial = false;
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        public override void SaveDataParam()
        {
            //高级界面赋值
            if (!IsAdvancedMode)
            {
                // In the ordinary view the numeric fields are the source of truth; in the advanced
                // view the hex grid is. Pulling from the other one would discard the user's edits.
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }

            ResetScanBdPropData();
            // Runs before the board's chip property is replaced, so the auto-refresh entry built
            // there refers to the working instance.
            UpdateAutoRefreshParam();
            // Points the board at its own copy of the working instance and then fills it through
            // ScanBdProp.
            _scanBoardProperty.ChipPropey = (ChipICN2260miniRGBVExtendProperty)_extendProperty.Clone();
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICN2260miniRGBVExtendProperty);
        }

        /// <summary>
        /// Registers the current chip settings against the sender's field rate. This happens only
        /// when the board already has a non-empty auto-refresh list and
        /// IsConfigAutoAdjustRefreshRateParam is false; otherwise nothing changes.
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            if (_scanBoardProperty != null)
            {
                if (_scanBoardProperty.ChipAutoAdjustRefreshRateParam != null &&
                    _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0)
                {
                    //刷新率
                    if (_extendProperty != null && !IsConfigAutoAdjustRefreshRateParam)
                    {
                        // The sender's field rate is converted into the chip-side frequency type
                        // that keys the refresh-rate entry.
                        AutoAdjustFreqType freqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                        // The working instance itself is passed as RefreshRateParam, not a clone.
                        _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam()
                        {
                            AutoAdjustFreqType = freqType,
                            IsConfigCurrentField = true, // 需要配置
                            RefreshRateParam = _extendProperty
                        });
                    }
                }
            }
        }
        #endregion

        #region  数据处理
        private void InitCurrentGain(ChipICN2260miniRGBVExtendProperty extendProperty)
        {

        }

        /// <summary>
        /// 其他组合框初始换方法
        /// </summary>
        private void IntialComBoxControl()
        {
            // The stored count is read before Maximum changes. Lowering Maximum can clamp the
            // control's Value and raise ValueChanged, whose handler writes the control value back
            // into ScanNumIC1.
            var storedScanNumIC1 = _extendProperty.ScanPropertyRegister.ScanNumIC1;
            // The first chip's scan count cannot exceed the module's pixel rows, because the
            // second chip receives the remainder.
            numericUpDown_ScanNumIC1.Maximum = ScanBdProp.StandardLedModuleProp.ModulePixelRows;
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC1, storedScanNumIC1);
            // Invoked directly because ValueChanged fires only on a change. This makes the
            // second-chip label and ScanNumIC2 match the rows even when the value did not move.
            numericUpDown_ScanNumIC1_ValueChanged(null, null);
        }

        //加载语言
        private void Translate()
        {
            // With no language table the Chinese defaults in the arrays stay as they are; each
            // lookup also falls back to the current element.
            if (LanguageTable != null)
            {
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                //显示模式：0-Frame Synchronization Mode(帧同步模式)；1-Refresh Interval Mode(去帧间隔模式)
                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }

        //初始化寄存器选项：
        /// <summary>
        /// 寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid's width, less the row header, into three columns with a 5-pixel
            // margin. For example, a width of 629 and a header of 41 give (629 - 41) / 3 - 5 =
            // 191.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 3 - 5;

            // Columns and rows are cleared first, so calling this again rebuilds the grid rather
            // than appending to it.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "RegistorIndex";
            textColumn.HeaderText = _strRegistor[0];
            textColumn.DataPropertyName = "RegistorIndex";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "HighByte";
            textColumn.HeaderText = _strRegistor[1];
            textColumn.DataPropertyName = "HighByte";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "LowByte";
            textColumn.HeaderText = _strRegistor[2];
            textColumn.DataPropertyName = "LowByte";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textColumn);
            //记录个数
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            // Exactly 238 rows are created. UpdateRegUIControl and GetDataFromAdvaced rely on row
            // i matching RegisterArray[i].
            for (int i = 0; i < 238; i++) // 前238个地址
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                int index = dataGridView_RegistorList.Rows.Add(row);
                // The label is the index in two-digit hex, so row 10 reads "REG0A" and the last
                // row, 237, reads "REGED".
                dataGridView_RegistorList.Rows[index].Cells[0].Value = "REG" + i.ToString("X2");
                // Each 16-bit register is split into two hex cells. For example, 0x1A2B shows "1A"
                // here and "2B" in the low-byte column.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i] >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i]) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                // Only the two byte columns are editable; DataGridView_RegistorList_CellEndEdit
                // validates what is typed there.
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
            }
        }
        /// <summary>
        /// 更新UI列表控件
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Rewrites only the byte cells of the existing rows, so InitRegistorList must have
            // built all 238 rows first.
            for (int i = 0; i < 238; i++) // 前238个地址
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i] >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i]) & 0xFF).ToString("X2");
            }
        }

        /// <summary>
        /// Reverses the split made by InitRegistorList, rebuilding each 16-bit register from its
        /// high and low hex cells.
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // RowCount is 238 after InitRegistorList, so index i stays within the registers the
            // grid shows.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];

                // For example, cells "1A" and "2B" give (0x1A << 8) & 0xFF00 = 0x1A00, plus 0x2B,
                // which is 0x1A2B. A non-hex cell makes Convert.ToUInt16 throw, which CellEndEdit
                // normally prevents by resetting bad input to "00".
                _extendProperty.ScanPropertyRegister.RegisterArray[i] =
                        (ushort)(((Convert.ToUInt16(row.Cells[1].Value.ToString(), 16) << 8) & 0xFF00) +
                        Convert.ToUInt16(row.Cells[2].Value.ToString(), 16));
            }
        }

        /// <summary>
        /// 将更新数据更新到界面控件
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Mirrors GetDataFromOrdinary field by field. Setting a control's Value raises its
            // ValueChanged handler when the value changes, so some handlers below write back into
            // the register while this runs.
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevR);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevG);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevB);
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2R);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2G);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2B);
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformityR, _extendProperty.ScanPropertyRegister.LowGrayHomogeneity);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionMode, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimizeR, _extendProperty.ScanPropertyRegister.LowGrayOptimizeR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimizeG, _extendProperty.ScanPropertyRegister.LowGrayOptimizeG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimizeB, _extendProperty.ScanPropertyRegister.LowGrayOptimizeB);

            SetNumericUpDownControlValue(numericUpDown_LowGrayWideR, _extendProperty.ScanPropertyRegister.LowGrayWideR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayWideG, _extendProperty.ScanPropertyRegister.LowGrayWideG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayWideB, _extendProperty.ScanPropertyRegister.LowGrayWideB);
            // The register stores the level zero-based while the control shows 1 to 16, so a
            // stored 0 displays as 1 and a stored 15 as 16.
            SetNumericUpDownControlValue(numericUpDown_LowGrayLev, _extendProperty.ScanPropertyRegister.LowGrayLev + 1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevR, _extendProperty.ScanPropertyRegister.LowGrayLevR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevG, _extendProperty.ScanPropertyRegister.LowGrayLevG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevB, _extendProperty.ScanPropertyRegister.LowGrayLevB);

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationR);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationG);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationB);
            checkBox_EnableCouplingR.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENR;
            checkBox_EnableCouplingG.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENG;
            checkBox_EnableCouplingB.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENB;

            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenR, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeR);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenG, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeG);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenB, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeB);
            SetNumericUpDownControlValue(numericUpDown_RTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeR);
            SetNumericUpDownControlValue(numericUpDown_GTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeG);
            SetNumericUpDownControlValue(numericUpDown_BTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeB);

            // The upper bound for the three coupling values comes from the register object rather
            // than the designer's 255.
            int max = _extendProperty.ScanPropertyRegister.CouplingOptimizationMAX;

            // Setting Maximum below a control's current Value makes WinForms clamp that Value, so
            // the displayed coupling values obey the new bound.
            numericUpDown_RCouplingOptimizationFirst.Maximum = numericUpDown_GCouplingOptimizationFirst.Maximum = numericUpDown_BCouplingOptimizationFirst.Maximum = (decimal)max;
            // The stored values are clamped the same way, so a later save or send cannot carry a
            // coupling value above max.
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationR > max)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationR = (byte)max;
            }
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationB > max)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationB = (byte)max;
            }
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationG > max)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationG = (byte)max;
            }

            SetNumericUpDownControlValue(numericUpDown_RKneeVoltage, _extendProperty.ScanPropertyRegister.LineBlankLevel);   // 行消隐等级
            SetNumericUpDownControlValue(numericUpDown_LineTime1, _extendProperty.ScanPropertyRegister.Line_len);
            SetNumericUpDownControlValue(numericUpDown_LineTime2, _extendProperty.ScanPropertyRegister.Line_len2);          // 行周期

            checkBox_GradientoptimizationG.Checked = _extendProperty.ScanPropertyRegister.BlackEconmic;                                 // 黑屏节能模式
            checkBox_RestMode.Checked = _extendProperty.ScanPropertyRegister.SleepMode;                                                 // 休眠模式
         
            // 十字架消除
            SetNumericUpDownControlValue(numericUpDown_LevelTenR, _extendProperty.ScanPropertyRegister.LevelTenR);
            SetNumericUpDownControlValue(numericUpDown_LevelTenG, _extendProperty.ScanPropertyRegister.LevelTenG);
            SetNumericUpDownControlValue(numericUpDown_LevelTenB, _extendProperty.ScanPropertyRegister.LevelTenB);
            SetNumericUpDownControlValue(numericUpDown_FreamInterval, _extendProperty.ScanPropertyRegister.FreamInterval);            // 帧间隔时间
            checkBox_FreamIntervalEn.Checked = _extendProperty.ScanPropertyRegister.FreamIntervalEn;

            SetNumericUpDownControlValue(numericUpDown_ScanNumIC1, _extendProperty.ScanPropertyRegister.ScanNumIC1);
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC2, _extendProperty.ScanPropertyRegister.ScanNumIC2);

            SetNumericUpDownControlValue(numericUpDown_IREFR, _extendProperty.ScanPropertyRegister.IREFR);
            SetNumericUpDownControlValue(numericUpDown_IREFG, _extendProperty.ScanPropertyRegister.IREFG);
            SetNumericUpDownControlValue(numericUpDown_IREFB, _extendProperty.ScanPropertyRegister.IREFB);

            // These Values are assigned directly rather than through the helper. The stored gains
            // must therefore lie within the controls' ranges (0 to 15 here, 0 to 127 for colour
            // adjust) or WinForms throws ArgumentOutOfRangeException. Each assignment that changes
            // a value also re-runs UpdateIgain.
            numericUpDown_IGainR.Value = _extendProperty.ScanPropertyRegister.LgainR;
            numericUpDown_IGainG.Value = _extendProperty.ScanPropertyRegister.LgainG;
            numericUpDown_IGainB.Value = _extendProperty.ScanPropertyRegister.LgainB;

            comboBoxWithTooltip_Color_adjR.Value = _extendProperty.ScanPropertyRegister.Color_adjR;
            comboBoxWithTooltip_Color_adjG.Value = _extendProperty.ScanPropertyRegister.Color_adjG;
            comboBoxWithTooltip_Color_adjB.Value = _extendProperty.ScanPropertyRegister.Color_adjB;
            // Called once more after all nine inputs are in place, so the gain labels reflect the
            // final combination.
            UpdateIgain();

            SetNumericUpDownControlValue(numericUpDown_LowGrayCorrection, _extendProperty.ScanPropertyRegister.LowGary);
            checkBox_extendMode.Checked = _extendProperty.ScanPropertyRegister.ExtendMode;
        }
        /// <summary>
        /// Recomputes the three gain labels from the controls, not from the register, so they
        /// follow unsaved edits.
        /// </summary>
        private void UpdateIgain()
        {
            label_GainsR.Text = Gain((byte)numericUpDown_IREFR.Value, (byte)numericUpDown_IGainR.Value, (byte)comboBoxWithTooltip_Color_adjR.Value).ToString("0.00");
            label_GainsG.Text = Gain((byte)numericUpDown_IREFG.Value, (byte)numericUpDown_IGainG.Value, (byte)comboBoxWithTooltip_Color_adjG.Value).ToString("0.00");
            label_GainsB.Text = Gain((byte)numericUpDown_IREFB.Value, (byte)numericUpDown_IGainB.Value, (byte)comboBoxWithTooltip_Color_adjB.Value).ToString("0.00");
        }
        /// <summary>
        /// Gain = (IRFE + 1) × 0.1 × (Lagin + 1) × 1.5 × (0.5 + ColorAdj / 127). With the designer
        /// defaults of 3, 3 and 3 this is 0.4 × 4 × 1.5 × 0.5236 ≈ 1.26. With the maxima of 3, 15
        /// and 127 it is 0.4 × 16 × 1.5 × 1.5 = 14.40.
        /// </summary>
        private double Gain(byte IRFE, byte Lagin, byte ColorAdj)
        {
            return (IRFE + 1) * 0.1 * (Lagin + 1) * 1.5 * (0.5 + ColorAdj / 127f);

        }

        /// <summary>
        /// 从UI界面获取数据
        /// </summary>
        /// <returns></returns>
        private void GetDataFromOrdinary()
        {
            // Decimal-to-byte casts drop any fraction. The designer maxima keep every field within
            // a byte except the two line periods, which are clamped below.
            _extendProperty.ScanPropertyRegister.BlankingLevR = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLevG = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLevB = (byte)numericUpDown_BShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2R = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2G = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2B = (byte)numericUpDown_BShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.LowGrayHomogeneity = (byte)numericUpDown_LowAshUniformityR.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeR = (byte)numericUpDown_LowGrayOptimizeR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeG = (byte)numericUpDown_LowGrayOptimizeG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeB = (byte)numericUpDown_LowGrayOptimizeB.Value;

            _extendProperty.ScanPropertyRegister.LowGrayWideR = (byte)numericUpDown_LowGrayWideR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayWideG = (byte)numericUpDown_LowGrayWideG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayWideB = (byte)numericUpDown_LowGrayWideB.Value;
            // Inverse of the +1 in UpdateOrdinaryUI: the control's 1 to 16 is stored as 0 to 15.
            _extendProperty.ScanPropertyRegister.LowGrayLev = (byte) (numericUpDown_LowGrayLev.Value - 1);
            _extendProperty.ScanPropertyRegister.LowGrayLevR = (byte)numericUpDown_LowGrayLevR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayLevG = (byte)numericUpDown_LowGrayLevG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayLevB = (byte)numericUpDown_LowGrayLevB.Value;

            _extendProperty.ScanPropertyRegister.CouplingOptimizationR = (byte)numericUpDown_RCouplingOptimizationFirst.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationG = (byte)numericUpDown_GCouplingOptimizationFirst.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationB = (byte)numericUpDown_BCouplingOptimizationFirst.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationENR = checkBox_EnableCouplingR.Checked;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationENG = checkBox_EnableCouplingG.Checked;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationENB = checkBox_EnableCouplingB.Checked;

            _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeR = (byte)numericUpDown_SlowlyOpenR.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeG = (byte)numericUpDown_SlowlyOpenG.Value;
            _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeB = (byte)numericUpDown_SlowlyOpenB.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeR = (byte)numericUpDown_RTime.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeG = (byte)numericUpDown_GTime.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeB = (byte)numericUpDown_BTime.Value;
            // The line-period controls allow up to 10086, but the register holds a byte, so any
            // value above 255 is stored as 255.
            _extendProperty.ScanPropertyRegister.Line_len = (byte)Math.Min(numericUpDown_LineTime1.Value, byte.MaxValue);
            _extendProperty.ScanPropertyRegister.Line_len2 = (byte)Math.Min(numericUpDown_LineTime2.Value, byte.MaxValue);
            _extendProperty.ScanPropertyRegister.LineBlankLevel = (byte)numericUpDown_RKneeVoltage.Value;
            _extendProperty.ScanPropertyRegister.SleepMode = checkBox_RestMode.Checked;
            _extendProperty.ScanPropertyRegister.BlackEconmic = checkBox_GradientoptimizationG.Checked;
            _extendProperty.ScanPropertyRegister.FreamIntervalEn = checkBox_FreamIntervalEn.Checked;
            _extendProperty.ScanPropertyRegister.FreamInterval = (byte)numericUpDown_FreamInterval.Value;
            _extendProperty.ScanPropertyRegister.LevelTenR = (byte)numericUpDown_LevelTenR.Value;
            _extendProperty.ScanPropertyRegister.LevelTenG = (byte)numericUpDown_LevelTenG.Value;
            _extendProperty.ScanPropertyRegister.LevelTenB = (byte)numericUpDown_LevelTenB.Value;
            _extendProperty.ScanPropertyRegister.ScanNumIC1 = (byte)numericUpDown_ScanNumIC1.Value;
            // numericUpDown_ScanNumIC2 is a Label whose text is written by the ScanNumIC1 handler
            // as module rows minus the first chip's count. Text that is not a number from 0 to 255
            // makes Convert.ToByte throw.
            _extendProperty.ScanPropertyRegister.ScanNumIC2 = Convert.ToByte(numericUpDown_ScanNumIC2.Text);

            _extendProperty.ScanPropertyRegister.IREFR = (byte)numericUpDown_IREFR.Value;
            _extendProperty.ScanPropertyRegister.IREFG = (byte)numericUpDown_IREFG.Value;
            _extendProperty.ScanPropertyRegister.IREFB = (byte)numericUpDown_IREFB.Value;

            _extendProperty.ScanPropertyRegister.LgainR = (byte)numericUpDown_IGainR.Value;
            _extendProperty.ScanPropertyRegister.LgainG = (byte)numericUpDown_IGainG.Value;
            _extendProperty.ScanPropertyRegister.LgainB = (byte)numericUpDown_IGainB.Value;

            _extendProperty.ScanPropertyRegister.Color_adjR = (byte)comboBoxWithTooltip_Color_adjR.Value;
            _extendProperty.ScanPropertyRegister.Color_adjG = (byte)comboBoxWithTooltip_Color_adjG.Value;
            _extendProperty.ScanPropertyRegister.Color_adjB = (byte)comboBoxWithTooltip_Color_adjB.Value;

            _extendProperty.ScanPropertyRegister.LowGary = (byte)numericUpDown_LowGrayCorrection.Value;
            _extendProperty.ScanPropertyRegister.ExtendMode = checkBox_extendMode.Checked;
        }
        #endregion

        // 界面模式改变事件
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks the toggle as user-driven, so UpDataMode pulls the data out of the view being
            // left before drawing the other.
            _isClick = true;
            UpDataMode(!IsAdvancedMode);
        }

        /// <summary>
        /// Shows the register table when enable is true, otherwise the form. When the call comes
        /// from the toggle button, the values in the view being hidden are first read into the
        /// working set, so the newly shown view reflects them.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string text = "";
            if (enable)
            {
                // Changing Visible can raise Panel_Expert_VisibleChanged, which also sets the
                // button text; the assignment below runs after it.
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }

                crystalButton_Advance.Text = text;
                // On Load _isClick is false, so nothing is read from the still-default controls;
                // the view is only filled from the working set.
                if (_isClick)
                {
                    //从界面上获取数据
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                //从数据获取UI界面数据
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
                {
                    text = "高级模式";
                }

                crystalButton_Advance.Text = text;
                if (_isClick)
                {
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                // The form is refilled from the working set, which now includes any edits just
                // read from the grid.
                UpdateOrdinaryUI();
            }

            // Updated last, so everything above still sees the previous mode.
            IsAdvancedMode = enable;
        }

        /// <summary>
        /// Keeps the toggle button's caption in step with whichever panel is shown, using the
        /// Chinese fallback text when no translation is found.
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out var text))
                {
                    text = "普通模式";
                }
                crystalButton_Advance.Text = text;
            }
            else
            {
                string text2;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out text2))
                {
                    text2 = "高级模式";
                }
                crystalButton_Advance.Text = text2;
            }
        }

        /// <summary>
        /// After the user confirms, the working set is refreshed from the board, reset to chip
        /// defaults and redrawn in whichever view is visible; cancelling changes nothing.
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string title = GetLangControlText(LanguageTable, "MessageBoxContent", @"恢复默认值?");   // 恢复默认值？
            var dlg = CustomMessageBox.ShowCustomMessageBox(ParentForm, title, @"", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (dlg == DialogResult.OK)
            {
                // Runs before the defaults are applied, so the defaults are set on parameters
                // brought up to date from the current board.
                _extendProperty.UpdateParamer(_scanBoardProperty);
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // IsAdvancedMode is re-derived from the panel's visibility, so a later
                // SaveDataParam reads from the view that was just refreshed.
                if (panel_Expert.Visible)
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

        //寄存器状态
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strMargin = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            // The error text is looked up before parsing, so both failure paths below can show it.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strMargin))
            {
                strMargin = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            try
            {
                // Parses the cell as base 16. An empty cell has a null Value, so ToString throws
                // and the catch handles it like bad text.
                int registorValue = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(),16);
                // Catches values that parse but do not fit a byte. "1FF" parses to 511, which is
                // above 0xFF, and "FFFFFFFF" parses to -1, which is below 0.
                if (registorValue < 0 || registorValue > 0xFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox((ParentForm), strMargin, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                }
            }
            catch
            {
                // Format and overflow errors from Convert.ToInt32, such as "ZZ", end here and
                // reset the cell the same way.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X2");
                CustomMessageBox.ShowCustomMessageBox((ParentForm), strMargin, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
        }

        #region  消息回调
        /// <summary>
        /// 是去除坏点的使能位
        /// </summary>
        private void CheckBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Only records the flag in the working set; it reaches hardware with the next send.
            _extendProperty.ScanPropertyRegister.RemoveBadEn = checkBox_BadPointClear.Checked;
        }
        /// <summary>
        /// 发送Extend寄存器命令回调处理函数
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                // A write counts as successful only with AckCode 0, a successful communication
                // result and no package error; anything else shows the failure message, whatever
                // the tag.
                string strStatus = string.Empty;

                //收到芯片正常返回数据或者收到CRC校验错误和数据包ID错误表示芯片有有数据返回
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.RESULT_SUCCESS && e.Request.PackResult == PackageResults.PACK_RESULT_NONE)
                {
                    //发送单PAD扩展寄存器
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strStatus))
                        {
                            strStatus = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox((ParentForm), strStatus, "", MessageBoxButtons.OK, MessageBoxIconType.Ok);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // With bad-point removal enabled, a follow-up write to 0x0100009E goes out
                        // after a delay, tagged "RemovePointResetCmd", so its completion comes
                        // back through this method and takes the branch below.
                        if (checkBox_BadPointClear.Checked)
                        {
                            CustomTransform.Delay(200, 5);
                            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strStatus))
                            {
                                strStatus = "取消去除坏点功能成功！";
                            }

                            CustomMessageBox.ShowCustomMessageBox((ParentForm), strStatus, "", MessageBoxButtons.OK, MessageBoxIconType.Ok);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        // The final step of the bad-point sequence reports success and re-enables
                        // the checkbox.
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strStatus))
                        {
                            strStatus = "去除成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox((ParentForm), strStatus, "", MessageBoxButtons.OK, MessageBoxIconType.Ok);
                        checkBox_BadPointClear.Enabled = true;
                    }
                }
                else  //发送失败
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strStatus))
                    {
                        strStatus = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox((ParentForm), strStatus, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                }
            }
            else
            {
                // Re-posts the same call onto the UI thread with the original arguments; that call
                // then takes the first branch.
                CompletePackageRequestEventHandler handler = CompleteRequestSendExtendData;
                Invoke(handler, new object[] { sender, e });
            }
        }
        #endregion

        #region  数据发送
        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Sends nothing when no chip property has been set. Otherwise it saves first, so the bytes
        /// sent match the visible view.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            SaveDataParam();

            // A null byte group skips the send silently, with no message.
            byte[] bBuff = _extendProperty.GetSpecialGroupBytes();
            if (bBuff != null)
            {
                // The tag "SendRegistorDataToHW" selects the success message in
                // CompleteRequestSendExtendData.
                SendRegDataToHW(0x1B000000, bBuff, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// Splits the 32-bit address into two 16-bit halves for the request. For example,
        /// 0x1B000000 gives reserved 0x1B00 and address 0x0000, and 0x0100009E gives 0x0100 and
        /// 0x009E.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            ushort reserved = (ushort)(dataAddr >> 16);
            ushort address = ((ushort)dataAddr);
            // The whole data array is written, with the send timeout from CommandTimeOut, and
            // CompleteRequestSendExtendData is registered as the completion handler.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 254, 255, 1, 255, 65535, reserved, address, 0,
                                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);
        }
        #endregion

        #region  参数整形
        private void checkBox_Gradientoptimization_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox();
        }

        private void UpdateCheckBox()
        {

        }
        #endregion

        /// <summary>
        /// Replaces the register set with one read from an .xlsx file and redraws both views; a
        /// read that returns false leaves everything unchanged and shows nothing.
        /// </summary>
        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Filter|*.xlsx;";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The register object is replaced only when the read succeeds.
                    if (XM2260miniFileReadAndWrite.ReadRegisterDataFromFile(openFileDialog.FileName, out ChipICN2260miniExtendProperty register))
                    {
                        // Only the register part of the working set is replaced; the other members
                        // of _extendProperty stay as they were.
                        _extendProperty.ScanPropertyRegister = register;
                        // Both the ordinary view and the register table are redrawn.
                        UpdateOrdinaryUI();
                        UpdateRegUIControl();
                        System.Windows.Forms.MessageBox.Show("加载配置文件成功");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the file read is shown as a plain message box
                // instead of propagating.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the working set's registers as they stand. Edits still in the controls are not
        /// read first, so unsaved view changes are not included.
        /// </summary>
        private void crystalButton_SaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Filter|*.xlsx;";
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //获得文件路径
                string localFilePath = saveFileDialog.FileName;
                if (XM2260miniFileReadAndWrite.ToFileFromRegister(_extendProperty.ScanPropertyRegister, localFilePath))
                {
                    System.Windows.Forms.MessageBox.Show("保存配置文件成功");
                }
            }
        }

        /// <summary>
        /// All nine current-adjust inputs share this behaviour: any change recomputes all three
        /// gain labels.
        /// </summary>
        private void numericUpDown_IREFR_ValueChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Keeps the two chips' scan counts summing to the module's pixel rows. It returns early
        /// while no board or working set is available, for example before the setter has run.
        /// </summary>
        private void numericUpDown_ScanNumIC1_ValueChanged(object sender, EventArgs e)
        {
            if (ScanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // Re-applies the row limit on every change, in case the board was replaced since Load.
            numericUpDown_ScanNumIC1.Maximum = ScanBdProp.StandardLedModuleProp.ModulePixelRows;
            _extendProperty.ScanPropertyRegister.ScanNumIC1 = (byte)numericUpDown_ScanNumIC1.Value;
            // The second chip gets the remainder. With 32 module rows and 20 on the first chip,
            // ScanNumIC2 becomes 12 and the label shows "12". The value is cast to byte, so the
            // rows must stay within a byte.
            _extendProperty.ScanPropertyRegister.ScanNumIC2 = (byte)(ScanBdProp.StandardLedModuleProp.ModulePixelRows - _extendProperty.ScanPropertyRegister.ScanNumIC1);
            numericUpDown_ScanNumIC2.Text = (ScanBdProp.StandardLedModuleProp.ModulePixelRows - _extendProperty.ScanPropertyRegister.ScanNumIC1).ToString();
        }

        /// <summary>
        /// Stores the compensation mode (1 or 2 in the control), then reloads the three first-line
        /// compensation controls from the register, so they show what the register now holds.
        /// </summary>
        private void numericUpDown_RLowGrayFirstLineDarkCompsentionMode_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value;
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB);
        }

        /// <summary>
        /// The R, G and B first-line compensation handlers write each edit straight into the
        /// register as it happens, so the value is stored before any save.
        /// </summary>
        private void numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;

        }

        private void numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;

        }

        private void numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;

        }

        /// <summary>
        /// Stores the level zero-based, then reloads the R, G and B level controls from the
        /// register, so they show what the register holds after the level change.
        /// </summary>
        private void numericUpDown_LowGrayLev_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLev = (byte)(numericUpDown_LowGrayLev.Value - 1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevR, _extendProperty.ScanPropertyRegister.LowGrayLevR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevG, _extendProperty.ScanPropertyRegister.LowGrayLevG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevB, _extendProperty.ScanPropertyRegister.LowGrayLevB);
        }

        /// <summary>
        /// The per-colour level handlers write straight into the register, like the first-line
        /// compensation handlers above.
        /// </summary>
        private void numericUpDown_LowGrayLevR_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevR = (byte)numericUpDown_LowGrayLevR.Value;
        }

        private void numericUpDown_LowGrayLevG_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevG = (byte)numericUpDown_LowGrayLevG.Value;
        }

        private void numericUpDown_LowGrayLevB_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevB = (byte)numericUpDown_LowGrayLevB.Value;
        }

        /// <summary>
        /// Runs the write through Global.AsyncCommandTemplateMethod with one step, SendToHW, and
        /// one caption, the "sending" text. The step's result is then mapped to a single success
        /// flag.
        /// </summary>
        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out var text))
            {
                text = "正在发送数据，请稍后...";
            }
            // The method list and caption list correspond by position: one step, one caption.
            List<Func<object[], ResultData>> asyncMethodList = new List<Func<object[], ResultData>>
              {
                  new Func<object[], ResultData>(SendToHW),
              };
            List<string> asyncCaptionList = new List<string>
                  {
                      text
                };
            //传参
            object[] arg = new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data };

            // Turns the step's ResultData into a one-element array holding true only when the
            // reply is Send_Success.
            Func<ResultData, object[]> convertArgs = (ResultData res) =>
            {
                return new object[]
                {
                    res.ReplyPackageResult == ReplyPackageResult.Send_Success
                };
            };
            // The arguments are wrapped in an object array together with the parent form, and the
            // call is made with the Warn command type.
            Global.AsyncCommandTemplateMethod(new object[]
            {
                   asyncMethodList,
            asyncCaptionList,
            convertArgs,
            arg,ParentForm,false
            }, AsyncCommandType.Warn);
        }
        /// <summary>
        /// The worker step for SendDataToHW. It reads only positions 2 to 4 of the argument array
        /// and takes the proxy and port from the control's members.
        /// </summary>
        private ResultData SendToHW(object[] args)
        {
            // These indices match the layout built in SendDataToHW: proxy, port, address, tag,
            // data.
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];

            // Addresses every sender, port and scan board through the broadcast addresses, so the
            // write is not limited to one selected board.
            if (!CommonMarsTransportOperate.CommonSendCommand(
                ServerProxy,
                SelectedPortName,
                DeviceTypes.LED, new ScanBoardPosition

                {
                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                    ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                },
                Addr,
                Tag,
                Data
                ))
            {
                // A failed send is reported as a receive timeout, with the tag prefixed to the
                // message.
                return new Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Recv_Time_Out,
                    ResultMsg = Tag + ReplyPackageResult.Recv_Time_Out.ToString()
                };
            }
            else
            {
                return new Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Send_Success,
                    ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Send_Success.ToString()
                };
            }
        }

        /// <summary>
        /// Writes a single byte to 0x020000EC with an empty tag: 0x55 when the box is checked, 0x00
        /// when it is cleared.
        /// </summary>
        private void checkBox_SelfRight_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_SelfRight.Checked)
            {
                SendDataToHW(0x020000EC, "", new byte[] { 0x55 });
            }
            else
            {
                SendDataToHW(0x020000EC, "", new byte[] { 0x00 });
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// The designer's component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel_Oridinary;
        private NumericUpDown numericUpDown_BShadowEliminationTime;
        private NumericUpDown numericUpDown_GShadowEliminationTime;
        private CheckBox checkBox_BadPointClear;
        private Label label_LineBlankLevel;
        private Label label_SlowlyTime;
        private NumericUpDown numericUpDown_RTime;
        private NumericUpDown numericUpDown_GTime;
        private NumericUpDown numericUpDown_BTime;
        private Label label_CrossCouplingToAdjust;
        private NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private NumericUpDown numericUpDown_LowGrayOptimizeB;
        private NumericUpDown numericUpDown_LowGrayOptimizeG;
        private NumericUpDown numericUpDown_LowGrayOptimizeR;
        private NumericUpDown numericUpDown_RShadowEliminationTime;
        private Label label_ShadowEliminationLevel2;
        private Label label_ShadowEliminationLevel1;
        private NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private NumericUpDown numericUpDown_BShadowEliminationLevel;
        private NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private NumericUpDown numericUpDown_LowAshUniformityR;
        private NumericUpDown numericUpDown_GShadowEliminationLevel;
        private NumericUpDown numericUpDown_RShadowEliminationLevel;
        private Label label_RedReg;
        private Label label_GreenReg;
        private Label label_TheFirstSweepDarkCompensation;
        private Label label_BlueReg;
        private Label label_LowAshUniformity;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private Label label_BlackScreenEnergySaving;
        private DataGridView dataGridView_RegistorList;
        private Label label_LineOne;
        private CrystalButton crystalButton_DefalutValue;
        private Label label_Lmpensation;
        private Panel panel_Expert;
        private CheckBox checkBox_EnableCouplingB;
        private CheckBox checkBox_EnableCouplingG;
        private CheckBox checkBox_EnableCouplingR;
        private NumericUpDown numericUpDown_SlowlyOpenR;
        private NumericUpDown numericUpDown_SlowlyOpenG;
        private NumericUpDown numericUpDown_SlowlyOpenB;
        private Label label_TimeCode;
        private Label label_ancementModeEn;
        private CheckBox checkBox_FreamIntervalEn;
        private CheckBox checkBox_GradientoptimizationG;
        private Label label_LowGrayWideR;
        private NumericUpDown numericUpDown_LowGrayWideB;
        private NumericUpDown numericUpDown_LowGrayWideG;
        private NumericUpDown numericUpDown_LowGrayWideR;
        private NumericUpDown numericUpDown_LevelTenR;
        private NumericUpDown numericUpDown_LevelTenG;
        private NumericUpDown numericUpDown_LevelTenB;
        private Label label_SwapErrorPoint;
        private CheckBox checkBox_RestMode;
        private Label label_RestMode;
        private Label label_RestAdd;
        private Label label_SecondChipScan;
        private Label label_FirstChipScan;
        private NumericUpDown numericUpDown_ScanNumIC1;
        private NumericUpDown numericUpDown_FreamInterval;
        private CrystalButton crystalButton_SaveFile;
        private CrystalButton crystalButton_LoadFiles;
        private CrystalButton crystalButton1;
        private Label label_Gain;
        private Label label11;
        private Label label_IRFE;
        private Label label_GainsB;
        private Label label_GainsG;
        private Label label_GainsR;
        private Label label_GainOut;
        private NumericUpDown numericUpDown_IREFR;
        private NumericUpDown numericUpDown_IREFG;
        private NumericUpDown numericUpDown_IREFB;
        private NumericUpDown numericUpDown_RKneeVoltage;
        private NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionMode;
        private NumericUpDown numericUpDown_IGainB;
        private NumericUpDown numericUpDown_IGainG;
        private NumericUpDown numericUpDown_IGainR;
        private NumericUpDown comboBoxWithTooltip_Color_adjB;
        private NumericUpDown comboBoxWithTooltip_Color_adjG;
        private NumericUpDown comboBoxWithTooltip_Color_adjR;
        private Label numericUpDown_ScanNumIC2;
        private CheckBox checkBox_extendMode;
        private Label label_LowGrayDepthLevel;
        private NumericUpDown numericUpDown_LowGrayLev;
        private NumericUpDown numericUpDown_LowGrayLevB;
        private NumericUpDown numericUpDown_LowGrayLevG;
        private Label label_LeverCode;
        private NumericUpDown numericUpDown_LowGrayLevR;
        private NumericUpDown numericUpDown_LineTime2;
        private Label label_LineTwo;
        private NumericUpDown numericUpDown_LineTime1;
        private NumericUpDown numericUpDown_LowGrayCorrection;
        private Label label_LowGrayCorrection;
        private CheckBox checkBox_SelfRight;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then defers to the base for
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both views: panel_Oridinary with the numeric fields and panel_Expert holding the
        /// register grid, placed side by side until Load overlays them. The controls' Minimum and
        /// Maximum values here set the ranges that the byte casts in GetDataFromOrdinary depend on,
        /// such as 1 to 16 for the low-gray level and 1 to 4 for the frame interval. The ScanNumIC1
        /// limit of 48 is replaced by the module rows at load.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridView_RegistorList = new DataGridView();
            panel_Oridinary = new Panel();
            numericUpDown_LowGrayCorrection = new NumericUpDown();
            label_LowGrayCorrection = new Label();
            numericUpDown_LineTime2 = new NumericUpDown();
            label_LineTwo = new Label();
            numericUpDown_LineTime1 = new NumericUpDown();
            label_LowGrayDepthLevel = new Label();
            numericUpDown_LowGrayLev = new NumericUpDown();
            numericUpDown_LowGrayLevB = new NumericUpDown();
            numericUpDown_LowGrayLevG = new NumericUpDown();
            label_LeverCode = new Label();
            numericUpDown_LowGrayLevR = new NumericUpDown();
            checkBox_extendMode = new CheckBox();
            numericUpDown_ScanNumIC2 = new Label();
            comboBoxWithTooltip_Color_adjB = new NumericUpDown();
            comboBoxWithTooltip_Color_adjG = new NumericUpDown();
            comboBoxWithTooltip_Color_adjR = new NumericUpDown();
            numericUpDown_IGainB = new NumericUpDown();
            numericUpDown_IGainG = new NumericUpDown();
            numericUpDown_IGainR = new NumericUpDown();
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode = new NumericUpDown();
            numericUpDown_RKneeVoltage = new NumericUpDown();
            numericUpDown_IREFR = new NumericUpDown();
            numericUpDown_IREFG = new NumericUpDown();
            numericUpDown_IREFB = new NumericUpDown();
            label_Gain = new Label();
            label11 = new Label();
            label_IRFE = new Label();
            label_GainsB = new Label();
            label_GainsG = new Label();
            label_GainsR = new Label();
            label_GainOut = new Label();
            crystalButton_SaveFile = new CrystalButton();
            crystalButton_LoadFiles = new CrystalButton();
            crystalButton1 = new CrystalButton();
            numericUpDown_FreamInterval = new NumericUpDown();
            numericUpDown_ScanNumIC1 = new NumericUpDown();
            label_SecondChipScan = new Label();
            label_FirstChipScan = new Label();
            label_RestAdd = new Label();
            numericUpDown_LevelTenR = new NumericUpDown();
            numericUpDown_LevelTenG = new NumericUpDown();
            numericUpDown_LevelTenB = new NumericUpDown();
            label_SwapErrorPoint = new Label();
            checkBox_RestMode = new CheckBox();
            label_RestMode = new Label();
            numericUpDown_LowGrayWideB = new NumericUpDown();
            numericUpDown_LowGrayWideG = new NumericUpDown();
            numericUpDown_LowGrayWideR = new NumericUpDown();
            label_LowGrayWideR = new Label();
            checkBox_FreamIntervalEn = new CheckBox();
            checkBox_GradientoptimizationG = new CheckBox();
            label_ancementModeEn = new Label();
            label_TimeCode = new Label();
            checkBox_EnableCouplingB = new CheckBox();
            checkBox_EnableCouplingG = new CheckBox();
            checkBox_EnableCouplingR = new CheckBox();
            numericUpDown_SlowlyOpenR = new NumericUpDown();
            numericUpDown_SlowlyOpenG = new NumericUpDown();
            numericUpDown_SlowlyOpenB = new NumericUpDown();
            label_LineOne = new Label();
            label_Lmpensation = new Label();
            numericUpDown_BCouplingOptimizationFirst = new NumericUpDown();
            label_BlackScreenEnergySaving = new Label();
            numericUpDown_LowGrayOptimizeB = new NumericUpDown();
            numericUpDown_LowGrayOptimizeR = new NumericUpDown();
            numericUpDown_GCouplingOptimizationFirst = new NumericUpDown();
            numericUpDown_LowGrayOptimizeG = new NumericUpDown();
            numericUpDown_BShadowEliminationTime = new NumericUpDown();
            numericUpDown_GShadowEliminationTime = new NumericUpDown();
            checkBox_BadPointClear = new CheckBox();
            label_LineBlankLevel = new Label();
            label_SlowlyTime = new Label();
            numericUpDown_RTime = new NumericUpDown();
            numericUpDown_GTime = new NumericUpDown();
            numericUpDown_BTime = new NumericUpDown();
            label_CrossCouplingToAdjust = new Label();
            numericUpDown_RCouplingOptimizationFirst = new NumericUpDown();
            numericUpDown_RShadowEliminationTime = new NumericUpDown();
            label_ShadowEliminationLevel2 = new Label();
            label_ShadowEliminationLevel1 = new Label();
            numericUpDown_BLowGrayFirstLineDarkCompsention = new NumericUpDown();
            numericUpDown_BShadowEliminationLevel = new NumericUpDown();
            numericUpDown_GLowGrayFirstLineDarkCompsention = new NumericUpDown();
            numericUpDown_RLowGrayFirstLineDarkCompsention = new NumericUpDown();
            numericUpDown_LowAshUniformityR = new NumericUpDown();
            numericUpDown_GShadowEliminationLevel = new NumericUpDown();
            numericUpDown_RShadowEliminationLevel = new NumericUpDown();
            label_RedReg = new Label();
            label_GreenReg = new Label();
            label_TheFirstSweepDarkCompensation = new Label();
            label_BlueReg = new Label();
            label_LowAshUniformity = new Label();
            crystalButton_Send = new CrystalButton();
            crystalButton_Advance = new CrystalButton();
            crystalButton_DefalutValue = new CrystalButton();
            panel_Expert = new Panel();
            checkBox_SelfRight = new CheckBox();
            ((ISupportInitialize)dataGridView_RegistorList).BeginInit();
            panel_Oridinary.SuspendLayout();
            ((ISupportInitialize)numericUpDown_LowGrayCorrection).BeginInit();
            ((ISupportInitialize)numericUpDown_LineTime2).BeginInit();
            ((ISupportInitialize)numericUpDown_LineTime1).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayLev).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayLevB).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayLevG).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayLevR).BeginInit();
            ((ISupportInitialize)comboBoxWithTooltip_Color_adjB).BeginInit();
            ((ISupportInitialize)comboBoxWithTooltip_Color_adjG).BeginInit();
            ((ISupportInitialize)comboBoxWithTooltip_Color_adjR).BeginInit();
            ((ISupportInitialize)numericUpDown_IGainB).BeginInit();
            ((ISupportInitialize)numericUpDown_IGainG).BeginInit();
            ((ISupportInitialize)numericUpDown_IGainR).BeginInit();
            ((ISupportInitialize)numericUpDown_RLowGrayFirstLineDarkCompsentionMode).BeginInit();
            ((ISupportInitialize)numericUpDown_RKneeVoltage).BeginInit();
            ((ISupportInitialize)numericUpDown_IREFR).BeginInit();
            ((ISupportInitialize)numericUpDown_IREFG).BeginInit();
            ((ISupportInitialize)numericUpDown_IREFB).BeginInit();
            ((ISupportInitialize)numericUpDown_FreamInterval).BeginInit();
            ((ISupportInitialize)numericUpDown_ScanNumIC1).BeginInit();
            ((ISupportInitialize)numericUpDown_LevelTenR).BeginInit();
            ((ISupportInitialize)numericUpDown_LevelTenG).BeginInit();
            ((ISupportInitialize)numericUpDown_LevelTenB).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayWideB).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayWideG).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayWideR).BeginInit();
            ((ISupportInitialize)numericUpDown_SlowlyOpenR).BeginInit();
            ((ISupportInitialize)numericUpDown_SlowlyOpenG).BeginInit();
            ((ISupportInitialize)numericUpDown_SlowlyOpenB).BeginInit();
            ((ISupportInitialize)numericUpDown_BCouplingOptimizationFirst).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayOptimizeB).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayOptimizeR).BeginInit();
            ((ISupportInitialize)numericUpDown_GCouplingOptimizationFirst).BeginInit();
            ((ISupportInitialize)numericUpDown_LowGrayOptimizeG).BeginInit();
            ((ISupportInitialize)numericUpDown_BShadowEliminationTime).BeginInit();
            ((ISupportInitialize)numericUpDown_GShadowEliminationTime).BeginInit();
            ((ISupportInitialize)numericUpDown_RTime).BeginInit();
            ((ISupportInitialize)numericUpDown_GTime).BeginInit();
            ((ISupportInitialize)numericUpDown_BTime).BeginInit();
            ((ISupportInitialize)numericUpDown_RCouplingOptimizationFirst).BeginInit();
            ((ISupportInitialize)numericUpDown_RShadowEliminationTime).BeginInit();
            ((ISupportInitialize)numericUpDown_BLowGrayFirstLineDarkCompsention).BeginInit();
            ((ISupportInitialize)numericUpDown_BShadowEliminationLevel).BeginInit();
            ((ISupportInitialize)numericUpDown_GLowGrayFirstLineDarkCompsention).BeginInit();
            ((ISupportInitialize)numericUpDown_RLowGrayFirstLineDarkCompsention).BeginInit();
            ((ISupportInitialize)numericUpDown_LowAshUniformityR).BeginInit();
            ((ISupportInitialize)numericUpDown_GShadowEliminationLevel).BeginInit();
            ((ISupportInitialize)numericUpDown_RShadowEliminationLevel).BeginInit();
            panel_Expert.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridView_RegistorList
            // 
            dataGridView_RegistorList.AllowUserToAddRows = false;
            dataGridView_RegistorList.AllowUserToDeleteRows = false;
            dataGridView_RegistorList.BackgroundColor = SystemColors.ControlLight;
            dataGridView_RegistorList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_RegistorList.Dock = DockStyle.Fill;
            dataGridView_RegistorList.GridColor = SystemColors.ControlDarkDark;
            dataGridView_RegistorList.Location = new Point(0, 0);
            dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            dataGridView_RegistorList.RowTemplate.Height = 23;
            dataGridView_RegistorList.ScrollBars = ScrollBars.Vertical;
            dataGridView_RegistorList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView_RegistorList.Size = new Size(629, 563);
            dataGridView_RegistorList.TabIndex = 3;
            dataGridView_RegistorList.TabStop = false;
            dataGridView_RegistorList.CellEndEdit += new DataGridViewCellEventHandler(DataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            panel_Oridinary.AutoScroll = true;
            panel_Oridinary.Controls.Add(checkBox_SelfRight);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayCorrection);
            panel_Oridinary.Controls.Add(label_LowGrayCorrection);
            panel_Oridinary.Controls.Add(numericUpDown_LineTime2);
            panel_Oridinary.Controls.Add(label_LineTwo);
            panel_Oridinary.Controls.Add(numericUpDown_LineTime1);
            panel_Oridinary.Controls.Add(label_LowGrayDepthLevel);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayLev);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayLevB);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayLevG);
            panel_Oridinary.Controls.Add(label_LeverCode);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayLevR);
            panel_Oridinary.Controls.Add(checkBox_extendMode);
            panel_Oridinary.Controls.Add(numericUpDown_ScanNumIC2);
            panel_Oridinary.Controls.Add(comboBoxWithTooltip_Color_adjB);
            panel_Oridinary.Controls.Add(comboBoxWithTooltip_Color_adjG);
            panel_Oridinary.Controls.Add(comboBoxWithTooltip_Color_adjR);
            panel_Oridinary.Controls.Add(numericUpDown_IGainB);
            panel_Oridinary.Controls.Add(numericUpDown_IGainG);
            panel_Oridinary.Controls.Add(numericUpDown_IGainR);
            panel_Oridinary.Controls.Add(numericUpDown_RLowGrayFirstLineDarkCompsentionMode);
            panel_Oridinary.Controls.Add(numericUpDown_RKneeVoltage);
            panel_Oridinary.Controls.Add(numericUpDown_IREFR);
            panel_Oridinary.Controls.Add(numericUpDown_IREFG);
            panel_Oridinary.Controls.Add(numericUpDown_IREFB);
            panel_Oridinary.Controls.Add(label_Gain);
            panel_Oridinary.Controls.Add(label11);
            panel_Oridinary.Controls.Add(label_IRFE);
            panel_Oridinary.Controls.Add(label_GainsB);
            panel_Oridinary.Controls.Add(label_GainsG);
            panel_Oridinary.Controls.Add(label_GainsR);
            panel_Oridinary.Controls.Add(label_GainOut);
            panel_Oridinary.Controls.Add(crystalButton_SaveFile);
            panel_Oridinary.Controls.Add(crystalButton_LoadFiles);
            panel_Oridinary.Controls.Add(crystalButton1);
            panel_Oridinary.Controls.Add(numericUpDown_FreamInterval);
            panel_Oridinary.Controls.Add(numericUpDown_ScanNumIC1);
            panel_Oridinary.Controls.Add(label_SecondChipScan);
            panel_Oridinary.Controls.Add(label_FirstChipScan);
            panel_Oridinary.Controls.Add(label_RestAdd);
            panel_Oridinary.Controls.Add(numericUpDown_LevelTenR);
            panel_Oridinary.Controls.Add(numericUpDown_LevelTenG);
            panel_Oridinary.Controls.Add(numericUpDown_LevelTenB);
            panel_Oridinary.Controls.Add(label_SwapErrorPoint);
            panel_Oridinary.Controls.Add(checkBox_RestMode);
            panel_Oridinary.Controls.Add(label_RestMode);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayWideB);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayWideG);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayWideR);
            panel_Oridinary.Controls.Add(label_LowGrayWideR);
            panel_Oridinary.Controls.Add(checkBox_FreamIntervalEn);
            panel_Oridinary.Controls.Add(checkBox_GradientoptimizationG);
            panel_Oridinary.Controls.Add(label_ancementModeEn);
            panel_Oridinary.Controls.Add(label_TimeCode);
            panel_Oridinary.Controls.Add(checkBox_EnableCouplingB);
            panel_Oridinary.Controls.Add(checkBox_EnableCouplingG);
            panel_Oridinary.Controls.Add(checkBox_EnableCouplingR);
            panel_Oridinary.Controls.Add(numericUpDown_SlowlyOpenR);
            panel_Oridinary.Controls.Add(numericUpDown_SlowlyOpenG);
            panel_Oridinary.Controls.Add(numericUpDown_SlowlyOpenB);
            panel_Oridinary.Controls.Add(label_LineOne);
            panel_Oridinary.Controls.Add(label_Lmpensation);
            panel_Oridinary.Controls.Add(numericUpDown_BCouplingOptimizationFirst);
            panel_Oridinary.Controls.Add(label_BlackScreenEnergySaving);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayOptimizeB);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayOptimizeR);
            panel_Oridinary.Controls.Add(numericUpDown_GCouplingOptimizationFirst);
            panel_Oridinary.Controls.Add(numericUpDown_LowGrayOptimizeG);
            panel_Oridinary.Controls.Add(numericUpDown_BShadowEliminationTime);
            panel_Oridinary.Controls.Add(numericUpDown_GShadowEliminationTime);
            panel_Oridinary.Controls.Add(checkBox_BadPointClear);
            panel_Oridinary.Controls.Add(label_LineBlankLevel);
            panel_Oridinary.Controls.Add(label_SlowlyTime);
            panel_Oridinary.Controls.Add(numericUpDown_RTime);
            panel_Oridinary.Controls.Add(numericUpDown_GTime);
            panel_Oridinary.Controls.Add(numericUpDown_BTime);
            panel_Oridinary.Controls.Add(label_CrossCouplingToAdjust);
            panel_Oridinary.Controls.Add(numericUpDown_RCouplingOptimizationFirst);
            panel_Oridinary.Controls.Add(numericUpDown_RShadowEliminationTime);
            panel_Oridinary.Controls.Add(label_ShadowEliminationLevel2);
            panel_Oridinary.Controls.Add(label_ShadowEliminationLevel1);
            panel_Oridinary.Controls.Add(numericUpDown_BLowGrayFirstLineDarkCompsention);
            panel_Oridinary.Controls.Add(numericUpDown_BShadowEliminationLevel);
            panel_Oridinary.Controls.Add(numericUpDown_GLowGrayFirstLineDarkCompsention);
            panel_Oridinary.Controls.Add(numericUpDown_RLowGrayFirstLineDarkCompsention);
            panel_Oridinary.Controls.Add(numericUpDown_LowAshUniformityR);
            panel_Oridinary.Controls.Add(numericUpDown_GShadowEliminationLevel);
            panel_Oridinary.Controls.Add(numericUpDown_RShadowEliminationLevel);
            panel_Oridinary.Controls.Add(label_RedReg);
            panel_Oridinary.Controls.Add(label_GreenReg);
            panel_Oridinary.Controls.Add(label_TheFirstSweepDarkCompensation);
            panel_Oridinary.Controls.Add(label_BlueReg);
            panel_Oridinary.Controls.Add(label_LowAshUniformity);
            panel_Oridinary.Location = new Point(6, 16);
            panel_Oridinary.Name = "panel_Oridinary";
            panel_Oridinary.Size = new Size(629, 540);
            panel_Oridinary.TabIndex = 100;
            // 
            // numericUpDown_LowGrayCorrection
            // 
            numericUpDown_LowGrayCorrection.Location = new Point(151, 706);
            numericUpDown_LowGrayCorrection.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_LowGrayCorrection.Name = "numericUpDown_LowGrayCorrection";
            numericUpDown_LowGrayCorrection.Size = new Size(77, 21);
            numericUpDown_LowGrayCorrection.TabIndex = 377;
            numericUpDown_LowGrayCorrection.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_LowGrayCorrection
            // 
            label_LowGrayCorrection.Location = new Point(10, 713);
            label_LowGrayCorrection.Name = "label_LowGrayCorrection";
            label_LowGrayCorrection.Size = new Size(70, 18);
            label_LowGrayCorrection.TabIndex = 376;
            label_LowGrayCorrection.Text = "低灰校正：";
            // 
            // numericUpDown_LineTime2
            // 
            numericUpDown_LineTime2.Location = new Point(388, 403);
            numericUpDown_LineTime2.Maximum = new decimal(new int[] { 10086, 0, 0, 0 });
            numericUpDown_LineTime2.Name = "numericUpDown_LineTime2";
            numericUpDown_LineTime2.Size = new Size(77, 21);
            numericUpDown_LineTime2.TabIndex = 375;
            numericUpDown_LineTime2.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label_LineTwo
            // 
            label_LineTwo.Location = new Point(302, 406);
            label_LineTwo.Name = "label_LineTwo";
            label_LineTwo.Size = new Size(80, 18);
            label_LineTwo.TabIndex = 374;
            label_LineTwo.Text = "行周期2 : ";
            // 
            // numericUpDown_LineTime1
            // 
            numericUpDown_LineTime1.Location = new Point(154, 406);
            numericUpDown_LineTime1.Maximum = new decimal(new int[] { 10086, 0, 0, 0 });
            numericUpDown_LineTime1.Name = "numericUpDown_LineTime1";
            numericUpDown_LineTime1.Size = new Size(77, 21);
            numericUpDown_LineTime1.TabIndex = 373;
            numericUpDown_LineTime1.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label_LowGrayDepthLevel
            // 
            label_LowGrayDepthLevel.Location = new Point(8, 262);
            label_LowGrayDepthLevel.Name = "label_LowGrayDepthLevel";
            label_LowGrayDepthLevel.Size = new Size(109, 18);
            label_LowGrayDepthLevel.TabIndex = 369;
            label_LowGrayDepthLevel.Text = "低灰等级：";
            // 
            // numericUpDown_LowGrayLev
            // 
            numericUpDown_LowGrayLev.Location = new Point(153, 260);
            numericUpDown_LowGrayLev.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDown_LowGrayLev.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LowGrayLev.Name = "numericUpDown_LowGrayLev";
            numericUpDown_LowGrayLev.Size = new Size(77, 21);
            numericUpDown_LowGrayLev.TabIndex = 370;
            numericUpDown_LowGrayLev.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LowGrayLev.ValueChanged += new EventHandler(numericUpDown_LowGrayLev_ValueChanged);
            // 
            // numericUpDown_LowGrayLevB
            // 
            numericUpDown_LowGrayLevB.Location = new Point(459, 230);
            numericUpDown_LowGrayLevB.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_LowGrayLevB.Name = "numericUpDown_LowGrayLevB";
            numericUpDown_LowGrayLevB.Size = new Size(80, 21);
            numericUpDown_LowGrayLevB.TabIndex = 365;
            numericUpDown_LowGrayLevB.ValueChanged += new EventHandler(numericUpDown_LowGrayLevB_ValueChanged);
            // 
            // numericUpDown_LowGrayLevG
            // 
            numericUpDown_LowGrayLevG.Location = new Point(305, 231);
            numericUpDown_LowGrayLevG.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_LowGrayLevG.Name = "numericUpDown_LowGrayLevG";
            numericUpDown_LowGrayLevG.Size = new Size(77, 21);
            numericUpDown_LowGrayLevG.TabIndex = 364;
            numericUpDown_LowGrayLevG.ValueChanged += new EventHandler(numericUpDown_LowGrayLevG_ValueChanged);
            // 
            // label_LeverCode
            // 
            label_LeverCode.Location = new Point(9, 234);
            label_LeverCode.Name = "label_LeverCode";
            label_LeverCode.Size = new Size(109, 18);
            label_LeverCode.TabIndex = 362;
            label_LeverCode.Text = "低灰逐级补偿：";
            // 
            // numericUpDown_LowGrayLevR
            // 
            numericUpDown_LowGrayLevR.Location = new Point(154, 232);
            numericUpDown_LowGrayLevR.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_LowGrayLevR.Name = "numericUpDown_LowGrayLevR";
            numericUpDown_LowGrayLevR.Size = new Size(77, 21);
            numericUpDown_LowGrayLevR.TabIndex = 363;
            numericUpDown_LowGrayLevR.ValueChanged += new EventHandler(numericUpDown_LowGrayLevR_ValueChanged);
            // 
            // checkBox_extendMode
            // 
            checkBox_extendMode.AutoEllipsis = true;
            checkBox_extendMode.Location = new Point(12, 737);
            checkBox_extendMode.Name = "checkBox_extendMode";
            checkBox_extendMode.Size = new Size(105, 18);
            checkBox_extendMode.TabIndex = 360;
            checkBox_extendMode.Text = "扩展模式";
            checkBox_extendMode.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_ScanNumIC2
            // 
            numericUpDown_ScanNumIC2.Location = new Point(150, 569);
            numericUpDown_ScanNumIC2.Name = "numericUpDown_ScanNumIC2";
            numericUpDown_ScanNumIC2.Size = new Size(70, 18);
            numericUpDown_ScanNumIC2.TabIndex = 359;
            numericUpDown_ScanNumIC2.Text = "1";
            // 
            // comboBoxWithTooltip_Color_adjB
            // 
            comboBoxWithTooltip_Color_adjB.Location = new Point(456, 654);
            comboBoxWithTooltip_Color_adjB.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            comboBoxWithTooltip_Color_adjB.Name = "comboBoxWithTooltip_Color_adjB";
            comboBoxWithTooltip_Color_adjB.Size = new Size(77, 21);
            comboBoxWithTooltip_Color_adjB.TabIndex = 358;
            comboBoxWithTooltip_Color_adjB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            comboBoxWithTooltip_Color_adjB.ValueChanged += new EventHandler(comboBoxWithTooltip_Color_adjB_ValueChanged);
            // 
            // comboBoxWithTooltip_Color_adjG
            // 
            comboBoxWithTooltip_Color_adjG.Location = new Point(302, 654);
            comboBoxWithTooltip_Color_adjG.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            comboBoxWithTooltip_Color_adjG.Name = "comboBoxWithTooltip_Color_adjG";
            comboBoxWithTooltip_Color_adjG.Size = new Size(77, 21);
            comboBoxWithTooltip_Color_adjG.TabIndex = 357;
            comboBoxWithTooltip_Color_adjG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            comboBoxWithTooltip_Color_adjG.ValueChanged += new EventHandler(comboBoxWithTooltip_Color_adjG_ValueChanged);
            // 
            // comboBoxWithTooltip_Color_adjR
            // 
            comboBoxWithTooltip_Color_adjR.Location = new Point(151, 654);
            comboBoxWithTooltip_Color_adjR.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            comboBoxWithTooltip_Color_adjR.Name = "comboBoxWithTooltip_Color_adjR";
            comboBoxWithTooltip_Color_adjR.Size = new Size(77, 21);
            comboBoxWithTooltip_Color_adjR.TabIndex = 356;
            comboBoxWithTooltip_Color_adjR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            comboBoxWithTooltip_Color_adjR.ValueChanged += new EventHandler(comboBoxWithTooltip_Color_adjR_ValueChanged);
            // 
            // numericUpDown_IGainB
            // 
            numericUpDown_IGainB.Location = new Point(458, 621);
            numericUpDown_IGainB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            numericUpDown_IGainB.Name = "numericUpDown_IGainB";
            numericUpDown_IGainB.Size = new Size(77, 21);
            numericUpDown_IGainB.TabIndex = 355;
            numericUpDown_IGainB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IGainB.ValueChanged += new EventHandler(numericUpDown_IGainB_ValueChanged);
            // 
            // numericUpDown_IGainG
            // 
            numericUpDown_IGainG.Location = new Point(302, 621);
            numericUpDown_IGainG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            numericUpDown_IGainG.Name = "numericUpDown_IGainG";
            numericUpDown_IGainG.Size = new Size(77, 21);
            numericUpDown_IGainG.TabIndex = 354;
            numericUpDown_IGainG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IGainG.ValueChanged += new EventHandler(numericUpDown_IGainG_ValueChanged);
            // 
            // numericUpDown_IGainR
            // 
            numericUpDown_IGainR.Location = new Point(151, 621);
            numericUpDown_IGainR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            numericUpDown_IGainR.Name = "numericUpDown_IGainR";
            numericUpDown_IGainR.Size = new Size(77, 21);
            numericUpDown_IGainR.TabIndex = 353;
            numericUpDown_IGainR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IGainR.ValueChanged += new EventHandler(numericUpDown_IGainR_ValueChanged);
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionMode
            // 
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Location = new Point(153, 140);
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionMode";
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Size = new Size(77, 21);
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.TabIndex = 352;
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value = new decimal(new int[] { 2, 0, 0, 0 });
            numericUpDown_RLowGrayFirstLineDarkCompsentionMode.ValueChanged += new EventHandler(numericUpDown_RLowGrayFirstLineDarkCompsentionMode_ValueChanged);
            // 
            // numericUpDown_RKneeVoltage
            // 
            numericUpDown_RKneeVoltage.Location = new Point(154, 377);
            numericUpDown_RKneeVoltage.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDown_RKneeVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_RKneeVoltage.Name = "numericUpDown_RKneeVoltage";
            numericUpDown_RKneeVoltage.Size = new Size(77, 21);
            numericUpDown_RKneeVoltage.TabIndex = 351;
            numericUpDown_RKneeVoltage.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // numericUpDown_IREFR
            // 
            numericUpDown_IREFR.Location = new Point(151, 594);
            numericUpDown_IREFR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IREFR.Name = "numericUpDown_IREFR";
            numericUpDown_IREFR.Size = new Size(77, 21);
            numericUpDown_IREFR.TabIndex = 350;
            numericUpDown_IREFR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IREFR.ValueChanged += new EventHandler(numericUpDown_IREFR_ValueChanged);
            // 
            // numericUpDown_IREFG
            // 
            numericUpDown_IREFG.Location = new Point(302, 592);
            numericUpDown_IREFG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IREFG.Name = "numericUpDown_IREFG";
            numericUpDown_IREFG.Size = new Size(77, 21);
            numericUpDown_IREFG.TabIndex = 349;
            numericUpDown_IREFG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IREFG.ValueChanged += new EventHandler(numericUpDown_IREFG_ValueChanged);
            // 
            // numericUpDown_IREFB
            // 
            numericUpDown_IREFB.Location = new Point(456, 592);
            numericUpDown_IREFB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IREFB.Name = "numericUpDown_IREFB";
            numericUpDown_IREFB.Size = new Size(80, 21);
            numericUpDown_IREFB.TabIndex = 348;
            numericUpDown_IREFB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_IREFB.ValueChanged += new EventHandler(numericUpDown_IREFB_ValueChanged);
            // 
            // label_Gain
            // 
            label_Gain.Location = new Point(8, 657);
            label_Gain.Name = "label_Gain";
            label_Gain.Size = new Size(82, 18);
            label_Gain.TabIndex = 341;
            label_Gain.Text = "电流增益:";
            // 
            // label11
            // 
            label11.Location = new Point(8, 628);
            label11.Name = "label11";
            label11.Size = new Size(82, 18);
            label11.TabIndex = 340;
            label11.Text = "电流调节2:";
            // 
            // label_IRFE
            // 
            label_IRFE.Location = new Point(8, 598);
            label_IRFE.Name = "label_IRFE";
            label_IRFE.Size = new Size(82, 18);
            label_IRFE.TabIndex = 339;
            label_IRFE.Text = "电流调节1:";
            // 
            // label_GainsB
            // 
            label_GainsB.Location = new Point(458, 685);
            label_GainsB.Name = "label_GainsB";
            label_GainsB.Size = new Size(70, 18);
            label_GainsB.TabIndex = 337;
            label_GainsB.Text = "电流增益：";
            // 
            // label_GainsG
            // 
            label_GainsG.Location = new Point(303, 683);
            label_GainsG.Name = "label_GainsG";
            label_GainsG.Size = new Size(70, 18);
            label_GainsG.TabIndex = 336;
            label_GainsG.Text = "电流增益：";
            // 
            // label_GainsR
            // 
            label_GainsR.Location = new Point(150, 685);
            label_GainsR.Name = "label_GainsR";
            label_GainsR.Size = new Size(70, 18);
            label_GainsR.TabIndex = 335;
            label_GainsR.Text = "电流增益：";
            // 
            // label_GainOut
            // 
            label_GainOut.Location = new Point(9, 683);
            label_GainOut.Name = "label_GainOut";
            label_GainOut.Size = new Size(70, 18);
            label_GainOut.TabIndex = 334;
            label_GainOut.Text = "电流输出：";
            // 
            // crystalButton_SaveFile
            // 
            crystalButton_SaveFile.AutoEllipsis = true;
            crystalButton_SaveFile.BackColor = Color.DodgerBlue;
            crystalButton_SaveFile.BottonActivatedColor = Color.LimeGreen;
            crystalButton_SaveFile.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_SaveFile.ButtonClickColor = Color.Green;
            crystalButton_SaveFile.ButtonCornorRadius = 5;
            crystalButton_SaveFile.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_SaveFile.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_SaveFile.ForeColor = Color.Black;
            crystalButton_SaveFile.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_SaveFile.IsButtonFoucs = false;
            crystalButton_SaveFile.Location = new Point(137, 789);
            crystalButton_SaveFile.Name = "crystalButton_SaveFile";
            crystalButton_SaveFile.Size = new Size(93, 28);
            crystalButton_SaveFile.TabIndex = 333;
            crystalButton_SaveFile.Text = "保存配置";
            crystalButton_SaveFile.Transparency = 50;
            crystalButton_SaveFile.UseVisualStyleBackColor = false;
            crystalButton_SaveFile.Click += new EventHandler(crystalButton_SaveFile_Click);
            // 
            // crystalButton_LoadFiles
            // 
            crystalButton_LoadFiles.AutoEllipsis = true;
            crystalButton_LoadFiles.BackColor = Color.DodgerBlue;
            crystalButton_LoadFiles.BottonActivatedColor = Color.LimeGreen;
            crystalButton_LoadFiles.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_LoadFiles.ButtonClickColor = Color.Green;
            crystalButton_LoadFiles.ButtonCornorRadius = 5;
            crystalButton_LoadFiles.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_LoadFiles.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_LoadFiles.ForeColor = Color.Black;
            crystalButton_LoadFiles.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_LoadFiles.IsButtonFoucs = false;
            crystalButton_LoadFiles.Location = new Point(12, 789);
            crystalButton_LoadFiles.Name = "crystalButton_LoadFiles";
            crystalButton_LoadFiles.Size = new Size(93, 28);
            crystalButton_LoadFiles.TabIndex = 332;
            crystalButton_LoadFiles.Text = "加载配置";
            crystalButton_LoadFiles.Transparency = 50;
            crystalButton_LoadFiles.UseVisualStyleBackColor = false;
            crystalButton_LoadFiles.Click += new EventHandler(crystalButton_LoadFile_Click);
            // 
            // crystalButton1
            // 
            crystalButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton1.AutoEllipsis = true;
            crystalButton1.BackColor = Color.DodgerBlue;
            crystalButton1.BottonActivatedColor = Color.LimeGreen;
            crystalButton1.ButtonBusyBorderColor = Color.DimGray;
            crystalButton1.ButtonClickColor = Color.Green;
            crystalButton1.ButtonCornorRadius = 5;
            crystalButton1.ButtonFreeBorderColor = Color.DimGray;
            crystalButton1.ButtonSelectedColor = Color.LimeGreen;
            crystalButton1.ForeColor = Color.Black;
            crystalButton1.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton1.IsButtonFoucs = false;
            crystalButton1.Location = new Point(270, 9941);
            crystalButton1.Name = "crystalButton1";
            crystalButton1.Size = new Size(103, 27);
            crystalButton1.TabIndex = 280;
            crystalButton1.Text = "高级模式";
            crystalButton1.Transparency = 50;
            crystalButton1.UseVisualStyleBackColor = false;
            // 
            // numericUpDown_FreamInterval
            // 
            numericUpDown_FreamInterval.Location = new Point(151, 512);
            numericUpDown_FreamInterval.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            numericUpDown_FreamInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_FreamInterval.Name = "numericUpDown_FreamInterval";
            numericUpDown_FreamInterval.Size = new Size(77, 21);
            numericUpDown_FreamInterval.TabIndex = 331;
            numericUpDown_FreamInterval.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_ScanNumIC1
            // 
            numericUpDown_ScanNumIC1.Location = new Point(151, 539);
            numericUpDown_ScanNumIC1.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericUpDown_ScanNumIC1.Name = "numericUpDown_ScanNumIC1";
            numericUpDown_ScanNumIC1.Size = new Size(77, 21);
            numericUpDown_ScanNumIC1.TabIndex = 329;
            numericUpDown_ScanNumIC1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_ScanNumIC1.ValueChanged += new EventHandler(numericUpDown_ScanNumIC1_ValueChanged);
            // 
            // label_SecondChipScan
            // 
            label_SecondChipScan.Location = new Point(9, 569);
            label_SecondChipScan.Name = "label_SecondChipScan";
            label_SecondChipScan.Size = new Size(81, 18);
            label_SecondChipScan.TabIndex = 328;
            label_SecondChipScan.Text = "芯片2扫描数:";
            // 
            // label_FirstChipScan
            // 
            label_FirstChipScan.Location = new Point(9, 542);
            label_FirstChipScan.Name = "label_FirstChipScan";
            label_FirstChipScan.Size = new Size(109, 18);
            label_FirstChipScan.TabIndex = 327;
            label_FirstChipScan.Text = "芯片1扫描数:";
            // 
            // label_RestAdd
            // 
            label_RestAdd.Location = new Point(9, 517);
            label_RestAdd.Name = "label_RestAdd";
            label_RestAdd.Size = new Size(109, 18);
            label_RestAdd.TabIndex = 325;
            label_RestAdd.Text = "帧间隔优化：";
            // 
            // numericUpDown_LevelTenR
            // 
            numericUpDown_LevelTenR.Location = new Point(152, 486);
            numericUpDown_LevelTenR.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            numericUpDown_LevelTenR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LevelTenR.Name = "numericUpDown_LevelTenR";
            numericUpDown_LevelTenR.Size = new Size(77, 21);
            numericUpDown_LevelTenR.TabIndex = 324;
            numericUpDown_LevelTenR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LevelTenG
            // 
            numericUpDown_LevelTenG.Location = new Point(304, 487);
            numericUpDown_LevelTenG.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            numericUpDown_LevelTenG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LevelTenG.Name = "numericUpDown_LevelTenG";
            numericUpDown_LevelTenG.Size = new Size(77, 21);
            numericUpDown_LevelTenG.TabIndex = 323;
            numericUpDown_LevelTenG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LevelTenB
            // 
            numericUpDown_LevelTenB.Location = new Point(458, 487);
            numericUpDown_LevelTenB.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            numericUpDown_LevelTenB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LevelTenB.Name = "numericUpDown_LevelTenB";
            numericUpDown_LevelTenB.Size = new Size(80, 21);
            numericUpDown_LevelTenB.TabIndex = 322;
            numericUpDown_LevelTenB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_SwapErrorPoint
            // 
            label_SwapErrorPoint.Location = new Point(8, 489);
            label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            label_SwapErrorPoint.Size = new Size(123, 18);
            label_SwapErrorPoint.TabIndex = 321;
            label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // checkBox_RestMode
            // 
            checkBox_RestMode.AutoEllipsis = true;
            checkBox_RestMode.Location = new Point(152, 462);
            checkBox_RestMode.Name = "checkBox_RestMode";
            checkBox_RestMode.Size = new Size(65, 18);
            checkBox_RestMode.TabIndex = 320;
            checkBox_RestMode.Text = "启用";
            checkBox_RestMode.UseVisualStyleBackColor = true;
            // 
            // label_RestMode
            // 
            label_RestMode.Location = new Point(9, 464);
            label_RestMode.Name = "label_RestMode";
            label_RestMode.Size = new Size(109, 18);
            label_RestMode.TabIndex = 319;
            label_RestMode.Text = "休眠模式：";
            // 
            // numericUpDown_LowGrayWideB
            // 
            numericUpDown_LowGrayWideB.Location = new Point(458, 173);
            numericUpDown_LowGrayWideB.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            numericUpDown_LowGrayWideB.Name = "numericUpDown_LowGrayWideB";
            numericUpDown_LowGrayWideB.Size = new Size(80, 21);
            numericUpDown_LowGrayWideB.TabIndex = 318;
            numericUpDown_LowGrayWideB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayWideG
            // 
            numericUpDown_LowGrayWideG.Location = new Point(304, 173);
            numericUpDown_LowGrayWideG.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            numericUpDown_LowGrayWideG.Name = "numericUpDown_LowGrayWideG";
            numericUpDown_LowGrayWideG.Size = new Size(77, 21);
            numericUpDown_LowGrayWideG.TabIndex = 317;
            numericUpDown_LowGrayWideG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayWideR
            // 
            numericUpDown_LowGrayWideR.Location = new Point(153, 173);
            numericUpDown_LowGrayWideR.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            numericUpDown_LowGrayWideR.Name = "numericUpDown_LowGrayWideR";
            numericUpDown_LowGrayWideR.Size = new Size(77, 21);
            numericUpDown_LowGrayWideR.TabIndex = 316;
            numericUpDown_LowGrayWideR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_LowGrayWideR
            // 
            label_LowGrayWideR.Location = new Point(10, 176);
            label_LowGrayWideR.Name = "label_LowGrayWideR";
            label_LowGrayWideR.Size = new Size(139, 18);
            label_LowGrayWideR.TabIndex = 315;
            label_LowGrayWideR.Text = "低灰补偿粗调：";
            // 
            // checkBox_FreamIntervalEn
            // 
            checkBox_FreamIntervalEn.AutoEllipsis = true;
            checkBox_FreamIntervalEn.Location = new Point(235, 516);
            checkBox_FreamIntervalEn.Name = "checkBox_FreamIntervalEn";
            checkBox_FreamIntervalEn.Size = new Size(65, 18);
            checkBox_FreamIntervalEn.TabIndex = 308;
            checkBox_FreamIntervalEn.Text = "启用";
            checkBox_FreamIntervalEn.UseVisualStyleBackColor = true;
            checkBox_FreamIntervalEn.CheckedChanged += new EventHandler(checkBox_Gradientoptimization_CheckedChanged);
            // 
            // checkBox_GradientoptimizationG
            // 
            checkBox_GradientoptimizationG.AutoEllipsis = true;
            checkBox_GradientoptimizationG.Location = new Point(152, 435);
            checkBox_GradientoptimizationG.Name = "checkBox_GradientoptimizationG";
            checkBox_GradientoptimizationG.Size = new Size(65, 18);
            checkBox_GradientoptimizationG.TabIndex = 306;
            checkBox_GradientoptimizationG.Text = "启用";
            checkBox_GradientoptimizationG.UseVisualStyleBackColor = true;
            checkBox_GradientoptimizationG.CheckedChanged += new EventHandler(checkBox_Gradientoptimization_CheckedChanged);
            // 
            // label_ancementModeEn
            // 
            label_ancementModeEn.Location = new Point(11, 144);
            label_ancementModeEn.Name = "label_ancementModeEn";
            label_ancementModeEn.Size = new Size(138, 18);
            label_ancementModeEn.TabIndex = 301;
            label_ancementModeEn.Text = "偏暗补偿增强模式：";
            // 
            // label_TimeCode
            // 
            label_TimeCode.Location = new Point(10, 323);
            label_TimeCode.Name = "label_TimeCode";
            label_TimeCode.Size = new Size(109, 18);
            label_TimeCode.TabIndex = 300;
            label_TimeCode.Text = "补偿时间：";
            // 
            // checkBox_EnableCouplingB
            // 
            checkBox_EnableCouplingB.AutoEllipsis = true;
            checkBox_EnableCouplingB.Location = new Point(543, 288);
            checkBox_EnableCouplingB.Name = "checkBox_EnableCouplingB";
            checkBox_EnableCouplingB.Size = new Size(68, 18);
            checkBox_EnableCouplingB.TabIndex = 299;
            checkBox_EnableCouplingB.Text = "增强";
            checkBox_EnableCouplingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingG
            // 
            checkBox_EnableCouplingG.AutoEllipsis = true;
            checkBox_EnableCouplingG.Location = new Point(388, 290);
            checkBox_EnableCouplingG.Name = "checkBox_EnableCouplingG";
            checkBox_EnableCouplingG.Size = new Size(68, 18);
            checkBox_EnableCouplingG.TabIndex = 298;
            checkBox_EnableCouplingG.Text = "增强";
            checkBox_EnableCouplingG.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingR
            // 
            checkBox_EnableCouplingR.AutoEllipsis = true;
            checkBox_EnableCouplingR.Location = new Point(237, 289);
            checkBox_EnableCouplingR.Name = "checkBox_EnableCouplingR";
            checkBox_EnableCouplingR.Size = new Size(65, 18);
            checkBox_EnableCouplingR.TabIndex = 297;
            checkBox_EnableCouplingR.Text = "增强";
            checkBox_EnableCouplingR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_SlowlyOpenR
            // 
            numericUpDown_SlowlyOpenR.Location = new Point(154, 350);
            numericUpDown_SlowlyOpenR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_SlowlyOpenR.Name = "numericUpDown_SlowlyOpenR";
            numericUpDown_SlowlyOpenR.Size = new Size(77, 21);
            numericUpDown_SlowlyOpenR.TabIndex = 294;
            numericUpDown_SlowlyOpenR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_SlowlyOpenG
            // 
            numericUpDown_SlowlyOpenG.Location = new Point(305, 351);
            numericUpDown_SlowlyOpenG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_SlowlyOpenG.Name = "numericUpDown_SlowlyOpenG";
            numericUpDown_SlowlyOpenG.Size = new Size(77, 21);
            numericUpDown_SlowlyOpenG.TabIndex = 293;
            numericUpDown_SlowlyOpenG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_SlowlyOpenB
            // 
            numericUpDown_SlowlyOpenB.Location = new Point(459, 351);
            numericUpDown_SlowlyOpenB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_SlowlyOpenB.Name = "numericUpDown_SlowlyOpenB";
            numericUpDown_SlowlyOpenB.Size = new Size(80, 21);
            numericUpDown_SlowlyOpenB.TabIndex = 292;
            numericUpDown_SlowlyOpenB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_LineOne
            // 
            label_LineOne.Location = new Point(9, 408);
            label_LineOne.Name = "label_LineOne";
            label_LineOne.Size = new Size(109, 18);
            label_LineOne.TabIndex = 277;
            label_LineOne.Text = "行周期1:";
            // 
            // label_Lmpensation
            // 
            label_Lmpensation.Location = new Point(9, 206);
            label_Lmpensation.Name = "label_Lmpensation";
            label_Lmpensation.Size = new Size(109, 18);
            label_Lmpensation.TabIndex = 280;
            label_Lmpensation.Text = "低灰补偿细调：";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            numericUpDown_BCouplingOptimizationFirst.Location = new Point(459, 286);
            numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            numericUpDown_BCouplingOptimizationFirst.Size = new Size(80, 21);
            numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            label_BlackScreenEnergySaving.Location = new Point(9, 437);
            label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            label_BlackScreenEnergySaving.Size = new Size(109, 18);
            label_BlackScreenEnergySaving.TabIndex = 275;
            label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_LowGrayOptimizeB
            // 
            numericUpDown_LowGrayOptimizeB.Location = new Point(459, 201);
            numericUpDown_LowGrayOptimizeB.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_LowGrayOptimizeB.Name = "numericUpDown_LowGrayOptimizeB";
            numericUpDown_LowGrayOptimizeB.Size = new Size(80, 21);
            numericUpDown_LowGrayOptimizeB.TabIndex = 207;
            // 
            // numericUpDown_LowGrayOptimizeR
            // 
            numericUpDown_LowGrayOptimizeR.Location = new Point(154, 202);
            numericUpDown_LowGrayOptimizeR.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_LowGrayOptimizeR.Name = "numericUpDown_LowGrayOptimizeR";
            numericUpDown_LowGrayOptimizeR.Size = new Size(77, 21);
            numericUpDown_LowGrayOptimizeR.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            numericUpDown_GCouplingOptimizationFirst.Location = new Point(305, 287);
            numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            numericUpDown_GCouplingOptimizationFirst.Size = new Size(77, 21);
            numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_LowGrayOptimizeG
            // 
            numericUpDown_LowGrayOptimizeG.Location = new Point(305, 201);
            numericUpDown_LowGrayOptimizeG.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_LowGrayOptimizeG.Name = "numericUpDown_LowGrayOptimizeG";
            numericUpDown_LowGrayOptimizeG.Size = new Size(77, 21);
            numericUpDown_LowGrayOptimizeG.TabIndex = 208;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            numericUpDown_BShadowEliminationTime.Location = new Point(457, 61);
            numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            numericUpDown_BShadowEliminationTime.Size = new Size(80, 21);
            numericUpDown_BShadowEliminationTime.TabIndex = 267;
            numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            numericUpDown_GShadowEliminationTime.Location = new Point(303, 61);
            numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            numericUpDown_GShadowEliminationTime.Size = new Size(77, 21);
            numericUpDown_GShadowEliminationTime.TabIndex = 266;
            numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BadPointClear
            // 
            checkBox_BadPointClear.Location = new Point(12, 760);
            checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            checkBox_BadPointClear.Size = new Size(107, 25);
            checkBox_BadPointClear.TabIndex = 234;
            checkBox_BadPointClear.Text = "去除坏点启用";
            checkBox_BadPointClear.UseVisualStyleBackColor = true;
            checkBox_BadPointClear.Click += new EventHandler(CheckBox_EnableToRemoveBadPoints_Click);
            // 
            // label_LineBlankLevel
            // 
            label_LineBlankLevel.Location = new Point(9, 383);
            label_LineBlankLevel.Name = "label_LineBlankLevel";
            label_LineBlankLevel.Size = new Size(109, 18);
            label_LineBlankLevel.TabIndex = 221;
            label_LineBlankLevel.Text = "行消隐等级：";
            // 
            // label_SlowlyTime
            // 
            label_SlowlyTime.Location = new Point(9, 353);
            label_SlowlyTime.Name = "label_SlowlyTime";
            label_SlowlyTime.Size = new Size(123, 18);
            label_SlowlyTime.TabIndex = 220;
            label_SlowlyTime.Text = "耦合优化时间：";
            // 
            // numericUpDown_RTime
            // 
            numericUpDown_RTime.Location = new Point(153, 319);
            numericUpDown_RTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_RTime.Name = "numericUpDown_RTime";
            numericUpDown_RTime.Size = new Size(77, 21);
            numericUpDown_RTime.TabIndex = 212;
            numericUpDown_RTime.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_GTime
            // 
            numericUpDown_GTime.Location = new Point(305, 320);
            numericUpDown_GTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_GTime.Name = "numericUpDown_GTime";
            numericUpDown_GTime.Size = new Size(77, 21);
            numericUpDown_GTime.TabIndex = 213;
            numericUpDown_GTime.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BTime
            // 
            numericUpDown_BTime.Location = new Point(459, 320);
            numericUpDown_BTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_BTime.Name = "numericUpDown_BTime";
            numericUpDown_BTime.Size = new Size(80, 21);
            numericUpDown_BTime.TabIndex = 214;
            numericUpDown_BTime.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            label_CrossCouplingToAdjust.Location = new Point(9, 290);
            label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            label_CrossCouplingToAdjust.Size = new Size(109, 18);
            label_CrossCouplingToAdjust.TabIndex = 211;
            label_CrossCouplingToAdjust.Text = "耦合优化：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            numericUpDown_RCouplingOptimizationFirst.Location = new Point(154, 288);
            numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            numericUpDown_RCouplingOptimizationFirst.Size = new Size(77, 21);
            numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            numericUpDown_RShadowEliminationTime.Location = new Point(152, 61);
            numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            numericUpDown_RShadowEliminationTime.Size = new Size(77, 21);
            numericUpDown_RShadowEliminationTime.TabIndex = 202;
            numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel2
            // 
            label_ShadowEliminationLevel2.Location = new Point(12, 62);
            label_ShadowEliminationLevel2.Name = "label_ShadowEliminationLevel2";
            label_ShadowEliminationLevel2.Size = new Size(109, 18);
            label_ShadowEliminationLevel2.TabIndex = 201;
            label_ShadowEliminationLevel2.Text = "消影等级2：";
            // 
            // label_ShadowEliminationLevel1
            // 
            label_ShadowEliminationLevel1.Location = new Point(12, 35);
            label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            label_ShadowEliminationLevel1.Size = new Size(109, 18);
            label_ShadowEliminationLevel1.TabIndex = 188;
            label_ShadowEliminationLevel1.Text = "消影等级1：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new Point(457, 114);
            numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new Size(80, 21);
            numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDown_BLowGrayFirstLineDarkCompsention.ValueChanged += new EventHandler(numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            numericUpDown_BShadowEliminationLevel.Location = new Point(457, 34);
            numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            numericUpDown_BShadowEliminationLevel.Size = new Size(80, 21);
            numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new Point(303, 113);
            numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new Size(77, 21);
            numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown_GLowGrayFirstLineDarkCompsention.ValueChanged += new EventHandler(numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new Point(152, 114);
            numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new Size(77, 21);
            numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 8, 0, 0, 0 });
            numericUpDown_RLowGrayFirstLineDarkCompsention.ValueChanged += new EventHandler(numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_LowAshUniformityR
            // 
            numericUpDown_LowAshUniformityR.Location = new Point(152, 87);
            numericUpDown_LowAshUniformityR.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            numericUpDown_LowAshUniformityR.Name = "numericUpDown_LowAshUniformityR";
            numericUpDown_LowAshUniformityR.Size = new Size(77, 21);
            numericUpDown_LowAshUniformityR.TabIndex = 198;
            numericUpDown_LowAshUniformityR.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            numericUpDown_GShadowEliminationLevel.Location = new Point(303, 34);
            numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            numericUpDown_GShadowEliminationLevel.Size = new Size(77, 21);
            numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            numericUpDown_RShadowEliminationLevel.Location = new Point(152, 33);
            numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            numericUpDown_RShadowEliminationLevel.Size = new Size(77, 21);
            numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 31, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            label_RedReg.Location = new Point(165, 11);
            label_RedReg.Name = "label_RedReg";
            label_RedReg.Size = new Size(53, 18);
            label_RedReg.TabIndex = 189;
            label_RedReg.Text = "红色";
            label_RedReg.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            label_GreenReg.Location = new Point(313, 11);
            label_GreenReg.Name = "label_GreenReg";
            label_GreenReg.Size = new Size(53, 18);
            label_GreenReg.TabIndex = 190;
            label_GreenReg.Text = "绿色";
            label_GreenReg.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            label_TheFirstSweepDarkCompensation.Location = new Point(12, 116);
            label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            label_TheFirstSweepDarkCompensation.Size = new Size(109, 18);
            label_TheFirstSweepDarkCompensation.TabIndex = 191;
            label_TheFirstSweepDarkCompensation.Text = "第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            label_BlueReg.Location = new Point(467, 10);
            label_BlueReg.Name = "label_BlueReg";
            label_BlueReg.Size = new Size(53, 18);
            label_BlueReg.TabIndex = 192;
            label_BlueReg.Text = "蓝色";
            label_BlueReg.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            label_LowAshUniformity.Location = new Point(12, 90);
            label_LowAshUniformity.Name = "label_LowAshUniformity";
            label_LowAshUniformity.Size = new Size(109, 18);
            label_LowAshUniformity.TabIndex = 193;
            label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // crystalButton_Send
            // 
            crystalButton_Send.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_Send.AutoEllipsis = true;
            crystalButton_Send.BackColor = Color.DodgerBlue;
            crystalButton_Send.BottonActivatedColor = Color.LimeGreen;
            crystalButton_Send.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_Send.ButtonClickColor = Color.Green;
            crystalButton_Send.ButtonCornorRadius = 5;
            crystalButton_Send.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_Send.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_Send.ForeColor = Color.Black;
            crystalButton_Send.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_Send.IsButtonFoucs = false;
            crystalButton_Send.Location = new Point(540, 580);
            crystalButton_Send.Name = "crystalButton_Send";
            crystalButton_Send.Size = new Size(89, 30);
            crystalButton_Send.TabIndex = 186;
            crystalButton_Send.Text = "发送";
            crystalButton_Send.Transparency = 50;
            crystalButton_Send.UseVisualStyleBackColor = false;
            crystalButton_Send.Click += new EventHandler(CrystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            crystalButton_Advance.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_Advance.AutoEllipsis = true;
            crystalButton_Advance.BackColor = Color.DodgerBlue;
            crystalButton_Advance.BottonActivatedColor = Color.LimeGreen;
            crystalButton_Advance.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_Advance.ButtonClickColor = Color.Green;
            crystalButton_Advance.ButtonCornorRadius = 5;
            crystalButton_Advance.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_Advance.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_Advance.ForeColor = Color.Black;
            crystalButton_Advance.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_Advance.IsButtonFoucs = false;
            crystalButton_Advance.Location = new Point(6, 582);
            crystalButton_Advance.Name = "crystalButton_Advance";
            crystalButton_Advance.Size = new Size(103, 27);
            crystalButton_Advance.TabIndex = 185;
            crystalButton_Advance.Text = "高级模式";
            crystalButton_Advance.Transparency = 50;
            crystalButton_Advance.UseVisualStyleBackColor = false;
            crystalButton_Advance.Click += new EventHandler(crystalButton_Advance_Click);
            // 
            // crystalButton_DefalutValue
            // 
            crystalButton_DefalutValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_DefalutValue.AutoEllipsis = true;
            crystalButton_DefalutValue.BackColor = Color.DodgerBlue;
            crystalButton_DefalutValue.BottonActivatedColor = Color.LimeGreen;
            crystalButton_DefalutValue.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_DefalutValue.ButtonClickColor = Color.Green;
            crystalButton_DefalutValue.ButtonCornorRadius = 5;
            crystalButton_DefalutValue.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_DefalutValue.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_DefalutValue.ForeColor = Color.Black;
            crystalButton_DefalutValue.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_DefalutValue.IsButtonFoucs = false;
            crystalButton_DefalutValue.Location = new Point(430, 582);
            crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            crystalButton_DefalutValue.Size = new Size(104, 28);
            crystalButton_DefalutValue.TabIndex = 200;
            crystalButton_DefalutValue.Text = "默认设置";
            crystalButton_DefalutValue.Transparency = 50;
            crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            crystalButton_DefalutValue.Click += new EventHandler(CrystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            panel_Expert.Controls.Add(dataGridView_RegistorList);
            panel_Expert.Location = new Point(641, 11);
            panel_Expert.Name = "panel_Expert";
            panel_Expert.Size = new Size(629, 563);
            panel_Expert.TabIndex = 201;
            panel_Expert.VisibleChanged += new EventHandler(Panel_Expert_VisibleChanged);
            // 
            // checkBox_SelfRight
            // 
            checkBox_SelfRight.Location = new Point(151, 758);
            checkBox_SelfRight.Name = "checkBox_SelfRight";
            checkBox_SelfRight.Size = new Size(107, 25);
            checkBox_SelfRight.TabIndex = 379;
            checkBox_SelfRight.Text = "自校准";
            checkBox_SelfRight.UseVisualStyleBackColor = true;
            checkBox_SelfRight.CheckedChanged += new EventHandler(checkBox_SelfRight_CheckedChanged);
            // 
            // UC_ICN2260miniExtend
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel_Expert);
            Controls.Add(crystalButton_DefalutValue);
            Controls.Add(crystalButton_Send);
            Controls.Add(crystalButton_Advance);
            Controls.Add(panel_Oridinary);
            Name = "UC_ICN2260miniExtend";
            Size = new Size(1272, 613);
            Load += new EventHandler(UC_ICN2260miniExtend_Load);
            ((ISupportInitialize)dataGridView_RegistorList).EndInit();
            panel_Oridinary.ResumeLayout(false);
            ((ISupportInitialize)numericUpDown_LowGrayCorrection).EndInit();
            ((ISupportInitialize)numericUpDown_LineTime2).EndInit();
            ((ISupportInitialize)numericUpDown_LineTime1).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayLev).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayLevB).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayLevG).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayLevR).EndInit();
            ((ISupportInitialize)comboBoxWithTooltip_Color_adjB).EndInit();
            ((ISupportInitialize)comboBoxWithTooltip_Color_adjG).EndInit();
            ((ISupportInitialize)comboBoxWithTooltip_Color_adjR).EndInit();
            ((ISupportInitialize)numericUpDown_IGainB).EndInit();
            ((ISupportInitialize)numericUpDown_IGainG).EndInit();
            ((ISupportInitialize)numericUpDown_IGainR).EndInit();
            ((ISupportInitialize)numericUpDown_RLowGrayFirstLineDarkCompsentionMode).EndInit();
            ((ISupportInitialize)numericUpDown_RKneeVoltage).EndInit();
            ((ISupportInitialize)numericUpDown_IREFR).EndInit();
            ((ISupportInitialize)numericUpDown_IREFG).EndInit();
            ((ISupportInitialize)numericUpDown_IREFB).EndInit();
            ((ISupportInitialize)numericUpDown_FreamInterval).EndInit();
            ((ISupportInitialize)numericUpDown_ScanNumIC1).EndInit();
            ((ISupportInitialize)numericUpDown_LevelTenR).EndInit();
            ((ISupportInitialize)numericUpDown_LevelTenG).EndInit();
            ((ISupportInitialize)numericUpDown_LevelTenB).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayWideB).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayWideG).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayWideR).EndInit();
            ((ISupportInitialize)numericUpDown_SlowlyOpenR).EndInit();
            ((ISupportInitialize)numericUpDown_SlowlyOpenG).EndInit();
            ((ISupportInitialize)numericUpDown_SlowlyOpenB).EndInit();
            ((ISupportInitialize)numericUpDown_BCouplingOptimizationFirst).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayOptimizeB).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayOptimizeR).EndInit();
            ((ISupportInitialize)numericUpDown_GCouplingOptimizationFirst).EndInit();
            ((ISupportInitialize)numericUpDown_LowGrayOptimizeG).EndInit();
            ((ISupportInitialize)numericUpDown_BShadowEliminationTime).EndInit();
            ((ISupportInitialize)numericUpDown_GShadowEliminationTime).EndInit();
            ((ISupportInitialize)numericUpDown_RTime).EndInit();
            ((ISupportInitialize)numericUpDown_GTime).EndInit();
            ((ISupportInitialize)numericUpDown_BTime).EndInit();
            ((ISupportInitialize)numericUpDown_RCouplingOptimizationFirst).EndInit();
            ((ISupportInitialize)numericUpDown_RShadowEliminationTime).EndInit();
            ((ISupportInitialize)numericUpDown_BLowGrayFirstLineDarkCompsention).EndInit();
            ((ISupportInitialize)numericUpDown_BShadowEliminationLevel).EndInit();
            ((ISupportInitialize)numericUpDown_GLowGrayFirstLineDarkCompsention).EndInit();
            ((ISupportInitialize)numericUpDown_RLowGrayFirstLineDarkCompsention).EndInit();
            ((ISupportInitialize)numericUpDown_LowAshUniformityR).EndInit();
            ((ISupportInitialize)numericUpDown_GShadowEliminationLevel).EndInit();
            ((ISupportInitialize)numericUpDown_RShadowEliminationLevel).EndInit();
            panel_Expert.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
