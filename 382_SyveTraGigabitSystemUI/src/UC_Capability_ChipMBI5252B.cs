/*
 * Shows and edits the driver-chip settings of one scan board: data clock frequency, phase and
 * duty; grayscale clock frequency, duty and phase; gray depth; sub-field count; added GCLK count;
 * and blanking and compensation times. It also displays the resulting refresh rate and brightness
 * efficiency. Nothing happens until both the scan-board property and the sender property are set,
 * and each setter calls UpdateParameters. UpdateParameters builds the drop-down lists, copies the
 * stored values into the controls and then calls UpdateCapability. A user edit goes through a Save
 * method into the scan-board property and then into UpdateCapability, which recomputes the
 * capability object, refreshes the derived labels and raises CapValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported under the base control type so a composition container can find this page among the
    /// other capability pages. Validity marking, the language tables and the setting of numeric
    /// controls come from the base class; the chip-specific logic is here.
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipMBI5252B : SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base, SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl
    {
        /// <summary>
        /// Clock and phase supplied by the owner. Only its Clock is read, in UpdateShiftClock, to
        /// label a divisor that has no entry in the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Created in the constructor. Its ScanBdCap does the capability calculation, and its
        /// CommonCaculator supplies the GCLK figures used for the refresh rate.
        /// </summary>
        private ChipMBI5252BInfo _chipInfo = null;

        /// <summary>
        /// True while code, not the user, is setting controls. Save methods and several handlers
        /// return early while it is set, so selections made by code are not written back into the
        /// scan-board property. Each method that raises it lowers it again at its end, so the flag
        /// does not nest.
        /// </summary>
        private bool _bInitControl = false;

        private int REFRESH_MULTIPLY;

        /// <summary>
        /// These tables are static, so every instance of the control shares them, and each Init
        /// call clears and refills them. Each entry pairs a clock divisor (Value) with the
        /// one-decimal frequency string shown for it, parsed back to float (UIValue).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        /// <summary>
        /// Pairs each added-GCLK count with its display string; filled by InitAddedGclkNum.
        /// </summary>
        private static List<AddedGclkNumberMapTable> stc_AddedGclkNumber = new List<AddedGclkNumberMapTable>();

        /// <summary>
        /// Gray depth in bits, as chosen in the combo box. It starts at 13 and is pushed into the
        /// scan-board property on every UpdateCapability.
        /// </summary>
        byte GrayDepth = 13;

        ScanBoardProperty _scanBdProperty = null;

        private SenderProperty _senderProperty = null; //发送卡属性

        /// <summary>
        /// Raised near the end of each capability recomputation made while both properties are set.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipMBI5252B()
        {
            InitializeComponent();

            ChipType = ChipType.Chip_MBI5252B;

            // The chip info must exist before the decode child is configured, because the child's
            // PWM flag is read from it.
            _chipInfo = new ChipMBI5252BInfo();

            // The decode child gets the same language tables as this control. Its callback is
            // OnDecodeValueChanged, so its edits also trigger a capability recomputation.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }
        #endregion

        #region 事件句柄
        private void OnDecodeValueChanged()
        {
            // Called by the decode child whenever one of its values changes.
            UpdateCapability();
        }

        public bool IsLoadingFromFile { get; set; }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        /// <remarks>
        /// 注意：属性更新时将出发界面更新
        /// </remarks>
        public SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                // Setting this property drives the first full refresh.
                _scanBdProperty = value;

                // A board without chip extension data gets a new extension object, so later casts
                // to it find a value.
                if (_scanBdProperty.ChipPropey == null)
                    _scanBdProperty.ChipPropey = new ChipMBI5252BRGBVExtendProperty();

                // The decode child works on the same property object, so both controls edit one
                // instance.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // 更新参数到控件
                UpdateParameters();
            }
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored; the controls pick it up at the next UpdateParameters.
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SyveTra.GigabitSystem.Common.SenderProperty SenderProperty
        {
            set
            {
                // The sender's field rate feeds both the capability calculation and the rounding
                // of the displayed refresh rate, so a new sender re-runs the whole refresh.
                _senderProperty = value;

                // 更新控件
                UpdateParameters();

                // 如果发送卡属性改变，发送卡属性中有影响到能力集界面的参数
                // 注意：性能参数中的刷新率要归结到能力集界面中
                // 所以，当用户发改了帧率的时候，性能参数中的刷新率会变化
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
                // True only when every field marked through SetParametesValid here is valid and
                // the decode child's own fields are valid too.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Returns the capability object that UpdateCapability recalculates, holding the
                // figures from the latest recomputation.
                return _chipInfo.ScanBdCap;
            }
        }
        #endregion




        #region UpdateParameters
        /// <summary>
        /// 更新所有参数
        /// </summary>
        public void UpdateParameters()
        {
            // Does nothing until both properties are set, because the list building and the
            // refresh-rate calculation read from both.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The Init steps build the lists, the Update steps then select the stored values
                // in them, and only after that is the capability recomputed. In any other order,
                // values would be selected in empty or stale lists.
                InitGrayDepth();

                InitClockControl();

                InitGclkClockControl();

                InitPhaseControl();

                InitPartNumPerRef();

                InitAddedGclkNum();

                InitialParam();

                UpdatePatrNumPerRef();

                UpdateRefreshRate();

                UpdateShiftClock();

                UpdatePhaseControl();

                UpdateDutyControl();

                Update18BitUI();

                UpdateAddedGclkNum();

                UpdateGclk();

                // The decode child copies its own stored values last, just before the single
                // recomputation that covers both controls.
                uC_CapabilityDecode1.UpdateParameters();

                UpdateCapability();
            }
        }

        /// <summary>
        /// 更新能力集
        /// </summary>
        public void UpdateCapability()
        {
            // Runs even when the properties are missing, so the numeric boxes always show their
            // current value.
            UpdateNumberUpDownText();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // 更新能力集参数
                _scanBdProperty.GrayDepth = GrayDepth;

                // Recomputes the capability figures from the board property and the sender's field
                // rate; the lines below read the results.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252B)
                {
                    // The depth was set to the selection just above, so a lower value here comes
                    // out of the recomputation. The combo is then marked invalid, the selection is
                    // restored, and the chip extension keeps its previous depth.
                    if (_scanBdProperty.GrayDepth < GrayDepth)
                    {
                        SetParametesValid(SBCapNameType.GrayDepth, comboBox_GrayDepth, false);

                        _scanBdProperty.GrayDepth = GrayDepth;
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.GrayDepth, comboBox_GrayDepth, true);

                        // In the valid case the depth is also copied into the chip extension
                        // property.
                        _scanBdProperty.GrayDepth = GrayDepth;

                        (_scanBdProperty.ChipPropey as ChipMBI5252BRGBVExtendProperty).GrayDepth = GrayDepth;
                    }
                }



                // Listeners are notified before the labels below are refreshed.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // 设置18bit界面显示
                Update18BitUI();

                //设置亮度有效度
                Single brightEfficiencySingle = (_chipInfo.ScanBdCap.BrightEfficiency >= 0) ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency is shown as zero. The ratio is shown as a percent with two
                // decimals, so 0.8734 gives "87.34%".
                label_BrightEcyValue.Text = (brightEfficiencySingle * 100).ToString("f2") + "%";


                Int32 grayRate = 0;
                Int32 refRate = 0;
                Int32 PWM26MHzTime = 0;

                // Fills refRate, the divisor of the refresh-rate formula below, from the board
                // property.
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out grayRate, out refRate, out PWM26MHzTime);

                // 刷新率  = 灰度时钟频率(MHZ)*1000000/(灰度周期等效PWM个数*灰度级数)*子场数
                //         或者 灰度时钟频率(MHZ)*1000000/(灰度周期等效PWM个数*灰度级数*行扫描时间(用户设定))

                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType_Common) //标准箱体(逐行)
                {
                    // The GCLK frequency is 125 MHz divided by GCLKRate, and the rate is that
                    // frequency in Hz over refRate. For example, GCLKRate 25 and refRate 4000 give
                    // 125/25 = 5 MHz, and 5,000,000/4000 = 1250.
                    int refreshRate = Convert.ToInt32(125f / _scanBdProperty.GCLKRate * 1000000 / refRate);
                    // Integer division followed by multiplication rounds the rate down to a whole
                    // multiple of the field rate. For example, 1250 at 60 gives 1250/60 = 20, and
                    // 20 × 60 = 1200.
                    string str = (refreshRate / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    numTextBox_RefreshRate.Text = str;

                }
                else //逐点箱体
                {
                    // For the other scan type, the rate is RefNumPerVs times the field rate,
                    // truncated to an int. For example, 20 at 60 shows 1200.
                    string str = ((int)((_chipInfo.ScanBdCap as ChipMBI5252BScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = str;
                }
            }
        }

        private void UpdateNumberUpDownText()
        {
            // MS Framework的bug，这里强行修正
            UpdateNumberUpDownText(Controls);
        }

        /// <summary>
        /// Recursively copies each NumericUpDown's Value into its Text so the shown text matches
        /// the value. Other controls are searched through their child collections; a
        /// NumericUpDown's own children are not.
        /// </summary>
        private void UpdateNumberUpDownText(System.Windows.Forms.Control.ControlCollection controls)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                NumericUpDown nud = controls[i] as NumericUpDown;
                if (nud != null)
                    nud.Text = nud.Value.ToString();
                else
                    UpdateNumberUpDownText(controls[i].Controls);
            }
        }
        #endregion

        /// <summary>
        /// 保存所有参数
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved before the duty because SaveOccupy converts the duty
            // percentage using the new DclkUnitCycle. It is saved before the phase because
            // SaveShiftClock rebuilds the phase list for that cycle count.
            SaveShiftClock();

            SaveOccupy();

            SavePhase();

            SavePatrNumPerRef();

            // The GCLK rate is saved before the GCLK duty because SaveGclkOccupy scales the
            // percentage by GCLKRate.
            SaveGclkClock();

            SaveGclkOccupy();

            SaveGCLKPhase();

            // Each Save method still returns early if _bInitControl is set.
            uC_CapabilityDecode1.SaveParameter();
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                // In 18-bit mode the depth appears in the disabled text box as two bits above the
                // stored depth, capped at 16: 13 shows "15Bit" and 14 shows "16Bit". Otherwise the
                // editable combo is shown instead.
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Visible = true;
                    comboBox_GrayDepth.Visible = false;
                    numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2 > 16 ? 16 : _scanBdProperty.GrayDepth + 2) + "Bit";
                }
                else
                {
                    numTextBox_GrayScale.Visible = false;
                    comboBox_GrayDepth.Visible = true;
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }
            }

        }


        #region 控件初始化
        /// <summary>
        /// 初始化相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // One entry per cycle step, from 0 to DclkUnitCycle−1, so the item index equals
                // the phase; a cycle of 5 gives "0" to "4". SavePhase relies on this by storing
                // SelectedIndex.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                    comboBox_Phase.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// 初始始化时钟
        /// </summary>
        private void InitClockControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                Byte minUnitCycle = 4;
                Byte maxUnitCycle = 64;

                comboBox_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();

                // Divisors run from 64 down to 4, so the list goes from slowest to fastest, and
                // each label is 125 MHz over the divisor with one decimal. When labels round to
                // the same text, only the first (largest) divisor is kept. For example, 64, 63, 62
                // and 61 all give "2.0", so "2.0" maps to 64 and 63 has no entry.
                for (int i = maxUnitCycle; i >= minUnitCycle; i--)
                {

                    float CLK = 125.0f / i;
                    string clkStr = CLK.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(clkStr))
                    {
                        comboBox_ShiftClock.Items.Add(clkStr);

                        ShiftClockMapTable table;

                        table.Value = (Byte)i;
                        // UIValue is parsed from the same string the combo shows, so
                        // SaveShiftClock can compare the parsed combo text exactly with ==.
                        table.UIValue = float.Parse(clkStr);
                        stc_ShiftClockUnitCycle.Add(table);
                    }
                }
            }

            _bInitControl = false;
        }
        private void InitAddedGclkNum()
        {
            if (_scanBdProperty != null)
            {
                comboBox_AddedGclkNum.Items.Clear();

                stc_AddedGclkNumber.Clear();

                // Eight choices, 0 to 28 in steps of 4; the stored value equals the number shown.
                for (int i = 0; i <= 7; i++)
                {
                    string str = (4 * i).ToString();
                    if (!comboBox_AddedGclkNum.Items.Contains(str))
                    {
                        comboBox_AddedGclkNum.Items.Add(str);

                        AddedGclkNumberMapTable table;

                        table.Value = (Byte)(i * 4);
                        table.UIValue = str;
                        stc_AddedGclkNumber.Add(table);
                    }
                }

            }
        }
        /// <summary>
        /// 更新高灰耦合等级
        /// </summary>
        private void UpdateAddedGclkNum()
        {
            if (_scanBdProperty == null) return;

            Byte AddedGclkNumer = 0;
            Int32 CLK = _clkAndPhase.Clock;

            _bInitControl = true;

            bool bFound = false;
            // Without the chip extension the count stays 0, which selects the "0" entry.
            if (_scanBdProperty.ChipPropey is ChipMBI5252BRGBVExtendProperty)
            {
                AddedGclkNumer = (_scanBdProperty.ChipPropey as ChipMBI5252BRGBVExtendProperty).GclkAddedNumer;
            }

            for (int i = 0; i < stc_AddedGclkNumber.Count; i++)
            {
                if (stc_AddedGclkNumber[i].Value == AddedGclkNumer)
                {
                    comboBox_AddedGclkNum.Text = stc_AddedGclkNumber[i].UIValue;
                    bFound = true;
                    break;
                }
            }

            // A stored count that is outside 0–28 or not a multiple of 4 falls back to the first
            // entry, "0", without being marked invalid. The raised flag keeps SaveAddedGclkNum
            // from writing that 0 back.
            if (!bFound)
            {
                comboBox_AddedGclkNum.SelectedIndex = 0;
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新移位时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            Byte DCLK = _scanBdProperty.DclkUnitCycle;
            Int32 CLK = _clkAndPhase.Clock;

            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFound = false;

                // Looks up the stored divisor. A divisor whose label went to a larger divisor
                // (such as 63, see InitClockControl) is not found.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == DCLK)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                {
                    // An unlisted divisor is labelled with the owner-supplied clock divided by the
                    // divisor and marked invalid. For example, Clock 125 and divisor 63 give
                    // 1.984, shown as "2.0".
                    float f = CLK / (float)DCLK;
                    comboBox_ShiftClock.Text = f.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 初始化GCLK时钟
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                Byte minUnitCycle = 4;
                // GCLK divisors run from 32 down to 4, and within this range no two labels round
                // to the same text. So t, which advances on every divisor, equals the index of the
                // item just added.
                Byte maxUnitCycle = 32;

                // This index is selected when the stored GCLKRate matches no divisor. Item 10 is
                // divisor 22, about 5.7 MHz.
                int defaultshow = 10;

                comboBox_gclkFreq.Items.Clear();

                stc_GCLKlockUnitCycle.Clear();
                int t = 0;
                for (int i = maxUnitCycle; i >= minUnitCycle; i--)
                {
                    float CLK = 125.0f / i;
                    string clkStr = CLK.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(clkStr))
                    {
                        comboBox_gclkFreq.Items.Add(clkStr);

                        ShiftClockMapTable table;

                        table.Value = (Byte)i;
                        table.UIValue = float.Parse(clkStr);
                        stc_GCLKlockUnitCycle.Add(table);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defaultshow = t;
                        }
                    }
                    t++;
                }

                // Selecting an item here fires SelectedIndexChanged. SaveGclkClock returns because
                // the flag is set, but the handler's capability recomputation still runs.
                if (comboBox_gclkFreq.Items.Count > defaultshow)
                    comboBox_gclkFreq.SelectedIndex = defaultshow;

            }

            _bInitControl = false;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitialParam()
        {
            // The multiplier checkbox mirrors the chip extension only when the module's driver
            // chip is the type this control handles.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252B)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as ChipMBI5252BRGBVExtendProperty).EnGCLKMutiRate;
            }


            // Values below 1 are raised to 1 in the property itself before display, matching the
            // spinners' minimum of 1. The two 5253 fields are corrected only when they are exactly
            // 0.
            if (_scanBdProperty.LowAshCompensationOne < 1)
                _scanBdProperty.LowAshCompensationOne = 1;

            if (_scanBdProperty.LowAshCompensationTwo < 1)
                _scanBdProperty.LowAshCompensationTwo = 1;

            if (_scanBdProperty.LowAshCompensationOne5253 == 0)
                _scanBdProperty.LowAshCompensationOne5253 = 1;

            if (_scanBdProperty.LowAshCompensationTwo5253 == 0)
                _scanBdProperty.LowAshCompensationTwo5253 = 1;


            //消隐时间
            SetNumericUpDownControlValue(numericUpDown_HBlankingTime, _scanBdProperty.LowAshCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_LBlankingTime, _scanBdProperty.LowAshCompensationTwo);

            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne5253, _scanBdProperty.LowAshCompensationOne5253);

            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo5253, _scanBdProperty.LowAshCompensationTwo5253);

        }

        /// <summary>
        /// 初始化换行倍率
        /// </summary>
        private void InitPartNumPerRef()
        {
            _bInitControl = true;

            // The items are rebuilt on every call. Each pairs a display name (the sub-field count)
            // with a data value, and the list shows the name.
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 2));

            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                Int32 selectedIndex = -1;

                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet cbd = (ComboBoxDataSet)(comboBox_partNumPerRef.Items[i]);

                    // Matches by comparing the item name with SubFields as text, so SubFields 1 or
                    // 2 selects its item and any other value falls back to item 0 ("1").
                    if (cbd != null && cbd.Name == _scanBdProperty.SubFields.ToString())
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                // SavePatrNumPerRef does not check the guard flag, so this selection is written
                // back through the change handler. An unmatched SubFields such as 3 therefore
                // becomes 1.
                if (selectedIndex == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = selectedIndex;
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 初始化灰度类型
        /// </summary>
        private void InitGrayDepth()
        {
            _bInitControl = true;

            // Starts out valid; UpdateCapability marks the field invalid again if the
            // recomputation lowers the depth.
            SetParametesValid(SBCapNameType.GrayDepth, comboBox_GrayDepth, true);

            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252B)
            {
                numTextBox_GrayScale.Visible = false;
                comboBox_GrayDepth.Visible = true;
                comboBox_GrayDepth.Items.Clear();
                // The items are boxed Byte values, so the cast of SelectedItem back to byte below
                // succeeds.
                comboBox_GrayDepth.Items.Add((Byte)13);
                comboBox_GrayDepth.Items.Add((Byte)14);

                if (_scanBdProperty != null)
                {
                    try
                    {
                        // Only 13 and 14 are offered, and any other stored depth selects 14. An
                        // exception while selecting is swallowed, leaving GrayDepth unchanged.
                        int index = comboBox_GrayDepth.Items.IndexOf(_scanBdProperty.GrayDepth);
                        if (index != -1)
                        {
                            comboBox_GrayDepth.SelectedItem = _scanBdProperty.GrayDepth;
                        }
                        else
                        {
                            comboBox_GrayDepth.SelectedItem = (Byte)14;
                        }
                        GrayDepth = (byte)comboBox_GrayDepth.SelectedItem;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayDepth, comboBox_GrayDepth, true);

                    comboBox_GrayDepth.SelectedItem = (Byte)14;
                    GrayDepth = (byte)comboBox_GrayDepth.SelectedItem;
                }
            }
            else
            {
                // For any other driver chip type, the depth combo is hidden.
                comboBox_GrayDepth.Visible = false;
            }

            _bInitControl = false;
        }

        #endregion

        #region 控件显示

        /// <summary>
        /// 更新刷新率
        /// </summary>
        private void UpdateRefreshRate()
        {
            // 设置刷新率是否可用
            _bInitControl = true;

            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool IsEnable = true;

                if (IsEnable)
                    IsEnable = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType_Common ? false : true;

            }

            _bInitControl = false;
        }

        /// <summary>
        ///更新相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase at or beyond the cycle count has no list entry, because entries stop at
                // DclkUnitCycle−1, so it is marked invalid; for example, phase 6 with a cycle of
                // 6.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int dclkRatio = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = dclkRatio.ToString();

                // Only 25–75 % counts as valid, the same range the Validating handler enforces on
                // typed input.
                if (dclkRatio > 75 || dclkRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;
            // 箱体比较特殊，根据箱体行数，有可能是1，也可能是2
            comboBox_partNumPerRef.Visible = true;

            // Uses the same name match as InitPartNumPerRef. Re-selecting an index that is already
            // selected raises no change event.
            Int32 selectedIndex = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet cbd = (ComboBoxDataSet)(comboBox_partNumPerRef.Items[i]);

                if (cbd != null && cbd.Name == _scanBdProperty.SubFields.ToString())
                {
                    selectedIndex = i;
                    break;
                }
            }

            if (selectedIndex == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = selectedIndex;
            }
        }
        #endregion

        #region 参数保存
        /// <summary>
        /// 保存移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl)
                return;

            try
            {
                // Nothing is saved when no item is selected.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                    return;

                if (_scanBdProperty != null)
                {
                    float clk = float.Parse(comboBox_ShiftClock.Text);

                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // Exact float comparison works because both sides come from float.Parse of
                        // the same one-decimal string.
                        if (stc_ShiftClockUnitCycle[i].UIValue == clk)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;

                            break;
                        }
                    }

                    //重新赋值给相位
                    int preDclkPhaseIndex1 = comboBox_Phase.SelectedIndex != -1 ? comboBox_Phase.SelectedIndex : _scanBdProperty.DclkPhase;
                    InitPhaseControl();

                    // A phase that no longer fits the new cycle count moves to the last entry. For
                    // example, phase 7 with a new cycle of 5 becomes 4.
                    if (preDclkPhaseIndex1 >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = preDclkPhaseIndex1;
                    }

                    // Stores the adjusted phase so the property agrees with the rebuilt list.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                    SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, true);


                }
            }
            catch (Exception ex)
            {
                // A parse failure or any other exception marks the clock invalid and shows the
                // message. Anything already written to the property stays.
                SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, false);

                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        private void SaveGclkClock()
        {
            if (_bInitControl)
                return;

            try
            {
                if (comboBox_gclkFreq.SelectedIndex == -1)
                    return;

                if (_scanBdProperty != null)
                {
                    // Uses the same exact string-derived match as SaveShiftClock; the stored value
                    // is the divisor, not the MHz figure.
                    float clk = float.Parse(comboBox_gclkFreq.Text);

                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == clk)
                        {
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;

                            break;
                        }
                    }
                }
                SetParametesValid(SBCapNameType.GCLKRate, comboBox_gclkFreq, true);
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.GCLKRate, comboBox_gclkFreq, false);

                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }
        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
                return;

            try
            {
                float occupy;


                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    // Out-of-range duty is flagged and replaced by the nearest bound.
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = occupy > 75 ? 75 : 25;
                        SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                    return;
                }


                if (_scanBdProperty != null)
                {
                    // The ratio is stored as a whole percent. DclkHigh is Convert.ToByte of
                    // percent × cycle / 100, which rounds to nearest with ties to even: 50 % of 5
                    // cycles is 2.5, giving 2, and 50 % of 10 gives 5.
                    _scanBdProperty.DclkHighRatio = (byte)occupy;

                    Byte dclkHigh = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0f);

                    // The cap keeps DclkHigh below DclkUnitCycle. For example, 75 % of 4 is 3,
                    // which is already at the cap.
                    dclkHigh = (Byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);

                    _scanBdProperty.DclkHigh = dclkHigh;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                // Phase entries run from 0 to DclkUnitCycle−1, so the selected index is the phase
                // value.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            // Defaults to one sub-field when nothing is selected.
            Int32 num = 1;
            Int32 selecteddata = 0;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet cbd = (ComboBoxDataSet)(comboBox_partNumPerRef.SelectedItem);
                if (cbd != null)
                {
                    // SubFields comes from the item's display name, so selecting "2" stores 2.
                    num = Convert.ToInt32(cbd.Name);
                    selecteddata = (Int32)cbd.Data;
                }
            }

            REFRESH_MULTIPLY = num;
            _scanBdProperty.SubFields = (Byte)(num);

            // The chip extension receives the same count only when the driver chip is this
            // control's type.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252B)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5252BRGBVExtendProperty).SubField = (byte)num;
            }
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }
        private void SaveGCLKPhase()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                // Copies the spinner value directly; the spinner's 0–9 range bounds it.
                _scanBdProperty.GCLKPhase = (Byte)numericUpDown_GCLKPhase.Value;
            }
        }

        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int gclkPhase = _scanBdProperty.GCLKPhase;

                // A stored phase outside the spinner's 0–9 range is replaced by 5, the designer's
                // default, before it is displayed.
                if (gclkPhase < 0 || gclkPhase > 9)
                    gclkPhase = 5;
                SetNumericUpDownControlValue(numericUpDown_GCLKPhase, gclkPhase);

                int reverveDuty = _scanBdProperty.GCLKDuty;

                // GCLKDuty holds the percentage scaled by GCLKRate (see SaveGclkOccupy), so it is
                // divided back and truncated to a percent.
                int occupy = (int)(reverveDuty / (float)_scanBdProperty.GCLKRate * 100.0f);
                // Saving rounds, so the plain ratio can miss the preset; each preset is re-rounded
                // the same way, and an exact match wins. For example, with rate 10 and duty 2 the
                // ratio gives 20 %, but 25 % of 10 is 2.5, rounded to 2, so 25 is shown.
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == reverveDuty)
                    {
                        occupy = v;
                    }
                }

                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(occupy).ToString();

            }
            _bInitControl = false;
        }

        /// <summary>
        /// Snaps a percentage to a preset. Anything within ±1 of 25, 50 or 75 gives that preset,
        /// and anything else gives 50; for example, 74 gives 75 and 60 gives 50.
        /// </summary>
        int GetRealValue(int occupy)
        {
            int result = 50;

            if (occupy > 76 || occupy < 24)
            {
                result = 50; return result;
            }
            if (occupy <= 76 && occupy >= 74)
            {
                result = 75; return result;
            }
            if (occupy <= 51 && occupy >= 49)
            {
                result = 50; return result;
            }
            if (occupy <= 26 && occupy >= 24)
            {
                result = 25; return result;
            }
            return result;
        }
        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text and list selection go through the same save.
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }
        private void SaveGclkOccupy()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                float occupy;


                // Unparsable text leaves occupy at 0, which falls outside 25–75 and is marked
                // invalid.
                float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out occupy);

                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.GCLKDuty, comboBoxWithTooltip_GCLKOccupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GCLKDuty, comboBoxWithTooltip_GCLKOccupy, true);

                    // A valid percentage is scaled by GCLKRate and rounded by Convert.ToByte with
                    // ties to even; 50 % at rate 25 gives 12.5, stored as 12. Invalid input leaves
                    // GCLKDuty unchanged.
                    Byte occupyByte = Convert.ToByte(occupy * _scanBdProperty.GCLKRate / 100.0f);
                    _scanBdProperty.GCLKDuty = occupyByte;
                }
            }
        }
        #endregion

        #region EventHandler
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save is skipped during initialization by its own guard, but the capability
            // recomputation runs every time.
            SaveOccupy();

            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing into the combo is treated like picking an item, so each text change saves and
            // recomputes.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs when focus leaves the combo. A non-integer or a value outside 25–75 cancels the
        /// focus change and shows a localized warning, using the built-in Chinese text when the
        /// language table lacks the key.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int data = 0;

            if (!int.TryParse(comboBox_Occupy.Text, out data))
            {
                e.Cancel = true;

                string message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out message))
                    message = "占空比必须为整数！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

            }
            else if (data < 25 || data > 75)
            {
                e.Cancel = true;

                string message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out message))
                    message = "占空比必须在25-75之间！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();

            UpdateCapability();

        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();

            UpdateCapability();
        }

        /// <summary>
        /// The box is disabled in the designer, so this fires when UpdateCapability writes the
        /// refresh rate, nesting a second recomputation inside the first.
        /// </summary>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            UpdateCapability();

        }
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();

            UpdateCapability();

            // Repaints the control at once after the GCLK change.
            this.Refresh();
        }


        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePatrNumPerRef has no guard check, so selections made by code are saved too.
            SavePatrNumPerRef();

            UpdateCapability();
        }
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while code is filling controls; otherwise the chip extension's multiplier
            // flag follows the checkbox.
            if ((_scanBdProperty == null) || (_bInitControl == true))
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipMBI5252BRGBVExtendProperty).EnGCLKMutiRate = checkBox_GclkMutiplier.Checked;

            UpdateCapability();
        }






        private void numericUpDown_LowAshCompensationOne5253_ValueChanged(object sender, EventArgs e)
        {
            // The four spinner handlers share one pattern: ignore changes made by code, copy the
            // value as a byte into the board property, and recompute. The spinners' 1–255 range
            // keeps the byte cast in range.
            if (_scanBdProperty == null || _bInitControl == true)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationOne5253 = (byte)numericUpDown_LowAshCompensationOne5253.Value;

            UpdateCapability();
        }

        private void numericUpDown_LowAshCompensationTwo5253_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl == true)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationTwo5253 = (byte)numericUpDown_LowAshCompensationTwo5253.Value;

            UpdateCapability();
        }

        private void numericUpDown_HBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl == true)
            {
                return;
            }
            // HBlankingTime writes LowAshCompensationOne and LBlankingTime writes
            // LowAshCompensationTwo, the same fields InitialParam loads them from.
            _scanBdProperty.LowAshCompensationOne = (byte)numericUpDown_HBlankingTime.Value;

            UpdateCapability();
        }

        private void numericUpDown_LBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl == true)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationTwo = (byte)numericUpDown_LBlankingTime.Value;

            UpdateCapability();
        }

        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();

            UpdateCapability();
        }
        /// <summary>
        /// Has no guard check, so selections made by InitGrayDepth also pass through here.
        /// </summary>
        private void SaveGrayDepth()
        {
            if (_scanBdProperty == null || comboBox_GrayDepth.Items == null || comboBox_GrayDepth.Items.Count == 0)
            {
                return;
            }

            // If items are present but none is selected, the depth becomes 16, a value the list
            // does not offer.
            byte tempGarydepth = 16;

            if (comboBox_GrayDepth.SelectedIndex != -1)
            {
                tempGarydepth = (byte)comboBox_GrayDepth.SelectedItem;
            }


            // Only the field changes here; UpdateCapability, which the handler calls next, pushes
            // it into the board property.
            GrayDepth = tempGarydepth;
        }
        private void comboBox_AddedGclkNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveAddedGclkNum();

            UpdateCapability();
        }
        private void SaveAddedGclkNum()
        {
            if (_bInitControl)
                return;

            try
            {
                if (comboBox_AddedGclkNum.SelectedIndex == -1)
                    return;

                if (_scanBdProperty != null)
                {
                    // Matched by display string, and each string maps to one count.
                    string uivalue = comboBox_AddedGclkNum.Text;

                    for (int i = 0; i < stc_AddedGclkNumber.Count; i++)
                    {
                        if (stc_AddedGclkNumber[i].UIValue == uivalue)
                        {
                            // A board without the chip extension stores no count.
                            if (_scanBdProperty.ChipPropey is ChipMBI5252BRGBVExtendProperty)
                            {
                                (_scanBdProperty.ChipPropey as ChipMBI5252BRGBVExtendProperty).GclkAddedNumer = stc_AddedGclkNumber[i].Value;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the lookup is shown to the user, and the stored count stays
                // as it was.
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        private void UC_Capability_ChipMBI5252B_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region 组件设计器生成的代码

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
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.panel_5253BBlankTime = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_LBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_HBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationTwo5253 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne5253 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.comboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_AddedGclkNum = new Nova.Control.ComboBoxWithTooltip();
            this.label_AddedGclkNum = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.panel_5253BBlankTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(122, 47);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(94, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 266;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(229, 46);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(65, 20);
            this.label_GCLKOccupyLable.TabIndex = 268;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(6, 46);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(110, 20);
            this.label_GCLKOccupy.TabIndex = 267;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(122, 73);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 264;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(229, 72);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhase.TabIndex = 265;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(6, 72);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(110, 20);
            this.label__GCLKPhaseLable.TabIndex = 263;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(101, 75);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(84, 20);
            this.comboBox_partNumPerRef.TabIndex = 224;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(101, 11);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(84, 21);
            this.numTextBox_RefreshRate.TabIndex = 216;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(229, 20);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(65, 20);
            this.label_GCLKMHZ50.TabIndex = 247;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(122, 21);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(94, 20);
            this.comboBox_gclkFreq.TabIndex = 226;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(6, 20);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(110, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(101, 44);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(84, 21);
            this.numTextBox_GrayScale.TabIndex = 222;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 73);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(84, 20);
            this.label_lineMultiple50.TabIndex = 242;
            this.label_lineMultiple50.Text = "换行倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(204, 20);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(97, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Occupy.TabIndex = 223;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(97, 47);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 219;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(7, 44);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(204, 74);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(69, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(7, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(97, 20);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 218;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(7, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 43);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(84, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(207, 13);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(84, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 13);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 228;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(99, 160);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 159);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // panel_5253BBlankTime
            // 
            this.panel_5253BBlankTime.Controls.Add(this.label2);
            this.panel_5253BBlankTime.Controls.Add(this.label1);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LBlankingTime);
            this.panel_5253BBlankTime.Controls.Add(this.label33);
            this.panel_5253BBlankTime.Controls.Add(this.label32);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_HBlankingTime);
            this.panel_5253BBlankTime.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationTwo5253);
            this.panel_5253BBlankTime.Controls.Add(this.label31);
            this.panel_5253BBlankTime.Controls.Add(this.label30);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationOne5253);
            this.panel_5253BBlankTime.Controls.Add(this.label_GradualTransitionOptimization);
            this.panel_5253BBlankTime.Location = new System.Drawing.Point(0, 304);
            this.panel_5253BBlankTime.Name = "panel_5253BBlankTime";
            this.panel_5253BBlankTime.Size = new System.Drawing.Size(408, 52);
            this.panel_5253BBlankTime.TabIndex = 334;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(350, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 212;
            this.label2.Text = "(1~255)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(350, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 211;
            this.label1.Text = "(1~255)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LBlankingTime
            // 
            this.numericUpDown_LBlankingTime.Enabled = false;
            this.numericUpDown_LBlankingTime.Location = new System.Drawing.Point(295, 29);
            this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
            this.numericUpDown_LBlankingTime.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LBlankingTime.TabIndex = 210;
            this.numericUpDown_LBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_LBlankingTime_ValueChanged);
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(226, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 21);
            this.label33.TabIndex = 209;
            this.label33.Text = "时间(L)：";
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.Location = new System.Drawing.Point(94, 28);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 20);
            this.label32.TabIndex = 207;
            this.label32.Text = "时间(H)：";
            // 
            // numericUpDown_HBlankingTime
            // 
            this.numericUpDown_HBlankingTime.Location = new System.Drawing.Point(160, 29);
            this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
            this.numericUpDown_HBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HBlankingTime.TabIndex = 208;
            this.numericUpDown_HBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_HBlankingTime_ValueChanged);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 28);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(76, 23);
            this.label_ShadowEliminationTime.TabIndex = 206;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // numericUpDown_LowAshCompensationTwo5253
            // 
            this.numericUpDown_LowAshCompensationTwo5253.Location = new System.Drawing.Point(295, 2);
            this.numericUpDown_LowAshCompensationTwo5253.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.Name = "numericUpDown_LowAshCompensationTwo5253";
            this.numericUpDown_LowAshCompensationTwo5253.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_LowAshCompensationTwo5253.TabIndex = 200;
            this.numericUpDown_LowAshCompensationTwo5253.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo5253_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(225, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 22);
            this.label31.TabIndex = 199;
            this.label31.Text = "时间(L)：";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(95, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 19);
            this.label30.TabIndex = 197;
            this.label30.Text = "时间(H)：";
            // 
            // numericUpDown_LowAshCompensationOne5253
            // 
            this.numericUpDown_LowAshCompensationOne5253.Location = new System.Drawing.Point(159, 4);
            this.numericUpDown_LowAshCompensationOne5253.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.Name = "numericUpDown_LowAshCompensationOne5253";
            this.numericUpDown_LowAshCompensationOne5253.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_LowAshCompensationOne5253.TabIndex = 198;
            this.numericUpDown_LowAshCompensationOne5253.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne5253_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(3, 7);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(86, 12);
            this.label_GradualTransitionOptimization.TabIndex = 182;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(10, 133);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 338;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.CheckedChanged += new System.EventHandler(this.checkBox_GclkMutiplier_CheckedChanged);
            // 
            // comboBox_GrayDepth
            // 
            this.comboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayDepth.FormattingEnabled = true;
            this.comboBox_GrayDepth.Location = new System.Drawing.Point(101, 43);
            this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
            this.comboBox_GrayDepth.Size = new System.Drawing.Size(84, 20);
            this.comboBox_GrayDepth.TabIndex = 339;
            this.comboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
            // 
            // comboBox_AddedGclkNum
            // 
            this.comboBox_AddedGclkNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AddedGclkNum.FormattingEnabled = true;
            this.comboBox_AddedGclkNum.Location = new System.Drawing.Point(101, 107);
            this.comboBox_AddedGclkNum.Name = "comboBox_AddedGclkNum";
            this.comboBox_AddedGclkNum.Size = new System.Drawing.Size(84, 20);
            this.comboBox_AddedGclkNum.TabIndex = 342;
            this.comboBox_AddedGclkNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_AddedGclkNum_SelectedIndexChanged);
            // 
            // label_AddedGclkNum
            // 
            this.label_AddedGclkNum.AutoEllipsis = true;
            this.label_AddedGclkNum.Location = new System.Drawing.Point(10, 103);
            this.label_AddedGclkNum.Name = "label_AddedGclkNum";
            this.label_AddedGclkNum.Size = new System.Drawing.Size(84, 20);
            this.label_AddedGclkNum.TabIndex = 340;
            this.label_AddedGclkNum.Text = "高灰耦合等级:";
            this.label_AddedGclkNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_AddedGclkNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_AddedGclkNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GclkMutiplier);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 109);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 193);
            this.groupBox_PerformanceParameter.TabIndex = 345;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyLable);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseLable);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhase);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(317, 3);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(326, 100);
            this.groupBox_GrayClock.TabIndex = 344;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
            this.groupBox_DataClock.TabIndex = 343;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ChipType.Chip_CommonBase;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(313, 103);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 200);
            this.uC_CapabilityDecode1.TabIndex = 371;
            // 
            // UC_Capability_ChipMBI5252B
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.panel_5253BBlankTime);
            this.Name = "UC_Capability_ChipMBI5252B";
            this.Size = new System.Drawing.Size(649, 359);
            this.Load += new System.EventHandler(this.UC_Capability_ChipMBI5252B_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.panel_5253BBlankTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        /// <summary>
        /// Disabled in the designer; it only displays the refresh rate computed in
        /// UpdateCapability.
        /// </summary>
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        /// <summary>
        /// Holds the four blanking and compensation spinners, each limited to 1–255 in the
        /// designer.
        /// </summary>
        private System.Windows.Forms.Panel panel_5253BBlankTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo5253;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne5253;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayDepth;
        private Nova.Control.ComboBoxWithTooltip comboBox_AddedGclkNum;
        private System.Windows.Forms.Label label_AddedGclkNum;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        /// <summary>
        /// Decode sub-page that shares the same scan-board property. Its validity counts toward
        /// IsParametersValidate, and its changes call back OnDecodeValueChanged.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;

        #endregion
    }
}
