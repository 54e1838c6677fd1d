/*
 * Edits the register set of one scan-board chip through two views over a shared working copy,
 * _extendProperty. That copy is cloned from the chip property passed to ScanBdProp and must exist
 * before the control loads. The advanced view is a grid of 238 sixteen-bit registers, each shown
 * as a high and a low hex byte; the ordinary view is a set of per-colour controls bound to named
 * fields of ScanPropertyRegister. UpDataMode moves values from the view being left into the
 * working copy before refreshing the other view, and SaveDataParam pulls from whichever view is
 * active and hands a clone back to the scan board property. Sending packs the registers and writes
 * them asynchronously; a completion handler reports the outcome by branching on the request tag,
 * and registers can also be loaded from or saved to .xlsx files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Nova.Lct.Framework.Global;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND2270Extend : UC_ChipExtendBase
    {
        #region fields
        /// <summary>
        /// Header texts for the register grid. InitRegistorList reads the first three entries for
        /// its three column headers.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "高字节", "低字节", "蓝芯片" };
        /// <summary>
        /// Translate overwrites these defaults in place with language-table text when a table is
        /// present.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "性能优先", "节能优先" };
        private string[] _strDisplayMode = new string[] { "帧同步模式", "去帧间隔模式" };
        //扩展界面的启动标记。
        private bool _isClick;

        /// <summary>
        /// Starts as an empty instance and is replaced by whatever the ScanBdProp setter receives.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        
        /// <summary>
        /// Working copy that every view reads and writes. It is only assigned by the ScanBdProp
        /// setter, and Load already dereferences it while building the grid, so the setter must run
        /// with a matching chip property before the control loads.
        /// </summary>
        private ChipICND2270RGBVExtendProperty _extendProperty;
        //当前的模式，“true”表示高级模式;“false”表示普通模式
        private bool IsAdvancedMode = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ICND2270Extend()
        {
            // The chip type is given to the base before the designer builds any control.
            ChipType = new ChipType(337);

            // 设计器支持所需的调用。
            InitializeComponent();
        }

        /// <summary>
        /// 扫描板数据,属性中含有该芯片的扫描板数据
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Every read pushes the working copy onto the scan board's chip property before
            // returning it. Any code that merely evaluates ScanBdProp therefore has this side
            // effect, and it needs _extendProperty to be non-null.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2270RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // The as cast yields null when the incoming chip property is of another type.
                ChipICND2270RGBVExtendProperty scanBoardExtendProperty = value.ChipPropey as ChipICND2270RGBVExtendProperty;

                // When the cast yields null, the previous working copy is kept, while the scan
                // board object below is still replaced.
                if (scanBoardExtendProperty != null)
                {
                    // A clone is taken, so edits in this control leave the caller's object
                    // untouched until SaveDataParam or the getter copies them back.
                    _extendProperty = (ChipICND2270RGBVExtendProperty)scanBoardExtendProperty.Clone();
                }

                _scanBoardProperty = value;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Order matters here. Translate runs first, and InitRegistorList then builds the rows from
        /// _extendProperty. UpDataMode(true) runs with _isClick false, so it only refreshes the
        /// grid from the working copy and pulls nothing from the ordinary controls.
        /// </summary>
        private void UC_ICND2270Extend_Load(object sender, EventArgs e)
        {
            Translate();
            InitCurrentGain(_extendProperty);
            InitRegistorList();
            IntialComBoxControl();
            UpDataMode(IsAdvancedMode);

            // The designer places the expert panel to the right, at x 641. Moving it onto the
            // ordinary panel and narrowing the control to 635 pixels stacks the two views in one
            // place. The expert panel was added to Controls first, so it sits in front of the
            // other panel and covers it while visible.
            panel_Expert.Location = panel_Oridinary.Location;
            Size = new Size(635,Size.Height);
        }


        #region Oridinary模式

        /// <summary>
        ///     保存当前数据模块表单上的相应参数.
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the active view is read. In ordinary mode the grid text is ignored; in advanced
            // mode the per-colour controls are ignored.
            if (!IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            ResetScanBdPropData();
            UpdateAutoRefreshParam();

            // A copy of _extendProperty becomes the scan board's chip property. The CopyTo that
            // follows goes through the ScanBdProp getter, which copies onto that same copy.
            _scanBoardProperty.ChipPropey = (ChipICND2270RGBVExtendProperty)_extendProperty.Clone();
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND2270RGBVExtendProperty);
        }

        /// <summary>
        /// 更新自动校正参数
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            // Refresh-rate parameters are touched only when the scan board carries a non-empty
            // list and the base flag IsConfigAutoAdjustRefreshRateParam is false. Otherwise the
            // call does nothing.
            if (_scanBoardProperty != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam != null 
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
                && _scanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0
                && _extendProperty != null
                && IsConfigAutoAdjustRefreshRateParam == false)
            {
                // Maps the sender's current field rate to the chip's auto-frequency type, so that
                // the entry written below is tagged with the current field.
                var chipAutoFreqType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)SenderProperty.FieldRate);
                var singleRefreshRateParam = new SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = chipAutoFreqType,
                    IsConfigCurrentField = true,
                    RefreshRateParam = _extendProperty,
                };

                // The built entry carries _extendProperty as its RefreshRateParam and is marked as
                // the current field's configuration.
                _scanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(singleRefreshRateParam);
            }
        }

        private void InitCurrentGain(ChipICND2270RGBVExtendProperty extendProperty)
        {

        }


        /// <summary>
        /// Runs the value-changed handler directly with null arguments. That handler ignores both
        /// arguments.
        /// </summary>
        private void IntialComBoxControl()
        {
            numericUpDown_ScanNumIC1_ValueChanged(null, null);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // With no language table, the Chinese defaults stay. Each lookup passes the current
            // text as its fallback.
            if (base.LanguageTable != null)
            {
                //黑屏节能
                _strBlackScreenEnergySaving[0] = GetLangControlText(base.LanguageTable, "EffectPriority", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(base.LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(base.LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                //显示模式
                _strDisplayMode[0] = GetLangControlText(base.LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(base.LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            
            }
        }

        private void InitRegistorList()
        {
            // Splits the grid width left after the row header into three columns, minus 5 pixels
            // each. For example, a 629 pixel grid with a 41 pixel row header gives (629 - 41) / 3
            // - 5 = 191.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 3 - 5;
            //initialize columns
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn clmCardIndex = new DataGridViewTextBoxColumn();
            clmCardIndex.Name = "RegistorIndex";
            clmCardIndex.HeaderText = _strRegistor[0];
            clmCardIndex.DataPropertyName = "RegistorIndex";
            clmCardIndex.ReadOnly = true;
            clmCardIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmCardIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(clmCardIndex);

            clmCardIndex = new DataGridViewTextBoxColumn();
            clmCardIndex.Name = "HighByte";
            clmCardIndex.HeaderText = _strRegistor[1];
            clmCardIndex.DataPropertyName = "HighByte";
            clmCardIndex.ReadOnly = true;
            clmCardIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmCardIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(clmCardIndex);

            clmCardIndex = new DataGridViewTextBoxColumn();
            clmCardIndex.Name = "LowByte";
            clmCardIndex.HeaderText = _strRegistor[2];
            clmCardIndex.DataPropertyName = "LowByte";
            clmCardIndex.ReadOnly = true;
            clmCardIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmCardIndex.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(clmCardIndex);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            // Builds one row per register for indices 0 to 237, labelled REG00 to REGED. A stored
            // word 0x1234 shows "12" in the high-byte cell and "34" in the low-byte cell.
            for (int i = 0; i < 238; i++)
            {
                DataGridViewRow myrow = new DataGridViewRow();
                myrow.Height = 30;
                int num = dataGridView_RegistorList.Rows.Add(myrow);
                dataGridView_RegistorList.Rows[num].Cells[0].Value = "REG" + i.ToString("X2");
                dataGridView_RegistorList.Rows[num].Cells[1].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i] >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[num].Cells[2].Value = (_extendProperty.ScanPropertyRegister.RegisterArray[i] & 0xFF).ToString("X2");
                // The name cell stays read-only and both byte cells are editable per cell, even
                // though the columns were created read-only.
                dataGridView_RegistorList.Rows[num].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[num].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[num].Cells[2].ReadOnly = false;
            }
        }

        private void UpdateRegUIControl()
        {
            // Indexes rows 0 to 237 directly and rewrites only the two byte cells, so it relies on
            // InitRegistorList having created all 238 rows.
            for (int i = 0; i < 238; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = ((_extendProperty.ScanPropertyRegister.RegisterArray[i] >> 8) & 0xFF).ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = (_extendProperty.ScanPropertyRegister.RegisterArray[i] & 0xFF).ToString("X2");
            }
        }

        /// <summary>
        /// 从高级模式获取参数
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // Without the grid there is nothing to read, and the register array is left as it was.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Row i writes register i, so the row order must match the array order that
            // InitRegistorList produced.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                var row = dataGridView_RegistorList.Rows[i];
                // Rebuilds each word from its two hex cells: high "12" becomes 0x1200, and adding
                // low "34" gives 0x1234. CellEndEdit keeps each cell within 00 to FF, so the
                // addition never carries into the high byte. Text that is not hex makes Convert
                // throw here.
                _extendProperty.ScanPropertyRegister.RegisterArray[i] = (ushort)((Convert.ToUInt16(row.Cells[1].Value.ToString(), 16) << 8) & 0xFF00);
                _extendProperty.ScanPropertyRegister.RegisterArray[i] += (Convert.ToUInt16(row.Cells[2].Value.ToString(), 16));
            }
        }
        #region GetData

        /// <summary>
        /// 更新普通模式的UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            //消影
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevR);
            // The helper loads each control from the matching register field; the red value was
            // loaded just above.
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevG);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.ScanPropertyRegister.BlankingLevB);
            
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2R);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2G);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationTime, _extendProperty.ScanPropertyRegister.BlankingLev2B);
            
            //低灰校正
            SetNumericUpDownControlValue(numericUpDown_LowAshUniformityR, _extendProperty.ScanPropertyRegister.LowGrayHomogeneity);
            
            //偏暗补偿
            #region 偏暗补偿

            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsentionMode, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode);
            // The mode is loaded before the three per-colour values.
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB);
            #endregion

            #region 低灰补偿
            ////低灰等级微调
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimizeR, _extendProperty.ScanPropertyRegister.LowGrayOptimizeR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimizeG, _extendProperty.ScanPropertyRegister.LowGrayOptimizeG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimizeB, _extendProperty.ScanPropertyRegister.LowGrayOptimizeB);

            ////低灰等级粗调
            SetNumericUpDownControlValue(numericUpDown_LowGrayWideR, _extendProperty.ScanPropertyRegister.LowGrayWideR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayWideG, _extendProperty.ScanPropertyRegister.LowGrayWideG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayWideB, _extendProperty.ScanPropertyRegister.LowGrayWideB);

            ///低灰逐级补偿
            SetNumericUpDownControlValue(numericUpDown_LowGrayLev, _extendProperty.ScanPropertyRegister.LowGrayLev + 1);
            // The level control above shows the stored LowGrayLev plus one, so register 0 appears
            // as 1 and the control's range of 1 to 16 covers register values 0 to 15.
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevR, _extendProperty.ScanPropertyRegister.LowGrayLevR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevG, _extendProperty.ScanPropertyRegister.LowGrayLevG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevB, _extendProperty.ScanPropertyRegister.LowGrayLevB);

            ///高刷开关
            checkList_OpenHighRef.Checked = _extendProperty.OpenHighRef == 1;
            #endregion
            //耦合优化
            #region 耦合优化

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationR);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationG);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationFirst, _extendProperty.ScanPropertyRegister.CouplingOptimizationB);

            // Setting Checked from code raises CheckedChanged, but none of these three checkboxes
            // has a handler, so only the box state changes.
            checkBox_EnableCouplingR.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENR;
            checkBox_EnableCouplingG.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENG;
            checkBox_EnableCouplingB.Checked = _extendProperty.ScanPropertyRegister.CouplingOptimizationENB;

            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenR, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeR);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenG, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeG);
            SetNumericUpDownControlValue(numericUpDown_SlowlyOpenB, _extendProperty.ScanPropertyRegister.CouplingOptimizationTimeB);

            SetNumericUpDownControlValue(numericUpDown_RTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeR);
            SetNumericUpDownControlValue(numericUpDown_GTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeG);
            SetNumericUpDownControlValue(numericUpDown_BTime, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationTimeB);

            // The upper limit for the three coupling controls comes from the register object
            // rather than from the designer value of 255.
            var max = _extendProperty.ScanPropertyRegister.CouplingOptimizationMAX;

            numericUpDown_GCouplingOptimizationFirst.Maximum
                = numericUpDown_BCouplingOptimizationFirst.Maximum
                = numericUpDown_RCouplingOptimizationFirst.Maximum
                = max;
            // Stored coupling values above the limit are lowered to it in the register object
            // itself.
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationR > max)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationR = max;
            }
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationB > max)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationB = max;
            }
            if (_extendProperty.ScanPropertyRegister.CouplingOptimizationG > max)
            {
                _extendProperty.ScanPropertyRegister.CouplingOptimizationG = max;
            }
            #endregion

            // LineBlankLevel is shown in the control named RKneeVoltage, which the designer places
            // beside the 行消隐等级 label. GetDataFromOrdinary reads it back from the same control.
            SetNumericUpDownControlValue(numericUpDown_RKneeVoltage, _extendProperty.ScanPropertyRegister.LineBlankLevel);
            //行周期
            SetNumericUpDownControlValue(numericUpDown_LineTime1, _extendProperty.ScanPropertyRegister.Line_len);
            // Both line-period controls allow up to 10086, and only the helper's handling stands
            // between the stored value and that range.
            SetNumericUpDownControlValue(numericUpDown_LineTime2, _extendProperty.ScanPropertyRegister.Line_len2);

            checkBox_GradientoptimizationG.Checked = _extendProperty.ScanPropertyRegister.BlackEconmic;
            checkBox_RestMode.Checked = _extendProperty.ScanPropertyRegister.SleepMode;

            checkBox_HighGrayMode.Checked = _extendProperty.ScanPropertyRegister.HighGrayMode;

            SetNumericUpDownControlValue(numericUpDown_IntervalOptimization, _extendProperty.ScanPropertyRegister.IntervalOptimization);
            // Setting Checked raises CheckedChanged. That handler enables the interval control
            // only when the box is checked and disables the high-refresh checkbox at the same
            // time, so the loaded state also sets which options are editable.
            checkBox_FreamIntervalEn.Checked = _extendProperty.ScanPropertyRegister.IntervalOptimizationEn;
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC1, _extendProperty.ScanPropertyRegister.ScanNumIC1);
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC2, _extendProperty.ScanPropertyRegister.ScanNumIC2);
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC3, _extendProperty.ScanPropertyRegister.ScanNumIC3);
            ////电流调节参数
            #region 电流调节参数
            SetNumericUpDownControlValue(numericUpDown_IREFR,_extendProperty.ScanPropertyRegister.IREFR);
            SetNumericUpDownControlValue(numericUpDown_IREFG, _extendProperty.ScanPropertyRegister.IREFG);
            SetNumericUpDownControlValue(numericUpDown_IREFB, _extendProperty.ScanPropertyRegister.IREFB);

            // These six values are assigned straight to Value, not through the helper.
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range,
            // which is 0 to 15 for gain and 0 to 127 for the colour adjustment. Each assignment
            // also raises ValueChanged, and that handler recomputes the current labels.
            numericUpDown_IGainR.Value = _extendProperty.ScanPropertyRegister.LgainR;
            numericUpDown_IGainG.Value = _extendProperty.ScanPropertyRegister.LgainG;
            numericUpDown_IGainB.Value = _extendProperty.ScanPropertyRegister.LgainB;

            comboBoxWithTooltip_Color_adjR.Value = _extendProperty.ScanPropertyRegister.Color_adjR;
            comboBoxWithTooltip_Color_adjG.Value = _extendProperty.ScanPropertyRegister.Color_adjG;
            comboBoxWithTooltip_Color_adjB.Value = _extendProperty.ScanPropertyRegister.Color_adjB;
            // Recomputes all three current labels once every value is in place.
            UpdateIgain();
            #endregion

            //低灰度校正
            SetNumericUpDownControlValue(numericUpDown_LowGrayCorrection, _extendProperty.ScanPropertyRegister.LowGary);
            checkBox_addMode.Checked = _extendProperty.ScanPropertyRegister.RemoveBadEnMode;
            checkBox_extendMode.Checked = _extendProperty.ScanPropertyRegister.ExtendMode;
        }

        private void UpdateIgain()
        {
            // Red and blue use Gain, while green uses GainG, which has a different per-step
            // constant.
            label_GainsR.Text = Gain((byte)numericUpDown_IREFR.Value, (byte)numericUpDown_IGainR.Value, (byte)comboBoxWithTooltip_Color_adjR.Value);
            label_GainsG.Text = GainG((byte)numericUpDown_IREFG.Value, (byte)numericUpDown_IGainG.Value, (byte)comboBoxWithTooltip_Color_adjG.Value);
            label_GainsB.Text = Gain((byte)numericUpDown_IREFB.Value, (byte)numericUpDown_IGainB.Value, (byte)comboBoxWithTooltip_Color_adjB.Value);
        }

        /// <summary>
        /// Current shown in mA for the red and blue channels. With the designer defaults IRFE 3,
        /// gain 3 and adjust 3, the result is (1+3) * 62.5 * 4 * (3+1) * (0.5 + 3/128) / 1000 =
        /// 4000 * 0.5234375 / 1000, shown as "2.09375ma".
        /// </summary>
        private string Gain(byte IRFE, byte Lagin, byte ColorAdj)
        {
            return 
            string.Format("{0}ma", (1 + IRFE) * 62.5f * 4 * (Lagin + 1) * (0.5 + (ColorAdj / 128f)) / 1000);
        }
        /// <summary>
        /// Green uses 37.5 in place of 62.5. With the same defaults it gives 2400 * 0.5234375 /
        /// 1000, shown as "1.25625ma".
        /// </summary>
        private string GainG(byte IRFE, byte Lagin, byte ColorAdj)
        {
            return
            string.Format("{0}ma", (1 + IRFE) * 37.5 * 4 * (Lagin + 1) * (0.5 + (ColorAdj / 128f)) / 1000);
        }
        /// <summary>
        /// 从普通模式获取参数
        /// </summary>
        private void GetDataFromOrdinary()
        {
            //消影补偿
            _extendProperty.ScanPropertyRegister.BlankingLevR = (byte)numericUpDown_RShadowEliminationLevel.Value;
            // Decimal-to-byte casts drop any fraction and throw OverflowException for values above
            // 255. Every control read here is limited to 255 or less, except the two line-period
            // controls.
            _extendProperty.ScanPropertyRegister.BlankingLevG = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLevB = (byte)numericUpDown_BShadowEliminationLevel.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2R = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2G = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.ScanPropertyRegister.BlankingLev2B = (byte)numericUpDown_BShadowEliminationTime.Value;

            //低灰校正
            _extendProperty.ScanPropertyRegister.LowGrayHomogeneity = (byte)numericUpDown_LowAshUniformityR.Value;
            
            ////偏暗补偿
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value;
            // The mode and the three per-colour compensation values are also written live by their
            // ValueChanged handlers; they are read here again so the method stands on its own.
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR = (byte)numericUpDown_RLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG = (byte)numericUpDown_GLowGrayFirstLineDarkCompsention.Value;
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB = (byte)numericUpDown_BLowGrayFirstLineDarkCompsention.Value;
            
            ////低灰等级微调
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeR = (byte)numericUpDown_LowGrayOptimizeR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeG = (byte)numericUpDown_LowGrayOptimizeG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayOptimizeB = (byte)numericUpDown_LowGrayOptimizeB.Value;

            ////低灰等级粗调
            _extendProperty.ScanPropertyRegister.LowGrayWideR = (byte)numericUpDown_LowGrayWideR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayWideG = (byte)numericUpDown_LowGrayWideG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayWideB = (byte)numericUpDown_LowGrayWideB.Value;
            ///低灰逐级补偿
            _extendProperty.ScanPropertyRegister.LowGrayLev = (byte)(numericUpDown_LowGrayLev.Value - 1);
            _extendProperty.ScanPropertyRegister.LowGrayLevR = (byte)numericUpDown_LowGrayLevR.Value;
            _extendProperty.ScanPropertyRegister.LowGrayLevG = (byte)numericUpDown_LowGrayLevG.Value;
            _extendProperty.ScanPropertyRegister.LowGrayLevB = (byte)numericUpDown_LowGrayLevB.Value;

            //扫描数
            _extendProperty.ScanPropertyRegister.ScanNumIC1 = (byte)numericUpDown_ScanNumIC1.Value;
            _extendProperty.ScanPropertyRegister.ScanNumIC2 = (byte)numericUpDown_ScanNumIC2.Value;
            _extendProperty.ScanPropertyRegister.ScanNumIC3 = (byte)numericUpDown_ScanNumIC3.Value;

            //耦合优化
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
            //行周期
            _extendProperty.ScanPropertyRegister.Line_len = (byte)numericUpDown_LineTime1.Value;
            // Both line-period controls allow up to 10086, and a value above 255 makes either cast
            // throw OverflowException, which stops SaveDataParam before the chip property is
            // handed back.
            _extendProperty.ScanPropertyRegister.Line_len2 = (byte)numericUpDown_LineTime2.Value;

            // The register is filled from the control named RKneeVoltage, matching the mapping
            // used in UpdateOrdinaryUI.
            _extendProperty.ScanPropertyRegister.LineBlankLevel = (byte)numericUpDown_RKneeVoltage.Value;

            _extendProperty.ScanPropertyRegister.SleepMode = checkBox_RestMode.Checked;

            _extendProperty.ScanPropertyRegister.BlackEconmic = checkBox_GradientoptimizationG.Checked;
            _extendProperty.ScanPropertyRegister.HighGrayMode = checkBox_HighGrayMode.Checked;

            _extendProperty.ScanPropertyRegister.IntervalOptimizationEn = checkBox_FreamIntervalEn.Checked;
            _extendProperty.ScanPropertyRegister.IntervalOptimization = (byte)numericUpDown_IntervalOptimization.Value;
            //电流调节2
            _extendProperty.ScanPropertyRegister.IREFR = (byte)numericUpDown_IREFR.Value;
            _extendProperty.ScanPropertyRegister.IREFG = (byte)numericUpDown_IREFG.Value;
            _extendProperty.ScanPropertyRegister.IREFB = (byte)numericUpDown_IREFB.Value;

            // The high-refresh flag lives on the extend property itself, not in
            // ScanPropertyRegister, and is stored as 1 or 0.
            _extendProperty.OpenHighRef = (byte)(checkList_OpenHighRef.Checked? 1 : 0);

            _extendProperty.ScanPropertyRegister.LgainR = (byte)numericUpDown_IGainR.Value;
            _extendProperty.ScanPropertyRegister.LgainG = (byte)numericUpDown_IGainG.Value;
            _extendProperty.ScanPropertyRegister.LgainB = (byte)numericUpDown_IGainB.Value;

            _extendProperty.ScanPropertyRegister.Color_adjR = (byte)comboBoxWithTooltip_Color_adjR.Value;
            _extendProperty.ScanPropertyRegister.Color_adjG = (byte)comboBoxWithTooltip_Color_adjG.Value;
            _extendProperty.ScanPropertyRegister.Color_adjB = (byte)comboBoxWithTooltip_Color_adjB.Value;

            //低灰度校正
            _extendProperty.ScanPropertyRegister.LowGary = (byte)numericUpDown_LowGrayCorrection.Value;
            // RemoveBadEnMode is also written live by checkBox_addMode's handler.
            _extendProperty.ScanPropertyRegister.ExtendMode = checkBox_extendMode.Checked;
            _extendProperty.ScanPropertyRegister.RemoveBadEnMode = checkBox_addMode.Checked;
        }
        #endregion

        /// <summary>
        /// The flag tells UpDataMode that a user toggled the mode, so values must be carried across
        /// from the view being left. The call from Load leaves the flag false.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;//点击进行高级模式、普通模式切换
            UpDataMode(!IsAdvancedMode);
        }

        /// <summary>
        /// With enable true the grid is shown, otherwise the ordinary controls are shown.
        /// IsAdvancedMode is updated only at the end, so it still names the old mode while the data
        /// is being moved across.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string strMessage = "";
            if (enable)
            {
                // Setting Visible raises Panel_Expert_VisibleChanged, which sets the button text.
                // The assignment a few lines below runs afterwards and so decides the text.
                panel_Expert.Visible = true;

                // The button shows the mode it will switch to. If the language key is missing, the
                // Chinese default is used.
                if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out strMessage)) { strMessage = "普通模式"; }

                crystalButton_Advance.Text = strMessage;

                //从普通模式转换到高级模式需要根据普通模式的参数刷新寄存器界面；
                if (_isClick)
                {
                    // Named controls are read into the register object before the grid is rebuilt
                    // from it, so edits made in the ordinary view appear in the grid.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateRegUIControl();
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out strMessage)) { strMessage = "高级模式"; }
                
                crystalButton_Advance.Text = strMessage;

                //从高级模式转换到普通模式需要根据寄存器的数据刷新普通模式的UI
                if (_isClick)
                {
                    // Grid cells are parsed back into the register array before the named controls
                    // are refilled from it.
                    GetDataFromAdvaced();
                    _isClick = false;
                }
                
                UpdateOrdinaryUI();
            }

            IsAdvancedMode = enable;
        }

        /// <summary>
        /// 高级模式、普通模式切换，成功则修改按钮上的提示信息
        /// </summary>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on any change in the panel's visibility, and uses different language keys from
            // UpDataMode for the same two labels.
            string strMessage = "";
            
            //1、普通模式
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out strMessage)) { strMessage = "普通模式"; }
            }
            //2、高级模式
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out strMessage)) { strMessage = "高级模式"; }
            }


            crystalButton_Advance.Text = strMessage;
        }

        /// <summary>
        /// 默认模式。
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {

            // Asks for confirmation first. Cancel leaves every value untouched.
            string strMessage = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");

            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                //设为默认值
                _extendProperty.UpdateParamer(_scanBoardProperty);
                // Runs after UpdateParamer has taken the current scan board into account, and
                // overwrites the registers of the working copy with their defaults.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();

                //高级模式和普通模式的更新ui
                if (panel_Expert.Visible)
                {
                    // Only the visible view is refreshed. IsAdvancedMode is re-synced to the panel
                    // state, so a later SaveDataParam reads from the view the user sees.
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
            //用于寄存器编辑后保存
            string strMessage = string.Empty;
            // Runs after each grid edit to keep the edited byte cell at two hex digits. A value
            // that does not pass is reset to "00" and a warning is shown.
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            if (!CustomTransform.GetLanguageString("InputDataFormatError", base.LanguageTable, out strMessage))
            {
                strMessage = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            try
            {
                // Parses the cell text as hex. For example, "1FF" gives 511, which is above 0xFF
                // and is reset. "FFFFFFFF" parses to -1 and is caught by the negative check.
                int tempNum = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (tempNum < 0 || tempNum > 0xFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0x00).ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Non-hex text, or an empty cell whose Value is null, lands here and gets the same
                // reset and warning.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0x00).ToString("X2");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 去除坏点启用。
        /// </summary>
        private void CheckBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Because this is hooked to Click, only user clicks reach it; setting Checked from
            // code does not. CheckBox toggles Checked before raising Click, so the new state is
            // the one stored.
            _extendProperty.ScanPropertyRegister.RemoveBadEn = checkBox_BadPointClear.Checked;
        }

        /// <summary>
        /// 发送数据完成的回调
        /// </summary>
        private void CompleteRequestSendExtendData(Object sender, CompletePackageRequestEventArgs e)
        {
            //返回的sender是调用线程，如果不是当前线程，先挂到当前线程上
            if (this.InvokeRequired == true)//如果在调用线程上
            {
                // The request may complete on another thread. Invoke re-enters this same method on
                // the control's thread before any dialog or control is touched.
                CompletePackageRequestEventHandler csEvent = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(csEvent, new object[] { sender, e });
            }
            else//不在调用线程上
            {
                string strMessage = string.Empty;
                // A request counts as successful only when all three results agree: AckCode 0,
                // CommResult Success and PackResult ok. Any other combination shows the failure
                // message, whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success
                        && e.Request.PackResult == PackageResults.ok)
                {
                    // Branches on the tag strings that the callers of SendRegDataToHW pass in.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out strMessage))
                        {
                            strMessage = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        if (checkBox_BadPointClear.Checked)
                        {
                            // After a short pause through CustomTransform.Delay, a follow-up write
                            // is sent under the RemovePointResetCmd tag. Its completion comes back
                            // into this same method.
                            CustomTransform.Delay(200, 5);
                            SendRegDataToHW(0x0100009E, new byte[] { 2 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", base.LanguageTable, out strMessage))
                            {
                                strMessage = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", base.LanguageTable, out strMessage))
                        {
                            strMessage = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // The bad-point checkbox becomes usable again only after the follow-up
                        // command has succeeded.
                        checkBox_BadPointClear.Enabled = true;
                    }
                }
                else
                {
                    // Shared failure path for every tag.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out strMessage))
                    {
                        strMessage = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// 发送按钮
        /// </summary>
        private void CrystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送设置下去的数据
        /// </summary>
        private void SendRegData()
        {
            // Nothing is sent before the ScanBdProp setter has supplied a working copy.
            if (_extendProperty == null)
            {
                return;
            }
            
            // Saving first makes the register object match the active view, and also updates the
            // scan board property, before the bytes are packed.
            SaveDataParam();
            
            // A null packing result means nothing is sent and no message is shown.
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 将寄存器的数据设置下方。
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into a memory type and an offset. For example, 0x12345678
            // gives MemType 0x1234 and offset 0x5678.
            ushort MemType = (ushort)(dataAddr >> 16);
            ushort offset = (ushort)(dataAddr & 0xFFFF);

            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData
                    (
                    SelectedPortName,
                    254,
                    255,
                    1,
                    255,
                    65535,
                    MemType,
                    offset,
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data,
                    data.Length,
                    null,
                    new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            // The call returns before the write finishes. The result arrives in
            // CompleteRequestSendExtendData together with strTag.
            base.ServerProxy.SendRequestWriteData(packageRequestWriteData);
        }

        /// <summary>
        /// 加载配置文件：
        /// </summary>
        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the dialog or the file reader is caught and shown as its
                // message, and the registers are left unchanged.
                OpenFileDialog dlg = new OpenFileDialog();

                dlg.Filter = @"Filter|*.xlsx;";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The register set is replaced only when the read succeeds. Both the ordinary
                    // view and the register grid are refreshed afterwards.
                    if (XM2270FileReadAndWrite.ReadRegisterDataFromFile(dlg.FileName, out ChipICND2270ExtendProperty register))
                    {
                        _extendProperty.ScanPropertyRegister = register;
                        UpdateOrdinaryUI();
                        UpdateRegUIControl();
                        MessageBox.Show("加载配置文件成功");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void crystalButton_SaveFile_Click(object sender, EventArgs e)
        {
            // Writes ScanPropertyRegister as it currently stands. Control edits reach it only
            // through the live handlers, a mode switch, or SaveDataParam.
            SaveFileDialog fileDialog = new SaveFileDialog();

            fileDialog.Filter = @"Filter|*.xlsx;";
            fileDialog.RestoreDirectory = true;
            // A failed write shows no message; only success is reported.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = fileDialog.FileName;
                if (XM2270FileReadAndWrite.ToFileFromRegister(_extendProperty.ScanPropertyRegister, path))
                {
                    MessageBox.Show("保存配置文件成功");
                }
            }
        }

        /// <summary>
        /// This handler and the eight that follow only recompute the three current labels, so each
        /// label always reflects the current reference, gain and adjustment controls.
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
        private void numericUpDown_ScanNumIC1_ValueChanged(object sender, EventArgs e)
        {
            // Evaluating ScanBdProp runs its getter, which copies the working copy onto the scan
            // board's chip property, so this line has that side effect.
            if (ScanBdProp != null)
            {
            }
        }

        #region 偏暗补偿
        /// <summary>
        /// 低灰刷新模式可用的最大寄存器值调整
        /// </summary>
        private void numericUpDown_RLowGrayFirstLineDarkCompsentionMode_ValueChanged(object sender, EventArgs e)
        {
            // The mode is stored first. The three per-colour controls are then reloaded from the
            // register, so they show what the register reports once the new mode is in place.
            _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationMode = (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value;
            SetNumericUpDownControlValue(numericUpDown_RLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationR);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationG);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayFirstLineDarkCompsention, _extendProperty.ScanPropertyRegister.FirstLineDarkCompensationB);
        }

        private void numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged(object sender, EventArgs e)
        {
            // Writes the red value into the register as soon as the control changes, so the
            // register object follows the control without waiting for a save.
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

        #endregion

        #region 逐级补偿

        private void numericUpDown_LowGrayLev_ValueChanged(object sender, EventArgs e)
        {
            // Stores the control value minus one, the reverse of the plus one in UpdateOrdinaryUI.
            // For example, a control value of 16 stores 15. The per-colour level controls are then
            // reloaded from the register.
            _extendProperty.ScanPropertyRegister.LowGrayLev = (byte)(numericUpDown_LowGrayLev.Value - 1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevR, _extendProperty.ScanPropertyRegister.LowGrayLevR);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevG, _extendProperty.ScanPropertyRegister.LowGrayLevG);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevB, _extendProperty.ScanPropertyRegister.LowGrayLevB);
        }
        private void numericUpDown_LowGrayLevR_ValueChanged(object sender, EventArgs e)
        {
            // Writes the value live, like the dark-compensation handlers.
            _extendProperty.ScanPropertyRegister.LowGrayLevR = (byte)numericUpDown_LowGrayLevR.Value;
        }

        private void numericUpDown_LowGrayLevG_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevG =  (byte)numericUpDown_LowGrayLevG.Value;
        }

        private void numericUpDown_LowGrayLevB_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.ScanPropertyRegister.LowGrayLevB = (byte)numericUpDown_LowGrayLevB.Value;  
        }
        #endregion

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="Addr">Reg定义的最低地址</param>
        /// <param name="Tag">EEPROM</param>
        /// <param name="Data">发送的数据</param>
        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            // Sends one write through the shared asynchronous command template, showing the
            // progress text while it runs.
            string strMessage = "";

            if (!CustomTransform.GetLanguageString("Is_sending_parameters", this.LanguageTable, out strMessage)) { strMessage = "正在发送数据，请稍后..."; }

            List<Func<object[], ResultData>> myFunction = new List<Func<object[], ResultData>>();
            List<string> myInfomation = new List<string>();
            myFunction.Add(SendToHW);
            myInfomation.Add(strMessage);
            // Positions 2, 3 and 4 must stay Addr, Tag and Data, because SendToHW reads them back
            // by those indices.
            object[] myParams = new object[]
            {
                  base.ServerProxy,
                  base.SelectedPortName,
                Addr,
                Tag,
                Data,
            };
            // The delegate turns the ResultData into a one-element array holding true only when
            // ReplyPackageResult is Success.
            Global.AsyncCommandTemplateMethod(new object[]{myFunction, 
                myInfomation,
                delegate(ResultData res){return new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }; } , 
                myParams, 
                ParentForm, 
                false},
                AsyncCommandType.SIMPLY);
        }

        private ResultData SendToHW(object[] args)
        {
            // Reads the argument array by fixed index, matching the order in which SendDataToHW
            // built it.
            int dataAddr = (int)args[2];
            string strTag = (string)args[3];
            byte[] arrBytes = (byte[])args[4];
            // Addresses every sender, port and scan board at once through the broadcast addresses.
            if (!CommonMarsTransportOperate.CommonSendCommand(base.ServerProxy,
                base.SelectedPortName,
                DeviceTypes.None, new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                dataAddr, strTag, arrBytes))
            {
                // A failed send is reported as ReplyPackageResult -1, with the tag prefixed to the
                // message.
                return new ResultData()
                {
                    ReplyPackageResult = (ReplyPackageResult)(-1),
                    ResultMsg = strTag + ((ReplyPackageResult)(-1)).ToString()
                };
            }
            else
            {
                return new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Success,
                    ResultMsg = "SendData  " + strTag + " success: " + ReplyPackageResult.Success.ToString()
                };
            }
        }
        #endregion
        /// <summary>
        /// 自校准开关
        /// </summary>
        private void checkBox_SelfRight_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle sends a single byte to the same address right away: 0x55 when checked,
            // 0 when cleared. The byte is not stored in the register object.
            if (checkBox_SelfRight.Checked)
            {
                SendDataToHW(0x020000EC, "", new byte[] { 0x55 });
            }
            else
            {
                SendDataToHW(0x020000EC, "", new byte[] { 0x00 });
            }
        }

        private void checkBox_addMode_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the flag live, so the register object follows the checkbox without waiting
            // for a save.
            _extendProperty.ScanPropertyRegister.RemoveBadEnMode = checkBox_addMode.Checked;
        }

        private void checkBox_IntervalOptimization_CheckedChanged(object sender, EventArgs e)
        {
            // The interval value is editable only while frame-interval optimisation is on. Turning
            // that option on locks the high-refresh checkbox, and
            // checkList_OpenHighRef_CheckedChanged does the reverse, so the two options exclude
            // each other.
            numericUpDown_IntervalOptimization.Enabled = checkBox_FreamIntervalEn.Checked;
            if (checkBox_FreamIntervalEn.Checked)
            {
                checkList_OpenHighRef.Enabled = false;
            }
            else
            {
                checkList_OpenHighRef.Enabled = true;
            }
        }

        private void checkList_OpenHighRef_CheckedChanged(object sender, EventArgs e)
        {
            // While high refresh is checked, the frame-interval checkbox cannot be changed.
            if (checkList_OpenHighRef.Checked)
            {
                checkBox_FreamIntervalEn.Enabled = false;
            }
            else
            {
                checkBox_FreamIntervalEn.Enabled = true;
            }
        }

        #endregion
    }
}
