/*
 * A WinForms control, exported through MEF under the UC_Capability_Base contract, that edits
 * DP3369S scan-board settings: DCLK frequency, phase, duty and edge mode, GCLK divider R, GCLK
 * count per line, and the high-gray independent refresh mode. Assigning ScanBdProperty fills every
 * control through UpdateParameters, and assigning SenderProperty triggers a recompute. Each
 * control's change handler writes its value back into the ScanBoardProperty or its
 * ChipDP3369SRGBVExtendProperty and then calls UpdateCapability, which raises CapValueChanged and
 * refreshes the derived displays. SaveParameter writes all controls back in one ordered pass. The
 * _bInitControl flag stops some Save methods from echoing values that are being loaded into
 * controls, and changing the refresh mode also writes a register byte to hardware through
 * ServerProxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;



namespace SyveTra.GigabitSystem.ChipDataClass
{

    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_DP3369S : UC_Capability_Base, ICapabilityUserControl
    {

        #region 成员变量

        /// <summary>
        /// Set to true by UpdateShiftClock, UpdatePhaseControl, UpdateDutyControl and UpdateGclkNum
        /// while they load values into controls. SaveShiftClock and SaveOccupy return early while
        /// it is true, so change events raised by that loading do not write the values back.
        /// SavePhase and SaveGclkNum do not check it.
        /// </summary>
        private bool _bInitControl = false;
        //扫描板芯片能力集
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Created in the constructor and never replaced, so the capability getters below can
        /// dereference it without a null check.
        /// </summary>
        private ChipDP3369SInfo _chipInfo = null;
        /// <summary>
        /// Uses a direct cast rather than 'as', so a ScanBdCap of another type throws
        /// InvalidCastException instead of producing null.
        /// </summary>
        private ChipDP3369SScannerCapability _scanBdCapability
        {
            get { return (ChipDP3369SScannerCapability)_chipInfo.ScanBdCap; }
        }
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        private ScanBoardProperty _scanBdProperty = null;
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty; 
            }
            // The order matters. ChipPropey is created when it is missing, before the coefficient
            // is read from it. The cached cycle and coefficient are refreshed before
            // UpdateParameters runs, because the coupling rescale divides by these cached values.
            // A null value throws at the ChipPropey check.
            set
            {
                 
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipDP3369SRGBVExtendProperty();
                }
                _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                _gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).GclkFrequencyCoefficient;
                // The embedded decode control gets the same property object, so edits made in
                // either control land in one place.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();

            }
        }
        /// <summary>
        /// Read only by UpdateShiftClock, when the stored DCLK cycle is not among the listed
        /// frequencies. It must be set before that path runs.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            get;
            set;
        }
        /// <summary>
        /// Cached DCLK unit cycle. UpdateCouplingCoefficient reads it as the "old" cycle, so
        /// callers must update it only after rescaling.
        /// </summary>
        byte _dclkUnitCycle = 10;
        /// <summary>
        /// Cached GCLK divider coefficient, equal to R minus 1 (0..7 for R 1..8). Like the cycle,
        /// it is the "old" value during a coupling rescale.
        /// </summary>
        byte _gclkfFrequencyCoefficient = 0;
        private SenderProperty _senderProperty = null;
        public SenderProperty SenderProperty
        {
            get
            {
                return _senderProperty;
            }
            set
            {
                // The refresh-rate display multiplies by FieldRate, so a new sender property
                // requires a recompute.
                _senderProperty = value;
                UpdateCapability();

            }
        }
        /// <summary>
        /// Index 0 stands for DrivedDclkMode 0 (single edge) and index 1 for any other mode.
        /// Translate overwrites both entries.
        /// </summary>
        string[] _strSingleOrDouble = new string[] { "单沿", "双沿" };
        /// <summary>
        /// Entry order fixes the mode mapping used by the refresh handlers: index 0 is mode 2,
        /// index 1 is mode 3, and index 2 is mode 1.
        /// </summary>
        string[] _strHighGrayIndependentRefresh = new string[] { "同步模式", "异步模式", "低灰高刷模式" };
        /// <summary>
        /// Text shown in the read-only box while the independent refresh checkbox is unchecked.
        /// </summary>
        string CommonFrameSynMode = "同步模式";
        /// <summary>
        /// 参数合法性检查标识
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Both this control's checks and the embedded decode control's checks must pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Explicit interface implementation that forwards to the base property. When true,
        /// InitDataClockControl raises the smallest listed DCLK cycle from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion



        #region 构造函数及初始化

        // =========================================================
        /// <summary>
        /// 构造函数
        /// </summary>
        //---------------------------------------------------------- 
        public UC_Capability_DP3369S()
        {
            // Translate only fills string fields and does not touch any control, so it can run
            // before InitializeComponent creates them.
            Translate();
            InitializeComponent();
              
            ChipType = ChipType.DP3369S;
            _chipInfo = new ChipDP3369SInfo();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            // The PWM flag comes from the chip info, overriding the false value set in the
            // designer.
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;


            // Edits in the decode control feed back into this control's capability recompute.
            this.uC_CapabilityDecode1.DecodeValueChanged = new DecodeValueChangedHandler(OnDecodeValueChanged);
            this.DoubleBuffered = true;
        }
        #endregion




        #region 窗体事件
        private void UC_Capability_DP3369S_Load(object sender, EventArgs e)
        {
            // Runs Translate again on Load. The strings reach the combo boxes only the next time
            // the Init methods rebuild their items.
            Translate();
        }

        private void Translate()
        {
            // Each lookup keeps the built-in Chinese text when the key is missing from _hsTable.
            string value = string.Empty;
            if (!CustomTransform.GetLanguageString("SingleSelect", _hsTable, out value))
                value = "单沿";
            _strSingleOrDouble[0] = value;
            if (!CustomTransform.GetLanguageString("DoubleSelect", _hsTable, out value))
                value = "双沿";
            _strSingleOrDouble[1] = value;

            if (!CustomTransform.GetLanguageString("SynMode", _hsTable, out value))
                value = "同步模式";
            _strHighGrayIndependentRefresh[0] = value;
            if (!CustomTransform.GetLanguageString("AsynchronousMode", _hsTable, out value))
                value = "异步模式";
            _strHighGrayIndependentRefresh[1] = value;
            if (!CustomTransform.GetLanguageString("HighRefreshMode", _hsTable, out value))
                value = "低灰高刷模式";
            _strHighGrayIndependentRefresh[2] = value;

            if (!CustomTransform.GetLanguageString("DisplayModeStr1", _hsTable, out value))
                value = "同步模式";
            CommonFrameSynMode = value;
        }
        #endregion


        #region 解码


        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion


        #region IScanBoardNewCapabilityUI 成员

        /// <summary>
        /// 保存参数设置
        /// </summary>
        public void SaveParameter()
        {
            // The order matters. SaveShiftClock may rebuild the phase list and clamp the phase.
            // SaveOccupy then computes DclkHigh from the DclkUnitCycle just stored, and SavePhase
            // re-reads the possibly clamped phase index.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            // SaveGclkR rescales the coupling coefficients from the cached R to the selected R.
            SaveGclkR();
            SaveGclkNum();

            // Grouping and other decode settings are saved by the embedded control itself.
            uC_CapabilityDecode1.SaveParameter();//保存编组等配置
        }


        /// <summary>
        /// 更新参数界面
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The Init methods build the item lists before the Update methods select values in
            // them. UpdateShiftClock searches the list built by InitDataClockControl, and
            // InitPhaseControl sizes the phase list from the stored cycle. InitGclkR and
            // InitHighGrayIndependentRefresh read ChipPropey without a null check, so
            // ScanBdProperty must already be set.
            Translate();
            InitSingleOrDouble();
            InitDataClockControl();
            InitPhaseControl();


            InitGclkR();
            UpdateGclkNum();
            InitHighGrayIndependentRefresh(this.ComboBox_HighGrayIndependentRefresh, _strHighGrayIndependentRefresh);



            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            Update18BitUI();
            UpdateHighGrayIndependentRefresh();

            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();

        }
        private void InitSingleOrDouble()
        {
            // The handler is detached while the items are rebuilt and selected, so reloading does
            // not write DrivedDclkMode or rebuild the clock list a second time.
            comboBoxWithTooltip_SingleOrDouble.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged);
            comboBoxWithTooltip_SingleOrDouble.Items.Clear();
            foreach (string strI in _strSingleOrDouble)
            {
                comboBoxWithTooltip_SingleOrDouble.Items.Add(strI);
            }
                // Mode 0 selects single edge, and every nonzero mode shows as double edge.
                comboBoxWithTooltip_SingleOrDouble.SelectedIndex = _scanBdProperty.DrivedDclkMode == 0 ? 0 : 1;
            comboBoxWithTooltip_SingleOrDouble.SelectedIndexChanged += new System.EventHandler(this.ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged);

        }
        /// <summary>
        /// 更新能力集
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Returns quietly until both property objects are assigned.
            if (_scanBdProperty == null
                || _senderProperty == null
                || _scanBdCapability == null)
            {
                return;
            }
            // Raised before the values below are recomputed, so listeners read the property state
            // rather than the refreshed labels.
            if (CapValueChanged != null)
                CapValueChanged(this, new EventArgs());

           
            #region 更新数据


            // The catch is empty. If any step throws, for example parsing an empty shift-clock
            // text, the remaining displays keep their previous values.
            try
            {

                // The capability object recomputes its figures (RefNumPerVs, BrightEfficiency)
                // from the current property and the field rate.
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                // A default extended property stands in when ChipPropey is not of the DP3369S
                // type, so the display then uses coefficient 0 (R = 1).
                ChipDP3369SRGBVExtendProperty extend_p = new ChipDP3369SRGBVExtendProperty();
                ChipDP3369SRGBVExtendProperty extend_s = _scanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty;
                if (extend_s != null)
                {
                    extend_p = extend_s;
                }            
           
            

                // GCLK = DCLK × R. For example, a DCLK of 12.5 MHz with coefficient 1 (R = 2)
                // gives 25.00 MHz.
                float gclk_to_display = Convert.ToSingle(this.comboBox_ShiftClock.Text) * (extend_p.GclkFrequencyCoefficient + 1);  // 显示的时候用 
                this.textBox_gclkFreq.Text = gclk_to_display.ToString("f2");

                // Parses the two-decimal text back, so the result uses the rounded frequency. For
                // example, 125 / 25.00 gives GCLKRate 5, and the byte cast drops any fraction.
                _scanBdProperty.GCLKRate = (Byte)(125 / (float.Parse(this.textBox_gclkFreq.Text))); //这个参数遗漏了 20190130

                // On every recompute, places the mode combo over the read-only text box, the
                // numeric box 27 pixels below it, and the range label 100 pixels to the right of
                // the numeric box.
                ComboBox_HighGrayIndependentRefresh.Location = new Point(this.textBox_HighGrayIndependentRefresh.Location.X, this.textBox_HighGrayIndependentRefresh.Location.Y);
                numericUpDown_HighGrayIndependentRefresh.Location = new Point(this.textBox_HighGrayIndependentRefresh.Location.X, this.textBox_HighGrayIndependentRefresh.Location.Y + 27);
               
                label_HighGrayIndependentRefreshRange.Location = new Point(this.numericUpDown_HighGrayIndependentRefresh.Location.X + 100, this.numericUpDown_HighGrayIndependentRefresh.Location.Y);

               
                // Refresh = field rate × refreshes per frame. For example, 60 × 32 shows 1920.
                numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * _scanBdCapability.RefNumPerVs).ToString("f0");
                Update18BitUI();

                // Negative efficiency is shown as 0. A value of 1 or more (100% and above) is
                // flagged invalid. For example, 0.85 shows "85.00%".
                float brightEfectiency = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (brightEfectiency*100f).ToString("f2") + "%";
                SetParametesValid(SBCapNameType.BrightEfficiency, this.label_BrightEcyValue, brightEfectiency < 1);///20161216   问题4：效率超过100%应改为提示效率大于1变红

                this.label_HighGrayIndependentRefreshRange.Text = string.Format("(<=" + (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).AsynchronousMaxRefresh + ")" + "");
                // If the new maximum is below the current value, NumericUpDown lowers the value.
                // That raises ValueChanged, and its handler re-enters UpdateCapability.
                this.numericUpDown_HighGrayIndependentRefresh.Maximum = (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).AsynchronousMaxRefresh;
                // Only modes 1 and 3 take the refresh rate from the numeric box.
                if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 0x03||
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 0x01)
                {
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate = (UInt16)this.numericUpDown_HighGrayIndependentRefresh.Value;
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }

        #endregion

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Enabling 18-bit mode adds 2 bits to the shown depth. For example, a depth of 16
            // shows "18Bit".
            numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0)) + "Bit";
        }



        
        /// <summary>
        /// Lists one frequency per DCLK cycle, from 64 down to the minimum, as 125 / (cycle × edge
        /// factor) with one decimal, so the items appear in rising frequency. When cycles round to
        /// the same text, only the first one, the largest cycle, is kept. For example, on single
        /// edge, 64 (1.95), 63 (1.98) and 62 (2.02) all show as 2.0, so choosing 2.0 stores cycle
        /// 64.
        /// </summary>
        private void InitDataClockControl()
        {
            
            #region 初始化移位时钟
            if (_scanBdProperty != null)
            {
                byte maxDclk = 4;
                byte normalDclk = 0x40;
                // maxDclk is the smallest cycle listed, which is the highest frequency.
                if (this.IsUseDSignal)
                {
                    maxDclk = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                // The list is static, so all instances of this control share one table, and every
                // call rebuilds it for the current edge mode.
                stc_ShiftClockUnitCycle.Clear();

                float freq;
                string tempFreq;
                // Double edge halves each frequency. For example, cycle 5 lists 25.0 on single
                // edge and 12.5 on double edge.
                int drivedClkMode = _scanBdProperty.DrivedDclkMode == 0 ? 1 : 2;
                for (int i = normalDclk; i >= maxDclk; i--)
                {
                    freq = 125f / (i * drivedClkMode);
                    tempFreq = freq.ToString("f1");
                    // 滤除重复项
                    if (!this.comboBox_ShiftClock.Items.Contains(tempFreq))
                    {
                        this.comboBox_ShiftClock.Items.Add(tempFreq);
                        ShiftClockMapTable tempShift;
                        tempShift = new ShiftClockMapTable();
                        tempShift.Value = (byte)i;
                        tempShift.UIValue = float.Parse(tempFreq);
                        stc_ShiftClockUnitCycle.Add(tempShift);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Shows the stored cycle as its listed frequency. On this DropDownList combo, setting Text
        /// selects the matching item, and the resulting change event still runs UpdateCapability
        /// even though the save step is skipped.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bCanFind = false; // 是否找到

                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bCanFind = true;
                        _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                        break;
                    }
                }
                if (!bCanFind)
                {
                    // When the stored cycle has no list entry, the text is computed from
                    // ClkAndPhase.Clock and the control is flagged invalid. A cycle of 0 gives an
                    // infinite float here rather than an exception.
                    float shifClockFrequency = (float)ClkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = shifClockFrequency.ToString("f1");
                    SetParametesValid(SBCapNameType.DCLKFrequencyCycle, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKFrequencyCycle, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Does nothing while controls are being loaded or when no frequency is selected. The float
        /// equality below matches because both sides come from float.Parse of the same one-decimal
        /// text.
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }
            #region 保存
            try
            {
                if (this.comboBox_ShiftClock.SelectedIndex == -1 || _scanBdProperty == null)
                {
                    return;
                }
                float shiftClock = float.Parse(this.comboBox_ShiftClock.Text);

                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].UIValue == shiftClock)
                    {

                        // The coupling rescale runs before the cached cycle is updated, because
                        // UpdateCouplingCoefficient reads _dclkUnitCycle as the old cycle.
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        // 改变周期后,

                        UpdateCouplingCoefficient(_scanBdProperty.DclkUnitCycle, _gclkfFrequencyCoefficient); 
                    
                        _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;


                        break;
                    }
                }
                // 改变shiftClock 则，刷新下为该clock对应的Dclock Phase

                int tempIndex = this.comboBox_Phase.SelectedIndex;
                // The phase list is rebuilt as 0..cycle−1. The previous phase is kept when it
                // still fits and is otherwise clamped to the last entry. For example, phase 7 with
                // a new cycle of 5 selects 4. Selecting an item also raises the phase change
                // handler.
                InitPhaseControl();
                // 应该处理下等于最大值的情况
                if (tempIndex >= _scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    this.comboBox_Phase.SelectedIndex = tempIndex;
                }
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                SetParametesValid(SBCapNameType.DCLKFrequencyCycle, this.comboBox_ShiftClock, true);
            }
            catch (Exception exp)
            {
                // Any failure, such as an unparsable text, flags the control and shows the
                // exception message.
                SetParametesValid(SBCapNameType.DCLKFrequencyCycle, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
            }
            #endregion
        }

        /// <summary>
        /// After the save, the decode control also recalculates its ranges, which depend on the new
        /// clock.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged (object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Assumes ScanBdProperty is set. Only the edge mode changes and the stored cycle stays the
        /// same, so the displayed frequency changes. For example, cycle 5 goes from 25.0 to 12.5
        /// when switching to double edge. A cycle missing from the new list is flagged invalid.
        /// </summary>
        private void ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxWithTooltip_SingleOrDouble.SelectedIndex == 0)
            {
                _scanBdProperty.DrivedDclkMode = 0;
            }
            else
            {
                _scanBdProperty.DrivedDclkMode = 1;
            }
            InitDataClockControl();
            UpdateShiftClock();
        }

        /// <summary>
        /// 发送寄存器数据到硬件
        /// </summary>
        /// <param name="dataAddr">寄存器地址</param>
        /// <param name="data">数据</param>
        /// <param name="strTag">UI</param>
        private void SendRegDataToHW(UInt32 dataAddr, Byte[] data, string strTag)
        {
            // Splits the 32-bit address into 16-bit halves. For example, 0x200015E gives a high
            // half of 0x0200 and a low half of 0x015E.
            ushort writeDataAddrH = (ushort)(dataAddr >> 0x10);
            ushort writeDataAddrL = (ushort)(dataAddr);

            // Sent asynchronously through ServerProxy on the selected port. The result arrives in
            // the completion callback.
            PackageRequestWriteData packageRequsetWriteData = new PackageRequestWriteData(SelectedPortName, 0xFE, 0xFF, 0x1, 0xFF, 0xFFFF, writeDataAddrH, writeDataAddrL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(packageRequsetWriteData);
        }
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The completion only writes to the console. The reply is not checked, and no other
            // state changes.
            Console.WriteLine("success");
        }



        /// <summary>
        /// One item per possible phase, from 0 up to cycle−1, so an item's index equals its phase
        /// value. A cycle of 0 leaves the list empty.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// A phase equal to or above the cycle has no item to select and is flagged invalid.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, this.comboBox_Phase, true);
                }

            }
            _bInitControl = false;
        }

        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Not guarded by _bInitControl. When UpdatePhaseControl selects an item, the
                // handler writes back the same number, because index equals value.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }



        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int tempIndex = _scanBdProperty.DclkHighRatio;
                // Setting Text raises TextChanged. SaveOccupy returns early under the flag, but
                // UpdateCapability still runs.
                this.comboBox_Occupy.Text = tempIndex.ToString();
                // The valid duty is 25..75 inclusive, the same range that Validating enforces.
                if (tempIndex > 75 || tempIndex < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, true);
                }
                
            }
            _bInitControl = false;
        }

        /// <summary>
        /// acturlly save dclkHigh and dclkH
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }
            #region 保存
            try
            {
                float occupyValue;
                if (float.TryParse(this.comboBox_Occupy.Text, out occupyValue))
                {
                    // An out-of-range duty is replaced by 75 and flagged. Text that does not
                    // parse is flagged and nothing is stored.
                    if(occupyValue>75 || occupyValue <25)
                    {
                        occupyValue = 75;
                        SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, true);
                    }
                    
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty!=null)
                {
                    // The ratio is stored truncated to a byte. For example, a typed "50.5" is
                    // stored as 50.
                    _scanBdProperty.DclkHighRatio = (byte)occupyValue;
                    // DclkHigh = duty × cycle / 100, rounded by Convert.ToByte to the nearest
                    // value, with ties going to the even number. For example, 50% of cycle 10 is
                    // 5, and 50% of cycle 5 is 2.5, which becomes 2.
                    byte dclkH1= Convert.ToByte((occupyValue * _scanBdProperty.DclkUnitCycle) / 100);
                    // Capped at cycle−1. For example, 75% of cycle 4 gives 3, which stays at 3.
                    dclkH1= (byte)Math.Min(dclkH1,_scanBdProperty.DclkUnitCycle-1);
                    _scanBdProperty.DclkHigh = dclkH1;

                    
                }
            }
            catch (Exception exp)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
            }
            #endregion
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Text edits take the same path as selections, so each keystroke is saved. For example,
        /// typing "60" first passes through "6", which is stored as 75 and flagged, before 60 is
        /// stored.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null,null);
        }

        /// <summary>
        /// Requires an integer in 25..75. Setting e.Cancel keeps the focus in the combo and shows a
        /// warning.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            int tempValue;     
            if (!int.TryParse(this.comboBox_Occupy.Text, out tempValue))
            {
                e.Cancel = true;
                string strValue;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strValue))
                    strValue = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strValue, "",
                                                             MessageBoxButtons.OK,
                                                             MessageBoxIconType.Warn);
            }
            else if (tempValue < 25
                || tempValue > 75)
            {
                e.Cancel = true;
                string strValue;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75",_hsTable,out strValue))
                    strValue = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strValue, "",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warn);
            }
        }











        #region 参数设置、保存等

        #region GCLK分频系数 R
        /// <summary>
        /// The items are the R values 1..8, so item index = R−1 = stored coefficient. Selecting an
        /// index raises the change handler, which runs SaveGclkR. Because the ScanBdProperty setter
        /// has already cached the coefficient, that call rescales from and to the same R. A stored
        /// coefficient outside 0..7 falls back to R = 1.
        /// </summary>
        private void InitGclkR()
        {
 
                this.comboBox_GrayClockPMN.Items.Clear();
                for (int i = 1; i < 9; i++)
                {
                    this.comboBox_GrayClockPMN.Items.Add(i);
                }
                for (int i = 0; i < this.comboBox_GrayClockPMN.Items.Count; i++)
                {
                    int tempData = Convert.ToInt32(this.comboBox_GrayClockPMN.Items[i]);
                    if ((tempData - 1) == (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).GclkFrequencyCoefficient)
                    {
                        this.comboBox_GrayClockPMN.SelectedIndex = i;
                        _gclkfFrequencyCoefficient = (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).GclkFrequencyCoefficient;
                        return;
                    }
                }
                this.comboBox_GrayClockPMN.SelectedIndex = 0;

            }

        
        /// <summary>
        /// The coefficient is stored as the selected index (R−1). The coupling rescale runs before
        /// the cache is updated, because it reads the old R from _gclkfFrequencyCoefficient.
        /// </summary>
        private void SaveGclkR()
        {
            if (ScanBdProperty != null && ScanBdProperty.ChipPropey != null)
            {
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).GclkFrequencyCoefficient = (byte)this.comboBox_GrayClockPMN.SelectedIndex;
                UpdateCouplingCoefficient(_dclkUnitCycle, this.comboBox_GrayClockPMN.SelectedIndex);
                _gclkfFrequencyCoefficient = (byte)this.comboBox_GrayClockPMN.SelectedIndex;
            }
        }
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {

            SaveGclkR();
            UpdateCapability();
        }
        #endregion










        #region GCLK行数
        /// <summary>
        /// Shows the stored count plus one, so stored values 0..127 appear as 1..128, the range the
        /// designer gives this control.
        /// </summary>
        private void UpdateGclkNum()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            
            this._bInitControl = true;
            ChipDP3369SRGBVExtendProperty extend_p;
            extend_p = _scanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty;
            if (extend_p != null)
            {
                SetNumericUpDownControlValue(this.numericUpDown_GclkNumLines, extend_p.LineGraydepth + 1);
            }
           
            this._bInitControl = false;
        }
        private void numericUpDown_GclkNumLines_ValueChanged(object sender, EventArgs e)
        {
            SaveGclkNum();
            UpdateCapability();
        }
        /// <summary>
        /// Stores the control value minus one, the inverse of UpdateGclkNum. For example, 16 is
        /// stored as 15.
        /// </summary>
        void SaveGclkNum()//不用返回值
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).LineGraydepth = (byte)((int)this.numericUpDown_GclkNumLines.Value - 1);
            }
        }
        #endregion


        /// <summary>  计算优化系数改变则显示对应的有效率  
        /// </summary>
        private void UpdateCouplingCoefficient(int dclkUnitCycle,int r)
        {
            // For each color, converts the stored coefficient c with the old cycle and R into
            // (c+1) / 0.4 / ((125 / oldCycle) × oldR), raises it to at least 0.5, and then
            // converts back with the new cycle and R = r+1. For example, with c = 3, old cycle 10
            // and R 1, the value is 0.8, and with new cycle 5 it gives 0.4 × 0.8 × 25 − 1 = 7. A
            // cycle of 0 throws DivideByZeroException.
            ChipDP3369SRGBVExtendProperty extendData = _scanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty;
            
            decimal singleR = (extendData.RedProperty.CouplingOptimizationCoefficient + 1) / 0.4m / ((125.0m / _dclkUnitCycle) * (_gclkfFrequencyCoefficient+1));
            decimal singleG = (extendData.GreenProperty.CouplingOptimizationCoefficient + 1) / 0.4m / ((125.0m / _dclkUnitCycle) * (_gclkfFrequencyCoefficient+1));
            decimal singleB = (extendData.BlueProperty.CouplingOptimizationCoefficient + 1) / 0.4m / ((125.0m / _dclkUnitCycle) * (_gclkfFrequencyCoefficient+1));
            // The floor of 0.5 can raise a coefficient even when nothing changes. For example, c =
            // 0 at cycle 10 and R 1 gives 0.2, which is raised to 0.5 and so becomes c = 1.5.
            singleR = Math.Max(singleR, 0.5m);
            singleG = Math.Max(singleG, 0.5m);
            singleB = Math.Max(singleB, 0.5m);
            extendData.RedProperty.CouplingOptimizationCoefficient = 0.4m * singleR * (125.0m / dclkUnitCycle) * (r+1) - 1;
            extendData.GreenProperty.CouplingOptimizationCoefficient = 0.4m * singleG * (125.0m / dclkUnitCycle) * (r+1) - 1;
            extendData.BlueProperty.CouplingOptimizationCoefficient = 0.4m * singleB * (125.0m / dclkUnitCycle) * (r+1) - 1;
        }

        #region 数据时钟 移位时钟 周期 相位 占空比 GCLKR R
        /// <summary>
        /// Setting Checked raises CheckedChanged when the state differs, and that handler may
        /// change the mode before the visibility refresh.
        /// </summary>
        private void InitHighGrayIndependentRefresh(ComboBox comboBox,string[] strVal)
        {
            comboBox.Items.Clear();

            foreach (string strI in strVal)
            {
                comboBox.Items.Add(strI);
            }

            CheckBox_HighGrayIndependentRefreshEnable.Checked = (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh != 0x00;
            SetHighGrayIndependentRefreshVisible();
        }

 



        private void CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                // Turning the option on from mode 0 selects the low-gray high-refresh entry and
                // mode 1; a stored nonzero mode is kept.
                if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 0x00)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex =2;
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = 0x01;//20190116
                }
                
            }
            else
            {
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = 0x00;
            }
            // When unchecked, the visibility refresh also forces mode 0 into the property.
            SetHighGrayIndependentRefreshVisible();
            UpdateCapability();
        }

        /// <summary>
        /// Maps mode to combo index (1→2, 2→0, 3→1, anything else →0). When the index actually
        /// changes, the combo handler runs, writes the mode back and sends a register byte to
        /// hardware, so refreshing this view can also trigger a write.
        /// </summary>
        private void SetHighGrayIndependentRefreshVisible()
        {
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                textBox_HighGrayIndependentRefresh.Visible = false;
                ComboBox_HighGrayIndependentRefresh.Visible = true;
                if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 1)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 2;
                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;

                    // Modes 1 and 3 show the stored rate in the numeric box, and the range label
                    // shows its limit.
                    SetNumericUpDownControlValue(this.numericUpDown_HighGrayIndependentRefresh, ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate));
                }
                else if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 2)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 0);
                    numericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                }
                else if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 3)
                {
                    //高刷的情况下是65536
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 1;
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 1);
                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(this.numericUpDown_HighGrayIndependentRefresh, ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate));
                }
                else//0 同步模式
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                }

            }

            else
            {
                textBox_HighGrayIndependentRefresh.Visible = true;
                // With the option off, only the read-only text showing the common sync-mode string
                // is visible.
                textBox_HighGrayIndependentRefresh.Text = CommonFrameSynMode;

                ComboBox_HighGrayIndependentRefresh.Visible = false;
                numericUpDown_HighGrayIndependentRefresh.Visible = false;
                label_HighGrayIndependentRefreshRange.Visible = false;
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = 0x00;

            }

        }

        /// <summary>
        /// Ignores controls that are not ComboBox, empty lists and out-of-range indices. In those
        /// cases the current selection stays unchanged.
        /// </summary>
        public virtual void SetComBoxControlValue(System.Windows.Forms.Control ctrl, int selectedIndex)
        {

            if (ctrl is ComboBox)
            {
                ComboBox tempComboBox = (ComboBox)ctrl;
                if (tempComboBox.Items == null ||
                   tempComboBox.Items.Count == 0)
                {
                    return;
                }
                if (selectedIndex >= 0 &&
                    selectedIndex <= tempComboBox.Items.Count - 1)
                {
                    tempComboBox.SelectedIndex = selectedIndex;
                }

            }
        }

        /// <summary>
        /// The rate is stored on every change, whatever the mode, and it is then used only for
        /// modes 1 and 3.
        /// </summary>
        private void NumericUpDown_HighGrayIndependentRefresh_ValueChanged(object sender, EventArgs e)
        {
            (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate = (UInt16)numericUpDown_HighGrayIndependentRefresh.Value;
            UpdateCapability();
        }
        /// <summary>
        /// Applies the index-to-mode mapping (2→1, 0→2, 1→3) only when the checkbox is checked. An
        /// unchecked box leaves the stored mode as it is.
        /// </summary>
        public void SaveHighGrayIndependentRefresh()
        {
            bool ishighGrayIndependentRefreshEnable = this.CheckBox_HighGrayIndependentRefreshEnable.Checked;
            if (ishighGrayIndependentRefreshEnable)
            {
                if (this.ComboBox_HighGrayIndependentRefresh.SelectedIndex == 2)
                {
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = 1;
                }
                else
                {
              
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = (byte)(this.ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2);
                  
                }

            }
            // Modes 1 and 3 take the rate from the numeric box. Other modes take RefNumPerVs
            // capped at 128, so for example 200 gives 128 and 32 gives 32.
            if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 3 ||
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 1)
            {
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate = (UInt16)this.numericUpDown_HighGrayIndependentRefresh.Value;
            }
            else
            {
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate = (UInt16)(_scanBdProperty.RefNumPerVs> 128 ? 128 : _scanBdProperty.RefNumPerVs);
              
            }
        }
        /// <summary>
        /// Unlike SetHighGrayIndependentRefreshVisible, any nonzero mode other than 2 or 3 selects
        /// index 2 here. Setting Checked can raise CheckedChanged, which refreshes visibility and
        /// recomputes.
        /// </summary>
        public void UpdateHighGrayIndependentRefresh()
        {
            if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 0)
            {
                this.CheckBox_HighGrayIndependentRefreshEnable.Checked = false;
                textBox_HighGrayIndependentRefresh.Visible = true;
                textBox_HighGrayIndependentRefresh.Text = CommonFrameSynMode;
                ComboBox_HighGrayIndependentRefresh.Visible = false;
            }
            else
            {
              
                this.CheckBox_HighGrayIndependentRefreshEnable.Checked = true;
                textBox_HighGrayIndependentRefresh.Visible = false;
                ComboBox_HighGrayIndependentRefresh.Visible = true;
                if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 3)
                {
                    
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 1);

                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(this.numericUpDown_HighGrayIndependentRefresh, ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate));
                }
                else if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 2)
                {
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 0);
                    numericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                }
                else
                {
                    SetComBoxControlValue(ComboBox_HighGrayIndependentRefresh, 2);
                    numericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(this.numericUpDown_HighGrayIndependentRefresh, ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate));
                }

            }




        }
        /// <summary>
        /// While the box is checked, the mode is index+2 with 4 turned into 1: index 0 gives 2,
        /// index 1 gives 3, and index 2 gives 1.
        /// </summary>
        private void ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                if (this.ComboBox_HighGrayIndependentRefresh.SelectedIndex != 3)
                {
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = (byte)(this.ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2) == 4 ? (byte)1 : (byte)(this.ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2);
                }
                else
                {
                    (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh = 1;
                }
            }
            // The register write happens on every selection change, separately from SaveParameter.
            // Modes 1 and 3 send one byte value, and every other mode, including 0 when the box is
            // unchecked, sends the other.
            if ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 3 ||
                (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).HighGrayIndependentRefresh == 1)
            {
                numericUpDown_HighGrayIndependentRefresh.Visible = true;
                label_HighGrayIndependentRefreshRange.Visible = true;
                this.numericUpDown_HighGrayIndependentRefresh.Maximum = (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).AsynchronousMaxRefresh;//changed20170331
                SetNumericUpDownControlValue(this.numericUpDown_HighGrayIndependentRefresh, ((ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).DisplayRefreshRate));
                //20170331 changed 
                this.numericUpDown_HighGrayIndependentRefresh.Refresh();
                this.label_HighGrayIndependentRefreshRange.Text = string.Format("(<=" + (ScanBdProperty.ChipPropey as ChipDP3369SRGBVExtendProperty).AsynchronousMaxRefresh + ")" + "");
                //20170331 changed 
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
        /// <summary>
        /// Writes one byte to the same register address as SendAsync, but with a different value.
        /// </summary>
        private void SendSync()
        {
            SendRegDataToHW(0x200015E, new byte[] { 0x54}, "SendSync");
        }
        private void SendAsync()
        {
            SendRegDataToHW(0x200015E, new byte[] { 0x05 }, "SendAsync");
        }
        #endregion
        #endregion

        #region 组件设计器代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components before the base class cleans up the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_GrayClockR = new System.Windows.Forms.Label();
            this.label_GrayClockP = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKMHZ42 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_SingleOrDouble = new Nova.Control.ComboBoxWithTooltip();
            this.label_HighGrayIndependentRefreshRange = new System.Windows.Forms.Label();
            this.numericUpDown_HighGrayIndependentRefresh = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_HighGrayIndependentRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_SingleOrDoubleEdge = new System.Windows.Forms.Label();
            this.label_GclkNumLinesUint = new System.Windows.Forms.Label();
            this.label_GclkNumLines = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.CheckBox_HighGrayIndependentRefreshEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GclkNumLines = new System.Windows.Forms.NumericUpDown();
            this.label_HighGrayIndependentRefresh = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ37 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.textBox_HighGrayIndependentRefresh = new System.Windows.Forms.TextBox();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighGrayIndependentRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ42);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(334, 5);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(333, 66);
            this.groupBox_GrayClock.TabIndex = 162;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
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
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(153, 14);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 147;
            // 
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(153, 40);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GrayClockPMN.TabIndex = 153;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // label_GCLKMHZ42
            // 
            this.label_GCLKMHZ42.AutoEllipsis = true;
            this.label_GCLKMHZ42.Location = new System.Drawing.Point(251, 17);
            this.label_GCLKMHZ42.Name = "label_GCLKMHZ42";
            this.label_GCLKMHZ42.Size = new System.Drawing.Size(70, 18);
            this.label_GCLKMHZ42.TabIndex = 134;
            this.label_GCLKMHZ42.Text = "MHz";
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_SingleOrDouble);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HighGrayIndependentRefreshRange);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_HighGrayIndependentRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_HighGrayIndependentRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SingleOrDoubleEdge);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLinesUint);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.CheckBox_HighGrayIndependentRefreshEnable);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HighGrayIndependentRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ37);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_HighGrayIndependentRefresh);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 111);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 207);
            this.groupBox_PerformanceParameter.TabIndex = 160;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBoxWithTooltip_SingleOrDouble
            // 
            this.comboBoxWithTooltip_SingleOrDouble.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_SingleOrDouble.FormattingEnabled = true;
            this.comboBoxWithTooltip_SingleOrDouble.Location = new System.Drawing.Point(114, 122);
            this.comboBoxWithTooltip_SingleOrDouble.Name = "comboBoxWithTooltip_SingleOrDouble";
            this.comboBoxWithTooltip_SingleOrDouble.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_SingleOrDouble.TabIndex = 380;
            this.comboBoxWithTooltip_SingleOrDouble.SelectedIndexChanged += new System.EventHandler(this.ComboBoxWithTooltip_SingleOrDouble_SelectedIndexChanged);
            // 
            // label_HighGrayIndependentRefreshRange
            // 
            this.label_HighGrayIndependentRefreshRange.AutoEllipsis = true;
            this.label_HighGrayIndependentRefreshRange.Location = new System.Drawing.Point(256, 180);
            this.label_HighGrayIndependentRefreshRange.Name = "label_HighGrayIndependentRefreshRange";
            this.label_HighGrayIndependentRefreshRange.Size = new System.Drawing.Size(49, 20);
            this.label_HighGrayIndependentRefreshRange.TabIndex = 617;
            this.label_HighGrayIndependentRefreshRange.Text = "(<=128)";
            // 
            // numericUpDown_HighGrayIndependentRefresh
            // 
            this.numericUpDown_HighGrayIndependentRefresh.Location = new System.Drawing.Point(160, 178);
            this.numericUpDown_HighGrayIndependentRefresh.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_HighGrayIndependentRefresh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighGrayIndependentRefresh.Name = "numericUpDown_HighGrayIndependentRefresh";
            this.numericUpDown_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_HighGrayIndependentRefresh.TabIndex = 616;
            this.numericUpDown_HighGrayIndependentRefresh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighGrayIndependentRefresh.ValueChanged += new System.EventHandler(this.NumericUpDown_HighGrayIndependentRefresh_ValueChanged);
            // 
            // ComboBox_HighGrayIndependentRefresh
            // 
            this.ComboBox_HighGrayIndependentRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_HighGrayIndependentRefresh.FormattingEnabled = true;
            this.ComboBox_HighGrayIndependentRefresh.Location = new System.Drawing.Point(201, 124);
            this.ComboBox_HighGrayIndependentRefresh.Name = "ComboBox_HighGrayIndependentRefresh";
            this.ComboBox_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 20);
            this.ComboBox_HighGrayIndependentRefresh.TabIndex = 614;
            this.ComboBox_HighGrayIndependentRefresh.SelectedIndexChanged += new System.EventHandler(this.ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged);
            // 
            // label_SingleOrDoubleEdge
            // 
            this.label_SingleOrDoubleEdge.AutoEllipsis = true;
            this.label_SingleOrDoubleEdge.Location = new System.Drawing.Point(9, 122);
            this.label_SingleOrDoubleEdge.Name = "label_SingleOrDoubleEdge";
            this.label_SingleOrDoubleEdge.Size = new System.Drawing.Size(84, 20);
            this.label_SingleOrDoubleEdge.TabIndex = 381;
            this.label_SingleOrDoubleEdge.Text = "单双沿选择:";
            this.label_SingleOrDoubleEdge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkNumLinesUint
            // 
            this.label_GclkNumLinesUint.AutoEllipsis = true;
            this.label_GclkNumLinesUint.Location = new System.Drawing.Point(202, 70);
            this.label_GclkNumLinesUint.Name = "label_GclkNumLinesUint";
            this.label_GclkNumLinesUint.Size = new System.Drawing.Size(48, 20);
            this.label_GclkNumLinesUint.TabIndex = 283;
            this.label_GclkNumLinesUint.Text = "*4";
            this.label_GclkNumLinesUint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkNumLines
            // 
            this.label_GclkNumLines.AutoEllipsis = true;
            this.label_GclkNumLines.Location = new System.Drawing.Point(9, 71);
            this.label_GclkNumLines.Name = "label_GclkNumLines";
            this.label_GclkNumLines.Size = new System.Drawing.Size(83, 12);
            this.label_GclkNumLines.TabIndex = 282;
            this.label_GclkNumLines.Text = "行Gclk个数:";
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(115, 40);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_GrayScale.TabIndex = 147;
            // 
            // CheckBox_HighGrayIndependentRefreshEnable
            // 
            this.CheckBox_HighGrayIndependentRefreshEnable.AutoSize = true;
            this.CheckBox_HighGrayIndependentRefreshEnable.Location = new System.Drawing.Point(128, 153);
            this.CheckBox_HighGrayIndependentRefreshEnable.Name = "CheckBox_HighGrayIndependentRefreshEnable";
            this.CheckBox_HighGrayIndependentRefreshEnable.Size = new System.Drawing.Size(15, 14);
            this.CheckBox_HighGrayIndependentRefreshEnable.TabIndex = 615;
            this.CheckBox_HighGrayIndependentRefreshEnable.UseVisualStyleBackColor = true;
            this.CheckBox_HighGrayIndependentRefreshEnable.CheckedChanged += new System.EventHandler(this.CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged);
            // 
            // numericUpDown_GclkNumLines
            // 
            this.numericUpDown_GclkNumLines.Location = new System.Drawing.Point(114, 69);
            this.numericUpDown_GclkNumLines.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.Name = "numericUpDown_GclkNumLines";
            this.numericUpDown_GclkNumLines.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GclkNumLines.TabIndex = 281;
            this.numericUpDown_GclkNumLines.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.ValueChanged += new System.EventHandler(this.numericUpDown_GclkNumLines_ValueChanged);
            // 
            // label_HighGrayIndependentRefresh
            // 
            this.label_HighGrayIndependentRefresh.AutoEllipsis = true;
            this.label_HighGrayIndependentRefresh.Location = new System.Drawing.Point(8, 153);
            this.label_HighGrayIndependentRefresh.Name = "label_HighGrayIndependentRefresh";
            this.label_HighGrayIndependentRefresh.Size = new System.Drawing.Size(114, 20);
            this.label_HighGrayIndependentRefresh.TabIndex = 613;
            this.label_HighGrayIndependentRefresh.Text = "高灰数据独立刷新:";
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // label_HZ37
            // 
            this.label_HZ37.AutoEllipsis = true;
            this.label_HZ37.Location = new System.Drawing.Point(207, 15);
            this.label_HZ37.Name = "label_HZ37";
            this.label_HZ37.Size = new System.Drawing.Size(51, 20);
            this.label_HZ37.TabIndex = 149;
            this.label_HZ37.Text = "Hz";
            this.label_HZ37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.label_BrightEcyValue.Location = new System.Drawing.Point(117, 101);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new System.Drawing.Point(9, 95);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_HighGrayIndependentRefresh
            // 
            this.textBox_HighGrayIndependentRefresh.Enabled = false;
            this.textBox_HighGrayIndependentRefresh.Location = new System.Drawing.Point(160, 150);
            this.textBox_HighGrayIndependentRefresh.Name = "textBox_HighGrayIndependentRefresh";
            this.textBox_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 21);
            this.textBox_HighGrayIndependentRefresh.TabIndex = 619;
            this.textBox_HighGrayIndependentRefresh.Text = "同步模式";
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 5);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(325, 100);
            this.groupBox_DataClock.TabIndex = 159;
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
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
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
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(114, 17);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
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
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(334, 80);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 192);
            this.uC_CapabilityDecode1.TabIndex = 620;
            // 
            // UC_Capability_DP3369S
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_DP3369S";
            this.Size = new System.Drawing.Size(687, 326);
            this.Load += new System.EventHandler(this.UC_Capability_DP3369S_Load);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighGrayIndependentRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.Label label_GrayClockP;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.Label label_GCLKMHZ42;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ37;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        /// <summary>
        /// This combo is editable (not DropDownList), so users can type any text. That is why it
        /// wires SelectedIndexChanged, TextChanged and Validating.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        /// <summary>
        /// DropDownList, so its Text can only take one of the listed frequencies, which is what
        /// SaveShiftClock's lookup relies on.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_GclkNumLines;
        /// <summary>
        /// The designer range is 1..128 with a default of 16, which matches stored counts of
        /// 0..127.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkNumLines;
        private System.Windows.Forms.Label label_GclkNumLinesUint;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_SingleOrDouble;
        private System.Windows.Forms.Label label_SingleOrDoubleEdge;
        private System.Windows.Forms.Label label_HighGrayIndependentRefresh;
        private Nova.Control.ComboBoxWithTooltip ComboBox_HighGrayIndependentRefresh;
        private System.Windows.Forms.CheckBox CheckBox_HighGrayIndependentRefreshEnable;
        /// <summary>
        /// The designer range is 1..128, but UpdateCapability and the mode handler replace the
        /// maximum with AsynchronousMaxRefresh.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_HighGrayIndependentRefresh;
        private System.Windows.Forms.Label label_HighGrayIndependentRefreshRange;
        private System.Windows.Forms.TextBox textBox_HighGrayIndependentRefresh;
        /// <summary>
        /// Shares ScanBdProperty with this control and reports edits through DecodeValueChanged.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;

        #endregion
    }
}
