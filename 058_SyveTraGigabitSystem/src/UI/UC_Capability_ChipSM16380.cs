/*
 * Edits the clock and refresh timing of a scan board that uses the SM16380 chip and shows the
 * resulting performance figures; the class is exported through MEF as a UC_Capability_Base. Once
 * both ScanBdProperty and SenderProperty are set, UpdateParameters fills the option lists and
 * copies the property values into the controls while _bInitControl is raised, so most change
 * handlers do not write those values back. User edits go through the event handlers to the Save
 * methods, which write into the shared ScanBoardProperty object. UpdateCapability then recomputes
 * the chip capability, refreshes the refresh-rate and brightness-efficiency display and raises
 * CapValueChanged. The embedded decode control receives the same scan board property and calls
 * back into UpdateCapability when its own values change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control.ModuleCabinetControl;
using Nova.Windows.Forms;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipSM16380 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// These frequency option tables are static, so every instance shares them. Each entry
        /// pairs a cycle count (Value) with the frequency shown for it (UIValue), and entries are
        /// added together with the matching combo box item, so table index and item index line up
        /// after a rebuild. InitClockControl and InitGclkClockControl clear and refill them; the
        /// Save and Update methods look cycle counts up in them.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// Created in the constructor; its ScanBdCap holds the computed performance figures and its
        /// CommonCaculator supplies the GCLK totals used for the refresh rate.
        /// </summary>
        private ChipSM16380Info _chipInfo = null;
        /// <summary>
        /// Only its Clock is read, by UpdateShiftClock, to show a frequency when the board's cycle
        /// count has no entry in the option table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Raised while the Update methods push property values into the controls. Most Save
        /// methods return at once while it is true, so control changes caused by loading are not
        /// written back; SavePatrNumPerRef does not check it.
        /// </summary>
        private bool _bInitControl = false;
        //网口&扫描板属性
        private ScanBoardProperty _scanBdProperty = null;

        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Raised by UpdateCapability each time the capability is recomputed with both properties
        /// present.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Refresh multiple last stored by SavePatrNumPerRef (2, 4, 8 or 16); it stays 0 until that
        /// method first runs.
        /// </summary>
        private int REFRESH_MULTIPLY;



        /// <summary>
        /// 构造函数，初始化控件
        /// </summary>
        public UC_Capability_ChipSM16380()
        {
            // InitializeComponent has to run first so the decode control exists before it is
            // configured below.
            InitializeComponent();
            this.ChipType = ChipType.Chip_SM16380;
            _chipInfo = new ChipSM16380Info();
            // The decode control gets the same language tables and the chip's PWM flag; its
            // DecodeValueChanged callback makes decode edits recompute the capability shown here.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true;
        }

        #region  外部访问参数

        public bool IsLoadingFromFile { get; set; }
        /// <summary>
        /// 获取或者设置扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The decode control gets the same object, so both edit one scan board property, then
            // all controls are reloaded. UpdateParameters does nothing until SenderProperty has
            // also been set.
            set
            {
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stored; the value takes effect on the next UpdateParameters.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// 获取或者设置发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                // FieldRate from the sender property feeds the capability and refresh-rate
                // figures; setting it reloads the controls once a scan board property is also
                // present.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 获取参数是否正确
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Combines this control's own validity check with the decode control's; both must
                // pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // The object UpdateCapability refreshes, so its figures reflect the last
                // recompute.
                return _chipInfo.ScanBdCap;
            }
        }

        #endregion

        #region
        private void OnDecodeValueChanged()
        {
            // Callback handed to the decode control in the constructor.
            UpdateCapability();
        }
        /// <summary>
        /// 更新所有参数
        /// </summary>
        public void UpdateParameters()
        {
            // Both properties are required, so whichever setter runs second triggers the full
            // load. The Init methods build the option lists before the Update methods select
            // entries in them: UpdateShiftClock looks the cycle count up in the table
            // InitClockControl builds, and UpdatePhaseControl relies on the phase items from
            // InitPhaseControl.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitRefreshRateControl(REFRESH_MULTIPLY);
                InitClockControl();
                // Selecting the default GCLK entry raises its change handler, which writes
                // GCLKRate back and recomputes the capability during this load.
                InitGclkClockControl();
                InitPhaseControl();

                // Selecting an entry here raises comboBox_partNumPerRef_SelectedIndexChanged,
                // which stores SubFields and refreshes the refresh-rate box even while loading.
                InitPartNumPerRef();
                UpdateGclk();
                UpdatePatrNumPerRef();

                UpdateRefreshRate();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();

                Update18BitUI();
                this.uC_CapabilityDecode1.UpdateParameters();

                //更新性能参数
                UpdateCapability();
            }
        }

        /// <summary>
        /// 初始化视觉刷新倍频控件
        /// </summary>
        /// <param name="partNum"></param>
        private void InitRefreshRateControl(int partNum)
        {
            numTextBox_RefreshRate.Visible = true;
            int totalTimeSlot;
            int totalGclk;
            int rowNumPerGclk;
            // Only totalGclk is used from the three outputs.
            _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out totalTimeSlot, out totalGclk, out rowNumPerGclk);
            // The rate is 125 divided by GCLKRate, times 1,000,000, divided by totalGclk: GCLKRate
            // 10 and totalGclk 5000 give 12.5 × 1,000,000 / 5000 = 2500. A zero GCLKRate or
            // totalGclk yields an infinite float, which Convert.ToInt32 rejects with an
            // OverflowException.
            numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / _scanBdProperty.GCLKRate * 1000000.0f / totalGclk).ToString();
        }

        /// <summary>
        /// 初始化时钟控件
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minClock = 4;
                byte maxClock = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Walks cycle counts from 64 down to 4, so frequencies are listed in ascending
                // order. Several counts can round to the same one-decimal text and only the first,
                // the largest count, is kept: 64 gives 1.953 and 63 gives 1.984, both "2.0", so
                // "2.0" maps to 64.
                for (int cycles = maxClock; cycles >= minClock; cycles--)
                {
                    float freq = 125.0f / cycles;
                    string strFreq = freq.ToString("f1");

                    if (!comboBox_ShiftClock.Items.Contains(strFreq))
                    {
                        comboBox_ShiftClock.Items.Add(strFreq);
                        ShiftClockMapTable clkMap;
                        clkMap.Value = (byte)cycles;
                        // UIValue is parsed back from the formatted text so SaveShiftClock can
                        // compare it exactly with float.Parse of the selected text.
                        clkMap.UIValue = float.Parse(strFreq);
                        stc_ShiftClockUnitCycle.Add(clkMap);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            //SM16380相位从0到n-1,n=DCLK每个数据时钟的物理时钟个数
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // Items run from 0 to DclkUnitCycle − 1, so an item's index equals its phase
                // value; a unit cycle of 5 gives "0" to "4".
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化时钟控件
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Fallback selection when GCLKRate matches none of the counts 32 to 4. Counts in
                // this range all round to distinct texts, so index equals the item index: GCLKRate
                // 10 is reached at index 32 − 10 = 22 and "12.5" is selected.
                int defaultIndex = 10;
                int index = 0;
                byte minClock = 4;
                byte maxClock = 32;
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int cycles = maxClock; cycles >= minClock; cycles--)
                {
                    float freq = 125.0f / cycles;
                    string strFreq = freq.ToString("f1");

                    if (!comboBox_gclkFreq.Items.Contains(strFreq))
                    {
                        comboBox_gclkFreq.Items.Add(strFreq);
                        ShiftClockMapTable clkMap;
                        clkMap.Value = (byte)cycles;
                        clkMap.UIValue = float.Parse(strFreq);
                        stc_GCLKlockUnitCycle.Add(clkMap);

                        if (_scanBdProperty.GCLKRate == cycles)
                        {
                            defaultIndex = index;
                        }
                    }
                    index++;
                }

                // The guard keeps SelectedIndex inside the list; since _bInitControl is false
                // here, the resulting change handler writes the cycle count back to GCLKRate.
                if (comboBox_gclkFreq.Items.Count > defaultIndex)
                {
                    comboBox_gclkFreq.SelectedIndex = defaultIndex;
                }
            }
        }

        /// <summary>
        /// 初始化每刷新跨行控价
        /// </summary>
        private void InitPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();

            // Entries show the multiple 2, 4, 8 or 16 and carry data values 1, 2, 3 and 0;
            // SavePatrNumPerRef stores the shown number, not the data value.
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("16", 0));
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";
            if (_scanBdProperty != null)
            {
                // Matches SubFields against the shown text. A SubFields value with no entry, such
                // as 3, falls back to index 0 ("2"), and the change event from leaving the cleared
                // state then writes 2 into SubFields.
                int selectedIndex = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet c = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                    if (c != null && c.Name == _scanBdProperty.SubFields.ToString())
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                if (-1 == selectedIndex)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// 更新视觉刷新频率
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool bCheck = true;
                if (bCheck)
                {
                    bCheck = (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan12) ? false : true;
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新扫描板全局数据时钟频率
        /// </summary>
        private void UpdateShiftClock()
        {
            byte cycle = _scanBdProperty.DclkUnitCycle;
            int clock = _clkAndPhase.Clock;
            // The guard is raised before Text is set, so the selection handler recomputes the
            // capability without writing the value back.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool isFound = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // A cycle count of 10, for example, is found and shown as "12.5".
                    if (stc_ShiftClockUnitCycle[i].Value == cycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFound = true;
                        break;
                    }
                }

                // A cycle count with no table entry (below 4, above 64, or dropped as a rounding
                // duplicate) is shown as Clock / cycle and flagged invalid.
                if (!isFound)
                {
                    float freq = (float)clock / cycle;
                    comboBox_ShiftClock.Text = freq.ToString("f1");
                    this.SetParametesValid(SBCapNameType.KShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.KShiftClock, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新扫描板数据时钟相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // Phases run from 0 to DclkUnitCycle − 1, so a phase equal to or above the cycle
                // count is flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.KPhase, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.KPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新数据时钟占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyPercent = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dutyPercent.ToString();
                // A duty outside 25 to 75 percent is still shown but flagged invalid, the same
                // range comboBox_Occupy_Validating enforces.
                if (dutyPercent > 75 || dutyPercent < 25)
                {
                    this.SetParametesValid(SBCapNameType.KDuty, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.KDuty, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新行占用数量
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Repeats the SubFields match from InitPartNumPerRef so a reload reselects the stored
            // multiple, falling back to the first entry.
            int selectedIndex = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet c = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                if (c != null && c.Name == _scanBdProperty.SubFields.ToString())
                {
                    selectedIndex = i;
                    break;
                }
            }

            if (-1 == selectedIndex)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// 更新性能参数
        /// </summary>
        public void UpdateCapability()
        {
            //刷新控件，防止绑定值后面没有用的0被从显示中删除，导致鼠标一点击控件，使用绑定的值更新，使0从界面中消失
            UpdateNumberUpDownText();

            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Recomputed from the scan board property and the sender's field rate before
                // anything below reads ScanBdCap.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                //更新18bit
                Update18BitUI();

                // Negative efficiency is shown as 0; 0.8734 is displayed as "87.34%".
                float bgt_efficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;

                #region 更新性能界面显示

                label_BrightEcyValue.Text = (bgt_efficiency * 100).ToString("f2") + "%";

                int totalTimeSlot;
                int totalGclk;
                int rowNumPerGclk;
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out totalTimeSlot, out totalGclk, out rowNumPerGclk);
                // For Scan12 modules the rate comes from the GCLK timing and is rounded down to a
                // whole multiple of the field rate: 2500 at field rate 60 gives 2500 / 60 = 41,
                // and 41 × 60 = 2460.
                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan12)
                {
                    int refFieldRate = Convert.ToInt32(125.0f / _scanBdProperty.GCLKRate * 1000000.0f / totalGclk);
                    int refPerField = refFieldRate / (int)_senderProperty.FieldRate;
                    string tbRefreshRate = (refPerField * (int)_senderProperty.FieldRate).ToString();
                    numTextBox_RefreshRate.Text = tbRefreshRate;
                }
                else
                {
                    // Other scan types show refreshes per frame times field rate, e.g. 40 × 60 =
                    // 2400. Writing this text can re-enter this method through
                    // numTextBox_RefreshRate_TextChanged.
                    string tbRefreshRate = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = tbRefreshRate;
                }

                #endregion

                // Fewer than one GCLK unit per scan marks the decode control invalid.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    this.uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    this.uC_CapabilityDecode1.SetUCValid(true);
                }
            }
        }

        private void UpdateNumberUpDownText()
        {
            // Only direct children of this control are visited; controls placed inside the group
            // boxes are not reached.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                NumericUpDown numberCtr = this.Controls[i] as NumericUpDown;
                if (numberCtr != null)
                {
                    numberCtr.Text = numberCtr.Value.ToString();
                }
            }
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        public void SaveParameter()
        {
            //保存刷新频率
            SaveRefreshRate();
            //保存时钟
            SaveShiftClock();
            //保存占空比
            SaveOccupy();
            //保存相位
            SavePhase();
            //保存每场跨行数量
            SavePatrNumPerRef();
            //保存灰度时钟
            SaveGclkClock();
            //保存GCLK占空比
            SaveGclkOccupy();
            //保存GCLK相位
            SaveGCLKPhase();

            // Decode settings are saved after this control's fields; each Save call above except
            // SavePatrNumPerRef does nothing while _bInitControl is raised.
            this.uC_CapabilityDecode1.SaveParameter();
        }
        #endregion

        #region 更新18BitUI界面
        public override void Update18BitUI()
        {
            // Nothing to show before a scan board property is set.
            if(null == _scanBdProperty)
            {
                return;
            }

            if (_scanBdProperty.Enable18BitModel)
            {
                // In 18-bit mode two bits are added, capped at 16: depth 12 shows "14Bit", while
                // 14 and 15 both show "16Bit".
                numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2 > 16 ? 16 : _scanBdProperty.GrayDepth + 2) + "Bit";
            }
            else
            {
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
            }
        }
        #endregion

        #region 控件事件函数
        /// <summary>
        /// Also reached on every text edit through comboBox_Occupy_TextChanged.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            //应用占空比
            SaveOccupy();
            //更新性能参数
            UpdateCapability();
        }
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke saves at once, so partial input counts: typing "60" first saves "6",
            // which is out of range and stores 75 flagged invalid, then "60", which stores 60.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 校验占空比输入是否正确
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int iValue = 0;
            // Runs when focus leaves the box: text that is not a whole number, or a number outside
            // 25 to 75, cancels the focus change and shows a message, localized when the language
            // table has the key and built-in text otherwise.
            if (!int.TryParse(comboBox_Occupy.Text, out iValue))
            {
                e.Cancel = true;
                string strMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out strMsg))
                {
                    strMsg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "",
                    System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else if (iValue < 25 || iValue > 75)
            {
                e.Cancel = true;
                string strMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out strMsg))
                {
                    strMsg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "",
                    System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            //应用数据时钟
            SaveShiftClock();
            //更新性能参数
            UpdateCapability();
            // After the new cycle count is stored, the decode control is asked to refresh its
            // value ranges.
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when SaveShiftClock reselects a phase after rebuilding the list.
            SavePhase();
            UpdateCapability();
        }

        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            // Only recomputes; the typed rate is written back by SaveRefreshRate during
            // SaveParameter.
            UpdateCapability();
        }

        private void numTextBox_partNumPerRef_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            // Repaints the whole control after the new GCLK rate is applied.
            this.Refresh();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }
        #endregion

        #region 保存修改

        void SaveRefreshRate()
        {
            // Converts the displayed rate back to refreshes per frame: 2400 at field rate 60
            // stores 40. Text that does not parse becomes 0, which Math.Max below raises to 1.
            if (!_bInitControl)
            {
                int iRefreshRate = 0;
                int.TryParse(numTextBox_RefreshRate.Text, out iRefreshRate);
                // A quotient that does not fit a byte makes Convert.ToByte throw; the exception is
                // swallowed and RefNumPerVs keeps its old value.
                try
                {
                    if (_senderProperty != null && _scanBdProperty != null)
                    {
                        if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan12)
                        {
                            _scanBdProperty.RefNumPerVs = Convert.ToByte(iRefreshRate / _senderProperty.FieldRate);
                        }
                        else
                        {
                            _scanBdProperty.RefNumPerVs = Convert.ToByte(iRefreshRate / _senderProperty.FieldRate);
                        }

                        _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing is saved while no entry is selected, such as right after the list is
                    // rebuilt.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    
                    if (_scanBdProperty != null)
                    {
                        // Finds the cycle count whose UIValue equals the selected text; a parse
                        // failure goes to the catch below, which flags the field invalid and shows
                        // the message.
                        float freq = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == freq)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // A new cycle count changes the phase range, so the list is rebuilt; the
                        // previous phase is kept if it still fits, otherwise the highest new phase
                        // is chosen. With phase 7 and a new count of 5 the list is 0 to 4 and
                        // phase 4 is selected.
                        int currentPhase = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (currentPhase < 0 || currentPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = currentPhase;
                        }
                        // Written here as well as by the phase handler that the reselection above
                        // raises.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        this.SetParametesValid(SBCapNameType.KShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception exc)
                {
                    this.SetParametesValid(SBCapNameType.KShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exc.Message);
                }
            }
        }
        void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // Same exact-match lookup as SaveShiftClock, against the GCLK table; the
                        // field is flagged valid once parsing succeeds.
                        float freq = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == freq)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }

                    this.SetParametesValid(SBCapNameType.GCLKRate, comboBox_gclkFreq, true);
                }
                catch (Exception exc)
                {
                    this.SetParametesValid(SBCapNameType.GCLKRate, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exc.Message);
                }
            }
        }

        void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float dutyPercent;
                    // Out-of-range text such as 90 stores 75 and flags the field; unparsable text
                    // flags it and saves nothing.
                    if (float.TryParse(comboBox_Occupy.Text, out dutyPercent))
                    {
                        if (dutyPercent > 75 || dutyPercent < 25)
                        {
                            dutyPercent = 75;
                            this.SetParametesValid(SBCapNameType.KDuty, comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.KDuty, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.KDuty, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)dutyPercent;
                        // DclkHigh is the duty's share of the unit cycle, rounded, and kept below
                        // the cycle count: 50% of 10 gives 5, while 75% of 2 gives 1.5, which
                        // rounds to 2 and is capped at 1.
                        byte dclkHigh = Convert.ToByte(dutyPercent * _scanBdProperty.DclkUnitCycle / 100.0f);
                        dclkHigh = (byte)(Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception exc)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exc.Message);
                }
            }
        }
        void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The item index is the phase value; with nothing selected, -1 casts to 255,
                    // which UpdatePhaseControl flags as out of range.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Defaults to 2 when nothing is selected. Unlike the other Save methods it ignores
            // _bInitControl, so selections made while loading are written too.
            int partNumPerRef = 2;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet c = comboBox_partNumPerRef.SelectedItem as ComboBoxDataSet;
                if (null != c)
                {
                    partNumPerRef = Convert.ToInt32(c.Name);
                }
            }

            // The multiple goes to SubFields and, for an SM16380 RGBV extended chip property, to
            // its MutiRate; the refresh-rate box is recomputed from the current GCLK settings.
            REFRESH_MULTIPLY = partNumPerRef;
            InitRefreshRateControl(partNumPerRef);
            _scanBdProperty.SubFields = (byte)partNumPerRef;
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipSM16380RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipSM16380RGBVExtendProperty).MutiRate = (byte)partNumPerRef;
            }
        }
        #endregion

        void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool errFlag = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (realValue> maxValue)
                {
                    numCtrl.Maximum = realValue;
                    errFlag = true;
                }
                else if (realValue< minValue)
                {
                    numCtrl.Minimum = realValue;
                    errFlag = true;
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }
                if (errFlag)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                numCtrl.Value = realValue;
                numCtrl.Text = numCtrl.Value.ToString();
            }
        }

        /// <summary>
        /// Text edits and list selections both save the GCLK duty immediately.
        /// </summary>
        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits this control to 0..9 with 5 as default.
            SaveGCLKPhase();
        }

        void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The whole-number value is stored as a byte; the designer range keeps it
                    // within 0..9.
                    _scanBdProperty.GCLKPhase = (byte)(this.numericUpDown_GCLKPhase.Value);
                }
            }
        }
        void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    float dutyPercent;
                    // Unparsable text leaves dutyPercent at 0, so it is flagged invalid like any
                    // value outside 25 to 75 and nothing is stored.
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out dutyPercent);

                    if (dutyPercent > 75 || dutyPercent < 25)
                    {
                        this.SetParametesValid(SBCapNameType.GCLKDuty, comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.GCLKDuty, comboBoxWithTooltip_GCLKOccupy, true);

                        // GCLKDuty is the duty's share of GCLKRate cycles, rounded: 50% of 10
                        // gives 5; 30% of 12 gives 3.6, stored as 4.
                        byte gclkDuty = Convert.ToByte(dutyPercent * _scanBdProperty.GCLKRate / 100.0f);
                       _scanBdProperty.GCLKDuty = gclkDuty;
                    }
                }
            }
        }

        /// <summary>
        /// 更新灰度时钟
        /// </summary>
        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int gclkPhase = _scanBdProperty.GCLKPhase;
                // A stored phase outside 0..9 is shown as 5, the designer default.
                if (gclkPhase < 0 || gclkPhase > 9)
                {
                    gclkPhase = 5;
                }
                SetNumericUpDownControlValue(numericUpDown_GCLKPhase, gclkPhase);

                int gclkHigh = _scanBdProperty.GCLKDuty;
                // Converts stored high cycles back to a percentage, truncated and clamped to
                // 25..75: 3 of 10 cycles gives 30, while 1 of 10 gives 10, shown as 25.
                int dutyPercent = (int)(gclkHigh / (float)_scanBdProperty.GCLKRate * 100);
                if (dutyPercent < 25)
                {
                    dutyPercent = 25;
                }
                if (dutyPercent > 75)
                {
                    dutyPercent = 75;
                }
                // Set under the guard flag, so SaveGclkOccupy does not write a clamped percentage
                // back.
                comboBoxWithTooltip_GCLKOccupy.Text = dutyPercent.ToString();
            }
            _bInitControl = false;
        }
    }
}
