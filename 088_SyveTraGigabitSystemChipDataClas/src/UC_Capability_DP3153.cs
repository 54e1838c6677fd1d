/*
 * Edits the DP3153 driver-board settings on this WinForms capability page: DCLK frequency, phase
 * and duty cycle, the GCLK divider, the GCLK count per line, single or double DCLK edge mode, and
 * the high-gray independent refresh mode. Setting ScanBdProperty loads the property object and
 * runs UpdateParameters, which fills the lists and shows the stored values. User edits go through
 * Save methods that write back into that ScanBoardProperty and its ChipDP3153RGBVExtendProperty;
 * UpdateCapability then recomputes the derived figures through the chip capability object and
 * raises CapValueChanged. While _bInitControl is set, the DCLK and duty save routines skip
 * writing, so filling those controls does not feed back into the property. Changing the DCLK
 * divisor or the GCLK divider rescales the red, green and blue coupling coefficients, and choosing
 * a high-gray mode sends a one-byte register write to hardware.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI.NewChip.Global;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UI.NewChip.UC_Capability_Base))]
    public partial class UC_Capability_DP3153 : UC_Capability_Base, UI.NewChip.ICapabilityUserControl
    {
        /// <summary>   
        /// 初始化控件 
        /// </summary>　　
        private bool _bInitControl = false;
        /// <summary>
        /// Raised by every UpdateCapability call that gets past its null checks, before the derived
        /// text boxes and labels are recomputed.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        /// <summary>
        /// Created in the constructor; its ScanBdCap supplies the capability object that
        /// UpdateCapability asks to recompute.
        /// </summary>
        private ChipDP3153Info _chipInfo = null;       //当芯片类型为DP3153时，具备的能力
        /// <summary>
        /// DCLK divisor last applied. UpdateCouplingCoefficient divides by this field to undo the
        /// old setting before multiplying by the new one, so the field may change only after that
        /// call.
        /// </summary>
        private byte _dclkUnitCycle = 10;
        private byte _SingleOrDouble = 0;
        /// <summary>
        /// GCLK divider index last applied (index 0 is shown as R=1). It is used like
        /// _dclkUnitCycle when coupling coefficients are rescaled, so it too is updated only after
        /// the rescale.
        /// </summary>
        private byte _gclkfFrequencyCoefficient = 0;
        /// <summary>
        /// Read only when the stored DclkUnitCycle has no entry in the DCLK list; its Clock is then
        /// divided by the divisor to show a frequency.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 移位时钟映射表，界面显示的频率对应的底层单位
        /// 底层值与界面显示频率是非线性的。
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// 消隐方式映射表
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        //单双沿链接
        private String[] _strSingleOrDouble = { "单沿", "双沿" };
        private enum SingleOrDouble
        {
            Single = 0,    /*单沿选择*/
            Double = 1,    /*双沿选择*/
        }
        /// <summary>
        /// Item texts for the high-gray mode combo; the selected index plus 2 is stored as the
        /// HighGrayIndependentRefresh mode byte.
        /// </summary>
        private String[] _strHighGrayIndependentRefresh = { "同步模式", "低灰高刷" };
        /// <summary> 芯片带载能力(灰度时钟相关参数) </summary>
        private ChipDP3153ScannerCapability _scanBdCapability
        {
            get
            {
                // Casts the capability object held by _chipInfo to the DP3153 type, so that
                // UpdateParameters, RefNumPerVs and BrightEfficiency are available to
                // UpdateCapability.
                return (ChipDP3153ScannerCapability)_chipInfo.ScanBdCap;
            }
        }
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary> 驱动板能力 </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary> 驱动板属性 </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // A property without chip data gets a new ChipDP3153RGBVExtendProperty, so the
                // later casts to that type have an object to read and write.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipDP3153RGBVExtendProperty();
                }
                // Both previous-setting fields are loaded before UpdateParameters. A coupling
                // rescale triggered while the GCLK list is being selected then divides and
                // multiplies by the same settings, which leaves the stored coefficients
                // essentially unchanged unless the 0.5 floor in UpdateCouplingCoefficient applies.
                _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                _SingleOrDouble = _gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).GclkFrequencyCoefficient;
                // The decode control receives the property first because UpdateParameters ends by
                // calling the decode control's own UpdateParameters.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }
        /// <summary> 时钟相位 </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Stored only for the fallback display in UpdateShiftClock; setting it refreshes
            // nothing.
            set { _clkAndPhase = value; }
        }
        /// <summary> 刷新频率 </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // FieldRate is multiplied into the refresh rate that UpdateCapability shows; until
                // this property is set, UpdateCapability returns without doing anything.
                this.UpdateCapability();
            }
        }

        /// <summary> 数据校验是否通过 </summary>
        public Boolean IsParametersValidate
        {
            get
            {
                // True only when this page's own checks and the embedded decode control's checks
                // both pass.
                return this.IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        /// <summary> 初始化构造函数 </summary>
        public UC_Capability_DP3153()
        {
            // Translate fills only the string arrays, so it can run before InitializeComponent
            // creates the controls. It runs again on Load and in each UpdateParameters, reading
            // the language tables as they are at that time.
            Translate();
            InitializeComponent();
            this.ChipType = ChipType.DP3153;
            _chipInfo = new ChipDP3153Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable,_hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Edits made in the decode control call back here, so the derived figures are
            // recomputed.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true; // 防闪烁
        }

        /// <summary>
        /// Explicit interface member that forwards to the base flag; InitDataClockControl reads
        /// that flag to raise the smallest DCLK divisor from 4 to 6.
        /// </summary>
        bool SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }
        private void UC_Capability_DP3153_Load(object sender, EventArgs e)
        {
            Translate();
        }

        private void Translate()
        {
            _strSingleOrDouble[0] = CustomTransform.GetLanguageStringDefault("SingleSelect", _hsTable, "单沿");
            _strSingleOrDouble[1] = CustomTransform.GetLanguageStringDefault("DoubleSelect", _hsTable, "双沿");
            _strHighGrayIndependentRefresh[0] = CustomTransform.GetLanguageStringDefault("SynMode", _hsTable, "同步模式");
            _strHighGrayIndependentRefresh[1] = CustomTransform.GetLanguageStringDefault("LowGrayHighRefs", _hsTable, "低灰高刷");
        }

        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }

        /// <summary>
        /// 把界面数据保存到驱动板属性中
        /// </summary>
        public void SaveParameter()
        {
            // The DCLK divisor is saved first because SaveShiftClock rebuilds the phase list and
            // reselects a phase, and SaveGclkR rescales coupling using the _dclkUnitCycle that
            // SaveShiftClock has just updated.
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SaveGclkR();
            this.SaveGclkNum();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// Reloads every control from ScanBdProperty, which must already be set, because several
        /// steps read its ChipPropey without a null check.
        /// </summary>
        public virtual void UpdateParameters()
        {
            Translate();
            // Each Init step fills a list before the matching Update step picks an item from it.
            // The DCLK map table must exist before UpdateShiftClock looks up the stored divisor,
            // and the phase list 0..DclkUnitCycle-1 must exist before UpdatePhaseControl selects
            // the stored phase.
            this.InitSingleOrDouble();
            this.InitDataClockControl();
            this.InitPhaseControl();
            this.InitGclkR();
            this.UpdateGclkNum();
            this.InitHighGrayIndependentRefresh(this.ComboBox_HighGrayIndependentRefresh, _strHighGrayIndependentRefresh);
            this.UpdateShiftClock();
            this.UpdatePhaseControl();
            this.UpdateDutyControl();
            this.Update18BitUI();
            this.UpdateHighGrayIndependentRefresh();
            uC_CapabilityDecode1.UpdateParameters();
            this.UpdateCapability();
        }

        private void InitSingleOrDouble()
        {
            // The handler is detached while the list is refilled and the stored mode is selected,
            // so loading does not write DrivedDclkMode back or rebuild the DCLK list.
            this.comboBoxWithTooltip_SingleOrDouble.SelectedIndexChanged -= this.ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged;
            this.comboBoxWithTooltip_SingleOrDouble.Items.Clear();
            foreach (string strVal in this._strSingleOrDouble)
            {
                this.comboBoxWithTooltip_SingleOrDouble.Items.Add(strVal);
            }
            // Starts at the edge mode that DrivedDclkMode holds.
            this.comboBoxWithTooltip_SingleOrDouble.SelectedIndex = (_scanBdProperty != null && _scanBdProperty.DrivedDclkMode != (byte)DrivedDclkModeEnum.Simple) ? (int)SingleOrDouble.Double : (int)SingleOrDouble.Single;
            this.comboBoxWithTooltip_SingleOrDouble.SelectedIndexChanged += this.ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged;
        }
        /// <summary>
        /// 调整这些参数值后，要确定其它界面参数的显示是否要跟着改变，影响其它界面的参数显示
        /// </summary>
        public virtual void UpdateCapability()
        {
            // All three are needed. Until they exist, nothing is recomputed and CapValueChanged is
            // not raised.
            if (_scanBdProperty == null || _senderProperty == null || this._scanBdCapability == null)
            {
                return;
            }

            if (this.CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }

            // Any exception inside this block ends the pass quietly and leaves the later fields as
            // they were. One example is DCLK text that does not parse.
            try
            {
                // The capability object is updated from the property and the sender field rate
                // before its RefNumPerVs and BrightEfficiency are read below.
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                var property = new ChipDP3153RGBVExtendProperty(); // 改用扩展属性来更新

                // When ChipPropey is of another type, the new default object is kept, and the GCLK
                // frequency is computed from its default divider.
                ChipDP3153RGBVExtendProperty tmpProperty = _scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty;
                if (tmpProperty != null)
                {
                    property = tmpProperty;
                }

                // GCLK frequency is the shown DCLK frequency times (divider index + 1). For
                // example, 12.5 MHz with index 1 (R=2) gives 25.00 MHz, which is valid. DCLK 31.3
                // MHz with the same index gives 62.60 MHz, which is above 50 and flagged invalid.
                var gclkFreq = Convert.ToSingle(comboBox_ShiftClock.Text) * (property.GclkFrequencyCoefficient + 1);
                this.textBox_gclkFreq.Text = gclkFreq.ToString("f2");

                if (gclkFreq > 50)
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.GclkFreq, this.textBox_gclkFreq, false);
                }
                else
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.GclkFreq, this.textBox_gclkFreq, true);
                }

                // GCLKRate is 125 divided by the two-decimal text, truncated to a byte. For
                // example, 25.00 MHz gives 5 and 62.60 MHz gives 1.
                _scanBdProperty.GCLKRate = (byte)(125 / float.Parse(this.textBox_gclkFreq.Text));

                // Places the read-only sync text box 43 pixels right of the check box, on the
                // label's row (x 165, y 148 with the designer layout). The mode combo is stacked
                // on the same spot, the numeric box 27 pixels below it, and the range label 100
                // pixels to the numeric box's right.
                textBox_HighGrayIndependentRefresh.Location = new Point(CheckBox_HighGrayIndependentRefreshEnable.Location.X + 43, label_HighGrayIndependentRefresh.Location.Y);
                ComboBox_HighGrayIndependentRefresh.Location = new Point(textBox_HighGrayIndependentRefresh.Location.X, textBox_HighGrayIndependentRefresh.Location.Y);
                numericUpDown_HighGrayIndependentRefresh.Location = new Point(textBox_HighGrayIndependentRefresh.Location.X, textBox_HighGrayIndependentRefresh.Location.Y + 27);
                label_HighGrayIndependentRefreshRange.Location = new Point(numericUpDown_HighGrayIndependentRefresh.Location.X + 100, numericUpDown_HighGrayIndependentRefresh.Location.Y);

                //视频频率
                numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * _scanBdCapability.RefNumPerVs).ToString("f0");
                // The refresh line just above shows FieldRate times RefNumPerVs without decimals,
                // for example 60 × 32 = 1920 Hz. The gray-depth text is then refreshed from the
                // property.
                this.Update18BitUI();
                //高灰显示效率
                float effValue = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
                // Negative efficiencies are shown as 0. The value is shown as a percentage, so
                // 0.8734 becomes 87.34%, and it counts as valid only below 1.
                this.label_BrightEcyValue.Text = (effValue * 100).ToString("f2") + "%";
                this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.BrightEfficiency, this.label_BrightEcyValue, (effValue < 1));

                // The maximum of the asynchronous refresh box and the text of its range label both
                // come from AsynchronousMaxRefresh of the chip property.
                label_HighGrayIndependentRefreshRange.Text = string.Format("(<={0})",(_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).AsynchronousMaxRefresh);
                numericUpDown_HighGrayIndependentRefresh.Maximum = (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).AsynchronousMaxRefresh;
                label_GclkNumLinesUint.Text = "*4";
                // In the Asyn and LowAsyn modes, the numeric box value is copied into
                // DisplayRefreshRate on every pass; other modes leave DisplayRefreshRate untouched
                // here.
                if((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Asyn ||
                   (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.LowAsyn)
                {
                    (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate = (UInt16)numericUpDown_HighGrayIndependentRefresh.Value;
                }
            }
            catch (Exception)
            {
            }
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // 18-bit mode adds 2 bits to the stored depth, so a depth of 16 shows "18Bit" with
            // that mode on and "16Bit" with it off.
            this.numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0)) + "Bit";
        }
        /// <summary> 初始化数据时钟相关控件 </summary>
        private void InitDataClockControl()
        {
            if (this._scanBdProperty != null)
            {
                // Divisors run from 64 down to 4, or down to 6 when the D signal is in use.
                byte minDclkIdx = 4;
                byte maxDclkIdx = 64;
                if (base.IsUseDSignal)
                {
                    minDclkIdx = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                // The map table is static, so all instances of this control share it; it is
                // rebuilt here each time a list is built.
                stc_ShiftClockUnitCycle.Clear();
                float dclk;
                String valueStr;
                var property = new ChipDP3153RGBVExtendProperty(); // 改用扩展属性来更新

                ChipDP3153RGBVExtendProperty tmpProperty = _scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty;
                if (tmpProperty != null)
                {
                    property = tmpProperty;
                }
                int DrivedDclkMode;
                DrivedDclkMode = _scanBdProperty.DrivedDclkMode == (byte)DrivedDclkModeEnum.Simple ? 1 : 2;

                for (int i = maxDclkIdx; i >= minDclkIdx; i--)
                {

                    // Frequency in MHz is 125 divided by (divisor × edge factor), where the factor
                    // is 1 in single-edge mode and 2 otherwise. For example, divisor 10
                    // single-edge gives 12.5.
                    dclk = 125f / (i * DrivedDclkMode);
                    valueStr = dclk.ToString("f1");

                    // Divisors whose frequency rounds to the same one-decimal text are kept only
                    // once, and because the loop runs downward the largest divisor wins.
                    // Single-edge 64 gives 1.95 → "2.0" and 63 also gives "2.0", so only 64 is
                    // mapped. A stored divisor dropped this way is not found by UpdateShiftClock.
                    if (!this.comboBox_ShiftClock.Items.Contains(valueStr))
                    {
                        this.comboBox_ShiftClock.Items.Add(valueStr);
                        ShiftClockMapTable mapTable = new ShiftClockMapTable();
                        mapTable.Value = (byte)i;
                        mapTable.UIValue = Convert.ToSingle(valueStr);

                        stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }

            }
        }

        private void UpdateShiftClock()
        {
            // _bInitControl makes SaveShiftClock skip while the Text assignment below selects an
            // item and raises SelectedIndexChanged. The handler's UpdateCapability and range
            // update still run.
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                        break;
                    }
                }

                // A divisor with no list entry, for example one dropped as a duplicate, is shown
                // as _clkAndPhase.Clock divided by the divisor and is flagged invalid. ClkAndPhase
                // must have been set before this branch runs.
                if (!isFind)
                {//没找到
                    var clk = _clkAndPhase.Clock;
                    var clkReal = (float)clk / _scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = clkReal.ToString("f1");
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 保存驱动板移位时钟相关属性，同时根据选中的数据时钟频率，更新相位相关属性
        /// </summary>
        private void SaveShiftClock()
        {
            // Does nothing while a control is being filled; otherwise it maps the selected
            // frequency text back to its divisor.
            if (!_bInitControl)
            {
                try
                {
                    // With no item selected there is nothing to map back, so nothing is saved and
                    // the phase is left alone.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The text is parsed with Convert.ToSingle, just as each UIValue was
                        // parsed from the same string, so the exact float comparison below finds
                        // the matching entry.
                        var valueStr = Convert.ToSingle(comboBox_ShiftClock.Text);
                        //DataClock移位时钟 
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == valueStr)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                // The rescale must run before _dclkUnitCycle takes the new
                                // divisor, because UpdateCouplingCoefficient divides by the old
                                // divisor still held in that field.
                                this.UpdateCouplingCoefficient(_scanBdProperty.DclkUnitCycle, _gclkfFrequencyCoefficient);
                                _dclkUnitCycle = _scanBdProperty.DclkUnitCycle; //保存当前DclkUnitCycle，用于计算CouplingCoefficient
                                break;
                            }
                        }
                        // The phase list is rebuilt for the new divisor. The old phase index is
                        // kept while it is below the divisor; otherwise, or when nothing was
                        // selected, the last phase is chosen. For example, phase 12 with a new
                        // divisor of 10 becomes 9.
                        var phase = this.comboBox_Phase.SelectedIndex; // 更新数据时钟相位属性
                        this.InitPhaseControl();
                        if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = phase;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex/* 用于指定要捕获的异常类型，从System.Exception派生 */)
                {
                    // A failure flags the DCLK combo invalid and shows the exception message.
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveShiftClock();
            this.UpdateCapability();
            // After saving and recomputing, the decode control refreshes its parameter ranges.
            uC_CapabilityDecode1.UpdateParamsRange();
        }
        private void ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged(object sender, EventArgs e)
        {
            //单沿
            if (this.comboBoxWithTooltip_SingleOrDouble.SelectedIndex == (byte)SingleOrDouble.Single)
            {
                _scanBdProperty.DrivedDclkMode = (byte)DrivedDclkModeEnum.Simple;
            }
            //双沿
            else
            {
                _scanBdProperty.DrivedDclkMode = (byte)DrivedDclkModeEnum.Interleaved;
            }
            //根据单双沿变换相应的DCLK能力
            InitDataClockControl();
            // The list is rebuilt with the new edge factor and the stored divisor is reselected,
            // so the same divisor now shows another frequency. Divisor 5 shows 25.0 MHz in
            // single-edge mode and 12.5 MHz in double-edge mode.
            UpdateShiftClock();
        }
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The upper 16 bits of the register address form the section address and the lower 16
            // bits the inner address; 0x200015E splits into 0x0200 and 0x015E.
            UInt16 sectionAddr = (UInt16)(dataAddr >> 16);
            UInt16 innerAddr = (UInt16)(dataAddr & 0xFFFF);

            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 254, byte.MaxValue, 1, byte.MaxValue, UInt16.MaxValue,
                  sectionAddr, innerAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(request);
        }
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
        }

        /// <summary> 初始化DCLK相位 </summary>
        private void InitPhaseControl()
        {
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // One phase per DCLK unit cycle, numbered from 0. Divisor 10 gives ten phases,
                // 0..9, so the selected index equals the phase.
                for (byte i = 0; i < this._scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary> 更新DCLK相位（相位依赖移位时钟） </summary>
        private void UpdatePhaseControl()
        {
            // The phase text is set under _bInitControl. A stored phase equal to or above the
            // divisor (for example 10 with divisor 10) has no list item and is flagged invalid.
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary> 保存驱动板DCLK相位相关属性 </summary>
        private void SavePhase()
        {
            if (this._scanBdProperty != null)
            {
                // The selected index is the phase itself, because InitPhaseControl lists
                // 0..DclkUnitCycle-1 in order.
                this._scanBdProperty.DclkPhase = (Byte)this.comboBox_Phase.SelectedIndex;
            }
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            this.UpdateCapability();
        }
        /// <summary> 更新DCLK占空比 </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // The stored ratio is shown as it is; values outside 25..75 are flagged invalid
                // but not changed.
                var duty = this._scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = duty.ToString();
                if (duty > 75 || duty < 25)
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkOccupyRatio, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkOccupyRatio, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary> 保存驱动板DCLK占空比相关属性 </summary>
        private void SaveOccupy()
        {
            // Skipped while filling. Text that does not parse as a float flags the combo and
            // leaves the property unchanged.
            if (!_bInitControl)
            {
                try
                {
                    var val = 50f;
                    if (float.TryParse(this.comboBox_Occupy.Text, out val))
                    {
                        // Parsed values outside 25..75 are clamped to the nearest limit and flagged invalid.
                        if (val > 75 || val < 25)
                        {
                            val = val > 75 ? 75 : 25;
                            this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkOccupyRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkOccupyRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(UI.NewChip.UC_Capability_Base.SBCapNameType.DclkOccupyRatio, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)val;
                        // DclkHigh is the ratio expressed in DCLK unit cycles, rounded to the
                        // nearest whole cycle and capped at DclkUnitCycle-1. For example, 50% of
                        // 10 gives 5, and 75% of 2 gives 1.5, which rounds to 2 and is capped to
                        // 1.
                        byte hw = Convert.ToByte(val * _scanBdProperty.DclkUnitCycle / 100);
                        hw = (byte)Math.Min(hw, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = hw;
                    }

                }
                catch (Exception ex/* 用于指定要捕获的异常类型，从System.Exception派生 */)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            this.UpdateCapability();
        }
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing also saves, because each text change is routed through the selection handler;
            // that handler does not read its null arguments.
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            var val = 50;
            // Stricter than SaveOccupy: the text must parse as an int within 25..75. Otherwise
            // focus stays on the combo and the translated message, or the built-in one, is shown.
            // So "50.5" is saved as 50 while typing but rejected here.
            if (!int.TryParse(this.comboBox_Occupy.Text, out val))
            {
                e.Cancel = true;
                var strMessage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strMessage))
                {
                    strMessage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if (val < 25 || val > 75)
            {
                e.Cancel = true;
                var strMessage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strMessage))
                {
                    strMessage = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        /// <summary> 灰度时钟频率公式相关 </summary>
        private void InitGclkR() //根据业务更改UI的相关逻辑
        {
            //初始化灰度系数
            this.comboBox_GrayClockPMN.Items.Clear();
            // The list shows R from 1 to 8. The stored GclkFrequencyCoefficient is R-1, and
            // because R=i sits at index i-1, the selected index equals the coefficient.
            // ScanBdProperty with an extended ChipPropey is required.
            for (int i = 1; i < 9; i++)
            {
                this.comboBox_GrayClockPMN.Items.Add(i); //更改显示R值，对应每个灰度系数的实际灰度系数分频值

            }
            var isExist = false;
            for (int i = 0; i < this.comboBox_GrayClockPMN.Items.Count; i++)
            {
                var data = Convert.ToInt32(this.comboBox_GrayClockPMN.Items[i]);
                if (data - 1 == (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).GclkFrequencyCoefficient)
                {
                    this.comboBox_GrayClockPMN.SelectedIndex = i;             
                    isExist = true;
                    _gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).GclkFrequencyCoefficient; //每次切换灰度系数时存在的值
                    return;
                }
            }
            // A coefficient outside 0..7 selects R=1; through the selection handler and SaveGclkR,
            // coefficient 0 is then written back into the property.
            if (!isExist)
            {
                this.comboBox_GrayClockPMN.SelectedIndex = 0;
            }
        }
        private void SaveGclkR()
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).GclkFrequencyCoefficient = (byte)comboBox_GrayClockPMN.SelectedIndex;
                // The rescale uses the new index and the current _dclkUnitCycle.
                // _gclkfFrequencyCoefficient changes only afterwards, because
                // UpdateCouplingCoefficient divides by its previous value.
                this.UpdateCouplingCoefficient(_dclkUnitCycle, comboBox_GrayClockPMN.SelectedIndex);
                _gclkfFrequencyCoefficient = (byte)comboBox_GrayClockPMN.SelectedIndex; //保存所选灰度系数用于计算
            }
        }
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkR();
            this.UpdateCapability();
        }

        private void UpdateGclkNum()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            if (_scanBdProperty.ChipPropey is ChipDP3153RGBVExtendProperty)
            {
                // Shows LineGraydepth+1, so stored values 0..127 appear as 1..128, the designer
                // range; for example, 15 shows as 16. SaveGclkNum reverses this by subtracting 1.
                SetNumericUpDownControlValue(numericUpDown_GclkNumLines, (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).LineGraydepth + 1);
            }

            _bInitControl = false;
        }

        private void numericUpDown_GclkNumLines_ValueChanged(object sender, EventArgs e)
        {
            SaveGclkNum();
            this.UpdateCapability();
        }

        private void SaveGclkNum()
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).LineGraydepth = (byte)(numericUpDown_GclkNumLines.Value - 1);
        }

        /// <summary> 更新耦合系数 </summary>
        /// <param name="dclkUnitCycle"> 元循环数（dclk分频系数P） </param>
        /// <param name="R"> 灰度系数 </param>
        private void UpdateCouplingCoefficient(int dclkUnitCycle, int R)
        {
            ChipDP3153RGBVExtendProperty property = _scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty;
            // Each colour's coefficient plus 1 is turned into a clock-independent value by
            // dividing by 0.4, by 1250/_dclkUnitCycle and by (_gclkfFrequencyCoefficient+1), all
            // of which are the previous settings.
            decimal R_CC = (property.RedProperty.CouplingOptimizationCoefficient + 1) / (decimal)(0.4) / ((decimal)1250 / _dclkUnitCycle) / (_gclkfFrequencyCoefficient + 1);
            decimal G_CC = (property.GreenProperty.CouplingOptimizationCoefficient + 1) / (decimal)(0.4) / ((decimal)1250 / _dclkUnitCycle) / (_gclkfFrequencyCoefficient + 1);
            decimal B_CC = (property.BlueProperty.CouplingOptimizationCoefficient + 1) / (decimal)(0.4) / ((decimal)1250 / _dclkUnitCycle) / (_gclkfFrequencyCoefficient + 1);
            // Values below 0.5 are raised to 0.5. For example, coefficient 9 with old divisor 10
            // and index 0 gives 10/0.4/125 = 0.2, which is raised to 0.5.
            R_CC = Math.Max(R_CC, (decimal)0.5);
            G_CC = Math.Max(G_CC, (decimal)0.5);
            B_CC = Math.Max(B_CC, (decimal)0.5);
            // The new divisor and R are applied to the value from above. Continuing the example,
            // divisor 20 and index 1 give 0.4×0.5×62.5×2−1 = 24. Coefficient 99 under divisor 10,
            // with the index moving from 0 to 1, becomes 199.
            property.RedProperty.CouplingOptimizationCoefficient = (decimal)0.4 * R_CC * ((decimal)1250 / dclkUnitCycle) * (R + 1) - 1;
            property.GreenProperty.CouplingOptimizationCoefficient = (decimal)0.4 * G_CC * ((decimal)1250 / dclkUnitCycle) * (R + 1) - 1;
            property.BlueProperty.CouplingOptimizationCoefficient = (decimal)0.4 * B_CC * ((decimal)1250 / dclkUnitCycle) * (R + 1) - 1;
        }

        #region 高灰刷新与数据独立刷新
        private void InitHighGrayIndependentRefresh(ComboBox comboBox, String[] strVal)
        {
            comboBox.Items.Clear();
            foreach (string str in strVal)
            {
                comboBox.Items.Add(str);
            }
            // The box is ticked for any stored mode other than Sync. When this changes the box
            // state, CheckedChanged runs, which sets visibility and recomputes.
            CheckBox_HighGrayIndependentRefreshEnable.Checked = (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh != (byte)HighGrayIndependentRefreshEnum.Sync;
            // Also called directly, because no CheckedChanged fires when the box already has the
            // assigned state.
            SetHighGrayIndependentRefreshVisible();
        }

        private void CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box while the mode is Sync moves the mode to LowSync. Unticking is
            // handled by SetHighGrayIndependentRefreshVisible, which resets the mode to Sync.
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked && (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Sync)
            {
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh = (byte)HighGrayIndependentRefreshEnum.LowSync;
            }
            SetHighGrayIndependentRefreshVisible();
            this.UpdateCapability();
        }

        private void SetHighGrayIndependentRefreshVisible()
        {
            // When the box is ticked, the mode combo replaces the sync text box. LowSync selects
            // the first item and hides the numeric box, Asyn selects the second item and shows the
            // box with DisplayRefreshRate, and any other mode selects the first item.
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                textBox_HighGrayIndependentRefresh.Visible = false;
                ComboBox_HighGrayIndependentRefresh.Visible = true;
                if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.LowSync)
                {
                    // When this changes the index, the selection handler runs: it stores index + 2
                    // as the mode and sends the matching register write.
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 0);
                    numericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                }
                else if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Asyn)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 1;
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 1);
                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(numericUpDown_HighGrayIndependentRefresh, (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate);
                }
                else
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                }
            }
            else
            {
                // When the box is unticked, only the sync text box is shown and the mode is forced
                // back to Sync.
                textBox_HighGrayIndependentRefresh.Visible = true;
                ComboBox_HighGrayIndependentRefresh.Visible = false;
                numericUpDown_HighGrayIndependentRefresh.Visible = false;
                label_HighGrayIndependentRefreshRange.Visible = false;
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh = (byte)HighGrayIndependentRefreshEnum.Sync;
            }
        }
        public virtual void SetComBoxControlValue(Control ctrl, Int32 selectedIndex)
        {
            // Non-combo controls, empty lists and indexes outside the list are ignored, and the
            // selection stays as it was.
            if (ctrl is ComboBox)
            {
                ComboBox comboBox_Ctrl = (ComboBox)ctrl;
                if (comboBox_Ctrl.Items == null || comboBox_Ctrl.Items.Count == 0)
                {
                    return;
                }
                if (selectedIndex >= 0 && selectedIndex <= comboBox_Ctrl.Items.Count - 1)
                {
                    comboBox_Ctrl.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// DisplayRefreshRate follows the box on every value change, then the figures are
        /// recomputed.
        /// </summary>
        private void NumericUpDown_HighGrayIndependentRefresh_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate = (UInt16)numericUpDown_HighGrayIndependentRefresh.Value;//HighGrayvalue(16位)
            UpdateCapability();
        }

        public void SaveHighGrayIndependentRefresh()
        {
            var checkenable = CheckBox_HighGrayIndependentRefreshEnable.Checked;

            // With the box ticked, the mode becomes the combo index + 2. With it unticked, the
            // mode is left as stored.
            if (checkenable)
            {
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh = (byte)(ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2);
            }

            // In Asyn mode the refresh count comes from the numeric box. Otherwise it is
            // RefNumPerVs capped at 64, so 80 gives 64 and 32 stays 32.
            if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Asyn)
            {
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate = (UInt16)numericUpDown_HighGrayIndependentRefresh.Value;//HighGrayvalue(16位)
            }
            else
            {
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate = (UInt16)(_scanBdProperty.RefNumPerVs > 64 ? 64 : _scanBdProperty.RefNumPerVs);
            }
        }

        public void UpdateHighGrayIndependentRefresh()
        {
            // Mirrors the stored mode into the controls. Assigning Checked can fire
            // CheckedChanged, which also runs SetHighGrayIndependentRefreshVisible and
            // UpdateCapability.
            if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Sync)
            {
                CheckBox_HighGrayIndependentRefreshEnable.Checked = false;
                textBox_HighGrayIndependentRefresh.Visible = true;
                ComboBox_HighGrayIndependentRefresh.Visible = false;
            }
            else
            {
                CheckBox_HighGrayIndependentRefreshEnable.Checked = true;
                textBox_HighGrayIndependentRefresh.Visible = false;
                ComboBox_HighGrayIndependentRefresh.Visible = true;

                if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Asyn)
                {
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 1);
                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(numericUpDown_HighGrayIndependentRefresh, (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate);
                }
                else if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.LowSync)
                {
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 0);
                    numericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                }
                else
                {
                    // Modes other than Sync, Asyn and LowSync request index 2. With the two items
                    // that InitHighGrayIndependentRefresh adds, that index lies outside the list,
                    // so the current selection is kept while the numeric box is shown.
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 2);
                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(numericUpDown_HighGrayIndependentRefresh, (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate);
                }
            }
        }

        private void ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the box is ticked, the mode is the selected index + 2. When it is unticked, the
            // stored mode is kept.
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh = (byte)(ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2);
            }

            // In Asyn mode the box is shown, its maximum and range label are reset from
            // AsynchronousMaxRefresh, it is loaded with DisplayRefreshRate, and the asynchronous
            // byte is written. Any other mode hides the box and writes the sync byte.
            if ((_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).HighGrayIndependentRefresh == (byte)HighGrayIndependentRefreshEnum.Asyn)
            {
                numericUpDown_HighGrayIndependentRefresh.Visible = true;
                label_HighGrayIndependentRefreshRange.Visible = true;
                numericUpDown_HighGrayIndependentRefresh.Maximum = (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).AsynchronousMaxRefresh;
                SetNumericUpDownControlValue(numericUpDown_HighGrayIndependentRefresh, (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).DisplayRefreshRate);
                numericUpDown_HighGrayIndependentRefresh.Refresh();
                label_HighGrayIndependentRefreshRange.Text = string.Format("(<={0})", (_scanBdProperty.ChipPropey as ChipDP3153RGBVExtendProperty).AsynchronousMaxRefresh);
                SendAsync();
            }
            else
            {
                numericUpDown_HighGrayIndependentRefresh.Visible = false;
                label_HighGrayIndependentRefreshRange.Visible = false;
                SendSync();
            }
            UpdateCapability();
        }
        private void SendSync()
        {
            // SendSync and SendAsync write to the same register address and differ only in the
            // byte value.
            SendRegDataToHW(0x200015E, new byte[] { 0x54 }, "SendSync");
        }
        private void SendAsync()
        {
            SendRegDataToHW(0x200015E, new byte[] { 0x05 }, "SendAsync");
        }
        #endregion
    }
}
