/*
 * Edits the DP3265 driver-chip settings in the scan board properties through a panel of
 * data-clock, gray-clock, performance and high-gray-refresh controls. Assigning ScanBdProperty
 * fills every control from the stored values, and each control's change handler writes back
 * through a Save* method and then calls UpdateCapability. UpdateCapability recomputes the derived
 * figures (GCLK frequency, refresh rate, gray depth, brightness efficiency) and raises
 * CapValueChanged for outside listeners. The _bInitControl flag is held true while the code itself
 * sets control values, so the save paths that check it skip writing during that time. An embedded
 * decode control shares the same ScanBoardProperty and calls back into UpdateCapability when its
 * own values change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;




namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板管理界面
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipDP3265 : UC_Capability_Base, ICapabilityUserControl,IChipGroupMember
    {
        /// <summary>
        /// True while Update* methods set control text, so that SaveShiftClock and SaveOccupy
        /// return early and the values being shown are not written back.
        /// </summary>
        private bool _bInitControl = false;                                 ///内部更新各个组合框的内容与选择状态时为true
        /// <summary>
        /// Created once in the constructor; its ScanBdCap gives the capability object that
        /// UpdateCapability uses for brightness efficiency and recomputation.
        /// </summary>
        ChipDP3265Info _chipInfo = null;
        /// <summary>
        /// 数据时钟单位周期，用于刷新数据时钟频率及计算占空比
        /// </summary>
        private byte _dclkUnitCycle = 10;
        /// <summary>
        /// Last saved gray-clock R. UpdateCouplingCoefficient treats it and _dclkUnitCycle as the
        /// old values, so callers update both only after that method has run.
        /// </summary>
        private byte _r = 0;



        /// <summary>
        /// The chip group strategy reads this to identify this member, for example when
        /// InitSingleOrDoubleEdngComboBox asks for the chip name.
        /// </summary>
        ChipType IChipGroupMember.ChipType => ScanBdProperty.StandardLedModuleProp.DriverChipType;

        int IChipGroupMember.ChipMemberIndex => ScanBdProperty.StandardLedModuleProp.DriverTypePro;

        /// <summary>
        /// This control always reports no decoding to the chip group.
        /// </summary>
        DecodeType IChipGroupMember.CurrentDecode => DecodeType.NoDecode;

        /// <summary>
        /// Null if the chip info's capability is not the DP3265 type; UpdateCapability then returns
        /// before computing anything.
        /// </summary>
        private ChipDP3265ScannerCapability _scanBdCapability
        {
            get { return _chipInfo.ScanBdCap as ChipDP3265ScannerCapability; }
        }
        /// <summary>
        /// 扫描板相关功能类
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Display texts for the edge selector, indexed the same way as DrivedDclkMode (0 single, 1
        /// double). UpdateLanguage replaces them with localized strings.
        /// </summary>
        private readonly string[] _strSingleOrDoubleEdge = { "单沿", "双沿" };

        /// <summary>
        /// Index 0 is shown when independent refresh is off or set to sync; index 1 corresponds to
        /// HighGrayDataIndependentRefresh value 3.
        /// </summary>
        private readonly string[] _strHighGrayIndependentRefresh = { "同步模式", "异步模式" };

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Setting this rebuilds the whole panel, so it must be assigned before the user edits
        /// anything.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            // Order matters: the chip property is defaulted before it is read as
            // ChipDP3265RGBVExtendProperty, and the cached cycle and R are set before
            // UpdateParameters.
            set
            {
                this._scanBdProperty = value;
                // Reading value.ChipPropey dereferences value, so assigning null throws here.
                if (value.ChipPropey == null)
                {
                    this._scanBdProperty.ChipPropey = new ChipDP3265RGBVExtendProperty();
                }
                _dclkUnitCycle = this._scanBdProperty.DclkUnitCycle;
                // If ChipPropey holds some other type, the as-cast gives null and this line
                // throws.
                _r = (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).R;
                // The decode control gets the property before UpdateParameters runs, because
                // UpdateParameters ends by asking it to refresh.
                uC_CapabilityDecode1.ScanBdProperty = this._scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟属性。
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// 发送属性
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Setting this only recomputes capability; UpdateCapability does nothing until both this
        /// and ScanBdProperty are set.
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set
            {
                this._senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// 判断参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            // Valid only when this control's own validity flags and the embedded decode control
            // both pass.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// 数据时钟移位时钟周期
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 显示能力发生变化之后，供外部记录、刷新用的事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// UC_Capability_ChipDP3265的构造函数
        /// </summary>
        public UC_Capability_ChipDP3265()
        {
            // The designer controls must exist before the decode control is configured below.
            InitializeComponent();
            base.ChipType = ChipType.Chip_DP3265;
            _chipInfo = new ChipDP3265Info();                                       //可以在这个部分直接直接初始化

            this.DoubleBuffered = true;          //禁止重绘的闪烁
            
            // _hsTable and _hsProtocalTable are the language tables that UpdateLanguage and the
            // validation hints also read.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.IsDclkOrGclk = true;
            // Edits inside the decode control recompute this control's capability figures.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
        }
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Each save writes one control's value into the scan board property; the decode
            // control saves its own part last.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkR();
            SaveGclkNum();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新所有参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Order matters: InitDataClockControl fills the DCLK table before UpdateShiftClock
            // looks values up in it, and InitPhaseControl builds the phase list before
            // UpdatePhaseControl selects from it. UpdateCapability then runs once all values are
            // shown.
            UpdateLanguage();
            InitDataClockControl();
            // InitGclkR and InitHighGray use ChipPropey without null checks, so this relies on
            // ScanBdProperty having been set.
            InitPhaseControl();
            InitGclkR();
            UpdateGclkNum();
            InitSingleOrDoubleEdngComboBox();
            InitHighGray();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParameters();
        }

        /// <summary>
        /// 刷新相关控件的多语言
        /// </summary>
        public void UpdateLanguage()
        {
            // The array elements are changed in place; only the references to the arrays are
            // readonly.
            String strText = string.Empty;
            CustomTransform.GetLanguageString("_single", _hsTable, out strText);
            _strSingleOrDoubleEdge[0] = strText;

            CustomTransform.GetLanguageString("_noSingle", _hsTable, out strText);
            _strSingleOrDoubleEdge[1] = strText;

             CustomTransform.GetLanguageString("SynMode", _hsTable, out strText);
            _strHighGrayIndependentRefresh[0] = strText;

            CustomTransform.GetLanguageString("NoSynMode", _hsTable, out strText);
            _strHighGrayIndependentRefresh[1] = strText;
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// 刷新能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Both properties feed the computation below, so nothing is computed until each has
            // been assigned.
            if (this._scanBdProperty == null || this._senderProperty == null)
            {
                return;
            }

            if (this._scanBdCapability == null)
            {
                return;
            }

            // The capability object recomputes from the scan board settings and the sender's field
            // rate before any derived value is read from it.
            this._scanBdCapability.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);

            if (this.CapValueChanged != null)
            {
                // Raised before the UI fields below are updated, so listeners see the recomputed
                // capability object but not yet the new text values.
                this.CapValueChanged(this, new EventArgs());            //用于外部记录参数
            }
            // Any exception in this block, for example an empty DCLK text that cannot be
            // converted, skips the remaining updates without notice.
            try
            {
                // A fresh default object stands in when ChipPropey is not the DP3265 type, so R
                // and the refresh limits below still have values to use.
                ChipDP3265RGBVExtendProperty chippro = new ChipDP3265RGBVExtendProperty();
                ChipDP3265RGBVExtendProperty tt = this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty;
                if (tt != null)
                {
                    chippro = tt;
                }
                // GCLK MHz = DCLK MHz × (R + 1). For example, a DCLK of 12.5 with R = 1 gives
                // 25.00.
                double gclkfre = Convert.ToSingle(comboBox_ShiftClock.Text) * (chippro.R + 1);
                this.textBox_gclkFreq.Text = gclkfre.ToString("f2");
                // A GCLK above 50 MHz is marked invalid, but the value is still kept.
                if (gclkfre > 50)
                {
                    SetParametesValid(SBCapNameType.SBCap_GraySclkFreq, this.textBox_gclkFreq, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_GraySclkFreq, this.textBox_gclkFreq, true);
                }

                // The text is parsed again from its rounded two-decimal form. For example, 125 /
                // 25.00 gives a GCLKRate of 5; the cast to byte truncates any fraction.
                this._scanBdProperty.GCLKRate = (byte)(125f / float.Parse(this.textBox_gclkFreq.Text));

                // Refresh rate shown = field rate × refreshes per vertical sync. For example, 60 ×
                // 16 shows 960.
                this.numTextBox_RefreshRate.Text = (this._senderProperty.FieldRate * this._scanBdProperty.RefNumPerVs).ToString("f0");

                Update18BitUI();

                // A negative efficiency is shown as 0%; a value above 1 (over 100%) is marked
                // invalid below.
                float brightEcy = this._scanBdCapability.BrightEfficiency >= 0 ? this._scanBdCapability.BrightEfficiency : 0;
                this.label_BrightEcyValue.Text = (brightEcy * 100).ToString("f2") + "%";
                ChipDP3265RGBVExtendProperty chipPro = this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty;
                if (chipPro != null && chipPro.HighGrayDataIndependentRefresh != 3)
                {
                    // Unless asynchronous mode (3) is in use, RefreshNumPerVs follows RefNumPerVs
                    // capped at 64. In mode 3 the numeric box sets it instead.
                    chipPro.RefreshNumPerVs = (byte)(this._scanBdProperty.RefNumPerVs > 64 ? 64 : this._scanBdProperty.RefNumPerVs);
                }
               
                if (brightEcy > 1)
                {
                    SetParametesValid(SBCapNameType.SBCap_BrightEcy, this.label_BrightEcyValue, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_BrightEcy, this.label_BrightEcyValue, true);
                }

                // The maximum is set before the value, and the value is clamped to that maximum,
                // so the NumericUpDown never receives a value out of range.
                NumericUpDown_HighGrayIndependentRefresh.Maximum = chippro.MaxRefreshNum;
                SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, Math.Min(chippro.RefreshNum, chippro.MaxRefreshNum));
                NumericUpDown_HighGrayIndependentRefresh.Refresh();
                label_HighGrayIndependentRefreshRange.Text = string.Format("(<={0})", chippro.MaxRefreshNum);
            }
            catch (Exception)
            {
            }
        }

        public override void Update18BitUI()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            int temp = 0;
            // 18-bit mode adds two bits to the gray depth shown. The display caps at 16: a depth
            // of 14 shows 16Bit, and 15 also shows 16Bit.
            temp = this._scanBdProperty.Enable18BitModel ? 2 : 0;
            this.numTextBox_GrayScale.Text = this._scanBdProperty.GrayDepth + temp > 16 ? "16Bit" : (this._scanBdProperty.GrayDepth + temp).ToString() + "Bit";
        }

        /// <summary>
        /// 更新移位时钟相关控件的状态,并显示相关数据
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new DCLK changes the unit cycle, the phase list and the GCLK frequency, and the
            // decode control's limits depend on the clock, so its ranges are refreshed afterwards.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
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

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Forwarded so that a typed duty value is saved as soon as it parses, not only when a
            // list item is picked.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 参数验证处理
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the combo until the text is an integer from 25 to 75;
            // SaveOccupy has already clamped any out-of-range value it stored.
            int value;
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;            //用于验证控件的值是否为数值
                String Hint;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out Hint))
                {
                    Hint = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Hint, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (value < 25 || value > 75)
            {
                e.Cancel = true;
                String Hint;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out Hint))
                {
                    Hint = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Hint, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // R changes the GCLK frequency and the coupling coefficients, so capability is
            // recomputed right after the save.
            SaveGclkR();
            UpdateCapability();
        }

        private void numericUpDown_GclkNumLines_ValueChanged(object sender, EventArgs e)
        {
            SaveGclkNum();
            UpdateCapability();
        }

        /// <summary>
        /// 数据时钟频率可能值初始化
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Unit cycles 4 to 64 are offered, or 6 to 64 when the D signal is in use.
            Byte minUnitCycle = 4;
            Byte maxUnitCycle = 64;
            if (base.IsUseDSignal)
            {
                minUnitCycle = 6;   
            }

            this.comboBox_ShiftClock.Items.Clear();

            stc_ShiftClockUnitCycle.Clear();

            float UIValue;
            string strUIValue;
            // Double-edge mode halves each offered frequency, as the cycle is multiplied by 2 in
            // the divisor.
            int shiftClock = _scanBdProperty.DrivedDclkMode == 0 ? 1 : 2;
            // The loop runs from the largest cycle down, so the list goes from the lowest
            // frequency up. When two cycles round to the same one-decimal text, only the first
            // (larger) cycle is kept: cycle 64 gives 1.953 and 63 gives 1.984, both "2.0", so 63
            // is dropped.
            for (int i = maxUnitCycle; i >= minUnitCycle; i--)
            {
                UIValue = 125f / (i * shiftClock);
                strUIValue = UIValue.ToString("f1");
                if (!comboBox_ShiftClock.Items.Contains(strUIValue))
                {
                    comboBox_ShiftClock.Items.Add(strUIValue);
                    ShiftClockMapTable newShiftClock = new ShiftClockMapTable();
                    newShiftClock.Value = (byte)i;
                    // The stored UIValue is parsed from the same rounded string that is shown.
                    // This lets SaveShiftClock find it by exact float equality after parsing the
                    // combo text.
                    newShiftClock.UIValue = float.Parse(strUIValue);
                    stc_ShiftClockUnitCycle.Add(newShiftClock);
                }
            }
        }

        /// <summary>
        /// 根据DCLK频率初始化扫描板属性，刷新数据时钟频率选择控件
        /// </summary>
        private void UpdateShiftClock()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Setting Text selects an item and fires the change handler; the flag stops
            // SaveShiftClock from writing during that, though the handler still recomputes
            // capability.
            this._bInitControl = true;
            bool bFind = false;
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                if (stc_ShiftClockUnitCycle[i].Value == this._scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_ShiftClock.Text = (stc_ShiftClockUnitCycle[i].UIValue).ToString("f1");
                    bFind = true;
                    _dclkUnitCycle = this._scanBdProperty.DclkUnitCycle;
                    break;
                }
            }
            // A stored cycle that is not in the table is still shown, using ClkAndPhase.Clock
            // divided by the cycle, and the field is flagged invalid until the user picks a listed
            // value.
            if (!bFind)
            {
                float shiftClockFreq = (float)(ClkAndPhase.Clock) / this._scanBdProperty.DclkUnitCycle;
                this.comboBox_ShiftClock.Text = shiftClockFreq.ToString("f1");
                SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, true);
            }
            this._bInitControl = false;


        }

        /// <summary>
        /// DCLK相位可能值初始化，0~ShiftClockCycle-1
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this.comboBox_Phase.Items.Clear();

            // One phase per unit-cycle step, 0 to cycle − 1; a cycle of 10 gives phases 0 through
            // 9.
            for (byte i = 0; i < this._scanBdProperty.DclkUnitCycle; i++)
            {
                this.comboBox_Phase.Items.Add(i.ToString());
            }
        }

        private void UpdatePhaseControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this._bInitControl = true;

            // On a DropDownList combo, text that is not in the list selects nothing, so an
            // out-of-range phase is shown as invalid rather than selected.
            this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();
            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClockPhase, this.comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClockPhase, this.comboBox_Phase, true);
            }

            this._bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this._bInitControl = true;
            // The stored duty is a percentage; 25 to 75 is the accepted range, matching the
            // Validating check.
            int highRato = this._scanBdProperty.DclkHighRatio;      //获取占空比数值

            this.comboBox_Occupy.Text = highRato.ToString();

            if ((highRato > 75 || highRato < 25))
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClockHighRatio, this.comboBox_Occupy, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClockHighRatio, this.comboBox_Occupy, true);
            }
            this._bInitControl = false;
        }

        private void InitGclkR()
        {
            this.comboBox_GrayClockPMN.Items.Clear();

            // The list holds R + 1 for R from 0 to 7, so each item's index equals the R value
            // SaveGclkR stores.
            for (int i = 1; i < 9; i++)
            {
                this.comboBox_GrayClockPMN.Items.Add(i);
            }

            bool bFind = false;
            for (int i = 0; i < this.comboBox_GrayClockPMN.Items.Count; i++)
            {
                int R = Convert.ToInt32(this.comboBox_GrayClockPMN.Items[i]);
                if ((R - 1) == (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).R)
                {
                    this.comboBox_GrayClockPMN.SelectedIndex = i;
                    bFind = true;
                    _r = (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).R;
                    break;
                }
            }
            // If the stored R has no matching item, index 0 (R = 0) is selected. That selection
            // goes through the change handler, so SaveGclkR writes R = 0 back.
            if (!bFind)
            {
                this.comboBox_GrayClockPMN.SelectedIndex = 0;
            }

        }

        private void UpdateGclkNum()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this._bInitControl = true;
            if (this._scanBdProperty.ChipPropey is ChipDP3265RGBVExtendProperty)
            {
                // The chip stores the count minus one; it is shown plus one, within the box's
                // range of 1 to 64.
                SetNumericUpDownControlValue(this.numericUpDown_GclkNumLines, (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).LineGclkNum + 1);
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 记录数据时钟频率及扫描板属性
        /// </summary>
        private void SaveShiftClock()
        {
            // The save is skipped while controls are being filled, when nothing is selected, or
            // before a scan board property exists.
            if (this._bInitControl
                || this.comboBox_ShiftClock.SelectedIndex == -1
                || this._scanBdProperty == null)
            {
                return;
            }
            try
            {
                float UIValue = float.Parse(comboBox_ShiftClock.Text);
                // The parsed text is looked up in the DCLK table to get the unit cycle; if nothing
                // matches, the cycle stays unchanged.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].UIValue == UIValue)
                    {
                        this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        // Called before _dclkUnitCycle is updated, so that the method still sees
                        // the old cycle and can rescale the coefficients from it.
                        UpdateCouplingCoefficient(_scanBdProperty.DclkUnitCycle, _r);
                        _dclkUnitCycle = this._scanBdProperty.DclkUnitCycle;
                        break;
                    }
                }


                //计算调整完毕后去驱动调整相位
                int oriPhase = this.comboBox_Phase.SelectedIndex;

                // The phase list depends on the cycle, so it is rebuilt here. A phase that no
                // longer fits is moved to the last one: for example, phase 7 with a new cycle of 5
                // becomes 4.
                InitPhaseControl();
                if (oriPhase < 0 || oriPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    this.comboBox_Phase.SelectedIndex = oriPhase;
                }
                // Setting SelectedIndex above already fires comboBox_Phase's handler; this writes
                // the phase again explicitly in case the index did not change.
                this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, true);

            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SavePhase()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // No selection gives −1, which the byte cast stores as 255.
            this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
        }

        private void SaveOccupy()
        {
            if (this._bInitControl)
            {
                return;
            }
            try
            {
                float highRato;
                if (float.TryParse(this.comboBox_Occupy.Text, out highRato))
                {
                    // An out-of-range duty is stored as 75 and flagged invalid, so the chip always
                    // gets a value within bounds.
                    if (highRato > 75 || highRato < 25)
                    {
                        highRato = 75;
                        SetParametesValid(SBCapNameType.SBCap_ShiftClockHighRatio, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCap_ShiftClockHighRatio, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_ShiftClockHighRatio, this.comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty != null)
                {
                    this._scanBdProperty.DclkHighRatio = (byte)highRato;
                    // The high time in unit-cycle steps is duty × cycle / 100, rounded by
                    // Convert.ToByte (halves go to even). For example, 50% at cycle 10 gives 5,
                    // and 25% at cycle 10 gives 2.5, which becomes 2.
                    byte dclkHigh = Convert.ToByte((highRato * this._scanBdProperty.DclkUnitCycle) / 100f);
                    // Capped at cycle − 1 so the clock always keeps at least one low step; 75% at
                    // cycle 4 gives 3, which stays 3.
                    dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                    this._scanBdProperty.DclkHigh = dclkHigh;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SaveGclkR()
        {
            if (this._scanBdProperty != null && this._scanBdProperty.ChipPropey != null)
            {
                (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).R = (byte)this.comboBox_GrayClockPMN.SelectedIndex;
                // Like SaveShiftClock, this rescales the coupling coefficients before _r is
                // updated, so the old R is still available to the computation.
                UpdateCouplingCoefficient(_dclkUnitCycle, this.comboBox_GrayClockPMN.SelectedIndex);
                _r = (byte)this.comboBox_GrayClockPMN.SelectedIndex;
            }
        }
        /// <summary>
        /// 保存行Gclk个数
        /// </summary>
        private void SaveGclkNum()
        {
            if (this._scanBdProperty != null && this._scanBdProperty.ChipPropey != null)
            {
                (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).LineGclkNum 
                    = (byte)(this.numericUpDown_GclkNumLines.Value - 1);
            }
        }

        /// <summary>
        /// 更新数据时钟与灰度时钟的耦合系数.
        /// </summary>
        private void UpdateCouplingCoefficient(int dclkUnitCycle, int r)
        {
            ChipDP3265RGBVExtendProperty chipPro = (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty);
            // Double-edge mode (DrivedDclkMode 1) halves the effective DCLK, matching
            // InitDataClockControl for modes 0 and 1.
            int shiftClock = _scanBdProperty.DrivedDclkMode == 1 ? 2 : 1;
            // If neither the cycle nor R has changed, the coefficients are left as they are.
            if (dclkUnitCycle == _dclkUnitCycle && r == _r)
            {
                return;
            }

            // Each coefficient is turned into a time value using the old clock: (coefficient + 1)
            // / 0.4 / old DCLK MHz / (old R + 1). For example, a coefficient of 9 at cycle 10,
            // single edge, R = 0 gives 10 / 0.4 / 12.5 / 1 = 2.
            float couFloatVal = (float)((chipPro.RedProperty.CouplingCoefficient + 1) / 0.4 / (125.0f / _dclkUnitCycle / shiftClock) / (_r + 1));
            float cogFloatVal = (float)((chipPro.GreenProperty.CouplingCoefficient + 1) / 0.4 / (125.0f / _dclkUnitCycle / shiftClock) / (_r + 1));
            float cobFloatVal = (float)((chipPro.BlueProperty.CouplingCoefficient + 1) / 0.4 / (125.0f / _dclkUnitCycle / shiftClock) / (_r + 1));

            // A floor of 0.5 keeps every time value above zero before it is converted back.
            couFloatVal = Math.Max(couFloatVal, 0.5f);
            cogFloatVal = Math.Max(cogFloatVal, 0.5f);
            cobFloatVal = Math.Max(cobFloatVal, 0.5f);
            // The value is converted back with the new clock and clamped to 0 to 31. Continuing
            // the example, with a new cycle of 5: 0.4 × 2 × 25 × 1 = 20, and 20 − 1 gives 19.
            chipPro.RedProperty.CouplingCoefficient = Math.Min((byte)31, (byte)Math.Max(0, (int)(0.4 * couFloatVal * (125.0f / dclkUnitCycle / shiftClock) * (r + 1)) - 1));
            chipPro.GreenProperty.CouplingCoefficient = Math.Min((byte)31, (byte)Math.Max(0, (int)(0.4 * cogFloatVal * (125.0f / dclkUnitCycle / shiftClock) * (r + 1)) - 1));
            chipPro.BlueProperty.CouplingCoefficient = Math.Min((byte)31, (byte)Math.Max(0, (int)(0.4 * cobFloatVal * (125.0f / dclkUnitCycle / shiftClock) * (r + 1)) - 1));
        }

        private void InitSingleOrDoubleEdngComboBox()
        {
            this.comboBox_SingleOrDoubleEdge.Items.Clear();
            this.comboBox_SingleOrDoubleEdge.Items.Add(_strSingleOrDoubleEdge[0]);
            this.comboBox_SingleOrDoubleEdge.Items.Add(_strSingleOrDoubleEdge[1]);
            // Setting the index here fires the handler subscribed by the designer, which rebuilds
            // the DCLK list for the current mode.
            comboBox_SingleOrDoubleEdge.SelectedIndex = _scanBdProperty.DrivedDclkMode == 0 ? 0 : 1;
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times UpdateParameters runs.
            this.comboBox_SingleOrDoubleEdge.SelectedIndexChanged -= comboBox_SingleOrDoubleEdge_SelectedIndexChanged;
            this.comboBox_SingleOrDoubleEdge.SelectedIndexChanged += comboBox_SingleOrDoubleEdge_SelectedIndexChanged;

            ChipGroupStrategy strategy = ChipCoreDP3265I.GetChipGroupStrategy(241);
            string chipName = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.chipName).FirstOrDefault().Value;
            // The edge selector and its label are shown only when the chip group names this member
            // "DP3269"; otherwise they stay hidden as set in the designer.
            bool visible = chipName == "DP3269";
            this.comboBox_SingleOrDoubleEdge.Visible = visible;
            this.label_SingleOrDoubleEdge.Visible = visible;
        }
        /// <summary>
        /// Inject ChipType
        /// </summary>
        /// <param name="chipType"></param>
        void IChipGroupMember.InjectChipType(ChipType chipType)
        {
        }

        private void comboBox_SingleOrDoubleEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SingleOrDoubleEdge.SelectedIndex == 0)//单沿
            {
                _scanBdProperty.DrivedDclkMode = 0;
            }
            else if (comboBox_SingleOrDoubleEdge.SelectedIndex == 1)//双沿
            {
                _scanBdProperty.DrivedDclkMode = 1;
            }
            // The mode changes every offered frequency, so the list is rebuilt and the stored
            // cycle is shown again, or flagged if it is no longer listed.
            InitDataClockControl();
            UpdateShiftClock();
        }

        private void InitHighGray()
        {
            this.ComboBox_HighGrayIndependentRefresh.Items.Clear();
            this.ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[0]);
            this.ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[1]);
          
            // Any nonzero mode counts as enabled. Setting Checked to a new value fires the
            // CheckedChanged handler, which also applies the visibility.
            CheckBox_HighGrayIndependentRefreshEnable.Checked = (_scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).HighGrayDataIndependentRefresh != 0;
            SetHighGrayIndependentRefreshVisible();
        }

      

      

        private void CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged(object sender, EventArgs e)
        {
            SetHighGrayIndependentRefreshVisible();
            UpdateCapability();
        }

        private void SetHighGrayIndependentRefreshVisible()
        {
            ChipDP3265RGBVExtendProperty chipPro = new ChipDP3265RGBVExtendProperty();
            ChipDP3265RGBVExtendProperty tt = this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty;
            if (tt != null)
            {
                chipPro = tt;
            }
            // HighGrayDataIndependentRefresh is 0 when unchecked, 2 for sync and 3 for async.
            // Enabling it with any stored value other than 3 resets the mode to 2.
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                textBox_HighGrayIndependentRefresh.Visible=false;
                ComboBox_HighGrayIndependentRefresh.Visible = true;
                if (chipPro.HighGrayDataIndependentRefresh == 3)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 1;
                    NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    // In async mode, the numeric box shows the stored refresh count.
                    SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, chipPro.RefreshNum);
                }
                else
                {
                    chipPro.HighGrayDataIndependentRefresh = 2;
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                    NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                    
                }
            }
            else
            {
                textBox_HighGrayIndependentRefresh.Visible = true;
                textBox_HighGrayIndependentRefresh.Text = _strHighGrayIndependentRefresh[0];
                ComboBox_HighGrayIndependentRefresh.Visible =  false;
                NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                label_HighGrayIndependentRefreshRange.Visible = false;
                // Turning the option off also resets the refresh count to 32.
                chipPro.HighGrayDataIndependentRefresh = 0;
                chipPro.RefreshNum = 32;
            }
        }

        private void ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipDP3265RGBVExtendProperty chipPro = new ChipDP3265RGBVExtendProperty();
            ChipDP3265RGBVExtendProperty tt = this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty;
            if (tt != null)
            {
                chipPro = tt;
            }
            // Combo index 0 maps to mode 2 (sync) and index 1 to mode 3 (async).
            chipPro.HighGrayDataIndependentRefresh = (byte)(ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2);
            if (chipPro.HighGrayDataIndependentRefresh == 3)
            {                
                NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                label_HighGrayIndependentRefreshRange.Visible = true;
                NumericUpDown_HighGrayIndependentRefresh.Maximum = chipPro.MaxRefreshNum;
                SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, Math.Min(chipPro.RefreshNum, chipPro.MaxRefreshNum));
                NumericUpDown_HighGrayIndependentRefresh.Refresh();
                label_HighGrayIndependentRefreshRange.Text = string.Format("(<={0})", chipPro.MaxRefreshNum);
            }
            else
            {
                NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                label_HighGrayIndependentRefreshRange.Visible = false;
                // Sync mode resets the refresh count to 64. This is also the cap that
                // UpdateCapability applies to RefreshNumPerVs outside mode 3.
                chipPro.RefreshNum = 64;
            }
            UpdateCapability();
        }

        private void NumericUpDown_HighGrayIndependentRefresh_ValueChanged(object sender, EventArgs e)
        {
            (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).RefreshNumPerVs = (byte)NumericUpDown_HighGrayIndependentRefresh.Value;
            (this._scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty).RefreshNum = (byte)NumericUpDown_HighGrayIndependentRefresh.Value;
            UpdateCapability();
        }

        private void textBox_gclkFreq_TextChanged(object sender, EventArgs e)
        {
            // This text changes only when UpdateCapability writes a new GCLK value, so the decode
            // control's ranges follow each recomputation.
            uC_CapabilityDecode1.UpdateParamsRange();
        }
    }
}
