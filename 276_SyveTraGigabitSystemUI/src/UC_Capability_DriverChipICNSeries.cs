/*
 * Hosts the timing editor for scan boards whose driver chip is ICND2055 or ICN2065, covering the
 * data clock, the GCLK divider, the refresh multiple, the grayscale and the row-decoding timing.
 * The ScanBdProperty and SenderProperty setters push a board into the control. UpdateParameters
 * then rebuilds the option lists, writes the stored values into the controls and marks
 * out-of-range ones, and UpdateCapability recomputes derived values such as GCLK frequency,
 * refresh rate and grayscale depth. Control events write edits back into the shared
 * ScanBoardProperty and, for most timing fields, rerun UpdateCapability, which raises
 * CapValueChanged. The _bInitControl flag keeps some save handlers from writing back while the
 * control fills its own combo boxes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_DriverChipICNSeries : UC_Capability_Base, ICapabilityUserControl
    {
        #region Dllimport

        /// <summary>
        /// Declares a cdecl export of a native library for P/Invoke; because the first argument is
        /// a raw int pointer, any caller needs an unsafe context and a buffer that stays fixed for
        /// the whole call.
        /// </summary>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]

        private static extern unsafe int GammaV2(int* GammaOutput, int nGroupNumber, int nWidthTotal);

        #endregion

        #region 成员
        /// <summary>
        /// 计算能力类
        /// </summary>
        private IScanBoardCapability _scanBdCapability = new ScannerCapabilityICND2055();

        /// <summary>
        /// 显示扫描板属性
        /// </summary>
        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// Supplies the clock that UpdateShiftClock divides by DclkUnitCycle when the stored cycle
        /// matches no entry in the data clock list; it is only stored here and never refreshed from
        /// the board.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 时钟移位
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// gclk频率
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 消隐模式
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// 发送卡属性值
        /// </summary>
        private SyveTra.GigabitSystem.Common.SenderProperty _senderProperty;

        /// <summary>
        /// 是否正在初始化控件
        /// </summary>
        private bool _bInitControl;
        #endregion

        #region Delegate
        /// <summary>
        /// 能力改变事件
        /// </summary>
        public event EventHandler CapValueChanged;

        #endregion

        #region 公共接口
        /// <summary>
        /// 显示参数
        /// </summary>
        public Common.ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                // Assigning a board refreshes every control from it and recomputes capability. The
                // refresh also writes corrections back into the property, such as setting five
                // blank units for a 2012 scan type or replacing GCLK P, M or N values that fall
                // outside their controls' ranges.
                _scanBdProperty = value;

                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// The instance behind this property is replaced inside UpdateCapability whenever the chip
        /// is ICND2055 or ICN2065, so read it again after each update rather than holding on to an
        /// earlier reference.
        /// </summary>
        public Common.IScanBoardCapability ScanBdCapability
        {
            get
            {
                return _scanBdCapability;
            }
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stores the value and triggers no refresh, so assign it before the board
                // property if UpdateShiftClock's fallback frequency is to use it.
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public Common.SenderProperty SenderProperty
        {
            set
            {
                // FieldRate from this object feeds the capability calculation and the refresh rate
                // shown; UpdateCapability does nothing until both this and the board property have
                // been set.
                _senderProperty = value;

                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
              // Computed on every read by IsAllParasValid rather than cached in this control.
              return IsAllParasValid();
            }
        }
        /// <summary>
        /// 保存所有参数
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because it changes DclkUnitCycle, rebuilds the phase list
            // and resets the phase; occupancy then converts its percentage using the new cycle.
            // Line blank is saved before the row change point, whose checks read the CtrlEndPoint
            // that the blank save may have adjusted for D7266.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveLineBlank();
            SaveRowChangePoint();
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The list builders run first because the update methods below look values up in those
            // lists: UpdateShiftClock searches the shift clock map and UpdatePhaseControl selects
            // a phase by its text.
            InitDataClockControl();
            InitPhaseControl();
            InitLinkBlankControl();

            // These three need _scanBdProperty set, so they are skipped until it has been
            // assigned.
            if (_scanBdProperty != null)
            {
                // Each of these replaces a stored P, M or N that lies outside its control's range
                // with the control's current value before showing it.
                InitGclkClockPControl();
                InitGclkClockMControl();
                InitGclkClockNControl();
            }

            // Rebuilds the refresh multiple list; selecting an item fires its SelectedIndexChanged
            // handler, which stores SubFields, recomputes the GCLK count and refreshes the
            // grayscale display.
            IntialPartNumPerRef();

            // These three mark blank time, afterglow end and row change red when the stored value
            // lies outside its allowed range, widening the control so the value can still be
            // shown.
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();

            // UpdateShiftClock and UpdateDutyControl hold _bInitControl true while writing the
            // combo text, so SaveShiftClock and SaveOccupy, reached through the change handlers,
            // skip saving; SavePhase has no such check and stores the selected index again.
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();

            // Runs after the timing values are in place so the derived values use them.
            UpdateCapability();

            // InitControl also runs Init20182019CodeControl and loads the shadow elimination
            // settings, or clears them when no board is set.
            InitControl();

            Init20182019CodeControl();//20182019码型控件初始化和更新
            // For D7266 the 5266 method, running after these two, hides both the 9739 and the 5958
            // panels.
            Update9739DecodeUIShow();//9739译码UI显示
            Update5958DecodeUIShow();//5958译码UI显示
            UpdateSM5266DecodeUIShow();//5266译码UI显示
            InitD7266EliminationMode();//初始化D7266消隐模式
            if (_scanBdProperty != null)
            {
                // Reads the decoder type without a null check of its own, hence the guard.
                UpData2012DecodeUIShow();//初始化2012译码界面
            }
        }

        /// <summary>
        /// Builds the warning tooltip by inserting line breaks into the label text, estimating 15
        /// pixels per character when the text has spaces and 10 when it has none, then attaches it
        /// as a balloon tooltip.
        /// </summary>
        private void UpdateLabelLanguage()
        {
            string str = label_2055WarningMessage.Text;
            int strLength = str.Length;
            string strAdjust = "";
            int ii = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str.Contains(" "))
                {
                    // At Width 643 a line takes at least 43 characters, since 43 × 15 = 645, and
                    // ends before the first space after that, or after 47 characters if no space
                    // comes, since 47 × 15 = 705 reaches 643 + 50; the space moves to the start of
                    // the next line.
                    if (ii * 15 >= this.Width && (ii * 15 >= this.Width + 50 || str[i] == ' '))
                    {
                        strAdjust += Environment.NewLine;
                        ii = 0;
                    }
                }
                else
                {
                    // Without spaces the line breaks every 65 characters at Width 643, since 65 ×
                    // 10 = 650 is the first estimate not below 643.
                    if (ii * 10 >= this.Width)
                    {
                        strAdjust += Environment.NewLine;
                        ii = 0;
                    }
                }
                strAdjust += str[i];
                ii++;
            }
           
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(label_2055WarningMessage, strAdjust);
        }
        #endregion

        /// <summary>
        /// 更新能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Needs both board and sender, because the capability update reads the sender's
            // FieldRate.
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            // Any other chip type keeps whichever capability instance was there before.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
            {
                _scanBdCapability = new ScannerCapabilityICND2055();
            }
            else if(_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
            {
                _scanBdCapability = new ScannerCapabilityICN2065();
            }
            // Recomputes GCLKRate2055 and DclkNumFor2055 on the board property before the property
            // is handed to the capability update and before the display below reads those fields.
            SetICND2055Prop();
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // Listeners are told before the local display fields are refreshed, so a handler that
            // reads this control's text boxes sees the previous values.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // A negative efficiency is shown as 0; otherwise it is printed as a percentage with
            // two decimals, so 0.8734 shows as 87.34%.
            float EfficiencyValue = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
            label_BrightEcyValue.Text = (EfficiencyValue * 100).ToString("f2") + "%";
            // Only the two supported chips get the display refresh. The GCLK frequency is 125 /
            // DclkUnitCycle × P / (M × N), so cycle 10 with P 8, M 1, N 2 shows 50.00.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
            {
                // 更新gclk频率
                comboBox_gclkFreq.Text = ((double)(250 / 2) / _scanBdProperty.DclkUnitCycle * ((float)_scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");
                // Blank time in microseconds is GCLKRate2055 × blank units × 8 / 1000, so a rate
                // of 50 with 10 blank units shows (=4.00us).
                label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate2055 * _scanBdProperty.BlankUnitNumPerScan * 8f / 1000f).ToString("f2") + "us)"; ;
                // DclkNumFor2055 was just set by SetICND2055Prop as the largest per-colour DCLK
                // count plus RowChangePoint.
                textBox_DclkNumPerScan.Text = _scanBdProperty.DclkNumFor2055.ToString();

                // 更新刷新频率
                numTextBox_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");

                // 更新灰度级数
                byte grayscale = GetGrayScale(_scanBdProperty.GclkNumFor2055, _scanBdProperty.RefNumPerVs);
                // The value written first is the unadjusted grayscale; it is replaced by grayscale
                // + 2 when the 18-bit model is enabled, so 12 becomes 14.
                numTextBox_GrayScale.Text = grayscale.ToString();
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Text = (grayscale + 2).ToString();
                }
                // Shows the total GCLK count per frame, for example 256 × 16 = 4096.
                numTextBox_GrayScale1.Text = (_scanBdProperty.GclkNumFor2055 * _scanBdProperty.RefNumPerVs).ToString();
                // GrayDepth keeps the value without the 18-bit offset; UpdateGrayConrol adds the 2
                // again when it redisplays.
                _scanBdProperty.GrayDepth = grayscale;

                // The gamma limit is recomputed after the grayscale has been stored, then the GCLK
                // count and group count are copied into each colour's register set.
                UpdateMaxGammaValue();
                SetCapability();
            }
        }
        /// <summary>
        /// Only builds the designer controls; data-dependent lists and bindings wait for the Load
        /// event and the property setters.
        /// </summary>
        public UC_Capability_DriverChipICNSeries()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Six localised preset names filled in Load, falling back to built-in Chinese text when
        /// _hsTable has no entry.
        /// </summary>
        string[] numTextBox_GrayScaleStr = new string[6];
        private void UC_Capability_DriverChipICNSeries_Load(object sender, EventArgs e)
        {

            // BindData runs only here, so the GCLK P, M, N and DCLK count bindings exist only if a
            // board with one of the two chips was assigned before the control loaded.
            BindData();
            InitControl();
            string content = "";
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out content) )
            {
                content = "预设A";
            }
            numTextBox_GrayScaleStr[0] = content;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out content))
            {
                content = "预设B";
            }
            numTextBox_GrayScaleStr[1] = content;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out content))
            {
                content = "预设C";
            }
            numTextBox_GrayScaleStr[2] = content;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out content))
            {
                content = "预设D";
            }
            numTextBox_GrayScaleStr[3] = content;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out content))
            {
                content = "预设E";
            }
            numTextBox_GrayScaleStr[4] = content;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out content))
            {
                content = "其他";
            }
            numTextBox_GrayScaleStr[5] = content;
            // Replaces the designer's preset names with the numbers 10 to 18, covering every value
            // UpdateCapability writes into this combo: 11 to 16 from GetGrayScale, plus 2 in the
            // 18-bit model.
            numTextBox_GrayScale.Items.Clear();
            for (int i = 10; i < 19; i++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }

        //UI初始化
        private void InitControl()
        {
            // With no board the shadow elimination controls are reset to off and level 0; setting
            // them fires their handlers, which do nothing while the board is null.
            if (_scanBdProperty != null)
            {
                Init20182019CodeControl();
                //消影增强
                checkBox_ShadowEliminationEnhancedEnable.Checked = _scanBdProperty.ShadowEliminationEnhancedEnable;
                numericUpDown_ShadowEliminationPotentialLevel.Value = _scanBdProperty.ShadowEliminationPotentialLevel;
            }
            else
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = false;
                numericUpDown_ShadowEliminationPotentialLevel.Value = decimal.Zero;
            }
        }

        //20182019码型控件初始化和更新
        private void Init20182019CodeControl()
        {
            // Only the 2018/2019 decoder shows the shadow elimination enhancement and level
            // controls; with no board, visibility is left as it was.
            bool isUse2018Code = false;
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_20182019)
                {
                    isUse2018Code = true;
                }
                else
                {
                    isUse2018Code = false;
                }
                label6.Visible = isUse2018Code;
                label_ShadowEliminationEnhanced.Visible = isUse2018Code;
                label_ShadowEliminationPotentialLevel.Visible = isUse2018Code;
                checkBox_ShadowEliminationEnhancedEnable.Visible = isUse2018Code;
                numericUpDown_ShadowEliminationPotentialLevel.Visible = isUse2018Code;
            }
        }

         //绑定数据
        private void BindData()
        {
            // Binds GCLK P, M and N to the red channel's properties so a change in a control
            // writes straight into the red registers; green and blue are kept in step by the
            // ValueChanged handlers.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
            {
                Binding binding = null;
                binding = new Binding("Value", ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "GclkFreqP", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GrayClockP.DataBindings.Add(binding);
                binding = new Binding("Value", ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "GclkFreqM", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GrayClockM.DataBindings.Add(binding);
                binding = new Binding("Value", ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "GclkFreqN", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GrayClockN.DataBindings.Add(binding);
                // DataSourceUpdateMode.Never makes this binding one-way: the text box shows the
                // red DCLK count but never writes back.
                binding = new Binding("Text", ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "DclkNumPerScanRegPart", false, DataSourceUpdateMode.Never);
                textBox_DclkNumPerScan.DataBindings.Add(binding);
            }
            else if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
            {
                Binding binding = null;
                binding = new Binding("Value", ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "GclkFreqP", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GrayClockP.DataBindings.Add(binding);
                binding = new Binding("Value", ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "GclkFreqM", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GrayClockM.DataBindings.Add(binding);
                binding = new Binding("Value", ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "GclkFreqN", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GrayClockN.DataBindings.Add(binding);
                binding = new Binding("Text", ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty, "DclkNumPerScanRegPart", false, DataSourceUpdateMode.Never);
                textBox_DclkNumPerScan.DataBindings.Add(binding);
            }

        }

        //初始化时钟相位
        private void InitPhaseControl()
        {
            // One phase entry per DCLK unit cycle, from 0 to DclkUnitCycle − 1, so the item index
            // equals the phase value; a cycle of 10 gives phases 0 to 9.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }

            }
        }

        //初始化数据时钟
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Lists DCLK frequencies of 125 MHz divided by 64 down to 4, or down to 6 when
                // IsUseDSignal is true, so the fastest entry is 125 / 4 or 125 / 6.
                byte MinDiv = 4;            //分频系数最小为4
                int MaxDiv = 64; //分频系数最大为64

                if (IsUseDSignal)
                {
                    MinDiv = 6;
                }

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // A descending divisor gives ascending frequency: divisor 10 yields "12.5" and
                // divisor 5 yields "25.0".
                for (int i = MaxDiv; i >= MinDiv; i--)
                {
                    float uv = 125.0f / i;
                    string value = uv.ToString("f1");
                    // Different divisors can round to the same one-decimal text, such as 64, 63
                    // and 62 all giving "2.0"; only the first, largest divisor is kept, so the
                    // combo items and the map stay one to one.
                    if (!comboBox_ShiftClock.Items.Contains(value))
                    {
                        comboBox_ShiftClock.Items.Add(value);

                        ShiftClockMapTable st = new ShiftClockMapTable();
                        st.Value = (byte)i;
                        // UIValue is parsed from the rounded text rather than kept as the exact
                        // quotient, so SaveShiftClock can compare it with the parsed combo text
                        // using ==.
                        st.UIValue = float.Parse(value);
                        stc_ShiftClockUnitCycle.Add(st);
                    }

                }

            }

        }

        /// <summary>
        /// Offers refresh multiples 1, 2, 4, 8, 16 and 32 as boxed ints and selects the stored
        /// SubFields, or the first entry when it is not in the list; any exception is logged.
        /// </summary>
        private void IntialPartNumPerRef()
        {

            // comboBox_partNumPerRef
            comboBox_partNumPerRef.Items.Clear();
            for (int i = 0; i < 6; ++i)
            {
                int num = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(num);
            }

            if (_scanBdProperty != null)
            {
                try
                {
                    // IndexOf compares the boxed int items with SubFields through Equals; no match
                    // selects multiple 1.
                    int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);

                    if (index != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception exp)
                {
                    SystemLogCtrl.Error(exp.ToString());
                }

            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same selection as IntialPartNumPerRef, without rebuilding the list or catching
        /// exceptions.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty != null)
            {
                int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);

                if (index != -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = index;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
            }
        }
        //更新时钟移位
        private void UpdateShiftClock()
        {
            // Held true while the combo text is written, so SaveShiftClock, triggered by the
            // resulting selection change, skips saving.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFind = false;

                // Searches for the divisor equal to DclkUnitCycle; with cycle 10 the combo shows
                // "12.5".
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;

                        break;
                    }
                }

                if (!bFind)
                {
                    // A cycle missing from the list is shown as _clkAndPhase.Clock / DclkUnitCycle
                    // and flagged invalid.
                    float fclock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = fclock.ToString("f1");

                    SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        //更新时钟相位
        private void UpdatePhaseControl()
        {
            // A phase is valid only below DclkUnitCycle, matching the phase list built for that
            // cycle; phase 10 with cycle 10 is flagged.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        //更新时钟占空比
        private void UpdateDutyControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                // DclkHighRatio is a percentage; anything outside 25 to 75 is shown and flagged,
                // matching the Validating rule on the editable combo.
                int value = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = value.ToString();

                if (value > 75 || value < 25)
                {
					SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, false);                    
                }
                else
                {
					SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新ICND2055芯片的灰度级数的显示
        /// </summary>
        private void Update2055GrayConrol(byte reg0x3, byte reg0x7)
        {
            // Shows the preset name for the grayscale decoded from two register bytes; returns
            // without a board and holds _bInitControl while writing.
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            //显示芯片的灰度级数
            string numGrayScale = GrayScale2055ToString(reg0x3, reg0x7);
            numTextBox_GrayScale.Text = numGrayScale;

            _bInitControl = false;
        }
        /// <summary>
        /// 转换灰度级数的显示字符串
        /// </summary>
        private string GrayScale2055ToString(byte reg0x3, byte reg0x7)
        {
            // Maps the grayscale computed from registers 0x3 and 0x7 to a preset name: 12 to 16
            // give presets A to E and 0 gives the custom entry, each looked up in _hsTable with a
            // built-in fallback.
            string strText = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out strText))
            {
                strText = "位灰度";
            }
            string numGrayScale = "预设A";
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out numGrayScale))
            {
                numGrayScale = "预设A";
            }
            int grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRefForICND2055(reg0x3, reg0x7);

            switch (grayScale)
            {
                case 12:
                    {
                        if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out numGrayScale))
                        {
                            numGrayScale = "预设A";
                        }
                    } break;

                case 13:
                    {
                        if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out numGrayScale))
                        {
                            numGrayScale = "预设B";
                        }
                    } break;

                case 14:
                    {
                        if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out numGrayScale))
                        {

                            numGrayScale = "预设C";
                        }
                    } break;

                case 15:
                    {
                        if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out numGrayScale))
                        {
                            numGrayScale = "预设D";
                        }
                    } break;

                case 16:
                    {
                        if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out numGrayScale))
                        {
                            numGrayScale = "预设E";
                        }
                    } break;
                case 0:
                    {
                        if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out numGrayScale))
                        {
                            numGrayScale = "自定义";
                        }
                    } break;
                // Any other grayscale keeps the preset A text set before the switch.
                default:
                    break;
            }
            return numGrayScale;
        }
        //更新行译码
        private void UpdateLineBlank()
        {
            // Checks the stored blank unit count against its allowed range and flags it; for the
            // 2012 scan type the count is first set to 5.
            if (_scanBdProperty == null)
            {
                return;
            }

            #region 一线2012
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCANTYPE_2012)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            #endregion
            bool isValid = true;

            // The lower bound is 5 for most decoders and comes from the serial decoder table for
            // serial types other than 58A and 54a; the upper bound is 300.
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out isValid);
            SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isValid);
        }

        //更新换行时刻
        private void UpdateRowChangePoint()
        {
            // Skips the 2012 scan type, whose row change point InitLinkBlankControl sets to 3.
            if (_scanBdProperty == null)
            {
                return;
            }

            #region 一线2012
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCANTYPE_2012)
            {
                return;
            }
            #endregion
            bool isValid = true;

            // The row change point must come before the afterglow end: with CtrlEndPoint 7 the
            // valid range is 0 to 6.
            SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, out isValid);
            SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, isValid);
        }

        //保存占空比
        private void SaveOccupy()
        {
            // Stores the duty cycle and the matching count of DCLK high units; skipped while the
            // control fills itself.
            if (!_bInitControl)
            {
                try
                {
                    float value = 0;

                    // Unparsable text leaves value at 0, which is still written to the board below
                    // after the control is flagged.
                    if (!float.TryParse(comboBox_Occupy.Text, out value))
                    {
                        SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, false);
                    }
                    else if (value > 75 || value < 25)
                    {
                        // Out-of-range input is replaced by 75 before it is stored, so 90 becomes
                        // 75 while the control stays flagged.
                        value = 75;	//默认显示

                        SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, false);					
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        // High units = percentage × cycle / 100, rounded by Convert.ToByte and
                        // capped at cycle − 1: 50% of 10 gives 5, 75% of 3 gives 2.25 → 2, and 75%
                        // of 1 gives 1, capped to 0.
                        _scanBdProperty.DclkHighRatio = (byte)(value);
                        byte clock = Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100);
                        clock = (byte)Math.Min(clock, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = clock;
                    }
                }
                catch (Exception err)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
                }
            }
        }

        //保存时钟相位
        private void SavePhase()
        {
            // The phase list index is the phase value, since InitPhaseControl adds entries from 0
            // upward.
            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        //保存时钟移位
        private void SaveShiftClock()
        {
            // Maps the chosen frequency back to its divisor, then rebuilds the phase list for the
            // new cycle and keeps the old phase if it still fits.
            if (!_bInitControl)
            {
                try
                {
                    // No selection means nothing to save, which includes the moment right after
                    // the list is cleared.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float shiftClock = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // Exact float comparison works because both sides come from
                            // float.Parse of the same one-decimal text.
                            if (stc_ShiftClockUnitCycle[i].UIValue == shiftClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;

                                break;
                            }
                        }

                        // The old phase index is read before the phase list is rebuilt, since
                        // clearing the list resets the selection.
                        int temp = comboBox_Phase.SelectedIndex;

                        InitPhaseControl();

                        if (temp < 0 || temp >= _scanBdProperty.DclkUnitCycle)
                        {
                            // A phase beyond the new cycle snaps to the last one: phase 9 with a
                            // new cycle of 6 becomes 5.
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = temp;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception err)
                {
                    // Any failure, such as text that float.Parse rejects, flags the clock invalid
                    // and shows the message.
                    SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, false);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
                }
            }
        }

        /// <summary>
        /// The divisor is saved first, then the GCLK divider list is rebuilt because the R values
        /// on offer depend on whether the clock is below 8 MHz, and only then is capability
        /// recomputed.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Typing in the editable combo saves on every keystroke through the selection handler;
        /// that handler does not use its sender or arguments.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Keeps focus in the combo until the text is a whole number from 25 to 75, showing a
        /// localised warning otherwise; 50.5 fails the integer test and 80 fails the range test.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int ocupy = 0;

            if (!int.TryParse(comboBox_Occupy.Text, out ocupy))
            {
                e.Cancel = true;

                string strText = " ";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strText))
                {
                    strText = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (ocupy < 25 || ocupy > 75)
            {
                e.Cancel = true;
                string strText = " ";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strText))
                {
                    strText = "占空比必须在25-75之间！";
                }             
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        /// <summary>
        /// 初始化ICND2055的GclkClockP控件
        /// </summary>
        private void InitGclkClockPControl()
        {
            // Replaces an out-of-range stored P with the control's current value, 1 after
            // construction, before displaying it; M and N below follow the same pattern.
            if (_scanBdProperty.GclkFreqP < numericUpDown_GrayClockP.Minimum || _scanBdProperty.GclkFreqP > numericUpDown_GrayClockP.Maximum)
            {
                _scanBdProperty.GclkFreqP = (byte)numericUpDown_GrayClockP.Value;
            }
            numericUpDown_GrayClockP.Value = _scanBdProperty.GclkFreqP;
        }
        /// <summary>
        ///初始化ICND2055的GclkClockM控件
        /// </summary>
        private void InitGclkClockMControl()
        {
            if (_scanBdProperty.GclkFreqM < numericUpDown_GrayClockM.Minimum || _scanBdProperty.GclkFreqM > numericUpDown_GrayClockM.Maximum)
            {
                _scanBdProperty.GclkFreqM = (byte)numericUpDown_GrayClockM.Value;
            }
            numericUpDown_GrayClockM.Value = _scanBdProperty.GclkFreqM;
        }
        /// <summary>
        /// 初始化ICND2055的GclkClockN控件
        /// </summary>
        private void InitGclkClockNControl()
        {
            if (_scanBdProperty.GclkFreqN < numericUpDown_GrayClockN.Minimum || _scanBdProperty.GclkFreqN > numericUpDown_GrayClockN.Maximum)
            {
                _scanBdProperty.GclkFreqN = (byte)numericUpDown_GrayClockN.Value;
            }
            numericUpDown_GrayClockN.Value = _scanBdProperty.GclkFreqN;
        }
        /// <summary>
        /// 保存ICND2055的GclkClockP
        /// </summary>
        private void SaveGclkClockP()
        {
            // Parsing the control text first makes a non-numeric text raise an exception, which is
            // reported in a message box instead of being stored; the byte stored comes from Value.
            // M and N below work the same way.
            try
            {
                if (_scanBdProperty != null)
                {
                    float temp = float.Parse(numericUpDown_GrayClockP.Text);

                    _scanBdProperty.GclkFreqP = (byte)numericUpDown_GrayClockP.Value;
                }
            }
            catch (Exception err)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }
        /// <summary>
        /// 保存ICND2055的GclkClockM
        /// </summary>
        private void SaveGclkClockM()
        {
            try
            {
                if (_scanBdProperty != null)
                {
                    float temp = float.Parse(numericUpDown_GrayClockM.Text);

                    _scanBdProperty.GclkFreqM = (byte)numericUpDown_GrayClockM.Value;
                }
            }
            catch (Exception err)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }
        /// <summary>
        /// 保存ICND2055的GclkClockN
        /// </summary>
        private void SaveGclkClockN()
        {
            try
            {
                if (_scanBdProperty != null)
                {
                    float temp = float.Parse(numericUpDown_GrayClockN.Text);

                    _scanBdProperty.GclkFreqN = (byte)numericUpDown_GrayClockN.Value;
                }
            }
            catch (Exception err)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }

        /// <summary>
        /// Copies N into all three colour register sets, taking green and blue from red so they
        /// match exactly, then saves it on the board and recomputes capability; the handler reads
        /// _scanBdProperty without a null check, so a board must be present whenever N changes.
        /// </summary>
        private void numericUpDown_GrayClockN_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
                {
                    // For ICND2055 the writes happen with IsAdvancedMode switched off on every
                    // colour; the red flag is saved first and then restored to all three, so green
                    // and blue end up with red's flag.
                    bool temp = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN = (byte)numericUpDown_GrayClockN.Value;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqN = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqN = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
                {
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN = (byte)numericUpDown_GrayClockN.Value;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqN = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqN = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN;
                }
            }
            SaveGclkClockN();
            UpdateCapability();

        }

        /// <summary>
        /// Same flow as the N handler, applied to M.
        /// </summary>
        private void numericUpDown_GrayClockM_ValueChanged(object sender, EventArgs e)
        {
            
            if (_scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
                {
                    bool temp = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM = (byte)numericUpDown_GrayClockM.Value;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqM = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqM = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
                {
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM = (byte)numericUpDown_GrayClockM.Value;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqM = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqM = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM;
                }
            }
            SaveGclkClockM();
            UpdateCapability();
            
        }

        /// <summary>
        /// Same flow as the N handler, applied to P.
        /// </summary>
        private void numericUpDown_GrayClockP_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
                {
                    bool temp = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP = (byte)numericUpDown_GrayClockP.Value;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqP = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqP = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
                {
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP = (byte)numericUpDown_GrayClockP.Value;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqP = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqP = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP;
                }
            }
            SaveGclkClockP();
            UpdateCapability();
        }

        /// <summary>
        /// Derives two board values for either chip, the GCLK rate and the DCLK count per scan;
        /// other chip types and a null chip property leave them untouched.
        /// </summary>
        private void SetICND2055Prop()
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
                {
                    // Rate = 250 / cycle / 2 × P / (M × N), the DCLK frequency times the divider
                    // ratio: cycle 10 with P 8, M 1, N 2 gives 12.5 × 4 = 50.
                    _scanBdProperty.GCLKRate2055 = (float)(250.0 / _scanBdProperty.DclkUnitCycle / 2 * ((float)_scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)));
                    // The largest of the red, green and blue DCLK counts is used, plus
                    // RowChangePoint: 100, 120 and 110 with row change 5 give 125.
                    int Max = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart > ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart ? ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart : ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart;
                    Max = Max > ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart ? Max : ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart;
                    _scanBdProperty.DclkNumFor2055 = Max + _scanBdProperty.RowChangePoint;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
                {
                    _scanBdProperty.GCLKRate2055 = (float)(250.0 / _scanBdProperty.DclkUnitCycle / 2 * ((float)_scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)));
                    int Max = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart > ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart ? ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart : ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart;
                    Max = Max > ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart ? Max : ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart;
                    _scanBdProperty.DclkNumFor2055 = Max + _scanBdProperty.RowChangePoint;
                }
            }
        }
        /// <summary>
        /// Mirrors DclkNumFor2055, not the bound red count, into the second text box whenever the
        /// bound text changes.
        /// </summary>
        private void textBox_DclkNum_TextChanged(object sender, EventArgs e)
        {
            textBox_DclkNumPerScan1.Text = _scanBdProperty.DclkNumFor2055.ToString();
        }

        //更新余辉控制结束时刻
        private void UpdateCtrlEndPoint()
        {
            // Flags an afterglow end outside 1 to BlankUnitNumPerScan − 1, so 10 blank units allow
            // 1 to 9; the 2012 scan type is skipped because its value is set elsewhere.
            if (_scanBdProperty == null)
            {
                return;
            }

            #region 一线2012
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCANTYPE_2012)
            {
                return;
            }
            #endregion
            bool isValid = true;

            SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, out isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);
        }
        //设置连接的消隐时间
        private void InitLinkBlankControl()
        {
            // Sets up the blank, afterglow end and row change controls for the current decoder and
            // scan type.
            if (_scanBdProperty == null)
            {
                return;
            }
            #region 一线2012
            // For the 2012 scan type the three values are set to 5, 4 and 3 on the board and their
            // controls are disabled.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCANTYPE_2012)
            {
                bool isValid = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;

                SetValidateBlinkTime(_scanBdProperty, 5, out isValid);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, out isValid);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, out isValid);
                _scanBdProperty.BlankUnitNumPerScan = 5;
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;          
            }

            #endregion
            else
            {
                // Other scan types re-enable the controls and refresh their range labels from the
                // stored values.
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                if (_scanBdProperty != null)
                {
                    #region 行译码消隐
                    bool isValid = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out isValid);
                    SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isValid);
                    #endregion
                    #region 余辉控制结束时刻
                    // Row change range is 0 to CtrlEndPoint − 1 and afterglow end range is 1 to
                    // blank units − 1; with 10 blank units and end 7 the labels read (0~6) and
                    // (1~9).
                    label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                    // A stored afterglow end outside the control's range is replaced by the
                    // maximum; when that differs from the current value, the change fires the
                    // handler, which saves it to the board.
                    if (_scanBdProperty.CtrlEndPoint > numericUpDown_ctrlEndPoint.Maximum || _scanBdProperty.CtrlEndPoint < numericUpDown_ctrlEndPoint.Minimum)
                    {
                        numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                    }
                    else
                    {
                        numericUpDown_ctrlEndPoint.Value = _scanBdProperty.CtrlEndPoint;
                    }
                    #endregion
                }
                // For 58A and 54a the fine-tune ranges are counted in GCLK duty units: afterglow
                // fine-tune runs to (blank − end) × duty and line-feed fine-tune to end × duty +
                // afterglow fine-tune − row change × duty. Blank 10, end 7, row change 5, duty 2
                // and afterglow fine-tune 3 give (0~6) and (0~7).
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                }
            }
            // For D7266 the three ranges depend on each other and are set in this order: blank
            // minimum, then afterglow end, then row change.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_D7266)//D7266Value
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// The D7266 row change runs from 0 to CtrlEndPoint minus the minimum gap; a stored value
        /// outside is replaced by the minimum, 0, and written back to the board.
        /// </summary>
        private void InitialLineMomentRange()
        {
            int MinValue = 0;

            // 换行时刻限制范围=[1024+（2*G_Rate+Start_CCLK+2）*8]/8/G_Rate
            int num = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 /
              _scanBdProperty.GCLKRate;
            // Integer division throughout: GCLKRate 8 and LineScanTime 1 give (1024 + 19 × 8) / 8
            // / 8 = 1176 / 8 / 8 = 18, so CtrlEndPoint 30 allows row change 0 to 12. A GCLKRate of
            // 0 makes the division throw.
            int MaxValue = _scanBdProperty.CtrlEndPoint - num;
            bool isValid = false;

            SetControlValueRange(numericUpDown_lineOccation, MinValue, MaxValue, _scanBdProperty.RowChangePoint, out isValid);
            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            if (_scanBdProperty.RowChangePoint > numericUpDown_lineOccation.Maximum || _scanBdProperty.RowChangePoint < numericUpDown_lineOccation.Minimum)
            {
                numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            }
            else
            {
                numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            }
        }
        /// <summary>
        /// Saves the afterglow end and refreshes the ranges that depend on it; MY9348 boards and a
        /// missing board are skipped.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9348)
            {
                return;
            }
            _scanBdProperty.CtrlEndPoint = (int)(numericUpDown_ctrlEndPoint.Value);
            // D7266 clamps the afterglow end to its own range, which may change it again, and then
            // clamps the row change to the new end.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_D7266)//D7266Value
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
            {
                label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                bool isValid = false;
                // The afterglow fine-tune is checked against (blank − end) × duty and the
                // line-feed fine-tune against end × duty + afterglow fine-tune − row change ×
                // duty, both recomputed from the new end.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty),
                     _scanBdProperty.TinyAfterglowMoment, out isValid);
                SetParametesValid(SBCapNameType.TinyAfterglowMoment, numericUpDown_ctrlEndPoint1, isValid);
                SetValidateControl(numericUpDown_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty),
                    _scanBdProperty.TinyLineFeedMoment, out isValid);
                SetParametesValid(SBCapNameType.TinyLineFeedMoment, numericUpDown_lineOccation1, isValid);
            }
            label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
            // Telion boards skip these two range checks.
            if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_Telion)
            {
                bool isValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, out isValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);
                SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, out isValid);
                SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, isValid);
            }
        }
        /// <summary>
        /// Saves the blank unit count and re-checks the afterglow end, and for 58A/54a the
        /// fine-tune values, against the new count.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            // For D7266 the blank count is clamped first and written back, then the afterglow end
            // and row change ranges are recomputed from it.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_D7266)//D7266Value
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_Telion)
                {
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                    bool isValid = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, out isValid);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);
                }
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    bool isValid = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty),
                         _scanBdProperty.TinyAfterglowMoment, out isValid);
                    SetParametesValid(SBCapNameType.TinyAfterglowMoment, numericUpDown_ctrlEndPoint1, isValid);
                    SetValidateControl(numericUpDown_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty),
                        _scanBdProperty.TinyLineFeedMoment, out isValid);
                    SetParametesValid(SBCapNameType.TinyLineFeedMoment, numericUpDown_lineOccation1, isValid);
                }
            }
        }

        /// <summary>
        /// Saves the row change point, resetting negatives to 0, and re-checks it and the dependent
        /// line-feed fine-tune.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            bool isValid = false;
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = decimal.Zero;
                _scanBdProperty.RowChangePoint = 0;
            }
            // D7266 recomputes the afterglow end range, whose minimum is the gap plus
            // RowChangePoint, so raising the row change can push the afterglow end up.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_D7266)//D7266Value
            {
                SetCtrEndPointRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_Telion)
                {
                    isValid = false;

                    SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, out isValid);
                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, isValid);
                }
                bool LineChange;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
                {

                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";

                    SetValidateControl(numericUpDown_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty),
                        _scanBdProperty.TinyLineFeedMoment, out LineChange);
                    SetParametesValid(SBCapNameType.TinyLineFeedMoment, numericUpDown_lineOccation1, LineChange);
                }
            }
        }
        /// <summary>
        /// 设置控件的值的范围
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="realValue">实际值(允许值范围之外）</param>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            // Sets the control's limits without validating or assigning the value, and isValidate
            // is always true; because NumericUpDown clamps its Value into new limits, callers read
            // Value afterwards to get the clamped result.
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                NumericUpDown numericUpDown = (NumericUpDown)ctrl;

                // Crossed limits collapse to one value: min 7 and max 3 become 3 to 3, while min 2
                // and max −1 become 2 to 2.
                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }

                // Maximum is set before Minimum; if the new maximum is below the old minimum,
                // NumericUpDown lowers the minimum with it, and the next line then sets the
                // requested minimum.
                numericUpDown.Maximum = maxValue;
                numericUpDown.Minimum = minValue;
                numericUpDown.ForeColor = Color.Black;
            }
        }

        //设置关于消隐时间字影象响编码数最小值
        private void SetValidateBlinkTime(Common.ScanBoardProperty scanBdProp, int blankTime, out bool isValid)
        {
            // Validates a blank unit count against its decoder-specific minimum and a maximum of
            // 300, writing the count into numericUpDown_lineBlank.
            int miniBlankTime = 5;

            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) &&
                scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_58A &&
                scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_54a)
            {
                miniBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            SetValidateControl(numericUpDown_lineBlank, miniBlankTime, 300, blankTime, out isValid);
        }

        /// <summary>
        /// Shows realValue in a NumericUpDown even when it lies outside minValue to maxValue by
        /// stretching the limit it breaks; that case turns the text red and reports invalid.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool bShowRed = false;

                NumericUpDown numericUpDown = (NumericUpDown)ctrl;
                // With limits 1 to 9 and value 12, Maximum becomes 12 and the old Minimum stays; a
                // later call with an in-range value restores the normal limits.
                if (realValue > maxValue)
                {
                    numericUpDown.Maximum = realValue;

                    // For MY9348 boards the limit is still stretched but the value is neither
                    // shown red nor reported invalid.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != Common.ChipType.Chip_MY9348)
                    {
                        bShowRed = true;
                    }
                }
                else if (realValue < minValue)
                {
                    numericUpDown.Minimum = realValue;

                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != Common.ChipType.Chip_MY9348)
                    {
                        bShowRed = true;
                    }
                }
                else
                {
                    numericUpDown.Maximum = maxValue;
                    numericUpDown.Minimum = minValue;
                }

                if (bShowRed)
                {
                    numericUpDown.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numericUpDown.ForeColor = Color.Black;
                }
                // Assigning Value fires the control's ValueChanged handler when it differs, so the
                // save methods wired to these controls can run from inside this call.
                numericUpDown.Value = realValue;
            }
        }

        /// <summary>
        /// Each timing edit is saved, which re-checks the dependent fields, and then capability is
        /// recomputed.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        /// <summary>
        /// Shadow elimination settings are stored on the board without a capability recompute.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked ;
            }
        }

        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
        }
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }
        /// <summary>
        /// Applies the divider ratio R chosen in the combo by looking up the P, M and N that
        /// produce it; clocks below 8 MHz use the table with M = 1 and faster clocks the table with
        /// M = 2.
        /// </summary>
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    //GCLK分频系数R = 1.75分频(1 / 4 / 7)，2分频(1 / 4 / 8)，2.5分频(1 / 4 / 10)，3分频(1 / 4 / 12)，3.5分频(1 / 2 / 7)， 
                    //4分频(1 / 2 / 8)， 4.5分频 (1 / 2 / 9)， 5分频 (1 / 2 / 10)， 5.5分频 (1 / 2 / 11)， 6分频 (1 / 2 / 12)，7分频 ( 1 / 1 / 7)，8分频 (1 / 1 / 8)，
                    //9分频 (1 / 1 / 9)，10分频 (1 / 1 / 10)
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        // Each row's R equals P / (M × N), so choosing 4.5 below 8 MHz sets P 9, M
                        // 1, N 2, because 9 / (1 × 2) = 4.5.
                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct8Data[i].R)
                        {
                            // Setting these controls fires their ValueChanged handlers, each of
                            // which writes the value into the chip registers and recomputes
                            // capability before this loop continues.
                            numericUpDown_GrayClockP.Value = PMNRStruct8Data[i].P;
                            numericUpDown_GrayClockM.Value = PMNRStruct8Data[i].M;
                            numericUpDown_GrayClockN.Value = PMNRStruct8Data[i].N;
                            if (_scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct8Data[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct8Data[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct8Data[i].N;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16Data.Length; i++)
                    {
                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct16Data[i].R)
                        {
                            numericUpDown_GrayClockP.Value = PMNRStruct16Data[i].P;
                            numericUpDown_GrayClockM.Value = PMNRStruct16Data[i].M;
                            numericUpDown_GrayClockN.Value = PMNRStruct16Data[i].N;
                            if (_scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct16Data[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct16Data[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct16Data[i].N;
                            }
                        }
                    }
                }
                // SaveClockPMN then writes the final P, M and N to every colour of an ICND2055
                // again, this time with advanced mode switched on during the writes.
                SaveClockPMN();
                UpdateCapability();
            }

        }
        /// <summary>
        /// ICND2055 only; the chip property is cast without a null check, so a board of this chip
        /// type must carry its chip property.
        /// </summary>
        private void SaveClockPMN()
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
            {
                bool temp = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = true;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = true;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = true;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP = _scanBdProperty.GclkFreqP;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqP = _scanBdProperty.GclkFreqP;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqP = _scanBdProperty.GclkFreqP;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM = _scanBdProperty.GclkFreqM;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqM = _scanBdProperty.GclkFreqM;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqM = _scanBdProperty.GclkFreqM;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN = _scanBdProperty.GclkFreqN;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkFreqN = _scanBdProperty.GclkFreqN;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkFreqN = _scanBdProperty.GclkFreqN;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
            }
        }
        /// <summary>
        /// Rebuilds the R list for the current shift clock and selects the row matching the stored
        /// P, M and N. Selecting fires the R handler, which writes that row's P, M and N, so a
        /// stored combination found in neither table is replaced by the first row.
        /// </summary>
        private void InitGclkR()
        {
            int index = 0;
            if (comboBox_GrayClockPMN.Items != null && comboBox_GrayClockPMN.SelectedIndex > -1)
            {
                index = comboBox_GrayClockPMN.SelectedIndex;
            }

            index = GetRFromPMN();

            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                // Below 8 MHz the list is 1.75, then 2 to 6 in halves, then 7 to 10: fourteen
                // values in the same order as PMNRStruct8Data, so a list index is also a table
                // index.
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    //GCLK分频系数R = 1.75分频(1 / 4 / 7)，2分频(1 / 4 / 8)，2.5分频(1 / 4 / 10)，3分频(1 / 4 / 12)，3.5分频(1 / 2 / 7)， 
                    //4分频(1 / 2 / 8)， 4.5分频 (1 / 2 / 9)， 5分频 (1 / 2 / 10)， 5.5分频 (1 / 2 / 11)， 6分频 (1 / 2 / 12)，7分频 ( 1 / 1 / 7)，8分频 (1 / 1 / 8)，
                    //9分频 (1 / 1 / 9)，10分频 (1 / 1 / 10)
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    float R = 1.75f;
                    comboBox_GrayClockPMN.Items.Add(R);
                    for (int i = 0; i < 9; i++)
                    {
                        R = 2 + 0.5f * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        R = 7 + 1.0f * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    // At 8 MHz and above the list is 0.875, then 1 to 2 in quarters, then 2.5 to 6
                    // in halves: fourteen values in PMNRStruct16Data order.
                    float R = 0.875f;
                    comboBox_GrayClockPMN.Items.Add(R);
                    for (int i = 0; i < 5; i++)
                    {
                        R = 1 + 0.25f * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        R = 2.5f + 0.5f * i;
                        comboBox_GrayClockPMN.Items.Add(R);
                    }
                }
                comboBox_GrayClockPMN.SelectedIndex = index;
            }
        }
        /// <summary>
        /// One divider setting: R is the ratio P / (M × N) that multiplies the DCLK frequency to
        /// give the GCLK frequency.
        /// </summary>
        private struct PMNRStruct
        {
            public float R;
            public byte P;
            public byte M;
            public byte N;
        }
        /// <summary>
        /// Divider settings offered below 8 MHz DCLK, all with M = 1.
        /// </summary>
        private PMNRStruct[] PMNRStruct8Data = new PMNRStruct[]
        {
            new PMNRStruct{ R=1.75f,P=7,M=1,N=4},
            new PMNRStruct{ R=2f,P=8,M=1,N=4},
            new PMNRStruct{ R=2.5f,P=10,M=1,N=4},
            new PMNRStruct{ R=3f,P=12,M=1,N=4},
            new PMNRStruct{ R=3.5f,P=7,M=1,N=2},
            new PMNRStruct{ R=4f,P=8,M=1,N=2},
            new PMNRStruct{ R=4.5f,P=9,M=1,N=2},
            new PMNRStruct{ R=5f,P=10,M=1,N=2},
            new PMNRStruct{ R=5.5f,P=11,M=1,N=2},
            new PMNRStruct{ R=6f,P=12,M=1,N=2},
            new PMNRStruct{ R=7f,P=7,M=1,N=1},
            new PMNRStruct{ R=8f,P=8,M=1,N=1},
            new PMNRStruct{ R=9f,P=9,M=1,N=1},
            new PMNRStruct{ R=10f,P=10,M=1,N=1},
        };
        /// <summary>
        /// Divider settings offered at 8 MHz DCLK and above, all with M = 2, so each R is half of P
        /// / N.
        /// </summary>
        private PMNRStruct[] PMNRStruct16Data = new PMNRStruct[]
        {
            new PMNRStruct{ R=0.875f,P=7,M=2,N=4},
            new PMNRStruct{ R=1f,P=8,M=2,N=4},
            new PMNRStruct{ R=1.25f,P=10,M=2,N=4},
            new PMNRStruct{ R=1.5f,P=12,M=2,N=4},
            new PMNRStruct{ R=1.75f,P=7,M=2,N=2},
            new PMNRStruct{ R=2f,P=8,M=2,N=2},
            new PMNRStruct{ R=2.5f,P=10,M=2,N=2},
            new PMNRStruct{ R=3f,P=12,M=2,N=2},
            new PMNRStruct{ R=3.5f,P=7,M=2,N=1},
            new PMNRStruct{ R=4f,P=8,M=2,N=1},
            new PMNRStruct{ R=4.5f,P=9,M=2,N=1},
            new PMNRStruct{ R=5f,P=10,M=2,N=1},
            new PMNRStruct{ R=5.5f,P=11,M=2,N=1},
            new PMNRStruct{ R=6f,P=12,M=2,N=1},
         };
        /// <summary>
        /// Returns the table row whose P, M and N equal the board's, choosing the table by the
        /// shift clock; with no match, no selection or no board it returns 0, and when several rows
        /// match the last one wins.
        /// </summary>
        private int GetRFromPMN()
        {
            int index = 0;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    for (int ii = 0; ii < PMNRStruct8Data.Length; ii++)
                    {
                        if (_scanBdProperty != null)
                            if (_scanBdProperty.GclkFreqP == PMNRStruct8Data[ii].P && _scanBdProperty.GclkFreqM == PMNRStruct8Data[ii].M && _scanBdProperty.GclkFreqN == PMNRStruct8Data[ii].N)
                            {
                                index = ii;
                            }
                    }
                }
                else
                {
                    for (int ii = 0; ii < PMNRStruct8Data.Length; ii++)
                    {
                        if (_scanBdProperty != null)
                            if (_scanBdProperty.GclkFreqP == PMNRStruct16Data[ii].P && _scanBdProperty.GclkFreqM == PMNRStruct16Data[ii].M && _scanBdProperty.GclkFreqN == PMNRStruct16Data[ii].N)
                            {
                                index = ii;
                            }
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Lets only digits and backspace into the GCLK total box; Enter is kept out of the text
        /// but still acted on below.
        /// </summary>
        private void numTextBox_GrayScale1_KeyPress(object sender, KeyPressEventArgs e)
        {

            char key = e.KeyChar;
            if (!(new char[] { '\b', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }).Contains(key))
            {
                e.Handled = true;
            }
            if (key == '\r')
            {
                if (!string.IsNullOrWhiteSpace(numTextBox_GrayScale1.Text))
                {
                    // The grayscale is the integer part of log2 of the total: 8192 gives 13 and
                    // selects index 1, and 4080 gives 11, below 12, and selects index 0. A total
                    // of 131072 gives 17, which is 5 above 12, so nothing is selected and only the
                    // register copy runs.
                    byte grayscale = (byte)((Math.Log(double.Parse(numTextBox_GrayScale1.Text), 2)) / 1);
                    if (grayscale - 12 < 5)
                    {
                        numTextBox_GrayScale.SelectedIndex = grayscale - 12 < 0 ? 0 : grayscale - 12;
                    }
                    else
                    {
                        SetCapability();
                    }
                }
            }
        }
        /// <summary>
        /// Index 5 returns without copying; any other index copies the board's GCLK count and group
        /// count into the chip registers.
        /// </summary>
        private void numTextBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (numTextBox_GrayScale.SelectedIndex == 5)
            {
                return;
            }
            else
            {
                byte grayscale = Convert.ToByte(numTextBox_GrayScale.SelectedIndex);
            }
            SetCapability();
        }
        /// <summary>
        /// Copies GclkNumFor2055 and RefNumPerVs into GclkNum and Group_Num of all three colours,
        /// narrowed to ushort and byte; for both chips the writes happen with advanced mode off and
        /// the red flag restored afterwards.
        /// </summary>
        private void SetCapability()
        {
            if (_scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
                {
                    bool temp = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.Group_Num = (byte)_scanBdProperty.RefNumPerVs;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.Group_Num = (byte)_scanBdProperty.RefNumPerVs;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.Group_Num = (byte)_scanBdProperty.RefNumPerVs;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
                {
                    bool temp = ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = false;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = false;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = false;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.Group_Num = (byte)_scanBdProperty.RefNumPerVs;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.Group_Num = (byte)_scanBdProperty.RefNumPerVs;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.Group_Num = (byte)_scanBdProperty.RefNumPerVs;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
                }
            }
        }
        /// <summary>
        /// Saves first so GclkNumFor2055 reflects the new multiple, then recomputes capability,
        /// then refreshes the grayscale text and copies the counts to the registers.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
            UpdateGrayScale();
        }

        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // With nothing selected the multiple defaults to 1.
            int value = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                value = (int)comboBox_partNumPerRef.SelectedItem;
            }

            _scanBdProperty.SubFields = value;

            UpdateGclkNumPerScan();
        }

        /// <summary>
        /// Stores the gamma maximum computed from the whole board property; UpdateCapability runs
        /// it after the grayscale has been stored.
        /// </summary>
        private void UpdateMaxGammaValue()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.MaxGammaValue = CommonCaculator.GetMaxGammaValue(_scanBdProperty);
      
 
        }
        /// <summary>
        /// Derives the GCLK count per refresh from the multiple and copies it into each colour's
        /// GclkNum.
        /// </summary>
        private void UpdateGclkNumPerScan()
        {
            if (_scanBdProperty != null)
            {
                try
                {
                    // Multiple 1 uses 1020 rather than 1024; otherwise 1024 is divided evenly, so
                    // 2 gives 512, 16 gives 64 and 32 gives 32.
                    if (_scanBdProperty.SubFields == 1)
                    {
                        _scanBdProperty.GclkNumFor2055 = 1020;
                    }
                    else
                    {
                        _scanBdProperty.GclkNumFor2055 = (ushort)(1024 / _scanBdProperty.SubFields);
                    }

                }
                catch
                {
                    // A SubFields of 0 makes the integer division throw, and the count falls back
                    // to 32.
                    _scanBdProperty.GclkNumFor2055 = 32;
                }
                // ICND2055 register writes run with advanced mode cleared and the red flag
                // restored afterwards; ICN2065 writes directly.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
                {
                    bool temp = ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = false;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = temp;
                    ((ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = temp;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
                {
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                    ((ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkNum = (ushort)_scanBdProperty.GclkNumFor2055;
                }
            }


        }

        /// <summary>
        /// Recomputes the grayscale from GCLK count × group count, pushes both counts to the
        /// registers and shows the grayscale, adding 2 in the 18-bit model while GrayDepth keeps
        /// the raw value.
        /// </summary>
        private void UpdateGrayScale()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            byte grayscale = GetGrayScale(_scanBdProperty.GclkNumFor2055, _scanBdProperty.RefNumPerVs);

            SetCapability();
            numTextBox_GrayScale.Text = grayscale.ToString();

            if (_scanBdProperty.Enable18BitModel)
            {
                numTextBox_GrayScale.Text = (grayscale + 2).ToString();
            }

            numTextBox_GrayScale1.Text = (_scanBdProperty.GclkNumFor2055 * _scanBdProperty.RefNumPerVs).ToString();
            _scanBdProperty.GrayDepth = grayscale;
        }

        /// <summary>
        /// Maps total GCLKs per frame minus one to a bit depth by powers of two: below 2048 gives
        /// 11, 2048 to 4095 gives 12, and each doubling adds one up to 16. For example 1020 × 4 − 1
        /// = 4079 gives 12, and 64 × 256 − 1 = 16383 gives 14.
        /// </summary>
        private byte GetGrayScale(int gclkNumFor2055, int refNumPerVs)
        {
            int temp = gclkNumFor2055 * refNumPerVs - 1;
            byte grayscale = 12;

            if (temp < 2048)
            {
                grayscale = 11;
            }
            else if (temp >= 2048 && temp < 4096)
            {
                grayscale = 12;
            }
            else if (temp >= 4096 && temp < 8192)
            {
                grayscale = 13;
            }
            else if (temp >= 8192 && temp < 16384)
            {
                grayscale = 14;
            }
            else if (temp >= 16384 && temp < 32768)
            {
                grayscale = 15;
            }
            else if (temp >= 32768 && temp <= 65536)
            {
                grayscale = 16;
            }
            return grayscale;
        }
        /// <summary>
        /// Shows the elimination mode and potential controls only for the two 2012 decoders and
        /// sets their ranges: mode 0–3 and potential 0–3 for 2012, mode 1–2 and potential 0–15 for
        /// 2012_138.
        /// </summary>
        private void UpData2012DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_2012 || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_2012_138))
            {

                label_EliminateMode.Visible = true;
                label_EliminatePotential.Visible = true;
                numericUpDown_EliminateMode.Visible = true;
                numericUpDown_EliminatePotential.Visible = true;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_2012)
                {
                    numericUpDown_EliminateMode.Minimum = 0;
                    numericUpDown_EliminateMode.Maximum = 3;
                    numericUpDown_EliminatePotential.Maximum = 3;
                }
                else
                {
                    numericUpDown_EliminateMode.Minimum = 1;
                    numericUpDown_EliminateMode.Maximum = 2;
                    numericUpDown_EliminatePotential.Maximum = 15;
                }
                // A stored value outside the new range is not copied into the control.
                if (_scanBdProperty.EliminateMode <= numericUpDown_EliminateMode.Maximum && _scanBdProperty.EliminateMode >= numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }
                if (_scanBdProperty.EliminatePotential <= numericUpDown_EliminatePotential.Maximum && _scanBdProperty.EliminatePotential >= numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = _scanBdProperty.EliminatePotential;
                }

            }
            else
            {
                label_EliminateMode.Visible = false;
                label_EliminatePotential.Visible = false;
                numericUpDown_EliminateMode.Visible = false;
                numericUpDown_EliminatePotential.Visible = false;
            }
        }
        /// <summary>
        /// Writes the mode straight to the board with no capability recompute; the potential
        /// handler below does the same.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }
        /// <summary>
        /// For Telion boards shows the 9739 panel and loads the blank voltage and four start scan
        /// values, replacing any that fall outside their control's range with its minimum.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_Telion))
            {
                panel_9739Decode.Visible = true;
                // The panel is placed 22 pixels below the afterglow end label.
                panel_9739Decode.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                // Setting a replacement minimum fires the ValueChanged handler, which writes it to
                // the board when it differs from the current value.
                if (_scanBdProperty.LineBlankVoltage >= numericUpDown_LineBlankVoltage.Minimum && _scanBdProperty.LineBlankVoltage <= numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                }
                else
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }
                if (_scanBdProperty.StartScan1 >= numericUpDown_StartScan1.Minimum && _scanBdProperty.StartScan1 <= numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                }
                else
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }
                if (_scanBdProperty.StartScan2 >= numericUpDown_StartScan2.Minimum && _scanBdProperty.StartScan2 <= numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                }
                else
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
                if (_scanBdProperty.StartScan3 >= numericUpDown_StartScan3.Minimum && _scanBdProperty.StartScan3 <= numericUpDown_StartScan3.Maximum)
                {
                    numericUpDown_StartScan3.Value = _scanBdProperty.StartScan3;
                }
                else
                {
                    numericUpDown_StartScan3.Value = numericUpDown_StartScan3.Minimum;
                }
                if (_scanBdProperty.StartScan4 >= numericUpDown_StartScan4.Minimum && _scanBdProperty.StartScan4 <= numericUpDown_StartScan4.Maximum)
                {
                    numericUpDown_StartScan4.Value = _scanBdProperty.StartScan4;
                }
                else
                {
                    numericUpDown_StartScan4.Value = numericUpDown_StartScan4.Minimum;
                }
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// Each start scan and voltage control writes its value straight to the board as a byte,
        /// with no capability recompute.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }

        private void numericUpDown_StartScan3_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan3 = (byte)numericUpDown_StartScan3.Value;
        }

        private void numericUpDown_StartScan4_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan4 = (byte)numericUpDown_StartScan4.Value;
        }
        /// <summary>
        /// For 58A and 54a shows and enables the afterglow and line-feed fine-tune controls on the
        /// 5958 panel; other decoders hide and disable them.
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
            {
                panel_5958Decode.Visible = true;

                // The panel is placed 22 pixels below the afterglow end label, like the 9739
                // panel.
                panel_5958Decode.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                label_ctrlEndPoint1.Visible = true;
                label_lineCP51.Visible = true;
                numericUpDown_lineOccation1.Visible = true;
                numericUpDown_ctrlEndPoint1.Visible = true;
                label_lineCPCount501.Visible = true;
                label_ctrlEndPointMax1.Visible = true;
                numericUpDown_lineOccation1.Enabled = true;
                numericUpDown_ctrlEndPoint1.Enabled = true;
                label_lineCPCount501.Enabled = true;
                label_ctrlEndPointMax1.Enabled = true;
            }
            else
            {
                label_ctrlEndPoint1.Visible = false;
                label_lineCP51.Visible = false;
                numericUpDown_lineOccation1.Visible = false;
                numericUpDown_ctrlEndPoint1.Visible = false;
                label_lineCPCount501.Visible = false;
                label_ctrlEndPointMax1.Visible = false;
                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
                label_lineCPCount501.Enabled = false;
                label_ctrlEndPointMax1.Enabled = false;
            }

        }
        /// <summary>
        /// Saves the afterglow fine-tune and, for 58A/54a, re-checks both fine-tune values, because
        /// the line-feed range includes the afterglow fine-tune: raising it from 3 to 5 widens that
        /// range by 2.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.TinyAfterglowMoment = (int)(numericUpDown_ctrlEndPoint1.Value);
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
            {
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                bool isValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty),
                     _scanBdProperty.TinyAfterglowMoment, out isValid);
                SetParametesValid(SBCapNameType.TinyAfterglowMoment, numericUpDown_ctrlEndPoint1, isValid);
                SetValidateControl(numericUpDown_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty),
                    _scanBdProperty.TinyLineFeedMoment, out isValid);
                SetParametesValid(SBCapNameType.TinyLineFeedMoment, numericUpDown_lineOccation1, isValid);
            }
        }
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        /// <summary>
        /// Saves the line-feed fine-tune and re-checks it against its range; a negative main row
        /// change point is reset to 0 on the way.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = decimal.Zero;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool LineChange;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_58A || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_54a)
            {

                SetValidateControl(numericUpDown_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty),
                    _scanBdProperty.TinyLineFeedMoment, out LineChange);
                // Read back after the check, because SetValidateControl assigns the control's
                // value.
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.TinyLineFeedMoment, numericUpDown_lineOccation1, LineChange);
            }
        }
        /// <summary>
        /// For D7266 shows the line scan time control, hides both decoder panels and limits the
        /// time to a range derived from blank units, DCLK cycle and scan type.
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_D7266)//D7266Value
            {
                label_LineScanTime1.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;

                // Maximum = blank × cycle − 63 − 16 × (8 − scan type mod 8), dropping the last
                // term when the numeric scan type is a multiple of 8, then clamped to 1–64: blank
                // 10 and cycle 10 give 37 with scan type 16, and 100 − 63 − 64 = −27, clamped to
                // 1, with scan type 12.
                int tmpDelayMax = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - ((int)(_scanBdProperty.StandardLedModuleProp.ScanType)) % 8);
                if ((int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8 == 0)
                {
                    tmpDelayMax = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
                if (tmpDelayMax < 1)
                {
                    tmpDelayMax = 1;
                }
                if (tmpDelayMax > 64)
                {
                    tmpDelayMax = 64;
                }
                numericUpDown_TDelayNum.Maximum = tmpDelayMax;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                // A stored value outside the range is corrected in the property first, and the
                // control is then set to the corrected value.
                if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Maximum;
                }
                else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Minimum;
                }
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
            else
            {
                label_LineScanTime1.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
            }
        }

        /// <summary>
        /// Saves on every change, with no capability recompute here.
        /// </summary>
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
        }

        /// <summary>
        /// 保存换行时刻微调(LineScanTime)
        /// </summary>
        private void SaveLineScanTime()
        {
            // LineScanTime enters the gap formula, so the blank, afterglow end and row change
            // ranges are recomputed in dependency order once it is stored.
            _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Value;
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }
        /// <summary>
        /// Limits the D7266 afterglow end to at least the gap plus RowChangePoint and at most blank
        /// units − 1, then stores the clamped value and shows the range.
        /// </summary>
        private void SetCtrEndPointRange()
        {


            // GCLKRate 8 and LineScanTime 1 give a gap of 18, so with row change 5 and 30 blank
            // units the range is 23 to 29.
            int Min = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int Max = _scanBdProperty.BlankUnitNumPerScan - 1;

            int MinValue = Min + _scanBdProperty.RowChangePoint;
            int MaxValue = Max;

            bool isValid = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, MinValue, MaxValue, _scanBdProperty.CtrlEndPoint, out isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);


            // Reads the control back because the new limits may have clamped the value; 20 would
            // become 23 in the example above.
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";

        }
        /// <summary>
        /// Caps the D7266 row change at CtrlEndPoint minus the gap, stores the clamped value and
        /// shows the range.
        /// </summary>
        private void SetLineMomentRange()
        {
            int MinValue = 0;

            // 换行时刻限制范围=[1024+（2*G_Rate+Start_CCLK+2）*8]/8/G_Rate
            int num = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 /
              _scanBdProperty.GCLKRate;
            int MaxValue = _scanBdProperty.CtrlEndPoint - num;
            bool isValid = false;

            SetControlValueRange(numericUpDown_lineOccation, MinValue, MaxValue, _scanBdProperty.RowChangePoint, out isValid);

            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;

            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// Sets the D7266 blank minimum to the gap from the formula, stores the clamped blank count
        /// and shows the blank time in microseconds.
        /// </summary>
        private void SetLineBlankValueRange()
        {


            int MinValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int MaxValue = 300;

            bool isValid = false;
            SetControlValueRange(numericUpDown_lineBlank, MinValue, MaxValue, _scanBdProperty.BlankUnitNumPerScan, out isValid);
            SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isValid);

            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;

            // Microseconds = GCLKRate × blank units × 8 / 1000, so rate 8 with 20 units shows
            // (=1.28us).
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)"; ;
        }
        /// <summary>
        /// Fills the elimination mode list for the D8266 decoder and shows it; other decoders hide
        /// it. The list's map is static, so every instance of this control shares and rebuilds it.
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (_scanBdProperty != null)
            {
                comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
               
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_D8266 )
                {                    
                    label_EliminationMode.Visible = true;
                    comboBox_EliminationMode.Visible = true;

                    // 添加模式,保证前后是一致的
                    for (int index = 1; index <= 4; index++)
                    {
                        // Entries map display text to stored value as 1→1, 2→4, 3→5 and 4→6.
                        byte value = (byte)(index + 2);
                        string strText = index.ToString();

                        if (index == 1)
                        {
                            value = (byte)index;
                        }

                        // A value already in the map is not added twice, keeping combo items and
                        // map rows aligned.
                        bool isExist = false;
                        foreach (EliminationModeMapTable item in stc_EliminationModeMap)
                        {
                            if (item.Value == value)
                            {
                                isExist = true;
                                break;
                            }
                        }

                        if (isExist == false)
                        {
                            comboBox_EliminationMode.Items.Add(strText);

                            EliminationModeMapTable st = new EliminationModeMapTable();
                            st.Value = value;
                            st.UIValue = strText;
                            stc_EliminationModeMap.Add(st);
                        }

                    }

                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    comboBox_EliminationMode.Visible = false;
                }                
            }
        }

        /// <summary>
        /// Selects the entry whose stored value equals EliminateMode; an unknown mode selects the
        /// first entry without changing the board, since the handler ignores changes while
        /// _bInitControl is set.
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFind = false;

                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// Translates the selected text back to its stored value through the map, so "3" stores 5.
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        string strText = comboBox_EliminationMode.Text;

                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == strText)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.ToString());
                }
            }
        }

        /// <summary>
        /// Public entry for refreshing the grayscale display after the 18-bit model setting
        /// changes.
        /// </summary>
        public void Updata18BitModel()
        {
            UpdateGrayConrol();
        }
        /// <summary>
        /// 更新ICND2055芯片的灰度级数的显示
        /// </summary>
        private void UpdateGrayConrol()
        {
            // Redisplays GrayDepth, plus 2 in the 18-bit model so 12 shows as 14, without
            // recomputing it.
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            //显示芯片的灰度级数           
            string numGrayScale = _scanBdProperty.GrayDepth.ToString();
            if (_scanBdProperty.Enable18BitModel)
            {
                numGrayScale = (_scanBdProperty.GrayDepth + 2).ToString();
            }
            numTextBox_GrayScale.Text = numGrayScale;

            _bInitControl = false;
        }
    }
}
