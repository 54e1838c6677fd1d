/*
 * A WinForms panel for configuring the scan board's data clock, grayscale clock and refresh
 * settings for one chip type. Assigning ScanBdProperty and SenderProperty drives the flow:
 * UpdateParameters rebuilds the option lists and shows the stored values, then UpdateCapability
 * recalculates capability through the chip's capability object and refreshes the derived
 * read-outs. Each combo box handler saves its value into the shared ScanBdProperty and then
 * recalculates. The _bInitControl flag stops the shift clock and duty save methods from writing
 * back while the panel itself is setting control text. A nested decode panel shares the same scan
 * board property and joins in validity checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_Capability_ICND2168 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 芯片信息
        /// </summary>
        private ChipICND2168Info _chipInfo;
        /// <summary>
        /// Six localized labels for the grayscale presets, filled by InitGrayControl. Each entry
        /// falls back to a built-in default when the language table lacks the key.
        /// </summary>
        private string[] numTextBox_GrayScaleStr = new string[6];

        /// <summary>
        /// Set to true while UpdateShiftClock, UpdatePhaseControl or UpdateDutyControl write
        /// control text, so that SaveShiftClock and SaveOccupy skip the change events those writes
        /// raise. SavePhase does not check it.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Used only by UpdateShiftClock as the base clock when the stored unit cycle has no entry
        /// in the shift clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 表示是否满足对应条件的全局类对象
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // With no chip property yet, a default extended property is attached and its GCLK
                // P, M and N are copied onto the scan board property, so the GCLK frequency
                // formula in UpdateCapability has values to use.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipICND2168RGBVExtendProperty();
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND2168RGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND2168RGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND2168RGBVExtendProperty).GclkFreqN;
                }
                // The decode panel gets the same object, so edits from either panel land on one
                // shared property.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // UpdateParameters must run first: it builds the lists and selections that
                // UpdateCapability reads.
                UpdateParameters();
                UpdateCapability();
            }
        }
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                this._clkAndPhase = value;
            }
        }
        /// <summary>
        /// 表示是否满足对应条件的全局类对象
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                this._senderProperty = value;
                // UpdateCapability needs the sender's FieldRate, so the calculation can only run
                // once this value is set.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 容量参数变化事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 参数是否符合
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Valid only when this panel's flagged fields and the decode panel's own checks
                // both pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// Maps each shift clock string shown in comboBox_ShiftClock to its unit cycle count.
        /// Rebuilt by InitDataClockControl, searched by value in UpdateShiftClock and by displayed
        /// frequency in SaveShiftClock.
        /// </summary>
        private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 容量计算对象
        /// </summary>
        private ChipICND2168ScannerCapability _scanBdCapability
        {
            // A hard cast of the chip info's capability object. The capability and caculator
            // objects both come from the ChipICND2168Info built in the constructor.
            get { return (ChipICND2168ScannerCapability)_chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 容量计算对象
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 添加事件处理器
        /// </summary>
        private void AddEventHandlers()
        {
            // Click, not CheckedChanged, drives the PMNR mode switch and the recalculation.
            // CheckedChanged only copies the flag into the chip property, so programmatic changes
            // to Checked in InitParameters do not rerun the P, M, N search.
            this.chb_PMNRExtremeEnabled.Click += (s, e) =>
            {
                this.SetPMNREnabled(this.chb_PMNRExtremeEnabled.Checked);
            };
        }
        /// <summary>
        /// ICND2168计算器
        /// </summary>
        private ChipICND2168Caculator commonCaculator
        {
            get
            {
                return (ChipICND2168Caculator)_chipInfo.CommonCaculator;
            }
        }
        private void OnDecodeValueChanged()
        {
            // Edits in the decode panel arrive here through the delegate set in the constructor,
            // so they recalculate capability the same way local edits do.
            UpdateCapability();
        }
        /// <summary>
        /// 下拉框初始化
        /// </summary>
        public UC_Capability_ICND2168()
        {
            // The controls must exist before the decode panel is configured and before handlers
            // are attached.
            this.InitializeComponent();
            this.ChipType = new Common.ChipType(EnumSenderType.ICND2168);
            this._chipInfo = new ChipICND2168Info();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            // The decode panel is told whether this chip is PWM, taken from the chip info just
            // created.
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = this.OnDecodeValueChanged;
            this.DoubleBuffered = true;
            this.AddEventHandlers();
        }

        #region 接口实现函数

        /// <summary>
        /// 根据扫描板数据更新控件显示
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Order matters. The shift clock, grayscale and phase lists are built first. Then the
            // split count and chip-specific values are loaded. Only after that does
            // UpdateShiftClock select the stored clock in the fresh list, and the phase and duty
            // controls show their values.
            InitDataClockControl();
            InitGrayControl();
            InitPhaseControl();

            IntialPartNumPerRef();
            // This call and the one inside InitParameters only rebuild the R list when a shift
            // clock is already selected. The list built after UpdateShiftClock selects an item
            // comes from the shift clock change handler.
            this.InitGclkR();
            this.InitParameters();
            this.UpDatapartNumPerRefUI();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();

            this.uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();          
        }

        /// <summary>
        /// 重新计算扫描板属性,并更新界面呈现
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Returns quietly until the scan board property, the sender property and the
            // capability object are all available.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // The capability is recomputed before CapValueChanged is raised, so listeners read the
            // new values.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            try
            {
                if (this.comboBox_ShiftClock.SelectedItem != null)
                {
                    // GCLK frequency = shift clock × P / (M × N). For example, 15.63 MHz with P=2,
                    // M=1, N=1 shows "31.26". M × N is cast to float so the division is not done
                    // in integers.
                    this.textBox_gclkFreq.Text = (float.Parse(this.comboBox_ShiftClock.SelectedItem.ToString()) * (_scanBdProperty.GclkFreqP / ((float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)))).ToString("f2");
                    this._scanBdProperty.GCLKRate = this._scanBdProperty.DclkUnitCycle;
                }
                //PWM芯片不需要理会刷新率，但新的算法——仍然需要参考该信息
                numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();

                // A negative efficiency is shown as 0. A value of 0.875 shows as "87.50%".
                float bright = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (bright * 100).ToString("f2") + "%";

                label_LineGclkTo4.Text = "*4";
                numTextBox_GrayScale.Text = this._scanBdProperty.GrayDepth.ToString();
                var chipProp = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
                if (chipProp != null)
                {
                    chipProp.RefNumPerVs = (ushort)this._scanBdProperty.RefNumPerVs;

                    // More than 128 refreshes per frame marks the refresh rate field invalid.
                    // Meanwhile the count is copied into the chip property as a ushort.
                    if (_scanBdProperty.RefNumPerVs > 128)
                    {
                        this.SetParametesValid(SBCapNameType.RefreshRat, this.numTextBox_RefreshRate, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.RefreshRat, this.numTextBox_RefreshRate, true);
                    }
                }
                // The shift clock is marked invalid when the total unit count does not exceed the
                // shift unit count by at least 8. For example, a total of 100 with 95 shift units
                // fails.
                if (_scanBdProperty.TotalUnitNum < (_scanBdProperty.ShiftUnitNum + 8))
                {
                    this.SetParametesValid(SBCapNameType.DclkHz, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DclkHz, this.comboBox_ShiftClock, true);
                }

                // The decode panel is marked invalid when there is not even one GCLK unit per
                // scan.
                if (this._chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    this.uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    this.uC_CapabilityDecode1.SetUCValid(true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存输出参数
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved before phase, because SaveShiftClock rebuilds the phase list
            // for the new unit cycle and may move the phase selection.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            uC_CapabilityDecode1.SaveParameter();
        }
        #endregion

        #region UI修改更新及参数重载

        /// <summary>
        /// 初始化灰度参数
        /// </summary>
        private void InitGrayControl()
        {
            //灰度级数
            string strGray = "";
            // Each of the six keys is looked up in turn. If a key is missing, the hard-coded
            // default is used.
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out strGray))
            {
                strGray = "预设A";
            }

            numTextBox_GrayScaleStr[0] = strGray;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out strGray))
            {
                strGray = "预设B";
            }

            numTextBox_GrayScaleStr[1] = strGray;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out strGray))
            {
                strGray = "预设C";
            }

            numTextBox_GrayScaleStr[2] = strGray;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out strGray))
            {
                strGray = "预设D";
            }

            numTextBox_GrayScaleStr[3] = strGray;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out strGray))
            {
                strGray = "预设E";
            }

            numTextBox_GrayScaleStr[4] = strGray;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out strGray))
            {
                strGray = "其他";
            }

            numTextBox_GrayScaleStr[5] = strGray;

            this.numTextBox_GrayScale.Items.Clear();
			// The grayscale combo actually lists bit depths 10 through 16. UpdateCapability writes
			// the stored GrayDepth into its text.
			for (int i=10;i<17;i++)
			{
				// 大于等于10
				this.numTextBox_GrayScale.Items.Add(i.ToString());
			}
        }

        /// <summary>
        /// 初始化DCLK相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            // Builds phase entries 0 up to DclkUnitCycle − 1, so any selected index is a valid
            // phase. With no scan board property, the list is left unchanged.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化数据时钟控制
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                //计算DCLK正常最小频率
                byte unitCycle = 4;
                // Without the D signal, unit cycles run from 64 down to 4. With it, they run from
                // 64 down to 6.
                int totalColorShiftClock = 64;

                if (IsUseDSignal)
                {
                    unitCycle = 6;
                }

                this.comboBox_ShiftClock.Items.Clear();
                // This table belongs to this instance of the panel. It is cleared and rebuilt on
                // each initialisation, so it always matches the list built here.
                stc_ShiftClockUnitCycle.Clear();

                float clockMHZ;
                string strClockMHZ;
                // Each unit cycle i gives 125 / (2 × i) MHz. For example, i=64 gives "0.98", i=6
                // gives "10.42" and i=4 gives "15.63". Because i counts down, the list rises in
                // frequency.
                for (int i = totalColorShiftClock; i >= unitCycle; i--)
                {
                    clockMHZ = (125f / (i * 2f));
                    strClockMHZ = clockMHZ.ToString("f2");
                    // A duplicate formatted string is skipped, so each shown value maps to one
                    // table entry: the larger cycle count that produced it first.
                    if (!this.comboBox_ShiftClock.Items.Contains(strClockMHZ))
                    {
                        this.comboBox_ShiftClock.Items.Add(strClockMHZ);
                        ShiftClockMapTable tableItem = default(ShiftClockMapTable);
                        tableItem.Value = (byte)i;
                        // UIValue is parsed from the same two-decimal string, so SaveShiftClock's
                        // exact float comparison with the parsed combo text matches it.
                        tableItem.UIValue = float.Parse(strClockMHZ);
                        stc_ShiftClockUnitCycle.Add(tableItem);
                    }
                }
            }
        }

        /// <summary>
        /// 根据模拟刷新率初始化每帧消隐参数
        /// </summary>
        private void IntialPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            // Offers split counts 2^0 to 2^5, which are 1, 2, 4, 8, 16 and 32.
            for (int i = 0; i < 6; i++)
            {
                int intTemp = (int)Math.Pow(2, i);
                this.comboBox_partNumPerRef.Items.Add(intTemp);
            }
            if (_scanBdProperty != null)
            {
                try
                {
                    // Selects the stored SubFields if it matches an entry, otherwise the first
                    // entry (1). Changing the selection raises the split count handler, which
                    // saves and recalculates.
                    int index = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (index != -1)
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = index;                        
                    }
                    else
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }


        //初始化界面的特有数据
        private void InitParameters()
        {
            if (_scanBdProperty != null)            
            {
                var chip = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
                if (chip != null)
                {
                    // Loads the manual GCLK count switch, the red channel's count (used for all
                    // three colors) and the PMNR option from the chip property. It also sets the
                    // static PMNR mode on the shared chip core, so the R list built next follows
                    // this board's setting.
                    this.checkBox_SettingMySelf.Checked = chip.GclkNumberEn;
                    SetNumericUpDownControlValue(this.numericUpDown_SettingMyself, chip.RedProperty.GclkNumber);
                    this.chb_PMNRExtremeEnabled.Checked = chip.FractionalFrequencyProEn;
                    ChipCoreICND2168.IsPMNRPlusMode = chip.FractionalFrequencyProEn;
                    this.InitGclkR();
                }
            }
        }
        #endregion

        #region 计算相关
        /// <summary>
        /// 灰度时钟
        /// </summary>
        private void InitGclkR()
        {
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1)
            {
                int index;

                // Below 8 MHz the R list is 1.75, then 2 to 6 in steps of 0.5, then 7 to 10 in
                // steps of 1, which is 14 entries. Otherwise it is 1 to 9 in steps of 0.5, which
                // is 17 entries.
                if (float.Parse(this.comboBox_ShiftClock.Text) < 8.0)
                {
                    if (this.comboBox_GrayClockPMN.Items != null)
                    {
                        this.comboBox_GrayClockPMN.Items.Clear();
                    }

                    float value = 1.75f;

                    this.comboBox_GrayClockPMN.Items.Add(value);
                    for (int i = 0; i < 9; i++)
                    {
                        value = 2 + 0.5f * i;
                        this.comboBox_GrayClockPMN.Items.Add(value);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        value = 7 + 1f * i ;
                        this.comboBox_GrayClockPMN.Items.Add(value);
                    }
                }
                else
                {
                    if (this.comboBox_GrayClockPMN.Items != null)
                    {
                        this.comboBox_GrayClockPMN.Items.Clear();
                    }

                    float value;

                    for (int i = 0; i < 17; i++)
                    {                        
                        value = 1 + 0.5f * i;
                        this.comboBox_GrayClockPMN.Items.Add(value);
                    }
                }

                // After the list is rebuilt, the selection is restored from the current P, M and
                // N. Setting SelectedIndex raises the R handler, which recomputes P, M and N from
                // that choice.
                index = GetRIndexFromPMN();
                this.comboBox_GrayClockPMN.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 通过PMN获取对应的R下拉框中的索引
        /// </summary>
        /// <returns></returns>
        private int GetRIndexFromPMN()
        {
            int index = 0;
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1 && this.comboBox_GrayClockPMN.Items != null)
            {
                // The R value is found by string comparison: the R computed from the shift clock
                // and the stored P, M, N is formatted and searched among the list's strings. With
                // no exact match, the result falls back to index 0.
                var pmnStrings = ChipCoreICND2168.GetComboBoxStrings(this.comboBox_GrayClockPMN);                
                float shiftClock = float.Parse(this.comboBox_ShiftClock.Text);
                float r;

                //通过用户当前设置的P、M、N来计算出对应的R值
                r = ChipCoreICND2168.GetRValueByPMNShiftClock(shiftClock, this._scanBdProperty.GclkFreqP, this._scanBdProperty.GclkFreqM, this._scanBdProperty.GclkFreqN);

                index = pmnStrings.FindIndex((x) => { return x == r.ToString(); });

                index = index >= pmnStrings.Count || index < 0 ? 0 : index;
            }

            return index;
        }
        #endregion

        #region 界面的UI显示处理
        /// <summary>
        /// 更新移位时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            // The flag stays set for the whole method. Setting Text on this drop-down list selects
            // a matching item and raises the shift clock handler, and the flag keeps
            // SaveShiftClock from writing back during it.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool findValue = false;
                // The stored unit cycle is looked up in the table to find its displayed frequency.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        findValue = true;
                        break;
                    }
                }

                if (!findValue)
                {
                    // With no table entry, the text is computed as base clock / unit cycle and the
                    // field is marked invalid. Because this is a drop-down list, text that is not
                    // in the list leaves no item selected.
                    float hz = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = hz.ToString("f2");
                    SetParametesValid(SBCapNameType.DclkHz, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHz, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新相位控件
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase at or above the unit cycle is marked invalid. For example, phase 4 with
                // 4 cycles is out of range, since only 0 to 3 exist.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {                    
                    SetParametesValid(SBCapNameType.DclkPhase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新占空比控件显示
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int percent = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = percent.ToString();

                // Valid duty cycle is 25 to 75 percent inclusive, matching the "(25~75) %" label.
                if (percent > 75 || percent < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, false); 
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, true); 
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 灰度转换为文字
        /// </summary>
        /// <returns></returns>
        private string GrayScaleToString()
        {
            string strGray = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out strGray))
            {
                strGray = "位灰度";
            }
            string Gray = string.Empty;
            // Turns the GCLK count per refresh into a bit depth through the chip caculator and
            // appends the localized "bits of gray" suffix.
            int GclkNumsPerRef = this._scanBdCapability.GclkNumPerRef;
            int grayScale = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, GclkNumsPerRef);
            Gray = grayScale.ToString() + strGray;
            return Gray;
        }

        private void ComboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save first, so the unit cycle is updated before the R list and the capability are
            // rebuilt. Then the decode panel's ranges are refreshed for the new clock.
            this.SaveShiftClock();
            this.InitGclkR();
            UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
        private void ComboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            UpdateCapability();
        }
        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            UpdateCapability();
        }
        private void ComboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1 && this.comboBox_GrayClockPMN.Items != null)
            {
                // From the chosen R and the shift clock, the chip core yields P, M and N. These
                // are written to both the scan board property and the extended chip property, so
                // they stay in step.
                float shiftClock = float.Parse(this.comboBox_ShiftClock.Text);
                float pmn = float.Parse(this.comboBox_GrayClockPMN.Text);

                byte p, m, n;
                ChipCoreICND2168.GetMNRValues(shiftClock, pmn, out p, out m, out n);

                this._scanBdProperty.GclkFreqP = p;
                this._scanBdProperty.GclkFreqM = m;
                this._scanBdProperty.GclkFreqN = n;
                var ICND2168Proty = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
                if (ICND2168Proty != null)
                {
                    ICND2168Proty.GclkFreqP = _scanBdProperty.GclkFreqP;
                    ICND2168Proty.GclkFreqM = _scanBdProperty.GclkFreqM;
                    ICND2168Proty.GclkFreqN = _scanBdProperty.GclkFreqN;
                }

                UpdateCapability();
            }
        }
        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePartNumPerRef();
            UpdateCapability();                
        }        
        #endregion

        #region 保存参数
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int subFields = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                // The combo items are boxed ints from IntialPartNumPerRef, so unboxing to int
                // matches. With no selection, 1 is used.
                subFields = (int)comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = subFields;

            int tempGclkNum = 0;
            if (_scanBdProperty.ChipPropey != null)
            {
                var chipSB = _scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
                if (chipSB != null && !chipSB.GclkNumberEn)
                {
                    // Outside manual mode the per-line grayscale clock count follows the split
                    // count: 1 gives 255, and
                    // every other value gives 256 divided by the split count (2 gives 128 and 32
                    // gives 8). A split count outside the list leaves the count at 0.
                    switch (subFields)
                    {
                        case 1:
                            tempGclkNum = 255;
                            break;
                        case 2:
                            tempGclkNum = 128;
                            break;
                        case 4:
                            tempGclkNum = 64;
                            break;
                        case 8:
                            tempGclkNum = 32;
                            break;
                        case 16:
                            tempGclkNum = 16;
                            break;
                        case 32:
                            tempGclkNum = 8;
                            break;
                    }
                    chipSB.RedProperty.GclkNumber = tempGclkNum;
                    chipSB.GreenProperty.GclkNumber = tempGclkNum;
                    chipSB.BlueProperty.GclkNumber = tempGclkNum;

                    // Each color's CouplingOptimizationOne is capped at the new GCLK count. For
                    // example, a value of 40 becomes 32 when the split count is 8.
                    if (chipSB.RedProperty.CouplingOptimizationOne > tempGclkNum)
                    {
                        chipSB.RedProperty.CouplingOptimizationOne = (byte)tempGclkNum;
                    }
                    if (chipSB.GreenProperty.CouplingOptimizationOne > tempGclkNum)
                    {
                        chipSB.GreenProperty.CouplingOptimizationOne = (byte)tempGclkNum;
                    }
                    if (chipSB.BlueProperty.CouplingOptimizationOne > tempGclkNum)
                    {
                        chipSB.BlueProperty.CouplingOptimizationOne = (byte)tempGclkNum;
                    }
                }
            }

        }

        /// <summary>
        /// 保存移相时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // No selection means there is no frequency to look up, so nothing is saved.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float unitHz = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // If no entry matches, DclkUnitCycle keeps its previous value.
                            if (stc_ShiftClockUnitCycle[i].UIValue == unitHz)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The phase index is read before the phase list is rebuilt for the new
                        // unit cycle. It is kept if it is still below the cycle count, otherwise
                        // the last phase is selected. For example, phase 5 with a new cycle of 4
                        // becomes 3.
                        int phase = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = phase;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DclkHz, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception exp)
                {
                    // Any failure, such as unparsable text, marks the shift clock invalid and
                    // shows the exception message.
                    SetParametesValid(SBCapNameType.DclkHz, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
                }
            }
        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float DclkHighRatio;

                    // If parsing fails, the field is flagged invalid and nothing is stored.
                    if (float.TryParse(this.comboBox_Occupy.Text, out DclkHighRatio))
				    {
					    // An out-of-range ratio is marked invalid and replaced with 75 before it
					    // is stored.
					    if(DclkHighRatio > 75 || DclkHighRatio < 25)
					    {
						    DclkHighRatio = 75;
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, false); 
					    }
					    else
                        {
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, true);
                        }
				    }
				    else
				    {
				    	SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, false);
				    	return;
				    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)DclkHighRatio;
                        //在这里计算高电平时间并保存
                        byte result = Convert.ToByte((DclkHighRatio * _scanBdProperty.DclkUnitCycle) / 100.0f);
                        result = (byte)Math.Min(result, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = result;
                    }
                }
                catch (Exception exp)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
                }
            }
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Stores the selected index as the phase, since phase list entries equal their
                // indices. No selection gives −1, which becomes 255 after the byte cast.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }
        #endregion
        /// <summary>
        /// 设置PMNR的启用与否
        /// </summary>
        /// <param name="flag"></param>
        private void SetPMNREnabled(bool flag)
        {
            // The mode is static on the shared chip core, so it affects every later R list and P,
            // M, N calculation. The R list is rebuilt for the new mode before P, M and N are
            // recomputed from the selected R.
            ChipCoreICND2168.IsPMNRPlusMode = flag;
            this.InitGclkR();
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1 && this.comboBox_GrayClockPMN.Items != null)
            {
                float shiftClock = float.Parse(this.comboBox_ShiftClock.Text);
                float pmn = float.Parse(this.comboBox_GrayClockPMN.Text);
                byte p, m, n;
                ChipCoreICND2168.GetMNRValues(shiftClock, pmn, out p, out m, out n);

                this._scanBdProperty.GclkFreqP = p;
                this._scanBdProperty.GclkFreqM = m;
                this._scanBdProperty.GclkFreqN = n;
            }
        }
        /// <summary>
        /// 用户自己设置灰度时钟的分频系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            var chip = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
            if (chip != null)
            {
                // Turning manual mode on loads the red channel's count into the up-down control.
                // Turning it off reruns the split count handler, so the counts derived from the
                // split count are restored.
                chip.GclkNumberEn = checkBox_SettingMySelf.Checked;
                this.UpDatapartNumPerRefUI();
                if (checkBox_SettingMySelf.Checked)
                {
                    this.numericUpDown_SettingMyself.Value = chip.RedProperty.GclkNumber;
                }
                else
                {
                    this.ComboBox_partNumPerRef_SelectedIndexChanged(null, null);
                }

                this.UpdateCapability();
            }
        }

        private void numericUpDown_SettingMyself_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            var chip = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
            if (chip != null)
            {
                // The up-down value, limited to 1 to 255 in the designer, is written to all three
                // color channels.
                var tempGclkNum = (int)this.numericUpDown_SettingMyself.Value;
                chip.GreenProperty.GclkNumber = tempGclkNum;
                var proty = chip.RedProperty;
                proty.GclkNumber = tempGclkNum;
                chip.BlueProperty.GclkNumber = tempGclkNum;
                this.UpdateCapability();
            }
        }

        private void UpDatapartNumPerRefUI()
        {
            // Nothing changes until a scan board property exists and a split count is selected.
            if (this._scanBdProperty == null || this.comboBox_partNumPerRef.SelectedIndex == -1)
            {
                return;
            }
            var chip = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;

            if (chip != null)
            {
                // In manual mode the count editor and its labels are shown, and the split count
                // combo is disabled. In automatic mode the reverse applies.
                if (chip.GclkNumberEn)
                {
                    this.numericUpDown_SettingMyself.Visible = this.label_GclkNumLines.Visible = this.label_LineGclkTo4.Visible = true;
                    this.comboBox_partNumPerRef.Enabled = false;
                }
                else
                {
                    this.numericUpDown_SettingMyself.Visible = this.label_GclkNumLines.Visible = this.label_LineGclkTo4.Visible = false;
                    this.comboBox_partNumPerRef.Enabled = true;
                }
            }
        }

        private void chb_PMNRExtremeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            var chip = this._scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;

            if (chip != null)
            {
                // Only stores the option in the chip property. The mode switch and recalculation
                // happen in the Click handler.
                chip.FractionalFrequencyProEn = this.chb_PMNRExtremeEnabled.Checked;
            }
        }

        /// <summary>
        /// 是否使用D信号
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            // The interface property forwards straight to the base class's IsUseDSignal, which
            // InitDataClockControl reads to set the smallest unit cycle.
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #region 设计器绑定    
        /// <summary>
        /// Container for designer components. Dispose releases it when it exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_BrightEfficiency;
        private GroupBox groupBox_PerformanceParameter;
        private Label label_lineMultiple50;
        private ComboBox numTextBox_GrayScale;
        private TextBox numTextBox_RefreshRate;
        private ComboBoxWithTooltip comboBox_partNumPerRef;
        private Label label_HZ;
        private Label label_LEDRefreshRate;
        private Label label_GrayScale;
        private Label label_BrightEcyValue;
        private GroupBox groupBox_DataClock;
        private Label label_OccupyPercent;
        private ComboBoxWithTooltip comboBox_Occupy;
        private ComboBoxWithTooltip comboBox_Phase;
        private Label label_MHZ;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock;
        private Label label_Occupy;
        private Label label_Phase;
        private ComboBoxWithTooltip comboBox_GrayClockPMN;
        private Label label_GrayClockR;
        private TextBox textBox_gclkFreq;
        private Label label4;
        private Label label_gclkFreq;
        private GroupBox groupBox_GrayClock;
        private Label label_GrayClockP;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private CheckBox checkBox_SettingMySelf;
        private NumericUpDown numericUpDown_SettingMyself;
        private Label label_GclkNumLines;
        private Label label_LineGclkTo4;
        private CheckBox chb_PMNRExtremeEnabled;
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal. The base class then disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in both the explicit and the finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_Capability_ICND2168));
            this.label_BrightEfficiency = new Label();
            this.groupBox_PerformanceParameter = new GroupBox();
            this.label_LineGclkTo4 = new Label();
            this.label_GclkNumLines = new Label();
            this.checkBox_SettingMySelf = new CheckBox();
            this.numericUpDown_SettingMyself = new NumericUpDown();
            this.label_lineMultiple50 = new Label();
            this.numTextBox_GrayScale = new ComboBox();
            this.numTextBox_RefreshRate = new TextBox();
            this.comboBox_partNumPerRef = new ComboBoxWithTooltip();
            this.label_HZ = new Label();
            this.label_LEDRefreshRate = new Label();
            this.label_GrayScale = new Label();
            this.label_BrightEcyValue = new Label();
            this.groupBox_DataClock = new GroupBox();
            this.label_OccupyPercent = new Label();
            this.comboBox_Occupy = new ComboBoxWithTooltip();
            this.comboBox_Phase = new ComboBoxWithTooltip();
            this.label_MHZ = new Label();
            this.comboBox_ShiftClock = new ComboBoxWithTooltip();
            this.label_ShiftClock = new Label();
            this.label_Occupy = new Label();
            this.label_Phase = new Label();
            this.comboBox_GrayClockPMN = new ComboBoxWithTooltip();
            this.label_GrayClockR = new Label();
            this.textBox_gclkFreq = new TextBox();
            this.label4 = new Label();
            this.label_gclkFreq = new Label();
            this.groupBox_GrayClock = new GroupBox();
            this.label_GrayClockP = new Label();
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.chb_PMNRExtremeEnabled = new CheckBox();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingMyself)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new System.Drawing.Point(10, 63);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineGclkTo4);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_SettingMyself);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 141);
            this.groupBox_PerformanceParameter.TabIndex = 150;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_LineGclkTo4
            // 
            this.label_LineGclkTo4.AutoEllipsis = true;
            this.label_LineGclkTo4.Location = new System.Drawing.Point(200, 113);
            this.label_LineGclkTo4.Name = "label_LineGclkTo4";
            this.label_LineGclkTo4.Size = new System.Drawing.Size(40, 20);
            this.label_LineGclkTo4.TabIndex = 271;
            this.label_LineGclkTo4.Text = "*4";
            this.label_LineGclkTo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkNumLines
            // 
            this.label_GclkNumLines.AutoEllipsis = true;
            this.label_GclkNumLines.Location = new System.Drawing.Point(9, 114);
            this.label_GclkNumLines.Name = "label_GclkNumLines";
            this.label_GclkNumLines.Size = new System.Drawing.Size(89, 20);
            this.label_GclkNumLines.TabIndex = 270;
            this.label_GclkNumLines.Text = "行GCLK个数:";
            this.label_GclkNumLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoSize = true;
            this.checkBox_SettingMySelf.Location = new System.Drawing.Point(202, 91);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SettingMySelf.TabIndex = 161;
            this.checkBox_SettingMySelf.Text = "手动设置";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // 
            // numericUpDown_SettingMyself
            // 
            this.numericUpDown_SettingMyself.Location = new System.Drawing.Point(116, 113);
            this.numericUpDown_SettingMyself.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.Name = "numericUpDown_SettingMyself";
            this.numericUpDown_SettingMyself.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_SettingMyself.TabIndex = 269;
            this.numericUpDown_SettingMyself.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.ValueChanged += new System.EventHandler(this.numericUpDown_SettingMyself_ValueChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(9, 88);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.FormattingEnabled = true;
            this.numTextBox_GrayScale.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(115, 41);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            this.numTextBox_GrayScale.TabIndex = 150;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 87);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(81, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.ComboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(207, 15);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(9, 40);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(113, 67);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Phase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(17, 9);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(287, 100);
            this.groupBox_DataClock.TabIndex = 149;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(205, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(115, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(207, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(115, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(6, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new System.Drawing.Point(6, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(6, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(154, 41);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GrayClockPMN.TabIndex = 153;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.ComboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // label_GrayClockR
            // 
            this.label_GrayClockR.AutoEllipsis = true;
            this.label_GrayClockR.Location = new System.Drawing.Point(7, 42);
            this.label_GrayClockR.Name = "label_GrayClockR";
            this.label_GrayClockR.Size = new System.Drawing.Size(83, 20);
            this.label_GrayClockR.TabIndex = 148;
            this.label_GrayClockR.Text = "分频系数R:";
            // 
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(153, 14);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(251, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.TabIndex = 134;
            this.label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new System.Drawing.Point(10, 17);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.chb_PMNRExtremeEnabled);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(311, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 96);
            this.groupBox_GrayClock.TabIndex = 158;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // label_GrayClockP
            // 
            this.label_GrayClockP.AutoSize = true;
            this.label_GrayClockP.Location = new System.Drawing.Point(7, 50);
            this.label_GrayClockP.Name = "label_GrayClockP";
            this.label_GrayClockP.Size = new System.Drawing.Size(17, 12);
            this.label_GrayClockP.TabIndex = 0;
            this.label_GrayClockP.Text = "p:";
            this.label_GrayClockP.Visible = false;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(311, 115);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 122);
            this.uC_CapabilityDecode1.TabIndex = 159;
            // 
            // chb_PMNRExtremeEnabled
            // 
            this.chb_PMNRExtremeEnabled.AutoSize = true;
            this.chb_PMNRExtremeEnabled.Location = new System.Drawing.Point(9, 70);
            this.chb_PMNRExtremeEnabled.Name = "chb_PMNRExtremeEnabled";
            this.chb_PMNRExtremeEnabled.Size = new System.Drawing.Size(84, 16);
            this.chb_PMNRExtremeEnabled.TabIndex = 161;
            this.chb_PMNRExtremeEnabled.Text = "优化分频比";
            this.chb_PMNRExtremeEnabled.UseVisualStyleBackColor = true;
            this.chb_PMNRExtremeEnabled.CheckedChanged += new System.EventHandler(this.chb_PMNRExtremeEnabled_CheckedChanged);
            // 
            // UC_Capability_ICND2168
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ICND2168";
            this.Size = new System.Drawing.Size(665, 271);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingMyself)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
